using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The stock reports, worked out from the 库存流水 journal (Ledger.cs) with names, units and
    /// categories from 商品基本信息 and 商品类别信息, and the stock bills as their services keep them.
    /// A report's range runs from its begin date up to, not including, its end date (the screens
    /// pass the day after the last one). A warehouse of "", "%" or "全部仓库" means all warehouses,
    /// an item or category of "" or "%" all of them. Every answer is one table named "Table", as
    /// a data adapter names it: the client merges the opening, change and closing lists into one
    /// table, and the stock report object merges every answer into the same DataSet.
    /// </summary>
    internal static class StorageReports
    {
        public const string Name = "Table";

        public class Goods
        {
            public string ID, Name, Code, Unit, CategoryCode, Category;
        }

        /// <summary>An item's quantities and costs: before the range, in and out within it.</summary>
        public class Figures
        {
            public Goods Goods;
            public decimal OpenQuantity, OpenCost, InQuantity, InCost, OutQuantity, OutCost;
            public bool Moved;
            public decimal EndQuantity { get { return OpenQuantity + InQuantity - OutQuantity; } }
            public decimal EndCost { get { return OpenCost + InCost - OutCost; } }
        }

        public static bool All(string value)
        {
            return string.IsNullOrEmpty(value) || value == "%";
        }

        /// <summary>
        /// "" when the warehouse is one the user has or all of them ("全部仓库", as the report
        /// screens offer it, becomes "%"), else why not.
        /// </summary>
        public static string CheckWarehouse(string userID, ref string warehouse)
        {
            if (warehouse == "全部仓库")
                warehouse = "%";
            return StorageFigures.CheckWarehouse(userID, warehouse);
        }

        public static DataTable Table(params string[] columns)
        {
            return StorageFigures.Table(Name, columns);
        }

        /// <summary>Every item with its quantity (数量余额) and cost (金额余额) in the warehouse (StorageFigures.BalanceList).</summary>
        public static DataTable BalanceList(string userID, string warehouse)
        {
            DataTable list = StorageFigures.BalanceList(userID, warehouse);
            list.TableName = Name;
            return list;
        }

        public static DateTime Day(DataRow line)
        {
            return (DateTime)line["记账日期"];
        }

        /// <summary>The journal lines of the warehouse (all items) dated before the end, in the order they were booked.</summary>
        public static DataRow[] Lines(string userID, string warehouse, DateTime end)
        {
            return StorageFigures.Journal(userID, null, warehouse, null, null).Where(l => Day(l) < end).ToArray();
        }

        public static DataRow[] Within(IEnumerable<DataRow> lines, DateTime begin, DateTime end)
        {
            return lines.Where(l => Day(l) >= begin && Day(l) < end).ToArray();
        }

        static bool Into(DataRow line)
        {
            return (decimal)line["入库数量"] != 0 || (decimal)line["入库金额"] != 0;
        }

        /// <summary>
        /// The kind of a journal line as the reports show it and their drill-downs expect it
        /// ("调拨入库", "报亏出库", "销售出库", …): the line's 业务分类 with its direction.
        /// </summary>
        public static string Kind(DataRow line)
        {
            string category = line["业务分类"].ToString();
            bool into = Into(line);
            if (category.EndsWith("入库") || category.EndsWith("出库"))
                return category;
            if (category == "销售" || category == "退货")
                return into ? "退货入库" : "销售出库";
            if (category == "盈亏")
                return into ? "报盈入库" : "报亏出库";
            if (category.Contains("赠品"))
                return "赠品出库";
            return category + (into ? "入库" : "出库");
        }

        static readonly string[] PurchaseKinds = { "进货入库", "退货出库" };

        public static bool IsPurchase(DataRow line)
        {
            return PurchaseKinds.Contains(line["业务分类"].ToString());
        }

        public static bool IsSale(DataRow line)
        {
            string category = line["业务分类"].ToString();
            return category == "销售" || category == "退货" || category.Contains("销售");
        }

        /// <summary>A table the user already has, or null (reports never create the bills' tables).</summary>
        public static DataTable Existing(string userID, string name)
        {
            DataSet data = Store.User(userID);
            return data.Tables.Contains(name) ? data.Tables[name] : null;
        }

        // The bills whose header names a counterparty: table, key, the counterparty's column.
        static readonly string[][] Parties =
        {
            new[] { "进货单基本信息", "进货单编号", "供货商" },
            new[] { "销售单基本信息", "销售单编号", "顾客" },
            new[] { "商品借入单基本信息", "借入单编号", "债务人" },
            new[] { "商品还出单基本信息", "还出单编号", "债务人" },
            new[] { "商品借出单基本信息", "借出单编号", "债务人" },
            new[] { "商品还入单基本信息", "还入单编号", "债务人" },
            new[] { "领用单基本信息", "领用单编号", "领用人" },
        };

        /// <summary>The counterparty a bill names, or "".</summary>
        public static string Party(string userID, string billID)
        {
            foreach (string[] kind in Parties)
            {
                DataTable bills = Existing(userID, kind[0]);
                if (bills == null || !bills.Columns.Contains(kind[1]) || !bills.Columns.Contains(kind[2]))
                    continue;
                DataRow bill = bills.Select(kind[1] + " = " + Store.Quote(billID)).FirstOrDefault();
                if (bill != null)
                    return bill[kind[2]].ToString();
            }
            return "";
        }

        /// <summary>Looks up goods (name, code, unit, category code and full name) once per item.</summary>
        public class Catalog
        {
            readonly string userID;
            readonly Dictionary<string, Goods> known = new Dictionary<string, Goods>();
            readonly DataTable categories;

            public Catalog(string userID)
            {
                this.userID = userID;
                categories = WebServiceMerchandiseInfo.Categories(userID);
            }

            public Goods this[string item]
            {
                get
                {
                    Goods goods;
                    if (!known.TryGetValue(item, out goods))
                    {
                        DataRow product = StorageFigures.Product(userID, item);
                        string code = StorageFigures.Text(product, "商品类别");
                        known[item] = goods = new Goods
                        {
                            ID = item, Name = StorageFigures.Text(product, "商品名称"), Code = StorageFigures.Text(product, "商品编号"),
                            Unit = StorageFigures.Text(product, "计量单位"), CategoryCode = code, Category = CategoryName(code)
                        };
                    }
                    return goods;
                }
            }

            /// <summary>A category's full name (分类全称), or its code when there is no such category.</summary>
            public string CategoryName(string code)
            {
                DataRow category = categories.Select("类别编号 = " + Store.Quote(code)).FirstOrDefault();
                return category == null || category["分类全称"].ToString() == "" ? code : category["分类全称"].ToString();
            }

            /// <summary>
            /// The category code a name or code stands for: a code as it is, a name or full name
            /// as its category's code; anything else as given.
            /// </summary>
            public string CategoryCode(string value)
            {
                if (categories.Select("类别编号 = " + Store.Quote(value)).Length > 0)
                    return value;
                DataRow category = categories.Select("分类全称 = " + Store.Quote(value) + " OR 商品类别 = " + Store.Quote(value), "类别编号").FirstOrDefault();
                return category == null ? value : category["类别编号"].ToString();
            }
        }

        /// <summary>
        /// The figures of each item the warehouse's journal names before the end (those the
        /// filter accepts), in the order of category code, name and 商品内码.
        /// </summary>
        public static List<Figures> Summary(string userID, Catalog catalog, string warehouse, DateTime begin, DateTime end, Func<Goods, bool> accept = null)
        {
            Dictionary<string, Figures> items = new Dictionary<string, Figures>();
            foreach (DataRow line in Lines(userID, warehouse, end))
            {
                string item = line["商品内码"].ToString();
                Figures figures;
                if (!items.TryGetValue(item, out figures))
                    items[item] = figures = new Figures { Goods = catalog[item] };
                if (Day(line) < begin)
                {
                    figures.OpenQuantity += StorageFigures.Quantity(line);
                    figures.OpenCost += StorageFigures.Cost(line);
                    continue;
                }
                figures.Moved = true;
                figures.InQuantity += (decimal)line["入库数量"];
                figures.InCost += (decimal)line["入库金额"];
                figures.OutQuantity += (decimal)line["出库数量"];
                figures.OutCost += (decimal)line["出库金额"];
            }
            return items.Values.Where(f => accept == null || accept(f.Goods))
                .OrderBy(f => f.Goods.CategoryCode, StringComparer.Ordinal).ThenBy(f => f.Goods.Name, StringComparer.Ordinal)
                .ThenBy(f => f.Goods.ID, StringComparer.Ordinal).ToList();
        }

        public static decimal Price(decimal cost, decimal quantity)
        {
            return quantity == 0 ? 0 : Math.Round(cost / quantity, 2);
        }

        /// <summary>Opening (期初结存) or closing (期末结存) rows: 商品类别, 商品名称, 计量单位, 业务分类, quantity, cost, 成本价, 商品类别编号.</summary>
        public static DataTable Balances(IEnumerable<Figures> items, bool closing)
        {
            string at = closing ? "期末" : "期初";
            DataTable table = Table("商品类别", "商品名称", "计量单位", "业务分类", at + "数量:Decimal", at + "金额:Decimal", "成本价:Decimal", "商品类别编号", "商品内码");
            foreach (Figures f in items)
            {
                decimal quantity = closing ? f.EndQuantity : f.OpenQuantity, cost = closing ? f.EndCost : f.OpenCost;
                table.Rows.Add(f.Goods.Category, f.Goods.Name, f.Goods.Unit, at + "结存", quantity, cost, Price(cost, quantity), f.Goods.CategoryCode, f.Goods.ID);
            }
            return table;
        }

        static readonly string[] SummaryColumns = { "商品内码", "商品名称", "商品编号", "计量单位", "商品类别", "商品类别编号", "期初数量:Decimal",
            "期初金额:Decimal", "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal" };

        /// <summary>One row per item: opening, in, out and closing quantities and costs.</summary>
        public static DataTable ItemSummary(IEnumerable<Figures> items)
        {
            DataTable table = Table(SummaryColumns);
            foreach (Figures f in items)
                table.Rows.Add(f.Goods.ID, f.Goods.Name, f.Goods.Code, f.Goods.Unit, f.Goods.Category, f.Goods.CategoryCode, f.OpenQuantity,
                    f.OpenCost, f.InQuantity, f.InCost, f.OutQuantity, f.OutCost, f.EndQuantity, f.EndCost);
            return table;
        }

        /// <summary>
        /// The ledger of the items (all when "" or "%") in the warehouse over the range: each line
        /// with its kind, bill, unit price and what the item holds after it (结存数量, 结存金额 and
        /// their average 结存均价), carried from the item's lines before the range.
        /// </summary>
        public static DataTable Book(string userID, Catalog catalog, string warehouse, string item, DateTime begin, DateTime end)
        {
            DataTable table = Table("记账日期:DateTime", "业务分类", "单号", "摘要", "仓库", "商品内码", "商品名称", "计量单位", "入库数量:Decimal",
                "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "单价:Decimal", "结存数量:Decimal", "结存金额:Decimal",
                "结存均价:Decimal", "经手人");
            Dictionary<string, decimal[]> held = new Dictionary<string, decimal[]>();
            // Item by item, each in the order its lines were booked.
            IEnumerable<DataRow> lines = Lines(userID, warehouse, end).Where(l => All(item) || l["商品内码"].ToString() == item)
                .OrderBy(l => l["商品内码"].ToString(), StringComparer.Ordinal);
            foreach (DataRow line in lines)
            {
                string id = line["商品内码"].ToString();
                decimal[] balance;
                if (!held.TryGetValue(id, out balance))
                    held[id] = balance = new decimal[2];
                balance[0] += StorageFigures.Quantity(line);
                balance[1] += StorageFigures.Cost(line);
                if (Day(line) < begin)
                    continue;
                Goods goods = catalog[id];
                decimal quantity = (decimal)line["入库数量"] + (decimal)line["出库数量"], cost = (decimal)line["入库金额"] + (decimal)line["出库金额"];
                table.Rows.Add(line["记账日期"], Kind(line), line["票据编号"], line["摘要"], line["仓库"], id, goods.Name, goods.Unit, line["入库数量"],
                    line["入库金额"], line["出库数量"], line["出库金额"], Price(cost, quantity), balance[0], balance[1], Price(balance[1], balance[0]), line["经手人"]);
            }
            return table;
        }

        /// <summary>The lines of the given journal categories in the range, per warehouse and item: what came in and went out.</summary>
        public static DataTable BillSummary(string userID, string warehouse, DateTime begin, DateTime end, params string[] categories)
        {
            Catalog catalog = new Catalog(userID);
            DataTable table = Table("仓库", "商品内码", "商品名称", "计量单位", "商品类别", "商品类别编号", "入库数量:Decimal", "入库金额:Decimal",
                "出库数量:Decimal", "出库金额:Decimal");
            foreach (var group in Within(Lines(userID, warehouse, end), begin, end).Where(l => categories.Contains(l["业务分类"].ToString()))
                .GroupBy(l => new { Warehouse = l["仓库"].ToString(), Item = l["商品内码"].ToString() })
                .OrderBy(g => g.Key.Warehouse, StringComparer.Ordinal).ThenBy(g => catalog[g.Key.Item].Name, StringComparer.Ordinal))
            {
                Goods goods = catalog[group.Key.Item];
                table.Rows.Add(group.Key.Warehouse, goods.ID, goods.Name, goods.Unit, goods.Category, goods.CategoryCode, group.Sum(l => (decimal)l["入库数量"]),
                    group.Sum(l => (decimal)l["入库金额"]), group.Sum(l => (decimal)l["出库数量"]), group.Sum(l => (decimal)l["出库金额"]));
            }
            return table;
        }

        /// <summary>The lines of the given journal categories in the range for the item (all when "" or "%"), with their bills.</summary>
        public static DataTable BillDetail(string userID, string warehouse, string item, DateTime begin, DateTime end, params string[] categories)
        {
            Catalog catalog = new Catalog(userID);
            DataTable table = Table("记账日期:DateTime", "业务分类", "单号", "仓库", "商品内码", "商品名称", "计量单位", "入库数量:Decimal",
                "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "摘要", "经手人");
            foreach (DataRow line in Within(Lines(userID, warehouse, end), begin, end)
                .Where(l => categories.Contains(l["业务分类"].ToString()) && (All(item) || l["商品内码"].ToString() == item)))
            {
                Goods goods = catalog[line["商品内码"].ToString()];
                table.Rows.Add(line["记账日期"], Kind(line), line["票据编号"], line["仓库"], goods.ID, goods.Name, goods.Unit, line["入库数量"],
                    line["入库金额"], line["出库数量"], line["出库金额"], line["摘要"], line["经手人"]);
            }
            return table;
        }

        /// <summary>
        /// One bill with its lines, as a printed bill reads it: one row per line holding the
        /// header's columns and the line's (one row with empty line columns when it has none);
        /// an empty table and a reason when there is no such bill.
        /// </summary>
        public static DataSet Bill(string UserInfoString, string name, string header, string lines, string key, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataTable bills = Existing(userID, header), items = Existing(userID, lines);
            DataTable table = Table(key);
            foreach (DataTable source in new[] { bills, items }.Where(t => t != null))
                foreach (DataColumn column in source.Columns)
                    if (!table.Columns.Contains(column.ColumnName))
                        table.Columns.Add(column.ColumnName, column.DataType);
            DataRow bill = bills == null || !bills.Columns.Contains(key) ? null : bills.Select(key + " = " + Store.Quote(id ?? "")).FirstOrDefault();
            if (bill == null)
            {
                errorMessage = name + "“" + id + "”不存在。";
                return StorageFigures.Answer(table);
            }
            DataRow[] rows = items == null || !items.Columns.Contains(key) ? new DataRow[0]
                : items.Select(key + " = " + Store.Quote(id), items.Columns.Contains("单内序号") ? "单内序号" : "");
            foreach (DataRow line in rows.DefaultIfEmpty())
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in bills.Columns)
                    row[column.ColumnName] = bill[column];
                if (line != null)
                    foreach (DataColumn column in items.Columns)
                        row[column.ColumnName] = line[column];
                table.Rows.Add(row);
            }
            return StorageFigures.Answer(table);
        }
    }

    /// <summary>The stock reports and stock bills of the report service (see StorageReports).</summary>
    public partial class WebServiceReport
    {
        /// <summary>Every item with its quantity (数量余额) and cost (金额余额) in the warehouse.</summary>
        [WebMethod]
        public DataSet GetStorageBalanceByWareHouse(string UserInfoString, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                DataTable list = StorageReports.BalanceList(userID, Warehouse);
                if (errorMessage != "")
                    list.Clear();
                return StorageFigures.Answer(list);
            }
        }

        /// <summary>Every item with what all the warehouses hold of it.</summary>
        [WebMethod]
        public DataSet GetStorageBalance(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageFigures.Answer(StorageReports.BalanceList(Store.UserID(UserInfoString), "%"));
        }

        /// <summary>
        /// What the other stock movements (neither purchases nor sales) of the range brought in and
        /// took out, per kind (业务分类) and item; AnalyseName picks the kinds that start with it.
        /// </summary>
        [WebMethod]
        public DataSet GetOtherStorageList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string AnalyseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("业务分类", "商品内码", "商品名称", "计量单位", "商品类别", "商品类别编号", "入库数量:Decimal",
                    "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal");
                foreach (var group in StorageReports.Within(StorageReports.Lines(userID, "%", EndDate), BeginDate, EndDate)
                    .Where(l => !StorageReports.IsPurchase(l) && !StorageReports.IsSale(l))
                    .Where(l => StorageReports.All(AnalyseName) || StorageReports.Kind(l).StartsWith(AnalyseName, StringComparison.Ordinal)
                        || l["业务分类"].ToString() == AnalyseName)
                    .GroupBy(l => new { Kind = StorageReports.Kind(l), Item = l["商品内码"].ToString() })
                    .OrderBy(g => g.Key.Kind, StringComparer.Ordinal).ThenBy(g => catalog[g.Key.Item].Name, StringComparer.Ordinal))
                {
                    StorageReports.Goods goods = catalog[group.Key.Item];
                    table.Rows.Add(group.Key.Kind, goods.ID, goods.Name, goods.Unit, goods.Category, goods.CategoryCode, group.Sum(l => (decimal)l["入库数量"]),
                        group.Sum(l => (decimal)l["入库金额"]), group.Sum(l => (decimal)l["出库数量"]), group.Sum(l => (decimal)l["出库金额"]));
                }
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>What each item the warehouse's journal names before the range held when it began (期初结存).</summary>
        [WebMethod]
        public DataSet GetStorageBeginList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                List<StorageReports.Figures> items = errorMessage != "" ? new List<StorageReports.Figures>()
                    : StorageReports.Summary(userID, new StorageReports.Catalog(userID), Warehouse, BeginDate, BeginDate);
                return StorageFigures.Answer(StorageReports.Balances(items, false));
            }
        }

        /// <summary>What each item the warehouse's journal names before the end held then (期末结存).</summary>
        [WebMethod]
        public DataSet GetStorageEndList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                List<StorageReports.Figures> items = errorMessage != "" ? new List<StorageReports.Figures>()
                    : StorageReports.Summary(userID, new StorageReports.Catalog(userID), Warehouse, BeginDate, EndDate);
                return StorageFigures.Answer(StorageReports.Balances(items, true));
            }
        }

        /// <summary>What came into the warehouse (本期收入) and went out (本期发出) of each item that moved in the range.</summary>
        [WebMethod]
        public DataSet GetStorageChangeSum(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                DataTable table = StorageReports.Table("商品类别", "商品名称", "计量单位", "本期收入数量:Decimal", "本期收入金额:Decimal",
                    "本期发出数量:Decimal", "本期发出金额:Decimal", "商品类别编号", "商品内码");
                if (errorMessage == "")
                    foreach (StorageReports.Figures f in StorageReports.Summary(userID, new StorageReports.Catalog(userID), Warehouse, BeginDate, EndDate).Where(f => f.Moved))
                        table.Rows.Add(f.Goods.Category, f.Goods.Name, f.Goods.Unit, f.InQuantity, f.InCost, f.OutQuantity, f.OutCost, f.Goods.CategoryCode, f.Goods.ID);
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>
        /// The warehouse's journal lines in the range: 商品类别, 商品名称, 计量单位, the kind, the
        /// quantity and cost (in positive, out negative), 商品类别编号 and the bill.
        /// </summary>
        [WebMethod]
        public DataSet GetStorageChangeList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("商品类别", "商品名称", "计量单位", "业务分类", "数量:Decimal", "金额:Decimal", "商品类别编号",
                    "单号", "记账日期:DateTime", "商品内码");
                if (errorMessage == "")
                    foreach (DataRow line in StorageReports.Within(StorageReports.Lines(userID, Warehouse, EndDate), BeginDate, EndDate))
                    {
                        StorageReports.Goods goods = catalog[line["商品内码"].ToString()];
                        table.Rows.Add(goods.Category, goods.Name, goods.Unit, StorageReports.Kind(line), StorageFigures.Quantity(line), StorageFigures.Cost(line),
                            goods.CategoryCode, line["票据编号"], line["记账日期"], goods.ID);
                    }
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>
        /// The warehouse's journal lines in the range with the counterparty of each bill:
        /// 商品类别, 商品名称, the kind, 往来单位, 单号, 计量单位, quantity and cost (in positive, out
        /// negative), unit cost, 记账日期.
        /// </summary>
        [WebMethod]
        public DataSet GetStorageChangeWithNameList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("商品类别", "商品名称", "业务分类", "往来单位", "单号", "计量单位", "数量:Decimal", "金额:Decimal",
                    "成本价:Decimal", "记账日期:DateTime");
                if (errorMessage == "")
                    foreach (DataRow line in StorageReports.Within(StorageReports.Lines(userID, Warehouse, EndDate), BeginDate, EndDate))
                    {
                        StorageReports.Goods goods = catalog[line["商品内码"].ToString()];
                        decimal quantity = StorageFigures.Quantity(line), cost = StorageFigures.Cost(line);
                        table.Rows.Add(goods.Category, goods.Name, StorageReports.Kind(line), StorageReports.Party(userID, line["票据编号"].ToString()),
                            line["票据编号"], goods.Unit, quantity, cost, StorageReports.Price(cost, quantity), line["记账日期"]);
                    }
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>The goods whose stock alert is on (是否预警库存数量 是) and whose stock in all warehouses is below 预警数量.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorageAlert(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("商品内码", "商品名称", "商品编号", "计量单位", "商品类别", "商品类别编号", "预警数量:Decimal",
                    "库存数量:Decimal", "缺少数量:Decimal");
                foreach (DataRow product in WebServiceMerchandiseInfo.Merchandise(userID).Select("是否预警库存数量 = '是'", "商品编号, 商品名称"))
                {
                    decimal alert = product["预警数量"] == DBNull.Value ? 0 : (decimal)product["预警数量"];
                    decimal held = Ledger.StockBalance(userID, product["商品内码"].ToString(), null, null)[0];
                    if (held >= alert)
                        continue;
                    StorageReports.Goods goods = catalog[product["商品内码"].ToString()];
                    table.Rows.Add(goods.ID, goods.Name, goods.Code, goods.Unit, goods.Category, goods.CategoryCode, alert, held, alert - held);
                }
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>The stock ledger's summary: per item, opening, in, out and closing quantities and costs in the warehouse.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorageSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                List<StorageReports.Figures> items = errorMessage != "" ? new List<StorageReports.Figures>()
                    : StorageReports.Summary(userID, new StorageReports.Catalog(userID), Warehouse, BeginDate, EndDate);
                return StorageFigures.Answer(StorageReports.ItemSummary(items));
            }
        }

        /// <summary>One item's stock ledger in the warehouse with running balances and average costs.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorageDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime dateFrom, DateTime dateTo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                DataTable ledger = StorageReports.Book(userID, new StorageReports.Catalog(userID), Warehouse, MerchandiseID, dateFrom, dateTo);
                if (errorMessage != "")
                    ledger.Clear();
                return StorageFigures.Answer(ledger);
            }
        }

        /// <summary>
        /// The stock by category: the items' figures summed per category of the given grade (the
        /// category code cut to that many 4-digit segments, after a head store's "P").
        /// </summary>
        [WebMethod]
        public DataSet GetStorageTypeSummary(string UserInfoString, int TypeGrade, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("商品类别编号", "商品类别", "期初数量:Decimal", "期初金额:Decimal", "入库数量:Decimal", "入库金额:Decimal",
                    "出库数量:Decimal", "出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal");
                if (errorMessage != "")
                    return StorageFigures.Answer(table);
                foreach (var group in StorageReports.Summary(userID, catalog, Warehouse, BeginDate, EndDate).GroupBy(f => Grade(f.Goods.CategoryCode, TypeGrade)))
                    table.Rows.Add(group.Key, catalog.CategoryName(group.Key), group.Sum(f => f.OpenQuantity), group.Sum(f => f.OpenCost),
                        group.Sum(f => f.InQuantity), group.Sum(f => f.InCost), group.Sum(f => f.OutQuantity), group.Sum(f => f.OutCost),
                        group.Sum(f => f.EndQuantity), group.Sum(f => f.EndCost));
                return StorageFigures.Answer(table);
            }
        }

        static string Grade(string code, int grade)
        {
            int length = (code.StartsWith("P") ? 1 : 0) + 4 * Math.Max(grade, 1);
            return code.Length <= length ? code : code.Substring(0, length);
        }

        /// <summary>The stock summary of the items in a category (its code, name or full name) and the categories under it.</summary>
        [WebMethod]
        public DataSet GetStorageSummary(string UserInfoString, string MerchandiseTypeID, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                string code = StorageReports.All(MerchandiseTypeID) ? "" : catalog.CategoryCode(MerchandiseTypeID);
                List<StorageReports.Figures> items = errorMessage != "" ? new List<StorageReports.Figures>()
                    : StorageReports.Summary(userID, catalog, Warehouse, BeginDate, EndDate, g => g.CategoryCode.StartsWith(code, StringComparison.Ordinal));
                return StorageFigures.Answer(StorageReports.ItemSummary(items));
            }
        }

        /// <summary>One item's stock ledger in the warehouse over the range.</summary>
        [WebMethod]
        public DataSet GetStorageDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return GetMerchandiseStorageDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, ref errorMessage);
        }

        DataSet BillSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage, params string[] categories)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                DataTable table = StorageReports.BillSummary(userID, Warehouse, BeginDate, EndDate, categories);
                if (errorMessage != "")
                    table.Clear();
                return StorageFigures.Answer(table);
            }
        }

        DataSet BillDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage,
            params string[] categories)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = StorageReports.CheckWarehouse(userID, ref Warehouse);
                DataTable table = StorageReports.BillDetail(userID, Warehouse, MerchandiseID, BeginDate, EndDate, categories);
                if (errorMessage != "")
                    table.Clear();
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>Transfers: what each warehouse sent out and took in of each item.</summary>
        [WebMethod]
        public DataSet GetRedeploySummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillSummary(UserInfoString, Warehouse, BeginDate, EndDate, ref errorMessage, "调拨");
        }

        [WebMethod]
        public DataSet GetRedeployDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, ref errorMessage, "调拨");
        }

        /// <summary>Gain/loss bills (and those made from stock counts): the gains put in and losses taken out.</summary>
        [WebMethod]
        public DataSet GetPALSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillSummary(UserInfoString, Warehouse, BeginDate, EndDate, ref errorMessage, "盈亏");
        }

        [WebMethod]
        public DataSet GetPALDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, ref errorMessage, "盈亏");
        }

        /// <summary>Requisitions: what was taken out for use.</summary>
        [WebMethod]
        public DataSet GetUsageSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillSummary(UserInfoString, Warehouse, BeginDate, EndDate, ref errorMessage, "领用");
        }

        [WebMethod]
        public DataSet GetUsageDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, ref errorMessage, "领用");
        }

        /// <summary>Transforms: materials taken out and products put in.</summary>
        [WebMethod]
        public DataSet GetTransformSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillSummary(UserInfoString, Warehouse, BeginDate, EndDate, ref errorMessage, "变幻出库", "变幻入库");
        }

        [WebMethod]
        public DataSet GetTransformDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            return BillDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, ref errorMessage, "变幻出库", "变幻入库");
        }

        DataSet Bill(string UserInfoString, string name, string header, string lines, string key, string id, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageReports.Bill(UserInfoString, name, header, lines, key, id, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetDiaoboByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "调拨单", "调拨单基本信息", "调拨单详细信息", "调拨单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetDBDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "调拨单", "调拨单基本信息", "调拨单详细信息", "调拨单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetPALByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "盈亏单", "盈亏单基本信息", "盈亏单详细信息", "盈亏单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetPALByIDLQP(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "盈亏单", "盈亏单基本信息", "盈亏单详细信息", "盈亏单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetBHDByID(string UserInfoString, string BillID, ref string errorMessage)
        {
            return Bill(UserInfoString, "变幻单", "变幻单基本信息", "变幻单明细信息", "变幻单编号", BillID, ref errorMessage);
        }

        /// <summary>Split and combine bills: no service writes them, so none is ever found.</summary>
        [WebMethod]
        public DataSet GetCFByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "拆分单", "拆分单基本信息", "拆分单详细信息", "拆分单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetZHByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "组合单", "组合单基本信息", "组合单详细信息", "组合单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetSPJRDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "借入单", "商品借入单基本信息", "商品借入单明细信息", "借入单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetSPHCDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "还出单", "商品还出单基本信息", "商品还出单明细信息", "还出单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetSPJCDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "借出单", "商品借出单基本信息", "商品借出单明细信息", "借出单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetSPHRDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "还入单", "商品还入单基本信息", "商品还入单明细信息", "还入单编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetPDDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "盘点表", "盘点单基本信息", "盘点单详细信息", "盘点表编号", ID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetLYDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            return Bill(UserInfoString, "领用单", "领用单基本信息", "领用单详细信息", "领用单编号", ID, ref errorMessage);
        }
    }

    /// <summary>The stock reports of the older report service (see StorageReports).</summary>
    public partial class ServiceReport
    {
        /// <summary>Every item with what all the warehouses hold of it.</summary>
        [WebMethod]
        public DataSet GetStorageBalance(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageFigures.Answer(StorageReports.BalanceList(Store.UserID(UserInfoString), "%"));
        }

        /// <summary>
        /// Purchases, sales and stock (进销存) per item over all warehouses: opening, what purchases
        /// brought in (less returns to vendors), the cost of what sales took out (less customers'
        /// returns), other movements in and out, closing.
        /// </summary>
        [WebMethod]
        public DataSet GetMerchandiseSSS(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                StorageReports.Catalog catalog = new StorageReports.Catalog(userID);
                DataTable table = StorageReports.Table("商品内码", "商品名称", "商品编号", "计量单位", "商品类别", "期初数量:Decimal", "期初金额:Decimal",
                    "进货数量:Decimal", "进货金额:Decimal", "销售数量:Decimal", "销售成本:Decimal", "其他入库数量:Decimal", "其他入库金额:Decimal",
                    "其他出库数量:Decimal", "其他出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal");
                DataRow[] lines = StorageReports.Lines(userID, "%", EndDateTime);
                foreach (StorageReports.Figures f in StorageReports.Summary(userID, catalog, "%", StartDateTime, EndDateTime))
                {
                    DataRow[] within = StorageReports.Within(lines.Where(l => l["商品内码"].ToString() == f.Goods.ID), StartDateTime, EndDateTime);
                    DataRow[] purchases = within.Where(StorageReports.IsPurchase).ToArray(), sales = within.Where(StorageReports.IsSale).ToArray();
                    DataRow[] others = within.Except(purchases).Except(sales).ToArray();
                    table.Rows.Add(f.Goods.ID, f.Goods.Name, f.Goods.Code, f.Goods.Unit, f.Goods.Category, f.OpenQuantity, f.OpenCost,
                        purchases.Sum(l => StorageFigures.Quantity(l)), purchases.Sum(l => StorageFigures.Cost(l)),
                        -sales.Sum(l => StorageFigures.Quantity(l)), -sales.Sum(l => StorageFigures.Cost(l)),
                        others.Sum(l => (decimal)l["入库数量"]), others.Sum(l => (decimal)l["入库金额"]),
                        others.Sum(l => (decimal)l["出库数量"]), others.Sum(l => (decimal)l["出库金额"]), f.EndQuantity, f.EndCost);
                }
                return StorageFigures.Answer(table);
            }
        }

        /// <summary>The stock ledger of every item over all warehouses, with running balances.</summary>
        [WebMethod]
        public DataSet GetMerchandiseStorageBook(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return StorageFigures.Answer(StorageReports.Book(userID, new StorageReports.Catalog(userID), "%", "%", StartDateTime, EndDateTime));
            }
        }

        /// <summary>The gains and losses of the range over all warehouses, line by line.</summary>
        [WebMethod]
        public DataSet GetPALDetail(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
                return StorageFigures.Answer(StorageReports.BillDetail(Store.UserID(UserInfoString), "%", "%", StartDateTime, EndDateTime, "盈亏"));
        }
    }
}
