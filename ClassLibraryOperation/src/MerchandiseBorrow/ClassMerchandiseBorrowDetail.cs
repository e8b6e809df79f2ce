/*
 * Holds the line items of one borrowing document as table 0 of BorrowDetailListDS. Each change
 * goes through the merchandise-borrow web service and is then mirrored in that table. Load and the
 * write methods use the server, user info and document ID that Init stores, so Init comes first.
 * Load fills the table once, and later calls return the cached copy. Line numbers are kept as
 * 1..RowCount: GetNewNumber proposes the next one, NumberExist checks the range, and Delete
 * renumbers the remaining local rows. Update derives the return state from the borrowed and
 * already-returned quantities before writing.
 */
using System;
using System.Data;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using System.Net;

namespace ClassLibraryOperation.MerchandiseBorrow
{
    public class ClassMerchandiseBorrowDetail
    {
        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// ID of the borrowing document whose lines this object holds; it is sent with every
        /// service call.
        /// </summary>
        private string BorrowID = "";
        
        /// <summary>
        /// Once true, Load returns immediately without contacting the server. Nothing in this class
        /// clears it after a successful Load, so a fresh load needs the caller to reset this public
        /// field.
        /// </summary>
        public bool Loaded;
        public DataSet BorrowDetailListDS = new DataSet();
        /// <summary>
        /// Row count of table 0, kept by Load, Add and Delete. The search loops and NumberExist
        /// rely on it.
        /// </summary>
        public int RowCount;

        /// <summary>
        /// Leaves every field at its default; Init supplies the values the object needs.
        /// </summary>
        public ClassMerchandiseBorrowDetail()
        {
            
        }
        public void Init(string SA, string UIS,string SID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;
            BorrowID = SID;

        }
        
