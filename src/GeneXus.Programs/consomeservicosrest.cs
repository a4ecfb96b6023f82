/*
 * Sends one HTTP request built from a services structure and returns the response body as text, or
 * an error message when the status falls outside 200 to 205. execute copies the structure, method
 * and URL into fields, and initialize creates a fresh HTTP client. executePrivate then sets up
 * that client in a fixed sequence: connection settings, authentication, proxy, headers, files,
 * body and form variables. It sends the request and reads the outcome. Failures go through the
 * messageadd procedure into the message collection the caller receives, so callers should check
 * Messages before trusting an empty Result.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Client;
using System;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public class consomeservicosrest : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores, so IsMain is true and
      /// cleanup closes the connections this instance opened.
      /// </summary>
      public consomeservicosrest( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used when another program calls this one: it shares the caller's context, and IsMain false
      /// keeps cleanup from closing the caller's connections.
      /// </summary>
      public consomeservicosrest( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Messages is created empty here and Result starts as an empty string, so on an error status
      /// Result comes back empty and Messages carries the reason.
      /// </summary>
      public void execute( SdtservicesSdt aP0_servicesSdt ,
                           string aP1_Method ,
                           string aP2_Url ,
                           out string aP3_Result ,
                           out GXBaseCollection<SdtMessages_Message> aP4_Messages )
      {
         this.AV9servicesSdt = aP0_servicesSdt;
         this.AV14Method = aP1_Method;
         this.AV15Url = aP2_Url;
         this.AV12Result = "" ;
         this.AV11Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
         initialize();
         executePrivate();
         aP3_Result=this.AV12Result;
         aP4_Messages=this.AV11Messages;
      }

      /// <summary>
      /// Convenience form that returns the message collection; the out value for Messages lands in
      /// the aP4_Messages field, and the same collection is returned.
      /// </summary>
      public GXBaseCollection<SdtMessages_Message> executeUdp( SdtservicesSdt aP0_servicesSdt ,
                                                               string aP1_Method ,
                                                               string aP2_Url ,
                                                               out string aP3_Result )
      {
         execute(aP0_servicesSdt, aP1_Method, aP2_Url, out aP3_Result, out aP4_Messages);
         return AV11Messages ;
      }

      /// <summary>
      /// Runs the request on a thread-pool thread using a separate instance that gets the arguments
      /// and a context set up from this one; the method returns without waiting for that work.
      /// </summary>
      public void executeSubmit( SdtservicesSdt aP0_servicesSdt ,
                                 string aP1_Method ,
                                 string aP2_Url ,
                                 out string aP3_Result ,
                                 out GXBaseCollection<SdtMessages_Message> aP4_Messages )
      {
         consomeservicosrest objconsomeservicosrest;
         objconsomeservicosrest = new consomeservicosrest();
         objconsomeservicosrest.AV9servicesSdt = aP0_servicesSdt;
         objconsomeservicosrest.AV14Method = aP1_Method;
         objconsomeservicosrest.AV15Url = aP2_Url;
         objconsomeservicosrest.AV12Result = "" ;
         objconsomeservicosrest.AV11Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
         objconsomeservicosrest.context.SetSubmitInitialConfig(context);
         objconsomeservicosrest.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objconsomeservicosrest);
         aP3_Result=this.AV12Result;
         aP4_Messages=this.AV11Messages;
      }

      /// <summary>
      /// Entry point for the queued work item; any exception is written to the event log under
      /// "WebDes" and rethrown on the pool thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((consomeservicosrest)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "WebDes", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // Clearing first means a reused instance never returns messages from an earlier run.
         AV11Messages.Clear();
         this.AV8HttpClient.Host = AV9servicesSdt.gxTpr_Host;
         this.AV8HttpClient.Port = (int)(AV9servicesSdt.gxTpr_Port);
         // The protocol value is passed unchanged as the client's integer Secure setting.
         this.AV8HttpClient.Secure = (int)(AV9servicesSdt.gxTpr_Protocol);
         this.AV8HttpClient.BaseURL = AV9servicesSdt.gxTpr_Baseurl;
         this.AV8HttpClient.Timeout = (int)(AV9servicesSdt.gxTpr_Timeout);
         // Authentication is added only when the realm is non-blank after right-trimming, so a
         // user and password with a blank realm are not sent.
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV9servicesSdt.gxTpr_Authentication.gxTpr_Realm)) ) )
         {
            this.AV8HttpClient.AddAuthentication((int)(AV9servicesSdt.gxTpr_Authentication.gxTpr_Type), AV9servicesSdt.gxTpr_Authentication.gxTpr_Realm, AV9servicesSdt.gxTpr_Authentication.gxTpr_User, AV9servicesSdt.gxTpr_Authentication.gxTpr_Password);
         }
         // Proxy settings apply only when a proxy host is given, and proxy credentials follow the
         // same non-blank realm rule.
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV9servicesSdt.gxTpr_Proxy.gxTpr_Host)) ) )
         {
            this.AV8HttpClient.ProxyServerHost = AV9servicesSdt.gxTpr_Proxy.gxTpr_Host;
            this.AV8HttpClient.ProxyServerPort = (int)(AV9servicesSdt.gxTpr_Proxy.gxTpr_Port);
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV9servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm)) ) )
            {
               this.AV8HttpClient.AddProxyAuthentication((int)(AV9servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Type), AV9servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm, AV9servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_User, AV9servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Password);
            }
         }
         // Collections are indexed from 1, so the loop runs while the counter is at most Count; an
         // empty Headers collection adds nothing.
         AV19GXV1 = 1;
         while ( AV19GXV1 <= AV9servicesSdt.gxTpr_Headers.Count )
         {
            AV13servicesProperties = ((SdtservicesProperties)AV9servicesSdt.gxTpr_Headers.Item(AV19GXV1));
            this.AV8HttpClient.AddHeader(AV13servicesProperties.gxTpr_Key, AV13servicesProperties.gxTpr_Value);
            AV19GXV1 = (int)(AV19GXV1+1);
         }
         AV20GXV2 = 1;
         while ( AV20GXV2 <= AV9servicesSdt.gxTpr_Files.Count )
         {
            // Each entry is a file name string, and each one is attached to the request.
            AV16filename = ((string)AV9servicesSdt.gxTpr_Files.Item(AV20GXV2));
            this.AV8HttpClient.AddFile(AV16filename, "");
            AV20GXV2 = (int)(AV20GXV2+1);
         }
         // The target URL is handed to the debug procedure before the body and variables are
         // added.
         new debug(context ).execute(  AV15Url) ;
         // A body that is empty or only trailing spaces is skipped entirely.
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV9servicesSdt.gxTpr_Body)) ) )
         {
            this.AV8HttpClient.AddString(AV9servicesSdt.gxTpr_Body);
         }
         AV21GXV3 = 1;
         while ( AV21GXV3 <= AV9servicesSdt.gxTpr_Variables.Count )
         {
            AV13servicesProperties = ((SdtservicesProperties)AV9servicesSdt.gxTpr_Variables.Item(AV21GXV3));
            this.AV8HttpClient.AddVariable(AV13servicesProperties.gxTpr_Key, AV13servicesProperties.gxTpr_Value);
            AV21GXV3 = (int)(AV21GXV3+1);
         }
         // Sends the request with every setting gathered above; nothing goes out before this call.
         this.AV8HttpClient.Execute(AV14Method, AV15Url);
         AV12Result = "";
         // Success is any status from 200 through 205 inclusive. For example, a 404 produces "404
         // - <error description>. <reason line>", which is added as message CSR-01 with type 1
         // while Result stays empty.
         if ( ! ( ( this.AV8HttpClient.StatusCode >= 200 ) && ( this.AV8HttpClient.StatusCode <= 205 ) ) )
         {
            AV10Description = StringUtil.Format( "%1 - %2. %3", StringUtil.LTrimStr( (decimal)(this.AV8HttpClient.StatusCode), 3, 0), this.AV8HttpClient.ErrDescription, this.AV8HttpClient.ReasonLine, "", "", "", "", "", "");
            new messageadd(context ).execute(  "CSR-01",  AV10Description,  1, ref  AV11Messages) ;
            // cleanup must run here because the early return skips the cleanup call at the end of
            // the normal path.
            cleanup();
            if (true) return;
         }
         // The response body is read as a string only on success.
         AV12Result = this.AV8HttpClient.ToString();
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance owns its context, then ends the procedure
      /// through exitApplication.
      /// </summary>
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
      /// Must run before executePrivate, because it creates the HTTP client that executePrivate
      /// sets up. Each run therefore starts with a client that holds no earlier headers, files or
      /// credentials, and the context's error code is reset.
      /// </summary>
      public override void initialize( )
      {
         AV8HttpClient = new GeneXus.Http.Client.GxHttpClient( context);
         AV13servicesProperties = new SdtservicesProperties(context);
         AV16filename = "";
         AV10Description = "";
         context.Gx_err = 0;
      }

      /// <summary>
      /// 1-based loop counters for headers, files and variables.
      /// </summary>
      private int AV19GXV1 ;
      private int AV20GXV2 ;
      private int AV21GXV3 ;
      private string AV10Description ;
      private string AV14Method ;
      private string AV15Url ;
      private string AV16filename ;
      private string AV12Result ;
      private string aP3_Result ;
      private GXBaseCollection<SdtMessages_Message> aP4_Messages ;
      private GeneXus.Http.Client.GxHttpClient AV8HttpClient ;
      private GXBaseCollection<SdtMessages_Message> AV11Messages ;
      private SdtservicesSdt AV9servicesSdt ;
      private SdtservicesProperties AV13servicesProperties ;
   }

}
