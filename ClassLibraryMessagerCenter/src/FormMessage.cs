using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Message;
using ClassLibraryUserInfo;

namespace ClassLibraryMessagerCenter.Message
{
    /// <summary>
    /// 客服在线聊：与客服、本用户的其他员工互相留言
    /// </summary>
    public class FormMessage : Form
    {
        /// <summary>
        /// The load handler calls this with false and the close handler calls it with true, so the
        /// caller's own message check is paused while this window is open.
        /// </summary>
        public delegate void EnableCheckMessageMethod(bool State);
        public delegate void SetMenuFlashMethod(bool State);

        /// <summary>
        /// 聊天对象：客服（客服留言）或员工（员工留言）
        /// </summary>
        private class ChatObject
        {
            public string ChatType;
            public string Name;
            public string State;
            public int UnRead;

            public override string ToString()
            {
                // With State "在线" and UnRead 3 the text reads Name（在线）  3条新留言. With UnRead 0
                // nothing is appended.
                return Name + "（" + State + "）" + (UnRead > 0 ? "  " + UnRead.ToString() + "条新留言" : "");
            }
        }

        private EnableCheckMessageMethod EnableCheckMessage;
        private SetMenuFlashMethod SetMenuFlash;
        private ClassMessage classMessage = new ClassMessage(ClassStaticData.SystemParameter);
        private string StaffName = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).StaffName;
        // 正在聊天的对象
        private ChatObject CurrentChat = null;
        // 刷新列表时不当作选择了聊天对象
        private bool Refreshing = false;

        private ListBox listBoxKF = new ListBox();
        private ListBox listBoxStaff = new ListBox();
        private Label labelChat = new Label();
        private DateTimePicker dateTimePickerStart = new DateTimePicker();
        private TextBox textBoxHistory = new TextBox();
        private TextBox textBoxSend = new TextBox();
        private Button buttonSend = new Button();
        private Button buttonClose = new Button();
        private Label labelState = new Label();
        private Timer timerRefresh = new Timer();

        public FormMessage(EnableCheckMessageMethod enable, SetMenuFlashMethod flash)
        {
            EnableCheckMessage = enable;
            SetMenuFlash = flash;

            Text = "客服在线聊";
            ClientSize = new Size(640, 440);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            GroupBox groupBoxKF = new GroupBox();
            groupBoxKF.Text = "客服";
            groupBoxKF.Dock = DockStyle.Top;
            groupBoxKF.Height = 180;
            listBoxKF.Dock = DockStyle.Fill;
            groupBoxKF.Controls.Add(listBoxKF);
            GroupBox groupBoxStaff = new GroupBox();
            groupBoxStaff.Text = "员工";
            groupBoxStaff.Dock = DockStyle.Fill;
            listBoxStaff.Dock = DockStyle.Fill;
            groupBoxStaff.Controls.Add(listBoxStaff);
            Panel panelList = new Panel();
            panelList.Dock = DockStyle.Left;
            panelList.Width = 210;
            panelList.Controls.Add(groupBoxStaff);
            // Docking runs from the last added control to the first. The KF box therefore takes
            // the top 180 pixels and the staff box fills the rest.
            panelList.Controls.Add(groupBoxKF);

            labelChat.Text = "请选择聊天对象";
            labelChat.Location = new Point(6, 8);
            labelChat.AutoSize = true;
            Label labelStart = new Label();
            labelStart.Text = "起始日期";
            labelStart.Location = new Point(250, 8);
            labelStart.AutoSize = true;
            dateTimePickerStart.Format = DateTimePickerFormat.Short;
            dateTimePickerStart.Location = new Point(310, 4);
            dateTimePickerStart.Width = 110;
            dateTimePickerStart.Value = DateTime.Today;
            Panel panelTitle = new Panel();
            panelTitle.Dock = DockStyle.Top;
            panelTitle.Height = 30;
            panelTitle.Controls.Add(labelChat);
            panelTitle.Controls.Add(labelStart);
            panelTitle.Controls.Add(dateTimePickerStart);

            textBoxHistory.Multiline = true;
            textBoxHistory.ReadOnly = true;
            textBoxHistory.ScrollBars = ScrollBars.Vertical;
            textBoxHistory.Dock = DockStyle.Fill;

            textBoxSend.Multiline = true;
            textBoxSend.Dock = DockStyle.Fill;
            buttonSend.Text = "发送&S";
            buttonSend.Dock = DockStyle.Right;
            buttonSend.Width = 80;
            buttonSend.Enabled = false;
            buttonClose.Text = "关闭&C";
            buttonClose.Dock = DockStyle.Right;
            buttonClose.Width = 80;
            buttonClose.DialogResult = DialogResult.Cancel;
            CancelButton = buttonClose;
            Panel panelSend = new Panel();
            panelSend.Dock = DockStyle.Bottom;
            panelSend.Height = 70;
            panelSend.Controls.Add(textBoxSend);
            panelSend.Controls.Add(buttonSend);
            panelSend.Controls.Add(buttonClose);

            Panel panelChat = new Panel();
            panelChat.Dock = DockStyle.Fill;
            panelChat.Controls.Add(textBoxHistory);
            panelChat.Controls.Add(panelTitle);
            // The title and send panels dock first, at the top and bottom, so the history box
            // fills the middle.
            panelChat.Controls.Add(panelSend);

            labelState.Dock = DockStyle.Bottom;
            labelState.Height = 20;

            Controls.Add(panelChat);
            Controls.Add(panelList);
            // The state label is added last, so it docks first and spans the whole bottom edge
            // under both the list and the chat panels.
            Controls.Add(labelState);

            listBoxKF.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            listBoxStaff.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            dateTimePickerStart.ValueChanged += new EventHandler(dateTimePickerStart_ValueChanged);
            buttonSend.Click += new EventHandler(buttonSend_Click);
            timerRefresh.Interval = 10000;
            timerRefresh.Tick += new EventHandler(timerRefresh_Tick);
            Load += new EventHandler(FormMessage_Load);
            FormClosed += new FormClosedEventHandler(FormMessage_FormClosed);
        }

