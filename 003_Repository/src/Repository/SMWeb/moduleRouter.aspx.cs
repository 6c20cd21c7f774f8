/*
 * Routes each request by its NAVIGATE_TARGET query value. Page_Load maps every known command to a
 * destination page, sometimes setting a session value the destination reads, and ends with one
 * redirect. USER_AUTH checks the user name and password already held in Session against the
 * security database through userAuthentication. On success that method fills the session with the
 * user's identity, access rights and read/write connection strings, and Page_Load then adds
 * display settings and the customer-code lists from loadValidCustomerCodes. Logout-style commands
 * and unknown commands clear the session and return to default.aspx.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebPrilerenLib.UtilityHelpers;

using com.@ref.lib.entities;
using com.@ref.lib;
using www.usermanager;

public partial class moduleRouter : System.Web.UI.Page
{
    /// <summary>
    /// The target command from the query string; it matches case-insensitively because Page_Load
    /// upper-cases it before the switch.
    /// </summary>
    string calledTo = string.Empty;
    string calledBy = string.Empty;
    /// <summary>
    /// Built by userAuthentication from the connectionRead and connectionWrite app settings after
    /// token substitution, then copied into Session so that later pages can use them.
    /// </summary>
    string connectionStringRead = string.Empty;
    string connectionStringWrite = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        string authenticateReturnMessage = string.Empty;
        string defaultPageRedirect = string.Empty;

        try
        {
            // A missing parameter gives null, and the IsNullOrEmpty test below sends that request
            // to the default page.
            calledTo = Request.QueryString["NAVIGATE_TARGET"];
            calledBy = Request.QueryString["NAVIGATE_CALLED_FROM"];

            if (String.IsNullOrEmpty(calledTo))
            {
                defaultPageRedirect = "~/default.aspx";
            }
            else
            {
                // ToUpper makes "go_home" and "GO_HOME" reach the same case.
                switch (calledTo.ToUpper())
                {
                    case "USER_AUTH":
                        authenticateReturnMessage = userAuthentication();

                        // Any other status, including "no_access_previladges" and
                        // "invalid_user_name_or_password", takes the failure branch, so the user
                        // only ever sees the generic INV_LOGIN error.
                        if (authenticateReturnMessage == "OK")
                        {
                            defaultPageRedirect = "~/modules/system/homePage.aspx";

                            Session["DATE_TIME_FORMAT"] = ConfigurationManager.AppSettings["dateFormat"];
                            Session["LAST_ERROR_INFO_PROCESSED"] = true;
                            Session["IS_UI_CUSTOMIZATION_MODE"] = false;

                            // Must run after a successful login because homePage splices these two
                            // session lists into its SQL; without them those IN clauses would be
                            // empty.
                            loadValidCustomerCodes();
                        }
                        else
                        {
                            // Runs before the three error values are set, so whatever it resets
                            // cannot wipe them.
                            WebHelper.ClearErrorSessionVariableValues(Context);
                            Session["LAST_ERROR_CODE"] = "INV_LOGIN";
                            Session["LAST_ERROR_INFO"] = "Invalid user login";
                            Session["LAST_ERROR_INFO_PROCESSED"] = true;

                            defaultPageRedirect = "~/default.aspx";
                        }
                        break;
                    // These three targets share one path: the whole session is cleared and the
                    // user goes back to default.aspx.
                    case "INVALID_USERCTX":
                    case "INVALID_SESSION":
                    case "LOGOUT":
                        logmeoff();
                        defaultPageRedirect = "~/default.aspx";
                        break;

                    case "GO_HOME":
                        defaultPageRedirect = "~/modules/system/homePage.aspx";
                        break;

                    case "GO_ERROR":
                        defaultPageRedirect = "~/modules/system/exception.aspx";
                        break;

                    // CLNT_BE_CMD tells clientBrowserEditor which mode to open in; CLNT_ADD and
                    // both CLNT_BROW cases open the same page and differ only by this value.
                    case "CLNT_ADD":
                        defaultPageRedirect = "~/modules/clients/clientBrowserEditor.aspx";
                        Session["CLNT_BE_CMD"] = "CLNT_ADD";
                        break;

                    case "GO_CLIENT_SEARCH":
                        defaultPageRedirect = "~/modules/clients/clientSearch.aspx";
                        break;

                    case "CLNT_BROW_SEARCH":
                        defaultPageRedirect = "~/modules/clients/clientBrowserEditor.aspx";
                        Session["CLNT_BE_CMD"] = "CLNT_BROW_SEARCH";
                        break;

                    case "CLNT_BROW_ALL":
                        defaultPageRedirect = "~/modules/clients/clientBrowserEditor.aspx";
                        Session["CLNT_BE_CMD"] = "CLNT_BROW_ALL";
                        break;

                    // PROP_B_CMD does the same job for propertyBrowser, and PROP_E_CMD below does
                    // it for propertyEditor.
                    case "PROP_BROW_SEARCH":
                        defaultPageRedirect = "~/modules/properties/propertyBrowser.aspx";
                        Session["PROP_B_CMD"] = "PROP_BROW_SEARCH";
                        break;

                    case "PROP_BROW_ALL":
                        defaultPageRedirect = "~/modules/properties/propertyBrowser.aspx";
                        Session["PROP_B_CMD"] = "PROP_BROW_ALL";
                        break;

                    case "PROP_EDIT":
                        defaultPageRedirect = "~/modules/properties/propertyEditor.aspx";
                        Session["PROP_E_CMD"] = "PROP_EDIT";
                        break;

                    // An unrecognised target empties the whole session, which logs the user out,
                    // before going to default.aspx.
                    default:
                        Session.Clear();
                        defaultPageRedirect = "~/default.aspx";
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            // Reports errors from any case, including an exception rethrown by userAuthentication;
            // defaultPageRedirect keeps whatever value it held when the exception was raised.
            WebHelper.CreateAndDisplayError(Context, "Router", "ROUTER_EXCEPTION", ex.Message, string.Empty, "~/modules/system/homePage.aspx", "Home page", true);
        }

        // Kept outside the try because Response.Redirect with endResponse true ends the request by
        // throwing; inside the try, the catch would report that exception as a router error.
        Response.Redirect(defaultPageRedirect, true);
    }
    
    /// <summary>
    /// Returns "OK" when the user exists and holds WEB_LOGIN, and a short status string otherwise;
    /// only the success path writes user data to Session.
    /// </summary>
    private string userAuthentication()
    {
        UserManagerConsole _userManagerConsole = null;
        SystemUser _returnUser = null;

        // The credentials come from Session rather than from the form; Convert.ToString turns a
        // missing key into an empty string.
        string _userNameToValidate = Convert.ToString(Session["USER_NAME"]);
        string _passwordToValidate = Convert.ToString(Session["PASSWORD"]);
        string _connSourceFromConfig = string.Empty;

        string _status = "OK";

        try
        {
            _userManagerConsole = new UserManagerConsole();

            // get connection string
            _connSourceFromConfig = ConfigurationManager.AppSettings["SecurityDB"];
            // The configured string carries _USERID_ and _PASSWORD_ tokens that are replaced with
            // fixed credentials; the read and write strings below go through the same
            // substitution.
            _connSourceFromConfig = _connSourceFromConfig.Replace("_USERID_", "servicemanuser");
            _connSourceFromConfig = _connSourceFromConfig.Replace("_PASSWORD_", "DB_PASSWORD_PLACEHOLDER");
            _userManagerConsole.Initialize(_connSourceFromConfig);

            // A null result means the name and password pair did not match.
            _returnUser = _userManagerConsole.GetSystemUserByName(_userNameToValidate, _passwordToValidate);

            if (_returnUser != null)
            {
                // A matching user without WEB_LOGIN gets "no_access_previladges", and no session
                // values are written.
                if (_returnUser.CheckAccessPriviladges("WEB_LOGIN"))
                {
                    // NEVER SAVE THE PASSORD AS PLAIN TEXT IN THE SESSION
                    Session["PASSWORD"] = string.Empty;
                    Session["USER_ID"] = _returnUser.UserIdentity;
                    Session["USER_DESCRIPTION"] = _returnUser.Description;
                    Session["USER_ACCESS_RIGHTS"] = _returnUser.AccessPriviladges;

                    WebHelper.ClearErrorSessionVariableValues(Context);

                    // Connection for reads
                    connectionStringRead = ConfigurationManager.AppSettings["connectionRead"];
                    connectionStringRead = connectionStringRead.Replace("_USERID_", "servicemanuser");
                    connectionStringRead = connectionStringRead.Replace("_PASSWORD_", "DB_PASSWORD_PLACEHOLDER");
                    // Pages read this key as their connection string; homePage's statistics
                    // queries use it.
                    Session["CONNECTION_READ"] = connectionStringRead;

                    // Connection for writes
                    connectionStringWrite = ConfigurationManager.AppSettings["connectionWrite"];
                    connectionStringWrite = connectionStringWrite.Replace("_USERID_", "servicemanuser");
                    connectionStringWrite = connectionStringWrite.Replace("_PASSWORD_", "DB_PASSWORD_PLACEHOLDER");
                    Session["CONNECTION_WRITE"] = connectionStringWrite;
                }
                else
                {
                    _status = "no_access_previladges";
                }
            }
            else
            {
                _status = "invalid_user_name_or_password";
            }
        }
        catch (Exception ex)
        {
            // Rethrows to Page_Load's catch, so a database failure is reported as a router
            // exception rather than returned as a login status.
            throw ex;
        }

        return _status;
    }

    private void loadValidCustomerCodes()
    {
        // Both values are pre-quoted, comma-separated lists shaped to sit directly inside a SQL IN
        // (...) clause; homePage counts registered codes and excludes blocked ones.
        Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"] = "'92', '2','02','38','60','59','67','102', '107'";
        Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] = "'113', '123', '117', '109', '111', '115', '141', '124', '112', '128'";
    }

    private void logmeoff()
    {
        // Removes every key but keeps the session itself, so the next request starts with no user
        // data.
        Session.Clear();
    }


}
