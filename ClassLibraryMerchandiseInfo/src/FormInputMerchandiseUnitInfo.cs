using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 新增或修改商品计量单位：保存到 ClassStaticData.MerchandiseUnit，再更新商品计量单位列表窗口
    /// </summary>
    public class FormInputMerchandiseUnitInfo : Form
    {
        private FormMerchandiseUnitInfo owner;
        private string oldUnitName;
        private TextBox textBoxUnit = new TextBox();
        private TextBox textBoxMemo = new TextBox();
        private Button buttonOK = new Button();

        /// <param name="owner">商品计量单位列表窗口</param>
        /// <param name="unitName">修改的商品计量单位；为空时新增</param>
        public FormInputMerchandiseUnitInfo(FormMerchandiseUnitInfo owner, string unitName)
        {
            this.owner = owner;
            // An empty unitName means add mode. In edit mode this keeps the name as it was before
            // editing, and Update uses it as the key. It must not be null.
            oldUnitName = unitName;
            Text = unitName == "" ? "新增商品计量单位" : "修改商品计量单位";
            ClientSize = new System.Drawing.Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelUnit = new Label();
            labelUnit.Text = "计量单位";
            labelUnit.SetBounds(10, 13, 70, 20);
            textBoxUnit.SetBounds(80, 10, 230, 21);
            Label labelMemo = new Label();
            labelMemo.Text = "说明";
            labelMemo.SetBounds(10, 43, 70, 20);
            textBoxMemo.SetBounds(80, 40, 230, 21);
            buttonOK.Text = "确定";
            buttonOK.SetBounds(140, 75, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(230, 75, 80, 23);
            Controls.AddRange(new Control[] { labelUnit, textBoxUnit, labelMemo, textBoxMemo, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            textBoxUnit.Text = unitName;
            // Single quotes are doubled so the name can sit inside the filter literal, e.g. O'K
            // becomes 'O''K'. If no row matches, the memo stays empty.
            foreach (DataRow row in ClassStaticData.MerchandiseUnit.MerchandiseUnitListDS.Tables[0].Select("商品计量单位='" + unitName.Replace("'", "''") + "'"))
            {
                textBoxMemo.Text = row["说明"].ToString();
            }
        }

        /// <summary>
        /// 保存商品计量单位，成功后更新列表窗口并选中该单位
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both values are saved trimmed. A blank unit is rejected before anything is saved.
            string unitName = textBoxUnit.Text.Trim(), memo = textBoxMemo.Text.Trim(), errorMessage = "";
            if (unitName == "")
            {
                ClassStaticData.ShowMessage(this, "请输入商品计量单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // On false, errorMessage holds the reason and the dialog stays open for correction.
            if (oldUnitName == "" ? ClassStaticData.MerchandiseUnit.Add(unitName, memo, ref errorMessage)
                : ClassStaticData.MerchandiseUnit.Update(oldUnitName, unitName, memo, ref errorMessage))
            {
                // The owner list changes only after the save has succeeded.
                if (oldUnitName == "")
                    owner.AddDS(unitName);
                else
                    owner.UpdateDS(oldUnitName, unitName, memo);
                owner.SelectRow(unitName);
                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "保存商品计量单位失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
