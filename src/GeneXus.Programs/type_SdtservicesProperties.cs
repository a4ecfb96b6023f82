using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtservicesProperties : GxUserType
   {
      public SdtservicesProperties( )
      {
      }

      public SdtservicesProperties( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Key { get; set; } = "";
      public string gxTpr_Value { get; set; } = "";
   }

}
