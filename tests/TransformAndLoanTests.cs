using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.MerchandiseBorrow;
using ClassLibraryOperation.MerchandiseLoan;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryOperation.MerchandiseTransform;
using Xunit;

public class TransformAndLoanTests
{
    // Each test's bills lie on a day of their own far ahead.
    static DateTime next = new DateTime(2100 + new Random().Next(700), 1, 1);
    /// <summary>
    /// Shared across tests, so each test clears it before use and again after every expected
    /// failure.
    /// </summary>
    static string err = "";

    internal static DateTime NewDay()
    {
        // A week apart per call, so range loads in one test never pick up another test's bills.
        next = next.AddDays(7);
        return next;
    }

    internal static string Tag()
    {
        // Eight hex digits of a new GUID keep names and codes from clashing between runs.
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static string Today()
    {
        // New bill IDs carry the date they are made, not the bill's own date.
        return DateTime.Now.ToString("yyyyMMdd");
    }

    /// <summary>A new product (through the goods class), its 商品内码.</summary>
    internal static string NewGoods(string name, string category = "0000")
    {
        string error = "", code = "C" + Tag();
        // The goods list is loaded before adding to it.
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref error), error);
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListAdd(name, code, category, category, "个", "", "", "", "", "", "", "否", "主", "否", 0m,
            0m, 10m, 5m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref error), error);
        return ClassStaticData.MerchandiseInfo.GetMerchandiseID(name, code, ref error);
    }

    /// <summary>A new warehouse (through the warehouse class), its name.</summary>
    internal static string NewWarehouse()
    {
        string error = "", name = "仓" + Tag();
        Assert.True(ClassStaticData.Warehouse.Load("是", ref error), error);
        Assert.True(ClassStaticData.Warehouse.Add(name, "仓库", "", "", "", "", "", ref error), error);
        return name;
    }

    /// <summary>Goods borrowed in: one line of quantity at price into the warehouse; the bill's ID.</summary>
    internal static string BorrowIn(DateTime day, string warehouse, string item, decimal quantity, decimal price)
    {
        string error = "";
        ClassMerchandiseBorrowBase borrow = ClassStaticData.MerchandiseBorrow;
        // The bill list is loaded for the bill's day before adding, so the new bill becomes the
        // last row.
        Assert.True(borrow.Load(day.Date, day.Date.AddDays(1), ref error), error);
        string id = borrow.GetNewBorrowID(ref error);
        Assert.True(borrow.Add(id, day, "供货商", quantity * price, "尚未归还", StandIn.Staff, "", ref error), error);
        // The new bill is the last row, and its detail sits at the same index.
        ClassMerchandiseBorrowDetail lines = (ClassMerchandiseBorrowDetail)borrow.BorrowDetail[borrow.RowCount - 1];
        Assert.True(lines.Load(ref error), error);
        Assert.True(lines.Add(1, item, "商品", "个", price, quantity, quantity * price, warehouse, "尚未归还", 0m, ref error), error);
        return id;
    }

    /// <summary>Goods lent out: one line of quantity from the warehouse; the bill's ID.</summary>
    internal static string LendOut(DateTime day, string warehouse, string item, decimal quantity, decimal price)
    {
        string error = "";
        ClassMerchandiseLoanBase loan = ClassStaticData.MerchandiseLoan;
        Assert.True(loan.Load(day.Date, day.Date.AddDays(1), ref error), error);
        string id = loan.GetNewLoanID(ref error);
        Assert.True(loan.Add(id, day, "客户", quantity * price, "尚未归还", StandIn.Staff, "", ref error), error);
        ClassMerchandiseLoanDetail lines = (ClassMerchandiseLoanDetail)loan.LoanDetail[loan.RowCount - 1];
        Assert.True(lines.Load(ref error), error);
        Assert.True(lines.Add(1, item, "商品", "个", price, quantity, quantity * price, warehouse, "尚未归还", 0m, ref error), error);
        return id;
    }

    /// <summary>What the warehouse holds of the item: quantity and cost, through a fresh stock object.</summary>
    internal static decimal[] Held(string warehouse, string item)
    {
        string error = "";
        decimal quantity = 0, cost = 0;
        // A fresh stock object reads the balance anew rather than any state the shared objects
        // hold.
        Assert.True(new ClassMerchandiseStorage(ClassStaticData.SystemParameter).GetMerchandiseStorageBalance(warehouse, item, ref quantity, ref cost, ref error), error);
        return new[] { quantity, cost };
    }

    static DataRow Row(DataSet ds, string column, string id)
    {
        // SingleOrDefault gives null when no row matches and throws when more than one does.
        return ds.Tables[0].Select(column + " = '" + id + "'").SingleOrDefault();
    }

    static string[] Lines(DataSet ds, params string[] columns)
    {
        // Decimals are printed without trailing zeros, e.g. 3.00 as "3" and 2.50 as "2.5", so
        // expected strings stay short.
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c] is decimal ? ((decimal)r[c]).ToString("0.##") : r[c].ToString()))).ToArray();
    }

    /// <summary>The transform bill's lines through a fresh object: "type number item quantity".</summary>
    static ClassTransformDetail FreshTransform(DateTime day, string id)
    {
        ClassTransformBase fresh = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(day.Date, day.Date.AddDays(1), ref err), err);
        // Detail objects are indexed like the list's rows. If the bill is missing, IndexOf gives
        // -1 and the indexer fails.
        int row = fresh.TransformListDS.Tables[0].Rows.IndexOf(Row(fresh.TransformListDS, "变幻单编号", id));
        ClassTransformDetail lines = (ClassTransformDetail)fresh.TransformDetail[row];
        Assert.True(lines.Load(day, ref err), err);
        return lines;
    }

    [Fact]
    public void TransformTakesMaterialsOutAndPutsProductsInAtTheirCost()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), flour = NewGoods("面粉" + Tag()), bread = NewGoods("面包" + Tag());
        BorrowIn(day, wh, flour, 10m, 3m);
        ClassTransformBase transform = ClassStaticData.MerchandiseTransform;
        string id = transform.GetNewTransformID(ref err);
        // ID is "BHD" plus today's yyyyMMdd plus four digits.
        Assert.Matches("^BHD" + Today() + @"\d{4}$", id);
        Assert.False(transform.TransformIDExist(id, ref err), err);
        Assert.True(transform.Load(day, day.AddDays(1), ref err), err);
        Assert.True(transform.Add(id, day.AddHours(1), StandIn.Staff, "烤面包", ref err), err);
        ClassTransformDetail lines = (ClassTransformDetail)transform.TransformDetail[transform.RowCount - 1];
        Assert.True(lines.Load(day, ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber("变出"), "变出", wh, flour, "面粉", "个", 3m, 4m, 12m, 3m, ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber("变入"), "变入", wh, bread, "面包", "个", 0m, 2m, 0m, 0m, ref err), err);
        // Flour was 10 at 3 = 30. Taking out 4 at 3 = 12 leaves 6 and 18.
        Assert.Equal(new[] { 6m, 18m }, Held(wh, flour));
        // Bread takes the materials' cost: 2 pieces costing 12, even though its line price is 0.
        Assert.Equal(new[] { 2m, 12m }, Held(wh, bread));
        Assert.True(transform.TransformIDExist(id, ref err), err);
        DataSet all = new DataSet();
        Assert.True(transform.LoadAllData(day, day.AddDays(1), ref all, ref err), err);
        // LoadAllData gives one row per line, so the two lines appear here.
        Assert.Equal(2, all.Tables[0].Select("变幻单编号 = '" + id + "'").Length);

        // A fresh load shows the bill and its lines; the material's cost is its suggested price.
        lines = FreshTransform(day, id);
        // The material line keeps its suggested price of 3, and the product line keeps 0.
        Assert.Equal(new[] { "变出 1 4 3", "变入 1 2 0" }, Lines(lines.TransformDetailListDS, "变幻类型", "单内序号", "数量", "建议价"));
        Assert.True(lines.Update(1, "变出", wh, flour, "面粉", "个", 3m, 5m, 15m, 3m, ref err), err);
        // Raising the flour line to 5 at 3 = 15 moves the bread's cost to 15 while its quantity
        // stays 2.
        Assert.Equal(new[] { 2m, 15m }, Held(wh, bread));
        Assert.True(transform.Update(id, day.AddHours(2), StandIn.Staff, "改", ref err), err);
        ClassTransformBase fresh = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(day, day.AddDays(1), ref err), err);
        Assert.Equal("改", Row(fresh.TransformListDS, "变幻单编号", id)["备注"]);

        // Swapping the sides is kept by the server; swapping back restores the stock.
        Assert.True(lines.ChangeMerchandiseOriginalWithTarget(ref err), err);
        // After the swap, the bread (2) is the side taken out and the flour (5) is the side put
        // in.
        Assert.Equal(new[] { "变出 1 2", "变入 1 5" }, Lines(FreshTransform(day, id).TransformDetailListDS, "变幻类型", "单内序号", "数量"));
        Assert.True(lines.ChangeMerchandiseOriginalWithTarget(ref err), err);
        // Swapping back takes out 5 flour again: 10 - 5 = 5, and 30 - 15 = 15.
        Assert.Equal(new[] { 5m, 15m }, Held(wh, flour));

        Assert.True(transform.Delete(id, ref err), err);
        // Deleting the bill restores flour to 10 at 30 and empties the bread.
        Assert.Equal(new[] { 10m, 30m }, Held(wh, flour));
        Assert.Equal(new[] { 0m, 0m }, Held(wh, bread));
        Assert.False(transform.TransformIDExist(id, ref err), err);
        fresh = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(day, day.AddDays(1), ref err), err);
        Assert.Null(Row(fresh.TransformListDS, "变幻单编号", id));
    }

    [Fact]
    public void TemplatesAreSavedLoadedAppliedAndDeleted()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), cloth = NewGoods("布" + Tag()), shirt = NewGoods("衬衫" + Tag()), name = "模板" + Tag();
        BorrowIn(day, wh, cloth, 20m, 2m);
        ClassTransformBase transform = ClassStaticData.MerchandiseTransform;
        Assert.True(transform.Load(day, day.AddDays(1), ref err), err);
        string first = transform.GetNewTransformID(ref err);
        Assert.True(transform.Add(first, day, StandIn.Staff, "", ref err), err);
        ClassTransformDetail lines = (ClassTransformDetail)transform.TransformDetail[transform.RowCount - 1];
        Assert.True(lines.Load(day, ref err), err);
        Assert.True(lines.Add(1, "变出", wh, cloth, "布", "个", 2m, 3m, 6m, 2m, ref err), err);
        // Numbers run per side, so the product line is also number 1.
        Assert.True(lines.Add(1, "变入", wh, shirt, "衬衫", "个", 0m, 1m, 0m, 0m, ref err), err);

        // The template names must be loaded before the name check means anything.
        Assert.True(transform.LoadModelList(ref err), err);
        Assert.False(transform.IsExistModelName(name));
        Assert.True(transform.AddModel(first, name, "一件衬衫", ref err), err);
        Assert.True(transform.IsExistModelName(name));

        // A fresh object loads the template and fills a new bill from it, twice over.
        ClassTransformBase fresh = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(fresh.LoadModelList(ref err), err);
        Assert.Equal("一件衬衫", Row(fresh.TransformModelListDS, "模板名称", name)["备注"]);
        Assert.True(fresh.Load(day, day.AddDays(1), ref err), err);
        string second = fresh.GetNewTransformID(ref err);
        Assert.True(fresh.Add(second, day.AddHours(1), StandIn.Staff, "", ref err), err);
        // A factor of 2 doubles the template: 6 cloth out at 2 = 12, and 2 shirts in.
        Assert.True(fresh.ConvertWithModel(second, name, "正向", 2m, ref err), err);
        Assert.Equal(new[] { "变出 6 12", "变入 2 0" }, Lines(FreshTransform(day, second).TransformDetailListDS, "变幻类型", "数量", "金额"));
        // Cloth: 20 - 3 - 6 = 11, and 40 - 6 - 12 = 22.
        Assert.Equal(new[] { 11m, 22m }, Held(wh, cloth));
        // Shirts: 1 + 2 = 3, and their cost is 6 + 12 = 18.
        Assert.Equal(new[] { 3m, 18m }, Held(wh, shirt));

        // The name is taken now; once deleted the template can no longer be used.
        Assert.False(fresh.AddModel(first, name, "", ref err));
        Assert.Contains("已存在", err);
        err = "";
        Assert.True(fresh.DeleteModel(name, ref err), err);
        Assert.False(fresh.IsExistModelName(name));
        // A deleted template can no longer fill a bill.
        Assert.False(fresh.ConvertWithModel(second, name, "正向", 1m, ref err));
        Assert.Contains("已经被删除", err);
        err = "";
        ClassTransformBase later = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(later.LoadModelList(ref err), err);
        Assert.Null(Row(later.TransformModelListDS, "模板名称", name));
    }

    [Fact]
    public void BorrowedGoodsComeInAndGoBackOut()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), tea = NewGoods("茶叶" + Tag()), lender = "借方" + Tag();
        ClassMerchandiseBorrowBase borrow = ClassStaticData.MerchandiseBorrow;
        string id = borrow.GetNewBorrowID(ref err);
        Assert.Matches("^SPJRD" + Today() + @"\d{4}$", id);
        Assert.False(borrow.BorrowIDExist(id, ref err), err);
        Assert.True(borrow.Load(day, day.AddDays(1), ref err), err);
        Assert.True(borrow.Add(id, day, lender, 50m, "尚未归还", StandIn.Staff, "", ref err), err);
        ClassMerchandiseBorrowDetail lines = (ClassMerchandiseBorrowDetail)borrow.BorrowDetail[borrow.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, tea, "茶叶", "盒", 10m, 5m, 50m, wh, "尚未归还", 0m, ref err), err);
        Assert.True(borrow.BorrowIDExist(id, ref err), err);
        Assert.Equal(new[] { 5m, 50m }, Held(wh, tea));

        // Part of it goes back on a return bill.
        ClassMerchandiseBorrowReturnBase returns = ClassStaticData.MerchandiseBorrowReturn;
        string back = returns.GetNewBorrowReturnID(ref err);
        Assert.Matches("^SPHCD" + Today() + @"\d{4}$", back);
        Assert.True(returns.Load(day, day.AddDays(1), ref err), err);
        Assert.True(returns.Add(back, day.AddHours(1), lender, 20m, StandIn.Staff, "", ref err), err);
        ClassMerchandiseBorrowReturnDetail backLines = (ClassMerchandiseBorrowReturnDetail)returns.BorrowReturnDetail[returns.RowCount - 1];
        Assert.True(backLines.Load(ref err), err);
        decimal left = 0;
        Assert.True(backLines.getNotReturnAmount(id, 1, ref left, ref err), err);
        Assert.Equal(5m, left);
        Assert.True(backLines.Add(1, id, 1, tea, "茶叶", "盒", 10m, 2m, 20m, wh, ref err), err);
        // Returning 2 of the 5 at 10 leaves 3 and 50 - 20 = 30.
        Assert.Equal(new[] { 3m, 30m }, Held(wh, tea));

        // A fresh load shows the bill partly returned.
        StandIn.SignIn();
        borrow = ClassStaticData.MerchandiseBorrow;
        Assert.True(borrow.Load(day, day.AddDays(1), ref err), err);
        DataRow row = Row(borrow.BorrowListDS, "借入单编号", id);
        Assert.Equal(new object[] { lender, 50m, "部分归还" }, new[] { row["债务人"], row["总金额"], row["归还状态"] });
        lines = (ClassMerchandiseBorrowDetail)borrow.BorrowDetail[borrow.BorrowListDS.Tables[0].Rows.IndexOf(row)];
        Assert.True(lines.Load(ref err), err);
        Assert.Equal(new[] { "5 2 部分归还" }, Lines(lines.BorrowDetailListDS, "借入数量", "已还数量", "归还状态"));
        Assert.True(borrow.GetBorrowBalanceList(lender, ref err), err);
        // Outstanding is 5 borrowed - 2 returned = 3.
        Assert.Equal(new[] { id + " 3" }, Lines(borrow.BorrowBalanceListDS, "借入单编号", "未还数量"));

        // The rest goes back in one step, on a return bill of today.
        string rest = "";
        // The remaining 3 go back on a new return bill dated today, not on the test's day.
        Assert.True(borrow.ReturnMerchandise(id, ref rest, ref err), err);
        Assert.Matches("^SPHCD" + Today() + @"\d{4}$", rest);
        Assert.Equal(new[] { 0m, 0m }, Held(wh, tea));
        Assert.True(borrow.GetBorrowBalanceListByMerchandiseID(tea, ref err), err);
        Assert.Empty(borrow.BorrowBalanceListDS.Tables[0].Rows);
        ClassMerchandiseBorrowReturnBase fresh = new ClassMerchandiseBorrowReturnBase(ClassStaticData.SystemParameter);
        // That bill is dated today, so it is looked up in today's range.
        Assert.True(fresh.Load(DateTime.Today, DateTime.Today.AddDays(1), ref err), err);
        Assert.Equal(lender, Row(fresh.BorrowReturnListDS, "还出单编号", rest)["债务人"]);

        // Taking the returns back puts the goods in again; then the bill can go.
        Assert.True(returns.Delete(back, ref err), err);
        Assert.True(returns.Delete(rest, true, ref err), err);
        // With both returns deleted, the stock is whole again: 3 + 2 = 5, and 30 + 20 = 50.
        Assert.Equal(new[] { 5m, 50m }, Held(wh, tea));
        // The bill can only be deleted now; while returns referred to it, the delete was refused.
        Assert.True(borrow.Delete(id, ref err), err);
        Assert.Equal(new[] { 0m, 0m }, Held(wh, tea));
        Assert.False(borrow.BorrowIDExist(id, ref err), err);
    }

    [Fact]
    public void LentGoodsGoOutAndComeBackAtTheirCost()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), pen = NewGoods("钢笔" + Tag()), friend = "借方" + Tag();
        BorrowIn(day, wh, pen, 10m, 4m);
        ClassMerchandiseLoanBase loan = ClassStaticData.MerchandiseLoan;
        string id = loan.GetNewLoanID(ref err);
        Assert.Matches("^SPJCD" + Today() + @"\d{4}$", id);
        Assert.True(loan.Load(day, day.AddDays(1), ref err), err);
        Assert.True(loan.Add(id, day.AddHours(1), friend, 18m, "尚未归还", StandIn.Staff, "", ref err), err);
        ClassMerchandiseLoanDetail lines = (ClassMerchandiseLoanDetail)loan.LoanDetail[loan.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, pen, "钢笔", "支", 6m, 3m, 18m, wh, "尚未归还", 0m, ref err), err);
        Assert.True(loan.LoanIDExist(id, ref err), err);
        // Lending 3 of 10 at cost 4 leaves 7 and 40 - 12 = 28.
        Assert.Equal(new[] { 7m, 28m }, Held(wh, pen));

        // Dearer goods come in meanwhile; the lent ones come back at the 4 they left at.
        BorrowIn(day.AddHours(2), wh, pen, 7m, 8m);
        // Borrowing 7 more at 8 gives 7 + 7 = 14 and 28 + 56 = 84.
        Assert.Equal(new[] { 14m, 84m }, Held(wh, pen));
        string back = "";
        Assert.True(loan.ReturnMerchandise(id, ref back, ref err), err);
        Assert.Matches("^SPHRD" + Today() + @"\d{4}$", back);
        // The lent three return at their own cost of 4, not at the average of 6 (84 / 14): 14 + 3
        // = 17 and 84 + 12 = 96.
        Assert.Equal(new[] { 17m, 96m }, Held(wh, pen));

        // A fresh load shows the return's line and the bill fully returned.
        ClassMerchandiseLoanReturnBase returns = ClassStaticData.MerchandiseLoanReturn;
        Assert.True(returns.Load(DateTime.Today, DateTime.Today.AddDays(1), ref err), err);
        DataRow row = Row(returns.LoanReturnListDS, "还入单编号", back);
        Assert.Equal(friend, row["债务人"]);
        ClassMerchandiseLoanReturnDetail backLines = (ClassMerchandiseLoanReturnDetail)returns.LoanReturnDetail[returns.LoanReturnListDS.Tables[0].Rows.IndexOf(row)];
        Assert.True(backLines.Load(ref err), err);
        Assert.Equal(new[] { id + " 1 3" }, Lines(backLines.LoanReturnDetailListDS, "借出单编号", "借出单单内序号", "还入数量"));
        ClassMerchandiseLoanBase fresh = new ClassMerchandiseLoanBase(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(day, day.AddDays(1), ref err), err);
        Assert.Equal("全部归还", Row(fresh.LoanListDS, "借出单编号", id)["归还状态"]);

        Assert.True(returns.Delete(back, ref err), err);
        // Deleting the return takes the three out again, back to 14 and 84.
        Assert.Equal(new[] { 14m, 84m }, Held(wh, pen));
        Assert.True(loan.Delete(id, ref err), err);
        // Deleting the loan puts its 3 back at 4 each, again 17 and 96.
        Assert.Equal(new[] { 17m, 96m }, Held(wh, pen));
        Assert.False(loan.LoanIDExist(id, ref err), err);
    }

    [Fact]
    public void ReturnsStayWithinWhatIsOutAndFollowRenumberedLines()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), item = NewGoods("茶杯" + Tag());
        string id = BorrowIn(day, wh, item, 5m, 2m);
        ClassMerchandiseBorrowBase borrow = ClassStaticData.MerchandiseBorrow;
        ClassMerchandiseBorrowDetail lines = (ClassMerchandiseBorrowDetail)borrow.BorrowDetail[borrow.RowCount - 1];
        // `lines` is the bill BorrowIn just made, since that bill is the last row of the shared
        // object. Stock becomes 5 + 4 = 9.
        Assert.True(lines.Add(2, item, "茶杯", "个", 3m, 4m, 12m, wh, "尚未归还", 0m, ref err), err);
        ClassMerchandiseBorrowReturnBase returns = ClassStaticData.MerchandiseBorrowReturn;
        Assert.True(returns.Load(day, day.AddDays(1), ref err), err);
        string back = returns.GetNewBorrowReturnID(ref err);
        Assert.True(returns.Add(back, day.AddHours(1), "供货商", 9m, StandIn.Staff, "", ref err), err);
        ClassMerchandiseBorrowReturnDetail backLines = (ClassMerchandiseBorrowReturnDetail)returns.BorrowReturnDetail[returns.RowCount - 1];
        Assert.True(backLines.Load(ref err), err);
        Assert.True(backLines.Add(1, id, 2, item, "茶杯", "个", 3m, 3m, 9m, wh, ref err), err);

        // No more can go back than is out; goods given back keep their line and bill.
        Assert.False(backLines.Add(2, id, 2, item, "茶杯", "个", 3m, 2m, 6m, wh, ref err));
        Assert.Contains("超过未还数量", err);
        err = "";
        Assert.False(lines.Update(2, item, "茶杯", "个", 3m, 2m, 6m, wh, ref err));
        Assert.Contains("不能小于", err);
        err = "";
        Assert.False(lines.Delete(2, ref err));
        Assert.Contains("不能删除", err);
        err = "";
        Assert.False(borrow.Delete(id, ref err));
        Assert.Contains("不能删除", err);
        err = "";

        // Deleting line 1 moves line 2 up on the server as in the cache, and the return follows it.
        Assert.True(lines.Delete(1, ref err), err);
        decimal left = 0;
        Assert.True(backLines.getNotReturnAmount(id, 1, ref left, ref err), err);
        Assert.Equal(1m, left);
        ClassMerchandiseBorrowReturnDetail fresh = new ClassMerchandiseBorrowReturnDetail();
        fresh.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, back);
        Assert.True(fresh.Load(ref err), err);
        Assert.Equal(new[] { id + " 1 3" }, Lines(fresh.BorrowReturnDetailListDS, "借入单编号", "借入单单内序号", "还出数量"));
        Assert.Equal(1m, Held(wh, item)[0]);

        // Only what is still out goes back, and only once.
        string rest = "";
        Assert.True(borrow.ReturnMerchandise(id, ref rest, ref err), err);
        Assert.Equal(new[] { 0m, 0m }, Held(wh, item));
        // Nothing is left out, so a second return is refused.
        Assert.False(borrow.ReturnMerchandise(id, ref rest, ref err));
        Assert.Contains("已全部归还", err);
        err = "";

        // The same range is served from the list already loaded; another range loads again.
        ClassMerchandiseBorrowBase other = new ClassMerchandiseBorrowBase(ClassStaticData.SystemParameter);
        Assert.True(other.Load(day, day.AddDays(1), ref err), err);
        string added = other.GetNewBorrowID(ref err);
        Assert.True(other.Add(added, day, "供货商", 0m, "尚未归还", StandIn.Staff, "", ref err), err);
        // This range is the one BorrowIn loaded, so the cached list is served and the bill added
        // through the other object stays invisible.
        Assert.True(borrow.Load(day.Date, day.Date.AddDays(1), ref err), err);
        Assert.Null(Row(borrow.BorrowListDS, "借入单编号", added));
        // A different range forces a reload, which brings in the added bill.
        Assert.True(borrow.Load(day.Date, day.Date.AddDays(2), ref err), err);
        Assert.NotNull(Row(borrow.BorrowListDS, "借入单编号", added));
    }

    [Fact]
    public void TransformLinesAreNumberedPerSideAndTheEmptyTemplateClearsThem()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = NewDay();
        string wh = NewWarehouse(), part = NewGoods("零件" + Tag()), set = NewGoods("套件" + Tag());
        BorrowIn(day, wh, part, 10m, 1m);
        ClassTransformBase transform = ClassStaticData.MerchandiseTransform;
        Assert.True(transform.Load(day, day.AddDays(1), ref err), err);
        string id = transform.GetNewTransformID(ref err);
        Assert.True(transform.Add(id, day.AddHours(1), StandIn.Staff, "", ref err), err);
        ClassTransformDetail lines = (ClassTransformDetail)transform.TransformDetail[transform.RowCount - 1];
        Assert.True(lines.Load(day, ref err), err);
        Assert.True(lines.Add(1, "变出", wh, part, "零件", "个", 1m, 1m, 1m, 1m, ref err), err);
        Assert.True(lines.Add(2, "变出", wh, part, "零件", "个", 1m, 2m, 2m, 1m, ref err), err);
        Assert.True(lines.Add(1, "变入", wh, set, "套件", "个", 0m, 1m, 0m, 0m, ref err), err);
        // Only "变出" and "变入" are accepted; anything else is refused with an error naming 变幻类型.
        Assert.False(lines.Add(1, "变换", wh, set, "套件", "个", 0m, 1m, 0m, 0m, ref err));
        Assert.Contains("变幻类型", err);
        err = "";

        // Deleting the first material moves the second up on the server too; the product keeps its number.
        Assert.True(lines.Delete(1, "变出", ref err), err);
        Assert.True(lines.Update(1, "变出", wh, part, "零件", "个", 1m, 4m, 4m, 1m, ref err), err);
        Assert.Equal(new[] { "变出 1 4", "变入 1 1" }, Lines(FreshTransform(day, id).TransformDetailListDS, "变幻类型", "单内序号", "数量"));
        Assert.Equal(new[] { 6m, 6m }, Held(wh, part));
        Assert.Equal(new[] { 1m, 4m }, Held(wh, set));

        // Loaded lines and a loaded range are not fetched again.
        Assert.True(FreshTransform(day, id).Delete(1, "变入", ref err), err);
        // The lines were already loaded, so this keeps the cached two rows even though the product
        // line was deleted through another object.
        Assert.True(lines.Load(day, ref err), err);
        Assert.Equal(2, lines.RowCount);
        ClassTransformBase other = new ClassTransformBase(ClassStaticData.SystemParameter);
        Assert.True(other.Load(day, day.AddDays(1), ref err), err);
        string added = other.GetNewTransformID(ref err);
        Assert.True(other.Add(added, day, StandIn.Staff, "", ref err), err);
        // Same range as the earlier load, so the cached list is kept and the added bill is not
        // seen.
        Assert.True(transform.Load(day, day.AddDays(1), ref err), err);
        Assert.Null(Row(transform.TransformListDS, "变幻单编号", added));

        // Placeholder names count as taken; the empty template leaves the bill without lines.
        Assert.True(transform.LoadModelList(ref err), err);
        // Only LoadModelList fills the names that IsExistModelName checks.
        Assert.True(transform.IsExistModelName("- 空模板 -"));
        // The empty template removes every line, so all 10 parts come back at their cost of 10.
        Assert.True(transform.ConvertWithModel(id, "- 空模板 -", "正向", 1m, ref err), err);
        Assert.Empty(FreshTransform(day, id).TransformDetailListDS.Tables[0].Rows);
        Assert.Equal(new[] { 10m, 10m }, Held(wh, part));
    }
}
