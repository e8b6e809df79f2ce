/*
 * Lets the user mark items from a shared merchandise list as gifts ("是为赠品") and set the points
 * each gift costs. On first activation it reloads the shared merchandise and category tables from
 * ClassStaticData. It builds a tree of categories nested by code prefix, with items under them,
 * and fills a grid bound to a private copy of the gifted rows. Adding or removing a gift first
 * writes the new state through ClassStaticData.MerchandiseInfo, then updates the grid row and
 * recolours the tree node blue or black. Parent nodes turn blue when all their children are blue.
 * Adding a whole category applies a points rate to each item's retail price.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryHelp;

namespace ClassLibraryBaseInfo.Member
{
	/// <summary>
	/// FormSetPresent 的摘要说明。
	/// </summary>
	public class FormSetPresent : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		private System.Windows.Forms.TreeView treeViewMerchandise;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.DataGridView dataGridViewList;
		private System.Windows.Forms.Button buttonSetIntegral;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
		private System.Windows.Forms.DataGridViewTextBoxColumn 计量单位;
		private System.Windows.Forms.DataGridViewTextBoxColumn 参考进价;
		private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
		private System.Windows.Forms.DataGridViewTextBoxColumn 最低售价;
		private System.Windows.Forms.DataGridViewTextBoxColumn 抵扣积分;
		private System.Windows.Forms.DataGridViewTextBoxColumn 商品内码;
		/// <summary>
		/// Result slot for the recursive SetCategoryNode search. Callers must set it to null first,
		/// because a non-null value stops the search from going any deeper.
		/// </summary>
		private System.Windows.Forms.TreeNode foundCategoryNode;
		/// <summary>
		/// Result slot for SetMerchandiseNode, with the same reset-before-search rule as
		/// foundCategoryNode.
		/// </summary>
		private System.Windows.Forms.TreeNode foundMerchandiseNode;
		/// <summary>
		/// Guards the one-time data load in FormSetPresent_Activated. It also keeps
		/// SetButtonPosition from running on resizes before that load.
		/// </summary>
		private bool FirstActived = true;
		/// <summary>
		/// Set while ClassInterface.ResizeDataGridView runs. Column-width changes made by that
		/// resize then do not trigger another resize.
		/// </summary>
		private bool Layoutting = false;
		/// <summary>
		/// Tree text colour for gift items. A category is shown in this colour only when every
		/// child node has exactly this ForeColor.
		/// </summary>
		private System.Drawing.Color SettedColor = System.Drawing.Color.Blue;
		private System.Drawing.Color UnsetColor = System.Drawing.Color.Black;
		/// <summary>
		/// Name and text of the tree root. The colouring routines and GetUserSelect also compare
		/// node names against it to recognise the root.
		/// </summary>
		private string merchandiseTreeRootNodeName = "商品列表";
		/// <summary>
		/// Holds rows copied from the shared merchandise table for every current gift, and the grid
		/// binds to it. It gets that table's schema by Clone the first time it is filled.
		/// </summary>
		private System.Data.DataSet PresentListDS = new DataSet();
		/// <summary>
		/// Column-0 value of the current grid row, captured before a header click. It is used after
		/// sorting to put the cursor back on the same item.
		/// </summary>
		private string CurrentKeyValue = "";
		/// <summary>
		/// Multiplier applied to retail price when a whole category is added. ResetPresentIntegral
		/// reads it after FormInputRequireIntegralRate, which is given this form, returns OK.
		/// </summary>
		public decimal RequireIntegralRate = 0;
		/// <summary>
		/// When true, a bulk category add recomputes points even for items that already have a
		/// non-zero value.
		/// </summary>
		public bool OverWrite = false;
		/// <summary>
		/// Pointer position recorded by the buttons' MouseMove handlers and used to place the
		/// shortcut tip label.
		/// </summary>
		private int MouseX = 0;
		private int MouseY = 0;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelKeyTip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripMerchandiseTree;
		private System.Windows.Forms.ToolStripMenuItem 添加为赠品ToolStripMenuItem;
		private System.ComponentModel.IContainer components;

		public FormSetPresent()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Turning KeyPreview on lets FormSetPresent_KeyDown see F1 before the focused child
		/// control does.
		/// </summary>
		private void FormSetPresent_Load(object sender, System.EventArgs e)
		{
			this.KeyPreview = true;
		}

		/// <summary>
		/// Activated fires on every focus change, so FirstActived limits the loading to the first
		/// activation.
		/// </summary>
		private void FormSetPresent_Activated(object sender, System.EventArgs e)
		{
			if (FirstActived)
			{
				FirstActived = false;
				// Refresh paints the form before the blocking load starts.
				this.Refresh();
				ClassLibraryCommon.ClassWaitMessage f = new ClassWaitMessage("正在装载数据，请稍候......");
				f.Show();
				string Error = "";
				// Clearing both loaded flags forces a fresh read from storage, not a reuse of data
				// cached by another form.
				ClassStaticData.MerchandiseInfo.CategoryListLoaded = false;
                ClassStaticData.MerchandiseInfo.MerchandiseListLoaded = false;
                // Items load before categories. The temporary category check below needs the item
                // table, and FillTree needs both tables.
                if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref Error))
                { 
					if (ClassStaticData.MerchandiseInfo.CategoryListLoad(ref Error))
					{
						// Items in category '0000' would have no node to sit under unless that
						// category row is added before the tree is built.
						if (existTempCategoryMerchandise())
						{
							addTempCategory();
						}
						FillTree();
						treeViewMerchandise.Nodes[0].Expand();
						treeViewMerchandise.SelectedNode = treeViewMerchandise.Nodes[0];
						f.Hide();
						// The grid is filled only after the tree, so the tree colours and grid
						// rows come from the same fresh load.
						LoadPresentList();
						dataGridViewList.Focus();
					}
					else
					{
						f.Hide();
						ClassStaticData.ShowMessage(this, Error, "装载商品分类信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.Close();
					}
				}
				else
				{
					f.Hide();
					ClassStaticData.ShowMessage(this, Error, "装载商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// If either load fails, the form shows the error and closes itself.
					this.Close();				}
			}
		}

		/// <summary>
		/// Returns true when any row in the shared item table has category '0000'.
		/// </summary>
		private bool existTempCategoryMerchandise()
		{
			bool b = false;
			DataRow[] foundRows;
			foundRows = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='0000'");
			if (foundRows.Length > 0)
			{
				b = true;
			}
			return b;
		}

		/// <summary>
		/// Adds a '0000' row to the shared category table, and only if no such row exists yet.
		/// Other users of ClassStaticData will see the added row.
		/// </summary>
		private void addTempCategory()
		{
			DataRow[] foundRows;
			foundRows = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='0000'");
			if (foundRows.Length == 0)
			{
				DataRow NewRow;
				NewRow = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].NewRow();
				NewRow["类别编号"] = "0000";
				NewRow["商品类别"] = "临时新增商品";
				NewRow["说明"] = "";
				NewRow["分类全称"] = "临时新增商品";
				ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Add(NewRow);
			}
		}
	
		/// <summary>
		/// BeginUpdate/EndUpdate stop the tree from repainting for each node. Categories must be
		/// inserted before items, because items are attached by an exact category-code lookup.
		/// </summary>
		private void FillTree()
		{
			treeViewMerchandise.BeginUpdate();
			treeViewMerchandise.Nodes.Clear();
			FillCategoryTree();
			FillMerchandiseTree();
			treeViewMerchandise.EndUpdate();
		}
	
		/// <summary>
		/// Rebuilds the tree as one bold root plus the categories, in the order the category table
		/// lists them.
		/// </summary>
		private void FillCategoryTree()
		{
			treeViewMerchandise.Nodes.Clear();
			TreeNode RootNode = new TreeNode();
			System.Drawing.Font BoldFont = new Font(this.Font, FontStyle.Bold);
			RootNode.NodeFont = BoldFont;
			RootNode.Name = merchandiseTreeRootNodeName;
			RootNode.Text = merchandiseTreeRootNodeName;
			treeViewMerchandise.Nodes.Add(RootNode);

			for(int i = 0; i < ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Count; i++)
			{
				string MerchandiseCategoryName = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
				string MerchandiseCategoryCode = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
				InsertIntoMerchandiseTree(RootNode, MerchandiseCategoryName, MerchandiseCategoryCode);
			}		
		}

		/// <summary>
		/// Nests a category under the first existing child whose Name is a prefix of its code,
		/// recursing downward. Example: with node "01" present, code "0102" goes under "01", and
		/// "0103" also goes under "01" unless a "0102" node exists whose name prefixes it. A code
		/// with no prefix match at some level is added at that level. So a child listed before its
		/// parent ends up as the parent's sibling.
		/// </summary>
		private void InsertIntoMerchandiseTree(TreeNode parentNode, string categoryName, string categoryCode)
		{
			// The first category under an empty root is added directly, because there is nothing
			// yet to match against.
			if (parentNode.Text == merchandiseTreeRootNodeName && parentNode.Nodes.Count == 0) 
			{
				//是根节点，增加此节点，不再进行判断
				TreeNode ChildNode = new TreeNode();
				System.Drawing.Font NodeFont = new Font(this.Font, FontStyle.Bold);
				ChildNode.NodeFont = NodeFont;
				ChildNode.Name = categoryCode;
				ChildNode.Text = categoryName;
				parentNode.Nodes.Add(ChildNode);
			}
			else 
			{
				bool FindSucceed = false;
				//进行判断
				foreach (TreeNode node in parentNode.Nodes) 
				{
					string 节点名称;
					节点名称 = node.Name;
					if (categoryCode.IndexOf(节点名称) == 0)
					{
						//找到了上级节点，增加此节点
						FindSucceed = true;
						InsertIntoMerchandiseTree(node, categoryName, categoryCode);
						break;
					}		
				}	
				if (!FindSucceed)
				{
					//没有找到了上级节点，增加此节点为顶级节点
					TreeNode ChildNode = new TreeNode();
					System.Drawing.Font NodeFont = new Font(this.Font, FontStyle.Bold);
					ChildNode.NodeFont = NodeFont;
					ChildNode.Name = categoryCode;
					ChildNode.Text = categoryName;
					parentNode.Nodes.Add(ChildNode);
				}		
			}
		}
		
		/// <summary>
		/// Attaches each item under the category node whose Name equals its category code exactly.
		/// Items whose category has no node are left out of the tree.
		/// </summary>
		private void FillMerchandiseTree()
		{
			for(int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
			{
				string MerchandiseID = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
				string MerchandiseCategoryCode = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
				string 店内码 = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["店内码"].ToString();
				string 助记码 = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["助记码"].ToString();
				foundCategoryNode = null;
				SetCategoryNode(treeViewMerchandise.Nodes[0], MerchandiseCategoryCode);
				if (foundCategoryNode != null)
				{
					string MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(MerchandiseID);
					System.Windows.Forms.TreeNode MerchandiseNode = new TreeNode();
					// A leading backslash separates item nodes from category nodes, whose Name is
					// the bare category code. GetUserSelect relies on this prefix.
					MerchandiseNode.Name = "\\" + MerchandiseID;
					MerchandiseNode.Text = MerchandiseName;
					foundCategoryNode.Nodes.Add(MerchandiseNode);
					string 赠品标志 = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否为赠品"].ToString();
					if (赠品标志 == "是")
					{
						// SetNodeColor also propagates the colour upward to the categories above.
						SetNodeColor(MerchandiseNode, SettedColor);
					}
					else
					{
						SetNodeColor(MerchandiseNode, UnsetColor);
					}
				}	
			}
		}

		/// <summary>
		/// Depth-first search by exact Name match that stores the hit in foundCategoryNode. Once
		/// that field is set, the remaining recursive calls return at once.
		/// </summary>
		private void SetCategoryNode(TreeNode parentNode, string categoryCode)
		{
			if (foundCategoryNode == null)
			{
				if (parentNode.Name == categoryCode)
				{
                    //找到了商品所在的类别节点
					foundCategoryNode = parentNode;				
				}
				else
				{
					foreach (TreeNode node in parentNode.Nodes) 
					{			
						SetCategoryNode(node, categoryCode);
					}					
				}
			}
		}

		/// <summary>
		/// Same search as SetCategoryNode, but it matches the backslash-prefixed item node name and
		/// stores the hit in foundMerchandiseNode.
		/// </summary>
		private void SetMerchandiseNode(TreeNode parentNode, string merchandiseID)
		{
			if (foundMerchandiseNode == null)
			{
				if (parentNode.Name == "\\" + merchandiseID)
				{
					//找到了商品所在的商品子节点
					foundMerchandiseNode = parentNode;				
				}
				else
				{
					foreach (TreeNode node in parentNode.Nodes) 
					{			
						SetMerchandiseNode(node, merchandiseID);
					}					
				}
			}
		}
	
		private void FormSetPresent_Resize(object sender, System.EventArgs e)
		{
			if (!FirstActived)
			{
				SetButtonPosition();
			}
		}

		private void FormSetPresent_SizeChanged(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Centres the add and remove buttons 40 pixels above and below the tree's vertical
		/// midpoint. With Top 27 and Height 527, 527/2 = 263 gives Y1 = 250 and Y2 = 330.
		/// </summary>
		private void SetButtonPosition()
		{
			int interval = 40;
			int Y1 = treeViewMerchandise.Top + treeViewMerchandise.Height / 2 - interval;
			int Y2 = treeViewMerchandise.Top + treeViewMerchandise.Height / 2 + interval;
			buttonAdd.Top = Y1;
			buttonRemove.Top = Y2;
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Handles three selections. An item already in the gift list only reopens its points
		/// dialog. A new item is added singly. A category, or the root through the "%" pattern,
		/// starts a bulk add.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if (treeViewMerchandise.SelectedNode != null)
			{
				string SelectedNodeFullPath = treeViewMerchandise.SelectedNode.FullPath;
				bool root = false;
				string categoryCode = "";
				string merchandiseID = "";
				GetUserSelect(ref root, ref categoryCode, ref merchandiseID);
				if (merchandiseID != "")
				{
					if (IsPresent(merchandiseID))
					{
						SetRequireIntegral(merchandiseID);
						SelectRow(merchandiseID);
					}
					else
					{
						AddMerchandiseToPresentList(merchandiseID);
					}
				}
				else if (categoryCode != "")
				{
					AddCategoryToPresentList(categoryCode);
				}
				else if (root)
				{
					AddCategoryToPresentList("%");
				}
			}
		}

		/// <summary>
		/// Only item nodes react to a double click. Double-clicking a category never starts a bulk
		/// add.
		/// </summary>
		private void treeViewMerchandise_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			bool root = false;
			string categoryCode = "";
			string merchandiseID = "";
			GetUserSelect(ref root, ref categoryCode, ref merchandiseID);
			if (merchandiseID != "")
			{
				buttonAdd_Click(sender, e);
			}
		}

		/// <summary>
		/// Saves the gift state first, then adds the grid row, then asks for points. If the points
		/// dialog is not confirmed, RemoveMerchandiseFromPresentList sets the state back to "否" and
		/// drops the row. The tree node is turned blue only on OK.
		/// </summary>
		private void AddMerchandiseToPresentList(string merchandiseID)
		{
			string ErrorMessage = "";
			if (UpdatePresentState(merchandiseID, "是", ref ErrorMessage))
			{
				AddMerchandiseToPresentListView(merchandiseID);
				if (SetRequireIntegral(merchandiseID))
				{
					SelectRow(merchandiseID);
					SetTreeNodeColor(merchandiseID, SettedColor);
				}
				else
				{
					RemoveMerchandiseFromPresentList(merchandiseID);
				}
			}
			else
			{
				ClassStaticData.ShowMessage(this, ErrorMessage, "添加赠品失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Copies every row marked "是" from the shared item table into PresentListDS, column by
		/// column by index. It then replaces the name column with the display name from
		/// GetMerchandiseShowName. It does nothing when the item list is not loaded.
		/// </summary>
		private void LoadPresentList()
		{
			if (ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
			{
				DataRow[] PresentRows;
				PresentRows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("是否为赠品='是'");
				if (PresentListDS.Tables.Count == 0)
				{
					PresentListDS = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Clone();
				}
				if (PresentRows.Length > 0)
				{
					for(int i = 0; i < PresentRows.Length; i++)
					{
						DataRow NewRow = PresentListDS.Tables[0].NewRow();
						for(int j = 0; j < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Columns.Count; j++)
						{
							NewRow[j] = PresentRows[i][j];
						}
						NewRow["商品名称"] = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(NewRow["商品内码"].ToString());
						PresentListDS.Tables[0].Rows.Add(NewRow);
					}
				}
				// With AutoGenerateColumns off, the grid shows only its designer columns, bound
				// through DataPropertyName.
				dataGridViewList.AutoGenerateColumns = false;
				dataGridViewList.DataSource = PresentListDS;
				dataGridViewList.DataMember = PresentListDS.Tables[0].TableName;			
			}
		}
	
		/// <summary>
		/// Checks the grid's own table, not the flag on the shared table. It returns false when the
		/// item list is not loaded.
		/// </summary>
		private bool IsPresent(string merchandiseID)
		{
			bool b = false;
			if (ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
			{
				DataRow[] foundRows;
				foundRows = PresentListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
				if (foundRows.Length > 0)
				{
					b = true;
				}
			}
			return b;
		}

		/// <summary>
		/// Compares item IDs without regard to case. Each matching row becomes current at column 0
		/// and is selected.
		/// </summary>
		private void SelectRow(string merchandiseID)
		{
			if (dataGridViewList.RowCount > 0)
			{
				for (int i = 0; i < dataGridViewList.RowCount; i ++)
				{
					string LineID = dataGridViewList["商品内码", i].Value.ToString().ToUpper();
					if (merchandiseID.ToUpper() == LineID)
					{
						dataGridViewList.CurrentCell = this.dataGridViewList[0, i];
						dataGridViewList.Rows[i].Selected = true;
					}
				}
			}	
		}

		private bool UpdatePresentState(string merchandiseID, string State, ref string ErrorMessage)
		{
			return ClassStaticData.MerchandiseInfo.UpdatePresentState(merchandiseID, State, ref ErrorMessage);
		}

		/// <summary>
		/// Copies the matching shared row or rows into PresentListDS and selects the new row. It
		/// creates the PresentListDS schema by Clone if no table exists yet.
		/// </summary>
		private void AddMerchandiseToPresentListView(string merchandiseID)
		{
			DataRow[] foundRows;
			foundRows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
			if (PresentListDS.Tables.Count == 0)
			{
				PresentListDS = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Clone();
			}
			if (foundRows.Length > 0)
			{
				for(int i = 0; i < foundRows.Length; i++)
				{
					DataRow NewRow = PresentListDS.Tables[0].NewRow();
					for(int j = 0; j < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Columns.Count; j++)
					{
						NewRow[j] = foundRows[i][j];
					}
					NewRow["商品名称"] = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(NewRow["商品内码"].ToString());
					PresentListDS.Tables[0].Rows.Add(NewRow);
					SelectRow(merchandiseID);
				}
			}
		}
	
		/// <summary>
		/// Returns true only when FormSetMerchandiseRequireIntegral closes with OK. In that case it
		/// reads the points back from the shared item table and writes them into the grid row.
		/// </summary>
		private bool SetRequireIntegral(string merchandiseID)
		{
			bool b = false;
			ClassLibraryBaseInfo.Member.FormSetMerchandiseRequireIntegral f = new FormSetMerchandiseRequireIntegral(merchandiseID);
			if (f.ShowDialog() == DialogResult.OK)
			{
				decimal MerchandiseRequireIntegral = GetMerchandiseRequireIntegral(merchandiseID);
				SetRequireIntegralInList(merchandiseID, MerchandiseRequireIntegral);
				b = true;
			}
			return b;
		}
	
		/// <summary>
		/// Updates only the first grid-table row whose ID matches without regard to case.
		/// </summary>
		private void SetRequireIntegralInList(string merchandiseID, decimal RequireIntegral)
		{
			if (PresentListDS.Tables.Count > 0)
			{
				for(int i = 0; i < PresentListDS.Tables[0].Rows.Count; i++)
				{
					string LineID = PresentListDS.Tables[0].Rows[i]["商品内码"].ToString();
					if (merchandiseID.ToUpper() == LineID.ToUpper())
					{
						PresentListDS.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
						break;
					}
				}
			}
		}
	
		/// <summary>
		/// Returns 0 when no row matches. A cell whose text does not parse as a decimal, including
		/// empty text, makes decimal.Parse throw.
		/// </summary>
		private decimal GetMerchandiseRequireIntegral(string merchandiseID)
		{
			decimal RequireIntegral = 0;
			if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables.Count > 0)
			{
				for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i ++)
				{
					string LineID = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
					if (merchandiseID.ToUpper() == LineID.ToUpper())
					{
						RequireIntegral = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"].ToString());
						break;
					}
				}
			}	
			return RequireIntegral;
		}

		/// <summary>
		/// Raising Layoutting here stops the column-width changes made by the resize from running
		/// the resize again.
		/// </summary>
		private void dataGridViewList_Resize(object sender, System.EventArgs e)
		{
			Layoutting = true;
			ClassInterface.ResizeDataGridView(ref dataGridViewList);
			this.Layoutting = false;
		}

		private void dataGridViewList_Sorted(object sender, System.EventArgs e)
		{
			SetListFoucs();
		}

		/// <summary>
		/// A left click on a column header starts a sort. Saving the current row's column-0 value
		/// first lets dataGridViewList_Sorted find that row again afterward.
		/// </summary>
		private void dataGridViewList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				DataGridView.HitTestInfo hitInfo = dataGridViewList.HitTest(e.X, e.Y);
				if (hitInfo.Type == DataGridViewHitTestType.ColumnHeader)
				{
					Point CurrentCell;
					CurrentCell = dataGridViewList.CurrentCellAddress;
					if (CurrentCell.Y >= 0)
					{
						CurrentKeyValue = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as string;
					}
				}
			}
		}

		private void dataGridViewList_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			if (!Layoutting)
			{
				Layoutting = true;
				ClassInterface.ResizeDataGridView(ref dataGridViewList);
				Layoutting = false;
			}
		}

		/// <summary>
		/// Moves the current cell to the first row whose column-0 text equals CurrentKeyValue, and
		/// leaves it in place if none matches.
		/// </summary>
		private void SetListFoucs()
		{
			for(int i = 0; i < dataGridViewList.RowCount; i++)
			{
				if (dataGridViewList[0, i].Value.ToString() == CurrentKeyValue)
				{
					dataGridViewList.CurrentCell = this.dataGridViewList[0, i];
					break;
				}
			}
		}

		private void buttonSetIntegral_Click(object sender, System.EventArgs e)
		{
			// CurrentCellAddress.Y is -1 when no cell is current, which leads to the prompt below.
			int CurrentRow = dataGridViewList.CurrentCellAddress.Y;
			if (CurrentRow >= 0)
			{
				string merchandiseID = dataGridViewList["商品内码", CurrentRow].Value.ToString();
				SetRequireIntegral(merchandiseID);
				SelectRow(merchandiseID);
			}
			else
			{
				ClassStaticData.ShowMessage(this, "请先在赠品列表中选择您要设置抵扣积分的赠品。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
				dataGridViewList.Focus();
			}
		}

		/// <summary>
		/// Colours the item's node, then recalculates every ancestor from the immediate parent up
		/// to the root.
		/// </summary>
		private void SetTreeNodeColor(string merchandiseID, System.Drawing.Color MerchandiseNameColor)
		{
			foundMerchandiseNode = null;
			SetMerchandiseNode(treeViewMerchandise.Nodes[0], merchandiseID);
			if (foundMerchandiseNode != null)
			{
				TreeNode MerchandiseNode = foundMerchandiseNode;
				MerchandiseNode.ForeColor = MerchandiseNameColor;
				SetParentNodesColor(MerchandiseNode.Parent);
			}
		}
	
		/// <summary>
		/// A parent is set to SettedColor when all its children have it, and to UnsetColor
		/// otherwise. A childless node counts as all-set. The recursion stops after colouring the
		/// root.
		/// </summary>
		private void SetParentNodesColor(TreeNode node)
		{
			bool AllChildSet = true;
			for (int i = 0; i < node.Nodes.Count; i ++)
			{
				if (node.Nodes[i].ForeColor != SettedColor)
				{
					AllChildSet = false;
					break;
				}
			}
			if (AllChildSet)
			{
				node.ForeColor = SettedColor;
			}
			else
			{
				node.ForeColor = UnsetColor;
			}
			if (node.Name != merchandiseTreeRootNodeName)
			{
				SetParentNodesColor(node.Parent);
			}	
		}

		/// <summary>
		/// All IDs are collected before removing anything, because each removal deletes a row from
		/// the bound table and so changes SelectedRows.
		/// </summary>
		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			int SelectLength;
			SelectLength = dataGridViewList.SelectedRows.Count;
			if (SelectLength > 0)
			{
				string[] merchandiseID = new string[SelectLength];
				for(int i = 0; i < SelectLength; i++)
				{
					merchandiseID[i] = dataGridViewList.SelectedRows[i].Cells["商品内码"].Value.ToString();
				}	
				for(int i = 0; i < SelectLength; i++)
				{
					RemoveMerchandiseFromPresentList(merchandiseID[i]);
				}
			}
			else
			{
				ClassStaticData.ShowMessage(this, "请先在赠品列表中选择您要取消的赠品。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
				dataGridViewList.Focus();
			}		
		}

		/// <summary>
		/// Saves state "否", then removes the grid row, then turns the tree node black. If the save
		/// fails, the row and the colour stay as they were.
		/// </summary>
		private void RemoveMerchandiseFromPresentList(string merchandiseID)
		{
			string ErrorMessage = "";
			ClassWaitMessage f = new ClassWaitMessage("正在更新数据，请稍候......");
			f.Show(); 
			if (UpdatePresentState(merchandiseID, "否", ref ErrorMessage))
			{
				RemoveMerchandiseFromPresentListView(merchandiseID);
				SetTreeNodeColor(merchandiseID, UnsetColor);
			}
			else
			{
				ClassStaticData.ShowMessage(this, ErrorMessage, "取消赠品失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			f.Hide();
		}

		/// <summary>
		/// Delete removes the selected gifts and Enter opens the points dialog for the current row.
		/// </summary>
		private void dataGridViewList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				buttonRemove_Click(sender, e);
			}
			else if (e.KeyCode == Keys.Enter)
			{
				buttonSetIntegral_Click(sender, e);
			}
		}

		private void dataGridViewList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for a header double-click, which is ignored.
			if (e.RowIndex >= 0)
			{
				buttonSetIntegral_Click(sender, e);
			}
		}

		/// <summary>
		/// Removes the first matching row. The current row is then selected again so the highlight
		/// follows the cursor.
		/// </summary>
		private void RemoveMerchandiseFromPresentListView(string merchandiseID)
		{
			if (PresentListDS.Tables.Count > 0)
			{
				for(int i = 0; i < PresentListDS.Tables[0].Rows.Count; i++)
				{
					string LineID = PresentListDS.Tables[0].Rows[i]["商品内码"].ToString();
					if (merchandiseID.ToUpper() == LineID.ToUpper())
					{
						PresentListDS.Tables[0].Rows.RemoveAt(i);
						if (this.dataGridViewList.CurrentCellAddress.Y >= 0)
						{
							this.dataGridViewList.CurrentRow.Selected = true;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// After OK, selects the main-category items whose code starts with categoryCode. "%" gives
		/// LIKE '%%', which matches every main-category item. For "01" it matches "01", "0101" and
		/// the like.
		/// </summary>
		private void AddCategoryToPresentList(string categoryCode)
		{
			FormInputRequireIntegralRate f = new FormInputRequireIntegralRate(this, categoryCode);
			if (f.ShowDialog() == DialogResult.OK)
			{
				if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables.Count > 0)
				{
					string 查询条件 = "商品类别 LIKE '" + categoryCode + "%' AND 主子类别='主'";
					DataRow[] foundRows;
					foundRows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(查询条件);
					if (foundRows.Length > 0)
					{
						this.Refresh();
						if (foundRows.Length > 60)
						{
							//说明需要等待较长时间
							int TimeLength = foundRows.Length / 60;
							ClassStaticData.ShowMessage(this, "您需要设置的数据比较多，完成此操作可能会需要大约 " + TimeLength.ToString() + " 分钟的时间。\n\n如果操作时间过长，您不能等待此操作完成，您可以在任务管理器中结束“生财宝”的任务。", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						ClassLibraryCommon.ClassWaitMessage f1 = new ClassWaitMessage("正在更新数据，请稍候......");
						f1.Show(); 
						for(int i = 0; i < foundRows.Length; i++)
						{
							bool Exit = false;
							string ErrorMessage = "";
							string merchandiseID = foundRows[i]["商品内码"].ToString();
							string SelectedState = foundRows[i]["是否为赠品"].ToString();
							decimal RetailPrice = 0;
							// A retail price or points value that cannot be parsed stays at 0. A
							// points value of 0 means ResetPresentIntegral will compute it.
							try
							{
								RetailPrice = decimal.Parse(foundRows[i]["零售价"].ToString());
							}
							catch
							{
							}
							decimal RequireIntegral = 0;
							try
							{
								RequireIntegral = decimal.Parse(foundRows[i]["抵扣积分"].ToString());
							}
							catch
							{
							}
							// Items not yet gifts are saved as "是" and added to the grid. Existing
							// gifts only get their points reconsidered.
							if (SelectedState != "是")
							{
								if (UpdatePresentState(merchandiseID, "是", ref ErrorMessage))
								{
									ResetPresentIntegral(merchandiseID, RequireIntegral, RetailPrice, ref Exit);
									AddMerchandiseToPresentListView(merchandiseID);
								}
								else
								{
									string MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
									if (ClassStaticData.ShowMessage(this, "在更新 “" + MerchandiseName + "” 的赠品状态时发生错误，请参考以下信息：\n\n" + ErrorMessage + "\n\n您是否继续处理后续的商品？",
										"是否继续", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
									{
										Exit = true;
									}
								}
							}
							else
							{
								ResetPresentIntegral(merchandiseID, RequireIntegral, RetailPrice, ref Exit);
							}
							// The node is coloured as set for every item processed, whatever the
							// outcome of the updates above.
							SetTreeNodeColor(merchandiseID, SettedColor);
							// Exit is set when the user answers No to continuing after an error.
							// It stops the loop after the current item.
							if (Exit)
							{
								break;
							}
						}
						f1.Hide();
					}
				}
			}
		}
	
		/// <summary>
		/// Recomputes points only when the current value is 0 or OverWrite is set. It rounds retail
		/// price times the rate with decimal Math.Round, which rounds halves to even. For example,
		/// 12.50 × 0.2 = 2.5 rounds to 2, and 13.50 × 0.3 = 4.05 rounds to 4.
		/// </summary>
		private void ResetPresentIntegral(string merchandiseID, decimal RequireIntegral, decimal RetailPrice, ref bool Exit)
		{
			if (RequireIntegral == 0 || OverWrite)
			{
				string ErrorMessage = "";
				RequireIntegral = Math.Round(RetailPrice * RequireIntegralRate);
				if (SetMerchandiseRequireIntegral(merchandiseID, RequireIntegral, ref ErrorMessage))
				{
					SetRequireIntegralInList(merchandiseID, RequireIntegral);
				}
				else
				{
					string MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
					if (ClassStaticData.ShowMessage(this, "在更新 “" + MerchandiseName + "” 的抵扣积分时发生错误，请参考以下信息：\n\n" + ErrorMessage + "\n\n您是否继续处理后续的商品？",
						"是否继续", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						Exit = true;
					}
				}
			}
		}
	
		/// <summary>
		/// Returns true only when the storage update succeeds and a matching row in the shared
		/// table receives the new value. A missing row adds a coded message to ErrorMessage.
		/// </summary>
		private bool SetMerchandiseRequireIntegral(string merchandiseID, decimal RequireIntegral, ref string ErrorMessage)
		{
			bool b = false;
			if (ClassStaticData.MerchandiseInfo.UpdatePresentRequireIntegral(merchandiseID, RequireIntegral, ref ErrorMessage))
			{
				if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables.Count > 0)
				{
					for(int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
					{
						string LineID = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
						if (merchandiseID.ToUpper() == LineID.ToUpper())
						{
							ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
							b = true;
							break;
						}
					}
				}
				if (!b)
				{
					ErrorMessage += "错误代码：0703310813。在刷新赠品抵扣积分时发生错误，请您重新进入赠品设置功能检查该赠品抵扣积分的设置是否正确。\n";
				}
			}
			return b;
		}
	
		/// <summary>
		/// Used while the tree is built. Blue climbs to the parent only when every sibling already
		/// shown is blue, and stops short of the root. Black is copied to every ancestor below the
		/// root. A node whose ForeColor was never set does not match Blue.
		/// </summary>
		private void SetNodeColor(TreeNode Node, System.Drawing.Color NodeColor)
		{
			Node.ForeColor = NodeColor;
			if (NodeColor == SettedColor)
			{
				bool AllChildSet = true;
				TreeNode ParentNode = Node.Parent;
				foreach (TreeNode currentNode in ParentNode.Nodes)
				{
					if (currentNode.ForeColor != NodeColor)
					{
						AllChildSet = false;
						break;
					}
				}
				if (AllChildSet && ParentNode.Name != merchandiseTreeRootNodeName)
				{
					this.SetNodeColor(Node.Parent, NodeColor);
				}
			}
			else
			{
				if (Node.Parent.Name != merchandiseTreeRootNodeName)
				{
					this.SetNodeColor(Node.Parent, NodeColor);
				}
			}

		}

		/// <summary>
		/// Selecting an item node in the tree highlights that item's grid row, if the item is a
		/// gift.
		/// </summary>
		private void treeViewMerchandise_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			bool root = false;
			string categoryCode = "";
			string merchandiseID = "";
			GetUserSelect(ref root, ref categoryCode, ref merchandiseID);
			if (merchandiseID != "")
			{
				SelectRow(merchandiseID);
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
			f.ShowDialog();
		}

		/// <summary>
		/// Places the shortcut tip 20 pixels right of the last pointer position, level with it on
		/// the button. The text matches the button's &amp; mnemonic.
		/// </summary>
		private void buttonSetIntegral_MouseHover(object sender, System.EventArgs e)
		{
			labelKeyTip.Left = MouseX + 20;
			labelKeyTip.Top = MouseY + buttonSetIntegral.Top;
			labelKeyTip.Text = "Alt+S";
			labelKeyTip.Show();
		}

		private void buttonSetIntegral_MouseLeave(object sender, System.EventArgs e)
		{
			labelKeyTip.Hide();
		}

		/// <summary>
		/// X is turned into form coordinates by adding the button's Left. Y stays relative to the
		/// button, and the hover handler adds Top.
		/// </summary>
		private void buttonSetIntegral_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseX = e.X + buttonSetIntegral.Left;
			MouseY = e.Y;
		}

		private void buttonHelp_MouseHover(object sender, System.EventArgs e)
		{
			labelKeyTip.Left = MouseX + 20;
			labelKeyTip.Top = MouseY + buttonHelp.Top;
			labelKeyTip.Text = "Alt+H";
			labelKeyTip.Show();
		}

		private void buttonHelp_MouseLeave(object sender, System.EventArgs e)
		{
			labelKeyTip.Hide();
		}

		private void buttonHelp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseX = e.X + buttonHelp.Left;
			MouseY = e.Y;
		}


		private void buttonClose_MouseHover(object sender, System.EventArgs e)
		{
			labelKeyTip.Left = MouseX + 20;
			labelKeyTip.Top = MouseY + buttonClose.Top;
			labelKeyTip.Text = "Alt+Q";
			labelKeyTip.Show();
		}

		private void buttonClose_MouseLeave(object sender, System.EventArgs e)
		{
			labelKeyTip.Hide();
		}

		private void buttonClose_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseX = e.X + buttonClose.Left;
			MouseY = e.Y;
		}

		/// <summary>
		/// Sorts the selected node into one of three kinds: the root, by name; a category, whose
		/// name has no leading backslash; or an item. For an item, the ID is the name without the
		/// backslash, and its category code is looked up too. All outputs are reset first, so with
		/// no selection all stay empty or false.
		/// </summary>
		private void GetUserSelect(ref bool root, ref string categoryCode, ref string merchandiseID)
		{
			root = false;
			categoryCode = "";
			merchandiseID = "";
			if (this.treeViewMerchandise.SelectedNode != null)
			{
				if (this.treeViewMerchandise.SelectedNode.Name == this.merchandiseTreeRootNodeName)
				{
					//选择的是根节点
					root = true;
				}
				else if (this.treeViewMerchandise.SelectedNode.Name.Substring(0, 1) != "\\")
				{
					//选择的是子商类类别
					categoryCode = this.treeViewMerchandise.SelectedNode.Name;
				}
				else
				{
					//选择的是商品
					merchandiseID = this.treeViewMerchandise.SelectedNode.Name.Substring(1, this.treeViewMerchandise.SelectedNode.Name.Length - 1);
					categoryCode = ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(merchandiseID);
				}
			}
		}

		private void dataGridViewList_SizeChanged(object sender, System.EventArgs e)
		{
		}

		private void treeViewMerchandise_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				buttonAdd_Click(sender, e);
			}
		}

		private void 添加为赠品ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			buttonAdd_Click(sender, e);
		}

		/// <summary>
		/// MouseDown has just cleared the tree's menu. Putting it back here selects the clicked
		/// node and shows the menu only for clicks that land on a node, so "添加为赠品" acts on that
		/// node.
		/// </summary>
		private void treeViewMerchandise_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			this.treeViewMerchandise.SelectedNode = e.Node;
			this.treeViewMerchandise.ContextMenuStrip = contextMenuStripMerchandiseTree;
		}

		private void treeViewMerchandise_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.treeViewMerchandise.ContextMenuStrip = null;
		}

		/// <summary>
		/// With KeyPreview on, F1 opens help for this window's title wherever the focus is.
		/// </summary>
		private void FormSetPresent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
				f.ShowDialog();
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the components container, which holds the context
			// menu.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetPresent));
			this.treeViewMerchandise = new System.Windows.Forms.TreeView();
			this.contextMenuStripMerchandiseTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.添加为赠品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.dataGridViewList = new System.Windows.Forms.DataGridView();
			this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参考进价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最低售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.抵扣积分 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.商品内码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonSetIntegral = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelKeyTip = new System.Windows.Forms.Label();
			this.contextMenuStripMerchandiseTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
			this.SuspendLayout();
			// 
			// treeViewMerchandise
			// 
			this.treeViewMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.treeViewMerchandise.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.treeViewMerchandise.ContextMenuStrip = this.contextMenuStripMerchandiseTree;
			this.treeViewMerchandise.HideSelection = false;
			this.treeViewMerchandise.Location = new System.Drawing.Point(12, 27);
			this.treeViewMerchandise.Name = "treeViewMerchandise";
			this.treeViewMerchandise.Size = new System.Drawing.Size(215, 527);
			this.treeViewMerchandise.TabIndex = 0;
			this.treeViewMerchandise.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMerchandise_NodeMouseDoubleClick);
			this.treeViewMerchandise.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMerchandise_AfterSelect);
			this.treeViewMerchandise.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMerchandise_NodeMouseClick);
			this.treeViewMerchandise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewMerchandise_KeyDown);
			this.treeViewMerchandise.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewMerchandise_MouseDown);
			// 
			// contextMenuStripMerchandiseTree
			// 
			this.contextMenuStripMerchandiseTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加为赠品ToolStripMenuItem});
			this.contextMenuStripMerchandiseTree.Name = "contextMenuStripMerchandiseTree";
			this.contextMenuStripMerchandiseTree.Size = new System.Drawing.Size(131, 26);
			// 
			// 添加为赠品ToolStripMenuItem
			// 
			this.添加为赠品ToolStripMenuItem.Name = "添加为赠品ToolStripMenuItem";
			this.添加为赠品ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.添加为赠品ToolStripMenuItem.Text = "添加为赠品";
			this.添加为赠品ToolStripMenuItem.Click += new System.EventHandler(this.添加为赠品ToolStripMenuItem_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(233, 253);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(104, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "添加为赠品 =>";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(233, 339);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(104, 23);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "<= 取消赠品";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// dataGridViewList
			// 
			this.dataGridViewList.AllowUserToAddRows = false;
			this.dataGridViewList.AllowUserToDeleteRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
			this.dataGridViewList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.计量单位,
            this.参考进价,
            this.零售价,
            this.最低售价,
            this.抵扣积分,
            this.商品内码});
			this.dataGridViewList.Location = new System.Drawing.Point(343, 28);
			this.dataGridViewList.Name = "dataGridViewList";
			this.dataGridViewList.ReadOnly = true;
			this.dataGridViewList.RowTemplate.Height = 23;
			this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewList.Size = new System.Drawing.Size(537, 527);
			this.dataGridViewList.TabIndex = 99;
			this.dataGridViewList.Text = "dataGridView1";
			this.dataGridViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewList_MouseDown);
			this.dataGridViewList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewList_KeyDown);
			this.dataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
			this.dataGridViewList.SizeChanged += new System.EventHandler(this.dataGridViewList_SizeChanged);
			this.dataGridViewList.Sorted += new System.EventHandler(this.dataGridViewList_Sorted);
			this.dataGridViewList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
			this.dataGridViewList.Resize += new System.EventHandler(this.dataGridViewList_Resize);
			// 
			// 商品名称
			// 
			this.商品名称.DataPropertyName = "商品名称";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.商品名称.DefaultCellStyle = dataGridViewCellStyle2;
			this.商品名称.HeaderText = "商品";
			this.商品名称.Name = "商品名称";
			this.商品名称.ReadOnly = true;
			this.商品名称.Width = 200;
			// 
			// 计量单位
			// 
			this.计量单位.DataPropertyName = "计量单位";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.计量单位.DefaultCellStyle = dataGridViewCellStyle3;
			this.计量单位.HeaderText = "单位";
			this.计量单位.Name = "计量单位";
			this.计量单位.ReadOnly = true;
			this.计量单位.Width = 50;
			// 
			// 参考进价
			// 
			this.参考进价.DataPropertyName = "参考进价";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "C2";
			this.参考进价.DefaultCellStyle = dataGridViewCellStyle5;
			this.参考进价.HeaderText = "参考进价";
			this.参考进价.Name = "参考进价";
			this.参考进价.ReadOnly = true;
			// 
			// 零售价
			// 
			this.零售价.DataPropertyName = "零售价";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "C2";
			this.零售价.DefaultCellStyle = dataGridViewCellStyle6;
			this.零售价.HeaderText = "零售价";
			this.零售价.Name = "零售价";
			this.零售价.ReadOnly = true;
			// 
			// 最低售价
			// 
			this.最低售价.DataPropertyName = "最低售价";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "C2";
			this.最低售价.DefaultCellStyle = dataGridViewCellStyle7;
			this.最低售价.HeaderText = "最低售价";
			this.最低售价.Name = "最低售价";
			this.最低售价.ReadOnly = true;
			// 
			// 抵扣积分
			// 
			this.抵扣积分.DataPropertyName = "抵扣积分";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "#.######";
			dataGridViewCellStyle8.NullValue = null;
			this.抵扣积分.DefaultCellStyle = dataGridViewCellStyle8;
			this.抵扣积分.HeaderText = "抵扣积分";
			this.抵扣积分.Name = "抵扣积分";
			this.抵扣积分.ReadOnly = true;
			// 
			// 商品内码
			// 
			this.商品内码.DataPropertyName = "商品内码";
			this.商品内码.HeaderText = "商品内码";
			this.商品内码.Name = "商品内码";
			this.商品内码.ReadOnly = true;
			this.商品内码.Visible = false;
			this.商品内码.Width = 5;
			// 
			// buttonSetIntegral
			// 
			this.buttonSetIntegral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSetIntegral.Location = new System.Drawing.Point(886, 28);
			this.buttonSetIntegral.Name = "buttonSetIntegral";
			this.buttonSetIntegral.Size = new System.Drawing.Size(98, 23);
			this.buttonSetIntegral.TabIndex = 100;
			this.buttonSetIntegral.Text = "设置抵扣积分&S";
			this.buttonSetIntegral.UseVisualStyleBackColor = true;
			this.buttonSetIntegral.MouseLeave += new System.EventHandler(this.buttonSetIntegral_MouseLeave);
			this.buttonSetIntegral.Click += new System.EventHandler(this.buttonSetIntegral_Click);
			this.buttonSetIntegral.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonSetIntegral_MouseMove);
			this.buttonSetIntegral.MouseHover += new System.EventHandler(this.buttonSetIntegral_MouseHover);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.Location = new System.Drawing.Point(886, 57);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(98, 23);
			this.buttonHelp.TabIndex = 101;
			this.buttonHelp.Text = "帮助&H";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.MouseLeave += new System.EventHandler(this.buttonHelp_MouseLeave);
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			this.buttonHelp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonHelp_MouseMove);
			this.buttonHelp.MouseHover += new System.EventHandler(this.buttonHelp_MouseHover);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(886, 86);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(98, 23);
			this.buttonClose.TabIndex = 102;
			this.buttonClose.Text = "关闭&Q";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonClose_MouseMove);
			this.buttonClose.MouseHover += new System.EventHandler(this.buttonClose_MouseHover);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 103;
			this.label1.Text = "所有商品列表";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(343, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 104;
			this.label2.Text = "所有赠品列表";
			// 
			// labelKeyTip
			// 
			this.labelKeyTip.BackColor = System.Drawing.SystemColors.Info;
			this.labelKeyTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelKeyTip.Location = new System.Drawing.Point(899, 151);
			this.labelKeyTip.Name = "labelKeyTip";
			this.labelKeyTip.Size = new System.Drawing.Size(62, 16);
			this.labelKeyTip.TabIndex = 119;
			this.labelKeyTip.Text = "Alt+Enter";
			this.labelKeyTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelKeyTip.Visible = false;
			// 
			// FormSetPresent
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(996, 566);
			this.Controls.Add(this.labelKeyTip);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonSetIntegral);
			this.Controls.Add(this.dataGridViewList);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.treeViewMerchandise);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "FormSetPresent";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TabText = "设置赠品";
			this.Text = "设置赠品";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.SizeChanged += new System.EventHandler(this.FormSetPresent_SizeChanged);
			this.Resize += new System.EventHandler(this.FormSetPresent_Resize);
			this.Activated += new System.EventHandler(this.FormSetPresent_Activated);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetPresent_KeyDown);
			this.Load += new System.EventHandler(this.FormSetPresent_Load);
			this.contextMenuStripMerchandiseTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
