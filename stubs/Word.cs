// Stand-in for Word's object model (Microsoft.Office.Interop.Word): Word is not on this machine.
// It holds what the add-in calls, plus what the example host and the tests use to play Word's
// part (open, activate and close a document, select, add a bookmark). The text is real: a Range is
// a span of its document's text, and setting Range.Text replaces that span in the document.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public delegate void DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    public class Application
    {
        public readonly List<Document> Documents = new List<Document>();
        public Document ActiveDocument { get; private set; }
        public Window ActiveWindow => ActiveDocument?.ActiveWindow;
        public Selection Selection => ActiveDocument?.Selection;
        public event Action<Document, Window> WindowActivate, WindowDeactivate;
        public event DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event Action<Document> NewDocument, DocumentOpen;
        public event Action<Selection> WindowSelectionChange;

        /// <summary>A new (isNew) or opened document, in Word's order: the window before is
        /// deactivated, NewDocument or DocumentOpen is raised, then the new window activated.</summary>
        public Document Open(string text, bool isNew)
        {
            var doc = new Document(text);
            Documents.Add(doc);
            Deactivate();
            ActiveDocument = doc;
            (isNew ? NewDocument : DocumentOpen)?.Invoke(doc);
            WindowActivate?.Invoke(doc, doc.ActiveWindow);
            return doc;
        }

        /// <summary>Activates the document's window; the window already active raises nothing.</summary>
        public void Activate(Document doc)
        {
            if (doc == ActiveDocument)
            {
                return;
            }
            Deactivate();
            ActiveDocument = doc;
            WindowActivate?.Invoke(doc, doc.ActiveWindow);
        }

        private void Deactivate()
        {
            if (ActiveDocument != null)
            {
                WindowDeactivate?.Invoke(ActiveDocument, ActiveDocument.ActiveWindow);
            }
        }

        public void Close(Document doc)
        {
            bool cancel = false;
            DocumentBeforeClose?.Invoke(doc, ref cancel);
            if (cancel)
            {
                return;
            }
            Documents.Remove(doc);
            if (doc == ActiveDocument)
            {
                ActiveDocument = null;
                if (Documents.Count > 0)
                {
                    Activate(Documents[Documents.Count - 1]);
                }
            }
        }

        public void Select(int start, int end)
        {
            Selection.Start = start;
            Selection.End = end;
            WindowSelectionChange?.Invoke(Selection);
        }
    }

    public class Document
    {
        internal string text;

        public Document(string text)
        {
            this.text = text;
            ActiveWindow = new Window(this);
            Selection = new Selection(this);
        }

        public Window ActiveWindow { get; }
        public Selection Selection { get; }
        public Bookmarks Bookmarks { get; } = new Bookmarks();
        public Range Content => new Range(this, 0, text.Length);

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, (int)Start, (int)End);
        }
    }

    public class Range
    {
        private readonly Document document;

        public Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; set; }
        public int End { get; set; }

        public string Text
        {
            get => document.text.Substring(Start, End - Start);
            set
            {
                document.text = document.text.Substring(0, Start) + value + document.text.Substring(End);
                End = Start + value.Length;
            }
        }
    }

    public class Selection
    {
        private readonly Document document;

        public Selection(Document document)
        {
            this.document = document;
        }

        public int Start { get; set; }
        public int End { get; set; }
        public Range Range => new Range(document, Start, End);
        public string Text => Range.Text;
    }

    public class Bookmarks
    {
        private readonly Dictionary<string, Range> bookmarks = new Dictionary<string, Range>();
        public int Count => bookmarks.Count;

        public void Add(string Name, Range range)
        {
            bookmarks[Name] = range;
        }
    }

    public class Window
    {
        public Window(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
