using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Sales reports, computed from the sales bills (销售单基本信息 / 销售单详细信息, Sell.cs), the
    /// till's sales (POS销售单基本信息 / 详细信息 / 付款信息; bills of 结账状态 收应收款 or 会员卡充值
    /// are not sales), the goods and category lists, staff, bargainers and the stock journal.
    /// A range runs from BeginDate up to, not including, EndDate (the client passes the next
    /// midnight). The base of most reports is the sale line in the columns of the client's
    /// DataSetSell (商品销售信息) plus 商品内码, 零售价, 序列号, POS机编号, and 成本 (what the stock
    /// journal recorded for the line's goods under the bill's ID: 出库金额, or minus 入库金额 for a
    /// return) and 毛利 (金额 − 成本). Summaries group those lines by their keys and add 单据数 (bills),
    /// 销售数量, 金额, 成本 and 毛利. Every answer's table is named "Table", so that the one DataSet
    /// the client's report object reuses always reads its rows from Tables[0].
    /// </summary>
    static class SaleReportRows
    {
        public const string PosBills = "POS销售单基本信息", PosLines = "POS销售单详细信息", PosPayments = "POS销售单付款信息";

        static readonly string[] DetailColumns = { "用户编号", "销售单编号", "销售日期:DateTime", "业务类型", "POS机编号", "仓库", "顾客",
            "总金额:Decimal", "收款金额:Decimal", "结算状态", "货款收款账户", "收款员", "单内序号:Int32", "商品内码", "商品名称", "计量单位",
            "零售价:Decimal", "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal", "成本:Decimal", "毛利:Decimal", "序列号", "备注", "岗位",
            "往来单位名称", "商品编号", "商品类别", "品名规格", "商品类别编号" };

        static readonly string[] BillColumns = { "用户编号", "销售单编号", "销售日期:DateTime", "业务类型", "POS机编号", "仓库", "顾客",
            "总金额:Decimal", "收款金额:Decimal", "未收金额:Decimal", "结算状态", "货款收款账户", "收款员", "备注" };

        static readonly string[] Sums = { "单据数:Int32", "销售数量:Decimal", "金额:Decimal", "成本:Decimal", "毛利:Decimal" };

        public static DataTable NewTable(IEnumerable<string> columns)
        {
            DataTable table = new DataTable("Table");
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return table;
        }

        public static DataSet Answer(DataTable table)
        {
            DataSet result = new DataSet();
            table.TableName = "Table";
            result.Tables.Add(table);
            return result;
        }

        static decimal Dec(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToDecimal(row[column]) : 0m;
        }

        static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        /// <summary>A till table as the till's sales service keeps it; no rows while there is none.</summary>
        public static DataRow[] Pos(string userID, string table, string filter, string sort, params string[] columns)
        {
            if (!Store.User(userID).Tables.Contains(table))
                return new DataRow[0];
            return Store.Table(userID, table, columns).Select(filter, sort);
        }

        static bool IsPosSale(DataRow bill)
        {
            string state = Text(bill, "结账状态");
            return state != "收应收款" && state != "会员卡充值";
        }

        static bool InRange(DataRow bill, DateTime begin, DateTime end)
        {
            return bill["销售日期"] != DBNull.Value && (DateTime)bill["销售日期"] >= begin && (DateTime)bill["销售日期"] < end;
        }

        /// <summary>The office's sales bills of the range, by date and ID.</summary>
        public static DataRow[] Bills(string userID, DateTime begin, DateTime end)
        {
            return Sales.InRange(userID, begin, end);
        }

        /// <summary>The till's sales of the range, by date and ID.</summary>
        public static DataRow[] TillBills(string userID, DateTime begin, DateTime end)
        {
            return Pos(userID, PosBills, "", "销售日期, 销售单编号", "销售单编号", "销售日期:DateTime", "业务类型", "POS机编号", "仓库", "顾客",
                    "结账状态", "销售收入:Decimal", "收款员", "备注")
                .Where(r => IsPosSale(r) && InRange(r, begin, end)).ToArray();
        }

        // A till sale's amount is its 销售收入 (总金额 less 免收金额); one on credit (已赊账) is unpaid.
        static void FillHead(DataRow row, DataRow bill, bool pos)
        {
            foreach (string column in new[] { "用户编号", "销售单编号", "销售日期", "业务类型", "POS机编号", "仓库", "顾客", "收款员", "备注", "货款收款账户" })
                if (bill.Table.Columns.Contains(column))
                    row[column] = bill[column];
            if (pos)
            {
                decimal money = Dec(bill, "销售收入");
                row["总金额"] = money;
                row["收款金额"] = Text(bill, "结账状态") == "已赊账" ? 0m : money;
                row["结算状态"] = bill["结账状态"];
            }
            else
            {
                row["总金额"] = bill["总金额"];
                row["收款金额"] = bill["收款金额"];
                row["结算状态"] = bill["结算状态"];
            }
            if (row.Table.Columns.Contains("未收金额"))
                row["未收金额"] = (decimal)row["总金额"] - (decimal)row["收款金额"];
        }

        /// <summary>Bills as one list (the office's and the till's alike), with 未收金额.</summary>
        public static DataTable BillList(IEnumerable<DataRow> bills, bool pos)
        {
            DataTable table = NewTable(BillColumns);
            foreach (DataRow bill in bills)
            {
                DataRow row = table.NewRow();
                FillHead(row, bill, pos);
                table.Rows.Add(row);
            }
            return table;
        }

        public static DataTable Unpaid(DataTable bills)
        {
            foreach (DataRow row in bills.Select("未收金额 = 0"))
                bills.Rows.Remove(row);
            return bills;
        }

        /// <summary>
        /// The lines of the given bills (office or till), each with its head, goods, staff and
        /// customer details and its cost; a bill without lines gives one row of its head when
        /// heads is set.
        /// </summary>
        public static DataTable Detail(string userID, IEnumerable<DataRow> bills, bool pos, bool heads = false)
        {
            Dictionary<string, DataRow> goods = ByKey(WebServiceMerchandiseInfo.Merchandise(userID), "商品内码");
            Dictionary<string, DataRow> categories = ByKey(WebServiceMerchandiseInfo.Categories(userID), "类别编号");
            Dictionary<string, DataRow> staff = ByKey(Store.Table(userID, "员工基本信息", WebServiceUser.StaffColumns), "员工姓名");
            DataTable bargainers = ServiceBargainer.List(userID);
            DataTable journal = Ledger.StockJournal(userID);
            DataTable table = NewTable(DetailColumns);
            foreach (DataRow bill in bills)
            {
                string id = bill["销售单编号"].ToString();
                DataRow[] lines = pos
                    ? Pos(userID, PosLines, "销售单编号 = " + Store.Quote(id), "单内序号", "销售单编号", "单内序号:Int32", "商品内码", "商品名称",
                        "计量单位", "零售价:Decimal", "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal", "序列号")
                    : Sales.LinesOf(userID, id);
                // The journal's lines of the bill, item by item in the order they were posted.
                Dictionary<string, Queue<decimal>> costs = journal.Select("票据编号 = " + Store.Quote(id), "流水号")
                    .GroupBy(r => r["商品内码"].ToString())
                    .ToDictionary(g => g.Key, g => new Queue<decimal>(g.Select(r => (decimal)r["出库金额"] - (decimal)r["入库金额"])));
                string buyer = bill["顾客"].ToString().Trim();
                DataRow bargainer = bargainers.Select("往来单位名称 = " + Store.Quote(buyer)).FirstOrDefault()
                    ?? bargainers.Select("往来单位简称 = " + Store.Quote(buyer)).FirstOrDefault();
                DataRow person;
                staff.TryGetValue(bill["收款员"].ToString(), out person);
                foreach (DataRow line in lines.Length == 0 && heads ? new DataRow[] { null } : lines)
                {
                    DataRow row = table.NewRow();
                    FillHead(row, bill, pos);
                    row["岗位"] = person == null ? "" : person["岗位"];
                    row["往来单位名称"] = bargainer == null ? buyer : bargainer["往来单位名称"];
                    if (line != null)
                    {
                        string item = line["商品内码"].ToString();
                        foreach (string column in new[] { "单内序号", "商品内码", "商品名称", "计量单位", "零售价", "销售单价", "销售数量", "金额", "序列号" })
                            row[column] = line[column];
                        Queue<decimal> cost;
                        row["成本"] = Dec(line, "销售数量") != 0 && costs.TryGetValue(item, out cost) && cost.Count > 0 ? cost.Dequeue() : 0m;
                        row["毛利"] = Dec(line, "金额") - (decimal)row["成本"];
                        DataRow product, category = null;
                        if (goods.TryGetValue(item, out product))
                        {
                            string code = product["商品类别"].ToString();
                            categories.TryGetValue(code, out category);
                            string specification = product["规格"].ToString();
                            row["商品编号"] = product["商品编号"];
                            row["商品类别编号"] = code;
                            row["商品类别"] = category == null ? "" : category["商品类别"];
                            row["品名规格"] = product["商品名称"] + (specification == "" ? "" : " " + specification);
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        static Dictionary<string, DataRow> ByKey(DataTable table, string key)
        {
            Dictionary<string, DataRow> found = new Dictionary<string, DataRow>();
            foreach (DataRow row in table.Select())
                if (!found.ContainsKey(row[key].ToString()))
                    found[row[key].ToString()] = row;
            return found;
        }

        /// <summary>The office's sale lines of the range.</summary>
        public static DataTable Detail(string userID, DateTime begin, DateTime end)
        {
            return Detail(userID, Bills(userID, begin, end), false);
        }

        public static DataTable Sorted(DataTable table, string sort)
        {
            DataTable sorted = table.Clone();
            foreach (DataRow row in table.Select("", sort))
                sorted.ImportRow(row);
            return sorted;
        }

        public static DataTable Where(DataTable table, Func<DataRow, bool> keep)
        {
            foreach (DataRow row in table.Select().Where(r => !keep(r)))
                table.Rows.Remove(row);
            return table;
        }

        /// <summary>
        /// The lines grouped by the key columns (labels: columns taken from a group's first line),
        /// with the sums, sorted by the keys.
        /// </summary>
        public static DataTable Summary(DataTable detail, string[] keys, params string[] labels)
        {
            DataTable table = NewTable(keys.Concat(labels).Select(c => c + ":" + detail.Columns[c].DataType.Name).Concat(Sums));
            foreach (var group in detail.Select().GroupBy(r => string.Join("\u0001", keys.Select(k => r[k].ToString()))))
            {
                DataRow first = group.First(), row = table.NewRow();
                foreach (string column in keys.Concat(labels))
                    row[column] = first[column];
                row["单据数"] = group.Select(r => r["销售单编号"].ToString()).Distinct().Count();
                foreach (string column in new[] { "销售数量", "金额", "成本", "毛利" })
                    row[column] = group.Sum(r => Dec(r, column));
                table.Rows.Add(row);
            }
            return Sorted(table, string.Join(", ", keys));
        }

        /// <summary>The lines with their sale's year (年份) and month (月份).</summary>
        public static DataTable WithMonth(DataTable detail)
        {
            detail.Columns.Add("年份", typeof(int));
            detail.Columns.Add("月份", typeof(int));
            foreach (DataRow row in detail.Rows)
            {
                row["年份"] = ((DateTime)row["销售日期"]).Year;
                row["月份"] = ((DateTime)row["销售日期"]).Month;
            }
            return detail;
        }

        /// <summary>Per month: 年份, 月份 and the lines' 金额, as the client adds the till's months to the office's.</summary>
        public static DataTable YearReport(DataTable detail)
        {
            DataTable summary = Summary(WithMonth(detail), new[] { "年份", "月份" });
            return summary.DefaultView.ToTable("Table", false, "年份", "月份", "金额");
        }

        /// <summary>Lines sold below their retail price, with 折扣金额 ((零售价 − 销售单价) × 销售数量) and 折扣率 (销售单价 / 零售价).</summary>
        public static DataTable Discounts(DataTable detail)
        {
            Where(detail, r => Dec(r, "销售单价") != Dec(r, "零售价") && r["商品内码"].ToString() != "");
            detail.Columns.Add("折扣金额", typeof(decimal));
            detail.Columns.Add("折扣率", typeof(decimal));
            foreach (DataRow row in detail.Rows)
            {
                decimal retail = Dec(row, "零售价");
                row["折扣金额"] = (retail - Dec(row, "销售单价")) * Dec(row, "销售数量");
                row["折扣率"] = retail == 0 ? 0m : Math.Round(Dec(row, "销售单价") / retail, 4);
            }
            return detail;
        }

        /// <summary>Distinct customers (顾客, trimmed) of the bills, by name.</summary>
        public static DataTable Customers(IEnumerable<DataRow> bills)
        {
            DataTable table = NewTable(new[] { "顾客" });
            foreach (string buyer in bills.Select(r => r["顾客"].ToString().Trim()).Where(b => b != "").Distinct().OrderBy(b => b, StringComparer.Ordinal))
                table.Rows.Add(buyer);
            return table;
        }

        /// <summary>Distinct goods of the lines (商品内码, 商品名称, 计量单位), by 商品内码.</summary>
        public static DataTable Goods(DataTable detail)
        {
            DataTable goods = Summary(Where(detail, r => r["商品内码"].ToString() != ""), new[] { "商品内码" }, "商品名称", "计量单位");
            return goods.DefaultView.ToTable("Table", false, "商品内码", "商品名称", "计量单位");
        }

        /// <summary>
        /// The key columns a report type names: 商品 (by 商品内码), 顾客 or 客户, 仓库, 收款员 (also
        /// 经手人, 员工, 销售员, 业务员), 类别 or 商品类别 (by 商品类别编号), or a line column itself.
        /// Null for anything else.
        /// </summary>
        public static string[] Keys(string type, DataTable detail)
        {
            switch ((type ?? "").Trim())
            {
                case "商品": case "商品内码": return new[] { "商品内码", "商品名称", "计量单位" };
                case "顾客": case "客户": return new[] { "顾客" };
                case "收款员": case "经手人": case "员工": case "销售员": case "业务员": return new[] { "收款员" };
                case "类别": case "商品类别": case "商品类别编号": return new[] { "商品类别编号", "商品类别" };
                default: return detail.Columns.Contains((type ?? "").Trim()) ? new[] { type.Trim() } : null;
            }
        }

        /// <summary>Goods' category at the given grade (1 = top): the first 4 × grade digits of its code after any letter prefix.</summary>
        public static DataTable AtGrade(string userID, DataTable detail, int grade)
        {
            Dictionary<string, DataRow> categories = ByKey(WebServiceMerchandiseInfo.Categories(userID), "类别编号");
            foreach (DataRow row in detail.Rows)
            {
                string code = row["商品类别编号"].ToString();
                int length = code.Length % 4 + 4 * Math.Max(grade, 1);
                if (code.Length > length)
                    code = code.Substring(0, length);
                DataRow category;
                row["商品类别编号"] = code;
                row["商品类别"] = categories.TryGetValue(code, out category) ? category["商品类别"] : "";
            }
            return detail;
        }
    }

    public partial class WebServiceReport
    {
        /// <summary>The office's sales with something still to be received (未收金额 = 总金额 − 收款金额).</summary>
        [WebMethod]
        public DataSet GetNoPayMoneySale(DateTime BeginDate, DateTime EndDate, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Unpaid(SaleReportRows.BillList(SaleReportRows.Bills(userID, BeginDate, EndDate), false)));
            }
        }

        /// <summary>The office's sales bills of the range, in the layout the till's list shares.</summary>
        [WebMethod]
        public DataSet GetSaleList(DateTime BeginDate, DateTime EndDate, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.BillList(SaleReportRows.Bills(userID, BeginDate, EndDate), false));
            }
        }

        [WebMethod]
        public DataSet GetPOSSaleList(DateTime BeginDate, DateTime EndDate, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.BillList(SaleReportRows.TillBills(userID, BeginDate, EndDate), true));
            }
        }

        /// <summary>Sales by goods category at the grade asked for (1 = top level).</summary>
        [WebMethod]
        public DataSet GetSaleTypeList(string UserInfoString, int TypeGrade, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable detail = SaleReportRows.AtGrade(userID, SaleReportRows.Detail(userID, BeginDate, EndDate), TypeGrade);
                return SaleReportRows.Answer(SaleReportRows.Summary(detail, new[] { "商品类别编号" }, "商品类别"));
            }
        }

        /// <summary>What customers still owe on the office's sales of the range, bill by bill.</summary>
        [WebMethod]
        public DataSet GetSaleNoPay(DateTime BeginDate, DateTime EndDate, string UserInfoString, ref string errorMessage)
        {
            return GetNoPayMoneySale(BeginDate, EndDate, UserInfoString, ref errorMessage);
        }

        /// <summary>The till's sales on credit (已赊账) of the range.</summary>
        [WebMethod]
        public DataSet GetPOSSaleNoPay(DateTime BeginDate, DateTime EndDate, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Unpaid(SaleReportRows.BillList(SaleReportRows.TillBills(userID, BeginDate, EndDate), true)));
            }
        }

        [WebMethod]
        public DataSet GetSaleYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.YearReport(SaleReportRows.Detail(userID, BeginDate, EndDate)));
            }
        }

        [WebMethod]
        public DataSet GetPOSSaleYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.YearReport(SaleReportRows.Detail(userID, SaleReportRows.TillBills(userID, BeginDate, EndDate), true)));
            }
        }

        /// <summary>The office's sale lines with their cost and gross profit.</summary>
        [WebMethod]
        public DataSet GetSaleProfit(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate));
        }

        [WebMethod]
        public DataSet GetPOSSaleProfit(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Detail(userID, SaleReportRows.TillBills(userID, BeginDate, EndDate), true));
            }
        }

        /// <summary>The profit lines of one warehouse ("" or "%": all).</summary>
        [WebMethod]
        public DataSet GetSaleProfitDetailByWarehouse(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate);
                string warehouse = (Warehouse ?? "").Trim();
                return SaleReportRows.Answer(SaleReportRows.Where(detail, r => warehouse == "" || warehouse == "%" || r["仓库"].ToString() == warehouse));
            }
        }

        /// <summary>Cost and gross profit summed by what strType names (商品, 顾客, 仓库, 收款员, 类别, or a line column).</summary>
        [WebMethod]
        public DataSet GetSaleProfitSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, string strType, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate);
                string[] keys = SaleReportRows.Keys(strType, detail);
                if (keys == null)
                {
                    errorMessage = "不能按“" + strType + "”汇总销售毛利。";
                    return new DataSet();
                }
                return SaleReportRows.Answer(SaleReportRows.Summary(detail, keys.Take(1).ToArray(), keys.Skip(1).ToArray()));
            }
        }

        /// <summary>The profit lines of one goods, customer, warehouse, staff member or category (and those under it).</summary>
        [WebMethod]
        public DataSet GetSaleProfitDetail(string UserInfoString, string paraType, string paraValue, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate);
                string[] keys = SaleReportRows.Keys(paraType, detail);
                if (keys == null)
                {
                    errorMessage = "不能按“" + paraType + "”查询销售毛利。";
                    return new DataSet();
                }
                string value = (paraValue ?? "").Trim();
                return SaleReportRows.Answer(SaleReportRows.Where(detail, r => keys[0] == "商品类别编号"
                    ? value != "" && r[keys[0]].ToString().StartsWith(value, StringComparison.Ordinal) : r[keys[0]].ToString().Trim() == value));
            }
        }

        /// <summary>The office's lines sold at other than the retail price.</summary>
        [WebMethod]
        public DataSet GetSaleDiscount(string UserInfoString, DateTime StartDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Discounts(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDate, EndDate)));
        }

        [WebMethod]
        public DataSet GetPOSSaleDiscount(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Discounts(SaleReportRows.Detail(userID, SaleReportRows.TillBills(userID, BeginDate, EndDate), true)));
            }
        }

        /// <summary>The customers the office has sold to.</summary>
        [WebMethod]
        public DataSet GetCustomerList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Customers(Sales.BillTable(Store.UserID(UserInfoString)).Select()));
        }

        /// <summary>The customers the tills have sold to.</summary>
        [WebMethod]
        public DataSet GetPOSCustomerList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Customers(SaleReportRows.TillBills(Store.UserID(UserInfoString), DateTime.MinValue, DateTime.MaxValue)));
        }

        /// <summary>The goods the office has sold.</summary>
        [WebMethod]
        public DataSet GetGoodsList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Goods(SaleReportRows.Detail(userID, Sales.BillTable(userID).Select(), false)));
            }
        }

        /// <summary>The goods the tills have sold.</summary>
        [WebMethod]
        public DataSet GetPOSGoodsList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Goods(SaleReportRows.Detail(userID, SaleReportRows.TillBills(userID, DateTime.MinValue, DateTime.MaxValue), true)));
            }
        }

        /// <summary>What one customer bought, goods by goods.</summary>
        [WebMethod]
        public DataSet GetCustomerSaleAnalysis(string UserInfoString, string customerName, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string buyer = (customerName ?? "").Trim();
                DataTable detail = SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate),
                    r => r["顾客"].ToString().Trim() == buyer && r["商品内码"].ToString() != "");
                return SaleReportRows.Answer(SaleReportRows.Summary(detail, new[] { "商品内码" }, "商品名称", "计量单位"));
            }
        }

        /// <summary>Who bought one goods, customer by customer.</summary>
        [WebMethod]
        public DataSet GetMerchandiseSaleAnalysis(string UserInfoString, string merchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate),
                    r => r["商品内码"].ToString() == (merchandiseID ?? ""));
                return SaleReportRows.Answer(SaleReportRows.Summary(detail, new[] { "顾客" }, "商品内码", "商品名称"));
            }
        }

        [WebMethod]
        public DataSet GetSaleCustomerSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate), new[] { "顾客" }));
        }

        [WebMethod]
        public DataSet GetSaleCustomerDetail(string UserInfoString, string Customer, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string buyer = (Customer ?? "").Trim();
                return SaleReportRows.Answer(SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate),
                    r => r["顾客"].ToString().Trim() == buyer));
            }
        }

        [WebMethod]
        public DataSet GetSaleWarehouseSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate), new[] { "仓库" }));
        }

        [WebMethod]
        public DataSet GetSaleWarehouseDetail(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate),
                    r => r["仓库"].ToString() == (Warehouse ?? "").Trim()));
        }

        /// <summary>The office's sales month by month: 年份, 月份 and the sums.</summary>
        [WebMethod]
        public DataSet GetSaleYearSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.WithMonth(SaleReportRows.Detail(Store.UserID(UserInfoString), BeginDate, EndDate)),
                    new[] { "年份", "月份" }));
        }

        /// <summary>One sales bill: its head with each of its lines (a head alone when it has none).</summary>
        [WebMethod]
        public DataSet GetSaleBillBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Sales.Find(userID, BillID);
                if (bill == null)
                    errorMessage = "销售单“" + BillID + "”不存在。";
                return SaleReportRows.Answer(SaleReportRows.Detail(userID, bill == null ? new DataRow[0] : new[] { bill }, false, true));
            }
        }

        /// <summary>One sales order with its lines.</summary>
        [WebMethod]
        public DataSet GetXSDDBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = SellIndents.Find(userID, BillID);
                if (order == null)
                    errorMessage = "销售订单“" + BillID + "”不存在。";
                DataSet result = Sales.Joined(SellIndents.BillTable(userID), order == null ? new DataRow[0] : new[] { order },
                    SellIndents.LineTable(userID), "销售订单编号", id => SellIndents.LinesOf(userID, id));
                result.Tables[0].TableName = "Table";
                return result;
            }
        }

        /// <summary>One till's collection of what a customer owed (a till bill of 结账状态 收应收款) with its payments.</summary>
        [WebMethod]
        public DataSet GetYSKSKDInfoBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow[] bill = SaleReportRows.Pos(userID, SaleReportRows.PosBills, "销售单编号 = " + Store.Quote(BillID ?? "") + " AND 结账状态 = '收应收款'", "",
                    "销售单编号", "结账状态");
                if (bill.Length == 0)
                {
                    errorMessage = "收款单“" + BillID + "”不存在。";
                    return SaleReportRows.Answer(SaleReportRows.NewTable(new[] { "销售单编号" }));
                }
                DataTable payments = Store.Table(userID, SaleReportRows.PosPayments, "销售单编号", "序号:Int32");
                DataSet result = Sales.Joined(bill[0].Table, bill, payments, "销售单编号",
                    id => payments.Select("销售单编号 = " + Store.Quote(id), "序号"));
                result.Tables[0].TableName = "Table";
                return result;
            }
        }

        /// <summary>One of the office's receivable collections (应收账款收款单).</summary>
        [WebMethod]
        public DataSet GetManageYSKSKDInfoBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable bills = Store.Table(Store.UserID(UserInfoString), "应收账款收款单基本信息", "应收账款收款单编号");
                DataRow[] bill = bills.Select("应收账款收款单编号 = " + Store.Quote(BillID ?? ""));
                if (bill.Length == 0)
                    errorMessage = "应收款收款单“" + BillID + "”不存在。";
                DataSet result = Store.Result(bills, bill);
                result.Tables[0].TableName = "Table";
                return result;
            }
        }
    }

    public partial class ServiceReport
    {
        /// <summary>The office's sale lines by customer.</summary>
        [WebMethod]
        public DataSet GetCustomerSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Sorted(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime),
                    "顾客, 销售日期, 销售单编号, 单内序号"));
        }

        [WebMethod]
        public DataSet GetCustomerSaleSumReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime), new[] { "顾客" }));
        }

        /// <summary>Sales by the goods' own category.</summary>
        [WebMethod]
        public DataSet GetGoodsTypeSaleSum(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime),
                    new[] { "商品类别编号" }, "商品类别"));
        }

        [WebMethod]
        public DataSet GetGoodsSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Sorted(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime),
                    "商品内码, 销售日期, 销售单编号, 单内序号"));
        }

        [WebMethod]
        public DataSet GetSalerSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return GetManSaleDetailReport(StartDateTime, EndDateTime, UserInfoString, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetManSaleDetailReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Sorted(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime),
                    "收款员, 销售日期, 销售单编号, 单内序号"));
        }

        [WebMethod]
        public DataSet GetManSaleSumReport(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime),
                    new[] { "收款员" }, "岗位"));
        }

        [WebMethod]
        public DataSet GetStaffSellSummary(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return GetManSaleSumReport(StartDateTime, EndDateTime, UserInfoString, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetWareHouseSaleSum(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return SaleReportRows.Answer(SaleReportRows.Summary(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime), new[] { "仓库" }));
        }

        /// <summary>The profit lines by goods.</summary>
        [WebMethod]
        public DataSet GetSaleProfitSumDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            return GetGoodsSaleSumDetail(StartDateTime, EndDateTime, UserInfoString, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetNoPayMoneySale(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return SaleReportRows.Answer(SaleReportRows.Unpaid(SaleReportRows.BillList(SaleReportRows.Bills(userID, StartDateTime, EndDateTime), false)));
            }
        }

        /// <summary>Goods ranked by the quantity sold (名次 1 = most), then by amount.</summary>
        [WebMethod]
        public DataSet GetSaleAmountOrder(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime), r => r["商品内码"].ToString() != "");
                DataTable ranked = SaleReportRows.Sorted(SaleReportRows.Summary(detail, new[] { "商品内码" }, "商品名称", "计量单位"), "销售数量 DESC, 金额 DESC, 商品内码");
                ranked.Columns.Add("名次", typeof(int)).SetOrdinal(0);
                for (int i = 0; i < ranked.Rows.Count; i++)
                    ranked.Rows[i]["名次"] = i + 1;
                return SaleReportRows.Answer(ranked);
            }
        }

        [WebMethod]
        public DataSet GetMerchandiseSellSummary(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable detail = SaleReportRows.Where(SaleReportRows.Detail(Store.UserID(UserInfoString), StartDateTime, EndDateTime), r => r["商品内码"].ToString() != "");
                return SaleReportRows.Answer(SaleReportRows.Summary(detail, new[] { "商品内码" }, "商品名称", "计量单位"));
            }
        }
    }
}
