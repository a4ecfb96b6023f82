// Stand-in for the GeneXus .NET runtime (GxClasses): the base of the generated REST services.
// WCF does not serve them under Mono, so the service is itself an IHttpHandler (with the ASP.NET
// session): a request goes to the method whose [WebInvoke] Method and UriTemplate match; the JSON
// body is bound by parameter name (Wrapped) or as the entity (Bare); the return value and the out
// parameters are written back as JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Web;
using System.Web.SessionState;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
   public abstract class GxRestService : IHttpHandler, IRequiresSessionState
   {
      HttpContext httpContext;
      JObject error;

      public IGxContext context { get; private set; }

      protected bool RunAsMain
      {
         get { return true; }
      }

      public bool IsReusable
      {
         get { return false; }
      }

      public void ProcessRequest( HttpContext httpContext )
      {
         this.httpContext = httpContext;
         context = new GxContext(httpContext);
         httpContext.Response.ContentType = "application/json; charset=utf-8";
         string[] path = httpContext.Request.Path.Trim('/').Split('/');
         foreach ( MethodInfo method in GetType().GetMethods() )
         {
            WebInvokeAttribute invoke = method.GetCustomAttribute<WebInvokeAttribute>();
            Dictionary<string, string> uriValues;
            if ( invoke != null && invoke.Method == httpContext.Request.HttpMethod && Match(invoke.UriTemplate, path, out uriValues) )
            {
               Invoke(method, invoke.BodyStyle == WebMessageBodyStyle.Wrapped, uriValues);
               return;
            }
         }
         httpContext.Response.StatusCode = 404;
      }

      // The template's segments stand for the last segments of the request path.
      static bool Match( string template, string[] path, out Dictionary<string, string> values )
      {
         values = new Dictionary<string, string>();
         string[] parts = template.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
         if ( parts.Length > path.Length )
            return false;
         for ( int i = 0; i < parts.Length; i++ )
         {
            string segment = HttpUtility.UrlDecode(path[path.Length - parts.Length + i]);
            if ( parts[i].StartsWith("{") )
               values[parts[i].Trim('{', '}')] = segment;
            else if ( ! string.Equals(parts[i], segment, StringComparison.OrdinalIgnoreCase) )
               return false;
         }
         return true;
      }

      void Invoke( MethodInfo method, bool wrapped, Dictionary<string, string> uriValues )
      {
         string body = new System.IO.StreamReader(httpContext.Request.InputStream).ReadToEnd();
         JToken json = string.IsNullOrWhiteSpace(body) ? new JObject() : JToken.Parse(body);
         ParameterInfo[] parameters = method.GetParameters();
         object[] args = new object[parameters.Length];
         for ( int i = 0; i < parameters.Length; i++ )
         {
            ParameterInfo p = parameters[i];
            string uriValue;
            if ( p.IsOut )
               continue;
            if ( uriValues.TryGetValue(p.Name, out uriValue) )
               args[i] = uriValue;
            else
               args[i] = FromJson(wrapped ? ((JObject)json).GetValue(p.Name, StringComparison.OrdinalIgnoreCase) : json, p.ParameterType);
         }
         object result = method.Invoke(this, args);
         JToken output;
         if ( error != null )
            output = error;
         else if ( wrapped )
         {
            JObject outs = new JObject();
            for ( int i = 0; i < parameters.Length; i++ )
            {
               if ( parameters[i].IsOut )
                  outs[parameters[i].Name] = ToJson(args[i]);
            }
            if ( method.ReturnType != typeof(void) )
               outs[method.Name + "Result"] = ToJson(result);
            output = outs;
         }
         else
            output = method.ReturnType == typeof(void) ? null : ToJson(result);
         if ( output != null )
            httpContext.Response.Write(output.ToString(Newtonsoft.Json.Formatting.None));
      }

      static object FromJson( JToken token, Type type )
      {
         if ( token == null || token.Type == JTokenType.Null )
            return type.IsValueType ? Activator.CreateInstance(type) : null;
         if ( typeof(IGxRestItem).IsAssignableFrom(type) )
         {
            IGxRestItem item = (IGxRestItem)Activator.CreateInstance(type);
            item.FromJToken(token);
            return item;
         }
         return token.ToObject(type);
      }

      static JToken ToJson( object value )
      {
         if ( value is IGxRestItem )
            return ((IGxRestItem)value).ToJToken();
         return value == null ? JValue.CreateNull() : JToken.FromObject(value);
      }

      protected bool ProcessHeaders( string procedure )
      {
         return true;
      }

      protected bool RestParameter( string name, string value )
      {
         return string.Equals(httpContext.Request.QueryString[name], value, StringComparison.OrdinalIgnoreCase);
      }

      protected void SetStatusCode( HttpStatusCode code )
      {
         httpContext.Response.StatusCode = (int)code;
      }

      protected void SetError( string code, string message )
      {
         httpContext.Response.StatusCode = int.Parse(code);
         error = new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } };
      }

      // The business component's messages go back in the GeneXus-Messages header.
      protected void SetMessages( msglist messages )
      {
         httpContext.Response.AppendHeader("GeneXus-Messages", messages.ToMessages().ToJSonString(false));
      }

      // A business component that failed: 404 when its key was not found, 400 otherwise, with its messages.
      protected void ErrorCheck( IGxSilentTrn trn )
      {
         GXBaseCollection<SdtMessages_Message> messages = trn.GetMessages().ToMessages();
         bool notFound = messages.Any(m => m.gxTpr_Id.EndsWith("KeyNotFound"));
         SetError(notFound ? "404" : "400", string.Join(Environment.NewLine, messages.Select(m => m.gxTpr_Description)));
         error["error"]["messages"] = messages.ToJArray();
      }

      protected void WebException( Exception e )
      {
         GXUtil.SaveToEventLog("GxRestService", e);
         SetError("500", e.Message);
      }

      protected void Cleanup( )
      {
         context.CloseConnections();
      }
   }
}
