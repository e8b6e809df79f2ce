using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.Member
{
	/// <summary>
	/// 设置赠品抵扣积分窗口：输入兑换一件赠品所需的积分，保存到服务器和商品列表（MerchandiseListDS）
	/// </summary>
	public class FormSetMerchandiseRequireIntegral : Form
	{
		private string merchandiseID;                         //商品内码
		private TextBox textBoxRequireIntegral = new TextBox();
		private Button buttonOK = new Button();
		private Button buttonCancel = new Button();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="merchandiseID">商品内码</param>
		public FormSetMerchandiseRequireIntegral(string merchandiseID)
		{
			this.merchandiseID = merchandiseID;

			Text = "设置抵扣积分";
			ClientSize = new System.Drawing.Size(320, 95);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			Label labelMerchandise = new Label();
			labelMerchandise.SetBounds(10, 10, 300, 15);
			labelMerchandise.Text = "赠品：" + ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
			Label labelRequireIntegral = new Label();
			labelRequireIntegral.SetBounds(10, 38, 70, 15);
			labelRequireIntegral.Text = "抵扣积分：";
			textBoxRequireIntegral.SetBounds(80, 35, 230, 21);
			DataRow merchandiseRow = ClassStaticData.MerchandiseInfo.GetMerchandiseInfo(merchandiseID);
			// When no merchandise row is found, the box starts empty.
			if (merchandiseRow != null)
			{
				textBoxRequireIntegral.Text = merchandiseRow["抵扣积分"].ToString();
			}
			buttonOK.SetBounds(150, 65, 75, 23);
			buttonOK.Text = "确定&O";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.SetBounds(235, 65, 75, 23);
			buttonCancel.Text = "取消&C";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { labelMerchandise, labelRequireIntegral, textBoxRequireIntegral, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		/// <summary>
		/// 检查输入的积分（不小于零的数字），保存后关闭窗口
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			string requireIntegralString = textBoxRequireIntegral.Text.Trim();
			string errorMessage = "";
			// Invalid input never reaches the server, and the window stays open for correction.
			if (!ClassData.IsValidNumber(requireIntegralString, true))
			{
				ClassStaticData.ShowMessage(this, "请输入有效的抵扣积分，抵扣积分必须是不小于零的数字。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
				textBoxRequireIntegral.Focus();
			}
			else if (ClassStaticData.MerchandiseInfo.UpdatePresentRequireIntegral(merchandiseID, decimal.Parse(requireIntegralString), ref errorMessage))
			{
				// The window closes only after the server save succeeds. On failure, the entered
				// value stays in the box for another try.
				DialogResult = DialogResult.OK;
			}
			else
			{
				ClassStaticData.ShowMessage(this, "保存抵扣积分时发生错误，请参考以下错误信息：\n\n" + errorMessage, "设置抵扣积分失败",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
