using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the purchase order service (WebServiceStockIndent.asmx): 进货订单基本信息 with
    /// their lines in 进货订单详细信息 (单内序号 1, 2, … within an order). An order moves no goods;
    /// its prepayment (预付款金额) goes out of its account (货款支出账户) and lowers what is owed to
    /// the vendor (应付 减少). An order is turned into a purchase bill (Purchases, Stock.cs) whole
    /// (what is still to come of each line) or in part (the goods and quantities received); the
    /// client then links the bill to the order (进货订单进货单), and each line's 到货数量 is what the
    /// linked bills brought of its goods, line by line up to the quantity ordered. Order IDs are
    /// JHDD, the day (yyyyMMdd) and a four-digit number.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceStockIndent : WebService
    {
        private const string Key = "进货订单编号", Category = "进货订单预付款";

        // The orders as a kind of slip (MemberSlips.cs): look-ups, lists, new IDs, inserts and rewrites.
        internal static readonly MemberSlip Orders = new MemberSlip("进货订单基本信息", "进货订单", "JHDD", Key, "订货日期:DateTime", "供货商",
            "总金额:Decimal", "预付款金额:Decimal", "货款支出账户", "经手人", "备注", "订单状态");

        internal static readonly NumberedLines Lines = new NumberedLines("进货订单详细信息", "进货订单", Key, "商品内码", "商品名称", "计量单位",
            "订货单价:Decimal", "订货数量:Decimal", "金额:Decimal", "仓库", "到货数量:Decimal");

        /// <summary>Rewrites the order's journal lines: its prepayment.</summary>
        internal static void Post(string userID, DataRow order)
        {
            string id = order[Key].ToString(), vendor = order["供货商"].ToString(), staff = order["经手人"].ToString(), summary = order["备注"].ToString();
            DateTime date = (DateTime)order["订货日期"];
            decimal paid = (decimal)order["预付款金额"];
            Ledger.Remove(userID, id);
            if (paid == 0)
                return;
            Ledger.Money(userID, id, order["货款支出账户"].ToString(), date, Category, vendor, summary, 0, paid, staff);
            Ledger.Counterparty(userID, id, vendor, "应付", date, Category, summary, 0, paid, staff);
        }

        /// <summary>
        /// What the purchases linked to the order brought of each of its lines: the goods of the
        /// linked purchases (returns count against them) shared out over the lines with those goods
        /// in line order, each up to its quantity ordered.
        /// </summary>
        static Dictionary<DataRow, decimal> Received(string userID, string id)
        {
            Dictionary<string, decimal> pool = new Dictionary<string, decimal>();
            foreach (DataRow link in Purchases.Links(userID).Select(Key + " = " + Store.Quote(id)))
            {
                DataRow bill = Purchases.Bills.Find(userID, link[Purchases.Key].ToString());
                if (bill == null)
                    continue;
                int sign = Purchases.IsReturn(bill) ? -1 : 1;
                foreach (DataRow line in Purchases.Lines.Of(userID, bill[Purchases.Key].ToString()))
                {
                    string merchandiseID = line["商品内码"].ToString();
                    decimal had;
                    pool.TryGetValue(merchandiseID, out had);
                    pool[merchandiseID] = had + sign * Math.Abs((decimal)line["进货数量"]);
                }
            }
            Dictionary<DataRow, decimal> received = new Dictionary<DataRow, decimal>();
            foreach (DataRow line in Lines.Of(userID, id))
            {
                string merchandiseID = line["商品内码"].ToString();
                decimal left;
                pool.TryGetValue(merchandiseID, out left);
                decimal take = Math.Max(0, Math.Min(left, (decimal)line["订货数量"]));
                pool[merchandiseID] = left - take;
                received[line] = take;
            }
            return received;
        }

        /// <summary>
        /// Makes a purchase bill of the order's vendor, account and staff, dated now, with the given
        /// lines (order line, quantity); "" and a message when there is nothing to take in.
        /// </summary>
        static string Build(string userID, DataRow order, List<KeyValuePair<DataRow, decimal>> take, ref string errorMessage)
        {
            if (take.Count == 0)
            {
                errorMessage = "进货订单“" + order[Key] + "”没有待到货的商品。";
                return "";
            }
            string stockID = Purchases.NewID(userID, false);
            decimal total = take.Sum(t => Math.Round((decimal)t.Key["订货单价"] * t.Value, 2));
            DataRow bill = Purchases.Bills.Insert(userID, stockID, ref errorMessage, DateTime.Now, "进货", order["供货商"].ToString(), total,
                total == 0 ? "已结清" : "未结清", 0m, order["货款支出账户"].ToString(), order["经手人"].ToString(), "进货订单" + order[Key]);
            int number = 0;
            foreach (KeyValuePair<DataRow, decimal> t in take)
            {
                decimal price = (decimal)t.Key["订货单价"];
                Purchases.Lines.Insert(userID, stockID, ++number, ref errorMessage, t.Key["商品内码"], t.Key["商品名称"], t.Key["计量单位"], price,
                    t.Value, Math.Round(price * t.Value, 2), t.Key["仓库"], "");
            }
            Purchases.Post(userID, bill);
            Store.Save(userID);
            return stockID;
        }

        /// <summary>The orders dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetStockIndentList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return Orders.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        /// <summary>The purchases linked to the orders dated in the range (进货订单编号, 进货单编号).</summary>
        [WebMethod]
        public DataSet GetStockIDList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable links = Purchases.Links(userID);
                return Store.Result(links, links.Select("", Key + ", " + Purchases.Key).Where(l =>
                {
                    DataRow order = Orders.Find(userID, l[Key].ToString());
                    return order != null && DueBooks.InRange(order["订货日期"], FromDate, BeforeDate);
                }));
            }
        }

        [WebMethod]
        public DataSet GetStockIndentAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Lines.WithBills(Orders, userID, FromDate, BeforeDate);
            }
        }

        /// <summary>One order (a list of one row).</summary>
        [WebMethod]
        public DataSet LoadStockIndentInfo(string UserInfoString, string stockIndetID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndetID, ref errorMessage);
                return Store.Result(Orders.Rows(userID), order == null ? new DataRow[0] : new[] { order });
            }
        }

        [WebMethod]
        public bool InsertStockIndentBaseInfo(string UserInfoString, string StockIndentID, DateTime StockIndentDate, string Vendor, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Insert(userID, StockIndentID, ref errorMessage, StockIndentDate, Vendor, totalMoney, PaiedMoney, Account, Staff, Memo, State);
                if (order == null)
                    return false;
                Post(userID, order);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStockIndentBaseInfo(string UserInfoString, string StockIndentID, DateTime StockIndentDate, string Vendor, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Update(userID, StockIndentID, ref errorMessage, StockIndentDate, Vendor, totalMoney, PaiedMoney, Account, Staff, Memo, State);
                if (order == null)
                    return false;
                Post(userID, order);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewStockIndentID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return Orders.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool StockIndentIDExist(string UserInfoString, string StockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Orders.Find(Store.UserID(UserInfoString), StockIndentID) != null;
        }

        /// <summary>Deletes the order with its lines, its prepayment and its links (the purchases made from it stay).</summary>
        [WebMethod]
        public bool DeleteStockIndent(string UserInfoString, string StockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, StockIndentID, ref errorMessage);
                if (order == null)
                    return false;
                string id = order[Key].ToString();
                Ledger.Remove(userID, id);
                Lines.RemoveAll(userID, id);
                foreach (DataRow link in Purchases.Links(userID).Select(Key + " = " + Store.Quote(id)))
                    link.Table.Rows.Remove(link);
                order.Table.Rows.Remove(order);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetStockIndentDetailList(string UserInfoString, string StockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(Lines.Rows(userID), Lines.Of(userID, StockIndentID));
            }
        }

        [WebMethod]
        public bool InsertStockIndentDetail(string UserInfoString, string StockIndentID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal totalMoney, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, StockIndentID, ref errorMessage);
                if (order == null || Lines.Insert(userID, order[Key].ToString(), Number, ref errorMessage,
                    merchandiseID, merchandiseName, Unit, Price, Amount, totalMoney, Warehouse, 0m) == null)
                    return false;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStockIndentDetail(string UserInfoString, string StockIndentID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal totalMoney, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Lines.Existing(userID, StockIndentID, Number, ref errorMessage);
                if (line == null)
                    return false;
                Lines.Fill(line, merchandiseID, merchandiseName, Unit, Price, Amount, totalMoney, Warehouse);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the line; the lines after it move up, so they stay numbered 1, 2, … as the client renumbers them.</summary>
        [WebMethod]
        public bool DeleteStockIndentDetail(string UserInfoString, string StockIndentID, int Number, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Lines.Existing(userID, StockIndentID, Number, ref errorMessage);
                if (line == null)
                    return false;
                Lines.Remove(userID, StockIndentID, line);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStockIndentState(string UserInfoString, string stockIndentID, string state, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndentID, ref errorMessage);
                if (order == null)
                    return false;
                order["订单状态"] = state ?? "";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>A purchase bill of everything still to come on the order; its ID.</summary>
        [WebMethod]
        public string BuildStock(string UserInfoString, string stockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndentID, ref errorMessage);
                if (order == null)
                    return "";
                List<KeyValuePair<DataRow, decimal>> take = Received(userID, order[Key].ToString())
                    .Select(r => new KeyValuePair<DataRow, decimal>(r.Key, (decimal)r.Key["订货数量"] - r.Value))
                    .Where(t => t.Value > 0).ToList();
                return Build(userID, order, take, ref errorMessage);
            }
        }

        /// <summary>A purchase bill of the goods received (receivedMerchandiseID[i], receivedAmount[i]), at the order's prices; its ID.</summary>
        [WebMethod]
        public string BuildStockPart(string UserInfoString, string stockIndentID, string[] receivedMerchandiseID, decimal[] receivedAmount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndentID, ref errorMessage);
                if (order == null)
                    return "";
                receivedMerchandiseID = receivedMerchandiseID ?? new string[0];
                receivedAmount = receivedAmount ?? new decimal[0];
                if (receivedMerchandiseID.Length != receivedAmount.Length)
                {
                    errorMessage = "到货商品与到货数量的个数不一致。";
                    return "";
                }
                DataRow[] lines = Lines.Of(userID, order[Key].ToString());
                List<KeyValuePair<DataRow, decimal>> take = new List<KeyValuePair<DataRow, decimal>>();
                for (int i = 0; i < receivedMerchandiseID.Length; i++)
                {
                    DataRow line = lines.FirstOrDefault(l => l["商品内码"].ToString() == receivedMerchandiseID[i]);
                    if (line == null)
                    {
                        errorMessage = "进货订单“" + order[Key] + "”没有商品“" + receivedMerchandiseID[i] + "”。";
                        return "";
                    }
                    if (receivedAmount[i] != 0)
                        take.Add(new KeyValuePair<DataRow, decimal>(line, receivedAmount[i]));
                }
                return Build(userID, order, take, ref errorMessage);
            }
        }

        /// <summary>Links a purchase bill to the order it was made from.</summary>
        [WebMethod]
        public bool AddStockID(string UserInfoString, string stockIndentID, string stockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndentID, ref errorMessage);
                DataRow bill = order == null ? null : Purchases.Bills.Existing(userID, stockID, ref errorMessage);
                if (bill == null)
                    return false;
                DataTable links = Purchases.Links(userID);
                if (links.Select(Purchases.Key + " = " + Store.Quote(stockID)).Length > 0)
                {
                    errorMessage = "进货单“" + stockID + "”已记入进货订单。";
                    return false;
                }
                links.Rows.Add(userID, order[Key], bill[Purchases.Key]);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes a purchase bill made from an order, with its link.</summary>
        [WebMethod]
        public bool ClearStockBill(string UserInfoString, string stockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Purchases.Bills.Existing(userID, stockID, ref errorMessage);
                if (bill == null)
                    return false;
                Purchases.Delete(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Sets each line's 到货数量 to what the linked purchases brought.</summary>
        [WebMethod]
        public bool UpdateStockIndentReceiveAmount(string UserInfoString, string stockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = Orders.Existing(userID, stockIndentID, ref errorMessage);
                if (order == null)
                    return false;
                foreach (KeyValuePair<DataRow, decimal> received in Received(userID, order[Key].ToString()))
                    received.Key["到货数量"] = received.Value;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The same for all the order's goods (the client reloads no lines after it).</summary>
        [WebMethod]
        public bool UpdateAllReceiveAmount(string UserInfoString, string stockIndentID, ref string errorMessage)
        {
            return UpdateStockIndentReceiveAmount(UserInfoString, stockIndentID, ref errorMessage);
        }
    }
}
