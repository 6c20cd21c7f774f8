// Stand-in for Telerik.Web.UI (a commercial control suite that no registry serves here): only the controls and
// members the Service Manager web application uses, rendering plain HTML. The script, AJAX and decorator controls
// render nothing; the menu renders its items as nested lists; the dock layout raises LoadDockLayout and puts its
// docks in the zones and order that the handler hands back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadAjaxManager : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadAjaxManagerProxy : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    [Flags]
    public enum FormDecoratorDecoratedControls
    {
        None = 0, CheckBoxes = 1, RadioButtons = 2, Buttons = 4, Scrollbars = 8, Textbox = 16, Textarea = 32,
        Fieldset = 64, Label = 128, H4H5H6 = 256, Select = 512, Zone = 1024, GridFormDetailsViews = 2048
    }

    public class RadFormDecorator : Control
    {
        public FormDecoratorDecoratedControls DecoratedControls { get; set; }

        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadMenuItemCollection : List<RadMenuItem>
    {
    }

    public class RadMenuItem : Control
    {
        private readonly RadMenuItemCollection _items = new RadMenuItemCollection();

        public string Text { get; set; }
        public RadMenuItemCollection Items { get { return _items; } }

        internal static void RenderList(HtmlTextWriter writer, RadMenuItemCollection items)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (RadMenuItem item in items)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                // An item writes only its encoded text, with no link or styling elements around
                // it, unlike Telerik's item, which renders its text inside a link.
                writer.WriteEncodedText(item.Text);
                if (item.Items.Count > 0) RenderList(writer, item.Items);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    public class RadMenu : WebControl
    {
        private readonly RadMenuItemCollection _items = new RadMenuItemCollection();

        public RadMenu() : base(HtmlTextWriterTag.Div) { }

        public RadMenuItemCollection Items { get { return _items; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RadMenuItem.RenderList(writer, _items);
        }
    }

    public class RadDock : WebControl
    {
        public RadDock() : base(HtmlTextWriterTag.Div) { }

        public ITemplate ContentTemplate { get; set; }
        public string UniqueName { get; set; }
        public string Title { get; set; }

        protected override void OnInit(EventArgs e)
        {
            if (ContentTemplate != null) ContentTemplate.InstantiateIn(this);
            base.OnInit(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The title becomes a plain h3 heading, whereas Telerik's dock renders a title bar
            // with command buttons.
            writer.RenderBeginTag(HtmlTextWriterTag.H3);
            writer.WriteEncodedText(Title);
            writer.RenderEndTag();
            base.RenderContents(writer);
        }
    }

    public class RadDockZone : WebControl
    {
        public RadDockZone() : base(HtmlTextWriterTag.Div) { }

        internal List<RadDock> Docks { get { return Controls.OfType<RadDock>().ToList(); } }
    }

    public class DockState
    {
        /// <summary>
        /// Only these three values are kept. Telerik's DockState also carries size, position and
        /// collapsed or closed flags, which this stub neither records nor restores.
        /// </summary>
        public string UniqueName { get; set; }
        public string DockZoneID { get; set; }
        public int Index { get; set; }
    }

    public class DockLayoutEventArgs : EventArgs
    {
        private readonly Dictionary<string, string> _positions = new Dictionary<string, string>();
        private readonly Dictionary<string, int> _indices = new Dictionary<string, int>();

        // The zone ID of each dock, by its unique name.
        public Dictionary<string, string> Positions { get { return _positions; } }
        // The position of each dock in its zone, by its unique name.
        public Dictionary<string, int> Indices { get { return _indices; } }
    }

    public delegate void DockLayoutEventHandler(object sender, DockLayoutEventArgs e);

    public class RadDockLayout : Control
    {
        public event DockLayoutEventHandler LoadDockLayout;

        private List<RadDockZone> Zones { get { return Controls.OfType<RadDockZone>().ToList(); } }

        // The zone and position of every dock of the layout's zones.
        public List<DockState> GetRegisteredDocksState()
        {
            List<DockState> states = new List<DockState>();
            foreach (RadDockZone zone in Zones)
            {
                List<RadDock> docks = zone.Docks;
                for (int i = 0; i < docks.Count; i++)
                {
                    states.Add(new DockState { UniqueName = docks[i].UniqueName, DockZoneID = zone.ID, Index = i });
                }
            }
            return states;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.InitComplete += delegate { ApplyLayout(); };
        }

        // Asks the handler for the saved layout and moves the docks it names to their zone and position.
        private void ApplyLayout()
        {
            DockLayoutEventArgs layout = new DockLayoutEventArgs();
            if (LoadDockLayout != null) LoadDockLayout(this, layout);

            List<DockState> states = GetRegisteredDocksState();
            Dictionary<string, RadDock> docks = Zones.SelectMany(zone => zone.Docks).ToDictionary(dock => dock.UniqueName);
            foreach (DockState state in states)
            {
                string zoneId;
                int index;
                if (layout.Positions.TryGetValue(state.UniqueName, out zoneId)) state.DockZoneID = zoneId;
                if (layout.Indices.TryGetValue(state.UniqueName, out index)) state.Index = index;
            }
            foreach (RadDockZone zone in Zones)
            {
                foreach (DockState state in states.Where(s => s.DockZoneID == zone.ID).OrderBy(s => s.Index))
                {
                    RadDock dock = docks[state.UniqueName];
                    dock.Parent.Controls.Remove(dock);
                    zone.Controls.Add(dock);
                }
            }
        }
    }
}
