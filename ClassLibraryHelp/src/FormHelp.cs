using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryHelp.Help
{
	/// <summary>
	/// 帮助窗口：列出帮助服务中标题为该窗口标题的帮助条目
	/// </summary>
	public class FormHelp : Form
	{
		private DataGridView dataGridViewHelp = new DataGridView();
		private Button buttonClose = new Button();

		/// <param name="Title">需要帮助的窗口标题</param>
		public FormHelp(string Title)
		{
			Text = "帮助 - " + Title;
			ClientSize = new System.Drawing.Size(600, 360);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			dataGridViewHelp.Dock = DockStyle.Fill;
			dataGridViewHelp.ReadOnly = true;
			dataGridViewHelp.AllowUserToAddRows = false;
			dataGridViewHelp.RowHeadersVisible = false;
			dataGridViewHelp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewHelp.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridViewHelp.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			buttonClose.Text = "关闭&C";
			buttonClose.Dock = DockStyle.Bottom;
			// Closing with Cancel, and Esc works through CancelButton.
			buttonClose.DialogResult = DialogResult.Cancel;
			CancelButton = buttonClose;
			// The grid must be added before the button. Docking runs from the last-added control,
			// so the button takes the bottom first and the grid fills the rest.
			Controls.Add(dataGridViewHelp);
			Controls.Add(buttonClose);

			string errorMessage = "";
			// On failure the grid stays empty and errorMessage explains why.
			if (ClassStaticData.SCBHelp.Load(ref errorMessage))
			{
				DataView helpView = new DataView(ClassStaticData.SCBHelp.HelpListDS.Tables[0]);
				// Quotes are doubled so a title containing an apostrophe cannot break the filter
				// expression.
				helpView.RowFilter = "标题 = '" + Title.Replace("'", "''") + "'";
				helpView.Sort = "序号";
				// Keeps only 内容 and 链接, with rows in 序号 order and duplicates kept.
				dataGridViewHelp.DataSource = helpView.ToTable(false, "内容", "链接");
			}
			else
			{
				ClassStaticData.ShowMessage("装载帮助信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载帮助失败");
			}
		}
	}
}
