using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Sales orders: 销售订单基本信息 (keyed by 销售订单编号, IDs XSDD, the day and a four-digit
    /// number), their lines in 销售订单详细信息 (订货数量 at 订货单价, and 已发货数量, the quantity
    /// sent so far), and the sales bills made from them in 销售订单销售单 (销售订单编号, 销售单编号).
    /// An order moves no goods; its prepayment (预付款金额) is money into 收款账户 and lowers what
    /// the customer owes (应收 减少). A bill made from an order (BuildSell) is an ordinary sale of
    /// the order's customer, warehouse and prices, with nothing received on it (the prepayment was
    /// received on the order). The client then links it (AddSellID) and has the sent quantities
    /// counted again from the linked bills (UpdateSellIndentSendAmount).
    /// </summary>
    static class SellIndents
    {
        public static DataTable BillTable(string userID)
        {
            return Store.Table(userID, "销售订单基本信息", "销售订单编号", "订货日期:DateTime", "仓库", "客户", "总金额:Decimal",
                "预付款金额:Decimal", "收款账户", "经手人", "备注", "订单状态");
        }

        public static DataTable LineTable(string userID)
        {
            return Store.Table(userID, "销售订单详细信息", "销售订单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位",
                "订货单价:Decimal", "订货数量:Decimal", "金额:Decimal", "已发货数量:Decimal");
        }

        public static DataTable LinkTable(string userID)
        {
            return Store.Table(userID, "销售订单销售单", "销售订单编号", "销售单编号");
        }

        public static DataRow Find(string userID, string id)
        {
            return BillTable(userID).Select("销售订单编号 = " + Store.Quote(id ?? "")).FirstOrDefault();
        }

        public static DataRow[] LinesOf(string userID, string id)
        {
            return LineTable(userID).Select("销售订单编号 = " + Store.Quote(id ?? ""), "单内序号");
        }

        public static DataRow[] InRange(string userID, DateTime from, DateTime before)
        {
            return BillTable(userID).Select("", "订货日期, 销售订单编号")
                .Where(r => (DateTime)r["订货日期"] >= from && (DateTime)r["订货日期"] < before).ToArray();
        }

        public static void Post(string userID, DataRow order)
        {
            string id = order["销售订单编号"].ToString(), buyer = order["客户"].ToString().Trim(), staff = order["经手人"].ToString();
            DateTime date = (DateTime)order["订货日期"];
            decimal paid = (decimal)order["预付款金额"];
            Ledger.Remove(userID, id);
            if (paid == 0)
                return;
            Ledger.Money(userID, id, order["收款账户"].ToString(), date, "销售订单", buyer, order["备注"].ToString(), Math.Max(paid, 0), Math.Max(-paid, 0), staff);
            Ledger.Counterparty(userID, id, buyer, "应收", date, "销售订单", order["备注"].ToString(), Math.Max(-paid, 0), Math.Max(paid, 0), staff);
        }

        /// <summary>Removes the links to a sales bill; returns the orders it was linked to.</summary>
        public static List<string> Unlink(string userID, string sellID)
        {
            List<string> orders = new List<string>();
            foreach (DataRow link in LinkTable(userID).Select("销售单编号 = " + Store.Quote(sellID ?? "")))
            {
                orders.Add(link["销售订单编号"].ToString());
                link.Table.Rows.Remove(link);
            }
            return orders;
        }

        /// <summary>
        /// Sets each line's 已发货数量 from the lines of the bills linked to the order: an item's
        /// quantity fills its order lines in turn, the last taking what is left.
        /// </summary>
        public static void CountSent(string userID, string id)
        {
            Dictionary<string, decimal> sent = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow link in LinkTable(userID).Select("销售订单编号 = " + Store.Quote(id ?? "")))
                foreach (DataRow line in Sales.LinesOf(userID, link["销售单编号"].ToString()))
                {
                    string item = line["商品内码"].ToString();
                    sent[item] = (sent.ContainsKey(item) ? sent[item] : 0) + (decimal)line["销售数量"];
                }
            foreach (var item in LinesOf(userID, id).GroupBy(r => r["商品内码"].ToString(), StringComparer.OrdinalIgnoreCase))
            {
                decimal left = sent.ContainsKey(item.Key) ? sent[item.Key] : 0;
                DataRow last = item.Last();
                foreach (DataRow line in item)
                {
                    decimal part = line == last ? left : Math.Max(0, Math.Min(left, (decimal)line["订货数量"]));
                    line["已发货数量"] = part;
                    left -= part;
                }
            }
        }

        /// <summary>Makes a sale of the order's customer and warehouse from (order line, quantity) pairs; returns its ID.</summary>
        public static string MakeSale(string userID, DataRow order, List<Tuple<DataRow, decimal>> items)
        {
            string sellID = Sales.NewID(userID, "销售");
            DataTable bills = Sales.BillTable(userID), lines = Sales.LineTable(userID);
            DataTable goods = WebServiceMerchandiseInfo.Merchandise(userID);
            DataRow bill = bills.NewRow();
            bill["用户编号"] = userID;
            bill["销售单编号"] = sellID;
            decimal total = items.Sum(i => (decimal)i.Item1["订货单价"] * i.Item2);
            Sales.SetBill(bill, DateTime.Now, "销售", order["仓库"].ToString(), order["客户"].ToString(), total, 0m, "",
                order["收款账户"].ToString(), order["经手人"].ToString(), "销售订单" + order["销售订单编号"], 0m);
            bills.Rows.Add(bill);
            int number = 0;
            foreach (var item in items)
            {
                DataRow line = lines.NewRow(), product = goods.Select("商品内码 = " + Store.Quote(item.Item1["商品内码"].ToString())).FirstOrDefault();
                decimal price = (decimal)item.Item1["订货单价"];
                line["用户编号"] = userID;
                line["销售单编号"] = sellID;
                line["单内序号"] = ++number;
                Sales.SetLine(line, item.Item1["商品内码"].ToString(), item.Item1["商品名称"].ToString(), item.Item1["计量单位"].ToString(),
                    product != null && product["零售价"] != DBNull.Value ? (decimal)product["零售价"] : price, price, item.Item2, price * item.Item2, "");
                lines.Rows.Add(line);
            }
            Sales.Post(userID, bill);
            return sellID;
        }
    }

    /// <summary>Stands in for the sales-order service (WebServiceSellIndent.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSellIndent : WebService
    {
        [WebMethod]
        public DataSet GetSellIndentList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(SellIndents.BillTable(userID), SellIndents.InRange(userID, FromDate, BeforeDate));
            }
        }

        /// <summary>The links between the range's orders and the sales bills made from them.</summary>
        [WebMethod]
        public DataSet GetSellIDList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable links = SellIndents.LinkTable(userID);
                return Store.Result(links, SellIndents.InRange(userID, FromDate, BeforeDate)
                    .SelectMany(o => links.Select("销售订单编号 = " + Store.Quote(o["销售订单编号"].ToString()), "销售单编号")));
            }
        }

        /// <summary>The orders of the range with their lines, one row per line.</summary>
        [WebMethod]
        public DataSet GetSellIndentAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Sales.Joined(SellIndents.BillTable(userID), SellIndents.InRange(userID, FromDate, BeforeDate), SellIndents.LineTable(userID),
                    "销售订单编号", id => SellIndents.LinesOf(userID, id));
            }
        }

        [WebMethod]
        public DataSet GetSellIndentDetailList(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Store.Result(SellIndents.LineTable(userID), SellIndents.LinesOf(userID, SellIndentID));
            }
        }

        [WebMethod]
        public DataSet LoadSellIndentInfo(string UserInfoString, string SellIndetID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = SellIndents.Find(userID, SellIndetID);
                if (order == null)
                    errorMessage = "销售订单“" + SellIndetID + "”不存在。";
                return Store.Result(SellIndents.BillTable(userID), order == null ? new DataRow[0] : new[] { order });
            }
        }

        [WebMethod]
        public string NewSellIndentID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Store.NextID(SellIndents.BillTable(Store.UserID(UserInfoString)), "销售订单编号", "XSDD");
            }
        }

        [WebMethod]
        public bool SellIndentIDExist(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
                return SellIndents.Find(Store.UserID(UserInfoString), SellIndentID) != null;
        }

        [WebMethod]
        public bool InsertSellIndentBaseInfo(string UserInfoString, string SellIndentID, DateTime SellIndentDate, string warehouse, string Buyer, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (string.IsNullOrEmpty(SellIndentID))
                    errorMessage = "销售订单编号不能为空。";
                else if (SellIndents.Find(userID, SellIndentID) != null)
                    errorMessage = "销售订单编号“" + SellIndentID + "”已存在。";
                if (errorMessage != "")
                    return false;
                DataTable orders = SellIndents.BillTable(userID);
                DataRow row = orders.NewRow();
                row["用户编号"] = userID;
                row["销售订单编号"] = SellIndentID;
                Set(row, SellIndentDate, warehouse, Buyer, totalMoney, PaiedMoney, Account, Staff, Memo, State);
                orders.Rows.Add(row);
                SellIndents.Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateSellIndentBaseInfo(string UserInfoString, string SellIndentID, DateTime SellIndentDate, string warehouse, string Buyer, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = SellIndents.Find(userID, SellIndentID);
                if (row == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return false;
                }
                Set(row, SellIndentDate, warehouse, Buyer, totalMoney, PaiedMoney, Account, Staff, Memo, State);
                SellIndents.Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the order, its lines and its links; the bills made from it stay as they are.</summary>
        [WebMethod]
        public bool DeleteSellIndent(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = SellIndents.Find(userID, SellIndentID);
                if (row == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return false;
                }
                string id = row["销售订单编号"].ToString();
                Ledger.Remove(userID, id);
                foreach (DataRow line in SellIndents.LinesOf(userID, id))
                    line.Table.Rows.Remove(line);
                foreach (DataRow link in SellIndents.LinkTable(userID).Select("销售订单编号 = " + Store.Quote(id)))
                    link.Table.Rows.Remove(link);
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateSellIndentState(string UserInfoString, string SellIndentID, string state, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = SellIndents.Find(userID, SellIndentID);
                if (row == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return false;
                }
                row["订单状态"] = state ?? "";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>A sale of everything on the order not sent yet (订货数量 − 已发货数量).</summary>
        [WebMethod]
        public string BuildSell(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = SellIndents.Find(userID, SellIndentID);
                if (order == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return "";
                }
                var items = SellIndents.LinesOf(userID, SellIndentID)
                    .Select(r => Tuple.Create(r, (decimal)r["订货数量"] - (decimal)r["已发货数量"])).Where(i => i.Item2 > 0).ToList();
                if (items.Count == 0)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”已没有未发货的商品。";
                    return "";
                }
                string sellID = SellIndents.MakeSale(userID, order, items);
                Store.Save(userID);
                return sellID;
            }
        }

        /// <summary>A sale of the given quantities (paired by index with the items), at the order's prices.</summary>
        [WebMethod]
        public string BuildSellPart(string UserInfoString, string SellIndentID, string[] SenddMerchandiseID, decimal[] SenddAmount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow order = SellIndents.Find(userID, SellIndentID);
                SenddMerchandiseID = SenddMerchandiseID ?? new string[0];
                SenddAmount = SenddAmount ?? new decimal[0];
                var items = new List<Tuple<DataRow, decimal>>();
                if (order == null)
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                else if (SenddMerchandiseID.Length != SenddAmount.Length)
                    errorMessage = "发货商品与发货数量不对应。";
                else
                    for (int i = 0; i < SenddMerchandiseID.Length && errorMessage == ""; i++)
                    {
                        DataRow line = SellIndents.LinesOf(userID, SellIndentID)
                            .FirstOrDefault(r => string.Equals(r["商品内码"].ToString(), SenddMerchandiseID[i], StringComparison.OrdinalIgnoreCase));
                        if (line == null)
                            errorMessage = "商品“" + SenddMerchandiseID[i] + "”不在销售订单“" + SellIndentID + "”中。";
                        else if (SenddAmount[i] > 0)
                            items.Add(Tuple.Create(line, SenddAmount[i]));
                    }
                if (errorMessage == "" && items.Count == 0)
                    errorMessage = "没有要发货的商品。";
                if (errorMessage != "")
                    return "";
                string sellID = SellIndents.MakeSale(userID, order, items);
                Store.Save(userID);
                return sellID;
            }
        }

        /// <summary>Marks every line of the order as sent in full.</summary>
        [WebMethod]
        public bool UpdateAllSendAmount(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (SellIndents.Find(userID, SellIndentID) == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return false;
                }
                foreach (DataRow line in SellIndents.LinesOf(userID, SellIndentID))
                    line["已发货数量"] = line["订货数量"];
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Counts the sent quantities again from the bills linked to the order.</summary>
        [WebMethod]
        public bool UpdateSellIndentSendAmount(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (SellIndents.Find(userID, SellIndentID) == null)
                {
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                    return false;
                }
                SellIndents.CountSent(userID, SellIndentID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes a sales bill made from an order, with its link (the order's sent quantities are counted again).</summary>
        [WebMethod]
        public bool ClearSellBill(string UserInfoString, string SellID, ref string errorMessage)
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
        public bool AddSellID(string UserInfoString, string SellIndentID, string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable links = SellIndents.LinkTable(userID);
                if (SellIndents.Find(userID, SellIndentID) == null)
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                else if (Sales.Find(userID, SellID) == null)
                    errorMessage = "销售单“" + SellID + "”不存在。";
                else if (links.Select("销售订单编号 = " + Store.Quote(SellIndentID) + " AND 销售单编号 = " + Store.Quote(SellID)).Length > 0)
                    errorMessage = "销售单“" + SellID + "”已记在该销售订单下。";
                if (errorMessage != "")
                    return false;
                links.Rows.Add(userID, SellIndentID, SellID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// For tests only (the client never calls it: the screen that enters an order's lines is not
        /// part of the client): adds a line to an order.
        /// </summary>
        [WebMethod]
        public bool InsertSellIndentDetailForTest(string UserInfoString, string SellIndentID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (SellIndents.Find(userID, SellIndentID) == null)
                    errorMessage = "销售订单“" + SellIndentID + "”不存在。";
                else if (SellIndents.LinesOf(userID, SellIndentID).Any(r => (int)r["单内序号"] == Number))
                    errorMessage = "销售订单“" + SellIndentID + "”的第" + Number + "行已存在。";
                if (errorMessage != "")
                    return false;
                DataTable lines = SellIndents.LineTable(userID);
                lines.Rows.Add(userID, SellIndentID, Number, merchandiseID ?? "", merchandiseName ?? "", Unit ?? "", Price, Amount, Price * Amount, 0m);
                Store.Save(userID);
                return true;
            }
        }

        private static void Set(DataRow row, DateTime date, string warehouse, string buyer, decimal total, decimal paid, string account,
            string staff, string memo, string state)
        {
            row["订货日期"] = date;
            row["仓库"] = warehouse ?? "";
            row["客户"] = buyer ?? "";
            row["总金额"] = total;
            row["预付款金额"] = paid;
            row["收款账户"] = account ?? "";
            row["经手人"] = staff ?? "";
            row["备注"] = memo ?? "";
            row["订单状态"] = state ?? "";
        }
    }
}
