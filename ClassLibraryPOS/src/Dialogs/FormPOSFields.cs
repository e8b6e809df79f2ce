using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 收款机的栏目窗口：一行一个“名称 + 内容”，底部是按钮（新增客户/会员、查积分、销售汇总共用）
    /// </summary>
    public class FormPOSFields : Form
    {
        private int rowCount;

        protected FormPOSFields(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Height 48 with no rows leaves room for the 32-pixel button panel. AddField grows it
            // by 26 per row.
            ClientSize = new Size(320, 48);
        }

        /// <summary>
        /// 加一行：左边是名称，右边是内容控件
        /// </summary>
        protected T AddField<T>(string caption, T control) where T : Control
        {
            Label label = new Label();
            label.Text = caption;
            // Rows are 26 pixels apart. The control sits 2 pixels higher than its label so the
            // text lines up.
            label.SetBounds(12, 12 + rowCount * 26, 90, 20);
            control.SetBounds(108, 10 + rowCount * 26, 200, 20);
            Controls.Add(label);
            Controls.Add(control);
            rowCount++;
            // For example, four rows give a client height of 48 + 4 × 26 = 152.
            ClientSize = new Size(320, 48 + rowCount * 26);
            return control;
        }

        /// <summary>
        /// 底部右边的按钮：有 ok 时是“确定”按钮（ok 为其处理）和“取消”，否则只有“关闭”
        /// </summary>
        protected void AddButtons(string okText, EventHandler ok)
        {
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            // Right-to-left flow puts the first button added (cancel/close) at the far right and
            // OK to its left.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 32;
            Button buttonCancel = new Button();
            buttonCancel.Text = ok == null ? "关闭" : "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            panelButtons.Controls.Add(buttonCancel);
            // Esc triggers this button. Because its DialogResult is Cancel, it closes the window
            // without running any handler.
            CancelButton = buttonCancel;
            if (ok != null)
            {
                Button buttonOK = new Button();
                buttonOK.Text = okText;
                // The OK button has no DialogResult, so the window stays open until the handler
                // sets DialogResult itself.
                buttonOK.Click += ok;
                panelButtons.Controls.Add(buttonOK);
                AcceptButton = buttonOK;
            }
            Controls.Add(panelButtons);
        }
    }
}
