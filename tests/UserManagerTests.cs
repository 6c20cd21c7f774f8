/*
 * Runs the User Manager window as Program.CreateBrowser builds it, over a temporary database with
 * two users and a config file that names it. The tests press the window's toolbar buttons. Each
 * click opens modal dialogs, so Click starts a timer whose ticks hand each newly shown form the
 * next queued action. Fill types into the user editor and presses OK; Answer records a message
 * box's text and closes it. Results are checked in the UserManager table, the grid and the
 * recorded messages, and private controls are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The User Manager as Program joins it, driven through its toolbar under a display.
public class UserManagerTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();
    private readonly string _configFile = Path.GetTempFileName();
    private readonly userBrowser _browser;
    private readonly List<string> _messages = new List<string>();

    public UserManagerTests()
    {
        // As the later reads show, the columns run UserName, UserKey, UserDesc, UserIdentity,
        // AccessRights, Active and one more. The keys K1 and K2 are stored as they are, so only
        // the tests that set a password compare against Encode.
        DBUtility.ExecuteSQLNonQuery(_db.ConnectionString, "INSERT INTO UserManager VALUES ('alice', 'K1', 'Admin', 'id-1', 'WEB_LOGIN', 1, 'v1');" +
            "INSERT INTO UserManager VALUES ('carol', 'K2', 'Clerk', 'id-2', 'NONE', 0, 'v1')");
        File.WriteAllText(_configFile, "<configuration><appSettings><add key=\"DB_CONN_STR\" value=\"" + _db.ConnectionString + "\" /></appSettings></configuration>");
        _browser = Program.CreateBrowser(_configFile);
        // The window is shown before any test runs. Click tells it apart from the dialogs it opens
        // by comparing references.
        _browser.Show();
    }

    public void Dispose()
    {
        _browser.Close();
        File.Delete(_configFile);
        _db.Dispose();
    }

    [Fact]
    public void ListsTheUsersOfTheTable()
    {
        DataGridView grid = Field<DataGridView>("_dgvMain");

        // Grid columns are read by index: 1 is the user name, 2 the identity, and 5 the Active
        // flag, which is false for carol.
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal("alice", grid[1, 0].Value);
        Assert.Equal("id-2", grid[2, 1].Value);
        Assert.Equal(false, grid[5, 1].Value);
    }

    [Fact]
    public void AddStoresTheEncodedKeyAndRefusesAMismatchedConfirmation()
    {
        // With a mismatched confirmation there are two answers, used in order: one for the editor
        // and one for the message box. The error text is recorded and no row is added.
        Click("_tbarAddUserButton", Fill("dave", "Engineer", "WEB_LOGIN", true, "secret", "other"), Answer(DialogResult.OK));
        Assert.Equal(new[] { "Error: The 'Password' does not match with the 'Confirm Password'" }, _messages);
        Assert.Equal(2, Users().Rows.Count);

        // When the confirmation matches, the stored key is Encode of the password with CHANGEME
        // and the grid grows to 3 rows. The success text is the second recorded message, after the
        // error from the first round.
        Click("_tbarAddUserButton", Fill("dave", "Engineer", "WEB_LOGIN", true, "secret", "secret"), Answer(DialogResult.OK));
        DataRow dave = Users().Select("UserName = 'dave'")[0];
        Assert.Equal(_browser.Encode("secret", "CHANGEME"), dave["UserKey"]);
        Assert.Equal("Engineer", dave["UserDesc"]);
        Assert.Equal(true, dave["Active"]);
        Assert.Equal("Information: User account successfully created", _messages[1]);
        Assert.Equal(3, Field<DataGridView>("_dgvMain").Rows.Count);
    }

    [Fact]
    public void EditChangesTheSelectedRow()
    {
        // Grid row 1 is carol. The password arguments are null because edit mode hides those
        // boxes, and SetText would fail on a hidden box.
        Select(1);
        Click("_tbarEditUserButton", Fill("caroline", "Manager", "WEB_LOGIN", true, null, null), Answer(DialogResult.OK));

        DataRow carol = Users().Select("UserIdentity = 'id-2'")[0];
        // The name, description, rights and Active change, while UserKey keeps the seeded K2.
        Assert.Equal(new object[] { "caroline", "K2", "Manager", "WEB_LOGIN", true },
            new[] { carol["UserName"], carol["UserKey"], carol["UserDesc"], carol["AccessRights"], carol["Active"] });
        Assert.Equal("caroline", Field<DataGridView>("_dgvMain")[1, 1].Value);
    }

    [Fact]
    public void ChangePasswordChangesOnlyTheKey()
    {
        // Grid row 0 is alice. All fields except the two passwords are null and left alone, since
        // this mode hides them or makes the name read-only.
        Select(0);
        Click("_tbarEditPasswordButton", Fill(null, null, null, null, "new", "new"), Answer(DialogResult.OK));

        DataRow alice = Users().Select("UserIdentity = 'id-1'")[0];
        // Only UserKey changes, to Encode("new", "CHANGEME"); every other column keeps alice's
        // seeded value.
        Assert.Equal(new object[] { "alice", _browser.Encode("new", "CHANGEME"), "Admin", "WEB_LOGIN", true },
            new[] { alice["UserName"], alice["UserKey"], alice["UserDesc"], alice["AccessRights"], alice["Active"] });
        Assert.Equal("Information: User password successfully updated", _messages[0]);
    }

    [Fact]
    public void DeleteRemovesTheRowAfterConfirmationAndCancelKeepsIt()
    {
        Select(0);
        // Cancel on the one confirmation box leaves both rows in place.
        Click("_tbarDeleteUserButton", Answer(DialogResult.Cancel));
        Assert.Equal(2, Users().Rows.Count);

        // There are two answers: OK to the confirmation, then OK to the result box. Its text is
        // _messages[2], after the cancelled round's confirmation and this round's confirmation.
        Click("_tbarDeleteUserButton", Answer(DialogResult.OK), Answer(DialogResult.OK));
        Assert.Empty(Users().Select("UserIdentity = 'id-1'"));
        Assert.Equal("Information: User deleted", _messages[2]);
        Assert.Single(Field<DataGridView>("_dgvMain").Rows);
    }

    private DataTable Users()
    {
        return DBUtility.ExecuteSQL2DataTable(_db.ConnectionString, "SELECT * FROM UserManager");
    }

    private T Field<T>(string name)
    {
        // Reads a private instance field of userBrowser by name. With a wrong name GetField
        // returns null, and the GetValue call then throws.
        return (T)typeof(userBrowser).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_browser);
    }

    private void Select(int row)
    {
        DataGridView grid = Field<DataGridView>("_dgvMain");
        // Setting CurrentCell in column 1 moves the grid's current row; this is how the tests
        // choose the row for the next toolbar action.
        grid.CurrentCell = grid[1, row];
    }

    // Clicks a toolbar button; each dialog that opens meanwhile gets the next answer.
    private void Click(string button, params Action<Form>[] answers)
    {
        // PerformClick blocks while the modal dialogs run, but their message loop still raises
        // this Windows Forms timer's Tick every 50 ms.
        Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
        HashSet<Form> answered = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                // Each tick answers at most one form, then returns. The form must be visible, must
                // not be the browser, and must not have been answered before. The answered set
                // keeps a form that has not closed yet from getting a second answer.
                if (form != _browser && form.Visible && !answered.Contains(form) && pending.Count > 0)
                {
                    answered.Add(form);
                    pending.Dequeue()(form);
                    return;
                }
            }
        };
        timer.Start();
        Field<ToolStripButton>(button).PerformClick();
        timer.Stop();
        // Every queued answer must have been used once the click returns.
        Assert.Empty(pending);
    }

    // Fills the user editor as a user would (null leaves a field as it is), then presses OK.
    private static Action<Form> Fill(string name, string description, string rights, bool? active, string password, string confirm)
    {
        return form =>
        {
            // Asserting the type makes the test fail if a message box opens where the editor was
            // expected.
            Assert.IsType<userEditorUI>(form);
            SetText(form, "_txtUserName", name);
            SetText(form, "_txtDescription", description);
            SetText(form, "_txtAccessRights", rights);
            SetText(form, "_txtPassword", password);
            SetText(form, "_txtConfirmPassword", confirm);
            // The check box is set without the visibility check that SetText makes for text boxes.
            if (active.HasValue) ((CheckBox)form.Controls["_chkActive"]).Checked = active.Value;
            ((Button)form.Controls["_btnOK"]).PerformClick();
        };
    }

    private static void SetText(Form form, string control, string text)
    {
        if (text != null)
        {
            // A value given for a hidden box fails the test, so passing null is how a caller
            // states that a field is absent in that mode.
            Assert.True(form.Controls[control].Visible, control);
            form.Controls[control].Text = text;
        }
    }

    // Records a message box's caption and text, and closes it with the given button.
    private Action<Form> Answer(DialogResult result)
    {
        return form =>
        {
            // Reads the form's own private msgbox_text field; a form without that field makes
            // GetValue throw. Setting DialogResult closes the modal form with that button's
            // result.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            _messages.Add(form.Text + ": " + text.GetValue(form));
            form.DialogResult = result;
        };
    }
}
