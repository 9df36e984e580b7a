/*
 * A Windows Forms control that hosts a WebView2 browser, loads a local HTML page and exposes a
 * COM-visible Bridge object so the page's script can read and change the active Word document. The
 * constructor builds the designer layout and then starts asynchronous setup. That setup creates a
 * browser environment with its own user-data folder, waits for the browser core, navigates to the
 * page and registers the bridge. Any failure during setup is written to the log instead of being
 * thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Web.WebView2.Core;
using Microsoft.Office.Interop;
using Microsoft.Office;

namespace dravevio
{
    public class UserControl2 : UserControl
    {
        /// <summary>
        /// Created in InitWebview, with its user-data folder placed under roaming AppData in the
        /// add-in's user_data subfolder.
        /// </summary>
        CoreWebView2Environment env;
        private System.ComponentModel.IContainer components;
        public Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        public UserControl2()
        {
            InitializeComponent();
            // InitWebview is async void, so the constructor returns before the browser is ready.
            InitWebview();
        }

        public async void InitWebview()
        {
                try
                {
                    env = await CoreWebView2Environment.CreateAsync(null, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/" + Globals.ThisAddIn.user_data + "/user_data", null);
                    // The handler is attached before EnsureCoreWebView2Async so that it sees the
                    // completion event.
                    webView21.CoreWebView2InitializationCompleted += WebView21_CoreWebView2InitializationCompleted;
                    await webView21.EnsureCoreWebView2Async(env);
                    webView21.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "dist/dist/index.html");
                    // Page script reaches this object as chrome.webview.hostObjects.bridge.
                    webView21.CoreWebView2.AddHostObjectToScript("bridge", new Bridge());
                }
                catch (System.Exception error)
                {
                    // The exception is only logged, so the control stays visible but with no page
                    // loaded.
                    LogHelper.WriteLog(error.Message + "\n" + error.StackTrace);
                }              
        }
        private void WebView21_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                // Runs only when initialization succeeded, because CoreWebView2 is not usable
                // otherwise.
                webView21.CoreWebView2.Settings.IsStatusBarEnabled = false;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            // UserControl2
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(webView21);
            Name = "UserControl2";
            Size = new Size(451, 642);
            ((System.ComponentModel.ISupportInitialize)webView21).EndInit();
            ResumeLayout(false);
        }

        #endregion

        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class BridgeAnotherClass
        {
            public string Prop { get; set; } = "Example";
        }
        /// <summary>
        /// AutoDual and ComVisible let script call these methods through COM dispatch.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class Bridge
        {
            public void Logout()
            {
                Globals.Ribbons.Ribbon.Logout();
            }
            public string GetContent()
            {
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                return document.Content.Text;
            }
            public string GetSelection()
            {
                Microsoft.Office.Interop.Word.Range range = Globals.ThisAddIn.Application.Selection.Range;
                return range.Text;
            }
            public void Insert(string text)
            {
                Microsoft.Office.Interop.Word.Range range = Globals.ThisAddIn.Application.Selection.Range;
                // A collapsed selection (Start equal to End) takes the text at the caret;
                // otherwise the text is appended after the selected text, which stays in place.
                if (range.Start == range.End)
                {
                    range.Text = text;
                }
                else
                {
                    range.Text += text;
                }
            }
            /// <summary>
            /// Returns the document text before the selection start, so a caret at position 10
            /// yields characters 0 through 9.
            /// </summary>
            public string InsertText()
            {
                Microsoft.Office.Interop.Word.Range range = Globals.ThisAddIn.Application.Selection.Range;
                object start = 0;
                object end = range.Start;
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                return document.Range(ref start, ref end).Text;
            }
            public void Replace(string text)
            {
                Microsoft.Office.Interop.Word.Range range = Globals.ThisAddIn.Application.Selection.Range;
                // Overwrites the selected text, or inserts at the caret if nothing is selected.
                range.Text = text;
            }
            public void SetZoom(double width, double height)
            {
                Globals.ThisAddIn.SetZoom(width, height, 2);
            }
        }

    }
}
