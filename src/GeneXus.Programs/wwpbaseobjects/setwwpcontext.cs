using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   // Keeps the WorkWithPlus context in the session (key WWPContext).
   public class setwwpcontext : GXProcedure
   {
      public setwwpcontext( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      public setwwpcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtWWPContext aP0_WWPContext )
      {
         this.AV8WWPContext = aP0_WWPContext;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         context.GetSession().Set("WWPContext", AV8WWPContext.ToJSonString(false, true));
         cleanup();
      }

      public override void cleanup( )
      {
         exitApplication();
      }

      private SdtWWPContext AV8WWPContext ;
   }

}
