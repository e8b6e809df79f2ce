/*
 * Drives a receipt printer opened by path through the Win32 CreateFile call, writing text to it
 * through a StreamWriter in code page 936. Open must succeed before any other method, since every
 * print path writes to the stream it creates, and Close ends the session. Text goes out through
 * Print, which first turns full-width ASCII forms into half-width ones. The aligned overload,
 * titles, splitters, header and sale-item rows build fixed-column strings for a width of 32 or 42
 * and hand each line to Print. The double-width flag set by SetDoubleWidth halves the column count
 * used when centring or right-aligning.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using ClassLibraryCommon;
 
namespace ClassLibraryOperation.POSPrinter {
    /// <summary>
    /// 说明：打印机接口
    /// </summary>
    public class POSPrinter {

        /// <summary>
        /// Null until Open succeeds, and every writing method dereferences it, so calling them
        /// before a successful Open throws. StreamWriter buffers by default, so text reaches the
        /// port only when the buffer fills or Close flushes it.
        /// </summary>
        private StreamWriter printerStream = null;
        /// <summary>
        /// Returns the raw handle for the port name; Open treats -1 as failure.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern IntPtr CreateFile(string filename,
                  [MarshalAs(UnmanagedType.U4)] FileAccess fileaccess, 
                  [MarshalAs(UnmanagedType.U4)] FileShare fileshare,
                  int securityattributes,
                  [MarshalAs(UnmanagedType.U4)] FileMode creationdisposition,
                  int flags,
                  IntPtr template);
       
        private string port = "";//打印机通讯端口
        /// <summary>
        /// Only 32 and 42 have layouts in the splitter, header and sale-item methods. Any other
        /// value makes those methods print nothing.
        /// </summary>
        private int maxWidth = 32;//打印机打印宽度 
        private string openCommandString = "";//打开钱箱命令字符串
        /// <summary>
        /// Set and cleared by SetDoubleWidth and ClearDoubleWidth. While it is true, the centre and
        /// right layouts halve maxWidth, so 32 becomes 16 columns.
        /// </summary>
        private bool doubleWidth = false;//是否是倍宽打印

        /// <summary>
        /// Separator for the comma-delimited cash drawer command in OpenMoneyBox.
        /// </summary>
        private char[] splictChar = new char[] { ',' };
             
        //构造函数
        /// <summary>
        /// 打印机打印对象初始化
        /// </summary>
        /// <param name="printerPort">打印机端口</param>
        /// <param name="width">打印机每行字符(英文)数量，16 列宽度指定为 32 数字，24 列宽度指定为 42 数字 </param>
        /// <param name="openMoneyBoxCommandString">打开钱箱命令字符串</param>
        public POSPrinter(string printerPort, int width, string openMoneyBoxCommandString) {
            // Stores the settings without checking them and does not open the port; Open must be
            // called separately.
            port = printerPort;
            maxWidth = width;
            openCommandString = openMoneyBoxCommandString;
        }

        //打开打印机端口
        /// <summary>
        /// 打开打印机端口(createfile方式)
        /// </summary>
        /// <returns>bool类型</returns>
        public bool Open() {
            bool isOk = true;
            // FileMode.Open requires the port to exist already, and nothing is created.
            IntPtr lvptr = CreateFile(port,FileAccess.Write, FileShare.Write, 0, FileMode.Open, 0, IntPtr.Zero);
            // -1 is the invalid handle value CreateFile returns on failure. In that case the
            // stream stays null and false is returned.
            if (lvptr.ToInt32() == -1){
                isOk = false;
            } else {
                // This FileStream constructor takes ownership of the handle, so closing the writer
                // also closes the port.
                FileStream printerFile = new FileStream(lvptr, FileAccess.ReadWrite);
                // Code page 936 is a double-byte Chinese encoding. The alignment helpers count
                // each character at or above U+0100 as two columns.
                printerStream = new StreamWriter(printerFile, Encoding.GetEncoding(936));
            }
            return isOk;
        }

        //关闭打印机端口
        /// <summary>
        /// 关闭打印机端口
        /// </summary>
        public void Close() {
            // Any exception, including the null reference left when Open never succeeded, is
            // swallowed, so Close can be called unconditionally.
            try {
                printerStream.Close();
            }
            catch{
            }
        }

        //打开钱箱
        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void OpenMoneyBox() {
            // An empty command string sends nothing.
            if (openCommandString != "") {
                string realString = "";
                // Empty tokens are dropped, so "65,,66" yields two tokens.
                string[] commandStrings = openCommandString.Split(this.splictChar,StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < commandStrings.Length; i++) {
                    // Tokens that ClassData.IsValidInteger accepts become the character with that
                    // code, and other tokens are copied as text, e.g. "65,B" builds "AB". The
                    // result is written through the writer's code page 936 encoding, not as raw
                    // bytes.
                    if (ClassData.IsValidInteger(commandStrings[i])) {
                        // Convert.ToChar throws for values outside 0 to 65535.
                        realString = realString + Convert.ToChar(int.Parse(commandStrings[i]));
                    } else {
                        realString += commandStrings[i];
                    }
                }
                this.printerStream.Write(realString);
            }
        }

        //走纸（打印完毕后）执行换行操作
        /// <summary>
        /// 末尾走几行纸，在打印完毕之后执行
        /// </summary>
        /// <param name="feedLines">想走的行数</param>
        public void Feed(string feedLines) {
            // Missing or non-numeric input falls back to four lines. Zero or negative counts write
            // no lines.
            int lines = 4;
            if(int.TryParse(feedLines, out lines) == false){
              lines = 4;
            }
            for (int i = 0; i < lines; i++) {
                // Each feed line is a single space followed by the writer's newline.
                this.printerStream.WriteLine(" ");
            }

            // Width 32 stops after the blank lines. Every other width also sends the two-character
            // command below through Print, which adds a newline.
            if (this.maxWidth == 32) {
                return;
            }
            this.Print("\x1b" + "i");
        }

        //倍宽打印
        /// <summary>
        /// 设置为倍宽打印
        /// </summary>
        public void SetDoubleWidth() {
            // Both sequences are written without a newline, so they reach the printer ahead of the
            // next printed text. The flag set after them affects only layouts computed later.
            this.printerStream.Write("\x1b" + "!" + " ");
            this.printerStream.Write("\x1c" + "!" + "\x04");
            this.doubleWidth = true;
        }

        //清除倍宽打印
        /// <summary>
        /// 取消倍宽打印设置
        /// </summary>
        public void ClearDoubleWidth() {
            // Mirrors SetDoubleWidth with zero arguments and resets the flag. PrintSplitter calls
            // this on every call, so a splitter always ends double-width mode.
            this.printerStream.Write("\x1b" + "!" + "\x00");
            this.printerStream.Write("\x1c" + "!" + "\x00");
            this.doubleWidth = false;
        }

        //打印内容
        /// <summary>
        /// 打印一行(不指定对齐方式，左对齐)
        /// </summary>
        /// <param name="printString">打印的内容</param>
        public void Print(string printString) {
            // WriteLine appends the newline that ends the printed line. No wrapping or padding is
            // done here.
            printString = ToDBCCase(printString);
            this.printerStream.WriteLine(printString);
        }

        //打印内容
        /// <summary>
        /// 打印一行，指定对齐方式
        /// </summary>
        /// <param name="printString">打印内容</param>
        /// <param name="alignment">对齐方式("left"左对齐，"center"居中，"right"右对齐)</param>
        public void Print(string printString,string alignment) {
            printString = ToDBCCase(printString);
            // Matching is case-sensitive on three spellings of each value. Any other value,
            // including null, matches no case and prints nothing.
            switch (alignment) {
                case "left":
                case "Left":
                case "LEFT":
                    Print(printString);//左对齐
                    break;
                case "center":
                case "Center":
                case "CENTER":
                    // The helpers split the text into lines of at most the current width and pad
                    // only the last line.
                    ArrayList list = this.GetCenterPrintStrings(printString);//居中
                    for(int i = 0; i<list.Count;i++)
                        Print(list[i].ToString());
                    break;
                case "right":
                case "Right":
                case "RIGHT":
                    list = this.GetRightPrintStrings(printString);//右对齐
                    for (int i = 0; i < list.Count; i++)
                        Print(list[i].ToString());
                    break;
            }
        }

        //输出指定类型的分割线
        /// <summary>
        /// 输出指定类型的分割线
        /// </summary>
        /// <param name="type">分割线类型(0为'-'，1为'_'，2为'—')</param>
        public void PrintSplitter(int type) {
            // Double width is cleared first so the splitter is printed at normal width.
            this.ClearDoubleWidth();//清除倍宽打印设置
            // Widths other than 32 or 42, and types other than 0 to 2, print nothing.
            switch (maxWidth){
                case 32://16寸
                    switch (type) {
                        case 0://'-'点分割线
                            this.Print("--------------------------------");
                            break;
                        case 1://'_'实线分割线
                            this.Print("________________________________");
                            break;
                        case 2://'—'
                            // This dash is double-byte in code page 936, so 16 of them fill 32
                            // columns; the 42-column case uses 21.
                            this.Print("————————————————");
                            break;
                    }
                    break;
                case 42://24寸
                    switch (type) {
                        case 0:
                            this.Print("------------------------------------------");
                            break;
                        case 1:
                            this.Print("__________________________________________");
                            break;
                        case 2:
                            this.Print("—————————————————————");
                            break;
                    }
                    break; 
            }

        }

        //输出标题 Title为文字内容，bool doublewidth表示是否倍宽打印
        /// <summary>
        /// 输出标题
        /// </summary>
        /// <param name="Title">文字内容</param>
        /// <param name="doubleWidth">是否倍宽打印</param>
        public void PrintTitle(string Title, bool doubleWidth) {
            // The parameter shadows the field. SetDoubleWidth sets the field before centring, so
            // GetCenterPrintStrings halves the width, e.g. a 42-column title is centred within 21.
            if (doubleWidth) {
                this.SetDoubleWidth();
            }
            this.Print(Title, "center");
            if (doubleWidth) {
                this.ClearDoubleWidth();
            }
        }

        //输出头部信息
        /// <summary>
        /// 输出打印小票列模式自己的title
        /// </summary>
        public void PrintHeader(bool showRetailPrice) {
            // Prints a splitter, the column captions for the chosen width, then a second splitter;
            // each splitter also clears double width.
            this.PrintSplitter(0);
            switch (maxWidth) {
                case 32://16寸
                    // With showRetailPrice the captions include an original-price column, matching
                    // the five-value PrintSellItem row; without it they match the four-value row.
                    if (showRetailPrice) {
                        this.Print("商品    原价   售价  数量   金额");
                    } else {
                        this.Print("商品    售价      数量      金额");
                    }
                    break;
                case 42://24寸
                    if (showRetailPrice) {
                        this.Print("商品       原价     售价     数量     金额");
                    } else {
                        this.Print("商品        售价         数量         金额");
                    }
                    break;
            }
            this.PrintSplitter(0);
        }

        //输出一行销售记录
        /// <summary>
        /// 输出一行销售记录
        /// </summary>
        /// <param name="merchandise">商品名称</param>
        /// <param name="price">售价</param>
        /// <param name="amount">数量</param>
        /// <param name="money">金额</param>
        public void PrintSellItem(string merchandise, decimal price, decimal amount, decimal money) {
            string blankString = "                                                          ";
            string amountString = "";
            string priceString = "";
            string moneyString = "";
            string spaceString = "";
            // The name prints on its own line and the numbers on a second line of right-aligned
            // fields. At 32: price takes 12 columns, quantity 10, money 10. Example: price 12.5,
            // amount 2 and money 25 give "12.50" after 7 spaces, "2" after 8 spaces plus one
            // trailing space, and "25.00" after 5 spaces, 32 columns in all.
            switch (this.maxWidth) {
                case 32:
                    // amountString holds the formatted price and priceString the formatted amount.
                    // "0.00####" keeps at least two and at most six decimals.
                    amountString = price.ToString("0.00####");
                    if (amountString.Length > 10) {
                        // The cut does not round: 1234.567891 becomes "1234.56789". The 12-column
                        // field therefore always keeps at least two leading spaces.
                        amountString = amountString.Substring(0, 10);
                    }

                    priceString = amount.ToString("0.######");
                    if (priceString.Length > 10) {
                        priceString = priceString.Substring(0, 10);
                    }

                    moneyString = money.ToString("0.00####");
                    if (moneyString.Length > 10) { 
                        moneyString = moneyString.Substring(0, 10); 
                    }
                    spaceString = blankString.Substring(0, 12 - amountString.Length) + amountString;
                    // Quantities of one or two characters end one column early, followed by a
                    // trailing space, within their 10-column field.
                    if (priceString.Length < 3) {
                        spaceString = spaceString + blankString.Substring(0, 9 - priceString.Length) + priceString + " ";
                    } else {
                        spaceString = spaceString + blankString.Substring(0, 10 - priceString.Length) + priceString;
                    }
                    spaceString = spaceString + blankString.Substring(0, 10 - moneyString.Length) + moneyString;
                    this.Print(merchandise);
                    this.Print(spaceString);
                    break;
                case 42:
                    amountString = price.ToString("0.00####");
                    if (amountString.Length > 13) { amountString = amountString.Substring(0, 13); }
                    priceString = amount.ToString("0.######");
                    if (priceString.Length > 13) { priceString = priceString.Substring(0, 13); }
                    moneyString = money.ToString("0.00####");
                    if (moneyString.Length > 13) { moneyString = moneyString.Substring(0, 13); }
                    // At 42 the same scheme uses wider fields: price takes 16 columns, quantity 13
                    // and money 13.
                    spaceString = blankString.Substring(0, 16 - amountString.Length) + amountString;
                    if (priceString.Length < 3) {
                        spaceString = spaceString + blankString.Substring(0, 12 - priceString.Length) + priceString + " ";
                    } else {
                        spaceString = spaceString + blankString.Substring(0, 13 - priceString.Length) + priceString;
                    }
                    spaceString = spaceString + blankString.Substring(0, 13 - moneyString.Length) + moneyString;
                    this.Print(merchandise);
                    this.Print(spaceString);
                    break;
            }

        }

        //打印销售项目
        /// <summary>
        /// 输出一行销售记录（列模式）
        /// </summary>
        /// <param name="merchandise">商品名称</param>
        /// <param name="retialPrice">原价</param>
        /// <param name="price">售价</param>
        /// <param name="amount">数量</param>
        /// <param name="money">金额</param>
        public void PrintSellItem(string merchandise,decimal retialPrice, decimal price, decimal amount, decimal money) {
            string blankString = "                                                          ";
            string retialpriceString = "";
            string priceString = "";
            string amountString = "";
            string moneyString = "";
            string spaceString = "";
            // Same two-line scheme with four fields. At 32: original price takes 12 columns, price
            // 7, quantity 6 and money 7. Example: 15, 12, 3 and 36 give "15.00" after 7 spaces,
            // "12.00" after 2, "3" after 4 plus a trailing space, and "36.00" after 2.
            switch (this.maxWidth) {
                case 32://16寸
                    retialpriceString = retialPrice.ToString("0.00####");
                    if (retialpriceString.Length > 7) {
                        retialpriceString = retialpriceString.Substring(0, 7);
                    }
                    priceString = price.ToString("0.00####");
                    // A seven-character price fills its field completely, leaving no space after
                    // the original price.
                    if (priceString.Length > 7) {
                        priceString = priceString.Substring(0, 7);
                    }
                    amountString = amount.ToString("0.######");
                    if (amountString.Length > 6) {
                        amountString = amountString.Substring(0, 6);
                    }
                    moneyString = money.ToString("0.00####");
                    if (moneyString.Length > 7) {
                        moneyString = moneyString.Substring(0, 7);
                    }
                    spaceString = blankString.Substring(0, 12 - retialpriceString.Length) + retialpriceString;
                    spaceString = spaceString + blankString.Substring(0, 7 - priceString.Length) + priceString;

                    // Quantities under four characters are shifted one column left by the trailing
                    // space.
                    if (amountString.Length < 4) {
                        spaceString = spaceString + blankString.Substring(0, 5 - amountString.Length) + amountString + " ";
                    } else {
                        spaceString = spaceString + blankString.Substring(0, 6 - amountString.Length) + amountString;
                    }

                    spaceString = spaceString + blankString.Substring(0, 7 - moneyString.Length) + moneyString;

                    this.Print(merchandise);
                    this.Print(spaceString);
                    break;
                // At 42 the fields are 15, 9, 9 and 9 columns. Quantities under four characters
                // take 8 columns plus a trailing space.
                case 42:
                    retialpriceString = retialPrice.ToString("0.00####");
                    if (retialpriceString.Length > 9) {
                        retialpriceString = retialpriceString.Substring(0, 9);
                    }

                    priceString = price.ToString("0.00####");
                    if (priceString.Length > 9) { 
                        priceString = priceString.Substring(0, 9); 
                    }

                    amountString = amount.ToString("0.######");
                    if (amountString.Length > 9) { 
                        amountString = amountString.Substring(0, 9); 
                    }

                    moneyString = money.ToString("0.00####");
                    if (moneyString.Length > 9) { 
                        moneyString = moneyString.Substring(0, 9); 
                    }
                    spaceString = blankString.Substring(0, 15 - retialpriceString.Length) + retialpriceString;
                    spaceString = spaceString + blankString.Substring(0, 9 - priceString.Length) + priceString;
                    if (amountString.Length < 4) {
                        spaceString = spaceString + blankString.Substring(0, 8 - amountString.Length) + amountString + " ";
                    } else {
                        spaceString = spaceString + blankString.Substring(0, 9 - amountString.Length) + amountString;
                    }

                    spaceString = spaceString + blankString.Substring(0, 9 - moneyString.Length) + moneyString;

                    this.Print(merchandise);
                    this.Print(spaceString);
                    break;
            }
            
        }

        //获取居中打印的字符串列表
        /// <summary>
        /// 获取居中打印的字符串列表
        /// </summary>
        /// <param name="printString">打印内容</param>
        /// <returns>返回列表中，每个字符串是一行的内容</returns>
        private ArrayList GetCenterPrintStrings(string printString) {
            ArrayList list = new ArrayList();
            // Each character counts as one column when its UTF-16 high byte is zero (code points
            // below U+0100) and two columns otherwise.
            int pWidth = this.maxWidth;
            if (this.doubleWidth){
                pWidth /= 2;
            }
            string result = "";
            int resultWidth = 0;
            // Full lines are added unpadded. A line closes at exactly the width, or one column
            // short when the next two-column character would overflow it.
            for (int i = 0; i < printString.ToCharArray().Length; i++) {
                char[] lvc = printString.ToCharArray();
                // Encoding.Unicode is little-endian, so byteValue[1] is the high byte.
                Byte[] byteValue = Encoding.Unicode.GetBytes(lvc, i, 1);//取得该字符的字节
                if (byteValue[1] != 0) {//不为0，是双字节
                    if (resultWidth + 2 > pWidth) {
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                    result = result + lvc[i];
                    resultWidth += 2;
                    if (resultWidth == pWidth) {
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                } else {//是单字节
                    result = result + lvc[i];
                    resultWidth += 1;
                    if (resultWidth == pWidth) {
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                }
            }
            if (result.Length > 0) {
                // Only the final partial line is centred, with any odd column going to the right.
                // For example, at width 32 "合计" (4 columns) gets 14 leading spaces. Empty input
                // returns an empty list, so nothing is printed.
                int preSapceNum = (pWidth - resultWidth) / 2;
                string space = "                                                                                ";
                result = space.Substring(0, preSapceNum) + result;
                list.Add(result);
            }
            return list;
        }

        //获取右对齐的打印字符串列表
        /// <summary>
        /// 获取右对齐打印的字符串列表
        /// </summary>
        /// <param name="printString">打印内容</param>
        /// <returns>返回打印列表</returns>
        private ArrayList GetRightPrintStrings(string printString) {
            ArrayList list = new ArrayList();
            int pWidth = this.maxWidth;
            if (this.doubleWidth) {
                pWidth /= 2;
            }
            string result = "";
            int resultWidth = 0;
            // Column counting and wrapping work the same way as in GetCenterPrintStrings.
            for (int i = 0; i < printString.ToCharArray().Length; i++) {
                char[] lvc = printString.ToCharArray();
                Byte[] byteValue = Encoding.Unicode.GetBytes(lvc, i, 1);//取得该字符的字节
                if (byteValue[1] != 0) {//不为0，是双字节
                    if (resultWidth + 2 > pWidth) {//该行该满了，另起一行
                        // A line closed one column short of the width gets one leading space so it
                        // still ends at the right edge.
                        if (resultWidth < pWidth) {//右对齐后，最左边存在间隔
                            result = " " + result;
                        }
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                    result = result + lvc[i];
                    resultWidth += 2;
                    if (resultWidth == pWidth) {
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                } else {//是单字节
                    result = result + lvc[i];
                    resultWidth += 1;
                    if (resultWidth == pWidth) {
                        list.Add(result);
                        result = "";
                        resultWidth = 0;
                    }
                }
            }
            if (result.Length > 0) {
                // The last partial line is padded to end at the right edge; for example, "12.50"
                // at width 32 gets 27 leading spaces.
                int preSapceNum = pWidth - resultWidth;
                string space = "                                                                                ";
                result = space.Substring(0, preSapceNum) + result;
                list.Add(result);
            }
            return list;
        }

        //全角转换为半角
        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="QJstr">全角字符串</param>
        /// <returns>返回转化后的字符串</returns>
        private string ToDBCCase(string QJstr) {
            // A null string throws here, and Print passes its text on unchecked.
            char[] c = QJstr.ToCharArray();
            byte[] bytes;
            for (int i = 0; i < c.Length; i++) {
                bytes = Encoding.Unicode.GetBytes(c, i, 1);
                // Matches U+FF01 to U+FF5E, the full-width forms of printable ASCII. Adding 32 to
                // the low byte and zeroing the high byte maps them to U+0021 to U+007E, e.g.
                // U+FF11 becomes '1' (U+0031). Other characters, including the full-width space
                // U+3000, are left unchanged.
                if ((bytes.Length == 2) && (bytes[1] == 255) && (bytes[0] >= 0x01) && (bytes[0] <= 0x5E)) {
                    bytes[0] = (Byte)(bytes[0] + 32);
                    bytes[1] = 0;
                    c[i] = Encoding.Unicode.GetChars(bytes)[0]; 
                }
            }
            string lvstring = new string(c);
            return lvstring;
        }
  
    }

    
}
