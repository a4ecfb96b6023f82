/*
 * Looks up one parameter value by a type and an attribute through a data store cursor and returns
 * it as a string. A caller runs execute or executeUdp, which copies the inputs into fields and
 * calls initialize to build the row buffers and the provider. It then runs executePrivate, which
 * walks the cursor and finishes through cleanup. executeSubmit does the same work on a fresh
 * instance queued to the thread pool. When no row comes back the result stays an empty string;
 * when several come back, the last one read wins.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class prcobtenerparametro : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it creates and owns its own context and data stores, so IsMain is true
      /// and cleanup closes the connections at the end.
      /// </summary>
      public prcobtenerparametro( )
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
      /// Used when called from other code: it shares the caller's context, and IsMain false keeps
      /// cleanup from closing the caller's connections.
      /// </summary>
      public prcobtenerparametro( IGxContext context )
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

      public void execute( string aP0_PCParametroTipo ,
                           string aP1_PCParametroAtributo ,
                           out string aP2_PCParametroValor )
      {
         this.AV9PCParametroTipo = aP0_PCParametroTipo;
         this.AV10PCParametroAtributo = aP1_PCParametroAtributo;
         // Reset before the lookup so that a run finding no row returns an empty string rather
         // than a value from an earlier call.
         this.AV8PCParametroValor = "" ;
         // initialize must come before executePrivate, because it creates pr_default and the
         // arrays the cursor fills.
         initialize();
         executePrivate();
         aP2_PCParametroValor=this.AV8PCParametroValor;
      }

      public string executeUdp( string aP0_PCParametroTipo ,
                                string aP1_PCParametroAtributo )
      {
         // Goes through execute, so the result lands both in the out field and in
         // AV8PCParametroValor, which is what gets returned.
         execute(aP0_PCParametroTipo, aP1_PCParametroAtributo, out aP2_PCParametroValor);
         return AV8PCParametroValor ;
      }

      public void executeSubmit( string aP0_PCParametroTipo ,
                                 string aP1_PCParametroAtributo ,
                                 out string aP2_PCParametroValor )
      {
         prcobtenerparametro objprcobtenerparametro;
         // A separate instance with its own context, so the queued work does not share this
         // object's cursor buffers or fields.
         objprcobtenerparametro = new prcobtenerparametro();
         objprcobtenerparametro.AV9PCParametroTipo = aP0_PCParametroTipo;
         objprcobtenerparametro.AV10PCParametroAtributo = aP1_PCParametroAtributo;
         objprcobtenerparametro.AV8PCParametroValor = "" ;
         objprcobtenerparametro.context.SetSubmitInitialConfig(context);
         objprcobtenerparametro.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcobtenerparametro);
         // The value is read from this instance, not the queued one, and is set without waiting
         // for the queued lookup.
         aP2_PCParametroValor=this.AV8PCParametroValor;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prcobtenerparametro)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged under a fixed source name and then thrown again on the
            // thread-pool thread.
            GXUtil.SaveToEventLog( "Upgrades for Test", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         /* Using cursor P003J2 */
         pr_default.execute(0, new Object[] {AV9PCParametroTipo, AV10PCParametroAtributo});
         // Each fetch fills element 0 of the P003J2 arrays; the loop stops when the status reads
         // 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A34PCParametroAtributo = P003J2_A34PCParametroAtributo[0];
            n34PCParametroAtributo = P003J2_n34PCParametroAtributo[0];
            A33PCParametroTipo = P003J2_A33PCParametroTipo[0];
            n33PCParametroTipo = P003J2_n33PCParametroTipo[0];
            A35PCParametroValor = P003J2_A35PCParametroValor[0];
            n35PCParametroValor = P003J2_n35PCParametroValor[0];
            A32PCParametroID = P003J2_A32PCParametroID[0];
            // Overwritten on every row, so with rows carrying "A" then "B" the result is "B".
            AV8PCParametroValor = A35PCParametroValor;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // cleanup runs inside executePrivate, so every entry point closes cursors and, when
         // IsMain, the connections.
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
         scmdbuf = "" ;
         // Single-element buffers handed to the provider below; after each fetch the provider's
         // columns are read from index 0 of these arrays, in the order listed.
         P003J2_A34PCParametroAtributo = new string[] {""} ;
         P003J2_n34PCParametroAtributo = new bool[] {false} ;
         P003J2_A33PCParametroTipo = new string[] {""} ;
         P003J2_n33PCParametroTipo = new bool[] {false} ;
         P003J2_A35PCParametroValor = new string[] {""} ;
         P003J2_n35PCParametroValor = new bool[] {false} ;
         P003J2_A32PCParametroID = new long[1] ;
         A34PCParametroAtributo = "" ;
         A33PCParametroTipo = "" ;
         A35PCParametroValor = "" ;
         pr_default = new DataStoreProvider(context, new prcobtenerparametro__default(),
            new Object[][] {
                new Object[] {
               P003J2_A34PCParametroAtributo, P003J2_n34PCParametroAtributo, P003J2_A33PCParametroTipo, P003J2_n33PCParametroTipo, P003J2_A35PCParametroValor, P003J2_n35PCParametroValor, P003J2_A32PCParametroID
               }
            }
         );
         context.Gx_err = 0;
      }

      private long A32PCParametroID ;
      private string scmdbuf ;
      private bool n34PCParametroAtributo ;
      private bool n33PCParametroTipo ;
      private bool n35PCParametroValor ;
      private string AV8PCParametroValor ;
      private string A35PCParametroValor ;
      private string AV9PCParametroTipo ;
      private string AV10PCParametroAtributo ;
      private string A34PCParametroAtributo ;
      private string A33PCParametroTipo ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P003J2_A34PCParametroAtributo ;
      private bool[] P003J2_n34PCParametroAtributo ;
      private string[] P003J2_A33PCParametroTipo ;
      private bool[] P003J2_n33PCParametroTipo ;
      private string[] P003J2_A35PCParametroValor ;
      private bool[] P003J2_n35PCParametroValor ;
      private long[] P003J2_A32PCParametroID ;
      private string aP2_PCParametroValor ;
   }

}
