/*
 * Sends one HTTP request described by an SdtservicesSdt. Host, port, protocol, base URL, timeout,
 * optional server and proxy authentication, headers, files, body and form variables are loaded
 * into a GxHttpClient, which is then executed with the given method and URL. Status codes outside
 * 200–205 add a CSR-01 message and return an empty result. A non-zero client error code adds
 * CSR-02. Otherwise the response text becomes the result. initialize has to run before
 * executePrivate because it creates the client, and each step is traced through the debug
 * procedure.
 */
using System;
			using System.Drawing.Printing;
			using System.Xml.Serialization;
			using System.ServiceModel;
			using System.ServiceModel.Web;
			using System.Runtime.Serialization.Json;
			using System.ServiceModel.Activation;
			using GeneXus.Application;
			using GeneXus.Utils;
			using GeneXus.Data;
			using GeneXus.Http;
			using GeneXus.Http.Client;
			using GeneXus.Procedure;
			using System.Web.UI.WebControls;
			using System.Web.UI.HtmlControls;
			using System.Web;
			using System.Data.SqlTypes;
			using System.Threading;
			using System.Security;
			using System.Web.Services.Protocols;
			using System.Web.SessionState;
			using NetTopologySuite.Geometries;
			using NetTopologySuite.Index.Strtree;
			namespace GeneXus.Programs {
			public class servicoshttp : GXProcedure
			{
			public servicoshttp( )
			{
				context = new GxContext( ) ;
				DataStoreUtil.LoadDataStores( context);
				IsMain = true;
				context.SetDefaultTheme("WorkWithPlusTheme");
			}

			public servicoshttp( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

			public void release( )
			{
			}
			public void execute( SdtservicesSdt aP0_servicesSdt ,
								 string aP1_Method ,
								 string aP2_Url ,
								 out string aP3_Result ,
								 out GXBaseCollection<SdtMessages_Message> aP4_Messages )
			{
				this.AV18servicesSdt = aP0_servicesSdt;
				this.AV16Method = aP1_Method;
				this.AV19Url = aP2_Url;
				this.AV17Result = "" ;
				// A new Messages collection is created on every execute call, and executePrivate
				// clears it again before use.
				this.AV15Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
				initialize();
				executePrivate();
				aP3_Result=this.AV17Result;
				aP4_Messages=this.AV15Messages;
			}

			public GXBaseCollection<SdtMessages_Message> executeUdp( SdtservicesSdt aP0_servicesSdt ,
																	 string aP1_Method ,
																	 string aP2_Url ,
																	 out string aP3_Result )
			{
				// The messages are the return value, and the response text comes back through
				// aP3_Result.
				execute(aP0_servicesSdt, aP1_Method, aP2_Url, out aP3_Result, out aP4_Messages);
				return AV15Messages ;
			}

			public void executeSubmit( SdtservicesSdt aP0_servicesSdt ,
									   string aP1_Method ,
									   string aP2_Url ,
									   out string aP3_Result ,
									   out GXBaseCollection<SdtMessages_Message> aP4_Messages )
			{
				servicoshttp objservicoshttp;
				objservicoshttp = new servicoshttp();
				objservicoshttp.AV18servicesSdt = aP0_servicesSdt;
				objservicoshttp.AV16Method = aP1_Method;
				objservicoshttp.AV19Url = aP2_Url;
				objservicoshttp.AV17Result = "" ;
				// The queued instance gets its own message collection and is initialized before it
				// is queued.
				objservicoshttp.AV15Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
				objservicoshttp.context.SetSubmitInitialConfig(context);
				objservicoshttp.initialize();
				System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objservicoshttp);
				aP3_Result=this.AV17Result;
				aP4_Messages=this.AV15Messages;
			}

			private void executePrivateCatch( object stateInfo )
			{
				try
				{
					((servicoshttp)stateInfo).executePrivate();
				}
				catch ( Exception e )
				{
					GXUtil.SaveToEventLog("WebDes", e);
					throw e;
				}
			}

			void executePrivate()
			{
				// Clearing here keeps the collection limited to messages from this run.
				AV15Messages.Clear();
				AV12HttpClient.Host = AV18servicesSdt.gxTpr_Host;
				AV12HttpClient.Port = AV18servicesSdt.gxTpr_Port;
				AV12HttpClient.Secure = (int)(AV18servicesSdt.gxTpr_Protocol);
				AV12HttpClient.BaseURL = AV18servicesSdt.gxTpr_Baseurl;
				AV12HttpClient.Timeout = (int)(AV18servicesSdt.gxTpr_Timeout);
				// Server authentication is added only when the realm is non-blank after
				// right-trimming; a user and password with a blank realm add nothing.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Authentication.gxTpr_Realm)) )
				{
					AV12HttpClient.AddAuthentication((int)(AV18servicesSdt.gxTpr_Authentication.gxTpr_Type), AV18servicesSdt.gxTpr_Authentication.gxTpr_Realm, AV18servicesSdt.gxTpr_Authentication.gxTpr_User, AV18servicesSdt.gxTpr_Authentication.gxTpr_Password);
				}
				// A proxy is configured only when its host is non-blank. Proxy authentication is
				// nested inside and follows the same blank-realm rule.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Proxy.gxTpr_Host)) )
				{
					AV12HttpClient.ProxyServerHost = AV18servicesSdt.gxTpr_Proxy.gxTpr_Host;
					AV12HttpClient.ProxyServerPort = (int)(AV18servicesSdt.gxTpr_Proxy.gxTpr_Port);
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm)) )
					{
						AV12HttpClient.AddProxyAuthentication((int)(AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Type), AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm, AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_User, AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Password);
					}
				}
				new debug(context ).execute( "Headers") ;
				// The collections are 1-based, so each loop runs from 1 through Count inclusive,
				// and an empty collection skips its loop.
				AV26GXV1 = 1;
				while ( AV26GXV1 <= AV18servicesSdt.gxTpr_Headers.Count )
				{
					AV9servicesProperties = ((SdtservicesProperties)AV18servicesSdt.gxTpr_Headers.Item(AV26GXV1));
					AV12HttpClient.AddHeader(AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value);
					new debug(context ).execute(  StringUtil.Format( "%1: %2", AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value, "", "", "", "", "", "", "")) ;
					AV26GXV1 = (int)(AV26GXV1+1);
				}
				new debug(context ).execute(  "body:"+AV18servicesSdt.gxTpr_Body) ;
				AV27GXV2 = 1;
				while ( AV27GXV2 <= AV18servicesSdt.gxTpr_Files.Count )
				{
					AV11filename = ((string)AV18servicesSdt.gxTpr_Files.Item(AV27GXV2));
					// Each file is attached by name with an empty second argument.
					AV12HttpClient.AddFile(AV11filename, "");
					AV27GXV2 = (int)(AV27GXV2+1);
				}
				// The body is added only when it is non-blank after right-trimming, so a
				// whitespace-only body is not sent.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Body)) )
				{
					AV12HttpClient.AddString(AV18servicesSdt.gxTpr_Body);
				}
				new debug(context ).execute( "Variables") ;
				AV28GXV3 = 1;
				while ( AV28GXV3 <= AV18servicesSdt.gxTpr_Variables.Count )
				{
					AV9servicesProperties = ((SdtservicesProperties)AV18servicesSdt.gxTpr_Variables.Item(AV28GXV3));
					AV12HttpClient.AddVariable(AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value);
					new debug(context ).execute(  StringUtil.Format( "%1: %2", AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value, "", "", "", "", "", "", "")) ;
					AV28GXV3 = (int)(AV28GXV3+1);
				}
				new debug(context ).execute(  AV29Pgmname+"==>executando:"+AV19Url) ;
				new debug(context ).execute(  "&Method:"+gxdomainmethod.getDescription(context,(string)(AV16Method))) ;
				// Every setting above has to be applied before this call, which performs the
				// request.
				AV12HttpClient.Execute(AV16Method, AV19Url);
				AV17Result = "";
				AV13httpClienteErr = AV12HttpClient.ErrCode;
				AV14httpClienterrDes = AV12HttpClient.ErrDescription;
				new debug(context ).execute(  "erro:"+AV12HttpClient.ErrDescription) ;
				// Example: a 404 builds "404 - <ErrDescription>. <ReasonLine>", where the status
				// is formatted with no decimals and left-trimmed. That text is added as CSR-01,
				// and the method returns with Result still "". Any status from 200 to 205 passes
				// this check.
				if ( AV12HttpClient.StatusCode < 200 || AV12HttpClient.StatusCode > 205 )
				{
					AV10Description = StringUtil.Format( "%1 - %2. %3", StringUtil.LTrimStr( (decimal)(AV12HttpClient.StatusCode), 3, 0), AV12HttpClient.ErrDescription, AV12HttpClient.ReasonLine, "", "", "", "", "", "");
					new debug(context ).execute(  "status:"+AV10Description) ;
					new messageadd(context ).execute(  "CSR-01", AV10Description, 1, ref  AV15Messages) ;
					// Runs cleanup itself because the early return skips the final cleanup.
					cleanup();
					return;
				}
				// Only 200 or 201 with no client error read the body here. For 202–205 the body is
				// read by the else branch below when ErrCode is 0.
				if ( ( AV12HttpClient.StatusCode == 200 || AV12HttpClient.StatusCode == 201 ) && AV13httpClienteErr == 0 )
				{
					AV17Result = AV12HttpClient.ToString();
					new debug(context ).execute(  "Tamanho da string:"+StringUtil.Str( (decimal)(StringUtil.Len(AV17Result)), 10, 0)) ;
				}
				// With a non-zero error code, the 200/201 branch above did not run, so Result
				// stays "" and only CSR-02 is recorded.
				if ( AV12HttpClient.ErrCode != 0 )
				{
					new messageadd(context ).execute(  "CSR-02", AV12HttpClient.ErrDescription, 1, ref  AV15Messages) ;
					new debug(context ).execute(  "Erro:"+AV12HttpClient.ErrDescription) ;
				}
				else
				{
					AV17Result = AV12HttpClient.ToString();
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

			protected void CloseOpenCursors()
			{
			}

			public override void initialize( )
			{
				// A fresh client is created on each initialize, so settings and headers from an
				// earlier run are not carried over.
				AV12HttpClient = new GxHttpClient( context) ;
				AV9servicesProperties = new SdtservicesProperties(context);
				AV11filename = "";
				AV29Pgmname = "";
				AV14httpClienterrDes = "";
				AV10Description = "";
				// This name prefixes the debug line that logs the URL.
				AV29Pgmname = "ServicosHttp";
				AV29Pgmname = "ServicosHttp";
				context.Gx_err = 0;
			}

			/// <summary>
			/// These are loop indexes for the headers, files and variables collections.
			/// </summary>
			private int AV26GXV1 ;
			private int AV27GXV2 ;
			private int AV28GXV3 ;
			private int AV13httpClienteErr ;
			private string AV29Pgmname ;
			private string AV10Description ;
			private string AV17Result ;
			private string AV14httpClienterrDes ;
			private string AV16Method ;
			private string AV19Url ;
			private string AV11filename ;
			private string aP3_Result ;
			private GXBaseCollection<SdtMessages_Message> aP4_Messages ;
			private GXBaseCollection<SdtMessages_Message> AV15Messages ;
			private GxHttpClient AV12HttpClient ;
			private SdtservicesProperties AV9servicesProperties ;
			private SdtservicesSdt AV18servicesSdt ;
		}

}
