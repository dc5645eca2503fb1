using System;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Document;
using PasswordManager.Interfaces;
using XmlFolding;

namespace PasswordManager.UserInterface
{
	/// <summary>
	/// タグで囲まれた部分を折りたためるようにしたテキストエディタクラス
	/// </summary>
	public class XmlEditorControl : TextEditorControl
	{
		/// <summary>
		/// テキストエディタ中のマーカーを取得する
		/// </summary>
		/// <returns>Markers of the text editor.</returns>
		public List<FoldMarker> Markers
		{
			get
			{
				// Any other folding strategy has no marker list to offer, so callers get an empty
				// list instead of null.
				var strategy = Document.FoldingManager.FoldingStrategy as XmlFoldingStrategy;
				if (strategy != null)
				{
					return strategy.GetFoldMarkers();
				}
				return new List<FoldMarker>();
			}
		}

		/// <summary>
		/// XmlEditorControlクラスの初期化
		/// </summary>
		public XmlEditorControl()
		{
			// Add a document event observer.
			// The indexes of fold markers are changed when text of
			// the editor is changed (inserted or removed).  It is
			// necessary to update the folidings.
			Document.DocumentChanged += new DocumentEventHandler(DocumentChanged);

			// Set folding strategy.
			Document.FoldingManager.FoldingStrategy = new XmlFoldingStrategy();

			// Add custom syntax mode.
			// The folding strategy needs xml mode.
			HighlightingManager.Manager.AddSyntaxModeFileProvider(new SyntaxModeFileProvider());

			// There is no direct method in TextEditorControl class
			// to disable showing invalid lines.
			TextEditorProperties.ShowInvalidLines = false;

			// Set syntax highlighting.
			Document.HighlightingStrategy = HighlightingManager.Manager.FindHighlighter("XML");
		}

		/// <summary>
		/// ドキュメントの内容が変化した場合に折りたたみマーカーを更新
		/// </summary>
		/// <param name="sender">Object that caused the event.</param>
		/// <param name="e">Event parameter</param>
		void DocumentChanged(object sender, DocumentEventArgs e)
		{
			// UpdateFoldings method causes updating fold markers in
			// the XmlFoldingStrategy class.  It is necessary to call
			// the method when text of the editor is changed.
			Document.FoldingManager.UpdateFoldings("", null);
		}

		/// <summary>
		/// 画面表示の初期化
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// htmlEditor
			//
			this.Name = "htmlEditor";
			ShowVRuler = false;
			ResumeLayout(false);
		}

		/// <summary> Iner class to define custom xml syntax mode. </summary>
		private class SyntaxModeFileProvider : ISyntaxModeFileProvider
		{
			/// <summary> Custom xml syntax name. </summary>
			public static readonly string SyntaxModeName = "CustomXML";
			/// <summary> All of the syntax modes. </summary>
			private List<SyntaxMode> _syntaxModes = new List<SyntaxMode>();
			/// <summary>
			/// Gets all the syntax modes.
			/// </summary>
			/// <returns>All the syntax modes.</returns>
			public ICollection<SyntaxMode> SyntaxModes { get { return _syntaxModes; } }
			/// <summary>
			/// Initializes the new instance of SyntaxModeFileProvider class.
			/// </summary>
			public SyntaxModeFileProvider()
			{
				// The name must match SyntaxModeName so that GetSyntaxModeFile recognises the
				// request and serves the embedded definition.
				_syntaxModes.Add(
					new SyntaxMode("Xml", SyntaxModeName, new string []{ "*.xml" }));
			}

