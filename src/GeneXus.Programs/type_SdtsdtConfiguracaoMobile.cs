using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtConfiguracaoMobile : GxUserType
   {
      public SdtsdtConfiguracaoMobile( )
      {
      }

      public SdtsdtConfiguracaoMobile( IGxContext context )
      {
         this.context = context;
      }

      public SdtsdtConfiguracaoMobile_Server gxTpr_Server { get; set; } = new SdtsdtConfiguracaoMobile_Server();
   }

   public class SdtsdtConfiguracaoMobile_Server : GxUserType
   {
      public short gxTpr_Protocol { get; set; }
   }

}
