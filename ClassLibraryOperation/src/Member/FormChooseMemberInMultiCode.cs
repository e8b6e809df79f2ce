/*
 * Dialog that shows several members found by an earlier search in a read-only grid and reports the
 * chosen one through the SelectedMemberID of the ClassMemberBaseInfo passed in. It writes that
 * value as the user moves: for row 0 on first activation, on every current-cell change, and again
 * when Choose is clicked. Cancel sets it to "". Because KeyPreview is on, Enter anywhere acts like
 * Choose. Up and Down wrap between the first and last rows. Every handler reads the member code
 * from grid column 0 as a string.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;



namespace ClassLibraryOperation.Member
{
	/// <summary>
	/// FormChooseMemberInMultiCode 的摘要说明。从查找到的多个会员中选择一个会员
	/// </summary>
	public class FormChooseMemberInMultiCode:  System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonChoose;
		private System.Windows.Forms.DataGridView dataGridViewList;
		/// <summary>
		/// Column 0, bound to the source table's 往来单位名称 column. Its cell value is what every
		/// handler copies into SelectedMemberID.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn 会员编号;
		private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
		private System.Windows.Forms.DataGridViewTextBoxColumn 入会日期;
		private System.Windows.Forms.DataGridViewTextBoxColumn 手机电话;
		private System.Windows.Forms.DataGridViewTextBoxColumn 当前总积分;
		private System.Windows.Forms.DataGridViewTextBoxColumn 当前可用积分;
		private System.Windows.Forms.DataGridViewTextBoxColumn 当前等级;

      private int  RowCount;
      
      /// <summary>
      /// Receives the selection; this dialog has no return value of its own beyond DialogResult.
      /// </summary>
      private ClassLibraryOperation.Member.ClassMemberBaseInfo ParentObject;

      protected override void Dispose( bool disposing ) 
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseMemberInMultiCode));
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonChoose = new System.Windows.Forms.Button();
         this.dataGridViewList = new System.Windows.Forms.DataGridView();
         this.会员编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.入会日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.手机电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.当前总积分 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.当前可用积分 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.当前等级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
         this.SuspendLayout();
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(369, 335);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(115, 23);
         this.buttonCancel.TabIndex = 12;
         this.buttonCancel.Text = "取消";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonChoose
         // 
         this.buttonChoose.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonChoose.Location = new System.Drawing.Point(228, 335);
         this.buttonChoose.Name = "buttonChoose";
         this.buttonChoose.Size = new System.Drawing.Size(115, 23);
         this.buttonChoose.TabIndex = 10;
         this.buttonChoose.Text = "选择";
         this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
         // 
         // dataGridViewList
         // 
         this.dataGridViewList.AllowUserToAddRows = false;
         this.dataGridViewList.AllowUserToDeleteRows = false;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
         dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
         this.dataGridViewList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
         this.dataGridViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
         this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.会员编号,
            this.姓名,
            this.入会日期,
            this.手机电话,
            this.当前总积分,
            this.当前可用积分,
            this.当前等级});
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
         dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.dataGridViewList.DefaultCellStyle = dataGridViewCellStyle3;
         this.dataGridViewList.Location = new System.Drawing.Point(12, 12);
         this.dataGridViewList.MultiSelect = false;
         this.dataGridViewList.Name = "dataGridViewList";
         this.dataGridViewList.ReadOnly = true;
         dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
         dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dataGridViewList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
         this.dataGridViewList.RowTemplate.Height = 23;
         this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dataGridViewList.Size = new System.Drawing.Size(697, 307);
         this.dataGridViewList.TabIndex = 181;
         this.dataGridViewList.Text = "dataGridView1";
         this.dataGridViewList.DoubleClick += new System.EventHandler(this.dataGridViewList_DoubleClick);
         this.dataGridViewList.CurrentCellChanged += new System.EventHandler(this.dataGridViewList_CurrentCellChanged);
         this.dataGridViewList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewList_KeyDown);
         // 
         // 会员编号
         // 
         this.会员编号.DataPropertyName = "往来单位名称";
         dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
         this.会员编号.DefaultCellStyle = dataGridViewCellStyle5;
         this.会员编号.HeaderText = "会员编号";
         this.会员编号.Name = "会员编号";
         this.会员编号.ReadOnly = true;
         // 
         // 姓名
         // 
         this.姓名.DataPropertyName = "姓名";
         dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.姓名.DefaultCellStyle = dataGridViewCellStyle6;
         this.姓名.HeaderText = "姓名";
         this.姓名.Name = "姓名";
         this.姓名.ReadOnly = true;
         // 
         // 入会日期
         // 
         this.入会日期.DataPropertyName = "入会日期";
         dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle7.Format = "D";
         dataGridViewCellStyle7.NullValue = null;
         this.入会日期.DefaultCellStyle = dataGridViewCellStyle7;
         this.入会日期.HeaderText = "入会日期";
         this.入会日期.Name = "入会日期";
         this.入会日期.ReadOnly = true;
         // 
         // 手机电话
         // 
         this.手机电话.DataPropertyName = "手机电话";
         dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         this.手机电话.DefaultCellStyle = dataGridViewCellStyle8;
         this.手机电话.HeaderText = "手机电话";
         this.手机电话.Name = "手机电话";
         this.手机电话.ReadOnly = true;
         // 
         // 当前总积分
         // 
         this.当前总积分.DataPropertyName = "当前总积分";
         dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle9.Format = "0.#######";
         this.当前总积分.DefaultCellStyle = dataGridViewCellStyle9;
         this.当前总积分.HeaderText = "当前总积分";
         this.当前总积分.Name = "当前总积分";
         this.当前总积分.ReadOnly = true;
         // 
         // 当前可用积分
         // 
         this.当前可用积分.DataPropertyName = "当前可用积分";
         dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle10.Format = "0.#######";
         this.当前可用积分.DefaultCellStyle = dataGridViewCellStyle10;
         this.当前可用积分.HeaderText = "当前可用积分";
         this.当前可用积分.Name = "当前可用积分";
         this.当前可用积分.ReadOnly = true;
         // 
         // 当前等级
         // 
         this.当前等级.DataPropertyName = "当前等级";
         dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         this.当前等级.DefaultCellStyle = dataGridViewCellStyle11;
         this.当前等级.HeaderText = "当前等级";
         this.当前等级.Name = "当前等级";
         this.当前等级.ReadOnly = true;
         // 
         // FormChooseMemberInMultiCode
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(721, 370);
         this.ControlBox = false;
         this.Controls.Add(this.dataGridViewList);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonChoose);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormChooseMemberInMultiCode";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "请选择会员";
         this.Load += new System.EventHandler(this.FormChooseMemberInMultiCode_Load);
         this.Activated += new System.EventHandler(this.FormChooseMemberInMultiCode_Activated);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChooseMemberInMultiCode_KeyDown);
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
         this.ResumeLayout(false);

      }
		#region 新增功能 

      /// <summary>
      /// Activated fires every time the form regains focus, so this flag limits the focus and
      /// preselect step to the first activation.
      /// </summary>
      private bool       FirstActived=true;           //是否第一次激活，如果第一次激活，则将光标转换到DataGridView中

      /// <summary>
      /// Replaced by the constructor argument; the grid binds to its Tables[0], so FoundDS must
      /// contain at least one table.
      /// </summary>
      private DataSet    DS=new DataSet();              //要显示的记录集
      
      /// <summary>
      /// 构造函数，用于初始化成员变量
      /// </summary>
      public FormChooseMemberInMultiCode(ClassLibraryOperation.Member.ClassMemberBaseInfo CB,DataSet FoundDS)
		{
			InitializeComponent();

         ParentObject=CB;
         DS=FoundDS;
		}

      #region 窗口或控件基本事件

      #region 窗体事件
      /// <summary>
      /// 窗体装入时装入数据库数据视图
      /// </summary>
      private void FormChooseMemberInMultiCode_Load(object sender, System.EventArgs e)
		{
         // Lets the form's KeyDown see Enter before the grid handles it.
         this.KeyPreview = true;
         #region 装入会员信息表
         
         // Only the seven designer columns are shown, not one column for every field in the table.
         dataGridViewList.AutoGenerateColumns=false;

         dataGridViewList.DataSource=DS ;
         dataGridViewList.DataMember=DS.Tables[0].TableName ;

         RowCount=DS.Tables[0].Rows.Count;

         #endregion 
      }

      /// <summary>
      /// 窗体激活事件
      /// </summary>
      private void FormChooseMemberInMultiCode_Activated(object sender, System.EventArgs e)
      {
         if (FirstActived)
         {
            FirstActived=false;
            
            dataGridViewList.Focus();

            // Preselects row 0, so closing with OK without moving still returns the first member.
            // The "as" cast yields null for a non-string value.
            if (dataGridViewList.RowCount>0)
         	   ParentObject.SelectedMemberID=dataGridViewList[0,0].Value as string;
         }
      }

      #endregion
      #region 按钮事件
      /// <summary>
      /// 选择会员按钮
      /// </summary>
      private void buttonChoose_Click(object sender, System.EventArgs e)
      {
         // CurrentCellAddress.Y is the selected row; column 0 holds the member code.
         if (dataGridViewList.CurrentCell!=null)
         	ParentObject.SelectedMemberID=dataGridViewList[0,dataGridViewList.CurrentCellAddress.Y].Value as string;
         else
            ParentObject.SelectedMemberID="";
         this.Close();
      }

      /// <summary>
      /// 当选中单元格发生变化后执行将新的会员编码送回父程序操作
      /// </summary>
      private void dataGridViewList_CurrentCellChanged(object sender, System.EventArgs e)
      {
         if (dataGridViewList.CurrentRow!=null)
         	ParentObject.SelectedMemberID=dataGridViewList[0,dataGridViewList.CurrentCellAddress.Y].Value as string;
      }

      /// <summary>
      /// Closes without writing anything, relying on CurrentCellChanged having already stored the
      /// clicked row.
      /// </summary>
      private void dataGridViewList_DoubleClick(object sender, System.EventArgs e)
      {
         this.Close();
      }

      /// <summary>
      /// 取消按钮
      /// </summary>
      private void buttonCancel_Click(object sender, System.EventArgs e)
      {
         // An empty code tells the caller that nothing was chosen.
         ParentObject.SelectedMemberID="";
         this.Close();
      }
      #endregion
      #region 键盘事件处理

      private void FormChooseMemberInMultiCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode==Keys.Return)
         {
            buttonChoose_Click(sender,e);
            e.Handled=true;
         }
      }

      /// <summary>
      /// KeyDown事件是先触发，然后才执行默认行为，也就是说该处理程序的优先级高于控件本身的键盘事件处理函数
      /// 由于本处理程序已经经过处理，因此将控件本身的键盘事件处理函数屏蔽掉
      /// </summary>
      private void dataGridViewList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         int    i;

         // Only the first row is handled here; on any other row Handled stays false and the grid
         // moves up normally.
         if (e.KeyCode==Keys.Up)//上箭头键
			{
				i=this.dataGridViewList.CurrentCellAddress.Y;//原来位置
            if (dataGridViewList.RowCount>0)
            {
               if (i==0)
               {//第一行，则将光标转到末行
                  i=dataGridViewList.RowCount-1;
                  this.dataGridViewList.CurrentCell = this.dataGridViewList[this.dataGridViewList.CurrentCellAddress.X, i];
                  e.Handled=true;
                  return;
               }
            }
			}
			else if (e.KeyCode==Keys.Down)//下箭头键
			{
				i=this.dataGridViewList.CurrentCellAddress.Y;//原来位置

            if (dataGridViewList.RowCount>0)
            {
               // Wraps to the top. With 3 rows, Down on row 2 selects row 0; on other rows the
               // grid's own handling applies.
               if (i==dataGridViewList.RowCount-1)
               {//是最后一行，则将光标转到首行
                  i=0;
                  this.dataGridViewList.CurrentCell = this.dataGridViewList[this.dataGridViewList.CurrentCellAddress.X, i];
                  e.Handled=true;
               }
            }
			}
      }
      #endregion
      #endregion
		#endregion 
	}
}
