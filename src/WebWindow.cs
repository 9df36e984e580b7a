/*
 * Builds the add-in's web windows: each is a form filled by a web view that opens the shared
 * front-end page at a route named after its class, unless a subclass supplies its own address.
 * InitWebview, which the panes also use, creates the browser environment, then sets the address
 * and adds a new Bridge for the page to call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace dravevio
{
    /// <summary>
    /// 加载项打开的网页窗口的共用部分：webView21 与面板一样设置，打开前端页面
    /// dist/dist/index.html#/类名，并以 UserControl1.Bridge 作为 "bridge"，页面可以同样调用加载项。
    /// </summary>
    public class WebWindow : Form
    {
        internal static readonly string Page = "file:///" + AppDomain.CurrentDomain.BaseDirectory + "dist/dist/index.html";
        public WebView2 webView21;

        public WebWindow() : this(null)
        {
        }

        protected WebWindow(string url)
        {
            webView21 = new WebView2 { Dock = DockStyle.Fill, DefaultBackgroundColor = Color.White, ZoomFactor = 1D };
            Controls.Add(webView21);
            Text = GetType().Name;
            // Setting, for example, opens Page + "#/Setting"; WeChatLogin passes its own address
            // instead.
            InitWebview(webView21, url ?? Page + "#/" + GetType().Name);
        }

        /// <summary>
        /// 与 UserControl2 相同：用户数据目录按 Globals.ThisAddIn.user_data 分开，初始化完成后再设置页面地址。
        /// </summary>
        internal static async void InitWebview(WebView2 webView21, string url)
        {
            try
            {
                CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/" + Globals.ThisAddIn.user_data + "/user_data", null);
                // Attached before the await below so the completion event is not missed.
                webView21.CoreWebView2InitializationCompleted += (sender, e) =>
                {
                    if (e.IsSuccess)
                    {
                        webView21.CoreWebView2.Settings.IsStatusBarEnabled = false;
                    }
                };
                await webView21.EnsureCoreWebView2Async(env);
                // Source is set only after the core exists.
                webView21.Source = new Uri(url);
                webView21.CoreWebView2.AddHostObjectToScript("bridge", new UserControl1.Bridge());
            }
            catch (Exception)
            {
            }
        }
    }

    public class AboutUs : WebWindow
    {
    }

    public class ContactUs : WebWindow
    {
    }

    public class HighSpeed : WebWindow
    {
    }

    public class TeamDic : WebWindow
    {
    }

    public class PersonalDic : WebWindow
    {
    }

    public class Limit : WebWindow
    {
    }

    public class Setting : WebWindow
    {
    }

    public class Lexicon : WebWindow
    {
    }

    public class DescriptionPanel : WebWindow
    {
    }

    public class DescriptionDialog : WebWindow
    {
    }

    /// <summary>
    /// 微信登录：打开给定地址并在其后附上本窗口的 uuid。
    /// </summary>
    public class WeChatLogin : WebWindow
    {
        public string uuid;

        /// <summary>
        /// Each window gets a fresh GUID, which is appended to the address and kept in uuid.
        /// </summary>
        public WeChatLogin(string url) : this(url, Guid.NewGuid().ToString())
        {
        }

        private WeChatLogin(string url, string uuid) : base(url + uuid)
        {
            this.uuid = uuid;
        }
    }
}
