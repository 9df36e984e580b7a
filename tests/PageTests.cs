/*
 * Drives the add-in from the page side. Each test calls a method on the "bridge" host object of
 * the main pane (Page) or the chat pane (Chat), with text arguments. It then checks what the call
 * changed: the ribbon's buttons and labels, the document's text, the open windows and dialogs, the
 * day's log file, or the JSON messages the web views show as text. Every test starts from a fresh
 * loader with one empty open document. Later steps in a test assert on state left by earlier ones,
 * so the order of calls matters.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Newtonsoft.Json;
using Xunit;

namespace dravevio.Tests
{
    /// <summary>A page calls its web view's "bridge".</summary>
    public class PageTests : AddInTest
    {
        [Fact]
        public void ChatPageReadsTheDocumentAndSignsOut()
        {
            // Content spans the whole text, so setting it replaces the document; Select(2, 4) then
            // covers the last two characters.
            doc.Content.Text = "你好世界";
            word.Select(2, 4);
            // Signs in first so that the chat page's Logout has a visible effect on the ribbon's
            // login and logout buttons.
            Page("Login");

            Assert.Equal("你好世界", Chat("GetContent"));
            Assert.Equal("世界", Chat("GetSelection"));
            Chat("Logout");
            Assert.True(Ribbon("button_login").Visible);
            Assert.False(Ribbon("button_logout").Visible);
        }

        [Fact]
        public void ChatPageInsertsAndReplacesAroundTheSelection()
        {
            doc.Content.Text = "你好世界";

            // Trace: with an empty selection at 2, X lands between the second and third
            // characters. With 0..2 selected, Y lands at 2, after the selection's end rather than
            // replacing it, which gives 你好YX世界.
            word.Select(2, 2);
            Chat("Insert", "X");
            Assert.Equal("你好X世界", doc.Content.Text);
            word.Select(0, 2);
            Chat("Insert", "Y");
            Assert.Equal("你好YX世界", doc.Content.Text);
            // Indices in 你好YX世界 run 0..5, so 3..4 selects X. InsertText is expected to return the
            // text before the selection's start, and Replace swaps only the selected X.
            word.Select(3, 4);
            Assert.Equal("你好Y", Chat("InsertText"));
            Chat("Replace", "他");
            Assert.Equal("你好Y他世界", doc.Content.Text);
        }

        [Fact]
        public void SetZoomZoomsTheCallingPane()
        {
            // Only the pane whose page made the call zooms; the chat pane keeps the default factor
            // of 1. √(0.5 × 0.25) is about 0.354.
            Page("SetZoom", "960", "270");
            Assert.Equal(Math.Sqrt(0.5 * 0.25), View(Pane<UserControl1>().Control).ZoomFactor, 6);
            Assert.Equal(1, View(Pane<UserControl2>().Control).ZoomFactor);

            // The chat page's call gives 2 for 3840 by 2160 and leaves the main pane at its
            // earlier value.
            Chat("SetZoom", "3840", "2160");
            Assert.Equal(2, View(Pane<UserControl2>().Control).ZoomFactor, 6);
            Assert.Equal(Math.Sqrt(0.5 * 0.25), View(Pane<UserControl1>().Control).ZoomFactor, 6);
        }

        [Fact]
        public void MainPageSetsTheSignedInRibbon()
        {
            // Login shows the personal entries and the add menu but not the team entries; TeamDic
            // later turns on all five team buttons.
            Page("Login");
            Assert.False(Ribbon("button_login").Visible);
            Assert.True(Ribbon("button_logout").Visible && Ribbon("button_perDic").Visible && Ribbon("menu_add").Visible);
            Assert.False(Ribbon("button_teamRight").Visible);

            Page("TeamDic");
            Assert.True(new[] { "button_teamDic", "button_teamRight", "button_teamError", "button_teamCertain", "button_teamKeyWord" }.All(name => Ribbon(name).Visible));

            // Update and NotUpdate toggle the update button; Notices and Message each make their
            // own button visible.
            Page("TeamName", "团队");
            Assert.Equal("团队", Ribbon("button_teamName").Label);
            Page("Update");
            Assert.True(Ribbon("button_update").Visible);
            Page("NotUpdate");
            Assert.False(Ribbon("button_update").Visible);
            Page("Notices", "公告", "1");
            Page("Message", "消息", "2");
            Assert.True(Ribbon("button_notice").Visible && Ribbon("button_message").Visible);
            // CallHostObject converts the text "true" to the bridge method's parameter type before
            // the call.
            Page("LinkVisible", "true");
            Assert.True(loader.Ribbons.OfType<Ribbon1>().Single().LinkVisible);
        }

        /// <summary>
        /// Builds the exact text a relayed message is expected to show. The comparison is on whole
        /// strings, so property order must match what the add-in serializes. So must WordType 0,
        /// Boolean false, and null for unset Word, Result and ExportType.
        /// </summary>
        private static string Json(string message, int bookmarkIndex = 0, string word = null, object result = null, int index = 0, string exportType = null) =>
            JsonConvert.SerializeObject(new { Message = message, BookmarkIndex = bookmarkIndex, WordType = 0, Word = word, Result = result, Index = index, Boolean = false, ExportType = exportType });

        /// <summary>
        /// Maps every ribbon control's name to prefix plus name, so each relabelled control can be
        /// checked against its own name.
        /// </summary>
        private string Labels(string prefix) => JsonConvert.SerializeObject(loader.Controls.ToDictionary(c => c.Name, c => prefix + c.Name));

        [Fact]
        public void SetRibbonRelabelsTheRibbonAndRebuildsThePane()
        {
            // A second document gets its own main pane. Activating the first again and showing its
            // pane checks two things: a rebuild keeps a shown pane shown, and no pane of either
            // document keeps the old title.
            var other = word.Open("", true);
            word.Activate(doc);
            loader.Click("button_viewOn");

            Page("SetRibbon", Labels("L:"), "true");

            // Groups are left out of this label check.
            Assert.All(loader.Controls.Where(c => !(c is RibbonGroup)), c => Assert.Equal("L:" + c.Name, c.Label));
            Assert.Equal("L:tab1", Pane<UserControl1>().Title);
            Assert.True(Pane<UserControl1>().Visible);
            // lorromex is the default tab label and pane title; no main pane may still carry it
            // after the relabel.
            Assert.DoesNotContain(loader.Panes, pane => pane.Control is UserControl1 && pane.Title == "lorromex");
            word.Close(other);
        }

        [Fact]
        public void SetRibbonWithoutLanguageOrWithBadJsonLeavesTheLabels()
        {
            // With "false" nothing is relabelled. Malformed JSON is logged with Json.NET's parse
            // message, and JSON without a tab1 key is logged naming that key; the labels stay as
            // they were.
            Page("SetRibbon", Labels("L:"), "false");
            Assert.Contains("Path '', line 1, position 4.", Logged(() => Page("SetRibbon", "{bad", "true")));
            Assert.Contains("'tab1'", Logged(() => Page("SetRibbon", "{}", "true")));

            Assert.Equal("开始校对", Ribbon("button_check").Label);
            Assert.Equal("lorromex", Ribbon("tab1").Label);
            Assert.Equal("lorromex", Pane<UserControl1>().Title);

            // A later valid call still relabels, and the rebuilt pane stays hidden because it was
            // never shown.
            Page("SetRibbon", Labels("M:"), "true");
            Assert.Equal("M:tab1", Pane<UserControl1>().Title);
            Assert.False(Pane<UserControl1>().Visible);
        }

        [Fact]
        public void PagesOpenAndCloseTheAddInsWindows()
        {
            Page("NewSetting");
            Page("NewLexicon");
            Page("NewTeamDic");
            Page("NewPersonalDic");
            Page("NewLimit");
            // NewWeChatLogin returns an id, and the window's address is the given prefix with that
            // id appended.
            string uuid = (string)Page("NewWeChatLogin", "https://login.example/?state=");
            Assert.Equal("https://login.example/?state=" + uuid, View(Windows<WeChatLogin>().Single()).Text);
            Assert.Equal(new[] { 1, 1, 1, 1, 1 },
                new[] { Windows<Setting>().Length, Windows<Lexicon>().Length, Windows<TeamDic>().Length, Windows<PersonalDic>().Length, Windows<Limit>().Length });

            Page("CloseLimit");
            Assert.Empty(Windows<Limit>());
            // The contact dialog is modal, so Dialogs answers it from a timer tick by calling
            // CloseContact while the NewContact call is still waiting on it.
            Assert.Equal(new[] { "ContactUs" }, Dialogs(() => Page("NewContact"), answer: () => Page("CloseContact")).Select(d => d.Split(' ')[0]));

            // After NewPanel, CloseForm is expected to leave no WebWindow open.
            Page("NewPanel", "1");
            Page("CloseForm");
            Assert.Empty(Windows<WebWindow>());
        }

        [Fact]
        public void OneDescriptionWindowAtATime()
        {
            // NewPanel with the same argument reuses the open DescriptionPanel; a closed panel or
            // a different argument gives a new one.
            Page("NewPanel", "-1");
            DescriptionPanel first = Windows<DescriptionPanel>().Single();
            Page("NewPanel", "-1");
            Assert.Same(first, Windows<DescriptionPanel>().Single());

            first.Close();
            Page("NewPanel", "-1");
            DescriptionPanel second = Windows<DescriptionPanel>().Single();
            Assert.NotSame(first, second);
            Page("NewPanel", "2");
            DescriptionPanel third = Windows<DescriptionPanel>().Single();
            Assert.NotSame(second, third);
            Page("NewPanel", "2");
            Assert.Same(third, Windows<DescriptionPanel>().Single());

            // NewDialog replaces the panel with a DescriptionDialog, ClosePanel closes that
            // dialog, and a panel can be opened again afterwards.
            Page("NewDialog");
            Assert.Empty(Windows<DescriptionPanel>());
            Assert.Single(Windows<DescriptionDialog>());
            Page("ClosePanel");
            Assert.Empty(Windows<DescriptionDialog>());
            Page("NewPanel", "2");
            Assert.Single(Windows<DescriptionPanel>());
        }

        [Fact]
        public void OpenWebRefusesAnAddressThatIsNotHttp()
        {
            // An address whose scheme is not http is logged as unsupported.
            Assert.Contains("OpenWeb: unsupported url ftp://files.example/a", Logged(() => Page("OpenWeb", "ftp://files.example/a")));
        }

        [Fact]
        public void PageCallsAreRelayedToTheirPage()
        {
            // A Setting window is opened first so the ChangeCheckMode relay can be seen reaching
            // it as well as the main pane.
            Page("NewSetting");
            var relays = new[]
            {
                ("Check", new[] { "文本" }, Json("check", word: "文本")),
                ("SaveResults", new string[0], Json("SaveResults")),
                ("ViewResults", new string[0], Json("ViewResults")),
                ("HandleMissList", new[] { "r", "3" }, Json("handleMissList", result: "r", index: 3)),
                ("BookmarkIndex", new[] { "4" }, Json("bookmarkIndex", bookmarkIndex: 4)),
                ("ExportAsDocx", new[] { "docx" }, Json("exportAsDocx", exportType: "docx")),
                ("ExportAsExcel", new[] { "xlsx" }, Json("exportAsExcel", exportType: "xlsx")),
                ("SetAdvancedProofreading", new[] { "5" }, Json("SetAdvancedProofreading", index: 5)),
                ("ChangeCheckMode", new[] { "6" }, Json("ChangeCheckMode", index: 6)),
                ("WeChat", new string[0], Json("weChat")),
                ("StopCheck", new string[0], Json("stopCheck")),
                ("OpenTeamWeb", new string[0], Json("openTeamWeb")),
            };
            // Each call must post exactly one message, which becomes the last line the main pane
            // shows.
            foreach (var (call, args, json) in relays)
            {
                Page(call, args);
                Assert.Equal(json, Shows<UserControl1>().Split('\n').Last());
            }
            Assert.Contains(Msg("ChangeCheckMode"), View(Windows<Setting>().Single()).Text);

            // Login2Chat and Logout2Chat post to the chat pane instead of the main pane.
            Page("Login2Chat");
            Assert.Contains(Msg("login"), Shows<UserControl2>());
            Page("Logout2Chat");
            Assert.Contains(Msg("logout"), Shows<UserControl2>());
        }

        [Fact]
        public void ResultsGoToTheirDocumentsMainPane()
        {
            // With two documents open, results addressed to doc must reach only doc's main pane.
            var second = word.Open("", true);
            var addIn = (ThisAddIn)loader.AddIn;

            addIn.SendIndex(3, doc);
            addIn.RemoveCard(4, doc);
            addIn.SendFinish(doc);

            // The first line holds what the pane showed before any message, and the three messages
            // follow in call order. The second document's pane gets no message, so its text has no
            // line break.
            string[] shown = Shows<UserControl1>(doc).Split('\n');
            Assert.Contains("\"Message\":\"sendIndex\"", shown[1]);
            Assert.Contains("\"Index\":3", shown[1]);
            Assert.Contains("\"Message\":\"removeCard\"", shown[2]);
            Assert.Contains("\"Index\":4", shown[2]);
            Assert.Contains(Msg("checkFinish"), shown[3]);
            Assert.Single(Shows<UserControl1>(second).Split('\n'));
        }

        [Fact]
        public void OpenDocDownloadsToTheTempFolderAndLogsAFailure()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "文档");
            // A file URI goes through the same download, so no network is needed; the download is
            // saved as xx.docx in the temp folder.
            Page("OpenDoc", new Uri(file).AbsoluteUri);
            Assert.Equal("文档", File.ReadAllText(Path.Combine(Path.GetTempPath(), "xx.docx")));

            // An address that cannot be fetched is logged, and the entry names WebClient.
            Assert.Contains("WebClient", Logged(() => Page("OpenDoc", "no-such-address")));
        }

        [Fact]
        public void WriteLogAppendsToTheDaysFile()
        {
            string log = Logged(() =>
            {
                LogHelper.WriteLog("第一条");
                LogHelper.WriteLog("第二条");
            });

            // Each entry is a message line, then a time line whose date uses spaced separators,
            // then a row of asterisks and a blank line.
            Assert.Matches(@"^消息：第一条\r?\n时间：" + DateTime.Now.ToString("yyyy - MM - dd") + @".*\n\*+\r?\n\r?\n消息：第二条\r?\n", log);

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            // With the day's file held open without sharing, WriteLog must return without
            // throwing; nothing else is asserted here.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                LogHelper.WriteLog("文件被占用");
            }
        }
    }
}
