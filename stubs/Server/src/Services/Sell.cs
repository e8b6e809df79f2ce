using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Sales bills and returns: 销售单基本信息 (keyed by 销售单编号; 业务类型 销售 or 退货) and their
    /// lines in 销售单详细信息 (单内序号 1, 2, … within a bill). A return stores its amounts negative
    /// (总金额, 收款金额, and the lines' 销售数量 and 金额), as the client enters them. Bill IDs are
    /// XSD (sale) or THD (return), the day (yyyyMMdd) and a four-digit number.
    /// Every change to a bill or its lines rewrites its journal lines (Ledger): each line's goods
    /// out of the bill's warehouse (a negative quantity, a return, back in at the moving average),
    /// its serial numbers out (or in), the unpaid part (总金额 − 收款金额) as 应收 增加 (减少 when
    /// negative) for the customer, and the paid part (收款金额) as money into 货款收款账户 (out when
    /// negative). The journals name the customer trimmed (the client's default customer, " 一般往来单位",
    /// starts with a space), as balances are asked for.
    /// </summary>
    static class Sales
    {
        public const string Bills = "销售单基本信息", Lines = "销售单详细信息";

        public static DataTable BillTable(string userID)
        {
            return Store.Table(userID, Bills, "销售单编号", "销售日期:DateTime", "业务类型", "仓库", "顾客", "总金额:Decimal",
                "收款金额:Decimal", "结算状态", "货款收款账户", "收款员", "备注", "获得积分:Decimal");
        }

        public static DataTable LineTable(string userID)
        {
            return Store.Table(userID, Lines, "销售单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "零售价:Decimal",
                "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal", "序列号", "仓库");
        }

        public static DataRow Find(string userID, string sellID)
        {
            return BillTable(userID).Select("销售单编号 = " + Store.Quote(sellID ?? "")).FirstOrDefault();
        }

        public static DataRow[] LinesOf(string userID, string sellID)
        {
            return LineTable(userID).Select("销售单编号 = " + Store.Quote(sellID ?? ""), "单内序号");
        }

        /// <summary>The next ID of the day: THD… for a return (a category naming 退货), XSD… otherwise.</summary>
        public static string NewID(string userID, string category)
        {
            return Store.NextID(BillTable(userID), "销售单编号", ((category ?? "").Contains("退货") ? "THD" : "XSD"));
        }

        public static void SetBill(DataRow row, DateTime date, string category, string warehouse, string buyer, decimal money,
            decimal gather, string state, string account, string staff, string memo, decimal integral)
        {
            row["销售日期"] = date;
            row["业务类型"] = category ?? "";
            row["仓库"] = warehouse ?? "";
            row["顾客"] = buyer ?? "";
            row["总金额"] = money;
            row["收款金额"] = gather;
            row["结算状态"] = state ?? "";
            row["货款收款账户"] = account ?? "";
            row["收款员"] = staff ?? "";
            row["备注"] = memo ?? "";
            row["获得积分"] = integral;
        }

        public static void SetLine(DataRow line, string merchandiseID, string name, string unit, decimal retail, decimal price,
            decimal amount, decimal money, string sn)
        {
            line["商品内码"] = merchandiseID ?? "";
            line["商品名称"] = name ?? "";
            line["计量单位"] = unit ?? "";
            line["零售价"] = retail;
            line["销售单价"] = price;
            line["销售数量"] = amount;
            line["金额"] = money;
            line["序列号"] = sn ?? "";
        }

        /// <summary>Rewrites the bill's journal lines from the bill and its lines.</summary>
        public static void Post(string userID, DataRow bill)
        {
            string id = bill["销售单编号"].ToString(), category = bill["业务类型"].ToString(), buyer = bill["顾客"].ToString().Trim();
            string staff = bill["收款员"].ToString(), memo = bill["备注"].ToString();
            DateTime date = (DateTime)bill["销售日期"];
            Ledger.Remove(userID, id);
            foreach (DataRow line in LinesOf(userID, id))
            {
                line["仓库"] = bill["仓库"];
                string merchandise = line["商品内码"].ToString(), warehouse = line["仓库"].ToString();
                decimal quantity = (decimal)line["销售数量"];
                if (quantity > 0)
                    Ledger.StockOut(userID, id, merchandise, warehouse, date, category, memo, quantity, staff);
                else if (quantity < 0)
                {
                    decimal[] here = Ledger.StockBalance(userID, merchandise, warehouse, null);
                    if (here[0] <= 0)
                        here = Ledger.StockBalance(userID, merchandise, null, null);
                    decimal cost = here[0] <= 0 ? 0 : Math.Round(here[1] / here[0] * -quantity, 2);
                    Ledger.StockIn(userID, id, merchandise, warehouse, date, category, memo, -quantity, cost, staff);
                }
                foreach (string serial in line["序列号"].ToString().Split('\\').Where(s => s.Trim() != ""))
                    Ledger.Serial(userID, id, merchandise, serial.Trim(), warehouse, date, category, quantity < 0);
            }
            decimal money = (decimal)bill["总金额"], gather = (decimal)bill["收款金额"], unpaid = money - gather;
            if (unpaid != 0)
                Ledger.Counterparty(userID, id, buyer, "应收", date, category, memo, Math.Max(unpaid, 0), Math.Max(-unpaid, 0), staff);
            if (gather != 0)
                Ledger.Money(userID, id, bill["货款收款账户"].ToString(), date, category, buyer, memo, Math.Max(gather, 0), Math.Max(-gather, 0), staff);
        }

        /// <summary>
        /// Takes a bill, its lines and journal lines out, and its links to sales orders (whose sent
        /// quantities are counted again). False when there is no such bill.
        /// </summary>
        public static bool Remove(string userID, string sellID)
        {
            DataRow bill = Find(userID, sellID);
            if (bill == null)
                return false;
            string id = bill["销售单编号"].ToString();
            Ledger.Remove(userID, id);
            foreach (DataRow line in LinesOf(userID, id))
                line.Table.Rows.Remove(line);
            bill.Table.Rows.Remove(bill);
            foreach (string order in SellIndents.Unlink(userID, id))
                SellIndents.CountSent(userID, order);
            return true;
        }

        /// <summary>Bills dated from FromDate up to, not including, BeforeDate, by date and ID.</summary>
        public static DataRow[] InRange(string userID, DateTime from, DateTime before)
        {
            return BillTable(userID).Select("", "销售日期, 销售单编号")
                .Where(r => (DateTime)r["销售日期"] >= from && (DateTime)r["销售日期"] < before).ToArray();
        }

        /// <summary>Heads with their lines: one row per line, a head without lines as one row.</summary>
        public static DataSet Joined(DataTable heads, IEnumerable<DataRow> rows, DataTable lines, string key, Func<string, DataRow[]> linesOf)
        {
            DataTable all = heads.Clone();
            foreach (DataColumn column in lines.Columns)
                if (!all.Columns.Contains(column.ColumnName))
                    all.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow head in rows)
                foreach (DataRow line in linesOf(head[key].ToString()).DefaultIfEmpty())
                {
                    DataRow row = all.NewRow();
                    foreach (DataColumn column in heads.Columns)
                        row[column.ColumnName] = head[column];
                    if (line != null)
                        foreach (DataColumn column in lines.Columns)
                            row[column.ColumnName] = line[column];
                    all.Rows.Add(row);
                }
            DataSet result = new DataSet();
            result.Tables.Add(all);
            return result;
        }
    }

    /// <summary>Stands in for the sales-bill service (WebServiceSell.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSell : WebService
    {
        [WebMethod]
        public DataSet GetSellList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(Sales.BillTable(userID), Sales.InRange(userID, FromDate, BeforeDate));
            }
        }

        /// <summary>The bills of the range with their lines, one row per line.</summary>
        [WebMethod]
        public DataSet GetSellAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Sales.Joined(Sales.BillTable(userID), Sales.InRange(userID, FromDate, BeforeDate), Sales.LineTable(userID),
                    "销售单编号", id => Sales.LinesOf(userID, id));
            }
        }

        [WebMethod]
        public DataSet LoadSellInfo(string UserInfoString, string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Sales.Find(userID, SellID);
                if (bill == null)
                    errorMessage = "销售单“" + SellID + "”不存在。";
                return Store.Result(Sales.BillTable(userID), bill == null ? new DataRow[0] : new[] { bill });
            }
        }

        [WebMethod]
        public string NewSellID(string UserInfoString, string sellIDCategory, ref string errorMessage)
        {
            lock (Store.Sync)
                return Sales.NewID(Store.UserID(UserInfoString), sellIDCategory);
        }

        [WebMethod]
        public bool SellIDExist(string UserInfoString, string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Sales.Find(Store.UserID(UserInfoString), SellID) != null;
        }

        [WebMethod]
        public bool InsertSellBaseInfo(string UserInfoString, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (string.IsNullOrEmpty(SellID))
                    errorMessage = "销售单编号不能为空。";
                else if (Sales.Find(userID, SellID) != null)
                    errorMessage = "销售单编号“" + SellID + "”已存在。";
                if (errorMessage != "")
                    return false;
                DataTable bills = Sales.BillTable(userID);
                DataRow row = bills.NewRow();
                row["用户编号"] = userID;
                row["销售单编号"] = SellID;
                Sales.SetBill(row, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral);
                bills.Rows.Add(row);
                Sales.Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateSellBaseInfo(string UserInfoString, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Sales.Find(userID, SellID);
                if (row == null)
                {
                    errorMessage = "销售单“" + SellID + "”不存在。";
                    return false;
                }
                Sales.SetBill(row, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral);
                Sales.Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteSell(string UserInfoString, string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!Sales.Remove(userID, SellID))
                {
                    errorMessage = "销售单“" + SellID + "”不存在。";
                    return false;
                }
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetSellDetailList(string UserInfoString, string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(Sales.LineTable(userID), Sales.LinesOf(userID, SellID));
            }
        }

        /// <summary>
        /// Adds a line. A line may come before its bill's header (cancelling an edit re-adds the
        /// lines first, then the header): the header's insert books it.
        /// </summary>
        [WebMethod]
        public bool InsertSellDetail(string UserInfoString, string SellID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal RetailPrice, decimal Price, decimal Amount, decimal Money, string merchandiseSN, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Sales.Find(userID, SellID);
                if (Line(userID, SellID, Number) != null)
                {
                    errorMessage = "销售单“" + SellID + "”的第" + Number + "行已存在。";
                    return false;
                }
                DataTable lines = Sales.LineTable(userID);
                DataRow line = lines.NewRow();
                line["用户编号"] = userID;
                line["销售单编号"] = SellID;
                line["单内序号"] = Number;
                Sales.SetLine(line, merchandiseID, merchandiseName, Unit, RetailPrice, Price, Amount, Money, merchandiseSN);
                lines.Rows.Add(line);
                if (bill != null)
                    Sales.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateSellDetail(string UserInfoString, string SellID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal RetailPrice, decimal Price, decimal Amount, decimal Money, string merchandiseSN, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Line(userID, SellID, Number);
                if (line == null)
                {
                    errorMessage = "销售单“" + SellID + "”的第" + Number + "行不存在。";
                    return false;
                }
                Sales.SetLine(line, merchandiseID, merchandiseName, Unit, RetailPrice, Price, Amount, Money, merchandiseSN);
                Sales.Post(userID, Sales.Find(userID, SellID));
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes a line; the lines after it move up one number, as the client renumbers its copy.</summary>
        [WebMethod]
        public bool DeleteSellDetail(string UserInfoString, string SellID, int Number, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Line(userID, SellID, Number);
                if (line == null)
                {
                    errorMessage = "销售单“" + SellID + "”的第" + Number + "行不存在。";
                    return false;
                }
                line.Table.Rows.Remove(line);
                foreach (DataRow after in Sales.LinesOf(userID, SellID).Where(r => (int)r["单内序号"] > Number))
                    after["单内序号"] = (int)after["单内序号"] - 1;
                Sales.Post(userID, Sales.Find(userID, SellID));
                Store.Save(userID);
                return true;
            }
        }

        private static DataRow Line(string userID, string sellID, int number)
        {
            return Sales.LinesOf(userID, sellID).FirstOrDefault(r => (int)r["单内序号"] == number);
        }
    }
}
