/*
 * Receives an SdtsdtSessao and runs the standard procedure lifecycle around it. execute stores the
 * structure in a field, initialize resets the context error code, and executePrivate goes straight
 * to cleanup. cleanup closes connections only when this instance created its own context, then
 * exits. executeSubmit does the same on a thread-pool thread with a new instance configured from
 * the caller's context.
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
			public class setsessao : GXProcedure
			{
			public setsessao( )
			{
				// This constructor creates and owns a context and loads its data stores, so IsMain
				// is true.
				context = new GxContext( ) ;
				DataStoreUtil.LoadDataStores( context);
				IsMain = true;
				context.SetDefaultTheme("WorkWithPlusTheme");
			}

			public setsessao( IGxContext context )
			{
				// Shares the caller's context; IsMain false leaves its connections open for the
				// caller.
				this.context = context;
				IsMain = false;
			}

			public void release( )
			{
			}
			public void execute( SdtsdtSessao aP0_sdtSessao )
			{
				this.AV8sdtSessao = aP0_sdtSessao;
				initialize();
				executePrivate();
			}

			public void executeSubmit( SdtsdtSessao aP0_sdtSessao )
			{
				setsessao objsetsessao;
				objsetsessao = new setsessao();
				objsetsessao.AV8sdtSessao = aP0_sdtSessao;
				// The new instance copies the caller's submit configuration and is initialized
				// before it is queued.
				objsetsessao.context.SetSubmitInitialConfig(context);
				objsetsessao.initialize();
				// The queued instance is passed as the state object, which executePrivateCatch
				// casts back to setsessao.
				System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objsetsessao);
			}

			private void executePrivateCatch( object stateInfo )
			{
				try
				{
					((setsessao)stateInfo).executePrivate();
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
				cleanup();
			}

			public override void cleanup( )
			{
				  CloseOpenCursors();
				  // Connections are closed only by the instance that created its own context.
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
				context.Gx_err = 0;
			}

			private SdtsdtSessao AV8sdtSessao ;
		}

}
