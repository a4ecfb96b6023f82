using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtSessao : GxUserType
   {
      public SdtsdtSessao( )
      {
      }

      public SdtsdtSessao( IGxContext context )
      {
         this.context = context;
      }

      public short gxTpr_Configempresa { get; set; }
      public long gxTpr_Configport { get; set; }
      public string gxTpr_Empresafilialcod { get; set; } = "";
      public bool gxTpr_Loginok { get; set; }
      public string gxTpr_Password { get; set; } = "";
      public string gxTpr_Prinome { get; set; } = "";
      public string gxTpr_Programa { get; set; } = "";
      public DateTime gxTpr_Sdtsessaodata { get; set; } = DateTime.MinValue;
      public string gxTpr_Siglaemp { get; set; } = "";
      public string gxTpr_User { get; set; } = "";
      public string gxTpr_Userid { get; set; } = "";
      public string gxTpr_Usuario { get; set; } = "";
      public string gxTpr_Usuariocod { get; set; } = "";
   }

   public class SdtsdtSessao_RESTInterface : GxGenericCollectionItem<SdtsdtSessao>
   {
      public SdtsdtSessao_RESTInterface( ) : base()
      {
      }

      public SdtsdtSessao_RESTInterface( SdtsdtSessao psdt ) : base(psdt)
      {
      }

   }

}
