/*
 * Shows a month calendar with bolded memo dates and a grid of the memos for the selected day,
 * backed by two DataSets. memoDS holds every memo loaded through ClassStaticData.Memo for a
 * three-month window, and memoListDS holds copies of just one day's rows and is bound to the grid.
 * Choosing a date filters memoDS into memoListDS, reloading the window only when the date lies
 * outside the store's loaded range. AddDS and UpdateDS are public and patch both DataSets and the
 * calendar in place, while deletion goes to the store first and then removes rows locally. The
 * memo's full timestamp in 时间 serves as the row key for matching, selecting, editing and deleting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryMemo.Memo;
using ClassLibraryUserInfo;
using ClassLibraryHelp.Help;

namespace ClassLibraryMemo.Memo
{
    public partial class FormMemoMain : Form
    {
        /// <summary>
        /// Activated fires each time the form regains focus, so this flag limits the grid sizing
        /// and first data load to the first activation only.
        /// </summary>
        private bool firstActived = true;               //首次获得焦点标志
        /// <summary>
        /// Set by FillCalendar after bolding dates. timer_Tick then calls UpdateBoldedDates once
        /// and clears the flag, so a load that bolds many dates triggers only one redraw.
        /// </summary>
        private bool needUpdateCalendar;                //需要更新月历展示标记
        /// <summary>
        /// Every memo loaded for the current window. It is replaced wholesale on each Load, and
        /// GetMemoInfo, UpdateDS and DeleteDS look rows up here.
        /// </summary>
        private DataSet memoDS = new DataSet();         //记事信息数据集
        /// <summary>
        /// Same schema as memoDS but only one day's rows, imported as copies. Because the rows are
        /// not shared with memoDS, every local edit must touch both DataSets.
        /// </summary>
        private DataSet memoListDS = new DataSet();     //记事列表数据集
        /// <summary>
        /// Sentinel. buttonList_Click resets choosedDate to this value before the list dialog
        /// opens, and any other value afterwards is treated as a date the user picked.
        /// </summary>
        public DateTime initDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);    //页面初始化日期，用于判断首次列表浏览
        public DateTime choosedDate = new DateTime();   //记事列表窗体选中日期
        /// <summary>
        /// Re-entrancy guard for dataGridViewList_ColumnWidthChanged. It keeps the resize call made
        /// inside that handler from re-entering the handler through further width-change events.
        /// </summary>
        private bool Layoutting = false;                //标记数据列表是否正在调整
        /// <summary>
        /// Timestamp of the current row, captured by a left click on a column header before the
        /// sort moves rows. SetListFoucs uses it after Sorted to make the same memo current again.
        /// </summary>
        private DateTime CurrentKeyValue = new DateTime();  //列表排序时，锁定数据行标记

        /// <summary>
        /// Created once in Load and given this form, so it can call the public FindNext.
        /// buttonFind_Click only shows this same instance again and never recreates it.
        /// </summary>
        private FormFind frm;	//自定义查找窗体

        #region 窗体初始化操作

        public FormMemoMain()
        {
            InitializeComponent();
        }

        private void FormMemoMain_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, FormMemoMain_KeyDown receives F1 before the focused control
            // does, so help opens from anywhere on the form.
            KeyPreview = true;
            SetToolTips();

            //启动检索窗体，将其隐藏
            frm = new FormFind(this);
        }

        private void FormMemoMain_Activated(object sender, EventArgs e)
        {
            if (firstActived)
            {
                firstActived = false;
                // The grid is sized before any data is bound. The calendar refresh that follows
                // loads memoDS for the window around the calendar's selection.
                ClassInterface.ResizeDataGridView(ref dataGridViewList);	//调整数据列表

                RefreshMemoCalendar();                  //刷新月历
                // The list filter reuses the memoDS just loaded. GetMemoList reloads only if the
                // date falls outside ClassStaticData.Memo.loadedStart..loadedEnd.
                RefreshMemoList(monthCalendar.SelectionStart);

                // Takes focus back after the wait message has been shown and hidden during the
                // load.
                this.Focus();	//窗体刷新后，获得焦点
            }
        }

        private void SetToolTips()
        {
            toolTip.SetToolTip(this.buttonClose, " Alt+C ");
            toolTip.SetToolTip(this.buttonDelete, " Alt+D ");
            toolTip.SetToolTip(this.buttonFind, " Alt+F ");
            toolTip.SetToolTip(this.buttonList, " Alt+L ");
            toolTip.SetToolTip(this.buttonModify, " Alt+M ");
            toolTip.SetToolTip(this.buttonNew, " Alt+N ");
            toolTip.SetToolTip(this.buttonRefresh, " Alt+R ");
        }

        #endregion

        #region 记事日期月历操作

        /// <summary>
        /// 刷新月历
        /// </summary>
        /// <returns></returns>
        private bool RefreshMemoCalendar()
        {
            // Returns true only when the store reports no error. The window runs from midnight on
            // day 1 of the selected month to exactly three months later, so a selection on day 17
            // loads that month and the next two.
            bool Result = false;
            DateTime toDate = this.monthCalendar.SelectionStart;
            DateTime startDate = new DateTime(toDate.Year, toDate.Month, 1, 0, 0, 0, 0);
            DateTime endDate = startDate.AddMonths(3);
            string errorMessage = "";

            //装载记事信息
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            waitMessage.Show();

            // Success is judged only by errorMessage staying empty. memoDS is still assigned
            // whatever Load returned, but on error the calendar is not touched.
            memoDS = ClassStaticData.Memo.Load(startDate, endDate, true, ref errorMessage);
            if (errorMessage == "")
            {
                FillCalendar(memoDS);
                // The wait message is hidden on both paths, and before any message box appears, so
                // it never stays on screen over an error dialog.
                waitMessage.Hide();

                Result = true;
            }
            else
            {
                waitMessage.Hide();
                ClassStaticData.ShowMessage(this, "装载记事信息时发生错误，请参考以下错误信息：\n\n" + errorMessage,
                    "装载记事信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return Result;
        }

        /// <summary>
        /// 初始化月历控件
        /// </summary>
        /// <param name="memoDS"></param>
        private void FillCalendar(DataSet memoDS)
        {
            // Reads only the first table. With no tables, nothing is bolded and needUpdateCalendar
            // stays unchanged.
            if (memoDS.Tables.Count > 0)
            {
                //加载入月历控件
                for (int i = 0; i < memoDS.Tables[0].Rows.Count; i++)
                {
                    // Each 时间 value is parsed from its string form, and rows that fail to parse
                    // are skipped without error.
                    DateTime memoDate = new DateTime();
                    //判断是否为错误格式
                    if (DateTime.TryParse(memoDS.Tables[0].Rows[i]["时间"].ToString(), out memoDate))
                    {
                        //判断是否已经加载
                        if (!ExistMemoDate(this.monthCalendar.BoldedDates, memoDate))
                        {
                            // ExistMemoDate compares whole DateTime values, so two memos at
                            // different times on the same day are added as separate bolded
                            // entries. Dates already bolded from earlier loads are never removed
                            // here.
                            this.monthCalendar.AddBoldedDate(memoDate);
                        }
                    }
                }

                // The redraw is left to timer_Tick instead of calling UpdateBoldedDates here, once
                // per fill even when no new date was added.
                needUpdateCalendar = true;
            }
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Setting SelectionStart/SelectionEnd in code also raises this event when the
            // selection actually changes. That is how buttonList_Click and FindNext get the list
            // rebuilt before they call SelectRow.
            RefreshMemoList(e.Start);
        }

        #endregion

        #region 记事信息列表操作

        /// <summary>
        /// 刷新记事信息列表
        /// </summary>
        /// <param name="memoDate"></param>
        /// <returns></returns>
        private void RefreshMemoList(DateTime memoDate)
        {
            // The returned DataSet replaces the field, and the grid is rebound to it below.
            memoListDS = GetMemoList(memoDate);

            // GetMemoList returns a clone of memoDS, which has no tables when memoDS has none. In
            // that case the grid keeps its previous binding.
            if (memoListDS.Tables.Count > 0)
            {
                // Only the designer's six columns are shown, bound by DataPropertyName. 类型 and
                // 通知员工 exist in the data but are not displayed.
                dataGridViewList.AutoGenerateColumns = false;
                dataGridViewList.DataSource = memoListDS;
                dataGridViewList.DataMember = memoListDS.Tables[0].TableName;

                // Must follow every rebind, because freshly bound rows show the stored reminder
                // time even for memos that have no reminder.
                ClearNullRemindDatetime();
            }
        }

        /// <summary>
        /// 清理没有提醒时间的单元格
        /// </summary>
        private void ClearNullRemindDatetime()
        {
            // Every row whose 提醒类型 is "不提醒" gets its 提醒时间 cell blanked to DBNull, so that column
            // shows no time for it.
            for (int i = 0; i < dataGridViewList.Rows.Count; i++)
            {
                string remindValue = dataGridViewList["提醒类型", i].Value.ToString();
                if (remindValue == "不提醒")
                {
                    dataGridViewList["提醒时间", i].Value = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 获得某天的记事信息
        /// </summary>
        /// <param name="memoDate"></param>
        private DataSet GetMemoList(DateTime memoDate)
        {
            bool LoadOK = false;

            // Both bounds are inclusive, so the store is hit only for dates strictly before
            // loadedStart or after loadedEnd. Otherwise memoDS is filtered as it is.
            if (memoDate < ClassStaticData.Memo.loadedStart || memoDate > ClassStaticData.Memo.loadedEnd)
            {
                // Same window rule as RefreshMemoCalendar: midnight on day 1 of memoDate's month,
                // through three months later.
                DateTime startDate = new DateTime(memoDate.Year, memoDate.Month, 1, 0, 0, 0, 0);
                DateTime endDate = startDate.AddMonths(3);
                string errorMessage = "";

                ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                waitMessage.Show();

                memoDS = ClassStaticData.Memo.Load(startDate, endDate, ref errorMessage);
                if (errorMessage == "")
                {
                    FillCalendar(memoDS);
                    waitMessage.Hide();

                    LoadOK = true;
                }
                else
                {
                    waitMessage.Hide();
                    ClassStaticData.ShowMessage(this, "装载记事信息时发生错误，请参考以下错误信息：\n\n" + errorMessage,
                        "装载记事信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                LoadOK = true;
            }

            // Clone copies schema but no rows. On a failed load the caller still gets a correctly
            // shaped, empty table to bind.
            DataSet memoListDS = memoDS.Clone();
            if (LoadOK)
            {
                if (memoDS.Tables.Count > 0)
                {
                    DateTime startDate = new DateTime(memoDate.Year, memoDate.Month, memoDate.Day, 0, 0, 0, 0);
                    DateTime endDate = startDate.AddDays(1);

                    // Half-open day range [midnight, next midnight). For memoDate 14:30, a memo at
                    // 23:59 that day is included and one at the following midnight is not. The
                    // literals come from DateTime.ToString in the current culture.
                    string filerExpress = "时间>='" + startDate.ToString() + "' AND 时间<'" + endDate.ToString() + "'";
                    DataRow[] foundRow = memoDS.Tables[0].Select(filerExpress);

                    if (foundRow.Length > 0)
                    {
                        for (int i = 0; i < foundRow.Length; i++)
                        {
                            // ImportRow copies the row, keeping its values and row state, into the
                            // clone's table, so memoListDS never shares row objects with memoDS.
                            memoListDS.Tables[0].ImportRow(foundRow[i]);
                        }
                    }
                }
            }

            return memoListDS;
        }

        /// <summary>
        /// 新增记事信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // The current user's staff name comes from the system parameter string and is trimmed
            // before it is passed to FormInputMemo along with the calendar's selected date.
            ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            FormInputMemo frm = new FormInputMemo(this, userInfo.StaffName.Trim(), monthCalendar.SelectionStart);
            // Modal, so this handler returns only after the input dialog closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// 添加DataSet
        /// </summary>
        /// <param name="memoDate"></param>
        public void AddDS(DateTime memoDate, string category, string memoStaff, string targetStaff,
            string remind, DateTime remindTime, string memo, string state)
        {
            //添加月历日期标记
            monthCalendar.AddBoldedDate(memoDate);
            // Unlike FillCalendar, this forces the redraw immediately instead of waiting for the
            // timer, so the new date appears bold at once.
            monthCalendar.UpdateBoldedDates();
            monthCalendar.Refresh();

            //添加列表记录
            if (memoDS.Tables.Count > 0)
            {
                // If nothing was ever bound, memoListDS has no table, so it takes memoDS's schema
                // here to have a table to add into.
                if (memoListDS.Tables.Count == 0)
                {
                    memoListDS = memoDS.Clone();
                }

                //列表更改
                DataRow listRow = memoListDS.Tables[0].NewRow();
                listRow["时间"] = memoDate;
                listRow["类型"] = category;
                listRow["记事员工"] = memoStaff;
                listRow["通知员工"] = targetStaff;
                listRow["提醒类型"] = remind;
                listRow["提醒时间"] = remindTime;
                listRow["记事内容"] = memo;
                listRow["处理状态"] = state;
                memoListDS.Tables[0].Rows.Add(listRow);

                //内存更改
                DataRow memoRow = memoDS.Tables[0].NewRow();
                memoRow["时间"] = memoDate;
                memoRow["类型"] = category;
                memoRow["记事员工"] = memoStaff;
                memoRow["通知员工"] = targetStaff;
                memoRow["提醒类型"] = remind;
                memoRow["提醒时间"] = remindTime;
                memoRow["记事内容"] = memo;
                memoRow["处理状态"] = state;
                memoDS.Tables[0].Rows.Add(memoRow);

                // Selects by exact timestamp, then blanks the reminder time again, since
                // remindTime is always a DateTime even when 提醒类型 is "不提醒".
                SelectRow(memoDate);
                ClearNullRemindDatetime();
            }
        }

        /// <summary>
        /// 更新DataSet
        /// </summary>
        /// <param name="memoDate"></param>
        public void UpdateDS(DateTime oldMemoDate, DateTime memoDate, string category, string memoStaff, string targetStaff,
            string remind, DateTime remindTime, string memo, string state)
        {
            //添加列表记录
            if (memoDS.Tables.Count > 0)
            {
                // Rows are located by their original timestamp. Every row with that exact value is
                // overwritten, because this loop does not break after the first match.
                for (int i = 0; i < memoDS.Tables[0].Rows.Count; i++)
                {
                    DateTime oldMemo = (DateTime)memoDS.Tables[0].Rows[i]["时间"];
                    if (oldMemoDate == oldMemo)
                    {
                        memoDS.Tables[0].Rows[i]["时间"] = memoDate;
                        memoDS.Tables[0].Rows[i]["类型"] = category;
                        memoDS.Tables[0].Rows[i]["记事员工"] = memoStaff;
                        memoDS.Tables[0].Rows[i]["通知员工"] = targetStaff;
                        memoDS.Tables[0].Rows[i]["提醒类型"] = remind;
                        memoDS.Tables[0].Rows[i]["提醒时间"] = remindTime;
                        memoDS.Tables[0].Rows[i]["记事内容"] = memo;
                        memoDS.Tables[0].Rows[i]["处理状态"] = state;
                    }
                }

                // The displayed copy gets the same update. For example, moving a memo from 09:00
                // to 10:00 finds the 09:00 row here, sets its 时间 to 10:00, and SelectRow(10:00)
                // then selects it.
                for (int i = 0; i < memoListDS.Tables[0].Rows.Count; i++)
                {
                    DateTime oldMemo = (DateTime)memoListDS.Tables[0].Rows[i]["时间"];
                    if (oldMemoDate == oldMemo)
                    {
                        memoListDS.Tables[0].Rows[i]["时间"] = memoDate;
                        memoListDS.Tables[0].Rows[i]["类型"] = category;
                        memoListDS.Tables[0].Rows[i]["记事员工"] = memoStaff;
                        memoListDS.Tables[0].Rows[i]["通知员工"] = targetStaff;
                        memoListDS.Tables[0].Rows[i]["提醒类型"] = remind;
                        memoListDS.Tables[0].Rows[i]["提醒时间"] = remindTime;
                        memoListDS.Tables[0].Rows[i]["记事内容"] = memo;
                        memoListDS.Tables[0].Rows[i]["处理状态"] = state;
                    }
                }

                SelectRow(memoDate);
                ClearNullRemindDatetime();
            }
        }

        /// <summary>
        /// 判断是否已经添加到月历控件
        /// </summary>
        /// <param name="addedDates"></param>
        /// <param name="memoDate"></param>
        /// <returns></returns>
        private bool ExistMemoDate(DateTime[] addedDates, DateTime memoDate)
        {
            // Linear scan with exact DateTime equality. An empty array returns false.
            bool Result = false;
            if (addedDates.Length > 0)
            {
                for (int i = 0; i < addedDates.Length; i++)
                {
                    DateTime addedDate = addedDates[i];
                    if (memoDate == addedDate)
                    {
                        Result = true;
                        break;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// 在列表中选中某天的记事信息
        /// </summary>
        /// <param name="memoDate"></param>
        private void SelectRow(DateTime memoDate)
        {
            // Makes the first grid row whose 时间 equals memoDate exactly the current row. If no row
            // matches, the selection is left as it was.
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                DateTime memo = (DateTime)dataGridViewList["时间", i].Value;
                if (memoDate == memo)
                {
                    // CurrentCell is what CurrentCellAddress.Y reports later in modify, delete and
                    // FindNext, so it is set in addition to Selected.
                    dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    dataGridViewList[0, i].Selected = true;

                    break;
                }
            }
        }

        /// <summary>
        /// 修改记事信息
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentCell != null)
            {
                // CurrentCellAddress.Y is -1 when there is no current row. Both failure branches
                // show the same prompt.
                int rowIndex = dataGridViewList.CurrentCellAddress.Y;
                if (rowIndex >= 0)
                {
                    DateTime memoDate = (DateTime)dataGridViewList["时间", rowIndex].Value;
                    string category = "";
                    string memoStaff = "";
                    string targetStaff = "";
                    string remind = "";
                    DateTime remindDate = new DateTime();
                    string memo = "";
                    string state = "";

                    // The grid lacks 类型 and 通知员工, so the full record is fetched from memoDS by
                    // timestamp before the edit dialog opens.
                    if (GetMemoInfo(memoDate, ref category, ref memoStaff, ref targetStaff, ref remind, ref remindDate, ref memo, ref state))
                    {
                        FormInputMemo frm = new FormInputMemo(this, memoDate, category, memoStaff, targetStaff, remind, remindDate, memo, state);
                        frm.ShowDialog();
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "获得记事详细信息失败，请关闭此窗口，重新打开。", "获得记事信息失败",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请先在列表中选择需要修改的记事项目。", "操作无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先在列表中选择需要修改的记事项目。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获得某天的记事详细信息
        /// </summary>
        /// <param name="memoDate"></param>
        /// <param name="category"></param>
        /// <param name="memoStaff"></param>
        /// <param name="targetStaff"></param>
        /// <param name="remind"></param>
        /// <param name="remindDate"></param>
        /// <param name="memo"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private bool GetMemoInfo(DateTime memoDate, ref string category, ref string memoStaff, ref string targetStaff,
            ref string remind, ref DateTime remindDate, ref string memo, ref string state)
        {
            // Fills the ref parameters from the first memoDS row with this exact timestamp. The
            // staff names are trimmed, the other strings are not, and on no match the refs are
            // left unchanged and false is returned.
            bool Result = false;
            if (memoDS.Tables.Count > 0)
            {
                for (int i = 0; i < memoDS.Tables[0].Rows.Count; i++)
                {
                    DateTime currentMemo = (DateTime)memoDS.Tables[0].Rows[i]["时间"];
                    if (currentMemo == memoDate)
                    {
                        category = memoDS.Tables[0].Rows[i]["类型"].ToString();
                        memoStaff = memoDS.Tables[0].Rows[i]["记事员工"].ToString().Trim();
                        targetStaff = memoDS.Tables[0].Rows[i]["通知员工"].ToString().Trim();
                        remind = memoDS.Tables[0].Rows[i]["提醒类型"].ToString();
                        remindDate = (DateTime)memoDS.Tables[0].Rows[i]["提醒时间"];
                        memo = memoDS.Tables[0].Rows[i]["记事内容"].ToString();
                        state = memoDS.Tables[0].Rows[i]["处理状态"].ToString();

                        Result = true;
                        break;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// 刷新月历和列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Moving the selection to now can itself rebuild the list through DateChanged. The
            // calendar is then reloaded for now's window, and the list is rebuilt again from that
            // data.
            monthCalendar.SelectionStart = DateTime.Now;
            monthCalendar.SelectionEnd = DateTime.Now;
            RefreshMemoCalendar();
            // GetMemoList cuts the date to midnight, so the time part of DateTime.Now has no
            // effect on which day is listed.
            RefreshMemoList(DateTime.Now);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 双击修改记事信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports RowIndex -1 and is ignored, so sorting
            // by double-click does not open the editor.
            if (e.RowIndex >= 0)
            {
                buttonModify_Click(sender, e);
            }
        }

        /// <summary>
        /// 删除记事信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentCell != null)
            {
                int rowIndex = dataGridViewList.CurrentCellAddress.Y;
                if (rowIndex >= 0)
                {
                    // Only the memo's author may delete it. The trimmed 记事员工 cell must equal the
                    // current user's trimmed staff name.
                    string memoStaff = dataGridViewList["记事员工", rowIndex].Value.ToString().Trim();
                    ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);

                    if (memoStaff == userInfo.StaffName.Trim())
                    {
                        DateTime memoDate = (DateTime)dataGridViewList["时间", rowIndex].Value;

                        // The confirmation shows the memo's timestamp to the minute. Only a Yes
                        // answer proceeds to deletion.
                        if (ClassStaticData.ShowMessage(this, "是否删除“" + memoDate.ToString("yyyy年MM月dd日 HH时mm分") + "”的记事信息？",
                            "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DeleteMemo(memoDate);
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "您不能删除其他员工的记事项目。", "操作无效",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请先在列表中选择需要修改的记事项目。", "操作无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先在列表中选择需要修改的记事项目。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 删除记事信息
        /// </summary>
        /// <param name="memoDate"></param>
        private void DeleteMemo(DateTime memoDate)
        {
            string errorMessage = "";
            // The row index is captured before removal so the selection can stay at the same
            // position once the list shrinks.
            int currentIndex = dataGridViewList.CurrentCellAddress.Y;

            // The store deletion comes first, and local rows and the bolded date are removed only
            // when it succeeds.
            if (ClassStaticData.Memo.Delete(memoDate, ref errorMessage))
            {
                DeleteDS(memoDate);
                monthCalendar.RemoveBoldedDate(memoDate);
                monthCalendar.UpdateBoldedDates();
                monthCalendar.Refresh();

                // With 5 rows, deleting index 2 leaves 4 rows, and 2 <= 3 selects the row that
                // moved up into index 2. Deleting index 4 gives 4 > 3, so the new last row, index
                // 3, is selected. Deleting the only row selects nothing.
                if (currentIndex <= dataGridViewList.RowCount - 1)
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, currentIndex];
                    dataGridViewList.Rows[currentIndex].Selected = true;
                }
                else
                {
                    if (dataGridViewList.RowCount > 0)
                    {
                        dataGridViewList.CurrentCell = dataGridViewList[0, dataGridViewList.RowCount - 1];
                        dataGridViewList.Rows[dataGridViewList.RowCount - 1].Selected = true;
                    }
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "删除记事信息时发生错误，请参考以下错误信息：\n\n" + errorMessage,
                    "删除记事信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 从内存中删除
        /// </summary>
        /// <param name="memoDate"></param>
        private void DeleteDS(DateTime memoDate)
        {
            // Removes only the first row with this timestamp from each DataSet. The break also
            // stops the loop right after RemoveAt shifts the later rows down.
            if (memoDS.Tables.Count > 0)
            {
                for (int i = 0; i < memoDS.Tables[0].Rows.Count; i++)
                {
                    DateTime currentMemo = (DateTime)memoDS.Tables[0].Rows[i]["时间"];
                    if (currentMemo == memoDate)
                    {
                        memoDS.Tables[0].Rows.RemoveAt(i);

                        break;
                    }
                }

                for (int i = 0; i < memoListDS.Tables[0].Rows.Count; i++)
                {
                    DateTime currentMemo = (DateTime)memoListDS.Tables[0].Rows[i]["时间"];
                    if (currentMemo == memoDate)
                    {
                        memoListDS.Tables[0].Rows.RemoveAt(i);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 回车键修改，删除键删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter edits the current memo and Delete removes it, both through the same checks as
            // the buttons. The return keeps one key from triggering both.
            if (e.KeyCode == Keys.Return)
            {
                buttonModify_Click(sender, e);
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                buttonDelete_Click(sender, e);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The designer sets no Interval, so this runs at the Timer default of 100 ms. The
            // timer is paused while the bolded dates are applied, so no tick runs in the middle of
            // an update.
            if (needUpdateCalendar)
            {
                timer.Enabled = false;

                this.monthCalendar.UpdateBoldedDates();
                needUpdateCalendar = false;

                timer.Enabled = true;
            }
        }

        /// <summary>
        /// 记事列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonList_Click(object sender, EventArgs e)
        {
            // Resetting to the sentinel first means a date left over from an earlier visit is not
            // mistaken for a new pick.
            choosedDate = initDate;

            FormMemoList frm = new FormMemoList(this, monthCalendar.SelectionStart);
            frm.ShowDialog();

            //如果选中日期
            if (choosedDate != initDate)
            {
                //更新内存
                string errorMessage = "";
                // memoDS is replaced by what the store returns for the chosen date. Moving the
                // calendar selection then rebuilds the list, and SelectRow only hits a row if
                // choosedDate carries the memo's exact timestamp.
                memoDS = ClassStaticData.Memo.Load(choosedDate, choosedDate, ref errorMessage);
                if (errorMessage == "")
                {
                    FillCalendar(memoDS);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "更新本地视图失败，请参考以下错误信息：\n\n" + errorMessage,
                        "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                monthCalendar.SelectionStart = choosedDate;
                monthCalendar.SelectionEnd = choosedDate;
                SelectRow(choosedDate);
            }
        }

        /// <summary>
        /// 设定焦点
        /// </summary>
        private void SetListFoucs()
        {
            // Column 0 is 时间, the first column added in the designer. The first row whose
            // timestamp equals CurrentKeyValue becomes current again.
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                if ((DateTime)dataGridViewList[0, i].Value == CurrentKeyValue)
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    break;
                }
            }
        }

        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }

        /// <summary>
        /// 列表排序前激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown comes before the header click that sorts, so the current row's timestamp
            // is recorded while the row is still at its old index.
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo info = dataGridViewList.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridViewList.CurrentRow != null)
                    {
                        CurrentKeyValue = (DateTime)dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value;
                    }
                }
            }
        }

        /// <summary>
        /// The flag makes the resize run once per user width change rather than again for each
        /// width the resize itself sets.
        /// </summary>
        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!Layoutting)
            {
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewList);	//调整数据列表
                Layoutting = false;
            }
        }

        #endregion

        #region 查找记事内容操作

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // Non-modal and topmost, so the find form stays above this one while the user keeps
            // working in the list and calendar.
            this.frm.TopMost = true;
            this.frm.Show();
        }

        public bool FindNext(string memoString, bool reverse, ref string errorMessage)
        {
            bool Result = false;
            // The search starts from the calendar's selected date, or from the current row's
            // timestamp when a row is current, so repeated searches move on from the memo last
            // found. reverse is passed through unchanged as the direction.
            DateTime currentDate = monthCalendar.SelectionStart;

            if (dataGridViewList.CurrentCell != null)
            {
                int rowIndex = dataGridViewList.CurrentCellAddress.Y;
                if (rowIndex >= 0)
                {
                    currentDate = (DateTime)dataGridViewList["时间", rowIndex].Value;
                }
            }

            DateTime memoDate = new DateTime();
            // The result is true whenever the store finds a match, even if the reload below fails.
            // That reload reuses errorMessage, so its error text is what the caller receives.
            if (ClassStaticData.Memo.FindNext(memoString, reverse, currentDate, ref memoDate, ref errorMessage))
            {
                Result = true;

                //更新当前记事日期为新发现的日期
                memoDS = ClassStaticData.Memo.Load(memoDate, memoDate, ref errorMessage);
                if (errorMessage == "")
                {
                    FillCalendar(memoDS);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "更新本地视图失败，请参考以下错误信息：\n\n" + errorMessage,
                        "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Changing the selection rebuilds the list for the found day, and SelectRow then
                // picks the matching memo by its exact timestamp.
                monthCalendar.SelectionStart = memoDate;
                monthCalendar.SelectionEnd = memoDate;
                SelectRow(memoDate);
            }

            return Result;
        }

        #endregion

        private void FormMemoMain_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event stops the title-bar help button from switching to the help
            // cursor. The help form opens instead, keyed by this window's trimmed title, the same
            // as the F1 path below.
            e.Cancel = true;
            FormHelp frm = new FormHelp(this.Text.Trim());
            frm.ShowDialog();
        }

        private void FormMemoMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Marked handled so the focused control does not also act on F1.
                e.Handled = true;
                FormHelp frm = new FormHelp(this.Text.Trim());
                frm.ShowDialog();
            }
        }
    }
}
