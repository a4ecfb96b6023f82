/*
 * Looks up a broker row in the PCCorredor table of the Default data store by its identifier code
 * and returns its fields in an SDTInfoCorredores. When no row matches, it reads web-service
 * settings through prcobtenerinfows and gets a token through prcaccesstoken. It then POSTs the
 * code and token as JSON, parses the reply into the result, and passes that result to
 * prcagregarcorredor. Afterwards it locks the matching rows, raises each one's access count and
 * stamps its last-access time, then commits. The three helper classes supply cursor definitions
 * per data store, and only the Default one declares any. execute and executeUdp run synchronously,
 * executeSubmit queues the work on the thread pool, and initialize must precede executePrivate
 * because it builds the cursor buffers and providers.
 */
using System;
using System.Data;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	/// <summary>
	/// Procedure object holding all state for one run in fields: A-prefixed fields mirror table
	/// columns, n-prefixed flags record whether the matching column was null, and P0018x arrays are
	/// one-slot buffers that the cursors fill on each fetch.
	/// </summary>
	public class prcinfocorredor : GXProcedure
	{
		/// <summary>
		/// Set to 1 once cursor P00182 yields any row, and it decides whether the remote web
		/// service is called.
		/// </summary>
		private short AV22GXLvl3 ;
		private int A164CorredorCantidadAcceso ;
		private long A31PCCorredorId ;
		private String AV16CorredorCodIdentificador ;
		private String AV21Pgmname ;
		private String scmdbuf ;
		private DateTime A165CorredorUltimoAcceso ;
		private DateTime A27CorredorVigenciaDesde ;
		private DateTime A28CorredorVigenciaHasta ;
		private bool n24CorredorCodIdentificador ;
		private bool n25CorredorCodigo ;
		private bool n26CorredorNombreCompleto ;
		private bool n27CorredorVigenciaDesde ;
		private bool n28CorredorVigenciaHasta ;
		private bool A29CorredorActivo ;
		private bool n29CorredorActivo ;
		private bool n325CorredorTipo ;
		private bool n164CorredorCantidadAcceso ;
		private bool n165CorredorUltimoAcceso ;
		private String A24CorredorCodIdentificador ;
		private String A25CorredorCodigo ;
		private String A26CorredorNombreCompleto ;
		private String A325CorredorTipo ;
		private String AV13body ;
		private IGxDataStore dsSC3 ;
		private IGxDataStore dsSOF ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private String[] P00182_A24CorredorCodIdentificador ;
		private bool[] P00182_n24CorredorCodIdentificador ;
		private long[] P00182_A31PCCorredorId ;
		private String[] P00182_A25CorredorCodigo ;
		private bool[] P00182_n25CorredorCodigo ;
		private String[] P00182_A26CorredorNombreCompleto ;
		private bool[] P00182_n26CorredorNombreCompleto ;
		private DateTime[] P00182_A27CorredorVigenciaDesde ;
		private bool[] P00182_n27CorredorVigenciaDesde ;
		private DateTime[] P00182_A28CorredorVigenciaHasta ;
		private bool[] P00182_n28CorredorVigenciaHasta ;
		private bool[] P00182_A29CorredorActivo ;
		private bool[] P00182_n29CorredorActivo ;
		private String[] P00182_A325CorredorTipo ;
		private bool[] P00182_n325CorredorTipo ;
		private String[] P00183_A24CorredorCodIdentificador ;
		private bool[] P00183_n24CorredorCodIdentificador ;
		private int[] P00183_A164CorredorCantidadAcceso ;
		private bool[] P00183_n164CorredorCantidadAcceso ;
		private DateTime[] P00183_A165CorredorUltimoAcceso ;
		private bool[] P00183_n165CorredorUltimoAcceso ;
		private long[] P00183_A31PCCorredorId ;
		private SdtSDTInfoCorredores aP1_SDTInfoCorredores ;
		private IDataStoreProvider pr_sc3 ;
		private IDataStoreProvider pr_sof ;
		private GxHttpClient AV8httpclient ;
		private SdtAccessTokenSDT AV9AccessTokenSDT ;
		private SdtAccessTokenSDT GXt_SdtAccessTokenSDT2 ;
		private SdtSDTInfoCorredores AV12SDTInfoCorredores ;
		private SdtSDTOutInfoCorredores AV15SDTOutInfoCorredores ;
		private SdtSDTInfoWS AV18SDTInfoWS ;
		private SdtSDTInfoWS GXt_SdtSDTInfoWS1 ;

		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores, and IsMain = true
		/// makes cleanup close the connections afterwards.
		/// </summary>
		public prcinfocorredor( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested entry: reuses the caller's context and leaves its connections open at cleanup
		/// because IsMain is false.
		/// </summary>
		public prcinfocorredor( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous call: stores the identifier, runs the whole lookup and update, and hands
		/// back the result object built by executePrivate.
		/// </summary>
		public void execute( String aP0_CorredorCodIdentificador ,
			out SdtSDTInfoCorredores aP1_SDTInfoCorredores )
		{
			this.AV16CorredorCodIdentificador = aP0_CorredorCodIdentificador;
			this.AV12SDTInfoCorredores = new SdtSDTInfoCorredores(context) ;
			initialize();
			executePrivate();
			aP1_SDTInfoCorredores=this.AV12SDTInfoCorredores;
		}

		/// <summary>
		/// Same as execute, but returns the result instead of using an out parameter.
		/// </summary>
		public SdtSDTInfoCorredores executeUdp( String aP0_CorredorCodIdentificador )
		{
			execute(aP0_CorredorCodIdentificador, out aP1_SDTInfoCorredores);
			return AV12SDTInfoCorredores ;
		}

		/// <summary>
		/// Builds a separate instance with a fresh context, copies the submit configuration from
		/// this context, initializes it and runs its executePrivate on a thread-pool thread with
		/// the current culture propagated.
		/// </summary>
		public void executeSubmit( String aP0_CorredorCodIdentificador ,
			out SdtSDTInfoCorredores aP1_SDTInfoCorredores )
		{
			prcinfocorredor objprcinfocorredor;
			objprcinfocorredor = new prcinfocorredor();
			objprcinfocorredor.AV16CorredorCodIdentificador = aP0_CorredorCodIdentificador;
			objprcinfocorredor.AV12SDTInfoCorredores = new SdtSDTInfoCorredores(context) ;
			objprcinfocorredor.context.SetSubmitInitialConfig(context);
			objprcinfocorredor.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcinfocorredor);
			aP1_SDTInfoCorredores=this.AV12SDTInfoCorredores;
		}

		/// <summary>
		/// Thread-pool callback for executeSubmit, where stateinfo is the queued prcinfocorredor
		/// instance; exceptions are written to the event log before being rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateinfo )
		{
			try
			{
				((prcinfocorredor)stateinfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Starts from an empty result, so a code with no local row and no usable service reply
			// leaves default values.
			AV12SDTInfoCorredores = new SdtSDTInfoCorredores(context) ;
			new logtxt(context ).execute(  AV21Pgmname, "&CorredorCodIdentificador: " + AV16CorredorCodIdentificador) ;
			// Reset before the query so the flag reflects only this run.
			AV22GXLvl3 = 0;
			/* Using cursor P00182 */
			pr_default.execute(0, new Object[] {AV16CorredorCodIdentificador});
			// Reads rows until getStatus reports 101, which this loop treats as end of data; each
			// readNext refills the one-slot P00182 buffers.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A24CorredorCodIdentificador = P00182_A24CorredorCodIdentificador[0] ;
				n24CorredorCodIdentificador = P00182_n24CorredorCodIdentificador[0] ;
				A31PCCorredorId = P00182_A31PCCorredorId[0] ;
				A25CorredorCodigo = P00182_A25CorredorCodigo[0] ;
				n25CorredorCodigo = P00182_n25CorredorCodigo[0] ;
				A26CorredorNombreCompleto = P00182_A26CorredorNombreCompleto[0] ;
				n26CorredorNombreCompleto = P00182_n26CorredorNombreCompleto[0] ;
				A27CorredorVigenciaDesde = P00182_A27CorredorVigenciaDesde[0] ;
				n27CorredorVigenciaDesde = P00182_n27CorredorVigenciaDesde[0] ;
				A28CorredorVigenciaHasta = P00182_A28CorredorVigenciaHasta[0] ;
				n28CorredorVigenciaHasta = P00182_n28CorredorVigenciaHasta[0] ;
				A29CorredorActivo = P00182_A29CorredorActivo[0] ;
				n29CorredorActivo = P00182_n29CorredorActivo[0] ;
				A325CorredorTipo = P00182_A325CorredorTipo[0] ;
				n325CorredorTipo = P00182_n325CorredorTipo[0] ;
				// Each matching row overwrites the result, and rows come ordered by PCCorredorId,
				// so the highest id wins: for ids 5 and 9, the result holds row 9's fields.
				AV22GXLvl3 = 1;
				AV12SDTInfoCorredores.gxTpr_Corredorid = A31PCCorredorId;
				AV12SDTInfoCorredores.gxTpr_Corredorcodidentificador = A24CorredorCodIdentificador;
				AV12SDTInfoCorredores.gxTpr_Corredorcodigo = A25CorredorCodigo;
				AV12SDTInfoCorredores.gxTpr_Corredornombrecompleto = A26CorredorNombreCompleto;
				AV12SDTInfoCorredores.gxTpr_Corredorvigenciadesde = A27CorredorVigenciaDesde;
				AV12SDTInfoCorredores.gxTpr_Corredorvigenciahasta = A28CorredorVigenciaHasta;
				AV12SDTInfoCorredores.gxTpr_Corredoractivo = A29CorredorActivo;
				AV12SDTInfoCorredores.gxTpr_Corredortipo = A325CorredorTipo;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Runs only when the local lookup found nothing, so the remote service is reached only
			// for codes not yet stored.
			if ( AV22GXLvl3 == 0 )
			{
				GXt_SdtSDTInfoWS1 = AV18SDTInfoWS;
				// Loads the host, port, base URL, security flag, credentials and endpoint path
				// registered under the key "ws_info_corredor".
				new prcobtenerinfows(context ).execute(  "ws_info_corredor", out  GXt_SdtSDTInfoWS1) ;
				AV18SDTInfoWS = GXt_SdtSDTInfoWS1;
				AV8httpclient.Host = AV18SDTInfoWS.gxTpr_Host;
				AV8httpclient.Port = (int)(AV18SDTInfoWS.gxTpr_Port);
				AV8httpclient.BaseURL = AV18SDTInfoWS.gxTpr_Baseurl;
				AV8httpclient.Secure = (int)(AV18SDTInfoWS.gxTpr_Secure);
				GXt_SdtAccessTokenSDT2 = AV9AccessTokenSDT;
				// Exchanges the configured username and password for an access token, which is
				// sent in the request body.
				new prcaccesstoken(context ).execute(  AV18SDTInfoWS.gxTpr_Username,  AV18SDTInfoWS.gxTpr_Password, out  GXt_SdtAccessTokenSDT2) ;
				AV9AccessTokenSDT = GXt_SdtAccessTokenSDT2;
				// Logs only whether a token was obtained, masking its value as "****".
				new logtxt(context ).execute(  AV21Pgmname, "access_token: " + (String.IsNullOrEmpty(AV9AccessTokenSDT.gxTpr_Access_token) ? "(empty)" : "****")) ;
				// Fills placeholders %1 with the identifier and %2 with the token; the trailing
				// empty strings fill the unused argument slots.
				AV13body = StringUtil.Format( "{ \"CorredorCodIdentificador\" : \"%1\", \"token\" : \"%2\" }", AV16CorredorCodIdentificador, AV9AccessTokenSDT.gxTpr_Access_token, "", "", "", "", "", "", "");
				AV8httpclient.AddHeader("Content-Type", "application/json");
				AV8httpclient.AddString(AV13body);
				// Sends the JSON body to the configured endpoint path, relative to the host and
				// base URL set above.
				AV8httpclient.Execute("POST", AV18SDTInfoWS.gxTpr_Ws);
				// The reply is parsed twice: the outer object's Sdtinfocorredores member is itself
				// a JSON string that becomes the returned result.
				AV15SDTOutInfoCorredores.FromJSonString(AV8httpclient.ToString(), null);
				AV12SDTInfoCorredores.FromJSonString(AV15SDTOutInfoCorredores.gxTpr_Sdtinfocorredores, null);
				// Hands the fetched broker data to prcagregarcorredor, and this call happens even
				// when the reply was empty or failed.
				new prcagregarcorredor(context ).execute(  AV12SDTInfoCorredores) ;
				// Logs the raw response text and then the client's error description, so a failed
				// call leaves a trace in the log.
				new logtxt(context ).execute(  AV21Pgmname, AV8httpclient.ToString()) ;
				new logtxt(context ).execute(  AV21Pgmname, AV8httpclient.ErrDescription) ;
			}
			/* Using cursor P00183 */
			pr_default.execute(1, new Object[] {AV16CorredorCodIdentificador});
			// Walks the same identifier's rows again through P00183, which reads them WITH
			// (UPDLOCK) so the count can be raised without another session changing it in between.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A24CorredorCodIdentificador = P00183_A24CorredorCodIdentificador[0] ;
				n24CorredorCodIdentificador = P00183_n24CorredorCodIdentificador[0] ;
				A164CorredorCantidadAcceso = P00183_A164CorredorCantidadAcceso[0] ;
				n164CorredorCantidadAcceso = P00183_n164CorredorCantidadAcceso[0] ;
				A165CorredorUltimoAcceso = P00183_A165CorredorUltimoAcceso[0] ;
				n165CorredorUltimoAcceso = P00183_n165CorredorUltimoAcceso[0] ;
				A31PCCorredorId = P00183_A31PCCorredorId[0] ;
				// Increments the stored count by one, so a row read with 4 accesses is written
				// back with 5.
				A164CorredorCantidadAcceso = (int)(A164CorredorCantidadAcceso+1);
				// Clearing the null flags makes setParameters for cursor 2 bind real values
				// instead of SQL NULL.
				n164CorredorCantidadAcceso = false ;
				A165CorredorUltimoAcceso = DateTimeUtil.NowMS( context);
				n165CorredorUltimoAcceso = false ;
				/* Using cursor P00184 */
				pr_default.execute(2, new Object[] {n164CorredorCantidadAcceso, A164CorredorCantidadAcceso, n165CorredorUltimoAcceso, A165CorredorUltimoAcceso, A31PCCorredorId});
				pr_default.close(2);
				// Flags the PCCorredor table as updated in the Default data store's smart cache
				// after each row write.
				dsDefault.SmartCacheProvider.SetUpdated("PCCorredor");
				pr_default.readNext(1);
			}
			pr_default.close(1);
			// Commits the access-count updates made through pr_default under this procedure's name
			// before cleanup runs.
			context.CommitDataStores("prcinfocorredor",pr_default);
			cleanup();
		}

		/// <summary>
		/// Closes any open cursors, closes the connections only when this object created its own
		/// context, and ends through exitApplication.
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
		/// Gives every buffer and working object a starting value and wires the buffers into the
		/// providers. It must run before executePrivate, which reads these fields without checking
		/// them.
		/// </summary>
		public override void initialize( )
		{
			AV21Pgmname = "";
			scmdbuf = "";
			// Each buffer holds one element because cursors write the current row into index 0
			// only.
			P00182_A24CorredorCodIdentificador = new String[] {""} ;
			P00182_n24CorredorCodIdentificador = new bool[] {false} ;
			P00182_A31PCCorredorId = new long[1] ;
			P00182_A25CorredorCodigo = new String[] {""} ;
			P00182_n25CorredorCodigo = new bool[] {false} ;
			P00182_A26CorredorNombreCompleto = new String[] {""} ;
			P00182_n26CorredorNombreCompleto = new bool[] {false} ;
			P00182_A27CorredorVigenciaDesde = new DateTime[] {DateTime.MinValue} ;
			P00182_n27CorredorVigenciaDesde = new bool[] {false} ;
			P00182_A28CorredorVigenciaHasta = new DateTime[] {DateTime.MinValue} ;
			P00182_n28CorredorVigenciaHasta = new bool[] {false} ;
			P00182_A29CorredorActivo = new bool[] {false} ;
			P00182_n29CorredorActivo = new bool[] {false} ;
			P00182_A325CorredorTipo = new String[] {""} ;
			P00182_n325CorredorTipo = new bool[] {false} ;
			A24CorredorCodIdentificador = "";
			A25CorredorCodigo = "";
			A26CorredorNombreCompleto = "";
			A27CorredorVigenciaDesde = DateTime.MinValue;
			A28CorredorVigenciaHasta = DateTime.MinValue;
			A325CorredorTipo = "";
			AV18SDTInfoWS = new SdtSDTInfoWS(context);
			GXt_SdtSDTInfoWS1 = new SdtSDTInfoWS(context);
			AV8httpclient = new GxHttpClient( context);
			AV9AccessTokenSDT = new SdtAccessTokenSDT(context);
			GXt_SdtAccessTokenSDT2 = new SdtAccessTokenSDT(context);
			AV13body = "";
			AV15SDTOutInfoCorredores = new SdtSDTOutInfoCorredores(context);
			P00183_A24CorredorCodIdentificador = new String[] {""} ;
			P00183_n24CorredorCodIdentificador = new bool[] {false} ;
			P00183_A164CorredorCantidadAcceso = new int[1] ;
			P00183_n164CorredorCantidadAcceso = new bool[] {false} ;
			P00183_A165CorredorUltimoAcceso = new DateTime[] {DateTime.MinValue} ;
			P00183_n165CorredorUltimoAcceso = new bool[] {false} ;
			P00183_A31PCCorredorId = new long[1] ;
			A165CorredorUltimoAcceso = (DateTime)(DateTime.MinValue);
			// SC3 and SOF get providers with no cursors, since their helpers define none.
			pr_sc3 = new DataStoreProvider(context, new prcinfocorredor__sc3(),
				new Object[][] {
				}
			);
			pr_sof = new DataStoreProvider(context, new prcinfocorredor__sof(),
				new Object[][] {
				}
			);
			// Inner arrays line up with cursor numbers 0, 1 and 2, and each array's element order
			// must match the buf indexes written in getResults; cursor 2 is an update and returns
			// no columns.
			pr_default = new DataStoreProvider(context, new prcinfocorredor__default(),
				new Object[][] {
					new Object[] {
					P00182_A24CorredorCodIdentificador, P00182_n24CorredorCodIdentificador, P00182_A31PCCorredorId, P00182_A25CorredorCodigo, P00182_n25CorredorCodigo, P00182_A26CorredorNombreCompleto, P00182_n26CorredorNombreCompleto, P00182_A27CorredorVigenciaDesde, P00182_n27CorredorVigenciaDesde, P00182_A28CorredorVigenciaHasta,
					P00182_n28CorredorVigenciaHasta, P00182_A29CorredorActivo, P00182_n29CorredorActivo, P00182_A325CorredorTipo, P00182_n325CorredorTipo
					}
					, new Object[] {
					P00183_A24CorredorCodIdentificador, P00183_n24CorredorCodIdentificador, P00183_A164CorredorCantidadAcceso, P00183_n164CorredorCantidadAcceso, P00183_A165CorredorUltimoAcceso, P00183_n165CorredorUltimoAcceso, P00183_A31PCCorredorId
					}
					, new Object[] {
					}
				}
			);
			// Program name passed as the source to every logtxt call in executePrivate.
			AV21Pgmname = "prcInfoCorredor";
			/* GeneXus formulas. */
			AV21Pgmname = "prcInfoCorredor";
			// Clears the context error code before any statement runs.
			context.Gx_err = 0;
		}

	}

	/// <summary>
	/// Data-store helper for "SC3" with no cursors, so calls on its provider have nothing to run.
	/// </summary>
	public class prcinfocorredor__sc3 : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built lazily on first getCursors call and shared by all instances because it is static.
		/// </summary>
		private static CursorDef[] def ;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
		{
		}

		public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "SC3";
		}

	}

	/// <summary>
	/// Data-store helper for "SOF", shaped like the SC3 helper and likewise without cursors.
	/// </summary>
	public class prcinfocorredor__sof : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def ;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
		{
		}

		public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "SOF";
		}

	}

	/// <summary>
	/// Data-store helper for Default declaring the three statements used by executePrivate: the
	/// plain lookup, the locking re-read and the access-count update.
	/// </summary>
	public class prcinfocorredor__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def ;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Returned order sets the cursor numbers used in pr_default calls: 0 for P00182, 1 for
			// P00183 and 2 for P00184.
			return new Cursor[] {
			new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			 };
		}

		private void cursorDefinitions( )
		{
			// Definitions are created once and then reused, and each parameter entry gives name,
			// SQL type, length and scale.
			if ( def == null )
			{
				Object[] prmP00182;
				 // Identifier parameter is declared as VarChar of length 20 for both lookup
				 // queries.
				 prmP00182 = new Object[] {
				new Object[] {"@AV16CorredorCodIdentificador",SqlDbType.VarChar,20,0}
				} ;
				Object[] prmP00183;
				 prmP00183 = new Object[] {
				new Object[] {"@AV16CorredorCodIdentificador",SqlDbType.VarChar,20,0}
				} ;
				Object[] prmP00184;
				 prmP00184 = new Object[] {
				new Object[] {"@CorredorCantidadAcceso",SqlDbType.Int,8,0} ,
				new Object[] {"@CorredorUltimoAcceso",SqlDbType.DateTime2,10,12} ,
				new Object[] {"@PCCorredorId",SqlDbType.Decimal,10,0}
				} ;
				// P00182 reads the descriptive columns, P00183 re-reads the same code under
				// UPDLOCK for counting, and P00184 writes the two access columns by primary key.
				def= new CursorDef[] {
					new CursorDef("P00182", "SELECT [CorredorCodIdentificador], [PCCorredorId], [CorredorCodigo], [CorredorNombreCompleto], [CorredorVigenciaDesde], [CorredorVigenciaHasta], [CorredorActivo], [CorredorTipo] FROM [PCCorredor] WHERE [CorredorCodIdentificador] = @AV16CorredorCodIdentificador ORDER BY [PCCorredorId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00182,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P00183", "SELECT [CorredorCodIdentificador], [CorredorCantidadAcceso], [CorredorUltimoAcceso], [PCCorredorId] FROM [PCCorredor] WITH (UPDLOCK) WHERE [CorredorCodIdentificador] = @AV16CorredorCodIdentificador ORDER BY [PCCorredorId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00183,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00184", "UPDATE [PCCorredor] SET [CorredorCantidadAcceso]=@CorredorCantidadAcceso, [CorredorUltimoAcceso]=@CorredorUltimoAcceso  WHERE [PCCorredorId] = @PCCorredorId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00184)
			 };
			}
		}

		public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
		{
			// Copies the current row into the buffers by column ordinal, with each value followed
			// by its null flag, so buf index n+1 is the flag for the value at buf index n.
			switch ( cursor )
			{
				// Cursor 0 fills 15 slots: eight columns, each with a null flag except
				// PCCorredorId.
				case 0 :
					((String[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((long[]) buf[2])[0] = rslt.getLong(2);
					((String[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((String[]) buf[5])[0] = rslt.getVarchar(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((DateTime[]) buf[7])[0] = rslt.getGXDate(5);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((DateTime[]) buf[9])[0] = rslt.getGXDate(6);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((bool[]) buf[11])[0] = rslt.getBool(7);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					((String[]) buf[13])[0] = rslt.getVarchar(8);
					((bool[]) buf[14])[0] = rslt.wasNull(8);
					return;
				// Cursor 1 reads the last-access value as a date-time, and PCCorredorId again has
				// no null flag.
				case 1 :
					((String[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3, true);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((long[]) buf[6])[0] = rslt.getLong(4);
					return;
			}
		}

		public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
		{
			// Binds parameters by position, and both lookups bind only the identifier as their
			// first parameter.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (String)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (String)parms[0]);
					return;
				// For the update, parms[0] and parms[2] are null flags that choose between SQL
				// NULL and the value in parms[1] or parms[3], and parms[4] is the row key.
				case 2 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.Int );
					}
					else
					{
						stmt.SetParameter(1, (int)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.DateTime2 );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3], true);
					}
					stmt.SetParameter(3, (long)parms[4]);
					return;
			}
		}

	}

}
