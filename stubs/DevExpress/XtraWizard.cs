// Stands in for the DevExpress control suite: DevExpress.XtraWizard (wizard control and its pages).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Lays out one wizard page at a time between a header and a button bar: the header shows the
    /// page's Text and DescriptionText, and the bar holds Back, Next or Finish, and Cancel. Once a
    /// page is shown and no BeginInit is pending, Back, Next and setting SelectedPage all go
    /// through SelectedPageChanging, which may cancel the change or name another page. Finish and
    /// Cancel raise their own cancellable events, then set the form's DialogResult and close the
    /// form if it is not modal. Pages join the list through Pages or by being added as child
    /// controls. Between BeginInit and EndInit, no page change is raised.
    /// </summary>
    public enum Direction { Forward, Backward }

    /// <summary>A wizard page: its Text is the header title, DescriptionText the line below it.</summary>
    public class BaseWizardPage : Panel
    {
        private string descriptionText;
        private bool allowBack = true, allowCancel = true;

        public BaseWizardPage()
        {
            Visible = false;
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; Changed(); }
        }

        public bool AllowBack
        {
            get { return allowBack; }
            set { allowBack = value; Changed(); }
        }

        public bool AllowCancel
        {
            get { return allowCancel; }
            set { allowCancel = value; Changed(); }
        }

        private WizardControl Owner
        {
            get { return Parent as WizardControl; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Changed();
        }

        private void Changed()
        {
            if (Owner != null && Owner.SelectedPage == this) Owner.UpdatePage();
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    /// <summary>The wizard's pages in navigation order.</summary>
    public class WizardPageCollection : IEnumerable
    {
        private readonly ArrayList pages = new ArrayList();
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return pages.Count; } }

        public BaseWizardPage this[int index] { get { return (BaseWizardPage)pages[index]; } }

        /// <summary>Adds the pages at the end (moving a page there when it is already in the list).</summary>
        public void AddRange(BaseWizardPage[] added)
        {
            foreach (BaseWizardPage page in added)
            {
                pages.Remove(page);
                pages.Add(page);
                if (page.Parent != owner) owner.Controls.Add(page);
            }
            owner.PagesChanged();
        }

        public void Remove(BaseWizardPage page)
        {
            pages.Remove(page);
            if (page.Parent == owner) owner.Controls.Remove(page);
            owner.PagesChanged();
        }

        public int IndexOf(BaseWizardPage page)
        {
            return pages.IndexOf(page);
        }

        public bool Contains(BaseWizardPage page)
        {
            return pages.Contains(page);
        }

        internal void AddFromControls(BaseWizardPage page)
        {
            if (!pages.Contains(page)) pages.Add(page);
        }

        internal void RemoveFromControls(BaseWizardPage page)
        {
            pages.Remove(page);
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    /// <summary>A command button of the wizard as the CustomizeCommandButtons handler sees it.</summary>
    public class WizardButton
    {
        private readonly Button button;

        internal WizardButton(Button button)
        {
            this.button = button;
        }

        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public bool Visible
        {
            get { return button.Visible; }
            set { button.Visible = value; }
        }
    }

    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }

        public BaseWizardPage Page { get; set; }

        public Direction Direction { get; }

        public bool Cancel { get; set; }
    }

    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        internal CustomizeCommandButtonsEventArgs(BaseWizardPage page, WizardButton prev, WizardButton next)
        {
            Page = page;
            PrevButton = prev;
            NextButton = next;
        }

        public BaseWizardPage Page { get; }

        public WizardButton PrevButton { get; }

        public WizardButton NextButton { get; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    /// <summary>
    /// Shows one page at a time under a header, with Back, Next, Finish (last page) and Cancel buttons.
    /// Every page change, by button or by setting SelectedPage, raises SelectedPageChanging, whose
    /// handler may cancel it or name another page.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 56, ButtonBarHeight = 44;
        private readonly Label titleLabel = new Label { AutoSize = false, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label descriptionLabel = new Label { AutoSize = false };
        private readonly Button backButton = new Button(), nextButton = new Button(), finishButton = new Button(), cancelButton = new Button();
        private BaseWizardPage selectedPage;
        private string nextText = "&Next >";
        private bool initializing;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            backButton.Text = "< &Back";
            finishButton.Text = "&Finish";
            cancelButton.Text = "Cancel";
            nextButton.Text = nextText;
            backButton.Click += (s, e) => Step(-1);
            nextButton.Click += (s, e) => Step(1);
            finishButton.Click += (s, e) => OnFinish();
            cancelButton.Click += (s, e) => OnCancel();
            Controls.AddRange(new Control[] { titleLabel, descriptionLabel, backButton, nextButton, finishButton, cancelButton });
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public event CancelEventHandler CancelButtonClick;

        public event CancelEventHandler FinishButtonClick;

        public WizardPageCollection Pages { get; }

        public string NextText
        {
            get { return nextText; }
            set { nextText = value; nextButton.Text = value; }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == null || value == selectedPage) return;
                if (initializing || selectedPage == null)
                {
                    ShowPage(value);
                    return;
                }
                ChangePage(value, Pages.IndexOf(value) >= Pages.IndexOf(selectedPage) ? Direction.Forward : Direction.Backward);
            }
        }

        private void ChangePage(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage prevPage = selectedPage;
            var args = new WizardPageChangingEventArgs(prevPage, page, direction);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel || args.Page == null || args.Page == prevPage) return;
            ShowPage(args.Page);
        }

        private void Step(int delta)
        {
            int i = Pages.IndexOf(selectedPage) + delta;
            if (i >= 0 && i < Pages.Count)
                ChangePage(Pages[i], delta > 0 ? Direction.Forward : Direction.Backward);
        }

        private void OnFinish()
        {
            var args = new CancelEventArgs();
            FinishButtonClick?.Invoke(this, args);
            if (!args.Cancel) CloseForm(DialogResult.OK);
        }

        private void OnCancel()
        {
            var args = new CancelEventArgs();
            CancelButtonClick?.Invoke(this, args);
            if (!args.Cancel) CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null) return;
            form.DialogResult = result;
            if (!form.Modal) form.Close();
        }

        private void ShowPage(BaseWizardPage page)
        {
            selectedPage = page;
            foreach (BaseWizardPage p in Pages) p.Visible = p == page;
            UpdatePage();
        }

        /// <summary>Shows the selected page's header and sets the buttons for it.</summary>
        internal void UpdatePage()
        {
            if (selectedPage == null) return;
            titleLabel.Text = selectedPage.Text;
            descriptionLabel.Text = selectedPage.DescriptionText;
            int index = Pages.IndexOf(selectedPage);
            bool last = index == Pages.Count - 1;
            backButton.Visible = true;
            backButton.Enabled = index > 0 && selectedPage.AllowBack;
            nextButton.Text = nextText;
            nextButton.Visible = !last;
            finishButton.Visible = last;
            cancelButton.Visible = true;
            cancelButton.Enabled = selectedPage.AllowCancel;
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(selectedPage,
                new WizardButton(backButton), new WizardButton(nextButton)));
            PerformLayout();
        }

        internal void PagesChanged()
        {
            if (initializing) return;
            if (selectedPage == null || !Pages.Contains(selectedPage))
            {
                if (Pages.Count > 0) ShowPage(Pages[0]);
                else selectedPage = null;
            }
            else
            {
                UpdatePage();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as BaseWizardPage;
            if (page == null) return;
            Pages.AddFromControls(page);
            page.Visible = page == selectedPage;
            PagesChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var page = e.Control as BaseWizardPage;
            if (page == null) return;
            Pages.RemoveFromControls(page);
            PagesChanged();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width, height = ClientSize.Height;
            titleLabel.SetBounds(12, 8, Math.Max(0, width - 24), 20);
            descriptionLabel.SetBounds(24, 30, Math.Max(0, width - 36), HeaderHeight - 32);
            Rectangle body = new Rectangle(0, HeaderHeight, width, Math.Max(0, height - HeaderHeight - ButtonBarHeight));
            foreach (BaseWizardPage page in Pages) page.Bounds = body;
            bool last = Pages.IndexOf(selectedPage) == Pages.Count - 1;
            int x = width - 12;
            foreach (Button button in new[] { cancelButton, last ? finishButton : nextButton, backButton })
            {
                button.SetBounds(x - 120, height - ButtonBarHeight + 10, 120, 26);
                x -= 126;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, ClientSize.Width, HeaderHeight - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, ClientSize.Height - ButtonBarHeight, ClientSize.Width, ClientSize.Height - ButtonBarHeight);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (selectedPage != null && Pages.Contains(selectedPage)) ShowPage(selectedPage);
            else PagesChanged();
        }
    }
}
