/*
 * Borderless, taskbar-free window centred on screen with a wait cursor, showing one label whose
 * designer text is replaced by the tip passed to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ClassLibraryCommon
{
	/// <summary>
	///	无边框的等待提示窗口
	/// </summary>
	public class FormWaitMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTip;
		/// <summary>
		/// 设计器的必要变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		string  WaitMessage="";

		/// <summary>
		/// 等待窗口构造函数
		/// </summary>
		/// <param name="Tip">显示信息</param>
		public FormWaitMessage(string Tip)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The tip is only stored here; the Load handler copies it into labelTip when the form
			// is first shown.
			WaitMessage =Tip; 
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWaitMessage));
            this.labelTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.BackColor = System.Drawing.SystemColors.Info;
            this.labelTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTip.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTip.Location = new System.Drawing.Point(0, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(304, 40);
            this.labelTip.TabIndex = 0;
            this.labelTip.Text = "请稍候......";
            this.labelTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormWaitMessage
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(304, 40);
            this.ControlBox = false;
            this.Controls.Add(this.labelTip);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWaitMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormWaitMessage";
            this.Activated += new System.EventHandler(this.FormWaitMessage_Activated);
            this.Load += new System.EventHandler(this.FormWaitMessage_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void FormWaitMessage_Load(object sender, System.EventArgs e)
		{
			labelTip.Text =WaitMessage;
		}

		private void FormWaitMessage_Activated(object sender, System.EventArgs e)
		{
			// Repaints the label each time the form becomes active.
			labelTip.Refresh(); //刷新
		}

	}
}
