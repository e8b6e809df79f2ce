using System.Windows.Forms;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 窗口界面的公用设置：输入法、数据列表列宽与排序
	/// </summary>
	public static class ClassInterface
	{
		/// <summary>
		/// 将各控件（含其子控件）的输入法设为 Hangul
		/// </summary>
		public static void SetImeToHangul(Control.ControlCollection Controls)
		{
			foreach (Control control in Controls)
			{
				control.ImeMode = ImeMode.Hangul;
				SetImeToHangul(control.Controls);
			}
		}

		/// <summary>
		/// 调整数据列表：最后一个可见列占满列表余下的宽度
		/// </summary>
		public static void ResizeDataGridView(ref DataGridView Grid)
		{
			DataGridViewColumn last = Grid.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
			if (last == null)
			{
				return;
			}

			int width = Grid.ClientSize.Width - (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) - SystemInformation.VerticalScrollBarWidth;
			foreach (DataGridViewColumn column in Grid.Columns)
			{
				if (column.Visible && column != last)
				{
					width -= column.Width;
				}
			}

			if (width >= last.MinimumWidth)
			{
				last.Width = width;
			}
		}

		/// <summary>
		/// 设置数据列表的各列不可排序
		/// </summary>
		public static void SetDatagridNotSortable(ref DataGridView Grid)
		{
			foreach (DataGridViewColumn column in Grid.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}
	}
}
