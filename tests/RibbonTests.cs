/*
 * Drives the add-in as a user clicking ribbon buttons through the loader. It checks the pane's
 * visibility, the state of the view buttons, the JSON messages posted to the main and chat panes,
 * and the windows and modal dialogs opened. It also checks how notices, messages and names are
 * held and shown. Where a test needs signed-in state or ribbon data, it sets that up first through
 * the main page's bridge, as the page would. The base class's Dialogs helper describes and answers
 * modal dialogs, polling from a timer while the click waits on them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace dravevio.Tests
{
    /// <summary>A user clicks the ribbon.</summary>
    public class RibbonTests : AddInTest
    {
        /// <summary>
        /// Each check button opens the main pane, swaps the view buttons and posts its own message.
        /// </summary>
        [Theory]
        [InlineData("button_check", "check")]
        [InlineData("button_checkSelect", "checkSelect")]
        [InlineData("button_settings", "settings")]
        public void CheckButtonsOpenThePaneAndPostTheirMessage(string button, string message)
        {
            loader.Click(button);

            Assert.True(Pane<UserControl1>().Visible);
            Assert.True(Ribbon("button_viewOff").Visible);
            Assert.False(Ribbon("button_viewOn").Visible);
            Assert.Contains(Msg(message), Shows<UserControl1>());
        }

        [Fact]
        public void ViewOnAndViewOffShowAndHideThePane()
        {
            loader.Click("button_viewOn");
            Assert.True(Pane<UserControl1>().Visible);
            Assert.True(Ribbon("button_viewOff").Visible);
            Assert.False(Ribbon("button_viewOn").Visible);

            // button_viewOff reverses all three: the pane hides, viewOff hides and viewOn shows
            // again.
            loader.Click("button_viewOff");
            Assert.False(Pane<UserControl1>().Visible);
            Assert.False(Ribbon("button_viewOff").Visible);
            Assert.True(Ribbon("button_viewOn").Visible);
        }

        [Fact]
        public void HidingThePaneAfterViewOnWithBookmarksAsksToClearTips()
        {
            // With a bookmark in the document, hiding the pane directly asks whether to clear
            // tips; answering 是 posts clearTips.
            loader.Click("button_viewOn");
            doc.Bookmarks.Add("tip", doc.Content);
            Assert.Equal(new[] { "ClearControls 是否清除校对提示？" }, Dialogs(() => Pane<UserControl1>().Visible = false, "是"));
            Assert.Contains(Msg("clearTips"), Shows<UserControl1>());

            // No question is expected when the pane is hidden through button_viewOff, nor for a
            // new document that has no bookmarks.
            loader.Click("button_viewOn");
            Assert.Empty(Dialogs(() => loader.Click("button_viewOff")));

            word.Open("", true);
            loader.Click("button_viewOn");
            Assert.Empty(Dialogs(() => Pane<UserControl1>().Visible = false));
        }

        [Fact]
        public void ClearPostsClearTips()
        {
            loader.Click("button_clear");

            Assert.Contains(Msg("clearTips"), Shows<UserControl1>());
        }

        [Fact]
        public void WordListButtonsOpenTheirWindows()
        {
            // Each word-list window's web view shows its page address, ending in that page's
            // route.
            loader.Click("button_perDic");
            loader.Click("button_teamDic");

            Assert.EndsWith("dist/dist/index.html#/PersonalDic", View(Windows<PersonalDic>().Single()).Text);
            Assert.EndsWith("dist/dist/index.html#/TeamDic", View(Windows<TeamDic>().Single()).Text);
        }

        [Fact]
        public void AddWordEntriesPostTheirWordTypeAndTheSelectedText()
        {
            doc.Content.Text = "你好世界";
            word.Select(0, 2);
            // The array order is the WordType order: the first button posts 1 and the eighth posts
            // 8, each with the selected 你好.
            string[] entries = { "button_teamRight", "button_teamError", "button_teamCertain", "button_perRight",
                "button_perError", "button_perCertain", "button_teamKeyWord", "button_perKeyWord" };
            for (int i = 0; i < entries.Length; i++)
            {
                loader.Click(entries[i]);

                Assert.True(Pane<UserControl1>().Visible);
                Assert.Equal("addWord", (string)LastMessage<UserControl1>()["Message"]);
                Assert.Equal(i + 1, (int)LastMessage<UserControl1>()["WordType"]);
                Assert.Equal("你好", (string)LastMessage<UserControl1>()["Word"]);
            }
        }

        [Fact]
        public void AboutUsAndContactUsOpenTheirDialogs()
        {
            // Dialogs reports the dialog type followed by its first label's text, so only the type
            // prefix is checked.
            Assert.StartsWith("AboutUs ", Dialogs(() => loader.Click("button_aboutUs")).Single());
            Assert.StartsWith("ContactUs ", Dialogs(() => loader.Click("button_contactUs")).Single());
        }

        [Fact]
        public void HighSpeedOpensItsDialog()
        {
            Assert.StartsWith("HighSpeed ", Dialogs(() => loader.Click("button_highSpeed")).Single());
        }

        [Fact]
        public void LoginOpensThePaneAndLogoutTellsBothPanes()
        {
            // Clicking login shows the pane and posts login. Page("Login") then marks the add-in
            // signed in, so logout can be clicked and its message reaches both panes.
            loader.Click("button_login");
            Assert.True(Pane<UserControl1>().Visible);
            Assert.Contains(Msg("login"), Shows<UserControl1>());

            Page("Login");
            loader.Click("button_logout");
            Assert.Contains(Msg("logout"), Shows<UserControl1>());
            Assert.Contains(Msg("logout"), Shows<UserControl2>());
            Assert.True(Ribbon("button_login").Visible);
            Assert.False(Ribbon("button_logout").Visible);
        }

        [Fact]
        public void NameButtonsDoNothingWhileLinkIsHidden()
        {
            // Names are set, but LinkVisible keeps its default, so clicking the name buttons must
            // open no form.
            Page("DicName", "词典");
            Page("TeamName", "团队");

            loader.Click("button_dicName");
            loader.Click("button_teamName");

            Assert.Empty(Windows<System.Windows.Forms.Form>());
        }

        [Fact]
        public void NoticesAndMessagesShowInOrderThenClear()
        {
            // Each notice or message is shown as its own dialog, in the order added. After
            // viewing, both buttons hide and the clear messages are posted. The lists are emptied,
            // so a second click shows nothing.
            Page("Notices", "公告一", "1");
            Page("Notices", "公告二", "2");
            Page("Message", "消息一", "3");

            Assert.Equal(new[] { "Notice 公告一", "Notice 公告二" }, Dialogs(() => loader.Click("button_notice")));
            Assert.Equal(new[] { "Message 消息一" }, Dialogs(() => loader.Click("button_message")));
            Assert.False(Ribbon("button_notice").Visible);
            Assert.False(Ribbon("button_message").Visible);
            Assert.Contains(Msg("clearNotice"), Shows<UserControl1>());
            Assert.Contains(Msg("clearMessage"), Shows<UserControl1>());
            Assert.Empty(Dialogs(() => loader.Click("button_notice")));
        }

        [Fact]
        public void UpdateStartsTheUpdaterBesideTheAddIn()
        {
            // update.exe is written as a shell script that creates the ran file and is made
            // executable with chmod, so the test needs /bin/sh and chmod.
            string updates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates") + "/";
            string ran = updates + "ran";
            Directory.CreateDirectory(updates);
            File.Delete(ran);
            File.WriteAllText(updates + "update.exe", "#!/bin/sh\ntouch '" + ran + "'\n");
            Process.Start("chmod", "+x " + updates + "update.exe").WaitForExit();

            // The updater runs in its own process, so the test waits up to ten seconds for the ran
            // file to appear.
            loader.Click("button_update");

            Assert.True(SpinWait.SpinUntil(() => File.Exists(ran), 10000));
        }

        [Fact]
        public void NamesOverTenCharactersAreCutToNineAndAnEllipsis()
        {
            // Ten characters fit as they are; eleven are cut to nine plus an ellipsis, with the
            // full name kept in the SuperTip.
            Page("DicName", "0123456789");
            Assert.Equal("0123456789", Ribbon("button_dicName").Label);
            Assert.True(Ribbon("button_dicName").Visible);

            Page("DicName", "0123456789A");
            Assert.Equal("012345678…", Ribbon("button_dicName").Label);
            Assert.Equal("0123456789A", Ribbon("button_dicName").SuperTip);

            Page("TeamName", "ABCDEFGHIJK");
            Assert.Equal("ABCDEFGHI…", Ribbon("button_teamName").Label);
            Assert.Equal("ABCDEFGHIJK", Ribbon("button_teamName").SuperTip);
        }

        [Fact]
        public void RemoveNoticeTakesTheFirstEqualNoticeWithItsRow()
        {
            // NoticeList and NoticeRow run in parallel: notices 甲, 乙, 甲 with rows 1, 2, 3.
            Page("Notices", "甲", "1");
            Page("Notices", "乙", "2");
            Page("Notices", "甲", "3");
            Ribbon1 ribbon = loader.Ribbons.OfType<Ribbon1>().Single();

            // Removing a notice that is not in the list changes nothing.
            Page("RemoveNotice", "丙");
            Assert.Equal(3, ribbon.NoticeList.Count);

            // Removing 甲 takes the first 甲 and its row 1, leaving 乙, 甲 with rows 2, 3. The button
            // stays while notices remain and hides once the lists are empty.
            Page("RemoveNotice", "甲");
            Assert.Equal(new[] { "乙", "甲" }, ribbon.NoticeList);
            Assert.Equal(new[] { 2, 3 }, ribbon.NoticeRow);
            Assert.True(Ribbon("button_notice").Visible);

            Page("RemoveNotice", "乙");
            Page("RemoveNotice", "甲");
            Assert.Empty(ribbon.NoticeRow);
            Assert.False(Ribbon("button_notice").Visible);
        }

        [Fact]
        public void LogoutResetsTheSignedInRibbon()
        {
            Page("Login");
            Page("TeamDic");
            Page("DicName", "词典");
            Page("TeamName", "团队");
            Page("Notices", "公告", "1");
            Page("Message", "消息", "2");
            // High speed is set directly on the ribbon so the logout can be seen restoring its
            // label and hiding it.
            Ribbon("button_highSpeed").Visible = true;
            Ribbon("button_highSpeed").Label = "剩余1000字";

            Chat("Logout");

            // Logout from the chat page hides every signed-in button and shows login. It also
            // empties the notice and message lists together with their rows.
            foreach (string name in new[] { "button_logout", "button_dicName", "button_teamName", "button_perDic", "button_teamDic", "button_teamRight",
                "button_teamError", "button_teamCertain", "button_teamKeyWord", "button_highSpeed", "button_notice", "button_message" })
            {
                Assert.False(Ribbon(name).Visible, name);
            }
            Assert.True(Ribbon("button_login").Visible);
            Assert.False(Ribbon("menu_add").Visible);
            Assert.Equal("高速通道", Ribbon("button_highSpeed").Label);
            Ribbon1 ribbon = loader.Ribbons.OfType<Ribbon1>().Single();
            Assert.Empty(ribbon.NoticeList.Concat(ribbon.MessageList));
            Assert.Empty(ribbon.NoticeRow.Concat(ribbon.MessageRow));
        }
    }
}
