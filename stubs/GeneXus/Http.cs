// Stand-in for the GeneXus .NET runtime (GxClasses): the web session. In a web request it is the
// ASP.NET session; outside one, a single in-process store shared by the whole process.
using System.Collections.Generic;
using System.Web;

namespace GeneXus.Http
{
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public class GxWebSession : IGxSession
   {
      static readonly Dictionary<string, string> processStore = new Dictionary<string, string>();
      readonly HttpContext httpContext;

      public GxWebSession( HttpContext httpContext )
      {
         this.httpContext = httpContext;
      }

      bool InRequest
      {
         get { return httpContext != null && httpContext.Session != null; }
      }

      public void Set( string key, string value )
      {
         if ( InRequest )
            httpContext.Session[key] = value;
         else
            lock ( processStore )
               processStore[key] = value;
      }

      public string Get( string key )
      {
         if ( InRequest )
            return httpContext.Session[key] as string ?? "";
         string value;
         lock ( processStore )
            return processStore.TryGetValue(key, out value) ? value : "";
      }

   }
}
