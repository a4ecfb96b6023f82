/*
 * Reads the value stored under the "mz.login" key of the current web session and deserializes it
 * from JSON into a SdtsdtSessao object that is handed back to the caller. The procedure runs
 * either standalone, with its own context, or inside a caller's context, and IsMain decides which
 * one closes the connections. initialize must run before executePrivate, because it fetches the
 * session object that executePrivate reads. The companion REST service exposes the same call as a
 * POST to "/" and returns the result wrapped in SdtsdtSessao_RESTInterface as JSON.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
   public class getsessaoweb : GXProcedure
   {
      public getsessaoweb( )
      {
         // Standalone use builds and owns its own context, so IsMain is true and cleanup closes
         // that context's connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context, so IsMain stays false and the caller keeps its connections
      /// open.
      /// </summary>
      public getsessaoweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out SdtsdtSessao aP0_sdtsessao )
      {
         // A new object is created on every call, so nothing carries over from an earlier call on
         // the same instance.
         this.AV8sdtsessao = new SdtsdtSessao(context) ;
         initialize();
         executePrivate();
         aP0_sdtsessao=this.AV8sdtsessao;
      }

      public SdtsdtSessao executeUdp( )
      {
         execute(out aP0_sdtsessao);
         return AV8sdtsessao ;
      }

      public void executeSubmit( out SdtsdtSessao aP0_sdtsessao )
      {
         getsessaoweb objgetsessaoweb;
         objgetsessaoweb = new getsessaoweb();
         objgetsessaoweb.AV8sdtsessao = new SdtsdtSessao(context) ;
         objgetsessaoweb.context.SetSubmitInitialConfig(context);
         objgetsessaoweb.initialize();
         // The worker object is the thread-pool state, so executePrivate runs on the worker's own
         // fields, with the calling culture propagated.
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetsessaoweb);
         aP0_sdtsessao=this.AV8sdtsessao;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getsessaoweb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is logged and then rethrown, so it is still raised on the pool thread.
            GXUtil.SaveToEventLog("SyvaRia", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Relies on initialize having set AV9websession, and cleanup runs directly after the
         // read.
         AV8sdtsessao.FromJSonString( AV9websession.Get("mz.login"), null);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only the instance that owns its context closes connections, which leaves a shared
         // context usable by the caller.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         base.exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV9websession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9websession ;
      private SdtsdtSessao aP0_sdtsessao ;
      private SdtsdtSessao AV8sdtsessao ;
   }

}
namespace GeneXus.Programs {
   [System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.getsessaoweb_services")]
   [System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   public class getsessaoweb_services : GxRestService
   {
      [System.ServiceModel.OperationContract]
      [System.ServiceModel.Web.WebInvoke(Method = "POST",
      BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped ,
      ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,
      UriTemplate = "/")]
      public void execute( out SdtsdtSessao_RESTInterface sdtsessao )
      {
         sdtsessao = new SdtsdtSessao_RESTInterface() ;
         try
         {
            // When header processing fails, the empty interface object created above is returned
            // unchanged.
            if ( ! ProcessHeaders("getsessaoweb") )
            {
               return  ;
            }
            getsessaoweb worker = new getsessaoweb(context) ;
            // RunAsMain decides whether the worker's cleanup also closes the service context's
            // connections.
            worker.IsMain = RunAsMain ;
            SdtsdtSessao sdtsessao0 = sdtsessao.sdt;
            worker.execute(out sdtsessao0 );
            worker.cleanup( );
            sdtsessao = new SdtsdtSessao_RESTInterface(sdtsessao0) ;
         }
         catch ( Exception e )
         {
            WebException(e);
         }
         finally {
            // Runs on success, on the early return and after WebException alike.
            Cleanup();
         }
      }

   }

}
