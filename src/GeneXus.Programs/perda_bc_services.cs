/*
 * Exposes the Perda business component as a REST resource keyed by a GUID in the URL: GET loads a
 * record or the insert defaults, DELETE removes one, POST inserts, upserts or only checks, and PUT
 * updates after a hash comparison. Each operation parses the key, builds a new SdtPerda wrapped in
 * an SdtPerda_RESTInterface, runs the action, then branches on Success(). On success it commits
 * where data changed, copies the transaction messages into the response and returns the wrapper.
 * On failure it cleans up the transaction and hands it to ErrorCheck. Exceptions go to
 * WebException, and Cleanup runs in every finally block.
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
			using System.Security;
			using System.Web.Services.Protocols;
			using System.Web.SessionState;
			using NetTopologySuite.Geometries;
			using NetTopologySuite.Index.Strtree;
			namespace GeneXus.Programs {
			[ServiceContract(Namespace = "GeneXus.Programs.perda_bc_services")]
			[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
			[AspNetCompatibilityRequirements( RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
			public class perda_bc_services : GxRestService
			{
			[OperationContract]
			[WebInvoke(Method="GET",
			BodyStyle= WebMessageBodyStyle.Bare,
			ResponseFormat = WebMessageFormat.Json,
			UriTemplate = "/{sA123PerdaGuid}")]
			public SdtPerda_RESTInterface  Load(string sA123PerdaGuid)
			{
				try
				{
				   // The key is parsed even when it is the literal "_default"; in that case the
				   // parsed value is never used.
				   Guid gxTv_SdtPerda_Perdaguid  = StringUtil.StrToGuid(sA123PerdaGuid);
				   SdtPerda obj = new SdtPerda(context);
				   // The wrapper is built over obj before obj is filled, and it is what the method
				   // returns on success.
				   SdtPerda_RESTInterface result = new SdtPerda_RESTInterface(obj);
				   // A key of "_default" returns the transaction's insert defaults instead of
				   // reading a stored record.
				   if (StringUtil.StrCmp(sA123PerdaGuid,"_default")==0)
				   {
				      obj.getTransaction().GetInsDefault();
				   }
				   else
				   {
				      obj.Load(gxTv_SdtPerda_Perdaguid);
				   }
				   obj.trn.IsMain = true;
				   if (obj.Success())
				   {
					  // Messages are read from the transaction before its cleanup call.
					  this.SetMessages(obj.trn.GetMessages());
					  obj.trn.cleanup();
					  return result ;
				   }
				   else
				   {
					  obj.trn.cleanup();
					  // ErrorCheck receives the failed transaction after its cleanup, and the
					  // method then returns null.
					  ErrorCheck(obj.trn) ;
				   }
				   return null;
				}
				catch(Exception e)
				{
				   // After WebException handles the error, the finally block runs and control
				   // reaches the final return null.
				   WebException(e);
				}
				finally
				{
				   Cleanup();
				}
				return null;
			}

			[OperationContract]
			[WebInvoke(Method="DELETE",
			BodyStyle= WebMessageBodyStyle.Bare,
			ResponseFormat = WebMessageFormat.Json,
			UriTemplate = "/{sA123PerdaGuid}")]
			public SdtPerda_RESTInterface  Delete(string sA123PerdaGuid)
			{
				try
				{
				   Guid gxTv_SdtPerda_Perdaguid  = StringUtil.StrToGuid(sA123PerdaGuid);
				   SdtPerda obj = new SdtPerda(context);
				   SdtPerda_RESTInterface result = new SdtPerda_RESTInterface(obj);
				   // The record is loaded first so that Delete acts on the stored row for this
				   // key.
				   obj.Load(gxTv_SdtPerda_Perdaguid);
				   obj.Delete();
				   obj.trn.IsMain = true;
				   if (obj.Success())
				   {
					  // Only the success branch commits, so a failed delete reaches no commit in
					  // this method.
					  obj.trn.context.CommitDataStores();
					  this.SetMessages(obj.trn.GetMessages());
					  obj.trn.cleanup();
					  return result ;
				   }
				   else
				   {
					  obj.trn.cleanup();
					  ErrorCheck(obj.trn) ;
				   }
				   return null;
				}
				catch(Exception e)
				{
				   WebException(e);
				}
				finally
				{
				   Cleanup();
				}
				return null;
			}

			[OperationContract]
			[WebInvoke(Method="POST",
			BodyStyle= WebMessageBodyStyle.Bare,
			ResponseFormat = WebMessageFormat.Json,
			UriTemplate = "/{sA123PerdaGuid}")]
			public SdtPerda_RESTInterface  Insert(string sA123PerdaGuid,SdtPerda_RESTInterface entity)
			{
				try
				{
				   Guid gxTv_SdtPerda_Perdaguid  = StringUtil.StrToGuid(sA123PerdaGuid);
				   SdtPerda obj = new SdtPerda(context);
				   // The query string chooses the mode: check=true only validates, and
				   // insertorupdate=true upserts instead of a plain Save. When both are true,
				   // check wins because it is tested first.
				   bool checkMode = RestParameter("check", "true");
				   bool insertOrUpdate = RestParameter("insertorupdate", "true");
				   SdtPerda_RESTInterface result = new SdtPerda_RESTInterface(obj);
				   result.CopyFrom(entity); 
				   // The GUID is set after CopyFrom, so the key in the URL replaces any key in the
				   // request body.
				   obj.gxTpr_Perdaguid = gxTv_SdtPerda_Perdaguid;
				   if (checkMode)
				   {
				      obj.Check();
				   }
				   else if ( insertOrUpdate)
				   {
				      obj.InsertOrUpdate();
				   }
				   else
				   {
				      obj.Save();
				   }
				   obj.trn.IsMain = true;
				   if (obj.Success())
				   {
					  // A check-only call neither commits nor sets 201 Created; a successful save
					  // does both.
					  if (!checkMode)
					  {
						 obj.trn.context.CommitDataStores();
						 SetStatusCode(System.Net.HttpStatusCode.Created);
					  }
					  this.SetMessages(obj.trn.GetMessages());
					  obj.trn.cleanup();
					  return result ;
				   }
				   else
				   {
					  obj.trn.cleanup();
					  ErrorCheck(obj.trn) ;
				   }
				   return null;
				}
				catch(Exception e)
				{
				   WebException(e);
				}
				finally
				{
				   Cleanup();
				}
				return null;
			}

			[OperationContract]
			[WebInvoke(Method="PUT",
			BodyStyle= WebMessageBodyStyle.Bare,
			ResponseFormat = WebMessageFormat.Json,
			UriTemplate = "/{sA123PerdaGuid}")]
			public SdtPerda_RESTInterface  Update(string sA123PerdaGuid,SdtPerda_RESTInterface entity)
			{
				try
				{
				   Guid gxTv_SdtPerda_Perdaguid  = StringUtil.StrToGuid(sA123PerdaGuid);
				   SdtPerda obj = new SdtPerda(context);
				   SdtPerda_RESTInterface result = new SdtPerda_RESTInterface(obj);
				   bool checkMode = RestParameter("check", "true");
				   obj.Load(gxTv_SdtPerda_Perdaguid);
				   // This is an optimistic concurrency check against the hash of the freshly
				   // loaded record. For example, a client that loaded the record with hash H1
				   // after another save has changed it to H2 gets 409 and nothing is saved. A null
				   // body skips the check and goes to CopyFrom.
				   if (entity != null && entity.Hash != result.Hash)
				   {
				      SetError("409", context.GetMessage("GXM_waschg", new object[]{"Perda"}));
				   }
				   else
				   {
				      result.CopyFrom(entity); 
				      obj.gxTpr_Perdaguid = gxTv_SdtPerda_Perdaguid;
				      if (checkMode)
				      {
				         obj.Check();
				      }
				      else
				      {
				         obj.Save();
				      }
				      obj.trn.IsMain = true;
				      if (obj.Success())
				      {
				         if (!checkMode)
				         {
				            // As in Insert, check mode validates without committing.
				            obj.trn.context.CommitDataStores();
				         }
				         this.SetMessages(obj.trn.GetMessages());
				         obj.trn.cleanup();
				         result.Hash = null;
				         return result ;
				      }
				      else
				      {
				         obj.trn.cleanup();
				         ErrorCheck(obj.trn) ;
				      }
				   }
				   // Reached after a 409 or a failed save.
				   return null;
				}
				catch(Exception e)
				{
				   WebException(e);
				}
				finally
				{
				   Cleanup();
				}
				return null;
			}
			public perda_bc_services( )
			{
			}

}
}
