using System;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.Member
{
	/// <summary>
	/// 输入抵扣积分比率窗口：将一类商品设为赠品时，抵扣积分 = 零售价 × 比率；
	/// 比率和是否覆盖已设置的抵扣积分写回赠品设置窗口的 RequireIntegralRate 和 OverWrite
	/// </summary>
	public class FormInputRequireIntegralRate : Form
	{
		private FormSetPresent parentWindow;                  //父窗口
		private TextBox textBoxRate = new TextBox();
		private CheckBox checkBoxOverWrite = new CheckBox();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parentWindowHandle">父窗口句柄</param>
		/// <param name="categoryCode">类别编号（"%" 为所有商品）</param>
		public FormInputRequireIntegralRate(FormSetPresent parentWindowHandle, string categoryCode)
		{
			parentWindow = parentWindowHandle;

			Text = "设置抵扣积分比率";
			ClientSize = new System.Drawing.Size(360, 120);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			// "%" means all merchandise and is not looked up as a category code.
			string categoryName = categoryCode == "%" ? "所有商品" : ClassStaticData.MerchandiseInfo.GetCategoryFullName(categoryCode);
			Label labelCategory = new Label();
			labelCategory.SetBounds(10, 10, 340, 15);
			labelCategory.Text = "将“" + categoryName + "”设为赠品，抵扣积分 = 零售价 × 比率";
			Label labelRate = new Label();
			labelRate.SetBounds(10, 38, 50, 15);
			labelRate.Text = "比率：";
			textBoxRate.SetBounds(60, 35, 290, 21);
			checkBoxOverWrite.SetBounds(10, 62, 340, 20);
			checkBoxOverWrite.Text = "重新计算已设置抵扣积分的商品";
			Button buttonOK = new Button();
			buttonOK.SetBounds(190, 90, 75, 23);
			buttonOK.Text = "确定&O";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			Button buttonCancel = new Button();
			buttonCancel.SetBounds(275, 90, 75, 23);
			buttonCancel.Text = "取消&C";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { labelCategory, labelRate, textBoxRate, checkBoxOverWrite, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		/// <summary>
		/// 检查比率（不小于零的数字），交给赠品设置窗口后关闭
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			string rateString = textBoxRate.Text.Trim();
			if (ClassData.IsValidNumber(rateString, true))
			{
				// The rate is parsed only after it passes the non-negative check. For example, a
				// rate of 0.5 on a retail price of 100 gives 50 points.
				parentWindow.RequireIntegralRate = decimal.Parse(rateString);
				// The parent's values are written only on OK, so Cancel leaves them as they were.
				parentWindow.OverWrite = checkBoxOverWrite.Checked;
				DialogResult = DialogResult.OK;
			}
			else
			{
				ClassStaticData.ShowMessage(this, "请输入有效的比率，比率必须是不小于零的数字。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The window stays open so the rate can be corrected.
				textBoxRate.Focus();
			}
		}
	}
}
