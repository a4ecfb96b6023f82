using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   // The Telegram text of a visit, one line each field.
   public class formatatexto : GXProcedure
   {
      public formatatexto( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      public formatatexto( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtsdtSessao aP0_sdtSessao ,
                           SdtsdtAbordagem aP1_sdtAbordagem ,
                           out string aP2_Texto )
      {
         this.AV8sdtSessao = aP0_sdtSessao;
         this.AV9sdtAbordagem = aP1_sdtAbordagem;
         initialize();
         executePrivate();
         aP2_Texto=this.AV10Texto;
      }

      void executePrivate( )
      {
         AV10Texto = StringUtil.Format( "Abordagem de %1 (filial %2)\nCliente: %3/%4 - %5\nData: %6\nStatus: %7\nPessoa: %8\n%9", StringUtil.Trim( AV8sdtSessao.gxTpr_Usuario), StringUtil.Trim( AV8sdtSessao.gxTpr_Empresafilialcod), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Contatoscod), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Loja), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Contatosnome), context.localUtil.Format( AV9sdtAbordagem.gxTpr_Abordagemdatahora, "99/99/99 99:99"), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Abordagemstatusabordagem), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Abordagempessoa), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Abordagem));
         cleanup();
      }

      public override void cleanup( )
      {
         exitApplication();
      }

      private string AV10Texto ;
      private SdtsdtAbordagem AV9sdtAbordagem ;
      private SdtsdtSessao AV8sdtSessao ;
   }

}
