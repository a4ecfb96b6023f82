using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class errosbc : GXProcedure
   {
      public errosbc( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      public errosbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GXBaseCollection<SdtMessages_Message> aP0_Messages )
      {
         this.AV8Messages = aP0_Messages;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         AV10GXV1 = 1;
         while ( AV10GXV1 <= AV8Messages.Count )
         {
            AV9Message = ((SdtMessages_Message)AV8Messages.Item(AV10GXV1));
            new debug(context ).execute( "ErrosBC: "+AV9Message.gxTpr_Id+" - "+AV9Message.gxTpr_Description) ;
            AV10GXV1 = (int)(AV10GXV1+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         exitApplication();
      }

      private int AV10GXV1 ;
      private GXBaseCollection<SdtMessages_Message> AV8Messages ;
      private SdtMessages_Message AV9Message ;
   }

}
