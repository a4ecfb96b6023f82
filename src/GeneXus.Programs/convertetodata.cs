using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   // A date of the ERP's web services (dd/mm/yyyy) as a date; empty or invalid gives the empty date.
   public class convertetodata : GXProcedure
   {
      public convertetodata( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      public convertetodata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Texto ,
                           out DateTime aP1_Data )
      {
         this.AV8Texto = aP0_Texto;
         initialize();
         executePrivate();
         aP1_Data=this.AV9Data;
      }

      void executePrivate( )
      {
         if ( ! DateTime.TryParseExact( StringUtil.Trim( AV8Texto), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out AV9Data) )
         {
            AV9Data = DateTime.MinValue;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         exitApplication();
      }

      private string AV8Texto ;
      private DateTime AV9Data ;
   }

}
