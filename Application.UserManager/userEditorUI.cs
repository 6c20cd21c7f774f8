/*
 * A modal dialog for one user account. Its public properties read and write the text boxes and
 * check box directly, so a caller sets them before showing the form and reads them after it
 * closes. Each of the three Display methods sets the title, hides or locks fields for its mode,
 * then shows the form modally and returns the result of the OK or Cancel button that closed it.
 * UserIdentity is held only in a field and has no control.
 */
using System;
using System.Windows.Forms;

internal class userEditorUI : System.Windows.Forms.Form
{

	#region "PropertiesDeclaration"

	/// <summary>
	/// This field has no matching control, so it holds only what a caller assigns and stays empty
	/// until then.
	/// </summary>
	private string _userIdentity = string.Empty;

	public string UserName
	{
		get { return _txtUserName.Text; }
		set { _txtUserName.Text = value; }
	}

	public string Description
	{
		get { return _txtDescription.Text; }
		set { _txtDescription.Text = value; }
	}

	public string AccessRights
	{
		get { return _txtAccessRights.Text; }
		set { _txtAccessRights.Text = value; }
	}

	public bool Active
	{
		get { return _chkActive.Checked; }
		set { _chkActive.Checked = value; }
	}

	public string Password
	{
		get { return _txtPassword.Text; }
		set { _txtPassword.Text = value; }
	}

	public string ConfirmPassword
	{
		get { return _txtConfirmPassword.Text; }
		set { _txtConfirmPassword.Text = value; }
	}

	public string UserIdentity
	{
		get { return _userIdentity; }
		set { _userIdentity = value; }
	}

	#endregion
	#region " Windows Form Designer generated code "
	public userEditorUI()
	{
		InitializeComponent();
	}

	private System.Windows.Forms.Label _lblUserName;
	private System.Windows.Forms.TextBox _txtUserName;
	private System.Windows.Forms.Label _lblDescription;
	private System.Windows.Forms.TextBox _txtDescription;
	private System.Windows.Forms.Label _lblAccessRights;
	private System.Windows.Forms.TextBox _txtAccessRights;
	private System.Windows.Forms.Label _lblActive;
	private System.Windows.Forms.CheckBox _chkActive;
	private System.Windows.Forms.Label _lblPassword;
	private System.Windows.Forms.TextBox _txtPassword;
	private System.Windows.Forms.Label _lblConfirmPassword;
	private System.Windows.Forms.TextBox _txtConfirmPassword;
	private System.Windows.Forms.Button _btnOK;
	private System.Windows.Forms.Button _btnCancel;

