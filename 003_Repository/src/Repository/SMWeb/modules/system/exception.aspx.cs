/*
 * Shows the last error recorded in session state. On the first request it copies the stored error
 * code, information, extended text and source module into labels, then marks the error as
 * processed in session. When a jump URL is stored, the link shows the stored text and points to
 * that URL; otherwise the link is hidden.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public class errorPage : System.Web.UI.Page, IRequiresSessionState
{
    protected Label _lblErrorCode;
    protected Label _lblErrorInformation;
    protected Label _lblGeneratedFrom;
    protected Label _lblExtendedInformation;
    protected HyperLink nextLink;
    protected Telerik.Web.UI.RadAjaxManagerProxy RadAjaxManagerProxy1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Convert.ToString turns a missing session entry into an empty string, so any absent
            // value leaves its label blank instead of failing.
            _lblErrorCode.Text = Convert.ToString( Session["LAST_ERROR_CODE"]);
            _lblErrorInformation.Text = Convert.ToString(Session["LAST_ERROR_INFO"]);
            _lblExtendedInformation.Text = Convert.ToString(Session["LAST_ERROR_EXTENDED_TXT"]);
            _lblGeneratedFrom.Text = Convert.ToString(Session["LAST_ERROR_MODUE_NAME"]);
            string jumpUrlPath = string.Empty;
            string jumpUrlText = string.Empty;

            jumpUrlPath = Convert.ToString(Session["LAST_ERROR_JUMP_URL"]);
            jumpUrlText = Convert.ToString(Session["LAST_ERROR_JUMP_URL_TEXT"]);

            Session["LAST_ERROR_INFO_PROCESSED"] = true;

            if(!String.IsNullOrEmpty(jumpUrlPath))
            {
                nextLink.Text = jumpUrlText;
                nextLink.NavigateUrl = jumpUrlPath;
            }
            else
                nextLink.Visible = false;
        }
    }   
}
