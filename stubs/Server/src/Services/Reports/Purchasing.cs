using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The purchasing reports, computed from the purchase bills and their lines (Purchases,
    /// Stock.cs) dated from the range's start up to, not including, its end (the screens pass the
    /// day after the last one). Line lists hold one row per bill line: the bill's 进货单编号,
    /// 进货日期, 业务类型 (进货 or 退货), 供货商, 经手人 and 备注, the line's 单内序号, 商品内码,
    /// 商品名称, 计量单位, 仓库, 进货单价, 进货数量, 金额 and 序列号 (amounts as on the bill, whatever
    /// sign the client gave them), and the goods' 商品编号 and category (商品类别编号, and its name
    /// 商品类别, from 商品基本信息 and 商品类别信息). Summaries group those lines by the report's keys
    /// and add 进货数量 and 进货金额 (purchases), 退货数量 and 退货金额 (goods sent back), 数量 and 金额
    /// (purchases less returns) and 单据数 (bills). Bill lists hold the bills with their 未付金额
    /// (总金额 less 付款金额). A vendor or staff name of "" or "%" means all of them.
    /// </summary>
    static class PurchaseReports
    {
        static readonly string[] Sums = { "进货数量", "进货金额", "退货数量", "退货金额", "数量", "金额" };

        static bool All(string name)
        {
            return string.IsNullOrEmpty(name) || name == "%";
        }

        /// <summary>The bills in the range with their unpaid part, in date order.</summary>
        public static DataTable Bills(string userID, DateTime from, DateTime before, Func<DataRow, bool> where = null)
        {
            DataTable bills = Purchases.Bills.Rows(userID), list = bills.Clone();
            list.Columns.Add("未付金额", typeof(decimal));
            foreach (DataRow bill in bills.Select("", "进货日期, " + Purchases.Key).Where(b => DueBooks.InRange(b["进货日期"], from, before)))
            {
                DataRow row = list.Rows.Add(bill.ItemArray);
                row["未付金额"] = Math.Abs((decimal)bill["总金额"]) - Math.Abs((decimal)bill["付款金额"]);
                if (where != null && !where(row))
                    list.Rows.Remove(row);
            }
            return list;
        }

        /// <summary>The bill lines in the range (those where says), sorted as given (date order by default).</summary>
        public static DataTable Lines(string userID, DateTime from, DateTime before, Func<DataRow, bool> where = null, string sort = null)
        {
            Dictionary<string, DataRow> goods = new Dictionary<string, DataRow>();
            foreach (DataRow product in WebServiceMerchandiseInfo.Merchandise(userID).Rows)
                goods[product["商品内码"].ToString()] = product;
            DataTable lines = new DataTable();
            foreach (string column in new[] { Purchases.Key, "进货日期:DateTime", "业务类型", "供货商", "经手人", "单内序号:Int32", "商品内码",
                "商品名称", "商品编号", "商品类别编号", "商品类别", "计量单位", "仓库", "进货单价:Decimal", "进货数量:Decimal", "金额:Decimal", "序列号", "备注" })
                lines.Columns.Add(column.Split(':')[0], column.Contains(":") ? Type.GetType("System." + column.Split(':')[1]) : typeof(string));
            foreach (DataRow bill in Purchases.Bills.Rows(userID).Select().Where(b => DueBooks.InRange(b["进货日期"], from, before)))
                foreach (DataRow line in Purchases.Lines.Of(userID, bill[Purchases.Key].ToString()))
                {
                    DataRow product;
                    goods.TryGetValue(line["商品内码"].ToString(), out product);
                    string category = product == null ? "" : product["商品类别"].ToString();
                    DataRow row = lines.Rows.Add(bill[Purchases.Key], bill["进货日期"], bill["业务类型"], bill["供货商"], bill["经手人"], line["单内序号"],
                        line["商品内码"], product == null ? line["商品名称"] : product["商品名称"], product == null ? "" : product["商品编号"],
                        category, CategoryName(userID, category), line["计量单位"], line["仓库"], line["进货单价"], line["进货数量"], line["金额"],
                        line["序列号"], bill["备注"]);
                    if (where != null && !where(row))
                        lines.Rows.Remove(row);
                }
            return Sorted(lines, sort ?? "进货日期, " + Purchases.Key + ", 单内序号");
        }

        /// <summary>The user's lines in the range (those where says), as an answer.</summary>
        public static DataSet List(string userInfoString, DateTime from, DateTime before, Func<DataRow, bool> where = null, string sort = null)
        {
            lock (Store.Sync)
                return Result(Lines(Store.UserID(userInfoString), from, before, where, sort));
        }

        /// <summary>The user's lines in the range summed by the keys, as an answer.</summary>
        public static DataSet Summary(string userInfoString, DateTime from, DateTime before, params string[] keys)
        {
            lock (Store.Sync)
                return Result(Summed(Lines(Store.UserID(userInfoString), from, before), keys));
        }

        public static DataTable Sorted(DataTable table, string sort)
        {
            DataTable sorted = table.Clone();
            foreach (DataRow row in table.Select("", sort))
                sorted.ImportRow(row);
            return sorted;
        }

        public static string CategoryName(string userID, string code)
        {
            DataRow category = WebServiceMerchandiseInfo.Categories(userID).Select("类别编号 = " + Store.Quote(code)).FirstOrDefault();
            return category == null ? "" : category["商品类别"].ToString();
        }

        /// <summary>The code of a category's ancestor at the grade (1 = top level); the code itself when it lies higher.</summary>
        public static string CodeAt(string code, int grade)
        {
            int length = (code.StartsWith("P") ? 1 : 0) + 4 * grade;
            return code.Length > length ? code.Substring(0, length) : code;
        }

        /// <summary>The lines summed by the key columns, in key order.</summary>
        public static DataTable Summed(DataTable lines, params string[] keys)
        {
            DataTable sums = new DataTable();
            foreach (string key in keys)
                sums.Columns.Add(key, lines.Columns[key].DataType);
            foreach (string column in Sums)
                sums.Columns.Add(column, typeof(decimal));
            sums.Columns.Add("单据数", typeof(int));
            foreach (var group in lines.Select("", string.Join(", ", keys)).GroupBy(r => string.Join("\t", keys.Select(k => r[k]))))
            {
                Func<bool, string, decimal> total = (back, column) => group.Where(r => r["业务类型"].ToString().Contains("退货") == back)
                    .Sum(r => Math.Abs((decimal)r[column]));
                decimal inAmount = total(false, "进货数量"), inMoney = total(false, "金额"), outAmount = total(true, "进货数量"), outMoney = total(true, "金额");
                sums.Rows.Add(keys.Select(k => group.First()[k]).Concat(new object[] { inAmount, inMoney, outAmount, outMoney,
                    inAmount - outAmount, inMoney - outMoney, group.Select(r => r[Purchases.Key]).Distinct().Count() }).ToArray());
            }
            return sums;
        }

        /// <summary>The lines with the year and month (年份, 月份) of their bills.</summary>
        public static DataTable ByMonth(DataTable lines)
        {
            lines.Columns.Add("年份", typeof(int));
            lines.Columns.Add("月份", typeof(int));
            foreach (DataRow line in lines.Rows)
            {
                line["年份"] = ((DateTime)line["进货日期"]).Year;
                line["月份"] = ((DateTime)line["进货日期"]).Month;
            }
            return lines;
        }

        public static bool Matches(DataRow row, string column, string name)
        {
            return All(name) || row[column].ToString() == name;
        }

        /// <summary>
        /// The answer: the table named "Table", as a data adapter names what it fills. The report
        /// object (ClassReport) merges every report into one DataSet and reads its first table.
        /// </summary>
        public static DataSet Result(DataTable table)
        {
            table.TableName = "Table";
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        /// <summary>
        /// A bill with its lines as one table: the bill's columns, then the lines' (one row per line,
        /// the bill alone when it has none); no rows when there is no bill.
        /// </summary>
        public static DataSet BillWithLines(DataTable bills, DataRow bill, DataTable lines, IEnumerable<DataRow> lineRows)
        {
            DataTable all = bills == null ? new DataTable() : bills.Clone();
            if (lines != null)
                foreach (DataColumn column in lines.Columns)
                    if (!all.Columns.Contains(column.ColumnName))
                        all.Columns.Add(column.ColumnName, column.DataType);
            if (bill != null)
                foreach (DataRow line in lineRows.DefaultIfEmpty())
                {
                    DataRow row = all.NewRow();
                    foreach (DataColumn column in bills.Columns)
                        row[column.ColumnName] = bill[column];
                    if (line != null)
                        foreach (DataColumn column in lines.Columns)
                            row[column.ColumnName] = line[column];
                    all.Rows.Add(row);
                }
            return Result(all);
        }

        /// <summary>The user's table of that name, or null when nothing has made it yet.</summary>
        public static DataTable Held(string userID, string table)
        {
            return Store.User(userID).Tables[table];
        }
    }

    /// <summary>The purchasing reports and the purchase bill and order look-ups of the report service (see PurchaseReports).</summary>
    public partial class WebServiceReport
    {
        /// <summary>进货明细账: every bill line.</summary>
        [WebMethod]
        public DataSet GetStockDetailList(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, BeginDate, EndDate);
        }

        /// <summary>进货明细账 of one vendor.</summary>
        [WebMethod]
        public DataSet GetStockDetailListByVendor(string UserInfoString, DateTime StartDate, DateTime EndDate, string VenodrName, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, StartDate, EndDate, r => PurchaseReports.Matches(r, "供货商", VenodrName));
        }

        /// <summary>商品明细账: the purchases summed per item.</summary>
        [WebMethod]
        public DataSet GetStockgoodsDetailList(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, BeginDate, EndDate, "商品内码", "商品名称", "商品编号", "计量单位");
        }

        /// <summary>The lines of one item (its 商品内码, or its name).</summary>
        [WebMethod]
        public DataSet GetStockDetailListByGoodsName(string UserInfoString, DateTime BeginDate, DateTime EndDate, string MerchanidseID, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, BeginDate, EndDate,
                r => r["商品内码"].ToString() == MerchanidseID || r["商品名称"].ToString() == MerchanidseID);
        }

        /// <summary>The lines of the goods in a category (its code, full name or name) and the categories under it.</summary>
        [WebMethod]
        public DataSet GetStockDetailListByType(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Type, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString), code = Type ?? "";
                DataRow category = WebServiceMerchandiseInfo.Categories(userID).Select("", "类别编号")
                    .FirstOrDefault(c => c["类别编号"].ToString() == code || c["分类全称"].ToString() == code || c["商品类别"].ToString() == code);
                if (category != null)
                    code = category["类别编号"].ToString();
                return PurchaseReports.Result(PurchaseReports.Lines(userID, BeginDate, EndDate,
                    r => code != "" && r["商品类别编号"].ToString().StartsWith(code, StringComparison.Ordinal)));
            }
        }

        /// <summary>The purchases summed per category of the grade (1 = top level; goods in a higher category count under it).</summary>
        [WebMethod]
        public DataSet GetStockTypeList(string UserInfoString, int TypeGrade, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable lines = PurchaseReports.Lines(userID, BeginDate, EndDate);
                if (TypeGrade < 1)
                {
                    errorMessage = "商品类别等级不能小于1。";
                    lines.Clear();
                }
                foreach (DataRow line in lines.Rows)
                {
                    line["商品类别编号"] = PurchaseReports.CodeAt(line["商品类别编号"].ToString(), TypeGrade);
                    line["商品类别"] = PurchaseReports.CategoryName(userID, line["商品类别编号"].ToString());
                }
                return PurchaseReports.Result(PurchaseReports.Summed(lines, "商品类别编号", "商品类别"));
            }
        }

        /// <summary>The purchases summed per staff member (经手人).</summary>
        [WebMethod]
        public DataSet GetStockStaffList(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return GetStockStaffSummary(UserInfoString, BeginDate, EndDate, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetStockDetailByStaffName(string UserInfoString, DateTime BeginDate, DateTime EndDate, string StaffName, ref string errorMessage)
        {
            return GetStockStaffDetail(UserInfoString, StaffName, BeginDate, EndDate, ref errorMessage);
        }

        /// <summary>进货年报: the purchases summed per month and item.</summary>
        [WebMethod]
        public DataSet GetStockYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(PurchaseReports.Summed(PurchaseReports.ByMonth(PurchaseReports.Lines(Store.UserID(UserInfoString), BeginDate, EndDate)),
                    "年份", "月份", "商品内码", "商品名称", "商品编号", "计量单位"));
        }

        /// <summary>进货年报汇总: the purchases summed per month.</summary>
        [WebMethod]
        public DataSet GetStockYearSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(PurchaseReports.Summed(PurchaseReports.ByMonth(PurchaseReports.Lines(Store.UserID(UserInfoString), BeginDate, EndDate)),
                    "年份", "月份"));
        }

        /// <summary>The purchases summed per vendor.</summary>
        [WebMethod]
        public DataSet GetStockBargainerSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, BeginDate, EndDate, "供货商");
        }

        [WebMethod]
        public DataSet GetStockBargainerDetail(string UserInfoString, string Vendor, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return GetStockDetailListByVendor(UserInfoString, BeginDate, EndDate, Vendor, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetStockStaffSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, BeginDate, EndDate, "经手人");
        }

        /// <summary>The lines of the bills one staff member handled.</summary>
        [WebMethod]
        public DataSet GetStockStaffDetail(string UserInfoString, string Staff, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, BeginDate, EndDate, r => PurchaseReports.Matches(r, "经手人", Staff));
        }

        /// <summary>A purchase bill (or return) with its lines, one row per line.</summary>
        [WebMethod]
        public DataSet GetJHDBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, BillID, ref errorMessage);
                return PurchaseReports.BillWithLines(Purchases.Bills.Rows(userID), bill, Purchases.Lines.Rows(userID), Purchases.Lines.Of(userID, BillID));
            }
        }

        /// <summary>A purchase order with its lines, one row per line.</summary>
        [WebMethod]
        public DataSet GetJHDDBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString), filter = "进货订单编号 = " + Store.Quote(BillID ?? "");
                DataTable orders = PurchaseReports.Held(userID, "进货订单基本信息"), lines = PurchaseReports.Held(userID, "进货订单详细信息");
                DataRow order = orders == null ? null : orders.Select(filter).FirstOrDefault();
                if (order == null)
                    errorMessage = "进货订单“" + BillID + "”不存在。";
                return PurchaseReports.BillWithLines(orders, order, lines, lines == null ? new DataRow[0] : lines.Select(filter, "单内序号"));
            }
        }
    }

    /// <summary>The purchasing reports of the older report service (see PurchaseReports).</summary>
    public partial class ServiceReport
    {
        /// <summary>查询进货单: the bills.</summary>
        [WebMethod]
        public DataSet GetStock(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(PurchaseReports.Bills(Store.UserID(UserInfoString), StartDateTime, EndDateTime));
        }

        /// <summary>The bill lines.</summary>
        [WebMethod]
        public DataSet GetStockDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, StartDateTime, EndDateTime);
        }

        /// <summary>The lines of the goods of one name (品名).</summary>
        [WebMethod]
        public DataSet GetStockDetailOne(string PName, DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, StartDateTime, EndDateTime, r => r["商品名称"].ToString() == (PName ?? ""));
        }

        /// <summary>未付款进货单列表: the purchases not paid in full.</summary>
        [WebMethod]
        public DataSet GetWfkjhdlb(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(PurchaseReports.Bills(Store.UserID(UserInfoString), StartDateTime, EndDateTime,
                    b => !Purchases.IsReturn(b) && (decimal)b["未付金额"] > 0));
        }

        /// <summary>供货商供货: the purchases summed per vendor.</summary>
        [WebMethod]
        public DataSet GetGHSGH(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, StartDateTime, EndDateTime, "供货商");
        }

        [WebMethod]
        public DataSet GetGHSGHReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return GetGHSGH(StartDateTime, EndDateTime, UserInfoString, ref errorMessage);
        }

        /// <summary>供货商供货明细: the bill lines, vendor by vendor.</summary>
        [WebMethod]
        public DataSet GetGHSGHMXReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, StartDateTime, EndDateTime, null, "供货商, 进货日期, " + Purchases.Key + ", 单内序号");
        }

        /// <summary>供货商供货汇总及明细: the purchases summed per vendor and item.</summary>
        [WebMethod]
        public DataSet GetGHSGHHZJMXB(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, StartDateTime, EndDateTime, "供货商", "商品内码", "商品名称", "商品编号", "计量单位");
        }

        /// <summary>商品类别进货汇总: the purchases summed per category of the goods.</summary>
        [WebMethod]
        public DataSet GetSPLBJHHZB(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, StartDateTime, EndDateTime, "商品类别编号", "商品类别");
        }

        /// <summary>经手人进货汇总: the purchases summed per staff member.</summary>
        [WebMethod]
        public DataSet GetJSRHZReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.Summary(UserInfoString, StartDateTime, EndDateTime, "经手人");
        }

        /// <summary>经手人进货明细: the bill lines, staff member by staff member.</summary>
        [WebMethod]
        public DataSet GetJSRMXReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return PurchaseReports.List(UserInfoString, StartDateTime, EndDateTime, null, "经手人, 进货日期, " + Purchases.Key + ", 单内序号");
        }
    }
}
