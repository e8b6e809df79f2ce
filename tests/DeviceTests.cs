using System;
using System.IO;
using System.Linq;
using System.Text;
using ClassLibraryOperation.POSLED;
using ClassLibraryOperation.POSPrinter;
using Xunit;

/// <summary>
/// The till's receipt printer and customer display, opened on their ports through the device
/// stand-in (stubs/Devices): each port is a file in DEVICE_FOLDER holding the bytes sent to it.
/// </summary>
public class DeviceTests : IDisposable
{
    private static readonly Encoding Gbk = Encoding.GetEncoding(936);
    private static readonly string NL = Environment.NewLine;
    private const string Esc = "\x1b", Fs = "\x1c";
    private readonly string folder = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));

    public DeviceTests()
    {
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", folder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", null);
        Directory.Delete(folder, true);
    }

    private static string Spaces(int n) { return new string(' ', n); }

    [Fact]
    public void ReceiptReachesThePrinterAsGbkTextAndCommands()
    {
        // 80 mm printer (42 columns); the cash drawer command is kept but never sent by the class.
        POSPrinter printer = new POSPrinter("LPT1", 42, "27,112,0,60,255");
        Assert.True(printer.Open());
        printer.PrintTitle("欢迎光临", true);
        printer.PrintHeader(true);
        printer.PrintSellItem("可口可乐３３０ｍｌ", 3m, 2.5m, 3m, 7.5m);
        printer.PrintSplitter(2);
        printer.SetDoubleWidth();
        printer.Print("谢谢惠顾");
        printer.ClearDoubleWidth();
        printer.Feed("2");
        printer.Close();

        string doubleOn = Esc + "! " + Fs + "!\x04", doubleOff = Esc + "!\x00" + Fs + "!\x00";
        string dashes = doubleOff + new string('-', 42) + NL;
        string expected =
            doubleOn + Spaces(6) + "欢迎光临" + NL + doubleOff              // centred in 21 double-width columns
            + dashes + "商品       原价     售价     数量     金额" + NL + dashes
            + "可口可乐330ml" + NL                                          // full-width forms made half-width
            + Spaces(11) + "3.00" + Spaces(5) + "2.50" + Spaces(7) + "3 " + Spaces(5) + "7.50" + NL
            + doubleOff + new string('—', 21) + NL
            + doubleOn + "谢谢惠顾" + NL + doubleOff
            + " " + NL + " " + NL + Esc + "i" + NL;                         // feed, then cut
        byte[] sent = File.ReadAllBytes(Path.Combine(folder, "LPT1"));
        Assert.Equal(Gbk.GetBytes(expected), sent);
        // GBK two-byte codes of 欢迎光临 right after the double-width commands and the padding.
        Assert.Equal(new byte[] { 0x1b, 0x21, 0x20, 0x1c, 0x21, 0x04, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0xbb, 0xb6, 0xd3, 0xad, 0xb9, 0xe2, 0xc1, 0xd9 }, sent.Take(20).ToArray());
    }

    [Fact]
    public void CustomerDisplayShowsPriceSumPayAndChange()
    {
        ClassPOSLED display = new ClassPOSLED("COM2");
        Assert.True(display.Open());
        display.ShowPrice(12.5m);
        display.ShowSum(100m);
        display.ShowPay(1234567.891m);    // cut to 9 characters
        display.ShowChange(12345678.5m);  // cut to 8, so no trailing point
        display.ClearScreen();
        display.Close();

        string expected =
            "\x18" + Esc + "s1" + Esc + "l5" + "12.50" + NL
            + "\x18" + Esc + "s2" + Esc + "l4" + "100.00" + NL
            + "\x18" + Esc + "s3" + Esc + "l1" + "1234567.8" + NL
            + "\x18" + Esc + "s4" + Esc + "l1" + "12345678" + NL
            + "\x0c";
        Assert.Equal(Encoding.ASCII.GetBytes(expected), File.ReadAllBytes(Path.Combine(folder, "COM2")));
    }

    [Fact]
    public void PortsThatCannotBeOpenedFailOpen()
    {
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", Path.Combine(folder, "missing"));
        POSPrinter printer = new POSPrinter("LPT1", 32, "");
        Assert.False(printer.Open());
        printer.Close();
        ClassPOSLED display = new ClassPOSLED("COM1");
        Assert.False(display.Open());
        display.Close();
        Assert.Empty(Directory.GetFileSystemEntries(folder));
    }
}
