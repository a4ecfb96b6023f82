/*
 * Supplies the statement text, parameter descriptors and field binding for seven PostgreSQL
 * cursors over the ULTCON, ContAgenda and Contatos tables. getCursors builds the cursor array in a
 * fixed order that matches def indices 0 to 6. setParameters and getResults switch on that same
 * index, so the array, def and both switches must stay aligned when any of them changes.
 * Definitions are built once into a static array shared by every instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs
{
	public class gravadados__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursors 0, 1, 4, 5 and 6 run statements without a result set. Cursors 2 and 3 return
		/// rows that getResults copies out.
		/// </summary>
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0]),
				new UpdateCursor(def[1]),
				new ForEachCursor(def[2]),
				new ForEachCursor(def[3]),
				new UpdateCursor(def[4]),
				new UpdateCursor(def[5]),
				new UpdateCursor(def[6]) };
		}

		/// <summary>
		/// Static and filled on first use, so every instance shares the same definitions.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				// Each descriptor holds name, Npgsql type, length and decimals. Their order
				// matches the SetParameter positions in setParameters: the SET values first, then
				// the two WHERE keys.
				Object[] prmP000K2;
				prmP000K2 = new Object[] {
				new Object[] {"ULTCONCret",NpgsqlTypes.NpgsqlDbType.Varchar,500,0} ,
				new Object[] {"ULTCONLoja",NpgsqlTypes.NpgsqlDbType.Char,5,0} ,
				new Object[] {"ULTCONPessoa",NpgsqlTypes.NpgsqlDbType.Char,60,0} ,
				new Object[] {"ULTCONAbordagem",NpgsqlTypes.NpgsqlDbType.Varchar,1000,0} ,
				new Object[] {"AV11UltCom__Codcli",NpgsqlTypes.NpgsqlDbType.Varchar,256,0} ,
				new Object[] {"AV24Data",NpgsqlTypes.NpgsqlDbType.Date,8,0}
				} ;
				// Unlike the update above, the insert takes the key columns first, in the column
				// order of its INSERT list.
				Object[] prmP000K3;
				prmP000K3 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlTypes.NpgsqlDbType.Char,10,0} ,
				new Object[] {"ULTCONDATA",NpgsqlTypes.NpgsqlDbType.Date,8,0} ,
				new Object[] {"ULTCONAbordagem",NpgsqlTypes.NpgsqlDbType.Varchar,1000,0} ,
				new Object[] {"ULTCONPessoa",NpgsqlTypes.NpgsqlDbType.Char,60,0} ,
				new Object[] {"ULTCONLoja",NpgsqlTypes.NpgsqlDbType.Char,5,0} ,
				new Object[] {"ULTCONCret",NpgsqlTypes.NpgsqlDbType.Varchar,500,0}
				} ;
				// currval needs no parameters, so setParameters has no case for cursor 2.
				Object[] prmP000K4;
				prmP000K4 = new Object[] {
				} ;
				Object[] prmP000K5;
				prmP000K5 = new Object[] {
				new Object[] {"AV8clientes__Codcli",NpgsqlTypes.NpgsqlDbType.Char,9999,0} ,
				new Object[] {"AV24Data",NpgsqlTypes.NpgsqlDbType.Date,8,0}
				} ;
				Object[] prmP000K6;
				prmP000K6 = new Object[] {
				new Object[] {"AgendaObjetivo",NpgsqlTypes.NpgsqlDbType.Varchar,500,0} ,
				new Object[] {"AgendaLoja",NpgsqlTypes.NpgsqlDbType.Char,5,0} ,
				new Object[] {"AgendaDtaUltAtu",NpgsqlTypes.NpgsqlDbType.Timestamp,8,5} ,
				new Object[] {"ContatosCod",NpgsqlTypes.NpgsqlDbType.Char,10,0} ,
				new Object[] {"AgendaData",NpgsqlTypes.NpgsqlDbType.Date,8,0}
				} ;
				// AgendaAbordagem and PessoaContato are written as literal '' in the SQL, so only
				// six values are bound.
				Object[] prmP000K7;
				prmP000K7 = new Object[] {
				new Object[] {"ContatosCod",NpgsqlTypes.NpgsqlDbType.Char,10,0} ,
				new Object[] {"AgendaData",NpgsqlTypes.NpgsqlDbType.Date,8,0} ,
				new Object[] {"AgendaLoja",NpgsqlTypes.NpgsqlDbType.Char,5,0} ,
				new Object[] {"AgendaObjetivo",NpgsqlTypes.NpgsqlDbType.Varchar,500,0} ,
				new Object[] {"AgendaDtaUltAtu",NpgsqlTypes.NpgsqlDbType.Timestamp,8,5} ,
				new Object[] {"AgendaAtiva",NpgsqlTypes.NpgsqlDbType.Smallint,1,0}
				} ;
				Object[] prmP000K8;
				prmP000K8 = new Object[] {
				new Object[] {"ContatosUltAgenda",NpgsqlTypes.NpgsqlDbType.Date,8,0} ,
				new Object[] {"AV8clientes__Codcli",NpgsqlTypes.NpgsqlDbType.Char,9999,0}
				} ;
				// Updates carry GX_MASKNOTFOUND, so a WHERE that matches no row is not treated as
				// an error; the inserts lack it. SAVEPOINT gxupdate ... RELEASE wraps single
				// statements, giving a point to roll back to inside the surrounding PostgreSQL
				// transaction. currval('ULTCONId') works only after nextval on that sequence in
				// the same session. P000K5 locks the matching ContAgenda rows with FOR UPDATE.
				def= new CursorDef[] {
					new CursorDef("P000K2", "UPDATE ULTCON SET ULTCONCret=:ULTCONCret, ULTCONLoja=:ULTCONLoja, ULTCONPessoa=:ULTCONPessoa, ULTCONAbordagem=:ULTCONAbordagem  WHERE (ContatosCod = ( :AV11UltCom__Codcli)) AND (ULTCONDATA = :AV24Data)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK,prmP000K2)
					,new CursorDef("P000K3", "SAVEPOINT gxupdate;INSERT INTO ULTCON(ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES(:ContatosCod, :ULTCONDATA, :ULTCONAbordagem, :ULTCONPessoa, :ULTCONLoja, :ULTCONCret);RELEASE SAVEPOINT gxupdate",GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000K3)
					,new CursorDef("P000K4", "SELECT currval('ULTCONId') ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP000K4 , 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P000K5", "SELECT AgendaData, ContatosCod, AgendaObjetivo, AgendaLoja, AgendaDtaUltAtu FROM ContAgenda WHERE ContatosCod = ( :AV8clientes__Codcli) and AgendaData = :AV24Data ORDER BY ContatosCod, AgendaData  FOR UPDATE OF ContAgenda", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP000K5 , 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P000K6", "SAVEPOINT gxupdate;UPDATE ContAgenda SET AgendaObjetivo=:AgendaObjetivo, AgendaLoja=:AgendaLoja, AgendaDtaUltAtu=:AgendaDtaUltAtu  WHERE ContatosCod = :ContatosCod AND AgendaData = :AgendaData;RELEASE SAVEPOINT gxupdate",GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK,prmP000K6)
					,new CursorDef("P000K7", "SAVEPOINT gxupdate;INSERT INTO ContAgenda(ContatosCod, AgendaData, AgendaLoja, AgendaObjetivo, AgendaDtaUltAtu, AgendaAtiva, AgendaAbordagem, PessoaContato) VALUES(:ContatosCod, :AgendaData, :AgendaLoja, :AgendaObjetivo, :AgendaDtaUltAtu, :AgendaAtiva, '', '');RELEASE SAVEPOINT gxupdate",GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000K7)
					,new CursorDef("P000K8", "UPDATE Contatos SET ContatosUltAgenda=:ContatosUltAgenda  WHERE ContatosCod = ( :AV8clientes__Codcli)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK,prmP000K8)
				};
			}
		}

		/// <summary>
		/// Copies the current row into element 0 of each single-element buffer array; cursor
		/// numbers other than 2 and 3 leave the buffers untouched. Column numbers are 1-based.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					// currval returns one integer value.
					case 2 :
						((int[]) buf[0])[0] = rslt.getInt(1) ;
						return;
					// Buffer order follows the SELECT list: AgendaData, ContatosCod (fixed length
					// 10, as in Char 10), AgendaObjetivo, AgendaLoja (length 5) and
					// AgendaDtaUltAtu.
					case 3 :
						((DateTime[]) buf[0])[0] = rslt.getGXDate(1) ;
						((string[]) buf[1])[0] = rslt.getString(2, 10) ;
						((string[]) buf[2])[0] = rslt.getVarchar(3) ;
						((string[]) buf[3])[0] = rslt.getString(4, 5) ;
						((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5) ;
						return;
			}
		}

		/// <summary>
		/// Each parms element is cast to an exact type, so a caller's array must use that type at
		/// each position, for example a short for AgendaAtiva.
		/// </summary>
		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (string)parms[4]);
						stmt.SetParameter(6, (DateTime)parms[5]);
						return;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (string)parms[4]);
						stmt.SetParameter(6, (string)parms[5]);
						return;
					case 3 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (DateTime)parms[1]);
						return;
					case 4 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						// Timestamp columns are bound with SetParameterDatetime; date-only columns
						// use SetParameter with a DateTime.
						stmt.SetParameterDatetime(3, (DateTime)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (DateTime)parms[4]);
						return;
					case 5 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameterDatetime(5, (DateTime)parms[4]);
						// AgendaAtiva is bound as a short to match the Smallint descriptor.
						stmt.SetParameter(6, (short)parms[5]);
						return;
					case 6 :
						// New ContatosUltAgenda date first, client code in the WHERE second.
						stmt.SetParameter(1, (DateTime)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
			}
		}

	}

}
