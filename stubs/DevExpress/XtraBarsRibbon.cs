// Stands in for the DevExpress control suite: the ribbon (DevExpress.XtraBars.Ribbon).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// In this stub the form only holds the two properties, whereas a DevExpress ribbon form draws
    /// its ribbon into its own title bar.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }

        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>Shows the application menu button and one tab per page, each with its groups' item links as buttons.</summary>
    public class RibbonControl : Control
    {
        private readonly ToolStrip header;
        private readonly ToolStripDropDownButton applicationButton;
        private readonly TabControl tabs;
        private RibbonPage selectedPage;
        private object applicationButtonDropDownControl;
        private Bitmap applicationIcon;
        private bool building;

        /// <summary>
        /// This ribbon is built from WinForms controls, with a tool strip for the application
        /// button and a TabControl holding a group box for each visible page group, while
        /// DevExpress paints its ribbon itself.
        /// </summary>
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            tabs = new TabControl { Dock = DockStyle.Fill };
            header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            applicationButton = new ToolStripDropDownButton("\u2261");
            header.Items.Add(applicationButton);
            Controls.Add(tabs);
            Controls.Add(header);
            Pages = new RibbonPageCollection(this);
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (!building && tabs.SelectedTab != null) SelectedPage = (RibbonPage)tabs.SelectedTab.Tag;
            };
        }

        protected override Size DefaultSize
        {
            get { return new Size(400, 148); }
        }

        public object ApplicationButtonDropDownControl
        {
            get { return applicationButtonDropDownControl; }
            set
            {
                applicationButtonDropDownControl = value;
                if (value is ApplicationMenu menu) menu.Ribbon = this;
                Rebuild();
            }
        }

        /// <summary>
        /// Key tips are stored but never shown, both here and on pages and groups, whereas
        /// DevExpress displays them when Alt is pressed.
        /// </summary>
        public string ApplicationButtonKeyTip { get; set; }

        public Bitmap ApplicationIcon
        {
            get { return applicationIcon; }
            set
            {
                applicationIcon = value;
                applicationButton.Image = value;
                applicationButton.DisplayStyle = value != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            }
        }

        /// <summary>Small item images by ImageIndex (an ImageCollection).</summary>
        public object Images { get; set; }

        /// <summary>Large item images by LargeImageIndex (an ImageCollection).</summary>
        public object LargeImages { get; set; }

        public RibbonBarItems Items { get; } = new RibbonBarItems();

        public int MaxItemId { get; set; }

        public RibbonPageCollection Pages { get; }

        public RibbonStatusBar StatusBar { get; set; }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                SelectTab();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedPageChanged;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Build();
        }

        internal void Rebuild()
        {
            if (IsHandleCreated) Build();
        }

        private void SelectTab()
        {
            foreach (TabPage tab in tabs.TabPages)
                if (tab.Tag == selectedPage) tabs.SelectedTab = tab;
        }

        private void Build()
        {
            building = true;
            foreach (BarItem item in Items)
            {
                item.Images = Images as ImageCollection;
                item.LargeImages = LargeImages as ImageCollection;
            }
            applicationButton.DropDownItems.Clear();
            if (applicationButtonDropDownControl is ApplicationMenu menu)
                foreach (BarItemLink link in menu.ItemLinks)
                {
                    if (link.BeginGroup) applicationButton.DropDownItems.Add(new ToolStripSeparator());
                    applicationButton.DropDownItems.Add(link.Item.CreateToolStripItem(link, false, true));
                }
            while (tabs.TabPages.Count > 0)
            {
                TabPage old = tabs.TabPages[0];
                tabs.TabPages.RemoveAt(0);
                old.Dispose();
            }
            foreach (RibbonPage page in Pages)
            {
                var tab = new TabPage(page.Text) { Tag = page };
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (group.Visible) flow.Controls.Add(CreateGroupBox(group));
                }
                tab.Controls.Add(flow);
                tabs.TabPages.Add(tab);
            }
            SelectTab();
            building = false;
        }

        private static GroupBox CreateGroupBox(RibbonPageGroup group)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, Location = new Point(3, 16), AutoSize = true };
            foreach (BarItemLink link in group.ItemLinks)
            {
                if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(link.Item.CreateToolStripItem(link, true, false));
            }
            var box = new GroupBox { Text = group.Text };
            box.Controls.Add(strip);
            Size size = strip.PreferredSize;
            box.Size = new Size(size.Width + 8, size.Height + 22);
            return box;
        }
    }

    public class RibbonBarItems : CollectionBase
    {
        public BarItem this[int index] { get { return (BarItem)List[index]; } }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) List.Add(item);
        }
    }

    public class RibbonPage
    {
        private string text;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        public RibbonControl Ribbon { get; internal set; }

        public string Name { get; set; }

        public string KeyTip { get; set; }

        public string Text { get { return text; } set { text = value; Ribbon?.Rebuild(); } }

        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageCollection : CollectionBase
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        public RibbonPage this[int index] { get { return (RibbonPage)List[index]; } }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages) List.Add(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonPage)value).Ribbon = ribbon;
            ribbon.Rebuild();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonPage)value).Ribbon = null;
            ribbon.Rebuild();
        }
    }

    public class RibbonPageGroup
    {
        private string text;
        private bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks.Changed += (s, e) => Page?.Ribbon?.Rebuild();
        }

        public RibbonPage Page { get; internal set; }

        public string Name { get; set; }

        public string KeyTip { get; set; }

        public string Text { get { return text; } set { text = value; Page?.Ribbon?.Rebuild(); } }

        public bool Visible { get { return visible; } set { visible = value; Page?.Ribbon?.Rebuild(); } }

        public bool AllowTextClipping { get; set; } = true;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : CollectionBase
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)List[index]; } }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups) List.Add(group);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = page;
            page.Ribbon?.Rebuild();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = null;
            page.Ribbon?.Rebuild();
        }
    }

    /// <summary>The menu of the application button.</summary>
    public class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu()
        {
            ItemLinks.Changed += (s, e) => Ribbon?.Rebuild();
        }

        public ApplicationMenu(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public string Name { get; set; }

        public RibbonControl Ribbon { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>
        /// Both pane containers are only stored, and the drop-down lists just the ItemLinks,
        /// whereas the DevExpress application menu also shows these controls in its bottom and
        /// right panes.
        /// </summary>
        public Control BottomPaneControlContainer { get; set; }

        public Control RightPaneControlContainer { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// This status bar has no item links and shows no bar items, unlike the DevExpress status bar,
    /// which displays BarItem links.
    /// </summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            AutoSize = false;
            Height = 23;
        }

        public RibbonControl Ribbon { get; set; }
    }
}
