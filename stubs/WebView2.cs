// Stand-in for WebView2 (Microsoft.Web.WebView2.Core and .WinForms): the real control needs the
// Edge WebView2 runtime, a Windows-only renderer. This one completes at once and shows as text
// what a page would get: the address it was pointed at and each message posted to it. It keeps
// the host objects given to script, so the page's side (the example host, a test) can call them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder, object options)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess => true;
    }

    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; } = true;
    }

    public class CoreWebView2
    {
        private readonly WinForms.WebView2 view;
        private readonly Dictionary<string, object> hostObjects = new Dictionary<string, object>();

        internal CoreWebView2(WinForms.WebView2 view)
        {
            this.view = view;
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public void PostWebMessageAsJson(string webMessageAsJson)
        {
            view.Text += "\n" + webMessageAsJson;
        }

        public void AddHostObjectToScript(string name, object rawObject)
        {
            hostObjects[name] = rawObject;
        }

        /// <summary>The page's side: calls a method of a host object as script would, each
        /// argument converted from text to the parameter's type.</summary>
        public object CallHostObject(string name, string method, params string[] args)
        {
            object target = hostObjects[name];
            var call = target.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return call.Invoke(target, call.GetParameters()
                .Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label, ISupportInitialize
    {
        private Uri source;

        public bool AllowExternalDrop { get; set; }
        public object CreationProperties { get; set; }
        public double ZoomFactor { get; set; } = 1;
        public Core.CoreWebView2 CoreWebView2 { get; private set; }
        public event EventHandler<Core.CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public Color DefaultBackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Text = value.ToString();
            }
        }

        public Task EnsureCoreWebView2Async(Core.CoreWebView2Environment environment)
        {
            CoreWebView2 = new Core.CoreWebView2(this);
            CoreWebView2InitializationCompleted?.Invoke(this, new Core.CoreWebView2InitializationCompletedEventArgs());
            return Task.CompletedTask;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
