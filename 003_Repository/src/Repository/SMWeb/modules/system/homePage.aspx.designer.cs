using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class homePage
{
    protected Button btnSaveLayout;
    protected HyperLink clientGeneralInfo;
    protected HyperLink clientSearch;
    protected Telerik.Web.UI.RadDock radDockHomePageClient;
    protected HyperLink totalProperties;
    protected HyperLink occupiedProperties;
    protected HyperLink propertySearch;
    protected Telerik.Web.UI.RadDock radDockHomePageProperties;
    protected HyperLink openCalls;
    protected HyperLink pendingAllocationCalls;
    protected HyperLink searchCalls;
    protected Telerik.Web.UI.RadDock radDockHomePageCalls;
    protected HyperLink totalCP12Count;
    protected HyperLink openCP12Count;
    protected HyperLink cP12CriticalCount;
    protected HyperLink cP12HybanateCount;
    protected HyperLink cP12Stage1Count;
    protected HyperLink cP12Stage2Count;
    protected HyperLink cP12Stage3Count;
    protected HyperLink cP12Stage4Count;
    protected HyperLink searchCP12;
    protected Telerik.Web.UI.RadDock radDockHomePageCP12Calls;
    protected HyperLink commonTasksLocateClient;
    protected HyperLink commonTaskLocateProperty;
    protected HyperLink commonTaskLocatecall;
    protected Telerik.Web.UI.RadDock radDockHomePageCommonTasks;
    protected Telerik.Web.UI.RadDockZone radDockZoneMain;
    protected Telerik.Web.UI.RadDockLayout radDockLayoutMain;
    protected Telerik.Web.UI.RadAjaxManagerProxy radAjaxProxy;

    protected override void FrameworkInitialize()
    {
        StyleSheetTheme = "SystemSkin";
        base.FrameworkInitialize();

        Title = "Home";
        MasterPageFile = "~/modules/system/masterpages/infoMasterPage.master";

        AddContentTemplate("MasterPagePageTitle", new CompiledTemplateBuilder(BuildPageTitleContent));
        AddContentTemplate("SyetmButtonArea", new CompiledTemplateBuilder(BuildSystemButtonsContent));
        AddContentTemplate("MasterPageMainContentPlaceHolder", new CompiledTemplateBuilder(BuildMainContent));
    }

    private void BuildPageTitleContent(Control container)
    {
        container.Controls.Add(new LiteralControl("Home Page"));
    }

    private void BuildSystemButtonsContent(Control container)
    {
        btnSaveLayout = new Button();
        btnSaveLayout.ApplyStyleSheetSkin(this);
        btnSaveLayout.ID = "btnSaveLayout";
        btnSaveLayout.Text = "Save Layout";
        btnSaveLayout.Click += new EventHandler(btnSaveLayout_Click);

        container.Controls.Add(new LiteralControl("<table><tr><td width=\"100px\">"));
        container.Controls.Add(btnSaveLayout);
        container.Controls.Add(new LiteralControl("</td></tr></table>"));
    }

    private void BuildMainContent(Control container)
    {
        radDockLayoutMain = new Telerik.Web.UI.RadDockLayout();
        radDockLayoutMain.ID = "radDockLayoutMain";
        radDockLayoutMain.LoadDockLayout += new Telerik.Web.UI.DockLayoutEventHandler(radDockLayoutMain_LoadDockLayout);

        radDockZoneMain = new Telerik.Web.UI.RadDockZone();
        radDockZoneMain.ApplyStyleSheetSkin(this);
        radDockZoneMain.ID = "radDockZoneMain";
        radDockZoneMain.Width = Unit.Pixel(800);
        radDockZoneMain.Height = Unit.Pixel(600);

        radDockHomePageClient = CreateDock("radDockHomePageClient", "Clients", 100, BuildClientDockContent);
        radDockHomePageProperties = CreateDock("radDockHomePageProperties", "Properties", 100, BuildPropertiesDockContent);
        radDockHomePageCalls = CreateDock("radDockHomePageCalls", "Calls", 100, BuildCallsDockContent);
        radDockHomePageCP12Calls = CreateDock("radDockHomePageCP12Calls", "CP12 Certification", 200, BuildCP12DockContent);
        radDockHomePageCommonTasks = CreateDock("radDockHomePageCommonTasks", "Comman Tasks", 100, BuildCommonTasksDockContent);

        radDockZoneMain.Controls.Add(radDockHomePageClient);
        radDockZoneMain.Controls.Add(radDockHomePageProperties);
        radDockZoneMain.Controls.Add(radDockHomePageCalls);
        radDockZoneMain.Controls.Add(radDockHomePageCP12Calls);
        radDockZoneMain.Controls.Add(radDockHomePageCommonTasks);

        radDockLayoutMain.Controls.Add(radDockZoneMain);
        container.Controls.Add(radDockLayoutMain);

        radAjaxProxy = new Telerik.Web.UI.RadAjaxManagerProxy();
        radAjaxProxy.ID = "radAjaxProxy";
        container.Controls.Add(radAjaxProxy);
    }

    private Telerik.Web.UI.RadDock CreateDock(string uniqueName, string title, int height, BuildTemplateMethod buildContent)
    {
        Telerik.Web.UI.RadDock dock = new Telerik.Web.UI.RadDock();
        dock.ApplyStyleSheetSkin(this);
        dock.ContentTemplate = new CompiledTemplateBuilder(buildContent);
        dock.ID = uniqueName;
        dock.UniqueName = uniqueName;
        dock.Width = Unit.Pixel(300);
        dock.Height = Unit.Pixel(height);
        dock.Title = title;
        return dock;
    }

    private HyperLink CreateLink(string id, string navigateTarget, string text)
    {
        HyperLink link = new HyperLink();
        link.ApplyStyleSheetSkin(this);
        link.ID = id;
        link.NavigateUrl = "~/modules/system/moduleRouter.aspx?NAVIGATE_TARGET=" + navigateTarget;
        if (text != null)
        {
            link.Text = text;
        }
        return link;
    }

    private void BuildClientDockContent(Control container)
    {
        clientGeneralInfo = CreateLink("clientGeneralInfo", "CLIENT_BROWSE", null);
        clientSearch = CreateLink("clientSearch", "CLIENT_BROWSE", "Locate a client");

        container.Controls.Add(new LiteralControl("<div>"));
        container.Controls.Add(clientGeneralInfo);
        container.Controls.Add(new LiteralControl("<br /><br />"));
        container.Controls.Add(clientSearch);
        container.Controls.Add(new LiteralControl("</div>"));
    }

    private void BuildPropertiesDockContent(Control container)
    {
        totalProperties = CreateLink("totalProperties", "ENQUIRY_BROWSE", null);
        occupiedProperties = CreateLink("occupiedProperties", "ENQUIRY_BROWSE", null);
        propertySearch = CreateLink("propertySearch", "CLIENT_BROWSE", "Locate a Property");

        container.Controls.Add(new LiteralControl("<div>"));
        container.Controls.Add(totalProperties);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(occupiedProperties);
        container.Controls.Add(new LiteralControl("<br /><br />"));
        container.Controls.Add(propertySearch);
        container.Controls.Add(new LiteralControl("</div>"));
    }

    private void BuildCallsDockContent(Control container)
    {
        openCalls = CreateLink("openCalls", "ENQUIRY_BROWSE", null);
        pendingAllocationCalls = CreateLink("pendingAllocationCalls", "ENQUIRY_BROWSE", null);
        searchCalls = CreateLink("searchCalls", "CLIENT_BROWSE", "Locate a Call");

        container.Controls.Add(new LiteralControl("<div>"));
        container.Controls.Add(openCalls);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(pendingAllocationCalls);
        container.Controls.Add(new LiteralControl("<br /><br />"));
        container.Controls.Add(searchCalls);
        container.Controls.Add(new LiteralControl("</div>"));
    }

    private void BuildCP12DockContent(Control container)
    {
        totalCP12Count = CreateLink("totalCP12Count", "ENQUIRY_BROWSE", null);
        openCP12Count = CreateLink("openCP12Count", "ENQUIRY_BROWSE", null);
        cP12CriticalCount = CreateLink("cP12CriticalCount", "ENQUIRY_BROWSE", null);
        cP12HybanateCount = CreateLink("cP12HybanateCount", "ENQUIRY_BROWSE", null);
        cP12Stage1Count = CreateLink("cP12Stage1Count", "ENQUIRY_BROWSE", null);
        cP12Stage2Count = CreateLink("cP12Stage2Count", "ENQUIRY_BROWSE", null);
        cP12Stage3Count = CreateLink("cP12Stage3Count", "ENQUIRY_BROWSE", null);
        cP12Stage4Count = CreateLink("cP12Stage4Count", "ENQUIRY_BROWSE", null);
        searchCP12 = CreateLink("searchCP12", "CLIENT_BROWSE", "Locate a CP12 Task");

        container.Controls.Add(new LiteralControl("<div>"));
        container.Controls.Add(totalCP12Count);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(openCP12Count);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12CriticalCount);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12HybanateCount);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12Stage1Count);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12Stage2Count);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12Stage3Count);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(cP12Stage4Count);
        container.Controls.Add(new LiteralControl("<br /><br />"));
        container.Controls.Add(searchCP12);
        container.Controls.Add(new LiteralControl("</div>"));
    }

    private void BuildCommonTasksDockContent(Control container)
    {
        commonTasksLocateClient = CreateLink("commonTasksLocateClient", "CLIENT_BROW_SEARCH", "Locate a Client");
        commonTaskLocateProperty = CreateLink("commonTaskLocateProperty", "ENQUIRY_SEARCH", "Locate a Property");
        commonTaskLocatecall = CreateLink("commonTaskLocatecall", "CASE_SEARCH", "Locate a Call");

        container.Controls.Add(new LiteralControl("<div>"));
        container.Controls.Add(commonTasksLocateClient);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(commonTaskLocateProperty);
        container.Controls.Add(new LiteralControl("<br />"));
        container.Controls.Add(commonTaskLocatecall);
        container.Controls.Add(new LiteralControl("</div>"));
    }
}
