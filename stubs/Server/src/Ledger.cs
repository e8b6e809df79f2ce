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
    /// (增加) or down (减少). Opening balances are lines of 业务分类 "期初".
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

        /// <summary>Takes a bill's lines out of both journals.</summary>
        public static void Remove(string userID, string billID)
        {
            foreach (DataTable journal in new[] { MoneyJournal(userID), CounterpartyJournal(userID) })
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
            return upTo == null ? "" : " AND 记账日期 < #" + upTo.Value.Date.AddDays(1).ToString("MM/dd/yyyy") + "#";
        }

        private static int NextNumber(DataTable journal)
        {
            return journal.Rows.Count == 0 ? 1 : journal.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => (int)r["流水号"]).DefaultIfEmpty(0).Max() + 1;
        }
    }
}
