using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class debug : GXProcedure
   {
      public debug( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      public debug( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Texto )
      {
         this.AV8Texto = aP0_Texto;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new GeneXus.Core.genexus.common.SdtLog(context ).write( AV8Texto) ;
         cleanup();
      }

      public override void cleanup( )
      {
         exitApplication();
      }

      private string AV8Texto ;
   }

}
