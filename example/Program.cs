// The example host: plays Word's part for the add-in, and no more. It loads the add-in through the
// stand-in loader, opens one document (its window comes up: WindowActivate), then reads commands
// from standard input, one a line, and prints what a Word user would see (see the README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Web.WebView2.WinForms;
using Word = Microsoft.Office.Interop.Word;

static class Program
{
    /// <summary>
    /// The one Word application that every command and the loader act on; it lives for the whole
    /// run.
    /// </summary>
    static readonly Word.Application word = new Word.Application();
    /// <summary>
    /// Set in Main before the input thread starts, so every command and the final Unload find it
    /// set.
    /// </summary>
    static AddInLoader loader;

    [STAThread]
    static void Main()
    {
        // UTF-8 without a byte order mark in both directions, so text outside ASCII, such as the
        // dialogs' button labels, passes through the console unchanged.
        Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
        loader = new AddInLoader(typeof(dravevio.ThisAddIn).Assembly, word);
        word.Open("", false);
        // Commands run on this (the UI) thread, in order; a modal dialog's loop runs them too. The
        // next one is read once the UI is idle again: every command is done, or a dialog waits.
        var ui = new Control();
        // Forces the window handle to exist now, because BeginInvoke from the reader thread throws
        // until the control has one.
        ui.CreateControl();
        var idle = new AutoResetEvent(false);
        // The reader thread counts posted, and the UI thread sets started and running; running
        // above one means a command was started from inside a dialog that another command opened.
        int posted = 0, started = 0, running = 0;
        Application.Idle += (sender, e) =>
        {
            // Worked case: after the third line is posted, posted is 3 and started is 2, so
            // nothing is released until the UI has begun that command. If the command opens a
            // modal dialog, running stays 1, but the waiting dialog releases the reader, and the
            // fourth command then runs inside that dialog's loop.
            if (started == posted && (running == 0
                || Application.OpenForms.Cast<Form>().Any(form => form.Modal && form.Visible && form.DialogResult == DialogResult.None)))
            {
                // Releases the single WaitOne below, then resets itself.
                idle.Set();
            }
        };
        new Thread(() =>
        {
            string line;
            // Reading stops at end of input (null) or at a line that trims to quit.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                // Copied on each pass because the lambda below would otherwise capture line itself
                // and could see a later value.
                string command = line;
                // Interlocked, since the Idle handler on the UI thread reads posted.
                int number = Interlocked.Increment(ref posted);
                // started is set before Run, so while Run sits inside a modal loop, the Idle check
                // already counts this command as begun.
                ui.BeginInvoke((Action)(() => { started = number; running++; Run(command); running--; }));
                idle.WaitOne();
            }
            // Unload runs on the UI thread like every command; Environment.Exit then ends the
            // process, since Application.Run below has no main form whose closing would stop it.
            ui.BeginInvoke((Action)(() => { loader.Unload(); Environment.Exit(0); }));
        }) { IsBackground = true }.Start();
        Application.Run();
    }

    static void Run(string line)
    {
        Console.WriteLine("> " + line);
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // The text after the command word: for "type hello world" the trimmed line is longer than
        // "type", so rest is Substring(5), which is "hello world"; a bare "type" gives "".
        string rest = line.Trim().Length > words[0].Length ? line.Trim().Substring(words[0].Length + 1) : "";
        try
        {
            switch (words[0])
            {
                case "ribbon":
                    // Only visible tabs, groups and controls are listed, each level indented two
                    // more spaces, with a menu's visible entries one level below it.
                    foreach (RibbonTab tab in loader.Ribbons.SelectMany(ribbon => ribbon.Tabs).Where(tab => tab.Visible))
                    {
                        Console.WriteLine(tab.Name + " " + tab.Label);
                        foreach (RibbonGroup group in tab.Groups.Where(group => group.Visible))
                        {
                            Console.WriteLine("  " + group.Name);
                            foreach (RibbonControl control in group.Items.Where(control => control.Visible))
                            {
                                // Line breaks inside a label are dropped so that each control
                                // stays on one output line.
                                Console.WriteLine("    " + control.Name + " " + control.Label.Replace("\n", ""));
                                foreach (RibbonControl entry in (control as RibbonMenu)?.Items.Where(entry => entry.Visible) ?? Enumerable.Empty<RibbonControl>())
                                {
                                    Console.WriteLine("      " + entry.Name + " " + entry.Label);
                                }
                            }
                        }
                    }
                    break;
                case "click":
                    // A missing name, a name no control has, or the name of a control that is not
                    // a button throws, and the catch below prints the error.
                    loader.Click(words[1]);
                    break;
                case "type":
                    // Replaces the whole text and puts the caret at its end: "type abc" leaves
                    // selection 3-3.
                    word.ActiveDocument.Content.Text = rest;
                    word.Select(rest.Length, rest.Length);
                    break;
                case "select":
                    word.Select(int.Parse(words[1]), int.Parse(words[2]));
                    break;
                case "mark":
                    // Names follow the count: with two bookmarks already present, the new one is
                    // mark3.
                    word.ActiveDocument.Bookmarks.Add("mark" + (word.ActiveDocument.Bookmarks.Count + 1), word.Selection.Range);
                    break;
                case "doc":
                    // Window numbers are 1-based.
                    Console.WriteLine("window " + (word.Documents.IndexOf(word.ActiveDocument) + 1) + " of " + word.Documents.Count
                        + ": \"" + word.ActiveDocument.Content.Text + "\"");
                    Console.WriteLine("selection " + word.Selection.Start + "-" + word.Selection.End + ": \"" + word.Selection.Text + "\"");
                    Console.WriteLine("bookmarks " + word.ActiveDocument.Bookmarks.Count);
                    break;
                case "new":
                    word.Open("", true);
                    break;
                case "switch":
                    word.Activate(word.Documents[int.Parse(words[1]) - 1]);
                    break;
                case "close":
                    // close cancel: the user cancels at the save prompt, which comes after DocumentBeforeClose
                    Word.DocumentBeforeCloseEventHandler prompt = (Word.Document document, ref bool cancel) => cancel = rest == "cancel";
                    word.DocumentBeforeClose += prompt;
                    word.Close(word.ActiveDocument);
                    word.DocumentBeforeClose -= prompt;
                    break;
                case "panes":
                    foreach (CustomTaskPane pane in loader.Panes)
                    {
                        var window = pane.Window as Word.Window;
                        Console.WriteLine("[window " + (word.Documents.IndexOf(window?.Document) + 1) + "] " + pane.Control.GetType().Name + " \"" + pane.Title
                            + "\" visible=" + pane.Visible + " width=" + pane.Width + " zoom=" + pane.Control.Controls.OfType<WebView2>().First().ZoomFactor);
                        Console.WriteLine(Shows(pane.Control));
                    }
                    break;
                case "width":
                    // "width page 300" sets the page pane to 300; any other second word picks the
                    // UserControl2 pane.
                    Pane(words[1] == "page" ? typeof(dravevio.UserControl1) : typeof(dravevio.UserControl2)).Width = int.Parse(words[2]);
                    break;
                case "unpane":
                    Pane(typeof(dravevio.UserControl1)).Visible = false;
                    break;
                case "page":
                case "chat":
                    var view = Pane(words[0] == "page" ? typeof(dravevio.UserControl1) : typeof(dravevio.UserControl2)).Control.Controls.OfType<WebView2>().First();
                    // Calls the named method of the view's "bridge" host object with the remaining
                    // words as its arguments; a null result prints nothing.
                    object result = view.CoreWebView2.CallHostObject("bridge", words[1], words.Skip(2).ToArray());
                    if (result != null)
                    {
                        Console.WriteLine("= " + result);
                    }
                    break;
                case "windows":
                    foreach (Form form in Application.OpenForms)
                    {
                        Console.WriteLine("\"" + form.Text + "\" " + form.GetType().Name);
                        Console.WriteLine(Shows(form));
                    }
                    break;
                case "shut":
                    // Closes the most recently opened form; with none open, it does nothing.
                    Application.OpenForms.Cast<Form>().LastOrDefault()?.Close();
                    break;
                case "press":
                    // Searches the last open form at every depth for the first button whose text
                    // equals rest exactly, e.g. "press 是" in the clear-tips dialog; no open form
                    // or no such button throws, and the error is printed below.
                    Inside(Application.OpenForms.Cast<Form>().Last()).OfType<Button>().First(button => button.Text == rest).PerformClick();
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception error)
        {
            // Calls made through reflection wrap the add-in's exception in
            // TargetInvocationException, so the inner exception is the one printed.
            error = (error as TargetInvocationException)?.InnerException ?? error;
            Console.WriteLine("add-in error: " + error.GetType().Name + ": " + error.Message);
        }
    }

    /// <summary>The active window's pane of that control type; under WPS, the one pane.</summary>
    static CustomTaskPane Pane(Type control)
    {
        // Prefers the last pane of that type in the active window, otherwise the last of that type
        // anywhere; with none at all, Last throws.
        return loader.Panes.LastOrDefault(pane => pane.Control.GetType() == control && pane.Window == word.ActiveWindow)
            ?? loader.Panes.Last(pane => pane.Control.GetType() == control);
    }

    /// <summary>The controls inside this one, at every depth.</summary>
    static IEnumerable<Control> Inside(Control control)
    {
        // Depth-first, with each child listed before its own children.
        return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Inside(child)));
    }

    /// <summary>What the control's web view shows (with no web view, the text it shows), each line indented.</summary>
    static string Shows(Control control)
    {
        WebView2 view = control.Controls.OfType<WebView2>().FirstOrDefault();
        // Without a web view, the control's labels are joined one per line.
        string shows = view?.Text ?? string.Join("\n", control.Controls.OfType<Label>().Select(label => label.Text));
        return "    " + shows.Replace("\n", "\n    ");
    }
}
