/*
 * Builds simple dialogs made of a label above a bottom row of buttons, where each button closes
 * the form with its DialogResult; the clear-tips dialog clears the tips once it closes with Yes.
 */
using System.Windows.Forms;

namespace dravevio
{
    /// <summary>
    /// 显示一段文字和按钮的简单对话框，按钮关闭对话框并给出其结果。
    /// </summary>
    public class TextDialog : Form
    {
        protected TextDialog(string title, string text, params DialogResult[] buttons)
        {
            Text = title;
            // RightToLeft puts the first result at the right edge: for Yes, No, the No button sits
            // left of Yes.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            foreach (DialogResult result in buttons)
            {
                // Every result other than Yes and No is labelled 确定.
                panel.Controls.Add(new Button { Text = result == DialogResult.Yes ? "是" : result == DialogResult.No ? "否" : "确定", DialogResult = result });
            }
            // Added before the panel so that docking places the bottom panel first and the label
            // fills only the space above it.
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            Controls.Add(panel);
        }
    }

    public class Message : TextDialog
    {
        public Message(string message, int row) : base("消息", message, DialogResult.OK)
        {
        }
    }

    public class Notice : TextDialog
    {
        public Notice(string notice, int row) : base("公告", notice, DialogResult.OK)
        {
        }
    }

    /// <summary>
    /// 隐藏面板而文档中仍有书签时询问是否清除校对提示；选“是”则清除。
    /// </summary>
    public class ClearControls : TextDialog
    {
        private ClearControls() : base("清除提示", "是否清除校对提示？", DialogResult.Yes, DialogResult.No)
        {
        }

        public static ClearControls CreateInstance()
        {
            return new ClearControls();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Checked after the base call, once the form has closed; closing with No or from the
            // title bar leaves the tips in place.
            if (DialogResult == DialogResult.Yes)
            {
                Globals.ThisAddIn.ClearTips();
            }
        }
    }
}
