using System.Configuration;
using Npgsql;

// Direct SQL on the app's PostgreSQL database, to set up and read back what the procedures did.
static class Db
{
   static NpgsqlConnection Open( )
   {
      NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.AppSettings["Connection-Default"]);
      connection.Open();
      return connection;
   }

   public static void Exec( string sql )
   {
      using ( NpgsqlConnection connection = Open() )
      using ( NpgsqlCommand command = new NpgsqlCommand(sql, connection) )
         command.ExecuteNonQuery();
   }

   public static object Scalar( string sql )
   {
      using ( NpgsqlConnection connection = Open() )
      using ( NpgsqlCommand command = new NpgsqlCommand(sql, connection) )
         return command.ExecuteScalar();
   }

   public static long Count( string from )
   {
      return (long)Scalar("SELECT count(*) FROM " + from);
   }

   public static void Clear( )
   {
      Exec("TRUNCATE EmpresaFilial, Config, Contatos, ContAgenda, ULTCON, Abordagem");
   }

   public static string Contato( string cod, string usu )
   {
      return "INSERT INTO Contatos VALUES ('" + cod + "','01','Nome','11','1','2','11','3','','Rua','1','','a@b','1','12345-678','Cidade','SP','','C','',NULL,now(),false,'" + usu + "',1,'0001-01-01');";
   }
}
