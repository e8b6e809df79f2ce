using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMemo.Memo
{
    /// <summary>
    /// 查找记事窗口：在记事中心中向后/向前查找记事内容；关闭时只隐藏，以便再次显示
    /// </summary>
    public class FormFind : Form
    {
        /// <summary>
        /// The search itself runs in the parent's FindNext.
        /// </summary>
        private FormMemoMain parentWindow;                    //父窗口
        private TextBox textBoxFind = new TextBox();
        private Button buttonNext = new Button();
        private Button buttonPrevious = new Button();
        private Button buttonClose = new Button();

        public FormFind(FormMemoMain parentWindowHandle)
        {
            parentWindow = parentWindowHandle;

            Text = "查找记事";
            ClientSize = new System.Drawing.Size(360, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            textBoxFind.SetBounds(10, 10, 340, 21);
            buttonNext.SetBounds(10, 40, 110, 23);
            buttonNext.Text = "查找下一个&N";
            buttonNext.Click += new EventHandler(buttonNext_Click);
            buttonPrevious.SetBounds(125, 40, 110, 23);
            buttonPrevious.Text = "查找上一个&P";
            buttonPrevious.Click += new EventHandler(buttonPrevious_Click);
            buttonClose.SetBounds(275, 40, 75, 23);
            buttonClose.Text = "关闭&C";
            buttonClose.Click += new EventHandler(buttonClose_Click);
            Controls.AddRange(new Control[] { textBoxFind, buttonNext, buttonPrevious, buttonClose });
            // Enter searches forward, and Esc runs buttonClose_Click, which only hides the window.
            AcceptButton = buttonNext;
            CancelButton = buttonClose;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            Find(false);
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            Find(true);
        }

        /// <summary>
        /// 查找记事内容，找不到时提示
        /// </summary>
        /// <param name="reverse">是否向前查找</param>
        private void Find(bool reverse)
        {
            string findString = textBoxFind.Text.Trim();
            string errorMessage = "";
            // Input that is empty or whitespace-only is never searched.
            if (findString == "")
            {
                ClassStaticData.ShowMessage(this, "请输入要查找的记事内容。", "查找记事", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxFind.Focus();
            }
            else if (!parentWindow.FindNext(findString, reverse, ref errorMessage))
            {
                // A false result with an empty errorMessage means no match. A non-empty message
                // means the search itself failed.
                if (errorMessage == "")
                {
                    ClassStaticData.ShowMessage(this, (reverse ? "前面" : "后面") + "没有包含“" + findString + "”的记事了。", "查找记事",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "查找记事时发生错误，请参考以下错误信息：\n\n" + errorMessage, "查找记事失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form and its search text for the next time it is shown.
            Hide();
        }

        /// <summary>
        /// 用户关闭时只隐藏窗口
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call goes first so that FormClosing handlers run. Only a user close is
            // turned into a hide; other close reasons still close the form.
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
