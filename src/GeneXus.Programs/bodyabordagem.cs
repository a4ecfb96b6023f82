/*
 * Builds the text of a SOAP 1.1 envelope for an INSEREABORDS request from a session (user id and
 * password) and one approach record, and hands it back as a string. The build also writes a copy
 * to debug output with the password masked. A run stores the inputs in fields, calls initialize,
 * then executePrivate, which appends the XML piece by piece and ends in cleanup. execute and
 * executeUdp run synchronously, while executeSubmit runs the build for a new instance on a
 * thread-pool worker. Every free-text value passes through XmlText, so markup characters are
 * escaped.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class bodyabordagem : GXProcedure
   {
      /// <summary>
      /// Creates its own context and sets IsMain, so cleanup later closes this context's
      /// connections.
      /// </summary>
      public bodyabordagem( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Borrows the caller's context and clears IsMain, so cleanup leaves the connections to their
      /// owner.
      /// </summary>
      public bodyabordagem( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The body is reset to empty before the build and copied to the out parameter only after
      /// executePrivate has finished.
      /// </summary>
      public void execute( SdtsdtSessao aP0_sdtSessao ,
                           SdtsdtAbordagem aP1_sdtAbordagem ,
                           out string aP2_body )
      {
         this.AV10sdtSessao = aP0_sdtSessao;
         this.AV8sdtAbordagem = aP1_sdtAbordagem;
         this.AV9body = "" ;
         initialize();
         executePrivate();
         aP2_body=this.AV9body;
      }

      /// <summary>
      /// Returns the AV9body field, which execute has just filled, so the result equals the out
      /// value.
      /// </summary>
      public string executeUdp( SdtsdtSessao aP0_sdtSessao ,
                                SdtsdtAbordagem aP1_sdtAbordagem )
      {
         execute(aP0_sdtSessao, aP1_sdtAbordagem, out aP2_body);
         return AV9body ;
      }

      public void executeSubmit( SdtsdtSessao aP0_sdtSessao ,
                                 SdtsdtAbordagem aP1_sdtAbordagem ,
                                 out string aP2_body )
      {
         bodyabordagem objbodyabordagem;
         // The worker gets a separate instance whose context takes its initial configuration from
         // the caller's context through SetSubmitInitialConfig.
         objbodyabordagem = new bodyabordagem();
         objbodyabordagem.AV10sdtSessao = aP0_sdtSessao;
         objbodyabordagem.AV8sdtAbordagem = aP1_sdtAbordagem;
         objbodyabordagem.AV9body = "" ;
         objbodyabordagem.context.SetSubmitInitialConfig(context);
         objbodyabordagem.initialize();
         // Queues the build and returns at once, so the envelope is built on objbodyabordagem
         // rather than on this instance.
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objbodyabordagem);
         aP2_body=this.AV9body;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((bodyabordagem)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged under "WebDes" and then rethrown on the worker thread.
            GXUtil.SaveToEventLog("WebDes", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // Opens the envelope and declares the soapenv and ns prefixes used by every later
         // element; each following line appends exactly one tag in a fixed order.
         AV9body = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns=\"http://[host]/\">";
         AV9body = AV9body + " <soapenv:Header/>";
         AV9body = AV9body + "    <soapenv:Body>";
         AV9body = AV9body + "       <ns:INSEREABORDS>";
         AV9body = AV9body + "          <ns:_CUSERID>"+XmlText( AV10sdtSessao.gxTpr_Userid)+"</ns:_CUSERID>";
         AV9body = AV9body + "          <ns:_CSENHA>"+XmlText( AV10sdtSessao.gxTpr_Password)+"</ns:_CSENHA>";
         AV9body = AV9body + "          <ns:_DADOS>";
         AV9body = AV9body + "             <ns:REGISTROS>";
         AV9body = AV9body + "                <ns:ABORD>";
         AV9body = AV9body + "                   <ns:CODCLI>"+XmlText( AV8sdtAbordagem.gxTpr_Contatoscod)+"</ns:CODCLI>";
         // This flag is sent as 1 or 0, while the OFERECEU flags below use S or N.
         AV9body = AV9body + "                   <ns:CONTATOPRODUTIVO>"+(AV8sdtAbordagem.gxTpr_Abordagemcontprodutivo ? "1" : "0")+"</ns:CONTATOPRODUTIVO>";
         // The picture gives a two-digit year plus hours and minutes, with no seconds.
         AV9body = AV9body + "                   <ns:DATACONTATO>"+context.localUtil.Format( AV8sdtAbordagem.gxTpr_Abordagemdatahora, "99/99/99 99:99")+"</ns:DATACONTATO>";
         // Str pads to five places with no decimals, and Trim strips the padding; for example, 30
         // becomes "   30" and then "30". Digits need no escaping.
         AV9body = AV9body + "                   <ns:DIASPROXIMAVISITA>"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8sdtAbordagem.gxTpr_Dias), 5, 0))+"</ns:DIASPROXIMAVISITA>";
         AV9body = AV9body + "                   <ns:HISTORICOABORDAGEM>"+XmlText( AV8sdtAbordagem.gxTpr_Abordagem)+"</ns:HISTORICOABORDAGEM>";
         AV9body = AV9body + "                   <ns:LOCALDAABORDAGEM>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemlocalizacao))+"</ns:LOCALDAABORDAGEM>";
         AV9body = AV9body + "                   <ns:LOJA>"+XmlText( AV8sdtAbordagem.gxTpr_Loja)+"</ns:LOJA>";
         AV9body = AV9body + "                   <ns:MESVENCIMENTOSEGURO>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemmesseguro))+"</ns:MESVENCIMENTOSEGURO>";
         // The value is fixed at N, and this is the only line that appends a newline.
         AV9body = AV9body + "                   <ns:NEGOCIACAOENVOLVEUSAD>N</ns:NEGOCIACAOENVOLVEUSAD>" + StringUtil.NewLine( );
         AV9body = AV9body + "                   <ns:NOMEDASEGURADORA>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemnomeseg))+"</ns:NOMEDASEGURADORA>";
         AV9body = AV9body + "                   <ns:OBJETIVOPROXIMAVISITA>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemobjproxvis))+"</ns:OBJETIVOPROXIMAVISITA>";
         AV9body = AV9body + "                   <ns:OFERECEUCONSORCIO>"+(AV8sdtAbordagem.gxTpr_Abordagemofeconsorcio ? "S" : "N")+"</ns:OFERECEUCONSORCIO>";
         AV9body = AV9body + "                   <ns:OFERECEUSEGURO>"+(AV8sdtAbordagem.gxTpr_Abordagemofeseguro ? "S" : "N")+"</ns:OFERECEUSEGURO>";
         AV9body = AV9body + "                   <ns:PESSOACONTATO>"+XmlText( AV8sdtAbordagem.gxTpr_Abordagempessoa)+"</ns:PESSOACONTATO>";
         AV9body = AV9body + "                   <ns:QUANTIDADEPNEUSVENDIDA>"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8sdtAbordagem.gxTpr_Abordagemqtdepneus), 3, 0))+"</ns:QUANTIDADEPNEUSVENDIDA>";
         AV9body = AV9body + "                   <ns:STATUSDAABORDAGEM>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemstatusabordagem))+"</ns:STATUSDAABORDAGEM>";
         AV9body = AV9body + "                   <ns:TIPODEABORDAGEM>"+XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Tipoabordagem))+"</ns:TIPODEABORDAGEM>";
         // Repeats the session user id that is already sent in _CUSERID.
         AV9body = AV9body + "                   <ns:USUARIO>"+XmlText( AV10sdtSessao.gxTpr_Userid)+"</ns:USUARIO>";
         AV9body = AV9body + "                </ns:ABORD>";
         AV9body = AV9body + "             </ns:REGISTROS>";
         AV9body = AV9body + "          </ns:_DADOS>";
         AV9body = AV9body + "       </ns:INSEREABORDS>";
         AV9body = AV9body + "    </soapenv:Body>";
         AV9body = AV9body + " </soapenv:Envelope>";
         new debug(context ).execute( AV16Pgmname+"=============================================");
         // The logged copy swaps the password element for asterisks. The search text is escaped
         // with the same XmlText call so that it matches the body, and Replace leaves AV9body
         // itself unchanged.
         new debug(context ).execute( AV16Pgmname+":"+AV9body.Replace( "<ns:_CSENHA>"+XmlText( AV10sdtSessao.gxTpr_Password)+"</ns:_CSENHA>", "<ns:_CSENHA>****</ns:_CSENHA>"));
         new debug(context ).execute( AV16Pgmname+"=============================================");
         cleanup();
      }

      private static string XmlText( object value )
      {
         // Convert.ToString turns null into an empty string; Escape then replaces <, >, &, " and '
         // with entities.
         return System.Security.SecurityElement.Escape( Convert.ToString( value)) ;
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context.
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
         // The program name prefixes each debug line.
         AV16Pgmname = "";
         AV16Pgmname = "BodyAbordagem";
         /* GeneXus formulas. */
         AV16Pgmname = "BodyAbordagem";
         // Clears any error code left on the context before the build starts.
         context.Gx_err = 0;
      }

      private string AV16Pgmname ;
      /// <summary>
      /// Holds the envelope as a field so that executeUdp can return it after execute.
      /// </summary>
      private string AV9body ;
      private string aP2_body ;
      private SdtsdtAbordagem AV8sdtAbordagem ;
      private SdtsdtSessao AV10sdtSessao ;
   }

}
