/*
 * Starts the web application as a separate process and drives it over HTTP as a browser would.
 * WebServer is an xUnit class fixture, made once for all tests of WebApplicationTests. It seeds a
 * TestDatabase, copies it to data/ServiceManager.db in a new folder, runs scripts/start-web.sh
 * there on port 18080, and waits until the root page answers. Each test gets its own HttpClient
 * and cookie container. Checks read the final URL after redirects and the page text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using WebPrilerenLib.UtilityHelpers;
using Xunit;

// The web application started by its own start command, in a folder holding its database.
public sealed class WebServer : IDisposable
{
    public const string BaseUrl = "http://127.0.0.1:18080/";
    public readonly TestDatabase Database = new TestDatabase();
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly Process _server;

    /// <summary>
    /// bob and eve have the same key, but only bob's rights include WEB_LOGIN, which the
    /// invalid-login test relies on.
    /// </summary>
    public WebServer()
    {
        // Keys as the User Manager stores them: Encode("pw1", "CHANGEME").
        DBUtility.ExecuteSQLNonQuery(Database.ConnectionString,
            "INSERT INTO UserManager VALUES ('bob', '6164F741AC8B062A', 'Clerk', 'id-1', 'ADMIN,WEB_LOGIN', 1, 'v');" +
            "INSERT INTO UserManager VALUES ('eve', '6164F741AC8B062A', 'Guest', 'id-2', 'ADMIN', 1, 'v');" +
            "INSERT INTO Customer VALUES (113), (123), (92), (5);" +
            "INSERT INTO SiteLocation VALUES (1, 113, 1), (2, 113, 0), (3, 123, 1), (4, 92, 1);" +
            "INSERT INTO Calls VALUES (1, 1, 2, 1), (2, 2, 1, 1), (3, 5, 2, 3), (4, 3, 2, 2), (5, 1, 1, 4);" +
            "INSERT INTO CP12Master VALUES (1, 6, 1), (2, 1, 1), (3, 2, 1), (4, 3, 1), (5, 4, 1), (6, 5, 1), (7, 6, 4);");
        // The rows are seeded before the copy, so the server's file holds them. Later changes to
        // the server's data have to go through DatabaseFile, not the fixture's own Database.
        Directory.CreateDirectory(Path.Combine(_folder, "data"));
        File.Copy(Database.FileName, Path.Combine(_folder, "data", "ServiceManager.db"));

        ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(TestDatabase.RepositoryRoot, "scripts", "start-web.sh"));
        start.WorkingDirectory = _folder;
        // UseShellExecute must be false for EnvironmentVariables to apply; SMWEB_PORT matches the
        // port in BaseUrl.
        start.UseShellExecute = false;
        start.EnvironmentVariables["SMWEB_PORT"] = "18080";
        _server = Process.Start(start);
        // Polls the root page up to 240 times, 500 ms apart, which is about two minutes. A failed
        // request comes out of Wait as an AggregateException. If the server never answers, the
        // loop simply ends and the tests fail on their own requests.
        for (int i = 0; i < 240; i++)
        {
            try { using (HttpClient client = new HttpClient()) { client.GetStringAsync(BaseUrl).Wait(); return; } }
            catch (AggregateException) { Thread.Sleep(500); }
        }
    }

    public string DatabaseFile { get { return Path.Combine(_folder, "data", "ServiceManager.db"); } }

    public void Dispose()
    {
        // Sends SIGTERM through the kill command, then waits up to 10 seconds for the server to
        // exit before its folder is deleted.
        Process.Start("kill", "-TERM " + _server.Id).WaitForExit();
        _server.WaitForExit(10000);
        Directory.Delete(_folder, true);
        Database.Dispose();
    }
}

public class WebApplicationTests : IClassFixture<WebServer>
{
    private readonly WebServer _server;
    private readonly CookieContainer _cookies = new CookieContainer();
    private readonly HttpClient _client;

    public WebApplicationTests(WebServer server)
    {
        _server = server;
        // A new cookie container for each test instance, so a login in one test never carries over
        // into another, even though the server is shared.
        _client = new HttpClient(new HttpClientHandler { CookieContainer = _cookies });
    }

    [Fact]
    public void LoginReachesTheHomePageWithTheCountsOfTheDatabase()
    {
        HttpResponseMessage home = Login("bob", "pw1");

        // RequestUri of the returned response is the URL reached after the redirects that
        // HttpClient followed.
        Assert.EndsWith("/modules/system/homePage.aspx", home.RequestMessage.RequestUri.AbsolutePath);
        string page = Body(home);
        foreach (string text in new[] { "Add new Client", "<title>\r\n\tHome", "There are 2 clients", "Total number of properties 3",
            "Properties which are occupied 2", "open calls are 3", "pending engineer allocation are 1", "Total CP12 calls are 3",
            "open CP12 calls are 2", "critical stage are 1", "Hybrenate are 1", "stage 1 are 1", "stage 2 are 1", "stage 3 are 1", "stage 4 are 1" })
        {
            Assert.Contains(text, page);
        }
    }

    [Fact]
    public void WrongPasswordOrNoWebLoginRightComesBackWithTheInvalidLoginLabel()
    {
        // Both fail: bob with a wrong password, and eve, whose key matches but whose rights lack
        // WEB_LOGIN. Each ends on default.aspx with the invalid-login label.
        foreach (HttpResponseMessage response in new[] { Login("bob", "wrong"), Login("eve", "pw1") })
        {
            Assert.Equal("/default.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("id=\"_lblInvalidLogin\"", Body(response));
        }
        // LOGOUT then shows the login page without the label, so the label appears only after a
        // failed attempt.
        Assert.DoesNotContain("_lblInvalidLogin", Get("modules/system/moduleRouter.aspx?NAVIGATE_TARGET=LOGOUT"));
    }

    [Fact]
    public void HomePageWithoutASessionGoesToTheLoginPage()
    {
        // With no login in this test's cookies, the home page leads to the login form, recognised
        // by its _btnLogin.
        Assert.Contains("_btnLogin", Get("modules/system/homePage.aspx"));
    }

    [Fact]
    public void RouterCommandsEndTheSessionOrRedirect()
    {
        Login("bob", "pw1");
        Assert.Contains("There are 2 clients", Get("modules/system/moduleRouter.aspx?NAVIGATE_TARGET=GO_HOME"));
        // Send is used rather than Get, so the final URL can be checked: CLNT_ADD ends on the
        // client editor.
        Assert.EndsWith("/modules/clients/clientBrowserEditor.aspx", Send("modules/system/moduleRouter.aspx?NAVIGATE_TARGET=CLNT_ADD").RequestMessage.RequestUri.AbsolutePath);

        // After LOGOUT the home page also shows the login form, so the session was ended, not only
        // redirected.
        Assert.Contains("_btnLogin", Get("modules/system/moduleRouter.aspx?NAVIGATE_TARGET=LOGOUT"));
        Assert.Contains("_btnLogin", Get("modules/system/homePage.aspx"));

        Login("bob", "pw1");
        // An unknown command also ends the session, as the following home page request shows.
        Assert.Contains("_btnLogin", Get("modules/system/moduleRouter.aspx?NAVIGATE_TARGET=NO_SUCH_COMMAND"));
        Assert.Contains("_btnLogin", Get("modules/system/homePage.aspx"));
    }

    [Fact]
    public void UnreadableStatisticsLeadToTheErrorPage()
    {
        string connection = "Data Source=" + _server.DatabaseFile;
        // Renames the table in the server's own copy so that the home page's queries fail. The
        // finally block renames it back, because the other tests share this server.
        DBUtility.ExecuteSQLNonQuery(connection, "ALTER TABLE Customer RENAME TO Hidden");
        try
        {
            HttpResponseMessage error = Login("bob", "pw1");

            Assert.EndsWith("/modules/system/exception.aspx", error.RequestMessage.RequestUri.AbsolutePath);
            string page = Body(error);
            Assert.Contains("ROUTER_EXCEPTION</span>", page);
            Assert.Contains("no such table: Customer", page);
            Assert.Contains("href=\"homePage.aspx\">Home page</a>", page);
        }
        finally
        {
            DBUtility.ExecuteSQLNonQuery(connection, "ALTER TABLE Hidden RENAME TO Customer");
        }
    }

    [Fact]
    public void SavedDockLayoutPutsTheDocksInItsOrder()
    {
        // The dock names in the order the test expects them on the page.
        string[] order = { "radDockHomePageCommonTasks", "radDockHomePageCP12Calls", "radDockHomePageCalls", "radDockHomePageProperties", "radDockHomePageClient" };
        RadDockLayout layout = new RadDockLayout();
        RadDockZone zone = new RadDockZone { ID = "radDockZoneMain" };
        layout.Controls.Add(zone);
        foreach (string name in order) zone.Controls.Add(new RadDock { UniqueName = name });
        Page page = new Page();
        // The app domain's virtual path and a hand-made HttpContext let the request and response
        // objects work outside a hosted application. Page.SetContext is not public, so reflection
        // binds the page to that context, and SaveDockingSateOfRadDock can reach page.Response.
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        HttpContext.Current = new HttpContext(new HttpRequest("", WebServer.BaseUrl, ""), new HttpResponse(new StringWriter()));
        typeof(Page).GetMethod("SetContext", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { HttpContext.Current });

        LayoutManager.SaveDockingSateOfRadDock(layout, page, "homePageprilerenaApplicationDockDtate");
        HttpCookie saved = HttpContext.Current.Response.Cookies["homePageprilerenaApplicationDockDtate"];
        // Cleared at once so the hand-made context stays out of later code on this thread.
        HttpContext.Current = null;
        Login("bob", "pw1");
        // The saved cookie goes with the next request at path /. The home page is then expected to
        // place the docks at the saved indices, so their h3 titles come out in that order.
        _cookies.Add(new Uri(WebServer.BaseUrl), new Cookie(saved.Name, saved.Value, "/"));

        MatchCollection titles = Regex.Matches(Get("modules/system/homePage.aspx"), @"<h3>\s*([^<]*?)\s*</h3>");
        Assert.Equal(new[] { "Comman Tasks", "CP12 Certification", "Calls", "Properties", "Clients" },
            new[] { titles[0].Groups[1].Value, titles[1].Groups[1].Value, titles[2].Groups[1].Value, titles[3].Groups[1].Value, titles[4].Groups[1].Value });
    }

    // Fills the login page's form as a browser does, and follows the redirects.
    private HttpResponseMessage Login(string userName, string password)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Copies every hidden ASP.NET field, those named with a leading __, such as the view
        // state, from the login page so the post is accepted as a postback of that page.
        foreach (Match hidden in Regex.Matches(Get(""), "name=\"(__\\w+)\" id=\"__\\w+\" value=\"([^\"]*)\""))
        {
            form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        }
        form["_txtUserName"] = userName;
        form["_txtPassword"] = password;
        // Including the button's name and value in the form makes the server run its click
        // handler.
        form["_btnLogin"] = "Login";
        // Blocks on Result. The handler follows redirects, so the response returned is the last
        // page reached.
        return _client.PostAsync(WebServer.BaseUrl + "default.aspx", new FormUrlEncodedContent(form)).Result;
    }

    private HttpResponseMessage Send(string path)
    {
        return _client.GetAsync(WebServer.BaseUrl + path).Result;
    }

    private string Get(string path)
    {
        return Body(Send(path));
    }

    private static string Body(HttpResponseMessage response)
    {
        return response.Content.ReadAsStringAsync().Result;
    }
}
