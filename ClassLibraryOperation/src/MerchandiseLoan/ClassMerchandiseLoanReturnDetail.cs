/*
 * Keeps a local DataSet copy of the detail lines of one loan-return document in step with a remote
 * web service. Init sets the server address, user string and document ID that every service call
 * sends, and Load fetches all lines once and caches them behind the Loaded flag. Add, Update and
 * Delete each call the service first and change the local table only when the service reports
 * success, so the cache mirrors what was saved. RowCount tracks the table's row count and bounds
 * the loops in Update, Delete and TotalMoney and the range in NumberExist, so it must equal the
 * real row count after each change.
 */
using System;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseLoan
{
    /// <summary>
    /// ClassMerchandiseLoanReturnDetail 还入单详细信息类
    /// </summary>
    public class ClassMerchandiseLoanReturnDetail
    {
        /// <summary>
        /// Set only after a load whose service call left ErrorMessage empty. While it is true, Load
        /// returns at once without contacting the server, so getting fresh data needs Loaded set
        /// back to false.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Mirror of Tables[0].Rows.Count, set by Load and Add and decremented by Delete. The
        /// search and sum loops stop at this value rather than at the table's own count.
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// Add and GetNewNumber index Tables[0] directly, so they need a successful Load first. The
        /// row loops are bounded by RowCount, which stays 0 until a load succeeds.
        /// </summary>
        public DataSet LoanReturnDetailListDS = new DataSet();

        String ServerAddress = "";
        String UserInfoString = "";
        /// <summary>
        /// Identifies the return document whose lines are loaded, inserted, updated and deleted,
        /// and is sent with each of those service calls.
        /// </summary>
        String LoanReturnID = "";

        /// <summary>
        /// 公共构造函数
        /// </summary>
        public ClassMerchandiseLoanReturnDetail()
        {
        }

        /// <summary>
        /// Must run before Load and the edit methods, since it supplies the address, user string
        /// and document ID they send. It does not clear Loaded or the cached rows.
        /// </summary>
        public void Init(String SA, String UIS, String SID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;
            LoanReturnID = SID;
        }

        /// <summary>
        /// 还入单详细信息装载函数
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool Load(ref String ErrorMessage)
        {
            Boolean R = false;

            // A later call after a success is a no-op that returns true, and the cached rows are
            // not refreshed.
            if (Loaded == true)
            {
                R = true;
            }
            else
            {
                try
                {
                    // Each call builds a new proxy, passes its built-in URL together with
                    // ServerAddress to ClassData.SetUrl, and uses the returned URL as the
                    // endpoint.
                    MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn WS = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();
                    string TempUrl = WS.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    WS.Url = TempUrl;
                    WS.Credentials = System.Net.CredentialCache.DefaultCredentials;


                    // The rows are cleared before Merge so that a retry after a failed load does
                    // not stack a second copy of the lines onto the first.
                    LoanReturnDetailListDS.Clear();
                    RowCount = 0;
                    LoanReturnDetailListDS.Merge(WS.GetLoanReturnDetailList(UserInfoString, LoanReturnID, ref ErrorMessage));


                    // Success is judged only by ErrorMessage still being empty, so a caller must
                    // pass in an empty string. Any earlier text makes even a good fetch count as a
                    // failure.
                    if (ErrorMessage == "")
                    {
                        //获得记录数
                        RowCount = LoanReturnDetailListDS.Tables[0].Rows.Count;

                        Loaded = true;
                        R = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0710232120。装载还入单详细信息失败。\n";
                    }

                }
                catch (Exception EX)
                {
                    // Connection or proxy errors land here, and Loaded stays false so the next
                    // Load tries the server again.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + EX.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232121。连接服务器失败。\n";
                }

            }

            return R;
        }


        /// <summary>
        /// 获得新序列号
        /// </summary>
        public int GetNewNumber()
        {
            int R;
            // The next line number is the row count plus one, e.g. 3 loaded lines give 4. This
            // relies on lines being numbered 1..n, which Delete's renumbering keeps.
            R = LoanReturnDetailListDS.Tables[0].Rows.Count + 1;
            return R;
        }


        /// <summary>
        /// 序列号检测
        /// </summary>
        /// <param name="Number">序列号</param>
        public bool NumberExist(int Number)
        {
            // Valid numbers are 1 through RowCount. With 3 lines, 0 and 4 are rejected and 3 is
            // accepted. The rows themselves are not searched, so this assumes consecutive
            // numbering from 1.
            if (Number <= 0 || Number > RowCount)
            {
                return false;
            }
            else
                return true;
        }



        /// <summary>
        /// 还入单详细信息新增函数
        /// </summary>
        public bool Add(int Number, String LoanID, int LoanInnerID, String merchandiseID, String merchandiseName, String Unit, decimal Price, decimal Amount, decimal Money, String Warehouse, ref String ErrorMessage)
        {
            Boolean R = false;

            // Parsed from the user string only to fill the 用户编号 column of the new local row.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);


            try
            {

                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn WS = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;

                // The server insert comes first, and the local row is appended only after it
                // reports success, so a failed insert leaves the cache untouched. No local check
                // is made for a duplicate Number.
                if (WS.InsertLoanReturnDetail(UserInfoString, LoanReturnID, Number, LoanID, LoanInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ref ErrorMessage))
                {
                    DataRow NewRow = LoanReturnDetailListDS.Tables[0].NewRow();



                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["还入单编号"] = LoanReturnID;
                    NewRow["单内序号"] = Number;
                    NewRow["借出单编号"] = LoanID;
                    NewRow["借出单单内序号"] = LoanInnerID;

                    NewRow["商品内码"] = merchandiseID;
                    NewRow["商品名称"] = merchandiseName;
                    NewRow["计量单位"] = Unit;
                    NewRow["还入单价"] = Price;
                    NewRow["还入数量"] = Amount;
                    NewRow["金额"] = Money;
                    NewRow["仓库"] = Warehouse;
                    LoanReturnDetailListDS.Tables[0].Rows.Add(NewRow);
                    // Recomputed from the table rather than incremented, which keeps RowCount
                    // equal to the real row count.
                    RowCount = LoanReturnDetailListDS.Tables[0].Rows.Count;
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232130。新增还入单详细信息失败。\n";
                }

            }
            catch (Exception EX)
            {
                ErrorMessage = ErrorMessage + EX.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232131。连接服务器失败。\n";
            }

            return R;
        }


        /// <summary>
        /// 还入单详细信息更新函数
        /// 注：还入单编号不能修改
        /// </summary>
        public bool Update(int Number, String LoanID, int LoanInnerID, String merchandiseID, String merchandiseName, String Unit, decimal Price, decimal Amount, decimal Money, String Warehouse, ref String ErrorMessage)
        {
            Boolean R = false;
            Boolean Isexist = false;

            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);



            int RowIndex = 0;
            // Linear search that compares the text of 单内序号 with the text of Number. On a hit,
            // break leaves RowIndex at the matching row.
            for (RowIndex = 0; RowIndex < RowCount; RowIndex++)
            {
                if (LoanReturnDetailListDS.Tables[0].Rows[RowIndex]["单内序号"].ToString() == Number.ToString())
                {
                    Isexist = true;
                    break;
                }

            }


            // A number with no local row fails without contacting the server.
            if (Isexist)
            {
                DataRow ChangeRow = LoanReturnDetailListDS.Tables[0].Rows[RowIndex];
                try
                {

                    // The service is called only when ErrorMessage arrives empty. Otherwise the
                    // method returns false without adding any text.
                    if (ErrorMessage.Equals(""))
                    {
                        MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn WS = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();
                        string TempUrl = WS.Url;
                        ClassData.SetUrl(ref TempUrl, ServerAddress);
                        WS.Url = TempUrl;


                        // Local fields change only after the server accepts the update. 单内序号 is
                        // not rewritten, because Number is the key that located the row.
                        if (WS.UpdateLoanReturnDetail(UserInfoString, LoanReturnID, Number, LoanID, LoanInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ref ErrorMessage))
                        {

                            ChangeRow["用户编号"] = UserInfo.UserID;
                            ChangeRow["还入单编号"] = LoanReturnID;
                            ChangeRow["借出单编号"] = LoanID;
                            ChangeRow["借出单单内序号"] = LoanInnerID;
                            ChangeRow["商品内码"] = merchandiseID;
                            ChangeRow["商品名称"] = merchandiseName;
                            ChangeRow["计量单位"] = Unit;
                            ChangeRow["还入单价"] = Price;
                            ChangeRow["还入数量"] = Amount;
                            ChangeRow["金额"] = Money;
                            ChangeRow["仓库"] = Warehouse;
                            R = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710232133。更新还入单详细信息失败。\n";
                        }

                    }

                }
                catch (Exception EX)
                {
                    // Here the whole exception, not just its message, is appended.
                    ErrorMessage = ErrorMessage + EX;
                    ErrorMessage = ErrorMessage + "错误代码：0710232134。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232135。该还入单详细信息不存在。\n";
            }


            return R;
        }


        /// <summary>
        /// 合计金额
        /// </summary>
        /// <returns></returns>
        public decimal TotalMoney()
        {
            decimal Total = 0;
            // Sums price times quantity for each line, rounding each product to 6 decimal places.
            // For example, 2.5 × 3 = 7.5 plus 1.2 × 0.5 = 0.6 gives 8.1. The stored 金额 column is
            // not read. A DBNull price or quantity turns into an empty string, and decimal.Parse
            // then throws, which is not caught here.
            for (int i = 0; i < RowCount; i++)
            {
                decimal Price = decimal.Parse(LoanReturnDetailListDS.Tables[0].Rows[i]["还入单价"].ToString());
                decimal Amonut = decimal.Parse(LoanReturnDetailListDS.Tables[0].Rows[i]["还入数量"].ToString());
                Total = Total + Math.Round(Price * Amonut, 6);
            }
            return Total;
        }





        /// <summary>
        /// 得到借出单明细的未还数量
        /// </summary>
        /// <param name="LoanID">借出单编号</param>
        /// <param name="LoanInnerID">借出单单内序号</param>
        /// <param name="NotReturnAmount">未还数量</param>
        public bool getNotReturnAmount(String LoanID, int LoanInnerID, ref decimal NotReturnAmount, ref String ErrorMessage)
        {
            Boolean R = false;
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {

                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn WS = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;


                // Pure pass-through: the service fills NotReturnAmount by reference for the given
                // loan document and line. The cached DataSet is neither read nor changed.
                if (WS.getNotReturnAmount(UserInfoString, LoanID, LoanInnerID, ref NotReturnAmount, ref ErrorMessage))
                {
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710201055。获得商品拖欠详细失败。\n";
                }

            }
            catch (Exception EX)
            {
                ErrorMessage = ErrorMessage + EX.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710201056。连接服务器失败。\n";
            }

            return R;
        }

        /// <summary>
        /// 还入单详细信息删除函数
        /// </summary>
        public bool Delete(int Number, ref String ErrorMessage)
        {
            Boolean R = false;
            Boolean Isexist = false;

            int RowIndex = 0;
            // Finds the row whose 单内序号, parsed as an integer, equals Number. This runs outside the
            // try, so int.Parse throwing on non-numeric text reaches the caller.
            for (int i = 0; i < RowCount; i++)
            {
                if (int.Parse(LoanReturnDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                {
                    Isexist = true;
                    RowIndex = i;
                    break;
                }

            }


            if (Isexist)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {

                    MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn WS = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();
                    string TempUrl = WS.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    WS.Url = TempUrl;


                    // The local row is removed only after the server delete succeeds.
                    if (WS.DeleteLoanReturnDetail(UserInfoString, LoanReturnID, Number, ref ErrorMessage))
                    {
                        LoanReturnDetailListDS.Tables[0].Rows.RemoveAt(RowIndex);
                        RowCount--;

                        if (RowCount > 0)
                        {
                            for (int j = 0; j < RowCount; j++)
                            {
                                LoanReturnDetailListDS.Tables[0].Rows[j]["单内序号"] = j + 1;
                            }
                        }

                        R = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710232140。删除还入单详细信息失败。\n";
                    }
                }
                catch (Exception EX)
                {
                    ErrorMessage = ErrorMessage + EX.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232141。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232142。该项目不存在。\n";
            }


            return R;
        }



        /// <summary>
        /// Takes effect from the next service call, since each call builds its proxy from these
        /// fields. Loaded and the cached rows are kept.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;

        }

        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }

    }//ClassMerchandiseLoanReturnDetail class

}//namespace
