using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The money reports, computed from the money journal (资金流水: accounts), the counterparty
    /// journal (往来流水: 应收, 应付, 借出, 借入), the accounts' opening balances (开户余额) and the
    /// money bills as their services store them. A range holds what is dated from its begin up to,
    /// not including, its end (the report screens pass the next midnight); a balance "before" the
    /// range is that of everything dated earlier. Every answer is one table named "Table", as a data
    /// adapter names it: the report object of the client (ClassReport) clears its one DataSet and
    /// merges each answer into it, so every answer must land in the same table (and a column name
    /// keeps its type in every answer). Columns no client code names are the journals' and bills'
    /// own names plus the sums, named plainly.
    /// </summary>
    internal static class MoneyReports
    {
        public static bool InRange(object date, DateTime begin, DateTime end)
        {
            return (DateTime)date >= begin && (DateTime)date < end;
        }

        /// <summary>"" or "%" ask for everything.</summary>
        public static bool Any(string value)
        {
            return string.IsNullOrEmpty(value) || value == "%";
        }

        public static DataTable Table(params string[] columns)
        {
            DataTable table = new DataTable("Table");
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return table;
        }

        public static DataSet Answer(DataTable table)
        {
            if (table.DataSet != null)
                table.DataSet.Tables.Remove(table);
            table.TableName = "Table";
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        /// <summary>The rows of a table the services keep, none while they have stored none.</summary>
        public static DataRow[] Rows(string userID, string table, string filter, string sort)
        {
            DataSet data = Store.User(userID);
            return data.Tables.Contains(table) ? data.Tables[table].Select(filter, sort) : new DataRow[0];
        }

        public static object Cell(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        public static decimal Number(object value)
        {
            return value == null || value == DBNull.Value || value.ToString() == "" ? 0 : Convert.ToDecimal(value);
        }

        /// <summary>The name of the member whose card number names the counterparty ("" for other counterparties).</summary>
        public static string PersonName(string userID, string party)
        {
            DataRow member = Rows(userID, "会员基本信息", "往来单位名称 = " + Store.Quote(party ?? ""), "").FirstOrDefault();
            return member == null ? "" : Cell(member, "姓名").ToString();
        }

        #region 往来（应收、应付、借出、借入）

        /// <summary>
        /// The kinds of counterparty balance a report covers, each with its sign: side 应收 (what
        /// counterparties owe: 应收 and money lent, 借出), 应付 (what is owed to them: 应付 and money
        /// borrowed, 借入) or 应收应付 (both, what is owed to them counting negative); scope YSYF only
        /// the trade kinds (应收, 应付), ZJCJ only lending and borrowing (借出, 借入), All both.
        /// </summary>
        public static Dictionary<string, int> Kinds(string side, string scope)
        {
            Dictionary<string, int> kinds = new Dictionary<string, int>();
            bool trade = scope != "ZJCJ", lending = scope != "YSYF";
            if (side != "应付")
            {
                if (trade) kinds["应收"] = 1;
                if (lending) kinds["借出"] = 1;
            }
            if (side != "应收")
            {
                int sign = side == "应付" ? 1 : -1;
                if (trade) kinds["应付"] = sign;
                if (lending) kinds["借入"] = sign;
            }
            return kinds;
        }

        /// <summary>A counterparty's balance of the report's kinds before the range, and its lines in the range with the balance after each.</summary>
        public class Party
        {
            public string Name;
            public decimal Opening, Balance, Increase, Decrease;
            public List<KeyValuePair<DataRow, decimal>> Lines = new List<KeyValuePair<DataRow, decimal>>();
            public bool Shown { get { return Opening != 0 || Lines.Count > 0; } }
        }

        /// <summary>The counterparties with lines of the kinds dated before the range's end, in name order.</summary>
        public static List<Party> Parties(string userID, Dictionary<string, int> kinds, DateTime begin, DateTime end)
        {
            SortedDictionary<string, Party> parties = new SortedDictionary<string, Party>(StringComparer.Ordinal);
            foreach (DataRow line in Ledger.CounterpartyJournal(userID).Select("", "记账日期, 流水号"))
            {
                int sign;
                if (!kinds.TryGetValue(line["类别"].ToString(), out sign) || (DateTime)line["记账日期"] >= end)
                    continue;
                string name = line["往来单位名称"].ToString();
                Party party;
                if (!parties.TryGetValue(name, out party))
                    parties[name] = party = new Party { Name = name };
                party.Balance += sign * ((decimal)line["增加"] - (decimal)line["减少"]);
                if ((DateTime)line["记账日期"] < begin)
                    party.Opening = party.Balance;
                else
                {
                    party.Increase += (decimal)line["增加"];
                    party.Decrease += (decimal)line["减少"];
                    party.Lines.Add(new KeyValuePair<DataRow, decimal>(line, party.Balance));
                }
            }
            return parties.Values.Where(p => p.Shown).ToList();
        }

        /// <summary>Per counterparty: the balance before the range, the range's increases and decreases, the balance at its end.</summary>
        public static DataSet Summary(string userID, string side, string scope, DateTime begin, DateTime end)
        {
            if (side == "应收应付")
                return BothSummary(userID, scope, begin, end);
            DataTable table = Table("往来单位名称", "期初余额:Decimal", "本期增加:Decimal", "本期减少:Decimal", "期末余额:Decimal");
            foreach (Party party in Parties(userID, Kinds(side, scope), begin, end))
                table.Rows.Add(party.Name, party.Opening, party.Increase, party.Decrease, party.Balance);
            return Answer(table);
        }

        /// <summary>Per counterparty, both sides: what it owes (应收) and what is owed to it (应付), and the difference (期末余额).</summary>
        static DataSet BothSummary(string userID, string scope, DateTime begin, DateTime end)
        {
            DataTable table = Table("往来单位名称", "期初应收:Decimal", "期初应付:Decimal", "本期应收增加:Decimal", "本期应收减少:Decimal",
                "本期应付增加:Decimal", "本期应付减少:Decimal", "期末应收:Decimal", "期末应付:Decimal", "期末余额:Decimal");
            Dictionary<string, Party> owing = Parties(userID, Kinds("应收", scope), begin, end).ToDictionary(p => p.Name),
                owed = Parties(userID, Kinds("应付", scope), begin, end).ToDictionary(p => p.Name);
            Party none = new Party();
            foreach (string name in owing.Keys.Union(owed.Keys).OrderBy(n => n, StringComparer.Ordinal))
            {
                Party r = owing.ContainsKey(name) ? owing[name] : none, p = owed.ContainsKey(name) ? owed[name] : none;
                table.Rows.Add(name, r.Opening, p.Opening, r.Increase, r.Decrease, p.Increase, p.Decrease, r.Balance, p.Balance, r.Balance - p.Balance);
            }
            return Answer(table);
        }

        static readonly string[] DetailColumns = { "往来单位名称", "类别", "记账日期:DateTime", "业务分类", "票据编号", "摘要", "增加:Decimal",
            "减少:Decimal", "余额:Decimal", "经手人", "流水号:Int32" };

        static readonly string[] GoodsColumns = { "商品内码", "商品名称", "计量单位", "数量:Decimal", "单价:Decimal", "金额:Decimal" };

        static void AddLine(DataTable table, string name, DataRow line, decimal balance)
        {
            table.Rows.Add(name, line["类别"], line["记账日期"], line["业务分类"], line["票据编号"], line["摘要"], line["增加"], line["减少"],
                balance, line["经手人"], line["流水号"]);
        }

        /// <summary>
        /// The lines of the kinds in the range, counterparty by counterparty, each with the
        /// counterparty's balance after it (the report's side: for 应收应付, what it owes less what is
        /// owed to it). With goods, each line of a sale or purchase is followed by that bill's goods
        /// lines (the line's counterparty, kind, date, category and bill ID, then the goods; no
        /// amounts of the journal). A book (对账单) starts each counterparty with its balance before
        /// the range (摘要 期初余额) and also shows counterparties with a balance but no lines.
        /// </summary>
        public static DataSet Detail(string userID, string side, string scope, DateTime begin, DateTime end, bool goods, bool book)
        {
            DataTable table = Table(goods ? DetailColumns.Concat(GoodsColumns).ToArray() : DetailColumns);
            foreach (Party party in Parties(userID, Kinds(side, scope), begin, end))
            {
                if (book)
                    table.Rows.Add(party.Name, "", begin, "期初", "", "期初余额", null, null, party.Opening, "", null);
                else if (party.Lines.Count == 0)
                    continue;
                HashSet<string> shown = new HashSet<string>();
                foreach (KeyValuePair<DataRow, decimal> line in party.Lines)
                {
                    AddLine(table, party.Name, line.Key, line.Value);
                    string billID = line.Key["票据编号"].ToString();
                    if (goods && shown.Add(billID))
                        foreach (object[] item in Goods(userID, billID))
                            table.Rows.Add(new object[] { party.Name, line.Key["类别"], line.Key["记账日期"], line.Key["业务分类"], billID, "", null, null, null, "", null }
                                .Concat(item).ToArray());
                }
            }
            return Answer(table);
        }

        /// <summary>A bill's goods lines (sales, till sales, purchases): 商品内码, 商品名称, 计量单位, 数量, 单价, 金额.</summary>
        static IEnumerable<object[]> Goods(string userID, string billID)
        {
            string[][] sources = {
                new[] { "销售单详细信息", "销售单编号", "销售数量", "销售单价" },
                new[] { "POS销售单详细信息", "销售单编号", "销售数量", "销售单价" },
                new[] { "进货单详细信息", "进货单编号", "进货数量", "进货单价" } };
            foreach (string[] source in sources)
                foreach (DataRow line in Rows(userID, source[0], "", "")
                    .Where(l => Cell(l, source[1]).ToString() == billID).OrderBy(l => Number(Cell(l, "单内序号"))))
                    yield return new object[] { Cell(line, "商品内码").ToString(), Cell(line, "商品名称").ToString(), Cell(line, "计量单位").ToString(),
                        Number(Cell(line, source[2])), Number(Cell(line, source[3])), Number(Cell(line, "金额")) };
        }

        /// <summary>
        /// Business with counterparties: per counterparty and bill, the money it moved (收入金额,
        /// 支出金额), the change of what the counterparty owes (应收金额: 应收 and 借出) and of what is
        /// owed to it (应付金额: 应付 and 借入), and the balance after it (余额: owes less owed).
        /// </summary>
        public static DataSet BusinessFlow(string userID, string bargainer, DateTime begin, DateTime end)
        {
            DataTable table = Table("往来单位名称", "记账日期:DateTime", "票据编号", "业务分类", "摘要", "收入金额:Decimal", "支出金额:Decimal",
                "应收金额:Decimal", "应付金额:Decimal", "余额:Decimal", "经手人");
            Dictionary<string, int> kinds = Kinds("应收应付", "All");
            Func<string, bool> chosen = name => name != "" && (Any(bargainer) || name == bargainer);
            // (counterparty, bill) → date, category, summary, staff, income, payout, owes, owed
            var bills = new Dictionary<Tuple<string, string>, object[]>();
            Action<string, DataRow, decimal, decimal, decimal, decimal> add = (name, line, income, payout, owes, owed) =>
            {
                var key = Tuple.Create(name, line["票据编号"].ToString());
                object[] bill;
                if (!bills.TryGetValue(key, out bill))
                    bills[key] = bill = new object[] { line["记账日期"], line["业务分类"], line["摘要"], line["经手人"], 0m, 0m, 0m, 0m };
                bill[4] = (decimal)bill[4] + income;
                bill[5] = (decimal)bill[5] + payout;
                bill[6] = (decimal)bill[6] + owes;
                bill[7] = (decimal)bill[7] + owed;
            };
            Dictionary<string, decimal> balance = new Dictionary<string, decimal>();
            foreach (DataRow line in Ledger.CounterpartyJournal(userID).Select("", "记账日期, 流水号"))
            {
                string name = line["往来单位名称"].ToString();
                int sign;
                if (!chosen(name) || !kinds.TryGetValue(line["类别"].ToString(), out sign) || (DateTime)line["记账日期"] >= end)
                    continue;
                decimal change = (decimal)line["增加"] - (decimal)line["减少"];
                if ((DateTime)line["记账日期"] < begin)
                    balance[name] = (balance.ContainsKey(name) ? balance[name] : 0) + sign * change;
                else
                    add(name, line, 0, 0, sign > 0 ? change : 0, sign < 0 ? change : 0);
            }
            foreach (DataRow line in Ledger.MoneyJournal(userID).Select("", "记账日期, 流水号"))
            {
                string name = line["往来单位"].ToString();
                if (chosen(name) && InRange(line["记账日期"], begin, end))
                    add(name, line, (decimal)line["收入金额"], (decimal)line["支出金额"], 0, 0);
            }
            foreach (var bill in bills.OrderBy(b => b.Key.Item1, StringComparer.Ordinal).ThenBy(b => (DateTime)b.Value[0])
                .ThenBy(b => b.Key.Item2, StringComparer.Ordinal))
            {
                string name = bill.Key.Item1;
                object[] v = bill.Value;
                balance[name] = (balance.ContainsKey(name) ? balance[name] : 0) + (decimal)v[6] - (decimal)v[7];
                table.Rows.Add(name, v[0], bill.Key.Item2, v[1], v[2], v[4], v[5], v[6], v[7], balance[name], v[3]);
            }
            return Answer(table);
        }

        /// <summary>Every counterparty's balances now (应收, 应付, 借出, 借入) and what it owes on the whole (余额), those with any balance.</summary>
        public static DataSet DebtSummary(string userID)
        {
            DataTable table = Table("往来单位名称", "应收余额:Decimal", "应付余额:Decimal", "借出余额:Decimal", "借入余额:Decimal", "余额:Decimal");
            var names = Ledger.CounterpartyJournal(userID).Select().Select(l => l["往来单位名称"].ToString()).Distinct().OrderBy(n => n, StringComparer.Ordinal);
            foreach (string name in names)
            {
                decimal[] balances = new[] { "应收", "应付", "借出", "借入" }.Select(kind => Ledger.CounterpartyBalance(userID, name, kind, null)).ToArray();
                if (balances.Any(x => x != 0))
                    table.Rows.Add(name, balances[0], balances[1], balances[2], balances[3], balances[0] + balances[2] - balances[1] - balances[3]);
            }
            return Answer(table);
        }

        #endregion

        #region 资金账户

        /// <summary>Every account: those of the account list (with their opening balance, 开户余额) and any other the journal names, in name order.</summary>
        static SortedDictionary<string, DataRow> Accounts(string userID)
        {
            SortedDictionary<string, DataRow> accounts = new SortedDictionary<string, DataRow>(StringComparer.Ordinal);
            foreach (DataRow account in Rows(userID, "资金账户信息", "", ""))
                accounts[account["账户名称"].ToString()] = account;
            foreach (DataRow line in Ledger.MoneyJournal(userID).Select())
                if (!accounts.ContainsKey(line["账户名称"].ToString()))
                    accounts[line["账户名称"].ToString()] = null;
            return accounts;
        }

        static decimal OpeningBalance(DataRow account)
        {
            return account == null ? 0 : Number(Cell(account, "开户余额"));
        }

        static DataRow[] MoneyLines(string userID, string account)
        {
            return Ledger.MoneyJournal(userID).Select(Any(account) ? "" : "账户名称 = " + Store.Quote(account), "账户名称, 记账日期, 流水号");
        }

        static decimal Net(DataRow line)
        {
            return (decimal)line["收入金额"] - (decimal)line["支出金额"];
        }

        /// <summary>The balance of an account ("" or "%": of all accounts) before the given moment.</summary>
        static decimal BalanceBefore(string userID, string account, DateTime before)
        {
            return Accounts(userID).Where(a => Any(account) || a.Key == account).Sum(a => OpeningBalance(a.Value))
                + MoneyLines(userID, account).Where(l => (DateTime)l["记账日期"] < before).Sum(l => Net(l));
        }

        /// <summary>Per account: its balance before the range, the range's income and payout, its balance at the range's end.</summary>
        public static DataSet AccountSummary(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Table("账户名称", "期初余额:Decimal", "本期收入:Decimal", "本期支出:Decimal", "期末余额:Decimal");
            foreach (KeyValuePair<string, DataRow> account in Accounts(userID))
            {
                DataRow[] lines = MoneyLines(userID, account.Key);
                decimal opening = OpeningBalance(account.Value) + lines.Where(l => (DateTime)l["记账日期"] < begin).Sum(l => Net(l));
                DataRow[] range = lines.Where(l => InRange(l["记账日期"], begin, end)).ToArray();
                decimal income = range.Sum(l => (decimal)l["收入金额"]), payout = range.Sum(l => (decimal)l["支出金额"]);
                table.Rows.Add(account.Key, opening, income, payout, opening + income - payout);
            }
            return Answer(table);
        }

        /// <summary>An account's lines in the range ("" or "%": every account's, account by account), each with the account's balance after it.</summary>
        public static DataSet AccountDetail(string userID, string accountName, DateTime begin, DateTime end)
        {
            DataTable table = Table("流水号:Int32", "账户名称", "记账日期:DateTime", "业务分类", "票据编号", "往来单位", "摘要",
                "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal", "经手人");
            Dictionary<string, decimal> balance = new Dictionary<string, decimal>();
            foreach (DataRow line in MoneyLines(userID, accountName).Where(l => InRange(l["记账日期"], begin, end)))
            {
                string name = line["账户名称"].ToString();
                if (!balance.ContainsKey(name))
                    balance[name] = BalanceBefore(userID, name, begin);
                balance[name] += Net(line);
                table.Rows.Add(line["流水号"], name, line["记账日期"], line["业务分类"], line["票据编号"], line["往来单位"], line["摘要"],
                    line["收入金额"], line["支出金额"], balance[name], line["经手人"]);
            }
            return Answer(table);
        }

        /// <summary>The range's income and payout of an account ("" or "%": of all) per 业务分类, with its balance before and after the range.</summary>
        public static DataSet CapitalFlow(string userID, string accountName, DateTime begin, DateTime end, out decimal beginMoney, out decimal endMoney)
        {
            DataTable table = Table("业务分类", "收入金额:Decimal", "支出金额:Decimal", "净额:Decimal");
            beginMoney = BalanceBefore(userID, accountName, begin);
            endMoney = beginMoney;
            foreach (var group in MoneyLines(userID, accountName).Where(l => InRange(l["记账日期"], begin, end))
                .GroupBy(l => l["业务分类"].ToString()).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                decimal income = group.Sum(l => (decimal)l["收入金额"]), payout = group.Sum(l => (decimal)l["支出金额"]);
                table.Rows.Add(group.Key, income, payout, income - payout);
                endMoney += income - payout;
            }
            return Answer(table);
        }

        /// <summary>Every account with its opening balance, all its income and payout, and its balance now.</summary>
        public static DataSet AccountBalances(string userID)
        {
            DataTable table = Table("账户名称", "资金账户全称", "开户余额:Decimal", "收入金额:Decimal", "支出金额:Decimal", "当前余额:Decimal", "有效");
            foreach (KeyValuePair<string, DataRow> account in Accounts(userID))
            {
                DataRow[] lines = MoneyLines(userID, account.Key);
                decimal income = lines.Sum(l => (decimal)l["收入金额"]), payout = lines.Sum(l => (decimal)l["支出金额"]);
                table.Rows.Add(account.Key, account.Value == null ? "" : Cell(account.Value, "资金账户全称").ToString(), OpeningBalance(account.Value),
                    income, payout, OpeningBalance(account.Value) + income - payout, account.Value == null ? "" : Cell(account.Value, "有效").ToString());
            }
            return Answer(table);
        }

        /// <summary>The money journal's income lines in the range, in date order.</summary>
        public static DataSet IncomeLines(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Table("流水号:Int32", "记账日期:DateTime", "账户名称", "业务分类", "票据编号", "往来单位", "摘要", "收入金额:Decimal", "经手人");
            foreach (DataRow line in Ledger.MoneyJournal(userID).Select("收入金额 <> 0", "记账日期, 流水号").Where(l => InRange(l["记账日期"], begin, end)))
                table.Rows.Add(line["流水号"], line["记账日期"], line["账户名称"], line["业务分类"], line["票据编号"], line["往来单位"], line["摘要"],
                    line["收入金额"], line["经手人"]);
            return Answer(table);
        }

        #endregion

        #region 收入支出

        static readonly string[] IncomeColumns = { "收款单编号", "收款日期:DateTime", "业务分类", "交款单位", "收入分类", "核算类别",
            "收款金额:Decimal", "摘要", "收款账户", "经手人", "备注" };

        static readonly string[] PayoutColumns = { "付款单编号", "付款日期:DateTime", "业务分类", "收款单位", "支出分类", "核算类别",
            "付款金额:Decimal", "摘要", "支出账户", "经手人", "备注" };

        static DataTable Copy(IEnumerable<DataRow> rows, string[] columns)
        {
            DataTable table = Table(columns);
            foreach (DataRow row in rows)
                table.Rows.Add(columns.Select(c => c.Split(':')[0]).Select(c => Cell(row, c) == DBNull.Value && table.Columns[c].DataType == typeof(string) ? "" : Cell(row, c)).ToArray());
            return table;
        }

        /// <summary>The other income bills (其他收入单) dated in the range, in date order.</summary>
        public static DataTable Incomes(string userID, DateTime begin, DateTime end)
        {
            return Copy(Rows(userID, "其他收入单基本信息", "", "收款日期, 收款单编号").Where(r => InRange(r["收款日期"], begin, end)), IncomeColumns);
        }

        /// <summary>The payouts dated in the range: other payout bills (其他支出单) and the paid lines of amortised payments (摊销付款), in date order.</summary>
        public static DataTable Payouts(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Copy(Rows(userID, "其他支出单基本信息", "", "").Concat(Rows(userID, "摊销付款单详细信息", "业务分类 = '摊销付款'", ""))
                .Where(r => InRange(r["付款日期"], begin, end)), PayoutColumns);
            table.DefaultView.Sort = "付款日期, 付款单编号";
            return table.DefaultView.ToTable("Table");
        }

        /// <summary>Income and payouts (as Incomes and Payouts) as one journal: 收支类型 收入 or 支出, 核算类别, 收支分类, the amount on its side.</summary>
        public static DataTable Flow(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Table("日期:DateTime", "单据编号", "收支类型", "业务分类", "往来单位", "核算类别", "收支分类", "摘要", "账户",
                "收入金额:Decimal", "支出金额:Decimal", "经手人", "备注");
            foreach (DataRow r in Incomes(userID, begin, end).Rows)
                table.Rows.Add(r["收款日期"], r["收款单编号"], "收入", r["业务分类"], r["交款单位"], r["核算类别"], r["收入分类"], r["摘要"], r["收款账户"],
                    r["收款金额"], 0m, r["经手人"], r["备注"]);
            foreach (DataRow r in Payouts(userID, begin, end).Rows)
                table.Rows.Add(r["付款日期"], r["付款单编号"], "支出", r["业务分类"], r["收款单位"], r["核算类别"], r["支出分类"], r["摘要"], r["支出账户"],
                    0m, r["付款金额"], r["经手人"], r["备注"]);
            table.DefaultView.Sort = "日期, 单据编号";
            return table.DefaultView.ToTable("Table");
        }

        /// <summary>The flow's rows of the account, type (收入 / 支出), 核算类别 and 收支分类 asked for ("" or "%": any).</summary>
        public static DataSet FlowOf(string userID, string account, DateTime begin, DateTime end, string type, string first, string second)
        {
            DataTable flow = Flow(userID, begin, end);
            foreach (DataRow row in flow.Select())
                if (!(Any(account) || row["账户"].ToString() == account) || !(Any(type) || row["收支类型"].ToString() == type)
                    || !(Any(first) || row["核算类别"].ToString() == first) || !(Any(second) || row["收支分类"].ToString() == second))
                    flow.Rows.Remove(row);
            return Answer(flow);
        }

        /// <summary>The flow's totals (金额) and counts (笔数) per 收支类型, 核算类别 and 收支分类, income first.</summary>
        public static DataSet FlowSummary(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Table("收支类型", "核算类别", "收支分类", "金额:Decimal", "笔数:Int32");
            foreach (var group in Flow(userID, begin, end).Select()
                .GroupBy(r => Tuple.Create(r["收支类型"].ToString(), r["核算类别"].ToString(), r["收支分类"].ToString()))
                .OrderBy(g => g.Key.Item1 == "收入" ? 0 : 1).ThenBy(g => g.Key.Item2, StringComparer.Ordinal).ThenBy(g => g.Key.Item3, StringComparer.Ordinal))
                table.Rows.Add(group.Key.Item1, group.Key.Item2, group.Key.Item3,
                    group.Sum(r => (decimal)r["收入金额"] + (decimal)r["支出金额"]), group.Count());
            return Answer(table);
        }

        /// <summary>
        /// Profit of the range: sales (bills and till sales) less the cost of their goods (the stock
        /// journal's cost out less back in under the bills' IDs), other income per 收入分类, payouts
        /// per 支出分类, and what is left (净利润). Rows: 项目类别, 项目, 金额.
        /// </summary>
        public static DataSet Profit(string userID, DateTime begin, DateTime end)
        {
            DataTable table = Table("项目类别", "项目", "金额:Decimal");
            Dictionary<string, decimal> cost = Ledger.StockJournal(userID).Select().GroupBy(l => l["票据编号"].ToString())
                .ToDictionary(g => g.Key, g => g.Sum(l => (decimal)l["出库金额"] - (decimal)l["入库金额"]));
            decimal sales = 0, costs = 0;
            foreach (string bills in new[] { "销售单基本信息", "POS销售单基本信息" })
                foreach (DataRow bill in Rows(userID, bills, "", "").Where(b => Cell(b, "销售日期") is DateTime && InRange(b["销售日期"], begin, end)))
                {
                    sales += Number(Cell(bill, "总金额")) - Number(Cell(bill, "免收金额"));
                    decimal goods;
                    costs += cost.TryGetValue(bill["销售单编号"].ToString(), out goods) ? goods : 0;
                }
            table.Rows.Add("销售", "销售收入", sales);
            table.Rows.Add("销售", "销售成本", costs);
            table.Rows.Add("销售", "销售毛利", sales - costs);
            decimal net = sales - costs;
            foreach (var group in Flow(userID, begin, end).Select().GroupBy(r => Tuple.Create(r["收支类型"].ToString(), r["收支分类"].ToString()))
                .OrderBy(g => g.Key.Item1 == "收入" ? 0 : 1).ThenBy(g => g.Key.Item2, StringComparer.Ordinal))
            {
                bool income = group.Key.Item1 == "收入";
                decimal money = group.Sum(r => (decimal)r[income ? "收入金额" : "支出金额"]);
                table.Rows.Add(income ? "其他收入" : "其他支出", group.Key.Item2, money);
                net += income ? money : -money;
            }
            table.Rows.Add("利润", "净利润", net);
            return Answer(table);
        }

        #endregion

        #region 单据

        /// <summary>A bill of a money bill table by its ID; errorMessage when there is none.</summary>
        public static DataSet Bill(string userID, string table, string key, string id, string name, ref string errorMessage)
        {
            DataRow[] rows = Rows(userID, table, key + " = " + Store.Quote(id ?? ""), "");
            if (rows.Length == 0)
            {
                errorMessage = name + "“" + id + "”不存在。";
                return Answer(Table());
            }
            return Answer(Store.Result(rows[0].Table, rows).Tables[0]);
        }

        /// <summary>
        /// One bill of borrowed or lent money, its repayment, or a write-off, by its kind (the
        /// business category the journals show), in the columns the bill printouts read: 单据编号,
        /// 开单日期, 账户, 业务往来单位, 姓名 (a member's name when the counterparty is a member's card),
        /// 金额, 摘要, 备注, 经手人.
        /// </summary>
        public static DataSet MoneyBill(string userID, string id, string kind, ref string errorMessage)
        {
            // kind → table, name, ID, date, account, counterparty and amount columns
            Dictionary<string, string[]> kinds = new Dictionary<string, string[]>
            {
                { "收借入资金", new[] { "借入资金单基本信息", "借入资金单", "借入资金单编号", "借款日期", "收款账户", "债权人", "借款金额" } },
                { "还借入资金", new[] { "借入资金归还单基本信息", "借入资金归还单", "借入资金归还单编号", "归还日期", "支出账户", "债权人", "归还金额" } },
                { "付借出资金", new[] { "借出资金单基本信息", "借出资金单", "借出资金单编号", "借款日期", "支出账户", "债务人", "借款金额" } },
                { "还借出资金", new[] { "借出资金归还单基本信息", "借出资金归还单", "借出资金归还单编号", "归还日期", "收款账户", "债务人", "归还金额" } },
                { "资金拆借免除", new[] { "资金拆借免除单基本信息", "资金拆借免除单", "资金拆借免除单编号", "免除日期", "", "资金往来单位", "免除金额" } },
                { "应收款免除", new[] { "应收账款免除单基本信息", "应收款免除单", "应收账款免除单编号", "免除日期", "", "顾客", "免除金额" } },
                { "应付款免除", new[] { "应付账款免除单基本信息", "应付款免除单", "应付账款免除单编号", "免除日期", "", "供货商简称", "免除金额" } },
            };
            DataTable table = Table("单据编号", "开单日期:DateTime", "账户", "业务往来单位", "姓名", "金额:Decimal", "摘要", "备注", "经手人");
            string[] layout;
            if (!kinds.TryGetValue(kind ?? "", out layout))
            {
                errorMessage = "业务类型“" + kind + "”无效。";
                return Answer(table);
            }
            DataRow bill = Rows(userID, layout[0], layout[2] + " = " + Store.Quote(id ?? ""), "").FirstOrDefault();
            if (bill == null)
                errorMessage = layout[1] + "“" + id + "”不存在。";
            else
                table.Rows.Add(bill[layout[2]], bill[layout[3]], layout[4] == "" ? "" : Cell(bill, layout[4]).ToString(), bill[layout[5]], PersonName(userID, bill[layout[5]].ToString()),
                    bill[layout[6]], Cell(bill, "摘要").ToString(), Cell(bill, "备注").ToString(), Cell(bill, "经手人").ToString());
            return Answer(table);
        }

        #endregion
    }

    public partial class WebServiceReport
    {
        #region 应收款、应付款、应收应付款：汇总、明细、带商品明细、对账单

        [WebMethod]
        public DataSet GetAccountReceivableAllSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收", "All", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收", "YSYF", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收", "ZJCJ", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "All", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "YSYF", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "ZJCJ", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableAllDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "All", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "YSYF", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收", "ZJCJ", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应付", "All", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应付", "YSYF", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应付", "ZJCJ", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "All", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "YSYF", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "ZJCJ", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "All", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "YSYF", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应付", "ZJCJ", BeginDate, EndDate, true, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收应付", "All", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收应付", "YSYF", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Summary(Store.UserID(UserInfoString), "应收应付", "ZJCJ", BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "All", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "YSYF", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "ZJCJ", BeginDate, EndDate, false, false);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "All", BeginDate, EndDate, false, true);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "YSYF", BeginDate, EndDate, false, true);
        }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Detail(Store.UserID(UserInfoString), "应收应付", "ZJCJ", BeginDate, EndDate, false, true);
        }

        #endregion

        #region 资金流、利润流、收入支出流水、资金账户、经营状况

        [WebMethod]
        public DataSet GetCapitalFlowSummary(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, ref decimal BeginMoney, ref decimal EndMoney, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.CapitalFlow(Store.UserID(UserInfoString), AccountName, BeginDate, EndDate, out BeginMoney, out EndMoney);
        }

        [WebMethod]
        public DataSet GetCapitalProfitSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Profit(Store.UserID(UserInfoString), BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetIncomeExpendFlowSummary(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, string Category, string FirstCategory, string SecondCategory, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.FlowOf(Store.UserID(UserInfoString), AccountName, BeginDate, EndDate, Category, FirstCategory, SecondCategory);
        }

        [WebMethod]
        public DataSet GetCapitalAccountSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.AccountSummary(Store.UserID(UserInfoString), BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetCapitalAccountDetail(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.AccountDetail(Store.UserID(UserInfoString), AccountName, BeginDate, EndDate);
        }

        [WebMethod]
        public DataSet GetBusinessFlow(string UserInfoString, string Bargainer, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.BusinessFlow(Store.UserID(UserInfoString), Bargainer, BeginDate, EndDate);
        }

        #endregion

        #region 资金单据

        /// <summary>An other income bill (一般收款单).</summary>
        [WebMethod]
        public DataSet GetYBSKDByID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Bill(Store.UserID(UserInfoString), "其他收入单基本信息", "收款单编号", BillID, "收款单", ref errorMessage);
        }

        /// <summary>An other payout bill (一般付款单).</summary>
        [WebMethod]
        public DataSet GetYBFKDByID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Bill(Store.UserID(UserInfoString), "其他支出单基本信息", "付款单编号", BillID, "付款单", ref errorMessage);
        }

        /// <summary>An amortised payment bill (摊销付款单).</summary>
        [WebMethod]
        public DataSet GetTXFKDByID(string UserInfoString, string ID, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Bill(Store.UserID(UserInfoString), "摊销付款单基本信息", "摊销付款单编号", ID, "摊销付款单", ref errorMessage);
        }

        /// <summary>An amortised payment bill's plan lines, in line order.</summary>
        [WebMethod]
        public DataSet GetAmortizeDetailList(string UserInfoString, string ID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow[] lines = MoneyReports.Rows(Store.UserID(UserInfoString), "摊销付款单详细信息", "摊销付款单编号 = " + Store.Quote(ID ?? ""), "付款单编号");
                return MoneyReports.Answer(lines.Length == 0 ? MoneyReports.Table() : Store.Result(lines[0].Table, lines).Tables[0]);
            }
        }

        /// <summary>A transfer (转账单).</summary>
        [WebMethod]
        public DataSet GetZZDByID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Bill(Store.UserID(UserInfoString), "转账单基本信息", "转账单编号", BillID, "转账单", ref errorMessage);
        }

        /// <summary>A payable payment (应付账款付款单), with the vendor's person name (姓名) when the vendor is a member's card.</summary>
        [WebMethod]
        public DataSet GetFKDBYID(string UserInfoString, string BillID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataSet bill = MoneyReports.Bill(userID, "应付账款付款单基本信息", "应付账款付款单编号", BillID, "应付款付款单", ref errorMessage);
                bill.Tables[0].Columns.Add("姓名");
                foreach (DataRow row in bill.Tables[0].Rows)
                    row["姓名"] = MoneyReports.PersonName(userID, row["供货商简称"].ToString());
                return bill;
            }
        }

        /// <summary>A bill of borrowed or lent money or its repayment, by its business type (收借入资金, 还借入资金, 付借出资金, 还借出资金).</summary>
        [WebMethod]
        public DataSet GetMoneyJRHUJCHRD(string UserInfoString, string BillID, string businessType, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.MoneyBill(Store.UserID(UserInfoString), BillID, businessType, ref errorMessage);
        }

        /// <summary>A write-off, by its business type (资金拆借免除, 应收款免除, 应付款免除).</summary>
        [WebMethod]
        public DataSet GetMoneyBadBillByID(string UserInfoString, string BillID, string BusinessType, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.MoneyBill(Store.UserID(UserInfoString), BillID, BusinessType, ref errorMessage);
        }

        #endregion
    }

    public partial class ServiceReport
    {
        /// <summary>收入明细表: the money journal's income lines.</summary>
        [WebMethod]
        public DataSet GetShouRuMingXi(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.IncomeLines(Store.UserID(UserInfoString), StartDateTime, EndDateTime);
        }

        /// <summary>Other income bills.</summary>
        [WebMethod]
        public DataSet GetIncome(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Answer(MoneyReports.Incomes(Store.UserID(UserInfoString), StartDateTime, EndDateTime));
        }

        /// <summary>Other payout bills and paid amortised payments.</summary>
        [WebMethod]
        public DataSet GetPayout(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.Answer(MoneyReports.Payouts(Store.UserID(UserInfoString), StartDateTime, EndDateTime));
        }

        [WebMethod]
        public DataSet GetIncomePayoutSummary(DateTime StartDateTime, DateTime EndDateTime, string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.FlowSummary(Store.UserID(UserInfoString), StartDateTime, EndDateTime);
        }

        [WebMethod]
        public DataSet GetAccountBalanceSummary(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.AccountBalances(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public DataSet GetDebtSummary(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return MoneyReports.DebtSummary(Store.UserID(UserInfoString));
        }
    }
}
