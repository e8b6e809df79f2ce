/*
 * Static string and system helpers for a WinForms program. They validate and normalize text
 * (numbers, integers, IP addresses, e-mail addresses, mobile numbers, lengths) and turn Chinese
 * text into capital pinyin letters by code-page byte lookup. They also reversibly encode text as
 * digit strings, split and join backslash lists, handle file names, read hardware identifiers
 * through WMI, and export a DataSet as tab-separated text. The numeric helpers chain together:
 * MoneyFormat, ToDecimal and both overloads build on the one-argument IsValidNumber, which in turn
 * calls IsValidDecimalDigits. GetComputerSN keeps the GetMacAddress result in a shared static
 * field for later calls. DataEncode and DataDecode only round-trip while both use the same key
 * string and six-digit chunks.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Management;
// 需添加：引入system.data.dll   system.management.dll节点
using System.Data;
using System.IO;

namespace ClassLibraryCommon
{
	// 类名：ClassData
	// 作用：定义各种类型数据的有效性函数

	public partial class ClassData
	{
		// 作用：将一个汉字字符串转换为拼音首字母大写串，不包含标点符号或空格
		// 创建时间：2003-10-06
		public static string ChineseCap(string ChineseStr)
		{
			// Walks the input one character at a time. Each double-byte character becomes a
			// capital letter by range lookup, and every single-byte character is copied unchanged,
			// so ASCII letters, digits, spaces and punctuation survive while unmatched double-byte
			// characters vanish.
			byte[] ZW=new byte[2];
			long i;
			string k;
			string ChineseEn="";
			string PY="";
			for(int j=0; j<=ChineseStr.Length-1; j++)
			{
				k=ChineseStr.Substring(j,1).ToString();
				// Encoding.Default is the machine's ANSI code page, so whether a character yields
				// two bytes, and which code it gets, depends on the system locale.
				ZW=System.Text.Encoding.Default.GetBytes(k);

				if(ZW.Length==2)
				{
					int i1=(short)ZW[0];
					int i2=(short)ZW[1];
					// Forms a big-endian code from the two bytes. For example, bytes 0xB5 and 0xC4
					// give 181*256+196 = 46532, which lies between 46318 and 46825 and so yields
					// "D".
					i=i1*256+i2;
					// Because of this reset, a code outside every range, including the gaps
					// between ranges, appends an empty string instead of repeating the previous
					// letter.
					ChineseEn = "";
					if((i>=45217) && (i<=45252))
					{
						ChineseEn = "A";
					}
					else if((i>=45253) && (i<=45760))
					{
						ChineseEn = "B";
					}
					else if((i>=45761) && (i<=46317))
					{
						ChineseEn = "C";
					}
					else if((i>=46318) && (i<=46825))
					{
						ChineseEn = "D";
					}
					else if((i>=46826) && (i<=47009))
					{
						ChineseEn = "E";
					}
					else if((i>=47010) && (i<=47296))
					{
						ChineseEn = "F";
					}
					else if((i>=47297) && (i<=47613))
					{
						ChineseEn = "G";
					}
					else if((i>=47614) && (i<=48118))
					{
						ChineseEn = "H";
					}
					else if((i>=48119) && (i<=49061))
					{
						ChineseEn = "J";
					}
					else if((i>=49062) && (i<=49323))
					{
						ChineseEn = "K";
					}
					else if((i>=49324) && (i<=49895))
					{
						ChineseEn = "L";
					}
					else if((i>=49896) && (i<=50370))
					{
						ChineseEn = "M";
					}
					else if((i>=50371) && (i<=50613))
					{
						ChineseEn = "N";
					}
					else if((i>=50614) && (i<=50621))
					{
						ChineseEn = "O";
					}
					else if((i>=50622) && (i<=50905))
					{
						ChineseEn = "P";
					}
					else if((i>=50906) && (i<=51386))
					{
						ChineseEn = "Q";
					}
					else if((i>=51387) && (i<=51445))
					{
						ChineseEn = "R";
					}
					else if((i>=51446) && (i<=52217))
					{
						ChineseEn = "S";
					}
					else if((i>=52218) && (i<=52697))
					{
						ChineseEn = "T";
					}
					else if((i>=52698) && (i<=52979))
					{
						ChineseEn = "W";
					}
					else if((i>=52980) && (i<=53640))
					{
						ChineseEn = "X";
					}
					else if((i>=53689) && (i<=54480))
					{
						ChineseEn = "Y";
					}
					else if((i>=54481) && (i<=55289))
					{
						ChineseEn = "Z";
					}
					PY += ChineseEn;
				}
				else
					PY += k;
			}
			return PY;
		}	

		// 作用：对数据按照一种简单方式进行置换以隐藏实际的数据
		// 创建时间：2011-09-19
		public static string DataEncode(string Data)
		{
			string EncodedResult="";
			string NumberResult="";
			string Str="作者信息：示例作者，男，别名示例，身份证号码000000000000000000。联系方式：author@mail.example。";
			
			// Each character code is XORed with the key character at position i % 50, so the key
			// repeats every 50 characters.
			int DataLength=Data.Length;
			
			if(DataLength>0)
			{
				for(int i=0;i<DataLength;i++)
				{
					int j=i % 50;
					long C1,C2,C;
					char ct;
					C1=(long)Data[i];
					ct=Str[j];
					C2=(long)ct;
					C=C1 ^ C2;
					EncodedResult=EncodedResult+(char)C;
					// Each XOR of two UTF-16 codes stays below 65536, so every character becomes
					// exactly six zero-padded digits (33 becomes "000033"). This is what lets
					// DataDecode cut the text into fixed chunks.
					NumberResult=NumberResult+C.ToString("000000");
				}
			}
			// Only the digit string is returned, and empty input returns "".
			return NumberResult;
		}	

		//======================================
		// 作用：对数据进行解密处理
		// 创建时间：2011-09-19
		public static string DataDecode(string Data)
		{
			string DecodeResult="";
			// Must match DataEncode's key exactly; decoding undoes the encoding only because x ^ k
			// ^ k == x for the same key character.
			string Str="作者信息：示例作者，男，别名示例，身份证号码000000000000000000。联系方式：author@mail.example。";
			int DataLength=Data.Length;
			
			try
			{
				if(DataLength>0)
				{
					// Reads Length/6 whole chunks, so trailing digits that don't fill a chunk are
					// ignored.
					for(int i=0;i< DataLength/6;i++)
					{
						int j=i % 50;
						long C1,C2,C;
						char ct;
						C1=long.Parse(Data.Substring(i*6,6));
						ct=Str[j];
						C2=(long)ct;
						C=C1 ^ C2;
						DecodeResult=DecodeResult+(char)C;
					}
				}
			}
			catch
			{
				// A chunk that long.Parse rejects discards all partial output and returns "".
				DecodeResult="";
			}

			return DecodeResult;

		}
		// 作用：检查并返回表示整数的字符串值的有效性
		// 参数1：需要检查的字符串值
		// 返回：字符串值是否有效
		// 创建时间：2003-8-17
		public static bool IsValidInteger(string s)
		{
			bool ReturnValue=true;
			int i=0;
			int j=0;
			// Accepts only 1 to 14 ASCII digits. A sign, dot or space fails, and so does an empty
			// string: "-5" is false and "00012" is true.
			if(s.Length>0 && s.Length<=14)
			{
				for(i=j; i<s.Length; i++)
				{
					if((s[i]<'0' || s[i]>'9'))
					{
						ReturnValue=false;
						break;
					}
				}
			}
			else
			{
				ReturnValue=false;
			}
			return ReturnValue;
		}

		// 作用：设置Url地址
		// 创建时间：2011-10-17
		public static void SetUrl(ref string Url, string ServerAddress)
		{
			string Url0="";
			string Url1="";
			int k=0; // 第一个/之后的地址
			int j=0;

			for(int i=0;i<Url.Length-1;i++)
			{
				if(Url.Substring(i,2)=="//")
				{
					k=i+2;
					break;
				}
			}
			// With no "//", k stays 0, so the prefix is empty and the search for the suffix starts
			// at index 0.
			if(k>0)
			{
				Url0=Url.Substring(0,k);
			}
			for(int i=k;i<Url.Length;i++)
			{
				if(Url.Substring(i,1)=="/")
				{
					j=i;
					break;
				}
			}
			// When no "/" follows the prefix, the suffix is empty and Url becomes prefix plus
			// ServerAddress.
			if(j>0)
			{
				Url1=Url.Substring(j,Url.Length-j);
			}
			Url=Url0+ServerAddress+Url1;
		}

		// 遍历下拉列表
		
		// 作用：返回给定项的下标，如果列表为空或者没有返回-1
		// 参数1：指定的下拉列表
		// 参数2：需要查询的内容
		// 返回：如果相同返回-1，否则返回下标
		// 创建时间：2003-8-17
		public static int GetItemIndex(ComboBox CB,string S)
		{
			// Returns the index of the first item whose trimmed text equals S exactly. S itself is
			// not trimmed and case matters; -1 means an empty list or no match.
			int ReturnValue=-1;
			int ListItemCount=0;
			int i=0;

            ListItemCount = CB.Items.Count;
			if(ListItemCount>0)
			{
				for (i=0; i<ListItemCount; i++)
				{
					if(CB.Items[i].ToString().Trim()==S) 
					{
						ReturnValue = i;
						break;
					}
				}
			}
			return ReturnValue;
		}

		// 作用：检验一个转换为double型的字符串值是否合法
		// 参数1：需要验证的字符串值
		// 返回：代表该值的字符串值是否有效
		// 创建时间：2003-8-17
		public static bool IsValidNumber(string NumberString)
		{
			bool ReturnValue=true;

            // Rejects input whose byte count in the ANSI code page exceeds its character count, so
            // double-byte characters such as full-width digits fail early.
            if (System.Text.Encoding.Default.GetByteCount(NumberString) > NumberString.Length)
            {
                ReturnValue = false;
            }           

			if(NumberString==".")
				ReturnValue=false;

			bool firstPartValid;

			firstPartValid = ReturnValue;
			int decimalStartIndex;

			if(firstPartValid)
			{
				// Removes leading zeros while the following character isn't '.', '+' or '-'.
				// "007.5" becomes "7.5" and "0.5" is kept; a string starting with a sign is left
				// alone because its first character isn't "0".
				for(;NumberString.Length>1;NumberString=NumberString.Substring(1,NumberString.Length-1))
				{
					
					if(NumberString.Substring(0,1)!="0" || 
						NumberString.Substring(1,1)=="." ||
						NumberString.Substring(1,1)=="+" ||
						NumberString.Substring(1,1)=="-")
						break;
				}

				// Taken after leading zeros are stripped but before any "0" is prefixed below; an
				// index of 0 skips the fraction checks further down.
				decimalStartIndex = NumberString.IndexOf(".");
				if(decimalStartIndex >= 0)
				{
					// Drops trailing zeros after a dot but stops when the character before the
					// last one is the dot, so "7.500" becomes "7.5" and "7.00" becomes "7.0".
					for(;NumberString.Length>1;NumberString=NumberString.Substring(0,NumberString.Length-1))
					{
						if(NumberString.Substring(NumberString.Length-1,1)!="0" ||
							NumberString.Substring(NumberString.Length-2,1)==".")
							break;
					}
				}

				// These two steps complete "7." to "7.0" and ".5" to "0.5", because the pattern
				// below needs digits on both sides of a dot.
				if(NumberString.Length > 0 && NumberString.Substring(NumberString.Length-1,1) == ".")
				{
					NumberString += "0";
				}

				if(NumberString.Length > 1 && NumberString.Substring(0,1) == ".")
				{
					NumberString = "0"+NumberString;
				}
				
				// Pattern is an optional sign, digits, then an optional dot followed by digits, so
				// "1e5", "1,000" and " 1" all fail.
				firstPartValid = Regex.IsMatch(NumberString, "^((-|\\+)?\\d+)(\\.\\d+)?$");
				if(firstPartValid)
				{
					int startZeroCount = 0;
					int symbolAdd = 0;
					int symbolMinus = 0;

					if(decimalStartIndex > 0)
					{
						// No more than ten characters may follow the dot once trailing zeros are
						// gone. Setting startZeroCount to 1 keeps the dot out of the 14-digit
						// count.
						if(NumberString.Trim().Length - decimalStartIndex > 11)
						{
							firstPartValid = false;
						}
						startZeroCount = 1;
					}

					if(firstPartValid && startZeroCount == 1)
					{
						bool isLastCharZero = true;
						for(int i = decimalStartIndex + 1; i < NumberString.Length; i++)
						{
							if(!NumberString.Substring(i,1).Equals("0"))
							{
								isLastCharZero = false;
								break;
							}
						}
						if(isLastCharZero)
						{
							// For an all-zero fraction such as "7.0", the dot and all its zeros
							// are left out of the digit count.
							startZeroCount = NumberString.Length - decimalStartIndex;
						}
					}

					if(firstPartValid)
					{
						if(NumberString.IndexOf('+') >= 0)
							symbolAdd = 1;
						else
							if(NumberString.IndexOf('-') >= 0)
								symbolMinus = 1;

						// Length minus the dot or zero fraction and minus any sign must be at most
						// 14. For example, "-0012.3400" becomes "-0012.34" (the sign blocks the
						// leading-zero strip), and 8-1-1 = 6 passes.
						if(NumberString.Trim().Length - startZeroCount - symbolAdd - symbolMinus > 14)
						{
							firstPartValid = false;
						}
					}
				}

				if(firstPartValid)
				{
					// Final limit of six fraction digits, so "1.1234567" fails even though it
					// passed the ten-character check.
					firstPartValid = IsValidDecimalDigits(NumberString,6);
				}
				
				ReturnValue = firstPartValid;
			}

			return ReturnValue;
		}
		
		public static bool IsValidNumber(string NumberString, bool IsNegativeValid)
		{
			// When IsNegativeValid is true, any value below zero is rejected, so ("-3", true) is
			// false and ("-3", false) is true.
			bool ReturnValue = ClassData.IsValidNumber(NumberString);

			if(ReturnValue)
			{
				if(IsNegativeValid)
				{
					decimal d = decimal.Parse(NumberString);
					if(d < 0)
						ReturnValue = false;
				}
			}
			
			return ReturnValue;
		}

		// 检查存在不止一个点号
		private static bool IncludeMultDot(string NumberString)
		{
			bool ReturnValue = false;
			// The first and last index differ only when there are at least two dots; with no dot
			// both are -1, giving false.
			if(NumberString.IndexOf(".") != NumberString.LastIndexOf("."))
			{
				ReturnValue = true;
			}
			return ReturnValue;
		}

		// 作用：检验一个转换为double型的字符串值总长度是否合法
		// 参数1：需要验证的字符串值
		// 参数2：允许存放字节数的总长度
		// 返回：代表该值的字符串值是否有效
		public static bool IsValidNumber(string NumberString,int L)
		{
			bool ReturnValue=true;
			// 必须满足一个正则表达式
			ReturnValue=Regex.IsMatch(NumberString.Trim(), "^((-|\\+)?\\d+)(\\.\\d+)?$");
	
			// The sign and the dot each take one off the length before it is compared with L.
			// "-123.45" with L=5 gives 7-1-1 = 5 and passes, while L=4 fails; leading zeros still
			// count.
			if(ReturnValue)
			{
				// 除掉符号位和点号，不能超过L位。
				int j=NumberString.IndexOf('.');
				int k=0; // 符号位判断标志 +
				int ReduceSign=0;//符号位判断标志 -
				// A trimmed length minus the dot index above 7 fails, which allows at most six
				// fraction digits.
				if(j>0)
				{
					// 小数部分不能超过7位
					if(NumberString.Trim().Length-j>7)
					{
						ReturnValue=false;
					}
					k=1;// 存在点号
					
				}
				if(ReturnValue)
				{
					// 判断正负符号位
					if(NumberString.IndexOf('+')>=0)
						ReduceSign=1;
					else
						if(NumberString.IndexOf('-')>=0)
							ReduceSign=1;

					if(NumberString.Trim().Length - k -ReduceSign > L)
					{
						ReturnValue = false;
				
					}
				}
				
			}

			return ReturnValue;
		}

		// 作用：检查小数部分位数是否有效
		// 创建时间：2003-8-17
		public static bool IsValidDecimalDigits(string s, int count)
		{
			bool ReturnValue = true;

			int i=s.IndexOf(".");
			if(i > 0)
			{
				// The characters after the dot number s.Length - i - 1, so "1.1234567" with count
				// 6 has 7 and fails. No dot, or a dot at index 0, always passes.
				if(s.Length - i > count + 1)
					ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		// 作用：货币格式化
		// 参数1：需要格式化的字符串
		// 返回：返回格式化后的字符串
		// 创建时间：2004-03-02
		public static string MoneyFormat(string Text)
		{
			string ReturnValue="";
			if(ClassData.IsValidNumber(Text))
				ReturnValue = decimal.Parse(Text).ToString("0.00####");
			return ReturnValue;
		}

		// 作用：检验一个转换为double型的字符串值是否含有点号
		// 参数1：需要验证的字符串值
		// 返回：包含点号返回 true，否则返回 false
		// 创建时间：2003-8-17
		public static bool IncludeDot(string s)
		{
			bool ReturnValue = false;
			for(int i=0; i<s.Length; i++)
			{
				if(s.Substring(i,1)==".")
					ReturnValue = true;
			}
			return ReturnValue;
		}

		// 作用：检查一个字符串值是否包含数字和不在格式化范围内的字符
		// 参数1：需要验证的字符串值
		// 返回：如果包含，则返回true，否则返回false
		// 创建时间：2003-8-17
		public static bool IncludeWord(string s)
		{
			bool ReturnValue=false;
			for(int i=0; i<s.Length; i++)
			{
				// Checks characters, not format: "1.2.3" and "+-" both return false, while any
				// letter or space returns true.
				if((s[i]<'0' || s[i]>'9') && (s[i]!='.' && s[i]!='+' && s[i]!='-'))
					ReturnValue = true;
			}
			return ReturnValue;
		}

		// 作用：检查字符串长度是否超过指定值
		// 参数1：字符串
		// 参数2：字符串最大长度
		// 参数3：字符串含义提示
		// 参数4：错误信息
		public static bool CheckStringLength(string String, int MaxLength, string TipString, ref string ErrorMessage)
		{
			bool ReturnValue=true;
			for(int i=0;i<String.Length;i++)
			{
				string cStr=String.Substring(i,1);
				// Stops at the first forbidden character but still runs the length check, so both
				// messages can be added. ErrorMessage is appended to, never cleared, which lets a
				// caller collect messages for several fields.
				if((cStr=="\"" || cStr=="'" || cStr=="\\" || cStr==";"))
				{
					ReturnValue=false;
					ErrorMessage=ErrorMessage+"“"+TipString+"” 中包含非法字符单引号、双引号、分号或斜线，请去除。\n\n";
					break;
				}
			}
			
			if(String.Length > MaxLength)
			{
				ReturnValue=false;
				string StrErrorMessage="“"+TipString+"” 的内容超过了最大长度，最大长度为"+MaxLength.ToString()+"个字符。\n\n";
				ErrorMessage=ErrorMessage+StrErrorMessage;
			}
			return ReturnValue;
		}

		// 作用：将一个字符串转为 decimal ，无效则为0
		// 参数1：需要转换的字符串值
		// 返回：代表该值的字符串值
		// 创建时间：2003-8-08
		public static decimal ToDecimal(string DecimalString)
		{
			decimal ReturnValue;
			// Anything the one-argument IsValidNumber rejects, including "", gives 0, so a result
			// of 0 can't be told apart from a real "0".
			if(ClassData.IsValidNumber(DecimalString))
			{
				ReturnValue = decimal.Parse(DecimalString);
			}
			else
			{
				ReturnValue = 0;
			}
			return ReturnValue;
		}

		// 设置下拉列表的文本
		
		// 作用：通过比较列表框边，不区分大小写
		// 参数1：下拉列表
		// 参数2：需要设置的字符串值
		// 创建时间：2003-8-17
		public static void SetText(ref ComboBox CB, string CBText)
		{
			bool HaveFound = false;
			int i = 0;
			for(i = 0; i < CB.Items.Count; i++)
			{
				// Both sides are trimmed and upper-cased and the first match is selected;
				// otherwise Text is set to CBText as given.
				if(CB.Items[i].ToString().Trim().ToUpper() == CBText.Trim().ToUpper())
				{
					CB.SelectedIndex = i;
					HaveFound = true;
					break;
				}
			}
			if(!HaveFound)
				CB.Text = CBText;
		}

		// 作用：去除字符串中数值前面的0和末尾的.0。
		// 参数1：需要去除0的字符串值
		// 返回：返回代表实际数值且无数值前面和末尾的0的字符串值
        public static string CutZero(string NumberString)
        {
            string ReturnValue;

            // Trims, drops a leading "+" and keeps a leading "-" to put back at the end. For
            // example, "+007.500" becomes "7.5" and "-12.0" becomes "-12".
            ReturnValue = NumberString.Trim();
            if (ReturnValue.Length > 0)
            {
                string Symbol;
                Symbol = "";

                if (ReturnValue.Substring(0, 1) == "+")
                {
                    ReturnValue = ReturnValue.Substring(1, ReturnValue.Length - 1);
                }
                else if (ReturnValue.Substring(0, 1) == "-")
                {
                    Symbol = "-";
                    ReturnValue = ReturnValue.Substring(1, ReturnValue.Length - 1);
                }

                for (int i = 0; i < ReturnValue.Length; i++)
                {
                    if (ReturnValue.Substring(i, 1) != "0")
                    {
                        ReturnValue = ReturnValue.Substring(i, ReturnValue.Length - i);
                        break;
                    }
                }

                if (ReturnValue.Length == 0)
                    ReturnValue = "0";
                else
                    if (ReturnValue.IndexOf(".") >= 0)
                    {
                        // Trailing zeros are cut only when a dot is present, so "120" keeps its
                        // zero; a dot left at the end is then removed.
                        for (int i = ReturnValue.Length - 1; i >= 0; i--)
                        {
                            if (ReturnValue.Substring(i, 1) != "0")
                            {
                                ReturnValue = ReturnValue.Substring(0, i + 1);
                                break;
                            }
                        }
                        if (ReturnValue.Length == 1)
                        {
                            if (ReturnValue == ".")
                                ReturnValue = "0";
                        }
                        else
                            if (ReturnValue.Substring(ReturnValue.Length - 1, 1) == ".")
                                ReturnValue = ReturnValue.Substring(0, ReturnValue.Length - 1);
                    }
                ReturnValue = Symbol + ReturnValue;
            }
            return ReturnValue;
		}

		// 作用：生成字符串的拼音编码函数
		// 参数1：需要生成拼音编码的字符串
		// 参数2：是否需要获得每一字的全拼音
		// 参数3：是否将其他字符（符号、英语等）转变为"?"
		// 参数4：是否将拼音中的英文与数字转变为拼音码
		// 返回：含有拼音码的字符串
		// 创建时间：2010-03-19
		public static string MakeSpellCode(string stText,
			bool isPickPYAll, bool isConvertAll, bool isIncludeAll)
		{
			int i,n;
			string stUni,strOut;

			stUni="";
			strOut="";
			i=0;
			// GB18030 bytes are scanned. A byte of at least 0x81 followed by a byte of at least
			// 0x40 is handled as one two-byte character, and any other byte is handled alone.
			Encoding uniEncoding=Encoding.GetEncoding("GB18030");
			byte[] uniByte=uniEncoding.GetBytes(stText);
			int len=uniByte.Length;
			while(i<len)
			{
		
				if(uniByte[i]>=0x81 && uniByte[i+1]>=0x40)
				{
					switch(uniByte[i])
					{
						// Subtracts 128 from the trail byte and decodes the result as one byte, so
						// 0xC1 becomes 0x41, which is "A". The result is dropped unless
						// isIncludeAll is set or it is listed in characterANDnum.
						case 0xA3:
							byte[] signByte=new byte[1];
							signByte[0]=(byte)(uniByte[i+1]-128);
							stUni=uniEncoding.GetString(signByte);
							if (!isIncludeAll && isInCharacterANDnum(stUni.Substring(0,1)))
								stUni="";							
							break;
						// A trail byte above 0xA0 indexes CharIndex from 0, so 0xA1 maps to index
						// 0; lower trail bytes give "?" or "" depending on isConvertAll.
						case 0xA2:
							if(uniByte[i+1]>0xA0)
								stUni=CharIndex[uniByte[i+1]-0xA0-1];
							else if(isConvertAll)
								stUni="?";
							else
								stUni="";
							break;
						// Trail ranges 0xA1–0xB8 and 0xC1–0xD8 both map to CharIndex2 indexes 0 to
						// 23, so they yield the same upper-cased entry.
						case 0xA6:
							if(uniByte[i+1]>=0xA1 && uniByte[i+1]<=0xB8)
								stUni=CharIndex2[uniByte[i+1]-0xA0-1].ToUpper();
							else if(uniByte[i+1]>=0xC1 && uniByte[i+1]<=0xD8)
								stUni=CharIndex2[uniByte[i+1]-0xC0-1].ToUpper();
							else if(isConvertAll)
								stUni="?";
							else
								stUni="";
							break;
					}
					if(uniByte[i]!=0xA2 && uniByte[i]!=0xA3 && uniByte[i]!=0xA6)
					{
						// Other lead bytes index PyCodeIndex by (lead-0x81, trail-0x40). A value
						// of 0 means no entry; otherwise n is a 1-based index into PyMusicCode,
						// giving its first letter or, with isPickPYAll, the whole entry.
						n=ClassData.PyCodeIndex[uniByte[i]-0x81,uniByte[i+1]-0x40];
						if(n==0)
						{
							if(isConvertAll)
								stUni="?";
							else
								stUni="";
						}
						else
						{
							if(!isPickPYAll)
								stUni=PyMusicCode[n-1].ToUpper().Substring(0,1);
							else
								stUni=PyMusicCode[n-1].ToUpper();
						}
					}
					strOut=strOut+stUni;
					i+=2;
				}
				else if(uniByte[i]==0x20)
				{	// 去掉空格
					// ASCII spaces are always dropped, whatever the flags.
					i++;
				}
				else
				{
					byte[] charByte=new byte[1];
					charByte[0]=uniByte[i];
					// A single byte is kept, upper-cased, if isIncludeAll is set or
					// characterANDnum lists it.
					if (isIncludeAll || isInCharacterANDnum(uniEncoding.GetString(charByte)))
					{
						byte[] t=new byte[1];
						t[0]=uniByte[i];
						strOut=strOut+uniEncoding.GetString(t).ToUpper();
					}
					i++;
				}
			}
			return strOut;
		}

		private static bool isInCharacterANDnum(string tempStr)
		{
			bool returnValue=false;
			// Linear search for an exact match in characterANDnum.
			for (int i=0,n=characterANDnum.Length; i<n; i++)
			{
				if (tempStr==characterANDnum[i])
				{
					returnValue=true;
					break;
				}
			}
			return returnValue;
		}


		// Access数据库相关==============================

		// 作用：将以\分割的字符串转为字符串集合
		// 参数1：以\分割的字符串
		// 返回：字符串集合
		// 创建时间：2006-05-16
		public static System.Collections.ArrayList GetStringList(string ListString)
		{
			ArrayList ReturnValue=new ArrayList();

			string Temp="";
			
			if(ListString.Length>0)
			{
				int i=0; // 判断子字段的起始位置
				// Splits on backslashes and keeps empty fields. "a\\\\b" gives "a", "", "b"; "\\a"
				// gives "", "a"; a trailing "\\" adds no empty field; "" gives an empty list.
				int k=ListString.IndexOf('\\',i); // 分隔符位置
				
				while (k>=0)
				{
					if(k>i)//==分割符号开头
					{
						Temp=ListString.Substring(i,k-i);
						ReturnValue.Add(Temp);
						i=k+1;
						if(i>=ListString.Length)
							break;
					}
					else
					{
						Temp="";
						ReturnValue.Add(Temp);
						i=k+1;
						if(i>=ListString.Length)
							break;
					}
					k=ListString.IndexOf('\\',i);
				}// end of while

				// Picks up the text after the last separator, when there is any.
				if(i<ListString.Length) // 末尾没有分隔符
				{
					Temp=ListString.Substring(i,ListString.Length-i);
					ReturnValue.Add(Temp);
				}
				
			}
			return ReturnValue;
		}

		// 作用：将字符串集合转化为一个按照\分割的字符串
		// 参数1：需要转换的字符串集合
		// 返回：按照\分割的字符串
		// 创建日期：2006-05-18
		public static string GetListString(System.Collections.ArrayList StringList)
		{
			string ReturnValue="";
			if(StringList.Count>0)
			{
				// Joins with backslashes. Because GetStringList drops a trailing empty field, a
				// list ending in "" doesn't survive a round trip.
				ReturnValue=StringList[0].ToString();
				if(StringList.Count>1)
				{
					for(int i=1;i<StringList.Count;i++)
					{
						ReturnValue=ReturnValue+"\\"+StringList[i].ToString();
					}
				}
			}
			return ReturnValue;
		}

		// 作用：确保以.MDB结尾的文件名是有效的
		// 参数1：需要验证的文件名
		// 返回：有效的文件名
		// 创建时间：2007-04-21
		public static string FixExternFileName(string FileName)
		{
			string ReturnValue="";

			int HaveExternNameIndex=0;
			bool HaveExternName=false;

			// 是否存在.
			for(int i=FileName.Length-1;i>=0;i--)
			{
				if(FileName.Substring(i,1)==".")
				{
					HaveExternName=true;
					HaveExternNameIndex=i;
					break;
				}
			}

			//存在.
			if(HaveExternName)
			{

				// Takes the text from the last dot onward, so "data.txt" becomes "data.txt.MDB"
				// and "x.Mdb" becomes "x.Mdb.MDB"; only ".MDB" and ".mdb" are kept as they are.
				string ExternName=FileName.Substring(HaveExternNameIndex,FileName.Length-HaveExternNameIndex);
				if(ExternName==".MDB" || ExternName==".mdb")
				{
					ReturnValue=FileName;
				}
				else
				{
					ReturnValue=FileName+".MDB";
				}
			}
			else
			{
				ReturnValue=FileName+".MDB";
			}
			return ReturnValue;

		}

		// 作用：从带有路径的文件名中读取文件名
		// 参数1：带有路劲的文件名
		// 返回：文件名
		// 创建时间：2007-05-14
		public static string GetShortFileName(string FileName)
		{
			string ReturnValue="";
			
			int HaveSlash=0;
			bool HaveSlashBool=false;

			// 是否存在/
			for(int i=FileName.Length-1;i>=0;i--)
			{
				if(FileName.Substring(i,1)=="\\")
				{
					HaveSlashBool=true;
					HaveSlash=i;
					break;
				}
			}

			//存在/
			if(HaveSlashBool && HaveSlash != FileName.Length -1)
			{
				ReturnValue=FileName.Substring(HaveSlash+1,FileName.Length-HaveSlash-1);
			}
			else
			{
				ReturnValue=FileName;
			}
			return ReturnValue;
		}

		// 作用：从带有路径的文件名中读取路径
		// 参数1：带有路劲的文件名
		// 返回：路径
		// 创建时间：2007-05-14
		public static string GetFilePath(string FileName)
		{
			string ReturnValue="";
			
			int HaveSlash=0;
			bool HaveSlashBool=false;
			// 是否存在/
			for(int i=FileName.Length-1;i>=0;i--)
			{
				if(FileName.Substring(i,1)=="\\")
				{
					HaveSlashBool=true;
					HaveSlash=i;
					break;
				}
			}

			//存在/
			if(HaveSlashBool && HaveSlash!=0)
			{
				ReturnValue=FileName.Substring(0,HaveSlash);
			}
			else
			{
				ReturnValue="";
			}
			return ReturnValue;
		}

        // 作用：获得数据库存储时的加密解密键值
		// 创建时间：2007-08-23
        public static string GetDBPWD()
        {
			string ReturnValue="";
			string[] TW=new string[5];
			TW[0]="key_part_1";
			TW[1]="key_part_2";
			TW[2]="key_part_3";
			TW[3]="key_part_4";
			TW[4]="key_part_5";

			// Builds 15 characters column by column: position 0 of parts 0 to 4, then position 2
			// of each, then position 4. Each part needs at least five characters.
			for(int j=0;j<6;j=j+2)
			{
				for(int i=0;i<5;i++)
				{
					ReturnValue=ReturnValue+TW[i].Substring(j,1);
				}
			}
			return ReturnValue;
		}

		// ===============================================
		// 通用计算

		// 作用：比较两个字符串值
		// 参数1：第一个自字符串
		// 参数2：第二个自字符串
		// 返回值：第一个自字符串比第二个大返回1，相等返回0，比第二个小返回-1
		// 创建时间：2007-08-01
		public static int StringCompare(string Str1,string Str2)
		{
			int ReturnValue=0;
			int len=Str1.Length;
			if (Str2.Length<Str1.Length)
				len=Str2.Length;
			// Compares raw character codes, not culture rules, so "B" vs "a" gives -1 (66 < 97).
			// When one string is a prefix of the other, the longer one is larger, so "abc" vs "ab"
			// gives 1.
			for(int i=0;i<len;i++)
			{
				if(Str1[i]>Str2[i])
				{
					ReturnValue=1;
					break;
				}
				else if(Str1[i]<Str2[i])
				{
					ReturnValue=-1;
					break;
				}
			}
			if (ReturnValue==0)
			{
				if (Str1.Length>Str2.Length)
					ReturnValue=1;
				else if (Str1.Length<Str2.Length)
					ReturnValue=-1;
			}
			return ReturnValue;
		}

		//===============================================
		// 电脑硬件信息

		// 作用：获得计算机的CPUID
		// 更改时间：2011-10-14
		public static string GetCPUID() 
		{
			string cpuInfo = "";
			cpuInfo = "";
			try 
			{
				ManagementObjectSearcher mySearch = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
				ManagementObjectCollection myCollection = mySearch.Get();
				
				foreach (ManagementObject mo in myCollection)
				{
					// Concatenates every processor's ProcessorId with no separator; an exception
					// returns whatever was gathered up to that point.
					cpuInfo+=mo["ProcessorId"].ToString().Trim();
				}
			} 
			catch {  }

			return cpuInfo;    
		}

		public static string getCPUID()
		{
			return GetCPUID();
		}

		// 作用：获得硬盘ID
		// 更改时间：2011-10-14
		public static string GetHardDiskID()
		{
			try
			{
				ManagementObjectSearcher MyMOS = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
				string ReturnValue="";
				foreach (ManagementObject MyMO in MyMOS.Get())
				{
					// Takes only the first Win32_PhysicalMedia instance; a missing serial or any
					// WMI error gives "".
					ReturnValue = MyMO["SerialNumber"].ToString().Trim();
						break;
				}
				return ReturnValue;
			}
			catch
			{
				return "";
			}
		}

		// 作用：获得计算机BIOS序列号
		// 更改时间：2011-04-21
		public static string GetBIOSNumber() 
		{
			ManagementObjectSearcher query = new ManagementObjectSearcher("Select SerialNumber From Win32_BIOS");
			string cpu = null;
			// Keeps the last instance's SerialNumber; returns null when there is none, and any
			// exception reaches the caller.
			foreach (ManagementObject mo in query.Get()) 
			{                    
				cpu = mo["SerialNumber"].ToString();
			}
			return cpu;
		}

		//作用：检验是否是有效的IP地址
		// 创建时间1：2007-07-01
		public static bool IsValidIP(string strIn)
		{
			// Four dot-separated parts, each 0 to 255 with up to three digits, so "010" is allowed
			// and "256" is not.
			string DBCCase = @"^((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))$";
			return Regex.IsMatch(strIn, DBCCase);			
		}

		//作用：验证邮箱是否合法
		// 创建时间：2007-07-12
		public static bool IsValidEmail(string strIn)
		{
			// A local part of word characters, '-' or '.', then '@', then dotted domain labels or
			// a bracketed numeric form, ending in 2 to 4 letters or 1 to 3 digits.
			return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");		
		}

		//作用：验证手机号是否合法，只支持移动号码
		// 创建时间：2007-07-12
		// 修改时间：2007-07-13，支持移动12位手机号
		public static bool IsValidMobilePhoneID(string strIn)
		{
			//不能带格式化字符
			bool ReturnValue=true;
			int j=0;

			// Requires 11 or 12 ASCII digits and rejects a "106" prefix; the length test makes
			// Substring(0,3) safe.
			if(strIn.Length==11 || strIn.Length==12)
			{
				if (strIn.Substring(0,3).Equals(@"106"))
					ReturnValue=false;
				else
				{
					for(int i=j; i<strIn.Length; i++)
					{
						if(strIn[i]<'0' || strIn[i]>'9')
						{
							ReturnValue=false;
							break;
						}
					}
					
				}
			}
			else
			{
				ReturnValue=false;
			}

			return ReturnValue;
		}

		// 作用：全角符号转半角符号
		// 创建时间：2008-09-03
		public static string ToDBCCase(string QJstr)
		{
			char[] chars = QJstr.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				byte[] bytes = System.Text.Encoding.Unicode.GetBytes(chars, i, 1);
				// Checks for a UTF-16 little-endian character from U+FF01 to U+FF5E. Adding 32 to
				// the low byte and zeroing the high byte maps it to U+0021 through U+007E, so
				// U+FF21 becomes "A".
				if (bytes.Length == 2 && bytes[1] == 255 && bytes[0] >= 0x01 && bytes[0] <= 0x5E)
				{
					bytes[0] = (byte)(bytes[0] + 32);
					bytes[1] = 0;
					chars[i] = System.Text.Encoding.Unicode.GetChars(bytes)[0];
				}
			}
			string sResult = new string(chars);
			return sResult;
		}


		// 作用：获得计算机的Mac地址
		// 更改时间：2011-10-14
		public static string GetMacAddress()
		{
			ManagementClass mc;
			mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection moc = mc.GetInstances();
			string macAddress="";
			foreach(ManagementObject mo in moc)
			{
				if((bool)mo["IPEnabled"] == true)
				{
					// Appends each IP-enabled adapter's MAC followed by "/", so two adapters give
					// "first/second/".
					macAddress = macAddress + mo.Properties["MACAddress"].Value.ToString()+"/";
				}
			}
			return macAddress;
		}

		public static string GetComputerSN()
		{
			// The cache is filled only while computerSN equals "", so an empty MAC result leads to
			// another WMI query on the next call.
			if(computerSN == "")
			{
				computerSN= ClassData.GetMacAddress();
			}
			return computerSN;
		}

		// 作用：按照格式化将数据集保存到Excel文件中
		public static bool ExportDSToExcel(System.Data.DataSet DS,
			string filePath, ref string ErrorMessage)
		{
			bool ReturnValue=false;
			try
			{
				// Opens in append mode with GB2312, so a second export to the same path adds below
				// the first. The output is tab-separated text from Tables[0] only.
				StreamWriter sw = new StreamWriter(filePath,true, System.Text.Encoding.GetEncoding("GB2312"));
				//写出列名称   
				for (int i = 0; i < DS.Tables[0].Columns.Count; i++)
				{
					sw.Write(DS.Tables[0].Columns[i].ColumnName+"\t");
				}  
				sw.WriteLine();   
				//写出各行数据   
				for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
				{
					for (int j = 0; j < DS.Tables[0].Columns.Count; j++)
					{
						// Each trimmed cell is followed by a tab, so every line, including the
						// header, ends with a tab.
						sw.Write(DS.Tables[0].Rows[i][j].ToString().Trim()+"\t");      
					}     
					sw.WriteLine();   
				}
				sw.Close();
				ReturnValue=true;
			}
			catch(Exception Err)
			{
				// Appends rather than replaces ErrorMessage, and the method returns true only
				// after the writer closes normally.
				ErrorMessage=ErrorMessage+"错误代码：0803131202。将数据集插入Excel文件失败！\n"+Err.ToString();
			}
			return ReturnValue;
		}
	}
}
