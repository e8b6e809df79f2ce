using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the all-in-one trading service (WebServiceAlmightyTrading.asmx).
    ///
    /// Queries, per item (one row each, by 商品编号), over a warehouse ("" or "%": all) and whole
    /// days from BeginDate to EndDate: trading (全能进销存: opening, purchases, sales, all goods in
    /// and out, closing, and what open orders still expect), purchases (全能进销存进货), sales
    /// (全能进销存销售, with the cost of the goods and the margin) and transforms (全能进销存变幻).
    /// A bargainer/staff filter is a condition on the bills' header columns (purchases: 供货商,
    /// 经手人, …; sales: 顾客, 收款员, …) choosing the bills that count; an amount filter is a
    /// condition on the result's columns (进货数量, 销售金额, 变入数量, …) choosing the items shown.
    /// Conditions are DataTable expressions; a leading "and" is dropped. The transform-template
    /// query gives the lines of every template that names the item, each with what its goods hold
    /// in the warehouse.
    ///
    /// Bills are made from DataSet.Tables[0], one row per line, its columns named as the bill's
    /// line table names them (purchase order: 订货单价, 订货数量, 金额, 仓库; purchase: 进货单价,
    /// 进货数量, 金额, 仓库, 序列号; transfer: 调拨数量; sales order: 订货单价, 订货数量, 金额;
    /// sale: 零售价, 销售单价, 销售数量, 金额, 序列号; each with 商品内码 and, when wanted,
    /// 商品名称 and 计量单位). Columns named as the bill's header columns (供货商, 顾客, 客户, 经手人,
    /// 收款员, 备注, the date, the paid amount and its account, …) set the header from the first
    /// row. What is not given: the goods' name and unit, price (参考进价 for purchases, 零售价 for
    /// sales), amount (price × quantity), today's date, the signed-in staff, nothing paid, the
    /// default customer " 一般往来单位". Quantities are given positive; a sales return (SellType
    /// 退货) stores them negative as the sales service does. The bills are stored, numbered and
    /// posted to the journals by the services they belong to (StockIndent.cs, Stock.cs,
    /// StorageBills.cs, SellIndent.cs, Sell.cs); Clear*Bill deletes one as those services do.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceAlmightyTrading : WebService
    {
        const string DefaultBuyer = " 一般往来单位";

        static readonly string[] ItemColumns = { "商品内码", "商品名称", "商品编号", "商品类别", "计量单位" };

        #region 查询

        [WebMethod]
        public DataSet GetAlmightTrading(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Items items = new Items(userID, "全能进销存", "参考进价:Decimal", "零售价:Decimal", "期初数量:Decimal", "期初金额:Decimal",
                    "进货数量:Decimal", "进货金额:Decimal", "销售数量:Decimal", "销售金额:Decimal", "入库数量:Decimal", "出库数量:Decimal",
                    "期末数量:Decimal", "期末金额:Decimal", "未到货数量:Decimal", "未发货数量:Decimal");
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                if (errorMessage != "")
                    return items.Answer("", ref errorMessage);

                foreach (DataRow product in WebServiceMerchandiseInfo.Merchandise(userID).Select("是否正在经营 = '是'"))
                    items.Of(product["商品内码"].ToString());
                foreach (DataRow line in StorageFigures.Journal(userID, null, Warehouse, null, EndDate))
                {
                    DataRow row = items.Of(line["商品内码"].ToString());
                    if ((DateTime)line["记账日期"] < BeginDate.Date)
                    {
                        Add(row, "期初数量", StorageFigures.Quantity(line));
                        Add(row, "期初金额", StorageFigures.Cost(line));
                    }
                    else
                    {
                        Add(row, "入库数量", (decimal)line["入库数量"]);
                        Add(row, "出库数量", (decimal)line["出库数量"]);
                    }
                    Add(row, "期末数量", StorageFigures.Quantity(line));
                    Add(row, "期末金额", StorageFigures.Cost(line));
                }
                foreach (DataRow bill in PurchasesIn(userID, BeginDate, EndDate, "", ref errorMessage))
                {
                    int sign = Purchases.IsReturn(bill) ? -1 : 1;
                    foreach (DataRow line in Purchases.Lines.Of(userID, bill[Purchases.Key].ToString()).Where(l => Holds(Warehouse, l["仓库"])))
                    {
                        DataRow row = items.Of(line["商品内码"].ToString());
                        Add(row, "进货数量", sign * Math.Abs((decimal)line["进货数量"]));
                        Add(row, "进货金额", sign * Math.Abs((decimal)line["金额"]));
                    }
                }
                foreach (DataRow bill in Sales.InRange(userID, BeginDate.Date, EndDate.Date.AddDays(1)).Where(b => Holds(Warehouse, b["仓库"])))
                    foreach (DataRow line in Sales.LinesOf(userID, bill["销售单编号"].ToString()))
                    {
                        DataRow row = items.Of(line["商品内码"].ToString());
                        Add(row, "销售数量", (decimal)line["销售数量"]);
                        Add(row, "销售金额", (decimal)line["金额"]);
                    }
                // What the orders dated up to the end still expect: goods to come in and to go out.
                foreach (DataRow order in WebServiceStockIndent.Orders.Rows(userID).Select().Where(o => (DateTime)o["订货日期"] < EndDate.Date.AddDays(1)))
                    foreach (DataRow line in WebServiceStockIndent.Lines.Of(userID, order[WebServiceStockIndent.Orders.Key].ToString()).Where(l => Holds(Warehouse, l["仓库"])))
                        Add(items.Of(line["商品内码"].ToString()), "未到货数量", Math.Max(0, (decimal)line["订货数量"] - Number(line["到货数量"])));
                foreach (DataRow order in SellIndents.BillTable(userID).Select().Where(o => (DateTime)o["订货日期"] < EndDate.Date.AddDays(1) && Holds(Warehouse, o["仓库"])))
                    foreach (DataRow line in SellIndents.LinesOf(userID, order["销售订单编号"].ToString()))
                        Add(items.Of(line["商品内码"].ToString()), "未发货数量", Math.Max(0, (decimal)line["订货数量"] - Number(line["已发货数量"])));
                foreach (DataRow row in items.Rows)
                {
                    DataRow product = StorageFigures.Product(userID, row["商品内码"].ToString());
                    row["参考进价"] = product == null ? 0 : Number(product["参考进价"]);
                    row["零售价"] = product == null ? 0 : Number(product["零售价"]);
                }
                return items.Answer("", ref errorMessage);
            }
        }

        /// <summary>Per item, the purchases and returns of the bills the bargainer/staff filter chooses (on 进货单基本信息).</summary>
        [WebMethod]
        public DataSet GetAlmightStockInfo(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, string BargainerStaffFilterString, string StockAmountFilterString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Items items = new Items(userID, "全能进销存进货", "进货数量:Decimal", "进货金额:Decimal", "退货数量:Decimal", "退货金额:Decimal",
                    "平均进价:Decimal", "最近进价:Decimal", "最近供货商");
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                DataRow[] bills = errorMessage != "" ? null : PurchasesIn(userID, BeginDate, EndDate, BargainerStaffFilterString, ref errorMessage);
                if (bills == null)
                    return items.Answer("", ref errorMessage);
                foreach (DataRow bill in bills.OrderBy(b => (DateTime)b["进货日期"]).ThenBy(b => b[Purchases.Key].ToString(), StringComparer.Ordinal))
                {
                    bool back = Purchases.IsReturn(bill);
                    foreach (DataRow line in Purchases.Lines.Of(userID, bill[Purchases.Key].ToString()).Where(l => Holds(Warehouse, l["仓库"])))
                    {
                        DataRow row = items.Of(line["商品内码"].ToString());
                        Add(row, back ? "退货数量" : "进货数量", Math.Abs((decimal)line["进货数量"]));
                        Add(row, back ? "退货金额" : "进货金额", Math.Abs((decimal)line["金额"]));
                        if (!back)
                        {
                            row["最近进价"] = Math.Abs((decimal)line["进货单价"]);
                            row["最近供货商"] = bill["供货商"];
                        }
                    }
                }
                foreach (DataRow row in items.Rows)
                    row["平均进价"] = Average(row, "进货金额", "进货数量");
                return items.Answer(StockAmountFilterString, ref errorMessage);
            }
        }

        /// <summary>
        /// Per item, the sales and returns of the bills the bargainer/staff filter chooses (on
        /// 销售单基本信息), with what the goods cost (成本金额: their journal lines, out less back in)
        /// and the margin (毛利).
        /// </summary>
        [WebMethod]
        public DataSet GetAlmightSaleInfo(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, string BargainerStaffFilterString, string SaleAmountFilterString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Items items = new Items(userID, "全能进销存销售", "销售数量:Decimal", "销售金额:Decimal", "退货数量:Decimal", "退货金额:Decimal",
                    "成本金额:Decimal", "毛利:Decimal", "平均售价:Decimal", "最近售价:Decimal", "最近顾客");
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                DataRow[] bills = errorMessage != "" ? null : Chosen(Sales.BillTable(userID), BargainerStaffFilterString, ref errorMessage);
                if (bills == null)
                    return items.Answer("", ref errorMessage);
                foreach (DataRow bill in bills.Where(b => InDays(b["销售日期"], BeginDate, EndDate) && Holds(Warehouse, b["仓库"]))
                    .OrderBy(b => (DateTime)b["销售日期"]).ThenBy(b => b["销售单编号"].ToString(), StringComparer.Ordinal))
                {
                    string id = bill["销售单编号"].ToString();
                    foreach (DataRow line in Sales.LinesOf(userID, id))
                    {
                        DataRow row = items.Of(line["商品内码"].ToString());
                        decimal quantity = (decimal)line["销售数量"], money = (decimal)line["金额"];
                        Add(row, quantity < 0 ? "退货数量" : "销售数量", Math.Abs(quantity));
                        Add(row, quantity < 0 ? "退货金额" : "销售金额", Math.Abs(money));
                        if (quantity > 0)
                        {
                            row["最近售价"] = line["销售单价"];
                            row["最近顾客"] = bill["顾客"].ToString().Trim();
                        }
                    }
                    foreach (DataRow line in Ledger.StockJournal(userID).Select("票据编号 = " + Store.Quote(id)))
                        Add(items.Of(line["商品内码"].ToString()), "成本金额", -StorageFigures.Cost(line));
                }
                foreach (DataRow row in items.Rows)
                {
                    row["毛利"] = (decimal)row["销售金额"] - (decimal)row["退货金额"] - (decimal)row["成本金额"];
                    row["平均售价"] = Average(row, "销售金额", "销售数量");
                }
                return items.Answer(SaleAmountFilterString, ref errorMessage);
            }
        }

        /// <summary>Per item, what transforms took out (变出, at cost) and put in (变入) in the warehouse.</summary>
        [WebMethod]
        public DataSet GetAlmightTransformInfo(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, string AmountFilterString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Items items = new Items(userID, "全能进销存变幻", "变出数量:Decimal", "变出金额:Decimal", "变入数量:Decimal", "变入金额:Decimal");
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                if (errorMessage != "")
                    return items.Answer("", ref errorMessage);
                foreach (DataRow line in StorageFigures.Journal(userID, null, Warehouse, BeginDate, EndDate))
                {
                    string category = line["业务分类"].ToString();
                    if (category != "变幻出库" && category != "变幻入库")
                        continue;
                    DataRow row = items.Of(line["商品内码"].ToString());
                    bool taken = category == "变幻出库";
                    Add(row, taken ? "变出数量" : "变入数量", (decimal)line[taken ? "出库数量" : "入库数量"]);
                    Add(row, taken ? "变出金额" : "变入金额", (decimal)line[taken ? "出库金额" : "入库金额"]);
                }
                return items.Answer(AmountFilterString, ref errorMessage);
            }
        }

        /// <summary>
        /// The lines of every transform template naming the item (on either side), materials
        /// first, each with what its goods hold (库存数量, 库存金额) in the warehouse ("" or "%": all).
        /// </summary>
        [WebMethod]
        public DataSet GetAlmightTransformModelInfo(string UserInfoString, string MerchandiseID, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable result = StorageFigures.Table("变幻模板商品", "模板编号", "模板名称", "模板备注", "单内序号:Int32", "变幻类型", "仓库",
                    "商品内码", "商品名称", "计量单位", "单价:Decimal", "数量:Decimal", "金额:Decimal", "库存数量:Decimal", "库存金额:Decimal");
                errorMessage = StorageFigures.Product(userID, MerchandiseID) == null ? "商品“" + MerchandiseID + "”不存在。"
                    : StorageFigures.CheckWarehouse(userID, Warehouse);
                if (errorMessage != "")
                    return StorageFigures.Answer(result);
                LinedGoodsBill models = WebServiceMerchandiseTransform.Model;
                string side = "变幻类型 = '变出'";
                foreach (DataRow model in models.Rows(userID).Select("", "模板编号"))
                {
                    string id = model["模板编号"].ToString();
                    DataRow[] lines = models.LinesOf(userID, id, side).Concat(models.LinesOf(userID, id, "NOT (" + side + ")")).ToArray();
                    if (!lines.Any(l => string.Equals(l["商品内码"].ToString(), MerchandiseID, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    foreach (DataRow line in lines)
                    {
                        decimal[] held = Ledger.StockBalance(userID, line["商品内码"].ToString(), StorageFigures.AllWarehouses(Warehouse) ? null : Warehouse, null);
                        result.Rows.Add(id, model["模板名称"], model["备注"], line["单内序号"], line["变幻类型"], line["仓库"], line["商品内码"],
                            line["商品名称"], line["计量单位"], Number(line["单价"]), Number(line["数量"]), Number(line["金额"]), held[0], held[1]);
                    }
                }
                return StorageFigures.Answer(result);
            }
        }

        #endregion

        #region 生成和清除单据

        /// <summary>A purchase order (进货订单, WebServiceStockIndent) of the lines; its prepayment (预付款金额) is posted.</summary>
        [WebMethod]
        public bool CreateStockIndentBill(string UserInfoString, DataSet StockDS, ref string StockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Sheet sheet = Sheet.Read(userID, StockDS, "订货数量", "订货单价", "参考进价", true, ref errorMessage, "订货日期", "预付款金额");
                if (sheet == null)
                    return false;
                MemberSlip orders = WebServiceStockIndent.Orders;
                string id = orders.NewID(userID);
                DataRow order = orders.Insert(userID, id, ref errorMessage, sheet.When, sheet.Text("供货商", ""), sheet.Total,
                    sheet.Number("预付款金额"), sheet.Text("货款支出账户", ""), sheet.Text("经手人", Staff(UserInfoString)), sheet.Text("备注", ""),
                    sheet.Text("订单状态", "未执行"));
                if (order == null)
                    return false;
                int number = 0;
                foreach (Sheet.Line line in sheet.Lines)
                    WebServiceStockIndent.Lines.Insert(userID, id, ++number, ref errorMessage, line.Item, line.Name, line.Unit, line.Price,
                        line.Quantity, line.Money, line.Warehouse, 0m);
                WebServiceStockIndent.Post(userID, order);
                Store.Save(userID);
                StockIndentID = id;
                return true;
            }
        }

        /// <summary>Deletes a purchase order as the purchase-order service does.</summary>
        [WebMethod]
        public bool ClearStockIndentBill(string UserInfoString, string StockIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
                return new WebServiceStockIndent().DeleteStockIndent(UserInfoString, StockIndentID, ref errorMessage);
        }

        /// <summary>A purchase (StockType 进货) or a return to the vendor (退货) of the lines, posted as Purchases does.</summary>
        [WebMethod]
        public bool CreateStockBill(string UserInfoString, DataSet StockDS, string StockType, ref string StockID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                Sheet sheet = Sheet.Read(userID, StockDS, "进货数量", "进货单价", "参考进价", true, ref errorMessage, "进货日期", "付款金额");
                if (sheet == null)
                    return false;
                string type = string.IsNullOrEmpty(StockType) ? "进货" : StockType;
                string id = Purchases.NewID(userID, type.Contains("退货"));
                decimal paid = sheet.Number("付款金额");
                DataRow bill = Purchases.Bills.Insert(userID, id, ref errorMessage, sheet.When, type, sheet.Text("供货商", ""), sheet.Total,
                    sheet.Text("结算状态", paid == sheet.Total ? "已结清" : "未结清"), paid, sheet.Text("货款支出账户", ""),
                    sheet.Text("经手人", Staff(UserInfoString)), sheet.Text("备注", ""));
                if (bill == null)
                    return false;
                int number = 0;
                foreach (Sheet.Line line in sheet.Lines)
                    Purchases.Lines.Insert(userID, id, ++number, ref errorMessage, line.Item, line.Name, line.Unit, line.Price, line.Quantity,
                        line.Money, line.Warehouse, line.Text("序列号"));
                Purchases.Post(userID, bill);
                Store.Save(userID);
                StockID = id;
                return true;
            }
        }

        /// <summary>Deletes a purchase bill (with its lines, journal lines and order links) as Purchases does.</summary>
        [WebMethod]
        public bool ClearStockBill(string UserInfoString, string StockID, ref string errorMessage)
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

        /// <summary>A transfer (调拨单) of the lines from one warehouse to the other; its total is the cost the goods left at.</summary>
        [WebMethod]
        public bool CreateRedeployBill(string UserInfoString, string FromWarehouse, string ToWarehouse, DataSet RedeployDS, ref string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = BillWarehouse(userID, FromWarehouse);
                if (errorMessage == "")
                    errorMessage = BillWarehouse(userID, ToWarehouse);
                Sheet sheet = errorMessage != "" || WebServiceRedeploy.SameWarehouse(FromWarehouse, ToWarehouse, ref errorMessage) ? null : Sheet.Read(userID, RedeployDS, "调拨数量", null, null, false, ref errorMessage, "调拨日期");
                if (sheet == null)
                    return false;
                StockBill bills = StorageBills.Redeploy;
                string id = bills.NewID(UserInfoString);
                if (!bills.Insert(UserInfoString, id, ref errorMessage, r =>
                {
                    r["调拨日期"] = sheet.When;
                    r["调出仓库"] = FromWarehouse;
                    r["调入仓库"] = ToWarehouse;
                    r["调拨总金额"] = 0m;
                    r["经手人"] = sheet.Text("经手人", Staff(UserInfoString));
                    r["备注"] = sheet.Text("备注", "");
                }))
                    return false;
                DataTable lines = bills.Lines(userID);
                int number = 0;
                foreach (Sheet.Line line in sheet.Lines)
                {
                    DataRow row = lines.NewRow();
                    row["用户编号"] = userID;
                    row["调拨单编号"] = id;
                    row["单内序号"] = ++number;
                    row["商品内码"] = line.Item;
                    row["商品名称"] = line.Name;
                    row["计量单位"] = line.Unit;
                    row["调拨数量"] = line.Quantity;
                    lines.Rows.Add(row);
                }
                DataRow bill = bills.Find(userID, id);
                bills.Post(userID, bill);
                bill["调拨总金额"] = bills.LinesOf(userID, id).Sum(l => Number(l["成本金额"]));
                Store.Save(userID);
                RedeployID = id;
                return true;
            }
        }

        [WebMethod]
        public bool ClearRedeployBill(string UserInfoString, string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageBills.Redeploy.Delete(UserInfoString, RedeployID, ref errorMessage);
        }

        /// <summary>A sales order (销售订单, WebServiceSellIndent) of the lines from the warehouse; its prepayment is posted.</summary>
        [WebMethod]
        public bool CreateSellIndentBill(string UserInfoString, DataSet SellDS, string Warehouse, ref string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = BillWarehouse(userID, Warehouse);
                Sheet sheet = errorMessage != "" ? null : Sheet.Read(userID, SellDS, "订货数量", "订货单价", "零售价", false, ref errorMessage, "订货日期", "预付款金额");
                if (sheet == null)
                    return false;
                WebServiceSellIndent service = new WebServiceSellIndent();
                string id = service.NewSellIndentID(UserInfoString, ref errorMessage);
                if (!service.InsertSellIndentBaseInfo(UserInfoString, id, sheet.When, Warehouse, sheet.Text("客户", DefaultBuyer), sheet.Total,
                    sheet.Number("预付款金额"), sheet.Text("收款账户", ""), sheet.Text("经手人", Staff(UserInfoString)), sheet.Text("备注", ""),
                    sheet.Text("订单状态", "未执行"), ref errorMessage))
                    return false;
                DataTable lines = SellIndents.LineTable(userID);
                int number = 0;
                foreach (Sheet.Line line in sheet.Lines)
                {
                    DataRow row = lines.NewRow();
                    row["用户编号"] = userID;
                    row["销售订单编号"] = id;
                    row["单内序号"] = ++number;
                    row["商品内码"] = line.Item;
                    row["商品名称"] = line.Name;
                    row["计量单位"] = line.Unit;
                    row["订货单价"] = line.Price;
                    row["订货数量"] = line.Quantity;
                    row["金额"] = line.Money;
                    row["已发货数量"] = 0m;
                    lines.Rows.Add(row);
                }
                Store.Save(userID);
                SellIndentID = id;
                return true;
            }
        }

        /// <summary>Deletes a sales order as the sales-order service does.</summary>
        [WebMethod]
        public bool ClearSellIndentBill(string UserInfoString, string SellIndentID, ref string errorMessage)
        {
            lock (Store.Sync)
                return new WebServiceSellIndent().DeleteSellIndent(UserInfoString, SellIndentID, ref errorMessage);
        }

        /// <summary>A sale (SellType 销售) or a return (退货, its amounts negative) of the lines from the warehouse, posted as Sales does.</summary>
        [WebMethod]
        public bool CreateSellBill(string UserInfoString, DataSet SellDS, string Warehouse, string SellType, ref string SellID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = BillWarehouse(userID, Warehouse);
                Sheet sheet = errorMessage != "" ? null : Sheet.Read(userID, SellDS, "销售数量", "销售单价", "零售价", false, ref errorMessage, "销售日期", "收款金额", "获得积分");
                if (sheet == null)
                    return false;
                string type = string.IsNullOrEmpty(SellType) ? "销售" : SellType;
                int sign = type.Contains("退货") ? -1 : 1;
                string id = Sales.NewID(userID, type);
                decimal total = sign * sheet.Total, gather = sign * Math.Abs(sheet.Number("收款金额"));
                DataTable bills = Sales.BillTable(userID), lines = Sales.LineTable(userID);
                DataRow bill = bills.NewRow();
                bill["用户编号"] = userID;
                bill["销售单编号"] = id;
                Sales.SetBill(bill, sheet.When, type, Warehouse, sheet.Text("顾客", DefaultBuyer), total, gather,
                    sheet.Text("结算状态", gather == total ? "已结清" : "未结清"), sheet.Text("货款收款账户", ""), sheet.Text("收款员", Staff(UserInfoString)),
                    sheet.Text("备注", ""), sheet.Number("获得积分"));
                bills.Rows.Add(bill);
                int number = 0;
                foreach (Sheet.Line line in sheet.Lines)
                {
                    DataRow row = lines.NewRow();
                    row["用户编号"] = userID;
                    row["销售单编号"] = id;
                    row["单内序号"] = ++number;
                    Sales.SetLine(row, line.Item, line.Name, line.Unit, line.Number("零售价", Number(line.Product["零售价"])), line.Price,
                        sign * line.Quantity, sign * line.Money, line.Text("序列号"));
                    lines.Rows.Add(row);
                }
                Sales.Post(userID, bill);
                Store.Save(userID);
                SellID = id;
                return true;
            }
        }

        /// <summary>Deletes a sale as the sales service does (the orders it was made from count their sent goods again).</summary>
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

        #endregion

        static string Staff(string userInfoString)
        {
            return new ClassUserInfo(userInfoString).StaffName ?? "";
        }

        /// <summary>"" when a bill may name the warehouse (one the user has), else why not.</summary>
        static string BillWarehouse(string userID, string warehouse)
        {
            return StorageFigures.AllWarehouses(warehouse) ? "没有指定店铺/仓库。" : StorageFigures.CheckWarehouse(userID, warehouse);
        }

        /// <summary>Whether a bill's or line's warehouse is the one asked for ("" or "%": any).</summary>
        static bool Holds(string warehouse, object value)
        {
            return StorageFigures.AllWarehouses(warehouse) || string.Equals(value.ToString(), warehouse, StringComparison.OrdinalIgnoreCase);
        }

        static bool InDays(object date, DateTime begin, DateTime end)
        {
            return (DateTime)date >= begin.Date && (DateTime)date < end.Date.AddDays(1);
        }

        static decimal Number(object value)
        {
            return value == null || value == DBNull.Value || value.ToString() == "" ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        static void Add(DataRow row, string column, decimal value)
        {
            row[column] = (decimal)row[column] + value;
        }

        static decimal Average(DataRow row, string money, string quantity)
        {
            return (decimal)row[quantity] == 0 ? 0 : Math.Round((decimal)row[money] / (decimal)row[quantity], 4);
        }

        /// <summary>A condition as sent: "" for none, a leading "and" dropped.</summary>
        static string Condition(string filter)
        {
            string condition = (filter ?? "").Trim();
            if (condition.StartsWith("and ", StringComparison.OrdinalIgnoreCase))
                condition = condition.Substring(4).Trim();
            return condition;
        }

        /// <summary>The rows meeting the condition (sorted when asked); null with a message when the condition is not one.</summary>
        static DataRow[] Chosen(DataTable table, string filter, ref string errorMessage, string sort = "")
        {
            try
            {
                return table.Select(Condition(filter), sort);
            }
            catch (Exception e)
            {
                errorMessage = "筛选条件“" + filter + "”有误：" + e.Message;
                return null;
            }
        }

        static DataRow[] PurchasesIn(string userID, DateTime begin, DateTime end, string filter, ref string errorMessage)
        {
            DataRow[] bills = Chosen(Purchases.Bills.Rows(userID), filter, ref errorMessage);
            return bills == null ? null : bills.Where(b => InDays(b["进货日期"], begin, end)).ToArray();
        }

        /// <summary>A per-item answer: one row per item (商品内码 with its name, code, category and unit), its figures starting at 0.</summary>
        class Items
        {
            readonly string userID;
            readonly DataTable table;
            readonly Dictionary<string, DataRow> rows = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);

            public Items(string userID, string name, params string[] figures)
            {
                this.userID = userID;
                table = StorageFigures.Table(name, ItemColumns.Concat(figures).ToArray());
                foreach (DataColumn column in table.Columns)
                    column.DefaultValue = column.DataType == typeof(decimal) ? (object)0m : "";
            }

            public IEnumerable<DataRow> Rows { get { return rows.Values; } }

            public DataRow Of(string item)
            {
                DataRow row;
                if (!rows.TryGetValue(item, out row))
                {
                    DataRow product = StorageFigures.Product(userID, item);
                    row = table.NewRow();
                    row["商品内码"] = item;
                    foreach (string column in ItemColumns.Skip(1))
                        row[column] = StorageFigures.Text(product, column);
                    table.Rows.Add(row);
                    rows[item] = row;
                }
                return row;
            }

            /// <summary>The items meeting the amount condition, by 商品编号; none when a message is already set.</summary>
            public DataSet Answer(string filter, ref string errorMessage)
            {
                DataRow[] chosen = errorMessage != "" ? null : Chosen(table, filter, ref errorMessage, "商品编号, 商品内码");
                return Store.Result(table, chosen ?? new DataRow[0]);
            }
        }

        /// <summary>
        /// The lines sent for a bill (Tables[0]), checked: each names goods the user has and a
        /// quantity above 0, and, where the lines carry the warehouse, one the user has.
        /// </summary>
        class Sheet
        {
            public readonly List<Line> Lines = new List<Line>();
            // The header's date and amounts, from the first line or their defaults.
            public DateTime When;
            readonly Dictionary<string, decimal> amounts = new Dictionary<string, decimal>();
            DataRow first;

            public decimal Total { get { return Lines.Sum(l => l.Money); } }

            public class Line
            {
                public DataRow Row, Product;
                public string Item, Name, Unit, Warehouse;
                public decimal Quantity, Price, Money;

                public string Text(string column, string fallback = "")
                {
                    return Given(Row, column) ? Row[column].ToString() : fallback;
                }

                public decimal Number(string column, decimal fallback)
                {
                    return Given(Row, column) ? WebServiceAlmightyTrading.Number(Row[column]) : fallback;
                }
            }

            static bool Given(DataRow row, string column)
            {
                return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && row[column].ToString().Trim() != "";
            }

            public string Text(string column, string fallback)
            {
                return Given(first, column) ? first[column].ToString() : fallback;
            }

            public decimal Number(string column)
            {
                return amounts[column];
            }

            /// <summary>
            /// The sheet, or null with a message. quantity and price name the line columns; a
            /// missing price is the goods' priceDefault (no prices when price is null);
            /// withWarehouse: each line names its warehouse (仓库); header: the header's date
            /// column, then its amount columns.
            /// </summary>
            public static Sheet Read(string userID, DataSet data, string quantity, string price, string priceDefault, bool withWarehouse,
                ref string errorMessage, params string[] header)
            {
                DataTable table = data == null || data.Tables.Count == 0 ? null : data.Tables[0];
                if (table == null || table.Rows.Count == 0)
                {
                    errorMessage = "没有要生成单据的商品。";
                    return null;
                }
                Sheet sheet = new Sheet { first = table.Rows[0] };
                try
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Line line = new Line { Row = row, Item = Given(row, "商品内码") ? row["商品内码"].ToString().Trim() : "" };
                        line.Product = StorageFigures.Product(userID, line.Item);
                        if (line.Product == null)
                        {
                            errorMessage = "商品“" + line.Item + "”不存在。";
                            return null;
                        }
                        line.Name = line.Text("商品名称", line.Product["商品名称"].ToString());
                        line.Unit = line.Text("计量单位", line.Product["计量单位"].ToString());
                        line.Quantity = line.Number(quantity, 0);
                        if (line.Quantity <= 0)
                        {
                            errorMessage = "商品“" + line.Name + "”的" + quantity + "必须大于0。";
                            return null;
                        }
                        if (price != null)
                        {
                            line.Price = line.Number(price, WebServiceAlmightyTrading.Number(line.Product[priceDefault]));
                            line.Money = line.Number("金额", Math.Round(line.Price * line.Quantity, 2));
                        }
                        line.Warehouse = line.Text("仓库");
                        if (withWarehouse && BillWarehouse(userID, line.Warehouse) != "")
                        {
                            errorMessage = "商品“" + line.Name + "”：" + BillWarehouse(userID, line.Warehouse);
                            return null;
                        }
                        sheet.Lines.Add(line);
                    }
                    sheet.When = Given(sheet.first, header[0]) ? Convert.ToDateTime(sheet.first[header[0]], CultureInfo.InvariantCulture) : DateTime.Now;
                    foreach (string column in header.Skip(1))
                        sheet.amounts[column] = Given(sheet.first, column) ? WebServiceAlmightyTrading.Number(sheet.first[column]) : 0;
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    errorMessage = "单据数据有误：" + e.Message;
                    return null;
                }
                return sheet;
            }
        }
    }
}
