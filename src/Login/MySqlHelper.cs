using System.Data;
using MySql.Data.MySqlClient;
using System.Configuration;

namespace Login
{
    public class MySqlHelper
    {
        public MySqlConnection GetMysqlCon()//获取mysql连接，并定义一个函数GetMysqlCon 
        {
            string temp = ConfigurationManager.AppSettings["server"];

            string M_str_sqlcon = "server=" + temp+ ";user id=YOUR_DB_USER;password=YOUR_DB_PASSWORD;database=app_db";
            MySqlConnection con = new MySqlConnection(M_str_sqlcon);

            return con;

        }

        public void ExecuteNonQuery(string M_str_sqlstr)//执行sql函数，定义一个函数ExecuteNonQuery(string M_str_sqlstr)将SQL语句作为参数
        {
            MySqlConnection mysqlcon = this.GetMysqlCon();
            try
            {
                mysqlcon.Open();

                //字符串M_str_sqlstr为所执行的SQL语句，mysqlcon为数据库连接
                MySqlCommand mysqlcom = new MySqlCommand(M_str_sqlstr, mysqlcon);

                mysqlcom.ExecuteNonQuery();
                mysqlcom.Dispose();
            }
            finally
            {
                mysqlcon.Close();
                mysqlcon.Dispose();
            }
        }

        public MySqlDataReader GetMysqlRead(string M_str_sqlstr)//执行带数据库返回值的函数，定义一个函数GetMysqlRead(string M_str_sqlstr)将SQL语句作为参数
        {
            MySqlConnection mysqlcon = this.GetMysqlCon();
            MySqlCommand mysqlcom = new MySqlCommand(M_str_sqlstr, mysqlcon);

            mysqlcon.Open();
            
            //执行SQL语句，利用ExecuteReader句柄执行SQL语句，
            //CommandBehavior.CloseConnection参数在关闭读取器时自动关闭数据库连接
            MySqlDataReader sqlread = mysqlcom.ExecuteReader(CommandBehavior.CloseConnection);

            return sqlread;
        }

        public DataTable GetDataTable(string M_str_sqlstr)
        {
            MySqlConnection mysqlcon = this.GetMysqlCon();
            MySqlCommand mysqlcom = new MySqlCommand(M_str_sqlstr, mysqlcon);

            DataSet ds = new DataSet();
            try
            {
                mysqlcon.Open();

                MySqlDataAdapter adapter = new MySqlDataAdapter(mysqlcom);
                adapter.Fill(ds);
            }
            finally
            {
                mysqlcon.Close();
                mysqlcon.Dispose();
            }

            return ds.Tables[0];
        }
    }
}
