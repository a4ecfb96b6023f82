/*
 * Produces one configuration structure. It reads the first Config row by ConfigId whose
 * EmpresaFilialCod is not blank, with the matching branch name, and copies it into the output. If
 * no row qualifies, it fills the output with built-in values and marks it as default. execute
 * creates the output, then initialize binds single-element result arrays to the query cursor, then
 * executePrivate runs the query and calls cleanup. All state lives in instance fields, so
 * initialize must run before executePrivate. executeSubmit runs the same work on a fresh instance
 * on a thread-pool thread.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using NpgsqlTypes;
namespace GeneXus.Programs {
   public class dpconfig : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context and data stores and marks the instance as main, so
      /// cleanup also closes the context's connections.
      /// </summary>
      public dpconfig( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Use inside a caller's context sets IsMain to false, so cleanup leaves the shared
      /// connections open.
      /// </summary>
      public dpconfig( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( out SdtsdtConfig aP0_Gxm2sdtconfig )
      {
         this.Gxm2sdtconfig = new SdtsdtConfig(context) ;
         initialize();
         executePrivate();
         aP0_Gxm2sdtconfig=this.Gxm2sdtconfig;
      }

      public SdtsdtConfig executeUdp( )
      {
         // Fills the aP0_Gxm2sdtconfig field through execute and returns the object held in
         // Gxm2sdtconfig.
         execute(out aP0_Gxm2sdtconfig);
         return Gxm2sdtconfig ;
      }

      public void executeSubmit( out SdtsdtConfig aP0_Gxm2sdtconfig )
      {
         dpconfig objdpconfig;
         objdpconfig = new dpconfig();
         objdpconfig.Gxm2sdtconfig = new SdtsdtConfig(context) ;
         objdpconfig.context.SetSubmitInitialConfig(context);
         objdpconfig.initialize();
         // The worker instance, whose context is seeded from this one, is queued with the caller's
         // culture. executePrivateCatch casts the state back to that instance and runs its
         // executePrivate.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdpconfig);
         aP0_Gxm2sdtconfig=this.Gxm2sdtconfig;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((dpconfig)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is logged and then rethrown on the pool thread.
            GXUtil.SaveToEventLog("WebDes", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Records whether the cursor returned any row, which decides below between table values
         // and the built-in values.
         Gxb1def = false;
         /* Using cursor P00022 */
         GXPagingTo2 = 1;
         // GXPagingTo2 is bound as the query's LIMIT, so a value of 1 fetches at most one row. A
         // value of zero or less would lift the limit to 1e9.
         pr_default.execute(0, new Object[] {GXPagingTo2});
         // Each readNext fetches the next row into the buffer arrays, and status 101 ends the
         // loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults writes each fetched column into element 0 of its buffer array, so these
            // lines copy the current row.
            A3EmpresaFilialCod = P00022_A3EmpresaFilialCod[0];
            n3EmpresaFilialCod = P00022_n3EmpresaFilialCod[0];
            A16ConfigUrl = P00022_A16ConfigUrl[0];
            A1ConfigEmpresa = P00022_A1ConfigEmpresa[0];
            A18ConfigTimeOut = P00022_A18ConfigTimeOut[0];
            A21EmpresaFilialNome = P00022_A21EmpresaFilialNome[0];
            A5ConfigId = P00022_A5ConfigId[0];
            A21EmpresaFilialNome = P00022_A21EmpresaFilialNome[0];
            Gxm2sdtconfig.gxTpr_Configurl = A16ConfigUrl;
            Gxm2sdtconfig.gxTpr_Configempresa = A1ConfigEmpresa;
            Gxm2sdtconfig.gxTpr_Configtimeout = (int)(A18ConfigTimeOut);
            // ConfigFundoLogin is set to 1 whatever the row holds, because the query does not read
            // that column.
            Gxm2sdtconfig.gxTpr_Configfundologin = 1;
            Gxm2sdtconfig.gxTpr_Empresafilialcod = A3EmpresaFilialCod;
            Gxm2sdtconfig.gxTpr_Empresafilialnome = A21EmpresaFilialNome;
            // IsDefault false marks a result taken from the table, as opposed to the fallback
            // branch below.
            Gxm2sdtconfig.gxTpr_Isdefault = false;
            Gxm2sdtconfig.gxTpr_Urlservice = "http://203.0.113.10/pprice/rest/";
            Gxb1def = true;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Reached when the query matched no row, for example when every Config row has a blank
         // EmpresaFilialCod.
         if ( ! Gxb1def )
         {
            Gxm2sdtconfig.gxTpr_Configempresa = 3;
            Gxm2sdtconfig.gxTpr_Configurl = "http://203.0.113.20:8485/rest0904/";
            Gxm2sdtconfig.gxTpr_Configtimeout = 180;
            Gxm2sdtconfig.gxTpr_Configfundologin = 1;
            Gxm2sdtconfig.gxTpr_Empresafilialcod = "09.04";
            Gxm2sdtconfig.gxTpr_Empresafilialnome = "*Filial Modelo-Centro";
            Gxm2sdtconfig.gxTpr_Isdefault = true;
            Gxm2sdtconfig.gxTpr_Urlservice = "http://203.0.113.10/pprice/rest/";
         }
         // Called here so that every execute path releases the cursor and, for a main instance,
         // the connections.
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

      public override void initialize( )
      {
         scmdbuf = "";
         // Each buffer has one element because every fetch overwrites element 0.
         P00022_A3EmpresaFilialCod = new string[] {""} ;
         P00022_n3EmpresaFilialCod = new bool[] {false} ;
         P00022_A16ConfigUrl = new string[] {""} ;
         P00022_A1ConfigEmpresa = new short[1] ;
         P00022_A18ConfigTimeOut = new short[1] ;
         P00022_A21EmpresaFilialNome = new string[] {""} ;
         P00022_A5ConfigId = new int[1] ;
         A3EmpresaFilialCod = "";
         A16ConfigUrl = "";
         A21EmpresaFilialNome = "";
         // Cursor 0 receives these arrays as buf in exactly this order: buf[0] is the code, buf[1]
         // its null flag, buf[2] the URL, and so on. The order must match the indices used in
         // getResults.
         pr_default = new DataStoreProvider(context, new dpconfig__default(),
            new Object[][] {
                new Object[] {
               P00022_A3EmpresaFilialCod, P00022_n3EmpresaFilialCod, P00022_A16ConfigUrl, P00022_A1ConfigEmpresa, P00022_A18ConfigTimeOut, P00022_A21EmpresaFilialNome, P00022_A5ConfigId
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A1ConfigEmpresa ;
      private short A18ConfigTimeOut ;
      private int GXPagingTo2 ;
      private int A5ConfigId ;
      private string scmdbuf ;
      private string A3EmpresaFilialCod ;
      private string A21EmpresaFilialNome ;
      private bool Gxb1def ;
      private bool n3EmpresaFilialCod ;
      private string A16ConfigUrl ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00022_A3EmpresaFilialCod ;
      private bool[] P00022_n3EmpresaFilialCod ;
      private string[] P00022_A16ConfigUrl ;
      private short[] P00022_A1ConfigEmpresa ;
      private short[] P00022_A18ConfigTimeOut ;
      private string[] P00022_A21EmpresaFilialNome ;
      private int[] P00022_A5ConfigId ;
      private SdtsdtConfig aP0_Gxm2sdtconfig ;
      private SdtsdtConfig Gxm2sdtconfig ;
   }

   /// <summary>
   /// Supplies the SQL definition, parameter binding and column reading for the single cursor that
   /// dpconfig uses.
   /// </summary>
   public class dpconfig__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor [] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         // def is static, so the cursor definition is built once and shared by all instances.
         if ( def == null )
         {
            Object[] prmP00022;
            prmP00022 = new Object[] {
            new Object[] {"GXPagingTo2",NpgsqlDbType.Integer,9,0}
            };
            // The LEFT JOIN keeps Config rows that have no matching EmpresaFilial. The WHERE
            // clause drops rows whose EmpresaFilialCod is empty after trailing spaces are trimmed.
            // LIMIT uses the parameter when it is positive and 1e9 otherwise, so with GXPagingTo2
            // = 1 only the qualifying row with the lowest ConfigId comes back.
            def= new CursorDef[] {
                new CursorDef("P00022", "SELECT T1.EmpresaFilialCod, T1.ConfigUrl, T1.ConfigEmpresa, T1.ConfigTimeOut, T2.EmpresaFilialNome, T1.ConfigId FROM (Config T1 LEFT JOIN EmpresaFilial T2 ON T2.EmpresaFilialCod = T1.EmpresaFilialCod) WHERE Not (char_length(trim(trailing ' ' from T1.EmpresaFilialCod))=0) ORDER BY T1.ConfigId  LIMIT CASE WHEN :GXPagingTo2 > 0 THEN :GXPagingTo2 ELSE 1e9 END",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00022,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read 1-based in SELECT order. Column 1 is read with width 10 and its
               // null flag is stored separately, and column 5 is read with width 60.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((short[]) buf[3])[0] = rslt.getShort(3);
                  ((short[]) buf[4])[0] = rslt.getShort(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 60);
                  ((int[]) buf[6])[0] = rslt.getInt(6);
                  break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // This single parameter fills both :GXPagingTo2 references in the LIMIT clause.
                  stmt.SetParameter(1, (int)parms[0]);
                  break;
         }
      }

      private static CursorDef[] def ;
   }

}
