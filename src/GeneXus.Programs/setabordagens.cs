/*
 * Stores a collection of SdtsdtAbordagem items in the web session as JSON under a fixed key, so
 * later requests in the same session can read it back; no database is touched. execute copies the
 * collection in, initialize takes the session from the context, and only then does executePrivate
 * write to it. The same JSON also goes to the debug log.
 */
using System;


using GeneXus.Application;

using GeneXus.Data;

using GeneXus.Data.NTier;

using GeneXus.Data.NTier.ADO;

using GeneXus.Http;

using System.Threading;

using GeneXus.Procedure;

using GeneXus.Utils;

namespace GeneXus.Programs

{
    public class setabordagens : GXProcedure
    {
        public setabordagens()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("WorkWithPlusTheme");
        }

        public setabordagens( IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        public void execute( GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagens )
        {
            this.AV8sdtAbordagens = aP0_sdtAbordagens;
            initialize();
            executePrivate();
         }

         /// <summary>
         /// The background instance gets its own context seeded from this one by
         /// SetSubmitInitialConfig, and initialize takes the session from that context.
         /// </summary>
         public void executeSubmit( GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagens )
         {
            setabordagens objsetabordagens;
            objsetabordagens = new setabordagens();
            objsetabordagens.AV8sdtAbordagens = aP0_sdtAbordagens;
            objsetabordagens.context.SetSubmitInitialConfig(context);
            objsetabordagens.initialize();
            ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsetabordagens);
         }

         private void executePrivateCatch( object stateInfo )
         {
            try
            {
               ((setabordagens)(stateInfo)).executePrivate();
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("WebDes", e);
               throw;
            }
         }

         void executePrivate( )
         {
            // Any earlier value under this key is replaced by the current collection, and an empty
            // collection is stored in its JSON form rather than removed.
            AV9websession.Set("acevabd.01", AV8sdtAbordagens.ToJSonString(false));
            new debug(context ).execute(  "setabordagens:"+AV8sdtAbordagens.ToJSonString(false)) ;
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
         /// The session is taken from whichever context the constructor set, so an instance built
         /// with a caller's context writes into the caller's session.
         /// </summary>
         public override void initialize( )
         {
            AV9websession = context.GetSession();
            /* GeneXus formulas. */
            context.Gx_err = 0;
         }

         private IGxSession AV9websession ;
         private GXBaseCollection<SdtsdtAbordagem> AV8sdtAbordagens ;
    }

}
