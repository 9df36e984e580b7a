/*
 * xUnit tests that drive Word through the inherited word, loader and doc members and check the
 * add-in's task panes and ribbon. They cover per-window pane pairs that start hidden, visibility
 * and ribbon buttons restored on window switches, and panes kept when a close is cancelled but
 * removed when it goes through. They also cover the pane minimum width and the getSelection
 * message sent on a selection change. The last test runs a copy of example.exe under mono, feeds
 * it commands on standard input and reads back what it prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace dravevio.Tests
{
    /// <summary>Word raises its events; under WPS the example host plays it.</summary>
    public class WordTests : AddInTest
    {
        [Fact]
        public void NewAndOpenedDocumentsGetTheirOwnPanesHidden()
        {
            loader.Click("button_viewOn");

            var created = word.Open("", true);
            var opened = word.Open("", false);

            // Each window holds two panes, UserControl1 and UserControl2, so the starting document
            // plus two new ones gives 3 × 2 = 6.
            Assert.Equal(6, loader.Panes.Count());
            // Turning the view on applied only to the window active at the time, so panes in later
            // windows start hidden.
            Assert.False(Pane<UserControl1>(created).Visible);
            Assert.False(Pane<UserControl1>(opened).Visible);
            Assert.True(Ribbon("button_viewOn").Visible);
            Assert.NotSame(Pane<UserControl2>(created), Pane<UserControl2>(opened));
        }

        [Fact]
        public void SwitchingWindowsRestoresEachPaneAndClosingRemovesThem()
        {
            loader.Click("button_viewOn");
            var second = word.Open("", true);

            word.Activate(doc);
            Assert.True(Pane<UserControl1>(doc).Visible);
            Assert.True(Ribbon("button_viewOff").Visible);
            word.Activate(second);
            Assert.False(Pane<UserControl1>(second).Visible);
            Assert.True(Ribbon("button_viewOn").Visible);
            Assert.False(Ribbon("button_viewOff").Visible);

            // Setting cancel to true keeps the second document open, so its panes must not be
            // disposed.
            Word.DocumentBeforeCloseEventHandler prompt = (Word.Document document, ref bool cancel) => cancel = true;
            word.DocumentBeforeClose += prompt;
            word.Close(second);
            word.DocumentBeforeClose -= prompt;
            word.Activate(doc);
            // Switching away and back checks that the panes are still reachable after the
            // cancelled close.
            word.Activate(second);
            Assert.False(Pane<UserControl1>(second).Control.IsDisposed);
            Assert.False(Pane<UserControl2>(second).Control.IsDisposed);

            word.Close(second);
            // Once the close goes through, only the original window's pair remains.
            Assert.Equal(2, loader.Panes.Count());
            Assert.All(loader.Panes, pane => Assert.Same(doc.ActiveWindow, pane.Window));
            Assert.True(Pane<UserControl1>().Visible);
        }

        [Fact]
        public void AShownPaneNarrowerThanMinWidthIsSetBack()
        {
            loader.Click("button_viewOn");
            // The minimum scales 530 by screen width over 1920; for example, a 1280-pixel screen
            // gives (int)(530 × 0.6667) = 353.
            int minWidth = (int)(530 * (Screen.PrimaryScreen.Bounds.Width / 1920f));
            Assert.Equal(minWidth, Pane<UserControl1>().Width);

            Pane<UserControl1>().Width = 100;

            Assert.Equal(minWidth, Pane<UserControl1>().Width);
        }

        [Fact]
        public void OnlyAShownPaneBelowMinWidthLessOneIsSetBack()
        {
            // While the pane is hidden, the width of 100 stands because only a shown pane is set
            // back.
            int minWidth = Pane<UserControl1>().Width;
            Pane<UserControl1>().Width = 100;
            Assert.Equal(100, Pane<UserControl1>().Width);

            loader.Click("button_viewOn");
            // minWidth − 1 is tolerated, but minWidth − 2 is reset to minWidth.
            Pane<UserControl1>().Width = minWidth - 1;
            Assert.Equal(minWidth - 1, Pane<UserControl1>().Width);
            Pane<UserControl1>().Width = minWidth - 2;
            Assert.Equal(minWidth, Pane<UserControl1>().Width);
        }

        [Fact]
        public void ASelectionChangeAsksTheChatPaneForTheSelection()
        {
            word.Select(0, 0);

            Assert.Contains(Msg("getSelection"), Shows<UserControl2>());
        }

        [Fact]
        public void UnderWpsTheHostGetsOnePanePairAndTheWpsRibbon()
        {
            // A fresh GUID folder holds a directory named WPS containing a copy of the build
            // output, and the host runs from there.
            string wps = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "WPS");
            Directory.CreateDirectory(wps);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(wps, Path.GetFileName(file)));
            }
            var start = new ProcessStartInfo("mono", Path.Combine(wps, "example.exe"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8
            };
            using (Process host = Process.Start(start))
            {
                host.StandardInput.Write("ribbon\nnew\nclick button_viewOn\npanes\nquit\n");
                // Closing standard input lets the host finish, so ReadToEnd does not block.
                host.StandardInput.Close();
                string shown = host.StandardOutput.ReadToEnd();

                Assert.Contains("button_check 开始校对", shown);
                Assert.DoesNotContain("button_Web", shown);
                // Two lines starting with "[window" mean the host got a single pane pair.
                Assert.Equal(2, shown.Split('\n').Count(line => line.StartsWith("[window")));
                Assert.Contains("UserControl1 \"lorromex\" visible=True", shown);
            }
            // Deleting the GUID folder removes the whole copy, but this line is not reached if an
            // assertion above throws.
            Directory.Delete(Path.GetDirectoryName(wps), true);
        }
    }
}
