// Stand-in for the VSTO ribbon (Microsoft.Office.Tools.Ribbon, and RibbonControlSize of
// Microsoft.Office.Core): Office draws the real ribbon from these objects; here they hold the
// controls' names, labels, images and visibility, and a button can be clicked (PerformClick).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    /// <summary>
    /// Empty in this stub; VSTO's RibbonControlEventArgs gives the control that raised the event
    /// and the ribbon UI.
    /// </summary>
    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        public readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonMenu CreateRibbonMenu() => new RibbonMenu();
    }

    /// <summary>A ribbon registers itself with the factory it is made with.</summary>
    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        /// <summary>
        /// Nothing here raises Load, whereas Office raises it when the ribbon loads, so its
        /// handlers never run.
        /// </summary>
        public event RibbonUIEventHandler Load;

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        public T GetRibbon<T>() where T : RibbonBase => factory.Ribbons.OfType<T>().FirstOrDefault();
    }

    public class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public bool Visible { get; set; } = true;
        public Core.RibbonControlSize ControlSize { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonControl
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonMenu : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }
}
