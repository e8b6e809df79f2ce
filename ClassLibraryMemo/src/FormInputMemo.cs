/*
 * A dialog for adding a new memo or editing an existing one. The constructor that is called picks
 * the mode: the edit constructor switches runningMode to "修改" and stores the old values, while the
 * add constructor keeps "新增". Load fills the controls for that mode. The first activation makes
 * another person's memo read-only, unless its staff is "所有员工". Every editing handler sets
 * dataModified. The OK button and the closing check both go through SaveMemo, which writes through
 * ClassStaticData.Memo and, on success, mirrors the change into the parent window with AddDS or
 * UpdateDS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryHelp.Help;

namespace ClassLibraryMemo.Memo
{
    /// <summary>
    /// 输入/修改记事窗口
    /// </summary>
    public class FormInputMemo : Form
    {
        private FormMemoMain parentWindow;                    //父窗口
        /// <summary>
        /// Only the edit constructor changes this; every later branch compares against the two
        /// literal mode strings.
        /// </summary>
        private string runningMode = "新增";                  //运行模式（"新增"/"修改"）
        private DateTime oldMemoDate;                         //原记事日期
        private DateTime oldRemindTime;                       //提醒时间
        /// <summary>
        /// Set by both constructors; SaveMemo takes the calendar day of a new memo from here, and
        /// new-mode reminders default to this day.
        /// </summary>
        private DateTime todayDate;                           //那天的日期
        
        private string oldCategory = "";                      //原分类
        private string oldMemoStaff = "";                     //原记事员工
        private string oldTargetStaff = "";                   //原记事查看员工
        private string oldRemind = "";                        //原提醒设置
        private string oldMemo = "";                          //原记事
        private string oldState = "";                         //原状态

        private string memoStaff = "";                        //记事员工
        private bool dataModified;                            //显示的数据是否改动过

        /// <summary>
        /// Activated fires every time the window regains focus, so this flag limits the lock check
        /// and the caret placement to the first activation.
        /// </summary>
        private bool firstActived = true;                     //FormInputMemo窗口是否第一次被激活

        /// <summary>
        /// Nothing in this file assigns it, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerMemoTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonRemind;
        private System.Windows.Forms.RadioButton radioButtonNoRemind;
        private System.Windows.Forms.DateTimePicker dateTimePickerRemindTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonAnyone;
        private System.Windows.Forms.RadioButton radioButtonMyself;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox richTextBoxMemo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelMemoStaff;
        private System.Windows.Forms.Label labelTodayDate;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentWindowHandle">父窗口句柄</param>
        /// <param name="currentMemoDate">记事日期</param>
        /// <param name="currentCategory">分类</param>
        /// <param name="currentMemoStaff">记事人员</param>
        /// <param name="currentTargetStaff">记事查看人员</param>
        /// <param name="currentRemind">提醒设置</param>
        /// <param name="currentRemindTime">提醒时间</param>
        /// <param name="currentMemo">记事</param>
        /// <param name="currentState">状态</param>
        public FormInputMemo(FormMemoMain parentWindowHandle, DateTime currentMemoDate, string currentCategory, string currentMemoStaff, string currentTargetStaff, string currentRemind, DateTime currentRemindTime, string currentMemo, string currentState)
        {
            // The controls must exist before Load runs; the values stored below are only applied
            // to them in FormInputMemo_Load.
            InitializeComponent();

            parentWindow = parentWindowHandle;
            oldMemoDate = currentMemoDate;
            todayDate = currentMemoDate;
            oldCategory = currentCategory;
            // Both staff names are trimmed so the equality checks in Load and Activated are not
            // thrown off by padding.
            oldMemoStaff = currentMemoStaff.Trim();
            oldTargetStaff = currentTargetStaff.Trim();
            oldRemind = currentRemind;
            oldRemindTime = currentRemindTime;
            oldMemo = currentMemo;
            oldState = currentTargetStaff;

            runningMode = "修改";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentWindowHande">父窗口句柄</param>
        /// <param name="currentMemoStaff">当前记事人员</param>
        /// <param name="currentTodayDate">记事日子</param>
        public FormInputMemo(FormMemoMain parentWindowHande, string currentMemoStaff, DateTime currentTodayDate)
        {
            InitializeComponent();

            parentWindow = parentWindowHande;
            // Trimmed because SaveMemo passes it unchanged as both memo staff and, for "only me",
            // target staff.
            memoStaff = currentMemoStaff.Trim();
            todayDate = currentTodayDate;

        }

        /// <summary>
        /// 显示信息
        /// </summary>
        private void FormInputMemo_Load(object sender, EventArgs e)
        {
            // Setting control values here raises the ValueChanged and CheckedChanged handlers,
            // which is why dataModified is reset at the end of Load.
            if (runningMode == "新增")
            {
                // The picker shows only HH:mm; SaveMemo keeps its time of day and joins it with
                // todayDate's date.
                dateTimePickerMemoTime.Value = System.DateTime.Now;
                labelMemoStaff.Text = "记事员工：" + memoStaff;
                labelTodayDate.Text = todayDate.ToString("yyyy年MM月dd日");
            }
            else
            {
                Text = "修改记事";
                dateTimePickerMemoTime.Value = oldMemoDate;
                labelMemoStaff.Text = "记事员工：" + oldMemoStaff;
                labelTodayDate.Text = oldMemoDate.ToString("yyyy年MM月dd日");

                // The reminder time is set before the radio buttons so that, in edit mode, the
                // saved value is what the picker shows; radioButtonRemind_CheckedChanged only
                // overwrites it in new mode.
                dateTimePickerRemindTime.Value = oldRemindTime;
                if (oldRemind == "提醒")
                {
                    radioButtonNoRemind.Checked = false;
                    radioButtonRemind.Checked = true;
                    dateTimePickerRemindTime.Enabled = true;
                }
                else
                {
                    radioButtonNoRemind.Checked = true;
                    radioButtonRemind.Checked = false;
                    dateTimePickerRemindTime.Enabled = false;
                }

                // A target equal to the author means "only me"; any other target, such as "所有员工",
                // selects the anyone-visible option.
                if (oldMemoStaff == oldTargetStaff)
                {
                    radioButtonMyself.Checked = true;
                    radioButtonAnyone.Checked = false;
                }
                else
                {
                    radioButtonMyself.Checked = false;
                    radioButtonAnyone.Checked = true;
                }

                richTextBoxMemo.Text = oldMemo;
            }

            // Cleared last, after the programmatic changes above, so that closing without edits
            // does not ask to save.
            dataModified = false;
        }

        /// <summary>
        /// 第一次被激活时定位光标
        /// </summary>
        private void FormInputMemo_Activated(object sender, EventArgs e)
        {
            if (firstActived)
            {
                firstActived = false;

                //在修改记事时，如果记事窗口不属于自己，那么锁定窗口使其不可修改
                if (runningMode == "修改")
                {
                    ClassUserInfo currentUserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    string currentStaff = currentUserInfo.StaffName.Trim();

                    // The memo stays editable when it belongs to "所有员工" or when its author matches
                    // the logged-in staff name; otherwise the text and option groups are locked.
                    if (oldMemoStaff != "所有员工" && oldMemoStaff != currentStaff)
                    {
                        richTextBoxMemo.ReadOnly = true;
                        richTextBoxMemo.TabStop = false;
                        dateTimePickerMemoTime.Enabled = false;
                        // Disabling a group box also disables the radio buttons and the picker
                        // inside it.
                        groupBox1.Enabled = false;
                        groupBox2.Enabled = false;
                    }
                }

                //定位光标
                richTextBoxMemo.Focus();
            }
        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void dateTimePickerMemoTime_ValueChanged(object sender, EventArgs e)
        {
            dataModified = true;
        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void radioButtonNoRemind_CheckedChanged(object sender, EventArgs e)
        {
            dataModified = true;

            // Both radio buttons raise CheckedChanged on every toggle, so each handler acts only
            // when its own button became checked.
            if (radioButtonNoRemind.Checked)
            {
                dateTimePickerRemindTime.Enabled = false;
            }

        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void radioButtonRemind_CheckedChanged(object sender, EventArgs e)
        {
            dataModified = true;

            if (radioButtonRemind.Checked)
            {
                dateTimePickerRemindTime.Enabled = true;
                // In new mode, choosing to remind seeds the picker with todayDate's day and the
                // current clock time; for example, at 14:05:30 it becomes 14:05:30 on todayDate.
                if (runningMode == "新增")
                {
                    dateTimePickerRemindTime.Value = new DateTime(todayDate.Year, todayDate.Month, todayDate.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
                }
            }

        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void dateTimePickerRemindTime_ValueChanged(object sender, EventArgs e)
        {
            dataModified = true;
        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void radioButtonMyself_CheckedChanged(object sender, EventArgs e)
        {
            dataModified = true;

        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void radioButtonAnyone_CheckedChanged(object sender, EventArgs e)
        {
            dataModified = true;

        }

        /// <summary>
        /// 将dataModified标志设为true
        /// </summary>
        private void richTextBoxMemo_TextChanged(object sender, EventArgs e)
        {
            dataModified = true;
        }

        /// <summary>
        /// 执行保存
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The window closes only after a successful save; SaveMemo clears dataModified first,
            // so FormClosing does not ask again.
            if (SaveMemo())
            {
                Close();
            }
        }

        /// <summary>
        /// 保存记事
        /// </summary>
        /// <returns>成功/失败</returns>
        private bool SaveMemo()
        {
            // Stays false unless validation passes and the store call succeeds; callers use it to
            // decide whether to close.
            bool result = false;
            string errorMessage = "";

            //检查记事文本框里的记事长度是否大于500字符
            if (ClassData.CheckStringLength(richTextBoxMemo.Text.Trim(), 500, "记事内容", ref errorMessage))
            {
                //开始保存
                string remindState = "";
                string remind = "不提醒";
                // The picker value is stored even with "不提醒" selected; in that case the state is
                // left as an empty string.
                DateTime currentRemindTime = dateTimePickerRemindTime.Value;
                if (radioButtonRemind.Checked)
                {
                    remind = "提醒";
                    remindState = "尚未提醒";
                }
                // The trimmed text is what gets saved, matching the length check above, which also
                // measured the trimmed text.
                string memo = richTextBoxMemo.Text.Trim();

                if (runningMode == "新增")
                {
                    // The day comes from todayDate and the time of day from the picker, down to
                    // the millisecond; a picker at 09:30 yields 09:30 on todayDate.
                    DateTime currentMemoDate = new DateTime(todayDate.Year, todayDate.Month, todayDate.Day, dateTimePickerMemoTime.Value.Hour, dateTimePickerMemoTime.Value.Minute, dateTimePickerMemoTime.Value.Second, dateTimePickerMemoTime.Value.Millisecond);
                    string currentTargetStaff = "所有员工";
                    if (radioButtonMyself.Checked)
                    {
                        currentTargetStaff = memoStaff;
                    }

                    // New entries always get the category "记事".
                    if (AddMemo(currentMemoDate, "记事", memoStaff, currentTargetStaff, remind, currentRemindTime, memo, remindState, ref errorMessage))
                    {
                        // The parent's data is updated only after the store accepts the record, so
                        // the list and the store stay in step.
                        parentWindow.AddDS(currentMemoDate, "记事", memoStaff, currentTargetStaff, remind, currentRemindTime, memo, remindState);

                        result = true;
                        dataModified = false;
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "新增记事时发生错误，请参考以下错误信息：\n\n" + errorMessage, "新增记事失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    // In edit mode the memo keeps its original day, and only its time of day can
                    // change.
                    DateTime currentMemoDate = new DateTime(oldMemoDate.Year, oldMemoDate.Month, oldMemoDate.Day, dateTimePickerMemoTime.Value.Hour, dateTimePickerMemoTime.Value.Minute, dateTimePickerMemoTime.Value.Second, dateTimePickerMemoTime.Value.Millisecond);
                    string currentTargetStaff = "所有员工";
                    if (radioButtonMyself.Checked)
                    {
                        // "Only me" keeps the original author as target, not the logged-in user.
                        currentTargetStaff = oldMemoStaff;
                    }

                    // Both the old and the new date are passed, together with the unchanged
                    // category and author.
                    if (UpdateMemo(oldMemoDate, currentMemoDate, oldCategory, oldMemoStaff, currentTargetStaff, remind, currentRemindTime, memo, remindState, ref errorMessage))
                    {
                        parentWindow.UpdateDS(oldMemoDate, currentMemoDate, oldCategory, oldMemoStaff, currentTargetStaff, remind, currentRemindTime, memo, remindState);

                        result = true;
                        dataModified = false;
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "更新记事时发生错误，请参考以下错误信息：\n\n" + errorMessage, "更新记事失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Reached when the length check fails; the focus goes back to the text box so the
                // user can shorten the memo.
                ClassStaticData.ShowMessage(this, errorMessage, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                richTextBoxMemo.Focus();
            }

            return result;
        }

        /// <summary>
        /// 新增记事
        /// </summary>
        /// <param name="memoDate">日期</param>
        /// <param name="category">记事分类</param>
        /// <param name="memoStaff">记事员工，需先点Trim()再传入</param>
        /// <param name="targetStaff">记事查看员工，需先点Trim()再传入</param>
        /// <param name="remind">提醒</param>
        /// <param name="remindTime">提醒时间</param>
        /// <param name="memo">记事内容</param>
        /// <param name="state">状态</param>
        /// <param name="errorMessage">返回的错误信息，如果成功则返回""</param>
        /// <returns>成功/失败</returns>
        private bool AddMemo(DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, DateTime remindTime, string memo, string state, ref string errorMessage)
        {
            // A thin pass-through; errorMessage is filled by the store call, and SaveMemo shows it
            // on failure.
            bool result = ClassStaticData.Memo.Add(memoDate, category, memoStaff, targetStaff, remind, remindTime, memo, state, ref errorMessage);

            return result;
        }

        /// <summary>
        /// 修改记事
        /// </summary>
        /// <param name="oldMemoDate">旧日期</param>
        /// <param name="memoDate">日期</param>
        /// <param name="category">记事分类</param>
        /// <param name="memoStaff">记事员工，需先点Trim()再传入</param>
        /// <param name="targetStaff">记事查看员工，需先点Trim()再传入</param>
        /// <param name="remind">提醒</param>
        /// <param name="remindTime">提醒时间</param>
        /// <param name="memo">记事内容</param>
        /// <param name="state">状态</param>
        /// <param name="errorMessage">返回的错误信息，如果成功则返回""</param>
        /// <returns>成功/失败</returns>
        private bool UpdateMemo(DateTime oldMemoDate, DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, DateTime remindTime, string memo, string state, ref string errorMessage)
        {
            // A pass-through like AddMemo; the old date is passed alongside the new one to the
            // store's Update.
            bool result = ClassStaticData.Memo.Update(oldMemoDate, memoDate, category, memoStaff, targetStaff, remind, remindTime, memo, state, ref errorMessage);

            return result;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Also used through CancelButton, so Esc lands here and goes through the
            // unsaved-changes check in FormClosing.
            Close();
        }

        /// <summary>
        /// 退出检查
        /// </summary>
        private void FormInputMemo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataModified)
            {

                // Yes saves, No closes and discards the changes, and Cancel keeps the window open.
                DialogResult result = ClassStaticData.ShowMessage(this, "您输入的数据尚未保存，是否保存？", "是否保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (result == DialogResult.Yes)
                {
                    // A failed save, or one rejected by validation, keeps the window open so the
                    // input is not lost.
                    if (!SaveMemo())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 显示帮助（点右上角的“？”弹出的帮助）
        /// </summary>
        private void FormInputMemo_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help-cursor mode of the title-bar "?" button, and our
            // own help dialog is shown instead.
            e.Cancel = true;

            // The window title is passed to the help window, and it differs by mode: "新增记事" or
            // "修改记事".
            FormHelp form = new FormHelp(this.Text.Trim());
            form.ShowDialog();
        }

        /// <summary>
        /// 显示帮助（按F1调出的帮助）
        /// </summary>
        private void FormInputMemo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Marks F1 as handled so it is not processed further once the help dialog is
                // shown.
                e.Handled = true;

                FormHelp form = new FormHelp(this.Text.Trim());
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if any, and then lets the base Form dispose its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗口控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputMemo));
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerMemoTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonRemind = new System.Windows.Forms.RadioButton();
            this.dateTimePickerRemindTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonNoRemind = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonAnyone = new System.Windows.Forms.RadioButton();
            this.radioButtonMyself = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMemoStaff = new System.Windows.Forms.Label();
            this.labelTodayDate = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "记事时间";
            // 
            // dateTimePickerMemoTime
            // 
            this.dateTimePickerMemoTime.CustomFormat = "HH:mm";
            this.dateTimePickerMemoTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMemoTime.Location = new System.Drawing.Point(289, 32);
            this.dateTimePickerMemoTime.Name = "dateTimePickerMemoTime";
            this.dateTimePickerMemoTime.ShowUpDown = true;
            this.dateTimePickerMemoTime.Size = new System.Drawing.Size(70, 21);
            this.dateTimePickerMemoTime.TabIndex = 10;
            this.dateTimePickerMemoTime.ValueChanged += new System.EventHandler(this.dateTimePickerMemoTime_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonRemind);
            this.groupBox1.Controls.Add(this.dateTimePickerRemindTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radioButtonNoRemind);
            this.groupBox1.Location = new System.Drawing.Point(14, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(206, 92);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提醒";
            // 
            // radioButtonRemind
            // 
            this.radioButtonRemind.AutoSize = true;
            this.radioButtonRemind.Location = new System.Drawing.Point(6, 42);
            this.radioButtonRemind.Name = "radioButtonRemind";
            this.radioButtonRemind.Size = new System.Drawing.Size(191, 16);
            this.radioButtonRemind.TabIndex = 40;
            this.radioButtonRemind.Text = "在以下时间提醒（只提醒本人）";
            this.radioButtonRemind.UseVisualStyleBackColor = true;
            this.radioButtonRemind.CheckedChanged += new System.EventHandler(this.radioButtonRemind_CheckedChanged);
            // 
            // dateTimePickerRemindTime
            // 
            this.dateTimePickerRemindTime.CustomFormat = "HH:mm";
            this.dateTimePickerRemindTime.Enabled = false;
            this.dateTimePickerRemindTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerRemindTime.Location = new System.Drawing.Point(102, 64);
            this.dateTimePickerRemindTime.Name = "dateTimePickerRemindTime";
            this.dateTimePickerRemindTime.ShowUpDown = true;
            this.dateTimePickerRemindTime.Size = new System.Drawing.Size(70, 21);
            this.dateTimePickerRemindTime.TabIndex = 50;
            this.dateTimePickerRemindTime.ValueChanged += new System.EventHandler(this.dateTimePickerRemindTime_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "提醒时间";
            // 
            // radioButtonNoRemind
            // 
            this.radioButtonNoRemind.AutoSize = true;
            this.radioButtonNoRemind.Checked = true;
            this.radioButtonNoRemind.Location = new System.Drawing.Point(6, 20);
            this.radioButtonNoRemind.Name = "radioButtonNoRemind";
            this.radioButtonNoRemind.Size = new System.Drawing.Size(83, 16);
            this.radioButtonNoRemind.TabIndex = 30;
            this.radioButtonNoRemind.TabStop = true;
            this.radioButtonNoRemind.Text = "不需要提醒";
            this.radioButtonNoRemind.UseVisualStyleBackColor = true;
            this.radioButtonNoRemind.CheckedChanged += new System.EventHandler(this.radioButtonNoRemind_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonAnyone);
            this.groupBox2.Controls.Add(this.radioButtonMyself);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(226, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 92);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可见";
            // 
            // radioButtonAnyone
            // 
            this.radioButtonAnyone.AutoSize = true;
            this.radioButtonAnyone.Location = new System.Drawing.Point(31, 64);
            this.radioButtonAnyone.Name = "radioButtonAnyone";
            this.radioButtonAnyone.Size = new System.Drawing.Size(95, 16);
            this.radioButtonAnyone.TabIndex = 80;
            this.radioButtonAnyone.Text = "所有员工可见";
            this.radioButtonAnyone.UseVisualStyleBackColor = true;
            this.radioButtonAnyone.CheckedChanged += new System.EventHandler(this.radioButtonAnyone_CheckedChanged);
            // 
            // radioButtonMyself
            // 
            this.radioButtonMyself.AutoSize = true;
            this.radioButtonMyself.Checked = true;
            this.radioButtonMyself.Location = new System.Drawing.Point(31, 42);
            this.radioButtonMyself.Name = "radioButtonMyself";
            this.radioButtonMyself.Size = new System.Drawing.Size(95, 16);
            this.radioButtonMyself.TabIndex = 70;
            this.radioButtonMyself.TabStop = true;
            this.radioButtonMyself.Text = "只限本人可见";
            this.radioButtonMyself.UseVisualStyleBackColor = true;
            this.radioButtonMyself.CheckedChanged += new System.EventHandler(this.radioButtonMyself_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "查看记事列表时：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.richTextBoxMemo);
            this.groupBox3.Location = new System.Drawing.Point(14, 157);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 115);
            this.groupBox3.TabIndex = 90;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "记事内容";
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMemo.Location = new System.Drawing.Point(3, 17);
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.Size = new System.Drawing.Size(390, 95);
            this.richTextBoxMemo.TabIndex = 100;
            this.richTextBoxMemo.Text = "";
            this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(254, 278);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 110;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(335, 278);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 120;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelMemoStaff
            // 
            this.labelMemoStaff.AutoSize = true;
            this.labelMemoStaff.Location = new System.Drawing.Point(12, 36);
            this.labelMemoStaff.Name = "labelMemoStaff";
            this.labelMemoStaff.Size = new System.Drawing.Size(53, 12);
            this.labelMemoStaff.TabIndex = 0;
            this.labelMemoStaff.Text = "记事员工";
            // 
            // labelTodayDate
            // 
            this.labelTodayDate.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTodayDate.Location = new System.Drawing.Point(119, 5);
            this.labelTodayDate.Name = "labelTodayDate";
            this.labelTodayDate.Size = new System.Drawing.Size(187, 22);
            this.labelTodayDate.TabIndex = 121;
            this.labelTodayDate.Text = "记事日期";
            this.labelTodayDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormInputMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 313);
            this.Controls.Add(this.labelTodayDate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dateTimePickerMemoTime);
            this.Controls.Add(this.labelMemoStaff);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputMemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增记事";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormInputMemo_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormInputMemo_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputMemo_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputMemo_KeyDown);
            this.Load += new System.EventHandler(this.FormInputMemo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
