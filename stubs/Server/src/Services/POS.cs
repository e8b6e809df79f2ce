using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Tills (WebServicePOS.asmx; this file is the terminal part, POSSales.cs the sales part).
    /// Table POS机基本信息 in the local database's column order, then 计算机标识 (the computer the
    /// till is bound to, one till per computer) and 基本信息下载时间; 有效 = 是/否 for active or
    /// not. A till that rows of the user's other tables name (column POS机编号: its bills,
    /// hand-overs, daily closes, SMS settings) is in use: deleting it only marks it 有效 = 否, and a
    /// rename carries over to those rows. A till bound to a computer can not be deleted. Receipt
    /// printers: the models registered with their cash-drawer command (POS打印机) and those the
    /// tills name. Base-info notice: 基本信息下载通知 holds when the user last asked all tills to
    /// download the base info again; a till that has not downloaded since then is told so.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public partial class WebServicePOS : WebService
    {
        static readonly string[] TillColumns = { "POS机编号", "仓库", "有效", "负责人", "打印机型号", "打印机端口", "顾显端口", "说明",
            "H1", "H2", "H3", "H4", "T1", "T2", "允许赊账", "允许修改零售价", "自动打印小票", "在线模式", "允许显示销售汇总", "对应资金账户",
            "不转焦点", "合并数量", "低价密码", "票据格式", "查看消费历史需要密码", "消费历史查看密码", "进入练习模式需要密码", "练习模式进入密码",
            "打印小数位", "允许选择营业员", "允许使用客服在线聊", "打印小票后走纸", "计算机标识", "基本信息下载时间:DateTime" };

        static DataTable Tills(string userID)
        {
            return Store.Table(userID, "POS机基本信息", TillColumns);
        }

        static DataRow FindTill(string userID, string POSID)
        {
            DataRow[] found = Tills(userID).Select("POS机编号 = " + Store.Quote(POSID));
            return found.Length > 0 ? found[0] : null;
        }

        static string NoTill(string POSID)
        {
            return "收款机“" + POSID + "”不存在。";
        }

        // The rows of the user's other tables that name the till.
        static DataRow[] TillReferences(string userID, string POSID)
        {
            return Store.User(userID).Tables.Cast<DataTable>()
                .Where(table => table.TableName != "POS机基本信息" && table.Columns.Contains("POS机编号"))
                .SelectMany(table => table.Select("POS机编号 = " + Store.Quote(POSID))).ToArray();
        }

        static void FillTill(DataRow row, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines)
        {
            string[] columns = { "仓库", "允许赊账", "允许修改零售价", "自动打印小票", "在线模式", "允许显示销售汇总", "对应资金账户", "不转焦点", "合并数量",
                "负责人", "打印机型号", "打印机端口", "顾显端口", "说明", "H1", "H2", "H3", "H4", "T1", "T2", "低价密码", "票据格式",
                "查看消费历史需要密码", "消费历史查看密码", "进入练习模式需要密码", "练习模式进入密码", "打印小数位", "允许选择营业员",
                "允许使用客服在线聊", "打印小票后走纸" };
            string[] values = { Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount,
                Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode,
                sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales,
                openMessager, printedPOSBillFeedLines };
            for (int i = 0; i < columns.Length; i++)
                row[columns[i]] = values[i] ?? "";
        }

        /// <summary>The tills whose 有效 is State ("%" or "" for all).</summary>
        [WebMethod]
        public DataSet GetPOSList(string UserInfoString, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable tills = Tills(Store.UserID(UserInfoString));
                return Store.Result(tills, State == "%" || State == "" ? tills.Select() : tills.Select("有效 = " + Store.Quote(State)));
            }
        }

        [WebMethod]
        public bool InsertPOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (FindTill(userID, POSID) != null)
                {
                    errorMessage = "收款机编号“" + POSID + "”已存在。";
                    return false;
                }
                DataRow row = Tills(userID).NewRow();
                row["用户编号"] = userID;
                row["POS机编号"] = POSID;
                row["有效"] = "是";
                FillTill(row, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines);
                row.Table.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdatePOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                FillTill(row, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Whether the till exists, active or not.</summary>
        [WebMethod]
        public bool POSIDExist(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return FindTill(Store.UserID(UserInfoString), POSID) != null;
            }
        }

        /// <summary>Whether rows of the user's other tables name the till.</summary>
        [WebMethod]
        public bool POSUsed(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return TillReferences(Store.UserID(UserInfoString), POSID).Length > 0;
            }
        }

        /// <summary>False (no message) while the till is bound to a computer.</summary>
        [WebMethod]
        public bool CanDeletePOSInfo(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = FindTill(Store.UserID(UserInfoString), POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                return row["计算机标识"].ToString() == "";
            }
        }

        /// <summary>Removes the till, or only marks it 有效 = 否 while other rows name it.</summary>
        [WebMethod]
        public bool DeletePOSInfo(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                if (row["计算机标识"].ToString() != "")
                {
                    errorMessage = "收款机“" + POSID + "”已绑定到一台电脑，不能删除。";
                    return false;
                }
                if (TillReferences(userID, POSID).Length > 0)
                    row["有效"] = "否";
                else
                    row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdatePOSID(string UserInfoString, string OperatingPOSID, string NewPOSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, OperatingPOSID);
                DataRow other = FindTill(userID, NewPOSID);
                if (row == null || other != null && other != row)
                {
                    errorMessage = row == null ? NoTill(OperatingPOSID) : "收款机编号“" + NewPOSID + "”已存在。";
                    return false;
                }
                foreach (DataRow reference in TillReferences(userID, OperatingPOSID))
                    reference["POS机编号"] = NewPOSID;
                row["POS机编号"] = NewPOSID;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool ActivePOS(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                row["有效"] = "是";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Binds the till to the computer; any other till bound to it is unbound.</summary>
        [WebMethod]
        public bool BindingPOSID(string userInfoString, string POSID, string computerID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                if (computerID == "")
                {
                    errorMessage = "没有电脑标识。";
                    return false;
                }
                foreach (DataRow bound in Tills(userID).Select("计算机标识 = " + Store.Quote(computerID)))
                    bound["计算机标识"] = "";
                row["计算机标识"] = computerID;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The computer the till is bound to; "" when it never was.</summary>
        [WebMethod]
        public string GetPOSComputerSN(string userInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = FindTill(Store.UserID(userInfoString), POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return "";
                }
                return row["计算机标识"].ToString();
            }
        }

        /// <summary>
        /// The settings of the active till bound to the computer. Switches are 是/否; the history
        /// and practice passwords only when the till asks for them; the cash-drawer command of the
        /// till's printer model.
        /// </summary>
        [WebMethod]
        public bool GetPOSID(string userInfoString, string computerID, ref string POSID, ref string warehouseName, ref string printerMode, ref string printerPort, ref string customMonitorPort, ref string openBoxCommandString, ref string POSBillHeader1, ref string POSBillHeader2, ref string POSBillHeader3, ref string POSBillHeader4, ref string POSBillTail1, ref string POSBillTail2, ref bool AllowOnCredit, ref bool AllowModifyPrice, ref bool AutoPrintList, ref bool POSOnline, ref bool POSShowSummary, ref string POSSellToAccount, ref bool POSNotChangeFocus, ref bool SumAmount, ref string lowPricePassword, ref string POSBillMode, ref string sellHistoryPassword, ref string PRAPassword, ref string dotPosition, ref string inputSales, ref string openMessager, ref string feedLines, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                DataRow[] found = computerID == "" ? new DataRow[0]
                    : Tills(userID).Select("计算机标识 = " + Store.Quote(computerID) + " AND 有效 <> '否'");
                if (found.Length == 0)
                {
                    errorMessage = "本机尚未绑定收款机编号。";
                    return false;
                }
                DataRow row = found[0];
                Func<string, string> text = column => row[column].ToString();
                Func<string, bool> yes = column => text(column) == "是";
                POSID = text("POS机编号");
                warehouseName = text("仓库");
                printerMode = text("打印机型号");
                printerPort = text("打印机端口");
                customMonitorPort = text("顾显端口");
                DataRow[] printer = Printers(userID).Select("打印机型号 = " + Store.Quote(printerMode));
                openBoxCommandString = printerMode != "" && printer.Length > 0 ? printer[0]["开钱箱指令"].ToString() : "";
                POSBillHeader1 = text("H1");
                POSBillHeader2 = text("H2");
                POSBillHeader3 = text("H3");
                POSBillHeader4 = text("H4");
                POSBillTail1 = text("T1");
                POSBillTail2 = text("T2");
                AllowOnCredit = yes("允许赊账");
                AllowModifyPrice = yes("允许修改零售价");
                AutoPrintList = yes("自动打印小票");
                POSOnline = yes("在线模式");
                POSShowSummary = yes("允许显示销售汇总");
                POSSellToAccount = text("对应资金账户");
                POSNotChangeFocus = yes("不转焦点");
                SumAmount = yes("合并数量");
                lowPricePassword = text("低价密码");
                POSBillMode = text("票据格式");
                sellHistoryPassword = yes("查看消费历史需要密码") ? text("消费历史查看密码") : "";
                PRAPassword = yes("进入练习模式需要密码") ? text("练习模式进入密码") : "";
                dotPosition = text("打印小数位");
                inputSales = text("允许选择营业员");
                openMessager = text("允许使用客服在线聊");
                feedLines = text("打印小票后走纸");
                return true;
            }
        }

        [WebMethod]
        public bool GetWarehouseName(string userInfoString, string POSID, ref string warehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = FindTill(Store.UserID(userInfoString), POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                warehouseName = row["仓库"].ToString();
                return true;
            }
        }

        static DataTable Printers(string userID)
        {
            return Store.Table(userID, "POS打印机", "打印机型号", "开钱箱指令");
        }

        /// <summary>The printer models registered (with their cash-drawer command), then those only the tills name.</summary>
        [WebMethod]
        public DataSet GetPOSPrinterList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable printers = Printers(userID).Copy();
                foreach (DataRow till in Tills(userID).Rows)
                {
                    string model = till["打印机型号"].ToString();
                    if (model != "" && printers.Select("打印机型号 = " + Store.Quote(model)).Length == 0)
                        printers.Rows.Add(userID, model, "");
                }
                return Store.Result(printers, printers.Select());
            }
        }

        /// <summary>Registers the printer model's cash-drawer command (over an earlier one).</summary>
        [WebMethod]
        public bool InsertOpenMoneyBoxCommand(string UserInfoString, string POSPrinterType, string CommandStr, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (POSPrinterType == "")
                {
                    errorMessage = "没有打印机型号。";
                    return false;
                }
                DataRow[] found = Printers(userID).Select("打印机型号 = " + Store.Quote(POSPrinterType));
                if (found.Length > 0)
                    found[0]["开钱箱指令"] = CommandStr;
                else
                    Printers(userID).Rows.Add(userID, POSPrinterType, CommandStr);
                Store.Save(userID);
                return true;
            }
        }

        static DataTable Notice(string userID)
        {
            return Store.Table(userID, "基本信息下载通知", "通知时间:DateTime");
        }

        /// <summary>Asks all the user's tills to download the base info again.</summary>
        [WebMethod]
        public bool NotifyDownloadBaseInfo(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable notice = Notice(userID);
                if (notice.Rows.Count == 0)
                    notice.Rows.Add(userID, DateTime.Now);
                else
                    notice.Rows[0]["通知时间"] = DateTime.Now;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Records that the till has just downloaded the base info.</summary>
        [WebMethod]
        public bool UpdateBaseInfoDownloadTime(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                row["基本信息下载时间"] = DateTime.Now;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Whether the user asked for a download after the till's last one.</summary>
        [WebMethod]
        public bool CheckBaseInfoDownloadNotice(string UserInfoString, string POSID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = FindTill(userID, POSID);
                if (row == null)
                {
                    errorMessage = NoTill(POSID);
                    return false;
                }
                DataTable notice = Notice(userID);
                if (notice.Rows.Count == 0)
                    return false;
                return row["基本信息下载时间"] == DBNull.Value || (DateTime)row["基本信息下载时间"] < (DateTime)notice.Rows[0]["通知时间"];
            }
        }
    }
}
