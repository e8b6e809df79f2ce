using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The lines of one kind of bill: a table whose first columns are the bill ID and 单内序号
    /// (1, 2, … within a bill), then the line's values. A deleted line's followers move up, so the
    /// lines stay numbered as the client renumbers them.
    /// </summary>
    internal class NumberedLines
    {
        readonly string table, name, key;
        readonly string[] columns;

        public NumberedLines(string table, string name, string key, params string[] values)
        {
            this.table = table;
            this.name = name;
            this.key = key;
            columns = new[] { key, "单内序号:Int32" }.Concat(values).ToArray();
        }

        public DataTable Rows(string userID)
        {
            return Store.Table(userID, table, columns);
        }

        public DataRow[] Of(string userID, string id)
        {
            return Rows(userID).Select(key + " = " + Store.Quote(id ?? ""), "单内序号");
        }

        /// <summary>The line, or null with a message saying the bill has no such line.</summary>
        public DataRow Existing(string userID, string id, int number, ref string errorMessage)
        {
            DataRow line = Of(userID, id).FirstOrDefault(l => (int)l["单内序号"] == number);
            if (line == null)
                errorMessage = name + "“" + id + "”没有序号" + number + "。";
            return line;
        }

        /// <summary>A new line (values: the columns after 单内序号, in order); null when the number is taken.</summary>
        public DataRow Insert(string userID, string id, int number, ref string errorMessage, params object[] values)
        {
            if (Of(userID, id).Any(l => (int)l["单内序号"] == number))
            {
                errorMessage = name + "“" + id + "”已有序号" + number + "。";
                return null;
            }
            DataRow line = Rows(userID).NewRow();
            line["用户编号"] = userID;
            line[key] = id;
            line["单内序号"] = number;
            Fill(line, values);
            line.Table.Rows.Add(line);
            return line;
        }

        public void Fill(DataRow line, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                line[columns[i + 2].Split(':')[0]] = values[i] ?? "";
        }

        /// <summary>Deletes the line and numbers the rest 1, 2, … again.</summary>
        public void Remove(string userID, string id, DataRow line)
        {
            line.Table.Rows.Remove(line);
            int number = 0;
            foreach (DataRow rest in Of(userID, id))
                rest["单内序号"] = ++number;
        }

        public void RemoveAll(string userID, string id)
        {
            foreach (DataRow line in Of(userID, id))
                line.Table.Rows.Remove(line);
        }

        /// <summary>The bills dated in the range with their lines: one row per line (a bill without lines has one row).</summary>
        public DataSet WithBills(MemberSlip bills, string userID, DateTime from, DateTime before)
        {
            DataTable chosen = bills.List(userID, from, before).Tables[0], lines = Rows(userID), all = chosen.Clone();
            foreach (DataColumn column in lines.Columns)
                if (!all.Columns.Contains(column.ColumnName))
                    all.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow bill in chosen.Rows)
            {
                foreach (DataRow line in Of(userID, bill[key].ToString()).DefaultIfEmpty())
                {
                    DataRow row = all.NewRow();
                    foreach (DataColumn column in chosen.Columns)
                        row[column.ColumnName] = bill[column];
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

    /// <summary>
    /// Purchase bills: 进货单基本信息 (业务类型 进货, or 退货 for goods sent back to the vendor) with
    /// their lines in 进货单详细信息 (单内序号 1, 2, … within a bill; 序列号 holds a line's serial
    /// numbers as "\SN1\SN2\"). A purchase posts its goods into each line's warehouse at the line's
    /// amount (进货入库) and their serial numbers in, the paid part (付款金额) as money out of the
    /// bill's account (货款支出账户) and the unpaid part as 应付 增加 for the vendor; a return posts
    /// the other way (退货出库: goods and serial numbers out, money back in, 应付 减少). A bill's lines
    /// are posted again whenever the bill or one of its lines changes. Bill IDs are JH (returns
    /// JHTH), the day (yyyyMMdd) and a four-digit number. Purchases made from purchase orders are
    /// linked to them in 进货订单进货单 (StockIndent.cs).
    /// </summary>
    internal static class Purchases
    {
        public const string Key = "进货单编号", In = "进货入库", Out = "退货出库";

        static readonly string[] BillColumns = { Key, "进货日期:DateTime", "业务类型", "供货商", "总金额:Decimal", "结算状态",
            "付款金额:Decimal", "货款支出账户", "经手人", "备注" };

        // The bills as a kind of slip (MemberSlips.cs): look-ups, lists, inserts and rewrites; returns are numbered JHTH….
        public static readonly MemberSlip Bills = new MemberSlip("进货单基本信息", "进货单", "JH", BillColumns);
        static readonly MemberSlip Returns = new MemberSlip("进货单基本信息", "进货单", "JHTH", BillColumns);

        public static readonly NumberedLines Lines = new NumberedLines("进货单详细信息", "进货单", Key, "商品内码", "商品名称", "计量单位",
            "进货单价:Decimal", "进货数量:Decimal", "金额:Decimal", "仓库", "序列号");

        public static DataTable Links(string userID)
        {
            return Store.Table(userID, "进货订单进货单", "进货订单编号", Key);
        }

        public static bool IsReturn(DataRow bill)
        {
            return bill["业务类型"].ToString().Contains("退货");
        }

        public static string NewID(string userID, bool isReturn)
        {
            return (isReturn ? Returns : Bills).NewID(userID);
        }

        /// <summary>A line's serial numbers, stored as "\SN1\SN2\" (one a line as typed).</summary>
        public static IEnumerable<string> SerialNumbers(DataRow line)
        {
            return line["序列号"].ToString().Split(new[] { '\\', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim()).Where(s => s != "");
        }

        /// <summary>Rewrites the bill's journal lines (quantities and amounts count whatever their sign).</summary>
        public static void Post(string userID, DataRow bill)
        {
            string id = bill[Key].ToString(), vendor = bill["供货商"].ToString(), staff = bill["经手人"].ToString(), summary = bill["备注"].ToString();
            DateTime date = (DateTime)bill["进货日期"];
            bool back = IsReturn(bill);
            string category = back ? Out : In;
            Ledger.Remove(userID, id);
            foreach (DataRow line in Lines.Of(userID, id))
            {
                string merchandiseID = line["商品内码"].ToString(), warehouse = line["仓库"].ToString();
                decimal amount = Math.Abs((decimal)line["进货数量"]);
                if (back)
                    Ledger.StockOut(userID, id, merchandiseID, warehouse, date, category, summary, amount, staff);
                else
                    Ledger.StockIn(userID, id, merchandiseID, warehouse, date, category, summary, amount, Math.Abs((decimal)line["金额"]), staff);
                foreach (string serialNumber in SerialNumbers(line))
                    Ledger.Serial(userID, id, merchandiseID, serialNumber, warehouse, date, category, !back);
            }
            decimal total = Math.Abs((decimal)bill["总金额"]), paid = Math.Abs((decimal)bill["付款金额"]);
            if (paid != 0)
                Ledger.Money(userID, id, bill["货款支出账户"].ToString(), date, category, vendor, summary, back ? paid : 0, back ? 0 : paid, staff);
            // What the company owes the vendor goes up by a purchase's unpaid part, down by a return's.
            decimal owed = back ? paid - total : total - paid;
            if (owed != 0)
                Ledger.Counterparty(userID, id, vendor, "应付", date, category, summary, Math.Max(owed, 0), Math.Max(-owed, 0), staff);
        }

        /// <summary>Deletes the bill with its lines, its journal lines and its links to purchase orders.</summary>
        public static void Delete(string userID, DataRow bill)
        {
            string id = bill[Key].ToString();
            Ledger.Remove(userID, id);
            Lines.RemoveAll(userID, id);
            foreach (DataRow link in Links(userID).Select(Key + " = " + Store.Quote(id)))
                link.Table.Rows.Remove(link);
            bill.Table.Rows.Remove(bill);
        }
    }

    /// <summary>
    /// Stands in for the purchase bill service (WebServiceStock.asmx); see Purchases. Reference
    /// costs are the goods' 参考进价 in 商品基本信息.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceStock : WebService
    {
        /// <summary>The bills dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetStockList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return Purchases.Bills.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetStockAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Purchases.Lines.WithBills(Purchases.Bills, userID, FromDate, BeforeDate);
            }
        }

        /// <summary>One bill (a list of one row).</summary>
        [WebMethod]
        public DataSet LoadStockInfo(string UserInfoString, string stockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, stockID, ref errorMessage);
                return Store.Result(Purchases.Bills.Rows(userID), bill == null ? new DataRow[0] : new[] { bill });
            }
        }

        [WebMethod]
        public bool InsertStockBaseInfo(string UserInfoString, string StockID, DateTime StockDate, string Type, string Vendor, decimal Money, string State, decimal PaiedMoney, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Insert(userID, StockID, ref errorMessage, StockDate, Type, Vendor, Money, State, PaiedMoney, Account, Staff, Memo);
                if (bill == null)
                    return false;
                Purchases.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStockBaseInfo(string UserInfoString, string StockID, DateTime StockDate, string Type, string Vendor, decimal Money, string State, decimal PaiedMoney, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Update(userID, StockID, ref errorMessage, StockDate, Type, Vendor, Money, State, PaiedMoney, Account, Staff, Memo);
                if (bill == null)
                    return false;
                Purchases.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>A new bill ID: JHTH… when the category asks for a return (退货), JH… otherwise.</summary>
        [WebMethod]
        public string NewStockID(string UserInfoString, string stockIDCategory, ref string errorMessage)
        {
            lock (Store.Sync)
                return Purchases.NewID(Store.UserID(UserInfoString), (stockIDCategory ?? "").Contains("退货"));
        }

        [WebMethod]
        public bool StockIDExist(string UserInfoString, string StockID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Purchases.Bills.Find(Store.UserID(UserInfoString), StockID) != null;
        }

        /// <summary>Deletes the bill with its lines and takes its goods, money and payable back out.</summary>
        [WebMethod]
        public bool DeleteStock(string UserInfoString, string StockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, StockID, ref errorMessage);
                if (bill == null)
                    return false;
                Purchases.Delete(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetStockDetailList(string UserInfoString, string StockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(Purchases.Lines.Rows(userID), Purchases.Lines.Of(userID, StockID));
            }
        }

        [WebMethod]
        public bool InsertStockDetail(string UserInfoString, string StockID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string serialNumber, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, StockID, ref errorMessage);
                if (bill == null || Purchases.Lines.Insert(userID, bill[Purchases.Key].ToString(), Number, ref errorMessage,
                    merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, serialNumber) == null)
                    return false;
                Purchases.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStockDetail(string UserInfoString, string StockID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string serialNumber, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, StockID, ref errorMessage);
                DataRow line = bill == null ? null : Purchases.Lines.Existing(userID, StockID, Number, ref errorMessage);
                if (line == null)
                    return false;
                Purchases.Lines.Fill(line, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, serialNumber);
                Purchases.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the line; the lines after it move up, so they stay numbered 1, 2, … as the client renumbers them.</summary>
        [WebMethod]
        public bool DeleteStockDetail(string UserInfoString, string StockID, int Number, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, StockID, ref errorMessage);
                DataRow line = bill == null ? null : Purchases.Lines.Existing(userID, StockID, Number, ref errorMessage);
                if (line == null)
                    return false;
                Purchases.Lines.Remove(userID, StockID, line);
                Purchases.Post(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Sets the goods' reference cost (参考进价).</summary>
        [WebMethod]
        public bool UpdateREFCostByMerchandise(string UserInfoString, string merchandiseID, decimal REFPrice, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow product = WebServiceMerchandiseInfo.Merchandise(userID).Select("商品内码 = " + Store.Quote(merchandiseID ?? "")).FirstOrDefault();
                if (product == null)
                {
                    errorMessage = "商品“" + merchandiseID + "”不存在。";
                    return false;
                }
                product["参考进价"] = REFPrice;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Sets the reference cost of each of the bill's goods to the price on its line.</summary>
        [WebMethod]
        public bool UpdateREFCostByStockID(string UserInfoString, string StockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Purchases.Bills.Existing(userID, StockID, ref errorMessage) == null)
                    return false;
                DataTable goods = WebServiceMerchandiseInfo.Merchandise(userID);
                foreach (DataRow line in Purchases.Lines.Of(userID, StockID))
                    foreach (DataRow product in goods.Select("商品内码 = " + Store.Quote(line["商品内码"].ToString())))
                        product["参考进价"] = Math.Abs((decimal)line["进货单价"]);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The goods (商品内码) that the serial number was bought in with, the latest purchase first.</summary>
        [WebMethod]
        public string GetMerchandiseBySN(string UserInfoString, string SN, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Ledger.SerialJournal(userID)
                    .Select("序列号 = " + Store.Quote((SN ?? "").Trim()) + " AND 业务分类 = " + Store.Quote(Purchases.In), "记账日期 DESC, 流水号 DESC")
                    .FirstOrDefault();
                if (line == null)
                {
                    errorMessage = "没有序列号为“" + SN + "”的进货记录。";
                    return "";
                }
                return line["商品内码"].ToString();
            }
        }
    }
}
