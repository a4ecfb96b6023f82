/*
 * Adds one message, built from a code, a description and a message type, to a collection supplied
 * by the caller and hands the same collection back through a ref parameter. execute stores the
 * inputs in fields, initialize creates a new message object, and executePrivate fills that object
 * and adds it. consomeservicosrest uses this procedure to report HTTP failures as CSR-01 with type
 * 1.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public class messageadd : GXProcedure
   {
      public messageadd( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public messageadd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The caller must pass a non-null collection, since executePrivate calls Add on it directly;
      /// existing entries are not removed.
      /// </summary>
      public void execute( string aP0_Code ,
                           string aP1_Descricao ,
                           short aP2_MessageTypes ,
                           ref GXBaseCollection<SdtMessages_Message> aP3_Messages )
      {
         this.AV12Code = aP0_Code;
         this.AV9Descricao = aP1_Descricao;
         this.AV10MessageTypes = aP2_MessageTypes;
         this.AV11Messages = aP3_Messages;
         initialize();
         executePrivate();
         aP3_Messages=this.AV11Messages;
      }

      /// <summary>
      /// Starts from a new empty collection, so the returned collection holds just the message
      /// created by this call.
      /// </summary>
      public GXBaseCollection<SdtMessages_Message> executeUdp( string aP0_Code ,
                                                               string aP1_Descricao ,
                                                               short aP2_MessageTypes )
      {
         aP3_Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         execute(aP0_Code, aP1_Descricao, aP2_MessageTypes, ref aP3_Messages);
         return AV11Messages ;
      }

      /// <summary>
      /// Adds the message on a thread-pool thread in a separate instance and returns without
      /// waiting.
      /// </summary>
      public void executeSubmit( string aP0_Code ,
                                 string aP1_Descricao ,
                                 short aP2_MessageTypes ,
                                 ref GXBaseCollection<SdtMessages_Message> aP3_Messages )
      {
         messageadd objmessageadd;
         objmessageadd = new messageadd();
         objmessageadd.AV12Code = aP0_Code;
         objmessageadd.AV9Descricao = aP1_Descricao;
         objmessageadd.AV10MessageTypes = aP2_MessageTypes;
         objmessageadd.AV11Messages = aP3_Messages;
         objmessageadd.context.SetSubmitInitialConfig(context);
         objmessageadd.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objmessageadd);
         aP3_Messages=this.AV11Messages;
      }

      /// <summary>
      /// Logs any exception to the event log under "WebDes" and rethrows it on the pool thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((messageadd)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "WebDes", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         AV8Message.gxTpr_Id = AV12Code;
         AV8Message.gxTpr_Description = AV9Descricao;
         AV8Message.gxTpr_Type = AV10MessageTypes;
         AV11Messages.Add(AV8Message, 0);
         // Replacing the field after adding means a later run of this object fills a different
         // object from the one already stored in the collection.
         AV8Message = new SdtMessages_Message(context);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Runs before executePrivate so filling always starts from a new message object, and it
      /// resets the context's error code.
      /// </summary>
      public override void initialize( )
      {
         AV8Message = new SdtMessages_Message(context);
         context.Gx_err = 0;
      }

      private short AV10MessageTypes ;
      private string AV12Code ;
      private string AV9Descricao ;
      private GXBaseCollection<SdtMessages_Message> aP3_Messages ;
      private GXBaseCollection<SdtMessages_Message> AV11Messages ;
      private SdtMessages_Message AV8Message ;
   }

}
