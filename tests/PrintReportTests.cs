using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ClassLibraryCommon;
using Microsoft.Reporting.WinForms;
using Xunit;

/// <summary>
/// Page reports printed by ClassLibraryCommon.PrintReport on the stand-in printer that test.sh sets
/// up (stubs/Printer): each job lands as a PDF file in ~/PDF.
/// </summary>
public class PrintReportTests
{
    private static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

    [Fact]
    public void ReportPagesReachThePrinterInTheModesPaperAndOrientation()
    {
        LocalReport report = new LocalReport { ReportEmbeddedResource = "tests.PrintReport.rdlc" };
        report.SetParameters(new[] { new ReportParameter("商户名", "测试商户") });
        DataTable lines = new DataTable();
        lines.Columns.Add("商品名称");
        lines.Columns.Add("数量", typeof(int));
        lines.Rows.Add("可口可乐", 3);
        report.DataSources.Add(new ReportDataSource("DataSetSell_销售明细", lines));
        // The default paper in points (PaperSize is in hundredths of an inch).
        PaperSize paper = new PrintDocument().DefaultPageSettings.PaperSize;
        double width = paper.Width * 0.72, height = paper.Height * 0.72;

        AssertPrinted(() => new PrintReport().printReport(report, 1), width, height);
        AssertPrinted(() => new PrintReport().printReport(report, 0), height, width);
        AssertPrinted(() => new PrintReport().printReport(report, "二等分"), width, height / 2);
    }

    /// <summary>The job that print sends lands as one PDF page of that size holding the page image.</summary>
    internal static void AssertPrinted(Action print, double width, double height)
    {
        string[] before = Directory.Exists(Folder) ? Directory.GetFiles(Folder) : new string[0];
        print();
        string pdf = "";
        for (int i = 0; i < 60 && !pdf.TrimEnd().EndsWith("%%EOF"); i++)
        {
            Thread.Sleep(500);
            string file = Directory.Exists(Folder) ? Directory.GetFiles(Folder).Except(before).FirstOrDefault() : null;
            pdf = file == null ? "" : Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file));
        }
        MatchCollection pages = Regex.Matches(pdf, @"/MediaBox\s*\[\s*0 0 ([\d.]+) ([\d.]+)\s*\]");
        Assert.Equal(1, pages.Count);
        Assert.InRange(double.Parse(pages[0].Groups[1].Value), width - 2, width + 2);
        Assert.InRange(double.Parse(pages[0].Groups[2].Value), height - 2, height + 2);
        Assert.Contains("/Subtype/Image", pdf);
    }
}
