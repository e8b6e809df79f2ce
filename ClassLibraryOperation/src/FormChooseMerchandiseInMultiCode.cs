using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryOperation
{
	/// <summary>
	/// FormChooseMerchandiseInMultiCode 从查找到的多个商品中选择一个商品。
	/// 选中的商品行写回 ClassMerchandiseInfo.MerchandiseListSelectedRow，取消时为 null。
	/// </summary>
	public class FormChooseMerchandiseInMultiCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonChoose;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.DataGridView dataGridViewList;

		private ClassMerchandiseInfo ParentObject;//父对象
		private DataSet DS;//要显示的记录集

		private void InitializeComponent()
		{
			this.buttonChoose = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.dataGridViewList = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewList
			// 
			this.dataGridViewList.AllowUserToAddRows = false;
			this.dataGridViewList.AllowUserToDeleteRows = false;
			this.dataGridViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewList.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewList.MultiSelect = false;
			this.dataGridViewList.Name = "dataGridViewList";
			this.dataGridViewList.ReadOnly = true;
			this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewList.Size = new System.Drawing.Size(697, 307);
			this.dataGridViewList.TabIndex = 0;
			this.dataGridViewList.DoubleClick += new System.EventHandler(this.buttonChoose_Click);
			// 
			// buttonChoose
			// 
			this.buttonChoose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonChoose.Location = new System.Drawing.Point(228, 335);
			this.buttonChoose.Name = "buttonChoose";
			this.buttonChoose.Size = new System.Drawing.Size(115, 23);
			this.buttonChoose.TabIndex = 1;
			this.buttonChoose.Text = "选择";
			this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(369, 335);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(115, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormChooseMerchandiseInMultiCode
			// 
			this.ClientSize = new System.Drawing.Size(721, 370);
			this.ControlBox = false;
			this.Controls.Add(this.dataGridViewList);
			this.Controls.Add(this.buttonChoose);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "FormChooseMerchandiseInMultiCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "请选择商品";
			this.Load += new System.EventHandler(this.FormChooseMerchandiseInMultiCode_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChooseMerchandiseInMultiCode_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 构造函数：FoundDS 为找到的商品行
		/// </summary>
		public FormChooseMerchandiseInMultiCode(ClassMerchandiseInfo CM, DataSet FoundDS)
		{
			InitializeComponent();
			ParentObject = CM;
			DS = FoundDS;
			// Cleared up front, so any close other than a choice leaves null.
			ParentObject.MerchandiseListSelectedRow = null;
		}

		private void FormChooseMerchandiseInMultiCode_Load(object sender, System.EventArgs e)
		{
			dataGridViewList.DataSource = DS;
			dataGridViewList.DataMember = DS.Tables[0].TableName;
		}

		/// <summary>
		/// 选择当前行的商品
		/// </summary>
		private void buttonChoose_Click(object sender, System.EventArgs e)
		{
			// With no current row the dialog still returns OK and the selected row stays null, so
			// callers must check for null.
			if (dataGridViewList.CurrentRow != null)
			{
				// 表格显示的是副本，返回商品列表中的同一行（按商品内码），与只找到一个商品时一样
				DataRow chosen = ((DataRowView)dataGridViewList.CurrentRow.DataBoundItem).Row;
				DataRow[] rows = ParentObject.MerchandiseListDS.Tables[0].Select("商品内码 = '" + chosen["商品内码"].ToString().Replace("'", "''") + "'");
				// Falls back to the grid row when the code is not in the merchandise list.
				ParentObject.MerchandiseListSelectedRow = rows.Length > 0 ? rows[0] : chosen;
			}
			// Set explicitly because double-click and Enter also land here.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			ParentObject.MerchandiseListSelectedRow = null;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FormChooseMerchandiseInMultiCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// 回车选择，Esc 取消
			if (e.KeyCode == Keys.Return)
			{
				buttonChoose_Click(sender, e);
				// Marked handled so the grid does not also act on the key.
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				buttonCancel_Click(sender, e);
				e.Handled = true;
			}
		}
	}
}
