using System;
using System.Data;
using System.Linq;

namespace StandIn
{
    /// <summary>
    /// The journals that balances and ledgers are computed from. Every bill that moves money or
    /// changes what a counterparty owes writes its lines here under its bill ID (Post), and takes
    /// them out again when it is deleted or rewritten (Remove):
    /// 资金流水 — money into or out of an account (收入金额 / 支出金额);
    /// 往来流水 — a counterparty's balance of one kind (类别: 应收, 应付, 借出, 借入) going up
    /// (增加) or down (减少); 库存流水 — goods into or out of a warehouse (数量 and cost 金额, the
    /// cost of goods going out at the moving average); 序列号流水 — serial numbers in (方向 入) and
    /// out (出). Opening balances are lines of 业务分类 "期初".
    /// </summary>
    public static class Ledger
    {
        public static DataTable MoneyJournal(string userID)
        {
            return Store.Table(userID, "资金流水", "流水号:Int32", "账户名称", "记账日期:DateTime", "业务分类", "票据编号",
                "往来单位", "摘要", "收入金额:Decimal", "支出金额:Decimal", "经手人");
        }

        public static DataTable CounterpartyJournal(string userID)
        {
            return Store.Table(userID, "往来流水", "流水号:Int32", "往来单位名称", "类别", "记账日期:DateTime", "业务分类",
                "票据编号", "摘要", "增加:Decimal", "减少:Decimal", "经手人");
        }

        public static void Money(string userID, string billID, string account, DateTime date, string category, string bargainer,
            string summary, decimal income, decimal payout, string staff)
        {
            DataTable journal = MoneyJournal(userID);
            journal.Rows.Add(userID, NextNumber(journal), account, date, category, billID, bargainer, summary, income, payout, staff);
        }

        public static void Counterparty(string userID, string billID, string bargainer, string kind, DateTime date, string category,
            string summary, decimal increase, decimal decrease, string staff)
        {
            DataTable journal = CounterpartyJournal(userID);
            journal.Rows.Add(userID, NextNumber(journal), bargainer, kind, date, category, billID, summary, increase, decrease, staff);
        }

        public static DataTable StockJournal(string userID)
        {
            return Store.Table(userID, "库存流水", "流水号:Int32", "商品内码", "仓库", "记账日期:DateTime", "业务分类", "票据编号",
                "摘要", "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "经手人");
        }

        public static DataTable SerialJournal(string userID)
        {
            return Store.Table(userID, "序列号流水", "流水号:Int32", "商品内码", "序列号", "仓库", "记账日期:DateTime", "业务分类",
                "票据编号", "方向");
        }

        /// <summary>Goods into a warehouse at the given cost (amount, not unit price).</summary>
        public static void StockIn(string userID, string billID, string merchandiseID, string warehouse, DateTime date, string category,
            string summary, decimal quantity, decimal money, string staff)
        {
            DataTable journal = StockJournal(userID);
            journal.Rows.Add(userID, NextNumber(journal), merchandiseID, warehouse, date, category, billID, summary, quantity, money, 0m, 0m, staff);
        }

        /// <summary>Goods out of a warehouse; their cost is the moving average there. Returns that cost.</summary>
        public static decimal StockOut(string userID, string billID, string merchandiseID, string warehouse, DateTime date, string category,
            string summary, decimal quantity, string staff)
        {
            decimal[] balance = StockBalance(userID, merchandiseID, warehouse, null);
            decimal money = balance[0] == 0 ? 0 : Math.Round(balance[1] / balance[0] * quantity, 2);
            DataTable journal = StockJournal(userID);
            journal.Rows.Add(userID, NextNumber(journal), merchandiseID, warehouse, date, category, billID, summary, 0m, 0m, quantity, money, staff);
            return money;
        }

        /// <summary>Quantity [0] and cost [1] of an item in a warehouse (all warehouses when null or "%"), up to the given day.</summary>
        public static decimal[] StockBalance(string userID, string merchandiseID, string warehouse, DateTime? upTo)
        {
            string filter = "商品内码 = " + Store.Quote(merchandiseID) + (warehouse == null || warehouse == "%" ? "" : " AND 仓库 = " + Store.Quote(warehouse));
            DataRow[] rows = StockJournal(userID).Select(filter + DateFilter(upTo));
            return new[] { rows.Sum(r => (decimal)r["入库数量"] - (decimal)r["出库数量"]), rows.Sum(r => (decimal)r["入库金额"] - (decimal)r["出库金额"]) };
        }

        public static void Serial(string userID, string billID, string merchandiseID, string serialNumber, string warehouse, DateTime date,
            string category, bool into)
        {
            DataTable journal = SerialJournal(userID);
            journal.Rows.Add(userID, NextNumber(journal), merchandiseID, serialNumber, warehouse, date, category, billID, into ? "入" : "出");
        }

        /// <summary>Takes a bill's lines out of all the journals.</summary>
        public static void Remove(string userID, string billID)
        {
            foreach (DataTable journal in new[] { MoneyJournal(userID), CounterpartyJournal(userID), StockJournal(userID), SerialJournal(userID) })
                foreach (DataRow row in journal.Select("票据编号 = " + Store.Quote(billID)))
                    row.Delete();
        }

        /// <summary>An account's balance from its lines up to and including the given day (all lines when null).</summary>
        public static decimal MoneyBalance(string userID, string account, DateTime? upTo)
        {
            return MoneyJournal(userID).Select("账户名称 = " + Store.Quote(account) + DateFilter(upTo))
                .Sum(r => (decimal)r["收入金额"] - (decimal)r["支出金额"]);
        }

        /// <summary>A counterparty's balance of one kind (应收, 应付, 借出, 借入).</summary>
        public static decimal CounterpartyBalance(string userID, string bargainer, string kind, DateTime? upTo)
        {
            return CounterpartyJournal(userID).Select("往来单位名称 = " + Store.Quote(bargainer) + " AND 类别 = " + Store.Quote(kind) + DateFilter(upTo))
                .Sum(r => (decimal)r["增加"] - (decimal)r["减少"]);
        }

        private static string DateFilter(DateTime? upTo)
        {
            return upTo == null ? "" : " AND 记账日期 < #" + upTo.Value.Date.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";
        }

        private static int NextNumber(DataTable journal)
        {
            return journal.Rows.Count == 0 ? 1 : journal.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => (int)r["流水号"]).DefaultIfEmpty(0).Max() + 1;
        }
    }
}
