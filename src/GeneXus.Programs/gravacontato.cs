/*
 * Saves a contact record built from a customer structure through the Contatos business component,
 * committing on success and rolling back and reporting the component's messages on failure.
 * execute stores the contact code, customer and user code; initialize creates the data-store
 * provider and attaches S111 as its error handler; executePrivate loads the contact by code,
 * copies trimmed and shortened customer fields into it and saves it. When the contact code is
 * empty or blank, nothing is saved. The gravacontato__default helper supplies no cursors, since
 * database writes go through the business component.
 */
using System;


using GeneXus.Application;

using GeneXus.Data;

using GeneXus.Data.NTier;

using GeneXus.Data.NTier.ADO;

using System.Threading;

using GeneXus.Procedure;

using GeneXus.Utils;

namespace GeneXus.Programs

{
    public class gravacontato : GXProcedure
    {
        public gravacontato()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("WorkWithPlusTheme");
        }

        /// <summary>
        /// Used when called from another program: it shares the caller's context and its default
        /// data store, and IsMain false keeps cleanup from closing the caller's connections.
        /// </summary>
        public gravacontato( IGxContext context )
        {
            this.context = context;
            IsMain = false;
            dsDefault = context.GetDataStore("Default");
        }

        public void release( )
        {
        }

        /// <summary>
        /// Runs synchronously; a ReturnInErrorHandlerException raised during the run ends it
        /// through cleanup instead of reaching the caller.
        /// </summary>
        public void execute( string aP0_contatosCod ,
                             SdtsdtCliente aP1_sdtCliente ,
                             string aP2_UsuarioCod )
        {
            this.AV8contatosCod = aP0_contatosCod;
            this.AV9sdtCliente = aP1_sdtCliente;
            this.AV12UsuarioCod = aP2_UsuarioCod;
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
         /// Queues the save on a thread-pool thread with a new instance whose context is seeded
         /// from this one, so the call returns before the contact is written and failures only
         /// reach the event log.
         /// </summary>
         public void executeSubmit( string aP0_contatosCod ,
                                    SdtsdtCliente aP1_sdtCliente ,
                                    string aP2_UsuarioCod )
         {
            gravacontato objgravacontato;
            objgravacontato = new gravacontato();
            objgravacontato.AV8contatosCod = aP0_contatosCod;
            objgravacontato.AV9sdtCliente = aP1_sdtCliente;
            objgravacontato.AV12UsuarioCod = aP2_UsuarioCod;
            objgravacontato.context.SetSubmitInitialConfig(context);
            objgravacontato.initialize();
            ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgravacontato);
         }

         private void executePrivateCatch( object stateInfo )
         {
            try
            {
               ((gravacontato)(stateInfo)).executePrivate();
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("WebDes", e);
               throw;
            }
         }

