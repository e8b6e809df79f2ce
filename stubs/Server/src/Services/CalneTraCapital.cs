using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The vendor's own billing of the subscription (WebServiceCalneTraCapital.asmx): the user's
    /// accounts with the vendor (服务账户, 余额) and their lines (服务账户流水), the services on
    /// offer (服务列表) and notices (服务提示信息), which are empty unless seeded. Nothing here
    /// pays or extends the subscription: balances are 0 (only SetAccountBalanceForTest, which the
    /// client never calls, sets one), recharge and extension cards are refused, a payment needs
    /// the balance to cover it and extends nothing, and the deadline answered is the one the
    /// sign-in answers, already past.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceCalneTraCapital : WebService
    {
        static DataTable Accounts(string userID)
        {
            return Store.Table(userID, "服务账户", "账户名称", "余额:Decimal");
        }

        static DataTable Lines(string userID)
        {
            return Store.Table(userID, "服务账户流水", "流水号:Int32", "账户名称", "记账日期:DateTime", "业务分类", "摘要",
                "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal");
        }

        static DataRow Account(string userID, string name, bool create)
        {
            DataRow[] found = Accounts(userID).Select("账户名称 = " + Store.Quote(name));
            if (found.Length > 0 || !create)
                return found.Length > 0 ? found[0] : null;
            DataRow account = Accounts(userID).NewRow();
            account["用户编号"] = userID;
            account["账户名称"] = name;
            account["余额"] = 0m;
            account.Table.Rows.Add(account);
            return account;
        }

        // Changes the account's balance by amount and writes the line.
        static void Post(string userID, DataRow account, string category, string summary, decimal amount)
        {
            DataTable lines = Lines(userID);
            account["余额"] = (decimal)account["余额"] + amount;
            DataRow line = lines.NewRow();
            line["用户编号"] = userID;
            line["流水号"] = lines.Rows.Count == 0 ? 1 : lines.AsEnumerable().Max(r => (int)r["流水号"]) + 1;
            line["账户名称"] = account["账户名称"];
            line["记账日期"] = DateTime.Now;
            line["业务分类"] = category;
            line["摘要"] = summary;
            line["收入金额"] = Math.Max(amount, 0);
            line["支出金额"] = Math.Max(-amount, 0);
            line["余额"] = account["余额"];
            lines.Rows.Add(line);
        }

        [WebMethod]
        public bool checkDeadlineInfo(string UserInfoString, ref string deadlineString, ref string errorMessage)
        {
            deadlineString = DateTime.Now.Date.AddDays(-1).ToString("yyyy-MM-dd");
            return false;
        }

        /// <summary>The user holds no member card.</summary>
        [WebMethod]
        public bool checkMemberCardInfo(string UserInfoString, ref string memberCardInfoString, ref string errorMessage)
        {
            memberCardInfoString = "";
            return false;
        }

        /// <summary>The user's parameter of that name (系统参数信息), "" when there is none.</summary>
        [WebMethod]
        public bool checkParameterInfo(string UserInfoString, string paraName, ref string parameterInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow[] found = Store.Table(Store.UserID(UserInfoString), "系统参数信息", "参数名称", "参数值")
                    .Select("参数名称 = " + Store.Quote(paraName));
                parameterInfoString = found.Length > 0 ? found[0]["参数值"].ToString() : "";
                return found.Length > 0;
            }
        }

        [WebMethod]
        public bool getAccountBanlance(string UserInfoString, string AccountName, ref decimal Banlance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow account = Account(Store.UserID(UserInfoString), AccountName, false);
                Banlance = account == null ? 0 : (decimal)account["余额"];
                return true;
            }
        }

        /// <summary>The account's lines of the days from StartDate to EndDate.</summary>
        [WebMethod]
        public DataSet getAccountMoneyBook(string UserInfoString, string AccountName, DateTime StartDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable lines = Lines(Store.UserID(UserInfoString));
                return Store.Result(lines, lines.Select("账户名称 = " + Store.Quote(AccountName) + " AND " + ServiceAccount.Range(StartDate, EndDate), "流水号"));
            }
        }

        [WebMethod]
        public bool GetCalneTraMessage(string UserInfoString, string MessageName, ref string MessageContentRTF, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow[] found = Store.Table(Store.UserID(UserInfoString), "服务提示信息", "信息名称", "信息内容")
                    .Select("信息名称 = " + Store.Quote(MessageName));
                if (found.Length == 0)
                {
                    errorMessage = "没有提示信息“" + MessageName + "”。";
                    return false;
                }
                MessageContentRTF = found[0]["信息内容"].ToString();
                return true;
            }
        }

        [WebMethod]
        public DataSet getCalneTraServiceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = Store.Table(Store.UserID(UserInfoString), "服务列表", "服务编号", "服务名称", "价格:Decimal", "说明");
                return Store.Result(list, list.Select());
            }
        }

        [WebMethod]
        public bool getTotalAccountBanlance(string UserInfoString, ref decimal Banlance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                Banlance = Accounts(Store.UserID(UserInfoString)).AsEnumerable().Sum(r => (decimal)r["余额"]);
                return true;
            }
        }

        [WebMethod]
        public bool ProcessExtendDeadlineWithCard(string UserInfoString, string CardID, string CardPass, ref string showMessage, ref string errorMessage)
        {
            errorMessage = "卡号或密码无效，未能延长使用期限。";
            return false;
        }

        /// <summary>Takes FKMoney from the accounts (in name order) if together they hold it.</summary>
        [WebMethod]
        public bool ProcessPayoutMoney(string UserInfoString, string ServiceID, decimal FKMoney, ref string showMessage, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow[] accounts = Accounts(userID).Select("", "账户名称");
                if (FKMoney <= 0 || accounts.Sum(r => (decimal)r["余额"]) < FKMoney)
                {
                    errorMessage = FKMoney <= 0 ? "付款金额无效。" : "账户余额不足，请先充值。";
                    return false;
                }
                decimal left = FKMoney;
                foreach (DataRow account in accounts)
                {
                    decimal taken = Math.Min(left, (decimal)account["余额"]);
                    if (taken > 0)
                        Post(userID, account, "购买服务", "服务编号：" + ServiceID, -taken);
                    left -= taken;
                }
                Store.Save(userID);
                showMessage = "已付款" + FKMoney.ToString("0.00") + "元。";
                return true;
            }
        }

        /// <summary>For tests only (the client never calls it): sets an account's balance, writing the change as a line.</summary>
        [WebMethod]
        public bool SetAccountBalanceForTest(string UserInfoString, string AccountName, decimal Balance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow account = Account(userID, AccountName, true);
                Post(userID, account, "测试设定", "", Balance - (decimal)account["余额"]);
                Store.Save(userID);
                return true;
            }
        }
    }
}
