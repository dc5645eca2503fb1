// Stands in for the DevExpress control suite: DevExpress.XtraTab (tab control with closable pages).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Draws a WinForms tab control whose page headers show an image, the page text and an X glyph.
    /// Releasing a left click on a glyph raises CloseButtonClick with that page. Several changes
    /// make the control recompute one shared header width: a page's text, image, close setting or
    /// header appearance, a page being added, a font change, or a change of show mode. The page
    /// collection wraps the base TabPages, and Move reinserts a page and then restores the
    /// previously selected page.
    /// </summary>
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        private DefaultBoolean showCloseButton = DefaultBoolean.Default;
        private Image image;

        public XtraTabPage()
        {
            Appearance.Header.Changed += (s, e) => HeaderChanged();
        }

        public PageAppearance Appearance { get; } = new PageAppearance();

        public DefaultBoolean ShowCloseButton
        {
            get { return showCloseButton; }
            set { showCloseButton = value; HeaderChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; HeaderChanged(); }
        }

        private void HeaderChanged()
        {
            (Parent as XtraTabControl)?.UpdateItemSize();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            HeaderChanged();
        }

        internal Image HeaderImage
        {
            get { return Appearance.Header.Options.UseImage && Appearance.Header.Image != null ? Appearance.Header.Image : image; }
        }
    }

    /// <summary>The pages of an XtraTabControl, in tab order.</summary>
    public class XtraTabPageCollection : IEnumerable
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        private TabControl.TabPageCollection Pages { get { return ((TabControl)owner).TabPages; } }

        public int Count { get { return Pages.Count; } }

        public XtraTabPage this[int index] { get { return (XtraTabPage)Pages[index]; } }

        public XtraTabPage Add()
        {
            var page = new XtraTabPage();
            Pages.Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            Pages.Add(page);
        }

        public void Remove(XtraTabPage page)
        {
            Pages.Remove(page);
        }

        public void Clear()
        {
            Pages.Clear();
        }

        public int IndexOf(XtraTabPage page)
        {
            return Pages.IndexOf(page);
        }

        /// <summary>Moves the page to the index (clamped to the collection), keeping the selection.</summary>
        public void Move(int newIndex, XtraTabPage page)
        {
            int oldIndex = IndexOf(page);
            if (oldIndex == -1) return;
            newIndex = Math.Max(0, Math.Min(newIndex, Count - 1));
            if (newIndex == oldIndex) return;
            XtraTabPage selected = owner.SelectedTabPage;
            owner.SuspendLayout();
            Pages.Remove(page);
            Pages.Insert(newIndex, page);
            owner.SelectedTabPage = selected;
            owner.ResumeLayout();
        }

        public IEnumerator GetEnumerator()
        {
            return Pages.GetEnumerator();
        }
    }

    /// <summary>Tab control whose page headers show the page image and a close glyph that raises CloseButtonClick.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private const int CloseSize = 10;
        private ClosePageButtonShowMode closePageButtonShowMode;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SizeMode = TabSizeMode.Fixed;
            UpdateItemSize();
        }

        /// <summary>Raised with ClosePageButtonEventArgs when a page's close glyph is clicked.</summary>
        public event EventHandler CloseButtonClick;

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return closePageButtonShowMode; }
            set { closePageButtonShowMode = value; UpdateItemSize(); }
        }

        /// <summary>Makes every header wide enough for the widest image, text and close glyph.</summary>
        internal void UpdateItemSize()
        {
            if (TabPages == null) return;
            int width = 60;
            foreach (XtraTabPage page in TabPages)
            {
                int needed = TextRenderer.MeasureText(page.Text ?? string.Empty, Font).Width + 12;
                if (page.HeaderImage != null) needed += 18;
                if (page.ShowCloseButton != DefaultBoolean.False && closePageButtonShowMode != ClosePageButtonShowMode.Default
                    || page.ShowCloseButton == DefaultBoolean.True) needed += CloseSize + 6;
                width = Math.Max(width, needed);
            }
            // Every header gets the single widest width here, because the size mode is fixed;
            // DevExpress sizes each header to its own content by default.
            ItemSize = new Size(width, Font.Height + 8);
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdateItemSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateItemSize();
        }

        /// <summary>
        /// Only Page is filled in this stub; DevExpress hit info also reports which part of the
        /// control lies under the point.
        /// </summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            var hitInfo = new XtraTabHitInfo();
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(point)) hitInfo.Page = TabPages[i];
            return hitInfo;
        }

        private bool ShowsCloseButton(XtraTabPage page)
        {
            if (page.ShowCloseButton == DefaultBoolean.False) return false;
            switch (closePageButtonShowMode)
            {
                case ClosePageButtonShowMode.InAllTabPageHeaders: return true;
                case ClosePageButtonShowMode.InActiveTabPageHeader: return page == SelectedTab;
                default: return page.ShowCloseButton == DefaultBoolean.True;
            }
        }

        private Rectangle CloseRect(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - CloseSize - 4, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabCount) return;
            var page = (XtraTabPage)TabPages[e.Index];
            Rectangle bounds = e.Bounds;
            int x = bounds.Left + 3;
            Image image = page.HeaderImage;
            if (image != null)
            {
                int size = Math.Min(16, bounds.Height - 2);
                e.Graphics.DrawImage(image, new Rectangle(x, bounds.Top + (bounds.Height - size) / 2, size, size));
                x += size + 2;
            }
            TextRenderer.DrawText(e.Graphics, page.Text, Font, new Rectangle(x, bounds.Top, bounds.Right - x, bounds.Height),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (ShowsCloseButton(page))
            {
                Rectangle close = CloseRect(e.Index);
                using (var pen = new Pen(ForeColor, 1.5f))
                {
                    e.Graphics.DrawLine(pen, close.Left + 2, close.Top + 2, close.Right - 2, close.Bottom - 2);
                    e.Graphics.DrawLine(pen, close.Right - 2, close.Top + 2, close.Left + 2, close.Bottom - 2);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            for (int i = 0; i < TabCount; i++)
            {
                XtraTabPage page = TabPages[i];
                if (ShowsCloseButton(page) && CloseRect(i).Contains(e.Location))
                {
                    CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(page));
                    return;
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class XtraTabHitInfo
    {
        public XtraTabPage Page { get; internal set; }
    }

    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }
}
