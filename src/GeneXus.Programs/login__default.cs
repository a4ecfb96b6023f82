/*
 * Defines the single PostgreSQL cursor that looks up a company branch by its code. getCursors
 * wraps the static definition in a ForEachCursor, setParameters binds the branch code, and
 * getResults copies each row's code, name and company into the caller's buffers.
 */
using System;


using GeneXus.Data;

using GeneXus.Data.NTier;

using GeneXus.Data.NTier.ADO;


using GeneXus.Procedure;

using GeneXus.Utils;

namespace GeneXus.Programs

{
    public class login__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
    {
        private static CursorDef[] def;

        public ICursor[] getCursors()
        {
            cursorDefinitions();
            Cursor[] cursors = new Cursor[1];
            cursors[0] = new ForEachCursor(def[0]);
            return cursors;
        }

        private void cursorDefinitions()
        {
            // Built once on first use and then reused; the parameter is a 10-character Char, the
            // same width read back for the code column.
            if (def == null)
            {
                Object[] prmH000F2;
                prmH000F2 = new Object[] {
                new Object[] {"AV19EmpresaFilialCod",NpgsqlTypes.NpgsqlDbType.Char,10,0}
                };
                // The SQL trims both ends of the bound code, so leading and trailing spaces in the
                // argument do not affect the match; rows come ordered by code.
                def = new CursorDef[] {
                new CursorDef("H000F2", "SELECT EmpresaFilialCod, EmpresaFilialNome, EmpresaEmpresa FROM EmpresaFilial WHERE EmpresaFilialCod = ( RTRIM(LTRIM(:AV19EmpresaFilialCod))) ORDER BY EmpresaFilialCod ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmH000F2, 100,GxCacheFrequency.OFF,false,false )
             };
             }
          }

          public void getResults(int cursor, IFieldGetter rslt, Object[] buf)
          {
             switch ( cursor )
             {
                   // Each buffer slot is a one-element array filled in place: slot 0 gets the code
                   // as 10 characters, slot 1 the name as 60, slot 2 the company as a short.
                   case 0 :
                   ((string[]) buf[0])[0] = rslt.getString(1, 10);
                   ((string[]) buf[1])[0] = rslt.getString(2, 60);
                   ((short[]) buf[2])[0] = rslt.getShort(3);
                   return;
             }
          }

          public void setParameters(int cursor, IFieldSetter stmt, Object[] parms)
          {
             switch ( cursor )
             {
                   case 0 :
                   // The single parameter is the branch code, bound as a string at position 1.
                   stmt.SetParameter(1, (string)parms[0]);
                   return;
             }
          }

    }

}
