using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

/// <summary>
/// The code-behind of the precompiled root master page (menu, title, main content).
/// </summary>
public partial class rootMasterPage : System.Web.UI.MasterPage
{
    protected Telerik.Web.UI.RadScriptManager ScriptManager1;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected Telerik.Web.UI.RadMenu radMainMenu;
    protected ContentPlaceHolder MasterPagePageTitle;
    protected ContentPlaceHolder MasterPageMainContentPlaceHolder;
    protected HtmlForm form1;
}
