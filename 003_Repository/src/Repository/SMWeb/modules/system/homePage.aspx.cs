/*
 * Shows the home dashboard. On every load it checks that the session holds a user name and
 * WEB_LOGIN rights, and sends INVALID_USERCTX through the router helper when either check fails.
 * On the first request it shows the save-layout button only in UI customization mode and fills
 * thirteen labels with counts from the read database. Each count query is limited to customers in
 * the session's registered-code list and not in its blocked-code list, both set by the router at
 * login. The dock layout is saved to and loaded from a cookie whose name is built from the module
 * signature.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebPrilerenLib.UtilityHelpers;

using com.@ref.lib.entities;
using com.@ref.lib;

using Telerik.Web.UI;


public partial class homePage : System.Web.UI.Page
{
    private const string ModuleSignature = "homePage";
    /// <summary>
    /// Yields "homePage" followed by the suffix; the save and load handlers both use this field, so
    /// a saved layout is read back under the same name.
    /// </summary>
    string layoutCookieName = string.Format("{0}{1}", ModuleSignature, "prilerenaApplicationDockDtate");

    protected void Page_Load(object sender, EventArgs e)
    {
        // The presence check comes before the rights check, and both also run on postbacks, so a
        // session cleared between requests is still caught.
        validateUserInSession();
        validateApplicationLoginRights();

        if (!IsPostBack)
        {
            // Convert.ToBoolean on a missing key gives false, which hides the button; the router
            // sets this flag to false at login.
            if (Convert.ToBoolean(Session["IS_UI_CUSTOMIZATION_MODE"]))
            {
                btnSaveLayout.Visible = true;
            }
            else
            {
                btnSaveLayout.Visible = false;
            }

            // The counts are queried only on the first request; postbacks do not run the queries
            // again.
            loadStatistics();
        }
    }

    #region Initalizing methods
    private void validateUserInSession()
    {
        string sessionUserName = string.Empty;
        string sessionUserAccessRight = string.Empty;

        sessionUserName = Convert.ToString(Session["USER_NAME"]);
        sessionUserAccessRight = Convert.ToString(Session["USER_ACCESS_RIGHTS"]);

        // A missing value in either key counts as no session; moduleRouter handles INVALID_USERCTX
        // the same way as LOGOUT.
        if (string.IsNullOrEmpty(sessionUserName) || string.IsNullOrEmpty(sessionUserAccessRight))
        {
            // No valid session exists
            Session["LAST_ERROR_CODE"] = "INV_SESSION";
            Session["LAST_ERROR_INFO"] = "Invalid session";
            Session["LAST_ERROR_INFO_PROCESSED"] = false;

            WebHelper.SendCommandToRouterAndDisconnect(Context, "INVALID_USERCTX");
        }
    }

    private void validateApplicationLoginRights()
    {
        string sessionUserAccessRight = string.Empty;

        sessionUserAccessRight = Convert.ToString(Session["USER_ACCESS_RIGHTS"]);

        // A plain substring test on the string form of the rights: "WEB_LOGIN,REPORTS" passes,
        // while a missing value becomes "" and IndexOf returns -1, which fails.
        if (sessionUserAccessRight.IndexOf("WEB_LOGIN") < 0)
        {
            // No valid rights to login

            Session["LAST_ERROR_CODE"] = "INV_PREVILADGES";
            Session["LAST_ERROR_INFO"] = "Invalid priviladges";
            Session["LAST_ERROR_INFO_PROCESSED"] = false;

            WebHelper.SendCommandToRouterAndDisconnect(Context, "INVALID_USERCTX");
        }
    }

    private void loadStatistics()
    {
        // All thirteen queries share this one command and connection; only CommandText changes
        // between them.
        IDbCommand _dbCommand = DALDBEngineClassFactory.getIDbCommand();
        IDbConnection _dbConnection = DALDBEngineClassFactory.getIDbConnection();
        string _sqlStatement = string.Empty;

        try
        {
            // Uses the read connection string that the router stored at login.
            _dbConnection.ConnectionString = Convert.ToString(Session["CONNECTION_READ"]);
            _dbCommand.Connection = _dbConnection;

            // The registered and blocked lists are concatenated straight into the SQL text, so the
            // quoted, comma-separated form set by the router is what makes these IN clauses valid.
            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM Customer C WHERE C.ObjectID IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND C.ObjectID NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")";
            _dbCommand.CommandText = _sqlStatement;
            // The format "#,###" turns 1234 into "1,234", but a count of 0 prints as an empty
            // string, so the label reads "There are  clients registered with the system".
            clientGeneralInfo.Text = string.Format("There are {0:#,###} clients registered with the system", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            // Properties are counted as SiteLocation rows whose Customer passes the same
            // registered and blocked filter.
            _sqlStatement = "SELECT COUNT(SL.ObjectID) FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + "))";
            _dbCommand.CommandText = _sqlStatement;
            totalProperties.Text = string.Format("Total number of properties {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(SL.ObjectID) FROM SiteLocation SL WHERE SL.SiteStatus = 1 AND (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + "))";
            _dbCommand.CommandText = _sqlStatement;
            occupiedProperties.Text = string.Format("Properties which are occupied {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            // Call counts reach customers through a subquery of qualifying SiteLocation IDs; the
            // status and type numbers are compared exactly as stored.
            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM Calls C WHERE C.CallStatus IN (1,2,5) AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            openCalls.Text = string.Format("Total number of open calls are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM Calls C WHERE C.CallStatus = 1 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            pendingAllocationCalls.Text = string.Format("Total number of calls pending engineer allocation are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM Calls C WHERE C.CallType = 2 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            totalCP12Count.Text = string.Format("Total CP12 calls are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM Calls C WHERE C.CallType = 2 AND C.CallStatus IN (1,2,5) AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            openCP12Count.Text = string.Format("Number of open CP12 calls are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            // The remaining CP12 counts differ only in the CP12Status value they compare.
            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 6 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12CriticalCount.Text = string.Format("Number of CP12 tasks in critical stage are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 1 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12HybanateCount.Text = string.Format("Number of CP12 tasks in Hybrenate are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 2 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12Stage1Count.Text = string.Format("Number of CP12 tasks in stage 1 are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 3 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12Stage2Count.Text = string.Format("Number of CP12 tasks in stage 2 are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 4 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12Stage3Count.Text = string.Format("Number of CP12 tasks in stage 3 are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));

            _sqlStatement = "SELECT COUNT(C.ObjectID) FROM CP12Master C WHERE C.CP12Status = 5 AND C.SiteLocation IN (SELECT ObjectID FROM SiteLocation SL WHERE (SL.Customer IN (" + Session["CLIENT_SESSON_KEY_REGISTERED_IDS_KEY_NAME"] + ") AND SL.Customer NOT IN (" + Convert.ToString(Session["CLIENT_SESSON_KEY_BLOCKED_IDS_KEY_NAME"]) + ")))";
            _dbCommand.CommandText = _sqlStatement;
            cP12Stage4Count.Text = string.Format("Number of CP12 tasks in stage 4 are {0:#,###}", safeConvertObjectToInt(DBUtility.ExecuteScalarToObject(_dbConnection, _dbCommand)));
        }
        catch (Exception ex)
        {
            // A failing query skips all the queries after it; labels already filled keep their new
            // text, and the rest keep their markup text.
            WebHelper.CreateAndDisplayError(Context, "Router", "ROUTER_EXCEPTION", ex.Message, string.Empty, "~/modules/system/homePage.aspx", "Home page", true);
        }
        finally
        {
            // Close connection
            if (_dbConnection.State == ConnectionState.Open)
            {
                _dbConnection.Close();
            }
        }
    }

    /// <summary>
    /// Returns 0 for DBNull, for null (Convert.ToInt32(null) is 0) and for any value that fails to
    /// convert; for example, a count above int.MaxValue throws OverflowException, which is
    /// swallowed here.
    /// </summary>
    private int safeConvertObjectToInt(Object inputValue)
    {
        int _intReturn = 0;
        try
        {
            if (inputValue != DBNull.Value)
            {
                _intReturn = Convert.ToInt32(inputValue);
            }
        }
        catch (Exception) { }

        return _intReturn;
    }

    #endregion

    #region
    protected void btnSaveLayout_Click(object sender, EventArgs e)
    {
        // Stores the current dock state under layoutCookieName; this handler is reached only
        // through the button shown in customization mode.
        LayoutManager.SaveDockingSateOfRadDock(radDockLayoutMain, Page, layoutCookieName);
    }

    protected void radDockLayoutMain_LoadDockLayout(object sender, DockLayoutEventArgs e)
    {
        // Restores the dock state from the same cookie name when the dock layout raises its load
        // event.
        LayoutManager.LoadDockingSateOfRadDock(e, Page, layoutCookieName);
    }
    
    #endregion

}
