// Stand-in for the GeneXus .NET runtime (GxClasses): a procedure called over HTTP as <name>.aspx,
// and the REST form of a collection (the generated services' out parameters). Written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;

namespace GeneXus.Procedure
{
   // <name>.aspx?<par1>,<par2>,...: each parameter URL-encoded (an SDT as JSON); the handler runs webExecute.
   public abstract class GXWebProcedure : GXProcedure, System.Web.IHttpHandler
   {
      string[] parms = new string[0];
      int nextPar;

      public bool IsReusable
      {
         get { return false; }
      }

      public void ProcessRequest( HttpContext httpContext )
      {
         string query = httpContext.Request.Url.Query;
         if ( query.Length > 1 )
            parms = query.Substring(1).Split(',');
         webExecute();
      }

      public abstract void webExecute( );

      public override void cleanup( )
      {
      }

      protected string GetNextPar( )
      {
         return nextPar < parms.Length ? HttpUtility.UrlDecode(parms[nextPar++]) : "";
      }

      protected void ajax_req_read_hidden_sdt( string json, object sdt )
      {
         if ( sdt is GxUserType && json != "" )
            ((GxUserType)sdt).FromJSonString(json);
      }

      // The session cookie's key: XOR-ed with the server key, in Base64.
      protected string Encrypt64( string value, string key )
      {
         return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(value), key));
      }

      protected string Decrypt64( string value, string key )
      {
         return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(value), key));
      }

      static byte[] Xor( byte[] bytes, string key )
      {
         return bytes.Select((b, i) => (byte)(b ^ key[i % key.Length])).ToArray();
      }
   }
}

namespace GeneXus.Utils
{
   // The REST form of a collection: a JSON array of its items' REST forms.
   public class GxGenericCollection<T> : List<T>, IGxRestItem where T : IGxRestItem, new()
   {
      public GxGenericCollection( )
      {
      }

      public GxGenericCollection( IGxCollection collection )
      {
         FromJToken(collection.ToJArray());
      }

      public JToken ToJToken( )
      {
         return new JArray(this.Select(item => item.ToJToken()));
      }

      public void FromJToken( JToken token )
      {
         foreach ( JToken json in token )
         {
            T item = new T();
            item.FromJToken(json);
            Add(item);
         }
      }
   }

   public class SdtMessages_Message_RESTInterface : GxGenericCollectionItem<SdtMessages_Message>
   {
   }
}
