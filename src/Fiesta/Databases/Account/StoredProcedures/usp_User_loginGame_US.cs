using System;
using System.Data;

namespace Fiesta.Databases.Account.StoredProcedures
{
    // The account check, run on the account database (login/account.sql)
    public class usp_User_loginGame_US
    {
        public readonly int UserNo;
        public readonly int Block;
        public readonly int IsLoginable;

        public usp_User_loginGame_US(string user, string password)
        {
            DataRow row = new global::Login.MySqlHelper().GetDataTable(String.Format("CALL usp_User_loginGame_US('{0}', '{1}')",
                MySql.Data.MySqlClient.MySqlHelper.EscapeString(user), MySql.Data.MySqlClient.MySqlHelper.EscapeString(password))).Rows[0];

            UserNo = Convert.ToInt32(row["UserNo"]);
            Block = Convert.ToInt32(row["Block"]);
            IsLoginable = Convert.ToInt32(row["IsLoginable"]);
        }
    }
}
