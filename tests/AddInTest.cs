using System;
using System.Linq;
using System.Windows.Forms;
using dravevio;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dravevio.Tests
{
    /// <summary>Each test loads the add-in through the stand-in loader into a Word with one open document, as the example host does.</summary>
    public abstract class AddInTest : IDisposable
    {
        protected readonly Word.Application word = new Word.Application();
        protected readonly AddInLoader loader;
        protected readonly Word.Document doc;

        protected AddInTest()
        {
            loader = new AddInLoader(typeof(ThisAddIn).Assembly, word);
            doc = word.Open("", false);
        }

        public void Dispose()
        {
            loader.Unload();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        protected RibbonControl Ribbon(string name) => loader.Find(name);

        protected CustomTaskPane Pane<T>(Word.Document document = null) =>
            loader.Panes.Last(pane => pane.Control is T && pane.Window == (document ?? word.ActiveDocument).ActiveWindow);

        protected static WebView2 View(Control control) => control.Controls.OfType<WebView2>().First();

        /// <summary>What the pane's web view shows: its address and every message posted to it.</summary>
        protected string Shows<T>(Word.Document document = null) => View(Pane<T>(document).Control).Text;

        /// <summary>A call the main pane's page (or the chat page) makes on its "bridge".</summary>
        protected object Page(string method, params string[] args) =>
            View(Pane<UserControl1>().Control).CoreWebView2.CallHostObject("bridge", method, args);

        protected object Chat(string method, params string[] args) =>
            View(Pane<UserControl2>().Control).CoreWebView2.CallHostObject("bridge", method, args);

        protected static T[] Windows<T>() => Application.OpenForms.OfType<T>().ToArray();
    }
}
