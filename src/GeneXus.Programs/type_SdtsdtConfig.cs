using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtConfig : GxUserType
   {
      public SdtsdtConfig( )
      {
      }

      public SdtsdtConfig( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Configbaseu { get; set; } = "";
      public short gxTpr_Configempresa { get; set; }
      public short gxTpr_Configfundologin { get; set; }
      public string gxTpr_Confighost { get; set; } = "";
      public long gxTpr_Configport { get; set; }
      public string gxTpr_Configtelegramid { get; set; } = "";
      public int gxTpr_Configtimeout { get; set; }
      public string gxTpr_Configurl { get; set; } = "";
      public string gxTpr_Empresafilialcod { get; set; } = "";
      public string gxTpr_Empresafilialnome { get; set; } = "";
      public bool gxTpr_Isdefault { get; set; }
      public string gxTpr_Urlservice { get; set; } = "";
   }

}
