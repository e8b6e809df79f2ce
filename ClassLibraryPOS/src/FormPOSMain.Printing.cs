/*
 * Prints sales and payment receipts, either line by line on a serial receipt printer or through
 * report viewers in page modes, and drives the customer LED display. PrintBill() picks the path
 * from POSParameters.POSBillMode. The line path opens a POSPrinter, prints header, items, totals
 * and tail lines, then feeds and closes. The report path loads the bill, reformats its rows and
 * hands a LocalReport to PrintReport. SetHeaderTailInfo runs before any header or tail field is
 * read. CustomMonitorUsing, set whenever a price is shown, stops the clock timer from overwriting
 * the display.
 */
using System.IO.Ports;
namespace ClassLibraryPOS.POS
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using WeifenLuo.WinFormsUI.Docking;
    using ClassLibraryCommon;
    using ClassLibraryData;
    using ClassLibraryOperation.POSPrinter;
    using ClassLibraryUserInfo;
    using ClassLibraryOperation.POSLED;
    using Microsoft.Reporting.WinForms;
    using ClassLibraryReport.Report.TALREFENReport.WinForm;

    /// <summary>
    /// ClassLibraryPOS 的摘要说明。
    /// </summary>
    public partial class FormPOSMain : System.Windows.Forms.Form
    {
        #region 串口屏操作
        /// <summary>
        /// Prints one sale or return receipt from the rows of POSSellDS table 0 and the passed
        /// payment figures. Lines are sent in order and each goes straight to the printer, so
        /// reordering the calls reorders the paper. Any exception, such as a failed decimal.Parse,
        /// is not caught here and goes to the caller.
        /// </summary>
        private void PrintList(DataSet POSSellDS, bool NotShowRetailPrice, string operationType,
            string billID, string staffName, decimal paiedMoney, decimal changeMoney, decimal amountTotal,
            string memberInfoString, string customInfoString, string customName)
        {
            //是否是退货的单据
            bool IsReturnBill = false;
            // A return is detected by the operation title containing "退货". The flag flips the sign
            // of item quantities, line amounts, paid money and item count so the receipt shows
            // negative figures.
            if (operationType.IndexOf("退货") >= 0)
            {
                IsReturnBill = true;
            }
            // Fills the header and tail fields from company settings when all six are empty, so
            // the checks below see the filled values.
            SetHeaderTailInfo();

            // Padding source for right-aligned amounts. Every Substring length taken from it must
            // lie between 0 and 60, or Substring throws.
            string blank = "                                                            ";//60个字符，最多可以设置内容为59的字符串值
            // Characters per printed line: 32 for the default narrow paper, 42 when printerMode is
            // "80". All alignment below is computed from this width.
            int printMode = 32;

            string timeInfo = DateTime.Now.ToString("时间:yyyy-MM-dd HH:mm:ss POS:") + this.POSParameters.POSID;
            string serialInfo = "单号:" + billID + " 收款:" + staffName;

            if (this.POSParameters.printerMode == "80")//此时为80mm模式的打印机
            {
                printMode = 42;
                timeInfo = DateTime.Now.ToString("日期/时间:yyyy-MM-dd HH:mm:ss    POSNo:") + this.POSParameters.POSID;
                serialInfo = "单号:" + billID + "         收款员:" + staffName;
            }

            // The printer is built from the configured port, the line width and the open command
            // string, and must be opened before any Print call.
            POSPrinter pTest = new POSPrinter(this.POSParameters.printerPort, printMode,
                this.POSParameters.openCommandString);
            pTest.Open();

            // isReceive records whether any line of the current header group was printed, so a
            // blank separator follows only a group that printed something.
            bool isReceive = false;

            if (POSParameters.POSBillHeader1.Length > 0)//打印POS单据头1
            {
                pTest.SetDoubleWidth();
                pTest.Print(POSParameters.POSBillHeader1); //打印个体户名称
                isReceive = true;
                pTest.ClearDoubleWidth();
            }
            if (operationType != "")
            {
                pTest.Print(operationType);
                isReceive = true;
            }
            if (isReceive)//打印POS单据头
            {
                pTest.Print("");
            }

            // Reset for the address, phone and extra-header group, which gets its own trailing
            // blank line.
            isReceive = false;
            if (POSParameters.POSBillHeader2.Length > 0)
            {
                pTest.Print("地址:" + POSParameters.POSBillHeader2);//地址
                isReceive = true;
            }

            if (POSParameters.POSBillHeader3.Length > 0)
            {
                pTest.Print("电话:" + POSParameters.POSBillHeader3);//电话 
                isReceive = true;
            }

            if (POSParameters.POSBillHeader4.Length > 0)
            {
                pTest.Print(POSParameters.POSBillHeader4);
                isReceive = true;
            }
            if (isReceive)
            {
                pTest.Print("");
            }

            pTest.Print(timeInfo);
            // The column header takes true when retail prices are shown, matching the
            // five-argument PrintSellItem used below.
            pTest.PrintHeader(!NotShowRetailPrice);

            // totalprice sums retail price times quantity and totalMoney sums the actual line
            // amounts. Their difference is the saving printed later, e.g. retail 10 x 3 = 30
            // against amount 27 gives 3.00.
            decimal totalprice = new decimal(0);
            decimal totalMoney = new decimal(0);

            bool haveFixDotPosition = false;

            for (int i = 0; i < POSSellDS.Tables[0].Rows.Count; i++)
            {
                string merName = POSSellDS.Tables[0].Rows[i]["商品名称"].ToString();
                // Each cell is read through ToString and decimal.Parse, so an empty or non-numeric
                // cell throws and ends the print partway through.
                decimal retailPrice = decimal.Parse(POSSellDS.Tables[0].Rows[i]["零售价"].ToString());
                decimal salePrice = decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售单价"].ToString());
                decimal saleAmount = decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售数量"].ToString());
                decimal saleMoney = decimal.Parse(POSSellDS.Tables[0].Rows[i]["金额"].ToString());

                if (IsReturnBill)
                {
                    // Negated before being added to the totals, so for a return both totals come
                    // out negative and the saving keeps the same sign logic.
                    saleAmount = -saleAmount;
                    saleMoney = -saleMoney;
                }

                // The totals are added before rounding, so they keep full precision while the
                // printed item values may be rounded to two places.
                totalprice = totalprice + retailPrice * saleAmount;
                totalMoney = totalMoney + saleMoney;

                #region 设置打印小数点位数
                // A dotPosition of "-1" turns rounding off. Any other value rounds the three
                // printed prices and amounts to two places.
                if (POSParameters.dotPosition != "-1")
                {
                    // SetDotPosition changes the value in place and returns true only when
                    // rounding altered it. One altered value on any row is enough to print the
                    // rounding note.
                    if (SetDotPosition(ref retailPrice))
                    {
                        haveFixDotPosition = true;
                    }
                    if (SetDotPosition(ref salePrice))
                    {
                        haveFixDotPosition = true;
                    }
                    if (SetDotPosition(ref saleMoney))
                    {
                        haveFixDotPosition = true;
                    }
                }
                #endregion

                // A POS ID starting with "PRA" marks a practice terminal, and the warning line is
                // printed before every item, not once per receipt.
                if (POSParameters.POSID.StartsWith("PRA"))
                {
                    pTest.Print("<练习销售商品，无效票据>");
                }
                if (NotShowRetailPrice)
                {
                    pTest.PrintSellItem(merName, salePrice, saleAmount, saleMoney);
                }
                else
                {
                    pTest.PrintSellItem(merName, retailPrice, salePrice, saleAmount, saleMoney);
                }
                #region 打印商品备注
                string merchandiseMemo = "";
                string merMemo = this.GetMerchandiseMemo(i + 1, ref merchandiseMemo);
                if (merMemo != "")
                {
                    pTest.Print("备注：" + merMemo);
                }
                #endregion
            }

            if (haveFixDotPosition)
            {
                // Printed once after all items, only when at least one value was rounded.
                pTest.Print("保留2位小数,计算误差请见谅");
            }

            pTest.Print(" ");
            string totalMoneyString = totalMoney.ToString("0.00");
            //打印价格栏
            string title = "合计:";
            // The total is printed double width, so only printMode / 2 columns are available and
            // the title takes 5 of them. Example: width 32 and "123.45" gives 16 - 5 - 6 = 5
            // spaces of padding. With no room left, the amount follows the title directly.
            if (printMode / 2 - 5 - totalMoneyString.Length > 0)
            {
                title = title + blank.Substring(0, printMode / 2 - 5 - totalMoneyString.Length) + totalMoneyString;
            }
            else
            {
                title = "合计:" + totalMoneyString;
            }

            pTest.SetDoubleWidth();
            pTest.Print(title);
            pTest.ClearDoubleWidth();

            pTest.PrintSplitter(0);

            // The saving uses the unrounded totals. For a return both totals are negative, so the
            // difference is negative too.
            decimal discountMoney = totalprice - totalMoney;
            string discountMoneyString = discountMoney.ToString("0.00");

            // Paid money and item count are negated for returns. Change money is printed as
            // passed.
            if (IsReturnBill)
            {
                paiedMoney = -paiedMoney;
                amountTotal = -amountTotal;
            }
            string paiedMoneyString = paiedMoney.ToString("0.00");
            // Right-aligned over the full width, with 9 columns for the title. Example: width 42
            // and "50.00" gives 42 - 9 - 5 = 28 spaces. The amount string must not be longer than
            // printMode - 9, or Substring throws.
            string paiedMoneyTitle = "付款金额:" + blank.Substring(0, printMode - 9 - paiedMoneyString.Length)
                + paiedMoneyString;
            pTest.Print(paiedMoneyTitle);

            string changeMoneyString = changeMoney.ToString("0.00");
            string changeMoneyTitle = "找零金额:" + blank.Substring(0, printMode - 9 - changeMoneyString.Length)
                + changeMoneyString;
            pTest.Print(changeMoneyTitle);

            pTest.Print(serialInfo);
            // The "0.######" format drops trailing zeros, so 3.500 items prints as 3.5 and 4
            // prints as 4.
            pTest.Print("共" + amountTotal.ToString("0.######") + "个商品");

            // The customer block is skipped for the default walk-in customer name. Member and
            // customer lines print only when their strings are non-empty.
            if (customName != "POS零售客户")
            {
                pTest.Print(" ");
                pTest.Print("顾客:" + customName);
                //会员信息和往来单位信息
                if (memberInfoString != "")
                {
                    pTest.Print(memberInfoString);
                }
                if (customInfoString != "")
                {
                    pTest.Print(customInfoString);
                }
            }

            // The saving line needs a non-zero discount and a title without "退货", so return
            // receipts never show it.
            if (discountMoney != new decimal(0) && operationType.IndexOf("退货") < 0)
            {
                string printString = "此次消费您节省了" + discountMoneyString + "元。";
                pTest.Print(printString);
            }

            // One blank line goes before the tail, and only when at least one tail line exists.
            if (POSParameters.POSBillTail1.Length > 0 || POSParameters.POSBillTail2.Length > 0)
            {
                pTest.Print(" ");
            }
            if (POSParameters.POSBillTail1.Length > 0)//打印POS单据尾1
            {
                pTest.Print(POSParameters.POSBillTail1);
            }
            if (POSParameters.POSBillTail2.Length > 0)//打印POS单据尾2
            {
                pTest.Print(POSParameters.POSBillTail2);
            }

            // The configured feed lines come before Close. Close releases the printer port for the
            // next receipt.
            pTest.Feed(POSParameters.feedLines);
            pTest.Close();
        }
        /// <summary>
        /// Rounds to two decimal places with Math.Round, which for decimals rounds halves to even:
        /// 2.345 becomes 2.34 and 2.355 becomes 2.36. Returns true and writes back only when the
        /// value changed, so 3.40 stays as it is and returns false.
        /// </summary>
        private bool SetDotPosition(ref decimal number)
        {
            bool IsChanged = false;
            decimal temp = Math.Round(number, 2);
            if (temp != number)
            {
                IsChanged = true;
                number = temp;
            }
            return IsChanged;
        }


        /// <summary>
        /// 打印收款单
        /// </summary>
        public void PrintSKD()
        {
            // The outer catch turns any printing or data error into a message box, so the calling
            // screen keeps running.
            try//防止打印机打印时出错可导致前台界面调用出错
            {
                string strError = "";
                DataSet POSSkDs = new DataSet();
                string mainBillID = this.textBoxSellID.Text.Trim();
                // Loads the payment record for the current user and bill number. When loading
                // fails, strError holds the reason and nothing is printed.
                if (LoadPOSSKInfo(this.POSRunningState.UserID, mainBillID, ref POSSkDs, ref strError))
                {
                    decimal paiedMoney = new decimal(0);
                    try
                    {
                        // The total is read from the first row. A missing row, missing column or
                        // unparsable value leaves the paid amount at 0 and the receipt still
                        // prints.
                        paiedMoney = decimal.Parse(POSSkDs.Tables[0].Rows[0]["总金额"].ToString());
                    }
                    catch
                    {
                        paiedMoney = new decimal(0);
                    }
                    // The staff name comes from the logged-in user's info string, not from the
                    // bill record.
                    ClassLibraryUserInfo.ClassUserInfo operatingUserInfo =
                        new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);

                    // The customer line joins the customer box text and the member label with one
                    // space.
                    this.PrintBill(mainBillID, operatingUserInfo.StaffName.Trim(), this.textBoxCustom.Text.Trim() +
                        " " + this.labelMemberInfo.Text.Trim(), paiedMoney);
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "装载POS销售信息失败", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }




            }
            catch (Exception ex)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统在打印单据时发生错误，请参考以下信息：\n\n" + ex.Message +
                     "\n\n如果系统中没有安装打印机，请您安装打印机并将其指定为默认打印机。", "打印票据失败", MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
            }
        }




        /// <summary>
        /// Prints a payment receipt for money received on credit, using the same width rules and
        /// header and tail fields as PrintList but with one fixed title and a single total.
        /// </summary>
        private void PrintBill(string billID, string staffName, string customInfo, decimal paiedMoney)
        {
            SetHeaderTailInfo();

            string blank = "                                                            ";//60个字符，最多可以设置内容为59的字符串值
            int printMode = 32;

            string timeInfo = DateTime.Now.ToString("时间:yyyy-MM-dd HH:mm:ss POS:") + this.POSParameters.POSID;
            string serialInfo = "单号:" + billID + " 销售:" + staffName;

            if (this.POSParameters.printerMode == "80")//此时为80mm模式的打印机
            {
                printMode = 42;
                timeInfo = DateTime.Now.ToString("日期/时间:yyyy-MM-dd HH:mm:ss    POSNo:") + this.POSParameters.POSID;
                serialInfo = "单号:" + billID + "         销售:" + staffName;
            }

            POSPrinter pTest = new POSPrinter(this.POSParameters.printerPort, printMode,
                this.POSParameters.openCommandString);
            pTest.Open();
            if (POSParameters.POSBillHeader1.Length > 0)//打印POS单据头1
            {
                pTest.SetDoubleWidth();
                pTest.Print(POSParameters.POSBillHeader1); //打印个体户名称
                pTest.ClearDoubleWidth();
            }
            // This fixed title and its blank line always print, unlike PrintList, where the title
            // depends on operationType.
            pTest.Print("收赊账款");
            pTest.Print("");


            bool isReceive = false;
            if (POSParameters.POSBillHeader2.Length > 0)
            {
                pTest.Print("地址:" + POSParameters.POSBillHeader2);//地址
                isReceive = true;
            }

            if (POSParameters.POSBillHeader3.Length > 0)
            {
                pTest.Print("电话:" + POSParameters.POSBillHeader3);//电话 
                isReceive = true;
            }

            if (POSParameters.POSBillHeader4.Length > 0)
            {
                pTest.Print(POSParameters.POSBillHeader4);
                isReceive = true;
            }
            if (isReceive)
            {
                pTest.Print("");
            }


            pTest.Print(timeInfo);
            pTest.PrintSplitter(0);
            pTest.Print(customInfo);
            // Double width stays on only for the total line and is cleared right after it, so the
            // lines that follow print at normal width.
            pTest.SetDoubleWidth();

            //打印价格栏
            string money = paiedMoney.ToString("0.00");
            // Same half-width alignment as the sale total. Example: width 32 and "1234.56" gives
            // 16 - 5 - 7 = 4 spaces. The padding length must not be negative, so at width 32 the
            // amount string can be at most 11 characters, or Substring throws and the caller's
            // catch reports it.
            string title = "合计:" + blank.Substring(0, printMode / 2 - 5 - money.Length) + money;
            pTest.Print(title);

            pTest.ClearDoubleWidth();

            pTest.PrintSplitter(0);

            pTest.Print(serialInfo);


            if (POSParameters.POSBillTail1.Length > 0 || POSParameters.POSBillTail2.Length > 0)
            {
                pTest.Print("");
            }
            if (POSParameters.POSBillTail1.Length > 0)//打印POS单据尾1
            {
                pTest.Print(POSParameters.POSBillTail1);
            }
            if (POSParameters.POSBillTail2.Length > 0)//打印POS单据尾2
            {
                pTest.Print(POSParameters.POSBillTail2);
            }

            // Feed, then close the port, the same ending as PrintList.
            pTest.Feed(POSParameters.feedLines);
            pTest.Close();
        }

        /// <summary>
        /// Defaults apply only when all six header and tail fields are empty. If any one is set,
        /// all six stay as configured. The defaults are written into POSParameters, so later calls
        /// see non-empty fields and do not fill them again.
        /// </summary>
        private void SetHeaderTailInfo()
        {
            if (POSParameters.POSBillHeader1 == "" && POSParameters.POSBillHeader2 == "" &&
                    POSParameters.POSBillHeader3 == "" && POSParameters.POSBillHeader4 == "" &&
                    POSParameters.POSBillTail1 == "" && POSParameters.POSBillTail2 == "")
            {
                // The first three header lines take the company name, address and phone from the
                // system parameters. The fourth header and both tails get fixed texts.
                POSParameters.POSBillHeader1 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyName;
                POSParameters.POSBillHeader2 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyAddress;
                POSParameters.POSBillHeader3 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyTel;
                POSParameters.POSBillHeader4 = "生财宝 全心全意为您服务";
                POSParameters.POSBillTail1 = "本系统由示例科技生财宝提供";
                POSParameters.POSBillTail2 = "www.pos-vendor.example";
            }
        }

        /// <summary>
        /// Builds three member lines separated by "\n": grade, total points and usable points. The
        /// "0.##" format prints 120.50 as 120.5. Returns an empty string when the lookup fails, and
        /// then PrintList prints no member line.
        /// </summary>
        public string GetMemberInfo()
        {
            string strError = "";
            string memberInfo = "";
            string memberCode = "";
            string memberGradeName = "";
            decimal totalPointAmount = new decimal(0);
            decimal buyPointMoney = new decimal(0);
            if (ClassStaticData.MemberBaseInfo.GetMemberIntegralInfo(CurrentMemberID, ref memberCode,
               ref memberGradeName, ref totalPointAmount, ref buyPointMoney, ref strError))
            {
                memberInfo = "会员等级:" + memberGradeName + "\n" +
                               "总 积 分:" + totalPointAmount.ToString("0.##") + "分" + "\n" +
                               "可用积分:" + buyPointMoney.ToString("0.##") + "分";
            }
            return memberInfo;
        }

        /// <summary>
        /// The stored balance is negated before display, so a stored -200 prints as a debt of
        /// 200.00. Returns an empty string when the lookup fails.
        /// </summary>
        public string GetCustomInfo()
        {
            string strError = "";
            string customInfo = "";       
            decimal balance = new decimal(0);
            if (ClassStaticData.Bargainer.GetBargainerBalance(this.textBoxCustom.Text.Trim(), ref balance,
                    ref strError))
            {
                balance = -balance;
                customInfo = "欠款余额:" + balance.ToString("0.00") + "元";
            }
            return customInfo;
        }

        /// <summary>
        /// Opens the display port at 2400 baud, 8 data bits, no parity and one stop bit, writes
        /// nine digit lines with 100 ms pauses, then closes the port.
        /// </summary>
        private void InitPort()
        {
            try
            {
                SerialPort serialPort = new SerialPort(this.POSParameters.CustomMonitorPort,
                    2400, Parity.None, 8, StopBits.One);
                serialPort.Open();

                serialPort.WriteLine("00000000");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("11111111");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("22222222");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("33333333");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("44444444");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("55555555");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("66666666");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("77777777");
                System.Threading.Thread.Sleep(100);
                serialPort.WriteLine("88888888");
                serialPort.Close();
                // The clock timer is enabled only after every write has succeeded. Any exception
                // skips this and shows the port-settings message instead.
                this.timerCustomMonitorClock.Enabled = true;
            }
            catch
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                    "初始化顾客显示器失败，请检查顾客显示器的端口设置是否正确。", "连接顾显失败",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Adds a scanned item to the bill, either by changing the quantity of an existing line or
        /// by inserting a new one, then shows the price on the customer display. Returns true only
        /// when the database update or insert succeeded.
        /// </summary>
        private bool AddSellDetailInfo(string merchandiseID, string merchandiseName, string Unit,
            decimal RetailPrice, decimal SellPrice, decimal amount, bool recordSN, string SN, ref string errorMessage)
        {
            bool HaveDealt = false;

            string mainBillID = this.textBoxSellID.Text.Trim();
            int lineNumber = 0;
            decimal saleAmount = new decimal(0);
            decimal saleMoney = new decimal(0);

            // Lines are merged only when a line for this item exists, the quantity-merging setting
            // is on and no serial number is being recorded. Items with serial numbers always get
            // their own line.
            if (SellDetailExist(mainBillID, merchandiseID, ref lineNumber, ref saleAmount,
                ref saleMoney, ref errorMessage) && this.POSParameters.SumAmount && !recordSN)//已存在，则更新数量
            {
                // In return mode the scanned amount is taken off the existing quantity. Example:
                // existing 2 and amount 1 gives 1 for a return and 3 for a sale.
                if (OperatingMode == "退货")
                {
                    saleAmount = saleAmount - amount;
                }
                else
                {
                    saleAmount = saleAmount + amount;
                }

                if (UpdateSellDetailInfo(lineNumber, saleMoney, saleAmount, ref errorMessage))
                {
                    HaveDealt = true;
                }
            }
            else//插入信息
            {
                // An error message left by SellDetailExist blocks the insert, so a failed lookup
                // returns false instead of adding a duplicate line.
                if (errorMessage == "")
                {
                    if (InsertSellDetail(mainBillID, merchandiseID, merchandiseName, Unit, RetailPrice, SellPrice,
                        amount, SN, ref errorMessage))
                    {
                        HaveDealt = true;
                    }
                }
            }
            // The display is updated whether or not the database write succeeded. Setting
            // CustomMonitorUsing first stops the clock timer from replacing the price.
            if (this.POSParameters.CustomMonitorPort != "" && this.POSParameters.CustomMonitorPort != "无顾显")
            {
                CustomMonitorUsing = true;
                ClassPOSLED customMonitorPort = new ClassPOSLED(this.POSParameters.CustomMonitorPort);
                if (customMonitorPort.Open())
                {
                    customMonitorPort.ShowPrice(SellPrice);
                    customMonitorPort.Close();
                }
            }
            return HaveDealt;
        }


        /// <summary>
        /// Shows the time as HH-mm-ss on the display on each tick, but only while no price has been
        /// shown and a display port is configured. The port is opened and closed on every tick.
        /// </summary>
        private void timerCustomMonitorClock_Tick(object sender, EventArgs e)
        {
            if (!CustomMonitorUsing && this.POSParameters.CustomMonitorPort != "" && this.POSParameters.CustomMonitorPort != "无顾显")
            {
                ClassPOSLED POSLED = new ClassPOSLED(POSParameters.CustomMonitorPort);
                if (POSLED.Open())
                {
                    string showTime = DateTime.Now.ToString("HH-mm-ss");
                    POSLED.ShowNumber(showTime);
                    POSLED.Close();
                }
            }
        }

        private void textBoxPrice_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the price box is enabled and focused reach the display, so
            // text set by code while another control has focus is not shown.
            if (this.textBoxPrice.Enabled && this.textBoxPrice.Focused
                && this.POSParameters.CustomMonitorPort != "" && this.POSParameters.CustomMonitorPort != "无顾显")
            {
                string tempString = this.textBoxPrice.Text.Trim();
                // Text that is not a valid number is ignored, so partial input sends nothing to
                // the display.
                if (ClassLibraryCommon.ClassData.IsValidNumber(tempString))
                {
                    decimal showPrice = decimal.Parse(tempString);
                    CustomMonitorUsing = true;
                    ClassPOSLED POSLED = new ClassPOSLED(POSParameters.CustomMonitorPort);
                    if (POSLED.Open())
                    {
                        POSLED.ShowPrice(showPrice);
                        POSLED.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Applies the discount percentage typed by the user to the selected row, or keeps it for
        /// the next item when the bill has no rows. Values outside 0 to 100, or text that is not a
        /// number, show the invalid-discount message and return focus.
        /// </summary>
        private void PressEnterInDiscount()
        {
            //检查折扣
            if (ClassLibraryCommon.ClassData.IsValidNumber(this.textBoxDiscount.Text.Trim()))
            {
                decimal discount = decimal.Parse(this.textBoxDiscount.Text.Trim());

                if (discount > 100 || discount < 0)
                {
                    InvalidDiscountMessage();
                    return;
                }
                if (this.dataGridViewDetail.RowCount != 0)
                {
                    int currentRow = this.dataGridViewDetail.CurrentCellAddress.Y;
                    // The current row is taken from the grid cell address, and the quantity is
                    // kept so only the price changes.
                    decimal Amount = GetAmount(currentRow);

                    operatingMerchandiseID = GetMerchandiseID(currentRow);

                    decimal currentPrice = ClassStaticData.MerchandiseInfo.GetPrice(operatingMerchandiseID);
                    // The new price is worked out from the item's stored price, not from the row's
                    // current price, so discounts do not stack. Example: 12.50 at 85 gives 12.50 x
                    // 85 / 100 = 10.625, rounded to 6 places.
                    decimal newPrice = Math.Round((currentPrice * discount) / 100, 6);

                    // A price below the lowest allowed price is accepted only after the low-price
                    // password check succeeds. Otherwise the low-price message is shown and the
                    // row is unchanged.
                    if (this.CheckLowestPrice(operatingMerchandiseID, newPrice))
                    {
                        SetNewPrice(currentRow, newPrice, Amount);
                    }
                    else
                    {
                        if (this.ValidLowPricePassword())
                        {
                            SetNewPrice(currentRow, newPrice, Amount);
                        }
                        else
                        {
                            LowPriceMessage();
                        }
                    }
                }
                else
                {
                    // With an empty bill the discount is stored for the next scanned item, and
                    // focus moves to the item code box.
                    this.CurrentDiscount = discount;
                    this.textBoxMerchandiseCode.SelectAll();
                    this.textBoxMerchandiseCode.Focus();
                }
            }
            else
            {
                InvalidDiscountMessage();
            }
        }
        /// <summary>
        /// Writes a new price into one bill line, refreshes the grid, reselects the line and
        /// recalculates the bill total. Needs operatingMerchandiseID to be set by the caller first.
        /// </summary>
        private void SetNewPrice(int CurrentRow, decimal RetailPrice, decimal Amount)
        {
            string strError = "";

            this.textBoxMerchandiseCode.Text =
                ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
            // Marks the item name box as holding a valid name after filling it with the item's
            // display name.
            merchandiseNameState = "有效";

            // The "0.00####" format keeps 2 to 6 decimals: 10.625 shows as 10.625 and 10 shows as
            // 10.00.
            this.textBoxPrice.Text = RetailPrice.ToString("0.00####");
            // The grid row is turned into the stored line number. The line numbers are 1-based,
            // hence the reselect at currentNumber - 1 after the refresh.
            int currentNumber = GetNumber(CurrentRow);
            if (UpdateSellDetailInfo(currentNumber, RetailPrice, Amount, ref strError))
            {
                RefreshDetail(this.textBoxSellID.Text.Trim());
                SelectRow(currentNumber - 1);
                decimal totalMoney = GetTotalMoney();
                // The bill total is recalculated from the refreshed lines and then saved.
                if (!UpdateTotalMoney(totalMoney, ref strError))
                {
                    strError = strError + "错误代码：0604290156。更新销售基本信息总金额失败。\n";
                }
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
            else
            {
                // When the line update fails, an error code is added to the message, and focus
                // returns to the discount box so the user can try again.
                strError = strError + "错误代码：0504102249。更新销售信息失败。\n";
                ClassStaticData.ShowMessage(this, strError, "更新销售信息失败", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.textBoxDiscount.SelectAll();
                this.textBoxDiscount.Focus();
            }
        }
        /// <summary>
        /// Shown when the discounted price is below the lowest price and no override was given.
        /// Focus and selection return to the discount box.
        /// </summary>
        private void LowPriceMessage()
        {
            ClassStaticData.ShowMessage(this,
                "您的系统设置不允许低于最低售价销售，但目前您输入的折扣使该商品的售价低于最低售价，请您修改折扣或售价。",
                "售价无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.textBoxDiscount.SelectAll();
            this.textBoxDiscount.Focus();
        }
        private void InvalidDiscountMessage()
        {
            ClassStaticData.ShowMessage(this,
                "您输入的折扣无效。折扣只能输入0到100之间的数值，不能包含其它字符。",
                "折扣无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.textBoxDiscount.SelectAll();
            this.textBoxDiscount.Focus();
        }

        private void textBoxDiscount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void textBoxDiscount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter is marked handled so the text box does not process it, and the discount is
            // applied.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                PressEnterInDiscount();
            }
        }
        #endregion        
        /// <summary>
        /// Picks the receipt output from POSBillMode. An empty mode or "POS" prints on the receipt
        /// printer, the three page modes go through the report path, and any other value prints
        /// nothing.
        /// </summary>
        private void PrintBill()
        {
            switch (this.POSParameters.POSBillMode)
            {
                case "":
                case "POS":
                    {
                        string memberInfo = "";
                        // Member points are looked up only for member purchases, and the customer
                        // balance only for customers other than the default walk-in customer.
                        if (this.IsMemberBuying)
                        {
                            memberInfo = this.GetMemberInfo();
                        }
                        string customInfo = "";
                        if (this.textBoxCustom.Text.Trim() != "POS零售客户")
                        {
                            customInfo = GetCustomInfo();
                        }
                        // A visible return label selects the return title. Its "退货" text is what
                        // PrintList uses to flip signs and hide the saving line.
                        if (labelReturn.Visible)//退货标签
                        {
                            //1、退货单据情况
                            this.PrintList("销售单(退货)", memberInfo, customInfo,
                                this.textBoxCustom.Text.Trim());
                        }
                        else
                        {
                            this.PrintList("销售单", memberInfo, customInfo, this.textBoxCustom.Text.Trim());
                        }
                        break;
                    }
                case "整页":
                case "二等分":
                case "三等分":
                    printReportBill();
                    break;
            }
        }
        /// <summary>
        /// Prints the payment receipt through a report viewer. It fills 15 report parameters in a
        /// fixed order, then prints with the current bill mode. Errors are caught and shown as a
        /// message.
        /// </summary>
        private void PrintSKDReportBill()
        {
            try//防止打印机打印时出错可导致前台界面调用出错
            {
                string strError = "";
                DataSet POSSellDs = new DataSet();
                string mainBillID = this.textBoxSellID.Text.Trim();
                if (LoadPOSSKInfo(this.POSRunningState.UserID, mainBillID, ref POSSellDs, ref strError))
                {
                    decimal paiedMoney = new decimal(0);
                    try
                    {
                        paiedMoney = decimal.Parse(POSSellDs.Tables[0].Rows[0]["总金额"].ToString());
                    }
                    catch
                    {
                        paiedMoney = new decimal(0);
                    }

                    // The array has exactly 15 slots, one per report parameter, filled by index
                    // from 0 to 14.
                    ReportParameter[] reportParameters = new ReportParameter[15];

                    reportParameters[0] = new ReportParameter("商户名", POSParameters.POSBillHeader1);
                    reportParameters[1] = new ReportParameter("单号", mainBillID);
                    reportParameters[2] = new ReportParameter("开单日期", DateTime.Now.ToString());
                    reportParameters[3] = new ReportParameter("收款账户", "现金");
                    reportParameters[4] = new ReportParameter("打印日期", DateTime.Now.ToString());

                    string customName = textBoxCustom.Text.Trim();
                    // Only the text before the first "[" of the member label is appended, e.g.
                    // "A001[Gold]" gives "-A001". The label must contain "[" or Substring throws,
                    // which the outer catch reports.
                    if (IsMemberBuying && labelMemberInfo.Text != "")
                    {
                        customName += "-" + labelMemberInfo.Text.Substring(0,
                            labelMemberInfo.Text.IndexOf("["));
                    }
                    reportParameters[5] = new ReportParameter("客户名称", customName);



                    string filter = "";
                    DataRow[] BargainerDs;
                    string phone;
                    // When the system hides customer details on bills, phone and address are sent
                    // as empty strings.
                    if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        reportParameters[6] = new ReportParameter("客户电话", "");
                        reportParameters[7] = new ReportParameter("客户地址", "");
                    }
                    else
                    {
                        // Loads both the customer and member lists with "%" wildcard filters
                        // before searching them by name.
                        if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref filter)
                            && ClassStaticData.MemberBaseInfo.Load(ref filter))
                        {

                            BargainerDs = null;
                            if (!IsMemberBuying)
                            {
                                // Single quotes are doubled so a name with an apostrophe stays one
                                // quoted value in the DataTable.Select filter.
                                BargainerDs =
                                    ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + textBoxCustom.Text.Trim().Replace("'", "''") + "'");
                            }
                            else
                            {
                                BargainerDs =
                                    ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + textBoxCustom.Text.Replace("'", "''") + "'");
                            }

                            if (BargainerDs.Length > 0)
                            {
                                if (!IsMemberBuying)
                                {
                                    if (BargainerDs[0]["联系电话"] == DBNull.Value)
                                    {
                                        reportParameters[6] = new ReportParameter("客户电话", "");
                                    }
                                    else
                                    {
                                        reportParameters[6] = new ReportParameter("客户电话", (string)BargainerDs[0]["联系电话"]);
                                    }
                                }
                                else
                                {
                                    // For members, the landline and mobile numbers are joined with
                                    // a space, and either one may be missing.
                                    phone = "";
                                    if (BargainerDs[0]["联系电话"] != DBNull.Value)
                                    {
                                        phone += BargainerDs[0]["联系电话"].ToString() + " ";
                                    }
                                    if (BargainerDs[0]["手机电话"] != DBNull.Value)
                                    {
                                        phone += BargainerDs[0]["手机电话"].ToString();
                                    }
                                    reportParameters[6] = new ReportParameter("客户电话", phone);
                                }
                                if (BargainerDs[0]["邮政地址"] == DBNull.Value)
                                {
                                    reportParameters[7] = new ReportParameter("客户地址", "");
                                }
                                else
                                {
                                    reportParameters[7] = new ReportParameter("客户地址", (string)BargainerDs[0]["邮政地址"]);
                                }
                            }
                            else
                            {
                                // When no row matches the customer name, phone and address are
                                // sent empty.
                                reportParameters[6] = new ReportParameter("客户电话", "");
                                reportParameters[7] = new ReportParameter("客户地址", "");
                            }
                        }
                    }

                    // The amount in words is made from the same two-decimal string as the numeric
                    // amount, so the two always agree.
                    reportParameters[8] = new ReportParameter("金额大写",
                        Money.GetCnString(paiedMoney.ToString("0.00")));
                    reportParameters[9] = new ReportParameter("金额", paiedMoney.ToString("0.00"));
                    reportParameters[10] = new ReportParameter("摘要", "POS机编号:" + POSParameters.POSID);

                    reportParameters[11] = new ReportParameter("电话", POSParameters.POSBillHeader3);
                    reportParameters[12] = new ReportParameter("地址", POSParameters.POSBillHeader2);

                    ClassUserInfo operatingUserInfo =
                        new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    reportParameters[13] = new ReportParameter("制单人", operatingUserInfo.StaffName);
                    reportParameters[14] = new ReportParameter("经手人", operatingUserInfo.StaffName);



                    // The report form is created from the parameters and stored in a field. Its
                    // LocalReport is then printed using the current bill mode.
                    frmYSKSKDPrint = new FrmYSKSKDPrint(reportParameters);
                    PrintReport printReport = new PrintReport();
                    printReport.printReport(frmYSKSKDPrint.reportViewer.LocalReport,
                        this.POSParameters.POSBillMode);
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "装载POS收货款信息失败", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统在打印单据时发生错误，请参考以下信息：\n\n" + ex.Message +
                     "\n\n如果系统中没有安装打印机，请您安装打印机并将其指定为默认打印机。", "打印票据失败", MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Prints the current sale through report viewers. It loads the bill rows, rebuilds the
        /// item names, appends serial numbers, formats numbers, reads the payment figures and picks
        /// one of four report forms. Errors are caught and shown as a message.
        /// </summary>
        public void printReportBill()
        {
            try//防止打印机打印时出错可导致前台界面调用出错
            {
                string strError = "";
                DataSet POSSellDS = new DataSet();
                string mainBillID = this.textBoxSellID.Text.Trim();
                if (this.LoadPOSSell(this.POSRunningState.UserID, mainBillID, ref POSSellDS, ref strError))
                {
                    // Item names are rebuilt using the configured name mode before serial numbers
                    // are appended, so each serial follows the rebuilt name.
                    POSSellDS = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(POSSellDS,
                        ClassStaticData.SystemParameter.MerchandiseNameMode);

                    #region 添加序列号
                    for (int i = 0; i < POSSellDS.Tables[0].Rows.Count; i++)
                    {
                        string SN = POSSellDS.Tables[0].Rows[i]["序列号"].ToString();
                        if (SN.Length > 0)
                        {
                            // Backslashes between serial numbers become spaces and the result is
                            // bracketed, e.g. "A1\B2" becomes "[A1 B2]".
                            SN = "[" + SN.Replace('\\', ' ') + "]";
                            string MerName = POSSellDS.Tables[0].Rows[i]["商品名称"].ToString();
                            POSSellDS.Tables[0].Rows[i]["商品名称"] = MerName + SN.Trim();
                        }
                    }
                    #endregion

                    #region 设置小数位
                    // Unless rounding is switched off with "-1", the four numeric cells are
                    // overwritten with two-decimal strings, e.g. 3.456 becomes "3.46".
                    if (POSParameters.dotPosition != "-1")
                    {
                        for (int i = 0; i < POSSellDS.Tables[0].Rows.Count; i++)
                        {
                            POSSellDS.Tables[0].Rows[i]["零售价"] =
                                decimal.Parse(POSSellDS.Tables[0].Rows[i]["零售价"].ToString()).ToString("0.00");
                            POSSellDS.Tables[0].Rows[i]["销售单价"] =
                                decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售单价"].ToString()).ToString("0.00");
                            POSSellDS.Tables[0].Rows[i]["销售数量"] =
                                decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售数量"].ToString()).ToString("0.00");
                            POSSellDS.Tables[0].Rows[i]["金额"] =
                                decimal.Parse(POSSellDS.Tables[0].Rows[i]["金额"].ToString()).ToString("0.00");
                        }
                    }
                    #endregion

                    decimal paiedMoney = new decimal(0);
                    decimal cardMentMoney = new decimal(0);
                    decimal changeMoney = new decimal(0);
                    // Reads paid money, card money and change for the bill. If this fails, nothing
                    // is printed and the error is shown.
                    if (GetPayMoneyInfo(mainBillID, ref paiedMoney, ref cardMentMoney, ref changeMoney,
                        ref strError))
                    {
                        // The retail-price setting chooses between the two pairs of forms. Within
                        // each pair, the memo variant is used as soon as one row has a memo.
                        if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                        {
                            generateWithRetailPriceReportParas(POSSellDS, paiedMoney, cardMentMoney);
                            PrintReport printReport = new PrintReport();
                            if (checkIsContainMemo(POSSellDS))
                                printReport.printReport(frmNewPOSBillWithPricePrintWithMemo.reportViewer.LocalReport,
                                    this.POSParameters.POSBillMode);
                            else
                                printReport.printReport(frmNewPOSBillWithPricePrint.reportViewer.LocalReport,
                                    this.POSParameters.POSBillMode);
                        }
                        else
                        {
                            generateNoRetailPriceReportParas(POSSellDS, paiedMoney, cardMentMoney);
                            PrintReport printReport = new PrintReport();
                            if (checkIsContainMemo(POSSellDS))
                                printReport.printReport(frmNewPOSBillPrintWithMemo.reportViewer.LocalReport,
                                    this.POSParameters.POSBillMode);
                            else
                                printReport.printReport(frmNewPOSBillPrint.reportViewer.LocalReport,
                                    this.POSParameters.POSBillMode);
                        }
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "获得结账信息失败", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "装载POS销售信息失败", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统在打印单据时发生错误，请参考以下信息：\n\n" + ex.Message +
                     "\n\n如果系统中没有安装打印机，请您安装打印机并将其指定为默认打印机。", "打印票据失败", MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true at the first row whose memo is not empty. DBNull prints as an empty string
        /// and counts as no memo, and an empty table returns false.
        /// </summary>
        private bool checkIsContainMemo(DataSet POSSellDS)
        {
            bool isContain = false;
            for (int i = 0; i < POSSellDS.Tables[0].Rows.Count; i++)
            {
                if (!POSSellDS.Tables[0].Rows[i]["商品备注"].ToString().Equals(""))
                {
                    isContain = true;
                    break;
                }
            }
            return isContain;
        }
    }
}
