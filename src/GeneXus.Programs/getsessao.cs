/*
 * Reads the JSON stored under the "mz.login" key of the web session into an SdtsdtSessao and hands
 * it back. initialize must run before executePrivate, because it binds the session object that
 * executePrivate reads; executePrivate then ends with cleanup.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class getsessao : GXProcedure
   {
      public getsessao( )
      {
         // This constructor owns a new context, so IsMain is true and cleanup also closes
         // connections; the IGxContext constructor shares the caller's context and leaves them
         // open.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public getsessao( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out SdtsdtSessao aP0_sdtSessao )
      {
         // A fresh record is created first, so when the key is missing the caller gets an empty
         // SdtsdtSessao, not null.
         this.AV8sdtSessao = new SdtsdtSessao(context) ;
         initialize();
         executePrivate();
         aP0_sdtSessao=this.AV8sdtSessao;
      }

      public SdtsdtSessao executeUdp( )
      {
         execute(out aP0_sdtSessao);
         return AV8sdtSessao ;
      }

      public void executeSubmit( out SdtsdtSessao aP0_sdtSessao )
      {
         getsessao objgetsessao;
         objgetsessao = new getsessao();
         objgetsessao.AV8sdtSessao = new SdtsdtSessao(context) ;
         objgetsessao.context.SetSubmitInitialConfig(context);
         objgetsessao.initialize();
         // The read runs on a thread-pool worker; the out value comes from this instance at once,
         // not from that run.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetsessao);
         aP0_sdtSessao=this.AV8sdtSessao;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getsessao)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("WebDes", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         AV9AuxString = AV11websession.Get("mz.login");
         // RTrim makes an all-spaces value count as missing.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuxString)) )
         {
            AV8sdtSessao.FromJSonString(AV9AuxString, null);
         }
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
         AV9AuxString = "";
         AV11websession = context.GetSession();
         context.Gx_err = 0;
      }

      private string AV9AuxString ;
      private GeneXus.Http.IGxSession AV11websession ;
      private SdtsdtSessao aP0_sdtSessao ;
      private SdtsdtSessao AV8sdtSessao ;
   }

}
