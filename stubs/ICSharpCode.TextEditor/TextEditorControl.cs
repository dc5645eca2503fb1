// Stands in for the ICSharpCode.TextEditor control: an editor over a multiline WinForms text box whose document holds the text.
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    /// <summary>The editor: its document is the text, the text box only shows and edits it.</summary>
    public class TextEditorControl : UserControl
    {
        private readonly DefaultDocument document = new DefaultDocument();
        private readonly TextAreaControl textAreaControl;
        private int updateLevel;
        private bool syncing;

        public TextEditorControl()
        {
            textAreaControl = new TextAreaControl(document) { Dock = DockStyle.Fill };
            Controls.Add(textAreaControl);
            document.DocumentChanged += (s, e) => UpdateView();
            textAreaControl.TextArea.TextChanged += (s, e) =>
            {
                if (!syncing)
                {
                    document.TextContent = textAreaControl.TextArea.Text;
                }
            };
        }

        public IDocument Document { get { return document; } }

        public TextAreaControl ActiveTextAreaControl { get { return textAreaControl; } }

        public ITextEditorProperties TextEditorProperties { get { return document.TextEditorProperties; } }

        /// <summary>
        /// Here this value is only stored; the library's control draws a vertical ruler when it is
        /// set.
        /// </summary>
        public bool ShowVRuler { get; set; }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            textAreaControl.TextArea.ContextMenuStrip = ContextMenuStrip;
        }

        public override string Text
        {
            get { return document.TextContent; }
            set { document.TextContent = value; }
        }

        public void BeginUpdate()
        {
            ++updateLevel;
        }

        public void EndUpdate()
        {
            if (--updateLevel == 0)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
            TextArea box = textAreaControl.TextArea;
            if (updateLevel > 0 || box.Text == document.TextContent)
            {
                return;
            }
            int caret = Math.Min(box.SelectionStart, document.TextLength);
            syncing = true;
            try
            {
                box.Text = document.TextContent;
                box.Select(caret, 0);
            }
            finally
            {
                syncing = false;
            }
            box.Caret.Check();
        }
    }

    /// <summary>The pane holding the text area.</summary>
    public class TextAreaControl : Panel
    {
        private readonly TextArea textArea;

        internal TextAreaControl(DefaultDocument document)
        {
            textArea = new TextArea(document) { Dock = DockStyle.Fill };
            Controls.Add(textArea);
        }

        public TextArea TextArea { get { return textArea; } }

        public IDocument Document { get { return textArea.Document; } }

        public Caret Caret { get { return textArea.Caret; } }

        public SelectionManager SelectionManager { get { return textArea.SelectionManager; } }
    }

    /// <summary>The text box that shows the document; offsets in it are document offsets.</summary>
    public class TextArea : TextBox
    {
        private readonly DefaultDocument document;

        internal TextArea(DefaultDocument document)
        {
            this.document = document;
            Multiline = true;
            WordWrap = false;
            AcceptsTab = true;
            HideSelection = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9f);
            Caret = new Caret(this);
            SelectionManager = new SelectionManager(document, this);
        }

        public IDocument Document { get { return document; } }

        public Caret Caret { get; }

        public SelectionManager SelectionManager { get; }

        /// <summary>
        /// Always true and read-only in this stub, whereas in the library it is a property of the
        /// text area that can be set.
        /// </summary>
        public bool AutoClearSelection { get { return true; } }
    }

    /// <summary>The caret of a text area: the start of the text box's selection.</summary>
    public class Caret
    {
        private readonly TextArea textArea;
        private int lastOffset;

        internal Caret(TextArea textArea)
        {
            this.textArea = textArea;
            textArea.KeyUp += (s, e) => Check();
            textArea.MouseUp += (s, e) => Check();
            // A right-click moves the caret to the clicked place before the context menu shows.
            textArea.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && textArea.SelectedText.Length == 0)
                {
                    textArea.Select(textArea.GetCharIndexFromPosition(e.Location), 0);
                    Check();
                }
            };
        }

        /// <summary>
        /// Raised only when Check finds a new offset: after a key or mouse release, a right-click,
        /// UpdateCaretPosition or a refresh of the view. The library raises it whenever the caret
        /// moves.
        /// </summary>
        public event EventHandler PositionChanged;

        public int Offset { get { return textArea.SelectionStart; } }

        public int Line { get { return textArea.Document.OffsetToPosition(Offset).Y; } }

        public int Column { get { return textArea.Document.OffsetToPosition(Offset).X; } }

        public void UpdateCaretPosition()
        {
            textArea.ScrollToCaret();
            Check();
        }

        internal void Check()
        {
            if (Offset != lastOffset)
            {
                lastOffset = Offset;
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
