using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtPerda : GxUserType
   {
      public SdtsdtPerda( )
      {
      }

      public SdtsdtPerda( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Mode { get; set; } = "";
      public Guid gxTpr_Perdaguid { get; set; }
      public string gxTpr_Contatoscod { get; set; } = "";
      public DateTime gxTpr_Perdadata { get; set; } = DateTime.MinValue;
      public string gxTpr_Perdamotivo { get; set; } = "";
   }

   public class SdtsdtPerda_RESTInterface : GxGenericCollectionItem<SdtsdtPerda>
   {
      public SdtsdtPerda_RESTInterface( ) : base()
      {
      }

   }

}
