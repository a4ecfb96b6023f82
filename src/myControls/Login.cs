using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace myControls
{
    public class Login : Control
    {
        public string Username
        {
            get
            {
                EnsureChildControls();
                return ((TextBox)Controls[2]).Text;
            }
            set
            {
                EnsureChildControls();
                ((TextBox)Controls[2]).Text = value;
            }
        }

        public string Password
        {
            get
            {
                EnsureChildControls();
                return ((TextBox)Controls[5]).Text;
            }
            set
            {
                EnsureChildControls();
                ((TextBox)Controls[5]).Text = value;
            }
        }

        protected override void CreateChildControls()
        {
            Controls.Add(new LiteralControl("Username:"));
            Controls.Add(new LiteralControl("<br />"));
            Controls.Add(new TextBox { ID = "Username" });
            Controls.Add(new LiteralControl("<br />Password:"));
            Controls.Add(new LiteralControl("<br />"));
            Controls.Add(new TextBox { ID = "Password", TextMode = TextBoxMode.Password });
        }
    }
}