         void executePrivate( )
         {
            new debug(context ).execute(  AV17Pgmname+"->"+AV9sdtCliente.ToJSonString(false, true)) ;
            // AV10ContatosVizinhanca is true only when the customer type compares equal to V, and
            // is stored on the contact further down.
            AV10ContatosVizinhanca = (StringUtil.StrCmp(AV9sdtCliente.gxTpr_Tipocli, "V")==0);
            new GeneXus.Core.genexus.common.SdtLog(context).info("codcli:"+AV9sdtCliente.gxTpr_Codcli, AV17Pgmname);
            AV13bccontatos = new SdtContatos(context);
            AV13bccontatos.InsertOrUpdate();
            // Load puts the stored contact for this code into the component, so any field not
            // assigned below keeps the value Load left there.
            AV13bccontatos.Load(AV8contatosCod);
            // A code that is empty or only spaces skips the whole save, though cleanup still runs.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8contatosCod)) )
            {
               AV13bccontatos.gxTpr_Contatoscod = AV8contatosCod;
               // Several fields are cut with 1-based Substring to a fixed length, for example the
               // store to its first 5 characters, the complement to 20 and the city to 60.
               AV13bccontatos.gxTpr_Contatosloja = StringUtil.Substring( StringUtil.Trim( AV9sdtCliente.gxTpr_Loja), 1, 5);
               AV13bccontatos.gxTpr_Contatosnome = StringUtil.Trim( AV9sdtCliente.gxTpr_Nome);
               // Each phone is its area code as given, untrimmed, followed by the trimmed number,
               // cut to 30 characters; the area codes on their own are trimmed and cut to 2.
               AV13bccontatos.gxTpr_Contatostelefone1 = StringUtil.Substring( AV9sdtCliente.gxTpr_Ddd1+StringUtil.Trim( AV9sdtCliente.gxTpr_Fone1), 1, 30);
               AV13bccontatos.gxTpr_Contatostelefone2 = StringUtil.Substring( AV9sdtCliente.gxTpr_Ddd2+StringUtil.Trim( AV9sdtCliente.gxTpr_Fone2), 1, 30);
               AV13bccontatos.gxTpr_Contatosddd1 = StringUtil.Substring( StringUtil.Trim( AV9sdtCliente.gxTpr_Ddd1), 1, 2);
               AV13bccontatos.gxTpr_Contatosddd2 = StringUtil.Substring( StringUtil.Trim( AV9sdtCliente.gxTpr_Ddd2), 1, 2);
               // A blank customer location leaves the contact's location as loaded instead of
               // clearing it.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9sdtCliente.gxTpr_Localizacao)) )
               {
                  AV13bccontatos.gxTpr_Contatoslocalizacao = StringUtil.Trim( AV9sdtCliente.gxTpr_Localizacao);
               }
               AV13bccontatos.gxTpr_Contatosendereco = StringUtil.Trim( AV9sdtCliente.gxTpr_Endereco);
               AV13bccontatos.gxTpr_Contatosendnum = StringUtil.Trim( AV9sdtCliente.gxTpr_Numero);
               AV13bccontatos.gxTpr_Contatoscomplemento = StringUtil.Substring( StringUtil.Trim( AV9sdtCliente.gxTpr_Complemento), 1, 20);
               AV13bccontatos.gxTpr_Contatoscpfcnpj = StringUtil.Trim( AV9sdtCliente.gxTpr_Cgccpf);
               // Splits the postal code into its first five characters and the next three joined
               // by a dash, so 12345678 becomes 12345-678.
               AV13bccontatos.gxTpr_Contatoscep = StringUtil.Format( "%1-%2", StringUtil.Substring( AV9sdtCliente.gxTpr_Cep, 1, 5), StringUtil.Substring( AV9sdtCliente.gxTpr_Cep, 6, 3), "", "", "", "", "", "", "");
               AV13bccontatos.gxTpr_Contatoscidade = StringUtil.Substring( StringUtil.Trim( AV9sdtCliente.gxTpr_Cidade), 1, 60);
               AV13bccontatos.gxTpr_Contatosuf = StringUtil.Trim( AV9sdtCliente.gxTpr_Uf);
               AV13bccontatos.gxTpr_Contatostipocli = AV9sdtCliente.gxTpr_Tipocli;
               AV13bccontatos.gxTpr_Contatosdistancia = StringUtil.Trim( AV9sdtCliente.gxTpr_Distancia);
               // Takes AV11contatosCodCliPri, which initialize sets to an empty string and which
               // nothing in this run reassigns.
               AV13bccontatos.gxTpr_Contatoscodclipri = AV11contatosCodCliPri;
               AV13bccontatos.gxTpr_Contatosemail = StringUtil.Trim( AV9sdtCliente.gxTpr_Email);
               AV13bccontatos.gxTpr_Contatosvizinhanca = AV10ContatosVizinhanca;
               AV13bccontatos.gxTpr_Contatoscodusu = AV12UsuarioCod;
               // Every save sets status 1, the calling user's code and the current date and time
               // as the last update.
               AV13bccontatos.gxTpr_Contatosstatus = 1;
               AV13bccontatos.gxTpr_Contatosdtaultatu = DateTimeUtil.Now( context);
               AV13bccontatos.Save();
               // Commit and rollback both go through pr_default on the default data store, so the
               // save becomes permanent only when the component reports success; on failure its
               // messages go to errosbc before the rollback.
               if ( AV13bccontatos.Success() )
               {
                  context.CommitDataStores("gravacontato",pr_default);
               }
               else
               {
                  AV14messages = AV13bccontatos.GetMessages();
                  new errosbc(context ).execute(  AV14messages) ;
                  context.RollbackDataStores("gravacontato",pr_default);
               }
            }
            cleanup();
         }

         /// <summary>
         /// Error handler attached to pr_default in initialize: it adds the database error text
         /// from Gx_dbt to the message list and passes it to SdtLog twice, the second time prefixed
         /// with erro gravando.
         /// </summary>
         protected void S111( )
         {
            base.GX_msglist.addItem(context.Gx_dbt);
            new GeneXus.Core.genexus.common.SdtLog(context).info(AV17Pgmname, context.Gx_dbt);
            new GeneXus.Core.genexus.common.SdtLog(context).write("erro gravando:"+context.Gx_dbt);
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
            AV17Pgmname = "";
            AV13bccontatos = new SdtContatos(context);
            AV11contatosCodCliPri = "";
            AV14messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
            // The provider is built on the empty gravacontato__default helper, so here it serves
            // only to commit, roll back and route database errors to S111.
            pr_default = new DataStoreProvider(context, new GeneXus.Programs.gravacontato__default(),
               new Object[][] {
               }
            );
            pr_default.setErrorHandler(new GxErrorHandler( new ErrorHandler( S111), context.ErrorHandlerInfo));
            AV17Pgmname = "GravaContato";
            /* GeneXus formulas. */
            AV17Pgmname = "GravaContato";
            context.Gx_err = 0;
         }

         private string AV8contatosCod ;
         private string AV12UsuarioCod ;
         private string AV17Pgmname ;
         private string AV11contatosCodCliPri ;
         private bool AV10ContatosVizinhanca ;
         private IGxDataStore dsDefault ;
         private IDataStoreProvider pr_default ;
         private GxErrorHandler ErrorHandler ;
         private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV14messages ;
         private SdtsdtCliente AV9sdtCliente ;
         private SdtContatos AV13bccontatos ;
    }

    /// <summary>
    /// Data-store helper with no cursors: getCursors returns an empty array and the result and
    /// parameter callbacks do nothing.
    /// </summary>
    public class gravacontato__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
    {
        private static CursorDef[] def;

        public ICursor[] getCursors( )
        {
            cursorDefinitions();
            return new Cursor[0] ;
        }

        private void cursorDefinitions( )
        {
            // The static definition array is built on the first call and then shared by every
            // instance.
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
    }
}
