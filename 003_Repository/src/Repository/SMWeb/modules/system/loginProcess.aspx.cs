/*
 * Login page that saves the entered user name and password in session, tags the request with this
 * page's signature, and hands control to the router with a USER_AUTH command. Before rendering, it
 * shows the invalid-login label when the last recorded error code is INV_LOGIN.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using WebPrilerenLib.UtilityHelpers;

public class loginProcess : System.Web.UI.Page, IRequiresSessionState
{
    protected TextBox _txtUserName;
    protected HtmlInputPassword _txtPassword;
    protected Button _btnLogin;
    protected Label _lblInvalidLogin;
    protected HtmlForm form1;
   
    public readonly string PAGE_SIGNATURE =  "UI_LOGIN";
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

        // This runs in OnPreRender, after any click handler, so the label follows the session
        // value as it stands at render time.
        if (Convert.ToString(Session["LAST_ERROR_CODE"]) == "INV_LOGIN")
        {

            _lblInvalidLogin.Visible = true;
        }
    }
    protected void _btnLogin_Click(object sender, System.EventArgs e)
    {
        Session["USER_NAME"] = _txtUserName.Text;
        Session["PASSWORD"] = _txtPassword.Value; 
        Session["NAVIGATE_CALLED_FROM"] =  PAGE_SIGNATURE;        
        WebHelper.SendCommandToRouterAndDisconnect(this.Context, "USER_AUTH"); 

    }
}
