// Stand-in for the GeneXus .NET runtime (GxClasses): the HTTP client, doing real HTTP.
// The request goes to http(s)://Host:Port + BaseURL + url (a url starting with / is a path from the root,
// one starting with http is whole). The setting Redirect-<host> (e.g. http://127.0.0.1:8089) sends the
// calls for a host that can't be reached from here to another server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Http.Client
{
   public class GxHttpClient
   {
      readonly Dictionary<string, string> headers = new Dictionary<string, string>();
      readonly MemoryStream body = new MemoryStream();
      readonly List<string> variables = new List<string>();
      NetworkCredential credentials, proxyCredentials;
      string response = "";

      public GxHttpClient( IGxContext context )
      {
      }

      public string Host { get; set; } = "";
      public int Port { get; set; }
      public int Secure { get; set; }
      public string BaseURL { get; set; } = "";
      // Seconds; 0 leaves the default.
      public int Timeout { get; set; }
      public string ProxyServerHost { get; set; } = "";
      public int ProxyServerPort { get; set; }
      public int StatusCode { get; private set; }
      public string ReasonLine { get; private set; } = "";
      public int ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      public void AddHeader( string name, string value )
      {
         headers[name] = value;
      }

      public void AddString( string text )
      {
         byte[] bytes = Encoding.UTF8.GetBytes(text);
         body.Write(bytes, 0, bytes.Length);
      }

      public void AddFile( string fileName, string name )
      {
         byte[] bytes = File.ReadAllBytes(fileName);
         body.Write(bytes, 0, bytes.Length);
      }

      // Sent form-encoded in the body.
      public void AddVariable( string name, string value )
      {
         variables.Add(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value));
      }

      public void AddAuthentication( int type, string realm, string user, string password )
      {
         credentials = new NetworkCredential(user, password);
      }

      public void AddProxyAuthentication( int type, string realm, string user, string password )
      {
         proxyCredentials = new NetworkCredential(user, password);
      }

      public void Execute( string method, string url )
      {
         StatusCode = 0;
         ReasonLine = ErrDescription = response = "";
         ErrCode = 0;
         try
         {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url(url ?? ""));
            request.Method = method;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if ( Timeout > 0 )
               request.Timeout = Timeout * 1000;
            if ( credentials != null )
            {
               request.Credentials = credentials;
               request.PreAuthenticate = true;
            }
            if ( ! string.IsNullOrEmpty(ProxyServerHost) )
               request.Proxy = new WebProxy(ProxyServerHost, ProxyServerPort) { Credentials = proxyCredentials };
            if ( variables.Count > 0 )
            {
               request.ContentType = "application/x-www-form-urlencoded";
               AddString(string.Join("&", variables));
            }
            foreach ( KeyValuePair<string, string> header in headers )
            {
               switch ( header.Key.ToLowerInvariant() )
               {
                  case "content-type": request.ContentType = header.Value; break;
                  case "user-agent": request.UserAgent = header.Value; break;
                  case "accept": request.Accept = header.Value; break;
                  default: request.Headers[header.Key] = header.Value; break;
               }
            }
            if ( body.Length > 0 )
               using ( Stream stream = request.GetRequestStream() )
                  body.WriteTo(stream);
            Read((HttpWebResponse)request.GetResponse());
         }
         catch ( WebException e ) when ( e.Response != null )
         {
            Read((HttpWebResponse)e.Response);
         }
         catch ( Exception e )
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
      }

      string Url( string url )
      {
         if ( url.StartsWith("http://") || url.StartsWith("https://") )
            return url;
         string server = GxContext.Setting("Redirect-" + Host, "");
         if ( server == "" )
            server = (Secure == 1 ? "https://" : "http://") + Host + (Port > 0 ? ":" + Port : "");
         string path = url.StartsWith("/") ? url : BaseURL + url;
         return server.TrimEnd('/') + (path.StartsWith("/") ? "" : "/") + path;
      }

      void Read( HttpWebResponse answer )
      {
         using ( answer )
         using ( StreamReader reader = new StreamReader(answer.GetResponseStream(), Encoding.UTF8) )
         {
            StatusCode = (int)answer.StatusCode;
            ReasonLine = answer.StatusDescription;
            response = reader.ReadToEnd();
         }
      }

      // The body of the answer.
      public override string ToString( )
      {
         return response;
      }
   }
}
