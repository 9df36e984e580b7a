using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools;

namespace dravevio
{
    public sealed partial class ThisAddIn
    {
        internal Dictionary<Word.Document, CustomTaskPane> customTaskPanes = new Dictionary<Word.Document, CustomTaskPane>();
        internal Dictionary<Word.Document, UserControl1> userControls = new Dictionary<Word.Document, UserControl1>();
        /// <summary>
        /// Saved on window deactivate and restored on activate.
        /// </summary>
        internal Dictionary<Word.Document, bool> customTaskPanesVisible = new Dictionary<Word.Document, bool>();
        internal Dictionary<Word.Document, CustomTaskPane> customTaskPanes2 = new Dictionary<Word.Document, CustomTaskPane>();
        internal Dictionary<Word.Document, UserControl2> userControls2 = new Dictionary<Word.Document, UserControl2>();
        internal Dictionary<Word.Document, bool> customTaskPanesVisible2 = new Dictionary<Word.Document, bool>();
        internal DescriptionPanel[] descriptionPanel = new DescriptionPanel[1];
        internal DescriptionDialog[] descriptionDialog = new DescriptionDialog[1];
        /// <summary>
        /// -1 means no description panel is open, so the next NewPanel call always opens one.
        /// </summary>
        internal int panelIndex = -1;
        internal int HighSpeedCount = 1000;
        internal string officeType = "word";
        /// <summary>
        /// Used as the pane title; a change rebuilds all panes.
        /// </summary>
        internal string AddinName = "lorromex";
        internal string user_data = "lorromex";
        internal string Version = "1.0.0";
        internal Dictionary<string, string> Ribbon = new Dictionary<string, string>();
        /// <summary>
        /// Pane width floor, scaled by FormSize to screen width / 1920; a 1440-wide screen gives
        /// (int)(530 × 1440 / 1920) = 397.
        /// </summary>
        internal int MinWidth = 530;
        /// <summary>
        /// The active document's main pane and chat pane, and their controls.
        /// </summary>
        internal CustomTaskPane myCustomTaskPane;
        internal CustomTaskPane myCustomTaskPane2;
        internal UserControl1 userControl1;
        internal UserControl2 userControl2;
        /// <summary>
        /// Set by ViewOn, cleared by ViewOff: only a pane shown by ViewOn asks to clear the tips when hidden.
        /// </summary>
        internal bool myCustomTaskPaneView;
        internal ContactUs contact;
        internal Limit limit;
        internal PersonalDic personalDic;
        internal TeamDic teamDic;
        internal WeChatLogin weChatLogin;
        internal Lexicon lexicon;
        internal Setting setting;
        internal Dictionary<Word.Document, Office.CustomTaskPane> _taskPanes = new Dictionary<Word.Document, Office.CustomTaskPane>();
        /// <summary>
        /// The host's startup path; one that holds "WPS" means the add-in runs in WPS.
        /// </summary>
        internal string applicationStartupPath;
    }
}