			/// <summary>
			/// Gets the syntax mode xml definition as a XmlTextReader.
			/// </summary>
			/// <param name="syntaxMode">Syntax mode to get definition.</param>
			/// <returns>XmlTextReader that defines the syntax mode.</returns>
			public XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode)
			{
				XmlTextReader reader = null;
				// Requests for any other mode get null, which leaves them to other providers.
				if (syntaxMode.Name == SyntaxModeName)
				{
                    reader = new XmlTextReader(
						Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "PasswordManager.UserInterface.sample.xshd"));
				}
				return reader;
			}

			/// <summary> Updates the syntax mode list. </summary>
			public void UpdateSyntaxModeList()
			{
				// NOP
			}
		}

        #region Marker Manipulation

        public string SelectedText
        {
            get
            {
                return this.ActiveTextAreaControl.SelectionManager.SelectedText;
            }
        }

        // We need direct access to selection manager after deleting the second tag.
        public SelectionManager SelectionManager
        {
            get
            {
                return this.ActiveTextAreaControl.SelectionManager;
            }
        }

        /// <summary>
        /// Do edit action against the active text area.
        /// </summary>
        /// <param name="action">The action DO.</param>
        public void DoEditAction(IEditAction action)
        {
            TextEditorControl control = this;
            if (control != null && action != null)
            {
                // The action runs against the active text area only, so with a split view the
                // other pane is not the target.
                TextArea textArea = control.ActiveTextAreaControl.TextArea;
                // BeginUpdate and EndUpdate bracket the edit so the view repaints once. The
                // finally block keeps them paired even if the action throws.
                control.BeginUpdate();
                try
                {
                    // The document is locked so the edit and the selection check see one
                    // consistent state.
                    lock (control.Document)
                    {
                        action.Execute(textArea);
                        // The selection is cleared only when the editor is set to auto-clear and
                        // is in normal (not block) selection mode. This matches how the editor
                        // itself handles key actions.
                        if (textArea.SelectionManager.HasSomethingSelected
                            && textArea.AutoClearSelection
                            && textArea.Document.TextEditorProperties.DocumentSelectionMode == DocumentSelectionMode.Normal)
                        {
                            textArea.SelectionManager.ClearSelection();
                        }
                    }
                }
                finally
                {
                    control.EndUpdate();
                    // The caret is refreshed after EndUpdate, because the text under it may have
                    // moved.
                    textArea.Caret.UpdateCaretPosition();
                }
            }
        }

        /// <summary>
        /// Insert the start and end tag with the given index around the selecton
        /// and then clear the selection.
        /// </summary>
        /// <param name="markerIndex">Index of the tag being inserted.</param>
        public string InsertTextAtCursor(int markerIndex)
        {
            string startMarker = String.Format(PasswordStore.StartMarkerFormat, markerIndex);
            string selectedText = String.Empty;

            SelectionManager selectionManager = this.ActiveTextAreaControl.TextArea.SelectionManager;
            // With no selection nothing is inserted and the empty string is returned.
            if (selectionManager.HasSomethingSelected)
            {
                // Only the first selection is wrapped.
                ISelection selection = selectionManager.SelectionCollection[0];
                selectedText = selection.SelectedText;
                // The end marker is inserted first. Inserting at EndOffset leaves Offset
                // unchanged, so the start marker still lands in the right place. Swapping the
                // order would shift EndOffset by the start marker's length.
                Document.Insert(selection.EndOffset, String.Format(PasswordStore.EndMarkerFormat, markerIndex));
                Document.Insert(selection.Offset, startMarker);
                selectionManager.ClearSelection();
            }

            return selectedText;
        }

        /// <summary>
        /// Check to see if the selection contains one of our markers.
        /// </summary>
        /// <returns>-1 if not, or the index of the marker if found.</returns>
        public int IsMarkerPresent()
        {
            SelectionManager selectionManager = this.ActiveTextAreaControl.TextArea.SelectionManager;
            if (selectionManager.HasSomethingSelected)
            {
                ISelection selection = selectionManager.SelectionCollection[0];
                // The scan starts one character before the selection, so a start marker only
                // counts when it sits directly before the selected text, apart from spaces.
                return IsStartMarker(this.ActiveTextAreaControl.Document, selection.Offset - 1);
            }

            return PasswordStore.EmptyMarkerIndex;
        }

        /// <summary>
        /// Check to see if current selection has our marker and remove them.
        /// </summary>
        /// <returns>-1 if not, or index of the tag that was removed if it was.</returns>
        public int DeleteMarker()
        {
            int index = PasswordStore.EmptyMarkerIndex;

            SelectionManager selectionManager = this.ActiveTextAreaControl.TextArea.SelectionManager;
            if (selectionManager.HasSomethingSelected)
            {
                ISelection selection = selectionManager.SelectionCollection[0];

                StringBuilder markerBuffer = new StringBuilder();
                // The probe returns one position before the first character it scanned, so
                // startOffset is that first character: the start of the marker.
                int startOffset = ProbeForStartMarker(this.ActiveTextAreaControl.Document, selection.Offset - 1, markerBuffer) + 1;
                if (PasswordStore.IsStartMarker(markerBuffer.ToString()))
                {
                    index = PasswordStore.FindMarkerIndexFromString(markerBuffer.ToString());
                    markerBuffer.Remove(0, markerBuffer.Length);
                    int endOffset = ProbeForEndMarker(this.ActiveTextAreaControl.Document, selection.EndOffset, markerBuffer);
                    if (PasswordStore.IsEndMarker(markerBuffer.ToString()))
                    {
                        // The end marker is removed before the start marker, for the same reason
                        // as in InsertTextAtCursor: removing text after Offset leaves startOffset
                        // and Offset valid.
                        this.ActiveTextAreaControl.Document.Remove(selection.EndOffset, endOffset - selection.EndOffset);
                        // selection.Offset - startOffset also removes the gap between the marker
                        // and the selection, so everything the probe scanned is removed.
                        this.ActiveTextAreaControl.Document.Remove(startOffset, selection.Offset - startOffset);

                        // Explicitly clear the selection since it's no longer valid.
                        this.ActiveTextAreaControl.SelectionManager.ClearSelection();
                        // The index is returned only when both markers were removed.
                        return index;
                    }
                }
            }

            return PasswordStore.EmptyMarkerIndex;
        }

        /// <summary>
        /// Check to see whether the given offset is preceded by an opening tag.
        /// </summary>
        /// <param name="document">Document to be probed.</param>
        /// <param name="offset">Starting position to check.</param>
        /// <returns>-1 if not, or the index of the tag contained in the start marker.</returns>
        public static int IsStartMarker(
            IDocument document,
            int offset)
        {
            StringBuilder markerBuffer = new StringBuilder();
            ProbeForStartMarker(document, offset, markerBuffer);
            if (PasswordStore.IsStartMarker(markerBuffer.ToString()))
            {
                return PasswordStore.FindMarkerIndexFromString(markerBuffer.ToString());
            }

            return PasswordStore.EmptyMarkerIndex;
        }

        /// <summary>
        /// Scans backwards from offset for up to StartMarkerLength accepted characters, stopping at
        /// the start of the document, and builds the marker text in reading order. It returns the
        /// offset one before the last character examined.
        /// </summary>
        private static int ProbeForStartMarker(
            IDocument document,
            int offset,
            StringBuilder markerBuffer)
        {
            int idx;
            for (idx = 0; idx < PasswordStore.StartMarkerLength && offset >= 0; ++idx)
            {
                char currentChar = document.GetCharAt(offset);
                if (PasswordStore.IsValidStartMarkerCharacter(currentChar))
                {
                    // Add parentheses to avoid wornings.
                    if ((markerBuffer.Length != 0) || (currentChar != ' '))
                    {
                        // Insert at position 0 because the scan runs backwards.
                        markerBuffer.Insert(0, currentChar);
                    }
                    else
                    {
                        // Spaces before any marker character is found are skipped without counting
                        // toward the marker length. Example: with two spaces between the marker
                        // and the selection, the scan reads StartMarkerLength + 2 characters.
                        --idx;
                    }
                }

                --offset;
            }

            return offset;
        }

        /// <summary>
        /// Check to see whether the given offset is followed by a closing tag.
        /// </summary>
        /// <param name="document">Document to be probed.</param>
        /// <param name="offset">Starting position to check.</param>
        /// <returns>-1 if not, or the index of the tag contained in the end marker.</returns>
        public static int IsEndMarker(
            IDocument document,
            int offset)
        {
            StringBuilder markerBuffer = new StringBuilder();
            ProbeForEndMarker(document, offset, markerBuffer);
            if (PasswordStore.IsEndMarker(markerBuffer.ToString()))
            {
                return PasswordStore.FindMarkerIndexFromString(markerBuffer.ToString());
            }

            return PasswordStore.EmptyMarkerIndex;
        }

        /// <summary>
        /// The forward mirror of ProbeForStartMarker, stopping at the end of the document. It returns
        /// the offset just past the last character examined, so endOffset - EndOffset is the length
        /// to remove.
        /// </summary>
        private static int ProbeForEndMarker(
            IDocument document,
            int offset,
            StringBuilder markerBuffer)
        {
            int idx;
            for (idx = 0; idx < PasswordStore.EndMarkerLength && offset < document.TextLength; ++idx)
            {
                char currentChar = document.GetCharAt(offset);
                if (PasswordStore.IsValidEndMarkerCharacter(currentChar))
                {
                    // Add parentheses to avoid wornings.
                    if ((markerBuffer.Length != 0) || (currentChar != ' '))
                    {
                        markerBuffer.Append(currentChar);
                    }
                    else
                    {
                        // Leading spaces after the selection do not count toward EndMarkerLength,
                        // just as in ProbeForStartMarker.
                        --idx;
                    }
                }

                ++offset;
            }

            return offset;
        }
        #endregion

    }
}
