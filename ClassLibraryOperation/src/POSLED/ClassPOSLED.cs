/*
 * Sends control sequences and amounts to a display on a serial port through a StreamWriter opened
 * on a Win32 file handle. Open must succeed before any write method is called. ShowPrice, ShowSum,
 * ShowPay and ShowChange each clear the line, select a label, trim the amount with FormatString
 * and pass it to ShowNumber.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassLibraryOperation.POSLED
{
	public class ClassPOSLED
	{
		[DllImport("Kernel32.dll")]
		private static extern IntPtr CreateFile(
			string filename,
			[MarshalAs(UnmanagedType.U4)] FileAccess fileaccess,    
			[MarshalAs(UnmanagedType.U4)] FileShare fileshare,      
			int securityattributes,    
			[MarshalAs(UnmanagedType.U4)] FileMode creationdisposition,
			int flags, 
			IntPtr template);

		private StreamWriter POSLEDStream;

		private string port = "COM1" ;   // port of POSLED.

		/// <summary>
		/// Only "right" makes ShowNumber send the position sequence; any other value writes the
		/// number alone.
		/// </summary>
		private string numberAlign = "right";

		public ClassPOSLED(string POSLENPort)
		{
			port = POSLENPort ;
		}

		public bool Open()
		{
			bool flag = true ;
           
			// Opens the existing port for writing only; it passes no flags and no template.
			IntPtr HWND = CreateFile(port, FileAccess.Write, FileShare.Write, 0, FileMode.Open, 0, IntPtr.Zero);
           
			// CreateFile returns -1 on failure; POSLEDStream then stays unset and Open returns
			// false.
			if(HWND.ToInt32() == -1)
			{
				flag = false ;
			}
			else
			{
				FileStream lowlevelCOMstream = new FileStream(HWND, FileAccess.ReadWrite);
				// All text sent to the device is encoded with code page 936.
				POSLEDStream = new StreamWriter(lowlevelCOMstream, System.Text.Encoding.GetEncoding(936)); 
			}

			return flag ;
		}

		public void Close()
		{
			// Errors are swallowed, including the one thrown when Open never created the writer.
			try
			{
				POSLEDStream.Close();
			}catch
			{
			}
		}

		public void ClearScreen()
		{
			POSLEDStream.Write((Char)0x0c);
		}

		public void ClearLine ()
		{
			POSLEDStream.Write((Char)0x18); 
		}
		public void ShowNumber (double number)
		{
			// Keeps at least two and up to eight decimals, then cuts the text to eight characters,
			// so 12345.678901 becomes "12345.67".
			string numberstring = number.ToString("0.00######");

			if(numberstring.Length > 8)
			{
				numberstring = numberstring.Substring(0, 8);
			}

			ShowNumber(numberstring);
		}

		public void ShowNumber (string numberString)
		{
			if(numberAlign == "right")
			{
				// Starts at 9 minus the text length, then adds 1 if there is a dot: "12.50" gives
				// 9 - 5 + 1 = 5, sent as "l5".
				int i = 9 - numberString.Length;
				if(numberString.IndexOf(".") >= 0)
				{
					i += 1;
				}

				POSLEDStream.Write((Char)0x1b + "l" + i.ToString());
            
			}

			POSLEDStream.WriteLine(numberString);

		}

		public void ShowPriceLabel()
		{
			POSLEDStream.Write((Char)0x1b + "s1");
		}

		public void ShowSumLabel()
		{
			POSLEDStream.Write((Char)0x1b + "s2");
		}

		public void ShowPayLabel()
		{
			POSLEDStream.Write((Char)0x1b + "s3");
		}

		public void ShowChangeLabel()
		{
			POSLEDStream.Write((Char)0x1b + "s4"); 
		}

		public void hideAllLabels()
		{
			POSLEDStream.Write((Char)0x1b + "s0"); 
		}


		/// <summary>
		/// Text over 9 characters is cut to 9 if a dot falls inside it, otherwise to 8:
		/// "123456789.5" becomes "12345678" and "1234567.89" becomes "1234567.8".
		/// </summary>
		public string FormatString(string numberString)
		{
			string formateString = numberString;
			if(formateString.Length > 9)
			{
				formateString = formateString.Substring(0, 9);
				if(formateString.IndexOf(".") == 8||formateString.IndexOf(".") < 0)
				{
					formateString = formateString.Substring(0, 8);
				}
			}

			return formateString;
		}

		public void ShowPrice(decimal price)
		{
			ClearLine();
			ShowPriceLabel();
			string numberString = FormatString(price.ToString("0.00####"));
			ShowNumber(numberString);
		}

		public void ShowSum(decimal sum)
		{
			ClearLine();
			ShowSumLabel();
			string numberString = FormatString(sum.ToString("0.00####"));
			ShowNumber(numberString);
		}

		public void ShowPay(decimal pay)
		{
			ClearLine();
			ShowPayLabel();
			string numberString = FormatString(pay.ToString("0.00####"));
			ShowNumber(numberString);
		}

		public void ShowChange( decimal change)
		{
			ClearLine();
			ShowChangeLabel();
			string numberString = FormatString(change.ToString("0.00####"));
			ShowNumber(numberString);
		}       
	}
}
