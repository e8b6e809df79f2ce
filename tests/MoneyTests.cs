using ClassLibraryCommon;
using Xunit;

public class MoneyTests
{
    [Fact]
    public void CapitalAmountOfYuanJiaoAndFen()
    {
        // The units come out in the order 仟, 佰, 拾, 元, 角, and 整 closes an amount that has no 分.
        Assert.Equal("壹仟贰佰叁拾肆元伍角整", Money.GetCnString("1234.5"));
        Assert.Equal("伍分", Money.GetCnString("0.05"));
    }

    [Fact]
    public void CapitalAmountZerosAndUnits()
    {
        Assert.Equal("壹万元整", Money.GetCnString("10000"));
        // The run of zeros between 亿 and 壹万 is read as a single 零.
        Assert.Equal("壹亿零壹万元整", Money.GetCnString("100010000"));   // zeros across 万 read once
        Assert.Equal("壹仟万零壹元整", Money.GetCnString("10000001"));
        // One trillion reads as 壹万亿 and not as a unit of its own.
        Assert.Equal("壹万亿元整", Money.GetCnString("1000000000000"));
        Assert.Equal("壹拾元伍角整", Money.GetCnString("10.5"));
        Assert.Equal("壹仟贰佰叁拾元零伍分", Money.GetCnString("1230.05")); // 角 zero before 分
    }

    [Fact]
    public void CapitalAmountOfWhatCallersPass()
    {
        Assert.Equal("壹仟贰佰叁拾肆元伍角整", Money.GetCnString("1234.5000")); // DataRow money value
        Assert.Equal("零元整", Money.GetCnString("0"));
        Assert.Equal("负壹元零伍分", Money.GetCnString("-1.05"));
        Assert.Equal("壹元零壹分", Money.GetCnString("1.005"));           // rounded to 分
        // Text that is not a number gives an empty string and does not throw.
        Assert.Equal("", Money.GetCnString("abc"));
        Assert.Equal("", Money.GetCnString(""));
    }

    [Fact]
    public void MoneyFormatStringHasTwoDecimals()
    {
        Assert.Equal("1234.50", Money.getMoneyFormatString("1234.5000"));
        // An empty amount formats as 0.00, but GetCnString gives an empty string for it.
        Assert.Equal("0.00", Money.getMoneyFormatString(""));
    }
}
