using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 查会员：按编号、姓名、助记码、电话等关键字在网络数据库中查找会员，选中的会员编号写入 ClassStaticData.ChoosedMemberID
    /// （调用者打开前自行清空）
    /// </summary>
    public class FormFindMember2 : FormPOSList
    {
        private TextBox textBoxKeyword = new TextBox();

        public FormFindMember2()
            : base("查会员")
        {
            Panel panelKeyword = new Panel();
            panelKeyword.Dock = DockStyle.Top;
            panelKeyword.Height = 30;
            Label labelKeyword = new Label();
            labelKeyword.Text = "关键字";
            labelKeyword.SetBounds(8, 8, 50, 20);
            textBoxKeyword.SetBounds(60, 4, 200, 20);
            Button buttonFind = new Button();
            buttonFind.Text = "查找";
            buttonFind.SetBounds(268, 3, 75, 23);
            buttonFind.Click += new EventHandler(buttonFind_Click);
            panelKeyword.Controls.AddRange(new Control[] { labelKeyword, textBoxKeyword, buttonFind });
            Controls.Add(panelKeyword);
            // Dock layout follows z-order, so the grid is brought back in front of the panel added
            // after it.
            dataGridViewList.BringToFront();

            AddCancelButton("取消");
            Button buttonChoose = AddButton("选择", new EventHandler(buttonChoose_Click));
            dataGridViewList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // Header double-clicks (row index -1) are ignored.
                if (e.RowIndex >= 0) buttonChoose.PerformClick();
            };
            // Enter runs the search. Choosing needs the button or a double-click.
            AcceptButton = buttonFind;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            DataSet members = ClassStaticData.MemberBaseInfo.FindMember(textBoxKeyword.Text.Trim(), ref errorMessage);
            // Success is judged by an empty error message.
            if (errorMessage == "")
            {
                // Only these columns are kept. 往来单位名称 holds the member ID and only its header is
                // renamed, because choosing reads it by that column name.
                dataGridViewList.DataSource = new DataView(members.Tables[0]).ToTable(false, "往来单位名称", "姓名", "当前等级", "手机电话", "联系电话");
                dataGridViewList.Columns["往来单位名称"].HeaderText = "会员编号";
            }
            else
            {
                ClassStaticData.ShowMessage(this, "查找会员时发生错误，请参考以下错误信息：\n\n" + errorMessage, "查找会员失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            // With no current row, 选择 does nothing and the dialog stays open.
            if (dataGridViewList.CurrentRow != null)
            {
                ClassStaticData.ChoosedMemberID = CurrentValue("往来单位名称");
                DialogResult = DialogResult.OK;
            }
        }
    }
}
