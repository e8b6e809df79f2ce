/*
 * Builds the current sales bill in a local OLE DB database. A merchandise ID is looked up, priced
 * and passed to MerchandiseListAppend, which checks the running total against a fourteen-digit
 * limit, writes the bill header once per bill, adds the detail line, then refreshes the grid and
 * the stored total. Shared form state links these steps: SumOfMoney caches the unposted total and
 * is re-read when negative, SellBaseInfoSaved records whether the header exists, DS's first table
 * supplies totals and line numbers, and OperatingMode makes quantities negative for returns.
 * Database helpers report failure by returning false or a sentinel value and by appending driver
 * messages and an error code to an errorMessage string passed by reference. Every command here
 * binds its ? placeholders by position, so parameters must be added in column order.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System;
using System.Data;
using ClassLibraryData;
using ClassLibraryPOS.POS;
using ClassLibraryAD;
using ClassLibraryCommon;
using ClassLibraryReport;
using ClassLibraryHelp;
using ClassLibraryMessagerCenter;
using ClassLibraryUserInfo;
using Microsoft.Reporting.WinForms;
using ClassLibraryMerchandiseInfo;
using System.Data.OleDb;

namespace ClassLibraryPOS
{
    namespace POS
    {

        public partial class FormPOSMain
        {
            //从零售价算出当前销售单业务下的售价
            private void AddMerchandiseSellDetail(string merchandiseID, string SN)
            {
                string merchandiseName = "";
                string Unit = "";

                decimal RetailPrice = 0;
                decimal SellPrice = 0;

                // The discount box is refreshed from CurrentDiscount on every call, even when the
                // ID is empty and nothing else happens.
                textBoxDiscount.Text = CurrentDiscount.ToString();
                if (merchandiseID != "")
                {

                    DataRow merchandiseRow = null;

                    // A null row means the ID is not in the cached merchandise data, and the else
                    // branch below handles that case.
                    merchandiseRow = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseInfo(merchandiseID);

                    if (merchandiseRow != null)
                    {
                        // operatingMerchandiseID is set only after a successful lookup, so a
                        // failed scan leaves the previously handled item in place.
                        operatingMerchandiseID = merchandiseID;
                        merchandiseName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                        Unit = merchandiseRow["计量单位"].ToString();
                        // The retail price column must hold text that decimal.Parse accepts in the
                        // current culture, or the parse throws here.
                        RetailPrice = decimal.Parse(merchandiseRow["零售价"].ToString());
                        // The sell price is computed by GetSellPrice from the item, its retail
                        // price and CurrentMemberLevel.
                        SellPrice = GetSellPrice(operatingMerchandiseID, RetailPrice, CurrentMemberLevel);
                        // Format 0.00#### shows at least two and at most six decimals: 12.5
                        // displays as 12.50, and 1.2345678 displays as 1.234568.
                        textBoxPrice.Text = SellPrice.ToString("0.00####");

                        textBoxMerchandiseCode.Text = merchandiseName;
                        // Each scan appends a quantity of 1 and asks for the serial number to be
                        // recorded.
                        MerchandiseListAppend(operatingMerchandiseID,
                                     merchandiseName, Unit,
                                     RetailPrice, SellPrice, 1, true, SN);

                        SetFoucsByLowPriceChecking(operatingMerchandiseID, SellPrice);

                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "您输入的商品编码无效，请核对后重新输入。",
                            "商品编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Selecting the text lets the cashier type over the invalid code at once.
                        textBoxMerchandiseCode.SelectAll();
                        textBoxMerchandiseCode.Focus();
                    }
                }
            }

            ///----------件添加新的销售项目------
            private void MerchandiseListAppend(string merchandiseID,
                string merchandiseName, string Unit,
                decimal RetailPrice, decimal SellPrice, decimal amount, bool recordSN, string SN)
            {

                // One errorMessage string is shared by every step below. Helpers append to it, so
                // a later message also carries any text left by earlier steps in the same call.
                string errorMessage = "";


                // The running-total check comes first. When it fails, an empty errorMessage means
                // the limit was reached and a non-empty one means the database read failed, and
                // the two branches at the end choose the message on that basis.
                if (CheckMoneySum(SellPrice, ref errorMessage))
                {
                    // The header row is written only on the first item of a bill. After a failed
                    // write SellBaseInfoSaved stays false, so the next item tries again.
                    if (SellBaseInfoSaved == false)
                    {
                        if (AddSellBaseInfo(ref errorMessage) == true)
                        {
                            SellBaseInfoSaved = true;
                        }
                        else
                        {
                            // The code is appended after any text AddSellBaseInfo already wrote,
                            // and the detail step below is skipped because SellBaseInfoSaved is
                            // still false.
                            errorMessage = errorMessage + "错误代码：0504082230。新增销售单基本信息失败。\n";
                            ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "新增销售单基本信息失败。",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        }
                    }

                    // This is tested again instead of placed in an else branch, so a header saved
                    // just above lets this first item be added in the same call.
                    if (SellBaseInfoSaved)
                    {
                        if (AddSellDetailInfo(merchandiseID, merchandiseName, Unit,
                                    RetailPrice, SellPrice, amount, recordSN, SN, ref errorMessage))
                        {
                            // The cached total grows by price times quantity as passed in: three
                            // items at 12.50 add 37.50.
                            SumOfMoney = SumOfMoney + SellPrice * amount;
                            // The detail view is refreshed for the bill number shown in
                            // textBoxSellID before the total is recomputed from DS below.
                            RefreshDetail(textBoxSellID.Text.Trim());
                            // With SumAmount set, the cursor goes to the first grid row holding
                            // this item. Otherwise it goes to the last row.
                            if (POSParameters.SumAmount)
                            {
                                SelectRow(merchandiseID);
                            }
                            else
                            {
                                SelectLastRow();
                            }

                            // The stored header total is recomputed from DS rows, rounded to two
                            // decimals, and not taken from SumOfMoney.
                            decimal TotalMoney = GetTotalMoney();

                            // A failed total update only shows a message. The detail line that was
                            // already inserted stays in the bill.
                            if (UpdateTotalMoney(TotalMoney, ref errorMessage) == false)
                            {
                                errorMessage = errorMessage + "错误代码：0505021541。更新销售基本信息总金额失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "更新销售基本信息总金额失败。",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            errorMessage = errorMessage + "错误代码：0504082226。新增销售商品失败。\n";
                            ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "新增销售商品失败。",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else if (errorMessage == "")
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "您刚刚输入的这一笔销售使得全部销售的总金额超过了系统的表示能力。" +
                        "\n\n如果是销售笔数很多造成累计总金额过大，则请您删除刚刚输入的最后一笔并上传销售数据，然后再进行销售；" +
                        "\n\n如果是单笔销售就使总金额过大且销售数量和售价无误，则请您将这笔业务拆成多笔销售处理。",
                                "销售总额超限", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "检查当前销售总金额失败",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }

            /// <summary>
            /// Scans grid rows in order and makes column 0 of the first row whose 商品内码 equals the
            /// ID the current cell. When nothing matches, the current cell is left unchanged.
            /// </summary>
            private void SelectRow(string merchandiseID)
            {
                for (int index = 0; index < dataGridViewDetail.RowCount; index++)
                {
                    string MerchandiseID = dataGridViewDetail["商品内码", index].Value.ToString();
                    if (merchandiseID == MerchandiseID)
                    {
                        dataGridViewDetail.CurrentCell = dataGridViewDetail[0, index];
                        return;
                    }
                }
            }

            //检查当前这笔销售添加后，不会造成总金额超界。
            private bool CheckMoneySum(decimal Price, ref string errorMessage)
            {
                bool result = false;
                // A negative SumOfMoney is treated as unknown, because GetSumOfMoney returns -1 on
                // failure. The cache is reloaded before it is used.
                if (SumOfMoney < 0)
                {
                    SumOfMoney = GetSumOfMoney(ref errorMessage);
                }
                // This is the fast path on the cached value, and the limit is 99999999999999. With
                // SumOfMoney at 100 and Price at 50, 150 passes.
                if (SumOfMoney >= 0 && Math.Abs(SumOfMoney) + Price <= 99999999999999m)
                {
                    result = true;
                }

                // When the cached check fails, the total is read again from the database and
                // checked once more, this time without requiring it to be non-negative. Returns
                // summing to -300 with Price 20 give 300 + 20 = 320, which passes.
                if (result == false)
                {
                    SumOfMoney = GetSumOfMoney(ref errorMessage);
                    if (Math.Abs(SumOfMoney) + Price <= 99999999999999m)
                    {
                        result = true;
                    }
                }

                return result;
            }

            //从数据库里获得这一单的总金额是多少（退货算负值）
            private decimal GetSumOfMoney(ref string errorMessage)
            {
                // The value stays at -1 only when an OleDbException is caught, and CheckMoneySum
                // treats any negative value as unknown.
                decimal result = -1;
                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "SELECT SUM(金额) FROM POS销售单详细信息 " +
                                            "WHERE 是否已记账='否'";
                    // The query sums 金额 over every detail row still marked 是否已记账='否' across all
                    // bills in the local table, not only the current bill. Return lines hold
                    // negative amounts, so they lower the sum.
                    OleDbCommand cmd = new OleDbCommand(commandString, conn);

                    cmd.Connection.Open();

                    object tempResult = cmd.ExecuteScalar();
                    cmd.Connection.Close();

                    // SUM over no rows yields DBNull, which maps to 0, so an empty table is not
                    // taken for a failure.
                    if (tempResult != null && !(Convert.IsDBNull(tempResult)))
                    {
                        result = decimal.Parse(tempResult.ToString());
                    }
                    else
                    {
                        result = 0;
                    }

                }
                catch (OleDbException e1)
                {
                    // Each driver error adds its index, message and source, and this method's
                    // error code follows them.
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }
                    errorMessage = errorMessage + "错误代码：0603301500。检查总金额失败。\n";
                }

                return result;

            }

            /// <summary>
            /// Delegates to ClassDatabase.LocalDataExist with the header table and three
            /// column/value pairs: the user ID, the operator name and the given bill number.
            /// </summary>
            private bool SellBaseInfoExist(string SellID, ref string errorMessage)
            {
                bool result = ClassLibraryCommon.ClassDatabase.LocalDataExist(
                                ClassStaticData.LocalConnectionString, "POS销售单基本信息",
                                "用户编号", POSRunningState.UserID,
                                "操作员", POSRunningState.StaffName,
                                "销售单编号", SellID, ref errorMessage);
                return result;
            }

            /// <summary>
            /// Sums the 金额 column of DS's first table, which gives 0 for an empty table. It then
            /// rounds to two decimals with Math.Round's default banker's rounding, so lines of
            /// 1.005 and 2 sum to 3.005 and become 3.00.
            /// </summary>
            private decimal GetTotalMoney()
            {
                decimal result = 0;

                for (int index = 0; index < DS.Tables[0].Rows.Count; index++)
                {
                    result = result + decimal.Parse(DS.Tables[0].Rows[index]["金额"].ToString());
                }

                result = Math.Round(result, 2);

                return result;

            }

            private bool AddSellBaseInfo(ref string errorMessage)
            {
                bool result = false;

                string SellID = textBoxSellID.Text.Trim();
                string Custom = textBoxCustom.Text.Trim();
                // A blank customer falls back to POS零售客户, and that value is written back to the
                // text box so the screen matches what is stored.
                if (Custom == "")
                {
                    Custom = "POS零售客户";
                    textBoxCustom.Text = Custom;
                }

                // The total is read from DS before the current item's detail line is added.
                // MerchandiseListAppend later overwrites it through UpdateTotalMoney.
                decimal TotalMoney = GetTotalMoney();

                // The bill number is requested from GetNewSellID for this user and POS ID. When it
                // differs from the number on screen, both the screen and the insert take the new
                // value.
                string SellIDFromServer = ClassLibraryData.ClassStaticData.POS.GetNewSellID(ClassStaticData.LocalConnectionString,
                                            POSRunningState.UserID,
                                            POSParameters.POSID, ref errorMessage);
                if (SellIDFromServer != SellID)
                {
                    textBoxSellID.Text = SellIDFromServer;
                    SellID = SellIDFromServer;
                }

                // The six-argument overload writes only the header, with OperatingMode as 业务类型 and
                // 未结账 as the checkout state. No payment row is created here.
                result = AddSellBaseInfoToDatabase(SellID, OperatingMode, Custom, TotalMoney, "未结账", ref errorMessage);

                // Only in offline mode does a successful header write reset the handover, day-end
                // and upload labels. The upload button turns red for any POS ID other than PRA.
                if (result && !POSParameters.POSOnline)
                {
                    labelHandOver.Text = "未交班";
                    labelCheckOut.Text = "未日结账";
                    labelUpLoad.Text = "未上传销售数据";
                    if (POSParameters.POSID != "PRA")
                    {
                        buttonUpload.ForeColor = System.Drawing.Color.Red;
                    }
                }
                return result;
            }

            //添加销售单基本信息get付款金额		
            public bool AddSellBaseInfoToDatabase(string SellID, string Category, string Custom,
                                                    string payMethod, string operationID, decimal TotalMoney,
                                                    string CheckOutState, ref string errorMessage)
            {
                bool result = false;

                DateTime dateTimeNow = DateTime.Now;

                // The account is resolved before the try block, so anything
                // GetAccountNameOfPayMethod throws falls outside the OleDbException handler below.
                string inputAccount = GetAccountNameOfPayMethod(payMethod);

                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "INSERT INTO POS销售单基本信息 ( " +
                                                "用户编号, " +
                                                "销售单编号, " +
                                                "销售日期, " +
                                                "业务类型, " +
                                                "POS机编号, " +
                                                "仓库, " +
                                                "顾客, " +
                                                "总金额, " +
                                                "结账状态, " +
                                                "免收金额, " +
                                                "销售收入, " +
                                                "收款员, " +
                                                "是否已交班, " +
                                                "是否已日结账, " +
                                                "是否已记账, " +
                                                "备注, " +
                                                "操作员 ) "
                                        + "VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, " +
                                            "'否', '否', '否', '', ? )";

                    // OLE DB binds the twelve ? placeholders by position, not by the @ names, so
                    // the AddWithValue calls must stay in column order. 免收金额 is fixed at 0, the
                    // three flags at 否, and 备注 is empty.
                    OleDbCommand cmd = new OleDbCommand(commandString, conn);
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    // DateTime.ToString() uses the current culture's format. The six-argument
                    // overload writes yyyy-MM-dd HH:mm:ss instead.
                    cmd.Parameters.AddWithValue("@SellDate", dateTimeNow.ToString());
                    cmd.Parameters.AddWithValue("@Category", Category ?? "");
                    cmd.Parameters.AddWithValue("@POSID", POSParameters.POSID ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", POSParameters.Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@Custom", Custom ?? "");
                    cmd.Parameters.AddWithValue("@TotalMoney", TotalMoney);
                    cmd.Parameters.AddWithValue("@CheckOutState", CheckOutState ?? "");
                    // 销售收入 receives the same value as 总金额.
                    cmd.Parameters.AddWithValue("@Income", TotalMoney);
                    cmd.Parameters.AddWithValue("@Cashier", POSRunningState.StaffName ?? "");
                    // In this overload, 收款员 and 操作员 both take the logged-in staff name.
                    cmd.Parameters.AddWithValue("@Operator", POSRunningState.StaffName ?? "");

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    // The same command and open connection are reused for the payment row, where
                    // 序号 0, 找零金额 0 and 是否已记账 否 are literals. Parameters.Clear is needed so the six
                    // new values do not sit behind the twelve old ones.
                    cmd.CommandText = "INSERT INTO POS销售单付款信息 ( " +
                                                "用户编号, " +
                                                "销售单编号, " +
                                                "序号, " +
                                                "结算方式, " +
                                                "交易编号, " +
                                                "收款账户, " +
                                                "顾客付款, " +
                                                "找零金额, " +
                                                "是否已记账 ) "
                                        + "VALUES ( ?, ?, 0, ?, ?, ?, ?, 0, '否' )";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    cmd.Parameters.AddWithValue("@PayMethod", payMethod ?? "");
                    cmd.Parameters.AddWithValue("@OperationID", operationID ?? "");
                    cmd.Parameters.AddWithValue("@InputAccount", inputAccount ?? "");
                    // 顾客付款 is set to the bill total, so the single payment row covers the whole
                    // amount with no change.
                    cmd.Parameters.AddWithValue("@Payment", TotalMoney);

                    // The two inserts are not wrapped in a transaction. If this one throws, the
                    // header row already written stays and the method returns false.
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    result = true;

                }
                catch (OleDbException e1)
                {
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }
                    // This overload and the nine-argument one append the same code 0801161217.
                    errorMessage = errorMessage + "错误代码：0801161217。新增销售单基本信息失败。\n";
                }

                return result;

            }

            //添加销售单基本信息get付款金额 ，增加获取搭配销售人员编号
            public bool AddSellBaseInfoToDatabase(string SellID, string Category, string Custom,
                                                   string payMethod, string operationID, decimal TotalMoney,string salesName ,
                                                   string CheckOutState, ref string errorMessage)
            {
                // Works exactly like the eight-argument overload, except that 收款员 takes salesName
                // instead of the logged-in staff name. 操作员 still records the staff name, and the
                // date uses the culture format.
                bool result = false;

                DateTime dateTimeNow = DateTime.Now;

                string inputAccount = GetAccountNameOfPayMethod(payMethod);

                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "INSERT INTO POS销售单基本信息 ( " +
                                                "用户编号, " +
                                                "销售单编号, " +
                                                "销售日期, " +
                                                "业务类型, " +
                                                "POS机编号, " +
                                                "仓库, " +
                                                "顾客, " +
                                                "总金额, " +
                                                "结账状态, " +
                                                "免收金额, " +
                                                "销售收入, " +
                                                "收款员, " +
                                                "是否已交班, " +
                                                "是否已日结账, " +
                                                "是否已记账, " +
                                                "备注, " +
                                                "操作员 ) "
                                        + "VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, " +
                                            "'否', '否', '否', '', ? )";

                    OleDbCommand cmd = new OleDbCommand(commandString, conn);
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    cmd.Parameters.AddWithValue("@SellDate", dateTimeNow.ToString());
                    cmd.Parameters.AddWithValue("@Category", Category ?? "");
                    cmd.Parameters.AddWithValue("@POSID", POSParameters.POSID ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", POSParameters.Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@Custom", Custom ?? "");
                    cmd.Parameters.AddWithValue("@TotalMoney", TotalMoney);
                    cmd.Parameters.AddWithValue("@CheckOutState", CheckOutState ?? "");
                    cmd.Parameters.AddWithValue("@Income", TotalMoney);
                    // The caller's salesName is stored as the cashier, and the operator column
                    // below keeps the staff name.
                    cmd.Parameters.AddWithValue("@Cashier", salesName ?? "");
                    cmd.Parameters.AddWithValue("@Operator", POSRunningState.StaffName ?? "");

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "INSERT INTO POS销售单付款信息 ( " +
                                                "用户编号, " +
                                                "销售单编号, " +
                                                "序号, " +
                                                "结算方式, " +
                                                "交易编号, " +
                                                "收款账户, " +
                                                "顾客付款, " +
                                                "找零金额, " +
                                                "是否已记账 ) "
                                        + "VALUES ( ?, ?, 0, ?, ?, ?, ?, 0, '否' )";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    cmd.Parameters.AddWithValue("@PayMethod", payMethod ?? "");
                    cmd.Parameters.AddWithValue("@OperationID", operationID ?? "");
                    cmd.Parameters.AddWithValue("@InputAccount", inputAccount ?? "");
                    cmd.Parameters.AddWithValue("@Payment", TotalMoney);

                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    result = true;

                }
                catch (OleDbException e1)
                {
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }
                    errorMessage = errorMessage + "错误代码：0801161217。新增销售单基本信息失败。\n";
                }

                return result;

            }

            public string GetAccountNameOfPayMethod(string payMethod)
            {
                // Returns an empty string when no rule matches.
                string inputAccount = "";

                // 现金 and 会员卡 are compared against the trimmed payMethod. 现金 maps to the configured
                // POSSellToAccount, and 会员卡 maps to a fixed account name written exactly as the
                // literal.
                if (payMethod.Trim() == "现金")
                {
                    inputAccount = POSParameters.POSSellToAccount;
                }
                else if (payMethod.Trim() == "会员卡")
                {
                    inputAccount = " 会员卡储值账户";
                }
                else
                {
                    // Any other method is looked up in the custom pay-method table, and the first
                    // row whose trimmed 结算方式 equals payMethod wins. payMethod itself is not
                    // trimmed here, so a value with surrounding spaces matches no custom row.
                    for (int index = 0; index < ClassStaticData.POSCustomPayMethod.POSCustomPayMethodListDS.Tables[0].Rows.Count; index++)
                    {
                        string tempCode = ClassStaticData.POSCustomPayMethod.POSCustomPayMethodListDS.Tables[0].Rows[index]["结算方式"].ToString().Trim();
                        if (tempCode == payMethod)
                        {
                            inputAccount = ClassStaticData.POSCustomPayMethod.POSCustomPayMethodListDS.Tables[0].Rows[index]["收款账户"].ToString().Trim();
                            break;
                        }
                    }
                }

                return inputAccount;
            }

            //添加销售单基本信息，合并状态
            public bool AddSellBaseInfoToDatabase(string SellID, string Category, string Custom, decimal TotalMoney,
                                                    string CheckOutState, ref string errorMessage)
            {
                // Writes only the header row, with the same twelve positional parameters as the
                // other overloads. The date is formatted yyyy-MM-dd HH:mm:ss whatever the culture,
                // and cashier and operator are both the staff name.
                bool result = false;

                DateTime dateTimeNow = DateTime.Now;

                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "INSERT INTO POS销售单基本信息 ( " +
                                                "用户编号, " +
                                                "销售单编号, " +
                                                "销售日期, " +
                                                "业务类型, " +
                                                "POS机编号, " +
                                                "仓库, " +
                                                "顾客, " +
                                                "总金额, " +
                                                "结账状态, " +
                                                "免收金额, " +
                                                "销售收入, " +
                                                "收款员, " +
                                                "是否已交班, " +
                                                "是否已日结账, " +
                                                "是否已记账, " +
                                                "备注, " +
                                                "操作员 ) "
                                        + "VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, " +
                                            "'否', '否', '否', '', ? )";

                    OleDbCommand cmd = new OleDbCommand(commandString, conn);
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    // A fixed date format keeps the stored text the same across machine cultures,
                    // unlike DateTime.ToString() in the other two overloads.
                    cmd.Parameters.AddWithValue("@SellDate", dateTimeNow.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@Category", Category ?? "");
                    cmd.Parameters.AddWithValue("@POSID", POSParameters.POSID ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", POSParameters.Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@Custom", Custom ?? "");
                    cmd.Parameters.AddWithValue("@TotalMoney", TotalMoney);
                    cmd.Parameters.AddWithValue("@CheckOutState", CheckOutState ?? "");
                    cmd.Parameters.AddWithValue("@Income", TotalMoney);
                    cmd.Parameters.AddWithValue("@Cashier", POSRunningState.StaffName ?? "");
                    cmd.Parameters.AddWithValue("@Operator", POSRunningState.StaffName ?? "");

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    result = true;

                }
                catch (OleDbException e1)
                {
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }
                    // This header-only overload has its own error code, which sets it apart from
                    // the two overloads that also write a payment row.
                    errorMessage = errorMessage + "错误代码：0504082301。新增销售单基本信息失败。\n";
                }

                return result;

            }

            //检查此商品这一单内条目是否已经存在,并且同时检查这一条目内的销售商品和售价是否已经存在
            private bool SellDetailExist(string sellID, string merchandiseID, ref int Number, ref decimal Amount, 
                                            ref decimal currentSellPrice, ref string errorMessage)
            {

                // Returns true when a detail row exists for this user, bill and item, and copies
                // its 单内序号, 销售单价 and 销售数量 into Number, currentSellPrice and Amount. If several
                // rows match, only the first one read is used. When nothing matches or the query
                // fails, the ref values keep what the caller passed in.
                bool result = false;
                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "SELECT 单内序号, 销售单价, 销售数量 FROM POS销售单详细信息 " +
                                            "WHERE " +
                                            "用户编号=? AND " +
                                            "销售单编号=? AND " +
                                            "商品内码=?";

                    OleDbCommand cmd = new OleDbCommand(commandString, conn);
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", sellID ?? "");
                    cmd.Parameters.AddWithValue("@MerchandiseID", merchandiseID ?? "");

                    cmd.Connection.Open();
                    OleDbDataReader dataReader = cmd.ExecuteReader();

                    if (dataReader.Read())
                    {
                        // GetInt32 and GetDecimal need the columns to come back as exactly those
                        // types. Any other type raises InvalidCastException, which the
                        // OleDbException handler does not catch.
                        Number = dataReader.GetInt32(0);
                        currentSellPrice = dataReader.GetDecimal(1);
                        Amount = dataReader.GetDecimal(2);
                        result = true;
                    }

                    dataReader.Close();
                    cmd.Connection.Close();
                }
                catch (OleDbException e1)
                {
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }

                    errorMessage = errorMessage + "错误代码：0712031518。检查销售商品失败。\n";
                }

                return result;
            }

            //添加新的销售单详细信息
            private bool InsertSellDetail(string SellID, string merchandiseID,
                                            string merchandiseName, string Unit,
                                            decimal RetailPrice, decimal SellPrice,
                                            decimal amount,
                                            string SN,
                                            ref string errorMessage)
            {

                bool result = false;

                // The line number is the DS row count plus one, taken before this insert.
                int Number = GetNewNumber(SellID, ref errorMessage);
                // Return mode negates the quantity, so 3 becomes -3. A quantity that is already
                // negative becomes positive.
                if (OperatingMode == "退货")
                {
                    amount = amount * (-1);
                }
                // 金额 is kept to six decimals: 12.50 × -3 gives -37.50, and 0.3333333 × 2 gives
                // 0.666667.
                decimal Money = Math.Round(SellPrice * amount, 6);

                // The insert runs only when errorMessage is empty. GetNewNumber never writes to
                // it, so text already passed in by the caller blocks the insert and adds code
                // 0504082306.
                if (errorMessage == "")
                {
                    try
                    {
                        //创建连接
                        OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                        //创建命令
                        string commandString = "INSERT INTO POS销售单详细信息 ( " +
                                                    "用户编号, " +
                                                    "销售单编号, " +
                                                    "单内序号, " +
                                                    "商品内码, " +
                                                    "商品名称, " +
                                                    "计量单位, " +
                                                    "零售价, " +
                                                    "销售单价, " +
                                                    "销售数量, " +
                                                    "金额, " +
                                                    "序列号, " +
                                                    "是否已记账, " +
                                                    "商品备注 ) "
                                            + "VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, '否', '' )";

                        // The eleven ? placeholders are bound by position. 是否已记账 is fixed to 否 and
                        // 商品备注 is empty.
                        OleDbCommand cmd = new OleDbCommand(commandString, conn);
                        cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                        cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                        cmd.Parameters.AddWithValue("@Number", Number);
                        cmd.Parameters.AddWithValue("@MerchandiseID", merchandiseID ?? "");
                        cmd.Parameters.AddWithValue("@MerchandiseName", merchandiseName ?? "");
                        cmd.Parameters.AddWithValue("@Unit", Unit ?? "");
                        cmd.Parameters.AddWithValue("@RetailPrice", RetailPrice);
                        cmd.Parameters.AddWithValue("@SellPrice", SellPrice);
                        cmd.Parameters.AddWithValue("@Amount", amount);
                        cmd.Parameters.AddWithValue("@Money", Money);
                        cmd.Parameters.AddWithValue("@SN", SN ?? "");

                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();

                        cmd.Connection.Close();

                        result = true;

                    }
                    catch (OleDbException e1)
                    {
                        for (int i = 0; i < e1.Errors.Count; i++)
                        {
                            errorMessage = errorMessage + "Index #" + i + "\n" +
                                "Message: " + e1.Errors[i].Message + "\n" +
                                "Source: " + e1.Errors[i].Source + "\n";
                        }

                        errorMessage = errorMessage + "错误代码：0504082311。新增销售商品失败。\n";
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0504082306。获得新单内序号失败。\n";
                }

                return result;

            }

            //件得到新的单内序号
            private int GetNewNumber(string SellID,
                                        ref string errorMessage)
            {
                // The result depends only on DS's row count: three loaded rows give 4. DS must
                // therefore hold the bill's current rows before each call.
                int result = DS.Tables[0].Rows.Count + 1;

                return result;

            }
            //件修改销售商品
            //修改销售商品
            private bool UpdateSellDetailInfo(int Number, decimal Price, decimal Amount, ref string errorMessage)
            {
                bool result = false;

                // The bill number is read from the screen, not passed in.
                string SellID = textBoxSellID.Text.Trim();

            // Return mode forces the quantity negative whatever its sign, so 2 and -2 both become
            // -2. InsertSellDetail, by contrast, simply negates.
            if (OperatingMode == "退货")
            {
                Amount = 0 - Math.Abs(Amount);
            }

                // 金额 is rounded to six decimals, as in InsertSellDetail: 8.00 × -2 gives -16.00.
                decimal Money = Math.Round(Price * Amount, 6);


                try
                {
                    //创建连接
                    OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
                    //创建命令
                    string commandString = "UPDATE POS销售单详细信息 SET 销售单价=?, 销售数量=?, 金额=?" +
                                                " WHERE " +
                                                "用户编号=? AND " +
                                                "销售单编号=? AND " +
                                                "单内序号=?";

                    // Parameter order follows the SET clause and then the WHERE clause: price,
                    // quantity, amount, user, bill, line number.
                    OleDbCommand cmd = new OleDbCommand(commandString, conn);
                    cmd.Parameters.AddWithValue("@Price", Price);
                    cmd.Parameters.AddWithValue("@Amount", Amount);
                    cmd.Parameters.AddWithValue("@Money", Money);
                    cmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID ?? "");
                    cmd.Parameters.AddWithValue("@Number", Number);

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    // Set to true once the statement runs, even if no row matched the line number,
                    // because the affected-row count is not checked.
                    result = true;

                }
                catch (OleDbException e1)
                {
                    for (int i = 0; i < e1.Errors.Count; i++)
                    {
                        errorMessage = errorMessage + "Index #" + i + "\n" +
                            "Message: " + e1.Errors[i].Message + "\n" +
                            "Source: " + e1.Errors[i].Source + "\n";
                    }

                    errorMessage = errorMessage + "错误代码：0504101524。更新销售信息失败。\n";
                }

                return result;

            }


            /// <summary>
            /// Reads 销售数量 from the grid row. A row at or past RowCount, or a value
            /// ClassData.IsValidNumber rejects, gives 0. Row must not be negative, since only the
            /// upper bound is tested.
            /// </summary>
            private decimal GetAmount(int Row)
            {
                decimal result = 0;

                if (Row < dataGridViewDetail.RowCount)
                {
                    string amount = dataGridViewDetail["销售数量", Row].Value.ToString();
                    if (ClassData.IsValidNumber(amount))
                    {
                        result = decimal.Parse(amount);
                    }
                }

                return result;

            }

            /// <summary>
            /// Returns 0 for a row past the end. Otherwise it returns int.Parse of the trimmed 单内序号
            /// cell, which throws on text that is not an integer.
            /// </summary>
            private int GetNumber(int Row)
            {
                int result = 0;

                if (Row < dataGridViewDetail.RowCount)
                {
                    result = int.Parse(dataGridViewDetail["单内序号", Row].Value.ToString().Trim());
                }

                return result;

            }

            /// <summary>
            /// Returns the trimmed 商品内码 of the row, or an empty string when Row is at or past
            /// RowCount.
            /// </summary>
            private string GetMerchandiseID(int Row)
            {
                string result = "";

                if (Row < dataGridViewDetail.RowCount)
                {
                    result = dataGridViewDetail["商品内码", Row].Value.ToString().Trim();
                }

                return result;

            }

            /// <summary>
            /// Follows the same pattern as GetAmount for the 销售单价 column: out-of-range rows and
            /// values IsValidNumber rejects give 0.
            /// </summary>
            private decimal GetPrice(int Row)
            {
                decimal result = 0;

                if (Row < dataGridViewDetail.RowCount)
                {
                    string price = dataGridViewDetail["销售单价", Row].Value.ToString();
                    if (ClassData.IsValidNumber(price))
                    {
                        result = decimal.Parse(price);
                    }
                }

                return result;

            }

            //检查是否输入了低于限价的密码
            private bool ValidLowPricePassword()
            {
                // When focus is on the delete-row or delete-bill button, the check passes without
                // a password, so moving to those buttons never opens the prompt.
                bool result = false;
                if (this.ActiveControl != buttonDeleteRow)
                {
                    if (this.ActiveControl != buttonDeleteBill)
                    {
                        // With an empty configured password, the result stays false and no dialog
                        // is shown.
                        if (POSParameters.lowPricePassword != "")
                        {
                            // Once the password has been entered, lowPricePasswordInputted stays
                            // true in POSRunningState, so later checks pass without asking again.
                            // This method never resets the flag.
                            if (POSRunningState.lowPricePasswordInputted)
                            {
                                result = true;
                            }
                            else
                            {
                                FormInputLowPricePassword form1 = new FormInputLowPricePassword(POSParameters.lowPricePassword);
                                // Only DialogResult.Yes counts as a correct entry. Any other
                                // result leaves the flag unset and returns false.
                                if (form1.ShowDialog() == DialogResult.Yes)
                                {
                                    POSRunningState.lowPricePasswordInputted = true;
                                    result = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }

                return result;
            }

        }
    }
}
