using System.Windows.Forms;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 查看窗口：一个占满窗口的内容控件，下方“关闭”按钮
    /// </summary>
    public class FormView : Form
    {
        /// <param name="title">窗口标题</param>
        protected FormView(string title)
        {
            Text = title;
            ClientSize = new System.Drawing.Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Button buttonClose = new Button();
            buttonClose.Text = "关闭";
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Dock = DockStyle.Bottom;
            Controls.Add(buttonClose);
            CancelButton = buttonClose;
        }

        /// <summary>
        /// 把内容控件放在“关闭”按钮上方，占满其余部分
        /// </summary>
        protected void ShowContent(Control content)
        {
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            // Moving the content to the front makes it dock last, so it fills only the space above
            // the bottom-docked Close button.
            content.BringToFront();
        }
    }
}
