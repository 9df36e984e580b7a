// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Word and the
// StartupObject attribute), which only Office on Windows has, and for the part of Word that loads
// an add-in (AddInLoader). Written from the add-in's calls: the add-in base class, the factory,
// the task pane collection and its panes. A pane is not drawn; it holds its control, title,
// visibility and width.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ApplicationFactory = Microsoft.Office.Tools.Word.ApplicationFactory;
using WordApplication = Microsoft.Office.Interop.Word.Application;

namespace Microsoft.Office.Core
{
    public interface CustomTaskPane
    {
        bool Visible { get; set; }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Marks the add-in's entry class; the loader looks for it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>Cached document data; Word hands in none here, so DataHost is null.</summary>
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    public abstract class AddInBase
    {
        private readonly IServiceProvider serviceProvider;

        /// <summary>
        /// Keeps only the service provider; the factory, cookie and identifier are ignored, whereas
        /// the VSTO runtime uses them.
        /// </summary>
        protected AddInBase(ApplicationFactory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup, Shutdown;
        protected ICachedDataHost DataHost => null;

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void InitializeDataBindings()
        {
        }

        protected internal virtual void FinishInitialization()
        {
        }

        protected internal virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            // Looks the type up in the service container, which AddInLoader fills with the Word
            // Application only; primaryCookie is ignored.
            return (T)serviceProvider.GetService(type);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CustomTaskPane : IDisposable
    {
        private bool visible;

        internal CustomTaskPane(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
        }

        public UserControl Control { get; }
        public string Title { get; }
        public object Window { get; }
        public event EventHandler VisibleChanged;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible != value)
                {
                    visible = value;
                    VisibleChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int Width
        {
            get => Control.Width;
            set => Control.Width = value;
        }

        public void Dispose()
        {
            Control.Dispose();
        }
    }

    /// <summary>A pane added without a window belongs to the active window, as in Word.</summary>
    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly WordApplication application;

        internal CustomTaskPaneCollection(WordApplication application)
        {
            this.application = application;
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            return Add(control, title, application.ActiveWindow);
        }

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new CustomTaskPane(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane pane)
        {
            return panes.Remove(pane);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
            panes.ForEach(pane => pane.Dispose());
            panes.Clear();
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => panes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SmartTagCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Does what Word's runtime does with an add-in: constructs its startup class with the factory
    /// and a service provider holding the Word Application, initializes it, creates its ribbons,
    /// finishes initialization (Startup), and on Unload shuts it down.
    /// </summary>
    public class AddInLoader
    {
        public AddInLoader(Assembly addIn, WordApplication application)
        {
            Application = application;
            Factory = new ApplicationFactory(application);
            var services = new ServiceContainer();
            services.AddService(typeof(WordApplication), application);
            Type startup = addIn.GetTypes().First(type => type.IsDefined(typeof(StartupObjectAttribute), false));
            AddIn = (AddInBase)Activator.CreateInstance(startup, Factory, services);
            AddIn.Initialize();
            AddIn.InitializeDataBindings();
            foreach (Type ribbon in addIn.GetTypes().Where(type => type.IsSubclassOf(typeof(RibbonBase))))
            {
                Activator.CreateInstance(ribbon);
            }
            AddIn.FinishInitialization();
        }

        public WordApplication Application { get; }
        public ApplicationFactory Factory { get; }
        public AddInBase AddIn { get; }
        public IEnumerable<CustomTaskPane> Panes => Factory.TaskPanes;
        public IEnumerable<RibbonBase> Ribbons => Factory.GetRibbonFactory().Ribbons;

        /// <summary>Every tab, group and control of the add-in's ribbons, menu entries included.</summary>
        public IEnumerable<RibbonControl> Controls => Ribbons.SelectMany(ribbon => ribbon.Tabs).SelectMany(tab =>
            new RibbonControl[] { tab }.Concat(tab.Groups).Concat(tab.Groups.SelectMany(group => group.Items))
                .Concat(tab.Groups.SelectMany(group => group.Items).OfType<RibbonMenu>().SelectMany(menu => menu.Items)));

        public RibbonControl Find(string name) => Controls.First(control => control.Name == name);

        /// <summary>Clicks a ribbon button as Word does.</summary>
        public void Click(string name) => ((RibbonButton)Find(name)).PerformClick();

        public void Unload() => AddIn.OnShutdown();
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();
        private readonly WordApplication application;

        public ApplicationFactory(WordApplication application)
        {
            this.application = application;
        }

        public CustomTaskPaneCollection TaskPanes { get; private set; }

        public RibbonFactory GetRibbonFactory() => ribbonFactory;

        /// <summary>
        /// The arguments are ignored; each call makes a new collection, and TaskPanes, which the
        /// loader's Panes reads, keeps only the last one.
        /// </summary>
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object container)
        {
            return TaskPanes = new CustomTaskPaneCollection(application);
        }

        public SmartTagCollection CreateSmartTagCollection(object serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object container)
        {
            return new SmartTagCollection();
        }
    }
}
