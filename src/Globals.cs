/*
 * Keeps the add-in and its factory in static properties and finds the ribbon through the factory's
 * ribbon list, so the bridge, dialogs and panes can reach both from anywhere.
 */
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace dravevio
{
    /// <summary>
    /// VSTO 生成的全局对象：加载项、工厂与功能区集合。
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static ApplicationFactory Factory { get; set; }

        /// <summary>
        /// Makes a new collection on each read, but GetRibbon searches the factory's shared list,
        /// so every read finds the same ribbon; Factory must be set first.
        /// </summary>
        internal static ThisRibbonCollection Ribbons => new ThisRibbonCollection(Factory.GetRibbonFactory());
    }

    internal sealed partial class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }

        internal Ribbon1 Ribbon => this.GetRibbon<Ribbon1>();
    }
}
