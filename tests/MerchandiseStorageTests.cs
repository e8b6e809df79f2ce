using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.MerchandiseStorage;
using Xunit;

public class MerchandiseStorageTests
{
    /// <summary>
    /// This is shared by every test, so each test clears it first and again after an expected
    /// failure.
    /// </summary>
    static string err = "";

    static string[] Rows(DataTable table, params string[] columns)
    {
        return Rows(table.Select(), columns);
    }

    static string[] Rows(DataRow[] rows, params string[] columns)
    {
        // Decimals print with "0.##", so 10.00 reads 10 and 2.5 reads 2.5, whatever scale the
        // server returns.
        return rows.Select(r => string.Join(" ", columns.Select(c => r[c] is decimal ? ((decimal)r[c]).ToString("0.##") : r[c].ToString()))).ToArray();
    }

    [Fact]
    public void LedgerAndBalancesFollowTheBillsThatMoveGoods()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string tag = TransformAndLoanTests.Tag(), category = "K" + tag;
        string first = TransformAndLoanTests.NewWarehouse(), second = TransformAndLoanTests.NewWarehouse();
        string rice = TransformAndLoanTests.NewGoods("大米" + tag, category), oil = TransformAndLoanTests.NewGoods("花生油" + tag, category);
        string borrowed = TransformAndLoanTests.BorrowIn(day, first, rice, 10m, 5m);
        TransformAndLoanTests.BorrowIn(day.AddDays(1), second, oil, 4m, 2.5m);
        string lent = TransformAndLoanTests.LendOut(day.AddDays(2), first, rice, 3m, 8m);
        ClassMerchandiseStorage storage = ClassStaticData.MerchandiseStorage;

        // The item's ledger, each line with what is held after it; a later start carries the balance.
        Assert.True(storage.Load(first, rice, day, day.AddDays(2), ref err), err);
        // Borrowing 10 at 5 gives 10 and 50. Lending 3 leaves 7 valued 35 at the unit cost 5, not
        // at the lending price 8.
        Assert.Equal(new[] { borrowed + " 借入商品入库 10 0 10 50", lent + " 借出商品出库 0 3 7 35" },
            Rows(storage.MerchandiseStorageListDS.Tables[0], "票据编号", "业务分类", "入库数量", "出库数量", "数量余额", "金额余额"));
        Assert.True(storage.Load(first, rice, day.AddDays(1), day.AddDays(9), ref err), err);
        // Only the lend-out falls in this range, yet its balance 7 includes the earlier borrow.
        Assert.Equal(new[] { "3 7" }, Rows(storage.MerchandiseStorageListDS.Tables[0], "出库数量", "数量余额"));

        // Balances of a warehouse by category (zero stock included) and of all by keyword.
        Assert.True(storage.GetMerchandiseStorageBalanceList(first, "C", category, ref err), err);
        Assert.Equal(new[] { "大米" + tag + " 个 7 35", "花生油" + tag + " 个 0 0" },
            Rows(storage.MerchandiseStorageBalanceListDSByFilter.Tables[0], "商品名称", "计量单位", "数量余额", "金额余额").OrderBy(r => r));
        // "%" covers every warehouse. The oil's 4 at 2.5 gives 10.
        Assert.True(storage.GetMerchandiseStorageBalanceList("%", "K", "花生油" + tag, ref err), err);
        Assert.Equal(new[] { oil + " 4 10" }, Rows(storage.MerchandiseStorageBalanceListDSByFilter.Tables[0], "商品内码", "数量余额", "金额余额"));
        decimal quantity = 0, money = 0;
        Assert.True(storage.GetMerchandiseStorageBalance(second, oil, ref quantity, ref money, ref err), err);
        Assert.Equal(new[] { 4m, 10m }, new[] { quantity, money });

        // One item's spread over the warehouses, its cost on a day, several items at once.
        DataSet spread = new DataSet();
        Assert.True(storage.GetMerchandiseStorageBalanceList(rice, ref spread, ref err), err);
        Assert.Equal(new[] { first + " 7 35" }, Rows(spread.Tables[0], "仓库", "数量余额", "金额余额"));
        decimal cost = 0;
        Assert.True(storage.GetOneMerchandiseStorageBalance(first, rice, day.AddDays(1), ref cost, ref quantity, ref err), err);
        // The cost and quantity are those on day+1, before the lend-out.
        Assert.Equal(new[] { 5m, 10m }, new[] { cost, quantity });
        // IDs are framed and split by backslashes. One row comes back per item and warehouse
        // holding it.
        Assert.True(storage.GetSomeMerchandiseStorageBalanceList("\\" + rice + "\\" + oil + "\\", ref spread, ref err), err);
        Assert.Equal(new[] { rice + " " + first + " 7", oil + " " + second + " 4" }, Rows(spread.Tables[0], "商品内码", "仓库", "数量余额"));

