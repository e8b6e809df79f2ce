using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.StaffInfo
{
	/// <summary>
	/// 员工信息：员工列表（新增、修改、删除员工）与所选员工可使用的功能（主窗口的权限菜单项 ClassStaticData.Menu*）；
	/// 以“选择”方式打开时，选中的员工姓名写入 ClassStaticData.ChoosedStaffName 后关闭
	/// </summary>
	public class FormStaffInfo : Form
	{
		private string action;                              //打开方式，"选择"：选择员工
		private DataSet staffDS = new DataSet();            //列表中的员工信息
		private DataGridView dataGridViewStaff = new DataGridView();
		private TreeView treeViewPermission = new TreeView();
		private FlowLayoutPanel panelButtons = new FlowLayoutPanel();
		private Button buttonNew = new Button();
		private Button buttonModify = new Button();
		private Button buttonDelete = new Button();
		private Button buttonSave = new Button();
		private Button buttonChoose = new Button();
		private Button buttonClose = new Button();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Action">打开方式："选择" 为选择员工，其他为管理员工</param>
		public FormStaffInfo(string Action)
		{
			action = Action;
			Text = "员工信息";
			ClientSize = new Size(760, 440);
			dataGridViewStaff.Dock = DockStyle.Fill;
			dataGridViewStaff.ReadOnly = true;
			dataGridViewStaff.AllowUserToAddRows = false;
			dataGridViewStaff.MultiSelect = false;
			dataGridViewStaff.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewStaff.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// Only the columns listed above are shown. Other columns in the data, such as the
			// password and security answer, stay hidden.
			dataGridViewStaff.AutoGenerateColumns = false;
			foreach (string column in new string[] { "员工姓名", "岗位", "登录名称", "性别", "生日", "电话", "身份证号", "住址", "是否短信认证", "备注" })
			{
				DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
				gridColumn.Name = gridColumn.HeaderText = gridColumn.DataPropertyName = column;
				dataGridViewStaff.Columns.Add(gridColumn);
			}
			// The format applies only when the cell value is a DateTime.
			dataGridViewStaff.Columns["生日"].DefaultCellStyle.Format = "yyyy-MM-dd";
			dataGridViewStaff.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewStaff_CellDoubleClick);
			dataGridViewStaff.SelectionChanged += new EventHandler(dataGridViewStaff_SelectionChanged);

			treeViewPermission.Dock = DockStyle.Right;
			treeViewPermission.Width = 160;
			treeViewPermission.CheckBoxes = true;
			foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { ClassStaticData.MenuStaffInfo, ClassStaticData.MenuMerchandiseInfo,
				ClassStaticData.MenuStoreInfo, ClassStaticData.MenuWarehouseInfo, ClassStaticData.MenuAccountInfo, ClassStaticData.MenuIncomeCategory,
				ClassStaticData.MenuPayoutCategory, ClassStaticData.MenuBargainer, ClassStaticData.MenuMemberInfo, ClassStaticData.MenuPOSCustomPayMethod })
			{
				// A menu item that is null is skipped. A node's text is the menu text and is
				// matched against 功能名称 when permissions are shown.
				if (item != null)
				{
					treeViewPermission.Nodes.Add(item.Text);
				}
			}
			//过期后不能设置员工权限
			treeViewPermission.Enabled = buttonSave.Enabled = !ClassStaticData.OutOfDate;

			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 32;
			AddButton(buttonNew, "新增&N", new EventHandler(buttonNew_Click));
			AddButton(buttonModify, "修改&M", new EventHandler(buttonModify_Click));
			AddButton(buttonDelete, "删除&D", new EventHandler(buttonDelete_Click));
			AddButton(buttonSave, "保存权限&S", new EventHandler(buttonSave_Click));
			AddButton(buttonChoose, "选择", new EventHandler(buttonChoose_Click));
			AddButton(buttonClose, "关闭&C", new EventHandler(buttonClose_Click));
			// The "选择" button appears only when the window is opened for choosing.
			buttonChoose.Visible = action == "选择";
			Controls.AddRange(new Control[] { dataGridViewStaff, treeViewPermission, panelButtons });
			CancelButton = buttonClose;
			Load += new EventHandler(FormStaffInfo_Load);
		}

		private void AddButton(Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Width = 90;
			button.Click += click;
			panelButtons.Controls.Add(button);
		}

		/// <summary>
		/// 装载员工列表
		/// </summary>
		private void FormStaffInfo_Load(object sender, EventArgs e)
		{
			string errorMessage = "";
			ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
			waitMessage.Show();
			bool loaded = ClassStaticData.Staff.Load(ref errorMessage);
			waitMessage.Hide();
			if (loaded)
			{
				// Edits to this list, such as removals, renames and imports, work on the copy and
				// leave StaffListDS untouched.
				staffDS = ClassStaticData.Staff.StaffListDS.Copy();
				dataGridViewStaff.DataSource = staffDS.Tables[0];
			}
			else
			{
				ClassStaticData.ShowMessage(this, "装载员工信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载员工信息失败",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 员工姓名是否相同（忽略首尾空格和大小写）
		/// </summary>
		private static bool SameName(object StaffName, string OtherName)
		{
			// For example, " ab " and "AB" count as the same name.
			return StaffName.ToString().Trim().ToUpper() == OtherName.Trim().ToUpper();
		}

		/// <summary>
		/// 表中姓名为 StaffName 的员工，没有时返回 null
		/// </summary>
		private static DataRow FindRow(DataTable Table, string StaffName)
		{
			foreach (DataRow row in Table.Rows)
			{
				if (SameName(row["员工姓名"], StaffName))
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// 列表中选中的员工姓名，没有选中时返回 ""
		/// </summary>
		private string CurrentStaffName()
		{
			return dataGridViewStaff.CurrentRow == null ? "" : Convert.ToString(dataGridViewStaff.CurrentRow.Cells["员工姓名"].Value);
		}

		/// <summary>
		/// 新增员工
		/// </summary>
		private void buttonNew_Click(object sender, EventArgs e)
		{
			ShowInput("");
		}

		/// <summary>
		/// 修改选中的员工
		/// </summary>
		private void buttonModify_Click(object sender, EventArgs e)
		{
			if (CurrentStaffName() != "")
			{
				ShowInput(CurrentStaffName());
			}
		}

		/// <summary>
		/// 打开员工信息录入窗口，StaffName 为 "" 时新增
		/// </summary>
		private void ShowInput(string StaffName)
		{
			using (FormInputStaffInfo input = new FormInputStaffInfo(this, StaffName))
			{
				input.ShowDialog(this);
			}
		}

		/// <summary>
		/// 删除选中的员工
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			string staffName = CurrentStaffName();
			if (staffName != "" && ClassStaticData.ShowMessage(this, "您确定要删除员工“" + staffName + "”吗？", "请确认删除",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				string errorMessage = "";
				if (ClassStaticData.Staff.Delete(staffName, ref errorMessage))
				{
					// The row is removed from the local copy only after the server delete
					// succeeds.
					staffDS.Tables[0].Rows.Remove(FindRow(staffDS.Tables[0], staffName));
				}
				else
				{
					ClassStaticData.ShowMessage(this, errorMessage, "删除员工信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// 选择选中的员工并关闭窗口
		/// </summary>
		private void buttonChoose_Click(object sender, EventArgs e)
		{
			if (CurrentStaffName() != "")
			{
				ClassStaticData.ChoosedStaffName = CurrentStaffName();
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// 双击员工：选择方式下选择该员工，否则修改该员工
		/// </summary>
		private void dataGridViewStaff_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (action == "选择")
				{
					// A double-click chooses in "选择" mode and opens the edit window otherwise.
					buttonChoose_Click(sender, e);
				}
				else
				{
					buttonModify_Click(sender, e);
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 显示选中员工可使用的功能
		/// </summary>
		private void dataGridViewStaff_SelectionChanged(object sender, EventArgs e)
		{
			string staffName = CurrentStaffName(), errorMessage = "";
			if (staffName == "")
			{
				return;
			}
			// Permissions are loaded again on every selection change. Nothing is loaded while no
			// row is selected.
			if (ClassStaticData.Staff.LoadStaffPermission(ref errorMessage))
			{
				foreach (TreeNode node in treeViewPermission.Nodes)
				{
					// Single quotes in the staff name are doubled for the filter expression. The
					// node text is inserted as it stands.
					node.Checked = ClassStaticData.Staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '" + staffName.Trim().Replace("'", "''")
						+ "' AND 功能名称 = '" + node.Text + "'").Length > 0;
				}
			}
			else
			{
				ClassStaticData.ShowMessage(this, errorMessage, "装载员工权限失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 选中全部功能
		/// </summary>
		public void SelectNode()
		{
			foreach (TreeNode node in treeViewPermission.Nodes)
			{
				node.Checked = true;
			}
		}

		/// <summary>
		/// 保存选中员工可使用的功能
		/// </summary>
		public void buttonSave_Click(object sender, EventArgs e)
		{
			// With no selected staff, nothing is saved.
			DataRow row = FindRow(staffDS.Tables[0], CurrentStaffName());
			if (row == null)
			{
				return;
			}
			ArrayList functionNameList = new ArrayList();
			foreach (TreeNode node in treeViewPermission.Nodes)
			{
				if (node.Checked)
				{
					functionNameList.Add(node.Text);
				}
			}
			string errorMessage = "";
			// Only checked nodes are sent, so unchecking a node removes that function from the
			// staff member.
			if (ClassStaticData.Staff.UpdateStaffPermissionList(row["员工姓名"].ToString(), row["登录名称"].ToString(), functionNameList, ref errorMessage))
			{
				// The flag is reset only on success. After a failure the loaded permission list is
				// kept.
				ClassStaticData.Staff.StaffPermissionListLoaded = false;
			}
			else
			{
				ClassStaticData.ShowMessage(this, errorMessage, "保存员工权限失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 列表中增加员工（其信息取自员工业务对象）
		/// </summary>
		/// <param name="StaffName">员工姓名</param>
		public void AddDS(string StaffName)
		{
			DataRow row = FindRow(ClassStaticData.Staff.StaffListDS.Tables[0], StaffName);
			if (row != null)
			{
				// The row is copied into the local list. Nothing is added when the name is not
				// found in StaffListDS.
				staffDS.Tables[0].ImportRow(row);
			}
		}

		/// <summary>
		/// 更新列表中的员工信息
		/// </summary>
		public void UpdateDS(string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string ID, string Sex, DateTime Birthday,
			string Post, string Address, string Memo, string MessageConfirm, string SecurityQuestion, string SecurityAnswer)
		{
			DataRow row = FindRow(staffDS.Tables[0], OldStaffName);
			// Columns and values are paired by index, so both arrays must keep the same order and
			// length.
			string[] columns = { "员工姓名", "登录名称", "电话", "登录密码", "身份证号", "性别", "生日", "岗位", "住址", "备注", "是否短信认证", "安全问题", "安全问题答案" };
			object[] values = { StaffName, LoginName, TelNo, Pwd, ID, Sex, Birthday, Post, Address, Memo, MessageConfirm, SecurityQuestion, SecurityAnswer };
			for (int i = 0; i < columns.Length; i++)
			{
				row[columns[i]] = values[i];
			}
		}

		/// <summary>
		/// 更新列表中的员工姓名
		/// </summary>
		public void UpdateDSStaffName(string OldStaffName, string NewStaffName)
		{
			FindRow(staffDS.Tables[0], OldStaffName)["员工姓名"] = NewStaffName;
		}

		/// <summary>
		/// 选中列表中的员工
		/// </summary>
		public void SelectRow(string StaffName)
		{
			foreach (DataGridViewRow row in dataGridViewStaff.Rows)
			{
				if (SameName(row.Cells["员工姓名"].Value, StaffName))
				{
					// Moving the current cell raises SelectionChanged, which reloads the
					// permission checks for this staff member.
					dataGridViewStaff.CurrentCell = row.Cells[0];
					break;
				}
			}
		}
	}
}
