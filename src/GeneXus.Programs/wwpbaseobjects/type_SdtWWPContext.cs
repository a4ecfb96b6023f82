using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtWWPContext : GxUserType
   {
      public SdtWWPContext( )
      {
      }

      public SdtWWPContext( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Username { get; set; } = "";
      public string gxTpr_Empresafilialcod { get; set; } = "";
   }

}
