using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtCombo_sdtComboItem : GxUserType
   {
      public SdtsdtCombo_sdtComboItem( )
      {
      }

      public SdtsdtCombo_sdtComboItem( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Codigo { get; set; } = "";
      public string gxTpr_Descricao { get; set; } = "";
   }

}
