using System;
using System.Data;
using System.Linq;

namespace StandIn
{
    /// <summary>
    /// One kind of stock bill and its lines: a header table keyed by the bill's ID column (Key) and
    /// a line table holding that column too. Bill IDs are the kind's prefix, the day (yyyyMMdd)
    /// and a four-digit number, as the money bills number theirs. A list holds the bills dated
    /// from FromDate up to, not including, BeforeDate. Every write of a bill or of one of its
    /// lines takes the bill's stock journal lines out (Ledger.Remove under its journal ID: the
    /// journal prefix and the key) and posts them again from the bill and all its lines.
    /// </summary>
    public class StockBill
    {
        public readonly string Name, Key, Date;
        readonly string table, lineTable, prefix, journalPrefix, lineOrder;
        readonly string[] columns, lineColumns;
        // Posts a bill: user, journal ID, the bill's row, its lines in order.
        readonly Action<string, string, DataRow, DataRow[]> post;

        public StockBill(string name, string prefix, string journalPrefix, string table, string[] columns, string lineTable, string lineOrder,
            string[] lineColumns, Action<string, string, DataRow, DataRow[]> post)
        {
            Name = name;
            this.prefix = prefix;
            this.journalPrefix = journalPrefix;
            this.table = table;
            this.columns = columns;
            this.lineTable = lineTable;
            this.lineOrder = lineOrder;
            this.lineColumns = lineColumns;
            this.post = post;
            Key = columns[0];
            Date = columns[1].Split(':')[0];
        }

        public DataTable Bills(string userID)
        {
            return Store.Table(userID, table, columns);
        }

        public DataTable Lines(string userID)
        {
            return Store.Table(userID, lineTable, lineColumns);
        }

        public DataRow Find(string userID, string id)
        {
            return Bills(userID).Select(Key + " = " + Store.Quote(id ?? "")).FirstOrDefault();
        }

        /// <summary>The bill's lines (those matching filter too, when given), in line order.</summary>
        public DataRow[] LinesOf(string userID, string id, string filter = null)
        {
            return Lines(userID).Select(Key + " = " + Store.Quote(id ?? "") + (filter == null ? "" : " AND " + filter), lineOrder);
        }

        DataRow[] InRange(string userID, DateTime from, DateTime before)
        {
            return Bills(userID).Select("", Date + ", " + Key).Where(r => (DateTime)r[Date] >= from && (DateTime)r[Date] < before).ToArray();
        }

        public DataSet List(string UserInfoString, DateTime FromDate, DateTime BeforeDate)
        {
            string userID = Store.UserID(UserInfoString);
            return Store.Result(Bills(userID), InRange(userID, FromDate, BeforeDate));
        }

        public DataSet All(string UserInfoString)
        {
            DataTable bills = Bills(Store.UserID(UserInfoString));
            return Store.Result(bills, bills.Select("", Key));
        }

        /// <summary>The bills in the range and, in a second table, all their lines.</summary>
        public DataSet AllData(string UserInfoString, DateTime FromDate, DateTime BeforeDate)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow[] bills = InRange(userID, FromDate, BeforeDate);
            DataSet result = Store.Result(Bills(userID), bills);
            result.Tables.Add(Store.Result(Lines(userID), bills.SelectMany(b => LinesOf(userID, b[Key].ToString())), "Table1").Tables[0].Copy());
            return result;
        }

        /// <summary>The one bill, or a reason why not.</summary>
        public DataSet One(string UserInfoString, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Find(userID, id);
            if (bill == null)
                errorMessage = NotFound(id);
            return Store.Result(Bills(userID), bill == null ? new DataRow[0] : new[] { bill });
        }

        public DataSet LineList(string UserInfoString, string id)
        {
            string userID = Store.UserID(UserInfoString);
            return Store.Result(Lines(userID), LinesOf(userID, id));
        }

        public string NewID(string UserInfoString)
        {
            return Store.NextID(Bills(Store.UserID(UserInfoString)), Key, prefix);
        }

        public bool Exists(string UserInfoString, string id)
        {
            return Find(Store.UserID(UserInfoString), id) != null;
        }

        public string NotFound(string id)
        {
            return Name + "“" + id + "”不存在。";
        }

        public bool Insert(string UserInfoString, string id, ref string errorMessage, Action<DataRow> fill)
        {
            string userID = Store.UserID(UserInfoString);
            string problem = string.IsNullOrEmpty(id) ? Key + "不能为空。" : Find(userID, id) != null ? Name + "“" + id + "”已存在。" : "";
            if (problem != "")
            {
                errorMessage = problem;
                return false;
            }
            DataTable bills = Bills(userID);
            DataRow row = bills.NewRow();
            row["用户编号"] = userID;
            row[Key] = id;
            fill(row);
            bills.Rows.Add(row);
            Post(userID, row);
            Store.Save(userID);
            return true;
        }

