using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Message;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 评价客服：客服请求评价一次咨询，员工对各评价类型各选一项并可写评价内容
    /// </summary>
    public class FormEvaluateKF : Form
    {
        private ClassMessage Message;
        private string Author;
        private string IdentityString;

        private Label labelKF = new Label();
        private FlowLayoutPanel panelItems = new FlowLayoutPanel();
        private TextBox textBoxContent = new TextBox();

        /// <param name="Message">留言服务</param>
        /// <param name="Author">请求评价的客服</param>
        /// <param name="IdentityString">被评价的咨询（评价请求的标识码）</param>
        public FormEvaluateKF(ClassMessage Message, string Author, string IdentityString)
        {
            this.Message = Message;
            this.Author = Author;
            this.IdentityString = IdentityString;

            Text = "评价客服";
            ClientSize = new Size(460, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;

            labelKF.Text = "请对客服“" + Author + "”的本次服务作出评价";
            labelKF.SetBounds(10, 10, 440, 40);
            panelItems.FlowDirection = FlowDirection.TopDown;
            panelItems.WrapContents = false;
            panelItems.AutoScroll = true;
            panelItems.SetBounds(10, 55, 440, 220);
            Label labelContent = new Label();
            labelContent.Text = "评价内容";
            labelContent.SetBounds(10, 285, 440, 20);
            textBoxContent.Multiline = true;
            textBoxContent.SetBounds(10, 305, 440, 50);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(250, 365, 95, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(355, 365, 95, 28);
            Controls.AddRange(new Control[] { labelKF, panelItems, labelContent, textBoxContent, buttonOK, buttonCancel });
            CancelButton = buttonCancel;

            // Loading runs in Load rather than in the constructor, so a failure can close the
            // shown dialog with Close().
            Load += new EventHandler(FormEvaluateKF_Load);
        }

        private void FormEvaluateKF_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            DataSet KFInfoDS = new DataSet();
            DataSet EvaluateContentDS = new DataSet();
            if (!Message.LoadEvaluateKFInfo(Author, IdentityString, ref KFInfoDS, ref EvaluateContentDS, ref errorMessage))
            {
                ClassStaticData.ShowMessage(this, errorMessage, "加载客服评价信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            // The description line is appended only when the first row has a non-empty 说明.
            if (KFInfoDS.Tables[0].Rows.Count > 0 && KFInfoDS.Tables[0].Rows[0]["说明"].ToString() != "")
            {
                labelKF.Text = labelKF.Text + "\n" + KFInfoDS.Tables[0].Rows[0]["说明"].ToString();
            }

            // 每个评价类型一组，组内的评价项目单选；本次咨询已选过的项目选中
            GroupBox group = null;
            // A new group starts whenever 评价类型 differs from the previous row, so rows must arrive
            // grouped by type. A type that reappears later gets a second group.
            FlowLayoutPanel groupItems = null;
            foreach (DataRow row in EvaluateContentDS.Tables[0].Rows)
            {
                string type = row["评价类型"].ToString();
                if (group == null || group.Text != type)
                {
                    group = new GroupBox();
                    group.Text = type;
                    group.Width = 410;
                    group.Height = 50;
                    groupItems = new FlowLayoutPanel();
                    // Each group's radio buttons share their own inner panel, so only one item per
                    // group can be checked.
                    groupItems.Dock = DockStyle.Fill;
                    group.Controls.Add(groupItems);
                    panelItems.Controls.Add(group);
                }
                RadioButton item = new RadioButton();
                item.Text = row["评价内容"].ToString();
                item.Tag = row["评价编号"].ToString();
                item.AutoSize = true;
                // Items this consultation was already rated with (评价次数 above 0) start checked.
                item.Checked = Convert.ToInt32(row["评价次数"]) > 0;
                groupItems.Controls.Add(item);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> types = new List<string>();
            List<string> ids = new List<string>();
            // Every control in panelItems is cast to GroupBox, and Controls[0] is the inner panel
            // added with it. Any other control placed there would break this loop.
            foreach (GroupBox group in panelItems.Controls)
            {
                foreach (RadioButton item in group.Controls[0].Controls)
                {
                    if (item.Checked)
                    {
                        // Types and IDs are added in pairs, so after joining with commas they
                        // match by position. Groups with nothing checked are left out.
                        types.Add(group.Text);
                        ids.Add(item.Tag.ToString());
                    }
                }
            }

            string errorMessage = "";
            if (Message.InsertUserEvaluateKFInfo(Author, IdentityString, string.Join(",", types.ToArray()), string.Join(",", ids.ToArray()), textBoxContent.Text, ref errorMessage))
            {
                // Closes with OK only after the evaluation is saved. On failure the dialog stays
                // open.
                DialogResult = DialogResult.OK;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "保存客服评价信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
