-- PostgreSQL tables of the sales-visit app (names unquoted, as GeneXus writes them). Idempotent.
CREATE TABLE IF NOT EXISTS EmpresaFilial (
  EmpresaFilialCod      char(10) NOT NULL PRIMARY KEY,
  EmpresaFilialNome     char(60) NOT NULL DEFAULT '',
  EmpresaEmpresa        smallint NOT NULL DEFAULT 0,
  EmpresaFilialHost     varchar(100) NOT NULL DEFAULT '',
  EmpresaFiliaPort      integer NOT NULL DEFAULT 0,
  EmpresaFilialBaseUrl  char(20) NOT NULL DEFAULT '',
  EmpresaFilialUrl      varchar(200) NOT NULL DEFAULT '',
  EmpresaFilialTelegram char(20) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Config (
  ConfigId         integer NOT NULL PRIMARY KEY,
  EmpresaFilialCod char(10),
  ConfigUrl        varchar(200) NOT NULL DEFAULT '',
  ConfigEmpresa    smallint NOT NULL DEFAULT 0,
  ConfigTimeOut    smallint NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Contatos (
  ContatosCod         char(10) NOT NULL PRIMARY KEY,
  ContatosLoja        char(5) NOT NULL,
  ContatosNome        char(60) NOT NULL,
  ContatosDDD1        char(3) NOT NULL,
  ContatosTelefone1   char(30) NOT NULL,
  ContatosTelefone2   char(30) NOT NULL,
  ContatosDDD2        char(3) NOT NULL,
  ContatosFone2       char(30) NOT NULL,
  ContatosLocalizacao char(30) NOT NULL,
  ContatosEndereco    varchar(100) NOT NULL,
  ContatosEndNum      char(8) NOT NULL,
  ContatosComplemento char(20) NOT NULL,
  ContatosEmail       varchar(100) NOT NULL,
  ContatosCpfCnPj     char(22) NOT NULL,
  ContatosCEP         char(9) NOT NULL,
  ContatosCidade      char(50) NOT NULL,
  ContatosUf          char(2) NOT NULL,
  ContatosTipo        char(2) NOT NULL,
  ContatosTipoCli     char(2) NOT NULL,
  ContatosDistancia   char(30) NOT NULL,
  ContatosCodCliPri   char(10),
  ContatosDtaUltAtu   timestamp NOT NULL,
  ContatosVizinhanca  boolean,
  ContatosCodUsu      char(10) NOT NULL,
  ContatosStatus      smallint NOT NULL,
  ContatosUltAgenda   date NOT NULL
);

CREATE TABLE IF NOT EXISTS ContAgenda (
  ContatosCod     char(10) NOT NULL,
  AgendaData      date NOT NULL,
  AgendaLoja      char(5) NOT NULL,
  AgendaObjetivo  varchar(500) NOT NULL,
  AgendaDtaUltAtu timestamp NOT NULL,
  AgendaAtiva     smallint NOT NULL,
  AgendaAbordagem varchar(1000) NOT NULL,
  PessoaContato   char(60) NOT NULL,
  PRIMARY KEY (ContatosCod, AgendaData)
);

CREATE SEQUENCE IF NOT EXISTS ULTCONId;
CREATE TABLE IF NOT EXISTS ULTCON (
  ULTCONId        integer NOT NULL DEFAULT nextval('ULTCONId') PRIMARY KEY,
  ContatosCod     char(10) NOT NULL,
  ULTCONDATA      date NOT NULL,
  ULTCONAbordagem varchar(1000) NOT NULL,
  ULTCONPessoa    char(60) NOT NULL,
  ULTCONLoja      char(5) NOT NULL,
  ULTCONCret      varchar(500) NOT NULL
);

CREATE TABLE IF NOT EXISTS Abordagem (
  AbordagemId           serial NOT NULL PRIMARY KEY,
  ContatosCod           char(10) NOT NULL,
  AbordagemSincronizado boolean NOT NULL DEFAULT false,
  AbordagemSincDataHora timestamp NOT NULL DEFAULT '0001-01-01'
);

CREATE TABLE IF NOT EXISTS Perda (
  PerdaGuid   uuid NOT NULL PRIMARY KEY,
  ContatosCod varchar(10) NOT NULL,
  PerdaData   date NOT NULL,
  PerdaMotivo varchar(200) NOT NULL
);
