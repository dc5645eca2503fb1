/*
 * Computes code-folding regions for XML text in the text editor: one fold for each element whose
 * start and end tags lie on different lines, and one for each comment spanning several lines.
 * GenerateFoldMarkers reads the document with an XmlTextReader. It pushes an ElementInfo holding
 * the start tag's zero-based position for each non-empty element and pops it at the matching end
 * tag to build a marker. The resulting list is kept in a field, which GetFoldMarkers returns until
 * the next generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using ICSharpCode.TextEditor.Document;

namespace XmlFolding
{
    internal class XmlFoldingStrategy : IFoldingStrategy
    {
        private List<FoldMarker> foldMarkers;

        public List<FoldMarker> GetFoldMarkers()
        {
            return foldMarkers;
        }

        public List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation)
        {
            // The list is rebuilt from scratch on every call, and the stack pairs each end tag
            // with the innermost open start tag.
            foldMarkers = new List<FoldMarker>();
            Stack<ElementInfo> openElements = new Stack<ElementInfo>();
            // If reading fails anywhere, the markers the document already holds are returned
            // instead of the partial list, so existing folds remain while the XML is malformed.
            try
            {
                using (XmlTextReader xReader = new XmlTextReader(new StringReader(document.TextContent)))
                {
                    // With no resolver, DTDs and other external references in the text are not
                    // fetched.
                    xReader.XmlResolver = null;
                    while (xReader.Read())
                    {
                        // Self-closing elements have no end tag, so they are not pushed and never
                        // fold.
                        if ((xReader.NodeType == XmlNodeType.Element) && (!xReader.IsEmptyElement))
                            openElements.Push(CreateElementInfo(xReader)); // <Node>  Prefix:Element
                        else if (xReader.NodeType == XmlNodeType.EndElement)
                        { // </Node>
                            // The reader rejects mismatched tags, so the popped entry belongs to
                            // the element that this end tag closes.
                            ElementInfo info = openElements.Pop();
                            FoldMarker fMarker = CreateElementFoldMarker(document, xReader, info);
                            if (fMarker != null)
                            {
                                GetFoldMarkers().Add(fMarker);
                            }
                        }
                        else if (xReader.NodeType == XmlNodeType.Comment)
                        {
                            FoldMarker fMarker = CreateCommentFoldMarker(document, xReader);
                            if (fMarker != null)
                            {
                                GetFoldMarkers().Add(fMarker);
                            }
                        }
                    }
                }
            }
            catch
            {
                // invalid xml?
                return document.FoldingManager.FoldMarker;
            }

            return GetFoldMarkers();
        }

        /// <summary>
        /// Remembers a start tag until its end tag is read: its zero-based line, the zero-based
        /// column of its '&lt;', and its local name and prefix.
        /// </summary>
        private struct ElementInfo
        {
            //Node start offset
            int posOffset;
            //Node start line
            int posLine;
            //Complete node string that would be visible.
            string nodeString;
            string prefix;

            public int Column()
            {
                return posOffset;
            }

            public int Line()
            {
                return posLine;
            }

            public string GetFoldText()
            {
                // For a start tag ns:item the collapsed text is <ns:item></ns:item>.
                return "<" + GetQualifiedName() + "></" + GetQualifiedName() + ">";
            }

            public string GetQualifiedName()
            {
                if (!string.IsNullOrEmpty(prefix))
                    return prefix + ":" + nodeString;
                else
                    return nodeString;
            }

            public ElementInfo(int uiPosOffset, int uiPosLine, string node, string prefix)
            {
                //Node start offset
                posOffset = uiPosOffset;
                //Node start line
                posLine = uiPosLine;
                //Complete node string that is visible.
                nodeString = node;
                this.prefix = prefix;
            }
        }

        private ElementInfo CreateElementInfo(XmlTextReader xReader)
        {
            // The reader's LinePosition is one-based and points at the name after '<', so
            // subtracting 2 gives the zero-based column of '<': for <root> at the start of a line,
            // 2 - 2 = 0. LineNumber is also one-based, hence the - 1.
            ElementInfo folding = new ElementInfo(xReader.LinePosition - 2, xReader.LineNumber - 1, xReader.LocalName, xReader.Prefix);

            return folding;
        }

        private FoldMarker CreateElementFoldMarker(IDocument document, XmlTextReader xReader, ElementInfo info)
        {
            // The reader's line is one-based; info.Line() is zero-based, and so is the end line.
            int newCurrentPosLine = xReader.LineNumber - 1;

            // At an end tag LinePosition is one-based and points at the name after '</', so adding
            // the qualified name's length gives the zero-based column just past '>'. For </root>
            // at column 0 that is 3 + 4 = 7, the tag's length. An element that closes on its start
            // line yields null.
            FoldMarker folding = null;

            //Folding Exists only if the End node Exists on different lines.
            if (newCurrentPosLine > info.Line())
                folding = new FoldMarker(document,
                    info.Line(), // Start Line
                    info.Column(),  // Start Offset; also end textmarker from below
                    newCurrentPosLine, // End Line (absolute)
                    xReader.LinePosition + info.GetQualifiedName().Length,  // startText till ">" 
                    FoldType.TypeBody,
                    info.GetFoldText()); // Folding text

            return folding;
        }

        private FoldMarker CreateCommentFoldMarker(IDocument document, XmlTextReader xReader)
        {
            FoldMarker folding = null;
            // As a worked case, a comment opening '<!--' at column 0 has LinePosition 5 and so
            // starts at column 0. If its value is 'a', a line break, then '  b ', it has 2 lines
            // and ends one line lower at column 4 + 3 = 7, just past '-->'.
            string value = xReader.Value;

            if (!string.IsNullOrEmpty(value))
            {
                // Empty comments are skipped, and CRLF is turned into LF before splitting, so both
                // count as a single line break.
                string replaceValue = value.Replace(Environment.NewLine, "\n");
                string[] lines = replaceValue.Split('\n');

                //Folding Exists for comments with more than one line
                if (lines.Length > 1)
                {
                    //Start Line ( Position to start from - also ent textmarker from below)
                    int startLine = xReader.LineNumber - 1;

                    //Start Position
                    int startOffset = xReader.LinePosition - 5;

                    //End line of the commentBlock
                    int endLine = startLine + lines.Length - 1;

                    //'<!--' 'CommentLastLine' '-->'->3
                    int endOffset = lines[lines.Length - 1].Length + 3;

                    string foldText = "<!-- -->";

                    // Folding Marker
                    folding = new FoldMarker(document, startLine, startOffset, endLine, endOffset, FoldType.TypeBody, foldText);
                }

            }
            return folding;
        }


        public XmlFoldingStrategy() { }  // default constructor
    }
}