        // The warehouse's ledger of all items with its in-and-out summary.
        DataSet all = new DataSet();
        Assert.True(storage.LoadAllData(first, day, day.AddDays(2), ref all, ref err), err);
        Assert.Equal(2, all.Tables[0].Select("商品内码 = '" + rice + "'").Length);
        // The summary table: opening 0, in 10, out 3, closing 7 worth 35.
        Assert.Equal(new[] { "0 10 3 7 35" }, Rows(all.Tables[1].Select("商品内码 = '" + rice + "'"), "期初数量", "入库数量", "出库数量", "期末数量", "期末金额"));
    }

    [Fact]
    public void BalanceListIsCachedPerWarehouseAndFilteredLocally()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string tag = TransformAndLoanTests.Tag(), category = "K" + tag;
        string wh = TransformAndLoanTests.NewWarehouse(), other = TransformAndLoanTests.NewWarehouse();
        // The bowl sits in a child category, so the exact category filter below returns the cup
        // only.
        string cup = TransformAndLoanTests.NewGoods("红色 茶杯" + tag, category), bowl = TransformAndLoanTests.NewGoods("蓝色 茶碗" + tag, category + "0001");
        TransformAndLoanTests.BorrowIn(day, wh, cup, 2m, 1m);
        ClassMerchandiseStorage storage = ClassStaticData.MerchandiseStorage;

        // A category matches exactly; keywords must each match; % is taken literally.
        Assert.True(storage.GetMerchandiseStorageBalanceList(wh, "C", category, ref err), err);
        Assert.Equal(new[] { cup }, Rows(storage.MerchandiseStorageBalanceListDSByFilter.Tables[0], "商品内码"));
        // The keywords split on spaces, and each must appear. Both names contain 茶 and the tag,
        // and the unstocked bowl is listed too.
        Assert.True(storage.GetMerchandiseStorageBalanceList(wh, "K", "茶 " + tag, ref err), err);
        Assert.Equal(2, storage.RowCountByFilter);
        Assert.True(storage.GetMerchandiseStorageBalanceList(wh, "K", "蓝色 " + tag, ref err), err);
        Assert.Equal(new[] { bowl }, Rows(storage.MerchandiseStorageBalanceListDSByFilter.Tables[0], "商品内码"));
        Assert.True(storage.GetMerchandiseStorageBalanceList(wh, "K", tag + "%", ref err), err);
        Assert.Equal(0, storage.RowCountByFilter);

        // The loaded warehouse is filtered from the cache, so new stock shows only after another load.
        TransformAndLoanTests.BorrowIn(day, wh, cup, 3m, 1m);
        decimal quantity = 0, money = 0;
        Assert.True(storage.GetMerchandiseStorageBalance(wh, cup, ref quantity, ref money, ref err), err);
        // This is still 2: the balance comes from the list cached for wh.
        Assert.Equal(2m, quantity);
        Assert.True(storage.GetMerchandiseStorageBalanceList(wh, "C", category, ref err), err);
        Assert.Equal(2m, storage.MerchandiseStorageBalanceListDSByFilter.Tables[0].Rows[0]["数量余额"]);
        // Loading another warehouse replaces the cache. The cup has no stock there.
        Assert.True(storage.GetMerchandiseStorageBalanceList(other, "C", category, ref err), err);
        Assert.Equal(0m, storage.MerchandiseStorageBalanceListDSByFilter.Tables[0].Rows[0]["数量余额"]);
        Assert.True(storage.GetMerchandiseStorageBalance(wh, cup, ref quantity, ref money, ref err), err);
        Assert.Equal(5m, quantity);

        // A warehouse the user doesn't have is refused.
        string missing = "仓" + TransformAndLoanTests.Tag();
        // An unknown warehouse empties the cached list and sets err to contain 不存在.
        Assert.False(storage.GetMerchandiseStorageBalanceList(missing, "C", category, ref err));
        Assert.Contains("不存在", err);
        err = "";
        // The warehouse loaded before is fetched again, not answered from the emptied list.
        Assert.True(storage.GetMerchandiseStorageBalance(wh, cup, ref quantity, ref money, ref err), err);
        Assert.Equal(5m, quantity);
        decimal cost = 0, opening = 0;
        Assert.False(storage.GetOneMerchandiseStorageBalance(missing, cup, day, ref cost, ref quantity, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(storage.GetMerchandiseInitAmount(missing, cup, ref opening, ref err));
        err = "";
        Assert.True(storage.GetMerchandiseInitAmount(wh, cup, ref opening, ref err), err);
        Assert.Equal(0m, opening);

        // Serial numbers nothing took in give empty answers.
        Assert.Empty(storage.GetBillBySN("SN" + tag, ref err).Tables[0].Rows);
        Assert.Empty(storage.GetMerchandiseSNStorage(cup, ref err).Tables[0].Rows);
        Assert.Equal("", err);
    }
}
