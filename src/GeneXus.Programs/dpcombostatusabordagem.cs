/*
 * Builds the list of status options for an approach combo box, choosing the entries by the company
 * configuration value read from the dpconfig procedure. executePrivate fetches the configuration,
 * then runs a fixed series of conditional blocks in order. Each block adds one code and
 * description item to the root collection. Code "999" ("Venda Perdida") is added at the end in
 * every case. The same code can carry a different description depending on the configuration, so a
 * code alone does not identify a status across configurations.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public class dpcombostatusabordagem : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; IsMain true lets cleanup close the connections it
      /// opened.
      /// </summary>
      public dpcombostatusabordagem( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain false keeps the caller's connections open after
      /// cleanup.
      /// </summary>
      public dpcombostatusabordagem( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection is created empty before initialize so executePrivate can add to it, and
      /// callers receive it through the out parameter.
      /// </summary>
      public void execute( out GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol )
      {
         this.Gxm2rootcol = new GXBaseCollection<SdtsdtCombo_sdtComboItem>( context, "sdtComboItem", "PelneTra") ;
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Returns the same collection that execute fills; the out value is stored in the
      /// aP0_Gxm2rootcol field.
      /// </summary>
      public GXBaseCollection<SdtsdtCombo_sdtComboItem> executeUdp( )
      {
         execute(out aP0_Gxm2rootcol);
         return Gxm2rootcol ;
      }

      /// <summary>
      /// Builds the list on a thread-pool thread in a separate instance, and this call does not
      /// wait for that work.
      /// </summary>
      public void executeSubmit( out GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol )
      {
         dpcombostatusabordagem objdpcombostatusabordagem;
         objdpcombostatusabordagem = new dpcombostatusabordagem();
         objdpcombostatusabordagem.Gxm2rootcol = new GXBaseCollection<SdtsdtCombo_sdtComboItem>( context, "sdtComboItem", "PelneTra") ;
         objdpcombostatusabordagem.context.SetSubmitInitialConfig(context);
         objdpcombostatusabordagem.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objdpcombostatusabordagem);
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Logs any exception to the event log under "WebDes" and rethrows it on the pool thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((dpcombostatusabordagem)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "WebDes", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // The configuration is read through a temporary variable because it is passed as an out
         // argument, then copied back into AV6sdtconfig. It is read on every execution, so a
         // configuration change shows up the next time the list is built.
         GXt_SdtsdtConfig1 = AV6sdtconfig;
         new GeneXus.Programs.dpconfig(context ).execute( out  GXt_SdtsdtConfig1) ;
         AV6sdtconfig = GXt_SdtsdtConfig1;
         AV5ConfigEmpresa = AV6sdtconfig.gxTpr_Configempresa;
         // Configuration values 1, 2 and 3 each select a different list, and any other value
         // yields only the final 999 entry. Value 2, for example, gives 010, 050, 100, 150 and
         // 999, which is five items.
         if ( ( AV5ConfigEmpresa == 3 ) || ( AV5ConfigEmpresa == 2 ) )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "010";
            Gxm1sdtcombo.gxTpr_Descricao = "Visita Periódica";
         }
         if ( AV5ConfigEmpresa == 2 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "050";
            Gxm1sdtcombo.gxTpr_Descricao = "Negociação/Proposta";
         }
         if ( AV5ConfigEmpresa == 2 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "100";
            Gxm1sdtcombo.gxTpr_Descricao = "Fechamento do Pedido";
         }
         if ( AV5ConfigEmpresa == 2 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "150";
            Gxm1sdtcombo.gxTpr_Descricao = "Pós-venda/Assinatura Contrato";
         }
         // Value 1 gives the longest list: 000, 005, 010, 030, 050, 070, 090, 100, 150, 200 and
         // 999, eleven items. Its 010 reads "Visita Produtiva", where values 2 and 3 use "Visita
         // Periódica".
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "000";
            Gxm1sdtcombo.gxTpr_Descricao = "Visita Agendada";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "005";
            Gxm1sdtcombo.gxTpr_Descricao = "Visita Improdutiva";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "010";
            Gxm1sdtcombo.gxTpr_Descricao = "Visita Produtiva";
         }
         // Blocks shared by values 1 and 3 sit between the value-1-only blocks, so moving a block
         // changes where its item appears in the combo.
         if ( ( AV5ConfigEmpresa == 1 ) || ( AV5ConfigEmpresa == 3 ) )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "030";
            Gxm1sdtcombo.gxTpr_Descricao = "Oportunidade";
         }
         if ( ( AV5ConfigEmpresa == 1 ) || ( AV5ConfigEmpresa == 3 ) )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "050";
            Gxm1sdtcombo.gxTpr_Descricao = "Proposta";
         }
         if ( ( AV5ConfigEmpresa == 1 ) || ( AV5ConfigEmpresa == 3 ) )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "070";
            Gxm1sdtcombo.gxTpr_Descricao = "Negociação";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "090";
            Gxm1sdtcombo.gxTpr_Descricao = "Pedido";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "100";
            Gxm1sdtcombo.gxTpr_Descricao = "Crédito / Faturamento";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "150";
            Gxm1sdtcombo.gxTpr_Descricao = "Assinatura de Contrato";
         }
         if ( AV5ConfigEmpresa == 1 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "200";
            Gxm1sdtcombo.gxTpr_Descricao = "Entrega Veículo";
         }
         // Value 3 ends with 100 and 150 after the shared 030, 050 and 070, giving 010, 030, 050,
         // 070, 100, 150 and 999. Code 100 here means "Fechamento / Assinatura Contrato", unlike
         // "Fechamento do Pedido" for value 2 and "Crédito / Faturamento" for value 1.
         if ( AV5ConfigEmpresa == 3 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "100";
            Gxm1sdtcombo.gxTpr_Descricao = "Fechamento / Assinatura Contrato";
         }
         if ( AV5ConfigEmpresa == 3 )
         {
            Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
            Gxm2rootcol.Add(Gxm1sdtcombo, 0);
            Gxm1sdtcombo.gxTpr_Codigo = "150";
            Gxm1sdtcombo.gxTpr_Descricao = "Pós-venda / Entrega Documentação";
         }
         // Added for every configuration value, and always last because no block follows it.
         Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
         Gxm2rootcol.Add(Gxm1sdtcombo, 0);
         Gxm1sdtcombo.gxTpr_Codigo = "999";
         Gxm1sdtcombo.gxTpr_Descricao = "Venda Perdida";
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance created its own context, then exits the
      /// procedure.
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
      /// Creates fresh configuration holders and a placeholder item. Every block in executePrivate
      /// makes a new item before adding it, so each list entry is a distinct object.
      /// </summary>
      public override void initialize( )
      {
         AV6sdtconfig = new SdtsdtConfig(context);
         GXt_SdtsdtConfig1 = new SdtsdtConfig(context);
         Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Company configuration value that selects which status entries are built.
      /// </summary>
      private short AV5ConfigEmpresa ;
      private GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol ;
      private GXBaseCollection<SdtsdtCombo_sdtComboItem> Gxm2rootcol ;
      private SdtsdtConfig AV6sdtconfig ;
      private SdtsdtConfig GXt_SdtsdtConfig1 ;
      private SdtsdtCombo_sdtComboItem Gxm1sdtcombo ;
   }

}
