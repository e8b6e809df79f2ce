/*
 * Shows the merchandise units from ClassStaticData.MerchandiseUnit in a read-only, single-select
 * grid and lets staff add, edit, delete and reload them. On first activation the shared list is
 * loaded, and a private DataSet copy of it is bound to the grid; public AddDS, UpdateDS and
 * DeleteDS patch that copy by unit name without a reload, and this form itself calls DeleteDS
 * after the shared Delete succeeds. Buttons, the context menu, Enter, Insert, Delete and
 * double-click all end in the same click handlers, so the modify permission, applied to the
 * buttons' Enabled state, governs every route to editing and deleting. Opened with a unit name,
 * the form works as a picker and leaves its choice in ChoosedUnitName when it closes.
 */
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryHelp;
using ClassLibraryHelp.Help;
using ClassLibraryMerchandiseInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// Docked list of merchandise units bound to a local copy of ClassStaticData.MerchandiseUnit.
    /// Staff without modify permission can only view, add and reload.
    /// </summary>
    public class FormMerchandiseUnitInfo : DockContent
    {
        /// <summary>
        /// MouseX holds a form x-coordinate built by the MouseMove handlers. MouseY is only the
        /// offset inside the button, so the tip's top is that offset plus 20.
        /// </summary>
        private int MouseX;
        private int MouseY;
        /// <summary>
        /// Set only around the ClassInterface.ResizeDataGridView calls and cleared right after each
        /// one.
        /// </summary>
        private bool Layoutting;
        public bool isChoosedNew;

        /// <summary>
        /// Owns contextMenuStrip, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem 修改ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 新增ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip;
        private Label labelKeyTip;
        private Button buttonClose;
        private Button buttonDelete;
        private Button buttonModify;
        private Button buttonNew;
        private Button buttonHelp;
        private DataGridView dataGridViewList;
        private Button buttonRefresh;
        /// <summary>
        /// Both columns bind through DataPropertyName to table columns of the same names. Column 0
        /// holds the unit name, and every lookup by row in this form reads it.
        /// </summary>
        private DataGridViewTextBoxColumn 商品计量单位;
        private DataGridViewTextBoxColumn 说明;

        private void FormMerchandiseUnitInfo_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            // The Delete key, Enter and double-click editing check the buttons' Enabled state, so
            // disabling the buttons here shuts those routes as well.
            if (!ClassStaticData.currentStaffModifyPermission)
            {
                buttonModify.Enabled = false;
                buttonDelete.Enabled = false;
                删除ToolStripMenuItem.Enabled = false;
                修改ToolStripMenuItem.Enabled = false;
            }
            // Refresh here is Control.Refresh, a repaint; the list itself is loaded on first
            // activation.
            Refresh();
        }

        private bool FirstActive = true;

        private void FormMerchandiseUnitInfo_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the dock window gains focus; the flag limits the load to
            // the first activation.
            if (FirstActive)
            {
                FirstActive = false;
                Refresh();
                // The buttons stay disabled from here until the list is bound and the preselection
                // is done.
                EnableButtons(false);
                // The wait message is modeless, and it is hidden at the end whether or not Load
                // succeeded, because a failed load only shows a message box and returns.
                ClassWaitMessage FormM = new ClassWaitMessage("正在装载数据，请稍候......");
                FormM.Show();

                RefreshMerchandiseUnitList();
                // An empty name skips preselection. With a name, SelectRow makes the first
                // matching row current, and if nothing matches the current cell stays where
                // binding left it.
                if (!(ChoosedUnitName.Equals("")))
                {
                    SelectRow(ChoosedUnitName);
                }

                FormM.Hide();
                // EnableButtons(true) turns Modify and Delete back on only with modify permission,
                // so the disabling done in Load survives.
                EnableButtons(true);
                buttonNew.Focus();
            }
        }

        /// <summary>
        /// Holds the unit name captured in MouseDown on a column header, and SetListFoucs compares
        /// it with column 0 after sorting. A cell value that isn't a string gives null here, and
        /// then no row matches.
        /// </summary>
        private String CurrentKeyValue = "";

        public FormMerchandiseUnitInfo(String UnitName)
        {
            InitializeComponent();
            ChoosedUnitName = UnitName;
            // Opened with a unit name, the form acts as a picker. That unit is preselected, a
            // double-click closes the form instead of editing, and FormClosing writes the current
            // row back to ChoosedUnitName.
            isMaxWindow = false;
        }

        /// <summary>
        /// Leaves ChoosedUnitName empty and isMaxWindow true, so a double-click edits the row
        /// instead of closing the form.
        /// </summary>
        public FormMerchandiseUnitInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the input form modally with an empty unit name, whereas buttonModify_Click passes
        /// the current row's name. Focus goes back to the grid after the dialog closes.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            FormInputMerchandiseUnitInfo FormQ;
            FormQ = new FormInputMerchandiseUnitInfo(this, "");
            FormQ.ShowDialog(this);
            dataGridViewList.Focus();
        }

        /// <summary>
        /// On input this is the unit to preselect; when the form closes it holds the unit in the
        /// current row.
        /// </summary>
        public String ChoosedUnitName = "";

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows or no current cell, and then the prompt
            // is shown instead.
            if (dataGridViewList.CurrentRow != null)
            {
                // Column 0 holds the unit name, which is trimmed before it goes to the input form.
                Object Temp = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value;
                String UnitName = Temp as String;
                UnitName = UnitName.Trim();
                FormInputMerchandiseUnitInfo FormQ;
                FormQ = new FormInputMerchandiseUnitInfo(this, UnitName);
                FormQ.ShowDialog(this);
                dataGridViewList.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的商品计量单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                Object Temp = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value;
                String UnitName = Temp as String;
                UnitName = UnitName.Trim();
                // Any answer other than Yes leaves the data as it is.
                if (ClassStaticData.ShowMessage(this, "是否删除商品计量单位 “" + UnitName + "” 的基本信息？", "请确认删除",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This repaints the area left by the closed confirmation box before the delete
                    // runs.
                    Refresh();
                    DeleteMerchandiseUnitInfo(UnitName);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的商品计量单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes through the shared MerchandiseUnit object and, on success, makes the same
        /// removal in the grid's copy. The wait message is hidden on both branches before the grid
        /// changes or the error box appears.
        /// </summary>
        private void DeleteMerchandiseUnitInfo(String UnitName)
        {
            // Starts empty and is passed by ref, so any text Delete writes comes before the
            // appended error code.
            String sErrorInfo = "";
            ClassWaitMessage FormM = new ClassWaitMessage("正在删除数据，请稍候......");
            FormM.Show();

            // On success only the local copy loses the row; the list is not reloaded.
            if (ClassStaticData.MerchandiseUnit.Delete(UnitName, ref sErrorInfo))
            {
                FormM.Hide();
                DeleteDS(UnitName);
                // Removing the row moves the current cell, so the row now under it is selected
                // again. Y is -1 when the list has become empty.
                int CurrentRowIndex = dataGridViewList.CurrentCellAddress.Y;
                if (CurrentRowIndex >= 0)
                {
                    dataGridViewList.Rows[CurrentRowIndex].Selected = true;
                }
            }
            else
            {
                FormM.Hide();
                // The fixed error code is appended to whatever Delete reported.
                sErrorInfo += "错误代码：" + "0503150052" + "。" + "删除商品计量单位基本信息失败。" + "\n";
                ClassStaticData.ShowMessage(this, sErrorInfo, "删除商品计量单位基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// buttonClose is the form's CancelButton, so Esc also ends up in this handler.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid's data source. Each successful load replaces it with a fresh copy, so rows
        /// patched through AddDS, UpdateDS or DeleteDS are discarded on the next reload.
        /// </summary>
        private DataSet DS = new DataSet();

        /// <summary>
        /// On failure the grid keeps its earlier binding, or stays unbound on the first load, and
        /// the error code is appended to the text Load returned.
        /// </summary>
        public void RefreshMerchandiseUnitList()
        {
            String sErrorInfo = "";

            if (ClassStaticData.MerchandiseUnit.Load(ref sErrorInfo))
            {
                // With auto-generation off, only the two designer columns appear, and each is
                // filled through its DataPropertyName.
                dataGridViewList.AutoGenerateColumns = false;
                DS.Clear();
                // The grid binds to a private copy of the shared list, so AddDS, UpdateDS and
                // DeleteDS patch this copy without a reload.
                DS = ClassStaticData.MerchandiseUnit.MerchandiseUnitListDS.Copy();
                dataGridViewList.DataSource = DS;
                // DataMember names the first table, and AddDS, UpdateDS and DeleteDS also work on
                // Tables[0], so all of them act on the table the grid shows.
                dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                sErrorInfo += "错误代码：" + "0503111857" + "。" + "装载商品计量单位基本信息列表失败。" + "\n";
                ClassStaticData.ShowMessage(this, sErrorInfo, "装载商品计量单位基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Called with false before the first load and with true after it.
        /// </summary>
        private void EnableButtons(Boolean State)
        {
            buttonNew.Enabled = State;
            // Disabling always covers every button, while enabling Modify and Delete depends on
            // the staff member's modify permission.
            if (State == false)
            {
                buttonModify.Enabled = State;
                buttonDelete.Enabled = State;
            }
            else
            {
                if (ClassStaticData.currentStaffModifyPermission)
                {
                    buttonModify.Enabled = State;
                    buttonDelete.Enabled = State;
                }
            }
            buttonRefresh.Enabled = State;
            buttonHelp.Enabled = State;
            buttonClose.Enabled = State;
        }

        /// <summary>
        /// Because SelectionMode is FullRowSelect, setting CurrentCell also selects the whole row
        /// and scrolls it into view.
        /// </summary>
        public void SelectRow(String UnitName)
        {
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                // Matching ignores case but not surrounding spaces, and the first match becomes
                // current.
                if (UnitName.ToUpper() == dataGridViewList[0, i].Value.ToString().ToUpper())
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    break;
                }
            }
        }

        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // HitTest gives RowIndex -1 for the column headers and for the empty area below
                // the last row.
                DataGridView.HitTestInfo Info = dataGridViewList.HitTest(e.X, e.Y);
                if (Info.RowIndex >= 0)
                {
                    // Items 1 and 2 are 修改 and 删除 by their AddRange order, so reordering the menu
                    // breaks these indexes. Over empty space only 新增 stays visible.
                    contextMenuStrip.Items[1].Visible = true;
                    contextMenuStrip.Items[2].Visible = true;
                    // Right-clicking an unselected row makes it current, so the menu's edit and
                    // delete act on that row.
                    if (dataGridViewList.Rows[Info.RowIndex].Selected == false)
                    {
                        dataGridViewList.CurrentCell = dataGridViewList[0, Info.RowIndex];
                    }
                }
                else
                {
                    contextMenuStrip.Items[1].Visible = false;
                    contextMenuStrip.Items[2].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo Info = dataGridViewList.HitTest(e.X, e.Y);
                // Clicking a column header stores the current row's key before sorting, so
                // dataGridViewList_Sorted can make that row current again.
                if (Info.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridViewList.CurrentCell != null)
                    {
                        CurrentKeyValue = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as String;
                    }
                }
            }
        }

        /// <summary>
        /// The three menu items reuse the button handlers, so they go through the same checks,
        /// prompts and dialogs.
        /// </summary>
        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonNew_Click(sender, e);
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonModify_Click(sender, e);
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonDelete_Click(sender, e);
        }

        /// <summary>
        /// Each hover handler places the tip 20 pixels right of and below the last MouseMove
        /// position and shows that button's Alt shortcut, which matches the &amp; mnemonic in the
        /// button's text.
        /// </summary>
        private void buttonNew_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+N";
            labelKeyTip.Show();
        }

        private void buttonNew_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        private void buttonNew_MouseMove(object sender, MouseEventArgs e)
        {
            // Positions are kept in form coordinates, the button's left plus the offset inside it.
            // For example, x 10 in buttonModify (left 94) gives 104, and the tip is placed at 124.
            MouseX = e.X + buttonNew.Left;
            MouseY = e.Y;
        }

        private void buttonModify_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+M";
            labelKeyTip.Show();
        }

        private void buttonModify_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        private void buttonModify_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + buttonModify.Left;
            MouseY = e.Y;
        }

        private void buttonDelete_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+D";
            labelKeyTip.Show();
        }

        private void buttonDelete_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        private void buttonDelete_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + buttonDelete.Left;
            MouseY = e.Y;
        }

        private void buttonHelp_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+H";
            labelKeyTip.Show();
        }

        private void buttonHelp_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        /// <summary>
        /// buttonHelp is anchored to the right, so its Left changes with the form width. Reading it
        /// on each move keeps the tip next to the pointer.
        /// </summary>
        private void buttonHelp_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + buttonHelp.Left;
            MouseY = e.Y;
        }

        private void buttonClose_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+Q";
            labelKeyTip.Show();
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        private void buttonClose_MouseMove(object sender, MouseEventArgs e)
        {
            // The close button sits at the right edge (left 686, width 88, in a form 780 wide), so
            // its tip is shifted 64 pixels left to stay inside. With e.X = 80 the tip starts at
            // 686 + 80 - 64 + 20 = 722, and its 56-wide label ends at 778.
            MouseX = e.X + buttonClose.Left - 64;
            MouseY = e.Y;
        }

        /// <summary>
        /// False only when the form is opened through the constructor that takes a unit name.
        /// </summary>
        Boolean isMaxWindow = true;

        /// <summary>
        /// Header double-clicks arrive with RowIndex -1 and do nothing. In list mode the edit
        /// depends on buttonModify.Enabled, so a user without modify permission gets no response.
        /// </summary>
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (isMaxWindow)
                {
                    if (this.buttonModify.Enabled == true)
                    {
                        buttonModify_Click(sender, e);
                    }
                }
                else
                {
                    buttonClose_Click(sender, e);
                }
            }
        }

        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter edits the current row only when modify is permitted.
                if (buttonModify.Enabled == true)
                {
                    buttonModify_Click(sender, e);
                }
            }
        }

        private void FormMerchandiseUnitInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                buttonNew_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Insert is always honoured, but Delete follows the button's enabled state, so the
                // permission check also covers the key. KeyPreview lets the form see these keys
                // before the grid does.
                if (buttonDelete.Enabled == true)
                {
                    buttonDelete_Click(sender, e);
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Marking the key handled stops F1 from reaching the focused control.
                e.Handled = true;
                FormHelp FormQ;
                // FormHelp gets the trimmed window title, the same argument buttonHelp_Click
                // passes.
                FormQ = new FormHelp(this.Text.Trim());
                FormQ.ShowDialog();
            }
        }

        public void AddDS(String UnitName)
        {
            DataRow[] DRs;
            String SqlSentence;
            // Single quotes are doubled to escape them in the DataTable.Select filter, and null
            // becomes an empty name. The matching row is copied from the shared list into the
            // local copy; if none matches, nothing is added.
            SqlSentence = "商品计量单位='" + (UnitName ?? "").Replace("'", "''") + "'";
            DRs = ClassStaticData.MerchandiseUnit.MerchandiseUnitListDS.Tables[0].Select(SqlSentence);
            if (DRs.Length > 0)
            {
                DataRow DR2;
                DR2 = DRs[0];
                // ImportRow copies the row's values and RowState into the local table, so the
                // shared table's row stays where it is.
                DS.Tables[0].ImportRow(DR2);
            }
        }

        /// <summary>
        /// Example: with OldUnitName " kg ", a stored "KG" matches, and that row's name and memo
        /// are overwritten with UnitName and Memo exactly as passed, without trimming.
        /// </summary>
        public void UpdateDS(String OldUnitName, String UnitName, String Memo)
        {
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                // Matching trims and ignores case. Only the first matching row changes, and
                // nothing happens when no row matches.
                if (DS.Tables[0].Rows[i]["商品计量单位"].ToString().Trim().ToUpper() == OldUnitName.Trim().ToUpper())
                {
                    DS.Tables[0].Rows[i]["商品计量单位"] = UnitName;
                    DS.Tables[0].Rows[i]["说明"] = Memo;
                    break;
                }
            }
        }

        /// <summary>
        /// RemoveAt takes the row out of the table rather than marking it deleted, so the grid
        /// drops it at once.
        /// </summary>
        public void DeleteDS(String UnitName)
        {
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                // This uses the same trimmed, case-insensitive match as UpdateDS, and only the
                // first match is removed from the local copy.
                if (DS.Tables[0].Rows[i]["商品计量单位"].ToString().Trim().ToUpper() == UnitName.Trim().ToUpper())
                {
                    DS.Tables[0].Rows.RemoveAt(i);
                    break;
                }
            }

        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The flag stops re-entry when ResizeDataGridView itself changes column widths and
            // raises this event again.
            if (Layoutting == false)
            {
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewList);
                Layoutting = false;
            }
        }

        /// <summary>
        /// Runs after every sort of the grid. If CurrentKeyValue matches no row, the current cell
        /// stays where the sort left it.
        /// </summary>
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }

        private void SetListFoucs()
        {
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                // Unlike SelectRow, this match is case-sensitive.
                if (dataGridViewList[0, i].Value.ToString() == CurrentKeyValue)
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    break;
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FormHelp FormQ;
            FormQ = new FormHelp(this.Text.Trim());
            FormQ.ShowDialog();
        }

        private void dataGridViewList_Resize(object sender, EventArgs e)
        {
            // The flag is set so width changes made by this pass don't start a second pass from
            // ColumnWidthChanged.
            Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewList);
            Layoutting = false;
        }

        /// <summary>
        /// Unlike the first load, this reload shows no wait message and does not select a row
        /// again.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // The shared Loaded flag is cleared before reloading, so Load runs with it false.
            ClassStaticData.MerchandiseUnit.Loaded = false;
            RefreshMerchandiseUnitList();
        }

        /// <summary>
        /// With a current row, ChoosedUnitName takes column 0 of it, and a non-string value makes
        /// it null. With no current row it keeps the value it had.
        /// </summary>
        private void FormMerchandiseUnitInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                ChoosedUnitName = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as String;
            }
            // Closing clears the shared Loaded flag too, as buttonRefresh_Click does before it
            // reloads.
            ClassStaticData.MerchandiseUnit.Loaded = false;
        }

        private void buttonRefresh_MouseHover(object sender, EventArgs e)
        {
            labelKeyTip.Left = MouseX + 20;
            labelKeyTip.Top = MouseY + 20;
            labelKeyTip.Text = "Alt+R";
            labelKeyTip.Show();
        }

        private void buttonRefresh_MouseLeave(object sender, EventArgs e)
        {
            labelKeyTip.Hide();
        }

        private void buttonRefresh_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + buttonRefresh.Left;
            MouseY = e.Y;
        }

        private void dataGridViewList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Set on any cell mouse click and never reset in this form.
            isChoosedNew = true;
        }

        /// <summary>
        /// Disposes the component container, and contextMenuStrip with it, before the DockContent
        /// base does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: New, Modify, Delete and Refresh sit at the top 88 pixels apart from
        /// left 6, Help and Close are anchored to the right edge, and a read-only single-select
        /// grid anchored on all sides fills the area below. It also wires the event handlers
        /// defined in this class and sets KeyPreview and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseUnitInfo));
            this.修改ToolStripMenuItem = new ToolStripMenuItem();
            this.删除ToolStripMenuItem = new ToolStripMenuItem();
            this.新增ToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.labelKeyTip = new Label();
            this.buttonClose = new Button();
            this.buttonDelete = new Button();
            this.buttonModify = new Button();
            this.buttonNew = new Button();
            this.buttonHelp = new Button();
            this.dataGridViewList = new DataGridView();
            this.商品计量单位 = new DataGridViewTextBoxColumn();
            this.说明 = new DataGridViewTextBoxColumn();
            this.buttonRefresh = new Button();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new Size(94, 22);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new Size(94, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new Size(94, 22);
            this.新增ToolStripMenuItem.Text = "新增";
            this.新增ToolStripMenuItem.Click += new EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.新增ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(95, 70);
            // 
            // labelKeyTip
            // 
            this.labelKeyTip.BackColor = SystemColors.Info;
            this.labelKeyTip.BorderStyle = BorderStyle.FixedSingle;
            this.labelKeyTip.Location = new Point(414, 14);
            this.labelKeyTip.Name = "labelKeyTip";
            this.labelKeyTip.Size = new Size(56, 16);
            this.labelKeyTip.TabIndex = 21;
            this.labelKeyTip.Text = "Ctrl+Z";
            this.labelKeyTip.TextAlign = ContentAlignment.MiddleCenter;
            this.labelKeyTip.Visible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(686, 11);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(88, 23);
            this.buttonClose.TabIndex = 60;
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.MouseLeave += new EventHandler(this.buttonClose_MouseLeave);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseMove += new MouseEventHandler(this.buttonClose_MouseMove);
            this.buttonClose.MouseHover += new EventHandler(this.buttonClose_MouseHover);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new Point(182, 11);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(88, 23);
            this.buttonDelete.TabIndex = 30;
            this.buttonDelete.Text = "删除&D";
            this.buttonDelete.MouseLeave += new EventHandler(this.buttonDelete_MouseLeave);
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonDelete.MouseMove += new MouseEventHandler(this.buttonDelete_MouseMove);
            this.buttonDelete.MouseHover += new EventHandler(this.buttonDelete_MouseHover);
            // 
            // buttonModify
            // 
            this.buttonModify.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonModify.Location = new Point(94, 11);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new Size(88, 23);
            this.buttonModify.TabIndex = 20;
            this.buttonModify.Text = "修改&M";
            this.buttonModify.MouseLeave += new EventHandler(this.buttonModify_MouseLeave);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonModify.MouseMove += new MouseEventHandler(this.buttonModify_MouseMove);
            this.buttonModify.MouseHover += new EventHandler(this.buttonModify_MouseHover);
            // 
            // buttonNew
            // 
            this.buttonNew.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonNew.Location = new Point(6, 11);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(88, 23);
            this.buttonNew.TabIndex = 10;
            this.buttonNew.Text = "新增&N";
            this.buttonNew.MouseLeave += new EventHandler(this.buttonNew_MouseLeave);
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonNew.MouseMove += new MouseEventHandler(this.buttonNew_MouseMove);
            this.buttonNew.MouseHover += new EventHandler(this.buttonNew_MouseHover);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonHelp.BackColor = SystemColors.Control;
            this.buttonHelp.Location = new Point(590, 11);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(88, 23);
            this.buttonHelp.TabIndex = 50;
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.MouseLeave += new EventHandler(this.buttonHelp_MouseLeave);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.buttonHelp.MouseMove += new MouseEventHandler(this.buttonHelp_MouseMove);
            this.buttonHelp.MouseHover += new EventHandler(this.buttonHelp_MouseHover);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            alternatingCellStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewList.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridViewList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
            this.商品计量单位,
            this.说明});
            this.dataGridViewList.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewList.Location = new Point(6, 42);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(768, 455);
            this.dataGridViewList.TabIndex = 70;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.MouseDown += new MouseEventHandler(this.dataGridViewList_MouseDown);
            this.dataGridViewList.KeyDown += new KeyEventHandler(this.dataGridViewList_KeyDown);
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.Sorted += new EventHandler(this.dataGridViewList_Sorted);
            this.dataGridViewList.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewList_CellMouseClick);
            this.dataGridViewList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.Resize += new EventHandler(this.dataGridViewList_Resize);
            // 
            // 商品计量单位
            // 
            this.商品计量单位.DataPropertyName = "商品计量单位";
            unitCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            unitCellStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品计量单位.DefaultCellStyle = unitCellStyle;
            this.商品计量单位.HeaderText = "商品计量单位";
            this.商品计量单位.Name = "商品计量单位";
            this.商品计量单位.ReadOnly = true;
            // 
            // 说明
            // 
            this.说明.DataPropertyName = "说明";
            this.说明.FillWeight = 300F;
            this.说明.HeaderText = "说明";
            this.说明.Name = "说明";
            this.说明.ReadOnly = true;
            this.说明.Width = 300;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonRefresh.Location = new Point(270, 11);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(88, 23);
            this.buttonRefresh.TabIndex = 40;
            this.buttonRefresh.Text = "刷新&R";
            this.buttonRefresh.MouseLeave += new EventHandler(this.buttonRefresh_MouseLeave);
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            this.buttonRefresh.MouseMove += new MouseEventHandler(this.buttonRefresh_MouseMove);
            this.buttonRefresh.MouseHover += new EventHandler(this.buttonRefresh_MouseHover);
            // 
            // FormMerchandiseUnitInfo
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(780, 506);
            this.Controls.Add(this.labelKeyTip);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonHelp);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new Size(562, 200);
            this.Name = "FormMerchandiseUnitInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TabText = "商品计量单位信息";
            this.Text = "商品计量单位信息";
            this.Activated += new EventHandler(this.FormMerchandiseUnitInfo_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FormMerchandiseUnitInfo_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FormMerchandiseUnitInfo_KeyDown);
            this.Load += new EventHandler(this.FormMerchandiseUnitInfo_Load);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
