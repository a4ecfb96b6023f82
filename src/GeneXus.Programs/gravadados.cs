/*
 * Synchronizes user data received from a web service into the local database. For each user record
 * it can fill in and save the login session. It then walks that user's agenda, client, neighbour
 * and last-contact lists and registers contacts through helper procedures. It writes last-contact
 * rows and agenda rows, and updates the contact's date, through numbered cursors of one data-store
 * provider. The public entry points copy their arguments into fields, call initialize, and then
 * run executePrivate. That method ends by calling cleanup, which commits and releases the context.
 * The subroutines S111 and S121 exchange data with the loop only through shared fields.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Core.genexus.common.ui;
namespace GeneXus.Programs {
   public class gravadados : GXProcedure
   {
      /// <summary>
      /// Standalone construction: it creates its own context and loads the data stores. IsMain is
      /// true, so cleanup also closes the database connections.
      /// </summary>
      public gravadados( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Nested construction: it reuses the caller's context and its connections. IsMain is false,
      /// so cleanup commits but leaves the connections open for the caller.
      /// </summary>
      public gravadados( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Password, session and messages are by ref: execute copies them into fields and copies the
      /// possibly changed fields back on both exit paths. initialize must run before executePrivate
      /// because it builds the data-store provider and resets every working field.
      /// </summary>
      public void execute( string aP0_User ,
                           ref string aP1_Password ,
                           SdtWSDLMZ001STUSRS aP2_WSDLMZ001STUSRS ,
                           ref SdtsdtSessao aP3_sdtSessao ,
                           ref GXBaseCollection<SdtMessages_Message> aP4_Messages )
      {
         this.AV31User = aP0_User;
         this.AV26Password = aP1_Password;
         this.AV13WSDLMZ001STUSRS = aP2_WSDLMZ001STUSRS;
         this.AV32sdtSessao = aP3_sdtSessao;
         this.AV25Messages = aP4_Messages;
         initialize();
         try
         {
            executePrivate();
         }
         catch ( GeneXus.Data.ReturnInErrorHandlerException )
         {
            cleanup();
            aP1_Password=this.AV26Password;
            aP3_sdtSessao=this.AV32sdtSessao;
            aP4_Messages=this.AV25Messages;
            return  ;
         }
         aP1_Password=this.AV26Password;
         aP3_sdtSessao=this.AV32sdtSessao;
         aP4_Messages=this.AV25Messages;
      }

      /// <summary>
      /// Creates a fresh message collection and stores it in the aP4_Messages field, then passes
      /// that field by ref. It returns AV25Messages, which execute set to that same collection;
      /// executePrivate clears it at the start of the run.
      /// </summary>
      public GXBaseCollection<SdtMessages_Message> executeUdp( string aP0_User ,
                                                               ref string aP1_Password ,
                                                               SdtWSDLMZ001STUSRS aP2_WSDLMZ001STUSRS ,
                                                               ref SdtsdtSessao aP3_sdtSessao )
      {
         aP4_Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         execute(aP0_User, ref aP1_Password, aP2_WSDLMZ001STUSRS, ref aP3_sdtSessao, ref aP4_Messages);
         return AV25Messages ;
      }

      /// <summary>
      /// Runs the synchronization on a thread-pool thread using a separate instance that has its
      /// own context. SetSubmitInitialConfig copies the caller's configuration into that context,
      /// and the method returns as soon as the work item is queued, without waiting for it.
      /// </summary>
      public void executeSubmit( string aP0_User ,
                                 ref string aP1_Password ,
                                 SdtWSDLMZ001STUSRS aP2_WSDLMZ001STUSRS ,
                                 ref SdtsdtSessao aP3_sdtSessao ,
                                 ref GXBaseCollection<SdtMessages_Message> aP4_Messages )
      {
         gravadados objgravadados;
         objgravadados = new gravadados();
         objgravadados.AV31User = aP0_User;
         objgravadados.AV26Password = aP1_Password;
         objgravadados.AV13WSDLMZ001STUSRS = aP2_WSDLMZ001STUSRS;
         objgravadados.AV32sdtSessao = aP3_sdtSessao;
         objgravadados.AV25Messages = aP4_Messages;
         objgravadados.context.SetSubmitInitialConfig(context);
         objgravadados.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgravadados);
         aP1_Password=this.AV26Password;
         aP3_sdtSessao=this.AV32sdtSessao;
         aP4_Messages=this.AV25Messages;
      }

      /// <summary>
      /// Thread-pool entry point: stateInfo is the instance prepared by executeSubmit. Any
      /// exception is written to the event log under the "WebDes" source and then rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gravadados)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "WebDes", e);
            throw;
         }
      }

      /// <summary>
      /// The configuration is loaded once per run, from the session's company/branch code as it is
      /// on entry. Every session field set later from that configuration uses this single lookup,
      /// even after the session is overwritten inside the loop.
      /// </summary>
      void executePrivate( )
      {
         new debug(context ).execute( AV52Pgmname+" ==>cret:"+AV13WSDLMZ001STUSRS.gxTpr_Cret) ;
         GXt_SdtsdtConfig1 = AV27sdtconfig;
         new dpconfigweb(context ).execute(  AV32sdtSessao.gxTpr_Empresafilialcod, out  GXt_SdtsdtConfig1) ;
         AV27sdtconfig = GXt_SdtsdtConfig1;
         AV25Messages.Clear();
         new SdtProgress(context ).gxTpr_Description = "Sincronizando Usuário.";
         AV19contador = 0;
         AV30totalItens = (short)(AV13WSDLMZ001STUSRS.gxTpr_Aregs.Count);
         AV53GXV1 = 1;
         // Collections here are read with one-based indexes, so every loop counter starts at 1 and
         // runs while it is at most Count. An empty Aregs list skips straight to the final session
         // save and cleanup.
         while ( AV53GXV1 <= AV13WSDLMZ001STUSRS.gxTpr_Aregs.Count )
         {
            AV14WSDLMZ001STUSRSAgregs = ((SdtWSDLMZ001STUSR)AV13WSDLMZ001STUSRS.gxTpr_Aregs.Item(AV53GXV1));
            // This block sets Loginok itself, so a later user in the same run reaches it only if
            // the flag has been cleared again. The session therefore takes its identity from the
            // user being processed when the flag is false.
            if ( ! AV32sdtSessao.gxTpr_Loginok )
            {
               AV32sdtSessao.gxTpr_Usuario = AV14WSDLMZ001STUSRSAgregs.gxTpr_Usuario;
               AV32sdtSessao.gxTpr_User = AV14WSDLMZ001STUSRSAgregs.gxTpr_Usuario;
               AV22ContatosCodusu = StringUtil.LTrim( StringUtil.RTrim( AV14WSDLMZ001STUSRSAgregs.gxTpr_Codigo));
               AV32sdtSessao.gxTpr_Usuariocod = AV14WSDLMZ001STUSRSAgregs.gxTpr_Codigo;
               AV32sdtSessao.gxTpr_Userid = AV14WSDLMZ001STUSRSAgregs.gxTpr_Userid;
               AV32sdtSessao.gxTpr_Configempresa = AV27sdtconfig.gxTpr_Configempresa;
               AV32sdtSessao.gxTpr_Configport = AV27sdtconfig.gxTpr_Configport;
               // The session stores the password as it was passed into execute, not a value taken
               // from the web-service record.
               AV32sdtSessao.gxTpr_Password = AV26Password;
               AV32sdtSessao.gxTpr_Loginok = true;
               AV32sdtSessao.gxTpr_Programa = AV52Pgmname;
               AV32sdtSessao.gxTpr_Sdtsessaodata = DateTimeUtil.Now( context);
               // Uses the first two characters of the domain description of the configured company
               // value.
               AV32sdtSessao.gxTpr_Siglaemp = StringUtil.Substring( gxdomainempresa.getDescription(context,AV27sdtconfig.gxTpr_Configempresa), 1, 2);
               AV32sdtSessao.gxTpr_Empresafilialcod = AV27sdtconfig.gxTpr_Empresafilialcod;
               // Takes the text before the first space as the first name. For "ANA MARIA",
               // StringSearch returns 4, pos becomes 3 and Substring(1, 3) gives "ANA". With no
               // space, pos is 0 and the whole user name is used.
               AV37pos = (short)(StringUtil.StringSearch( AV32sdtSessao.gxTpr_Usuario, " ", 1));
               if ( AV37pos > 0 )
               {
                  AV37pos = (short)(AV37pos-1);
                  AV32sdtSessao.gxTpr_Prinome = StringUtil.Substring( AV32sdtSessao.gxTpr_Usuario, 1, AV37pos);
               }
               else
               {
                  AV32sdtSessao.gxTpr_Prinome = AV32sdtSessao.gxTpr_Usuario;
               }
               new setsessaoweb(context ).execute(  AV32sdtSessao) ;
            }
            new debug(context ).execute( AV52Pgmname+"===>chamando AbordagemGrava========") ;
            GXt_objcol_SdtMessages_Message2 = AV16Messages2;
            // The messages returned by abordagemgrava go into AV16Messages2 through the temporary,
            // not into the AV25Messages collection returned to the caller. abordagemgrava also
            // receives the session by ref, so it may change it.
            new abordagemgrava(context ).execute(  ref  AV32sdtSessao,  true, out  GXt_objcol_SdtMessages_Message2) ;
            AV16Messages2 = GXt_objcol_SdtMessages_Message2;
            new SdtProgress(context ).gxTpr_Description = "Limpando dados.";
            // Runs once for each user record, after abordagemgrava and before any agenda rows of
            // that user are written.
            new prapagaagendas(context ).execute(  );
            new SdtProgress(context ).gxTpr_Description = "Sincronizando Usuário.";
            AV19contador = (short)(AV19contador+1);
            new SdtProgress(context ).gxTpr_Title = "Sincronizando...";
            new SdtProgress(context ).gxTpr_Description = "Sincronizando Agenda.";
            AV29totalAgenda = (short)(AV14WSDLMZ001STUSRSAgregs.gxTpr_Aagenda.Count);
            AV19contador = 0;
            AV54GXV2 = 1;
            // Nesting is: agenda entries → client groups (Aageclientes) → clients (Aclientes).
            // Each client then has its last-contact list (Aultcon) and its neighbour list
            // (Acliviz).
            while ( AV54GXV2 <= AV14WSDLMZ001STUSRSAgregs.gxTpr_Aagenda.Count )
            {
               AV9itemAgenda = ((SdtWSDLMZ001STAGE)AV14WSDLMZ001STUSRSAgregs.gxTpr_Aagenda.Item(AV54GXV2));
               AV20contadorAgenda = 0;
               AV55GXV3 = 1;
               while ( AV55GXV3 <= AV9itemAgenda.gxTpr_Aageclientes.Count )
               {
                  AV8clientes = ((SdtWSDLMZ001STAGECLI)AV9itemAgenda.gxTpr_Aageclientes.Item(AV55GXV3));
                  AV20contadorAgenda = (short)(AV20contadorAgenda+1);
                  new debug(context ).execute( "\tAAGECLIENTES Cliente:"+AV8clientes.gxTpr_Codcli+" Data: "+AV8clientes.gxTpr_Datacontato) ;
                  new debug(context ).execute( "\tCMessage:"+AV8clientes.gxTpr_Cmessage) ;
                  AV56GXV4 = 1;
                  while ( AV56GXV4 <= AV8clientes.gxTpr_Aclientes.Count )
                  {
                     AV10itemCliente = ((SdtWSDLMZ001STCLI)AV8clientes.gxTpr_Aclientes.Item(AV56GXV4));
                     new debug(context ).execute( "\tCliente:"+AV10itemCliente.gxTpr_Nome) ;
                     new debug(context ).execute( StringUtil.Format( "=====>Cliente:%1 - cod: %2", AV10itemCliente.gxTpr_Nome, AV10itemCliente.gxTpr_Codcli, "", "", "", "", "", "", "")) ;
                     // AV33sdtCliente is reused for every client and neighbour. Every property
                     // read by S111 is overwritten here, with Codcliviz and Distancia blanked, so
                     // no value is carried over from the previous neighbour.
                     AV33sdtCliente.gxTpr_Codcli = AV10itemCliente.gxTpr_Codcli;
                     AV33sdtCliente.gxTpr_Cep = AV10itemCliente.gxTpr_Cep;
                     AV33sdtCliente.gxTpr_Cgccpf = AV10itemCliente.gxTpr_Cgccpf;
                     AV33sdtCliente.gxTpr_Cidade = AV10itemCliente.gxTpr_Cidade;
                     AV33sdtCliente.gxTpr_Codcliviz = "";
                     AV33sdtCliente.gxTpr_Complemento = AV10itemCliente.gxTpr_Complemento;
                     AV33sdtCliente.gxTpr_Ddd1 = AV10itemCliente.gxTpr_Ddd1;
                     AV33sdtCliente.gxTpr_Ddd2 = AV10itemCliente.gxTpr_Ddd2;
                     AV33sdtCliente.gxTpr_Distancia = "";
                     AV33sdtCliente.gxTpr_Email = AV10itemCliente.gxTpr_Email;
                     AV33sdtCliente.gxTpr_Endereco = AV10itemCliente.gxTpr_Endereco;
                     AV33sdtCliente.gxTpr_Fone1 = AV10itemCliente.gxTpr_Fone1;
                     AV33sdtCliente.gxTpr_Fone2 = AV10itemCliente.gxTpr_Fone2;
                     AV33sdtCliente.gxTpr_Localizacao = AV10itemCliente.gxTpr_Localizacao;
                     AV33sdtCliente.gxTpr_Loja = AV10itemCliente.gxTpr_Loja;
                     AV33sdtCliente.gxTpr_Nome = AV10itemCliente.gxTpr_Nome;
                     AV33sdtCliente.gxTpr_Numero = AV10itemCliente.gxTpr_Numero;
                     AV33sdtCliente.gxTpr_Pessoa = AV10itemCliente.gxTpr_Pessoa;
                     AV33sdtCliente.gxTpr_Tipocli = AV10itemCliente.gxTpr_Tipocli;
                     AV33sdtCliente.gxTpr_Uf = AV10itemCliente.gxTpr_Uf;
                     // Marks the buffer as a main client: S111 tests this field to decide whether
                     // the contact is a neighbour.
                     AV34tipoCliente = "C";
                     /* Execute user subroutine: S111 */
                     S111 ();
                     // A subroutine that sets returnInSub stops the whole run. cleanup still
                     // commits what was written so far.
                     if ( returnInSub )
                     {
                        this.cleanup();
                        return;
                     }
                     AV28TotalAbordagem = (short)(AV10itemCliente.gxTpr_Aultcon.Count);
                     AV18ContAbordagem = 0;
                     AV57GXV5 = 1;
                     while ( AV57GXV5 <= AV10itemCliente.gxTpr_Aultcon.Count )
                     {
                        AV11UltCom = ((SdtWSDLMZ001STUCON)AV10itemCliente.gxTpr_Aultcon.Item(AV57GXV5));
                        new debug(context ).execute( ((GxUserType)AV11UltCom).ToJSonString(false, true)) ;
                        new SdtProgress(context ).gxTpr_Description = "Sincronizando abordagens.";
                        // S121 reads AV17auxString and writes the parsed date into AV24Data. This
                        // pair of fields is the only channel between the loop and that subroutine.
                        AV17auxString = AV11UltCom.gxTpr_Datacontato;
                        /* Execute user subroutine: S121 */
                        S121 ();
                        if ( returnInSub )
                        {
                           this.cleanup();
                           return;
                        }
                        // A date that converts to DateTime.MinValue means no usable contact date,
                        // so this last-contact record is skipped entirely.
                        if ( DateTime.MinValue != AV24Data )
                        {
                           AV58GXLvl100 = 0;
                           context.Gx_ope = "Update";
                           context.Gx_etb = "ULTCON";
                           // Tries cursor 0 first with the record's values and the converted date.
                           // If the call ends with status 101, the flag stays 0 and a new row is
                           // inserted instead. Any other status counts as the row already being
                           // handled.
                           pr_default.execute(0, new Object[] {AV11UltCom.gxTpr_Cret, AV11UltCom.gxTpr_Loja, AV11UltCom.gxTpr_Pessoacontato, AV11UltCom.gxTpr_Abordagem, AV11UltCom.gxTpr_Codcli, AV24Data});
                           if ( (pr_default.getStatus(0) != 101) )
                           {
                              AV58GXLvl100 = 1;
                           }
                           pr_default.close(0);
                           // Marks the table as changed in the smart cache after each write, so
                           // cached reads of ULTCON are refreshed.
                           dsDefault.SmartCacheProvider.SetUpdated("ULTCON");
                           if ( AV58GXLvl100 == 0 )
                           {
                              A39ULTCONDATA = AV24Data;
                              A4ContatosCod = AV11UltCom.gxTpr_Codcli;
                              A40ULTCONAbordagem = AV11UltCom.gxTpr_Abordagem;
                              A41ULTCONPessoa = AV11UltCom.gxTpr_Pessoacontato;
                              A42ULTCONLoja = AV11UltCom.gxTpr_Loja;
                              A43ULTCONCret = AV11UltCom.gxTpr_Cret;
                              context.Gx_ope = "Insert";
                              context.Gx_etb = "ULTCON";
                              // ULTCON writes are not committed inside this loop. They are
                              // committed by a later CommitDataStores call on the same provider,
                              // at the latest in cleanup.
                              pr_default.execute(1, new Object[] {A4ContatosCod, A39ULTCONDATA, A40ULTCONAbordagem, A41ULTCONPessoa, A42ULTCONLoja, A43ULTCONCret});
                              pr_default.close(1);
                              context.Gx_ope = "Fetch";
                              context.Gx_etb = "";
                              /* Using cursor P000K4 */
                              pr_default.execute(2);
                              A12ULTCONId = P000K4_A12ULTCONId[0];
                              n12ULTCONId = P000K4_n12ULTCONId[0];
                              pr_default.close(2);
                              dsDefault.SmartCacheProvider.SetUpdated("ULTCON");
                              // Status 1 from the insert cursor sets Gx_err to 1 and loads the
                              // "GXM_noupdate" message. Otherwise the error state is reset, so
                              // Gx_err reflects only the last insert.
                              if ( (pr_default.getStatus(1) == 1) )
                              {
                                 context.Gx_err = 1;
                                 Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                              }
                              else
                              {
                                 context.Gx_err = 0;
                                 Gx_emsg = "";
                              }
                           }
                        }
                        AV57GXV5 = (int)(AV57GXV5+1);
                     }
                     AV35codCli = AV10itemCliente.gxTpr_Codcli;
                     AV59GXV6 = 1;
                     while ( AV59GXV6 <= AV10itemCliente.gxTpr_Acliviz.Count )
                     {
                        AV12Vizinhanca = ((SdtWSDLMZ001STCLIVIZ)AV10itemCliente.gxTpr_Acliviz.Item(AV59GXV6));
                        // The debug text prints the agenda entry's contact date, not the
                        // neighbour's data.
                        new debug(context ).execute( "\tVizinhança:"+AV9itemAgenda.gxTpr_Datacontato) ;
                        // Marks the buffer as a neighbour, so S111 passes true to
                        // prretornacodigos. The type stays "V" until the next client sets "C"
                        // again.
                        AV34tipoCliente = "V";
                        AV33sdtCliente.gxTpr_Codcli = AV12Vizinhanca.gxTpr_Codcli;
                        AV33sdtCliente.gxTpr_Cep = AV12Vizinhanca.gxTpr_Cep;
                        AV33sdtCliente.gxTpr_Cgccpf = AV12Vizinhanca.gxTpr_Cgccpf;
                        AV33sdtCliente.gxTpr_Cidade = AV12Vizinhanca.gxTpr_Cidade;
                        AV33sdtCliente.gxTpr_Codcliviz = AV12Vizinhanca.gxTpr_Codcliviz;
                        AV33sdtCliente.gxTpr_Complemento = AV12Vizinhanca.gxTpr_Complemento;
                        AV33sdtCliente.gxTpr_Ddd1 = AV12Vizinhanca.gxTpr_Ddd1;
                        AV33sdtCliente.gxTpr_Ddd2 = AV12Vizinhanca.gxTpr_Ddd2;
                        AV33sdtCliente.gxTpr_Distancia = AV12Vizinhanca.gxTpr_Distancia;
                        AV33sdtCliente.gxTpr_Email = AV12Vizinhanca.gxTpr_Email;
                        AV33sdtCliente.gxTpr_Endereco = AV12Vizinhanca.gxTpr_Endereco;
                        AV33sdtCliente.gxTpr_Fone1 = AV12Vizinhanca.gxTpr_Fone1;
                        AV33sdtCliente.gxTpr_Fone2 = AV12Vizinhanca.gxTpr_Fone2;
                        AV33sdtCliente.gxTpr_Localizacao = AV12Vizinhanca.gxTpr_Localizacao;
                        AV33sdtCliente.gxTpr_Loja = AV12Vizinhanca.gxTpr_Loja;
                        AV33sdtCliente.gxTpr_Nome = AV12Vizinhanca.gxTpr_Nome;
                        AV33sdtCliente.gxTpr_Numero = AV12Vizinhanca.gxTpr_Numero;
                        AV33sdtCliente.gxTpr_Pessoa = AV12Vizinhanca.gxTpr_Pessoa;
                        AV33sdtCliente.gxTpr_Tipocli = AV12Vizinhanca.gxTpr_Tipocli;
                        AV33sdtCliente.gxTpr_Uf = AV12Vizinhanca.gxTpr_Uf;
                        /* Execute user subroutine: S111 */
                        S111 ();
                        if ( returnInSub )
                        {
                           this.cleanup();
                           return;
                        }
                        AV59GXV6 = (int)(AV59GXV6+1);
                     }
                     // This date comes from the client group (AV8clientes), not from the
                     // individual client. Because the step sits inside the Aclientes loop, the
                     // same agenda row is written once for each client in the group.
                     AV17auxString = AV8clientes.gxTpr_Datacontato;
                     /* Execute user subroutine: S121 */
                     S121 ();
                     if ( returnInSub )
                     {
                        this.cleanup();
                        return;
                     }
                     new debug(context ).execute( "Gravando Agenda:"+AV8clientes.gxTpr_Codcli) ;
                     if ( DateTime.MinValue != AV24Data )
                     {
                        AV60GXLvl153 = 0;
                        context.Gx_ope = "Fetch";
                        context.Gx_etb = "ContAgenda";
                        /* Using cursor P000K5 */
                        pr_default.execute(3, new Object[] {AV8clientes.gxTpr_Codcli, AV24Data});
                        if ( context.Gx_err != 0 )
                        {
                           AV60GXLvl153 = 1;
                        }
                        // Only the first row returned is used; the break leaves after one update.
                        // Objective, store and last-update time are taken from the group, and the
                        // change is committed at once.
                        while ( (pr_default.getStatus(3) != 101) )
                        {
                           GXT0K4 = 0;
                           A7AgendaData = P000K5_A7AgendaData[0];
                           A4ContatosCod = P000K5_A4ContatosCod[0];
                           A36AgendaObjetivo = P000K5_A36AgendaObjetivo[0];
                           A37AgendaLoja = P000K5_A37AgendaLoja[0];
                           A38AgendaDtaUltAtu = P000K5_A38AgendaDtaUltAtu[0];
                           AV60GXLvl153 = 1;
                           A36AgendaObjetivo = AV8clientes.gxTpr_Objetivovisita;
                           A37AgendaLoja = AV8clientes.gxTpr_Loja;
                           A38AgendaDtaUltAtu = DateTimeUtil.Now( context);
                           GXT0K4 = 1;
                           context.Gx_ope = "Update";
                           context.Gx_etb = "ContAgenda";
                           pr_default.execute(4, new Object[] {A36AgendaObjetivo, A37AgendaLoja, A38AgendaDtaUltAtu, A4ContatosCod, A7AgendaData});
                           pr_default.close(4);
                           dsDefault.SmartCacheProvider.SetUpdated("ContAgenda");
                           if ( GXT0K4 == 1 )
                           {
                              context.CommitDataStores( "gravadados",pr_default);
                           }
                           /* Exiting from a For First loop. */
                           break;
                        }
                        pr_default.close(3);
                        // No existing row: a new agenda row is inserted as active (1) with the
                        // group's objective and store. The insert is committed straight away,
                        // whatever its status.
                        if ( AV60GXLvl153 == 0 )
                        {
                           A4ContatosCod = AV8clientes.gxTpr_Codcli;
                           A7AgendaData = AV24Data;
                           A36AgendaObjetivo = AV8clientes.gxTpr_Objetivovisita;
                           A37AgendaLoja = AV8clientes.gxTpr_Loja;
                           A44AgendaAtiva = 1;
                           A38AgendaDtaUltAtu = DateTimeUtil.Now( context);
                           context.Gx_ope = "Insert";
                           context.Gx_etb = "ContAgenda";
                           pr_default.execute(5, new Object[] {A4ContatosCod, A7AgendaData, A37AgendaLoja, A36AgendaObjetivo, A38AgendaDtaUltAtu, A44AgendaAtiva});
                           pr_default.close(5);
                           dsDefault.SmartCacheProvider.SetUpdated("ContAgenda");
                           if ( (pr_default.getStatus(5) == 1) )
                           {
                              context.Gx_err = 1;
                              Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                           }
                           else
                           {
                              context.Gx_err = 0;
                              Gx_emsg = "";
                           }
                           context.CommitDataStores( "gravadados",pr_default);
                        }
                        context.Gx_ope = "Update";
                        context.Gx_etb = "Contatos";
                        // Cursor 6 then updates Contatos with the date and the group's client
                        // code. This runs whether the agenda row was updated or inserted, but only
                        // when the date is valid.
                        pr_default.execute(6, new Object[] {AV24Data, AV8clientes.gxTpr_Codcli});
                        pr_default.close(6);
                        dsDefault.SmartCacheProvider.SetUpdated("Contatos");
                     }
                     AV56GXV4 = (int)(AV56GXV4+1);
                  }
                  AV55GXV3 = (int)(AV55GXV3+1);
               }
               AV54GXV2 = (int)(AV54GXV2+1);
            }
            AV53GXV1 = (int)(AV53GXV1+1);
         }
         // Saves the session again with a fresh timestamp and the program name followed by "-fim".
         // Unlike the save inside the loop, this uses setsessao rather than setsessaoweb.
         if ( AV32sdtSessao.gxTpr_Loginok )
         {
            AV32sdtSessao.gxTpr_Sdtsessaodata = DateTimeUtil.Now( context);
            AV32sdtSessao.gxTpr_Programa = AV52Pgmname+"-fim";
            new setsessao(context ).execute(  AV32sdtSessao) ;
         }
         new SdtProgress(context ).hide();
         this.cleanup();
      }

      /// <summary>
      /// Registers one contact from AV33sdtCliente, reading AV34tipoCliente as an input.
      /// prretornacodigos returns the contact code and a primary-client code. The contact code is
      /// then passed to gravacontato together with the session's user code.
      /// </summary>
      protected void S111( )
      {
         /* 'CADASTRO CONTATO' Routine */
         this.AV23ContatosVizinhanca = StringUtil.StrCmp(AV34tipoCliente, "V")==0;
         new prretornacodigos(context ).execute(  AV23ContatosVizinhanca,  AV33sdtCliente, out  AV21contatosCod, out  AV36contatosCodCliPri) ;
         new debug(context ).execute( "Tipo:"+AV34tipoCliente+"-"+AV33sdtCliente.gxTpr_Nome+" - "+StringUtil.BoolToStr( AV23ContatosVizinhanca)+" - Distancia:"+AV33sdtCliente.gxTpr_Distancia) ;
         // For a main client ("C") the primary-client code returned by prretornacodigos is
         // discarded. Only neighbours keep it.
         if ( ! AV23ContatosVizinhanca )
         {
            AV36contatosCodCliPri = "";
         }
         new gravacontato(context ).execute(  AV21contatosCod,  AV33sdtCliente,  AV32sdtSessao.gxTpr_Usuariocod) ;
      }

      /// <summary>
      /// Converts the text in AV17auxString to a date in AV24Data. Callers treat DateTime.MinValue
      /// as "no date" and skip the database writes.
      /// </summary>
      protected void S121( )
      {
         /* 'TRAZ DADO DATA' Routine */
         GXt_date3 = AV24Data;
         new convertetodata(context ).execute(  AV17auxString, out  GXt_date3) ;
         AV24Data = GXt_date3;
      }

      /// <summary>
      /// Registered in initialize as the provider's error handler. It writes the database error
      /// text from Gx_dbt to the debug log.
      /// </summary>
      protected void S131( )
      {
         /* 'MENSAGEM DO TRY CATCH ERRO SQL' Routine */
         new debug(context ).execute( "erro:"+context.Gx_dbt) ;
      }

      /// <summary>
      /// Commits every pending write on the provider before closing cursors, which is what makes
      /// the ULTCON and Contatos updates permanent. Connections are closed only when this instance
      /// created its own context.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores( "gravadados",pr_default);
         CloseOpenCursors();
         if (IsMain)
         {	context.CloseConnections();   }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate. It sets working fields to empty values and builds the
      /// provider and its error handler. AV24Data starts at DateTime.MinValue, so nothing is
      /// written until S121 produces a valid date.
      /// </summary>
      public override void initialize( )
      {
         AV52Pgmname = "";
         AV27sdtconfig = new SdtsdtConfig(context);
         GXt_SdtsdtConfig1 = new SdtsdtConfig(context);
         AV14WSDLMZ001STUSRSAgregs = new SdtWSDLMZ001STUSR(context);
         AV22ContatosCodusu = "";
         AV16Messages2 = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         GXt_objcol_SdtMessages_Message2 = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         AV9itemAgenda = new SdtWSDLMZ001STAGE(context);
         AV8clientes = new SdtWSDLMZ001STAGECLI(context);
         AV10itemCliente = new SdtWSDLMZ001STCLI(context);
         AV33sdtCliente = new SdtsdtCliente(context);
         AV34tipoCliente = "";
         AV11UltCom = new SdtWSDLMZ001STUCON(context);
         AV17auxString = "";
         AV24Data = DateTime.MinValue;
         A43ULTCONCret = "";
         A42ULTCONLoja = "";
         A41ULTCONPessoa = "";
         A40ULTCONAbordagem = "";
         A39ULTCONDATA = DateTime.MinValue;
         A4ContatosCod = "";
         scmdbuf = "";
         P000K4_A12ULTCONId = new int[1] ;
         P000K4_n12ULTCONId = new bool[] {false} ;
         Gx_emsg = "";
         AV35codCli = "";
         AV12Vizinhanca = new SdtWSDLMZ001STCLIVIZ(context);
         P000K5_A7AgendaData = new DateTime[] {DateTime.MinValue} ;
         P000K5_A4ContatosCod = new string[] {""} ;
         P000K5_A36AgendaObjetivo = new string[] {""} ;
         P000K5_A37AgendaLoja = new string[] {""} ;
         P000K5_A38AgendaDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
         A7AgendaData = DateTime.MinValue;
         A36AgendaObjetivo = "";
         A37AgendaLoja = "";
         A38AgendaDtaUltAtu = (DateTime)(DateTime.MinValue);
         A35ContatosUltAgenda = DateTime.MinValue;
         AV21contatosCod = "";
         AV36contatosCodCliPri = "";
         GXt_date3 = DateTime.MinValue;
         // Each inner array lists the result buffers for the cursor with the same index used in
         // pr_default.execute, 0 to 6. Index 2 fills the P000K4 buffers and index 3 fills the
         // P000K5 buffers; the others return no columns.
         pr_default = new DataStoreProvider(context, new gravadados__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000K4_A12ULTCONId
               }
               , new Object[] {
               P000K5_A7AgendaData, P000K5_A4ContatosCod, P000K5_A36AgendaObjetivo, P000K5_A37AgendaLoja, P000K5_A38AgendaDtaUltAtu
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         // Database errors on this provider are sent to S131 with the context's error-handler
         // settings.
         pr_default.setErrorHandler(new GxErrorHandler(new GeneXus.Data.ErrorHandler(S131), context.ErrorHandlerInfo));
         AV52Pgmname = "GravaDados";
         /* GeneXus formulas. */
         AV52Pgmname = "GravaDados";
         context.Gx_err = 0;
      }

      private short AV19contador ;
      private short AV30totalItens ;
      private short AV37pos ;
      private short AV29totalAgenda ;
      private short AV20contadorAgenda ;
      private short AV28TotalAbordagem ;
      private short AV18ContAbordagem ;
      /// <summary>
      /// Found flags: 0 means "no existing row", which triggers the insert after the update or
      /// lookup on ULTCON (514) and ContAgenda (515).
      /// </summary>
      private short AV58GXLvl100 ;
      private short AV60GXLvl153 ;
      /// <summary>
      /// Set to 1 when an agenda row has been updated inside the lookup loop, which triggers the
      /// immediate commit there.
      /// </summary>
      private short GXT0K4 ;
      private short A44AgendaAtiva ;
      private int AV53GXV1 ;
      private int AV54GXV2 ;
      private int AV55GXV3 ;
      private int AV56GXV4 ;
      private int AV57GXV5 ;
      private int GX_INS7 ;
      private int A12ULTCONId ;
      private int AV59GXV6 ;
      private int GX_INS4 ;
      private string AV31User ;
      private string AV26Password ;
      private string AV52Pgmname ;
      private string AV22ContatosCodusu ;
      /// <summary>
      /// "C" for a main client or "V" for a neighbour; it is set before every S111 call.
      /// </summary>
      private string AV34tipoCliente ;
      /// <summary>
      /// Input text for S121, holding a contact date in the form that convertetodata expects.
      /// </summary>
      private string AV17auxString ;
      private string A42ULTCONLoja ;
      private string A41ULTCONPessoa ;
      private string A4ContatosCod ;
      private string scmdbuf ;
      private string Gx_emsg ;
      private string AV35codCli ;
      private string A37AgendaLoja ;
      private string AV21contatosCod ;
      private string AV36contatosCodCliPri ;
      private DateTime A38AgendaDtaUltAtu ;
      /// <summary>
      /// Output of S121 shared by all later writes. It keeps its last value until S121 runs again.
      /// </summary>
      private DateTime AV24Data ;
      private DateTime A39ULTCONDATA ;
      private DateTime A7AgendaData ;
      private DateTime A35ContatosUltAgenda ;
      private DateTime GXt_date3 ;
      /// <summary>
      /// Tested after every subroutine call; when true, the run stops after cleanup.
      /// </summary>
      private bool returnInSub ;
      private bool n12ULTCONId ;
      private bool AV23ContatosVizinhanca ;
      private string A43ULTCONCret ;
      private string A40ULTCONAbordagem ;
      private string A36AgendaObjetivo ;
      private IGxDataStore dsDefault ;
      private string aP1_Password ;
      private SdtsdtSessao aP3_sdtSessao ;
      private GXBaseCollection<SdtMessages_Message> aP4_Messages ;
      /// <summary>
      /// Holds the numbered cursors 0–6 built in initialize; every read and write in executePrivate
      /// goes through it.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-row buffers filled by cursors 2 and 3. Only index 0 is read after each execute.
      /// </summary>
      private int[] P000K4_A12ULTCONId ;
      private bool[] P000K4_n12ULTCONId ;
      private DateTime[] P000K5_A7AgendaData ;
      private string[] P000K5_A4ContatosCod ;
      private string[] P000K5_A36AgendaObjetivo ;
      private string[] P000K5_A37AgendaLoja ;
      private DateTime[] P000K5_A38AgendaDtaUltAtu ;
      private GxErrorHandler ErrorHandler ;
      private GXBaseCollection<SdtMessages_Message> AV25Messages ;
      private GXBaseCollection<SdtMessages_Message> AV16Messages2 ;
      private GXBaseCollection<SdtMessages_Message> GXt_objcol_SdtMessages_Message2 ;
      private SdtWSDLMZ001STAGECLI AV8clientes ;
      private SdtWSDLMZ001STCLI AV10itemCliente ;
      private SdtWSDLMZ001STCLIVIZ AV12Vizinhanca ;
      private SdtWSDLMZ001STUCON AV11UltCom ;
      private SdtWSDLMZ001STAGE AV9itemAgenda ;
      private SdtWSDLMZ001STUSRS AV13WSDLMZ001STUSRS ;
      private SdtWSDLMZ001STUSR AV14WSDLMZ001STUSRSAgregs ;
      private SdtsdtConfig AV27sdtconfig ;
      private SdtsdtConfig GXt_SdtsdtConfig1 ;
      private SdtsdtSessao AV32sdtSessao ;
      private SdtsdtCliente AV33sdtCliente ;
   }

}
