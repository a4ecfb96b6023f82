using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GeneXus.Http;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

// loginwsweb, abordagemgrava, servicoshttp and consomeservicosrest against the ERP and Telegram stand-in.
public class ErpTests
{
   static ErpTests( )
   {
      ErpStub.Program.Start(8089, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.xml"));
   }

   public ErpTests( )
   {
      Db.Exec("INSERT INTO EmpresaFilial VALUES ('09.04', 'Filial Modelo', 1, '127.0.0.1', 8089, '/ws/', '', 'T0K3N') ON CONFLICT (EmpresaFilialCod) DO UPDATE SET EmpresaFilialHost = '127.0.0.1', EmpresaFiliaPort = 8089, EmpresaFilialBaseUrl = '/ws/', EmpresaFilialUrl = '', EmpresaFilialTelegram = 'T0K3N'");
   }

   static string Recorded( )
   {
      return new WebClient().DownloadString("http://127.0.0.1:8089/recorded");
   }

   static long Rows( )
   {
      return Convert.ToInt64(Db.Scalar("SELECT (SELECT count(*) FROM Contatos WHERE ContatosCodUsu = '000123') * 100 + (SELECT count(*) FROM ContAgenda WHERE ContatosCod IN ('C00001', 'C00002')) * 10 + (SELECT count(*) FROM ULTCON WHERE ContatosCod = 'C00001')"));
   }

   [Fact]
   public void LoginwswebSyncsTheBranch( )
   {
      Db.Exec("DELETE FROM ULTCON WHERE ContatosCod = 'C00001'; DELETE FROM ContAgenda WHERE ContatosCod IN ('C00001', 'C00002'); DELETE FROM Contatos WHERE ContatosCodUsu = '000123'");
      Assert.Contains("Usuario ou senha invalidos.", new loginwsweb().executeUdp("09.04", "maria", "errada"));
      Assert.Equal(0, Rows());
      // a branch whose URL is https is called over TLS, which this plain-HTTP stand-in does not speak
      Db.Exec("UPDATE EmpresaFilial SET EmpresaFilialUrl = 'https://127.0.0.1:8089/' WHERE EmpresaFilialCod = '09.04'");
      Assert.NotEqual("", new loginwsweb().executeUdp("09.04", "maria", "123"));
      Assert.Equal(0, Rows());
      // every branch reports the failed call
      Db.Exec("DELETE FROM EmpresaFilial WHERE EmpresaFilialCod = '04.03'; INSERT INTO EmpresaFilial SELECT '04.03', EmpresaFilialNome, EmpresaEmpresa, EmpresaFilialHost, EmpresaFiliaPort, EmpresaFilialBaseUrl, EmpresaFilialUrl FROM EmpresaFilial WHERE EmpresaFilialCod = '09.04'");
      Assert.Equal(new loginwsweb().executeUdp("09.04", "maria", "123"), new loginwsweb().executeUdp("04.03", "maria", "123"));
      Db.Exec("UPDATE EmpresaFilial SET EmpresaFilialUrl = '' WHERE EmpresaFilialCod = '09.04'");
      Assert.Equal("", new loginwsweb().executeUdp("09.04", "maria", "123"));
      Assert.Equal("", new loginwsweb().executeUdp("09.04", "maria", "123"));
      Assert.Equal(321, Rows());
      Assert.Equal(1, Db.Count("Contatos WHERE ContatosCod = 'V00001' AND ContatosVizinhanca"));
      SdtsdtSessao sessao;
      new getsessaoweb().execute(out sessao);
      Assert.Equal("MARIA SOUZA|000123|09.04", sessao.gxTpr_User + "|" + sessao.gxTpr_Usuariocod + "|" + sessao.gxTpr_Empresafilialcod);
      Assert.Contains("\"Username\":\"maria\"", new GxWebSession(null).Get("WWPContext"));
   }

   static GXBaseCollection<SdtMessages_Message> Grava( string user, string texto, params string[] outros )
   {
      SdtsdtSessao sessao = new SdtsdtSessao { gxTpr_User = user, gxTpr_Usuario = "MARIA SOUZA", gxTpr_Userid = "000045", gxTpr_Password = user, gxTpr_Empresafilialcod = "09.04" };
      new setsessaoweb().execute(sessao);
      GXBaseCollection<SdtsdtAbordagem> visitas = new GXBaseCollection<SdtsdtAbordagem>();
      visitas.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "C00001", gxTpr_Contatosnome = "AUTO CENTER", gxTpr_Loja = "01", gxTpr_Abordagemstatusabordagem = "010", gxTpr_Abordagem = texto, gxTpr_Abordagemdatahora = new DateTime(2022, 3, 15, 10, 30, 0), gxTpr_Dias = 7 }, 0);
      visitas.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "C00002", gxTpr_Abordagem = "sem status" }, 0);
      foreach ( string cliente in outros )
         visitas.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = cliente, gxTpr_Abordagemstatusabordagem = "010", gxTpr_Abordagem = texto }, 0);
      new setabordagens().execute(visitas);
      GXBaseCollection<SdtMessages_Message> messages;
      new abordagemgrava().execute(ref sessao, false, out messages);
      return messages;
   }

   [Fact]
   public void AbordagemgravaSendsTheVisitsWithAStatus( )
   {
      string texto = "Visita \"" + Guid.NewGuid() + "\"\nC:\\pasta";
      Assert.Empty(Grava("MARIA", texto));
      Assert.Contains("<ns:CODCLI>C00001</ns:CODCLI><ns:CONTATOPRODUTIVO>0</ns:CONTATOPRODUTIVO><ns:DATACONTATO>15/03/22 10:30</ns:DATACONTATO><ns:DIASPROXIMAVISITA>7</ns:DIASPROXIMAVISITA><ns:HISTORICOABORDAGEM>" + texto, Recorded());
      Assert.Contains("<ns:STATUSDAABORDAGEM>010</ns:STATUSDAABORDAGEM>", Recorded());
      GXBaseCollection<SdtsdtAbordagem> staged;
      new getabordagens().execute(out staged);
      Assert.Equal("C00002", ((SdtsdtAbordagem)staged.Item(1)).gxTpr_Contatoscod);
      Assert.Single(staged);
      for ( int i = 0; i < 100 && ! Recorded().Contains("Status: 010\nPessoa: \n" + texto); i++ )
         Thread.Sleep(100);
      Assert.Contains("webhook/T0K3N: Abordagem de MARIA SOUZA (filial 09.04)\nCliente: C00001/01 - AUTO CENTER\nData: 15/03/22 10:30\nStatus: 010\nPessoa: \n" + texto, Recorded());
   }

   [Fact]
   public void AbordagemgravaReportsALaterRefusalAndKeepsThatVisit( )
   {
      Assert.Equal("Erro ao gravar os dados.", Grava("MARIA", "Visita", "C99999").Single().gxTpr_Description);
      GXBaseCollection<SdtsdtAbordagem> staged;
      new getabordagens().execute(out staged);
      Assert.Equal("C00002 C99999", string.Join(" ", staged.Select(v => v.gxTpr_Contatoscod)));
   }

   [Fact]
   public void AbordagemgravaWithoutLoginSendsNothing( )
   {
      string before = Recorded();
      Assert.Equal("Erro ao gravar os dados.", ((SdtMessages_Message)Grava("", "Visita").Item(1)).gxTpr_Description);
      Thread.Sleep(1000);
      Assert.Equal(before, Recorded());
   }

   [Fact]
   public void HttpProceduresGiveTheBodyOrCsr01( )
   {
      foreach ( bool rest in new[] { true, false } )
      {
         foreach ( string url in new[] { "webhook/x", "/nada" } )
         {
            SdtservicesSdt call = new SdtservicesSdt { gxTpr_Host = "127.0.0.1", gxTpr_Port = 8089, gxTpr_Body = "{\"text\":\"oi\"}" };
            string result;
            GXBaseCollection<SdtMessages_Message> messages;
            if ( rest )
               new consomeservicosrest().execute(call, "POST", url, out result, out messages);
            else
               new servicoshttp().execute(call, "POST", url, out result, out messages);
            if ( url == "/nada" )
               Assert.Equal("1|404 - . Not Found|", messages.Count + "|" + ((SdtMessages_Message)messages.Item(1)).gxTpr_Description + "|" + result);
            else
               Assert.Equal("{\"ok\":true}|0", result + "|" + messages.Count);
         }
      }
      // a server that never answers is left after the call's timeout
      TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
      silent.Start();
      DateTime start = DateTime.Now;
      string none;
      GXBaseCollection<SdtMessages_Message> timedOut;
      new servicoshttp().execute(new SdtservicesSdt { gxTpr_Host = "127.0.0.1", gxTpr_Port = ((IPEndPoint)silent.LocalEndpoint).Port, gxTpr_Timeout = 1 }, "GET", "/", out none, out timedOut);
      silent.Stop();
      Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
      Assert.Equal("CSR-01", ((SdtMessages_Message)timedOut.Item(1)).gxTpr_Id);
   }
}