        private void FormMessage_Load(object sender, EventArgs e)
        {
            // 窗口打开期间由本窗口检查留言
            EnableCheckMessage(false);
            string errorMessage = "";
            if (!RefreshState(ref errorMessage))
            {
                ClassStaticData.ShowMessage(this, errorMessage, "刷新客服、员工状态失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The timer starts only after the first refresh has run, even when that refresh fails.
            timerRefresh.Start();
        }

        private void FormMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerRefresh.Stop();
            timerRefresh.Dispose();
            // Message checking is handed back to the caller once the timer has stopped.
            EnableCheckMessage(true);
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            string errorMessage = "";
            // A successful refresh clears the label. Line breaks are flattened so an error fits
            // the one-line label.
            labelState.Text = RefreshState(ref errorMessage) ? "" : errorMessage.Replace("\n", " ");
        }

        /// <summary>
        /// 刷新客服、员工的状态和未读留言数，收取正在聊天对象的新留言
        /// </summary>
        private bool RefreshState(ref string errorMessage)
        {
            DataSet KFDS = new DataSet();
            DataSet StaffDS = new DataSet();
            DataSet PJKFMessageDS = new DataSet();
            // The interval is passed in seconds, so 10000 ms becomes 10. The call may return a new
            // value. Zero or less, or an unchanged value, leaves the timer as it is.
            int newInterval = timerRefresh.Interval / 1000;
            if (!classMessage.RefreshKFAndStaffState(ref KFDS, ref StaffDS, ref PJKFMessageDS, ref newInterval, ref errorMessage))
            {
                return false;
            }
            if (newInterval > 0 && newInterval * 1000 != timerRefresh.Interval)
            {
                timerRefresh.Interval = newInterval * 1000;
            }

            // Clearing the lists and restoring the selection raise SelectedIndexChanged. This flag
            // stops the handler from treating that as the user picking a chat and reloading
            // history on every tick.
            Refreshing = true;
            FillList(listBoxKF, KFDS.Tables[0], "客服留言", "客服名称", "客服状态");
            FillList(listBoxStaff, StaffDS.Tables[0], "员工留言", "员工姓名", "状态");
            Refreshing = false;

            // 其他对象有新留言时，让调用者提示
            bool otherUnRead = false;
            // The current chat always counts 0 here, so only other objects make the menu flash.
            foreach (ListBox listBox in new ListBox[] { listBoxKF, listBoxStaff })
            {
                foreach (ChatObject chat in listBox.Items)
                {
                    if (chat.UnRead > 0)
                    {
                        otherUnRead = true;
                    }
                }
            }
            SetMenuFlash(otherUnRead);

            if (CurrentChat != null)
            {
                DataSet unReadDS = new DataSet();
                if (GetUnRead(CurrentChat, ref unReadDS, ref errorMessage))
                {
                    // New messages from the current chat are appended oldest first. If this fetch
                    // fails, the lists have already been updated but false is returned.
                    AppendMessages(unReadDS.Tables[0].Select("", "留言时间"));
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private void FillList(ListBox listBox, DataTable table, string chatType, string nameColumn, string stateColumn)
        {
            // The selection is remembered by name only and restored when an item with the same
            // name comes back. If the name is gone, nothing is selected but CurrentChat keeps its
            // value.
            string selected = listBox.SelectedItem == null ? null : ((ChatObject)listBox.SelectedItem).Name;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                ChatObject chat = new ChatObject();
                chat.ChatType = chatType;
                chat.Name = row[nameColumn].ToString();
                chat.State = row[stateColumn].ToString();
                // 正在聊天的对象的新留言随即收取显示
                chat.UnRead = IsCurrentChat(chat) ? 0 : Convert.ToInt32(row["未读留言数"]);
                int index = listBox.Items.Add(chat);
                if (chat.Name == selected)
                {
                    listBox.SelectedIndex = index;
                }
            }
            listBox.EndUpdate();
        }

        private bool IsCurrentChat(ChatObject chat)
        {
            // The lists are rebuilt on every refresh, so CurrentChat is an older object than the
            // one in the list. That is why both type and name are compared. A KF and a staff
            // member may share a name.
            return CurrentChat != null && CurrentChat.ChatType == chat.ChatType && CurrentChat.Name == chat.Name;
        }

        // 收取对象发来的未读留言（收取后即为已读）
        private bool GetUnRead(ChatObject chat, ref DataSet unReadDS, ref string errorMessage)
        {
            // Any type other than "客服留言" is handled as a staff chat.
            if (chat.ChatType == "客服留言")
            {
                return classMessage.GetUnReadKFMessage(chat.Name, ref unReadDS, ref errorMessage);
            }
            return classMessage.GetUnReadStaffMessage(chat.Name, ref unReadDS, ref errorMessage);
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (Refreshing || listBox.SelectedItem == null)
            {
                return;
            }
            // 一次只与一个对象聊天
            Refreshing = true;
            (listBox == listBoxKF ? listBoxStaff : listBoxKF).ClearSelected();
            Refreshing = false;

            CurrentChat = (ChatObject)listBox.SelectedItem;
            labelChat.Text = "与" + CurrentChat.Name + "的留言";
            // Sending is possible only after a chat has been chosen. buttonSend_Click relies on
            // CurrentChat being set.
            buttonSend.Enabled = true;
            LoadHistory();
        }

        private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentChat != null)
            {
                LoadHistory();
            }
        }

        /// <summary>
        /// 显示与当前对象自起始日期以来的留言；未读留言先收取，早于起始日期的也显示
        /// </summary>
        private void LoadHistory()
        {
            string errorMessage = "";
            DataSet unReadDS = new DataSet();
            DataSet allDS = new DataSet();
            DateTime startDate = dateTimePickerStart.Value.Date;
            // Unread messages are fetched first because fetching marks them read. Their earliest
            // time then lowers the start date. With the picker on the 5th and an unread message
            // from the 3rd at 14:00, the history starts at the 3rd 14:00.
            if (GetUnRead(CurrentChat, ref unReadDS, ref errorMessage))
            {
                foreach (DataRow row in unReadDS.Tables[0].Rows)
                {
                    if ((DateTime)row["留言时间"] < startDate)
                    {
                        startDate = (DateTime)row["留言时间"];
                    }
                }
                bool loaded = CurrentChat.ChatType == "客服留言"
                    ? classMessage.GetAllMessageWithKF(CurrentChat.Name, startDate, ref allDS, ref errorMessage)
                    : classMessage.GetAllMessageWithStaff(CurrentChat.Name, startDate, ref allDS, ref errorMessage);
                if (loaded)
                {
                    // The history is cleared only after a successful load, so a failure leaves the
                    // earlier text shown.
                    textBoxHistory.Clear();
                    AppendMessages(allDS.Tables[0].Select("", "留言时间"));
                    CurrentChat.UnRead = 0;
                    return;
                }
            }
            // Reached when either fetch fails. errorMessage holds the text from the call that
            // failed.
            ClassStaticData.ShowMessage(this, errorMessage, "接收留言失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void AppendMessages(DataRow[] rows)
        {
            foreach (DataRow row in rows)
            {
                AppendMessage(row["发送留言方"].ToString(), (DateTime)row["留言时间"], row["留言内容"].ToString());
            }
        }

        private void AppendMessage(string sender, DateTime time, string text)
        {
            // Each message is a header line with the sender and a 24-hour timestamp, then the
            // text, then a blank line.
            textBoxHistory.AppendText(sender + "  " + time.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + text + "\r\n\r\n");
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            // A new ID is generated for every send attempt, including a retry after a failure.
            string messageID = classMessage.generateMessageID();
            string text = textBoxSend.Text;
            bool sent = CurrentChat.ChatType == "客服留言"
                ? classMessage.SendMessageToKF(messageID, CurrentChat.Name, text, ref errorMessage)
                : classMessage.SendMessageToStaff(messageID, CurrentChat.Name, text, ref errorMessage);
            if (sent)
            {
                // Shown with the local clock and not fetched back. On failure the text stays in
                // the box so it can be sent again.
                AppendMessage(StaffName, DateTime.Now, text);
                textBoxSend.Clear();
                textBoxSend.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "发送留言失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
