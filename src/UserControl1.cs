/*
 * Hosts the main page in a web view that fills the control, and exposes Bridge, a COM-visible
 * class whose methods the page calls to reach the add-in and its ribbon. The web view is set up
 * asynchronously from the constructor through WebWindow.InitWebview, which also hands each view
 * its own new Bridge. Bridge has no fields: every method forwards its arguments to
 * Globals.ThisAddIn or to the ribbon found through Globals.Ribbons, so both must exist before the
 * page calls in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace dravevio
{
    /// <summary>
    /// 校对主面板：与 UserControl2 一样用 webView21 显示前端页面 dist/dist/index.html，
    /// 页面通过 "bridge" 调用加载项。
    /// </summary>
    public class UserControl1 : UserControl
    {
        private System.ComponentModel.IContainer components;
        public Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        /// <summary>
        /// A label one pixel high at the top; LabelWidth stretches it to the add-in's minimum pane
        /// width.
        /// </summary>
        private Label label1;
        public UserControl1()
        {
            InitializeComponent();
            // InitWebview is async void, so the constructor returns before the page has loaded; if
            // the add-in is not yet set, the error is swallowed there and the view stays empty.
            WebWindow.InitWebview(webView21, WebWindow.Page);
        }

        /// <summary>
        /// 标签宽度与面板最小宽度一致。
        /// </summary>
        public void LabelWidth()
        {
            // Reads MinWidth from the add-in on every call, so each call uses the current value.
            label1.Width = Globals.ThisAddIn.MinWidth;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only if designer components were added; the web view and
            // label are child controls, so the base class disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)webView21).BeginInit();
            SuspendLayout();
            // 
            // webView21
            // 
            webView21.AllowExternalDrop = true;
            webView21.CreationProperties = null;
            webView21.DefaultBackgroundColor = Color.White;
            webView21.Dock = DockStyle.Fill;
            webView21.Location = new Point(0, 0);
            webView21.Name = "webView21";
            webView21.Size = new Size(451, 642);
            webView21.TabIndex = 0;
            webView21.ZoomFactor = 1D;
            // 
            // label1
            // 
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(451, 1);
            label1.TabIndex = 1;
            // 
            // UserControl1
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(webView21);
            Name = "UserControl1";
            Size = new Size(451, 642);
            ((System.ComponentModel.ISupportInitialize)webView21).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 页面通过 chrome.webview.hostObjects.bridge 调用加载项。
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class Bridge
        {
            /// <summary>
            /// Passes the page's width and height on, with 1 as the third argument.
            /// </summary>
            public void SetZoom(double width, double height)
            {
                Globals.ThisAddIn.SetZoom(width, height, 1);
            }
            public void Login()
            {
                // Ribbon calls look the ribbon up in the factory's list each time; before any
                // ribbon has been created the lookup gives null and the call throws.
                Globals.Ribbons.Ribbon.Login();
            }
            public void Logout()
            {
                Globals.Ribbons.Ribbon.Logout();
            }
            public void TeamDic()
            {
                Globals.Ribbons.Ribbon.TeamDic();
            }
            public void DicName(string name)
            {
                // DicName and TeamName pass the page's text on unchanged.
                Globals.Ribbons.Ribbon.DicName(name);
            }
            public void TeamName(string name)
            {
                Globals.Ribbons.Ribbon.TeamName(name);
            }
            public void Update()
            {
                Globals.Ribbons.Ribbon.Update();
            }
            public void NotUpdate()
            {
                Globals.Ribbons.Ribbon.NotUpdate();
            }
            public void Message(string message, int row)
            {
                Globals.Ribbons.Ribbon.Message(message, row);
            }
            public void Notices(string notice, int row)
            {
                Globals.Ribbons.Ribbon.Notices(notice, row);
            }
            public void RemoveNotice(string notice)
            {
                Globals.Ribbons.Ribbon.RemoveNotice(notice);
            }
            public void LinkVisible(bool visible)
            {
                // Sets a ribbon property rather than calling a ribbon method.
                Globals.Ribbons.Ribbon.LinkVisible = visible;
            }
            public void SetRibbon(string data, bool language)
            {
                Globals.ThisAddIn.SetRibbon(data, language);
            }
            /// <summary>
            /// The New and Close methods leave opening and closing the windows to the add-in;
            /// Bridge itself opens nothing.
            /// </summary>
            public void NewContact()
            {
                Globals.ThisAddIn.NewContact();
            }
            public void CloseContact()
            {
                Globals.ThisAddIn.CloseContact();
            }
            public void NewLimit()
            {
                Globals.ThisAddIn.NewLimit();
            }
            public void CloseLimit()
            {
                Globals.ThisAddIn.CloseLimit();
            }
            public void CloseForm()
            {
                Globals.ThisAddIn.CloseForm();
            }
            public void OpenWeb(string url)
            {
                Globals.ThisAddIn.OpenWeb(url);
            }
            public void NewDialog()
            {
                Globals.ThisAddIn.NewDialog();
            }
            public void ClosePanel()
            {
                Globals.ThisAddIn.ClosePanel();
            }
            public void NewSetting()
            {
                Globals.ThisAddIn.NewSetting();
            }
            public void NewLexicon()
            {
                Globals.ThisAddIn.NewLexicon();
            }
            /// <summary>
            /// The one method with a result, which the page receives back as the call's value.
            /// </summary>
            public string NewWeChatLogin(string url)
            {
                return Globals.ThisAddIn.NewWeChatLogin(url);
            }
            public void NewTeamDic()
            {
                Globals.ThisAddIn.NewTeamDic();
            }
            public void NewPersonalDic()
            {
                Globals.ThisAddIn.NewPersonalDic();
            }
            public void NewPanel(int index)
            {
                Globals.ThisAddIn.NewPanel(index);
            }
            public void Check(string text)
            {
                Globals.ThisAddIn.Check(text);
            }
            public void Login2Chat()
            {
                Globals.ThisAddIn.Login2Chat();
            }
            public void Logout2Chat()
            {
                Globals.ThisAddIn.Logout2Chat();
            }
            public void OpenDoc(string url)
            {
                Globals.ThisAddIn.OpenDoc(url);
            }
            public void OpenTeamWeb()
            {
                Globals.ThisAddIn.OpenTeamWeb();
            }
            public void SaveResults()
            {
                Globals.ThisAddIn.SaveResults();
            }
            public void ViewResults()
            {
                Globals.ThisAddIn.ViewResults();
            }
            /// <summary>
            /// result arrives as whatever the script passed and is forwarded untyped.
            /// </summary>
            public void HandleMissList(object result, int index)
            {
                Globals.ThisAddIn.HandleMissList(result, index);
            }
            public void BookmarkIndex(int bookmarkIndex)
            {
                Globals.ThisAddIn.BookmarkIndex(bookmarkIndex);
            }
            public void ExportAsDocx(string type)
            {
                Globals.ThisAddIn.ExportAsDocx(type);
            }
            public void ExportAsExcel(string type)
            {
                Globals.ThisAddIn.ExportAsExcel(type);
            }
            public void SetAdvancedProofreading(int index)
            {
                Globals.ThisAddIn.SetAdvancedProofreading(index);
            }
            public void ChangeCheckMode(int index)
            {
                Globals.ThisAddIn.ChangeCheckMode(index);
            }
            public void WeChat()
            {
                Globals.ThisAddIn.WeChat();
            }
            public void StopCheck()
            {
                Globals.ThisAddIn.StopCheck();
            }
        }
    }
}
