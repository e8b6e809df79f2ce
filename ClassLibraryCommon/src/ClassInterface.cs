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
			// Recurses so that controls nested in panels and group boxes are set as well.
			foreach (Control control in Controls)
			{
				control.ImeMode = ImeMode.Hangul;
				SetImeToHangul(control.Controls);
			}
		}

		/// <summary>
		/// 调整数据列表：按各可见列现有宽度的比例缩放，使其正好占满列表的宽度
		/// </summary>
		public static void ResizeDataGridView(ref DataGridView Grid)
		{
			int total = 0;
			DataGridViewColumn last = null;
			foreach (DataGridViewColumn column in Grid.Columns)
			{
				if (column.Visible)
				{
					total += column.Width;
					last = column;
				}
			}
			// A vertical scrollbar's width is always reserved, whether or not one is showing.
			int width = Grid.ClientSize.Width - (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) - SystemInformation.VerticalScrollBarWidth;
			if (total <= 0 || width <= 0)
			{
				return;
			}

			// Integer division truncates, so the pixels lost go to the last column. With widths
			// 100 and 200 and a width of 500, the first becomes 166 and the last 334.
			int rest = width;
			foreach (DataGridViewColumn column in Grid.Columns)
			{
				if (column.Visible && column != last)
				{
					column.Width = column.Width * width / total;
					rest -= column.Width;
				}
			}
			// MinimumWidth can push the total past the client width.
			last.Width = System.Math.Max(rest, last.MinimumWidth);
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