        public bool Update(string UserInfoString, string id, ref string errorMessage, Action<DataRow> fill)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow row = Find(userID, id);
            if (row == null)
            {
                errorMessage = NotFound(id);
                return false;
            }
            fill(row);
            Post(userID, row);
            Store.Save(userID);
            return true;
        }

        /// <summary>Deletes the bill, its lines and its journal lines.</summary>
        public bool Delete(string UserInfoString, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow row = Find(userID, id);
            if (row == null)
            {
                errorMessage = NotFound(id);
                return false;
            }
            Ledger.Remove(userID, journalPrefix + row[Key]);
            foreach (DataRow line in LinesOf(userID, id))
                line.Delete();
            row.Delete();
            Store.Save(userID);
            return true;
        }

        /// <summary>Adds a line (key: the filter that finds it, what: its name in messages) and posts the bill again.</summary>
        public bool InsertLine(string UserInfoString, string id, string key, string what, ref string errorMessage, Action<DataRow> fill)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Find(userID, id);
            string problem = bill == null ? NotFound(id) : LinesOf(userID, id, key).Length > 0 ? Name + "“" + id + "”已有" + what + "。" : "";
            if (problem != "")
            {
                errorMessage = problem;
                return false;
            }
            DataTable lines = Lines(userID);
            DataRow line = lines.NewRow();
            line["用户编号"] = userID;
            line[Key] = bill[Key];
            fill(line);
            lines.Rows.Add(line);
            Post(userID, bill);
            Store.Save(userID);
            return true;
        }

        public bool UpdateLine(string UserInfoString, string id, string key, string what, ref string errorMessage, Action<DataRow> fill)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = FindLine(userID, id, key, what, ref errorMessage);
            if (line == null)
                return false;
            fill(line);
            Post(userID, Find(userID, id));
            Store.Save(userID);
            return true;
        }

        /// <summary>Deletes a line; numbered lines (ordered by 单内序号) are numbered 1..n again, as the client does.</summary>
        public bool DeleteLine(string UserInfoString, string id, string key, string what, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = FindLine(userID, id, key, what, ref errorMessage);
            if (line == null)
                return false;
            line.Delete();
            if (lineOrder == "单内序号")
            {
                DataRow[] rest = LinesOf(userID, id);
                for (int i = 0; i < rest.Length; i++)
                    rest[i]["单内序号"] = i + 1;
            }
            Post(userID, Find(userID, id));
            Store.Save(userID);
            return true;
        }

        DataRow FindLine(string userID, string id, string key, string what, ref string errorMessage)
        {
            DataRow line = Find(userID, id) == null ? null : LinesOf(userID, id, key).FirstOrDefault();
            if (line == null)
                errorMessage = Find(userID, id) == null ? NotFound(id) : Name + "“" + id + "”没有" + what + "。";
            return line;
        }

        /// <summary>Takes the bill's journal lines out and posts them again from the bill and its lines.</summary>
        public void Post(string userID, DataRow bill)
        {
            string journalID = journalPrefix + bill[Key];
            Ledger.Remove(userID, journalID);
            if (post != null)
                post(userID, journalID, bill, LinesOf(userID, bill[Key].ToString()));
        }
    }

    /// <summary>
    /// The stock bills and what each posts to the stock journal (库存流水): a transfer (调拨单)
    /// takes its lines out of 调出仓库 and puts them into 调入仓库 at the cost they left at; a
    /// gain/loss bill (盈亏单) puts each line's gain (报盈数量 − 报亏数量 above 0) in at the unit
    /// cost there and takes a loss out; a requisition (领用单) takes its lines out; opening stock
    /// (期初库存, one per warehouse, keyed by 仓库) puts its posted lines (记账状态 是) in as 期初. A
    /// stock count (盘点单) posts nothing itself: the differences the client picks become a
    /// gain/loss bill (WebServicePAL.AddFromCheckStorage). Lines keep what their posting cost
    /// (成本金额; 盈亏单价 and 盈亏数量 on a gain/loss line).
    /// </summary>
    public static class StorageBills
    {
        public static readonly StockBill Redeploy = new StockBill("调拨单", "DBD", "", "调拨单基本信息",
            new[] { "调拨单编号", "调拨日期:DateTime", "调出仓库", "调入仓库", "调拨总金额:Decimal", "经手人", "备注" },
            "调拨单详细信息", "单内序号",
            new[] { "调拨单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "调拨数量:Decimal", "成本单价:Decimal", "成本金额:Decimal" },
            (u, id, bill, lines) =>
            {
                string from = Text(bill, "调出仓库"), to = Text(bill, "调入仓库");
                foreach (DataRow line in lines)
                {
                    decimal quantity = Number(line, "调拨数量");
                    decimal cost = Ledger.StockOut(u, id, Text(line, "商品内码"), from, (DateTime)bill["调拨日期"], "调拨", "调往" + to, quantity, Text(bill, "经手人"));
                    Ledger.StockIn(u, id, Text(line, "商品内码"), to, (DateTime)bill["调拨日期"], "调拨", "来自" + from, quantity, cost, Text(bill, "经手人"));
                    line["成本金额"] = cost;
                    line["成本单价"] = quantity == 0 ? 0 : cost / quantity;
                }
            });

        public static readonly StockBill PAL = new StockBill("盈亏单", "YKD", "", "盈亏单基本信息",
            new[] { "盈亏单编号", "日期:DateTime", "仓库", "经手人", "说明", "盘点表编号" },
            "盈亏单详细信息", "单内序号",
            new[] { "盈亏单编号", "单内序号:Int32", "盈亏种类", "商品内码", "商品名称", "计量单位", "报盈数量:Decimal", "报亏数量:Decimal",
                "盈亏数量:Decimal", "盈亏单价:Decimal", "盈亏原因" },
            (u, id, bill, lines) =>
            {
                string warehouse = Text(bill, "仓库");
                foreach (DataRow line in lines)
                {
                    string merchandiseID = Text(line, "商品内码");
                    decimal quantity = Number(line, "报盈数量") - Number(line, "报亏数量");
                    decimal price = UnitCost(u, merchandiseID, warehouse);
                    if (quantity > 0)
                        Ledger.StockIn(u, id, merchandiseID, warehouse, (DateTime)bill["日期"], "盈亏", Text(line, "盈亏原因"), quantity,
                            Math.Round(price * quantity, 2), Text(bill, "经手人"));
                    else if (quantity < 0)
                        price = Ledger.StockOut(u, id, merchandiseID, warehouse, (DateTime)bill["日期"], "盈亏", Text(line, "盈亏原因"), -quantity,
                            Text(bill, "经手人")) / -quantity;
                    line["盈亏数量"] = quantity;
                    line["盈亏单价"] = price;
                }
            });

        public static readonly StockBill CheckStorage = new StockBill("盘点表", "PDD", "", "盘点单基本信息",
            // Update (ClassCheckStorage.Update) sends and writes 供货商 … 货款支出账户 too.
            new[] { "盘点表编号", "盘点日期:DateTime", "业务类型", "仓库", "经手人", "记账状态", "供货商", "总金额:Decimal", "结算状态",
                "付款金额:Decimal", "货款支出账户" },
            "盘点单详细信息", "",
            new[] { "盘点表编号", "仓库", "商品内码", "商品名称", "计量单位", "账面数量:Decimal", "盘点数量:Decimal", "盈亏数量:Decimal",
                "盘点状态", "记账状态" },
            null);

        public static readonly StockBill Expendable = new StockBill("领用单", "LYD", "", "领用单基本信息",
            new[] { "领用单编号", "领用日期:DateTime", "仓库", "领用人", "备注" },
            "领用单详细信息", "单内序号",
            new[] { "领用单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "领用数量:Decimal", "成本金额:Decimal" },
            (u, id, bill, lines) =>
            {
                foreach (DataRow line in lines)
                    line["成本金额"] = Ledger.StockOut(u, id, Text(line, "商品内码"), Text(bill, "仓库"), (DateTime)bill["领用日期"], "领用",
                        "领用人" + Text(bill, "领用人"), Number(line, "领用数量"), Text(bill, "领用人"));
            });

        public static readonly StockBill Opening = new StockBill("期初库存表", "", "期初库存:", "期初库存基本信息",
            new[] { "仓库", "初始化日期:DateTime", "经手人" },
            "期初库存详细信息", "商品内码",
            new[] { "仓库", "商品内码", "商品名称", "计量单位", "单价:Decimal", "数量:Decimal", "金额:Decimal", "初始化日期:DateTime", "记账状态" },
            (u, id, bill, lines) =>
            {
                foreach (DataRow line in lines.Where(l => Text(l, "记账状态") == "是"))
                {
                    line["金额"] = Math.Round(Number(line, "单价") * Number(line, "数量"), 2);
                    Ledger.StockIn(u, id, Text(line, "商品内码"), Text(bill, "仓库"), (DateTime)line["初始化日期"], "期初", "期初库存",
                        Number(line, "数量"), (decimal)line["金额"], Text(bill, "经手人"));
                }
            });

        /// <summary>
        /// What one unit of the item costs in the warehouse: the moving average of its stock there,
        /// or when it has none, its 参考进价 (商品基本信息), else 0.
        /// </summary>
        public static decimal UnitCost(string userID, string merchandiseID, string warehouse)
        {
            decimal[] balance = Ledger.StockBalance(userID, merchandiseID, warehouse, null);
            if (balance[0] > 0)
                return balance[1] / balance[0];
            DataTable goods = Store.User(userID).Tables["商品基本信息"];
            DataRow item = goods == null || !goods.Columns.Contains("参考进价") ? null : goods.Select("商品内码 = " + Store.Quote(merchandiseID)).FirstOrDefault();
            decimal price;
            return item != null && decimal.TryParse(item["参考进价"].ToString(), out price) ? price : 0;
        }

        static string Text(DataRow r, string column) { return r[column].ToString(); }
        static decimal Number(DataRow r, string column) { return r[column] == DBNull.Value ? 0 : (decimal)r[column]; }
    }
}
