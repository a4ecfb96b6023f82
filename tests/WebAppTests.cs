using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

// The GeneXus web app through its host (scripts/web.sh), over HTTP.
public class WebHost : IDisposable
{
   public WebHost() { Web(""); }
   public void Dispose() { Web("stop"); }

   static void Web(string arg)
   {
      string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../scripts/web.sh");
      using (Process p = Process.Start(new ProcessStartInfo("bash", script + " " + arg) { UseShellExecute = false }))
      {
         p.WaitForExit();
         Assert.Equal(0, p.ExitCode);
      }
   }
}

public class WebAppTests : IClassFixture<WebHost>
{
   readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
   readonly string guid = Guid.NewGuid().ToString();

   (HttpStatusCode, JToken) Send(string method, string path, JObject body = null)
   {
      var request = new HttpRequestMessage(new HttpMethod(method), path);
      if (body != null)
         request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
      HttpResponseMessage response = http.SendAsync(request).Result;
      string text = response.Content.ReadAsStringAsync().Result;
      return (response.StatusCode, text == "" ? null : JToken.Parse(text));
   }

   JToken Perdaservice(string mode, string cod) =>
      Send("POST", "rest/perdaservice", JObject.FromObject(new { SdtPerda = new { Mode = mode, PerdaGuid = guid, ContatosCod = cod } })).Item2["messages"];

   [Fact]
   public void SessionOverRest()
   {
      Send("POST", "rest/setsessaoweb", JObject.Parse("{\"sdtSessao\": {\"Usuario\": \"ana\"}}"));
      Assert.Equal("ana", (string)Send("POST", "rest/getsessaoweb").Item2["sdtsessao"]["Usuario"]);
   }

   [Fact]
   public void PerdaserviceSavesOrReturnsTheMessages()
   {
      Assert.Empty(Perdaservice("INS", "C1"));
      Assert.Empty(Perdaservice("UPD", "C2"));
      Assert.Equal("C2", (string)Send("GET", "rest/Perda/" + guid).Item2["Contatoscod"]);
      Assert.Equal("DuplicatePrimaryKey", (string)Perdaservice("INS", "C3")[0]["Id"]);
      Assert.Equal("Informe o cliente", (string)Perdaservice("UPD", "")[0]["Description"]);
   }

   [Fact]
   public void PerdaserviceAspxSaves()
   {
      string par = JObject.FromObject(new { Mode = "INS", PerdaGuid = guid, ContatosCod = "C1" }).ToString();
      Assert.Equal(HttpStatusCode.OK, Send("GET", "perdaservice.aspx?" + Uri.EscapeDataString(par)).Item1);
      Assert.Equal(HttpStatusCode.OK, Send("GET", "rest/Perda/" + guid).Item1);
   }

   [Fact]
   public void PerdaOverRest()
   {
      string url = "rest/Perda/" + guid;
      JObject perda = JObject.FromObject(new { ContatosCod = "C1", PerdaMotivo = "preço" });
      Assert.Equal(HttpStatusCode.OK, Send("POST", url + "?check=true", perda).Item1);
      Assert.Equal(HttpStatusCode.NotFound, Send("GET", url).Item1);
      Assert.Equal(HttpStatusCode.Created, Send("POST", url, perda).Item1);
      JObject loaded = (JObject)Send("GET", url).Item2;
      Assert.Equal(DateTime.Today, (DateTime)loaded["Perdadata"]);
      loaded["Perdamotivo"] = "prazo";
      Assert.Equal(HttpStatusCode.OK, Send("PUT", url, loaded).Item1);
      Assert.Equal(HttpStatusCode.Conflict, Send("PUT", url, loaded).Item1);
      Assert.Equal("prazo", (string)Send("GET", url).Item2["Perdamotivo"]);
      Assert.Equal(HttpStatusCode.OK, Send("DELETE", url).Item1);
      Assert.Equal(HttpStatusCode.NotFound, Send("DELETE", url).Item1);
      Assert.Equal(DateTime.Today, (DateTime)Send("GET", "rest/Perda/_default").Item2["Perdadata"]);
      var (status, error) = Send("POST", url, new JObject());
      Assert.Equal(HttpStatusCode.BadRequest, status);
      Assert.Equal("Informe o cliente", (string)error["error"]["message"]);
   }
}
