/*
 * Builds the server control tree for the root master page. The page is an XHTML shell with a head
 * holding an empty title and a server form holding a Telerik script manager, AJAX manager, form
 * decorator and two-level main menu, followed by two content placeholders. FrameworkInitialize
 * calls __BuildControlTree, which appends the head and the form. The form builder in turn calls
 * one builder per child control and places each result between literal markup, so the order of
 * AddParsedSubObject calls is the rendered order. Each placeholder builder takes its content from
 * the ContentTemplates dictionary and falls back to whitespace when none is found, while the
 * second namespace holds parameterless creators for this class and another master page class.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Master page class whose constructor declares the two placeholders and whose
    /// FrameworkInitialize override builds the whole control tree on top of the inherited
    /// rootMasterPage members.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_system_masterpages_rootmasterpage_master : global::rootMasterPage {
        
        /// <summary>
        /// Set to true the first time any instance is constructed, and never reset afterwards.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the template for the page-title placeholder; the placeholder builder overwrites it
        /// from ContentTemplates whenever that dictionary is present.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_MasterPagePageTitle;
        
        private global::System.Web.UI.ITemplate @__Template_MasterPageMainContentPlaceHolder;

        /// <summary>
        /// Sets the app-relative path of the markup and registers the placeholder names, before any
        /// control tree exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public modules_system_masterpages_rootmasterpage_master() {
            this.AppRelativeVirtualPath = "~/modules/system/masterpages/rootMasterPage.master";
            if ((global::ASP.modules_system_masterpages_rootmasterpage_master.@__initialized == false)) {
                global::ASP.modules_system_masterpages_rootmasterpage_master.@__initialized = true;
            }
            // These two registered names match the IDs of the ContentPlaceHolder controls built
            // later, written in lower case. A new placeholder added to the tree would need its own
            // entry here.
            ContentPlaceHolders.Add(@"masterpagepagetitle");
            ContentPlaceHolders.Add(@"masterpagemaincontentplaceholder");
        }
        
        /// <summary>
        /// Exposes the title template field. A value set here only survives tree building when
        /// ContentTemplates is null, because the builder otherwise replaces it with the dictionary
        /// lookup, which may be null.
        /// </summary>
        [global::System.Web.UI.TemplateInstance(global::System.Web.UI.TemplateInstance.Single)]
        [global::System.Web.UI.TemplateContainer(typeof(global::System.Web.UI.MasterPage))]
        public virtual global::System.Web.UI.ITemplate Template_MasterPagePageTitle {
            get {
                return this.@__Template_MasterPagePageTitle;
            }
            set {
                this.@__Template_MasterPagePageTitle = value;
            }
        }
        
        /// <summary>
        /// Same contract as the title template property, for the main content placeholder.
        /// </summary>
        [global::System.Web.UI.TemplateContainer(typeof(global::System.Web.UI.MasterPage))]
        [global::System.Web.UI.TemplateInstance(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_MasterPageMainContentPlaceHolder {
            get {
                return this.@__Template_MasterPageMainContentPlaceHolder;
            }
            set {
                this.@__Template_MasterPageMainContentPlaceHolder = value;
            }
        }
        
        /// <summary>
        /// Creates the title element with no text set, so any title has to be supplied later
        /// through the inherited Page or head members.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the head control with tag name "head" and nests the title inside it as its only
        /// child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl2;
            __ctrl2 = this.@__BuildControl__control3();
            // AddParsedSubObject on the control appends the child in markup order, the same
            // mechanism used for every nesting in this class.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Telerik script manager and stores it in the inherited ScriptManager1 member.
        /// Theming is enabled here, but unlike the other Telerik controls no skin is applied to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlScriptManager1() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ID = "ScriptManager1";
            @__ctrl.EnableTheming = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Telerik AJAX manager with no settings beyond skin and ID, and stores it in
        /// the inherited RadAjaxManager1 member.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            // Applies the page's stylesheet skin before the ID is assigned, following the same
            // order used by every skinned control in this class.
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "RadAjaxManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Telerik form decorator, stores it in RadFormDecorator1 and selects which
        /// kinds of HTML elements it styles.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "RadFormDecorator1";
            // Combines twelve DecoratedControls flags with bitwise OR. Removing a flag stops that
            // element kind, for example fieldsets, from being decorated.
            @__ctrl.DecoratedControls = (global::Telerik.Web.UI.FormDecoratorDecoratedControls.CheckBoxes | global::Telerik.Web.UI.FormDecoratorDecoratedControls.RadioButtons | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Buttons | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Scrollbars | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Textbox | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Textarea | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Fieldset | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Label | global::Telerik.Web.UI.FormDecoratorDecoratedControls.H4H5H6 | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Select | global::Telerik.Web.UI.FormDecoratorDecoratedControls.Zone | global::Telerik.Web.UI.FormDecoratorDecoratedControls.GridFormDetailsViews);
            return @__ctrl;
        }
        
        /// <summary>
        /// Leaf menu item with display text only; it has no navigation target or value set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control7() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Add new Client";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control8() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Locate a Client";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Client submenu collection with two items, in the order they will appear: add
        /// first, then locate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control6(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.@__BuildControl__control8();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Top-level Client item. It builds its own Items collection through the helper above, so
        /// its two children exist before it is returned to the top-level list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control5() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Client";
            global::Telerik.Web.UI.RadMenuItemCollection __ctrl2;
            __ctrl2 = @__ctrl.Items;
            this.@__BuildControl__control6(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Leaf item with display text only, placed first under Enquiry.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control11() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Add new Enquiry";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control12() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Locate a Enquiry";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Enquiry submenu with two items, in display order: add, then locate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control10(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.@__BuildControl__control12();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Top-level Enquiry item, built with the same pattern as Client: create, skin, set text,
        /// then fill Items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control9() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Enquiry";
            global::Telerik.Web.UI.RadMenuItemCollection __ctrl2;
            __ctrl2 = @__ctrl.Items;
            this.@__BuildControl__control10(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Top-level leaf with no child items and no target set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control13() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Reports";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control14() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.Text = "Administration";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the main menu's root collection. The add order fixes the display order as Client,
        /// Enquiry, Reports, Administration, and only the first two have submenus.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.RadMenuItem __ctrl3;
            __ctrl3 = this.@__BuildControl__control13();
            @__ctrl.Add(__ctrl3);
            global::Telerik.Web.UI.RadMenuItem __ctrl4;
            __ctrl4 = this.@__BuildControl__control14();
            @__ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        /// Creates the main menu, stores it in the inherited radMainMenu member, then builds all
        /// items beneath it, giving a two-level tree of four roots and four children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.Web.UI.RadMenu @__BuildControlradMainMenu() {
            global::Telerik.Web.UI.RadMenu @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenu();
            this.radMainMenu = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "radMainMenu";
            global::Telerik.Web.UI.RadMenuItemCollection __ctrl2;
            __ctrl2 = @__ctrl.Items;
            this.@__BuildControl__control4(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the title placeholder and stores it in MasterPagePageTitle. It then fills the
        /// placeholder either from the content page's template or with default whitespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlMasterPagePageTitle() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.MasterPagePageTitle = @__ctrl;
            @__ctrl.ID = "MasterPagePageTitle";
            // ContentTemplates is keyed by the placeholder ID in its original casing. When the
            // dictionary is null, the template field keeps whatever value was assigned to it
            // earlier.
            if ((this.ContentTemplates != null)) {
                this.@__Template_MasterPagePageTitle = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["MasterPagePageTitle"]));
            }
            // Exactly one branch adds content. A found template is instantiated into the
            // placeholder; otherwise the placeholder gets only a whitespace literal.
            if ((this.@__Template_MasterPagePageTitle != null)) {
                this.@__Template_MasterPagePageTitle.InstantiateIn(@__ctrl);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Works like the title placeholder builder but uses the key
        /// MasterPageMainContentPlaceHolder and stores the result in the matching inherited member.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlMasterPageMainContentPlaceHolder() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.MasterPageMainContentPlaceHolder = @__ctrl;
            @__ctrl.ID = "MasterPageMainContentPlaceHolder";
            // Overwrites the template field on every build when ContentTemplates is present, even
            // with null if no entry exists for this ID.
            if ((this.ContentTemplates != null)) {
                this.@__Template_MasterPageMainContentPlaceHolder = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["MasterPageMainContentPlaceHolder"]));
            }
            if ((this.@__Template_MasterPageMainContentPlaceHolder != null)) {
                this.@__Template_MasterPageMainContentPlaceHolder.InstantiateIn(@__ctrl);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server form and stores it in form1. Every Telerik control, the menu and both
        /// placeholders live inside this form, between literal HTML fragments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n        "));
            global::Telerik.Web.UI.RadScriptManager __ctrl2;
            // The script manager is appended before the AJAX manager, form decorator and menu, so
            // it precedes them in the form's child list.
            __ctrl2 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::Telerik.Web.UI.RadAjaxManager __ctrl3;
            __ctrl3 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::Telerik.Web.UI.RadFormDecorator __ctrl4;
            __ctrl4 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(__ctrl4);
            // This literal opens the layout table. The menu, the title placeholder and the main
            // content placeholder each sit in their own row, and later literals close those rows.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n   \r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    \r\n                    <div>\r\n                        "));
            global::Telerik.Web.UI.RadMenu __ctrl5;
            __ctrl5 = this.@__BuildControlradMainMenu();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    \r\n                    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder __ctrl6;
            // The title placeholder is built after the menu, and its builder reads
            // ContentTemplates at this point in the build.
            __ctrl6 = this.@__BuildControlMasterPagePageTitle();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    \r\n                    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder __ctrl7;
            __ctrl7 = this.@__BuildControlMasterPageMainContentPlaceHolder();
            @__parser.AddParsedSubObject(__ctrl7);
            // This literal closes the table opened before the menu; the form's own closing tag is
            // written by the form control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the page's top-level children to the given master page: the doctype and html
        /// opening markup, the head, the body opening, the form, and the closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.modules_system_masterpages_rootmasterpage_master @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Static markup written verbatim ahead of the head control, declaring XHTML 1.0
            // Transitional and the XHTML namespace on the html element.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl2;
            __ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl3;
            __ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl3);
            // Closes body and html after the form, so nothing can follow the form inside the body.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Calls the base initialization first and then builds the tree. ContentTemplates has to be
        /// assigned before this runs for the placeholders to receive content-page templates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
namespace __ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Holds static creators that each return a new master page instance as object, with no
    /// arguments.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    internal class FastObjectFactory_app_web_kzg9icpp {
        
        /// <summary>
        /// Private constructor, so the type is only used through its static members.
        /// </summary>
        private FastObjectFactory_app_web_kzg9icpp() {
        }
        
        /// <summary>
        /// Returns a new instance of the other master page class declared under the ASP namespace.
        /// </summary>
        private static object Create_ASP_modules_system_masterpages_infomasterpage_master() {
            return new global::ASP.modules_system_masterpages_infomasterpage_master();
        }
        
        /// <summary>
        /// Returns a new instance of the master page class defined above, which runs its
        /// constructor and the placeholder registration.
        /// </summary>
        private static object Create_ASP_modules_system_masterpages_rootmasterpage_master() {
            return new global::ASP.modules_system_masterpages_rootmasterpage_master();
        }
    }
}
