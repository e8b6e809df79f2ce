using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// One kind of goods bill with lines: its header table (the bill ID first, then its date) and
    /// its line table (the bill ID, 单内序号 1, 2, … within the bill, then the line's columns).
    /// Bill IDs are the kind's prefix, the day (yyyyMMdd) and a four-digit number. A list holds
    /// the bills dated from FromDate up to, not including, BeforeDate.
    /// </summary>
    internal class LinedGoodsBill
    {
        public readonly string Name, Key, Date;
        readonly string table, lineTable, prefix;
        readonly string[] columns, lineColumns;

        public LinedGoodsBill(string table, string lineTable, string name, string prefix, string[] columns, string[] lineColumns)
        {
            this.table = table;
            this.lineTable = lineTable;
            this.prefix = prefix;
            this.columns = columns;
            this.lineColumns = lineColumns;
            Name = name;
            Key = columns[0];
            Date = columns[1].Split(':')[0];
        }

        public DataTable Rows(string userID)
        {
            return Store.Table(userID, table, columns);
        }

        public DataTable Lines(string userID)
        {
            return Store.Table(userID, lineTable, lineColumns);
        }

        public DataRow Find(string userID, string id)
        {
            return Rows(userID).Select(Key + " = " + Store.Quote(id ?? "")).FirstOrDefault();
        }

        /// <summary>The bill, or null with a message saying it does not exist.</summary>
        public DataRow Existing(string userID, string id, ref string errorMessage)
        {
            DataRow row = Find(userID, id);
            if (row == null)
                errorMessage = Name + "“" + id + "”不存在。";
            return row;
        }

        /// <summary>The bill's lines (those that also meet the filter "also", when given) in line-number order.</summary>
        public DataRow[] LinesOf(string userID, string id, string also = null)
        {
            return Lines(userID).Select(Key + " = " + Store.Quote(id ?? "") + (also == null ? "" : " AND " + also), "单内序号");
        }

        public DataRow Line(string userID, string id, int number, string also = null)
        {
            return LinesOf(userID, id, "单内序号 = " + number + (also == null ? "" : " AND " + also)).FirstOrDefault();
        }

        public DataSet List(string userID, DateTime from, DateTime before)
        {
            DataTable rows = Rows(userID);
            return Store.Result(rows, rows.Select("", Date + ", " + Key).Where(r => (DateTime)r[Date] >= from && (DateTime)r[Date] < before));
        }

        /// <summary>The bills dated in the range with their lines: one row per line (a bill without lines has one row).</summary>
        public DataSet AllData(string userID, DateTime from, DateTime before)
        {
            DataTable bills = List(userID, from, before).Tables[0], lines = Lines(userID), all = bills.Clone();
            foreach (DataColumn column in lines.Columns)
                if (!all.Columns.Contains(column.ColumnName))
                    all.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow bill in bills.Rows)
                foreach (DataRow line in LinesOf(userID, bill[Key].ToString()).DefaultIfEmpty())
                {
                    DataRow row = all.NewRow();
                    foreach (DataColumn column in bills.Columns)
                        row[column.ColumnName] = bill[column];
                    if (line != null)
                        foreach (DataColumn column in lines.Columns)
                            row[column.ColumnName] = line[column];
                    all.Rows.Add(row);
                }
            DataSet result = new DataSet();
            result.Tables.Add(all);
            return result;
        }

        public string NewID(string userID)
        {
            return Store.NextID(Rows(userID), Key, prefix);
        }

        /// <summary>A new bill (values: the columns after the ID, in order); null when the ID is empty or taken.</summary>
        public DataRow Insert(string userID, string id, ref string errorMessage, params object[] values)
        {
            errorMessage = string.IsNullOrEmpty(id) ? Name + "编号不能为空。"
                : Find(userID, id) != null ? Name + "编号“" + id + "”已存在。" : "";
            if (errorMessage != "")
                return null;
            DataRow row = Rows(userID).NewRow();
            row["用户编号"] = userID;
            row[Key] = id;
            Fill(row, columns, 1, values);
            row.Table.Rows.Add(row);
            return row;
        }

        /// <summary>The bill rewritten with the values; null when there is no such bill.</summary>
        public DataRow Update(string userID, string id, ref string errorMessage, params object[] values)
        {
            DataRow row = Existing(userID, id, ref errorMessage);
            if (row != null)
                Fill(row, columns, 1, values);
            return row;
        }

        /// <summary>Takes the bill, its lines and its journal lines out.</summary>
        public void Remove(string userID, DataRow bill)
        {
            string id = bill[Key].ToString();
            Ledger.Remove(userID, id);
            foreach (DataRow line in LinesOf(userID, id))
                line.Table.Rows.Remove(line);
            bill.Table.Rows.Remove(bill);
        }

        /// <summary>
        /// A new line of an existing bill (values: the line columns after 单内序号); null when the
        /// bill does not exist or already has this line number (among the lines meeting "also").
        /// </summary>
        public DataRow InsertLine(string userID, string id, int number, string also, ref string errorMessage, params object[] values)
        {
            if (Existing(userID, id, ref errorMessage) == null)
                return null;
            if (Line(userID, id, number, also) != null)
            {
                errorMessage = Name + "“" + id + "”已有第" + number + "行商品。";
                return null;
            }
            DataRow line = Lines(userID).NewRow();
            line["用户编号"] = userID;
            line[Key] = id;
            line["单内序号"] = number;
            FillLine(line, values);
            line.Table.Rows.Add(line);
            return line;
        }

        /// <summary>The line, or null with a message saying the bill has no such line.</summary>
        public DataRow ExistingLine(string userID, string id, int number, string also, ref string errorMessage)
        {
            if (Existing(userID, id, ref errorMessage) == null)
                return null;
            DataRow line = Line(userID, id, number, also);
            if (line == null)
                errorMessage = Name + "“" + id + "”没有第" + number + "行商品。";
            return line;
        }

        public void FillLine(DataRow line, object[] values)
        {
            Fill(line, lineColumns, 2, values);
        }

        /// <summary>
        /// Numbers the bill's lines (those meeting "also") 1, 2, … in their order, as the client
        /// does after deleting one; moved hears each old number that changed and its new one.
        /// </summary>
        public void Renumber(string userID, string id, string also, Action<int, int> moved)
        {
            DataRow[] lines = LinesOf(userID, id, also);
            for (int i = 0; i < lines.Length; i++)
            {
                int old = (int)lines[i]["单内序号"];
                if (old == i + 1)
                    continue;
                lines[i]["单内序号"] = i + 1;
                if (moved != null)
                    moved(old, i + 1);
            }
        }

        static void Fill(DataRow row, string[] names, int first, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                row[names[i + first].Split(':')[0]] = values[i] ?? "";
        }
    }

    /// <summary>
    /// Goods borrowed in or lent out, and the bills that give them back. A bill of goods borrowed
    /// in (商品借入单) takes its lines into their warehouses at their amount (借入商品入库); a
    /// return (还出单) takes them out again at the moving average (还出商品出库). Goods lent out
    /// (商品借出单) go out at the moving average (借出商品出库) and come back (还入单) at the cost
    /// they went out at (还入商品入库). Each return line names the bill and line it gives back
    /// (借入单编号 and 借入单单内序号, or 借出单编号 and 借出单单内序号); a bill line's 已还数量 is the sum
    /// of the return lines naming it, its 归还状态 follows from that (尚未归还, 部分归还, 全部归还), and
    /// so does the bill's 归还状态 once it has lines. A return can't give back more than is still
    /// out, and a bill line (or a bill) with goods given back can't be deleted.
    /// </summary>
    internal class GoodsLending
    {
        public readonly LinedGoodsBill Bill, Return;
        readonly bool inward;
        readonly string quantity, price, returnQuantity, returnPrice, sourceKey, sourceNumber, billCategory, returnCategory;

        public GoodsLending(LinedGoodsBill bill, LinedGoodsBill ret, bool inward, string quantity, string price, string returnQuantity,
            string returnPrice, string billCategory, string returnCategory)
        {
            Bill = bill;
            Return = ret;
            this.inward = inward;
            this.quantity = quantity;
            this.price = price;
            this.returnQuantity = returnQuantity;
            this.returnPrice = returnPrice;
            this.billCategory = billCategory;
            this.returnCategory = returnCategory;
            sourceKey = bill.Key;
            sourceNumber = bill.Key.Replace("编号", "单内序号");
        }

        static string Text(DataRow row, string column)
        {
            return row[column].ToString();
        }

        static decimal Number(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : (decimal)row[column];
        }

        // ---- journal lines ----

        /// <summary>Rewrites the bill's journal lines, and those of the returns that give its goods back.</summary>
        void Post(string userID, DataRow bill)
        {
            string id = Text(bill, Bill.Key), staff = Text(bill, "经手人"), summary = Text(bill, "备注");
            DateTime date = (DateTime)bill[Bill.Date];
            Ledger.Remove(userID, id);
            foreach (DataRow line in Bill.LinesOf(userID, id))
                if (inward)
                    Ledger.StockIn(userID, id, Text(line, "商品内码"), Text(line, "仓库"), date, billCategory, summary, Number(line, quantity), Number(line, "金额"), staff);
                else
                    Ledger.StockOut(userID, id, Text(line, "商品内码"), Text(line, "仓库"), date, billCategory, summary, Number(line, quantity), staff);
            if (!inward)
                foreach (string returnID in ReturnsOf(userID, id))
                    PostReturn(userID, Return.Find(userID, returnID));
        }

        void PostReturn(string userID, DataRow ret)
        {
            string id = Text(ret, Return.Key), staff = Text(ret, "经手人"), summary = Text(ret, "备注");
            DateTime date = (DateTime)ret[Return.Date];
            Ledger.Remove(userID, id);
            foreach (DataRow line in Return.LinesOf(userID, id))
                if (inward)
                    Ledger.StockOut(userID, id, Text(line, "商品内码"), Text(line, "仓库"), date, returnCategory, summary, Number(line, returnQuantity), staff);
                else
                    Ledger.StockIn(userID, id, Text(line, "商品内码"), Text(line, "仓库"), date, returnCategory, summary, Number(line, returnQuantity),
                        Math.Round(LentCost(userID, line) * Number(line, returnQuantity), 2), staff);
        }

        /// <summary>The unit cost at which the lent goods a return line gives back went out.</summary>
        decimal LentCost(string userID, DataRow returnLine)
        {
            DataRow source = Bill.Line(userID, Text(returnLine, sourceKey), (int)returnLine[sourceNumber]);
            if (source == null)
                return Number(returnLine, returnPrice);
            DataRow[] lines = Ledger.StockJournal(userID).Select("票据编号 = " + Store.Quote(Text(source, sourceKey)) + " AND 商品内码 = "
                + Store.Quote(Text(source, "商品内码")) + " AND 仓库 = " + Store.Quote(Text(source, "仓库")));
            decimal outQuantity = lines.Sum(r => (decimal)r["出库数量"]);
            return outQuantity == 0 ? 0 : lines.Sum(r => (decimal)r["出库金额"]) / outQuantity;
        }

        // ---- what has been given back ----

        IEnumerable<DataRow> ReturnLinesFor(string userID, string id)
        {
            return Return.Lines(userID).Select(sourceKey + " = " + Store.Quote(id ?? ""));
        }

        IEnumerable<string> ReturnsOf(string userID, string id)
        {
            return ReturnLinesFor(userID, id).Select(r => Text(r, Return.Key)).Distinct().ToList();
        }

        IEnumerable<string> SourcesOf(string userID, string returnID)
        {
            return Return.LinesOf(userID, returnID).Select(r => Text(r, sourceKey)).Distinct().ToList();
        }

        /// <summary>What the returns give back of a bill line, leaving out one return line (returnID, number).</summary>
        decimal Returned(string userID, string id, int number, string returnID = null, int returnNumber = 0)
        {
            return ReturnLinesFor(userID, id).Where(r => (int)r[sourceNumber] == number)
                .Where(r => !(Text(r, Return.Key) == returnID && (int)r["单内序号"] == returnNumber))
                .Sum(r => Number(r, returnQuantity));
        }

        static string State(decimal lent, decimal returned)
        {
            return returned == 0 ? "尚未归还" : returned < lent ? "部分归还" : "全部归还";
        }

        /// <summary>Sets 已还数量 and 归还状态 of the bills' lines, and the bills' 归还状态, from their returns.</summary>
        void Settle(string userID, IEnumerable<string> ids)
        {
            foreach (string id in ids.Distinct().ToList())
            {
                DataRow bill = Bill.Find(userID, id);
                if (bill == null)
                    continue;
                DataRow[] lines = Bill.LinesOf(userID, id);
                foreach (DataRow line in lines)
                {
                    decimal returned = Returned(userID, id, (int)line["单内序号"]);
                    line["已还数量"] = returned;
                    line["归还状态"] = State(Number(line, quantity), returned);
                }
                if (lines.Length > 0)
                    bill["归还状态"] = lines.All(l => Text(l, "归还状态") == "全部归还") ? "全部归还"
                        : lines.All(l => Text(l, "归还状态") == "尚未归还") ? "尚未归还" : "部分归还";
            }
        }

        /// <summary>Why a return line can't give back this quantity of the bill line it names ("" when it can).</summary>
        string CheckReturnLine(string userID, string returnID, int number, string id, int sourceLine, decimal amount)
        {
            DataRow source = Bill.Line(userID, id, sourceLine);
            if (source == null)
                return Bill.Name + "“" + id + "”没有第" + sourceLine + "行商品。";
            decimal left = Number(source, quantity) - Returned(userID, id, sourceLine, returnID, number);
            return amount > left ? "归还数量超过未还数量（" + left.ToString("0.######") + "）。" : "";
        }

        // ---- the bills ----

        public bool InsertBill(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Bill.Insert(userID, id, ref errorMessage, values);
            if (bill == null)
                return false;
            Post(userID, bill);
            Store.Save(userID);
            return true;
        }

        public bool UpdateBill(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Bill.Update(userID, id, ref errorMessage, values);
            if (bill == null)
                return false;
            Settle(userID, new[] { id });
            Post(userID, bill);
            Store.Save(userID);
            return true;
        }

        public bool DeleteBill(string UserInfoString, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Bill.Existing(userID, id, ref errorMessage);
            if (bill == null)
                return false;
            if (ReturnLinesFor(userID, id).Any())
            {
                errorMessage = Bill.Name + "“" + id + "”的商品已有归还，不能删除。";
                return false;
            }
            Bill.Remove(userID, bill);
            Store.Save(userID);
            return true;
        }

        public DataSet LineList(string UserInfoString, string id)
        {
            DataTable lines = Bill.Lines(Store.UserID(UserInfoString));
            return Store.Result(lines, Bill.LinesOf(Store.UserID(UserInfoString), id));
        }

        /// <summary>A new line (values: the line columns after 单内序号); its 已还数量 and 归还状态 come from the returns.</summary>
        public bool InsertLine(string UserInfoString, string id, int number, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            if (Bill.InsertLine(userID, id, number, null, ref errorMessage, values) == null)
                return false;
            Settle(userID, new[] { id });
            Post(userID, Bill.Find(userID, id));
            Store.Save(userID);
            return true;
        }

        public bool UpdateLine(string UserInfoString, string id, int number, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = Bill.ExistingLine(userID, id, number, null, ref errorMessage);
            if (line == null)
                return false;
            decimal returned = Returned(userID, id, number), amount = (decimal)values[4];
            if (amount < returned)
            {
                errorMessage = "数量不能小于已归还的数量（" + returned.ToString("0.######") + "）。";
                return false;
            }
            Bill.FillLine(line, values);
            Settle(userID, new[] { id });
            Post(userID, Bill.Find(userID, id));
            Store.Save(userID);
            return true;
        }

        /// <summary>Deletes a line none of whose goods have been given back; the lines after it move up, and the returns naming them follow.</summary>
        public bool DeleteLine(string UserInfoString, string id, int number, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = Bill.ExistingLine(userID, id, number, null, ref errorMessage);
            if (line == null)
                return false;
            if (ReturnLinesFor(userID, id).Any(r => (int)r[sourceNumber] == number))
            {
                errorMessage = Bill.Name + "“" + id + "”第" + number + "行的商品已有归还，不能删除。";
                return false;
            }
            line.Table.Rows.Remove(line);
            List<DataRow> naming = ReturnLinesFor(userID, id).ToList();
            Bill.Renumber(userID, id, null, (old, now) =>
            {
                foreach (DataRow r in naming.Where(r => (int)r[sourceNumber] == old))
                    r[sourceNumber] = now;
            });
            Settle(userID, new[] { id });
            Post(userID, Bill.Find(userID, id));
            Store.Save(userID);
            return true;
        }

        /// <summary>
        /// Gives back everything of the bill still out, on a new return bill dated now (under the
        /// ID the client passes when it is free, else a new one), and answers that bill's ID.
        /// </summary>
        public bool ReturnAll(string UserInfoString, string id, ref string returnID, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow bill = Bill.Existing(userID, id, ref errorMessage);
            if (bill == null)
                return false;
            var open = Bill.LinesOf(userID, id).Select(l => new { Line = l, Left = Number(l, quantity) - Returned(userID, id, (int)l["单内序号"]) })
                .Where(o => o.Left > 0).ToList();
            if (open.Count == 0)
            {
                errorMessage = Bill.Name + "“" + id + "”的商品已全部归还。";
                return false;
            }
            if (string.IsNullOrEmpty(returnID) || Return.Find(userID, returnID) != null)
                returnID = Return.NewID(userID);
            decimal total = open.Sum(o => Math.Round(Number(o.Line, price) * o.Left, 2));
            DataRow ret = Return.Insert(userID, returnID, ref errorMessage, DateTime.Now, Text(bill, "债务人"), total,
                new ClassUserInfo(UserInfoString).StaffName ?? "", "归还" + id);
            int number = 1;
            foreach (var o in open)
                Return.InsertLine(userID, returnID, number++, null, ref errorMessage, id, (int)o.Line["单内序号"], Text(o.Line, "商品内码"),
                    Text(o.Line, "商品名称"), Text(o.Line, "计量单位"), Number(o.Line, price), o.Left, Math.Round(Number(o.Line, price) * o.Left, 2), Text(o.Line, "仓库"));
            PostReturn(userID, ret);
            Settle(userID, new[] { id });
            Store.Save(userID);
            return true;
        }

        /// <summary>
        /// The bill lines with goods still out (未还数量), of one counterparty (column 债务人) or one
        /// item (column 商品内码); "" or "%" for all.
        /// </summary>
        public DataSet Balances(string UserInfoString, string column, string value)
        {
            string userID = Store.UserID(UserInfoString);
            DataTable list = StorageFigures.Table(Bill.Name + "余额", sourceKey, Bill.Date + ":DateTime", "债务人", "单内序号:Int32", "商品内码", "商品名称",
                "计量单位", "仓库", price + ":Decimal", quantity + ":Decimal", "已还数量:Decimal", "未还数量:Decimal");
            bool all = string.IsNullOrEmpty(value) || value == "%";
            foreach (DataRow bill in Bill.Rows(userID).Select("", Bill.Date + ", " + Bill.Key))
                foreach (DataRow line in Bill.LinesOf(userID, Text(bill, Bill.Key)))
                {
                    DataRow source = column == "债务人" ? bill : line;
                    decimal returned = Returned(userID, Text(bill, Bill.Key), (int)line["单内序号"]);
                    if ((!all && !string.Equals(Text(source, column), value, StringComparison.OrdinalIgnoreCase)) || Number(line, quantity) - returned <= 0)
                        continue;
                    list.Rows.Add(bill[Bill.Key], bill[Bill.Date], bill["债务人"], line["单内序号"], line["商品内码"], line["商品名称"], line["计量单位"],
                        line["仓库"], Number(line, price), Number(line, quantity), returned, Number(line, quantity) - returned);
                }
            return StorageFigures.Answer(list);
        }

        // ---- the returns ----

        public bool InsertReturn(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow ret = Return.Insert(userID, id, ref errorMessage, values);
            if (ret == null)
                return false;
            PostReturn(userID, ret);
            Store.Save(userID);
            return true;
        }

        public bool UpdateReturn(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow ret = Return.Update(userID, id, ref errorMessage, values);
            if (ret == null)
                return false;
            PostReturn(userID, ret);
            Store.Save(userID);
            return true;
        }

        public bool DeleteReturn(string UserInfoString, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow ret = Return.Existing(userID, id, ref errorMessage);
            if (ret == null)
                return false;
            IEnumerable<string> sources = SourcesOf(userID, id);
            Return.Remove(userID, ret);
            Settle(userID, sources);
            Store.Save(userID);
            return true;
        }

        public DataSet ReturnLineList(string UserInfoString, string id)
        {
            DataTable lines = Return.Lines(Store.UserID(UserInfoString));
            return Store.Result(lines, Return.LinesOf(Store.UserID(UserInfoString), id));
        }

        /// <summary>A new return line (values: source bill, source line, item, name, unit, price, quantity, amount, warehouse).</summary>
        public bool InsertReturnLine(string UserInfoString, string id, int number, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            if (Return.Existing(userID, id, ref errorMessage) == null)
                return false;
            errorMessage = CheckReturnLine(userID, id, number, (string)values[0], (int)values[1], (decimal)values[6]);
            if (errorMessage != "" || Return.InsertLine(userID, id, number, null, ref errorMessage, values) == null)
                return false;
            PostReturn(userID, Return.Find(userID, id));
            Settle(userID, new[] { (string)values[0] });
            Store.Save(userID);
            return true;
        }

        public bool UpdateReturnLine(string UserInfoString, string id, int number, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = Return.ExistingLine(userID, id, number, null, ref errorMessage);
            if (line == null)
                return false;
            errorMessage = CheckReturnLine(userID, id, number, (string)values[0], (int)values[1], (decimal)values[6]);
            if (errorMessage != "")
                return false;
            string before = Text(line, sourceKey);
            Return.FillLine(line, values);
            PostReturn(userID, Return.Find(userID, id));
            Settle(userID, new[] { before, (string)values[0] });
            Store.Save(userID);
            return true;
        }

        public bool DeleteReturnLine(string UserInfoString, string id, int number, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = Return.ExistingLine(userID, id, number, null, ref errorMessage);
            if (line == null)
                return false;
            string source = Text(line, sourceKey);
            line.Table.Rows.Remove(line);
            Return.Renumber(userID, id, null, null);
            PostReturn(userID, Return.Find(userID, id));
            Settle(userID, new[] { source });
            Store.Save(userID);
            return true;
        }

        /// <summary>What of a bill line is still out.</summary>
        public bool NotReturned(string UserInfoString, string id, int number, ref decimal left, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow line = Bill.ExistingLine(userID, id, number, null, ref errorMessage);
            if (line == null)
                return false;
            left = Number(line, quantity) - Returned(userID, id, number);
            return true;
        }
    }

    internal static class GoodsLendings
    {
        public static readonly GoodsLending Borrow = new GoodsLending(
            new LinedGoodsBill("商品借入单基本信息", "商品借入单明细信息", "借入单", "SPJRD",
                new[] { "借入单编号", "借入日期:DateTime", "债务人", "总金额:Decimal", "归还状态", "经手人", "备注" },
                new[] { "借入单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "借入单价:Decimal", "借入数量:Decimal", "金额:Decimal",
                    "仓库", "归还状态", "已还数量:Decimal" }),
            new LinedGoodsBill("商品还出单基本信息", "商品还出单明细信息", "还出单", "SPHCD",
                new[] { "还出单编号", "还出日期:DateTime", "债务人", "总金额:Decimal", "经手人", "备注" },
                new[] { "还出单编号", "单内序号:Int32", "借入单编号", "借入单单内序号:Int32", "商品内码", "商品名称", "计量单位", "还出单价:Decimal",
                    "还出数量:Decimal", "金额:Decimal", "仓库" }),
            true, "借入数量", "借入单价", "还出数量", "还出单价", "借入商品入库", "还出商品出库");

        public static readonly GoodsLending Loan = new GoodsLending(
            new LinedGoodsBill("商品借出单基本信息", "商品借出单明细信息", "借出单", "SPJCD",
                new[] { "借出单编号", "借出日期:DateTime", "债务人", "总金额:Decimal", "归还状态", "经手人", "备注" },
                new[] { "借出单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "借出单价:Decimal", "借出数量:Decimal", "金额:Decimal",
                    "仓库", "归还状态", "已还数量:Decimal" }),
            new LinedGoodsBill("商品还入单基本信息", "商品还入单明细信息", "还入单", "SPHRD",
                new[] { "还入单编号", "还入日期:DateTime", "债务人", "总金额:Decimal", "经手人", "备注" },
                new[] { "还入单编号", "单内序号:Int32", "借出单编号", "借出单单内序号:Int32", "商品内码", "商品名称", "计量单位", "还入单价:Decimal",
                    "还入数量:Decimal", "金额:Decimal", "仓库" }),
            false, "借出数量", "借出单价", "还入数量", "还入单价", "借出商品出库", "还入商品入库");
    }

    /// <summary>Stands in for the service of goods borrowed in (WebServiceMerchandiseBorrow.asmx); see GoodsLending.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseBorrow : WebService
    {
        static readonly GoodsLending Kind = GoodsLendings.Borrow;

        [WebMethod]
        public bool BorrowIDExist(string UserInfoString, string BorrowID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.Find(Store.UserID(UserInfoString), BorrowID) != null;
        }

        [WebMethod]
        public bool DeleteBorrow(string UserInfoString, string BorrowID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteBill(UserInfoString, BorrowID, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteBorrowDetail(string UserInfoString, string BorrowID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteLine(UserInfoString, BorrowID, Number, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetBorrowAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.AllData(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetBorrowBalanceList(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Balances(UserInfoString, "债务人", BargainerName);
        }

        [WebMethod]
        public DataSet GetBorrowBalanceListByMerchandiseID(string UserInfoString, string MerchandiseID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Balances(UserInfoString, "商品内码", MerchandiseID);
        }

        [WebMethod]
        public DataSet GetBorrowDetailList(string UserInfoString, string BorrowID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.LineList(UserInfoString, BorrowID);
        }

        [WebMethod]
        public DataSet GetBorrowList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertBorrowBaseInfo(string UserInfoString, string BorrowID, DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertBill(UserInfoString, BorrowID, ref errorMessage, BorrowDate, Vendor, Money, State, Staff, Memo);
        }

        [WebMethod]
        public bool InsertBorrowDetail(string UserInfoString, string BorrowID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertLine(UserInfoString, BorrowID, Number, ref errorMessage, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount);
        }

        [WebMethod]
        public string NewBorrowID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool ReturnBorrow(string UserInfoString, string BorrowID, ref string BorrowReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.ReturnAll(UserInfoString, BorrowID, ref BorrowReturnID, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateBorrowBaseInfo(string UserInfoString, string BorrowID, DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateBill(UserInfoString, BorrowID, ref errorMessage, BorrowDate, Vendor, Money, State, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateBorrowDetail(string UserInfoString, string BorrowID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateLine(UserInfoString, BorrowID, Number, ref errorMessage, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount);
        }
    }

    /// <summary>Stands in for the service of returns of borrowed goods (WebServiceMerchandiseBorrowReturn.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseBorrowReturn : WebService
    {
        static readonly GoodsLending Kind = GoodsLendings.Borrow;

        [WebMethod]
        public bool BorrowReturnIDExist(string UserInfoString, string BorrowReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.Find(Store.UserID(UserInfoString), BorrowReturnID) != null;
        }

        [WebMethod]
        public bool DeleteBorrowReturn(string UserInfoString, string BorrowReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteReturn(UserInfoString, BorrowReturnID, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteReturnLine(UserInfoString, BorrowReturnID, Number, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetBorrowReturnAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.AllData(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetBorrowReturnDetailList(string UserInfoString, string BorrowReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.ReturnLineList(UserInfoString, BorrowReturnID);
        }

        [WebMethod]
        public DataSet GetBorrowReturnList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public bool getNotReturnAmount(string UserInfoString, string BorrowID, int BorrowInnerID, ref decimal NotReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.NotReturned(UserInfoString, BorrowID, BorrowInnerID, ref NotReturnAmount, ref errorMessage);
        }

        [WebMethod]
        public bool InsertBorrowReturnBaseInfo(string UserInfoString, string BorrowReturnID, DateTime BorrowReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertReturn(UserInfoString, BorrowReturnID, ref errorMessage, BorrowReturnDate, Vendor, Money, Staff, Memo);
        }

        [WebMethod]
        public bool InsertBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertReturnLine(UserInfoString, BorrowReturnID, Number, ref errorMessage, BorrowID, BorrowInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse);
        }

        [WebMethod]
        public string NewBorrowReturnID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool UpdateBorrowReturnBaseInfo(string UserInfoString, string BorrowReturnID, DateTime BorrowReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateReturn(UserInfoString, BorrowReturnID, ref errorMessage, BorrowReturnDate, Vendor, Money, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateReturnLine(UserInfoString, BorrowReturnID, Number, ref errorMessage, BorrowID, BorrowInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse);
        }
    }

    /// <summary>Stands in for the service of goods lent out (WebServiceMerchandiseLoan.asmx); see GoodsLending.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseLoan : WebService
    {
        static readonly GoodsLending Kind = GoodsLendings.Loan;

        [WebMethod]
        public bool DeleteLoan(string UserInfoString, string LoanID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteBill(UserInfoString, LoanID, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteLoanDetail(string UserInfoString, string LoanID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteLine(UserInfoString, LoanID, Number, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetLoanAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.AllData(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetLoanBalanceList(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Balances(UserInfoString, "债务人", BargainerName);
        }

        [WebMethod]
        public DataSet GetLoanBalanceListByMerchandiseID(string UserInfoString, string MerchandiseID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Balances(UserInfoString, "商品内码", MerchandiseID);
        }

        [WebMethod]
        public DataSet GetLoanDetailList(string UserInfoString, string LoanID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.LineList(UserInfoString, LoanID);
        }

        [WebMethod]
        public DataSet GetLoanList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertLoanBaseInfo(string UserInfoString, string LoanID, DateTime LoanDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertBill(UserInfoString, LoanID, ref errorMessage, LoanDate, Vendor, Money, State, Staff, Memo);
        }

        [WebMethod]
        public bool InsertLoanDetail(string UserInfoString, string LoanID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertLine(UserInfoString, LoanID, Number, ref errorMessage, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount);
        }

        [WebMethod]
        public bool LoanIDExist(string UserInfoString, string LoanID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.Find(Store.UserID(UserInfoString), LoanID) != null;
        }

        [WebMethod]
        public string NewLoanID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Bill.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool ReturnLoan(string UserInfoString, string LoanID, ref string LoanReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.ReturnAll(UserInfoString, LoanID, ref LoanReturnID, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateLoanBaseInfo(string UserInfoString, string LoanID, DateTime LoanDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateBill(UserInfoString, LoanID, ref errorMessage, LoanDate, Vendor, Money, State, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateLoanDetail(string UserInfoString, string LoanID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateLine(UserInfoString, LoanID, Number, ref errorMessage, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount);
        }
    }

    /// <summary>Stands in for the service of returns of lent goods (WebServiceMerchandiseLoanReturn.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseLoanReturn : WebService
    {
        static readonly GoodsLending Kind = GoodsLendings.Loan;

        [WebMethod]
        public bool DeleteLoanReturn(string UserInfoString, string LoanReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteReturn(UserInfoString, LoanReturnID, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.DeleteReturnLine(UserInfoString, LoanReturnID, Number, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetLoanReturnAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.AllData(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetLoanReturnDetailList(string UserInfoString, string LoanReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.ReturnLineList(UserInfoString, LoanReturnID);
        }

        [WebMethod]
        public DataSet GetLoanReturnList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public bool getNotReturnAmount(string UserInfoString, string LoanID, int LoanInnerID, ref decimal NotReturnAmount, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.NotReturned(UserInfoString, LoanID, LoanInnerID, ref NotReturnAmount, ref errorMessage);
        }

        [WebMethod]
        public bool InsertLoanReturnBaseInfo(string UserInfoString, string LoanReturnID, DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertReturn(UserInfoString, LoanReturnID, ref errorMessage, LoanReturnDate, Vendor, Money, Staff, Memo);
        }

        [WebMethod]
        public bool InsertLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, string LoanID, int LoanInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.InsertReturnLine(UserInfoString, LoanReturnID, Number, ref errorMessage, LoanID, LoanInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse);
        }

        [WebMethod]
        public bool LoanReturnIDExist(string UserInfoString, string LoanReturnID, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.Find(Store.UserID(UserInfoString), LoanReturnID) != null;
        }

        [WebMethod]
        public string NewLoanReturnID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.Return.NewID(Store.UserID(UserInfoString));
        }

        [WebMethod]
        public bool UpdateLoanReturnBaseInfo(string UserInfoString, string LoanReturnID, DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateReturn(UserInfoString, LoanReturnID, ref errorMessage, LoanReturnDate, Vendor, Money, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, string LoanID, int LoanInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage)
        {
            lock (Store.Sync) return Kind.UpdateReturnLine(UserInfoString, LoanReturnID, Number, ref errorMessage, LoanID, LoanInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse);
        }
    }
}
