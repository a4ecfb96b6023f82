/*
 * Returns the approach collection kept in the web session. It reads the JSON stored under a fixed
 * session key and loads it into a new collection. It then passes the serialized collection to the
 * debug procedure and returns it. The session object is fetched in initialize, which execute calls
 * before executePrivate reads from it.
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
namespace GeneXus.Programs {
   public class getabordagens : GXProcedure
   {
      public getabordagens( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public getabordagens( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagemCollection )
      {
         // The collection is created empty before initialize and executePrivate, which then fills
         // it from the session.
         this.AV8sdtAbordagemCollection = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8") ;
         initialize();
         executePrivate();
         aP0_sdtAbordagemCollection=this.AV8sdtAbordagemCollection;
      }

      public GXBaseCollection<SdtsdtAbordagem> executeUdp( )
      {
         execute(out aP0_sdtAbordagemCollection);
         return AV8sdtAbordagemCollection ;
      }

      public void executeSubmit( out GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagemCollection )
      {
         getabordagens objgetabordagens;
         objgetabordagens = new getabordagens();
         objgetabordagens.AV8sdtAbordagemCollection = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8") ;
         objgetabordagens.context.SetSubmitInitialConfig(context);
         objgetabordagens.initialize();
         // The worker runs on a pool thread with its own instance and collection. The out value
         // assigned next is this instance's collection.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetabordagens);
         aP0_sdtAbordagemCollection=this.AV8sdtAbordagemCollection;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getabordagens)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("WebDes", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Loads the collection from the JSON read under the session key, using the session
         // obtained in initialize.
         AV8sdtAbordagemCollection.FromJSonString( AV9websession.Get("acevabd.01"), null);
         // Logs the collection as compact JSON, prefixed with the procedure name, through the
         // debug procedure.
         new debug(context ).execute( "getAbordagens:"+AV8sdtAbordagemCollection.ToJSonString(false)) ;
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
         // The session comes from whichever context the instance holds, so standalone and nested
         // calls read the session of their own context.
         AV9websession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9websession ;
      private GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagemCollection ;
      private GXBaseCollection<SdtsdtAbordagem> AV8sdtAbordagemCollection ;
   }

}
