/*
 * Validates the session's user and password, builds an XML request body for an abordagem record
 * and POSTs it over HTTP to an endpoint built from the configuration of the session's company
 * branch. execute resets state through initialize, then runs executePrivate. executePrivate reads
 * the session, loads configuration, puts host and port into the body, sets headers and connection
 * settings, and calls servicoshttp. The reply text is checked for marker strings, and each failure
 * adds an entry to AV12Messages. execute reports an error when that collection is not empty, while
 * executeSubmit runs the same work on a separate instance from the thread pool.
 */
using GeneXus.Data.NTier;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Web.Security;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class abordagemservice : GXProcedure {
		/// <summary>
		/// Cursors are closed first; connections are closed only when IsMain is set, meaning this
		/// instance built its own context. executePrivate calls this on each of its exit paths,
		/// early returns included.
		/// </summary>
		public override void cleanup(){
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Puts every working field back to an empty value so a reused instance carries nothing
		/// from a previous run; it must run before executePrivate. AV8aplicacao is fixed at 1 and
		/// is read later only for a debug description.
		/// </summary>
		public override void initialize( )
		{
			AV18sdtsessao = new SdtsdtSessao(context);
			GXt_SdtsdtSessao1 = new SdtsdtSessao(context);
			AV21User = "";
			AV14Password = "";
			AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			AV16sdtconfig = new SdtsdtConfig(context);
			GXt_SdtsdtConfig2 = new SdtsdtConfig(context);
			AV8aplicacao = 1;
			AV9body = "";
			GXt_char3 = "";
			AV10cport = "";
			AV11ipport = "";
			AV19servicessdt = new SdtservicesSdt(context);
			AV17sdtconfiguracaomobile = new SdtsdtConfiguracaoMobile(context);
			GXt_objcol_SdtservicesProperties4 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "FenralixAppU8");
			GXt_objcol_SdtservicesProperties5 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "FenralixAppU8");
			GXt_objcol_SdtservicesProperties6 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "FenralixAppU8");
			GXt_objcol_SdtservicesProperties7 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "FenralixAppU8");
			AV20url = "";
			AV15result = "";
			AV13Messages2 = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			AV27Pgmname = "";
			AV22cmessages = "";
			/* GeneXus formulas. */
			AV27Pgmname = "AbordagemService";
			context.Gx_err = 0;
			AV27Pgmname = "AbordagemService";
		}

		/// <summary>
		/// Standalone use: creates its own context and loads its data stores, so cleanup will close
		/// those connections.
		/// </summary>
		public abordagemservice()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain is false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public abordagemservice(IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The error flag is derived after executePrivate returns: any entry in AV12Messages makes
		/// it true. For example, a blank password adds one message, so the flag becomes true.
		/// </summary>
		public void execute( SdtsdtAbordagem aP0_sdtAbordagem ,
                             out bool aP1_isError )
		{
			this.AV23sdtAbordagem = aP0_sdtAbordagem;
			this.AV24isError = false ;
			initialize();
			executePrivate();
			this.AV24isError = (AV12Messages.Count > 0);
			aP1_isError=this.AV24isError;
		}

		/// <summary>
		/// Returns the same flag as execute; the out value is parked in the aP1_isError field.
		/// </summary>
		public bool executeUdp( SdtsdtAbordagem aP0_sdtAbordagem )
		{
			execute(aP0_sdtAbordagem, out aP1_isError);
			return AV24isError ;
		}

		/// <summary>
		/// Work runs on a new instance built from this context and queued on the thread pool.
		/// aP1_isError takes this instance's AV24isError as it stands when the item is queued.
		/// </summary>
		public void executeSubmit( SdtsdtAbordagem aP0_sdtAbordagem ,
                                   out bool aP1_isError )
		{
			abordagemservice objabordagemservice;
			objabordagemservice = new abordagemservice();
			objabordagemservice.AV23sdtAbordagem = aP0_sdtAbordagem;
			objabordagemservice.AV24isError = false ;
			objabordagemservice.context.SetSubmitInitialConfig(context);
			objabordagemservice.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objabordagemservice);
			aP1_isError=this.AV24isError;
		}

		/// <summary>
		/// Thread-pool callback: any exception is written to the event log under "WebDes" and then
		/// thrown again.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((abordagemservice)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("WebDes", e);
				throw e ;
			}
		}

		void executePrivate( )
		{
			// getsessao returns the session through an out parameter; the GXt_ temporary carries
			// the value in and back.
			GXt_SdtsdtSessao1 = AV18sdtsessao;
			new getsessao(context ).execute( out  GXt_SdtsdtSessao1) ;
			AV18sdtsessao = GXt_SdtsdtSessao1;
			AV21User = AV18sdtsessao.gxTpr_User;
			AV14Password = AV18sdtsessao.gxTpr_Password;
			// After RTrim, a user that is empty or only spaces adds a message and stops before any
			// configuration or HTTP work. The password check below works the same way.
			if ( ! ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21User)) ) )
			{
				new messageadd(context ).execute(  "", "Informe o usuário.", 1, ref  AV12Messages) ;
				cleanup();
				return  ;
			}
			if ( ! ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14Password)) ) )
			{
				new messageadd(context ).execute(  "", "Informe a senha.", 1, ref  AV12Messages) ;
				cleanup();
				return  ;
			}
			GXt_SdtsdtConfig2 = AV16sdtconfig;
			// Configuration is looked up by the session's company branch code and supplies host,
			// port, base URL and timeout.
			new dpconfigweb(context ).execute(  AV18sdtsessao.gxTpr_Empresafilialcod, out  GXt_SdtsdtConfig2) ;
			AV16sdtconfig = GXt_SdtsdtConfig2;
			new debug(context ).execute(  "Aplicacao:" + gxdomainaplicacao.getDescription(context,(short)(AV8aplicacao))) ;
			new debug(context ).execute(  "empresa:" + gxdomainempresa.getDescription(context,AV18sdtsessao.gxTpr_Configempresa)) ;
			GXt_char3 = AV9body;
			// bodyabordagem builds the request text from the session and the abordagem; any
			// "[host]" in it is replaced just below.
			new bodyabordagem(context ).execute(  AV18sdtsessao,  AV23sdtAbordagem, out  GXt_char3) ;
			AV9body = GXt_char3;
			// The picture keeps only significant digits and Trim drops the padding, so port 8080
			// gives "8080" and ipport becomes host + ":8080/".
			AV10cport = StringUtil.Trim( StringUtil.LTrim( context.localUtil.Format( AV16sdtconfig.gxTpr_Configport, "ZZZZZZZZZZZZZZZZZ9")));
			AV11ipport = AV16sdtconfig.gxTpr_Confighost + ":" + AV10cport + "/";
			AV9body = StringUtil.StringReplace( AV9body, "[host]", AV11ipport);
			new debug(context ).execute(  "Host:" + AV16sdtconfig.gxTpr_Confighost) ;
			new debug(context ).execute(  "Baseurl:" + AV16sdtconfig.gxTpr_Configbaseu) ;
			new debug(context ).execute(  "Port:" + context.localUtil.Format( AV16sdtconfig.gxTpr_Configport, "ZZZZZZZZZZZZZZZZZ9")) ;
			AV19servicessdt.gxTpr_Host = AV16sdtconfig.gxTpr_Confighost;
			AV19servicessdt.gxTpr_Port = (int)(AV16sdtconfig.gxTpr_Configport);
			// Host, port, base URL and timeout come from the configuration; only the protocol is
			// read from AV17sdtconfiguracaomobile's Server.
			AV19servicessdt.gxTpr_Protocol = AV17sdtconfiguracaomobile.gxTpr_Server.gxTpr_Protocol;
			AV19servicessdt.gxTpr_Baseurl = AV16sdtconfig.gxTpr_Configbaseu;
			AV19servicessdt.gxTpr_Timeout = AV16sdtconfig.gxTpr_Configtimeout;
			new debug(context ).execute(  "abordagem-service" + AV19servicessdt.ToJSonString(false, true)) ;
			new debug(context ).execute(  "===========body====================") ;
			new debug(context ).execute(  AV9body) ;
			new debug(context ).execute(  "===================================") ;
			// Headers are cleared first so that only the four added below are sent. Each headeradd
			// call takes the collection by ref through a GXt_ temporary, which is then written
			// back.
			AV19servicessdt.gxTpr_Headers.Clear();
			GXt_objcol_SdtservicesProperties4 = AV19servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "Content-Type",  "text/xml;charset=UTF-8", ref  GXt_objcol_SdtservicesProperties4) ;
			AV19servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties4;
			GXt_objcol_SdtservicesProperties5 = AV19servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "Accept-Encoding",  "gzip,deflate", ref  GXt_objcol_SdtservicesProperties5) ;
			AV19servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties5;
			GXt_objcol_SdtservicesProperties6 = AV19servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "soapAction",  "/INSEREABORDS", ref  GXt_objcol_SdtservicesProperties6) ;
			AV19servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties6;
			GXt_objcol_SdtservicesProperties7 = AV19servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "User-agent",  "Fenralix" + new GeneXus.Core.genexus.client.SdtClientInformation(context).gxTpr_Appversionname, ref  GXt_objcol_SdtservicesProperties7) ;
			AV19servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties7;
			AV19servicessdt.gxTpr_Body = AV9body;
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Type = 0;
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Executando webservice, porta:" + AV10cport;
			new debug(context ).execute(  "===============================") ;
			new debug(context ).execute(  AV19servicessdt.ToJSonString(false, true)) ;
			new debug(context ).execute(  "===============================") ;
			// No separator is inserted, so a base URL of "/ws/" gives "/ws/WSDLMZ002.apw".
			AV20url = StringUtil.Trim( AV19servicessdt.gxTpr_Baseurl) + "WSDLMZ002.apw";
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Aguarde um momento.";
			new debug(context ).execute(  "url:" + AV20url) ;
			new debug(context ).execute(  StringUtil.Format( "Executando webservice, %1:%2%3%4", AV19servicessdt.gxTpr_Host, AV10cport, AV19servicessdt.gxTpr_Baseurl, AV20url, "", "", "", "", "")) ;
			// The response text comes back in AV15result and transport messages in AV13Messages2.
			// Those messages only reach the debug log and do not affect the error flag.
			new servicoshttp(context ).execute( AV19servicessdt,  "POST",  AV20url, out  AV15result, out  AV13Messages2) ;
			new debug(context ).execute(  AV27Pgmname + "===>" + "erro:" + AV13Messages2.ToJSonString(false)) ;
			new debug(context ).execute(  AV27Pgmname + "===>" + "apos:" + AV15result) ;
			// StringSearch gives a 1-based position, or 0 when the text is absent. The
			// unknown-command reply adds a message and ends the run early.
			if ( StringUtil.StringSearch( AV15result, "Web Services : UNKNOW COMMAND", 1) > 0 )
			{
				new messageadd(context ).execute(  "ws", "Web Services : UNKNOW COMMAND", 1, ref  AV12Messages) ;
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Web Services : UNKNOW COMMAND";
				cleanup();
				return  ;
			}
			// Success is recognised only by this exact element holding true. Any other reply,
			// including an empty one, adds "Erro ao gravar." and so sets the error flag.
			if ( StringUtil.StringSearch( AV15result, "<INSEREABORDSRESULT>true</INSEREABORDSRESULT>", 1) > 0 )
			{
				base.GX_msglist.addItem("Abordagem Gravada.");
			}
			else
			{
				new messageadd(context ).execute(  "ws", "Erro ao gravar.", 1, ref  AV12Messages) ;
			}
			// With messages present, they are serialised to AV22cmessages and the progress
			// indicator is hidden; both branches end in cleanup.
			if ( AV12Messages.Count > 0 )
			{
				AV22cmessages = AV12Messages.ToJSonString(false);
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide();
				cleanup();
				return  ;
			}
			cleanup();
		}

		/// <summary>
		/// AV-prefixed fields hold the procedure's variables; GXt_ fields are temporaries for out
		/// and ref arguments.
		/// </summary>
		private short AV8aplicacao ;
		private string AV21User ;
		private string AV14Password ;
		private string GXt_char3 ;
		private string AV10cport ;
		private string AV27Pgmname ;
		private bool AV24isError ;
		private string AV9body ;
		private string AV15result ;
		private string AV22cmessages ;
		private string AV11ipport ;
		private string AV20url ;
		/// <summary>
		/// Out target used only by executeUdp.
		/// </summary>
		private bool aP1_isError ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV13Messages2 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties4 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties5 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties6 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties7 ;
		private SdtsdtAbordagem AV23sdtAbordagem ;
		private SdtsdtConfig AV16sdtconfig ;
		private SdtsdtConfig GXt_SdtsdtConfig2 ;
		private SdtsdtConfiguracaoMobile AV17sdtconfiguracaomobile ;
		private SdtsdtSessao AV18sdtsessao ;
		private SdtsdtSessao GXt_SdtsdtSessao1 ;
		private SdtservicesSdt AV19servicessdt ;
	}

}
