/*
 * Picks which client codes a contact lookup should use. When ContatosVizinhanca is true,
 * contatosCod takes the client's Codcliviz and contatosCodCliPri takes Codcli; when false,
 * contatosCod takes Codcli and contatosCodCliPri is empty. execute copies its inputs into fields,
 * resets the error code, runs executePrivate and copies the two fields to its out parameters.
 * executeUdp returns the second code as its result, and executeSubmit queues the work on a
 * thread-pool thread using a new instance.
 */
using System;
			using System.Drawing.Printing;
			using System.Xml.Serialization;
			using System.ServiceModel;
			using System.ServiceModel.Web;
			using System.Runtime.Serialization.Json;
			using System.ServiceModel.Activation;
			using GeneXus.Application;
			using GeneXus.Utils;
			using GeneXus.Data;
			using GeneXus.Http;
			using GeneXus.Http.Client;
			using GeneXus.Procedure;
			using System.Web.UI.WebControls;
			using System.Web.UI.HtmlControls;
			using System.Web;
			using System.Data.SqlTypes;
			using System.Threading;
			using System.Security;
			using System.Web.Services.Protocols;
			using System.Web.SessionState;
			using NetTopologySuite.Geometries;
			using NetTopologySuite.Index.Strtree;
			namespace GeneXus.Programs {
			public class prretornacodigos : GXProcedure
			{
			/// <summary>
			/// Owns a new context, so IsMain is true and cleanup later closes that context's
			/// connections.
			/// </summary>
			public prretornacodigos( )
			{
				context = new GxContext( ) ;
				DataStoreUtil.LoadDataStores( context);
				IsMain = true;
				context.SetDefaultTheme("WorkWithPlusTheme");
			}

			/// <summary>
			/// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
			/// connections.
			/// </summary>
			public prretornacodigos( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

			public void release( )
			{
			}
			public void execute( bool aP0_ContatosVizinhanca ,
								 SdtsdtCliente aP1_sdtCliente ,
								 out string aP2_contatosCod ,
								 out string aP3_contatosCodCliPri )
			{
				this.AV8ContatosVizinhanca = aP0_ContatosVizinhanca;
				this.AV9sdtCliente = aP1_sdtCliente;
				this.AV10contatosCod = "" ;
				this.AV11contatosCodCliPri = "" ;
				initialize();
				executePrivate();
				aP2_contatosCod=this.AV10contatosCod;
				aP3_contatosCodCliPri=this.AV11contatosCodCliPri;
			}

			public string executeUdp( bool aP0_ContatosVizinhanca ,
									  SdtsdtCliente aP1_sdtCliente ,
									  out string aP2_contatosCod )
			{
				// The second code is written to the aP3_contatosCodCliPri field and also returned
				// from AV11contatosCodCliPri, which hold the same value after execute.
				execute(aP0_ContatosVizinhanca, aP1_sdtCliente, out aP2_contatosCod, out aP3_contatosCodCliPri);
				return AV11contatosCodCliPri ;
			}

			public void executeSubmit( bool aP0_ContatosVizinhanca ,
									   SdtsdtCliente aP1_sdtCliente ,
									   out string aP2_contatosCod ,
									   out string aP3_contatosCodCliPri )
			{
				prretornacodigos objprretornacodigos;
				objprretornacodigos = new prretornacodigos();
				objprretornacodigos.AV8ContatosVizinhanca = aP0_ContatosVizinhanca;
				objprretornacodigos.AV9sdtCliente = aP1_sdtCliente;
				objprretornacodigos.AV10contatosCod = "" ;
				objprretornacodigos.AV11contatosCodCliPri = "" ;
				// The new instance copies the caller's submit configuration before it is
				// initialized and queued.
				objprretornacodigos.context.SetSubmitInitialConfig(context);
				objprretornacodigos.initialize();
				System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprretornacodigos);
				aP2_contatosCod=this.AV10contatosCod;
				aP3_contatosCodCliPri=this.AV11contatosCodCliPri;
			}

			private void executePrivateCatch( object stateInfo )
			{
				try
				{
					((prretornacodigos)stateInfo).executePrivate();
				}
				catch ( Exception e )
				{
					// A failure on the worker thread is written to the event log under "WebDes"
					// and then rethrown.
					GXUtil.SaveToEventLog("WebDes", e);
					throw e;
				}
			}

			void executePrivate()
			{
				// Example: with the flag true, Codcli "A" and Codcliviz "B" give contatosCod "B"
				// and contatosCodCliPri "A". With the flag false they give "A" and "".
				AV10contatosCod = (AV8ContatosVizinhanca ? AV9sdtCliente.gxTpr_Codcliviz : AV9sdtCliente.gxTpr_Codcli) ;
				AV11contatosCodCliPri = (AV8ContatosVizinhanca ? AV9sdtCliente.gxTpr_Codcli : "") ;
				// Placeholders %1 to %3 take the two codes and then the flag as text, so the flag
				// appears first in the logged line.
				new debug(context ).execute(  StringUtil.Format( "viz %3 cod %1 - codclipri %2", AV10contatosCod, AV11contatosCodCliPri, StringUtil.BoolToStr( AV8ContatosVizinhanca), "", "", "", "", "", "")) ;
				// cleanup runs at the end of executePrivate, so both the direct and the queued
				// paths release resources.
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

			protected void CloseOpenCursors()
			{
			}

			public override void initialize( )
			{
				// Clears the context's error code before each run.
				context.Gx_err = 0;
			}

			private string AV11contatosCodCliPri ;
			private string AV10contatosCod ;
			private bool AV8ContatosVizinhanca ;
			private string aP2_contatosCod ;
			private string aP3_contatosCodCliPri ;
			private SdtsdtCliente AV9sdtCliente ;
		}

}
