/*
 * Wraps a borderless FormWaitMessage so callers can show and hide a wait tip; Show also forces an
 * immediate repaint.
 */
using System.Windows.Forms;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 用于显示“请稍候......”等待窗口
	/// </summary>
	public class ClassWaitMessage
	{
		private FormWaitMessage WaitMessage;

		public ClassWaitMessage(string Tip)
		{
			WaitMessage = new FormWaitMessage(Tip);
		}
		public void Show()
		{
			WaitMessage.Show();
			WaitMessage.Refresh();
		}
		public void Hide()
		{		
			WaitMessage.Hide();		
		}
	}
}
