using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.MerchandiseInfo
{
	/// <summary>
	/// 在商品分类树中挑选商品：选中的商品内码写入 ClassStaticData.ChoosedMerchandiseID（未选为 ""）
	/// </summary>
	public class FormChooseMerchandiseInTree : Form
	{
		private TreeView treeViewMerchandise = new TreeView();
		private Button buttonChoose = new Button();
		private Button buttonCancel = new Button();

		/// <param name="DefaultCategoryCode">打开时展开的商品类别编号</param>
		/// <param name="LocalConnectionString">POS 本地数据库连接串；为 "" 时从服务器装载</param>
		public FormChooseMerchandiseInTree(string DefaultCategoryCode, string LocalConnectionString)
		{
			// This is cleared first, so Cancel, a failed load, or closing without a merchandise
			// node leaves "".
			ClassStaticData.ChoosedMerchandiseID = "";

			Text = "选择商品";
			ClientSize = new System.Drawing.Size(400, 480);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			treeViewMerchandise.SetBounds(0, 0, 400, 445);
			treeViewMerchandise.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			treeViewMerchandise.HideSelection = false;
			treeViewMerchandise.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeViewMerchandise_NodeMouseDoubleClick);
			buttonChoose.SetBounds(230, 450, 75, 23);
			buttonChoose.Text = "选择";
			buttonChoose.Click += new EventHandler(buttonChoose_Click);
			buttonCancel.SetBounds(315, 450, 75, 23);
			buttonCancel.Text = "取消";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { treeViewMerchandise, buttonChoose, buttonCancel });
			CancelButton = buttonCancel;

			string errorMessage = "";
			// The && stops at the first failed load, so errorMessage describes that failure and
			// the merchandise list is not loaded.
			bool loaded = LocalConnectionString == ""
				? ClassStaticData.MerchandiseInfo.CategoryListLoad(ref errorMessage) && ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref errorMessage)
				: ClassStaticData.MerchandiseInfo.CategoryListLoad(LocalConnectionString, ref errorMessage) && ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", LocalConnectionString, ref errorMessage);
			if (loaded)
			{
				FillTree(DefaultCategoryCode);
			}
			else
			{
				ClassStaticData.ShowMessage(this, "装载商品信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载商品信息失败",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 按类别编号的前缀关系建立分类树（上级编号是下级编号的前缀），商品挂在所属类别下，展开默认类别
		/// </summary>
		private void FillTree(string DefaultCategoryCode)
		{
			TreeNode root = treeViewMerchandise.Nodes.Add(ClassStaticData.MerchandiseInfo.merchandiseTreeRootNodeName);
			Dictionary<string, TreeNode> categoryNodes = AddCategoryNodes(root);

			foreach (DataRow merchandise in ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows)
			{
				TreeNode categoryNode;
				// Merchandise whose category is not among the loaded categories is left out of the
				// tree.
				if (categoryNodes.TryGetValue(merchandise["商品类别"].ToString(), out categoryNode))
				{
					string merchandiseID = merchandise["商品内码"].ToString();
					// 商品节点的 Tag 为商品内码，类别节点的 Tag 为空
					categoryNode.Nodes.Add(merchandiseID,
						ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID)).Tag = merchandiseID;
				}
			}

			root.Expand();
			TreeNode defaultNode;
			// The null check is needed because the dictionary rejects a null key.
			if (DefaultCategoryCode != null && categoryNodes.TryGetValue(DefaultCategoryCode, out defaultNode))
			{
				defaultNode.Expand();
				treeViewMerchandise.SelectedNode = defaultNode;
			}
		}

		/// <summary>
		/// 在根节点下按类别编号的前缀关系（上级编号是下级编号的前缀）加入已装载的商品类别，节点名为类别编号；返回类别编号到节点的对照
		/// </summary>
		public static Dictionary<string, TreeNode> AddCategoryNodes(TreeNode root)
		{
			Dictionary<string, TreeNode> categoryNodes = new Dictionary<string, TreeNode>();
			// Sorting by code puts a prefix before the codes that extend it, so a parent node
			// exists before its children look for it.
			DataRow[] categories = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("", "类别编号");
			foreach (DataRow category in categories)
			{
				string code = category["类别编号"].ToString();
				TreeNode parent = root;
				// Prefixes are tried from longest to shortest, and the loop stops at the first
				// code already in the tree. For example, "010203" tries "01020", then "0102", and
				// so on. A code with no loaded prefix goes under the root.
				for (int length = code.Length - 1; length > 0 && parent == root; length--)
				{
					categoryNodes.TryGetValue(code.Substring(0, length), out parent);
					parent = parent ?? root;
				}
				// A duplicate code adds a second node, and only the later one remains in the map.
				categoryNodes[code] = parent.Nodes.Add(code, category["商品类别"].ToString());
			}
			return categoryNodes;
		}

		private void treeViewMerchandise_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			treeViewMerchandise.SelectedNode = e.Node;
			// Double-clicking a category node selects it but does not close the window, because
			// its Tag is null.
			buttonChoose_Click(sender, e);
		}

		/// <summary>
		/// 选中商品节点时返回其商品内码并关闭
		/// </summary>
		private void buttonChoose_Click(object sender, EventArgs e)
		{
			// Only merchandise nodes carry a Tag, so choosing a category or the root does nothing.
			if (treeViewMerchandise.SelectedNode != null && treeViewMerchandise.SelectedNode.Tag != null)
			{
				ClassStaticData.ChoosedMerchandiseID = treeViewMerchandise.SelectedNode.Tag.ToString();
				DialogResult = DialogResult.OK;
			}
		}
	}
}
