/*
 * Stores a session structure in the web session, serialized to JSON and written under a fixed
 * session key that replaces any earlier value. It can be called directly through execute or queued
 * through executeSubmit. It can also be reached as a REST POST through setsessaoweb_services,
 * which unwraps the posted structure and runs the procedure in the service's context. Nothing is
 * returned, and the only effect is the session write.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web.Services.Protocols;
namespace GeneXus.Programs {
   public class setsessaoweb : GXProcedure
   {
      public setsessaoweb( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public setsessaoweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtsdtSessao aP0_sdtSessao )
      {
         // The structure is kept as given and serialized only in executePrivate, after initialize
         // has fetched the session.
         this.AV8sdtSessao = aP0_sdtSessao;
         initialize();
         executePrivate();
      }

      public void executeSubmit( SdtsdtSessao aP0_sdtSessao )
      {
         setsessaoweb objsetsessaoweb;
         objsetsessaoweb = new setsessaoweb();
         objsetsessaoweb.AV8sdtSessao = aP0_sdtSessao;
         objsetsessaoweb.context.SetSubmitInitialConfig(context);
         objsetsessaoweb.initialize();
         // The worker carries its own context seeded from this one, and that context decides which
         // session it writes.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsetsessaoweb);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((setsessaoweb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("WebDes", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Overwrites the session entry with the structure's current JSON.
         AV9WebSession.Set("mz.login", AV8sdtSessao.ToJSonString(false, true));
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

      public override void initialize( )
      {
         // The session must be fetched here, before executePrivate writes to it.
         AV9WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9WebSession ;
      private SdtsdtSessao AV8sdtSessao ;
   }

   [ServiceContract (Namespace = "GeneXus.Programs.setsessaoweb_services")]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class setsessaoweb_services : GxRestService
   {
        [OperationContract]
        [WebInvoke(Method = "POST" ,UriTemplate = "/" , BodyStyle = WebMessageBodyStyle.Wrapped , ResponseFormat = WebMessageFormat.Json)]
        public void execute( SdtsdtSessao_RESTInterface sdtSessao )
        {
           try
           {
              // When header processing fails, the operation returns without touching the session.
              if ( ! ProcessHeaders("setsessaoweb") )
              {
                 return  ;
              }
              setsessaoweb worker = new GeneXus.Programs.setsessaoweb( context) ;
              worker.IsMain = RunAsMain ;
              // Unwraps the REST form into the structure the procedure expects.
              SdtsdtSessao sdtSessao0 = sdtSessao.sdt ;
              worker.execute(sdtSessao0);
              // The worker's cleanup closes the context's connections only when RunAsMain marked
              // it as main.
              worker.cleanup( );
           }
           catch ( Exception e )
           {
              WebException(e);
           }
           finally
           {
              Cleanup();
           }
        }

        public setsessaoweb_services( )
        {
        }
   }

}
