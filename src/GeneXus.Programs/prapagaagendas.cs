/*
 * Deletes every contact owned by the user in the current web session, along with its agenda rows
 * and its ULTCON rows. Before each agenda row is deleted, it restamps the contact's Abordagem rows
 * that are already flagged synchronized with the current time. executePrivate drives three nested
 * cursors and four update cursors through pr_default by index (0 to 6). Those indexes select the
 * CursorDef entries built in prapagaagendas__default, and each fetch copies one row into the
 * single-element P000O* buffers. All changes are committed once at the end, and database errors
 * are routed to S111 for logging.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class prapagaagendas : GXProcedure {
		/// <summary>
		/// Standalone entry point: it creates its own context and loads the data stores, and IsMain
		/// = true makes cleanup close the connections this instance opened.
		/// </summary>
		public prapagaagendas( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Used when another program calls this one: it shares the caller's context, and IsMain =
		/// false keeps cleanup from closing the caller's connections.
		/// </summary>
		public prapagaagendas( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize must run before executePrivate, because it creates pr_default and the fetch
		/// buffers that the cursors fill. When the error handler raises
		/// ReturnInErrorHandlerException, the run ends through cleanup instead of propagating.
		/// </summary>
		public void execute( )
		{
			initialize();
			try
			{
				executePrivate();
			}
			catch ( ReturnInErrorHandlerException )
			{
				cleanup();
			}
		}

		/// <summary>
		/// Runs the procedure on a thread-pool thread, using a fresh instance whose context copies
		/// this one's submit configuration, so the caller returns immediately without waiting for
		/// the deletes.
		/// </summary>
		public void executeSubmit( )
		{
			prapagaagendas objprapagaagendas;
			objprapagaagendas = new prapagaagendas();
			objprapagaagendas.context.SetSubmitInitialConfig(context);
			objprapagaagendas.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objprapagaagendas);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			// Exceptions on the background thread are written to the event log and then rethrown.
			try
			{
				((prapagaagendas)stateInfo).executePrivate();
			}
			catch ( System.Exception ex )
			{
				GXUtil.SaveToEventLog("WebDes", ex);
				throw ex;
			}
		}

		void executePrivate( )
		{
			// The session's user code is the only filter: every Contatos row whose ContatosCodUsu
			// equals it is processed.
			new getsessaoweb(context ).execute( out  AV10sdtSessao) ;
			AV9ContatosCodUsu = AV10sdtSessao.gxTpr_Usuariocod;
			AV8isApaga = false;
			/* Using cursor P000O2 */
			context.Gx_ope = "Fetch";
			context.Gx_etb = "Contatos";
			pr_default.execute(0, new Object[] {AV9ContatosCodUsu});
			// Each loop reads until getStatus returns 101 for its cursor. Values are taken from
			// the buffers only after execute or readNext has filled them.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A4ContatosCod = P000O2_A4ContatosCod[0];
				A32ContatosCodUsu = P000O2_A32ContatosCodUsu[0];
				/* Using cursor P000O3 */
				context.Gx_ope = "Fetch";
				context.Gx_etb = "ContAgenda";
				pr_default.execute(1, new Object[] {A4ContatosCod});
				while ( (pr_default.getStatus(1) != 101) )
				{
					// The agenda date is kept so that P000O6 deletes exactly this agenda row,
					// keyed by contact code plus date.
					A7AgendaData = P000O3_A7AgendaData[0];
					/* Using cursor P000O4 */
					context.Gx_ope = "Fetch";
					context.Gx_etb = "Abordagem";
					// The Abordagem scan is re-run for each agenda row of the contact. For
					// example, 3 agenda rows and 2 matching Abordagem rows give 6 updates and 3
					// agenda deletes. A contact with no agenda rows gets no Abordagem updates.
					pr_default.execute(2, new Object[] {A4ContatosCod});
					while ( (pr_default.getStatus(2) != 101) )
					{
						A49AbordagemSincronizado = P000O4_A49AbordagemSincronizado[0];
						A50AbordagemSincDataHora = P000O4_A50AbordagemSincDataHora[0];
						A6AbordagemId = P000O4_A6AbordagemId[0];
						// The fetched timestamp is overwritten with the current time before the
						// update is sent.
						A50AbordagemSincDataHora = DateTimeUtil.Now( context);
						A49AbordagemSincronizado = true;
						AV8isApaga = true;
						/* Using cursor P000O5 */
						context.Gx_ope = "Update";
						context.Gx_etb = "Abordagem";
						// The update is keyed by AbordagemId alone, and cursor 3 is closed right
						// away so it can be executed again on the next row.
						pr_default.execute(3, new Object[] {A49AbordagemSincronizado, A50AbordagemSincDataHora, A6AbordagemId});
						pr_default.close(3);
						// Marks the table as changed for the data store's smart cache after each
						// write; the same call follows every other write below.
						dsDefault.SmartCacheProvider.SetUpdated("Abordagem");
						pr_default.readNext(2);
					}
					pr_default.close(2);
					/* Using cursor P000O6 */
					context.Gx_ope = "Delete";
					context.Gx_etb = "ContAgenda";
					// Child rows are removed before the contact row: agenda rows one at a time
					// inside the loop, then all ULTCON rows for the contact, and finally the
					// Contatos row itself.
					pr_default.execute(4, new Object[] {A4ContatosCod, A7AgendaData});
					pr_default.close(4);
					dsDefault.SmartCacheProvider.SetUpdated("ContAgenda");
					pr_default.readNext(1);
				}
				pr_default.close(1);
				/* Using cursor P000O7 */
				context.Gx_ope = "Delete";
				context.Gx_etb = "ULTCON";
				pr_default.execute(5, new Object[] {A4ContatosCod});
				pr_default.close(5);
				dsDefault.SmartCacheProvider.SetUpdated("ULTCON");
				/* Using cursor P000O8 */
				context.Gx_ope = "Delete";
				context.Gx_etb = "Contatos";
				pr_default.execute(6, new Object[] {A4ContatosCod});
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("Contatos");
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// A single commit covers every update and delete made for all of the user's contacts.
			context.CommitDataStores("prapagaagendas",pr_default);
			cleanup();
		}

		/// <summary>
		/// Error handler registered in initialize. It logs Gx_dbt together with Gx_etb, which
		/// executePrivate sets to the current table before each operation.
		/// </summary>
		protected void S111( )
		{
			new GeneXus.Core.genexus.common.SdtLog(context ).write( "Erro:"+context.Gx_dbt+context.Gx_etb) ;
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
		/// Each P000O* field is a one-element array that receives the current row. The arrays are
		/// handed to DataStoreProvider in cursor order, so cursors 3 to 6, which return no rows,
		/// get empty buffers.
		/// </summary>
		public override void initialize( )
		{
			AV10sdtSessao = new SdtsdtSessao(context);
			AV9ContatosCodUsu = "";
			scmdbuf = "";
			P000O2_A4ContatosCod = new string[] {""} ;
			P000O2_A32ContatosCodUsu = new string[] {""} ;
			A4ContatosCod = "";
			A32ContatosCodUsu = "";
			P000O3_A4ContatosCod = new string[] {""} ;
			P000O3_A7AgendaData = new DateTime[] {DateTime.MinValue} ;
			A7AgendaData = DateTime.MinValue;
			P000O4_A4ContatosCod = new string[] {""} ;
			P000O4_A49AbordagemSincronizado = new bool[] {false} ;
			P000O4_A50AbordagemSincDataHora = new DateTime[] {DateTime.MinValue} ;
			P000O4_A6AbordagemId = new int[1] ;
			A50AbordagemSincDataHora = DateTime.MinValue;
			// Buffer positions within each inner array must match the buf indexes used in
			// getResults for that cursor.
			pr_default = new DataStoreProvider(context, new prapagaagendas__default(),
				new Object[][] {
					new Object[] {
					P000O2_A4ContatosCod, P000O2_A32ContatosCodUsu
					}
					, new Object[] {
					P000O3_A4ContatosCod, P000O3_A7AgendaData
					}
					, new Object[] {
					P000O4_A4ContatosCod, P000O4_A49AbordagemSincronizado, P000O4_A50AbordagemSincDataHora, P000O4_A6AbordagemId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			// Database errors on any cursor invoke S111.
			pr_default.setErrorHandler(new GxErrorHandler(new ErrorHandler( S111), context.ErrorHandlerInfo));
			context.Gx_err = 0;
		}

		private string AV9ContatosCodUsu;
		private string scmdbuf;
		private string A4ContatosCod;
		private string A32ContatosCodUsu;
		private DateTime A50AbordagemSincDataHora;
		private DateTime A7AgendaData;
		private bool AV8isApaga;
		private bool A49AbordagemSincronizado;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P000O2_A4ContatosCod ;
		private string[] P000O2_A32ContatosCodUsu ;
		private string[] P000O3_A4ContatosCod ;
		private DateTime[] P000O3_A7AgendaData ;
		private string[] P000O4_A4ContatosCod ;
		private bool[] P000O4_A49AbordagemSincronizado ;
		private DateTime[] P000O4_A50AbordagemSincDataHora ;
		private int[] P000O4_A6AbordagemId ;
		private int A6AbordagemId ;
		private GxErrorHandler ErrorHandler ;
		private SdtsdtSessao AV10sdtSessao;
	}

	/// <summary>
	/// Declares the seven SQL statements and binds their parameters and result columns, keyed by
	/// the cursor index that executePrivate passes to pr_default.
	/// </summary>
	public class prapagaagendas__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Array positions 0 to 2 are row-reading cursors and 3 to 6 are write cursors, matching
		/// the def entries at the same index.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new UpdateCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
				,new UpdateCursor(def[6])
			};
		}

		/// <summary>
		/// Static, so the definitions are built on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000O2;
				 prmP000O2 = new Object[] {
				new ParDef("AV9ContatosCodUsu",GXType.Char,10,0)
				};
				Object[] prmP000O3;
				 prmP000O3 = new Object[] {
				new ParDef("ContatosCod",GXType.Char,10,0)
				};
				Object[] prmP000O4;
				 prmP000O4 = new Object[] {
				new ParDef("ContatosCod",GXType.Char,10,0)
				};
				Object[] prmP000O5;
				 prmP000O5 = new Object[] {
				new ParDef("AbordagemSincronizado",GXType.Boolean,4,0) ,
				new ParDef("AbordagemSincDataHora",GXType.DateTime,8,5) ,
				new ParDef("AbordagemId",GXType.Int32,9,0)
				};
				Object[] prmP000O6;
				 prmP000O6 = new Object[] {
				new ParDef("ContatosCod",GXType.Char,10,0) ,
				new ParDef("AgendaData",GXType.Date,8,0)
				};
				Object[] prmP000O7;
				 prmP000O7 = new Object[] {
				new ParDef("ContatosCod",GXType.Char,10,0)
				};
				Object[] prmP000O8;
				 prmP000O8 = new Object[] {
				new ParDef("ContatosCod",GXType.Char,10,0)
				};
				// The three SELECTs use FOR UPDATE, which locks the rows being read until the
				// commit. The single-row update and deletes run inside a gxupdate savepoint with
				// GX_ROLLBACKSAVEPOINT set.
				def= new CursorDef[] {
					new CursorDef("P000O2", "SELECT ContatosCod, ContatosCodUsu FROM Contatos WHERE ContatosCodUsu = ( :AV9ContatosCodUsu) ORDER BY ContatosCod  FOR UPDATE OF Contatos",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P000O3", "SELECT ContatosCod, AgendaData FROM ContAgenda WHERE ContatosCod = ( :ContatosCod) ORDER BY ContatosCod  FOR UPDATE OF ContAgenda",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P000O4", "SELECT ContatosCod, AbordagemSincronizado, AbordagemSincDataHora, AbordagemId FROM Abordagem WHERE (ContatosCod = ( :ContatosCod)) AND (AbordagemSincronizado = TRUE) ORDER BY ContatosCod  FOR UPDATE OF Abordagem",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P000O5", "SAVEPOINT gxupdate;UPDATE Abordagem SET AbordagemSincronizado=:AbordagemSincronizado, AbordagemSincDataHora=:AbordagemSincDataHora  WHERE AbordagemId = :AbordagemId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP000O5)
					,new CursorDef("P000O6", "SAVEPOINT gxupdate;DELETE FROM ContAgenda  WHERE ContatosCod = :ContatosCod AND AgendaData = :AgendaData;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP000O6)
					,new CursorDef("P000O7", "DELETE FROM ULTCON  WHERE ContatosCod = ( :ContatosCod)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP000O7)
					,new CursorDef("P000O8", "SAVEPOINT gxupdate;DELETE FROM Contatos  WHERE ContatosCod = :ContatosCod;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP000O8)
				};
			}
		}

		/// <summary>
		/// Copies the current row into buffer element 0. Cursor 0 and cursor 1 read columns as
		/// 10-character strings, and cursor 1 reads AgendaData as a date; cursor 2 also fills the
		/// bool, datetime and int fields.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					return;
					case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					return;
					case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
			}
		}

		/// <summary>
		/// Parameter positions follow the placeholders in each SQL text. For cursor 3 these are
		/// flag, timestamp and id, and cursor 4 binds the contact code and then the agenda date.
		/// </summary>
		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
					case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
					case 2 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
					case 3 :
					stmt.SetParameter(1, (bool)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
					case 4 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (DateTime)parms[1]);
					return;
					case 5 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
					case 6 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

	}

}
