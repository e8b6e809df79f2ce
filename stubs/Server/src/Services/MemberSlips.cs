using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The member points journal 会员积分流水 (the member service's: total and usable points, each
    /// 增加/减少): one line per slip that changes a member's points, under the slip's ID (票据编号).
    /// </summary>
    static class MemberPoints
    {
        /// <summary>Points up or down; usableOnly for points spent on gifts, which leave the total as it is.</summary>
        public static void Post(string userID, string billID, string memberID, DateTime date, string category, string summary,
            decimal increase, decimal decrease, bool usableOnly = false)
        {
            DataTable journal = WebServiceMemberBaseInfo.Journal(userID);
            int number = journal.Select().Select(r => (int)r["流水号"]).DefaultIfEmpty(0).Max() + 1;
            journal.Rows.Add(userID, number, memberID, date, category, billID, summary,
                increase, usableOnly ? 0 : decrease, increase, decrease);
        }

        /// <summary>Takes a slip's lines out of the points journal and of the money and stock journals.</summary>
        public static void Remove(string userID, string billID)
        {
            DataTable journal = WebServiceMemberBaseInfo.Journal(userID);
            foreach (DataRow line in journal.Select("票据编号 = " + Store.Quote(billID)))
                journal.Rows.Remove(line);
            Ledger.Remove(userID, billID);
        }
    }

    /// <summary>
    /// One kind of member slip: its table, whose first column is the slip ID and second its date,
    /// and its ID prefix. New IDs are the prefix, the day (yyyyMMdd) and a four-digit number. A
    /// list holds the slips dated from FromDate up to, not including, BeforeDate.
    /// </summary>
    class MemberSlip
    {
        readonly string table, name, prefix;
        readonly string[] columns;
        public readonly string Key, Date;

        public MemberSlip(string table, string name, string prefix, params string[] columns)
        {
            this.table = table;
            this.name = name;
            this.prefix = prefix;
            this.columns = columns;
            Key = columns[0];
            Date = columns[1].Split(':')[0];
        }

        public DataTable Rows(string userID)
        {
            return Store.Table(userID, table, columns);
        }

        public DataRow Find(string userID, string id)
        {
            return Rows(userID).Select(Key + " = " + Store.Quote(id ?? "")).FirstOrDefault();
        }

        public DataSet List(string userID, DateTime from, DateTime before)
        {
            DataTable rows = Rows(userID);
            return Store.Result(rows, rows.Select("", Date + ", " + Key).Where(r => (DateTime)r[Date] >= from && (DateTime)r[Date] < before));
        }

        public string NewID(string userID)
        {
            return Store.NextID(Rows(userID), Key, prefix);
        }

        /// <summary>A new slip (values: the columns after the ID, in order); null when the ID is empty or taken.</summary>
        public DataRow Insert(string userID, string id, ref string errorMessage, params object[] values)
        {
            errorMessage = string.IsNullOrEmpty(id) ? name + "编号不能为空。"
                : Find(userID, id) != null ? name + "编号“" + id + "”已存在。" : "";
            if (errorMessage != "")
                return null;
            DataRow row = Rows(userID).NewRow();
            row["用户编号"] = userID;
            row[Key] = id;
            Fill(row, values);
            row.Table.Rows.Add(row);
            return row;
        }

        /// <summary>The slip rewritten with the values; null when there is no such slip.</summary>
        public DataRow Update(string userID, string id, ref string errorMessage, params object[] values)
        {
            DataRow row = Existing(userID, id, ref errorMessage);
            if (row != null)
                Fill(row, values);
            return row;
        }

        /// <summary>The slip, or null with a message saying it does not exist.</summary>
        public DataRow Existing(string userID, string id, ref string errorMessage)
        {
            DataRow row = Find(userID, id);
            if (row == null)
                errorMessage = name + "“" + id + "”不存在。";
            return row;
        }

        void Fill(DataRow row, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                row[columns[i + 1].Split(':')[0]] = values[i] ?? "";
        }
    }

    /// <summary>
    /// Stands in for the member price service (WebServiceMemberPrice.asmx): table 商品会员价格信息,
    /// one price (会员价) per item (商品内码) and member level (会员等级).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberPrice : WebService
    {
        internal static DataTable Prices(string userID)
        {
            return Store.Table(userID, "商品会员价格信息", "商品内码", "商品名称", "会员等级", "会员价:Decimal");
        }

        static DataRow Find(DataTable prices, string merchandiseID, string level)
        {
            return prices.Select("商品内码 = " + Store.Quote(merchandiseID ?? "") + " AND 会员等级 = " + Store.Quote(level ?? "")).FirstOrDefault();
        }

        /// <summary>Sets the item's price for the level, adding it when the item has none for it yet.</summary>
        static bool Set(string userID, string merchandiseID, string merchandiseName, string level, decimal price, ref string errorMessage)
        {
            if ((merchandiseID ?? "") == "" || (level ?? "").Trim() == "")
            {
                errorMessage = "商品内码和会员等级不能为空。";
                return false;
            }
            DataTable prices = Prices(userID);
            DataRow row = Find(prices, merchandiseID, level);
            if (row == null)
            {
                row = prices.NewRow();
                row["用户编号"] = userID;
                row["商品内码"] = merchandiseID;
                row["会员等级"] = level;
                prices.Rows.Add(row);
            }
            row["商品名称"] = merchandiseName ?? "";
            row["会员价"] = price;
            return true;
        }

        [WebMethod]
        public DataSet GetMemberPrice(string UserInfoString, string merchandiseID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable prices = Prices(Store.UserID(UserInfoString));
                return Store.Result(prices, prices.Select("商品内码 = " + Store.Quote(merchandiseID ?? "")));
            }
        }

        [WebMethod]
        public DataSet GetAllMemberPrice(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable prices = Prices(Store.UserID(UserInfoString));
                return Store.Result(prices, prices.Select("", "商品内码"));
            }
        }

        [WebMethod]
        public bool UpdateMemberPrice(string UserInfoString, string merchandiseID, string merchandiseName, string MemberLevel, decimal Price, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!Set(userID, merchandiseID, merchandiseName, MemberLevel, Price, ref errorMessage))
                    return false;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Sets the item's prices for the levels in the rows sent (会员等级, 会员价).</summary>
        [WebMethod]
        public bool UpdateMemberGradePrice(string UserInfoString, string merchandiseID, string merchandiseName, DataSet MerchandiseMemberPriceDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (MerchandiseMemberPriceDS == null || MerchandiseMemberPriceDS.Tables.Count == 0)
                {
                    errorMessage = "没有会员价。";
                    return false;
                }
                DataRow[] sent = MerchandiseMemberPriceDS.Tables[0].Select();
                DataRow wrong = sent.FirstOrDefault(r => { decimal price; return !decimal.TryParse(r["会员价"].ToString(), out price); });
                if (wrong != null)
                {
                    errorMessage = "会员价“" + wrong["会员价"] + "”无效。";
                    return false;
                }
                foreach (DataRow row in sent)
                    if (!Set(userID, merchandiseID, merchandiseName, row["会员等级"].ToString(), decimal.Parse(row["会员价"].ToString()), ref errorMessage))
                        return false;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteMemberPrice(string UserInfoString, string merchandiseID, string MemberLevel, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Prices(userID), merchandiseID, MemberLevel);
                if (row == null)
                {
                    errorMessage = "该商品会员价不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Whether any item has a price for the level.</summary>
        [WebMethod]
        public bool MemberPriceExist(string UserInfoString, string MemberLevelName, ref string errorMessage)
        {
            lock (Store.Sync)
                return Prices(Store.UserID(UserInfoString)).Select("会员等级 = " + Store.Quote(MemberLevelName ?? "")).Length > 0;
        }
    }

    /// <summary>
    /// Stands in for the member top-up service (WebServiceMemberPrepaid.asmx): 会员充值单基本信息,
    /// each putting money on a member's card (会员编号, also under 会员卡号 as the client reads it)
    /// and taking it into an account (收款账户名称) in the money journal. A card's balance is the
    /// sum of its top-ups; its ledger lists them with the balance after each.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberPrepaid : WebService
    {
        private const string Category = "会员充值";

        static readonly MemberSlip Slip = new MemberSlip("会员充值单基本信息", "充值单", "CZD", "充值单编号", "充值日期:DateTime",
            "会员编号", "会员卡号", "充值金额:Decimal", "摘要", "收款账户名称", "经手人", "新会员等级");

        static void Post(string userID, DataRow row)
        {
            string id = row[Slip.Key].ToString();
            Ledger.Remove(userID, id);
            Ledger.Money(userID, id, row["收款账户名称"].ToString(), (DateTime)row["充值日期"], Category, row["会员编号"].ToString(),
                row["摘要"].ToString(), (decimal)row["充值金额"], 0, row["经手人"].ToString());
        }

        /// <summary>The member's level becomes the one the top-up names, if it names one.</summary>
        static void SetLevel(string userID, string memberID, string level)
        {
            DataSet data = Store.User(userID);
            if ((level ?? "").Trim() == "" || !data.Tables.Contains("会员基本信息"))
                return;
            DataTable members = data.Tables["会员基本信息"];
            if (members.Columns.Contains("往来单位名称") && members.Columns.Contains("当前等级"))
                foreach (DataRow member in members.Select("往来单位名称 = " + Store.Quote(memberID ?? "")))
                    member["当前等级"] = level;
        }

        static decimal Balance(string userID, string memberID)
        {
            return WebServiceMemberBaseInfo.PrepaidBalance(userID, memberID ?? "");
        }

        [WebMethod]
        public DataSet GetPrepaidList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertPrepaidBaseInfo(string UserInfoString, string PrepaidID, DateTime PrepaidDate, string MemberID, decimal PrepaidMoney, string Abstract, string Account, string Staff, string newMemberLevel, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Insert(userID, PrepaidID, ref errorMessage, PrepaidDate, MemberID, MemberID, PrepaidMoney, Abstract, Account, Staff, newMemberLevel);
                if (row == null)
                    return false;
                Post(userID, row);
                SetLevel(userID, MemberID, newMemberLevel);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdatePrepaidBaseInfo(string UserInfoString, string PrepaidID, DateTime PrepaidDate, string MemberID, decimal PrepaidMoney, string Abstract, string Account, string Staff, string newMemberLevel, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Update(userID, PrepaidID, ref errorMessage, PrepaidDate, MemberID, MemberID, PrepaidMoney, Abstract, Account, Staff, newMemberLevel);
                if (row == null)
                    return false;
                Post(userID, row);
                SetLevel(userID, MemberID, newMemberLevel);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewPrepaidID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool PrepaidIDExist(string UserInfoString, string PrepaidID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.Find(Store.UserID(UserInfoString), PrepaidID) != null;
        }

        /// <summary>Deletes the slip as stored (the card, amount and account the client sends are not needed).</summary>
        [WebMethod]
        public bool DeletePrepaid(string UserInfoString, string PrepaidID, string MemberIDTemp, decimal PrepaidMoneyTemp, string PrepaidAccountTemp, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Existing(userID, PrepaidID, ref errorMessage);
                if (row == null)
                    return false;
                Ledger.Remove(userID, row[Slip.Key].ToString());
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// The top-ups dated in the range, by card and date: 流水号 (the top-up's place in the
        /// card's history), 会员卡号, 记账日期, 业务分类, 票据编号, 摘要, 收入金额, 支出金额 and the
        /// card's balance after it (余额).
        /// </summary>
        [WebMethod]
        public DataSet GetMemberPrepaidBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable book = new DataTable("会员卡储值明细账");
                book.Columns.Add("流水号", typeof(int));
                book.Columns.Add("会员卡号");
                book.Columns.Add("记账日期", typeof(DateTime));
                book.Columns.Add("业务分类");
                book.Columns.Add("票据编号");
                book.Columns.Add("摘要");
                book.Columns.Add("收入金额", typeof(decimal));
                book.Columns.Add("支出金额", typeof(decimal));
                book.Columns.Add("余额", typeof(decimal));
                DataTable slips = Slip.Rows(Store.UserID(UserInfoString));
                foreach (var card in slips.Select("", "充值日期, 充值单编号").GroupBy(r => r["会员编号"].ToString()).OrderBy(g => g.Key))
                {
                    int number = 0;
                    decimal balance = 0;
                    foreach (DataRow slip in card)
                    {
                        number++;
                        balance += (decimal)slip["充值金额"];
                        DateTime date = (DateTime)slip["充值日期"];
                        if (date >= BeginDate && date < EndDate)
                            book.Rows.Add(number, card.Key, date, Category, slip["充值单编号"], slip["摘要"], slip["充值金额"], 0m, balance);
                    }
                }
                DataSet result = new DataSet();
                result.Tables.Add(book);
                return result;
            }
        }

        /// <summary>Every card with top-ups (会员卡号) and its balance (余额).</summary>
        [WebMethod]
        public DataSet GetMemberPrepaidBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = new DataTable("会员卡余额");
                list.Columns.Add("会员卡号");
                list.Columns.Add("余额", typeof(decimal));
                string userID = Store.UserID(UserInfoString);
                foreach (string card in Slip.Rows(userID).Select().Select(r => r["会员编号"].ToString()).Distinct().OrderBy(c => c))
                    list.Rows.Add(card, Balance(userID, card));
                DataSet result = new DataSet();
                result.Tables.Add(list);
                return result;
            }
        }

        /// <summary>The card's balance (BargainerName is the member ID).</summary>
        [WebMethod]
        public decimal GetPrepaidBalance(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
                return Balance(Store.UserID(UserInfoString), BargainerName);
        }
    }

    /// <summary>
    /// Stands in for the gift-for-points service (WebServiceMemberPresent.asmx): 会员赠品单基本信息
    /// with its lines in 会员赠品单明细信息 (单内序号 1, 2, … within a slip). A slip takes its
    /// 抵扣积分总数 off the member's points and its goods out of its warehouse.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberPresent : WebService
    {
        private const string Category = "积分兑换赠品";

        static readonly MemberSlip Slip = new MemberSlip("会员赠品单基本信息", "赠品单", "ZPD", "赠品单编号", "赠送日期:DateTime",
            "仓库", "会员编号", "会员姓名", "抵扣积分总数:Decimal", "经手人", "备注");

        static readonly string[] LineColumns = { "赠品单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位",
            "单品抵扣积分:Decimal", "数量:Decimal", "抵扣积分小计:Decimal" };

        static DataTable Lines(string userID)
        {
            return Store.Table(userID, "会员赠品单明细信息", LineColumns);
        }

        static DataRow[] LinesOf(string userID, string id)
        {
            return Lines(userID).Select("赠品单编号 = " + Store.Quote(id ?? ""), "单内序号");
        }

        /// <summary>Rewrites the slip's journal lines: its points off, its goods out.</summary>
        static void Post(string userID, DataRow slip)
        {
            string id = slip[Slip.Key].ToString(), staff = slip["经手人"].ToString(), summary = slip["备注"].ToString();
            DateTime date = (DateTime)slip["赠送日期"];
            MemberPoints.Remove(userID, id);
            MemberPoints.Post(userID, id, slip["会员编号"].ToString(), date, Category, summary, 0, (decimal)slip["抵扣积分总数"], true);
            foreach (DataRow line in LinesOf(userID, id))
                Ledger.StockOut(userID, id, line["商品内码"].ToString(), slip["仓库"].ToString(), date, Category, summary, (decimal)line["数量"], staff);
        }

        static void FillLine(DataRow line, string merchandiseID, string MerchandiseName, string Unit, decimal UseIntegralPrice, decimal Amount, decimal TotalIntegral)
        {
            line["商品内码"] = merchandiseID ?? "";
            line["商品名称"] = MerchandiseName ?? "";
            line["计量单位"] = Unit ?? "";
            line["单品抵扣积分"] = UseIntegralPrice;
            line["数量"] = Amount;
            line["抵扣积分小计"] = TotalIntegral;
        }

        [WebMethod]
        public DataSet GetMemberPresentList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        /// <summary>The slips dated in the range with their lines: one row per line (a slip without lines has one row).</summary>
        [WebMethod]
        public DataSet GetMemberPresentAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable slips = Slip.List(userID, FromDate, BeforeDate).Tables[0], lines = Lines(userID), all = slips.Clone();
                foreach (DataColumn column in lines.Columns)
                    if (!all.Columns.Contains(column.ColumnName))
                        all.Columns.Add(column.ColumnName, column.DataType);
                foreach (DataRow slip in slips.Rows)
                {
                    foreach (DataRow line in LinesOf(userID, slip[Slip.Key].ToString()).DefaultIfEmpty())
                    {
                        DataRow row = all.NewRow();
                        foreach (DataColumn column in slips.Columns)
                            row[column.ColumnName] = slip[column];
                        if (line != null)
                            foreach (DataColumn column in lines.Columns)
                                row[column.ColumnName] = line[column];
                        all.Rows.Add(row);
                    }
                }
                DataSet result = new DataSet();
                result.Tables.Add(all);
                return result;
            }
        }

        [WebMethod]
        public bool InsertMemberPresentBaseInfo(string UserInfoString, string MemberPresentID, DateTime MemberPresentDate, string Warehouse, string MemberID, string MemberName, decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Insert(userID, MemberPresentID, ref errorMessage, MemberPresentDate, Warehouse, MemberID, MemberName, UseIntegral, Staff, Memo);
                if (row == null)
                    return false;
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemberPresentBaseInfo(string UserInfoString, string MemberPresentID, DateTime MemberPresentDate, string Warehouse, string MemberID, string MemberName, decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Update(userID, MemberPresentID, ref errorMessage, MemberPresentDate, Warehouse, MemberID, MemberName, UseIntegral, Staff, Memo);
                if (row == null)
                    return false;
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewMemberPresentID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool MemberPresentIDExist(string UserInfoString, string MemberPresentID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Slip.Find(Store.UserID(UserInfoString), MemberPresentID) != null;
        }

        /// <summary>Deletes the slip with its lines, and gives back its points and goods.</summary>
        [WebMethod]
        public bool DeleteMemberPresent(string UserInfoString, string MemberPresentID, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Slip.Existing(userID, MemberPresentID, ref errorMessage);
                if (row == null)
                    return false;
                string id = row[Slip.Key].ToString();
                MemberPoints.Remove(userID, id);
                foreach (DataRow line in LinesOf(userID, id))
                    line.Table.Rows.Remove(line);
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetMemberPresentDetailList(string UserInfoString, string MemberPresentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(Lines(userID), LinesOf(userID, MemberPresentID));
            }
        }

        [WebMethod]
        public bool InsertMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, string merchandiseID, string MerchandiseName, string Unit, decimal UseIntegralPrice, decimal Amount, decimal TotalIntegral, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow slip = Slip.Existing(userID, MemberPresentID, ref errorMessage);
                if (slip == null)
                    return false;
                if (LinesOf(userID, MemberPresentID).Any(l => (int)l["单内序号"] == Number))
                {
                    errorMessage = "赠品单“" + MemberPresentID + "”已有序号" + Number + "。";
                    return false;
                }
                DataTable lines = Lines(userID);
                DataRow line = lines.NewRow();
                line["用户编号"] = userID;
                line["赠品单编号"] = slip[Slip.Key];
                line["单内序号"] = Number;
                FillLine(line, merchandiseID, MerchandiseName, Unit, UseIntegralPrice, Amount, TotalIntegral);
                lines.Rows.Add(line);
                Post(userID, slip);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, string merchandiseID, string MerchandiseName, string Unit, decimal UseIntegralPrice, decimal Amount, decimal TotalIntegral, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow slip = Slip.Existing(userID, MemberPresentID, ref errorMessage);
                DataRow line = slip == null ? null : LinesOf(userID, MemberPresentID).FirstOrDefault(l => (int)l["单内序号"] == Number);
                if (line == null)
                {
                    errorMessage = "赠品单“" + MemberPresentID + "”没有序号" + Number + "。";
                    return false;
                }
                FillLine(line, merchandiseID, MerchandiseName, Unit, UseIntegralPrice, Amount, TotalIntegral);
                Post(userID, slip);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the line; the lines after it move up, so they stay numbered 1, 2, … as the client renumbers them.</summary>
        [WebMethod]
        public bool DeleteMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow slip = Slip.Existing(userID, MemberPresentID, ref errorMessage);
                DataRow line = slip == null ? null : LinesOf(userID, MemberPresentID).FirstOrDefault(l => (int)l["单内序号"] == Number);
                if (line == null)
                {
                    errorMessage = "赠品单“" + MemberPresentID + "”没有序号" + Number + "。";
                    return false;
                }
                line.Table.Rows.Remove(line);
                int number = 0;
                foreach (DataRow rest in LinesOf(userID, MemberPresentID))
                    rest["单内序号"] = ++number;
                Post(userID, slip);
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>
    /// A slip that adds points to a member (bonus points, increase true) or takes them off
    /// (points deduction): its slip kind and the points journal line it posts.
    /// </summary>
    class PointsSlip
    {
        readonly MemberSlip slip;
        readonly string category, points;
        readonly bool increase;

        public PointsSlip(MemberSlip slip, string category, string points, bool increase)
        {
            this.slip = slip;
            this.category = category;
            this.points = points;
            this.increase = increase;
        }

        void Post(string userID, DataRow row)
        {
            string id = row[slip.Key].ToString();
            decimal amount = (decimal)row[points];
            MemberPoints.Remove(userID, id);
            MemberPoints.Post(userID, id, row["会员编号"].ToString(), (DateTime)row[slip.Date], category, row["说明"].ToString(),
                increase ? amount : 0, increase ? 0 : amount);
        }

        public DataSet List(string UserInfoString, DateTime FromDate, DateTime BeforeDate)
        {
            lock (Store.Sync)
                return slip.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        public bool Insert(string UserInfoString, string id, DateTime date, string memberID, decimal integral, string staff, string memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = slip.Insert(userID, id, ref errorMessage, date, memberID, integral, staff, memo);
                if (row == null)
                    return false;
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        public bool Update(string UserInfoString, string id, DateTime date, string memberID, decimal integral, string staff, string memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = slip.Update(userID, id, ref errorMessage, date, memberID, integral, staff, memo);
                if (row == null)
                    return false;
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        public string NewID(string UserInfoString)
        {
            lock (Store.Sync)
                return slip.NewID(Store.UserID(UserInfoString));
        }

        public bool Exists(string UserInfoString, string id)
        {
            lock (Store.Sync)
                return slip.Find(Store.UserID(UserInfoString), id) != null;
        }

        public bool Delete(string UserInfoString, string id, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = slip.Existing(userID, id, ref errorMessage);
                if (row == null)
                    return false;
                MemberPoints.Remove(userID, row[slip.Key].ToString());
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>
    /// Stands in for the bonus-points service (WebServiceMemberIntegralPresent.asmx):
    /// 会员赠送积分单基本信息, each adding 赠送积分 to a member's points.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberIntegralPresent : WebService
    {
        static readonly PointsSlip Slip = new PointsSlip(new MemberSlip("会员赠送积分单基本信息", "赠送积分单", "ZSJF",
            "赠送积分单编号", "赠送日期:DateTime", "会员编号", "赠送积分:Decimal", "经手人", "说明"), "赠送积分", "赠送积分", true);

        [WebMethod]
        public DataSet GetMemberIntegralPresentList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            return Slip.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertMemberIntegralPresentBaseInfo(string UserInfoString, string MemberIntegralPresentID, DateTime MemberIntegralPresentDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            return Slip.Insert(UserInfoString, MemberIntegralPresentID, MemberIntegralPresentDate, MemberID, Integral, Staff, Memo, ref errorMessage);
        }

        /// <summary>Rewrites the slip; its points move from the old member to the new one with its journal line.</summary>
        [WebMethod]
        public bool UpdateMemberIntegralPresentBaseInfo(string UserInfoString, string MemberIntegralPresentID, DateTime MemberIntegralPresentDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            return Slip.Update(UserInfoString, MemberIntegralPresentID, MemberIntegralPresentDate, MemberID, Integral, Staff, Memo, ref errorMessage);
        }

        [WebMethod]
        public string NewMemberIntegralPresentID(string UserInfoString, ref string errorMessage)
        {
            return Slip.NewID(UserInfoString);
        }

        [WebMethod]
        public bool MemberIntegralPresentIDExist(string UserInfoString, string MemberIntegralPresentID, ref string errorMessage)
        {
            return Slip.Exists(UserInfoString, MemberIntegralPresentID);
        }

        [WebMethod]
        public bool DeleteMemberIntegralPresent(string UserInfoString, string MemberIntegralPresentID, string MemberID, string AutoGrade, ref string errorMessage)
        {
            return Slip.Delete(UserInfoString, MemberIntegralPresentID, ref errorMessage);
        }
    }

    /// <summary>
    /// Stands in for the points-deduction service (WebServiceMemberIntegralDeduct.asmx):
    /// 会员扣除积分单基本信息, each taking 扣除积分 off a member's points.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberIntegralDeduct : WebService
    {
        static readonly PointsSlip Slip = new PointsSlip(new MemberSlip("会员扣除积分单基本信息", "扣除积分单", "KCJF",
            "扣除积分单编号", "扣除日期:DateTime", "会员编号", "扣除积分:Decimal", "经手人", "说明"), "扣除积分", "扣除积分", false);

        [WebMethod]
        public DataSet GetMemberIntegralDeductList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            return Slip.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            return Slip.Insert(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, Integral, Staff, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage)
        {
            return Slip.Update(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, Integral, Staff, Memo, ref errorMessage);
        }

        [WebMethod]
        public string NewMemberIntegralDeductID(string UserInfoString, ref string errorMessage)
        {
            return Slip.NewID(UserInfoString);
        }

        [WebMethod]
        public bool MemberIntegralDeductIDExist(string UserInfoString, string MemberIntegralDeductID, ref string errorMessage)
        {
            return Slip.Exists(UserInfoString, MemberIntegralDeductID);
        }

        [WebMethod]
        public bool DeleteMemberIntegralDeduct(string UserInfoString, string MemberIntegralDeductID, string MemberID, string AutoGrade, ref string errorMessage)
        {
            return Slip.Delete(UserInfoString, MemberIntegralDeductID, ref errorMessage);
        }
    }
}
