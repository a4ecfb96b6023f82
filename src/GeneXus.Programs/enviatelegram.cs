/*
 * Sends a text as a JSON POST to a webhook whose path comes from the branch configuration of the
 * current web session. execute copies the text in, initialize creates fresh request, session and
 * config objects, and executePrivate fills the request and passes it to consomeservicosrest.
 * getsessaoweb runs before dpconfigweb because the branch code it returns selects the
 * configuration. The outcome is only written to the debug log; no result is returned to the
 * caller.
 */
using System;


using GeneXus.Application;

using GeneXus.Data;

using GeneXus.Data.NTier;

using GeneXus.Data.NTier.ADO;

using System.Threading;

using GeneXus.Procedure;

using GeneXus.Utils;

namespace GeneXus.Programs

{
    public class enviatelegram : GXProcedure
    {
        /// <summary>
        /// Used when the procedure runs on its own: it builds its own context and data stores, and
        /// IsMain makes cleanup close the connections.
        /// </summary>
        public enviatelegram()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("WorkWithPlusTheme");
        }

        /// <summary>
        /// Used when called from another program: it shares the caller's context, and IsMain false
        /// leaves that context's connections open in cleanup.
        /// </summary>
        public enviatelegram( IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        /// <summary>
        /// initialize must run before executePrivate because it creates every request, session and
        /// config object the run fills; the text is copied back afterwards, but nothing in the run
        /// changes it.
        /// </summary>
        public void execute( ref string aP0_texto )
        {
            this.AV9texto = aP0_texto;
            initialize();
            executePrivate();
            aP0_texto=this.AV9texto;
         }

         public String executeUdp( )
         {
            execute(ref aP0_texto);
            return AV9texto ;
         }

         /// <summary>
         /// Runs on a thread-pool thread through a separate instance whose context is seeded from
         /// this one by SetSubmitInitialConfig, so the call returns before the message is sent and
         /// failures only reach the event log.
         /// </summary>
         public void executeSubmit( ref string aP0_texto )
         {
            enviatelegram objenviatelegram;
            objenviatelegram = new enviatelegram();
            objenviatelegram.AV9texto = aP0_texto;
            objenviatelegram.context.SetSubmitInitialConfig(context);
            objenviatelegram.initialize();
            ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objenviatelegram);
            aP0_texto=this.AV9texto;
         }

         /// <summary>
         /// Thread-pool entry point: any exception from the background run is written to the event
         /// log and then rethrown.
         /// </summary>
         private void executePrivateCatch( object stateInfo )
         {
            try
            {
               ((enviatelegram)(stateInfo)).executePrivate();
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("WebDes", e);
               throw;
            }
         }

         void executePrivate( )
         {
            AV8servicessdt.gxTpr_Host = "integram.org";
            AV8servicessdt.gxTpr_Port = 443;
            AV8servicessdt.gxTpr_Protocol = 1;
            AV8servicessdt.gxTpr_Timeout = 20;
            // The text is escaped for a JavaScript string before it fills %1, so quotes and
            // backslashes keep the JSON valid; for example He said "hi" becomes the body
            // {"text":"He said \"hi\""}.
            AV8servicessdt.gxTpr_Body = StringUtil.Format( "{\"text\":\"%1\"}", System.Web.HttpUtility.JavaScriptStringEncode( AV9texto), "", "", "", "", "", "", "", "");
            GXt_SdtsdtSessao1 = AV15sdtSessao;
            // Results come back through the GXt_ temporaries created in initialize and are then
            // copied into the named variables.
            new getsessaoweb(context ).execute( out  GXt_SdtsdtSessao1) ;
            AV15sdtSessao = GXt_SdtsdtSessao1;
            new debug(context ).execute(  AV8servicessdt.gxTpr_Body) ;
            GXt_SdtsdtConfig2 = AV10sdtConfig;
            // The branch code taken from the session decides which configuration, and so which
            // telegram id, is used.
            new dpconfigweb(context ).execute(  AV15sdtSessao.gxTpr_Empresafilialcod, out  GXt_SdtsdtConfig2) ;
            AV10sdtConfig = GXt_SdtsdtConfig2;
            AV13servicesproperties.gxTpr_Key = "content-type";
            AV13servicesproperties.gxTpr_Value = "application/json";
            AV8servicessdt.gxTpr_Headers.Add(AV13servicesproperties, 0);
            // Logs only whether a telegram id is configured, writing *** when it is and an empty
            // value when it is blank, so the id itself stays out of the log.
            new debug(context ).execute(  "id:"+(String.IsNullOrEmpty(StringUtil.Trim( AV10sdtConfig.gxTpr_Configtelegramid)) ? "" : "***")) ;
            // The trimmed id becomes the last path segment; with a blank id the path is just
            // webhook/.
            AV8servicessdt.gxTpr_Baseurl = "webhook/"+StringUtil.Trim( AV10sdtConfig.gxTpr_Configtelegramid);
            GXt_objcol_SdtMessages_Message3 = AV12messages;
            // Sends the filled request with POST; the response text lands in AV11result and any
            // messages in the collection, which is copied back but not read afterwards.
            new consomeservicosrest(context ).execute(  AV8servicessdt,  "POST",  "", out  AV11result, out  GXt_objcol_SdtMessages_Message3) ;
            AV12messages = GXt_objcol_SdtMessages_Message3;
            new debug(context ).execute(  AV16Pgmname+".result:"+AV11result) ;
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
         /// Creates a new instance of each object the run fills, so a second execute on the same
         /// instance starts from empty values; the program name set here prefixes the result log
         /// line.
         /// </summary>
         public override void initialize( )
         {
            AV8servicessdt = new SdtservicesSdt(context);
            AV15sdtSessao = new SdtsdtSessao(context);
            GXt_SdtsdtSessao1 = new SdtsdtSessao(context);
            AV10sdtConfig = new SdtsdtConfig(context);
            GXt_SdtsdtConfig2 = new SdtsdtConfig(context);
            AV13servicesproperties = new SdtservicesProperties(context);
            AV12messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
            GXt_objcol_SdtMessages_Message3 = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
            AV11result = "";
            AV16Pgmname = "";
            AV16Pgmname = "EnviaTelegram";
            /* GeneXus formulas. */
            AV16Pgmname = "EnviaTelegram";
            context.Gx_err = 0;
         }

         private string AV16Pgmname ;
         private string AV9texto ;
         private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12messages ;
         private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> GXt_objcol_SdtMessages_Message3 ;
         private SdtservicesSdt AV8servicessdt ;
         private SdtservicesProperties AV13servicesproperties ;
         private SdtsdtConfig AV10sdtConfig ;
         private SdtsdtConfig GXt_SdtsdtConfig2 ;
         private SdtsdtSessao AV15sdtSessao ;
         private SdtsdtSessao GXt_SdtsdtSessao1 ;
         private string aP0_texto;
         private string AV11result ;
    }

}
