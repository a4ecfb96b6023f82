/*
 * Builds the list of program entries (name, description and link) that the current user is
 * authorized to open. executePrivate loads each of five fixed entries into shared fields and then
 * calls S111. S111 checks authorization through isauth and adds the entry only when it is allowed.
 * The resulting collection is returned through the out parameter, in the same order as the entries
 * appear in the code.
 */
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.Utils;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
namespace GeneXus.Programs.wwpbaseobjects
{
   public class listwwpprograms : GXProcedure
   {
      /// <summary>
      /// The standalone constructor owns its context, so cleanup closes its connections.
      /// </summary>
      public listwwpprograms( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public listwwpprograms( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate because it creates the work objects.
      /// executePrivate replaces AV10ProgramNames with a new collection, so the value returned is
      /// the one it builds.
      /// </summary>
      public void execute( out GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName> aP0_ProgramNames )
      {
         this.AV10ProgramNames = new GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName>( context, "ProgramName", "FenralixAppU8") ;
         initialize();
         executePrivate();
         aP0_ProgramNames=this.AV10ProgramNames;
      }

      /// <summary>
      /// Same as execute, but the list is returned directly instead of through an out parameter.
      /// </summary>
      public GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName> executeUdp( )
      {
         execute( out aP0_ProgramNames);
         return AV10ProgramNames ;
      }

      /// <summary>
      /// The entries are built on the queued instance. aP0_ProgramNames receives this instance's
      /// AV10ProgramNames, not the list being filled on the background thread.
      /// </summary>
      public void executeSubmit( out GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName> aP0_ProgramNames )
      {
         listwwpprograms objlistwwpprograms;
         objlistwwpprograms = new listwwpprograms();
         objlistwwpprograms.AV10ProgramNames = new GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName>( context, "ProgramName", "FenralixAppU8") ;
         objlistwwpprograms.context.SetSubmitInitialConfig(context);
         objlistwwpprograms.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objlistwwpprograms);
         aP0_ProgramNames=this.AV10ProgramNames;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((listwwpprograms)stateInfo).executePrivate();
         }
         catch ( System.Exception ex )
         {
            GXUtil.SaveToEventLog("WebDes", ex);
            throw ex;
         }
      }

      void executePrivate( )
      {
         this.AV10ProgramNames = new GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName>( context, "ProgramName", "FenralixAppU8") ;
         // Loads the work-with context into AV9WWPContext before the entries are checked.
         new GeneXus.Programs.wwpbaseobjects.loadwwpcontext(context ).execute( out  AV9WWPContext) ;
         // S111 reads AV14name, AV15description and AV16link, so each entry's three values must be
         // set before its call.
         AV14name = "EmpresaFilialWW";
         AV15description = " Empresa Filial";
         AV16link = "empresafilialww.aspx";
         S111( ) ;
         // After each S111 call, a set returnInSub flag ends the run through cleanup, and the
         // remaining entries are skipped.
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         AV14name = "ContatosWW";
         AV15description = " Contatos";
         AV16link = "contatosww.aspx";
         S111( ) ;
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         AV14name = "AgendaCliWW";
         AV15description = " Agenda";
         AV16link = "agendacliww.aspx";
         S111( ) ;
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         AV14name = "WWPBaseObjects.SecRoleWW";
         AV15description = " Role";
         AV16link = "wwpbaseobjects.secroleww.aspx";
         S111( ) ;
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         AV14name = "PerdaWW";
         AV15description = " Registrar Perda";
         AV16link = "perdaww.aspx";
         S111( ) ;
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // Runs only when AV22IsTrue is set. It loads branch data for AV20EmpresaEmpresa through a
         // temporary collection, then directs the web response to perdaservice.aspx.
         if ( AV22IsTrue )
         {
            AV16link = "mp.xmltojsonweb.aspx";
            GXt_objcol_SdtEmpresaFilialSdt_EmpresaFilialSdtItem1 = AV18EmpresaFilialSdt;
            new GeneXus.Programs.empresafilialdp(context ).execute(  AV20EmpresaEmpresa, out  GXt_objcol_SdtEmpresaFilialSdt_EmpresaFilialSdtItem1) ;
            AV18EmpresaFilialSdt = GXt_objcol_SdtEmpresaFilialSdt_EmpresaFilialSdtItem1;
            CallWebObject("perdaservice.aspx");
            context.wjLocDisableFrm = 2;
         }
         cleanup();
      }

      /// <summary>
      /// AV8IsAuthorized is preset to true and then replaced by isauth's answer for the program
      /// name in AV14name.
      /// </summary>
      protected void S111( )
      {
         AV8IsAuthorized = true;
         new GeneXus.Programs.isauth(context).execute(  AV14name, out  AV8IsAuthorized) ;
         if ( AV8IsAuthorized )
         {
            // A new item is created for each entry so that items already in the list are not
            // changed.
            AV11ProgramName = new SdtProgramNames_ProgramName(context);
            AV11ProgramName.gxTpr_Name = AV14name;
            AV11ProgramName.gxTpr_Description = AV15description;
            AV11ProgramName.gxTpr_Link = AV16link;
            AV10ProgramNames.Add(AV11ProgramName, 0);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this instance opened them.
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
      /// Creates the collections and SDTs that executePrivate and S111 use, so it must run before
      /// either of them.
      /// </summary>
      public override void initialize( )
      {
         AV9WWPContext = new SdtWWPContext(context);
         AV14name = "";
         AV15description = "";
         AV16link = "";
         AV18EmpresaFilialSdt = new GeneXus.Utils.GXBaseCollection<GeneXus.Programs.SdtEmpresaFilialSdt_EmpresaFilialSdtItem>( context, "EmpresaFilialSdtItem", "FenralixAppU8");
         GXt_objcol_SdtEmpresaFilialSdt_EmpresaFilialSdtItem1 = new GeneXus.Utils.GXBaseCollection<GeneXus.Programs.SdtEmpresaFilialSdt_EmpresaFilialSdtItem>( context, "EmpresaFilialSdtItem", "FenralixAppU8");
         AV23sdtperda = new GeneXus.Programs.SdtsdtPerda(context);
         AV24Messages = new GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
         AV11ProgramName = new SdtProgramNames_ProgramName(context);
         context.Gx_err = 0;
      }

      private short AV20EmpresaEmpresa ;
      private bool returnInSub ;
      private bool AV22IsTrue ;
      private bool AV8IsAuthorized ;
      private string AV14name ;
      private string AV15description ;
      private string AV16link ;
      private GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName> aP0_ProgramNames ;
      private GeneXus.Utils.GXBaseCollection<SdtProgramNames_ProgramName> AV10ProgramNames ;
      private GeneXus.Utils.GXBaseCollection<GeneXus.Programs.SdtEmpresaFilialSdt_EmpresaFilialSdtItem> AV18EmpresaFilialSdt ;
      private GeneXus.Utils.GXBaseCollection<GeneXus.Programs.SdtEmpresaFilialSdt_EmpresaFilialSdtItem> GXt_objcol_SdtEmpresaFilialSdt_EmpresaFilialSdtItem1 ;
      private GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV24Messages ;
      private SdtWWPContext AV9WWPContext ;
      private SdtProgramNames_ProgramName AV11ProgramName ;
      private GeneXus.Programs.SdtsdtPerda AV23sdtperda ;
   }

}
