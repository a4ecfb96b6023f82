// Stand-in for the outside services the sales-visit app calls and that can't be had here:
// the ERP's SOAP web services (Protheus-style .apw) and the Telegram webhook service (integram.org).
// One HTTP server on 127.0.0.1:  mono ErpStub.exe [port, 8089] [users file, users.xml beside the exe]
//   POST *.apw, SOAP body USRLST (USUARIO, SENHA): the user's STUSR from the users file in USRLSTRESULT
//        (CRET [T]); a wrong login or password gives CRET [F] with a CMESSAGE.
//   POST *.apw, SOAP body INSEREABORDS: recorded, answers <INSEREABORDSRESULT>true</INSEREABORDSRESULT>
//        when its CODCLI is a client (STCLI) in the users file, else false.
//        Any other call answers "Web Services : UNKNOW COMMAND".
//   POST /webhook/<id>, JSON {"text": ...}: the text is recorded.
//   GET /recorded: what was recorded, one entry after another. Anything else: 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace ErpStub
{
   public static class Program
   {
      static readonly StringBuilder recorded = new StringBuilder();

      public static void Main( string[] args )
      {
         int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
         Start(port, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.xml"));
         Console.WriteLine("ERP and Telegram stand-in on http://127.0.0.1:" + port + "/");
         Thread.Sleep(Timeout.Infinite);
      }

      public static void Start( int port, string usersFile )
      {
         XElement users = XElement.Load(usersFile);
         HttpListener listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         new Thread(() => { while ( true ) Answer(listener.GetContext(), users); }) { IsBackground = true }.Start();
      }

      static void Answer( HttpListenerContext http, XElement users )
      {
         string path = http.Request.Url.AbsolutePath, body = new StreamReader(http.Request.InputStream, Encoding.UTF8).ReadToEnd(), answer;
         http.Response.StatusCode = 200;
         try
         {
            if ( path == "/recorded" )
               lock ( recorded )
                  answer = recorded.ToString();
            else if ( path.StartsWith("/webhook/") )
            {
               Record(path.Substring(1) + ": " + new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(body)["text"]);
               answer = "{\"ok\":true}";
            }
            else if ( path.EndsWith(".apw") )
               answer = Soap(XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First(), users);
            else
            {
               http.Response.StatusCode = 404;
               answer = "Not Found";
            }
         }
         catch ( Exception e )
         {
            http.Response.StatusCode = 400;
            answer = e.Message;
         }
         byte[] bytes = Encoding.UTF8.GetBytes(answer);
         http.Response.ContentType = path.EndsWith(".apw") ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
         http.Response.OutputStream.Write(bytes, 0, bytes.Length);
         http.Response.Close();
      }

      static string Soap( XElement call, XElement users )
      {
         string result;
         if ( call.Name.LocalName == "USRLST" )
         {
            XElement user = users.Elements("USER").FirstOrDefault(u => (string)u.Attribute("LOGIN") == Field(call, "USUARIO") && (string)u.Attribute("SENHA") == Field(call, "SENHA"));
            result = user == null ? "<CRET>[F]</CRET><CMESSAGE>Usuario ou senha invalidos.</CMESSAGE><AREGS/>" : "<CRET>[T]</CRET><CMESSAGE/><AREGS>" + string.Concat(user.Elements()) + "</AREGS>";
         }
         else if ( call.Name.LocalName == "INSEREABORDS" )
         {
            Record(call.ToString(SaveOptions.DisableFormatting));
            string client = Field(call, "CODCLI");
            result = users.Descendants("STCLI").Any(c => (string)c.Element("CODCLI") == client) ? "true" : "false";
         }
         else
            return "Web Services : UNKNOW COMMAND";
         return "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + call.Name.LocalName + "RESPONSE><"
            + call.Name.LocalName + "RESULT>" + result + "</" + call.Name.LocalName + "RESULT></" + call.Name.LocalName + "RESPONSE></soap:Body></soap:Envelope>";
      }

      static string Field( XElement call, string name )
      {
         return call.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
      }

      static void Record( string entry )
      {
         lock ( recorded )
            recorded.AppendLine(entry);
      }
   }
}