	private void InitializeComponent()
	{
		this._lblUserName = new System.Windows.Forms.Label();
		this._txtUserName = new System.Windows.Forms.TextBox();
		this._lblDescription = new System.Windows.Forms.Label();
		this._txtDescription = new System.Windows.Forms.TextBox();
		this._lblAccessRights = new System.Windows.Forms.Label();
		this._txtAccessRights = new System.Windows.Forms.TextBox();
		this._lblActive = new System.Windows.Forms.Label();
		this._chkActive = new System.Windows.Forms.CheckBox();
		this._lblPassword = new System.Windows.Forms.Label();
		this._txtPassword = new System.Windows.Forms.TextBox();
		this._lblConfirmPassword = new System.Windows.Forms.Label();
		this._txtConfirmPassword = new System.Windows.Forms.TextBox();
		this._btnOK = new System.Windows.Forms.Button();
		this._btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// _lblUserName
		//
		this._lblUserName.AutoSize = true;
		this._lblUserName.Location = new System.Drawing.Point(12, 18);
		this._lblUserName.Name = "_lblUserName";
		this._lblUserName.Text = "User Name";
		//
		// _txtUserName
		//
		this._txtUserName.Location = new System.Drawing.Point(120, 15);
		this._txtUserName.Name = "_txtUserName";
		this._txtUserName.Size = new System.Drawing.Size(250, 21);
		this._txtUserName.TabIndex = 0;
		//
		// _lblDescription
		//
		this._lblDescription.AutoSize = true;
		this._lblDescription.Location = new System.Drawing.Point(12, 48);
		this._lblDescription.Name = "_lblDescription";
		this._lblDescription.Text = "Description";
		//
		// _txtDescription
		//
		this._txtDescription.Location = new System.Drawing.Point(120, 45);
		this._txtDescription.Name = "_txtDescription";
		this._txtDescription.Size = new System.Drawing.Size(250, 21);
		this._txtDescription.TabIndex = 1;
		//
		// _lblAccessRights
		//
		this._lblAccessRights.AutoSize = true;
		this._lblAccessRights.Location = new System.Drawing.Point(12, 78);
		this._lblAccessRights.Name = "_lblAccessRights";
		this._lblAccessRights.Text = "Access Rights";
		//
		// _txtAccessRights
		//
		this._txtAccessRights.Location = new System.Drawing.Point(120, 75);
		this._txtAccessRights.Name = "_txtAccessRights";
		this._txtAccessRights.Size = new System.Drawing.Size(250, 21);
		this._txtAccessRights.TabIndex = 2;
		//
		// _lblActive
		//
		this._lblActive.AutoSize = true;
		this._lblActive.Location = new System.Drawing.Point(12, 108);
		this._lblActive.Name = "_lblActive";
		this._lblActive.Text = "Active";
		//
		// _chkActive
		//
		this._chkActive.Location = new System.Drawing.Point(120, 105);
		this._chkActive.Name = "_chkActive";
		this._chkActive.Size = new System.Drawing.Size(20, 20);
		this._chkActive.TabIndex = 3;
		//
		// _lblPassword
		//
		this._lblPassword.AutoSize = true;
		this._lblPassword.Location = new System.Drawing.Point(12, 138);
		this._lblPassword.Name = "_lblPassword";
		this._lblPassword.Text = "Password";
		//
		// _txtPassword
		//
		this._txtPassword.Location = new System.Drawing.Point(120, 135);
		this._txtPassword.Name = "_txtPassword";
		this._txtPassword.Size = new System.Drawing.Size(250, 21);
		this._txtPassword.UseSystemPasswordChar = true;
		this._txtPassword.TabIndex = 4;
		//
		// _lblConfirmPassword
		//
		this._lblConfirmPassword.AutoSize = true;
		this._lblConfirmPassword.Location = new System.Drawing.Point(12, 168);
		this._lblConfirmPassword.Name = "_lblConfirmPassword";
		this._lblConfirmPassword.Text = "Confirm Password";
		//
		// _txtConfirmPassword
		//
		this._txtConfirmPassword.Location = new System.Drawing.Point(120, 165);
		this._txtConfirmPassword.Name = "_txtConfirmPassword";
		this._txtConfirmPassword.Size = new System.Drawing.Size(250, 21);
		this._txtConfirmPassword.UseSystemPasswordChar = true;
		this._txtConfirmPassword.TabIndex = 5;
		//
		// _btnOK
		//
		this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this._btnOK.Location = new System.Drawing.Point(214, 200);
		this._btnOK.Name = "_btnOK";
		this._btnOK.Size = new System.Drawing.Size(75, 23);
		this._btnOK.TabIndex = 6;
		this._btnOK.Text = "OK";
		//
		// _btnCancel
		//
		this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this._btnCancel.Location = new System.Drawing.Point(295, 200);
		this._btnCancel.Name = "_btnCancel";
		this._btnCancel.Size = new System.Drawing.Size(75, 23);
		this._btnCancel.TabIndex = 7;
		this._btnCancel.Text = "Cancel";
		//
		// userEditorUI
		//
		this.AcceptButton = this._btnOK;
		this.CancelButton = this._btnCancel;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(384, 236);
		this.Controls.Add(this._lblUserName);
		this.Controls.Add(this._txtUserName);
		this.Controls.Add(this._lblDescription);
		this.Controls.Add(this._txtDescription);
		this.Controls.Add(this._lblAccessRights);
		this.Controls.Add(this._txtAccessRights);
		this.Controls.Add(this._lblActive);
		this.Controls.Add(this._chkActive);
		this.Controls.Add(this._lblPassword);
		this.Controls.Add(this._txtPassword);
		this.Controls.Add(this._lblConfirmPassword);
		this.Controls.Add(this._txtConfirmPassword);
		this.Controls.Add(this._btnOK);
		this.Controls.Add(this._btnCancel);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "userEditorUI";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "User";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
	#region "Methods Implementation"

	// Every field: a new account.
	public DialogResult DisplayAddUser()
	{
		// Nothing here makes visible again the fields that the other two modes hide or lock. An
		// instance that was shown by DisplayEditUser or DisplayCPUser would keep those fields
		// hidden here.
		this.Text = "Add User";
		return ShowDialog();
	}

	// The account's details, without the password fields.
	public DialogResult DisplayEditUser()
	{
		this.Text = "Edit User";
		// The password boxes are hidden, not cleared, so Password and ConfirmPassword still return
		// any text the boxes hold.
		_lblPassword.Visible = _txtPassword.Visible = false;
		_lblConfirmPassword.Visible = _txtConfirmPassword.Visible = false;
		return ShowDialog();
	}

	// The two password fields, under the user name that is shown and not edited.
	public DialogResult DisplayCPUser()
	{
		this.Text = "Edit Password";
		// The name box is made read-only rather than hidden, so the name stays on screen and
		// UserName still returns it.
		_txtUserName.ReadOnly = true;
		_lblDescription.Visible = _txtDescription.Visible = false;
		_lblAccessRights.Visible = _txtAccessRights.Visible = false;
		_lblActive.Visible = _chkActive.Visible = false;
		return ShowDialog();
	}

	#endregion
}
