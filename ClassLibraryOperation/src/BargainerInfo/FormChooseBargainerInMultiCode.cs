/*
 * A modal dialog that lists candidate bargainers from a DataSet handed over by a ClassBargainer,
 * and writes the chosen name back into that object's SelectedBargainerName. The grid binds to the
 * DataSet's first table on Load. On the first activation it focuses the grid and preselects row 0,
 * and every later current-cell change overwrites the name. Choose, Enter and double-click close
 * the dialog and keep the current name, while Cancel blanks it first. Up and Down wrap around at
 * the ends of the list.
 */
using System.Windows.Forms;

namespace ClassLibraryOperation.BargainerInfo
{
    /// <summary>
    /// FormChooseBargainerInMultiCode 的摘要说明。
    /// </summary>
    public class FormChooseBargainerInMultiCode : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn 往来单位名称;

        /// <summary>
        /// Row count of the bound table, set in Load.
        /// </summary>
        int RowCount = 0;//找到的记录数

        /// <summary>
        /// Receives the selection; the handlers below write its SelectedBargainerName.
        /// </summary>
        ClassBargainer ParentObject;//父窗体对象

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseBargainerInMultiCode));
            this.buttonChoose = new System.Windows.Forms.Button();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.往来单位名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonChoose
            // 
            this.buttonChoose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonChoose.Location = new System.Drawing.Point(12, 206);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(115, 23);
            this.buttonChoose.TabIndex = 7;
            this.buttonChoose.Text = "选择";
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.往来单位名称});
            this.dataGridViewList.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(243, 184);
            this.dataGridViewList.TabIndex = 8;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.CurrentCellChanged += new System.EventHandler(this.dataGridViewList_CurrentCellChanged);
            this.dataGridViewList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewList_KeyDown);
            // 
            // 往来单位名称
            // 
            this.往来单位名称.DataPropertyName = "往来单位名称";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.往来单位名称.DefaultCellStyle = dataGridViewCellStyle3;
            this.往来单位名称.HeaderText = "客户名称";
            this.往来单位名称.Name = "往来单位名称";
            this.往来单位名称.ReadOnly = true;
            this.往来单位名称.Width = 240;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(140, 206);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(115, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormChooseBargainerInMultiCode
            // 
            this.AcceptButton = this.buttonChoose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(269, 237);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonChoose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseBargainerInMultiCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择往来单位";
            this.Load += new System.EventHandler(this.FormChooseBargainerInMultiCode_Load);
            this.Activated += new System.EventHandler(this.FormChooseBargainerInMultiCode_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChooseBargainerInMultiCode_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Makes the Activated handler focus and preselect only once, not each time the dialog
        /// regains focus.
        /// </summary>
        private bool FirstActived = true;
        private System.Data.DataSet DS = new System.Data.DataSet();

        /// <summary>
        /// Binding waits until Load, which reads Tables[0], so FoundDS must hold at least one table
        /// by then.
        /// </summary>
        public FormChooseBargainerInMultiCode(ClassBargainer CB, System.Data.DataSet FoundDS)
        {
            // 必须类代码 Windows Form Designer 支持
            InitializeComponent();
            ParentObject = CB;
            DS = FoundDS;
        }

        private void FormChooseBargainerInMultiCode_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see Enter before the grid does, so Enter confirms
            // the choice instead of moving the grid down a row.
            this.KeyPreview = true;

            // Only the designer column bound to 往来单位名称 is shown, so the table needs a column with
            // that name.
            dataGridViewList.AutoGenerateColumns = false;
            dataGridViewList.DataSource = DS;
            dataGridViewList.DataMember = DS.Tables[0].TableName;
            RowCount = DS.Tables[0].Rows.Count;
        }

        private void FormChooseBargainerInMultiCode_Activated(object sender, System.EventArgs e)
        {
            if (FirstActived == true)
            {
                FirstActived = false;
                dataGridViewList.Focus();
                // With an empty result set the parent's name is left as it was.
                if (dataGridViewList.RowCount > 0)
                {
                    // Column 0 is the only column; "as string" gives null if the cell holds
                    // DBNull.
                    ParentObject.SelectedBargainerName = dataGridViewList[0, 0].Value as string;
                }
            }
        }

        private void buttonChoose_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewList.CurrentCell != null)
            {
                // CurrentCellAddress.Y is the current row index, so the name comes from column 0
                // of that row.
                ParentObject.SelectedBargainerName = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as string;
            }
            else
            {
                ParentObject.SelectedBargainerName = "";
            }
            this.Close();
        }

        /// <summary>
        /// Keeps the parent's name in step as the user moves between rows, which is why
        /// double-click can simply close.
        /// </summary>
        private void dataGridViewList_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                ParentObject.SelectedBargainerName = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as string;
            }
        }

        private void dataGridViewList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Nothing is written here; CurrentCellChanged has already stored the clicked row's
            // name.
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            ParentObject.SelectedBargainerName = "";
            this.Close();
        }

        /// <summary>
        /// Enter anywhere on the form runs the Choose logic; Handled keeps the grid from acting on
        /// it too.
        /// </summary>
        private void FormChooseBargainerInMultiCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonChoose_Click(sender, e);
                e.Handled = true;
            }
        }

        private void dataGridViewList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int j;

            // Only Up on the first row and Down on the last row are intercepted. For example, with
            // 5 rows, Up on row 0 jumps to row 4 and Down on row 4 jumps to row 0, keeping the
            // current column; other keys get the grid's default movement.
            if (e.KeyCode == Keys.Up)
            {
                j = dataGridViewList.CurrentCellAddress.Y;
                if (dataGridViewList.RowCount > 0)
                {
                    if (j == 0)
                    {
                        j = dataGridViewList.RowCount - 1;
                        dataGridViewList.CurrentCell = dataGridViewList[dataGridViewList.CurrentCellAddress.X, j];
                        e.Handled = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                j = dataGridViewList.CurrentCellAddress.Y;
                if (dataGridViewList.RowCount > 0)
                {
                    if (j == (dataGridViewList.RowCount - 1))
                    {
                        j = 0;
                        dataGridViewList.CurrentCell = dataGridViewList[dataGridViewList.CurrentCellAddress.X, j];
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
