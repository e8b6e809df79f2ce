using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 打印报表：把报表逐页渲染成图像，在默认打印机上打印
	/// </summary>
	public class PrintReport
	{
		/// <summary>
		/// 按票据格式打印报表（竖版）：二等分用半页纸，三等分用三分之一页纸，其他（整页）用整页纸
		/// </summary>
		public void printReport(LocalReport report, string billMode)
		{
			PrintDocument document = new PrintDocument();
			PaperSize paper = document.DefaultPageSettings.PaperSize;
			// Any other billMode prints on a full page.
			int parts = billMode == "二等分" ? 2 : billMode == "三等分" ? 3 : 1;
			// Integer division: a height of 1169 becomes 584 for 二等分 and 389 for 三等分.
			document.DefaultPageSettings.PaperSize = new PaperSize(billMode, paper.Width, paper.Height / parts);
			print(document, report);
		}

		/// <summary>
		/// 按版式打印报表：0 横版，1 竖版
		/// </summary>
		public void printReport(LocalReport report, int mode)
		{
			PrintDocument document = new PrintDocument();
			// Any mode other than 0 prints in portrait.
			document.DefaultPageSettings.Landscape = mode == 0;
			print(document, report);
		}

		/// <summary>
		/// 竖版打印报表
		/// </summary>
		public void printReport(LocalReport report)
		{
			printReport(report, 1);
		}

		/// <summary>
		/// 按打印文档的纸张和方向渲染报表各页，再逐页打印
		/// </summary>
		private void print(PrintDocument document, LocalReport report)
		{
			PageSettings settings = document.DefaultPageSettings;
			// 纸张尺寸以百分之一英寸计，横版时宽高互换
			int width = settings.Landscape ? settings.PaperSize.Height : settings.PaperSize.Width;
			int height = settings.Landscape ? settings.PaperSize.Width : settings.PaperSize.Height;
			// The invariant culture keeps "." as the decimal point, so a width of 850 becomes
			// "8.5in" under any locale.
			string deviceInfo = string.Format(CultureInfo.InvariantCulture,
				"<DeviceInfo><OutputFormat>PNG</OutputFormat><PageWidth>{0}in</PageWidth><PageHeight>{1}in</PageHeight></DeviceInfo>",
				width / 100.0, height / 100.0);
			List<Stream> pages = new List<Stream>();
			Warning[] warnings;
			// The renderer asks for one stream per page, and all pages stay in memory until
			// printing ends.
			report.Render("Image", deviceInfo, delegate(string name, string extension, Encoding encoding, string mimeType, bool willSeek)
			{
				Stream page = new MemoryStream();
				pages.Add(page);
				return page;
			}, out warnings);

			int current = 0;
			document.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				// Rewinds the stream, because the renderer leaves it positioned at the end.
				pages[current].Position = 0;
				using (Image image = Image.FromStream(pages[current]))
				{
					e.Graphics.DrawImage(image, 0, 0, width, height);
				}
				current++;
				// Printing stops after the last rendered page.
				e.HasMorePages = current < pages.Count;
			};
			document.Print();
			foreach (Stream page in pages)
			{
				// Print has returned by this point, so the page streams are no longer read.
				page.Dispose();
			}
		}
	}
}
