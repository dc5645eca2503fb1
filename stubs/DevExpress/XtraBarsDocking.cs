// Stands in for the DevExpress control suite: the dock panels (DevExpress.XtraBars.Docking).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    /// <summary>
    /// DevExpress also has AutoHide, which collapses a panel to a tab at the form's edge; this stub
    /// has only Visible and Hidden.
    /// </summary>
    public enum DockVisibility { Visible, Hidden }

    /// <summary>
    /// DevExpress also offers Bottom, Left and Right; this stub has only Top, and the tab buttons
    /// always sit in the caption strip at the top.
    /// </summary>
    public enum TabsPosition { Top }

    /// <summary>Keeps the form's dock panels and activates them.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private DockPanel activePanel;

        public DockManager()
        {
        }

        public DockManager(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl Form { get; set; }

        /// <summary>
        /// Adding panels here does not place them on Form or lay them out, unlike the DevExpress
        /// dock manager, which docks its root panels to the form.
        /// </summary>
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();

        public StringCollection TopZIndexControls { get; } = new StringCollection();

        /// <summary>Setting a panel shows it and, inside a tabbed panel, selects its tab.</summary>
        public DockPanel ActivePanel
        {
            get { return activePanel; }
            set
            {
                activePanel = value;
                value?.Activate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DockPanelCollection : CollectionBase
    {
        public DockPanel this[int index] { get { return (DockPanel)List[index]; } }

        public void AddRange(DockPanel[] panels)
        {
            foreach (DockPanel panel in panels) List.Add(panel);
        }
    }

    /// <summary>
    /// A docked panel with a caption strip. A tabbed panel shows its child panels one at a time, with a
    /// tab button for each; the close button hides the shown panel.
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly ToolStrip caption;
        private DockingStyle dock = DockingStyle.Float;
        private DockVisibility visibility = DockVisibility.Visible;
        private DockPanel activeChild;
        private bool tabbed;

        public DockPanel()
        {
            caption = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
            Controls.Add(caption);
            BorderStyle = BorderStyle.FixedSingle;
            UpdateCaption();
        }

        public Guid ID { get; set; }

        public bool FloatVertical { get; set; }

        public TabsPosition TabsPosition { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                // Float maps to DockStyle.None, so the panel stays where it is inside its parent,
                // whereas DevExpress shows a floating panel in its own floating window.
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public bool Tabbed
        {
            get { return tabbed; }
            set
            {
                tabbed = value;
                UpdateChildren();
            }
        }

        public DockPanel ParentPanel { get { return Parent as DockPanel; } }

        public DockPanel ActiveChild
        {
            get { return activeChild; }
            set
            {
                activeChild = value;
                UpdateChildren();
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                if (ParentPanel != null)
                {
                    if (value == DockVisibility.Hidden && ParentPanel.ActiveChild == this) ParentPanel.activeChild = null;
                    ParentPanel.UpdateChildren();
                }
                else Visible = value != DockVisibility.Hidden;
            }
        }

        /// <summary>Shows this panel and its parents, and brings it to the front of a tabbed parent.</summary>
        public void Activate()
        {
            if (visibility == DockVisibility.Hidden) Visibility = DockVisibility.Visible;
            DockPanel parent = ParentPanel;
            if (parent != null)
            {
                parent.Activate();
                parent.ActiveChild = this;
            }
        }

        private DockPanel[] ChildPanels
        {
            get { return Controls.OfType<DockPanel>().ToArray(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == caption) return;
            caption.SendToBack();
            if (e.Control is DockPanel child) child.TextChanged += (s, a) => UpdateCaption();
            UpdateChildren();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == activeChild) activeChild = null;
            UpdateChildren();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateCaption();
        }

        /// <summary>Shows only the active child panel (the first visible one if none is set); hides this panel when no child is visible.</summary>
        private void UpdateChildren()
        {
            DockPanel[] children = ChildPanels;
            if (children.Length > 0)
            {
                DockPanel[] shown = children.Where(c => c.visibility != DockVisibility.Hidden).ToArray();
                if (activeChild == null || (activeChild.Parent == this && !shown.Contains(activeChild))) activeChild = shown.FirstOrDefault();
                foreach (DockPanel child in children)
                {
                    child.Visible = tabbed ? child == activeChild : child.visibility != DockVisibility.Hidden;
                    child.caption.Visible = !tabbed;
                }
                if (ParentPanel == null) Visible = visibility != DockVisibility.Hidden && shown.Length > 0;
            }
            UpdateCaption();
        }

        private void UpdateCaption()
        {
            caption.Items.Clear();
            if (tabbed)
            {
                foreach (DockPanel child in ChildPanels.Where(c => c.visibility != DockVisibility.Hidden))
                {
                    DockPanel panel = child;
                    caption.Items.Add(new ToolStripButton(child.Text, null, (s, e) => ActiveChild = panel) { Checked = child == activeChild });
                }
            }
            else caption.Items.Add(new ToolStripLabel(Text));
            var close = new ToolStripButton("\u00d7") { Alignment = ToolStripItemAlignment.Right };
            close.Click += (s, e) =>
            {
                if (tabbed && activeChild != null) activeChild.Visibility = DockVisibility.Hidden;
                else Visibility = DockVisibility.Hidden;
            };
            caption.Items.Add(close);
        }
    }

    /// <summary>The area of a dock panel that holds its content.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }
}
