/*
 * Keeps a local DataSet copy of one return slip's detail lines and keeps it in step with a web
 * service. Init must supply the server address, user string and slip ID before Load fetches the
 * lines. While Loaded is true, Load returns without contacting the server. Add, Update and Delete
 * call the server first and change the local table only when the server reports success. RowCount
 * follows those changes, and the methods use it as their loop bound. Errors never propagate: each
 * method appends a coded message to ErrorMessage and returns false or an empty result.
 */
using System;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseBorrow
{
    /// <summary>
    /// Line items of one return slip, identified by BorrowReturnID. 单内序号 runs 1..RowCount with no
    /// gaps, and Delete renumbers to keep it that way.
    /// </summary>
    public class ClassMerchandiseBorrowReturnDetail
    {
        //标识是否装载
        public bool Loaded = false;

        //数据保存在DataSet中，获得对应的指针
        public int RowCount;

        /// <summary>
        /// Every method reads Tables[0], so a table must first be merged in by a successful Load.
        /// </summary>
        public DataSet BorrowReturnDetailListDS = new DataSet();
        //服务器地址
        private string ServerAddress = "";

        //用户信息字符串
        private string UserInfoString = "";

        //还出单编号
        private string BorrowReturnID = "";

        /// <summary>
        /// Nothing is set here; Init supplies the values that every server call reads.
        /// </summary>
        public ClassMerchandiseBorrowReturnDetail()
        {
            
        }

        //******************************************************************
        //
        //初始化参数
        //
        //******************************************************************
        public void Init(string SA,string UIS,string SID)
        {
            // Init does not clear Loaded or the table, so if the object is already loaded, a later
            // Load keeps the rows it holds.
            ServerAddress = SA;
            UserInfoString = UIS;

            BorrowReturnID = SID;
        }

        //************************************************************
        //
        // 名称：Load
        // 功能：装载基本信息
        //
        //*************************************************************
        public bool Load(ref string ErrorMessage)
        {
            bool Success = false;

            //已经装载
            if (Loaded)
            {
                // The server is not called and ErrorMessage is left as it was.
                Success = true;
            }
            else
            {
                try
                {
                    MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Adapter = new MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                    string url = Adapter.Url;
                    // SetUrl rewrites the proxy's built-in URL for ServerAddress; every server
                    // call in this class repeats these three steps.
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Adapter.Url = url;

                    // Load is the only method here that sets Credentials on its proxy.
                    Adapter.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    BorrowReturnDetailListDS.Clear();
                    // Zeroing RowCount before the fetch means a failed load leaves every
                    // RowCount-bounded loop doing nothing.
                    RowCount = 0;
                    BorrowReturnDetailListDS.Merge(Adapter.GetBorrowReturnDetailList(UserInfoString, BorrowReturnID, ref ErrorMessage));

                    // Failure is detected only through ErrorMessage. A caller that passes in text
                    // already gets false even when the fetch worked.
                    if (ErrorMessage == "")
                    {
                        // RowCount is read from the merged table, so it counts exactly the rows
                        // the server returned.
                        RowCount = BorrowReturnDetailListDS.Tables[0].Rows.Count;

                        Loaded = true;
                        Success = true;
                    }
                    else
                    {
                        Loaded = false;
                        // The code is appended after any text the service put in ErrorMessage.
                        ErrorMessage = ErrorMessage + "错误代码：0710192120。装载还出单详细信息失败。\n";
                    }
                }
                catch (Exception Error)
                {
                    Loaded = false;
                    // The exception message goes first, then the code.
                    ErrorMessage = ErrorMessage + Error.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710192121。连接服务器失败。\n";
                }
            }

            return Success;
        }

        //************************************************************
        //
        // 名称：GetNewNumber
        // 功能：获得新序号
        //
        //*************************************************************
        public int GetNewNumber()
        {
            int NewNumber = 0;

            // This uses Rows.Count, not RowCount. For example, three rows numbered 1..3 give 4,
            // which is unused only because Delete keeps the numbers contiguous.
            NewNumber = this.BorrowReturnDetailListDS.Tables[0].Rows.Count + 1;
            
            return NewNumber;
        }

        //************************************************************
        //
        // 名称：NumberExist
        // 功能：检查序号是否存在
        //
        //*************************************************************        
        public bool NumberExist(int Number)
        {
            // Checks the range only, not the rows. This holds because the numbers are kept
            // contiguous from 1.
            return (Number > 0 && Number <= this.RowCount);
        }

        //*************************************************************
        //
        // 名称：Add
        // 功能：新增
        //
        //*************************************************************
        public bool Add(int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit,decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage)
        {
            bool Success = false;

            // UserID fills the 用户编号 column of the new local row.
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                // Each call builds a fresh proxy; no Credentials are set here.
                MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Adapter = new MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                // The local row is added only after the server accepts the insert. Number is not
                // checked against the rows that already exist.
                if (Adapter.InsertBorrowReturnDetail(UserInfoString, BorrowReturnID, Number,BorrowID,BorrowInnerID,merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse,ref ErrorMessage))
                {
                    DataRow NewBorrowReturnDetailRow = BorrowReturnDetailListDS.Tables[0].NewRow();

                    NewBorrowReturnDetailRow["用户编号"] = UserInfoObject.UserID;
                    NewBorrowReturnDetailRow["还出单编号"] = BorrowReturnID;
                    NewBorrowReturnDetailRow["单内序号"] = Number;
                    NewBorrowReturnDetailRow["借入单编号"] = BorrowID;
                    NewBorrowReturnDetailRow["借入单单内序号"] = BorrowInnerID;
                    NewBorrowReturnDetailRow["商品内码"] = merchandiseID;
                    NewBorrowReturnDetailRow["商品名称"] = merchandiseName;
                    NewBorrowReturnDetailRow["计量单位"] = Unit;
                    NewBorrowReturnDetailRow["还出单价"] = Price;
                    NewBorrowReturnDetailRow["还出数量"] = Amount;
                    NewBorrowReturnDetailRow["金额"] = Money;
                    NewBorrowReturnDetailRow["仓库"] = Warehouse;

                    BorrowReturnDetailListDS.Tables[0].Rows.Add(NewBorrowReturnDetailRow);
                    // RowCount is re-read from the table rather than incremented.
                    RowCount = BorrowReturnDetailListDS.Tables[0].Rows.Count;

                    Success = true;
                }
                else
                {
                    // The server refused, so the local table is left unchanged.
                    ErrorMessage = ErrorMessage + "错误代码：0710192130。新增还出单详细信息失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710192131。连接服务器失败。\n";
            }

            return Success;
        }

        //**************************************************************************************
        //
        // 名称：Update
        // 功能：修改
        //
        //****************************************************************************************
        public bool Update(int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage)
        {
            bool Success = false;
            bool Found = false;

            // UserID is written only after the server accepts the update.
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            int i = 0;
            // i is declared outside the loop because, after break, it gives the index of the
            // matching row that gets updated below.
            for (i = 0; i < RowCount; i++)
            {
                // Compared as strings, so the row's 单内序号 must render exactly as Number does;
                // unlike Delete, nothing is parsed here.
                if (BorrowReturnDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() == Number.ToString())
                {
                    Found = true;
                    break;
                }
            }

            // If the number is not in the local table, the server is never called.
            if (Found)
            {
                try
                {
                    // Nothing is sent if ErrorMessage already holds text. In that case the method
                    // returns false without adding a message of its own.
                    if (ErrorMessage.Equals(""))
                    {
                        MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Adapter = new MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                        string url = Adapter.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                        Adapter.Url = url;

                        // 单内序号 is not rewritten, since Number is only the key that locates the
                        // row.
                        if (Adapter.UpdateBorrowReturnDetail(UserInfoString, BorrowReturnID, Number,BorrowID,BorrowInnerID,merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ref ErrorMessage))
                        {
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["用户编号"] = UserInfoObject.UserID;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["还出单编号"] = BorrowReturnID;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["借入单编号"] = BorrowID;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["借入单单内序号"] = BorrowInnerID;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["还出单价"] = Price;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["还出数量"] = Amount;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["金额"] = Money;
                            BorrowReturnDetailListDS.Tables[0].Rows[i]["仓库"] = Warehouse;

                            Success = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710192133。更新还出单详细信息失败。\n";
                        }
                    }
                }
                catch (Exception Error)
                {
                    // The whole exception text is appended here, not just Message as in the other
                    // methods.
                    ErrorMessage = ErrorMessage + Error;
                    ErrorMessage = ErrorMessage + "错误代码：0710192134。连接服务器失败。\n";
                }
            }
            else
            {
                // Also reached for any Number outside the loaded rows, including before Load.
                ErrorMessage = ErrorMessage + "错误代码：0710192135。该还出单详细信息不存在。\n";
            }

            return Success;
        }

        //**************************************************************************************
        //
        // 名称：TotalMoney
        // 功能：计算总金额
        //
        //****************************************************************************************
        public decimal TotalMoney()
        {
            // With no rows the total is 0.
            decimal currentMoney = 0;

            // Each line is Round(price*amount, 6), not the stored 金额 column. For example, 2.5 × 3
            // = 7.5. Values that cannot be parsed throw FormatException.
            for (int Index = 0; Index < RowCount; Index++)
            {
                decimal price = decimal.Parse(BorrowReturnDetailListDS.Tables[0].Rows[Index]["还出单价"].ToString());
                decimal amount = decimal.Parse(BorrowReturnDetailListDS.Tables[0].Rows[Index]["还出数量"].ToString());

                // Rounding happens per line before summing. For example, price 1.1234567 with
                // amount 1 adds 1.123457.
                currentMoney = currentMoney + System.Math.Round(price * amount, 6);
            }

            return currentMoney;
        }

        /// <summary>
        /// Asks the server how much of one borrow-slip line is still owed, and returns it through
        /// NotReturnAmount.
        /// </summary>
        public bool getNotReturnAmount(string BorrowID,int BorrowInnerID, ref decimal NotReturnAmount, ref string ErrorMessage)
        {
            bool Success = false;

            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Adapter = new MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                // The service fills NotReturnAmount through the ref parameter; the local table is
                // neither read nor changed.
                if (Adapter.getNotReturnAmount(UserInfoString,BorrowID,BorrowInnerID, ref NotReturnAmount, ref ErrorMessage))
                {
                    Success = true;
                }
                else
                {
                    // The code follows any text the service wrote.
                    ErrorMessage = ErrorMessage + "错误代码：0710201055。获得商品拖欠详细失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710201056。连接服务器失败。\n";
            }

            return Success;
        }

        //**************************************************************************************
        //
        // 名称：Delete
        // 功能：删除
        //
        //****************************************************************************************
        public bool Delete(int Number, ref string ErrorMessage)
        {
            bool Success = false;
            bool Found = false;

            int i = 0;
            // The search is bounded by RowCount, so rows not added through this class are not
            // examined.
            for (i = 0; i <this.RowCount; i++)
            {
                // int.Parse throws if any 单内序号 cell is not a valid integer.
                if (int.Parse(BorrowReturnDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                {
                    Found = true;
                    break;
                }
            }

            if (Found)
            {
                ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

                try
                {
                    MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Adapter = new MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                    string url = Adapter.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Adapter.Url = url;

                    // The server deletes by slip ID and number. The local row is removed only when
                    // the call returns true.
                    if (Adapter.DeleteBorrowReturnDetail(UserInfoString, BorrowReturnID, Number, ref ErrorMessage))
                    {
                        // After removing the row, the rest are renumbered 1..N in table order. For
                        // example, deleting 2 of 1,2,3 leaves 1,2. Only the local copy is
                        // renumbered here.
                        BorrowReturnDetailListDS.Tables[0].Rows.RemoveAt(i);
                        // RowCount is decremented rather than re-read; it stays correct only while
                        // every change to the rows goes through this class.
                        RowCount = RowCount - 1;

                        // When the last row is deleted, RowCount is 0 and no renumbering is
                        // needed.
                        if (RowCount > 0)
                        {
                            for (int Index = 0; Index < RowCount; Index++)
                            {
                                // Every row is rewritten, including those before the removed one,
                                // which already hold Index + 1.
                                BorrowReturnDetailListDS.Tables[0].Rows[Index]["单内序号"] = Index + 1;
                            }
                        }

                        Success = true;
                    }
                    else
                    {
                        // The server refused, so the local table and RowCount are unchanged.
                        ErrorMessage = ErrorMessage + "错误代码：0710192140。删除还出单详细信息失败。\n";
                    }
                }
                catch (Exception Error)
                {
                    ErrorMessage = ErrorMessage + Error.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710192141。连接服务器失败。\n";
                }
            }
            else
            {
                // No local match means the server is not asked to delete anything.
                ErrorMessage = ErrorMessage + "错误代码：0710192142。该项目不存在。\n";
            }

            return Success;
        }


        //**************************************************************************************
        //
        // 名称：SetUserInfoString
        // 功能：设置用户身份字符串
        //
        //****************************************************************************************
        public void SetUserInfoString(string UIS)
        {
            // Only later server calls use the new value; loaded rows are kept.
            this.UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            // Takes effect at the next SetUrl call; Loaded and the table are left as they are.
            this.ServerAddress = SA;
        }
    }
}
