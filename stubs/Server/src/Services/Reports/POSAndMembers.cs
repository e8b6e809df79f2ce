using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// What the POS sales and member reports are computed from. POS sales are the till bills the
    /// server holds (POS销售单基本信息, their lines in POS销售单详细信息 and payments in
    /// POS销售单付款信息, columned as the till's local database): 业务类型 销售, 退货 (amounts
    /// negative) or 会员卡充值 (a top-up of the card in 顾客, no lines); 结账状态 已结账, 已赊账 (on
    /// credit), 收应收款 (a receivable collected) or 未结账 (still open, never counted). A sale is a
    /// bill of 销售 or 退货 that is settled or on credit. Member figures come from the member
    /// service's tables: points from the journal 会员积分流水; prepaid balances from top-up slips
    /// (会员充值单基本信息), till top-ups, till payments by member card (结算方式 会员卡) and
    /// cleared balances (会员储值清零); gifts for points from 会员赠品单基本信息 and its lines.
    /// Date ranges are whole days, both ends included.
    /// </summary>
    static class POSAndMemberReports
    {
        public const string TopUp = "会员卡充值", MemberCard = "会员卡";

        public static DataTable Bills(string userID)
        {
            return Store.Table(userID, "POS销售单基本信息", "销售单编号", "销售日期:DateTime", "业务类型", "POS机编号", "仓库", "顾客",
                "总金额:Decimal", "结账状态", "免收金额:Decimal", "销售收入:Decimal", "收款员", "是否已交班", "是否已日结账", "是否已记账",
                "备注", "操作员", "获得积分:Decimal");
        }

        public static DataTable Lines(string userID)
        {
            return Store.Table(userID, "POS销售单详细信息", "销售单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位",
                "零售价:Decimal", "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal", "序列号", "是否已记账", "商品备注");
        }

        public static DataTable Payments(string userID)
        {
            return Store.Table(userID, "POS销售单付款信息", "销售单编号", "序号:Int32", "结算方式", "交易编号", "收款账户",
                "顾客付款:Decimal", "找零金额:Decimal", "是否已记账");
        }

        /// <summary>A table of another service as it stands (an empty one when the user has none yet).</summary>
        public static DataTable Existing(string userID, string name)
        {
            DataSet data = Store.User(userID);
            return data.Tables.Contains(name) ? data.Tables[name] : new DataTable(name);
        }

        public static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        public static decimal Number(DataRow row, string column)
        {
            decimal number;
            object value = row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
            if (value is decimal || value is int || value is double || value is long)
                return Convert.ToDecimal(value);
            return decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        public static DateTime Date(DataRow row, string column)
        {
            object value = row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
            DateTime date;
            return value is DateTime ? (DateTime)value : DateTime.TryParse(value.ToString(), out date) ? date : DateTime.MinValue;
        }

        public static bool InDays(DateTime date, DateTime begin, DateTime end)
        {
            return date >= begin.Date && date < end.Date.AddDays(1);
        }

        public static bool IsSale(DataRow bill)
        {
            string state = Text(bill, "结账状态"), category = Text(bill, "业务类型");
            return (category == "销售" || category == "退货") && (state == "已结账" || state == "已赊账");
        }

        /// <summary>The bills dated in the range, by date and ID.</summary>
        public static IEnumerable<DataRow> BillsIn(string userID, DateTime begin, DateTime end)
        {
            return Bills(userID).Select("", "销售日期, 销售单编号").Where(b => InDays(Date(b, "销售日期"), begin, end));
        }

        /// <summary>The bills dated in the range that are not still open.</summary>
        public static IEnumerable<DataRow> ClosedIn(string userID, DateTime begin, DateTime end)
        {
            return BillsIn(userID, begin, end).Where(b => Text(b, "结账状态") != "未结账");
        }

        public static DataTable NewTable(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return table;
        }

        /// <summary>
        /// The answer's table named "Table", as a plain database query names it: the report object
        /// (ClassLibraryOperation.ClassReport) clears its one DataSet, merges each answer into it and
        /// reads its first table, so every report it loads must land in that same table.
        /// </summary>
        public static DataSet Plain(DataSet answer)
        {
            answer.Tables[0].TableName = "Table";
            return answer;
        }

        public static DataSet Answer(DataTable table)
        {
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        /// <summary>
        /// One row per line of the given bills: the bill's columns, then the line's (its key once);
        /// bills without lines give no row.
        /// </summary>
        public static DataTable Join(string name, DataTable bills, IEnumerable<DataRow> chosen, DataTable lines, string key, string order)
        {
            DataTable joined = bills.Clone();
            joined.TableName = name;
            foreach (DataColumn column in lines.Columns)
                if (!joined.Columns.Contains(column.ColumnName))
                    joined.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow bill in chosen)
                foreach (DataRow line in lines.Columns.Contains(key) ? lines.Select(key + " = " + Store.Quote(bill[key].ToString()), order) : new DataRow[0])
                {
                    DataRow row = joined.NewRow();
                    foreach (DataColumn column in bills.Columns)
                        row[column.ColumnName] = bill[column];
                    foreach (DataColumn column in lines.Columns)
                        row[column.ColumnName] = line[column];
                    joined.Rows.Add(row);
                }
            return joined;
        }

        /// <summary>The bills' lines with their bill's columns and the goods' 规格.</summary>
        public static DataSet SaleLines(string userID, IEnumerable<DataRow> bills)
        {
            DataTable joined = Join("POS销售信息", Bills(userID), bills, Lines(userID), "销售单编号", "单内序号");
            joined.Columns.Add("规格");
            DataTable goods = Existing(userID, "商品基本信息");
            foreach (DataRow row in joined.Rows)
                if (goods.Columns.Contains("商品内码") && goods.Columns.Contains("规格"))
                    row["规格"] = goods.Select("商品内码 = " + Store.Quote(row["商品内码"].ToString())).Select(g => g["规格"].ToString()).FirstOrDefault() ?? "";
            return Answer(joined);
        }

        /// <summary>The sales' lines summed by item: 商品内码, 商品名称, 计量单位, 销售数量, 金额.</summary>
        public static DataTable ByItem(string userID, DateTime begin, DateTime end, string name)
        {
            DataTable items = NewTable(name, "商品内码", "商品名称", "计量单位", "销售数量:Decimal", "金额:Decimal");
            DataTable lines = SaleLines(userID, BillsIn(userID, begin, end).Where(IsSale)).Tables[0];
            foreach (var item in lines.Rows.Cast<DataRow>().GroupBy(l => l["商品内码"].ToString()))
                items.Rows.Add(item.Key, item.First()["商品名称"], item.First()["计量单位"], item.Sum(l => Number(l, "销售数量")), item.Sum(l => Number(l, "金额")));
            return items;
        }

        /// <summary>
        /// A day's figures of the given closed bills, as the till's daily close counts them: 总销售额 (all
        /// but receivables collected), 结账销售额 and 退款额 (settled, income above or below
        /// zero), 免收金额, 赊账销售额 (the rest of the total), 收应收款, 会员卡充值 and 实收总额
        /// (settled sales, refunds and receivables collected).
        /// </summary>
        public static object[] DayFigures(IEnumerable<DataRow> bills)
        {
            List<DataRow> all = bills.ToList();
            List<DataRow> sales = all.Where(IsSale).ToList(), settled = sales.Where(b => Text(b, "结账状态") == "已结账").ToList();
            decimal total = sales.Sum(b => Number(b, "销售收入")), checkedOut = settled.Where(b => Number(b, "销售收入") > 0).Sum(b => Number(b, "销售收入"));
            decimal refunds = settled.Where(b => Number(b, "销售收入") < 0).Sum(b => Number(b, "销售收入"));
            decimal collected = all.Where(b => Text(b, "结账状态") == "收应收款").Sum(b => Number(b, "销售收入"));
            decimal topUps = all.Where(b => Text(b, "业务类型") == TopUp).Sum(b => Number(b, "销售收入"));
            return new object[] { sales.Count, total, checkedOut, sales.Sum(b => Number(b, "免收金额")), total - checkedOut - refunds, collected,
                refunds, topUps, checkedOut + collected + refunds };
        }

        public static readonly string[] DayColumns = { "单据数:Int32", "总销售额:Decimal", "结账销售额:Decimal", "免收金额:Decimal",
            "赊账销售额:Decimal", "收应收款:Decimal", "退款额:Decimal", "会员卡充值:Decimal", "实收总额:Decimal" };

        public static DataRow Member(string userID, string memberID)
        {
            DataTable members = Existing(userID, "会员基本信息");
            return members.Columns.Contains("往来单位名称") ? members.Select("往来单位名称 = " + Store.Quote(memberID)).FirstOrDefault() : null;
        }

        public static string MemberName(string userID, string memberID)
        {
            DataRow member = Member(userID, memberID);
            return member == null ? "" : Text(member, "姓名");
        }

        /// <summary>
        /// Every movement of the member cards' prepaid money, by date: the card (会员编号), 日期,
        /// 业务分类, 票据编号, 摘要, 收入金额, 支出金额.
        /// </summary>
        public static List<object[]> PrepaidFlows(string userID)
        {
            List<object[]> flows = new List<object[]>();
            foreach (DataRow slip in Existing(userID, "会员充值单基本信息").Select())
                flows.Add(new object[] { Text(slip, "会员编号"), Date(slip, "充值日期"), "会员充值", Text(slip, "充值单编号"), Text(slip, "摘要"), Number(slip, "充值金额"), 0m });
            Dictionary<string, DataRow> bills = new Dictionary<string, DataRow>();
            foreach (DataRow bill in Bills(userID).Select())
            {
                bills[bill["销售单编号"].ToString()] = bill;
                if (Text(bill, "业务类型") == TopUp && Text(bill, "结账状态") != "未结账")
                    flows.Add(new object[] { Text(bill, "顾客").Trim(), Date(bill, "销售日期"), "POS会员卡充值", bill["销售单编号"], Text(bill, "备注"), Number(bill, "销售收入"), 0m });
            }
            foreach (DataRow payment in Payments(userID).Select("结算方式 = " + Store.Quote(MemberCard)))
            {
                DataRow bill;
                if (bills.TryGetValue(payment["销售单编号"].ToString(), out bill) && Text(bill, "结账状态") != "未结账" && Text(bill, "业务类型") != TopUp)
                    flows.Add(new object[] { Text(bill, "顾客").Trim(), Date(bill, "销售日期"), "会员卡消费", bill["销售单编号"], Text(bill, "备注"), 0m,
                        Number(payment, "顾客付款") - Number(payment, "找零金额") });
            }
            foreach (DataRow cleared in Existing(userID, "会员储值清零").Select())
                flows.Add(new object[] { Text(cleared, "会员编号"), Date(cleared, "日期"), "储值清零", "", "", 0m, Number(cleared, "金额") });
            return flows.OrderBy(f => (DateTime)f[1]).ThenBy(f => f[3].ToString()).ToList();
        }

        /// <summary>Gift-for-points slips dated in the range (or the one slip given) with their lines.</summary>
        public static DataSet Gifts(string userID, Func<DataRow, bool> chosen)
        {
            DataTable slips = Existing(userID, "会员赠品单基本信息");
            IEnumerable<DataRow> rows = slips.Columns.Contains("赠品单编号") ? slips.Select("", "赠送日期, 赠品单编号").Where(chosen) : new DataRow[0];
            return Answer(Join("会员赠品明细", slips, rows, Existing(userID, "会员赠品单明细信息"), "赠品单编号", "单内序号"));
        }

        /// <summary>
        /// Members' purchases in the range, one entry per bill: the member, 来源 (POS or 管理端),
        /// the bill, the amount they paid for (POS: 销售收入; office: 总金额), the points earned and
        /// the lines. Only customers that are members count.
        /// </summary>
        public static List<Tuple<string, string, DataRow, decimal, decimal, DataRow[]>> Purchases(string userID, DateTime begin, DateTime end)
        {
            var purchases = new List<Tuple<string, string, DataRow, decimal, decimal, DataRow[]>>();
            DataTable lines = Lines(userID);
            foreach (DataRow bill in BillsIn(userID, begin, end).Where(IsSale))
                if (Member(userID, Text(bill, "顾客").Trim()) != null)
                    purchases.Add(Tuple.Create(Text(bill, "顾客").Trim(), "POS", bill, Number(bill, "销售收入"), Number(bill, "获得积分"),
                        lines.Select("销售单编号 = " + Store.Quote(bill["销售单编号"].ToString()), "单内序号")));
            DataTable sales = Sales.BillTable(userID), saleLines = Sales.LineTable(userID);
            foreach (DataRow bill in sales.Select("", "销售日期, 销售单编号").Where(b => InDays(Date(b, "销售日期"), begin, end)))
                if (Member(userID, Text(bill, "顾客").Trim()) != null)
                    purchases.Add(Tuple.Create(Text(bill, "顾客").Trim(), "管理端", bill, Number(bill, "总金额"), Number(bill, "获得积分"),
                        saleLines.Select("销售单编号 = " + Store.Quote(bill["销售单编号"].ToString()), "单内序号")));
            return purchases;
        }
    }

    public partial class WebServiceReport
    {
        /// <summary>The lines of the till's sales (every till's for "" or "%") in the range, with their bills.</summary>
        [WebMethod]
        public DataSet GetPOSSaleDetailInfo(string UserInfoString, string POSID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString), till = (POSID ?? "").Trim();
                return POSAndMemberReports.SaleLines(userID, POSAndMemberReports.BillsIn(userID, BeginDate, EndDate)
                    .Where(b => POSAndMemberReports.IsSale(b) && (till == "" || till == "%" || b["POS机编号"].ToString() == till)));
            }
        }

        /// <summary>One till bill's lines with its bill's columns (no rows when there is no such bill).</summary>
        [WebMethod]
        public DataSet GetPOSSaleDetailByID(string UserInfoString, string ID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return POSAndMemberReports.SaleLines(userID, POSAndMemberReports.Bills(userID).Select("销售单编号 = " + Store.Quote(ID ?? "")));
            }
        }

        /// <summary>The bill the drill-down shows: its lines with the bill's columns and the goods' 规格.</summary>
        [WebMethod]
        public DataSet GetPOSSaleBillBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            return GetPOSSaleDetailByID(UserInfoString, BillID, ref errorMessage);
        }

        /// <summary>The till sales' ranking by item: 名次, then the items by quantity sold (returns taken off), then amount.</summary>
        [WebMethod]
        public DataSet GetSalePOSOrder(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable items = POSAndMemberReports.ByItem(Store.UserID(UserInfoString), BeginDate, EndDate, "POS销售排行");
                DataTable order = items.Clone();
                order.Columns.Add("名次", typeof(int)).SetOrdinal(0);
                foreach (DataRow item in items.Select("", "销售数量 DESC, 金额 DESC, 商品名称"))
                    order.Rows.Add(new object[] { order.Rows.Count + 1 }.Concat(item.ItemArray).ToArray());
                return POSAndMemberReports.Answer(order);
            }
        }

        /// <summary>One row per day with till bills: 日期 and the day's figures (POSAndMemberReports.DayFigures).</summary>
        [WebMethod]
        public DataSet GetPOSDayBusinessSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable days = POSAndMemberReports.NewTable("POS营业日报汇总", new[] { "日期:DateTime" }.Concat(POSAndMemberReports.DayColumns).ToArray());
                foreach (var day in POSAndMemberReports.ClosedIn(Store.UserID(UserInfoString), BeginDate, EndDate)
                    .GroupBy(b => POSAndMemberReports.Date(b, "销售日期").Date))
                    days.Rows.Add(new object[] { day.Key }.Concat(POSAndMemberReports.DayFigures(day)).ToArray());
                return POSAndMemberReports.Answer(days);
            }
        }

        /// <summary>The same figures for each day, till (with its warehouse) and cashier.</summary>
        [WebMethod]
        public DataSet GetPOSDayBusinessDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable days = POSAndMemberReports.NewTable("POS营业日报明细",
                    new[] { "日期:DateTime", "POS机编号", "仓库", "收款员" }.Concat(POSAndMemberReports.DayColumns).ToArray());
                foreach (var group in POSAndMemberReports.ClosedIn(Store.UserID(UserInfoString), BeginDate, EndDate)
                    .GroupBy(b => Tuple.Create(POSAndMemberReports.Date(b, "销售日期").Date, b["POS机编号"].ToString(), b["收款员"].ToString()))
                    .OrderBy(g => g.Key.Item1).ThenBy(g => g.Key.Item2).ThenBy(g => g.Key.Item3))
                    days.Rows.Add(new object[] { group.Key.Item1, group.Key.Item2, group.First()["仓库"], group.Key.Item3 }
                        .Concat(POSAndMemberReports.DayFigures(group)).ToArray());
                return POSAndMemberReports.Answer(days);
            }
        }

        /// <summary>
        /// Each member's points in the range: 会员编号, 姓名, 当前等级, then for the total and the
        /// usable points the balance before the range, what went up and down in it and the balance after.
        /// </summary>
        [WebMethod]
        public DataSet GetMemberIntegralSum(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable sums = POSAndMemberReports.NewTable("会员积分汇总", "会员编号", "姓名", "当前等级", "期初总积分:Decimal",
                    "总积分增加:Decimal", "总积分减少:Decimal", "期末总积分:Decimal", "期初可用积分:Decimal", "可用积分增加:Decimal",
                    "可用积分减少:Decimal", "期末可用积分:Decimal");
                DataRow[] journal = WebServiceMemberBaseInfo.Journal(userID).Select();
                DataTable members = POSAndMemberReports.Existing(userID, "会员基本信息");
                IEnumerable<string> cards = journal.Select(l => l["会员编号"].ToString())
                    .Concat(members.Columns.Contains("往来单位名称") ? members.Select().Select(m => m["往来单位名称"].ToString()) : new string[0]);
                foreach (string card in cards.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(c => c))
                {
                    DataRow[] lines = journal.Where(l => string.Equals(l["会员编号"].ToString(), card, StringComparison.OrdinalIgnoreCase)
                        && (DateTime)l["日期"] < EndDate.Date.AddDays(1)).ToArray();
                    DataRow[] before = lines.Where(l => (DateTime)l["日期"] < BeginDate.Date).ToArray(), within = lines.Except(before).ToArray();
                    DataRow member = POSAndMemberReports.Member(userID, card);
                    List<object> row = new List<object> { card, member == null ? "" : member["姓名"], member == null ? "" : member["当前等级"] };
                    foreach (string points in new[] { "总积分", "可用积分" })
                    {
                        decimal opening = before.Sum(l => (decimal)l[points + "增加"] - (decimal)l[points + "减少"]);
                        decimal up = within.Sum(l => (decimal)l[points + "增加"]), down = within.Sum(l => (decimal)l[points + "减少"]);
                        row.AddRange(new object[] { opening, up, down, opening + up - down });
                    }
                    sums.Rows.Add(row.ToArray());
                }
                return POSAndMemberReports.Answer(sums);
            }
        }

        /// <summary>The member's points lines in the range with the totals after each (the member service's points ledger).</summary>
        [WebMethod]
        public DataSet GetMemberIntegralDetail(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return new WebServiceMemberBaseInfo().GetMemberIntegralBook(UserInfoString, MemberID ?? "", BeginDate, EndDate, ref errorMessage);
        }

        /// <summary>Each card's prepaid money: 会员编号, 姓名, 期初余额, 收入金额 and 支出金额 in the range, 期末余额.</summary>
        [WebMethod]
        public DataSet GetMemberPrepaidSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable sums = POSAndMemberReports.NewTable("会员储值汇总", "会员编号", "姓名", "期初余额:Decimal", "收入金额:Decimal",
                    "支出金额:Decimal", "期末余额:Decimal");
                foreach (var card in POSAndMemberReports.PrepaidFlows(userID).Where(f => (DateTime)f[1] < EndDate.Date.AddDays(1))
                    .GroupBy(f => f[0].ToString(), StringComparer.OrdinalIgnoreCase).OrderBy(g => g.Key))
                {
                    decimal opening = card.Where(f => (DateTime)f[1] < BeginDate.Date).Sum(f => (decimal)f[5] - (decimal)f[6]);
                    decimal income = card.Where(f => (DateTime)f[1] >= BeginDate.Date).Sum(f => (decimal)f[5]);
                    decimal payout = card.Where(f => (DateTime)f[1] >= BeginDate.Date).Sum(f => (decimal)f[6]);
                    sums.Rows.Add(card.Key, POSAndMemberReports.MemberName(userID, card.Key), opening, income, payout, opening + income - payout);
                }
                return POSAndMemberReports.Answer(sums);
            }
        }

        /// <summary>The card's prepaid movements in the range, with its balance (余额) after each.</summary>
        [WebMethod]
        public DataSet GetMemberPrepaidDetail(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable book = POSAndMemberReports.NewTable("会员储值明细", "会员编号", "日期:DateTime", "业务分类", "票据编号", "摘要",
                    "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal");
                decimal balance = 0;
                foreach (object[] flow in POSAndMemberReports.PrepaidFlows(Store.UserID(UserInfoString))
                    .Where(f => string.Equals(f[0].ToString(), (MemberID ?? "").Trim(), StringComparison.OrdinalIgnoreCase) && (DateTime)f[1] < EndDate.Date.AddDays(1)))
                {
                    balance += (decimal)flow[5] - (decimal)flow[6];
                    if ((DateTime)flow[1] >= BeginDate.Date)
                        book.Rows.Add(flow.Concat(new object[] { balance }).ToArray());
                }
                return POSAndMemberReports.Answer(book);
            }
        }

        /// <summary>The gift-for-points slips dated in the range, one row per line with its slip's columns.</summary>
        [WebMethod]
        public DataSet GetMemberPresentDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return POSAndMemberReports.Gifts(Store.UserID(UserInfoString), s => POSAndMemberReports.InDays(POSAndMemberReports.Date(s, "赠送日期"), BeginDate, EndDate));
        }

        /// <summary>One gift-for-points slip, one row per line with the slip's columns.</summary>
        [WebMethod]
        public DataSet GetPresentBillBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
                return POSAndMemberReports.Gifts(Store.UserID(UserInfoString), s => s["赠品单编号"].ToString() == (BillID ?? ""));
        }

        /// <summary>A top-up slip entered at the office, with the member's 姓名.</summary>
        [WebMethod]
        public DataSet GetMemberCZBillBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable slips = POSAndMemberReports.Existing(userID, "会员充值单基本信息");
                DataSet result = Store.Result(slips, slips.Columns.Contains("充值单编号") ? slips.Select("充值单编号 = " + Store.Quote(BillID ?? "")) : new DataRow[0]);
                result.Tables[0].Columns.Add("姓名");
                foreach (DataRow row in result.Tables[0].Rows)
                    row["姓名"] = POSAndMemberReports.MemberName(userID, POSAndMemberReports.Text(row, "会员编号"));
                return result;
            }
        }

        /// <summary>A top-up taken at a till (a till bill of 业务类型 会员卡充值), with how it was paid (结算方式, 收款账户).</summary>
        [WebMethod]
        public DataSet GetMemberCZBillPOSBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable bills = POSAndMemberReports.Bills(userID);
                DataSet result = Store.Result(bills, bills.Select("销售单编号 = " + Store.Quote(BillID ?? "") + " AND 业务类型 = " + Store.Quote(POSAndMemberReports.TopUp)));
                result.Tables[0].Columns.Add("姓名");
                result.Tables[0].Columns.Add("结算方式");
                result.Tables[0].Columns.Add("收款账户");
                foreach (DataRow row in result.Tables[0].Rows)
                {
                    DataRow payment = POSAndMemberReports.Payments(userID).Select("销售单编号 = " + Store.Quote(BillID), "序号").FirstOrDefault();
                    row["姓名"] = POSAndMemberReports.MemberName(userID, row["顾客"].ToString().Trim());
                    row["结算方式"] = payment == null ? "" : payment["结算方式"];
                    row["收款账户"] = payment == null ? "" : payment["收款账户"];
                }
                return result;
            }
        }
    }

    public partial class ServiceReport
    {
        /// <summary>The till sales on credit (已赊账) in the range, with what is owed (未收金额).</summary>
        [WebMethod]
        public DataSet GetNoPayMoneySalePOS(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataSet result = Store.Result(POSAndMemberReports.Bills(userID), POSAndMemberReports.BillsIn(userID, StartDateTime, EndDateTime)
                    .Where(b => POSAndMemberReports.IsSale(b) && b["结账状态"].ToString() == "已赊账"));
                result.Tables[0].Columns.Add("未收金额", typeof(decimal));
                foreach (DataRow row in result.Tables[0].Rows)
                    row["未收金额"] = POSAndMemberReports.Number(row, "销售收入");
                return POSAndMemberReports.Plain(result);
            }
        }

        /// <summary>The till sales in the range bill by bill: each line with its bill's columns.</summary>
        [WebMethod]
        public DataSet GetPOSSellDetailByBill(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return POSAndMemberReports.Plain(POSAndMemberReports.SaleLines(userID, POSAndMemberReports.BillsIn(userID, StartDateTime, EndDateTime).Where(POSAndMemberReports.IsSale)));
            }
        }

        /// <summary>The till sales in the range summed by item (returns taken off), by name.</summary>
        [WebMethod]
        public DataSet GetPOSSellDetailAll(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable items = POSAndMemberReports.ByItem(Store.UserID(UserInfoString), StartDateTime, EndDateTime, "POS销售汇总");
                return POSAndMemberReports.Plain(Store.Result(items, items.Select("", "商品名称, 商品内码")));
            }
        }

        /// <summary>Every till bill in the range that is not still open (sales, returns, top-ups, receivables collected).</summary>
        [WebMethod]
        public DataSet GetPOSSellBaseInfo(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return POSAndMemberReports.Plain(Store.Result(POSAndMemberReports.Bills(userID), POSAndMemberReports.ClosedIn(userID, StartDateTime, EndDateTime)));
            }
        }

        /// <summary>Each member's purchases in the range (till and office): 消费次数 (bills), 消费金额, 获得积分.</summary>
        [WebMethod]
        public DataSet GetConsumeSummary(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable sums = POSAndMemberReports.NewTable("会员消费汇总", "会员编号", "姓名", "当前等级", "消费次数:Int32", "消费金额:Decimal", "获得积分:Decimal");
                foreach (var member in POSAndMemberReports.Purchases(userID, StartDateTime, EndDateTime).GroupBy(p => p.Item1).OrderBy(g => g.Key))
                {
                    DataRow info = POSAndMemberReports.Member(userID, member.Key);
                    sums.Rows.Add(member.Key, info["姓名"], info["当前等级"], member.Count(), member.Sum(p => p.Item4), member.Sum(p => p.Item5));
                }
                return POSAndMemberReports.Plain(POSAndMemberReports.Answer(sums));
            }
        }

        /// <summary>The members' purchases in the range line by line, with the member, 来源 (POS or 管理端) and the bill.</summary>
        [WebMethod]
        public DataSet GetConsumeDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable detail = POSAndMemberReports.NewTable("会员消费明细", "会员编号", "姓名", "来源", "销售单编号", "销售日期:DateTime", "仓库",
                    "商品内码", "商品名称", "计量单位", "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal");
                foreach (var purchase in POSAndMemberReports.Purchases(userID, StartDateTime, EndDateTime).OrderBy(p => p.Item1))
                    foreach (DataRow line in purchase.Item6)
                        detail.Rows.Add(purchase.Item1, POSAndMemberReports.MemberName(userID, purchase.Item1), purchase.Item2, purchase.Item3["销售单编号"],
                            purchase.Item3["销售日期"], purchase.Item3["仓库"], line["商品内码"], line["商品名称"], line["计量单位"],
                            POSAndMemberReports.Number(line, "销售单价"), POSAndMemberReports.Number(line, "销售数量"), POSAndMemberReports.Number(line, "金额"));
                return POSAndMemberReports.Plain(POSAndMemberReports.Answer(detail));
            }
        }

        /// <summary>The members' gifts for points dated in the range, one row per gift with its slip's columns.</summary>
        [WebMethod]
        public DataSet GetPresentIntegralDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return POSAndMemberReports.Plain(POSAndMemberReports.Gifts(Store.UserID(UserInfoString), s => POSAndMemberReports.InDays(POSAndMemberReports.Date(s, "赠送日期"), StartDateTime, EndDateTime)));
        }
    }
}
