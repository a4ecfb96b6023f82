using System;
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

// The GeneXus procedures that need no outside service, through their own execute.
public class AppTests
{
   public AppTests( )
   {
      Db.Clear();
   }

   [Fact]
   public void SessionKeepsSdtSessaoAndStagedVisits( )
   {
      SdtsdtSessao sessao = new SdtsdtSessao { gxTpr_Usuario = "Ana Lima", gxTpr_Usuariocod = "U01", gxTpr_Configport = 8080, gxTpr_Loginok = true, gxTpr_Sdtsessaodata = new DateTime(2026, 3, 1, 10, 30, 0) };
      new setsessaoweb().execute(sessao);
      SdtsdtSessao web, plain;
      new getsessaoweb().execute(out web);
      new getsessao().execute(out plain);
      Assert.Equal(sessao.ToJSonString(false), web.ToJSonString(false));
      Assert.Equal(sessao.ToJSonString(false), plain.ToJSonString(false));

      GXBaseCollection<SdtsdtAbordagem> visits = new GXBaseCollection<SdtsdtAbordagem>();
      visits.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "C1", gxTpr_Abordagemdata = new DateTime(2026, 3, 2), gxTpr_Dias = 7 }, 0);
      visits.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "C2", gxTpr_Abordagemofeseguro = true }, 0);
      new setabordagens().execute(visits);
      GXBaseCollection<SdtsdtAbordagem> read;
      new getabordagens().execute(out read);
      Assert.Equal(2, read.Count);
      Assert.Equal(visits.ToJSonString(false), read.ToJSonString(false));
   }

   [Fact]
   public void ConfigComesFromTheTablesOrItsDefault( )
   {
      SdtsdtConfig config;
      new dpconfig().execute(out config);
      Assert.True(config.gxTpr_Isdefault);
      Assert.Equal("09.04", config.gxTpr_Empresafilialcod);

      Db.Exec("INSERT INTO EmpresaFilial VALUES ('04.01','Filial Norte',2,' erp.local ',8081,'/ws/','http://u','tg1');" +
              "INSERT INTO Config VALUES (1,'',  'http://skip/',1,10), (2,'04.01','http://a/',2,30), (3,'04.01','http://b/',3,40);");
      new dpconfig().execute(out config);
      Assert.False(config.gxTpr_Isdefault);
      Assert.Equal("http://a/", config.gxTpr_Configurl);
      Assert.Equal(2, config.gxTpr_Configempresa);
      Assert.Equal("Filial Norte", config.gxTpr_Empresafilialnome.Trim());

      new dpconfigweb().execute("04.01", out config);
      Assert.Equal("erp.local", config.gxTpr_Confighost);
      Assert.Equal(8081, config.gxTpr_Configport);
      Assert.Equal("/ws/", config.gxTpr_Configbaseu);
      Assert.Equal("tg1", config.gxTpr_Configtelegramid);
      Assert.Equal(2, config.gxTpr_Configempresa);
   }

   [Theory]
   [InlineData(1, "000 005 010 030 050 070 090 100 150 200 999")]
   [InlineData(2, "010 050 100 150 999")]
   [InlineData(3, "010 030 050 070 100 150 999")]
   public void StatusListFollowsTheCompany( short empresa, string codes )
   {
      Db.Exec("INSERT INTO EmpresaFilial VALUES ('01.01','F',0,'',0,'','','');INSERT INTO Config VALUES (1,'01.01','',"+ empresa +",0);");
      GXBaseCollection<SdtsdtCombo_sdtComboItem> items;
      new dpcombostatusabordagem().execute(out items);
      Assert.Equal(codes, string.Join(" ", items.Select(i => i.gxTpr_Codigo)));
      Assert.Equal("Venda Perdida", items.Last().gxTpr_Descricao);
   }

   [Fact]
   public void NotificationParametersLeaveOutWhatIsNotSet( )
   {
      string parms = new GeneXus.Programs.wwpbaseobjects.dvmessagenotification().executeUdp("Título", "Diga \"oi\"", "success", "", 300, 0, "N", "na", 0.5m, "na", 3000, "na", "na", "na", "", "N", "N", 0, "na", "na", "na", "na", "na", "", "", "na", 0, "na", "na", "", "");
      Assert.Equal("{\"title\":\"Título\",\"text\":\"Diga oi\",\"type\":\"success\",\"width\":\"300\",\"opacity\":\".5\",\"delay\":\"3000\",}", parms);
      parms = new GeneXus.Programs.wwpbaseobjects.dvmessagenotification().executeUdp("", "", "", "", 0, 0, "", "na", 0, "na", 0, "na", "na", "na", "", "", "", 0, "na", "na", "na", "na", "na", "", "", "na", 0.5m, "na", "na", "", "");
      Assert.Contains("\"nonblock\": {\"nonblock_opacity\":\".5\",}", parms);
   }

   [Fact]
   public void SmallProceduresFillTheirOutputs( )
   {
      SdtsdtCliente cliente = new SdtsdtCliente { gxTpr_Codcli = "C1", gxTpr_Codcliviz = "V9" };
      string cod, pri;
      new prretornacodigos().execute(true, cliente, out cod, out pri);
      Assert.Equal("V9 C1", cod + " " + pri);
      new prretornacodigos().execute(false, cliente, out cod, out pri);
      Assert.Equal("C1 ", cod + " " + pri);

      GXBaseCollection<SdtservicesProperties> headers = new GXBaseCollection<SdtservicesProperties>();
      new headeradd().execute("Accept", "text/xml", ref headers);
      new headeradd().execute("X-Id", "7", ref headers);
      Assert.Equal("[{\"Key\":\"Accept\",\"Value\":\"text/xml\"},{\"Key\":\"X-Id\",\"Value\":\"7\"}]", headers.ToJSonString(false));
      Assert.Equal("[{\"Key\":\"Accept\",\"Value\":\"text/xml\"}]", new headeradd().executeUdp("Accept", "text/xml").ToJSonString(false));

      GXBaseCollection<SdtMessages_Message> messages = new GXBaseCollection<SdtMessages_Message>();
      new messageadd().execute("ws", "Falhou", 1, ref messages);
      Assert.Equal("Falhou", messages.Single().gxTpr_Description);
      Assert.Equal(1, messages.Single().gxTpr_Type);
      Assert.Equal("ws", messages.Single().gxTpr_Id);
      Assert.Equal("Falhou", new messageadd().executeUdp("ws", "Falhou", 1).Single().gxTpr_Description);
      string senha = "123";
      SdtsdtSessao sessao = new SdtsdtSessao();
      Assert.Empty(new gravadados().executeUdp("maria", ref senha, new SdtWSDLMZ001STUSRS(), ref sessao));
   }

   [Fact]
   public void GravaContatoInsertsThenUpdates( )
   {
      SdtsdtCliente cliente = new SdtsdtCliente { gxTpr_Codcli = "C1", gxTpr_Nome = " Maria ", gxTpr_Loja = "01", gxTpr_Cep = "12345678", gxTpr_Ddd1 = "11", gxTpr_Fone1 = "5555", gxTpr_Tipocli = "V" };
      new gravacontato().execute("C1", cliente, "U01");
      Assert.Equal("Maria|12345-678|115555|U01|1|true", Db.Scalar("SELECT rtrim(ContatosNome)||'|'||ContatosCEP||'|'||rtrim(ContatosTelefone1)||'|'||rtrim(ContatosCodUsu)||'|'||ContatosStatus||'|'||ContatosVizinhanca FROM Contatos"));
      cliente.gxTpr_Nome = "Maria Souza";
      new gravacontato().execute("C1", cliente, "U01");
      Assert.Equal(1L, Db.Count("Contatos"));
      Assert.Equal("Maria Souza", Db.Scalar("SELECT rtrim(ContatosNome) FROM Contatos"));
   }

   static SdtContatos Contato( string cod, short status )
   {
      return new SdtContatos { gxTpr_Contatoscod = cod, gxTpr_Contatosnome = "Nome " + cod, gxTpr_Contatosstatus = status };
   }

   [Fact]
   public void ContatosRulesRefuseWhatTheyMust( )
   {
      SdtContatos bad = Contato("C1", 5);
      bad.Save();
      bad.context.CommitDataStores();
      Assert.False(bad.Success());
      Assert.Equal("Campo Status fora do intervalo", bad.GetMessages().Single().gxTpr_Description);
      Assert.Equal(0L, Db.Count("Contatos"));

      SdtContatos check = Contato("C1", 1);
      check.Check();
      check.context.CommitDataStores();
      Assert.True(check.Success());
      Assert.Equal(0L, Db.Count("Contatos"));

      SdtContatos first = Contato("C1", 1);
      first.Save();
      first.context.CommitDataStores();
      Assert.True(first.Success());
      SdtContatos again = Contato("C1", 2);
      Assert.False(again.Insert());
      Assert.Equal("DuplicatePrimaryKey", again.GetMessages().Single().gxTpr_Id);
      SdtContatos upsert = Contato("C1", 3);
      Assert.True(upsert.InsertOrUpdate());
      upsert.context.CommitDataStores();
      Assert.Equal((short)3, Db.Scalar("SELECT ContatosStatus FROM Contatos"));
      foreach ( SdtContatos bc in new[] { bad, check, first, again, upsert } )
         bc.context.CloseConnections();
   }

   [Theory]
   [InlineData("INSERT INTO ContAgenda VALUES ('C1','2026-03-01','01','x',now(),1,'','')")]
   [InlineData("INSERT INTO Abordagem (ContatosCod) VALUES ('C1')")]
   [InlineData("INSERT INTO ULTCON (ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES ('C1','2026-03-01','','','','')")]
   public void ContatoWithReferencesIsNotDeleted( string reference )
   {
      Db.Exec(Db.Contato("C1", "U01") + Db.Contato("C2", "U01") + reference);
      SdtContatos contato = new SdtContatos();
      contato.Load("C1");
      contato.Delete();
      Assert.False(contato.Success());
      Assert.Equal("CannotDeleteReferencedRecord", contato.GetMessages().Single().gxTpr_Id);
      SdtContatos free = new SdtContatos();
      free.Load("C2");
      free.Delete();
      free.context.CommitDataStores();
      Assert.True(free.Success());
      contato.context.CloseConnections();
      free.context.CloseConnections();
      Assert.Equal("C1", Db.Scalar("SELECT rtrim(ContatosCod) FROM Contatos"));
   }

   [Fact]
   public void ApagaAgendasClearsOnlyTheSessionUser( )
   {
      new setsessaoweb().execute(new SdtsdtSessao { gxTpr_Usuariocod = "U01" });
      Db.Exec(Db.Contato("C1", "U01") + Db.Contato("C2", "U02") +
              "INSERT INTO ContAgenda VALUES ('C1','2026-03-01','01','x',now(),1,'',''), ('C2','2026-03-01','01','x',now(),1,'','');" +
              "INSERT INTO ULTCON (ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES ('C1','2026-03-01','','','',''), ('C2','2026-03-01','','','','');" +
              "INSERT INTO Abordagem (ContatosCod, AbordagemSincronizado) VALUES ('C1', true), ('C1', false), ('C2', true);");
      new prapagaagendas().execute();
      Assert.Equal("C2", Db.Scalar("SELECT string_agg(rtrim(ContatosCod), ',') FROM Contatos"));
      Assert.Equal("C2", Db.Scalar("SELECT string_agg(rtrim(ContatosCod), ',') FROM ContAgenda"));
      Assert.Equal("C2", Db.Scalar("SELECT string_agg(rtrim(ContatosCod), ',') FROM ULTCON"));
      Assert.Equal("C1 true", Db.Scalar("SELECT string_agg(rtrim(ContatosCod)||' '||AbordagemSincronizado, ',') FROM Abordagem WHERE AbordagemSincDataHora > '2000-01-01'"));
   }
}
