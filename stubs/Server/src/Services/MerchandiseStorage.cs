using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stock figures as the bills leave them: every answer is worked out from the 库存流水 and
    /// 序列号流水 journals (Ledger.cs) that the goods bills post to, with names, codes, categories
    /// and units from 商品基本信息 and the warehouses from 仓库基本信息. A warehouse of "%" or ""
    /// means all warehouses. Ledger ranges take whole days, from the first day to the last.
    /// </summary>
    internal static class StorageFigures
    {
        public static bool AllWarehouses(string warehouse)
        {
            return string.IsNullOrEmpty(warehouse) || warehouse == "%";
        }

        public static DataTable Warehouses(string userID)
        {
            // All the columns, in the order the warehouse service adds its rows.
            return Store.Table(userID, "仓库基本信息", "仓库简称", "类别", "仓库全称", "联系电话", "负责人", "地址", "说明", "有效");
        }

        /// <summary>"" when the warehouse is "all" or one the user has, else why not.</summary>
        public static string CheckWarehouse(string userID, string warehouse)
        {
            if (AllWarehouses(warehouse) || Warehouses(userID).Select("仓库简称 = " + Store.Quote(warehouse)).Length > 0)
                return "";
            return "店铺/仓库“" + warehouse + "”不存在。";
        }

        /// <summary>The journal lines of an item (all items when null) in a warehouse, in the order they were booked.</summary>
        public static DataRow[] Journal(string userID, string merchandiseID, string warehouse, DateTime? from, DateTime? to)
        {
            List<string> filter = new List<string>();
            if (merchandiseID != null)
                filter.Add("商品内码 = " + Store.Quote(merchandiseID));
            if (!AllWarehouses(warehouse))
                filter.Add("仓库 = " + Store.Quote(warehouse));
            if (from != null)
                filter.Add("记账日期 >= " + Day(from.Value));
            if (to != null)
                filter.Add("记账日期 < " + Day(to.Value.AddDays(1)));
            return Ledger.StockJournal(userID).Select(string.Join(" AND ", filter), "记账日期, 流水号");
        }

        static string Day(DateTime day)
        {
            return "#" + day.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        public static decimal Quantity(DataRow line)
        {
            return (decimal)line["入库数量"] - (decimal)line["出库数量"];
        }

        public static decimal Cost(DataRow line)
        {
            return (decimal)line["入库金额"] - (decimal)line["出库金额"];
        }

        /// <summary>
        /// The moving-average unit cost of an item in a warehouse up to the given day, leaving out
        /// one bill's own lines (null: none); 0 when none is held.
        /// </summary>
        public static decimal UnitCost(string userID, string merchandiseID, string warehouse, DateTime? upTo, string exceptBill)
        {
            DataRow[] lines = Journal(userID, merchandiseID, warehouse, null, upTo).Where(r => r["票据编号"].ToString() != exceptBill).ToArray();
            decimal quantity = lines.Sum(r => Quantity(r));
            return quantity == 0 ? 0 : Math.Round(lines.Sum(r => Cost(r)) / quantity, 4);
        }

        public static DataRow Product(string userID, string merchandiseID)
        {
            return WebServiceMerchandiseInfo.Merchandise(userID).Select("商品内码 = " + Store.Quote(merchandiseID ?? "")).FirstOrDefault();
        }

        public static string Text(DataRow row, string column)
        {
            return row == null ? "" : row[column].ToString();
        }

        public static DataTable Table(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return table;
        }

        public static DataSet Answer(params DataTable[] tables)
        {
            DataSet result = new DataSet();
            result.Tables.AddRange(tables);
            return result;
        }

        static readonly string[] BookColumns = { "流水号:Int32", "记账日期:DateTime", "业务分类", "票据编号", "摘要", "仓库", "商品内码",
            "商品名称", "计量单位", "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "数量余额:Decimal",
            "金额余额:Decimal", "经手人" };

        /// <summary>
        /// The ledger of the items (all when null) in a warehouse: the lines of the range, each with
        /// the item's quantity and cost held after it (数量余额, 金额余额), carried from its lines
        /// before the range.
        /// </summary>
        public static DataTable Book(string userID, string merchandiseID, string warehouse, DateTime from, DateTime to)
        {
            DataTable book = Table("商品库存明细账", BookColumns);
            Dictionary<string, decimal[]> held = new Dictionary<string, decimal[]>();
            foreach (DataRow line in Journal(userID, merchandiseID, warehouse, null, to))
            {
                string item = line["商品内码"].ToString();
                decimal[] balance;
                if (!held.TryGetValue(item, out balance))
                    held[item] = balance = new decimal[2];
                balance[0] += Quantity(line);
                balance[1] += Cost(line);
                if ((DateTime)line["记账日期"] < from.Date)
                    continue;
                DataRow product = Product(userID, item);
                book.Rows.Add(line["流水号"], line["记账日期"], line["业务分类"], line["票据编号"], line["摘要"], line["仓库"], item,
                    Text(product, "商品名称"), Text(product, "计量单位"), line["入库数量"], line["入库金额"], line["出库数量"], line["出库金额"],
                    balance[0], balance[1], line["经手人"]);
            }
            if (merchandiseID == null)
            {
                DataView sorted = new DataView(book, "", "商品内码, 记账日期, 流水号", DataViewRowState.CurrentRows);
                book = sorted.ToTable("商品库存明细账");
            }
            return book;
        }

        /// <summary>
        /// The items with their balance in a warehouse, one row each: every product in operation and
        /// every item the warehouse's journal names.
        /// </summary>
        public static DataTable BalanceList(string userID, string warehouse)
        {
            DataTable list = Table("商品库存信息", "商品内码", "商品名称", "商品编号", "条形码", "店内码", "助记码", "商品类别", "计量单位",
                "数量余额:Decimal", "金额余额:Decimal");
            Dictionary<string, decimal[]> held = Balances(Journal(userID, null, warehouse, null, null));
            DataTable goods = WebServiceMerchandiseInfo.Merchandise(userID);
            List<string> items = goods.Select("是否正在经营 = '是'", "商品编号, 商品名称").Select(r => r["商品内码"].ToString()).ToList();
            items.AddRange(held.Keys.Where(k => !items.Contains(k)).OrderBy(k => k, StringComparer.Ordinal));
            foreach (string item in items)
            {
                DataRow product = Product(userID, item);
                decimal[] balance;
                if (!held.TryGetValue(item, out balance))
                    balance = new decimal[2];
                list.Rows.Add(item, Text(product, "商品名称"), Text(product, "商品编号"), Text(product, "条形码"), Text(product, "店内码"),
                    Text(product, "助记码"), Text(product, "商品类别"), Text(product, "计量单位"), balance[0], balance[1]);
            }
            return list;
        }

        /// <summary>Quantity [0] and cost [1] of each item the lines name.</summary>
        public static Dictionary<string, decimal[]> Balances(IEnumerable<DataRow> lines)
        {
            Dictionary<string, decimal[]> held = new Dictionary<string, decimal[]>();
            foreach (DataRow line in lines)
            {
                string item = line["商品内码"].ToString();
                decimal[] balance;
                if (!held.TryGetValue(item, out balance))
                    held[item] = balance = new decimal[2];
                balance[0] += Quantity(line);
                balance[1] += Cost(line);
            }
            return held;
        }

        /// <summary>Where the items are held: one row per item and warehouse whose quantity is not 0, in the warehouses' order.</summary>
        public static DataTable Distribution(string userID, IEnumerable<string> items)
        {
            DataTable list = Table("商品库存分布", "商品内码", "商品名称", "计量单位", "仓库", "类别", "数量余额:Decimal", "金额余额:Decimal");
            DataRow[] warehouses = Warehouses(userID).Select();
            foreach (string item in items)
            {
                DataRow product = Product(userID, item);
                foreach (var held in Journal(userID, item, null, null, null).GroupBy(r => r["仓库"].ToString())
                    .Select(g => new { Warehouse = g.Key, Quantity = g.Sum(r => Quantity(r)), Cost = g.Sum(r => Cost(r)) })
                    .Where(h => h.Quantity != 0)
                    .OrderBy(h => Place(warehouses, h.Warehouse)).ThenBy(h => h.Warehouse, StringComparer.Ordinal))
                {
                    int place = Place(warehouses, held.Warehouse);
                    DataRow warehouse = place < warehouses.Length ? warehouses[place] : null;
                    list.Rows.Add(item, Text(product, "商品名称"), Text(product, "计量单位"), held.Warehouse, Text(warehouse, "类别"), held.Quantity, held.Cost);
                }
            }
            return list;
        }

        // A warehouse's place in the user's list (past the end when it is not there).
        static int Place(DataRow[] warehouses, string name)
        {
            int place = Array.FindIndex(warehouses, w => string.Equals(w["仓库简称"].ToString(), name, StringComparison.OrdinalIgnoreCase));
            return place < 0 ? warehouses.Length : place;
        }
    }

    /// <summary>
    /// Stands in for the stock service (WebServiceMerchandiseStorage.asmx): ledgers, balance lists,
    /// one item's balance, cost and distribution, opening quantities and serial-number look-ups,
    /// all computed from the journals (StorageFigures).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseStorage : WebService
    {
        /// <summary>
        /// The ledger of all items in the warehouse over the range (table 0) and, per item, what it
        /// held before the range, what came in and went out, and what it held at the end (table 1).
        /// </summary>
        [WebMethod]
        public DataSet GetAllMerchandiseStorage(string UserInfoString, string Warehouse, DateTime DateFrom, DateTime DateTo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                DataTable book = StorageFigures.Book(userID, null, Warehouse, DateFrom, DateTo);
                DataTable summary = StorageFigures.Table("商品收发存汇总", "商品内码", "商品名称", "计量单位", "商品类别", "期初数量:Decimal",
                    "期初金额:Decimal", "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal");
                if (errorMessage != "")
                {
                    book.Clear();
                    return StorageFigures.Answer(book, summary);
                }
                foreach (var item in StorageFigures.Journal(userID, null, Warehouse, null, DateTo).GroupBy(r => r["商品内码"].ToString()).OrderBy(g => g.Key, StringComparer.Ordinal))
                {
                    DataRow[] before = item.Where(r => (DateTime)r["记账日期"] < DateFrom.Date).ToArray();
                    DataRow[] within = item.Where(r => (DateTime)r["记账日期"] >= DateFrom.Date).ToArray();
                    DataRow product = StorageFigures.Product(userID, item.Key);
                    decimal openQuantity = before.Sum(r => StorageFigures.Quantity(r)), openCost = before.Sum(r => StorageFigures.Cost(r));
                    decimal inQuantity = within.Sum(r => (decimal)r["入库数量"]), inCost = within.Sum(r => (decimal)r["入库金额"]);
                    decimal outQuantity = within.Sum(r => (decimal)r["出库数量"]), outCost = within.Sum(r => (decimal)r["出库金额"]);
                    if (openQuantity == 0 && openCost == 0 && within.Length == 0)
                        continue;
                    summary.Rows.Add(item.Key, StorageFigures.Text(product, "商品名称"), StorageFigures.Text(product, "计量单位"), StorageFigures.Text(product, "商品类别"),
                        openQuantity, openCost, inQuantity, inCost, outQuantity, outCost, openQuantity + inQuantity - outQuantity, openCost + inCost - outCost);
                }
                return StorageFigures.Answer(book, summary);
            }
        }

        /// <summary>The bills a serial number went in or out with, in the order they were booked.</summary>
        [WebMethod]
        public DataSet GetBillBySN(string UserInfoString, string SN, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable bills = StorageFigures.Table("序列号单据", "序列号", "商品内码", "商品名称", "仓库", "记账日期:DateTime", "业务分类", "票据编号", "方向");
                foreach (DataRow line in Ledger.SerialJournal(userID).Select("序列号 = " + Store.Quote(SN ?? ""), "记账日期, 流水号"))
                    bills.Rows.Add(line["序列号"], line["商品内码"], StorageFigures.Text(StorageFigures.Product(userID, line["商品内码"].ToString()), "商品名称"),
                        line["仓库"], line["记账日期"], line["业务分类"], line["票据编号"], line["方向"]);
                return StorageFigures.Answer(bills);
            }
        }

        /// <summary>The quantity the item's opening stock (业务分类 期初) put into the warehouse.</summary>
        [WebMethod]
        public bool GetMerchandiseInitAmount(string UserInfoString, string WarehouseName, string merchandiseID, ref decimal InitAmount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageFigures.CheckWarehouse(userID, WarehouseName);
                if (errorMessage != "")
                    return false;
                InitAmount = StorageFigures.Journal(userID, merchandiseID ?? "", WarehouseName, null, null)
                    .Where(r => r["业务分类"].ToString() == "期初").Sum(r => StorageFigures.Quantity(r));
                return true;
            }
        }

        /// <summary>One item's ledger in the warehouse over the range.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorage(string UserInfoString, string warehouse, string merchandiseID, DateTime dateFrom, DateTime dateTo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageFigures.CheckWarehouse(userID, warehouse);
                DataTable book = StorageFigures.Book(userID, merchandiseID ?? "", warehouse, dateFrom, dateTo);
                if (errorMessage != "")
                    book.Clear();
                return StorageFigures.Answer(book);
            }
        }

        /// <summary>Every item with its quantity (数量余额) and cost (金额余额) in the warehouse.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorageBalanceList(string UserInfoString, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageFigures.CheckWarehouse(userID, Warehouse);
                DataTable list = StorageFigures.BalanceList(userID, Warehouse);
                if (errorMessage != "")
                    list.Clear();
                return StorageFigures.Answer(list);
            }
        }

        /// <summary>
        /// What the item holds in the warehouse at the end of costDate: its quantity and its
        /// moving-average unit cost (0 when none is held).
        /// </summary>
        [WebMethod]
        public bool GetOneMerchandiseStorageBalance(string UserInfoString, string warehouse, string merchandiseID, DateTime costDate, ref decimal CostPrice, ref decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageFigures.CheckWarehouse(userID, warehouse);
                if (errorMessage != "")
                    return false;
                decimal[] balance = Ledger.StockBalance(userID, merchandiseID ?? "", StorageFigures.AllWarehouses(warehouse) ? null : warehouse, costDate);
                Amount = balance[0];
                CostPrice = StorageFigures.UnitCost(userID, merchandiseID ?? "", warehouse, costDate, null);
                return true;
            }
        }

        /// <summary>
        /// The item's serial numbers in stock: those whose last line took them in, with the
        /// warehouse and the bill of that line.
        /// </summary>
        [WebMethod]
        public DataSet GetSNListByMerchandiseID(string UserInfoString, string merchandiseID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = StorageFigures.Table("商品序列号库存", "商品内码", "商品名称", "序列号", "仓库", "入库日期:DateTime", "票据编号");
                string name = StorageFigures.Text(StorageFigures.Product(userID, merchandiseID), "商品名称");
                foreach (var serial in Ledger.SerialJournal(userID).Select("商品内码 = " + Store.Quote(merchandiseID ?? ""), "记账日期, 流水号")
                    .GroupBy(r => r["序列号"].ToString()).OrderBy(g => g.Key, StringComparer.Ordinal))
                {
                    DataRow last = serial.Last();
                    if (last["方向"].ToString() == "入")
                        list.Rows.Add(merchandiseID, name, serial.Key, last["仓库"], last["记账日期"], last["票据编号"]);
                }
                return StorageFigures.Answer(list);
            }
        }

        /// <summary>Where the item is held: one row per warehouse whose quantity is not 0.</summary>
        [WebMethod]
        public DataSet LoadMerchandiseStorageBalanceList(string UserInfoString, string merchandiseID, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageFigures.Answer(StorageFigures.Distribution(Store.UserID(UserInfoString), new[] { merchandiseID ?? "" }));
        }

        /// <summary>Where several items are held; MerchandiseIDS lists them separated by "\" or ",".</summary>
        [WebMethod]
        public DataSet LoadSomeMerchandiseStorageBalanceList(string UserInfoString, string MerchandiseIDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string[] items = (MerchandiseIDS ?? "").Split(new[] { '\\', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Distinct().ToArray();
                return StorageFigures.Answer(StorageFigures.Distribution(Store.UserID(UserInfoString), items));
            }
        }
    }
}
