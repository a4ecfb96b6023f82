/*
 * Sends locally stored approach records to a web service and saves back the ones that still need
 * keeping. executePrivate loads the configuration and the record collection, then walks the
 * collection. A record with a non-empty status goes to the CHAMAWS routine (S111), which calls
 * abordagemservice and, when the call succeeds and no progress UI is shown, hands a formatted text
 * to enviatelegram via S121. Records with an empty status, and records whose send fails, are
 * gathered in AV16sdtAbordagens and passed to setabordagens. The instance fields hold all state
 * between these routines, so execute or executeSubmit must run initialize before executePrivate.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class abordagemgrava : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads its data stores, and IsMain = true
      /// makes cleanup close that context's connections.
      /// </summary>
      public abordagemgrava( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Nested entry: shares the caller's context, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public abordagemgrava( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous call: copies the arguments into fields, runs the work, then returns the
      /// session (possibly replaced by getsessao in S111) and the error messages gathered by S111.
      /// </summary>
      public void execute( ref SdtsdtSessao aP0_sdtsessao ,
                           bool aP1_IsMsg ,
                           out GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
      {
         this.AV10sdtsessao = aP0_sdtsessao;
         this.AV15IsMsg = aP1_IsMsg;
         this.AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus") ;
         initialize();
         executePrivate();
         aP0_sdtsessao=this.AV10sdtsessao;
         aP2_Messages=this.AV12Messages;
      }

      public GXBaseCollection<GeneXus.Utils.SdtMessages_Message> executeUdp( ref SdtsdtSessao aP0_sdtsessao ,
                                                                             bool aP1_IsMsg )
      {
         // aP2_Messages is only a field used as a throwaway out target; the result is taken from
         // AV12Messages.
         execute(ref aP0_sdtsessao, aP1_IsMsg, out aP2_Messages);
         return AV12Messages ;
      }

      public void executeSubmit( ref SdtsdtSessao aP0_sdtsessao ,
                                 bool aP1_IsMsg ,
                                 out GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
      {
         abordagemgrava objabordagemgrava;
         objabordagemgrava = new abordagemgrava();
         objabordagemgrava.AV10sdtsessao = aP0_sdtsessao;
         objabordagemgrava.AV15IsMsg = aP1_IsMsg;
         objabordagemgrava.AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus") ;
         // The new instance has its own context from the parameterless constructor; this copies
         // the submitting context's initial configuration into it.
         objabordagemgrava.context.SetSubmitInitialConfig(context);
         objabordagemgrava.initialize();
         // The work runs on a thread-pool thread against the new instance, so this method returns
         // before it finishes.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objabordagemgrava);
         // These outputs come from this instance's fields, not from the queued instance, so they
         // do not reflect the background run.
         aP0_sdtsessao=this.AV10sdtsessao;
         aP2_Messages=this.AV12Messages;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((abordagemgrava)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under "WebDes" and rethrown on the
            // thread-pool thread, where no caller catches it.
            GXUtil.SaveToEventLog( "WebDes", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         GXt_SdtsdtConfig1 = AV11sdtconfig;
         new dpconfig(context ).execute( out  GXt_SdtsdtConfig1) ;
         AV11sdtconfig = GXt_SdtsdtConfig1;
         // AV21Pgmname, set in initialize, prefixes every debug line with "AbordagemGrava".
         new debug(context ).execute( AV21Pgmname+":"+AV10sdtsessao.ToJSonString(false, true)) ;
         GXt_objcol_SdtsdtAbordagem2 = AV8sdtAbordagemCollection;
         new getabordagens(context ).execute( out  GXt_objcol_SdtsdtAbordagem2) ;
         AV8sdtAbordagemCollection = GXt_objcol_SdtsdtAbordagem2;
         AV16sdtAbordagens = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8") ;
         // An empty collection skips all sending and setabordagens and only logs the no-records
         // line.
         if ( AV8sdtAbordagemCollection.Count > 0 )
         {
            if ( AV15IsMsg )
            {
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Type = 0;
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Enviando Dados...";
            }
            // GeneXus collections are 1-based, so the index runs from 1 to Count inclusive.
            AV22GXV1 = 1;
            while ( AV22GXV1 <= AV8sdtAbordagemCollection.Count )
            {
               AV9InSdtAbordagem = ((SdtsdtAbordagem)AV8sdtAbordagemCollection.Item(AV22GXV1));
               // Example: statuses "A", "", "B" send items 1 and 3 through S111 and keep item 2 in
               // AV16sdtAbordagens.
               if ( StringUtil.StrCmp(AV9InSdtAbordagem.gxTpr_Abordagemstatusabordagem, "") != 0 )
               {
                  new debug(context ).execute( AV21Pgmname+" ========================chamaws================================") ;
                  /* Execute user subroutine: 'CHAMAWS' */
                  S111 ();
                  // Leaves at once through cleanup if a routine set returnInSub, skipping the
                  // remaining items and the final save.
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
               else
               {
                  // Unsent records are kept so the later setabordagens call stores them again.
                  AV16sdtAbordagens.Add(AV9InSdtAbordagem, 0);
               }
               AV22GXV1 = (int)(AV22GXV1+1);
            }
            // Saves once more after the loop so records kept after the last S111 call are stored
            // too.
            if ( AV16sdtAbordagens.Count > 0 )
            {
               new setabordagens(context ).execute(  AV16sdtAbordagens) ;
            }
         }
         else
         {
            new debug(context ).execute( AV21Pgmname+"======================sem registros =============================") ;
         }
         cleanup();
      }

      /// <summary>
      /// Sends the current item AV9InSdtAbordagem and then calls setabordagens with
      /// AV16sdtAbordagens as built so far; items later in the loop are not yet in it.
      /// </summary>
      protected void S111( )
      {
         /* 'CHAMAWS' Routine */
         AV13isOk = false;
         if ( AV15IsMsg )
         {
            new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Type = 0;
            new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Gravando Abordagens.";
         }
         GXt_SdtsdtSessao3 = AV10sdtsessao;
         // The session is reloaded here and replaces AV10sdtsessao, which execute hands back
         // through its ref parameter.
         new getsessao(context ).execute( out  GXt_SdtsdtSessao3) ;
         AV10sdtsessao = GXt_SdtsdtSessao3;
         // The log line carries the user id, a fixed mask in place of a secret, and the configured
         // port formatted with 18 digits and no decimals.
         new debug(context ).execute( AV21Pgmname+"===============chamando ws:"+AV10sdtsessao.gxTpr_Userid+"|"+"******"+"================="+StringUtil.Str( (decimal)(AV11sdtconfig.gxTpr_Configport), 18, 0)) ;
         // AV18isError decides the branch: false leads to S121 and marks the item as done.
         new abordagemservice(context ).execute(  AV9InSdtAbordagem, out  AV18isError) ;
         if ( ! AV18isError )
         {
            S121 ();
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( AV15IsMsg )
            {
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Gravado com sucesso!.";
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).showwithtitleanddescription("Sincronizando...", "Gravado com sucesso.");
            }
            AV13isOk = true;
         }
         // A sent item is not added to AV16sdtAbordagens, so it is absent from the collection
         // passed to setabordagens.
         if ( AV13isOk )
         {
            if ( AV15IsMsg )
            {
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Gravado com sucesso!.";
               new GeneXus.Core.genexus.common.ui.SdtProgress(context).showwithtitleanddescription("Sincronizando...", "Gravado com sucesso.");
            }
            new setabordagens(context ).execute(  AV16sdtAbordagens) ;
         }
         else
         {
            new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide();
            // Adds an error message of type 1 to AV12Messages, which the caller receives, and
            // keeps the item for a later retry.
            new messageadd(context ).execute( "", "Erro ao gravar os dados.",  1, ref  AV12Messages) ;
            AV16sdtAbordagens.Add(AV9InSdtAbordagem, 0);
         }
         new setabordagens(context ).execute(  AV16sdtAbordagens) ;
         new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide();
         new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide();
      }

      /// <summary>
      /// Only runs when no progress UI is requested (IsMsg false): builds a text from the session
      /// and the sent item and queues it for enviatelegram.
      /// </summary>
      protected void S121( )
      {
         /* 'SENDTELEGRAN' Routine */
         if ( ! AV15IsMsg )
         {
            GXt_char4 = AV17texto;
            new formatatexto(context ).execute( AV10sdtsessao,  AV9InSdtAbordagem, out  GXt_char4) ;
            AV17texto = GXt_char4;
            new debug(context ).execute( "===============enviando mensagem ws:"+AV9InSdtAbordagem.gxTpr_Contatosnome+"|"+context.localUtil.Format( AV9InSdtAbordagem.gxTpr_Abordagemdata, "99/99/9999")+"=================") ;
            // executeSubmit queues the call, so a failure there does not reach this loop.
            new enviatelegram(context ).executeSubmit(ref AV17texto);
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only a standalone instance owns its context, so only it closes the connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Creates empty objects so every field is non-null before executePrivate or the out
      /// parameters read them, and resets the context error code.
      /// </summary>
      public override void initialize( )
      {
         AV11sdtconfig = new SdtsdtConfig(context);
         GXt_SdtsdtConfig1 = new SdtsdtConfig(context);
         AV21Pgmname = "";
         AV8sdtAbordagemCollection = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8");
         GXt_objcol_SdtsdtAbordagem2 = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8");
         AV16sdtAbordagens = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8");
         AV9InSdtAbordagem = new SdtsdtAbordagem(context);
         GXt_SdtsdtSessao3 = new SdtsdtSessao(context);
         AV17texto = "";
         GXt_char4 = "";
         /* GeneXus formulas. */
         AV21Pgmname = "AbordagemGrava";
         context.Gx_err = 0;
      }

      private int AV22GXV1 ;
      private string AV21Pgmname ;
      private string GXt_char4 ;
      private bool AV15IsMsg ;
      /// <summary>
      /// Checked after each routine call; when set, the caller stops and returns early.
      /// </summary>
      private bool returnInSub ;
      private bool AV18isError ;
      private bool AV13isOk ;
      private string AV17texto ;
      private SdtsdtSessao aP0_sdtsessao ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ;
      private GXBaseCollection<SdtsdtAbordagem> AV8sdtAbordagemCollection ;
      private GXBaseCollection<SdtsdtAbordagem> GXt_objcol_SdtsdtAbordagem2 ;
      /// <summary>
      /// Records to be kept: every item with an empty status and every item whose send failed.
      /// </summary>
      private GXBaseCollection<SdtsdtAbordagem> AV16sdtAbordagens ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages ;
      private SdtsdtAbordagem AV9InSdtAbordagem ;
      private SdtsdtSessao AV10sdtsessao ;
      private SdtsdtSessao GXt_SdtsdtSessao3 ;
      private SdtsdtConfig AV11sdtconfig ;
      private SdtsdtConfig GXt_SdtsdtConfig1 ;
   }

}
