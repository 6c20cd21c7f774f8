/*
 * Shows the UserManager table in a read-only grid and lets the user add, edit, change the password
 * of, or delete one account from the toolbar. Each toolbar handler reads DB_CONN_STR from the
 * property bag and fills in its user and password tokens. It then runs one parameterized statement
 * on its own connection and calls RefreshData to re-query and rebuild the grid. The edit, password
 * and delete handlers read the selected row by column position, so they rely on the column order
 * that RefreshData builds. Passwords pass through Encode, which DES-encrypts them and stores the
 * result as a hex string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// The grid stays empty until a caller has filled PropertyBag and called RefreshData.
/// </summary>
internal class userBrowser : System.Windows.Forms.Form
{

	#region "PropertiesDeclaration"

	/// <summary>
	/// Holds the settings the form reads; every database action looks up DB_CONN_STR here, so it
	/// must be set before RefreshData or any toolbar button is used.
	/// </summary>
	private GenericPropertyBag _propBag = new GenericPropertyBag();
	/// <summary>
	/// Replaced on each refresh by the first table the query returns; the grid is bound to it.
	/// </summary>
	private DataTable _dtblMain = new DataTable();

	/// <summary>
	/// Replacing the bag affects the next database action only, because each handler reads the bag
	/// when it runs.
	/// </summary>
	public GenericPropertyBag PropertyBag
	{
		get { return _propBag; }
		set { _propBag = value; }
	}

	#endregion
	#region " Windows Form Designer generated code "
	/// <summary>
	/// Builds the controls only; no columns or rows exist until RefreshData runs.
	/// </summary>
	public userBrowser()
	{
		InitializeComponent();
	}
	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		// The components container owns the image list, so it is released here only on explicit
		// disposal, not from the finalizer path.
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The image list is created with this container so that Dispose releases it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.StatusStrip statusStrip1;
	private System.Windows.Forms.ToolStripStatusLabel _sbarMessage;
	private System.Windows.Forms.ToolStrip _tbarMain;
	private System.Windows.Forms.ToolStripButton _tbarAddUserButton;
	private System.Windows.Forms.ToolStripButton _tbarEditUserButton;
	private System.Windows.Forms.ToolStripButton _tbarEditPasswordButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton _tbarDeleteUserButton;
	private System.Windows.Forms.DataGridView _dgvMain;
	private System.Windows.Forms.ImageList _imgLstMain;

	/// <summary>
	/// Wires the four toolbar Click handlers and makes the grid single-select, full-row and
	/// non-editable, which is why the handlers can check for exactly one selected row.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userBrowser));
		this.statusStrip1 = new System.Windows.Forms.StatusStrip();
		this._sbarMessage = new System.Windows.Forms.ToolStripStatusLabel();
		this._tbarMain = new System.Windows.Forms.ToolStrip();
		this._tbarAddUserButton = new System.Windows.Forms.ToolStripButton();
		this._tbarEditUserButton = new System.Windows.Forms.ToolStripButton();
		this._tbarEditPasswordButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this._tbarDeleteUserButton = new System.Windows.Forms.ToolStripButton();
		this._dgvMain = new System.Windows.Forms.DataGridView();
		this._imgLstMain = new System.Windows.Forms.ImageList(this.components);
		this.statusStrip1.SuspendLayout();
		this._tbarMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this._dgvMain)).BeginInit();
		this.SuspendLayout();
		//
		// statusStrip1
		//
		this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._sbarMessage});
		this.statusStrip1.Location = new System.Drawing.Point(0, 426);
		this.statusStrip1.Name = "statusStrip1";
		this.statusStrip1.Size = new System.Drawing.Size(668, 22);
		this.statusStrip1.TabIndex = 0;
		this.statusStrip1.Text = "statusStrip1";
		//
		// _sbarMessage
		//
		this._sbarMessage.Name = "_sbarMessage";
		this._sbarMessage.Size = new System.Drawing.Size(38, 17);
		this._sbarMessage.Text = "Ready";
		//
		// _tbarMain
		//
		this._tbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._tbarAddUserButton,
			this._tbarEditUserButton,
			this._tbarEditPasswordButton,
			this.toolStripSeparator1,
			this._tbarDeleteUserButton});
		this._tbarMain.Location = new System.Drawing.Point(0, 0);
		this._tbarMain.Name = "_tbarMain";
		this._tbarMain.Size = new System.Drawing.Size(668, 39);
		this._tbarMain.TabIndex = 1;
		this._tbarMain.Text = "toolStrip1";
		//
		// _tbarAddUserButton
		//
		this._tbarAddUserButton.Image = ((System.Drawing.Image)(resources.GetObject("_tbarAddUserButton.Image")));
		this._tbarAddUserButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbarAddUserButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this._tbarAddUserButton.Name = "_tbarAddUserButton";
		this._tbarAddUserButton.Size = new System.Drawing.Size(87, 36);
		this._tbarAddUserButton.Text = "Add User";
		this._tbarAddUserButton.Click += new System.EventHandler(this._tbarAddUserButton_Click);
		//
		// _tbarEditUserButton
		//
		this._tbarEditUserButton.Image = ((System.Drawing.Image)(resources.GetObject("_tbarEditUserButton.Image")));
		this._tbarEditUserButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbarEditUserButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this._tbarEditUserButton.Name = "_tbarEditUserButton";
		this._tbarEditUserButton.Size = new System.Drawing.Size(86, 36);
		this._tbarEditUserButton.Text = "Edit User";
		this._tbarEditUserButton.Click += new System.EventHandler(this._tbarEditUserButton_Click);
		//
		// _tbarEditPasswordButton
		//
		this._tbarEditPasswordButton.Image = ((System.Drawing.Image)(resources.GetObject("_tbarEditPasswordButton.Image")));
		this._tbarEditPasswordButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbarEditPasswordButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this._tbarEditPasswordButton.Name = "_tbarEditPasswordButton";
		this._tbarEditPasswordButton.Size = new System.Drawing.Size(110, 36);
		this._tbarEditPasswordButton.Text = "Edit Password";
		this._tbarEditPasswordButton.Click += new System.EventHandler(this._tbarEditPasswordButton_Click);
		//
		// toolStripSeparator1
		//
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
		//
		// _tbarDeleteUserButton
		//
		this._tbarDeleteUserButton.Image = ((System.Drawing.Image)(resources.GetObject("_tbarDeleteUserButton.Image")));
		this._tbarDeleteUserButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbarDeleteUserButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this._tbarDeleteUserButton.Name = "_tbarDeleteUserButton";
		this._tbarDeleteUserButton.Size = new System.Drawing.Size(99, 36);
		this._tbarDeleteUserButton.Text = "Delete User";
		this._tbarDeleteUserButton.Click += new System.EventHandler(this._tbarDeleteUserButton_Click);
		//
		// _dgvMain
		//
		this._dgvMain.AllowUserToAddRows = false;
		this._dgvMain.AllowUserToDeleteRows = false;
		this._dgvMain.AllowUserToResizeRows = false;
		this._dgvMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
		this._dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this._dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this._dgvMain.Location = new System.Drawing.Point(0, 39);
		this._dgvMain.MultiSelect = false;
		this._dgvMain.Name = "_dgvMain";
		this._dgvMain.RowHeadersVisible = false;
		this._dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this._dgvMain.Size = new System.Drawing.Size(668, 387);
		this._dgvMain.TabIndex = 2;
		//
		// _imgLstMain
		//
		this._imgLstMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imgLstMain.ImageStream")));
		this._imgLstMain.TransparentColor = System.Drawing.Color.Transparent;
		this._imgLstMain.Images.SetKeyName(0, "IconShock.Plastic XP Icon Pack v1.0.icl_I05a0_0000.ico");
		//
		// userBrowser
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(668, 448);
		this.Controls.Add(this._dgvMain);
		this.Controls.Add(this._tbarMain);
		this.Controls.Add(this.statusStrip1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "userBrowser";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "User Browser";
		this.statusStrip1.ResumeLayout(false);
		this.statusStrip1.PerformLayout();
		this._tbarMain.ResumeLayout(false);
		this._tbarMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this._dgvMain)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
	#region "Methods Implementation"
	/// <summary>
	/// Re-queries every UserManager row, rebinds the grid and rebuilds its six columns in a fixed
	/// order. Any exception is caught with no message, so a failure partway leaves the grid in
	/// whatever state it had reached.
	/// </summary>
	public void RefreshData()
	{
		IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
		IDbConnection dbConn = DALDBEngineClassFactory.getIDbConnection();

		string connStr = string.Empty;
		// Convert.ToString turns a missing (null) setting into an empty string rather than null.
		connStr = System.Convert.ToString(_propBag.getValue("DB_CONN_STR"));

		try {
			// Replace returns a new string, so only this local copy gets the credentials and the
			// bag value keeps its tokens for later calls.
			connStr = connStr.Replace("_USER_", "admin");
			connStr = connStr.Replace("_PASSWORD_", "YOUR_DB_PASSWORD");
			dbConn.ConnectionString = connStr;

			dbCmd.CommandText = "SELECT * FROM UserManager ";
			dbCmd.Connection = dbConn;
			// Takes the first table of the returned DataSet; the command is not given parameters.
			_dtblMain = DBUtility.ExecuteSQL2DataSet(dbConn, dbCmd).Tables[0];

			// Turning off auto-generation before binding keeps the grid to the columns added
			// below, whatever the SELECT returns.
			_dgvMain.AutoGenerateColumns = false;
			// Clearing first stops columns from piling up when RefreshData runs again after each
			// add, edit or delete.
			_dgvMain.Columns.Clear();
			_dgvMain.DataSource = _dtblMain;
			_dgvMain.Refresh();

			// Column 0 is an unbound picture showing the first image-list icon on every row; it
			// shifts all data columns by one.
			DataGridViewImageColumn colImage = new DataGridViewImageColumn();
			colImage.Image = _imgLstMain.Images[0];
			colImage.Width = 30;
			_dgvMain.Columns.Add(colImage);

			// Data columns come next in this order: 1 UserName, 2 UserIdentity, 3 UserDesc, 4
			// AccessRights, 5 Active. The edit, password and delete handlers read cells by these
			// indexes, so reordering here breaks them.
			DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
			colName.HeaderText = "User Name";
			colName.DataPropertyName = "UserName";
			colName.Width = 150;
			colName.ReadOnly = true;
			_dgvMain.Columns.Add(colName);

			colName = new DataGridViewTextBoxColumn();
			colName.HeaderText = "User ID (GUID)";
			colName.DataPropertyName = "UserIdentity";
			colName.Width = 250;
			colName.ReadOnly = true;
			colName.Visible = true;
			_dgvMain.Columns.Add(colName);

			colName = new DataGridViewTextBoxColumn();
			colName.HeaderText = "Description";
			colName.DataPropertyName = "UserDesc";
			colName.Width = 250;
			colName.ReadOnly = true;
			colName.Visible = true;
			_dgvMain.Columns.Add(colName);

			colName = new DataGridViewTextBoxColumn();
			colName.HeaderText = "Access Rights";
			colName.DataPropertyName = "AccessRights";
			colName.Width = 150;
			colName.ReadOnly = true;
			colName.Visible = true;
			_dgvMain.Columns.Add(colName);

			// Column 5 shows Active as a check box; the edit handlers read its value as text and
			// turn it back into a bool.
			DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
			colCheck.HeaderText = "Active";
			colCheck.DataPropertyName = "Active";
			colCheck.Width = 50;
			colCheck.ReadOnly = true;
			colCheck.Visible = true;
			_dgvMain.Columns.Add(colCheck);
		} catch (Exception ex) {
		}
	}

	#endregion
	#region "Events Handlers"

	/// <summary>
	/// Shows the add dialog, then inserts one row with a new GUID as UserIdentity and the encrypted
	/// password as UserKey.
	/// </summary>
	private void _tbarAddUserButton_Click(object sender, EventArgs e)
	{
		IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
		IDataParameter dbParam = DALDBEngineClassFactory.getIDbDataParameter();
		IDbConnection dbConn = DALDBEngineClassFactory.getIDbConnection();

		string sqlStr = string.Empty;
		string connStr = string.Empty;
		connStr = System.Convert.ToString(_propBag.getValue("DB_CONN_STR"));

		userEditorUI userEditor = new userEditorUI();

		try {
			if (userEditor.DisplayAddUser() == DialogResult.OK) {
				// Checked before any connection is made, so a mismatch returns with nothing
				// written; finally still runs but finds the connection closed.
				if ((userEditor.Password != userEditor.ConfirmPassword)) {
					MessageBox.Show("The 'Password' does not match with the 'Confirm Password'", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				connStr = connStr.Replace("_USER_", "admin");
				connStr = connStr.Replace("_PASSWORD_", "YOUR_DB_PASSWORD");
				dbConn.ConnectionString = connStr;

				sqlStr = "INSERT INTO UserManager (UserName, UserKey, UserDesc, UserIdentity, AccessRights, Active, ObjectVersion ) ";
				sqlStr += "VALUES (@UserName, @UserKey, @UserDesc, @UserIdentity, @AccessRights, @Active, @ObjectVersion)";
				dbCmd.CommandText = sqlStr;
				dbCmd.Connection = dbConn;

				//Create a record
				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@UserName";
				dbParam.Value = userEditor.UserName;
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@UserKey";
				// The key must match the one in the password handler, or stored keys would no
				// longer compare equal to new ones for the same password.
				dbParam.Value = Encode(userEditor.Password, "CHANGEME");
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@UserDesc";
				dbParam.Value = userEditor.Description;
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@UserIdentity";
				// The row's lasting identity, used by the UPDATE and DELETE statements below as
				// their WHERE key.
				dbParam.Value = Guid.NewGuid().ToString();
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@AccessRights";
				dbParam.Value = userEditor.AccessRights;
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@Active";
				dbParam.Value = userEditor.Active;
				dbCmd.Parameters.Add(dbParam);

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@ObjectVersion";
				// ObjectVersion gets a fresh GUID on every insert and update, so each write
				// changes it.
				dbParam.Value = Guid.NewGuid().ToString();
				dbCmd.Parameters.Add(dbParam);

                // The connection is open only around the single statement; if ExecuteNonQuery
                // throws, the finally block closes it.
                dbConn.Open();
				dbCmd.ExecuteNonQuery();
                dbConn.Close();

				MessageBox.Show("User account successfully created", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				RefreshData();
			}
		} catch (Exception ex) {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        } finally {
            // Needed because the Close after ExecuteNonQuery is skipped when that call throws.
            if (dbConn.State == ConnectionState.Open)
            {
                dbConn.Close();
            }
        }
	}

	/// <summary>
	/// Loads the selected row into the editor, and on OK updates name, description, rights and
	/// active flag for that UserIdentity; the password is left alone.
	/// </summary>
	private void _tbarEditUserButton_Click(object sender, EventArgs e)
	{
		IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
		IDataParameter dbParam = DALDBEngineClassFactory.getIDbDataParameter();
		IDbConnection dbConn = DALDBEngineClassFactory.getIDbConnection();

		string sqlStr = string.Empty;
		string connStr = string.Empty;
		connStr = System.Convert.ToString(_propBag.getValue("DB_CONN_STR"));

		userEditorUI userEditor = new userEditorUI();

		// With no selection (or an empty grid) nothing happens and no message is shown.
		if ((_dgvMain.SelectedRows.Count == 1)) {
			// Indexes 1 to 5 follow the column order built in RefreshData; index 0 is the icon
			// column.
			userEditor.UserName = _dgvMain[1, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.UserIdentity = _dgvMain[2, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.Description = _dgvMain[3, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.AccessRights = _dgvMain[4, _dgvMain.SelectedRows[0].Index].Value.ToString();
			// The cell value is turned into text and parsed again, so it must read as "True" or
			// "False".
			userEditor.Active = System.Convert.ToBoolean(_dgvMain[5, _dgvMain.SelectedRows[0].Index].Value.ToString());

			// The cell reads above sit outside the try block, so an error there is not turned into
			// a message box.
			if (userEditor.DisplayEditUser() == DialogResult.OK) {
				try {
					connStr = connStr.Replace("_USER_", "admin");
					connStr = connStr.Replace("_PASSWORD_", "YOUR_DB_PASSWORD");
					dbConn.ConnectionString = connStr;

					sqlStr = " UPDATE UserManager SET UserName = @UserName,  UserDesc = @UserDesc, AccessRights = @AccessRights, ";
					// UserIdentity comes from the grid and is not edited, so the WHERE clause
					// targets the row that was selected.
					sqlStr += "Active=@Active, ObjectVersion=@ObjectVersion WHERE UserIdentity = @UserIdentity ";
					dbCmd.CommandText = sqlStr;
					dbCmd.Connection = dbConn;

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@UserName";
					dbParam.Value = userEditor.UserName;
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@UserDesc";
					dbParam.Value = userEditor.Description;
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@AccessRights";
					dbParam.Value = userEditor.AccessRights;
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@Active";
					dbParam.Value = userEditor.Active;
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@ObjectVersion";
					dbParam.Value = Guid.NewGuid().ToString();
					dbCmd.Parameters.Add(dbParam);

					// Parameters are added in the order the placeholders appear in the SQL, which
					// matters for providers that bind by position rather than by name.
					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@UserIdentity";
					dbParam.Value = userEditor.UserIdentity;
					dbCmd.Parameters.Add(dbParam);

					dbConn.Open();
					dbCmd.ExecuteNonQuery();
					dbConn.Close();

					MessageBox.Show("User account successfully updated", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					RefreshData();
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} finally {
                    if (dbConn.State == ConnectionState.Open)
                    {
                        dbConn.Close();
                    }
				}

			}
		}
	}

	/// <summary>
	/// Same row loading as the edit handler, but on OK it rewrites only UserKey and ObjectVersion
	/// for the selected UserIdentity.
	/// </summary>
	private void _tbarEditPasswordButton_Click(object sender, EventArgs e)
	{
		IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
		IDataParameter dbParam = DALDBEngineClassFactory.getIDbDataParameter();
		IDbConnection dbConn = DALDBEngineClassFactory.getIDbConnection();

		string sqlStr = string.Empty;
		string connStr = string.Empty;
		connStr = System.Convert.ToString(_propBag.getValue("DB_CONN_STR"));

		userEditorUI userEditor = new userEditorUI();

		if ((_dgvMain.SelectedRows.Count == 1)) {
			userEditor.UserName = _dgvMain[1, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.UserIdentity = _dgvMain[2, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.Description = _dgvMain[3, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.AccessRights = _dgvMain[4, _dgvMain.SelectedRows[0].Index].Value.ToString();
			userEditor.Active = System.Convert.ToBoolean(_dgvMain[5, _dgvMain.SelectedRows[0].Index].Value.ToString());

			if (userEditor.DisplayCPUser() == DialogResult.OK) {
				try {
					// The return runs inside try, so finally still executes; the connection has
					// not been opened yet.
					if ((userEditor.Password != userEditor.ConfirmPassword)) {
						MessageBox.Show("The 'Password' does not match with the 'Confirm Password'", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					connStr = connStr.Replace("_USER_", "admin");
					connStr = connStr.Replace("_PASSWORD_", "YOUR_DB_PASSWORD");
					dbConn.ConnectionString = connStr;

					sqlStr = " UPDATE UserManager SET UserKey = @UserKey , ObjectVersion=@ObjectVersion WHERE UserIdentity = @UserIdentity ";
					dbCmd.CommandText = sqlStr;
					dbCmd.Connection = dbConn;

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@UserKey";
					// Uses the same key as the add handler so that equal passwords give equal
					// stored values.
					dbParam.Value = Encode(userEditor.Password, "CHANGEME");
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@ObjectVersion";
					dbParam.Value = Guid.NewGuid().ToString();
					dbCmd.Parameters.Add(dbParam);

					dbParam = DALDBEngineClassFactory.getIDbDataParameter();
					dbParam.ParameterName = "@UserIdentity";
					dbParam.Value = userEditor.UserIdentity;
					dbCmd.Parameters.Add(dbParam);

					dbConn.Open();
					dbCmd.ExecuteNonQuery();
					dbConn.Close();

					MessageBox.Show("User password successfully updated", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					RefreshData();
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} finally {
                    if (dbConn.State == ConnectionState.Open)
                    {
                        dbConn.Close();
                    }
				}

			}
		}
	}

	/// <summary>
	/// Asks for confirmation, then deletes the selected account by UserIdentity.
	/// </summary>
	private void _tbarDeleteUserButton_Click(object sender, EventArgs e)
	{
		IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
		IDataParameter dbParam = DALDBEngineClassFactory.getIDbDataParameter();
		IDbConnection dbConn = DALDBEngineClassFactory.getIDbConnection();

		string sqlStr = string.Empty;
		string connStr = string.Empty;
        string confirmMsg = string.Empty;
		connStr = System.Convert.ToString(_propBag.getValue("DB_CONN_STR"));

		// The editor is never shown here; it only carries the UserIdentity value into the
		// parameter.
		userEditorUI userEditor = new userEditorUI();

		if ((_dgvMain.SelectedRows.Count == 1)) {
			try {
                // Column 1 holds the user name shown in the prompt.
                confirmMsg = string.Format("Account {0}\r\nDeleting an user account will permantly remove all its details from the system. This is a non-reversible action. Please press OK if you want to DELETE the account or CANCEL to abort the process. ", _dgvMain[1, _dgvMain.SelectedRows[0].Index].Value.ToString());
                // Cancel (or Escape) returns before the connection string is touched.
                if (MessageBox.Show(confirmMsg, "Confirm DELETE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

				userEditor.UserIdentity = _dgvMain[2, _dgvMain.SelectedRows[0].Index].Value.ToString();

				connStr = connStr.Replace("_USER_", "admin");
				connStr = connStr.Replace("_PASSWORD_", "YOUR_DB_PASSWORD");
				dbConn.ConnectionString = connStr;

				// Removes every row with this UserIdentity; because each add creates a new GUID,
				// that is normally one row.
				sqlStr = " DELETE FROM UserManager WHERE UserIdentity = @UserIdentity ";
				dbCmd.CommandText = sqlStr;
				dbCmd.Connection = dbConn;

				dbParam = DALDBEngineClassFactory.getIDbDataParameter();
				dbParam.ParameterName = "@UserIdentity";
				dbParam.Value = userEditor.UserIdentity;
				dbCmd.Parameters.Add(dbParam);

				dbConn.Open();
				dbCmd.ExecuteNonQuery();
				dbConn.Close();

				MessageBox.Show("User deleted", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				RefreshData();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
                if (dbConn.State == ConnectionState.Open)
                {
                    dbConn.Close();
                }
			}
		}
	}

	// Encrypt the password before storing
	internal string Encode(string TextToEncode, string sKey)
	{
		DESCryptoServiceProvider cryptoKey = new DESCryptoServiceProvider();
		Byte[] Block = System.Text.Encoding.UTF8.GetBytes(TextToEncode);
		// DES needs an 8-byte key and IV, so sKey must be exactly 8 ASCII characters or these
		// setters throw.
		cryptoKey.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
		cryptoKey.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
		MemoryStream blockStream = new MemoryStream();
		// The provider's defaults (CBC mode, PKCS7 padding) apply, so output is whole 8-byte
		// blocks: a 5-byte password pads to 8 bytes, and an 8-byte one grows to 16.
		CryptoStream cStream = new CryptoStream(blockStream, cryptoKey.CreateEncryptor(), CryptoStreamMode.Write);
		cStream.Write(Block, 0, Block.Length);

		// Writes the last padded block; without it the final block would be missing from
		// blockStream.
		cStream.FlushFinalBlock();
		System.Text.StringBuilder result = new System.Text.StringBuilder();
		// Each byte becomes two hex digits, so 8 cipher bytes give 16 characters and 16 bytes give
		// 32.
		foreach (byte b in blockStream.ToArray()) {
			result.AppendFormat("{0:X2}", b);
		}
		return result.ToString();
	}

	#endregion
}
