/*
 * Defines the SQL for the Contatos table and binds and reads its values, for a PostgreSQL back end
 * through Npgsql types. cursorDefinitions builds the static def array once: eleven statements,
 * each with its list of parameter descriptors. getCursors wraps each entry in a cursor object.
 * setParameters and getResults are then called with a cursor index, and each switches on it to
 * bind values into that statement or to copy a result row out. The index, the position in def, the
 * order of the ":name" placeholders, the prmBC arrays and the parms/buf slot layouts must all stay
 * in step, or values land in the wrong columns.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using NpgsqlTypes;
using System;
using System.Data;
using System.Xml.Serialization;

namespace GeneXus.Programs
{
	#pragma warning disable CA1050
	#pragma warning disable CA1062
	#pragma warning disable CA1051
	#pragma warning disable AV4050
	/// <summary>
	/// Keeps no per-instance state of its own. Everything it reads comes from the static def array,
	/// so all instances share one set of statement definitions.
	/// </summary>
	public class contatos_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Calls cursorDefinitions first because def stays null until that call. Element i of the
		/// result wraps def[i], so changing the order of either array alone breaks the indexes that
		/// setParameters and getResults switch on.
		/// </summary>
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			// The length 11 must match the number of entries in def. A larger def would leave
			// statements unreachable, and a smaller one would make a def[i] access throw.
			Cursor[] cursors = new Cursor[11];
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new ForEachCursor(def[1]);
			cursors[2] = new ForEachCursor(def[2]);
			cursors[3] = new ForEachCursor(def[3]);
			// Indices 4, 5 and 6 are the INSERT, UPDATE and DELETE. They return no rows, so they
			// get UpdateCursor instead of ForEachCursor, and getResults has no case for them.
			cursors[4] = new UpdateCursor(def[4]);
			cursors[5] = new UpdateCursor(def[5]);
			cursors[6] = new UpdateCursor(def[6]);
			cursors[7] = new ForEachCursor(def[7]);
			cursors[8] = new ForEachCursor(def[8]);
			cursors[9] = new ForEachCursor(def[9]);
			cursors[10] = new ForEachCursor(def[10]);
			return cursors;
		}

		/// <summary>
		/// Static, so it is filled by the first instance that calls cursorDefinitions and is reused
		/// by every later instance.
		/// </summary>
		private static CursorDef[] def ;

		/// <summary>
		/// Builds every parameter descriptor and statement on the first call only. Once def is set,
		/// later calls return at once without rebuilding anything.
		/// </summary>
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				// Each descriptor row gives a placeholder name, its PostgreSQL type and its
				// length, listed in the order the placeholders appear in the matching SQL. Most of
				// the statements take only the ten-character key ContatosCod.
				Object[] prmBC00052 ;
				prmBC00052 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC00053 ;
				prmBC00053 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC00054 ;
				prmBC00054 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC00055 ;
				prmBC00055 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				// The INSERT descriptor lists all 26 columns with ContatosCod first, in the same
				// order as the INSERT column list and VALUES clause.
				Object[] prmBC00056 ;
				prmBC00056 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0} ,
				new Object[] {"ContatosLoja",NpgsqlDbType.Char,5,0} ,
				new Object[] {"ContatosNome",NpgsqlDbType.Char,60,0} ,
				new Object[] {"ContatosDDD1",NpgsqlDbType.Char,3,0} ,
				new Object[] {"ContatosTelefone1",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosTelefone2",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosDDD2",NpgsqlDbType.Char,3,0} ,
				new Object[] {"ContatosFone2",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosLocalizacao",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosEndereco",NpgsqlDbType.Varchar,100,0} ,
				new Object[] {"ContatosEndNum",NpgsqlDbType.Char,8,0} ,
				new Object[] {"ContatosComplemento",NpgsqlDbType.Char,20,0} ,
				new Object[] {"ContatosEmail",NpgsqlDbType.Varchar,100,0} ,
				new Object[] {"ContatosCpfCnPj",NpgsqlDbType.Char,22,0} ,
				new Object[] {"ContatosCEP",NpgsqlDbType.Char,9,0} ,
				new Object[] {"ContatosCidade",NpgsqlDbType.Char,50,0} ,
				new Object[] {"ContatosUf",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosTipo",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosTipoCli",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosDistancia",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosCodCliPri",NpgsqlDbType.Char,10,0} ,
				new Object[] {"ContatosDtaUltAtu",NpgsqlDbType.Timestamp,8,5} ,
				new Object[] {"ContatosVizinhanca",NpgsqlDbType.Boolean,4,0} ,
				new Object[] {"ContatosCodUsu",NpgsqlDbType.Char,10,0} ,
				new Object[] {"ContatosStatus",NpgsqlDbType.Smallint,1,0} ,
				new Object[] {"ContatosUltAgenda",NpgsqlDbType.Date,8,0}
				} ;
				// The UPDATE descriptor starts with ContatosLoja and puts ContatosCod last. The
				// key appears only in the WHERE clause, after all 25 SET assignments, so position
				// 26 is the key.
				Object[] prmBC00057 ;
				prmBC00057 = new Object[] {
				new Object[] {"ContatosLoja",NpgsqlDbType.Char,5,0} ,
				new Object[] {"ContatosNome",NpgsqlDbType.Char,60,0} ,
				new Object[] {"ContatosDDD1",NpgsqlDbType.Char,3,0} ,
				new Object[] {"ContatosTelefone1",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosTelefone2",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosDDD2",NpgsqlDbType.Char,3,0} ,
				new Object[] {"ContatosFone2",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosLocalizacao",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosEndereco",NpgsqlDbType.Varchar,100,0} ,
				new Object[] {"ContatosEndNum",NpgsqlDbType.Char,8,0} ,
				new Object[] {"ContatosComplemento",NpgsqlDbType.Char,20,0} ,
				new Object[] {"ContatosEmail",NpgsqlDbType.Varchar,100,0} ,
				new Object[] {"ContatosCpfCnPj",NpgsqlDbType.Char,22,0} ,
				new Object[] {"ContatosCEP",NpgsqlDbType.Char,9,0} ,
				new Object[] {"ContatosCidade",NpgsqlDbType.Char,50,0} ,
				new Object[] {"ContatosUf",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosTipo",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosTipoCli",NpgsqlDbType.Char,2,0} ,
				new Object[] {"ContatosDistancia",NpgsqlDbType.Char,30,0} ,
				new Object[] {"ContatosCodCliPri",NpgsqlDbType.Char,10,0} ,
				new Object[] {"ContatosDtaUltAtu",NpgsqlDbType.Timestamp,8,5} ,
				new Object[] {"ContatosVizinhanca",NpgsqlDbType.Boolean,4,0} ,
				new Object[] {"ContatosCodUsu",NpgsqlDbType.Char,10,0} ,
				new Object[] {"ContatosStatus",NpgsqlDbType.Smallint,1,0} ,
				new Object[] {"ContatosUltAgenda",NpgsqlDbType.Date,8,0} ,
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				// The DELETE and the lookups in ULTCON, Abordagem, ContAgenda and the second keyed
				// Contatos query each filter only on ContatosCod.
				Object[] prmBC00058 ;
				prmBC00058 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC00059 ;
				prmBC00059 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC000510 ;
				prmBC000510 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC000511 ;
				prmBC000511 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				Object[] prmBC000512 ;
				prmBC000512 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlDbType.Char,10,0}
				} ;
				 // Entries in order: 0 locking read (FOR UPDATE keeps other writers of that row
				 // waiting until the transaction ends); 1 plain keyed read; 2 keyed read through
				 // alias TM1; 3 key-only existence read; 4 INSERT; 5 UPDATE; 6 DELETE; 7–9 reads
				 // of ULTCON, Abordagem and ContAgenda rows that carry the same ContatosCod; 10
				 // the same query text as entry 2. Each write opens the savepoint gxupdate and
				 // releases it after the statement, and carries GX_ROLLBACKSAVEPOINT in its error
				 // mask. In PostgreSQL, a failed statement inside a transaction can be undone by
				 // rolling back to the savepoint, without aborting the whole transaction.
				 def = new CursorDef[] {
					 new CursorDef("BC00052", "SELECT ContatosCod, ContatosLoja, ContatosNome, ContatosDDD1, ContatosTelefone1, ContatosTelefone2, ContatosDDD2, ContatosFone2, ContatosLocalizacao, ContatosEndereco, ContatosEndNum, ContatosComplemento, ContatosEmail, ContatosCpfCnPj, ContatosCEP, ContatosCidade, ContatosUf, ContatosTipo, ContatosTipoCli, ContatosDistancia, ContatosCodCliPri, ContatosDtaUltAtu, ContatosVizinhanca, ContatosCodUsu, ContatosStatus, ContatosUltAgenda FROM Contatos WHERE ContatosCod = :ContatosCod  FOR UPDATE OF Contatos", true, GxErrorMask.GX_NOMASK, false, this,prmBC00052,1, GxCacheFrequency.OFF ,true,false ), 
					 new CursorDef("BC00053", "SELECT ContatosCod, ContatosLoja, ContatosNome, ContatosDDD1, ContatosTelefone1, ContatosTelefone2, ContatosDDD2, ContatosFone2, ContatosLocalizacao, ContatosEndereco, ContatosEndNum, ContatosComplemento, ContatosEmail, ContatosCpfCnPj, ContatosCEP, ContatosCidade, ContatosUf, ContatosTipo, ContatosTipoCli, ContatosDistancia, ContatosCodCliPri, ContatosDtaUltAtu, ContatosVizinhanca, ContatosCodUsu, ContatosStatus, ContatosUltAgenda FROM Contatos WHERE ContatosCod = :ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00053,1, GxCacheFrequency.OFF ,true,false ), 
					 new CursorDef("BC00054", "SELECT TM1.ContatosCod, TM1.ContatosLoja, TM1.ContatosNome, TM1.ContatosDDD1, TM1.ContatosTelefone1, TM1.ContatosTelefone2, TM1.ContatosDDD2, TM1.ContatosFone2, TM1.ContatosLocalizacao, TM1.ContatosEndereco, TM1.ContatosEndNum, TM1.ContatosComplemento, TM1.ContatosEmail, TM1.ContatosCpfCnPj, TM1.ContatosCEP, TM1.ContatosCidade, TM1.ContatosUf, TM1.ContatosTipo, TM1.ContatosTipoCli, TM1.ContatosDistancia, TM1.ContatosCodCliPri, TM1.ContatosDtaUltAtu, TM1.ContatosVizinhanca, TM1.ContatosCodUsu, TM1.ContatosStatus, TM1.ContatosUltAgenda FROM Contatos TM1 WHERE TM1.ContatosCod = ( :ContatosCod) ORDER BY TM1.ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00054,100, GxCacheFrequency.OFF ,true,false ), 
					 new CursorDef("BC00055", "SELECT ContatosCod FROM Contatos WHERE ContatosCod = :ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00055,1, GxCacheFrequency.OFF ,true,false ), 
					 new CursorDef("BC00056", "SAVEPOINT gxupdate;INSERT INTO Contatos(ContatosCod, ContatosLoja, ContatosNome, ContatosDDD1, ContatosTelefone1, ContatosTelefone2, ContatosDDD2, ContatosFone2, ContatosLocalizacao, ContatosEndereco, ContatosEndNum, ContatosComplemento, ContatosEmail, ContatosCpfCnPj, ContatosCEP, ContatosCidade, ContatosUf, ContatosTipo, ContatosTipoCli, ContatosDistancia, ContatosCodCliPri, ContatosDtaUltAtu, ContatosVizinhanca, ContatosCodUsu, ContatosStatus, ContatosUltAgenda) VALUES(:ContatosCod, :ContatosLoja, :ContatosNome, :ContatosDDD1, :ContatosTelefone1, :ContatosTelefone2, :ContatosDDD2, :ContatosFone2, :ContatosLocalizacao, :ContatosEndereco, :ContatosEndNum, :ContatosComplemento, :ContatosEmail, :ContatosCpfCnPj, :ContatosCEP, :ContatosCidade, :ContatosUf, :ContatosTipo, :ContatosTipoCli, :ContatosDistancia, :ContatosCodCliPri, :ContatosDtaUltAtu, :ContatosVizinhanca, :ContatosCodUsu, :ContatosStatus, :ContatosUltAgenda);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC00056), 
					 new CursorDef("BC00057", "SAVEPOINT gxupdate;UPDATE Contatos SET ContatosLoja=:ContatosLoja, ContatosNome=:ContatosNome, ContatosDDD1=:ContatosDDD1, ContatosTelefone1=:ContatosTelefone1, ContatosTelefone2=:ContatosTelefone2, ContatosDDD2=:ContatosDDD2, ContatosFone2=:ContatosFone2, ContatosLocalizacao=:ContatosLocalizacao, ContatosEndereco=:ContatosEndereco, ContatosEndNum=:ContatosEndNum, ContatosComplemento=:ContatosComplemento, ContatosEmail=:ContatosEmail, ContatosCpfCnPj=:ContatosCpfCnPj, ContatosCEP=:ContatosCEP, ContatosCidade=:ContatosCidade, ContatosUf=:ContatosUf, ContatosTipo=:ContatosTipo, ContatosTipoCli=:ContatosTipoCli, ContatosDistancia=:ContatosDistancia, ContatosCodCliPri=:ContatosCodCliPri, ContatosDtaUltAtu=:ContatosDtaUltAtu, ContatosVizinhanca=:ContatosVizinhanca, ContatosCodUsu=:ContatosCodUsu, ContatosStatus=:ContatosStatus, ContatosUltAgenda=:ContatosUltAgenda  WHERE ContatosCod = :ContatosCod;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC00057), 
					 new CursorDef("BC00058", "SAVEPOINT gxupdate;DELETE FROM Contatos  WHERE ContatosCod = :ContatosCod;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC00058), 
					 new CursorDef("BC00059", "SELECT ULTCONId FROM ULTCON WHERE ContatosCod = :ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00059,1, GxCacheFrequency.OFF ,true,true ), 
					 new CursorDef("BC000510", "SELECT AbordagemId FROM Abordagem WHERE ContatosCod = :ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC000510,1, GxCacheFrequency.OFF ,true,true ), 
					 new CursorDef("BC000511", "SELECT ContatosCod, AgendaData FROM ContAgenda WHERE ContatosCod = :ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC000511,1, GxCacheFrequency.OFF ,true,true ), 
					 new CursorDef("BC000512", "SELECT TM1.ContatosCod, TM1.ContatosLoja, TM1.ContatosNome, TM1.ContatosDDD1, TM1.ContatosTelefone1, TM1.ContatosTelefone2, TM1.ContatosDDD2, TM1.ContatosFone2, TM1.ContatosLocalizacao, TM1.ContatosEndereco, TM1.ContatosEndNum, TM1.ContatosComplemento, TM1.ContatosEmail, TM1.ContatosCpfCnPj, TM1.ContatosCEP, TM1.ContatosCidade, TM1.ContatosUf, TM1.ContatosTipo, TM1.ContatosTipoCli, TM1.ContatosDistancia, TM1.ContatosCodCliPri, TM1.ContatosDtaUltAtu, TM1.ContatosVizinhanca, TM1.ContatosCodUsu, TM1.ContatosStatus, TM1.ContatosUltAgenda FROM Contatos TM1 WHERE TM1.ContatosCod = ( :ContatosCod) ORDER BY TM1.ContatosCod ", true, GxErrorMask.GX_NOMASK, false, this,prmBC000512,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of the given cursor into buf. Each buf slot is a one-element
		/// typed array, so the value reaches whatever array the caller put in that slot. Character
		/// columns are read with their declared length, for example getString(3, 60) for
		/// ContatosNome. The two varchar columns, 10 and 13, use getVarchar with no length.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Indices 4–6 and any index without a case leave buf untouched.
			switch ( cursor )
			{
					// Cases 0, 1, 2 and 10 share one layout because their SELECT lists name the
					// same 26 columns in the same order. buf index and column number diverge:
					// column 21 (ContatosCodCliPri) and column 23 (ContatosVizinhanca) each fill
					// two slots, a value and then its wasNull flag. After column 21, slots run one
					// ahead; after column 23, two ahead. For example, column 24 ContatosCodUsu
					// lands in buf[25], and column 26 ContatosUltAgenda lands in buf[27].
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((string[]) buf[1])[0] = rslt.getString(2, 5);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 3);
						((string[]) buf[4])[0] = rslt.getString(5, 30);
						((string[]) buf[5])[0] = rslt.getString(6, 30);
						((string[]) buf[6])[0] = rslt.getString(7, 3);
						((string[]) buf[7])[0] = rslt.getString(8, 30);
						((string[]) buf[8])[0] = rslt.getString(9, 30);
						((string[]) buf[9])[0] = rslt.getVarchar(10);
						((string[]) buf[10])[0] = rslt.getString(11, 8);
						((string[]) buf[11])[0] = rslt.getString(12, 20);
						((string[]) buf[12])[0] = rslt.getVarchar(13);
						((string[]) buf[13])[0] = rslt.getString(14, 22);
						((string[]) buf[14])[0] = rslt.getString(15, 9);
						((string[]) buf[15])[0] = rslt.getString(16, 50);
						((string[]) buf[16])[0] = rslt.getString(17, 2);
						((string[]) buf[17])[0] = rslt.getString(18, 2);
						((string[]) buf[18])[0] = rslt.getString(19, 2);
						((string[]) buf[19])[0] = rslt.getString(20, 30);
						((string[]) buf[20])[0] = rslt.getString(21, 10);
						((bool[]) buf[21])[0] = rslt.wasNull(21);
						((DateTime[]) buf[22])[0] = rslt.getGXDateTime(22);
						((bool[]) buf[23])[0] = rslt.getBool(23);
						((bool[]) buf[24])[0] = rslt.wasNull(23);
						((string[]) buf[25])[0] = rslt.getString(24, 10);
						((short[]) buf[26])[0] = rslt.getShort(25);
						((DateTime[]) buf[27])[0] = rslt.getGXDate(26);
						break;
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((string[]) buf[1])[0] = rslt.getString(2, 5);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 3);
						((string[]) buf[4])[0] = rslt.getString(5, 30);
						((string[]) buf[5])[0] = rslt.getString(6, 30);
						((string[]) buf[6])[0] = rslt.getString(7, 3);
						((string[]) buf[7])[0] = rslt.getString(8, 30);
						((string[]) buf[8])[0] = rslt.getString(9, 30);
						((string[]) buf[9])[0] = rslt.getVarchar(10);
						((string[]) buf[10])[0] = rslt.getString(11, 8);
						((string[]) buf[11])[0] = rslt.getString(12, 20);
						((string[]) buf[12])[0] = rslt.getVarchar(13);
						((string[]) buf[13])[0] = rslt.getString(14, 22);
						((string[]) buf[14])[0] = rslt.getString(15, 9);
						((string[]) buf[15])[0] = rslt.getString(16, 50);
						((string[]) buf[16])[0] = rslt.getString(17, 2);
						((string[]) buf[17])[0] = rslt.getString(18, 2);
						((string[]) buf[18])[0] = rslt.getString(19, 2);
						((string[]) buf[19])[0] = rslt.getString(20, 30);
						((string[]) buf[20])[0] = rslt.getString(21, 10);
						((bool[]) buf[21])[0] = rslt.wasNull(21);
						((DateTime[]) buf[22])[0] = rslt.getGXDateTime(22);
						((bool[]) buf[23])[0] = rslt.getBool(23);
						((bool[]) buf[24])[0] = rslt.wasNull(23);
						((string[]) buf[25])[0] = rslt.getString(24, 10);
						((short[]) buf[26])[0] = rslt.getShort(25);
						((DateTime[]) buf[27])[0] = rslt.getGXDate(26);
						break;
					case 2 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((string[]) buf[1])[0] = rslt.getString(2, 5);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 3);
						((string[]) buf[4])[0] = rslt.getString(5, 30);
						((string[]) buf[5])[0] = rslt.getString(6, 30);
						((string[]) buf[6])[0] = rslt.getString(7, 3);
						((string[]) buf[7])[0] = rslt.getString(8, 30);
						((string[]) buf[8])[0] = rslt.getString(9, 30);
						((string[]) buf[9])[0] = rslt.getVarchar(10);
						((string[]) buf[10])[0] = rslt.getString(11, 8);
						((string[]) buf[11])[0] = rslt.getString(12, 20);
						((string[]) buf[12])[0] = rslt.getVarchar(13);
						((string[]) buf[13])[0] = rslt.getString(14, 22);
						((string[]) buf[14])[0] = rslt.getString(15, 9);
						((string[]) buf[15])[0] = rslt.getString(16, 50);
						((string[]) buf[16])[0] = rslt.getString(17, 2);
						((string[]) buf[17])[0] = rslt.getString(18, 2);
						((string[]) buf[18])[0] = rslt.getString(19, 2);
						((string[]) buf[19])[0] = rslt.getString(20, 30);
						((string[]) buf[20])[0] = rslt.getString(21, 10);
						((bool[]) buf[21])[0] = rslt.wasNull(21);
						((DateTime[]) buf[22])[0] = rslt.getGXDateTime(22);
						((bool[]) buf[23])[0] = rslt.getBool(23);
						((bool[]) buf[24])[0] = rslt.wasNull(23);
						((string[]) buf[25])[0] = rslt.getString(24, 10);
						((short[]) buf[26])[0] = rslt.getShort(25);
						((DateTime[]) buf[27])[0] = rslt.getGXDate(26);
						break;
					// The existence query selects only the key, so only buf[0] is written.
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						break;
					// ULTCON and Abordagem each yield a single integer id column into buf[0].
					case 7 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						break;
					case 8 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						break;
					// ContAgenda yields the key in buf[0] and the date-only AgendaData in buf[1].
					case 9 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
						break;
					case 10 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((string[]) buf[1])[0] = rslt.getString(2, 5);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 3);
						((string[]) buf[4])[0] = rslt.getString(5, 30);
						((string[]) buf[5])[0] = rslt.getString(6, 30);
						((string[]) buf[6])[0] = rslt.getString(7, 3);
						((string[]) buf[7])[0] = rslt.getString(8, 30);
						((string[]) buf[8])[0] = rslt.getString(9, 30);
						((string[]) buf[9])[0] = rslt.getVarchar(10);
						((string[]) buf[10])[0] = rslt.getString(11, 8);
						((string[]) buf[11])[0] = rslt.getString(12, 20);
						((string[]) buf[12])[0] = rslt.getVarchar(13);
						((string[]) buf[13])[0] = rslt.getString(14, 22);
						((string[]) buf[14])[0] = rslt.getString(15, 9);
						((string[]) buf[15])[0] = rslt.getString(16, 50);
						((string[]) buf[16])[0] = rslt.getString(17, 2);
						((string[]) buf[17])[0] = rslt.getString(18, 2);
						((string[]) buf[18])[0] = rslt.getString(19, 2);
						((string[]) buf[19])[0] = rslt.getString(20, 30);
						((string[]) buf[20])[0] = rslt.getString(21, 10);
						((bool[]) buf[21])[0] = rslt.wasNull(21);
						((DateTime[]) buf[22])[0] = rslt.getGXDateTime(22);
						((bool[]) buf[23])[0] = rslt.getBool(23);
						((bool[]) buf[24])[0] = rslt.wasNull(23);
						((string[]) buf[25])[0] = rslt.getString(24, 10);
						((short[]) buf[26])[0] = rslt.getShort(25);
						((DateTime[]) buf[27])[0] = rslt.getGXDate(26);
						break;
			}
		}

		/// <summary>
		/// Binds parms into the statement for the given cursor. The first argument of SetParameter
		/// is the 1-based placeholder position in the SQL. parms is 0-based and holds extra
		/// null-flag slots, so the two numberings drift apart in the write cases.
		/// </summary>
		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			bool sIsNull;
			// An index with no case binds nothing, which would leave a placeholder without a value
			// if that statement were run.
			switch ( cursor )
			{
					// Cases 0–3 and 6–10 each bind ContatosCod from parms[0] to their single
					// placeholder.
					case 0 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 2 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 3 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					// The INSERT parms layout matches the buf layout of getResults. Positions 1–20
					// come from parms[0]–parms[19]. parms[20] is the null flag for position 21,
					// whose value is in parms[21]. Position 22 comes from parms[22]. parms[23] is
					// the flag for position 23, whose value is in parms[24]. Positions 24–26 come
					// from parms[25]–parms[27]. For example, ContatosStatus at position 25 is the
					// short in parms[26].
					case 4 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (string)parms[4]);
						stmt.SetParameter(6, (string)parms[5]);
						stmt.SetParameter(7, (string)parms[6]);
						stmt.SetParameter(8, (string)parms[7]);
						stmt.SetParameter(9, (string)parms[8]);
						stmt.SetParameter(10, (string)parms[9]);
						stmt.SetParameter(11, (string)parms[10]);
						stmt.SetParameter(12, (string)parms[11]);
						stmt.SetParameter(13, (string)parms[12]);
						stmt.SetParameter(14, (string)parms[13]);
						stmt.SetParameter(15, (string)parms[14]);
						stmt.SetParameter(16, (string)parms[15]);
						stmt.SetParameter(17, (string)parms[16]);
						stmt.SetParameter(18, (string)parms[17]);
						stmt.SetParameter(19, (string)parms[18]);
						stmt.SetParameter(20, (string)parms[19]);
						// When the flag is true, SQL NULL is bound at position 21 and parms[21] is
						// ignored. Otherwise the string is bound. The flag must be a boxed bool,
						// or the cast throws.
						sIsNull = (bool)(((bool)parms[20]));
						if ( sIsNull )
						{
							stmt.setNull( 21 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(21, (string)parms[21]);
						}
						// ContatosDtaUltAtu is a timestamp and goes through SetParameterDatetime.
						// The date-only ContatosUltAgenda at position 26 uses plain SetParameter.
						stmt.SetParameterDatetime(22, (DateTime)parms[22]);
						// The same null-or-value choice applies to the boolean ContatosVizinhanca:
						// the flag is in parms[23] and the value in parms[24].
						sIsNull = (bool)(((bool)parms[23]));
						if ( sIsNull )
						{
							stmt.setNull( 23 , SqlDbType.Bit );
						}
						else
						{
							stmt.SetParameter(23, (bool)parms[24]);
						}
						stmt.SetParameter(24, (string)parms[25]);
						stmt.SetParameter(25, (short)parms[26]);
						stmt.SetParameter(26, (DateTime)parms[27]);
						break;
					// The UPDATE has no key at the front, so every column sits one position lower
					// than in the INSERT. Positions 1–19 come from parms[0]–parms[18]. The flag
					// for ContatosCodCliPri is parms[19] and its value is parms[20]. The timestamp
					// is parms[21]. The ContatosVizinhanca flag and value are parms[22] and
					// parms[23]. Positions 23–25 come from parms[24]–parms[26]. For example,
					// ContatosCodUsu at position 23 reads parms[24].
					case 5 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (string)parms[4]);
						stmt.SetParameter(6, (string)parms[5]);
						stmt.SetParameter(7, (string)parms[6]);
						stmt.SetParameter(8, (string)parms[7]);
						stmt.SetParameter(9, (string)parms[8]);
						stmt.SetParameter(10, (string)parms[9]);
						stmt.SetParameter(11, (string)parms[10]);
						stmt.SetParameter(12, (string)parms[11]);
						stmt.SetParameter(13, (string)parms[12]);
						stmt.SetParameter(14, (string)parms[13]);
						stmt.SetParameter(15, (string)parms[14]);
						stmt.SetParameter(16, (string)parms[15]);
						stmt.SetParameter(17, (string)parms[16]);
						stmt.SetParameter(18, (string)parms[17]);
						stmt.SetParameter(19, (string)parms[18]);
						// If the flag is set, ContatosCodCliPri is written as NULL and parms[20]
						// is skipped. Otherwise parms[20] is bound as a string.
						sIsNull = (bool)(((bool)parms[19]));
						if ( sIsNull )
						{
							stmt.setNull( 20 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(20, (string)parms[20]);
						}
						stmt.SetParameterDatetime(21, (DateTime)parms[21]);
						// If the flag is set, ContatosVizinhanca is written as NULL and parms[23]
						// is skipped. Otherwise parms[23] is bound as a bool.
						sIsNull = (bool)(((bool)parms[22]));
						if ( sIsNull )
						{
							stmt.setNull( 22 , SqlDbType.Bit );
						}
						else
						{
							stmt.SetParameter(22, (bool)parms[23]);
						}
						stmt.SetParameter(23, (string)parms[24]);
						stmt.SetParameter(24, (short)parms[25]);
						stmt.SetParameter(25, (DateTime)parms[26]);
						// The key is bound last, at position 26, because ContatosCod appears only
						// in the WHERE clause after all SET assignments. Its value is the last
						// slot, parms[27].
						stmt.SetParameter(26, (string)parms[27]);
						break;
					// The DELETE binds only the key, so the row is matched on ContatosCod alone.
					case 6 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 7 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 8 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					case 9 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
					// Binds the key for entry 10. Its parameter list and result layout are
					// identical to entry 2, and the two are kept as separate indexes.
					case 10 :
						stmt.SetParameter(1, (string)parms[0]);
						break;
			}
		}

	}

}
