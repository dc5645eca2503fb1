// Stands in for the ICSharpCode.TextEditor control: the document, its selection, folding and highlighting parts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ICSharpCode.TextEditor.Document
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
    }

    public enum DocumentSelectionMode
    {
        /// <summary>
        /// The library's enum also has Additive; this stub has only Normal.
        /// </summary>
        Normal
    }

    public interface ITextEditorProperties
    {
        bool ShowInvalidLines { get; set; }
        DocumentSelectionMode DocumentSelectionMode { get; }
    }

    internal class DefaultTextEditorProperties : ITextEditorProperties
    {
        public bool ShowInvalidLines { get; set; } = true;
        public DocumentSelectionMode DocumentSelectionMode { get; }
    }

    public interface IDocument
    {
        event DocumentEventHandler DocumentChanged;
        string TextContent { get; set; }
        int TextLength { get; }
        FoldingManager FoldingManager { get; }
        IHighlightingStrategy HighlightingStrategy { get; set; }
        ITextEditorProperties TextEditorProperties { get; }
        char GetCharAt(int offset);
        Point OffsetToPosition(int offset);
        void Insert(int offset, string text);
        void Remove(int offset, int length);
    }

    /// <summary>The text as one string; positions are (column, line), both 0-based; "\r\n", "\n" and "\r" end a line.</summary>
    internal class DefaultDocument : IDocument
    {
        private string text = string.Empty;

        public DefaultDocument()
        {
            FoldingManager = new FoldingManager(this);
        }

        public event DocumentEventHandler DocumentChanged;

        public string TextContent
        {
            get { return text; }
            set { Change(value ?? string.Empty); }
        }

        public int TextLength { get { return text.Length; } }

        public FoldingManager FoldingManager { get; }

        public IHighlightingStrategy HighlightingStrategy { get; set; }

        public ITextEditorProperties TextEditorProperties { get; } = new DefaultTextEditorProperties();

        public char GetCharAt(int offset)
        {
            return text[offset];
        }

        public Point OffsetToPosition(int offset)
        {
            if (offset < 0 || offset > text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            int line = 0, lineStart = 0;
            for (int i = 0; i < offset; i++)
            {
                if (text[i] == '\n' || (text[i] == '\r' && (i + 1 >= text.Length || text[i + 1] != '\n')))
                {
                    line++;
                    lineStart = i + 1;
                }
            }
            return new Point(offset - lineStart, line);
        }

        internal int PositionToOffset(Point position)
        {
            int offset = 0;
            for (int line = 0; line < position.Y && offset < text.Length; offset++)
            {
                if (text[offset] == '\n' || (text[offset] == '\r' && (offset + 1 >= text.Length || text[offset + 1] != '\n')))
                {
                    line++;
                }
            }
            return Math.Min(offset + position.X, text.Length);
        }

        public void Insert(int offset, string value)
        {
            Change(text.Insert(offset, value));
        }

        public void Remove(int offset, int length)
        {
            Change(text.Remove(offset, length));
        }

        private void Change(string value)
        {
            text = value;
            DocumentChanged?.Invoke(this, new DocumentEventArgs());
        }
    }

    public interface ISelection
    {
        int Offset { get; }
        int EndOffset { get; }
        string SelectedText { get; }
    }

    internal class DefaultSelection : ISelection
    {
        public DefaultSelection(int offset, string selectedText)
        {
            Offset = offset;
            SelectedText = selectedText;
        }

        public int Offset { get; }
        public int EndOffset { get { return Offset + SelectedText.Length; } }
        public string SelectedText { get; }
    }

    /// <summary>The selection of a text area, kept by its text box (whose length is read from the selected text).</summary>
    public class SelectionManager
    {
        private readonly DefaultDocument document;
        private readonly TextBoxBase box;

        internal SelectionManager(DefaultDocument document, TextBoxBase box)
        {
            this.document = document;
            this.box = box;
        }

        public string SelectedText { get { return box.SelectedText; } }

        public bool HasSomethingSelected { get { return box.SelectedText.Length > 0; } }

        public List<ISelection> SelectionCollection
        {
            get
            {
                var selections = new List<ISelection>();
                if (HasSomethingSelected)
                {
                    selections.Add(new DefaultSelection(box.SelectionStart, box.SelectedText));
                }
                return selections;
            }
        }

        public void SetSelection(Point startPosition, Point endPosition)
        {
            int start = document.PositionToOffset(startPosition);
            int end = document.PositionToOffset(endPosition);
            box.Select(Math.Min(start, end), Math.Abs(end - start));
        }

        public void ClearSelection()
        {
            box.Select(box.SelectionStart, 0);
        }
    }

    public enum FoldType
    {
        TypeBody
    }

    public class FoldMarker
    {
        /// <summary>
        /// The stub keeps only the start line and ignores the other arguments, whereas the
        /// library's FoldMarker also keeps the end position, fold type and fold text.
        /// </summary>
        public FoldMarker(IDocument document, int startLine, int startColumn, int endLine, int endColumn, FoldType foldType, string foldText)
        {
            StartLine = startLine;
        }

        public int StartLine { get; }
    }

    public interface IFoldingStrategy
    {
        List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation);
    }

    /// <summary>Holds the fold markers its strategy makes for the document (they are not drawn).</summary>
    public class FoldingManager
    {
        private readonly IDocument document;

        internal FoldingManager(IDocument document)
        {
            this.document = document;
        }

        public IFoldingStrategy FoldingStrategy { get; set; }

        public List<FoldMarker> FoldMarker { get; private set; } = new List<FoldMarker>();

        public void UpdateFoldings(string fileName, object parseInfo)
        {
            if (FoldingStrategy != null)
            {
                FoldMarker = FoldingStrategy.GenerateFoldMarkers(document, fileName, parseInfo) ?? new List<FoldMarker>();
            }
        }
    }

    public interface IHighlightingStrategy
    {
    }

    public class SyntaxMode
    {
        public SyntaxMode(string fileName, string name, string[] extensions)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public interface ISyntaxModeFileProvider
    {
        ICollection<SyntaxMode> SyntaxModes { get; }
        XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode);
        void UpdateSyntaxModeList();
    }

    /// <summary>Keeps the syntax mode providers; highlighters are looked up by name and do no colouring.</summary>
    public class HighlightingManager
    {
        private readonly List<ISyntaxModeFileProvider> providers = new List<ISyntaxModeFileProvider>();
        private readonly Dictionary<string, IHighlightingStrategy> highlighters = new Dictionary<string, IHighlightingStrategy>(StringComparer.OrdinalIgnoreCase);

        public static HighlightingManager Manager { get; } = new HighlightingManager();

        public void AddSyntaxModeFileProvider(ISyntaxModeFileProvider provider)
        {
            // Providers are only stored here and never read, whereas the library's manager reads
            // the syntax modes a provider lists when it is added.
            providers.Add(provider);
        }

        public IHighlightingStrategy FindHighlighter(string name)
        {
            IHighlightingStrategy strategy;
            if (!highlighters.TryGetValue(name, out strategy))
            {
                strategy = new PlainHighlightingStrategy();
                highlighters.Add(name, strategy);
            }
            return strategy;
        }

        private class PlainHighlightingStrategy : IHighlightingStrategy
        {
        }
    }
}
