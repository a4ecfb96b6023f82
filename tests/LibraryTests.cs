using System;
using System.Data;
using System.IO;
using System.Web.UI;
using MySql.Data.MySqlClient;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void MySqlHelper_runs_sql_on_app_db()
    {
        Login.MySqlHelper helper = new Login.MySqlHelper();
        helper.ExecuteNonQuery("REPLACE INTO accounts (UserID, Password) VALUES ('helper', 'pw')");
        using (MySqlDataReader reader = helper.GetMysqlRead("SELECT Password FROM accounts WHERE UserID = 'helper'"))
        {
            Assert.True(reader.Read());
            Assert.Equal("pw", reader.GetString(0));
        }
        DataTable table = helper.GetDataTable("SELECT UserID FROM accounts WHERE UserID = 'helper'");
        Assert.Equal("helper", table.Rows[0]["UserID"]);
        // a failing statement gives its connection back to the pool
        object connected = helper.GetDataTable("SHOW STATUS LIKE 'Threads_connected'").Rows[0][1];
        for (int i = 0; i < 3; i++)
        {
            Assert.ThrowsAny<MySqlException>(() => helper.ExecuteNonQuery("DELETE FROM nowhere"));
            Assert.ThrowsAny<MySqlException>(() => helper.GetDataTable("SELECT * FROM nowhere"));
        }
        Assert.Equal(connected, helper.GetDataTable("SHOW STATUS LIKE 'Threads_connected'").Rows[0][1]);
    }

    [Fact]
    public void Login_control_renders_its_text_boxes()
    {
        myControls.Login login = new myControls.Login { Username = "ann", Password = "secret" };
        Assert.Equal("ann", login.Username);
        Assert.Equal("secret", login.Password);
        // Rendering makes Mono's System.Web take over the process's app settings (MySqlHelper's "server"): render in another domain
        AppDomain domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
        domain.DoCallBack(Render);
        string html = (string)domain.GetData("html");
        AppDomain.Unload(domain);
        Assert.Contains("<input type=\"text\" value=\"ann\"", html);
        Assert.Contains("<input type=\"password\"", html);
    }

    static void Render()
    {
        StringWriter html = new StringWriter();
        new myControls.Login { Username = "ann" }.RenderControl(new HtmlTextWriter(html));
        AppDomain.CurrentDomain.SetData("html", html.ToString());
    }
}
