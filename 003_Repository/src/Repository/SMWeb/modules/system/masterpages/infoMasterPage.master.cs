/*
 * Builds a master page that sits inside the root master page and gives content pages three slots:
 * page title, system button area and main content. FrameworkInitialize builds the tree, which
 * names the root master and hands it two templates. When the root instantiates those templates,
 * each one creates this page's own placeholders and fills them from the content page's templates.
 * The content page's title therefore reaches the root's title slot, while its buttons and main
 * content appear in a two-row table in the root's main slot.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    // The precompiled information master page, nested in the root master page: the page title, a system button
    // area and the main content.
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_system_masterpages_infomasterpage_master : global::System.Web.UI.MasterPage {
        
        /// <summary>
        /// Holds the content page's template for each slot once __BuildControlPlaceHolder has
        /// looked it up; null when the content page supplies none.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_MasterPagePageTitle;
        
        private global::System.Web.UI.ITemplate @__Template_SyetmButtonArea;
        
        private global::System.Web.UI.ITemplate @__Template_MasterPageMainContentPlaceHolder;
        
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MasterPagePageTitle;
        
        protected global::System.Web.UI.WebControls.ContentPlaceHolder SyetmButtonArea;
        
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MasterPageMainContentPlaceHolder;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public modules_system_masterpages_infomasterpage_master() {
            this.AppRelativeVirtualPath = "~/modules/system/masterpages/infoMasterPage.master";
            // The names that content pages of this master may fill; they match, in lower case, the
            // IDs passed to __BuildControlPlaceHolder.
            ContentPlaceHolders.Add(@"masterpagepagetitle");
            ContentPlaceHolders.Add(@"syetmbuttonarea");
            ContentPlaceHolders.Add(@"masterpagemaincontentplaceholder");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlPlaceHolder(string id, ref global::System.Web.UI.ITemplate template) {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            @__ctrl.ID = id;
            // ContentTemplates holds the templates of the page nested in this master. When it is
            // null or has no entry for the ID, the placeholder is returned empty.
            if ((this.ContentTemplates != null)) {
                template = ((global::System.Web.UI.ITemplate)(this.ContentTemplates[id]));
            }
            if ((template != null)) {
                template.InstantiateIn(@__ctrl);
            }
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The root's title slot holds nothing but this master's own title placeholder, so the
            // content page's title passes straight through.
            this.MasterPagePageTitle = this.@__BuildControlPlaceHolder("MasterPagePageTitle", ref this.@__Template_MasterPagePageTitle);
            @__parser.AddParsedSubObject(this.MasterPagePageTitle);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal markup opens a table whose first row holds the button area and whose second
            // row holds the main content.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td>\r\n                "));
            this.SyetmButtonArea = this.@__BuildControlPlaceHolder("SyetmButtonArea", ref this.@__Template_SyetmButtonArea);
            @__parser.AddParsedSubObject(this.SyetmButtonArea);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td>\r\n                "));
            this.MasterPageMainContentPlaceHolder = this.@__BuildControlPlaceHolder("MasterPageMainContentPlaceHolder", ref this.@__Template_MasterPageMainContentPlaceHolder);
            @__parser.AddParsedSubObject(this.MasterPageMainContentPlaceHolder);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.modules_system_masterpages_infomasterpage_master @__ctrl) {
            // Setting MasterPageFile here nests this master in the root master; the two content
            // templates below are keyed by the root's placeholder IDs.
            @__ctrl.MasterPageFile = "~/modules/system/masterpages/rootMasterPage.master";
            this.AddContentTemplate("MasterPagePageTitle", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MasterPageMainContentPlaceHolder", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The tree is built during framework initialization, so the master file and content
            // templates are in place before the root master instantiates its slots.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
