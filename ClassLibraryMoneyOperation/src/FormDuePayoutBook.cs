using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ExoticControls;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryMoneyOperation.DuePayout
{
    public partial class FormDuePayoutBook : DockContent
    {
        /// <summary>
        /// Set while ResizeDataGridView runs, because its width changes raise ColumnWidthChanged
        /// again.
        /// </summary>
        private bool Layoutting = false;

        /// <summary>
        /// Activated fires each time the docked window regains focus; the vendor list is loaded
        /// only on the first one.
        /// </summary>
        bool FirstActive = true;
        System.Data.DataSet DS = new System.Data.DataSet();

        /// <summary>
        /// Only the first SelectedIndexChanged is ignored. Every later change refreshes the ledger,
        /// including ones made by ShowVendorInList.
        /// </summary>
        bool FirstSelect = true;

        public FormDuePayoutBook()
        {
            InitializeComponent();
        }

        private void FormDuePayoutBook_Load(object sender, EventArgs e)
        {
            ClassInterface.SetImeToHangul(this.Controls);

            this.KeyPreview = true;

            this.splitButtonRefresh.AddDropDownItemAndHandle("查看今日账目", new EventHandler(this.RefreshDay));
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本周账目", new EventHandler(this.RefreshWeek));
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看当月账目", new EventHandler(this.RefreshMonth));
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本季度账目", new EventHandler(this.RefreshQuarter));
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本年账目", new EventHandler(this.RefreshYear));

            this.dateTimePickerFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
            this.dateTimePickerTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59.59"));

            ClassLibraryCommon.ClassInterface.SetDatagridNotSortable(ref this.dataGridViewList);

            SetToolTips();
        }


        private void RefreshDay(object sender, EventArgs e)
        {
            this.dateTimePickerFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
            this.dateTimePickerTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59.59"));

            this.splitButtonRefresh_ButtonClick(sender, e);
        }

        private void RefreshWeek(object sender, EventArgs e)
        {
            int DayOfWeek;
            DateTime d = DateTime.Now;
            // Maps DayOfWeek so Monday is 0 and Sunday is 6. Sunday gives (0-1+7)%7 = 6. On a
            // Wednesday (3) the value is 2, so the week runs from today-2 (Monday) to today+4
            // (Sunday).
            DayOfWeek = ((int)(d.DayOfWeek - 1 + 7) % 7);

            this.dateTimePickerFrom.Value = DateTime.Parse(DateTime.Now.AddDays(-DayOfWeek).ToString("yyyy/MM/dd 00:00"));
            this.dateTimePickerTo.Value = DateTime.Parse(DateTime.Now.AddDays(7 - DayOfWeek - 1).ToString("yyyy/MM/dd 23:59:59"));

            this.splitButtonRefresh_ButtonClick(sender, e);
        }

        private void RefreshMonth(object sender, EventArgs e)
        {
            this.dateTimePickerFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
            // The first of next month at 23:59:59, minus one day, is the last day of this month at
            // that time. The ".59" is literal text parsed as a fraction of a second.
            this.dateTimePickerTo.Value = DateTime.Parse(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01 23:59:59.59")).AddDays(-1);

            this.splitButtonRefresh_ButtonClick(sender, e);
        }

        private void RefreshQuarter(object sender, EventArgs e)
        {
            int SeasonOfNowYear;
            DateTime d = DateTime.Now;
            // The cast to decimal keeps integer division from truncating before Ceiling. Month 5
            // gives ceil(1.67) = 2, then 1 after the next step, so the quarter starts in month 4.
            SeasonOfNowYear = (int)Math.Ceiling(((decimal)d.Month / 3));
            SeasonOfNowYear = SeasonOfNowYear - 1;

            this.dateTimePickerFrom.Value = new DateTime(DateTime.Now.Year, SeasonOfNowYear * 3 + 1, 1);
            // Start plus three months minus one millisecond is the last instant of the quarter.
            this.dateTimePickerTo.Value = this.dateTimePickerFrom.Value.AddMonths(3).AddMilliseconds(-1);

            this.splitButtonRefresh_ButtonClick(sender, e);
        }

        private void RefreshYear(object sender, EventArgs e)
        {
            this.dateTimePickerFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01"));
            // Same approach as the month: January 1 of next year, minus one day, gives December 31
            // at 23:59:59.
            this.dateTimePickerTo.Value = DateTime.Parse(DateTime.Now.AddYears(1).ToString("yyyy-01-01 23:59:59.59")).AddDays(-1);

            this.splitButtonRefresh_ButtonClick(sender, e);
        }

        private void SetToolTips()
        {
            this.toolTip.SetToolTip(this.buttonHelp, " Alt+H ");
            this.toolTip.SetToolTip(this.splitButtonRefresh, " Alt+R ");
            this.toolTip.SetToolTip(this.buttonClose, " Alt+Q ");

            this.toolTip.SetToolTip(this.buttonManagementVendor, " 选择或管理供货商 ");
        }
        
        private void FormDuePayoutBook_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;

                // Repaints the window before the blocking load below, so it is drawn behind the
                // wait message.
                this.Refresh();

                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;

                ClassLibraryCommon.ClassWaitMessage WaitMessageForm = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");

                WaitMessageForm.Show();

                LoadVendorList();

                WaitMessageForm.Hide();

                // Relies on FirstSelect, so this initial selection does not load a ledger.
                this.comboBoxVendor.SelectedIndex = 0;

                this.comboBoxVendor.Focus();
            }
        }

        private void ShowDuePayoutInList(string VendorName)
        {
            for (int i = 0; i < this.comboBoxVendor.Items.Count; i++)
            {
                if (this.comboBoxVendor.Items[i].ToString().Trim().ToUpper() == VendorName.Trim().ToUpper())
                {
                    this.comboBoxVendor.SelectedIndex = i;
                    return;
                }
            }
        }

        private void dataGridViewList_Resize(object sender, EventArgs e)
        {
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
            this.Layoutting = false;
        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Without this check, a resize would re-enter itself through ColumnWidthChanged.
            if (!this.Layoutting)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void splitButtonRefresh_ButtonClick(object sender, EventArgs e)
        {
            RefreshDuePayoutBook();
        }

        private void RefreshDuePayoutBook()
        {
            string tVendorName = comboBoxVendor.Text.Trim();

            // Placeholder texts count as no vendor chosen.
            if (tVendorName == "- 请选择 -" || tVendorName == "- 请输入或选择 -" || tVendorName == "")
            {
                ClassStaticData.ShowMessage(this, "请您选择您要查看的供货商。", "供货商无效",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBoxVendor.Focus();
                return;
            }

            string tErrMsg = "";
            bool tIsWaitMessage = false;

            DateTime BeginDate = this.dateTimePickerFrom.Value;
            DateTime EndDate = this.dateTimePickerTo.Value;
            // The picker's end value is cut to midnight and moved one day on, so the range covers
            // the whole last day whatever time is shown. For example, day D at 23:59 becomes D+1
            // at 00:00. BeginDate keeps its time of day.
            EndDate = EndDate.Date.AddDays(1);

            ClassLibraryCommon.ClassWaitMessage WaitMessageForm = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");

            // The wait form is shown only when nothing is loaded or the range differs from the
            // stored one. EndDate must already be adjusted here, or the comparison never matches
            // what was passed to GetDuePayoutBook.
            if (!ClassStaticData.DuePayout.DuePayoutBookLoaded || ClassStaticData.DuePayout.DuePayoutBookBeginDate != BeginDate || ClassStaticData.DuePayout.DuePayoutBookEndDate != EndDate)
            {
                WaitMessageForm.Show();
                tIsWaitMessage = true;
            }

            // The wait form is hidden in both branches before any message box can appear.
            if (ClassStaticData.DuePayout.GetDuePayoutBook(BeginDate, EndDate, ref tErrMsg))
            {
                if (tIsWaitMessage)
                {
                    WaitMessageForm.Hide();
                }

                ClassStaticData.DuePayout.GetDuePayoutBookByFilter(tVendorName);

                // Only the designer columns are shown; they bind to table columns through
                // DataPropertyName.
                this.dataGridViewList.AutoGenerateColumns = false;

                this.dataGridViewList.DataSource = ClassStaticData.DuePayout.DuePayoutBookDSByFilter;
                this.dataGridViewList.DataMember = ClassStaticData.DuePayout.DuePayoutBookDSByFilter.Tables[0].TableName;

                this.labelVendorName.Text = "供货商名称：" + tVendorName;

                ClassStaticData.DuePayout.BalanceListLoaded = false;

                if (ClassStaticData.DuePayout.GetDuePayoutBalanceList(ref tErrMsg))
                {
                    bool tIsFinded = false;
                    for (int i = 0; i < ClassStaticData.DuePayout.DuePayoutBalanceListDS.Tables[0].Rows.Count; i++)
                    {
                        // Names are matched trimmed and case-insensitively, and the first match
                        // wins.
                        if (ClassStaticData.DuePayout.DuePayoutBalanceListDS.Tables[0].Rows[i]["供货商简称"].ToString().Trim().ToUpper() == tVendorName.Trim().ToUpper())
                        {
                            decimal tBalance = decimal.Parse(ClassStaticData.DuePayout.DuePayoutBalanceListDS.Tables[0].Rows[i]["余额"].ToString());
                            this.labelDuePayoutBalance.Text = "应付账款余额：" + tBalance.ToString("0.00");
                            tIsFinded = true;
                            break;
                        }
                    }

                    // A vendor missing from the balance list is shown as owing 0.00.
                    if (!tIsFinded)
                    {
                        this.labelDuePayoutBalance.Text = "应付账款余额：0.00";
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, tErrMsg, "检查供货商余额失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (tIsWaitMessage)
                {
                    WaitMessageForm.Hide();
                }

                ClassStaticData.ShowMessage(this, tErrMsg, "装载供货商明细账失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonManagementVendor_Click(object sender, EventArgs e)
        {
            if (ClassStaticData.MenuBargainer.Enabled)
            {
                ClassLibraryBaseInfo.BargainerInfo.FormBargainer CallForm = new ClassLibraryBaseInfo.BargainerInfo.FormBargainer("往来单位模式", "选择", "供货商");
                CallForm.MinimizeBox = false;
                CallForm.WindowState = FormWindowState.Normal;
                CallForm.StartPosition = FormStartPosition.CenterScreen;
                CallForm.ShowDialog(this);

                // The list is reloaded before selecting, so a vendor added in the dialog can be
                // found.
                LoadVendorList();

                // The general bargainer entry is never accepted as a supplier; LoadVendorList also
                // removes it from the list.
                if (ClassStaticData.ChoosedBargainerName.Trim() == "一般往来单位")
                {
                    ClassStaticData.ShowMessage(this, "“供货商”不能为“一般往来单位”。", "操作无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
                else
                {
                    ShowVendorInList(ClassStaticData.ChoosedBargainerName);
                    return;
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用业务往来单位基本信息管理功能的权限。", "拒绝访问",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ShowVendorInList(string BargainerName)
        {
            for (int i = 0; i < this.comboBoxVendor.Items.Count; i++)
            {
                if (this.comboBoxVendor.Items[i].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    this.comboBoxVendor.SelectedIndex = i;
                    return;
                }
            }
        }

        private void LoadVendorList()
        {
            string tErrMsg = "";

            if (ClassStaticData.Bargainer.Load("是", "%", "%", "%", ref tErrMsg))
            {
                ClassStaticData.Bargainer.FillComboBox(ref this.comboBoxVendor, 1);

                for (int i = 0; i < this.comboBoxVendor.Items.Count; i++)
                {
                    if (this.comboBoxVendor.Items[i].ToString().Trim() == "一般往来单位" ||
                        this.comboBoxVendor.Items[i].ToString().Trim() == "")
                    {
                        // Stepping back re-examines the item that shifted into index i after the
                        // removal.
                        this.comboBoxVendor.Items.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                tErrMsg = tErrMsg + "错误代码：0809101209。装载供货商信息列表失败。\n";

                ClassStaticData.ShowMessage(this, tErrMsg, "装载供货商信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void comboBoxVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FirstSelect)
            {
                FirstSelect = false;
            }
            else
            {
                this.splitButtonRefresh_ButtonClick(sender, e);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ClassLibraryHelp.Help.FormHelp FormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            FormHelp.ShowDialog();
        }

        private void comboBoxVendor_Leave(object sender, EventArgs e)
        {
            // Moving focus to Close skips validation, so the window can close without a message.
            if (this.ActiveControl != this.buttonClose)
            {
                string tVendorName = comboBoxVendor.Text.Trim();

                string tErrMsg = "";

                // Clearing the text reverts to the first item.
                if (tVendorName == "")
                {
                    comboBoxVendor.SelectedIndex = 0;
                    return;
                }

                if (ClassData.CheckStringLength(tVendorName, 100, "供货商", ref tErrMsg))
                {
                    // Runs only when the typed text matches no list item. Decode resolves the
                    // name, code or mnemonic, and returns null when nothing matches.
                    if (this.comboBoxVendor.SelectedIndex < 0)
                    {
                        DataRow SelectedRow = ClassStaticData.Bargainer.BargainerListDS.Tables[0].NewRow();

                        SelectedRow = ClassStaticData.Bargainer.Decode(tVendorName);

                        if (SelectedRow != null)
                        {
                            string tBargainerName = SelectedRow["往来单位名称"].ToString();
                            if (tBargainerName.Trim() == "一般往来单位")
                            {
                                ClassStaticData.ShowMessage(this, "“供货商”不能为“一般往来单位”。", "供货商无效",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                comboBoxVendor.Focus();
                                return;
                            }
                            else
                            {
                                // The typed fragment is replaced with the full name.
                                comboBoxVendor.Text = tBargainerName;
                            }
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, "您输入的供货商名称或编码无效，请您重新选择或输入。\n\n您可以在列表中选择一个已有的供货商，也可以输入该供货商的名称或助记码（或其中的一部分）输入一个已有的供货商。\n\n如果您现在想要新增一个供货商，您可以点击供货商下拉列表框右侧的三点按钮，打开业务往来单位管理窗口进行新增操作。", "供货商名称或编码无效",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            comboBoxVendor.SelectAll();
                            comboBoxVendor.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, tErrMsg, "供货商名称或编码无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    comboBoxVendor.SelectAll();
                    comboBoxVendor.Focus();
                }
            }
        }

        private void FormDuePayoutBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview routes keys to the form first, so Enter moves focus the same way Tab
                // does.
                SendKeys.Send("{TAB}");
            }

            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp FormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                FormHelp.ShowDialog();
            }
        }

        private void toolTip_Popup(object sender, PopupEventArgs e)
        {

        }

        private void splitButtonRefresh_Click(object sender, EventArgs e)
        {

        }
    }
}
