/*
 * Defines the add-in's tab on the Word ribbon and keeps its buttons in step with the add-in's
 * state. Click handlers pass the work to Globals.ThisAddIn: checking, showing or hiding the view,
 * adding words to dictionaries, and settings. Outside code calls public methods such as Login,
 * Logout, TeamDic, DicName and Message to change what the tab shows. Notices and messages are
 * queued in paired lists of text and row number that must stay aligned by index. Their buttons
 * show while items wait, and the queues are cleared once the items have been displayed.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using dravevio.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace dravevio
{
    [DesignTimeVisible(false)]
    public class Ribbon1 : RibbonBase
    {
        /// <summary>
        /// All control fields are null until InitializeComponent runs, so the ribbon factory from
        /// Globals must be ready before this constructor.
        /// </summary>
        public Ribbon1() : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        private void Ribbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// Replaces every icon with the alternate "_wps" resource set, hides the web button, makes
        /// login and logout large, and drops the icons of the eight add-to-dictionary items so they
        /// show text only.
        /// </summary>
        public void WPS()
        {
            // Any exception is swallowed. A failure partway leaves the earlier icons replaced and
            // the later ones at their InitializeComponent values.
            try
            {
                this.button_check.Image = Resources.check_wps;
                this.button_checkSelect.Image = Resources.checkselect_wps;
                this.button_viewOn.Image = Resources.viewon_wps;
                this.button_viewOff.Image = Resources.viewoff_wps;
                this.button_clear.Image = Resources.clear_wps;
                this.button_aboutUs.Image = Resources.aboutus_wps;
                this.button_Web.Image = Resources.logo_wps;
                this.button_contactUs.Image = Resources.contactus_wps;
                this.button_login.Image = Resources.login_wps;
                this.button_logout.Image = Resources.logout_wps;
                this.button_dicName.Image = Resources.dic_wps;
                this.button_teamName.Image = Resources.team_wps;
                this.button_perDic.Image = Resources.personaldic_wps;
                this.button_teamDic.Image = Resources.teamdic_wps;
                this.button_update.Image = Resources.update_wps;
                this.button_highSpeed.Image = Resources.highspeed_wps;
                this.button_message.Image = Resources.messageUnread_wps;
                this.button_notice.Image = Resources.noticeUnread_wps;
                this.button_settings.Image = Resources.settings_wps;
                this.menu_add.Image = Resources.add_wps;
                this.button_Web.Visible = false;
                this.button_login.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_logout.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_teamRight.Image = null;
                this.button_teamError.Image = null;
                this.button_teamCertain.Image = null;
                this.button_teamKeyWord.Image = null;
                this.button_perRight.Image = null;
                this.button_perError.Image = null;
                this.button_perCertain.Image = null;
                this.button_perKeyWord.Image = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows only the logout, personal dictionary and add-menu controls. The team controls wait
        /// for TeamDic, and the name buttons wait for DicName and TeamName.
        /// </summary>
        public void Login()
        {
            this.button_login.Visible = false;
            this.button_logout.Visible = true;
            this.button_perDic.Visible = true;
            this.menu_add.Visible = true;
        }

        /// <summary>
        /// Puts the tab back into its logged-out layout. It also empties all four queue lists, so
        /// no notice or message outlives the session.
        /// </summary>
        public void Logout()
        {
            this.button_login.Visible = true;
            this.button_logout.Visible = false;
            this.button_dicName.Label = "暂无词典";
            this.button_dicName.Visible = false;
            this.button_teamName.Visible = false;
            this.button_perDic.Visible = false;
            this.button_teamDic.Visible = false;
            this.button_teamRight.Visible = false;
            this.button_teamError.Visible = false;
            this.button_teamCertain.Visible = false;
            this.button_teamKeyWord.Visible = false;
            this.button_highSpeed.Visible = false;
            this.button_notice.Visible = false;
            this.button_message.Visible = false;
            this.menu_add.Visible = false;
            // Restores the initial label set in InitializeComponent.
            this.button_highSpeed.Label = "高速通道";
            this.NoticeList.Clear();
            this.MessageList.Clear();
            this.NoticeRow.Clear();
            this.MessageRow.Clear();
        }

        /// <summary>
        /// Reveals the team dictionary button and the four team add-items inside menu_add. The menu
        /// itself only shows after Login.
        /// </summary>
        public void TeamDic()
        {
            this.button_teamDic.Visible = true;
            this.button_teamRight.Visible = true;
            this.button_teamError.Visible = true;
            this.button_teamCertain.Visible = true;
            this.button_teamKeyWord.Visible = true;
        }

        /// <summary>
        /// Names longer than 10 characters are cut to 9 plus an ellipsis, and the full name goes
        /// into the tooltip. For example, a 12-character name shows its first 9 characters and "…".
        /// A name of exactly 10 characters is shown whole, and a null name throws.
        /// </summary>
        public void DicName(string name)
        {
            if (name.Length > 10)
            {
                string label = name.Substring(0, 9) + "…";
                this.button_dicName.Label = label;
                this.button_dicName.SuperTip = name;
            }
            else
            {
                this.button_dicName.Label = name;
                // Clearing the tooltip keeps an earlier long name from lingering after a short one
                // replaces it.
                this.button_dicName.SuperTip = "";
            }
            this.button_dicName.Visible = true;
        }

        /// <summary>
        /// Same truncation rule as DicName, applied to the team button.
        /// </summary>
        public void TeamName(string name)
        {
            if (name.Length > 10)
            {
                string label = name.Substring(0, 9) + "…";
                this.button_teamName.Label = label;
                this.button_teamName.SuperTip = name;
            }
            else
            {
                this.button_teamName.Label = name;
                this.button_teamName.SuperTip = "";
            }
            this.button_teamName.Visible = true;
        }

        /// <summary>
        /// The update button starts hidden. This method and NotUpdate are the only shown code that
        /// changes its visibility.
        /// </summary>
        public void Update()
        {
            this.button_update.Visible = true;
        }

        public void NotUpdate()
        {
            this.button_update.Visible = false;
        }

        /// <summary>
        /// The two view buttons are kept mutually exclusive: exactly one is visible, and it offers
        /// the opposite of the current view state.
        /// </summary>
        private void button_viewOff_Click(object sender, RibbonControlEventArgs e)
        {
            this.button_viewOff.Visible = false;
            this.button_viewOn.Visible = true;
            Globals.ThisAddIn.ViewOff();
        }

        private void button_viewOn_Click(object sender, RibbonControlEventArgs e)
        {
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.ViewOn();
        }

        /// <summary>
        /// The view is shown before the add-in's Login runs, and the toggle is swapped to match.
        /// The button visibility changes for logging in are left to whoever calls Login on this
        /// ribbon.
        /// </summary>
        private void button_login_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.Login();
        }

        /// <summary>
        /// Swaps the login and logout buttons directly after the add-in's Logout returns.
        /// </summary>
        private void button_logout_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.Logout();
            this.button_logout.Visible = false;
            this.button_login.Visible = true;
        }

        /// <summary>
        /// Checking always brings the view up first, so the toggle is set to offer hiding.
        /// </summary>
        private void button_check_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.Check();
        }

        private void button_checkSelect_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.CheckSelect();
        }

        private void button_aboutUs_Click(object sender, RibbonControlEventArgs e)
        {
            new AboutUs().ShowDialog();
        }

        private void button_Web_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("https://www.proofreader.example");
        }

        private void button_contactUs_Click(object sender, RibbonControlEventArgs e)
        {
            new ContactUs().ShowDialog();
        }

        /// <summary>
        /// Only asks the add-in to clear tips; the view toggle is left untouched.
        /// </summary>
        private void button_clear_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ClearTips();
        }

        /// <summary>
        /// Show opens the dictionary window without blocking, unlike the ShowDialog calls used
        /// elsewhere.
        /// </summary>
        private void button_teamDic_Click(object sender, RibbonControlEventArgs e)
        {
            new TeamDic().Show();
        }

        private void button_perDic_Click(object sender, RibbonControlEventArgs e)
        {
            new PersonalDic().Show();
        }

        /// <summary>
        /// Each add-to-dictionary handler calls ViewOn before forwarding, but leaves the view
        /// toggle buttons as they are.
        /// </summary>
        private void button_teamRight_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamRight();
        }

        private void button_teamError_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamError();
        }

        private void button_teamCertain_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamCertain();
        }

        private void button_perRight_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerRight();
        }

        private void button_perError_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerError();
        }

        private void button_perCertain_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerCertain();
        }

        private void button_teamKeyWord_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamKeyWord();
        }

        private void button_perKeyWord_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerKeyWord();
        }

        /// <summary>
        /// The executable path is built from the add-in's base directory. If the file is absent,
        /// Process.Start throws, and nothing in this handler catches it.
        /// </summary>
        private void button_update_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\updates\\update.exe");
        }

        private void button_highSpeed_Click(object sender, RibbonControlEventArgs e)
        {
            new HighSpeed().ShowDialog();
        }

        private void button_aboutUsWps_Click(object sender, RibbonControlEventArgs e)
        {
            new AboutUs().ShowDialog();
        }

        /// <summary>
        /// The link opens only when LinkVisible is true. With the default false, clicking the name
        /// button does nothing.
        /// </summary>
        private void button_dicName_Click(object sender, RibbonControlEventArgs e)
        {
            if (this.LinkVisible)
            {
                Process.Start("https://www.proofreader.example/workbench/teampanel");
            }
        }

        private void button_teamName_Click(object sender, RibbonControlEventArgs e)
        {
            if (this.LinkVisible)
            {
                Process.Start("https://www.proofreader.example/workbench/teampanel");
            }
        }

        /// <summary>
        /// Appends the text and its row at the same index in the paired lists and shows the message
        /// button. Duplicates are kept.
        /// </summary>
        public void Message(string message, int row)
        {
            this.MessageList.Add(message);
            this.MessageRow.Add(row);
            this.button_message.Visible = true;
        }

        public void Notices(string notice, int row)
        {
            this.NoticeList.Add(notice);
            this.NoticeRow.Add(row);
            this.button_notice.Visible = true;
        }

        /// <summary>
        /// IndexOf finds only the first equal notice, so one call removes one duplicate. An unknown
        /// notice leaves everything unchanged. The button hides once the queue is empty.
        /// </summary>
        public void RemoveNotice(string notice)
        {
            int i = this.NoticeList.IndexOf(notice);
            if (i < 0)
            {
                return;
            }
            this.NoticeList.RemoveAt(i);
            this.NoticeRow.RemoveAt(i);
            if (this.NoticeList.Count == 0)
            {
                this.button_notice.Visible = false;
            }
        }

        /// <summary>
        /// Shows each queued message as a modal dialog, in insertion order, paired with its row. It
        /// then empties both lists and tells the add-in to clear its own message state.
        /// </summary>
        private void button_message_Click(object sender, RibbonControlEventArgs e)
        {
            for (int i = 0; i < this.MessageList.Count; i++)
            {
                new Message(this.MessageList[i], this.MessageRow[i]).ShowDialog();
            }
            this.button_message.Visible = false;
            this.MessageList.Clear();
            this.MessageRow.Clear();
            Globals.ThisAddIn.ClearMessage();
        }

        /// <summary>
        /// Same flow as the message button, applied to the notice queue, ending with the add-in's
        /// ClearNotice.
        /// </summary>
        private void button_notice_Click(object sender, RibbonControlEventArgs e)
        {
            for (int i = 0; i < this.NoticeList.Count; i++)
            {
                new Notice(this.NoticeList[i], this.NoticeRow[i]).ShowDialog();
            }
            this.button_notice.Visible = false;
            this.NoticeList.Clear();
            this.NoticeRow.Clear();
            Globals.ThisAddIn.ClearNotice();
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// Shows the view and swaps the toggle before opening settings, in the same way the check
        /// handlers do.
        /// </summary>
        private void button_settings_Click(object sender, RibbonControlEventArgs e)
        {
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.Settings();
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call and only when it
        /// exists; base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one tab of seven groups in the order 1, 2, 3, 4, 7, 5, 6. Layout is suspended
        /// while controls are added and resumed afterwards. At start, only check, select check,
        /// settings, view-on, clear, the three info buttons and login are visible. The personal
        /// add-items are visible but sit inside the hidden menu_add. RibbonType ties the tab to
        /// Word documents.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.tab1 = base.Factory.CreateRibbonTab();
            this.group1 = base.Factory.CreateRibbonGroup();
            this.button_update = base.Factory.CreateRibbonButton();
            this.button_check = base.Factory.CreateRibbonButton();
            this.button_checkSelect = base.Factory.CreateRibbonButton();
            this.button_settings = base.Factory.CreateRibbonButton();
            this.group2 = base.Factory.CreateRibbonGroup();
            this.button_viewOn = base.Factory.CreateRibbonButton();
            this.button_viewOff = base.Factory.CreateRibbonButton();
            this.button_clear = base.Factory.CreateRibbonButton();
            this.group3 = base.Factory.CreateRibbonGroup();
            this.button_perDic = base.Factory.CreateRibbonButton();
            this.button_teamDic = base.Factory.CreateRibbonButton();
            this.menu_add = base.Factory.CreateRibbonMenu();
            this.button_teamRight = base.Factory.CreateRibbonButton();
            this.button_teamError = base.Factory.CreateRibbonButton();
            this.button_teamCertain = base.Factory.CreateRibbonButton();
            this.button_teamKeyWord = base.Factory.CreateRibbonButton();
            this.button_perRight = base.Factory.CreateRibbonButton();
            this.button_perError = base.Factory.CreateRibbonButton();
            this.button_perCertain = base.Factory.CreateRibbonButton();
            this.button_perKeyWord = base.Factory.CreateRibbonButton();
            this.group4 = base.Factory.CreateRibbonGroup();
            this.button_aboutUs = base.Factory.CreateRibbonButton();
            this.button_Web = base.Factory.CreateRibbonButton();
            this.button_contactUs = base.Factory.CreateRibbonButton();
            this.group7 = base.Factory.CreateRibbonGroup();
            this.button_highSpeed = base.Factory.CreateRibbonButton();
            this.group5 = base.Factory.CreateRibbonGroup();
            this.button_dicName = base.Factory.CreateRibbonButton();
            this.button_teamName = base.Factory.CreateRibbonButton();
            this.button_login = base.Factory.CreateRibbonButton();
            this.button_logout = base.Factory.CreateRibbonButton();
            this.group6 = base.Factory.CreateRibbonGroup();
            this.button_notice = base.Factory.CreateRibbonButton();
            this.button_message = base.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.group7.SuspendLayout();
            this.group5.SuspendLayout();
            this.group6.SuspendLayout();
            base.SuspendLayout();
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.group7);
            this.tab1.Groups.Add(this.group5);
            this.tab1.Groups.Add(this.group6);
            this.tab1.Label = "lorromex";
            this.tab1.Name = "tab1";
            this.group1.Items.Add(this.button_update);
            this.group1.Items.Add(this.button_check);
            this.group1.Items.Add(this.button_checkSelect);
            this.group1.Items.Add(this.button_settings);
            this.group1.Name = "group1";
            this.button_update.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_update.Image = (Image)resources.GetObject("button_update.Image");
            this.button_update.Label = "更新插件";
            this.button_update.Name = "button_update";
            this.button_update.ShowImage = true;
            this.button_update.Visible = false;
            this.button_update.Click += new RibbonControlEventHandler(this.button_update_Click);
            this.button_check.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_check.Image = Resources.check;
            this.button_check.Label = "开始校对";
            this.button_check.Name = "button_check";
            this.button_check.ShowImage = true;
            this.button_check.Click += new RibbonControlEventHandler(this.button_check_Click);
            this.button_checkSelect.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_checkSelect.Image = Resources.checkselect;
            this.button_checkSelect.Label = "选中校对";
            this.button_checkSelect.Name = "button_checkSelect";
            this.button_checkSelect.ShowImage = true;
            this.button_checkSelect.Click += new RibbonControlEventHandler(this.button_checkSelect_Click);
            this.button_settings.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_settings.Image = (Image)resources.GetObject("button_settings.Image");
            this.button_settings.Label = "校对设置";
            this.button_settings.Name = "button_settings";
            this.button_settings.ShowImage = true;
            this.button_settings.Click += new RibbonControlEventHandler(this.button_settings_Click);
            this.group2.Items.Add(this.button_viewOn);
            this.group2.Items.Add(this.button_viewOff);
            this.group2.Items.Add(this.button_clear);
            this.group2.Name = "group2";
            this.button_viewOn.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_viewOn.Image = Resources.viewon;
            this.button_viewOn.Label = "显示界面";
            this.button_viewOn.Name = "button_viewOn";
            this.button_viewOn.ShowImage = true;
            this.button_viewOn.Click += new RibbonControlEventHandler(this.button_viewOn_Click);
            this.button_viewOff.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_viewOff.Image = Resources.viewoff;
            this.button_viewOff.Label = "隐藏界面";
            this.button_viewOff.Name = "button_viewOff";
            this.button_viewOff.ShowImage = true;
            this.button_viewOff.Visible = false;
            this.button_viewOff.Click += new RibbonControlEventHandler(this.button_viewOff_Click);
            this.button_clear.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_clear.Image = (Image)resources.GetObject("button_clear.Image");
            this.button_clear.Label = "清除提示";
            this.button_clear.Name = "button_clear";
            this.button_clear.ShowImage = true;
            this.button_clear.Click += new RibbonControlEventHandler(this.button_clear_Click);
            this.group3.Items.Add(this.button_perDic);
            this.group3.Items.Add(this.button_teamDic);
            this.group3.Items.Add(this.menu_add);
            this.group3.Name = "group3";
            this.button_perDic.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_perDic.Image = Resources.personaldic;
            this.button_perDic.Label = "个人词库";
            this.button_perDic.Name = "button_perDic";
            this.button_perDic.ShowImage = true;
            this.button_perDic.Visible = false;
            this.button_perDic.Click += new RibbonControlEventHandler(this.button_perDic_Click);
            this.button_teamDic.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_teamDic.Image = Resources.teamdic;
            this.button_teamDic.Label = "团队词库";
            this.button_teamDic.Name = "button_teamDic";
            this.button_teamDic.ShowImage = true;
            this.button_teamDic.Visible = false;
            this.button_teamDic.Click += new RibbonControlEventHandler(this.button_teamDic_Click);
            this.menu_add.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.menu_add.Image = (Image)resources.GetObject("menu_add.Image");
            this.menu_add.Items.Add(this.button_teamRight);
            this.menu_add.Items.Add(this.button_teamError);
            this.menu_add.Items.Add(this.button_teamCertain);
            this.menu_add.Items.Add(this.button_teamKeyWord);
            this.menu_add.Items.Add(this.button_perRight);
            this.menu_add.Items.Add(this.button_perError);
            this.menu_add.Items.Add(this.button_perCertain);
            this.menu_add.Items.Add(this.button_perKeyWord);
            this.menu_add.Label = "添加进词库";
            this.menu_add.Name = "menu_add";
            this.menu_add.ShowImage = true;
            this.menu_add.Visible = false;
            this.button_teamRight.Image = Resources.rightword;
            this.button_teamRight.Label = "正词（共享词库）";
            this.button_teamRight.Name = "button_teamRight";
            this.button_teamRight.ShowImage = true;
            this.button_teamRight.Visible = false;
            this.button_teamRight.Click += new RibbonControlEventHandler(this.button_teamRight_Click);
            this.button_teamError.Image = Resources.errorword;
            this.button_teamError.Label = "错词（共享词库）";
            this.button_teamError.Name = "button_teamError";
            this.button_teamError.ShowImage = true;
            this.button_teamError.Visible = false;
            this.button_teamError.Click += new RibbonControlEventHandler(this.button_teamError_Click);
            this.button_teamCertain.Image = (Image)resources.GetObject("button_teamCertain.Image");
            this.button_teamCertain.Label = "敏感词（共享词库）";
            this.button_teamCertain.Name = "button_teamCertain";
            this.button_teamCertain.ShowImage = true;
            this.button_teamCertain.Visible = false;
            this.button_teamCertain.Click += new RibbonControlEventHandler(this.button_teamCertain_Click);
            this.button_teamKeyWord.Image = Resources.keyWord;
            this.button_teamKeyWord.Label = "重点词（共享词库）";
            this.button_teamKeyWord.Name = "button_teamKeyWord";
            this.button_teamKeyWord.ShowImage = true;
            this.button_teamKeyWord.Visible = false;
            this.button_teamKeyWord.Click += new RibbonControlEventHandler(this.button_teamKeyWord_Click);
            this.button_perRight.Image = Resources.rightword;
            this.button_perRight.Label = "正词（个人词库）";
            this.button_perRight.Name = "button_perRight";
            this.button_perRight.ShowImage = true;
            this.button_perRight.Click += new RibbonControlEventHandler(this.button_perRight_Click);
            this.button_perError.Image = Resources.errorword;
            this.button_perError.Label = "错词（个人词库）";
            this.button_perError.Name = "button_perError";
            this.button_perError.ShowImage = true;
            this.button_perError.Click += new RibbonControlEventHandler(this.button_perError_Click);
            this.button_perCertain.Image = (Image)resources.GetObject("button_perCertain.Image");
            this.button_perCertain.Label = "敏感词（个人词库）";
            this.button_perCertain.Name = "button_perCertain";
            this.button_perCertain.ShowImage = true;
            this.button_perCertain.Click += new RibbonControlEventHandler(this.button_perCertain_Click);
            this.button_perKeyWord.Image = Resources.keyWord;
            this.button_perKeyWord.Label = "重点词（个人词库）";
            this.button_perKeyWord.Name = "button_perKeyWord";
            this.button_perKeyWord.ShowImage = true;
            this.button_perKeyWord.Click += new RibbonControlEventHandler(this.button_perKeyWord_Click);
            this.group4.Items.Add(this.button_aboutUs);
            this.group4.Items.Add(this.button_Web);
            this.group4.Items.Add(this.button_contactUs);
            this.group4.Name = "group4";
            this.button_aboutUs.Image = (Image)resources.GetObject("button_aboutUs.Image");
            this.button_aboutUs.Label = "联系我们";
            this.button_aboutUs.Name = "button_aboutUs";
            this.button_aboutUs.ShowImage = true;
            this.button_aboutUs.Click += new RibbonControlEventHandler(this.button_aboutUs_Click);
            this.button_Web.Image = Resources.logo;
            this.button_Web.Label = "官方网站";
            this.button_Web.Name = "button_Web";
            this.button_Web.ShowImage = true;
            this.button_Web.Click += new RibbonControlEventHandler(this.button_Web_Click);
            this.button_contactUs.Image = Resources.contactus;
            this.button_contactUs.Label = "留言反馈";
            this.button_contactUs.Name = "button_contactUs";
            this.button_contactUs.ShowImage = true;
            this.button_contactUs.Click += new RibbonControlEventHandler(this.button_contactUs_Click);
            this.group7.Items.Add(this.button_highSpeed);
            this.group7.Name = "group7";
            this.button_highSpeed.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_highSpeed.Image = (Image)resources.GetObject("button_highSpeed.Image");
            this.button_highSpeed.Label = "高速通道";
            this.button_highSpeed.Name = "button_highSpeed";
            this.button_highSpeed.ShowImage = true;
            this.button_highSpeed.SuperTip = "登录用户：每天高速通道体验字数为5000\r\n政企用户：不限制高速通道使用字数";
            this.button_highSpeed.Visible = false;
            this.button_highSpeed.Click += new RibbonControlEventHandler(this.button_highSpeed_Click);
            this.group5.Items.Add(this.button_dicName);
            this.group5.Items.Add(this.button_teamName);
            this.group5.Items.Add(this.button_login);
            this.group5.Items.Add(this.button_logout);
            this.group5.Name = "group5";
            this.button_dicName.Image = Resources.dic;
            this.button_dicName.Label = "暂无词典";
            this.button_dicName.Name = "button_dicName";
            this.button_dicName.ShowImage = true;
            this.button_dicName.Visible = false;
            this.button_dicName.Click += new RibbonControlEventHandler(this.button_dicName_Click);
            this.button_teamName.Image = Resources.team;
            this.button_teamName.Label = "暂无团队";
            this.button_teamName.Name = "button_teamName";
            this.button_teamName.ShowImage = true;
            this.button_teamName.Visible = false;
            this.button_teamName.Click += new RibbonControlEventHandler(this.button_teamName_Click);
            this.button_login.Image = (Image)resources.GetObject("button_login.Image");
            this.button_login.Label = "用户登录";
            this.button_login.Name = "button_login";
            this.button_login.ShowImage = true;
            this.button_login.Click += new RibbonControlEventHandler(this.button_login_Click);
            this.button_logout.Image = (Image)resources.GetObject("button_logout.Image");
            this.button_logout.Label = "退出登录";
            this.button_logout.Name = "button_logout";
            this.button_logout.ShowImage = true;
            this.button_logout.Visible = false;
            this.button_logout.Click += new RibbonControlEventHandler(this.button_logout_Click);
            this.group6.Items.Add(this.button_notice);
            this.group6.Items.Add(this.button_message);
            this.group6.Name = "group6";
            this.button_notice.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_notice.Image = Resources.noticeUnread;
            this.button_notice.Label = "公告\n";
            this.button_notice.Name = "button_notice";
            this.button_notice.ShowImage = true;
            this.button_notice.Visible = false;
            this.button_notice.Click += new RibbonControlEventHandler(this.button_notice_Click);
            this.button_message.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.button_message.Image = Resources.messageUnread;
            this.button_message.Label = "消息\n";
            this.button_message.Name = "button_message";
            this.button_message.ShowImage = true;
            this.button_message.Visible = false;
            this.button_message.Click += new RibbonControlEventHandler(this.button_message_Click);
            base.Name = "Ribbon1";
            base.RibbonType = "Microsoft.Word.Document";
            base.Tabs.Add(this.tab1);
            base.Load += new RibbonUIEventHandler(this.Ribbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Notice texts. An entry at index i belongs with NoticeRow[i], so every add and remove
        /// must touch both lists together.
        /// </summary>
        public List<string> NoticeList = new List<string>();

        /// <summary>
        /// Message texts, aligned by index with MessageRow.
        /// </summary>
        public List<string> MessageList = new List<string>();

        public List<int> NoticeRow = new List<int>();

        public List<int> MessageRow = new List<int>();

        /// <summary>
        /// Gates the links on the dictionary and team name buttons. It is public so outside code
        /// can enable them.
        /// </summary>
        public bool LinkVisible = false;

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private IContainer components = null;

        internal RibbonTab tab1;

        internal RibbonGroup group1;

        internal RibbonButton button_check;

        internal RibbonButton button_viewOn;

        internal RibbonButton button_aboutUs;

        internal RibbonButton button_Web;

        internal RibbonButton button_contactUs;

        internal RibbonGroup group2;

        internal RibbonButton button_viewOff;

        internal RibbonButton button_login;

        internal RibbonGroup group3;

        internal RibbonButton button_dicName;

        internal RibbonButton button_logout;

        internal RibbonButton button_teamName;

        /// <summary>
        /// Drop-down holding the eight add-to-dictionary buttons: four team and four personal.
        /// </summary>
        internal RibbonMenu menu_add;

        internal RibbonButton button_teamRight;

        internal RibbonButton button_teamError;

        internal RibbonButton button_teamCertain;
        internal RibbonButton button_perError;

        internal RibbonButton button_perCertain;

        internal RibbonButton button_perRight;

        internal RibbonGroup group4;

        internal RibbonGroup group5;

        internal RibbonButton button_teamKeyWord;

        internal RibbonButton button_perKeyWord;

        internal RibbonButton button_clear;

        internal RibbonButton button_teamDic;

        internal RibbonButton button_perDic;

        internal RibbonButton button_update;

        internal RibbonButton button_highSpeed;
        /// <summary>
        /// Holds only the high-speed button, which stays hidden until something outside the shown
        /// code makes it visible.
        /// </summary>
        internal RibbonGroup group7;

        internal RibbonButton button_message;

        internal RibbonGroup group6;

        internal RibbonButton button_notice;

        internal RibbonButton button_checkSelect;
        internal RibbonButton button_settings;
    }
}
