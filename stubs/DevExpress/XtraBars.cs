// Stands in for the DevExpress control suite: the bar items (DevExpress.XtraBars).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// DevExpress also has OnlyInCustomizing and OnlyInRuntime; this stub has only these two, and
    /// only Never hides the tool strip items.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }

        public BarItemLink Link { get; }
    }

    /// <summary>A command shown by the ribbon and menus; each place showing it gets a tool strip item that follows its settings.</summary>
    public abstract class BarItem : Component
    {
        /// <summary>
        /// Each place that shows the item gets a WinForms tool strip item, kept in this list,
        /// whereas DevExpress paints bar item links itself; Update drops the items already disposed
        /// before it reapplies the settings to the rest.
        /// </summary>
        private readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private Image glyph, largeGlyph;
        private int imageIndex = -1, largeImageIndex = -1;

        public string Name { get; set; }

        public int Id { get; set; }

        public string Caption { get { return caption; } set { caption = value; Update(); } }

        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }

        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }

        public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }

        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; Update(); } }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Update(); } }

        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Update(); } }

        /// <summary>The image collections of the ribbon that shows the item.</summary>
        internal ImageCollection Images { get; set; }

        internal ImageCollection LargeImages { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnClick(null);
        }

        internal void OnClick(BarItemLink link)
        {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal Image GetImage(bool large)
        {
            Image image = large ? largeGlyph ?? LargeImages?.Images[largeImageIndex] : null;
            return image ?? glyph ?? Images?.Images[imageIndex];
        }

        /// <summary>Makes the tool strip item that shows this item for a link.</summary>
        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool large, bool menu)
        {
            ToolStripItem item = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => OnClick(link);
            if (large) item.TextImageRelation = TextImageRelation.ImageAboveText;
            return Show(item, large);
        }

        internal ToolStripItem Show(ToolStripItem item, bool large)
        {
            item.Tag = large;
            shown.Add(item);
            Apply(item);
            return item;
        }

        private void Apply(ToolStripItem item)
        {
            item.Text = caption;
            item.Enabled = enabled;
            item.Visible = visibility != BarItemVisibility.Never;
            item.Image = GetImage(item.Tag is bool large && large);
            if (item.Image != null) item.ImageScaling = ToolStripItemImageScaling.None;
        }

        private void Update()
        {
            shown.RemoveAll(i => i.IsDisposed);
            foreach (ToolStripItem item in shown) Apply(item);
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>An item that opens a drop-down of other items' links.</summary>
    public class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool large, bool menu)
        {
            ToolStripDropDownItem item = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (large) item.TextImageRelation = TextImageRelation.ImageAboveText;
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info.BeginGroup) item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDownItems.Add(info.Item.CreateToolStripItem(new BarItemLink(info.Item, info.BeginGroup), false, true));
            }
            return Show(item, large);
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : CollectionBase
    {
        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos) List.Add(info);
        }
    }

    /// <summary>The place of an item in a group or menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            List.Add(link);
            return link;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
