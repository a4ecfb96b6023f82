/*
 * Saves one Perda record from an incoming structure and reports errors as messages. The structure
 * is copied into a Perda business component through JSON. In "UPD" mode the component is first
 * loaded by its GUID, then it is saved. Success commits the data stores, while failure rolls them
 * back and returns the component's messages. The work can be reached by a direct execute call or
 * by a web request through webExecute, which reads parameters from the request. It can also be
 * reached through perdaservice_services, a REST POST endpoint that unwraps the structure and
 * converts the messages for the response.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web.Services.Protocols;
namespace GeneXus.Programs {
   public class perdaservice : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("WorkWithPlusTheme");
         initialize();
         // When the request has no session cookie, one is set holding a freshly encrypted key, so
         // the next line has a value to decrypt.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Parameters are read from the request only when none were supplied yet. The first fills
         // the input structure and, unless it equals "viewer", the next fills the messages
         // collection.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               ajax_req_read_hidden_sdt(gxfirstwebparm, AV8SdtPerda);
               if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
               {
                  ajax_req_read_hidden_sdt(GetNextPar( ), AV10messages);
               }
            }
         }
         // A web error raised while reading the request skips the save, but cleanup still runs.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      public perdaservice( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         // Starts with an empty input structure for the web path, which the request parameters
         // then fill.
         AV8SdtPerda = new SdtsdtPerda( context);
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public perdaservice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( SdtsdtPerda aP0_SdtPerda ,
                           out GXBaseCollection<SdtMessages_Message> aP1_messages )
      {
         this.AV8SdtPerda = aP0_SdtPerda;
         // Starts empty and stays empty on success, because only a failed save replaces it.
         this.AV10messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
         initialize();
         executePrivate();
         aP1_messages=this.AV10messages;
      }

      public GXBaseCollection<SdtMessages_Message> executeUdp( SdtsdtPerda aP0_SdtPerda )
      {
         execute(aP0_SdtPerda, out aP1_messages);
         return AV10messages ;
      }

      public void executeSubmit( SdtsdtPerda aP0_SdtPerda ,
                                 out GXBaseCollection<SdtMessages_Message> aP1_messages )
      {
         perdaservice objperdaservice;
         objperdaservice = new perdaservice();
         objperdaservice.AV8SdtPerda = aP0_SdtPerda;
         objperdaservice.AV10messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
         objperdaservice.context.SetSubmitInitialConfig(context);
         objperdaservice.initialize();
         // The save runs on a fresh instance on a pool thread. The out value assigned next is this
         // instance's messages, not the worker's.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objperdaservice);
         aP1_messages=this.AV10messages;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((perdaservice)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("WebDes", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A new business component on each run, so an insert starts from blank values.
         AV9Perda = new SdtPerda(context);
         // In update mode the existing record is loaded by its GUID first, so the save changes
         // that record instead of inserting a new one.
         if ( StringUtil.StrCmp(AV8SdtPerda.gxTpr_Mode, "UPD") == 0 )
         {
            AV9Perda.Load(AV8SdtPerda.gxTpr_Perdaguid);
         }
         // Copies the incoming fields onto the component through a JSON round trip, over the
         // loaded values when in update mode.
         AV9Perda.FromJSonString(AV8SdtPerda.ToJSonString(false, true), null);
         AV9Perda.Save();
         // Commit and rollback both act on the data stores through pr_default, under this
         // procedure's name.
         if ( AV9Perda.Success() )
         {
            context.CommitDataStores("perdaservice",pr_default);
         }
         else
         {
            // Only on failure do the component's messages replace the output collection.
            AV10messages = AV9Perda.GetMessages();
            context.RollbackDataStores("perdaservice",pr_default);
         }
         // Follows any redirect set during the save, then clears the pending location.
         if ( context.WillRedirect( ) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Unlike the plain procedures, this cleanup also runs the web procedure's base cleanup
         // before closing connections.
         base.cleanup();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV9Perda = new SdtPerda(context);
         // No cursors are defined, so the provider serves only as the target for the commit and
         // rollback calls.
         pr_default = new DataStoreProvider(context, new perdaservice__default(),
            new Object[][] {
            }
         );
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private bool entryPointCalled ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private GXBaseCollection<SdtMessages_Message> aP1_messages ;
      private GXBaseCollection<SdtMessages_Message> AV10messages ;
      private SdtsdtPerda AV8SdtPerda ;
      private SdtPerda AV9Perda ;
   }

   /// <summary>
   /// Empty cursor helper, because this procedure issues no SQL of its own and reads and writes
   /// through the business component.
   /// </summary>
   public class perdaservice__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      private static CursorDef[] def ;
   }

   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   [ServiceContract (Namespace = "GeneXus.Programs.perdaservice_services")]
   public class perdaservice_services : GxRestService
   {
        [OperationContract]
        [WebInvoke(Method = "POST" ,UriTemplate = "/" , BodyStyle = WebMessageBodyStyle.Wrapped , ResponseFormat = WebMessageFormat.Json)]
        public void execute( SdtsdtPerda_RESTInterface SdtPerda ,
                             out GxGenericCollection<SdtMessages_Message_RESTInterface> messages )
        {
           // Created first so the out parameter is set even when header processing fails or an
           // exception is caught.
           messages = new GxGenericCollection<SdtMessages_Message_RESTInterface>() ;
           try
           {
              // When ProcessHeaders returns false the operation returns without saving, and the
              // empty messages are the result.
              if ( ! ProcessHeaders("perdaservice") )
              {
                 return  ;
              }
              // The worker shares the service's context, and RunAsMain decides whether its cleanup
              // closes connections.
              perdaservice worker = new GeneXus.Programs.perdaservice( context) ;
              worker.IsMain = RunAsMain ;
              SdtsdtPerda sdtPerda = SdtPerda.sdt ;
              GXBaseCollection<SdtMessages_Message> messages0 = new GXBaseCollection<SdtMessages_Message>();
              worker.execute(sdtPerda,out messages0);
              worker.cleanup( );
              // Wraps the procedure's messages in their REST form for the JSON response.
              messages = new GxGenericCollection<SdtMessages_Message_RESTInterface>((IGxCollection) (messages0));
           }
           catch ( Exception e )
           {
              // Exceptions are handed to WebException instead of leaving the operation.
              WebException(e);
           }
           finally
           {
              Cleanup();
           }
        }

        public perdaservice_services( )
        {
        }
   }

}
