using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
	/// <summary>
	/// 商品信息：左侧商品分类树，右侧所选类别（含下级类别）的商品列表；通过 FormInputMerchandiseInfo2 新增、新增类似、修改（多行选中时为多行修改）商品。
	/// 以 "InputMerchandiseInfo" 方式打开时（新增商品窗体的“查看类似商品”），先列出与给定商品名称类似的商品
	/// </summary>
	public class FormMerchandiseInfo : Form
	{
		/// <summary>
		/// Empty when opened from the main window.
		/// </summary>
		private string action;                              //打开方式
		private string similarName;                         //"InputMerchandiseInfo" 方式下要查看的商品名称
		private TreeView treeViewCategory = new TreeView();
		private DataGridView dataGridViewMerchandise = new DataGridView();
		private FlowLayoutPanel panelButtons = new FlowLayoutPanel();
		private Button buttonNew = new Button();
		private Button buttonNewSame = new Button();
		private Button buttonModify = new Button();
		private Button buttonClose = new Button();

		/// <summary>
		/// 构造函数（主窗口的“商品信息”）
		/// </summary>
		public FormMerchandiseInfo() : this("", "")
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Action">打开方式："InputMerchandiseInfo" 为查看类似商品</param>
		/// <param name="ShortName">查看类似商品时的商品名称</param>
		public FormMerchandiseInfo(string Action, string ShortName)
		{
			action = Action;
			similarName = ShortName;
			Text = "商品信息";
			ClientSize = new Size(860, 480);
			treeViewCategory.Dock = DockStyle.Left;
			treeViewCategory.Width = 200;
			treeViewCategory.HideSelection = false;
			treeViewCategory.AfterSelect += new TreeViewEventHandler(treeViewCategory_AfterSelect);
			dataGridViewMerchandise.Dock = DockStyle.Fill;
			dataGridViewMerchandise.ReadOnly = true;
			dataGridViewMerchandise.AllowUserToAddRows = false;
			dataGridViewMerchandise.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewMerchandise.AutoGenerateColumns = false;
			foreach (string column in new string[] { "商品编号", "商品名称", "规格", "计量单位", "参考进价", "零售价", "最低售价", "条形码", "助记码", "说明" })
			{
				DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
				gridColumn.Name = gridColumn.HeaderText = gridColumn.DataPropertyName = column;
				dataGridViewMerchandise.Columns.Add(gridColumn);
			}

			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 32;
			AddButton(buttonNew, "新增&N", new EventHandler(buttonNew_Click));
			AddButton(buttonNewSame, "新增类似&S", new EventHandler(buttonNewSame_Click));
			AddButton(buttonModify, "修改&M", new EventHandler(buttonModify_Click));
			AddButton(buttonClose, "关闭&C", delegate { Close(); });
			// The Fill grid comes first in the collection, so it is docked last and takes only the
			// space left by the tree and the button panel.
			Controls.AddRange(new Control[] { dataGridViewMerchandise, treeViewCategory, panelButtons });
			CancelButton = buttonClose;
			Load += new EventHandler(FormMerchandiseInfo_Load);
		}

		private void AddButton(Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Width = 90;
			button.Click += click;
			panelButtons.Controls.Add(button);
		}

		/// <summary>
		/// 装载商品类别和商品列表，建立分类树
		/// </summary>
		private void FormMerchandiseInfo_Load(object sender, EventArgs e)
		{
			string errorMessage = "";
			ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
			waitMessage.Show();
			// The category list loads first. If it fails, && skips the merchandise load, and
			// errorMessage holds the first failure.
			bool loaded = ClassStaticData.MerchandiseInfo.CategoryListLoad(ref errorMessage) && ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref errorMessage);
			waitMessage.Hide();
			if (!loaded)
			{
				ClassStaticData.ShowMessage(this, "装载商品信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载商品信息失败",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The root key is empty, so selecting the root passes "%" as the category prefix and
			// lists every category.
			TreeNode root = treeViewCategory.Nodes.Add("", ClassStaticData.MerchandiseInfo.merchandiseTreeRootNodeName);
			FormChooseMerchandiseInTree.AddCategoryNodes(root);
			root.Expand();
			// Setting SelectedNode raises AfterSelect, which fills the grid. In
			// "InputMerchandiseInfo" mode, the similar-name result then replaces that list.
			treeViewCategory.SelectedNode = root;
			if (action == "InputMerchandiseInfo")
			{
				// Both queries fill the same MerchandiseListDSByFilter, so only one result is
				// shown at a time.
				ClassStaticData.MerchandiseInfo.GetMerchandiseListDSByFilter("是", similarName);
				dataGridViewMerchandise.DataSource = ClassStaticData.MerchandiseInfo.MerchandiseListDSByFilter.Tables[0];
			}
		}

		/// <summary>
		/// 列出所选类别及其下级类别的商品
		/// </summary>
		private void treeViewCategory_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The node key is the category code. The trailing % makes it a prefix match, so lower
			// categories whose codes start with it are included.
			ClassStaticData.MerchandiseInfo.GetMerchandiseListDSByCategory("是", e.Node.Name + "%");
			dataGridViewMerchandise.DataSource = ClassStaticData.MerchandiseInfo.MerchandiseListDSByFilter.Tables[0];
		}

		/// <summary>
		/// 刷新商品列表并选中指定的商品（新增商品窗体每保存一种商品后调用）
		/// </summary>
		public void SelectMerchandise(string MerchandiseName, string MerchandiseCode)
		{
			// Re-runs the current category query so a newly saved item appears. A node must be
			// selected, otherwise e.Node is null.
			treeViewCategory_AfterSelect(this, new TreeViewEventArgs(treeViewCategory.SelectedNode));
			foreach (DataGridViewRow row in dataGridViewMerchandise.Rows)
			{
				// Both name and code must match. Without a break, the last matching row becomes
				// current.
				if (row.Cells["商品名称"].Value.ToString() == MerchandiseName && row.Cells["商品编号"].Value.ToString() == MerchandiseCode)
				{
					dataGridViewMerchandise.CurrentCell = row.Cells["商品名称"];
				}
			}
		}

		/// <summary>
		/// 选中指定类别，列出其商品，并选中 ClassStaticData.MerchandiseInfo 中记录的商品
		/// </summary>
		public void RefreshMerchandiseList(string CategoryCode)
		{
			// Searches the whole tree. If the code is not found, the current selection is kept.
			TreeNode[] nodes = treeViewCategory.Nodes.Find(CategoryCode, true);
			if (nodes.Length > 0)
			{
				treeViewCategory.SelectedNode = nodes[0];
			}
			SelectMerchandise(ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName, ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode);
		}

		/// <summary>
		/// 打开新增/修改商品基本信息窗体，关闭后刷新列表
		/// </summary>
		private void OpenInput(string Function, ArrayList NameList, ArrayList CodeList, string CategoryCode, string MerchandiseName, string MerchandiseCode)
		{
			FormInputMerchandiseInfo2 f = new FormInputMerchandiseInfo2(this, Function, NameList, CodeList, CategoryCode,
				ClassStaticData.MerchandiseInfo.GetCategoryFullName(CategoryCode), MerchandiseName, MerchandiseCode, "否", true);
			f.ShowDialog(this);
			// Reads the choice recorded during the dialog, so the grid returns to that item after
			// it closes.
			SelectMerchandise(ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName, ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode);
		}

		/// <summary>
		/// 在所选类别下新增商品
		/// </summary>
		private void buttonNew_Click(object sender, EventArgs e)
		{
			// Empty category code when no node is selected.
			OpenInput("新增", new ArrayList(), new ArrayList(), treeViewCategory.SelectedNode == null ? "" : treeViewCategory.SelectedNode.Name, "", "");
		}

		/// <summary>
		/// 以选中的商品为样本新增类似商品
		/// </summary>
		private void buttonNewSame_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = dataGridViewMerchandise.CurrentRow;
			if (row != null)
			{
				OpenInput("新增类似", new ArrayList(), new ArrayList(), Cell(row, "商品类别"), Cell(row, "商品名称"), Cell(row, "商品编号"));
			}
		}

		/// <summary>
		/// 修改选中的商品：选中一行为“修改”，多行为“多行修改”
		/// </summary>
		private void buttonModify_Click(object sender, EventArgs e)
		{
			// names and codes are parallel lists, one entry per selected row at the same index.
			// CurrentRow supplies the sample values.
			ArrayList names = new ArrayList(), codes = new ArrayList();
			foreach (DataGridViewRow selected in dataGridViewMerchandise.SelectedRows)
			{
				names.Add(Cell(selected, "商品名称"));
				codes.Add(Cell(selected, "商品编号"));
			}
			DataGridViewRow row = dataGridViewMerchandise.CurrentRow;
			if (row != null)
			{
				// Recorded before opening so OpenInput can reselect this item after the dialog
				// closes.
				ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = Cell(row, "商品名称");
				ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = Cell(row, "商品编号");
				OpenInput(names.Count > 1 ? "多行修改" : "修改", names, codes, Cell(row, "商品类别"), Cell(row, "商品名称"), Cell(row, "商品编号"));
			}
		}

		/// <summary>
		/// 列表行所绑定商品的某列内容
		/// </summary>
		private static string Cell(DataGridViewRow row, string column)
		{
			// Reads the bound row, so columns not shown in the grid, such as 商品类别, are still
			// available. The grid must be bound to a DataView.
			return ((System.Data.DataRowView)row.DataBoundItem)[column].ToString();
		}
	}
}