        /// <summary>
        /// The result is cached after the first success with no arguments to compare, since the
        /// document ID is fixed by Init. ErrorMessage must be empty on entry for the load to count
        /// as successful.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            if (Loaded == true)
            {
                ReturnFlag = true;
            }
            else
            {
                try
                {
                    //Read
                  WebServiceMerchandiseBorrow aWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();


                  string strWebServiceURL = aWebServiceMerchandiseBorrow.Url;
                  ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                  aWebServiceMerchandiseBorrow.Url = strWebServiceURL;

                  //身份验证
                  aWebServiceMerchandiseBorrow.Credentials = CredentialCache.DefaultCredentials;

                    //清除重叠
                    BorrowDetailListDS.Clear();
                    // The table is cleared before Merge because Merge adds to what is already
                    // there, so earlier rows would otherwise double up with the fetched ones.
                    RowCount = 0;
                    //通信
                    BorrowDetailListDS.Merge(aWebServiceMerchandiseBorrow.GetBorrowDetailList(UserInfoString, BorrowID, ref ErrorMessage));

                    // Failure is signalled only through ErrorMessage, so a still-empty message is
                    // the success test.
                    if(ErrorMessage=="")
                    {
                        RowCount = BorrowDetailListDS.Tables[0].Rows.Count;
                        Loaded=true;
                        ReturnFlag=true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0710142120。装载借入单详细信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710142121。连接服务器失败。" + "\n";
                }
            }
            return ReturnFlag;
        }
        /// <summary>
        /// Proposes the next line number as the row count plus one; for example, 3 rows give 4. It
        /// reads table 0 directly, so a Load must have created the table, and it assumes the
        /// existing numbers run 1..N.
        /// </summary>
        public int GetNewNumber()
        {
            int ReturnValue = 0;

            ReturnValue = BorrowDetailListDS.Tables[0].Rows.Count + 1;

            return ReturnValue;
        }
        /// <summary>
        /// Treats any number from 1 to RowCount as present without reading the rows. For RowCount
        /// 3, 1 through 3 are true and 0 or 4 are false. This holds only while numbers stay
        /// contiguous, which Delete's renumbering maintains.
        /// </summary>
        public bool NumberExist(int Number)
        {
            bool ReturnFlag = false;

            if (Number > 0 && Number <= RowCount)
            { ReturnFlag = true; }

            return ReturnFlag;
        }
        /// <summary>
        /// Inserts through the service, then appends a local row with the caller's Number. The
        /// number is not checked against existing rows here; GetNewNumber gives the value that
        /// keeps the sequence contiguous.
        /// </summary>
        public bool Add(
            int Number,
            string merchandiseID,
            string merchandiseName,
            string Unit,
            decimal Price,
            decimal Amount,
            decimal Money,
            string Warehouse,
            string ReturnState,
            decimal ReturnAmount,
            ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            ClassUserInfo aClassUserInfo = new ClassUserInfo(UserInfoString);

            try
            {
                //Write
                WebServiceMerchandiseBorrow aWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                //写入数据库
                string strWebServiceURL = aWebServiceMerchandiseBorrow.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceMerchandiseBorrow.Url = strWebServiceURL;

                if (aWebServiceMerchandiseBorrow.InsertBorrowDetail(
                    UserInfoString,
                    BorrowID,
                    Number,
                    merchandiseID,
                    merchandiseName,
                    Unit,
                    Price,
                    Amount,
                    Money,
                    Warehouse,
                    ReturnState,
                    ReturnAmount,
                    ref ErrorMessage) == true)
                {
                    //修改到表格
                    DataRow aDataRow = BorrowDetailListDS.Tables[0].NewRow();

                    aDataRow["用户编号"] = aClassUserInfo.UserID;
                    aDataRow["借入单编号"] = BorrowID;
                    aDataRow["单内序号"] = Number;
                    aDataRow["商品内码"] = merchandiseID;
                    aDataRow["商品名称"] = merchandiseName;
                    aDataRow["计量单位"] = Unit;
                    aDataRow["借入单价"] = Price;
                    aDataRow["借入数量"] = Amount;
                    aDataRow["金额"] = Money;
                    aDataRow["仓库"] = Warehouse;
                    aDataRow["归还状态"] = ReturnState;
                    aDataRow["已还数量"] = ReturnAmount;

                    BorrowDetailListDS.Tables[0].Rows.Add(aDataRow);

                    RowCount = BorrowDetailListDS.Tables[0].Rows.Count;

                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710142130。新增借入单详细信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710142131。连接服务器失败。" + "\n";
            }

            return ReturnFlag;
        }
        /// <summary>
        /// The caller supplies no return state or returned quantity. The returned quantity is read
        /// from the cached row, and the state is recomputed from it and the new Amount. If the
        /// quantities are invalid, the method stops before any service call.
        /// </summary>
        public bool Update(
            int Number,
            string merchandiseID,
            string merchandiseName,
            string Unit,
            decimal Price,
            decimal Amount,
            decimal Money,
            string Warehouse,
            ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            bool Temp = false;
            //归还状态由程序自动生成
            string ReturnState = "";
            //归还数量数据库中存在，取出来即可。
            decimal ReturnAmount = 0;

            ClassUserInfo aClassUserInfo = new ClassUserInfo(UserInfoString);
            
            //定位要修改的行
            int i = 0;
            // Finds the row by comparing the string form of the line number column with Number.
            // The variable i keeps that index after the break.
            for (i = 0; i < RowCount; i++)
            {
                if (BorrowDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() ==Number.ToString())
                {
                    Temp= true;
                    break;
                }
            }

            if (Temp== true)
            {
                try
                {
                    //归还数量在数据库中存在，从数据库中取出。
                    ReturnAmount = decimal.Parse(BorrowDetailListDS.Tables[0].Rows[i]["已还数量"].ToString()); 

                    //得到归还状态，根据已还数量和实际数量比。
                    ReturnState = getReturnState(Amount, ReturnAmount, ref ErrorMessage);
                    // getReturnState reports invalid quantities only by appending to ErrorMessage,
                    // so an empty message is the go-ahead. If the message is non-empty on entry,
                    // the update is skipped and returns false with no extra code.
                    if (ErrorMessage.Equals(""))
                    {
                        WebServiceMerchandiseBorrow aWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                        //写入数据库
                        string strWebServiceURL = aWebServiceMerchandiseBorrow.Url;
                        ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                        aWebServiceMerchandiseBorrow.Url = strWebServiceURL;

                        if (aWebServiceMerchandiseBorrow.UpdateBorrowDetail(
                            UserInfoString,
                            BorrowID,
                            Number,
                            merchandiseID,
                            merchandiseName,
                            Unit,
                            Price,
                            Amount,
                            Money,
                            Warehouse,
                            ReturnState,
                            ReturnAmount,
                            ref ErrorMessage) == true)
                        {
                            //修改到表格
                            BorrowDetailListDS.Tables[0].Rows[i]["用户编号"] = aClassUserInfo.UserID;
                            BorrowDetailListDS.Tables[0].Rows[i]["借入单编号"] = BorrowID;
                            BorrowDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                            BorrowDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                            BorrowDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                            BorrowDetailListDS.Tables[0].Rows[i]["借入单价"] = Price;
                            BorrowDetailListDS.Tables[0].Rows[i]["借入数量"] = Amount;
                            BorrowDetailListDS.Tables[0].Rows[i]["金额"] = Money;
                            BorrowDetailListDS.Tables[0].Rows[i]["仓库"] = Warehouse;
                            BorrowDetailListDS.Tables[0].Rows[i]["归还状态"] = ReturnState;
                            BorrowDetailListDS.Tables[0].Rows[i]["已还数量"] = ReturnAmount;
                            ReturnFlag = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710142133。更新借入单详细信息失败。" + "\n";
                        }
                    }

                }
                catch (Exception e)
                {
                    // Concatenating the exception appends its full text, including the stack
                    // trace, unlike the other handlers here, which use Message.
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0710142134。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710142135。该借入单详细信息不存在。" + "\n";
            }

            return ReturnFlag;
        }
        /// <summary>
        /// Returned quantity 0 gives the not-yet-returned state, checked first even when Amount is
        /// also 0. Amount 10 with 4 returned gives the partial state, and 4 with 4 gives the full
        /// state. Amount 3 with 4 returned appends an error and returns an empty string.
        /// </summary>
        private string getReturnState(decimal Amount, decimal ReturnAmount, ref string ErrorMessage)
        {
            string state ="";
            if (ReturnAmount == 0)
            {
                state = "尚未归还";
            }
            else if (Amount > ReturnAmount)
            {
                state = "部分归还";
            }
            else if (Amount == ReturnAmount)
            {
                state = "全部归还";
            }
            else
            {
                ErrorMessage = ErrorMessage + "您修改的借入数量已小于商品的归还数量，数据有误，请核实！" + "\n";
            }
            return state;
        }
        /// <summary>
        /// Sums price times quantity over the cached rows, each product rounded to 6 places with
        /// Math.Round's default round-half-to-even rule. For example, 1.2345678 × 3 = 3.7037034
        /// becomes 3.703703. The stored money column is not used, no rows give 0, and every cell
        /// must parse as a decimal.
        /// </summary>
        public decimal TotalMoney()
        {
            decimal ReturnValue = 0;
            decimal sum;
           

            for (int i = 0; i < RowCount; i++)
            {
                decimal price = decimal.Parse(BorrowDetailListDS.Tables[0].Rows[i]["借入单价"].ToString());
                decimal amount = decimal.Parse(BorrowDetailListDS.Tables[0].Rows[i]["借入数量"].ToString());
                sum = Math.Round(price * amount,6);

                ReturnValue += sum;
            }
            
            return ReturnValue;
        }
        public bool Delete(int Number, ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            bool Temp = false;
            int i = 0;
            //定位要删除的行
            for (i = 0; i < RowCount; i++)
            {
                if (int.Parse(BorrowDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                {
                    Temp = true;
                    break;
                }
            }

            if (Temp == true)
            {
                ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
                try
                {
                    //删除数据库中的数据
                    WebServiceMerchandiseBorrow aWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();

                    string strWebServiceURL = aWebServiceMerchandiseBorrow.Url;
                    ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                    aWebServiceMerchandiseBorrow.Url = strWebServiceURL;

                    if (aWebServiceMerchandiseBorrow.DeleteBorrowDetail(UserInfoString, BorrowID, Number, ref ErrorMessage) == true)
                    {
                        //修改数据集
                        BorrowDetailListDS.Tables[0].Rows.RemoveAt(i);
                        // Decremented rather than re-read, which matches the table because exactly
                        // one row was removed.
                        RowCount--;

                        if (RowCount > 0)
                        {
                            for (int k = 0; k < RowCount; k++)
                            {
                                // Renumbering changes only the cached rows; nothing about it is
                                // sent to the service here.
                                BorrowDetailListDS.Tables[0].Rows[k]["单内序号"] = k + 1;
                            }
                        }

                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710142140。删除借入单详细信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710142141。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710142142。该项目不存在。" + "\n";
            }

            return ReturnFlag;
        }
        
        /// <summary>
        /// Only affects service calls made after this point.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

    }
}
