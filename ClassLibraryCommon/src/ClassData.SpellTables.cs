using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ClassLibraryCommon
{
	// 作用：MakeSpellCode 与 GetComputerSN 使用的静态数据
	public partial class ClassData
	{
		// 本机网卡地址缓存
		private static string computerSN = "";

		// GB2312 第2区（0xA2A1-0xA2FE）：罗马数字、带点/括号/圈的数字
		private static string[] CharIndex = {
			"1","2","3","4","5","6","7","8","9","10", "","","","","","",
			"1","2","3","4","5","6","7","8","9","10","11","12","13","14","15","16","17","18","19","20",
			"1","2","3","4","5","6","7","8","9","10","11","12","13","14","15","16","17","18","19","20",
			"1","2","3","4","5","6","7","8","9","10", "","",
			"1","2","3","4","5","6","7","8","9","10", "","",
			"1","2","3","4","5","6","7","8","9","10","11","12", "","" };

		// GB2312 第6区（0xA6A1-0xA6B8，0xA6C1-0xA6D8）：希腊字母
		private static string[] CharIndex2 = {
			"a","b","g","d","e","z","e","th","i","k","l","m",
			"n","x","o","p","r","s","t","u","ph","kh","ps","o" };

		/// <summary>
		/// Index 0-9 holds the digits, 10-35 the uppercase letters and 36-61 the lowercase letters,
		/// 62 entries in all.
		/// </summary>
		private static string[] characterANDnum = {
			"0","1","2","3","4","5","6","7","8","9",
			"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z",
			"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u","v","w","x","y","z" };

		// 拼音表（无声调，ü 写作 v）
		private static string[] PyMusicCode;

		// GBK 双字节编码 → PyMusicCode 的序号（从1开始，0 为无拼音）
		private static short[,] PyCodeIndex = new short[126, 191];

		// 数据来自 data/PinYin.txt：每行一个拼音、制表符、读该音的汉字
		static ClassData()
		{
			// Pinyin are numbered in file line order, so the first line gets index 1.
			List<string> codes = new List<string>();
			// GBK characters are two bytes in GB18030, and the later check skips every four-byte
			// character.
			Encoding gb = Encoding.GetEncoding("GB18030");
			// The resource name must match the embedded file. Any failure here makes the type
			// unusable for the rest of the process.
			using (StreamReader reader = new StreamReader(typeof(ClassData).Assembly.GetManifestResourceStream("ClassLibraryCommon.PinYin.txt"), Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// Every line must contain a tab, or parts[1] throws.
					string[] parts = line.Split('\t');
					codes.Add(parts[0]);
					foreach (char c in parts[1])
					{
						byte[] b = gb.GetBytes(c.ToString());
						// The lead byte 0x81-0xFE maps to 126 rows and the trail byte 0x40-0xFE to
						// 191 columns. For example, bytes B0 A1 land at [0x2F, 0x61]. A character
						// listed under two pinyin keeps the later line's index.
						if (b.Length == 2)
							PyCodeIndex[b[0] - 0x81, b[1] - 0x40] = (short)codes.Count;
					}
				}
			}
			PyMusicCode = codes.ToArray();
		}
	}
}
