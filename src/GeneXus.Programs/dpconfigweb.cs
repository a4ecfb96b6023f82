/*
 * Reads the company-branch settings for one branch code and returns them as an SdtsdtConfig.
 * executePrivate opens cursor P00032 with the code, copies the first row into the config, closes
 * the cursor and runs cleanup. dpconfigweb__default supplies the SQL, binds the code as its only
 * parameter and fills the P00032_ arrays that the cursor loop reads. If no row matches, the caller
 * gets the empty config created in execute or executeSubmit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using NpgsqlTypes;
namespace GeneXus.Programs
{
   public class dpconfigweb : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; IsMain = true lets cleanup close its connections.
      /// </summary>
      public dpconfigweb( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context; the Default data store is still looked up here so the cursor
      /// can use it.
      /// </summary>
      public dpconfigweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_EmpresaFilialCod ,
                           out SdtsdtConfig aP1_Gxm1sdtconfig )
      {
         this.AV5EmpresaFilialCod = aP0_EmpresaFilialCod;
         // A new empty config is created on every call, so unmatched codes return blank fields
         // rather than the previous result.
         this.Gxm1sdtconfig = new SdtsdtConfig(context) ;
         initialize();
         executePrivate();
         aP1_Gxm1sdtconfig=this.Gxm1sdtconfig;
      }

      public SdtsdtConfig executeUdp( string aP0_EmpresaFilialCod )
      {
         execute(aP0_EmpresaFilialCod, out aP1_Gxm1sdtconfig);
         return Gxm1sdtconfig ;
      }

      public void executeSubmit( string aP0_EmpresaFilialCod ,
                                 out SdtsdtConfig aP1_Gxm1sdtconfig )
      {
         dpconfigweb objdpconfigweb;
         objdpconfigweb = new dpconfigweb();
         objdpconfigweb.AV5EmpresaFilialCod = aP0_EmpresaFilialCod;
         objdpconfigweb.Gxm1sdtconfig = new SdtsdtConfig(context) ;
         objdpconfigweb.context.SetSubmitInitialConfig(context);
         objdpconfigweb.initialize();
         // Runs on a thread-pool thread with its own instance; the out value below is this
         // instance's config, not the one filled in the background.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objdpconfigweb);
         aP1_Gxm1sdtconfig=this.Gxm1sdtconfig;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((dpconfigweb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "WebDes", e);
            throw ;
         }
      }

      /// <summary>
      /// pr_default and the P00032_ buffers are built in initialize, so that call must come first.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P00032 */
         pr_default.execute(0, new Object[] {AV5EmpresaFilialCod});
         // The loop runs only while the cursor has a row; with no match the body never runs and
         // the config stays empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The cursor writes each column into element 0 of its buffer array, which this copies
            // into the A fields.
            A3EmpresaFilialCod = P00032_A3EmpresaFilialCod[0];
            A26EmpresaFilialHost = P00032_A26EmpresaFilialHost[0];
            A22EmpresaEmpresa = P00032_A22EmpresaEmpresa[0];
            A27EmpresaFiliaPort = P00032_A27EmpresaFiliaPort[0];
            A28EmpresaFilialBaseUrl = P00032_A28EmpresaFilialBaseUrl[0];
            A29EmpresaFilialUrl = P00032_A29EmpresaFilialUrl[0];
            A31EmpresaFilialTelegram = P00032_A31EmpresaFilialTelegram[0];
            // Host, base URL, URL and telegram id are trimmed; base URL and telegram id are read
            // as fixed 20-character strings and may carry padding.
            Gxm1sdtconfig.gxTpr_Confighost = StringUtil.Trim( A26EmpresaFilialHost);
            Gxm1sdtconfig.gxTpr_Configempresa = A22EmpresaEmpresa;
            // The int column is widened to the config's long port field.
            Gxm1sdtconfig.gxTpr_Configport = (long)(A27EmpresaFiliaPort);
            Gxm1sdtconfig.gxTpr_Configbaseu = StringUtil.Trim( A28EmpresaFilialBaseUrl);
            Gxm1sdtconfig.gxTpr_Configurl = StringUtil.Trim( A29EmpresaFilialUrl);
            // Timeout and the login flag are constants, not read from the row.
            Gxm1sdtconfig.gxTpr_Configtimeout = 500;
            Gxm1sdtconfig.gxTpr_Configfundologin = 1;
            Gxm1sdtconfig.gxTpr_Configtelegramid = StringUtil.Trim( A31EmpresaFilialTelegram);
            // The branch code comes from the input argument, not from the row.
            Gxm1sdtconfig.gxTpr_Empresafilialcod = AV5EmpresaFilialCod;
            // Only the first matching row is used.
            break;
         }
         // Closed on every path, including when no row was found.
         pr_default.close(0);
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Closes connections only for a standalone instance that owns its context.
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

      public override void initialize( )
      {
         scmdbuf = "";
         P00032_A3EmpresaFilialCod = new string[] {""} ;
         P00032_A26EmpresaFilialHost = new string[] {""} ;
         P00032_A22EmpresaEmpresa = new short[1] ;
         P00032_A27EmpresaFiliaPort = new int[1] ;
         P00032_A28EmpresaFilialBaseUrl = new string[] {""} ;
         P00032_A29EmpresaFilialUrl = new string[] {""} ;
         P00032_A31EmpresaFilialTelegram = new string[] {""} ;
         A3EmpresaFilialCod = "";
         A26EmpresaFilialHost = "";
         A28EmpresaFilialBaseUrl = "";
         A29EmpresaFilialUrl = "";
         A31EmpresaFilialTelegram = "";
         // Registers the buffer arrays in the order getResults fills them: index 0 is the code, 6
         // the telegram id.
         pr_default = new DataStoreProvider(context, new dpconfigweb__default(),
            new Object[][] {
                new Object[] {
               P00032_A3EmpresaFilialCod, P00032_A26EmpresaFilialHost, P00032_A22EmpresaEmpresa, P00032_A27EmpresaFiliaPort, P00032_A28EmpresaFilialBaseUrl, P00032_A29EmpresaFilialUrl, P00032_A31EmpresaFilialTelegram
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A22EmpresaEmpresa ;
      private int A27EmpresaFiliaPort ;
      private string AV5EmpresaFilialCod ;
      private string scmdbuf ;
      private string A3EmpresaFilialCod ;
      private string A28EmpresaFilialBaseUrl ;
      private string A31EmpresaFilialTelegram ;
      private string A26EmpresaFilialHost ;
      private string A29EmpresaFilialUrl ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00032_A3EmpresaFilialCod ;
      private string[] P00032_A26EmpresaFilialHost ;
      private short[] P00032_A22EmpresaEmpresa ;
      private int[] P00032_A27EmpresaFiliaPort ;
      private string[] P00032_A28EmpresaFilialBaseUrl ;
      private string[] P00032_A29EmpresaFilialUrl ;
      private string[] P00032_A31EmpresaFilialTelegram ;
      private SdtsdtConfig aP1_Gxm1sdtconfig ;
      private SdtsdtConfig Gxm1sdtconfig ;
   }

   /// <summary>
   /// Describes cursor P00032 for the data store: its SQL, its one parameter, and how result
   /// columns map into the buffers.
   /// </summary>
   public class dpconfigweb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Lazy build: later calls reuse the existing array.
         if ( def == null )
         {
            Object[] prmP00032;
            prmP00032 = new Object[] {
            new Object[] {"AV5EmpresaFilialCod",NpgsqlDbType.Char,10,0}
            };
            // Filters by branch code, sent as a 10-character char parameter; ORDER BY makes the
            // first row deterministic when several match.
            def= new CursorDef[] {
                new CursorDef("P00032", "SELECT EmpresaFilialCod, EmpresaFilialHost, EmpresaEmpresa, EmpresaFiliaPort, EmpresaFilialBaseUrl, EmpresaFilialUrl, EmpresaFilialTelegram FROM EmpresaFilial WHERE EmpresaFilialCod = ( :AV5EmpresaFilialCod) ORDER BY EmpresaFilialCod ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00032,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      /// <summary>
      /// Column positions start at 1 while buffer indexes start at 0, so column 1 goes to buf[0]
      /// and column 7 to buf[6].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((string[]) buf[4])[0] = rslt.getString(5, 20);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 20);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Binds the branch code to position 1, the single :AV5EmpresaFilialCod
                  // placeholder in the SQL.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

   }

}
