/*
 * Logs a user in for a given EmpresafilialCod: it loads that code's settings, calls the SOAP
 * user-list service chosen by the code with the trimmed username and the password, and brings the
 * reply into the common SdtWSDLMZ001STUSRS shape through two JSON round trips. S121 sets up the
 * SOAP location before each call, S131 turns a SOAP error into a message, and S111 decides the
 * outcome. On success S111 stores the session and hands the data to gravadados; when that leaves
 * no message text, it also sets the wwp context, a session value, a cache entry and a cookie. The
 * result is a JSON message list returned in cMessages.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class loginwsweb : GXProcedure
   {
      public loginwsweb( )
      {
         // This constructor owns a new context and marks itself main, so cleanup also closes
         // connections; the IGxContext constructor reuses the caller's context and leaves them
         // open.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public loginwsweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_EmpresafilialCod ,
                           string aP1_InSecUsername ,
                           string aP2_SecUserPassword ,
                           out string aP3_cMessages )
      {
         this.AV11EmpresafilialCod = aP0_EmpresafilialCod;
         this.AV13InSecUsername = aP1_InSecUsername;
         this.AV39SecUserPassword = aP2_SecUserPassword;
         // cMessages starts blank; executePrivate overwrites it with a JSON message list built by
         // S131 or S111.
         this.AV10cMessages = "" ;
         initialize();
         executePrivate();
         aP3_cMessages=this.AV10cMessages;
      }

      public string executeUdp( string aP0_EmpresafilialCod ,
                                string aP1_InSecUsername ,
                                string aP2_SecUserPassword )
      {
         // aP3_cMessages only receives the out argument; the value returned is AV10cMessages.
         execute(aP0_EmpresafilialCod, aP1_InSecUsername, aP2_SecUserPassword, out aP3_cMessages);
         return AV10cMessages ;
      }

      public void executeSubmit( string aP0_EmpresafilialCod ,
                                 string aP1_InSecUsername ,
                                 string aP2_SecUserPassword ,
                                 out string aP3_cMessages )
      {
         loginwsweb objloginwsweb;
         objloginwsweb = new loginwsweb();
         objloginwsweb.AV11EmpresafilialCod = aP0_EmpresafilialCod;
         objloginwsweb.AV13InSecUsername = aP1_InSecUsername;
         objloginwsweb.AV39SecUserPassword = aP2_SecUserPassword;
         objloginwsweb.AV10cMessages = "" ;
         objloginwsweb.context.SetSubmitInitialConfig(context);
         objloginwsweb.initialize();
         // The login runs on a thread-pool worker with the new instance, whose context got its
         // settings from this one through SetSubmitInitialConfig; the out value is read from this
         // instance immediately and holds nothing from that run.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objloginwsweb);
         aP3_cMessages=this.AV10cMessages;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((loginwsweb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log and rethrown on the worker thread, so it
            // does not reach the caller of executeSubmit.
            GXUtil.SaveToEventLog("WebDes", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         AV15isSucess = false;
         // Only the username is trimmed; the password goes to the service as given, and the cache
         // key set on success uses the username as typed.
         AV38SecUsername = StringUtil.LTrim( StringUtil.Trim( AV13InSecUsername));
         AV10cMessages = "";
         GXt_SdtsdtConfig1 = AV35sdtConfig;
         // The configuration for this code comes back through a temporary, the pattern used for
         // object out parameters; S121 later reads host, base URL, port, timeout and URL from it.
         new dpconfigweb(context ).execute(  AV11EmpresafilialCod, out  GXt_SdtsdtConfig1) ;
         AV35sdtConfig = GXt_SdtsdtConfig1;
         new debug(context ).execute(  "*****Empresa:"+AV11EmpresafilialCod) ;
         // Each listed code picks its own location name and service proxy, and all branches take
         // the same steps: S121 prepares the location, usrlst is called, S131 records any SOAP
         // error, and the reply is copied into AV18mz01STUSRS by serializing it to JSON and
         // reading it back, which relies on matching JSON field names.
         if ( StringUtil.StrCmp(AV11EmpresafilialCod, "04.01") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ040101");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV20MZ0401STUSRS = AV19mz040101.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            // S131 does not set returnInSub, so after a SOAP error the reply is still converted
            // and passed on to S111, which decides the result.
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV20MZ0401STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "04.03") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ040301");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV22mz0403STUSRS = AV21MZ040301.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV22mz0403STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "04.04") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ040401");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV24mz0404STUSRS = AV23MZ040401.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV24mz0404STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "20.01") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ200101");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV34mz2001STUSRS = AV33MZ200101.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV34mz2001STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "09.01") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ090101");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV26mz0901STUSRS = AV25MZ090101.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV26mz0901STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "09.04") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ090401");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV28mz0904STUSRS = AV27MZ090401.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV28mz0904STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "09.05") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ090501");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV30mz0905STUSRS = AV29MZ090501.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV30mz0905STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else if ( StringUtil.StrCmp(AV11EmpresafilialCod, "09.06") == 0 )
         {
            AV17Location = SoapParm.getlocation(context, "MZ090601");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV32mz0906STUSRS = AV31MZ090601.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV32mz0906STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         else
         {
            // Any code not matched above, including an empty one, uses the same location name and
            // proxy as "09.04".
            AV17Location = SoapParm.getlocation(context, "MZ090401");
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV28mz0904STUSRS = AV27MZ090401.usrlst(AV38SecUsername, AV39SecUserPassword);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV14IsOk = AV18mz01STUSRS.FromJSonString(AV28mz0904STUSRS.ToJSonString(false, true), AV41ErrosWSMessages);
         }
         // Item(1) is the first record, since these collections are indexed from 1; the Count
         // check keeps an empty reply from being indexed.
         if ( AV18mz01STUSRS.gxTpr_Aregs.Count > 0 )
         {
            new debug(context ).execute(  ((SdtMZ01STUSR)AV18mz01STUSRS.gxTpr_Aregs.Item(1)).gxTpr_Aagenda.ToJSonString(false)) ;
         }
         // The second round trip yields the SdtWSDLMZ001STUSRS shape that S111 and gravadados work
         // with; the IsOk of this conversion is what the next debug line logs.
         AV14IsOk = AV40WSDLMZ001STUSRS.FromJSonString(AV18mz01STUSRS.ToJSonString(false, true), AV42Messages2);
         new debug(context ).execute(  "IsOk"+StringUtil.BoolToStr( AV14IsOk)+":"+AV40WSDLMZ001STUSRS.ToJSonString(false, true)) ;
         /* Execute user subroutine: S111 */
         S111 ();
         // Both branches of S111 set returnInSub, so the procedure ends through this cleanup.
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         this.cleanup();
      }

      /// <summary>
      /// Treats the reply as a success when Cret is exactly "[T]" or at least one record came back;
      /// otherwise the service's Cmessage is added to the messages. Both paths set returnInSub so
      /// executePrivate stops after this routine.
      /// </summary>
      protected void S111( )
      {
         /* 'TRATACHAMADO' Routine */
         if ( StringUtil.StrCmp(AV40WSDLMZ001STUSRS.gxTpr_Cret, "[T]") == 0 || AV40WSDLMZ001STUSRS.gxTpr_Aregs.Count > 0 )
         {
            if ( AV40WSDLMZ001STUSRS.gxTpr_Aregs.Count > 0 )
            {
               // Logs the agenda size of the first record, formatted by Str as up to 9 digits with
               // no decimals.
               new debug(context ).execute( "Registros:" + StringUtil.Str( (decimal)(((SdtWSDLMZ001STUSR)AV40WSDLMZ001STUSRS.gxTpr_Aregs.Item(1)).gxTpr_Aagenda.Count), 9, 0));
            }
            new debug(context ).execute( "===============saindo com sucesso!===================");
            new debug(context ).execute( "===============chamando gravadados=====");
            new debug(context ).execute( AV40WSDLMZ001STUSRS.gxTpr_Aregs.ToJSonString(false));
            new debug(context ).execute( "===================gravando dados==========================");
            new GeneXus.Core.genexus.common.ui.SdtProgress(context).showwithtitle("Gravando dados.");
            // The session record is still the blank one from initialize apart from this code when
            // setsessao stores it; gravadados then receives it, the password and the messages by
            // ref.
            AV36sdtsessao.gxTpr_Empresafilialcod = AV11EmpresafilialCod;
            new setsessao(context ).execute(  AV36sdtsessao) ;
            new gravadados(context ).execute( AV38SecUsername, ref  AV39SecUserPassword,  AV40WSDLMZ001STUSRS, ref  AV36sdtsessao, ref  AV8Messages) ;
            // Whatever gravadados leaves in AV8Messages becomes the result, and the block below
            // runs only when that serialized text is blank.
            AV10cMessages = AV8Messages.ToJSonString(false);
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10cMessages)) )
            {
               // The wwp context gets the trimmed username together with the code.
               AV45wwpContext.gxTpr_Username = AV38SecUsername;
               AV45wwpContext.gxTpr_Empresafilialcod = AV11EmpresafilialCod;
               new GeneXus.Programs.wwpbaseobjects.setwwpcontext(context ).execute(  AV45wwpContext) ;
               AV46websession.Set("empresa.filial", AV11EmpresafilialCod);
               // Gx_date was set to today in initialize, so the cookie expires one year after the
               // login day.
               AV43dataExpiracao = DateTimeUtil.AddYr( Gx_date, 1);
               // The cache key is the username as typed, not the trimmed one used everywhere else.
               CacheAPI.Database.Set(AV13InSecUsername, AV11EmpresafilialCod, 2440);
               AV44x = context.SetCookie( "empresafilialcod", AV11EmpresafilialCod, "/", AV43dataExpiracao, "portal.example", 1);
            }
            returnInSub = true;
            if (true) return;
         }
         else
         {
            new debug(context ).execute( "erro:"+AV40WSDLMZ001STUSRS.gxTpr_Cret);
            // The service's Cmessage is appended under the "ws" id, after any SOAP error message
            // S131 may already have put in AV8Messages.
            new messageadd(context ).execute(  "ws",  AV40WSDLMZ001STUSRS.gxTpr_Cmessage,  1, ref  AV8Messages) ;
            AV10cMessages = AV8Messages.ToJSonString(false);
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Copies the connection settings from the configuration loaded by dpconfigweb into the
      /// location returned by getlocation, so it must run after both and before the service call,
      /// then logs them.
      /// </summary>
      protected void S121( )
      {
         /* 'PARAMENTROSETUP' Routine */
         AV17Location.Host = StringUtil.Trim( AV35sdtConfig.gxTpr_Confighost);
         AV17Location.BaseUrl = StringUtil.Trim( AV35sdtConfig.gxTpr_Configbaseu);
         AV17Location.Timeout = (short)(AV35sdtConfig.gxTpr_Configtimeout);
         AV17Location.Port = (int)(AV35sdtConfig.gxTpr_Configport);
         AV17Location.Secure = (short)((StringUtil.StrCmp(StringUtil.Substring( AV35sdtConfig.gxTpr_Configurl, 1, 8), "https://")==0) ? 1 : 0);
         AV17Location.CancelOnError = 2;
         new debug(context ).execute( "Empresa:"+ AV11EmpresafilialCod);
         new debug(context ).execute( "Host:"+AV17Location.Host);
         new debug(context ).execute( "Baseurl:"+AV17Location.BaseUrl);
         // Str with width 10 and 2 decimals pads the value, so a port of 443 is logged as "
         // 443.00".
         new debug(context ).execute( "Port:"+StringUtil.Str( (decimal)(AV17Location.Port), 10, 2));
         new debug(context ).execute( "timeout:"+StringUtil.Str( (decimal)(AV17Location.Timeout), 10, 2));
         new debug(context ).execute( "Executando o webservice...");
      }

      /// <summary>
      /// Reads the error state of the last SOAP call on this context: a nonzero code adds its text
      /// to AV8Messages and sets cMessages to the JSON of the whole list, while zero clears
      /// cMessages.
      /// </summary>
      protected void S131( )
      {
         /* 'ERROS' Routine */
         new debug(context ).execute( "============= errows=================");
         AV12errCod = context.GetSoapErr();
         if ( AV12errCod != 0 )
         {
            new debug(context ).execute( "erro:"+context.GetSoapErrMsg());
            AV9AuxString = context.GetSoapErrMsg();
            new messageadd(context ).execute(  "ws",  AV9AuxString,  1, ref  AV8Messages) ;
            AV10cMessages = AV8Messages.ToJSonString(false);
         }
         else
         {
            AV10cMessages = "";
         }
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
      /// Every variable is built afresh for each run, with one proxy and one reply object per code
      /// plus the message lists and the session and wwp context records; Gx_date ends as today's
      /// date.
      /// </summary>
      public override void initialize( )
      {
         AV38SecUsername = "";
         AV35sdtConfig = new SdtsdtConfig(context);
         GXt_SdtsdtConfig1 = new SdtsdtConfig(context);
         AV17Location = new GxLocation();
         AV20MZ0401STUSRS = new GeneXus.Programs.webservices.SdtMZ0401STUSRS(context);
         AV19mz040101 = new GeneXus.Programs.webservices.SdtMZ040101(context);
         AV41ErrosWSMessages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
         AV18mz01STUSRS = new SdtMZ01STUSRS(context);
         AV22mz0403STUSRS = new GeneXus.Programs.webservices.SdtMZ0403STUSRS(context);
         AV21MZ040301 = new GeneXus.Programs.webservices.SdtMZ040301(context);
         AV24mz0404STUSRS = new GeneXus.Programs.webservices.SdtMZ0404STUSRS(context);
         AV23MZ040401 = new GeneXus.Programs.webservices.SdtMZ040401(context);
         AV34mz2001STUSRS = new GeneXus.Programs.webservices.SdtMZ2001STUSRS(context);
         AV33MZ200101 = new GeneXus.Programs.webservices.SdtMZ200101(context);
         AV26mz0901STUSRS = new GeneXus.Programs.webservices.SdtMZ0901STUSRS(context);
         AV25MZ090101 = new GeneXus.Programs.webservices.SdtMZ090101(context);
         AV28mz0904STUSRS = new GeneXus.Programs.webservices.SdtMZ0904STUSRS(context);
         AV27MZ090401 = new GeneXus.Programs.webservices.SdtMZ090401(context);
         AV30mz0905STUSRS = new GeneXus.Programs.webservices.SdtMZ0905STUSRS(context);
         AV29MZ090501 = new GeneXus.Programs.webservices.SdtMZ090501(context);
         AV32mz0906STUSRS = new GeneXus.Programs.webservices.SdtMZ0906STUSRS(context);
         AV31MZ090601 = new GeneXus.Programs.webservices.SdtMZ090601(context);
         AV42Messages2 = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
         AV40WSDLMZ001STUSRS = new SdtWSDLMZ001STUSRS(context);
         AV36sdtsessao = new SdtsdtSessao(context);
         AV8Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
         AV45wwpContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
         AV46websession = context.GetSession();
         AV43dataExpiracao = DateTime.MinValue;
         Gx_date = DateTime.MinValue;
         AV9AuxString = "";
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      private int AV12errCod ;
      private int AV44x ;
      private string AV11EmpresafilialCod ;
      private string AV38SecUsername ;
      private DateTime AV43dataExpiracao ;
      private DateTime Gx_date ;
      private bool AV15isSucess ;
      /// <summary>
      /// S111 sets this so that executePrivate cleans up and returns after the routine.
      /// </summary>
      private bool returnInSub ;
      private bool AV14IsOk ;
      private string AV10cMessages ;
      private string AV9AuxString ;
      private string AV13InSecUsername ;
      private string AV39SecUserPassword ;
      private string aP3_cMessages ;
      private SdtMZ01STUSRS AV18mz01STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ040101 AV19mz040101 ;
      private GeneXus.Programs.webservices.SdtMZ040301 AV21MZ040301 ;
      private GeneXus.Programs.webservices.SdtMZ040401 AV23MZ040401 ;
      private GeneXus.Programs.webservices.SdtMZ090101 AV25MZ090101 ;
      private GeneXus.Programs.webservices.SdtMZ090401 AV27MZ090401 ;
      private GeneXus.Programs.webservices.SdtMZ090501 AV29MZ090501 ;
      private GeneXus.Programs.webservices.SdtMZ090601 AV31MZ090601 ;
      private GeneXus.Programs.webservices.SdtMZ200101 AV33MZ200101 ;
      private SdtWSDLMZ001STUSRS AV40WSDLMZ001STUSRS ;
      private GeneXus.Http.IGxSession AV46websession ;
      private GxLocation AV17Location ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV41ErrosWSMessages ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV42Messages2 ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV8Messages ;
      private GeneXus.Programs.webservices.SdtMZ0401STUSRS AV20MZ0401STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0403STUSRS AV22mz0403STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0404STUSRS AV24mz0404STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0901STUSRS AV26mz0901STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0904STUSRS AV28mz0904STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0905STUSRS AV30mz0905STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ0906STUSRS AV32mz0906STUSRS ;
      private GeneXus.Programs.webservices.SdtMZ2001STUSRS AV34mz2001STUSRS ;
      private SdtsdtConfig AV35sdtConfig ;
      private SdtsdtConfig GXt_SdtsdtConfig1 ;
      private SdtsdtSessao AV36sdtsessao ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV45wwpContext ;
   }

}
