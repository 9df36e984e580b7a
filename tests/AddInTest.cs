using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dravevio.Tests
{
    /// <summary>Each test loads the add-in through the stand-in loader into a Word with one open
    /// document, as the example host does, and drives it as a user, Word or a page would.</summary>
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

        protected JObject LastMessage<T>() => JObject.Parse(Shows<T>().Split('\n').Last());

        protected static string Msg(string message) => "\"Message\":\"" + message + "\"";

        /// <summary>A call the main pane's page (or the chat page) makes on its "bridge".</summary>
        protected object Page(string method, params string[] args) =>
            View(Pane<UserControl1>().Control).CoreWebView2.CallHostObject("bridge", method, args);

        protected object Chat(string method, params string[] args) =>
            View(Pane<UserControl2>().Control).CoreWebView2.CallHostObject("bridge", method, args);

        protected static T[] Windows<T>() => Application.OpenForms.OfType<T>().ToArray();

        /// <summary>What the add-in writes to the day's log file while act runs.</summary>
        protected static string Logged(Action act)
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            string before = File.Exists(log) ? File.ReadAllText(log) : "";
            act();
            return File.ReadAllText(log).Substring(before.Length);
        }

        /// <summary>Runs open; each modal dialog it shows is described (type and first label's
        /// text) and then answered: closed, or the button with that text clicked.</summary>
        protected static List<string> Dialogs(Action open, string button = null, Action answer = null)
        {
            var seen = new List<Form>();
            var shown = new List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible && !seen.Contains(form));
                if (dialog == null)
                {
                    return;
                }
                seen.Add(dialog);
                shown.Add(dialog.GetType().Name + " " + dialog.Controls.OfType<Label>().First().Text);
                if (answer != null)
                {
                    answer();
                }
                else if (button != null)
                {
                    dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
