/*
 * Reads, validates, inserts, updates and deletes rows of the Contatos table for an SdtContatos
 * object, with no screen involved. Each public entry point copies the SDT's properties into the
 * A-prefixed working fields with RowToVars5. It then runs a pipeline chosen by Gx_mode ("INS",
 * "UPD", "DLT" or "DSP") and copies the results back with VarsToRow5. Z-prefixed fields hold the
 * values as last read, so CheckOptimisticConcurrency055 can spot rows changed by someone else. All
 * database work goes through numbered cursors of pr_default, whose result buffers are the
 * BC-prefixed arrays wired up in initialize. Errors collect in AnyError and in a message list that
 * is swapped into the context for the length of each call.
 */
using Microsoft.SqlServer.Server;
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Security;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Data.SqlTypes;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.Utils;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   /// <summary>
   /// Every record's state lives in instance fields: the working values, the snapshot values, the
   /// mode and the error flag. Any calls made on one instance therefore act on the same record.
   /// Callers drive it through IGxSilentTrn members such as Save, Check, Load and GetMessages.
   /// </summary>
   public class contatos_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone constructor. It builds its own context, loads the data store definitions and
      /// takes the "Default" store. IsMain is set to true, so cleanup also closes that context's
      /// connections.
      /// </summary>
      public contatos_bc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Joins a caller's context and its "Default" store. IsMain is false, so cleanup leaves the
      /// shared connections open for the owner of the context.
      /// </summary>
      public contatos_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Empty hook; initialize calls it before the start event E12052.
      /// </summary>
      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Builds an insert template from the SDT. It reads the SDT into the fields, resets
      /// Gx_BScreen, blanks the non-key fields and stamps DtaUltAtu with the current time, applies
      /// the modal defaults, and writes the fields back. Gx_mode is set to "INS" only after
      /// AddRow055, so the SDT's mode property keeps the value it was read with.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow055( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey055( ) ;
         standaloneModal( ) ;
         AddRow055( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs only after EndLevel055 has set trnEnded to 1 on success. Because trnEnded goes back
      /// to 0 here, a second AfterTrn call for the same operation does nothing.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            // After-transaction event hook; its body is empty.
            E11052 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // A successful insert turns the object into an update of the same row. The key is
            // copied to Z4ContatosCod, and SetMode pushes "UPD" into both Gx_mode and the SDT, so
            // a later Save on the same object takes the update path.
            if ( IsIns( )  )
            {
               Z4ContatosCod = A4ContatosCod;
               SetMode("UPD");
            }
         }
      }

      /// <summary>
      /// Fixed results: ToString gives an empty string, GetContentInfo gives null and Reindex gives
      /// true; none of them touches the record state.
      /// </summary>
      public override String ToString( )
      {
         return "" ;
      }

      public GxContentInfo GetContentInfo( )
      {
         return  null ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Runs the checks without writing anything. In delete mode it runs the reference checks;
      /// otherwise it runs the derived-field and status checks. IsConfirmed becomes 1 only when no
      /// error was raised.
      /// </summary>
      protected void CONFIRM_050( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            // Delete mode only needs to know whether other tables still point at this row. The
            // other modes need the derived values and the status range checked.
            if ( IsDlt( )  )
            {
               OnDeleteControls055( ) ;
            }
            else
            {
               CheckExtendedTable055( ) ;
               if ( AnyError == 0 )
               {
               }
               CloseExtendedTableCursors055( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      /// <summary>
      /// Start event, called once at the end of initialize; its body is empty.
      /// </summary>
      protected void E12052( )
      {
         return  ;
      }

      /// <summary>
      /// After-transaction event, called from AfterTrn; its body is empty.
      /// </summary>
      protected void E11052( )
      {
         /* After Trn Routine */
         return  ;
      }

      /// <summary>
      /// Copies working values into the Z snapshot that the concurrency check compares against. JID
      /// 6 or 0 copies every non-key column plus the derived DistanciaN, DistanciaM and
      /// EndCompleto. JID -6 also copies the key but leaves out the three derived fields.
      /// </summary>
      protected void ZM055( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            // The JID 6 and 0 branch is used before an insert (ZM055(0)) and at the start of
            // getByPrimaryKey (ZM055(6)).
            Z63ContatosLoja = A63ContatosLoja;
            Z59ContatosNome = A59ContatosNome;
            Z79ContatosDDD1 = A79ContatosDDD1;
            Z64ContatosTelefone1 = A64ContatosTelefone1;
            Z82ContatosTelefone2 = A82ContatosTelefone2;
            Z80ContatosDDD2 = A80ContatosDDD2;
            Z76ContatosFone2 = A76ContatosFone2;
            Z72ContatosLocalizacao = A72ContatosLocalizacao;
            Z66ContatosEndereco = A66ContatosEndereco;
            Z67ContatosEndNum = A67ContatosEndNum;
            Z68ContatosComplemento = A68ContatosComplemento;
            Z81ContatosEmail = A81ContatosEmail;
            Z74ContatosCpfCnPj = A74ContatosCpfCnPj;
            Z69ContatosCEP = A69ContatosCEP;
            Z70ContatosCidade = A70ContatosCidade;
            Z71ContatosUf = A71ContatosUf;
            Z75ContatosTipo = A75ContatosTipo;
            Z77ContatosTipoCli = A77ContatosTipoCli;
            Z78ContatosDistancia = A78ContatosDistancia;
            Z33ContatosCodCliPri = A33ContatosCodCliPri;
            Z73ContatosDtaUltAtu = A73ContatosDtaUltAtu;
            Z34ContatosVizinhanca = A34ContatosVizinhanca;
            Z32ContatosCodUsu = A32ContatosCodUsu;
            Z83ContatosStatus = A83ContatosStatus;
            Z35ContatosUltAgenda = A35ContatosUltAgenda;
            Z85ContatosDistanciaN = A85ContatosDistanciaN;
            Z84ContatosDistanciaM = A84ContatosDistanciaM;
            Z65ContatosEndCompleto = A65ContatosEndCompleto;
         }
         // The JID -6 branch runs right after a row has been read into the A fields, so Z then
         // mirrors the stored row exactly.
         if ( GX_JID == -6 )
         {
            Z4ContatosCod = A4ContatosCod;
            Z63ContatosLoja = A63ContatosLoja;
            Z59ContatosNome = A59ContatosNome;
            Z79ContatosDDD1 = A79ContatosDDD1;
            Z64ContatosTelefone1 = A64ContatosTelefone1;
            Z82ContatosTelefone2 = A82ContatosTelefone2;
            Z80ContatosDDD2 = A80ContatosDDD2;
            Z76ContatosFone2 = A76ContatosFone2;
            Z72ContatosLocalizacao = A72ContatosLocalizacao;
            Z66ContatosEndereco = A66ContatosEndereco;
            Z67ContatosEndNum = A67ContatosEndNum;
            Z68ContatosComplemento = A68ContatosComplemento;
            Z81ContatosEmail = A81ContatosEmail;
            Z74ContatosCpfCnPj = A74ContatosCpfCnPj;
            Z69ContatosCEP = A69ContatosCEP;
            Z70ContatosCidade = A70ContatosCidade;
            Z71ContatosUf = A71ContatosUf;
            Z75ContatosTipo = A75ContatosTipo;
            Z77ContatosTipoCli = A77ContatosTipoCli;
            Z78ContatosDistancia = A78ContatosDistancia;
            Z33ContatosCodCliPri = A33ContatosCodCliPri;
            Z73ContatosDtaUltAtu = A73ContatosDtaUltAtu;
            Z34ContatosVizinhanca = A34ContatosVizinhanca;
            Z32ContatosCodUsu = A32ContatosCodUsu;
            Z83ContatosStatus = A83ContatosStatus;
            Z35ContatosUltAgenda = A35ContatosUltAgenda;
         }
      }

      /// <summary>
      /// Gx_BScreen is always 0 after this call, so the Gx_BScreen test in standaloneModal depends
      /// only on the mode and the date.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Insert default: when inserting and DtaUltAtu is still DateTime.MinValue, it is stamped
      /// with the current time. In any other mode, or when a date was already supplied, the field
      /// is left alone.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( IsIns( ) && (DateTime.MinValue==A73ContatosDtaUltAtu) && ( Gx_BScreen == 0 ) )
         {
            A73ContatosDtaUltAtu = DateTimeUtil.Now( context);
         }
      }

      /// <summary>
      /// Rereads the row with cursor 2 (buffers BC00054_*), takes a fresh Z snapshot and recomputes
      /// the derived display fields. It is used by getByPrimaryKey and after a failed concurrency
      /// check during insert.
      /// </summary>
      protected void Load055( )
      {
         /* Using cursor BC00054 */
         pr_default.execute(2, new Object[] {A4ContatosCod});
         // Any status other than 101 counts as a row found. With 101 the A fields keep what they
         // had, but OnLoadActions055 still runs on them below.
         if ( (pr_default.getStatus(2) != 101) )
         {
            RcdFound5 = 1;
            A63ContatosLoja = BC00054_A63ContatosLoja[0];
            A59ContatosNome = BC00054_A59ContatosNome[0];
            A79ContatosDDD1 = BC00054_A79ContatosDDD1[0];
            A64ContatosTelefone1 = BC00054_A64ContatosTelefone1[0];
            A82ContatosTelefone2 = BC00054_A82ContatosTelefone2[0];
            A80ContatosDDD2 = BC00054_A80ContatosDDD2[0];
            A76ContatosFone2 = BC00054_A76ContatosFone2[0];
            A72ContatosLocalizacao = BC00054_A72ContatosLocalizacao[0];
            A66ContatosEndereco = BC00054_A66ContatosEndereco[0];
            A67ContatosEndNum = BC00054_A67ContatosEndNum[0];
            A68ContatosComplemento = BC00054_A68ContatosComplemento[0];
            A81ContatosEmail = BC00054_A81ContatosEmail[0];
            A74ContatosCpfCnPj = BC00054_A74ContatosCpfCnPj[0];
            A69ContatosCEP = BC00054_A69ContatosCEP[0];
            A70ContatosCidade = BC00054_A70ContatosCidade[0];
            A71ContatosUf = BC00054_A71ContatosUf[0];
            A75ContatosTipo = BC00054_A75ContatosTipo[0];
            A77ContatosTipoCli = BC00054_A77ContatosTipoCli[0];
            A78ContatosDistancia = BC00054_A78ContatosDistancia[0];
            A33ContatosCodCliPri = BC00054_A33ContatosCodCliPri[0];
            // The n-prefixed flags carry the column's null state and travel with the value into
            // the write cursors and the SDT's _N properties.
            n33ContatosCodCliPri = BC00054_n33ContatosCodCliPri[0];
            A73ContatosDtaUltAtu = BC00054_A73ContatosDtaUltAtu[0];
            A34ContatosVizinhanca = BC00054_A34ContatosVizinhanca[0];
            n34ContatosVizinhanca = BC00054_n34ContatosVizinhanca[0];
            A32ContatosCodUsu = BC00054_A32ContatosCodUsu[0];
            A83ContatosStatus = BC00054_A83ContatosStatus[0];
            A35ContatosUltAgenda = BC00054_A35ContatosUltAgenda[0];
            // Snapshot taken after the read, so Z equals the stored row and a later concurrency
            // check compares against these values.
            ZM055( -6) ;
         }
         pr_default.close(2);
         // Derived fields are always recomputed, even when no row was found.
         OnLoadActions055( ) ;
      }

      /// <summary>
      /// Computes the three derived display fields from stored columns. The same formulas appear in
      /// CheckExtendedTable055 and OnDeleteControls055, and all three must change together to stay
      /// consistent.
      /// </summary>
      protected void OnLoadActions055( )
      {
         // Joins the address parts; only the city is trimmed. For example, Endereco "R", EndNum
         // "12", Complemento "B", CEP "111", Cidade " X " and Uf "U" give "R ,12", a newline, "B",
         // a newline, then "111 X/U".
         A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum+StringUtil.NewLine( ) + A68ContatosComplemento+StringUtil.NewLine( ) + A69ContatosCEP+" "+StringUtil.Trim( A70ContatosCidade)+"/"+A71ContatosUf;
         // DistanciaN is the Distancia text parsed with "." as the decimal separator, then
         // multiplied by 1000. For example, "0.35" becomes 350 and "2.5" becomes 2500.
         A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
         // Below 1000 the label uses the scaled number with one decimal, so 350 gives "Distância:
         // 350.0m". From 1000 up it repeats the original text, so "2.5" gives "Distância: 2.5 km".
         if ( A85ContatosDistanciaN < 1000 )
         {
            A84ContatosDistanciaM = StringUtil.Format( "Distância: %1m", StringUtil.LTrimStr( (decimal)((decimal)(A85ContatosDistanciaN)), 8, 1), "", "", "", "", "", "", "", "");
         }
         else if ( A85ContatosDistanciaN >= 1000 )
         {
            A84ContatosDistanciaM = StringUtil.Format( "Distância: %1 km", A78ContatosDistancia, "", "", "", "", "", "", "", "");
         }
         else
         {
            A84ContatosDistanciaM = "";
         }
      }

      /// <summary>
      /// Validation before insert, update or confirm. It applies the modal defaults, recomputes the
      /// derived fields the same way as OnLoadActions055, and checks that Status is in range.
      /// </summary>
      protected void CheckExtendedTable055( )
      {
         nIsDirty_5 = 0;
         // Modal defaults are applied first, so an insert with no DtaUltAtu gets the current time
         // before the row is written.
         standaloneModal( ) ;
         nIsDirty_5 = 1;
         A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum+StringUtil.NewLine( ) + A68ContatosComplemento+StringUtil.NewLine( ) + A69ContatosCEP+" "+StringUtil.Trim( A70ContatosCidade)+"/"+A71ContatosUf;
         nIsDirty_5 = 1;
         A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
         if ( A85ContatosDistanciaN < 1000 )
         {
            nIsDirty_5 = 1;
            A84ContatosDistanciaM = StringUtil.Format( "Distância: %1m", StringUtil.LTrimStr( (decimal)((decimal)(A85ContatosDistanciaN)), 8, 1), "", "", "", "", "", "", "", "");
         }
         else if ( A85ContatosDistanciaN >= 1000 )
         {
            nIsDirty_5 = 1;
            A84ContatosDistanciaM = StringUtil.Format( "Distância: %1 km", A78ContatosDistancia, "", "", "", "", "", "", "", "");
         }
         else
         {
            nIsDirty_5 = 1;
            A84ContatosDistanciaM = "";
         }
         // Status must be exactly 1, 2, 3 or 4. Any other value adds an "OutOfRange" message and
         // sets AnyError; the 0 left by InitializeNonKey055 fails too. InsertOrUpdate does not
         // fall back to an update for this error.
         if ( ! ( ( A83ContatosStatus == 1 ) || ( A83ContatosStatus == 2 ) || ( A83ContatosStatus == 3 ) || ( A83ContatosStatus == 4 ) ) )
         {
            GX_msglist.addItem("Campo Status fora do intervalo", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors055( )
      {
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence check only: cursor 3 looks up the key and sets RcdFound5 to 1 or 0 without
      /// loading any columns. SaveImpl and Check use it to choose between insert and update.
      /// </summary>
      protected void GetKey055( )
      {
         /* Using cursor BC00055 */
         pr_default.execute(3, new Object[] {A4ContatosCod});
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound5 = 1;
         }
         else
         {
            RcdFound5 = 0;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Full read by key with cursor 1 (buffers BC00053_*). On a hit it fills every A field, takes
      /// the key snapshot, then calls Load055 for a second read that refreshes Z and the derived
      /// fields. On a miss it blanks the non-key fields.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00053 */
         pr_default.execute(1, new Object[] {A4ContatosCod});
         if ( (pr_default.getStatus(1) != 101) )
         {
            // This snapshot copies the A values held before the read, but Load055 below overwrites
            // Z with the stored values again.
            ZM055( 6) ;
            RcdFound5 = 1;
            A4ContatosCod = BC00053_A4ContatosCod[0];
            A63ContatosLoja = BC00053_A63ContatosLoja[0];
            A59ContatosNome = BC00053_A59ContatosNome[0];
            A79ContatosDDD1 = BC00053_A79ContatosDDD1[0];
            A64ContatosTelefone1 = BC00053_A64ContatosTelefone1[0];
            A82ContatosTelefone2 = BC00053_A82ContatosTelefone2[0];
            A80ContatosDDD2 = BC00053_A80ContatosDDD2[0];
            A76ContatosFone2 = BC00053_A76ContatosFone2[0];
            A72ContatosLocalizacao = BC00053_A72ContatosLocalizacao[0];
            A66ContatosEndereco = BC00053_A66ContatosEndereco[0];
            A67ContatosEndNum = BC00053_A67ContatosEndNum[0];
            A68ContatosComplemento = BC00053_A68ContatosComplemento[0];
            A81ContatosEmail = BC00053_A81ContatosEmail[0];
            A74ContatosCpfCnPj = BC00053_A74ContatosCpfCnPj[0];
            A69ContatosCEP = BC00053_A69ContatosCEP[0];
            A70ContatosCidade = BC00053_A70ContatosCidade[0];
            A71ContatosUf = BC00053_A71ContatosUf[0];
            A75ContatosTipo = BC00053_A75ContatosTipo[0];
            A77ContatosTipoCli = BC00053_A77ContatosTipoCli[0];
            A78ContatosDistancia = BC00053_A78ContatosDistancia[0];
            A33ContatosCodCliPri = BC00053_A33ContatosCodCliPri[0];
            n33ContatosCodCliPri = BC00053_n33ContatosCodCliPri[0];
            A73ContatosDtaUltAtu = BC00053_A73ContatosDtaUltAtu[0];
            A34ContatosVizinhanca = BC00053_A34ContatosVizinhanca[0];
            n34ContatosVizinhanca = BC00053_n34ContatosVizinhanca[0];
            A32ContatosCodUsu = BC00053_A32ContatosCodUsu[0];
            A83ContatosStatus = BC00053_A83ContatosStatus[0];
            A35ContatosUltAgenda = BC00053_A35ContatosUltAgenda[0];
            Z4ContatosCod = A4ContatosCod;
            // Mode is switched to "DSP" around standaloneModal and Load055 so the insert-time date
            // default cannot fire during a read. The caller's mode is restored afterwards.
            sMode5 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load055( ) ;
            // If an error is already pending, the read is treated as not found and the non-key
            // fields are blanked.
            if ( AnyError == 1 )
            {
               RcdFound5 = 0;
               InitializeNonKey055( ) ;
            }
            Gx_mode = sMode5;
         }
         else
         {
            // Not found: fields are blanked. InitializeNonKey055 stamps DtaUltAtu with the current
            // time, so the DSP-mode standaloneModal call that follows changes nothing.
            RcdFound5 = 0;
            InitializeNonKey055( ) ;
            sMode5 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode5;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses the mode from whether the key exists ("INS" when absent, "UPD" when present), then
      /// loads the row, or blanks the fields for a new one.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey055( ) ;
         if ( RcdFound5 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Validation-only path used by Check. IsConfirmed is reset to 0 afterwards so the check does
      /// not leave the object marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_050( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks share the insert check. CONFIRM_050 itself branches on delete
      /// mode.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Rereads the row with cursor 0 (buffers BC00052_*) and compares it column by column with
      /// the Z snapshot. A lock, a missing row or any difference stops the write with AnyError set.
      /// </summary>
      protected void CheckOptimisticConcurrency055( )
      {
         // Inserts have no earlier version to compare with. Cursor 0 is only opened here, which is
         // why EndLevel055 closes it only outside insert mode.
         if ( ! IsIns( ) )
         {
            /* Using cursor BC00052 */
            pr_default.execute(0, new Object[] {A4ContatosCod});
            // Status 103 is reported as "RecordIsLocked" and no comparison is made.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Contatos"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc collects the result of the comparison blocks. A row that vanished
               // (status 101) counts as changed, as does any string column whose StrCmp result is
               // not 0.
               Gx_longc = false;
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z63ContatosLoja, BC00052_A63ContatosLoja[0]) != 0 ) || ( StringUtil.StrCmp(Z59ContatosNome, BC00052_A59ContatosNome[0]) != 0 ) || ( StringUtil.StrCmp(Z79ContatosDDD1, BC00052_A79ContatosDDD1[0]) != 0 ) || ( StringUtil.StrCmp(Z64ContatosTelefone1, BC00052_A64ContatosTelefone1[0]) != 0 ) || ( StringUtil.StrCmp(Z82ContatosTelefone2, BC00052_A82ContatosTelefone2[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z80ContatosDDD2, BC00052_A80ContatosDDD2[0]) != 0 ) || ( StringUtil.StrCmp(Z76ContatosFone2, BC00052_A76ContatosFone2[0]) != 0 ) || ( StringUtil.StrCmp(Z72ContatosLocalizacao, BC00052_A72ContatosLocalizacao[0]) != 0 ) || ( StringUtil.StrCmp(Z66ContatosEndereco, BC00052_A66ContatosEndereco[0]) != 0 ) || ( StringUtil.StrCmp(Z67ContatosEndNum, BC00052_A67ContatosEndNum[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z68ContatosComplemento, BC00052_A68ContatosComplemento[0]) != 0 ) || ( StringUtil.StrCmp(Z81ContatosEmail, BC00052_A81ContatosEmail[0]) != 0 ) || ( StringUtil.StrCmp(Z74ContatosCpfCnPj, BC00052_A74ContatosCpfCnPj[0]) != 0 ) || ( StringUtil.StrCmp(Z69ContatosCEP, BC00052_A69ContatosCEP[0]) != 0 ) || ( StringUtil.StrCmp(Z70ContatosCidade, BC00052_A70ContatosCidade[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z71ContatosUf, BC00052_A71ContatosUf[0]) != 0 ) || ( StringUtil.StrCmp(Z75ContatosTipo, BC00052_A75ContatosTipo[0]) != 0 ) || ( StringUtil.StrCmp(Z77ContatosTipoCli, BC00052_A77ContatosTipoCli[0]) != 0 ) || ( StringUtil.StrCmp(Z78ContatosDistancia, BC00052_A78ContatosDistancia[0]) != 0 ) || ( StringUtil.StrCmp(Z33ContatosCodCliPri, BC00052_A33ContatosCodCliPri[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               // The date, boolean and short columns are compared directly with !=. The null flags
               // and the derived fields are not part of the comparison.
               if ( (Z73ContatosDtaUltAtu != BC00052_A73ContatosDtaUltAtu[0]) || ( Z34ContatosVizinhanca != BC00052_A34ContatosVizinhanca[0] ) || ( StringUtil.StrCmp(Z32ContatosCodUsu, BC00052_A32ContatosCodUsu[0]) != 0 ) || ( Z83ContatosStatus != BC00052_A83ContatosStatus[0] ) || ( Z35ContatosUltAgenda != BC00052_A35ContatosUltAgenda[0] ) )
               {
                  Gx_longc = true;
               }
               // Any difference adds "RecordWasChanged" and returns at once; Update055 and delete
               // then skip their write cursors.
               if ( Gx_longc )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"Contatos"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
                  return  ;
               }
            }
         }
      }

      /// <summary>
      /// Insert pipeline. It runs the before-validate hook, the extended-table checks, the
      /// snapshot, the concurrency check (a no-op in insert mode) and the after-confirm hook. Then
      /// the before-insert hook and the insert cursor run, each step only while AnyError is 0.
      /// </summary>
      protected void Insert055( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable055( ) ;
         }
         if ( AnyError == 0 )
         {
            // Snapshot of the values about to be written, so Z matches the new row if the object
            // goes on to an update.
            ZM055( 0) ;
            CheckOptimisticConcurrency055( ) ;
            if ( AnyError == 0 )
            {
               // AfterConfirm055, BeforeInsert055 and the other rule hooks called along these
               // pipelines all have empty bodies.
               AfterConfirm055( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert055( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00056 */
                     pr_default.execute(4, new Object[] {A4ContatosCod, A63ContatosLoja, A59ContatosNome, A79ContatosDDD1, A64ContatosTelefone1, A82ContatosTelefone2, A80ContatosDDD2, A76ContatosFone2, A72ContatosLocalizacao, A66ContatosEndereco, A67ContatosEndNum, A68ContatosComplemento, A81ContatosEmail, A74ContatosCpfCnPj, A69ContatosCEP, A70ContatosCidade, A71ContatosUf, A75ContatosTipo, A77ContatosTipoCli, A78ContatosDistancia, n33ContatosCodCliPri, A33ContatosCodCliPri, A73ContatosDtaUltAtu, n34ContatosVizinhanca, A34ContatosVizinhanca, A32ContatosCodUsu, A83ContatosStatus, A35ContatosUltAgenda});
                     // Cursor 4 took the key and every stored column, with each nullable column
                     // preceded by its null flag. Its status is read after the cursor is closed.
                     pr_default.close(4);
                     // The table is marked as updated in the smart cache before the status is
                     // checked, so this also happens when the insert reports a duplicate key.
                     dsDefault.SmartCacheProvider.SetUpdated("Contatos");
                     // Status 1 is reported as "DuplicatePrimaryKey". InsertOrUpdate looks for
                     // that identifier to decide whether to fall back to an update.
                     if ( (pr_default.getStatus(4) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // When the concurrency check fails, the stored row is reloaded so the caller sees
               // the current values.
               Load055( ) ;
            }
            // EndLevel055 runs whether or not an error occurred; it decides between success and
            // failure.
            EndLevel055( ) ;
         }
         CloseExtendedTableCursors055( ) ;
      }

      /// <summary>
      /// Update pipeline. It works like Insert055 but takes no new snapshot, so the concurrency
      /// check compares against the Z values from when the row was read or loaded.
      /// </summary>
      protected void Update055( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable055( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency055( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm055( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate055( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00057 */
                     pr_default.execute(5, new Object[] {A63ContatosLoja, A59ContatosNome, A79ContatosDDD1, A64ContatosTelefone1, A82ContatosTelefone2, A80ContatosDDD2, A76ContatosFone2, A72ContatosLocalizacao, A66ContatosEndereco, A67ContatosEndNum, A68ContatosComplemento, A81ContatosEmail, A74ContatosCpfCnPj, A69ContatosCEP, A70ContatosCidade, A71ContatosUf, A75ContatosTipo, A77ContatosTipoCli, A78ContatosDistancia, n33ContatosCodCliPri, A33ContatosCodCliPri, A73ContatosDtaUltAtu, n34ContatosVizinhanca, A34ContatosVizinhanca, A32ContatosCodUsu, A83ContatosStatus, A35ContatosUltAgenda, A4ContatosCod});
                     // Cursor 5 got the columns in table order with the key last, the key being
                     // used to find the row to change.
                     pr_default.close(5);
                     dsDefault.SmartCacheProvider.SetUpdated("Contatos");
                     // Status 103 after the update means the row was locked; this sets AnyError,
                     // so the success branch below is skipped.
                     if ( (pr_default.getStatus(5) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Contatos"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // Empty hook; it runs before the error check.
                     DeferredUpdate055( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // After a successful update the row is read back, so the A fields, the
                           // Z snapshot and the derived fields match what was stored.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel055( ) ;
         }
         CloseExtendedTableCursors055( ) ;
      }

      protected void DeferredUpdate055( )
      {
      }

      /// <summary>
      /// Delete pipeline. It forces "DLT" mode, runs the concurrency check, runs the reference
      /// checks, and deletes the row with cursor 6 only if nothing set AnyError.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency055( ) ;
         }
         if ( AnyError == 0 )
         {
            // Both calls below run only when no error is pending. A row still referenced by
            // another table stops the delete before BeforeDelete055 and the cursor.
            OnDeleteControls055( ) ;
            AfterConfirm055( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete055( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00058 */
                  pr_default.execute(6, new Object[] {A4ContatosCod});
                  // Only the key is passed; the delete cursor's status is not inspected here.
                  pr_default.close(6);
                  dsDefault.SmartCacheProvider.SetUpdated("Contatos");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), "SuccessfullyDeleted", 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // EndLevel055 must see "DLT" so that cursor 0 (opened by the concurrency check) is
         // closed. The mode in effect before this point is then restored.
         sMode5 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel055( ) ;
         Gx_mode = sMode5;
      }

      /// <summary>
      /// Prepares and checks a delete. It recomputes the derived fields, then refuses the delete if
      /// any of three related tables still has rows with this key.
      /// </summary>
      protected void OnDeleteControls055( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum+StringUtil.NewLine( ) + A68ContatosComplemento+StringUtil.NewLine( ) + A69ContatosCEP+" "+StringUtil.Trim( A70ContatosCidade)+"/"+A71ContatosUf;
            A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
            if ( A85ContatosDistanciaN < 1000 )
            {
               A84ContatosDistanciaM = StringUtil.Format( "Distância: %1m", StringUtil.LTrimStr( (decimal)((decimal)(A85ContatosDistanciaN)), 8, 1), "", "", "", "", "", "", "", "");
            }
            else if ( A85ContatosDistanciaN >= 1000 )
            {
               A84ContatosDistanciaM = StringUtil.Format( "Distância: %1 km", A78ContatosDistancia, "", "", "", "", "", "", "", "");
            }
            else
            {
               A84ContatosDistanciaM = "";
            }
         }
         // Each referencing table is checked separately with cursors 7, 8 and 9. Any status other
         // than 101 adds a "CannotDeleteReferencedRecord" message naming that table, so one call
         // can report up to three.
         if ( AnyError == 0 )
         {
            /* Using cursor BC00059 */
            pr_default.execute(7, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(7) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Ultimos Contatos"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(7);
            /* Using cursor BC000510 */
            pr_default.execute(8, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(8) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Abordagem"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(8);
            /* Using cursor BC000511 */
            pr_default.execute(9, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"ContAgenda"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
         }
      }

      /// <summary>
      /// Closes a write operation. It closes cursor 0 outside insert mode and runs the
      /// before-complete hook. On success it sets trnEnded so AfterTrn will act; on failure it
      /// clears the context's redirect target and return flag.
      /// </summary>
      protected void EndLevel055( )
      {
         // Cursor 0 is opened only by CheckOptimisticConcurrency055, and that method skips insert
         // mode, so it is closed only in the other modes.
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete055( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         // IsModified is cleared on success and on failure alike.
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 10 (buffers BC000512_*) on the key and loads the first row into the A fields.
      /// The cursor stays open until ScanKeyEnd055 closes it, so LoadKey and Load must pair these
      /// calls.
      /// </summary>
      public void ScanKeyStart055( )
      {
         /* Using cursor BC000512 */
         pr_default.execute(10, new Object[] {A4ContatosCod});
         // RcdFound5 is reset before the status test, so a miss always leaves it 0.
         RcdFound5 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound5 = 1;
            A4ContatosCod = BC000512_A4ContatosCod[0];
            A63ContatosLoja = BC000512_A63ContatosLoja[0];
            A59ContatosNome = BC000512_A59ContatosNome[0];
            A79ContatosDDD1 = BC000512_A79ContatosDDD1[0];
            A64ContatosTelefone1 = BC000512_A64ContatosTelefone1[0];
            A82ContatosTelefone2 = BC000512_A82ContatosTelefone2[0];
            A80ContatosDDD2 = BC000512_A80ContatosDDD2[0];
            A76ContatosFone2 = BC000512_A76ContatosFone2[0];
            A72ContatosLocalizacao = BC000512_A72ContatosLocalizacao[0];
            A66ContatosEndereco = BC000512_A66ContatosEndereco[0];
            A67ContatosEndNum = BC000512_A67ContatosEndNum[0];
            A68ContatosComplemento = BC000512_A68ContatosComplemento[0];
            A81ContatosEmail = BC000512_A81ContatosEmail[0];
            A74ContatosCpfCnPj = BC000512_A74ContatosCpfCnPj[0];
            A69ContatosCEP = BC000512_A69ContatosCEP[0];
            A70ContatosCidade = BC000512_A70ContatosCidade[0];
            A71ContatosUf = BC000512_A71ContatosUf[0];
            A75ContatosTipo = BC000512_A75ContatosTipo[0];
            A77ContatosTipoCli = BC000512_A77ContatosTipoCli[0];
            A78ContatosDistancia = BC000512_A78ContatosDistancia[0];
            A33ContatosCodCliPri = BC000512_A33ContatosCodCliPri[0];
            n33ContatosCodCliPri = BC000512_n33ContatosCodCliPri[0];
            A73ContatosDtaUltAtu = BC000512_A73ContatosDtaUltAtu[0];
            A34ContatosVizinhanca = BC000512_A34ContatosVizinhanca[0];
            n34ContatosVizinhanca = BC000512_n34ContatosVizinhanca[0];
            A32ContatosCodUsu = BC000512_A32ContatosCodUsu[0];
            A83ContatosStatus = BC000512_A83ContatosStatus[0];
            A35ContatosUltAgenda = BC000512_A35ContatosUltAgenda[0];
         }
         /* Load Subordinate Levels */
      }

      /// <summary>
      /// Moves cursor 10 to its next row and reloads the fields through ScanKeyLoad055. RcdFound5
      /// goes back to 0 first, so running past the end reports no record.
      /// </summary>
      protected void ScanKeyNext055( )
      {
         pr_default.readNext(10);
         RcdFound5 = 0;
         ScanKeyLoad055( ) ;
      }

      /// <summary>
      /// Same field copy as ScanKeyStart055, done in "DSP" mode. The caller's mode is saved and
      /// restored around it.
      /// </summary>
      protected void ScanKeyLoad055( )
      {
         sMode5 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound5 = 1;
            A4ContatosCod = BC000512_A4ContatosCod[0];
            A63ContatosLoja = BC000512_A63ContatosLoja[0];
            A59ContatosNome = BC000512_A59ContatosNome[0];
            A79ContatosDDD1 = BC000512_A79ContatosDDD1[0];
            A64ContatosTelefone1 = BC000512_A64ContatosTelefone1[0];
            A82ContatosTelefone2 = BC000512_A82ContatosTelefone2[0];
            A80ContatosDDD2 = BC000512_A80ContatosDDD2[0];
            A76ContatosFone2 = BC000512_A76ContatosFone2[0];
            A72ContatosLocalizacao = BC000512_A72ContatosLocalizacao[0];
            A66ContatosEndereco = BC000512_A66ContatosEndereco[0];
            A67ContatosEndNum = BC000512_A67ContatosEndNum[0];
            A68ContatosComplemento = BC000512_A68ContatosComplemento[0];
            A81ContatosEmail = BC000512_A81ContatosEmail[0];
            A74ContatosCpfCnPj = BC000512_A74ContatosCpfCnPj[0];
            A69ContatosCEP = BC000512_A69ContatosCEP[0];
            A70ContatosCidade = BC000512_A70ContatosCidade[0];
            A71ContatosUf = BC000512_A71ContatosUf[0];
            A75ContatosTipo = BC000512_A75ContatosTipo[0];
            A77ContatosTipoCli = BC000512_A77ContatosTipoCli[0];
            A78ContatosDistancia = BC000512_A78ContatosDistancia[0];
            A33ContatosCodCliPri = BC000512_A33ContatosCodCliPri[0];
            n33ContatosCodCliPri = BC000512_n33ContatosCodCliPri[0];
            A73ContatosDtaUltAtu = BC000512_A73ContatosDtaUltAtu[0];
            A34ContatosVizinhanca = BC000512_A34ContatosVizinhanca[0];
            n34ContatosVizinhanca = BC000512_n34ContatosVizinhanca[0];
            A32ContatosCodUsu = BC000512_A32ContatosCodUsu[0];
            A83ContatosStatus = BC000512_A83ContatosStatus[0];
            A35ContatosUltAgenda = BC000512_A35ContatosUltAgenda[0];
         }
         Gx_mode = sMode5;
      }

      /// <summary>
      /// Closes cursor 10; it must follow ScanKeyStart055 to release the scan.
      /// </summary>
      protected void ScanKeyEnd055( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Rule hooks with empty bodies, called at fixed points. BeforeValidate runs first in every
      /// pipeline, AfterConfirm after the concurrency check, BeforeInsert, BeforeUpdate and
      /// BeforeDelete just before their cursors, and BeforeComplete inside EndLevel055.
      /// </summary>
      protected void AfterConfirm055( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert055( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate055( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete055( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete055( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate055( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes055( )
      {
      }

      protected void send_integrity_lvl_hashes055( )
      {
      }

      /// <summary>
      /// Writes the working fields into the bound SDT.
      /// </summary>
      protected void AddRow055( )
      {
         VarsToRow5( bcContatos) ;
      }

      /// <summary>
      /// Reads the bound SDT into the working fields; used by GetInsDefault.
      /// </summary>
      protected void ReadRow055( )
      {
         RowToVars5( bcContatos, 1) ;
      }

      /// <summary>
      /// Blanks every non-key working field and its Z snapshot to empty, zero, false or MinValue.
      /// The key and the Z-side derived fields are left untouched.
      /// </summary>
      protected void InitializeNonKey055( )
      {
         A85ContatosDistanciaN = 0;
         A84ContatosDistanciaM = "";
         A65ContatosEndCompleto = "";
         A63ContatosLoja = "";
         A59ContatosNome = "";
         A79ContatosDDD1 = "";
         A64ContatosTelefone1 = "";
         A82ContatosTelefone2 = "";
         A80ContatosDDD2 = "";
         A76ContatosFone2 = "";
         A72ContatosLocalizacao = "";
         A66ContatosEndereco = "";
         A67ContatosEndNum = "";
         A68ContatosComplemento = "";
         A81ContatosEmail = "";
         A74ContatosCpfCnPj = "";
         A69ContatosCEP = "";
         A70ContatosCidade = "";
         A71ContatosUf = "";
         A75ContatosTipo = "";
         A77ContatosTipoCli = "";
         A78ContatosDistancia = "";
         A33ContatosCodCliPri = "";
         n33ContatosCodCliPri = false;
         A34ContatosVizinhanca = false;
         n34ContatosVizinhanca = false;
         A32ContatosCodUsu = "";
         // Status 0 is outside the 1-to-4 range that CheckExtendedTable055 accepts, so a blank
         // record cannot be saved without setting it.
         A83ContatosStatus = 0;
         A35ContatosUltAgenda = DateTime.MinValue;
         // DtaUltAtu gets the current time rather than MinValue, so standaloneModal's insert
         // default does not fire again after this call.
         A73ContatosDtaUltAtu = DateTimeUtil.Now( context);
         Z63ContatosLoja = "";
         Z59ContatosNome = "";
         Z79ContatosDDD1 = "";
         Z64ContatosTelefone1 = "";
         Z82ContatosTelefone2 = "";
         Z80ContatosDDD2 = "";
         Z76ContatosFone2 = "";
         Z72ContatosLocalizacao = "";
         Z66ContatosEndereco = "";
         Z67ContatosEndNum = "";
         Z68ContatosComplemento = "";
         Z81ContatosEmail = "";
         Z74ContatosCpfCnPj = "";
         Z69ContatosCEP = "";
         Z70ContatosCidade = "";
         Z71ContatosUf = "";
         Z75ContatosTipo = "";
         Z77ContatosTipoCli = "";
         Z78ContatosDistancia = "";
         Z33ContatosCodCliPri = "";
         Z73ContatosDtaUltAtu = DateTime.MinValue;
         Z34ContatosVizinhanca = false;
         Z32ContatosCodUsu = "";
         Z83ContatosStatus = 0;
         Z35ContatosUltAgenda = DateTime.MinValue;
      }

      /// <summary>
      /// Same as InitializeNonKey055 but also blanks the key.
      /// </summary>
      protected void InitAll055( )
      {
         A4ContatosCod = "";
         InitializeNonKey055( ) ;
      }

      /// <summary>
      /// Puts back the DtaUltAtu value captured in initialize (the time of initialization).
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A73ContatosDtaUltAtu = i73ContatosDtaUltAtu;
      }

      /// <summary>
      /// Mode predicates compare Gx_mode with one fixed code each. An empty mode matches none of
      /// them, so such an object follows the non-insert branches of SaveImpl and Check.
      /// </summary>
      protected bool IsIns( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
      }

      protected bool IsDlt( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
      }

      protected bool IsUpd( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
      }

      protected bool IsDsp( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
      }

      /// <summary>
      /// Copies every working field, Z snapshot and null flag into the SDT, so callers see the
      /// results and messages of the last operation. The _Z properties let a later RowToVars5
      /// restore the snapshot for the concurrency check.
      /// </summary>
      public void VarsToRow5( SdtContatos obj5 )
      {
         obj5.gxTpr_Mode = Gx_mode;
         obj5.gxTpr_Contatosdistancian = A85ContatosDistanciaN;
         obj5.gxTpr_Contatosdistanciam = A84ContatosDistanciaM;
         obj5.gxTpr_Contatosendcompleto = A65ContatosEndCompleto;
         obj5.gxTpr_Contatosloja = A63ContatosLoja;
         obj5.gxTpr_Contatosnome = A59ContatosNome;
         obj5.gxTpr_Contatosddd1 = A79ContatosDDD1;
         obj5.gxTpr_Contatostelefone1 = A64ContatosTelefone1;
         obj5.gxTpr_Contatostelefone2 = A82ContatosTelefone2;
         obj5.gxTpr_Contatosddd2 = A80ContatosDDD2;
         obj5.gxTpr_Contatosfone2 = A76ContatosFone2;
         obj5.gxTpr_Contatoslocalizacao = A72ContatosLocalizacao;
         obj5.gxTpr_Contatosendereco = A66ContatosEndereco;
         obj5.gxTpr_Contatosendnum = A67ContatosEndNum;
         obj5.gxTpr_Contatoscomplemento = A68ContatosComplemento;
         obj5.gxTpr_Contatosemail = A81ContatosEmail;
         obj5.gxTpr_Contatoscpfcnpj = A74ContatosCpfCnPj;
         obj5.gxTpr_Contatoscep = A69ContatosCEP;
         obj5.gxTpr_Contatoscidade = A70ContatosCidade;
         obj5.gxTpr_Contatosuf = A71ContatosUf;
         obj5.gxTpr_Contatostipo = A75ContatosTipo;
         obj5.gxTpr_Contatostipocli = A77ContatosTipoCli;
         obj5.gxTpr_Contatosdistancia = A78ContatosDistancia;
         obj5.gxTpr_Contatoscodclipri = A33ContatosCodCliPri;
         obj5.gxTpr_Contatosvizinhanca = A34ContatosVizinhanca;
         obj5.gxTpr_Contatoscodusu = A32ContatosCodUsu;
         obj5.gxTpr_Contatosstatus = A83ContatosStatus;
         obj5.gxTpr_Contatosultagenda = A35ContatosUltAgenda;
         obj5.gxTpr_Contatosdtaultatu = A73ContatosDtaUltAtu;
         obj5.gxTpr_Contatoscod = A4ContatosCod;
         obj5.gxTpr_Contatoscod_Z = Z4ContatosCod;
         obj5.gxTpr_Contatosloja_Z = Z63ContatosLoja;
         obj5.gxTpr_Contatosnome_Z = Z59ContatosNome;
         obj5.gxTpr_Contatosddd1_Z = Z79ContatosDDD1;
         obj5.gxTpr_Contatostelefone1_Z = Z64ContatosTelefone1;
         obj5.gxTpr_Contatostelefone2_Z = Z82ContatosTelefone2;
         obj5.gxTpr_Contatosddd2_Z = Z80ContatosDDD2;
         obj5.gxTpr_Contatosfone2_Z = Z76ContatosFone2;
         obj5.gxTpr_Contatoslocalizacao_Z = Z72ContatosLocalizacao;
         obj5.gxTpr_Contatosendereco_Z = Z66ContatosEndereco;
         obj5.gxTpr_Contatosendnum_Z = Z67ContatosEndNum;
         obj5.gxTpr_Contatoscomplemento_Z = Z68ContatosComplemento;
         obj5.gxTpr_Contatosemail_Z = Z81ContatosEmail;
         obj5.gxTpr_Contatoscpfcnpj_Z = Z74ContatosCpfCnPj;
         obj5.gxTpr_Contatoscep_Z = Z69ContatosCEP;
         obj5.gxTpr_Contatoscidade_Z = Z70ContatosCidade;
         obj5.gxTpr_Contatosuf_Z = Z71ContatosUf;
         obj5.gxTpr_Contatostipo_Z = Z75ContatosTipo;
         obj5.gxTpr_Contatosdistancian_Z = Z85ContatosDistanciaN;
         obj5.gxTpr_Contatosdistanciam_Z = Z84ContatosDistanciaM;
         obj5.gxTpr_Contatostipocli_Z = Z77ContatosTipoCli;
         obj5.gxTpr_Contatosdistancia_Z = Z78ContatosDistancia;
         obj5.gxTpr_Contatoscodclipri_Z = Z33ContatosCodCliPri;
         obj5.gxTpr_Contatosdtaultatu_Z = Z73ContatosDtaUltAtu;
         obj5.gxTpr_Contatosvizinhanca_Z = Z34ContatosVizinhanca;
         obj5.gxTpr_Contatosendcompleto_Z = Z65ContatosEndCompleto;
         obj5.gxTpr_Contatoscodusu_Z = Z32ContatosCodUsu;
         obj5.gxTpr_Contatosstatus_Z = Z83ContatosStatus;
         obj5.gxTpr_Contatosultagenda_Z = Z35ContatosUltAgenda;
         // Boolean null flags become short values: true gives 1 and false gives 0.
         obj5.gxTpr_Contatoscodclipri_N = (short)(Convert.ToInt16(n33ContatosCodCliPri));
         obj5.gxTpr_Contatosvizinhanca_N = (short)(Convert.ToInt16(n34ContatosVizinhanca));
         // Mode is written both first and last; the value is the same.
         obj5.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Copies only the key into the SDT.
      /// </summary>
      public void KeyVarsToRow5( SdtContatos obj5 )
      {
         obj5.gxTpr_Contatoscod = A4ContatosCod;
      }

      /// <summary>
      /// Reverse of VarsToRow5. It loads mode, working values, Z snapshot and null flags from the
      /// SDT, so an SDT that was loaded earlier carries its snapshot into the concurrency check.
      /// </summary>
      public void RowToVars5( SdtContatos obj5 ,
                              int forceLoad )
      {
         Gx_mode = obj5.gxTpr_Mode;
         A85ContatosDistanciaN = obj5.gxTpr_Contatosdistancian;
         A84ContatosDistanciaM = obj5.gxTpr_Contatosdistanciam;
         A65ContatosEndCompleto = obj5.gxTpr_Contatosendcompleto;
         A63ContatosLoja = obj5.gxTpr_Contatosloja;
         A59ContatosNome = obj5.gxTpr_Contatosnome;
         A79ContatosDDD1 = obj5.gxTpr_Contatosddd1;
         A64ContatosTelefone1 = obj5.gxTpr_Contatostelefone1;
         A82ContatosTelefone2 = obj5.gxTpr_Contatostelefone2;
         A80ContatosDDD2 = obj5.gxTpr_Contatosddd2;
         A76ContatosFone2 = obj5.gxTpr_Contatosfone2;
         A72ContatosLocalizacao = obj5.gxTpr_Contatoslocalizacao;
         A66ContatosEndereco = obj5.gxTpr_Contatosendereco;
         A67ContatosEndNum = obj5.gxTpr_Contatosendnum;
         A68ContatosComplemento = obj5.gxTpr_Contatoscomplemento;
         A81ContatosEmail = obj5.gxTpr_Contatosemail;
         A74ContatosCpfCnPj = obj5.gxTpr_Contatoscpfcnpj;
         A69ContatosCEP = obj5.gxTpr_Contatoscep;
         A70ContatosCidade = obj5.gxTpr_Contatoscidade;
         A71ContatosUf = obj5.gxTpr_Contatosuf;
         A75ContatosTipo = obj5.gxTpr_Contatostipo;
         A77ContatosTipoCli = obj5.gxTpr_Contatostipocli;
         A78ContatosDistancia = obj5.gxTpr_Contatosdistancia;
         A33ContatosCodCliPri = obj5.gxTpr_Contatoscodclipri;
         // The null flags are first set to false, then overwritten from the SDT's _N properties
         // further down, so the SDT's values win.
         n33ContatosCodCliPri = false;
         A34ContatosVizinhanca = obj5.gxTpr_Contatosvizinhanca;
         n34ContatosVizinhanca = false;
         A32ContatosCodUsu = obj5.gxTpr_Contatoscodusu;
         A83ContatosStatus = obj5.gxTpr_Contatosstatus;
         A35ContatosUltAgenda = obj5.gxTpr_Contatosultagenda;
         A73ContatosDtaUltAtu = obj5.gxTpr_Contatosdtaultatu;
         A4ContatosCod = obj5.gxTpr_Contatoscod;
         Z4ContatosCod = obj5.gxTpr_Contatoscod_Z;
         Z63ContatosLoja = obj5.gxTpr_Contatosloja_Z;
         Z59ContatosNome = obj5.gxTpr_Contatosnome_Z;
         Z79ContatosDDD1 = obj5.gxTpr_Contatosddd1_Z;
         Z64ContatosTelefone1 = obj5.gxTpr_Contatostelefone1_Z;
         Z82ContatosTelefone2 = obj5.gxTpr_Contatostelefone2_Z;
         Z80ContatosDDD2 = obj5.gxTpr_Contatosddd2_Z;
         Z76ContatosFone2 = obj5.gxTpr_Contatosfone2_Z;
         Z72ContatosLocalizacao = obj5.gxTpr_Contatoslocalizacao_Z;
         Z66ContatosEndereco = obj5.gxTpr_Contatosendereco_Z;
         Z67ContatosEndNum = obj5.gxTpr_Contatosendnum_Z;
         Z68ContatosComplemento = obj5.gxTpr_Contatoscomplemento_Z;
         Z81ContatosEmail = obj5.gxTpr_Contatosemail_Z;
         Z74ContatosCpfCnPj = obj5.gxTpr_Contatoscpfcnpj_Z;
         Z69ContatosCEP = obj5.gxTpr_Contatoscep_Z;
         Z70ContatosCidade = obj5.gxTpr_Contatoscidade_Z;
         Z71ContatosUf = obj5.gxTpr_Contatosuf_Z;
         Z75ContatosTipo = obj5.gxTpr_Contatostipo_Z;
         Z85ContatosDistanciaN = obj5.gxTpr_Contatosdistancian_Z;
         Z84ContatosDistanciaM = obj5.gxTpr_Contatosdistanciam_Z;
         Z77ContatosTipoCli = obj5.gxTpr_Contatostipocli_Z;
         Z78ContatosDistancia = obj5.gxTpr_Contatosdistancia_Z;
         Z33ContatosCodCliPri = obj5.gxTpr_Contatoscodclipri_Z;
         Z73ContatosDtaUltAtu = obj5.gxTpr_Contatosdtaultatu_Z;
         Z34ContatosVizinhanca = obj5.gxTpr_Contatosvizinhanca_Z;
         Z65ContatosEndCompleto = obj5.gxTpr_Contatosendcompleto_Z;
         Z32ContatosCodUsu = obj5.gxTpr_Contatoscodusu_Z;
         Z83ContatosStatus = obj5.gxTpr_Contatosstatus_Z;
         Z35ContatosUltAgenda = obj5.gxTpr_Contatosultagenda_Z;
         // A nonzero _N short becomes true and 0 becomes false.
         n33ContatosCodCliPri = Convert.ToBoolean(obj5.gxTpr_Contatoscodclipri_N);
         n34ContatosVizinhanca = Convert.ToBoolean(obj5.gxTpr_Contatosvizinhanca_N);
         Gx_mode = obj5.gxTpr_Mode;
      }

      /// <summary>
      /// Loads by an explicit key taken from obj[0]. It blanks the other fields, reads through the
      /// scan cursor, sets "UPD" if the row exists or "INS" if not, and writes everything into the
      /// SDT. A missing key also adds "PrimaryKeyNotFound" and sets AnyError.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // Messages go to the instance's own list for the length of the call. The context's
         // original list is restored at the end, and GetMessages returns LclMsgLst.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // obj[0] is cast to string, so it must hold the key as a string.
         A4ContatosCod = (string)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey055( ) ;
         ScanKeyStart055( ) ;
         if ( RcdFound5 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z4ContatosCod = A4ContatosCod;
         }
         // The snapshot is taken even when the key was not found; Z then holds the blanked values.
         ZM055( -6) ;
         // Derived fields are computed from the loaded (or blanked) values before the SDT is
         // filled.
         OnLoadActions055( ) ;
         AddRow055( ) ;
         ScanKeyEnd055( ) ;
         if ( RcdFound5 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey, but the key comes from the SDT already bound to this object. Any
      /// other SDT values are overwritten by the read, or by nothing when the row is absent.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars5( bcContatos, 0) ;
         ScanKeyStart055( ) ;
         if ( RcdFound5 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z4ContatosCod = A4ContatosCod;
         }
         ZM055( -6) ;
         OnLoadActions055( ) ;
         AddRow055( ) ;
         ScanKeyEnd055( ) ;
         if ( RcdFound5 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the mode and whether the key exists, with Z4ContatosCod as the key
      /// the object was loaded with. For example, an object loaded as K1 whose key was changed to
      /// K2, where K2 exists, gets a "getbeforeupd" error and its key is set back to K1. If K2 does
      /// not exist, "UPD" mode errors and any other mode inserts K2.
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         // Sets RcdFound5 for the current key without loading the row, so the values supplied by
         // the caller are the ones written.
         GetKey055( ) ;
         if ( IsIns( )  )
         {
            // In insert mode the insert is tried without checking existence; a duplicate surfaces
            // as status 1 in Insert055.
            Insert055( ) ;
         }
         else
         {
            if ( RcdFound5 == 1 )
            {
               // A changed key on an existing row is refused, and the key is set back to the
               // snapshot value.
               if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
               {
                  A4ContatosCod = Z4ContatosCod;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     delete( ) ;
                     // This AfterTrn resets trnEnded, so the AfterTrn call at the end of the
                     // method does nothing for a delete.
                     AfterTrn( ) ;
                  }
                  else
                  {
                     // Any mode other than "DLT" on an existing, unchanged key becomes an update.
                     Gx_mode = "UPD";
                     Update055( ) ;
                  }
               }
            }
            else
            {
               // Deleting a key that does not exist is an error.
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // A new key that does not exist yet: "UPD" mode is refused and any other mode
                  // inserts.
                  if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
                  {
                     if ( IsUpd( ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert055( ) ;
                     }
                  }
                  else
                  {
                     // Same key as loaded but no longer in the table: "UPD" reports the record as
                     // deleted, while other modes insert it again.
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert055( ) ;
                     }
                  }
               }
            }
         }
         // Runs the after-transaction step for every path except delete, which already ran it.
         AfterTrn( ) ;
      }

      /// <summary>
      /// Entry point that lets the mode decide. It sets IsConfirmed to 1, loads the SDT, runs
      /// SaveImpl and writes the results and new mode back to the SDT. It returns nothing; callers
      /// read Errors() or GetMessages().
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars5( bcContatos, 0) ;
         SaveImpl( ) ;
         VarsToRow5( bcContatos) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Forces an insert whatever mode the SDT holds, and returns true when AnyError stayed 0. On
      /// success AfterTrn switches the object to "UPD".
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars5( bcContatos, 0) ;
         // Mode is forced after RowToVars5, because that call would otherwise take the SDT's mode.
         Gx_mode = "INS";
         Insert055( ) ;
         AfterTrn( ) ;
         VarsToRow5( bcContatos) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Update path. In "UPD" mode it simply runs SaveImpl. In any other mode it loads the stored
      /// row into a separate SdtContatos, copies only the changed properties of this SDT onto it,
      /// saves that object, and takes over its messages, error state and mode.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            // The helper object has its own transaction. Fields this SDT does not mark as changed
            // keep their stored values, so this is a partial update.
            SdtContatos auxBC = new SdtContatos(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            auxBC.Load(A4ContatosCod);
            if ( auxTrn.Errors() == 0 )
            {
               // UpdateDirties and Save run only when the load found the key. Otherwise the
               // helper's "PrimaryKeyNotFound" error becomes this call's result.
               auxBC.UpdateDirties(bcContatos);
               auxBC.Save();
            }
            // LclMsgLst is replaced by the helper's list and the context is pointed at it. The
            // public caller restores the context's original list before returning.
            LclMsgLst = auxTrn.GetMessages();
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( (0==auxTrn.Errors()) )
            {
               // On success the helper's mode is adopted and AfterTrn runs. trnEnded was never set
               // on this instance in this path, so that AfterTrn call changes nothing here.
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      /// <summary>
      /// Entry point for update only, and returns true when no error remains. In modes other than
      /// "UPD" it writes only the properties marked as changed.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars5( bcContatos, 0) ;
         UpdateImpl( ) ;
         VarsToRow5( bcContatos) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. If that fails and the message at position 1 of the list has the
      /// identifier "DuplicatePrimaryKey", it clears the messages and updates instead. Any other
      /// error, such as a Status out of range, is returned unchanged.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars5( bcContatos, 0) ;
         Gx_mode = "INS";
         Insert055( ) ;
         if ( AnyError == 1 )
         {
            // Only the duplicate-key identifier triggers the fallback; item 1 is the first message
            // when the insert fails at its cursor.
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
         }
         else
         {
            // AfterTrn runs only on a direct insert success; the update path runs its own.
            AfterTrn( ) ;
         }
         VarsToRow5( bcContatos) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Dry run of SaveImpl's choice. It validates as insert, update or delete without calling the
      /// write cursors, then rolls back the default store so the check leaves no pending work. The
      /// SDT receives the mode and messages.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars5( bcContatos, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey055( ) ;
         if ( RcdFound5 == 1 )
         {
            // An existing key in insert mode is reported as "DuplicatePrimaryKey" without running
            // the field checks.
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               // A changed key on an existing row is refused and set back, as in SaveImpl.
               if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
               {
                  A4ContatosCod = Z4ContatosCod;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                  AnyError = 1;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     delete_Check( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     update_Check( ) ;
                  }
               }
            }
         }
         else
         {
            // Unlike SaveImpl, a new key that is absent is checked as an insert whatever the
            // current mode is.
            if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               // Same key, no row, "UPD" mode: the record is reported as deleted. Any other mode
               // is checked as an insert.
               if ( IsUpd( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         // Rollback runs on every path, whether or not an error was found.
         context.RollbackDataStores("contatos_bc",pr_default);
         VarsToRow5( bcContatos) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Gives 0 or 1 only, based on AnyError, and never an error count.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (0) ;
         }
         return (1) ;
      }

      /// <summary>
      /// Returns the instance's own list; after a non-"UPD" update this is the helper transaction's
      /// list.
      /// </summary>
      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the bound SDT and also makes it the current Gx_mode.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcContatos.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and the SDT's mode property in step.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcContatos.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds a new SDT. An empty mode on the SDT becomes "INS". With sdtToBc equal to 1 the
      /// current fields are written into the SDT; with any other value the SDT is read into the
      /// fields. Passing the SDT already bound only applies the default mode.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcContatos )
         {
            bcContatos = (SdtContatos)(sdt);
            if ( StringUtil.StrCmp(bcContatos.gxTpr_Mode, "") == 0 )
            {
               bcContatos.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow5( bcContatos) ;
            }
            else
            {
               RowToVars5( bcContatos, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcContatos.gxTpr_Mode, "") == 0 )
            {
               bcContatos.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads all working fields from the bound SDT.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars5( bcContatos, 1) ;
      }

      /// <summary>
      /// Only sets mustCommit.
      /// </summary>
      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

      /// <summary>
      /// The bound SDT that every public operation reads from and writes to.
      /// </summary>
      public SdtContatos Contatos_BC
      {
         get {
            return bcContatos ;
         }

      }

      /// <summary>
      /// Only prepares the object: createObjects is empty and initialize sets up the fields and
      /// cursors.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Flushes output and closes cursor 1. Only an instance that created its own context closes
      /// its connections.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Closes cursor 1, the one used by getByPrimaryKey.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
      }

      /// <summary>
      /// Sets every field to its empty value and creates one-element receive arrays for each
      /// cursor. It then builds pr_default with those arrays in cursor order, stamps DtaUltAtu with
      /// the current time and runs the start event. It must run before any load or save.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "" ;
         PreviousTooltip = "" ;
         PreviousCaption = "" ;
         Gx_mode = "" ;
         Z4ContatosCod = "" ;
         A4ContatosCod = "" ;
         Z63ContatosLoja = "" ;
         A63ContatosLoja = "" ;
         Z59ContatosNome = "" ;
         A59ContatosNome = "" ;
         Z79ContatosDDD1 = "" ;
         A79ContatosDDD1 = "" ;
         Z64ContatosTelefone1 = "" ;
         A64ContatosTelefone1 = "" ;
         Z82ContatosTelefone2 = "" ;
         A82ContatosTelefone2 = "" ;
         Z80ContatosDDD2 = "" ;
         A80ContatosDDD2 = "" ;
         Z76ContatosFone2 = "" ;
         A76ContatosFone2 = "" ;
         Z72ContatosLocalizacao = "" ;
         A72ContatosLocalizacao = "" ;
         Z66ContatosEndereco = "" ;
         A66ContatosEndereco = "" ;
         Z67ContatosEndNum = "" ;
         A67ContatosEndNum = "" ;
         Z68ContatosComplemento = "" ;
         A68ContatosComplemento = "" ;
         Z81ContatosEmail = "" ;
         A81ContatosEmail = "" ;
         Z74ContatosCpfCnPj = "" ;
         A74ContatosCpfCnPj = "" ;
         Z69ContatosCEP = "" ;
         A69ContatosCEP = "" ;
         Z70ContatosCidade = "" ;
         A70ContatosCidade = "" ;
         Z71ContatosUf = "" ;
         A71ContatosUf = "" ;
         Z75ContatosTipo = "" ;
         A75ContatosTipo = "" ;
         Z77ContatosTipoCli = "" ;
         A77ContatosTipoCli = "" ;
         Z78ContatosDistancia = "" ;
         A78ContatosDistancia = "" ;
         Z33ContatosCodCliPri = "" ;
         A33ContatosCodCliPri = "" ;
         Z73ContatosDtaUltAtu = DateTime.MinValue;
         A73ContatosDtaUltAtu = DateTime.MinValue;
         Z32ContatosCodUsu = "" ;
         A32ContatosCodUsu = "" ;
         Z35ContatosUltAgenda = DateTime.MinValue;
         A35ContatosUltAgenda = DateTime.MinValue;
         Z84ContatosDistanciaM = "" ;
         A84ContatosDistanciaM = "" ;
         Z65ContatosEndCompleto = "" ;
         A65ContatosEndCompleto = "" ;
         // Each cursor writes its current row into element 0 of these arrays, which is why every
         // read takes index [0].
         BC00054_A4ContatosCod = new string[] {""} ;
         BC00054_A63ContatosLoja = new string[] {""} ;
         BC00054_A59ContatosNome = new string[] {""} ;
         BC00054_A79ContatosDDD1 = new string[] {""} ;
         BC00054_A64ContatosTelefone1 = new string[] {""} ;
         BC00054_A82ContatosTelefone2 = new string[] {""} ;
         BC00054_A80ContatosDDD2 = new string[] {""} ;
         BC00054_A76ContatosFone2 = new string[] {""} ;
         BC00054_A72ContatosLocalizacao = new string[] {""} ;
         BC00054_A66ContatosEndereco = new string[] {""} ;
         BC00054_A67ContatosEndNum = new string[] {""} ;
         BC00054_A68ContatosComplemento = new string[] {""} ;
         BC00054_A81ContatosEmail = new string[] {""} ;
         BC00054_A74ContatosCpfCnPj = new string[] {""} ;
         BC00054_A69ContatosCEP = new string[] {""} ;
         BC00054_A70ContatosCidade = new string[] {""} ;
         BC00054_A71ContatosUf = new string[] {""} ;
         BC00054_A75ContatosTipo = new string[] {""} ;
         BC00054_A77ContatosTipoCli = new string[] {""} ;
         BC00054_A78ContatosDistancia = new string[] {""} ;
         BC00054_A33ContatosCodCliPri = new string[] {""} ;
         BC00054_n33ContatosCodCliPri = new bool[] {false} ;
         BC00054_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
         BC00054_A34ContatosVizinhanca = new bool[] {false} ;
         BC00054_n34ContatosVizinhanca = new bool[] {false} ;
         BC00054_A32ContatosCodUsu = new string[] {""} ;
         // Numeric buffers are created by size; their single element starts at 0.
         BC00054_A83ContatosStatus = new short[1] ;
         BC00054_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
         BC00055_A4ContatosCod = new string[] {""} ;
         BC00053_A4ContatosCod = new string[] {""} ;
         BC00053_A63ContatosLoja = new string[] {""} ;
         BC00053_A59ContatosNome = new string[] {""} ;
         BC00053_A79ContatosDDD1 = new string[] {""} ;
         BC00053_A64ContatosTelefone1 = new string[] {""} ;
         BC00053_A82ContatosTelefone2 = new string[] {""} ;
         BC00053_A80ContatosDDD2 = new string[] {""} ;
         BC00053_A76ContatosFone2 = new string[] {""} ;
         BC00053_A72ContatosLocalizacao = new string[] {""} ;
         BC00053_A66ContatosEndereco = new string[] {""} ;
         BC00053_A67ContatosEndNum = new string[] {""} ;
         BC00053_A68ContatosComplemento = new string[] {""} ;
         BC00053_A81ContatosEmail = new string[] {""} ;
         BC00053_A74ContatosCpfCnPj = new string[] {""} ;
         BC00053_A69ContatosCEP = new string[] {""} ;
         BC00053_A70ContatosCidade = new string[] {""} ;
         BC00053_A71ContatosUf = new string[] {""} ;
         BC00053_A75ContatosTipo = new string[] {""} ;
         BC00053_A77ContatosTipoCli = new string[] {""} ;
         BC00053_A78ContatosDistancia = new string[] {""} ;
         BC00053_A33ContatosCodCliPri = new string[] {""} ;
         BC00053_n33ContatosCodCliPri = new bool[] {false} ;
         BC00053_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
         BC00053_A34ContatosVizinhanca = new bool[] {false} ;
         BC00053_n34ContatosVizinhanca = new bool[] {false} ;
         BC00053_A32ContatosCodUsu = new string[] {""} ;
         BC00053_A83ContatosStatus = new short[1] ;
         BC00053_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
         sMode5 = "";
         BC00052_A4ContatosCod = new string[] {""} ;
         BC00052_A63ContatosLoja = new string[] {""} ;
         BC00052_A59ContatosNome = new string[] {""} ;
         BC00052_A79ContatosDDD1 = new string[] {""} ;
         BC00052_A64ContatosTelefone1 = new string[] {""} ;
         BC00052_A82ContatosTelefone2 = new string[] {""} ;
         BC00052_A80ContatosDDD2 = new string[] {""} ;
         BC00052_A76ContatosFone2 = new string[] {""} ;
         BC00052_A72ContatosLocalizacao = new string[] {""} ;
         BC00052_A66ContatosEndereco = new string[] {""} ;
         BC00052_A67ContatosEndNum = new string[] {""} ;
         BC00052_A68ContatosComplemento = new string[] {""} ;
         BC00052_A81ContatosEmail = new string[] {""} ;
         BC00052_A74ContatosCpfCnPj = new string[] {""} ;
         BC00052_A69ContatosCEP = new string[] {""} ;
         BC00052_A70ContatosCidade = new string[] {""} ;
         BC00052_A71ContatosUf = new string[] {""} ;
         BC00052_A75ContatosTipo = new string[] {""} ;
         BC00052_A77ContatosTipoCli = new string[] {""} ;
         BC00052_A78ContatosDistancia = new string[] {""} ;
         BC00052_A33ContatosCodCliPri = new string[] {""} ;
         BC00052_n33ContatosCodCliPri = new bool[] {false} ;
         BC00052_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
         BC00052_A34ContatosVizinhanca = new bool[] {false} ;
         BC00052_n34ContatosVizinhanca = new bool[] {false} ;
         BC00052_A32ContatosCodUsu = new string[] {""} ;
         BC00052_A83ContatosStatus = new short[1] ;
         BC00052_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
         BC00059_A12ULTCONId = new int[1] ;
         BC000510_A6AbordagemId = new int[1] ;
         BC000511_A4ContatosCod = new string[] {""} ;
         BC000511_A7AgendaData = new DateTime[] {DateTime.MinValue} ;
         BC000512_A4ContatosCod = new string[] {""} ;
         BC000512_A63ContatosLoja = new string[] {""} ;
         BC000512_A59ContatosNome = new string[] {""} ;
         BC000512_A79ContatosDDD1 = new string[] {""} ;
         BC000512_A64ContatosTelefone1 = new string[] {""} ;
         BC000512_A82ContatosTelefone2 = new string[] {""} ;
         BC000512_A80ContatosDDD2 = new string[] {""} ;
         BC000512_A76ContatosFone2 = new string[] {""} ;
         BC000512_A72ContatosLocalizacao = new string[] {""} ;
         BC000512_A66ContatosEndereco = new string[] {""} ;
         BC000512_A67ContatosEndNum = new string[] {""} ;
         BC000512_A68ContatosComplemento = new string[] {""} ;
         BC000512_A81ContatosEmail = new string[] {""} ;
         BC000512_A74ContatosCpfCnPj = new string[] {""} ;
         BC000512_A69ContatosCEP = new string[] {""} ;
         BC000512_A70ContatosCidade = new string[] {""} ;
         BC000512_A71ContatosUf = new string[] {""} ;
         BC000512_A75ContatosTipo = new string[] {""} ;
         BC000512_A77ContatosTipoCli = new string[] {""} ;
         BC000512_A78ContatosDistancia = new string[] {""} ;
         BC000512_A33ContatosCodCliPri = new string[] {""} ;
         BC000512_n33ContatosCodCliPri = new bool[] {false} ;
         BC000512_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
         BC000512_A34ContatosVizinhanca = new bool[] {false} ;
         BC000512_n34ContatosVizinhanca = new bool[] {false} ;
         BC000512_A32ContatosCodUsu = new string[] {""} ;
         BC000512_A83ContatosStatus = new short[1] ;
         BC000512_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
         i73ContatosDtaUltAtu = DateTime.MinValue;
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // The outer array is indexed by cursor number, 0 through 10. Cursors 4, 5 and 6 (insert,
         // update, delete) return no columns and get empty buffer groups. Cursors 7 to 9 return
         // one or two columns used only for the existence tests.
         pr_default = new DataStoreProvider(context, new contatos_bc__default(),
            new Object[][] {
                new Object[] {
               BC00052_A4ContatosCod, BC00052_A63ContatosLoja, BC00052_A59ContatosNome, BC00052_A79ContatosDDD1, BC00052_A64ContatosTelefone1, BC00052_A82ContatosTelefone2, BC00052_A80ContatosDDD2, BC00052_A76ContatosFone2, BC00052_A72ContatosLocalizacao, BC00052_A66ContatosEndereco,
               BC00052_A67ContatosEndNum, BC00052_A68ContatosComplemento, BC00052_A81ContatosEmail, BC00052_A74ContatosCpfCnPj, BC00052_A69ContatosCEP, BC00052_A70ContatosCidade, BC00052_A71ContatosUf, BC00052_A75ContatosTipo, BC00052_A77ContatosTipoCli, BC00052_A78ContatosDistancia,
               BC00052_A33ContatosCodCliPri, BC00052_n33ContatosCodCliPri, BC00052_A73ContatosDtaUltAtu, BC00052_A34ContatosVizinhanca, BC00052_n34ContatosVizinhanca, BC00052_A32ContatosCodUsu, BC00052_A83ContatosStatus, BC00052_A35ContatosUltAgenda
               }
               , new Object[] {
               BC00053_A4ContatosCod, BC00053_A63ContatosLoja, BC00053_A59ContatosNome, BC00053_A79ContatosDDD1, BC00053_A64ContatosTelefone1, BC00053_A82ContatosTelefone2, BC00053_A80ContatosDDD2, BC00053_A76ContatosFone2, BC00053_A72ContatosLocalizacao, BC00053_A66ContatosEndereco,
               BC00053_A67ContatosEndNum, BC00053_A68ContatosComplemento, BC00053_A81ContatosEmail, BC00053_A74ContatosCpfCnPj, BC00053_A69ContatosCEP, BC00053_A70ContatosCidade, BC00053_A71ContatosUf, BC00053_A75ContatosTipo, BC00053_A77ContatosTipoCli, BC00053_A78ContatosDistancia,
               BC00053_A33ContatosCodCliPri, BC00053_n33ContatosCodCliPri, BC00053_A73ContatosDtaUltAtu, BC00053_A34ContatosVizinhanca, BC00053_n34ContatosVizinhanca, BC00053_A32ContatosCodUsu, BC00053_A83ContatosStatus, BC00053_A35ContatosUltAgenda
               }
               , new Object[] {
               BC00054_A4ContatosCod, BC00054_A63ContatosLoja, BC00054_A59ContatosNome, BC00054_A79ContatosDDD1, BC00054_A64ContatosTelefone1, BC00054_A82ContatosTelefone2, BC00054_A80ContatosDDD2, BC00054_A76ContatosFone2, BC00054_A72ContatosLocalizacao, BC00054_A66ContatosEndereco,
               BC00054_A67ContatosEndNum, BC00054_A68ContatosComplemento, BC00054_A81ContatosEmail, BC00054_A74ContatosCpfCnPj, BC00054_A69ContatosCEP, BC00054_A70ContatosCidade, BC00054_A71ContatosUf, BC00054_A75ContatosTipo, BC00054_A77ContatosTipoCli, BC00054_A78ContatosDistancia,
               BC00054_A33ContatosCodCliPri, BC00054_n33ContatosCodCliPri, BC00054_A73ContatosDtaUltAtu, BC00054_A34ContatosVizinhanca, BC00054_n34ContatosVizinhanca, BC00054_A32ContatosCodUsu, BC00054_A83ContatosStatus, BC00054_A35ContatosUltAgenda
               }
               , new Object[] {
               BC00055_A4ContatosCod
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC00059_A12ULTCONId
               }
               , new Object[] {
               BC000510_A6AbordagemId
               }
               , new Object[] {
               BC000511_A4ContatosCod, BC000511_A7AgendaData
               }
               , new Object[] {
               BC000512_A4ContatosCod, BC000512_A63ContatosLoja, BC000512_A59ContatosNome, BC000512_A79ContatosDDD1, BC000512_A64ContatosTelefone1, BC000512_A82ContatosTelefone2, BC000512_A80ContatosDDD2, BC000512_A76ContatosFone2, BC000512_A72ContatosLocalizacao, BC000512_A66ContatosEndereco,
               BC000512_A67ContatosEndNum, BC000512_A68ContatosComplemento, BC000512_A81ContatosEmail, BC000512_A74ContatosCpfCnPj, BC000512_A69ContatosCEP, BC000512_A70ContatosCidade, BC000512_A71ContatosUf, BC000512_A75ContatosTipo, BC000512_A77ContatosTipoCli, BC000512_A78ContatosDistancia,
               BC000512_A33ContatosCodCliPri, BC000512_n33ContatosCodCliPri, BC000512_A73ContatosDtaUltAtu, BC000512_A34ContatosVizinhanca, BC000512_n34ContatosVizinhanca, BC000512_A32ContatosCodUsu, BC000512_A83ContatosStatus, BC000512_A35ContatosUltAgenda
               }
            }
         );
         // Snapshot, working value and initial default all start at the current time.
         // StandaloneModalInsert restores the working value from i73ContatosDtaUltAtu.
         Z73ContatosDtaUltAtu = DateTimeUtil.Now( context);
         A73ContatosDtaUltAtu = DateTimeUtil.Now( context);
         i73ContatosDtaUltAtu = DateTimeUtil.Now( context);
         // INITTRN and E12052 are empty hooks; standaloneNotModal then resets Gx_BScreen to 0.
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event: E12052 */
         E12052 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by the public write calls and by CONFIRM_050 on success, and reset to 0 by the
      /// validation-only checks.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag shared by every step: 0 lets the pipelines go on, and 1 stops the remaining
      /// steps and makes the public calls report failure.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Z83ContatosStatus ;
      private short A83ContatosStatus ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last key lookup or read found a row, 0 otherwise; SaveImpl, Check, LoadKey and
      /// Load branch on it.
      /// </summary>
      private short RcdFound5 ;
      private short nIsDirty_5 ;
      /// <summary>
      /// Set to 1 by EndLevel055 on success and consumed by AfterTrn, which resets it.
      /// </summary>
      private int trnEnded ;
      private double Z85ContatosDistanciaN ;
      private double A85ContatosDistanciaN ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current operation code; an empty value matches none of the mode predicates.
      /// </summary>
      private string Gx_mode ;
      private string Z4ContatosCod ;
      /// <summary>
      /// Working key (A4ContatosCod) alongside the key the object was loaded with (Z4ContatosCod);
      /// when they differ, SaveImpl and Check treat the key as changed.
      /// </summary>
      private string A4ContatosCod ;
      private string Z63ContatosLoja ;
      private string A63ContatosLoja ;
      private string Z59ContatosNome ;
      private string A59ContatosNome ;
      private string Z79ContatosDDD1 ;
      private string A79ContatosDDD1 ;
      private string Z64ContatosTelefone1 ;
      private string A64ContatosTelefone1 ;
      private string Z82ContatosTelefone2 ;
      private string A82ContatosTelefone2 ;
      private string Z80ContatosDDD2 ;
      private string A80ContatosDDD2 ;
      private string Z76ContatosFone2 ;
      private string A76ContatosFone2 ;
      private string Z72ContatosLocalizacao ;
      private string A72ContatosLocalizacao ;
      private string Z67ContatosEndNum ;
      private string A67ContatosEndNum ;
      private string Z68ContatosComplemento ;
      private string A68ContatosComplemento ;
      private string Z74ContatosCpfCnPj ;
      private string A74ContatosCpfCnPj ;
      private string Z69ContatosCEP ;
      private string A69ContatosCEP ;
      private string Z70ContatosCidade ;
      private string A70ContatosCidade ;
      private string Z71ContatosUf ;
      private string A71ContatosUf ;
      private string Z75ContatosTipo ;
      private string A75ContatosTipo ;
      private string Z77ContatosTipoCli ;
      private string A77ContatosTipoCli ;
      private string Z78ContatosDistancia ;
      private string A78ContatosDistancia ;
      private string Z33ContatosCodCliPri ;
      private string A33ContatosCodCliPri ;
      private string Z32ContatosCodUsu ;
      private string A32ContatosCodUsu ;
      private string Z84ContatosDistanciaM ;
      private string A84ContatosDistanciaM ;
      private string sMode5 ;
      private DateTime Z73ContatosDtaUltAtu ;
      private DateTime A73ContatosDtaUltAtu ;
      /// <summary>
      /// Initial DtaUltAtu default, captured at initialization and used by StandaloneModalInsert.
      /// </summary>
      private DateTime i73ContatosDtaUltAtu ;
      private DateTime Z35ContatosUltAgenda ;
      private DateTime A35ContatosUltAgenda ;
      private bool Z34ContatosVizinhanca ;
      private bool A34ContatosVizinhanca ;
      /// <summary>
      /// Null flags for CodCliPri and Vizinhanca, passed to the write cursors just before their
      /// values.
      /// </summary>
      private bool n33ContatosCodCliPri ;
      private bool n34ContatosVizinhanca ;
      /// <summary>
      /// Set when any column of the reread row differs from the Z snapshot.
      /// </summary>
      private bool Gx_longc ;
      private bool mustCommit ;
      private string Z66ContatosEndereco ;
      private string A66ContatosEndereco ;
      private string Z81ContatosEmail ;
      private string A81ContatosEmail ;
      private string Z65ContatosEndCompleto ;
      private string A65ContatosEndCompleto ;
      /// <summary>
      /// The SDT bound through SetSDT; RowToVars5 and VarsToRow5 move data between it and the
      /// fields.
      /// </summary>
      private SdtContatos bcContatos ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider for the Default store; the cursor number chooses the statement and its
      /// buffer group.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Receive buffers for cursor 2 (Load055); element 0 holds the current row.
      /// </summary>
      private string[] BC00054_A4ContatosCod ;
      private string[] BC00054_A63ContatosLoja ;
      private string[] BC00054_A59ContatosNome ;
      private string[] BC00054_A79ContatosDDD1 ;
      private string[] BC00054_A64ContatosTelefone1 ;
      private string[] BC00054_A82ContatosTelefone2 ;
      private string[] BC00054_A80ContatosDDD2 ;
      private string[] BC00054_A76ContatosFone2 ;
      private string[] BC00054_A72ContatosLocalizacao ;
      private string[] BC00054_A66ContatosEndereco ;
      private string[] BC00054_A67ContatosEndNum ;
      private string[] BC00054_A68ContatosComplemento ;
      private string[] BC00054_A81ContatosEmail ;
      private string[] BC00054_A74ContatosCpfCnPj ;
      private string[] BC00054_A69ContatosCEP ;
      private string[] BC00054_A70ContatosCidade ;
      private string[] BC00054_A71ContatosUf ;
      private string[] BC00054_A75ContatosTipo ;
      private string[] BC00054_A77ContatosTipoCli ;
      private string[] BC00054_A78ContatosDistancia ;
      private string[] BC00054_A33ContatosCodCliPri ;
      private bool[] BC00054_n33ContatosCodCliPri ;
      private DateTime[] BC00054_A73ContatosDtaUltAtu ;
      private bool[] BC00054_A34ContatosVizinhanca ;
      private bool[] BC00054_n34ContatosVizinhanca ;
      private string[] BC00054_A32ContatosCodUsu ;
      private short[] BC00054_A83ContatosStatus ;
      private DateTime[] BC00054_A35ContatosUltAgenda ;
      /// <summary>
      /// Receive buffer for cursor 3, the existence check in GetKey055.
      /// </summary>
      private string[] BC00055_A4ContatosCod ;
      /// <summary>
      /// Receive buffers for cursor 1 (getByPrimaryKey).
      /// </summary>
      private string[] BC00053_A4ContatosCod ;
      private string[] BC00053_A63ContatosLoja ;
      private string[] BC00053_A59ContatosNome ;
      private string[] BC00053_A79ContatosDDD1 ;
      private string[] BC00053_A64ContatosTelefone1 ;
      private string[] BC00053_A82ContatosTelefone2 ;
      private string[] BC00053_A80ContatosDDD2 ;
      private string[] BC00053_A76ContatosFone2 ;
      private string[] BC00053_A72ContatosLocalizacao ;
      private string[] BC00053_A66ContatosEndereco ;
      private string[] BC00053_A67ContatosEndNum ;
      private string[] BC00053_A68ContatosComplemento ;
      private string[] BC00053_A81ContatosEmail ;
      private string[] BC00053_A74ContatosCpfCnPj ;
      private string[] BC00053_A69ContatosCEP ;
      private string[] BC00053_A70ContatosCidade ;
      private string[] BC00053_A71ContatosUf ;
      private string[] BC00053_A75ContatosTipo ;
      private string[] BC00053_A77ContatosTipoCli ;
      private string[] BC00053_A78ContatosDistancia ;
      private string[] BC00053_A33ContatosCodCliPri ;
      private bool[] BC00053_n33ContatosCodCliPri ;
      private DateTime[] BC00053_A73ContatosDtaUltAtu ;
      private bool[] BC00053_A34ContatosVizinhanca ;
      private bool[] BC00053_n34ContatosVizinhanca ;
      private string[] BC00053_A32ContatosCodUsu ;
      private short[] BC00053_A83ContatosStatus ;
      private DateTime[] BC00053_A35ContatosUltAgenda ;
      /// <summary>
      /// Receive buffers for cursor 0, the reread used by the concurrency check.
      /// </summary>
      private string[] BC00052_A4ContatosCod ;
      private string[] BC00052_A63ContatosLoja ;
      private string[] BC00052_A59ContatosNome ;
      private string[] BC00052_A79ContatosDDD1 ;
      private string[] BC00052_A64ContatosTelefone1 ;
      private string[] BC00052_A82ContatosTelefone2 ;
      private string[] BC00052_A80ContatosDDD2 ;
      private string[] BC00052_A76ContatosFone2 ;
      private string[] BC00052_A72ContatosLocalizacao ;
      private string[] BC00052_A66ContatosEndereco ;
      private string[] BC00052_A67ContatosEndNum ;
      private string[] BC00052_A68ContatosComplemento ;
      private string[] BC00052_A81ContatosEmail ;
      private string[] BC00052_A74ContatosCpfCnPj ;
      private string[] BC00052_A69ContatosCEP ;
      private string[] BC00052_A70ContatosCidade ;
      private string[] BC00052_A71ContatosUf ;
      private string[] BC00052_A75ContatosTipo ;
      private string[] BC00052_A77ContatosTipoCli ;
      private string[] BC00052_A78ContatosDistancia ;
      private string[] BC00052_A33ContatosCodCliPri ;
      private bool[] BC00052_n33ContatosCodCliPri ;
      private DateTime[] BC00052_A73ContatosDtaUltAtu ;
      private bool[] BC00052_A34ContatosVizinhanca ;
      private bool[] BC00052_n34ContatosVizinhanca ;
      private string[] BC00052_A32ContatosCodUsu ;
      private short[] BC00052_A83ContatosStatus ;
      private DateTime[] BC00052_A35ContatosUltAgenda ;
      /// <summary>
      /// Buffers for cursors 7, 8 and 9; only their status is tested, in the reference checks
      /// before a delete.
      /// </summary>
      private int[] BC00059_A12ULTCONId ;
      private int[] BC000510_A6AbordagemId ;
      private string[] BC000511_A4ContatosCod ;
      private DateTime[] BC000511_A7AgendaData ;
      /// <summary>
      /// Receive buffers for cursor 10, the key scan used by LoadKey and Load.
      /// </summary>
      private string[] BC000512_A4ContatosCod ;
      private string[] BC000512_A63ContatosLoja ;
      private string[] BC000512_A59ContatosNome ;
      private string[] BC000512_A79ContatosDDD1 ;
      private string[] BC000512_A64ContatosTelefone1 ;
      private string[] BC000512_A82ContatosTelefone2 ;
      private string[] BC000512_A80ContatosDDD2 ;
      private string[] BC000512_A76ContatosFone2 ;
      private string[] BC000512_A72ContatosLocalizacao ;
      private string[] BC000512_A66ContatosEndereco ;
      private string[] BC000512_A67ContatosEndNum ;
      private string[] BC000512_A68ContatosComplemento ;
      private string[] BC000512_A81ContatosEmail ;
      private string[] BC000512_A74ContatosCpfCnPj ;
      private string[] BC000512_A69ContatosCEP ;
      private string[] BC000512_A70ContatosCidade ;
      private string[] BC000512_A71ContatosUf ;
      private string[] BC000512_A75ContatosTipo ;
      private string[] BC000512_A77ContatosTipoCli ;
      private string[] BC000512_A78ContatosDistancia ;
      private string[] BC000512_A33ContatosCodCliPri ;
      private bool[] BC000512_n33ContatosCodCliPri ;
      private DateTime[] BC000512_A73ContatosDtaUltAtu ;
      private bool[] BC000512_A34ContatosVizinhanca ;
      private bool[] BC000512_n34ContatosVizinhanca ;
      private string[] BC000512_A32ContatosCodUsu ;
      private short[] BC000512_A83ContatosStatus ;
      private DateTime[] BC000512_A35ContatosUltAgenda ;
      /// <summary>
      /// Holds the context's message list while a public call redirects messages to LclMsgLst.
      /// </summary>
      private msglist BackMsgLst ;
      /// <summary>
      /// Messages of the last public call, returned by GetMessages and cleared at the start of each
      /// call.
      /// </summary>
      private msglist LclMsgLst ;
   }

}
