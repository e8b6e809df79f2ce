using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using ClassLibraryData;
using ClassLibraryAD;
using ClassLibraryOperation;
using ClassLibraryOperation.Message;
using ClassLibraryMessagerCenter.Message;
using ClassLibraryMerchandiseInfo;


namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 供零售过程中使用的界面
    /// </summary>
    public partial class FormPOSMain : System.Windows.Forms.Form
    {
        public static string NonLinkPage = "http://www.retailvendor.example";
        public static string CurrentLink = NonLinkPage;


        /// <summary>
        /// 检查是否有未阅读过的消息，并列出消息的标题
        /// </summary>
        void CheckMessage()
        {
            string messageInfo = "";
            DataSet resultSet = new DataSet();
            string messageCommand="";
            ClassMessage classMessage = new ClassMessage(ClassStaticData.SystemParameter);
            // Default poll interval in seconds; the call below may replace it through the ref
            // argument.
            int timeToCheck = 600;
            if (classMessage.GetUnreadMessageType(ref  messageInfo, ref  resultSet, ref timeToCheck, ref messageCommand))
            {
                // Only reassign when the value differs, because setting Interval restarts the
                // timer.
                if (timeToCheck * 1000 != timerChat.Interval)
                {
                    timerChat.Interval = timeToCheck * 1000;
                }

                // Rating requests are picked out of the unread messages; each one opens a modal
                // rating dialog in turn, so the timer's UI thread waits until every dialog is
                // closed.
                DataRow[] allRows = resultSet.Tables[0].Select("消息类型='评价客服'");
                if (allRows.Length > 0)
                {                    
                    //播放消息音乐
                    PlaySound.play(201);
                    string identityString = "";
                    string author = "";
                    for (int i = 0; i < allRows.Length; i++)
                    {
                        identityString = allRows[i]["标识码"].ToString();
                        author = allRows[i]["发送留言方"].ToString();
                        // Rows with no identity code are skipped, because the dialog needs it to
                        // record the rating.
                        if (identityString.Length > 0)
                        {
                            FormEvaluateKF form = new FormEvaluateKF(classMessage, author, identityString);
                            form.ShowDialog(this);
                        }
                    }
                }
                // The server reports "无" when nothing is unread; any other text starts the menu
                // flash.
                if (!(messageInfo.Equals("无")))
                {
                    this.SetMenuFlash(true);
                }                
            }
        }

        private void timerChangeColor_Tick(object sender, EventArgs e)
        {
            if (buttonChat.ForeColor == Color.Black)
            {
                buttonChat.ForeColor = Color.Red;
            }
            else
            {
                buttonChat.ForeColor = Color.Black;
                //播放消息音乐
                string soundFile = Application.StartupPath + @"\chimes.wav";
                try
                {
                    // The chime plays only on every third black phase, so every sixth tick, to
                    // make it less intrusive than the flash.
                    POSRunningState.SoundCounter = POSRunningState.SoundCounter + 1;
                    if (POSRunningState.SoundCounter == 3)
                    {
                        POSRunningState.SoundCounter = 0;
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(soundFile);
                        player.Play();
                    }
                }
                catch
                {
                }
            }
        }

        private void buttonQQ_Click(object sender, EventArgs e)
        {
            FormQQ form = new FormQQ();
            form.ShowDialog(this);
        }


        /// <summary>
        /// 储存商品备注信息
        /// </summary>
        private bool SaveMerchandiseMemo()
        {
            bool backValue = false;
            string errorInfo = "";
            // Y is -1 when there is no current cell; GetNumber then receives -1.
            int rowIndex = dataGridViewDetail.CurrentCellAddress.Y;
            
            string merchandiseMemo = textBoxMerchandiseMemo.Text.Trim();
            int Number = this.GetNumber(rowIndex);
            if (this.UpdateMerchandiseMemo(Number, merchandiseMemo, ref errorInfo))
            {
                this.SelectRow(rowIndex);
                backValue = true;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorInfo, "更新商品备注信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return backValue;
        }


        /// <summary>
        /// 更新指定商品的备注信息
        /// </summary>
        private bool UpdateMerchandiseMemo(int Number, string merchandiseMemo, ref string errorMessage)
        {
            bool backValue = false;           
            string sellID = textBoxSellID.Text.Trim();
            OleDbConnection conn;
            try
            {
                // A new connection is opened on every save; if the update throws, the connection
                // is left open because nothing closes it in a finally block.
                conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                // Only the memo, user and sale ID are bound as parameters; the line number is
                // concatenated in, which is fine because it is an int. OleDb binds "?" markers by
                // position, so the AddWithValue calls below must stay in this order.
                OleDbCommand cmd = new OleDbCommand("UPDATE POS销售单详细信息 SET 商品备注=? WHERE 用户编号=? AND 销售单编号=? AND 单内序号=" + Number.ToString(), conn);
                cmd.Parameters.AddWithValue("@memo", merchandiseMemo ?? "");
                cmd.Parameters.AddWithValue("@userID", POSRunningState.UserID ?? "");
                cmd.Parameters.AddWithValue("@sellID", sellID ?? "");
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // Success means the command ran, not that a row matched; an update that touches
                // zero rows still returns true.
                backValue = true;
            }
            catch (OleDbException ex)
            {
                //处理数据库的错误信息
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" +
                    "Message: " + ex.Errors[i].Message + "\n" +
                    "Source: " + ex.Errors[i].Source + "\n";
                }
                // Errors are appended, so the caller must pass an empty string to get only this
                // failure's text.
                errorMessage = errorMessage + "错误代码：0812032002。更新商品备注信息失败。" + "\n";
            }
            return backValue;
        }

        //商品备注发生变化的事件处理
        private void textBoxMerchandiseMemo_Leave(object sender, EventArgs e)
        {
            // Leaving the box saves the memo, so pressing Enter, which moves focus to the code
            // box, also triggers a save.
            this.SaveMerchandiseMemo();
        }

        private void textBoxMerchandiseMemo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Handled stops the Enter key from being typed into the memo.
                e.Handled = true;
                textBoxMerchandiseCode.SelectAll();
                textBoxMerchandiseCode.Focus();
            }
        }


        /// <summary>
        /// 当用方向键选择销售商品时刷新界面的处理
        /// </summary>
        private void dataGridViewDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            int selectedRow = dataGridViewDetail.CurrentCellAddress.Y;
            // Rows with no name, such as the grid's blank new row, are skipped.
            if (selectedRow >= 0 && dataGridViewDetail["商品名称", selectedRow].Value != null)
            {
                operatingMerchandiseID = dataGridViewDetail["商品内码", selectedRow].Value.ToString();
                string merchandiseCode = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                
                string priceString = dataGridViewDetail["销售单价", selectedRow].Value.ToString();
                try
                {
                    decimal price = decimal.Parse(priceString);
                    priceString = price.ToString("0.00####");
                }
                catch
                {
                    // On a bad price, this format string itself is shown as the price text.
                    priceString = "0.00####";
                }
                
                //更换商品名称
                textBoxMerchandiseCode.Text = merchandiseCode;
                merchandiseNameState = "有效";
                textBoxPrice.Text = priceString;

                //检查商品备注状态。如果存在备注，显示商品备注，否则隐藏商品备注文本框
                int Number = this.GetNumber(selectedRow);
                

                string errorInfo = "";
                string merchandiseMemo = GetMerchandiseMemo(Number, ref errorInfo);

                textBoxMerchandiseMemo.Text = merchandiseMemo;
                // Any lookup error leaves the box's visibility as it was and only reports the
                // error.
                if (errorInfo == "")
                {
                    if (merchandiseMemo.Length > 0)
                    {
                        // Only resize when visibility actually changes, otherwise each row change
                        // would shrink the grid again.
                        if (!textBoxMerchandiseMemo.Visible)
                        {
                            // The memo is editable only while checkout is still possible; once the
                            // sale is closed it is shown read-only.
                            if (this.buttonCheckOut.Enabled)
                            {
                                textBoxMerchandiseMemo.Enabled = true;
                            }
                            textBoxMerchandiseMemo.Visible = true;
                            textBoxMerchandiseMemo.ReadOnly = !(this.buttonCheckOut.Enabled);
                            // Shrink the grid by the memo box height, less one pixel, to make
                            // room; line 245 reverses this exactly, so both must change together
                            // or the grid drifts in size.
                            dataGridViewDetail.Height = dataGridViewDetail.Height - textBoxMerchandiseMemo.Height + 1;

                        }
                        else
                        {
                            textBoxMerchandiseMemo.ReadOnly = !(this.buttonCheckOut.Enabled);
                        }
                    }
                    else
                    {
                        // An empty memo hides the box, so the cashier only sees it on lines that
                        // already have a note.
                        if (textBoxMerchandiseMemo.Visible)
                        {
                            dataGridViewDetail.Height = dataGridViewDetail.Height + textBoxMerchandiseMemo.Height - 1;
                            textBoxMerchandiseMemo.Visible = false;
                            textBoxMerchandiseMemo.Enabled = false;
                            textBoxMerchandiseMemo.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "在检查商品备注是发生错误，请参考以下错误信息：" + "\n\n" + errorInfo, "检查商品备注失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }


        private string GetMerchandiseMemo(int Number, ref string errorMessage)
        {
            string backValue = "";
            string sellID = textBoxSellID.Text.Trim();
            OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
            try
            {
                OleDbCommand cmd;
                OleDbDataReader dataReaderMain;
                int i;
                try
                {
                    conn.Open();
                    // Parameters are positional: user ID first, then sale ID, matching the order
                    // of the "?" markers.
                    cmd = new OleDbCommand("SELECT 商品备注 FROM POS销售单详细信息 WHERE 用户编号=? AND 销售单编号=? AND 单内序号=" + Number.ToString(), conn);
                    cmd.Parameters.AddWithValue("@userID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@sellID", sellID ?? "");
                    dataReaderMain = cmd.ExecuteReader();
                    if (dataReaderMain.Read())
                    {
                        // GetString throws on a DBNull memo; that exception is not an
                        // OleDbException, so it is not caught here and escapes this method.
                        backValue = dataReaderMain.GetString(0);
                    }
                    dataReaderMain.Close();
                }
                catch (OleDbException ex)
                {
                    for (i = 0; i < ex.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i.ToString() + "\n" +
                            "Message: " + ex.Errors[i].Message + "\n" +
                            "Source: " + ex.Errors[i].Source + "\n";
                    }
                    errorMessage = errorMessage + "错误代码：0812032030。检查销售商品失败。" + "\n";
                }
            }
            finally
            {
                // Close runs even when Open failed, which is allowed on a connection that was
                // never opened.
                conn.Close();
            }
            return backValue;
        }
        

        /// <summary>
        /// 零售系统的后台数据参数
        /// </summary>
        public class POSParametersClass
        {
            //POS机的门牌号
            public string POSID = "";
            //POS机的默认仓库
            public string Warehouse = "";
            //上送或下载消息时收卡的模式是联机还是脱机
            public bool POSOnline=false;
            //打印销售明细的时候是否自动打印(打印销售单详细的时候)
            public bool AutoPrintList=false;
            //小票结尾打印多少行
            public string feedLines = "";
            //是否允许存欠货，是否允许修改价格
            public bool AllowOnCredit=false;
            public bool AllowModifyPrice = false;
            public string POSSellToAccount = "";
            //低价销售时修改用密码
            public string lowPricePassword = "";
            //查看零售历史时用的密码
            public string sellHistoryPassword = "";
            //POS录入条件改变前用的密码
            public string PRAPassword = "";
            public string openMessager = "";
            //POS模式状态 POS/Account
            public string POSBillMode = "POS";
            //小票打印机是网口打印机还是串口打印机
            public string printerMode = "";            
            //用于打印小票使用的打印机端口信息
            public string printerPort = "";
            //用于客户显示使用的端口
            public string CustomMonitorPort = "";
            //用于设置打印机的命令字符串            
            public string openCommandString = "";
            public string dotPosition = "";
            //是否显示数量合计
            public bool POSShowSummary=false;
            public string inputSales = "";
            //录入框是否合并  
            public bool POSNotChangeFocus = false;
            //商品分割字符
            public char[] splictChar = { ',' };
            //金额求和
            public bool SumAmount=false;
            //小票打印机的表头
            public string POSBillHeader1 = "";
            public string POSBillHeader2 = "";
            public string POSBillHeader3 = "";
            public string POSBillHeader4 = "";
            public string POSBillTail1 = "";
            public string POSBillTail2 = "";
        }



        /// <summary>
        /// 保存POS运行状态的类
        /// </summary>
        public class POSRunningStateClass
        {
            //用于记录最近一次保存POS机编号
            public string SavedPOSID = "";

            //当前登录的用户编号
            public string UserID = "";

            //当前登录的用户名称
            public string UserName = "";

            //当前收银员姓名
            public string StaffName = "";

            //收银员密码
            public string StaffPassword = "";

            //用于记录POS机本机数据库的文件名称
            public string ModelFileName = "LocalBackupModel.MDB";
            /// <summary>
            /// Empty until the local database is set; LocalConnectionString is separate and is what
            /// queries use here.
            /// </summary>
            public string LocalDatabaseFileName = "";

            //用于保存POS机基础信息检查时间
            public DateTime lastCheckBaseInfoTime = DateTime.Now;

            //是否已经输入过低价销售密码，如果输入过就可以连续销售
            public bool lowPricePasswordInputted = false;

            //是否正在下载基础信息，用于用户已经退出，定时器最后返回查询消息删除数据时发生错误
            public bool downloadingBaseInfo = false;
            public bool messagerOpened = false;
            /// <summary>
            /// Counts flash cycles for the chime; it is reset to 0 after every third, so it stays
            /// within 0 to 2.
            /// </summary>
            public int SoundCounter;
        }
    }
}
