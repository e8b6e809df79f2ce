using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the bargainer service (ServiceBargainer.asmx). Bargainers (suppliers, customers,
    /// money and goods counterparties) live in 往来单位基本信息, keyed by 往来单位名称, with 有效 = 是/否
    /// (a deleted bargainer that other records name stays as 否 and can be restored); the "other"
    /// bargainers in 业务往来单位基本信息; their online-query settings in 往来单位在线信息.
    /// Balances come from the counterparty journal (Ledger); opening balances are its 期初 lines.
    /// Customer queries read the sales bills (销售单基本信息 / 销售单详细信息) when they exist.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceBargainer : WebService
    {
        internal static readonly string[] Columns = { "往来单位名称", "往来单位简称", "往来单位编号", "往来单位助记码",
            "是否为供货商", "是否为顾客", "是否有资金往来", "是否有商品往来", "有效", "负责人", "开户行", "账号", "税号",
            "联系电话", "传真", "Email", "网址", "邮政地址", "邮政编码", "说明", "姓名", "性别", "入会日期:DateTime",
            "身份证号", "生日:DateTime", "MSN", "QQ", "应付账款初始化余额:Decimal", "应收账款初始化余额:Decimal",
            "资金往来初始化余额:Decimal" };

        private static readonly string[] OtherColumns = { "往来单位名称", "负责人", "开户行", "账号", "税号", "联系电话", "传真",
            "Email", "网址", "邮政地址", "邮政编码", "MSN", "QQ", "往来单位助记码" };

        // The tables that hold bargainers themselves; every other table's columns named here refer
        // to a bargainer by name (the journals, bills).
        private static readonly string[] OwnTables = { "往来单位基本信息", "业务往来单位基本信息", "往来单位在线信息" };
        private static readonly string[] References = { "往来单位名称", "往来单位", "顾客", "客户", "供货商", "供货商简称" };

        // Opening balances: counterparty journal lines of this bill ID and 业务分类.
        private const string Opening = "期初";

        internal static DataTable List(string userID)
        {
            return Store.Table(userID, "往来单位基本信息", Columns);
        }

        private static DataTable Others(string userID)
        {
            return Store.Table(userID, "业务往来单位基本信息", OtherColumns);
        }

        private static DataTable Online(string userID)
        {
            return Store.Table(userID, "往来单位在线信息", "往来单位名称", "密码", "允许在线查询", "允许查询价格", "允许查询库存", "往来单位类型");
        }

        private static DataRow Find(DataTable table, string name)
        {
            return table.Select("往来单位名称 = " + Store.Quote((name ?? "").Trim())).FirstOrDefault();
        }

        private static string YesNo(bool value)
        {
            return value ? "是" : "否";
        }

        // The rows of the user's other tables that name the bargainer.
        private static List<KeyValuePair<DataRow, string>> ReferencesTo(string userID, string name)
        {
            var found = new List<KeyValuePair<DataRow, string>>();
            foreach (DataTable table in Store.User(userID).Tables)
                if (!OwnTables.Contains(table.TableName))
                    foreach (string column in References)
                        if (table.Columns.Contains(column))
                            foreach (DataRow row in table.Select(column + " = " + Store.Quote(name)))
                                found.Add(new KeyValuePair<DataRow, string>(row, column));
            return found;
        }

        private static void Rename(string userID, DataRow row, string newName)
        {
            string oldName = row["往来单位名称"].ToString();
            foreach (var reference in ReferencesTo(userID, oldName))
                reference.Key[reference.Value] = newName;
            row["往来单位名称"] = newName;
        }

        private static bool NotFound(DataRow row, string name, ref string errorMessage)
        {
            if (row != null)
                return false;
            errorMessage = "往来单位“" + name + "”不存在。";
            return true;
        }

        private static DataRow NewBargainer(string userID, string name)
        {
            DataTable list = List(userID);
            DataRow row = list.NewRow();
            row["用户编号"] = userID;
            row["往来单位名称"] = name;
            row["往来单位简称"] = name;
            row["有效"] = "是";
            foreach (string flag in new[] { "是否为供货商", "是否为顾客", "是否有资金往来", "是否有商品往来" })
                row[flag] = "否";
            foreach (string money in new[] { "应付账款初始化余额", "应收账款初始化余额", "资金往来初始化余额" })
                row[money] = 0m;
            return row;
        }

        private static void SetDetails(DataRow row, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email,
            string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode)
        {
            row["姓名"] = Name;
            row["性别"] = Sex;
            row["入会日期"] = JoinDate;
            row["生日"] = Birthday;
            row["身份证号"] = ID;
            row["Email"] = Email;
            row["MSN"] = MSN;
            row["QQ"] = QQ;
            row["往来单位助记码"] = AidCode;
            row["联系电话"] = Phone;
            row["邮政地址"] = Address;
            row["邮政编码"] = PostCode;
        }

        private static void SetBusiness(DataRow row, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Leader,
            string Bank, string AccountID, string TaxID, string Fax, string HTTP, string Memo)
        {
            row["是否为供货商"] = IsVendor;
            row["是否为顾客"] = IsBuyer;
            row["是否有资金往来"] = IsDueMoney;
            row["是否有商品往来"] = IsDueMerchandise;
            row["负责人"] = Leader;
            row["开户行"] = Bank;
            row["账号"] = AccountID;
            row["税号"] = TaxID;
            row["传真"] = Fax;
            row["网址"] = HTTP;
            row["说明"] = Memo;
        }

        private bool SetField(string UserInfoString, string BargainerName, string column, string value, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                row[column] = value;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Sets an opening balance: the bargainer row keeps the amount, and its earlier 期初 lines of
        /// these kinds give way to one line (kind chosen by the amount's sign: positive the first
        /// kind, negative the second) dated no later than the bargainer's first journal line.
        /// </summary>
        private bool SetOpening(string UserInfoString, string name, decimal amount, string column, string[] kinds, string summary, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), name);
                if (NotFound(row, name, ref errorMessage))
                    return false;
                name = row["往来单位名称"].ToString();
                row[column] = amount;
                DataTable journal = Ledger.CounterpartyJournal(userID);
                string byName = "往来单位名称 = " + Store.Quote(name);
                foreach (DataRow line in journal.Select(byName + " AND 业务分类 = '" + Opening + "'").Where(l => kinds.Contains(l["类别"].ToString())))
                    line.Delete();
                DateTime date = journal.Select(byName).Where(l => l["记账日期"] != DBNull.Value)
                    .Select(l => ((DateTime)l["记账日期"]).Date).Concat(new[] { DateTime.Today }).Min();
                string kind = amount >= 0 || kinds.Length == 1 ? kinds[0] : kinds[1];
                decimal value = kinds.Length == 1 ? amount : Math.Abs(amount);
                if (amount != 0)
                    Ledger.Counterparty(userID, Opening, name, kind, date, Opening, summary, Math.Max(value, 0), Math.Max(-value, 0),
                        new ClassUserInfo(UserInfoString).StaffName);
                Store.Save(userID);
                return true;
            }
        }

        // The customer's sales lines in the date range (whole days), with their bills; none when the
        // sales tables are not there yet. Returns (业务类型 退货) come with sign -1.
        private static IEnumerable<Tuple<DataRow, DataRow, int>> SalesLines(string userID, string customer, DateTime from, DateTime to)
        {
            DataSet data = Store.User(userID);
            if (!data.Tables.Contains("销售单基本信息") || !data.Tables.Contains("销售单详细信息"))
                yield break;
            DataTable bills = data.Tables["销售单基本信息"], lines = data.Tables["销售单详细信息"];
            if (!new[] { "销售单编号", "顾客", "销售日期" }.All(bills.Columns.Contains) || !lines.Columns.Contains("销售单编号"))
                yield break;
            foreach (DataRow bill in bills.Select("顾客 = " + Store.Quote(customer ?? "")))
            {
                if (bill["销售日期"] == DBNull.Value)
                    continue;
                DateTime date = Convert.ToDateTime(bill["销售日期"]);
                if (date < from.Date || date >= to.Date.AddDays(1))
                    continue;
                int sign = bills.Columns.Contains("业务类型") && bill["业务类型"].ToString() == "退货" ? -1 : 1;
                foreach (DataRow line in lines.Select("销售单编号 = " + Store.Quote(bill["销售单编号"].ToString())))
                    yield return Tuple.Create(bill, line, sign);
            }
        }

        private static decimal Number(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && row[column].ToString() != ""
                ? Convert.ToDecimal(row[column]) : 0m;
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        private static DataSet SalesResult(string name, IEnumerable<Tuple<DataRow, DataRow, int>> lines, bool withPrice)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("销售日期", typeof(DateTime));
            table.Columns.Add("销售单编号");
            table.Columns.Add("商品内码");
            table.Columns.Add("商品名称");
            table.Columns.Add("销售数量", typeof(decimal));
            if (withPrice)
            {
                table.Columns.Add("销售单价", typeof(decimal));
                table.Columns.Add("金额", typeof(decimal));
            }
            foreach (var item in lines.OrderBy(l => Convert.ToDateTime(l.Item1["销售日期"])).ThenBy(l => l.Item1["销售单编号"].ToString()))
            {
                DataRow row = table.NewRow();
                row["销售日期"] = Convert.ToDateTime(item.Item1["销售日期"]);
                row["销售单编号"] = item.Item1["销售单编号"].ToString();
                row["商品内码"] = Text(item.Item2, "商品内码");
                row["商品名称"] = Text(item.Item2, "商品名称");
                row["销售数量"] = Number(item.Item2, "销售数量");
                if (withPrice)
                {
                    row["销售单价"] = Number(item.Item2, "销售单价");
                    row["金额"] = Number(item.Item2, "金额");
                }
                table.Rows.Add(row);
            }
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        // 往来单位 ----------------------------------------------------------------------------------

        /// <summary>Every bargainer, active or not (the client filters).</summary>
        [WebMethod]
        public DataSet GetAllBargainerList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                return Store.Result(list, list.Select("", "往来单位名称"));
            }
        }

        /// <summary>Whether a bargainer of this name is on file, active or not.</summary>
        [WebMethod]
        public bool BargainerExist(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
                return Find(List(Store.UserID(UserInfoString)), BargainerName) != null;
        }

        /// <summary>Whether the bargainer is active (有效 = 是).</summary>
        [WebMethod]
        public bool BargainerState(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = Find(List(Store.UserID(UserInfoString)), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                return row["有效"].ToString() == "是";
            }
        }

        /// <summary>The bargainer's 有效 ("是" or "否"), or "" when there is none of this name.</summary>
        [WebMethod]
        public string BargainerNameState(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = Find(List(Store.UserID(UserInfoString)), BargainerName);
                return row == null ? "" : row["有效"].ToString();
            }
        }

        /// <summary>A bargainer that no journal line or bill names can be deleted.</summary>
        [WebMethod]
        public bool BargainerCanBeDeleted(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                if (ReferencesTo(userID, row["往来单位名称"].ToString()).Count == 0)
                    return true;
                errorMessage = "往来单位“" + BargainerName + "”已有业务往来，不能删除。";
                return false;
            }
        }

        /// <summary>Removes the bargainer, or, when records name it, marks it 有效 = 否.</summary>
        [WebMethod]
        public bool DeleteBargainerInfo(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                if (ReferencesTo(userID, row["往来单位名称"].ToString()).Count == 0)
                    row.Delete();
                else
                    row["有效"] = "否";
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool ActiveBargainer(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return SetField(UserInfoString, BargainerName, "有效", "是", ref errorMessage);
        }

        [WebMethod]
        public bool SetVendor(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return SetField(UserInfoString, BargainerName, "是否为供货商", "是", ref errorMessage);
        }

        [WebMethod]
        public bool SetBuyer(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return SetField(UserInfoString, BargainerName, "是否为顾客", "是", ref errorMessage);
        }

        [WebMethod]
        public bool SetDebtMoney(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return SetField(UserInfoString, BargainerName, "是否有资金往来", "是", ref errorMessage);
        }

        [WebMethod]
        public bool SetDebtMerchandise(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return SetField(UserInfoString, BargainerName, "是否有商品往来", "是", ref errorMessage);
        }

        /// <summary>
        /// The next member number: 8 digits, after the highest bargainer name of 8 digits and after
        /// the loose-card numbers 00000000–00000049.
        /// </summary>
        [WebMethod]
        public string GetNewMemberID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                long max = 49, number;
                string userID = Store.UserID(UserInfoString);
                // Members keep their numbers in the same column of 会员基本信息.
                foreach (DataRow row in List(userID).Rows.Cast<DataRow>().Concat(Store.Table(userID, "会员基本信息", "往来单位名称").Rows.Cast<DataRow>()))
                {
                    string name = row["往来单位名称"].ToString();
                    if (name.Length == 8 && name.All(char.IsDigit) && long.TryParse(name, out number))
                        max = Math.Max(max, number);
                }
                return (max + 1).ToString("00000000");
            }
        }

        /// <summary>A bargainer added while a bill is entered: its name is also its number and short name.</summary>
        [WebMethod]
        public bool SystemAutoInsertBargainer(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDebtMoney, string IsDebtMerchandise, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(List(userID), BargainerName) != null)
                {
                    errorMessage = "往来单位“" + BargainerName + "”已存在。";
                    return false;
                }
                DataRow row = NewBargainer(userID, BargainerName);
                row["往来单位编号"] = BargainerName;
                // The client sends its list filter ("是" or "%"): a kind it did not ask for is 否.
                row["是否为供货商"] = YesNo(IsVendor == "是");
                row["是否为顾客"] = YesNo(IsBuyer == "是");
                row["是否有资金往来"] = YesNo(IsDebtMoney == "是");
                row["是否有商品往来"] = YesNo(IsDebtMerchandise == "是");
                row["说明"] = "系统自动增加项目";
                List(userID).Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool InsertBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if ((BargainerName ?? "").Trim() == "")
                {
                    errorMessage = "往来单位名称不能为空。";
                    return false;
                }
                if (Find(List(userID), BargainerName) != null)
                {
                    errorMessage = "往来单位“" + BargainerName + "”已存在。";
                    return false;
                }
                DataRow row = NewBargainer(userID, BargainerName);
                SetBusiness(row, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Leader, Bank, AccountID, TaxID, Fax, HTTP, Memo);
                SetDetails(row, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Phone, Address, PostCode);
                List(userID).Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                SetBusiness(row, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Leader, Bank, AccountID, TaxID, Fax, HTTP, Memo);
                SetDetails(row, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Phone, Address, PostCode);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The personal details only; the bargainer's kind and business details stay.</summary>
        [WebMethod]
        public bool UpdateBargainerInfoPart(string UserInfoString, string BargainerName, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(List(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                SetDetails(row, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Phone, Address, PostCode);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Renames the bargainer, and with it the journal lines and bills that name it.</summary>
        [WebMethod]
        public bool UpdateBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = List(userID);
                DataRow row = Find(list, OperatingBargainerName);
                if (NotFound(row, OperatingBargainerName, ref errorMessage))
                    return false;
                DataRow other = Find(list, NewBargainerName);
                if ((NewBargainerName ?? "").Trim() == "" || (other != null && other != row))
                {
                    errorMessage = "往来单位名称“" + NewBargainerName + "”已存在或无效。";
                    return false;
                }
                if (row["往来单位简称"].ToString() == row["往来单位名称"].ToString())
                    row["往来单位简称"] = NewBargainerName;
                Rename(userID, row, NewBargainerName);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// What the company owes the bargainer less what the bargainer owes the company, from the
        /// counterparty journal: 应付 + 借入 - 应收 - 借出 (a customer in debt has a negative balance).
        /// </summary>
        [WebMethod]
        public bool GetBargainerBalance(string UserInfoString, string bargainerName, ref decimal balance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                string name = (bargainerName ?? "").Trim();
                balance = Ledger.CounterpartyBalance(userID, name, "应付", null) + Ledger.CounterpartyBalance(userID, name, "借入", null)
                    - Ledger.CounterpartyBalance(userID, name, "应收", null) - Ledger.CounterpartyBalance(userID, name, "借出", null);
                return true;
            }
        }

        /// <summary>The opening amount the company owes the supplier (应付).</summary>
        [WebMethod]
        public bool InitDueMoney(string UserInfoString, string VendorName, decimal InitMoney, ref string errorMessage)
        {
            return SetOpening(UserInfoString, VendorName, InitMoney, "应付账款初始化余额", new[] { "应付" }, "期初应付账款", ref errorMessage);
        }

        /// <summary>The opening amount the customer owes the company (应收).</summary>
        [WebMethod]
        public bool InitReceivableMoney(string UserInfoString, string BuyerName, decimal InitMoney, ref string errorMessage)
        {
            return SetOpening(UserInfoString, BuyerName, InitMoney, "应收账款初始化余额", new[] { "应收" }, "期初应收账款", ref errorMessage);
        }

        /// <summary>The opening money lent (positive: 借出, the bargainer owes it) or borrowed (negative: 借入).</summary>
        [WebMethod]
        public bool InitBLMoney(string UserInfoString, string MoneyBargainerName, decimal InitMoney, ref string errorMessage)
        {
            return SetOpening(UserInfoString, MoneyBargainerName, InitMoney, "资金往来初始化余额", new[] { "借出", "借入" }, "期初资金往来", ref errorMessage);
        }

        // 客户查询 ----------------------------------------------------------------------------------

        /// <summary>What the customer spent in the range: the amounts of its sales lines, returns taken off.</summary>
        [WebMethod]
        public decimal GetCustomTotalMoney(string UserInfoString, string CustomName, DateTime DateFrom, DateTime DateTo, ref string errorMessage)
        {
            lock (Store.Sync)
                return SalesLines(Store.UserID(UserInfoString), CustomName, DateFrom, DateTo).Sum(l => Number(l.Item2, "金额"));
        }

        /// <summary>The goods the customer was given (sales lines of amount 0) in the range.</summary>
        [WebMethod]
        public DataSet GetCustomLargess(string UserInfoString, string CustomName, DateTime DateFrom, DateTime DateTo, ref string errorMessage)
        {
            lock (Store.Sync)
                return SalesResult("赠送商品", SalesLines(Store.UserID(UserInfoString), CustomName, DateFrom, DateTo)
                    .Where(l => l.Item3 > 0 && Number(l.Item2, "金额") == 0 && Number(l.Item2, "销售数量") != 0), false);
        }

        /// <summary>The prices the customer paid for the product (every product when merchandiseID is "") by date.</summary>
        [WebMethod]
        public DataSet LoadCustomPriceList(string UserInfoString, string CustomName, string merchandiseID, DateTime DateFrom, DateTime DateTo, ref string errorMessage)
        {
            lock (Store.Sync)
                return SalesResult("价格列表", SalesLines(Store.UserID(UserInfoString), CustomName, DateFrom, DateTo)
                    .Where(l => l.Item3 > 0 && ((merchandiseID ?? "") == "" || Text(l.Item2, "商品内码") == merchandiseID)), true);
        }

        /// <summary>The customers' names (是否为顾客 = 是): the active ones, or all for LoadMode "全部" or "All".</summary>
        [WebMethod]
        public DataSet GetBuyerNameList(string UserInfoString, string LoadMode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                string state = LoadMode == "全部" || LoadMode == "All" ? "" : " AND 有效 = '是'";
                return Store.Result(list, list.Select("是否为顾客 = '是'" + state, "往来单位名称"));
            }
        }

        // 业务往来单位 ------------------------------------------------------------------------------

        [WebMethod]
        public DataSet GetOtherBargainerList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable others = Others(Store.UserID(UserInfoString));
                return Store.Result(others, others.Select("", "往来单位名称"));
            }
        }

        [WebMethod]
        public bool OtherBargainerExist(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
                return Find(Others(Store.UserID(UserInfoString)), BargainerName) != null;
        }

        private bool InsertOther(string UserInfoString, string BargainerName, Action<DataRow> fill, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable others = Others(userID);
                if ((BargainerName ?? "").Trim() == "" || Find(others, BargainerName) != null)
                {
                    errorMessage = "业务往来单位“" + BargainerName + "”已存在或无效。";
                    return false;
                }
                DataRow row = others.NewRow();
                row["用户编号"] = userID;
                row["往来单位名称"] = BargainerName;
                fill(row);
                others.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Added while a bill is entered; its 负责人 says so, as the client shows it.</summary>
        [WebMethod]
        public bool SystemAutoInsertOtherBargainer(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            return InsertOther(UserInfoString, BargainerName, row => row["负责人"] = "系统自动增加项目", ref errorMessage);
        }

        private static void SetOther(DataRow row, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ,
            string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode)
        {
            row["负责人"] = Leader;
            row["开户行"] = Bank;
            row["账号"] = AccountID;
            row["税号"] = TaxID;
            row["Email"] = Email;
            row["MSN"] = MSN;
            row["QQ"] = QQ;
            row["联系电话"] = Phone;
            row["传真"] = Fax;
            row["邮政地址"] = Address;
            row["邮政编码"] = PostCode;
            row["网址"] = HTTP;
            row["往来单位助记码"] = AidCode;
        }

        [WebMethod]
        public bool InsertOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string errorMessage)
        {
            return InsertOther(UserInfoString, BargainerName,
                row => SetOther(row, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode), ref errorMessage);
        }

        [WebMethod]
        public bool UpdateOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Others(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                SetOther(row, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Renames the other bargainer, and with it the journal lines and bills that name it.</summary>
        [WebMethod]
        public bool UpdateOtherBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable others = Others(userID);
                DataRow row = Find(others, OperatingBargainerName);
                if (NotFound(row, OperatingBargainerName, ref errorMessage))
                    return false;
                DataRow other = Find(others, NewBargainerName);
                if ((NewBargainerName ?? "").Trim() == "" || (other != null && other != row))
                {
                    errorMessage = "业务往来单位名称“" + NewBargainerName + "”已存在或无效。";
                    return false;
                }
                Rename(userID, row, NewBargainerName);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteOtherBargainerInfo(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Others(userID), BargainerName);
                if (NotFound(row, BargainerName, ref errorMessage))
                    return false;
                row.Delete();
                Store.Save(userID);
                return true;
            }
        }

        // 在线查询设置 ------------------------------------------------------------------------------

        /// <summary>
        /// The online-query settings of a bargainer (or member number): OperateType "修改" changes
        /// the existing ones, any other adds them.
        /// </summary>
        [WebMethod]
        public bool SetOnlineQueryInfo(string UserInfoString, string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable online = Online(userID);
                DataRow row = Find(online, bargainerName);
                if (OperateType == "修改")
                {
                    if (row == null)
                    {
                        errorMessage = "“" + bargainerName + "”没有在线信息。";
                        return false;
                    }
                }
                else if (row != null)
                {
                    errorMessage = "“" + bargainerName + "”的在线信息已存在。";
                    return false;
                }
                else
                {
                    row = online.NewRow();
                    row["用户编号"] = userID;
                    row["往来单位名称"] = bargainerName;
                    online.Rows.Add(row);
                }
                row["允许在线查询"] = YesNo(allowToUserOnlineQuery);
                row["密码"] = pwd;
                row["允许查询价格"] = YesNo(allowToQueryPrice);
                row["允许查询库存"] = allowToQueryStorage;
                row["往来单位类型"] = bargainerType;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable online = Online(Store.UserID(UserInfoString));
                return Store.Result(online, online.Select("往来单位名称 = " + Store.Quote((bargainer ?? "").Trim())));
            }
        }

        [WebMethod]
        public bool DeleteOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Online(userID), bargainer);
                if (row == null)
                {
                    errorMessage = "“" + bargainer + "”没有在线信息。";
                    return false;
                }
                row.Delete();
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdataOnlineBargainerName(string UserInfoString, string oldName, string newName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable online = Online(userID);
                DataRow row = Find(online, oldName);
                if (row == null)
                {
                    errorMessage = "“" + oldName + "”没有在线信息。";
                    return false;
                }
                DataRow other = Find(online, newName);
                if (other != null && other != row)
                {
                    errorMessage = "“" + newName + "”的在线信息已存在。";
                    return false;
                }
                row["往来单位名称"] = newName;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool IsValueBargainerNameInOnlineInfo(string UserInfoString, string bargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
                return Find(Online(Store.UserID(UserInfoString)), bargainerName) != null;
        }
    }
}
