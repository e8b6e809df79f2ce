/*
 * Keeps a client-side copy of sales orders and their line items, synchronised with a sales web
 * service. ClassSell holds the orders for a date range in a DataSet, plus an ArrayList with one
 * ClassSellDetail per order row at the same index. Each ClassSellDetail holds the lines of one
 * order and fetches them only when its own Load is called. Every operation builds a new proxy,
 * points it at ServerAddress through ClassData.SetUrl, calls the service, and changes local rows
 * only after the service reports success. Failures are not thrown: each method returns a flag or
 * value and appends a coded message to the ref ErrorMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using System.Net;

namespace ClassLibraryOperation.Sell
{
    /// <summary>
    /// Holds the line items of one sales order, identified by SellID. Call Init, then Load, before
    /// any other member, because the other members index Tables[0] of the DataSet.
    /// </summary>
    public class ClassSellDetail
    {
        /// <summary>
        /// Set true only by a successful Load. Once it is true, Load returns at once without
        /// calling the service, so fresh server data needs a new instance or this flag reset to
        /// false.
        /// </summary>
        public bool Loaded = false;
        private string ServerAddress = "";
        private string UserInfoString = "";
        private string SellID = "";

        /// <summary>
        /// Cached row count of Tables[0]. The loops in Update, TotalMoney and Delete use it as
        /// their bound, so every local add or remove must keep it equal to the real row count.
        /// </summary>
        public int RowCount;

        /// <summary>
        /// Filled by merging the service result into it. Tables[0] is taken to be the line-item
        /// table, with one row per line.
        /// </summary>
        public DataSet SellDetailListDS = new DataSet();

        public ClassSellDetail()
        {

        }

        /// <summary>
        /// Only stores the three values used by later service calls. Nothing is fetched here, and
        /// Loaded is left unchanged.
        /// </summary>
        public void Init(string SA, string UIS, string SID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;
            SellID = SID;
        }

        /// <summary>
        /// Clears local rows, merges the service's line list, and takes RowCount from Tables[0].
        /// Success is judged only by ErrorMessage still being empty after the call, so the caller
        /// must pass an empty string. An incoming non-empty message makes even a good fetch count
        /// as a failure.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool IsOk = false;
            if (Loaded == true)
            {
                // Cached case: the local rows are returned as they are, without a service call.
                IsOk = true; 
            }
            else
            {
                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                        new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                    string myUrl = myWebService.Url;
                    ClassData.SetUrl(ref myUrl, ServerAddress);
                    myWebService.Url = myUrl;
                    // Sends the current process's default credentials with the request, as the
                    // list-loading calls in this file do.
                    myWebService.Credentials = CredentialCache.DefaultCredentials;

                    // Clear removes rows but keeps any tables already merged, so a reload replaces
                    // rows rather than adding a second table.
                    SellDetailListDS.Clear();
                    RowCount = 0;
                    SellDetailListDS.Merge(myWebService.GetSellDetailList(UserInfoString, SellID, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // Throws if the service returned no table. That exception is caught below
                        // and reported as a connection failure.
                        RowCount = SellDetailListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        IsOk = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0508220700。装载销售单详细信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    Loaded = false;
                    // The exception text is appended ahead of the coded message, so the caller
                    // sees the cause first.
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508220701。连接服务器失败。\n";
                }
            }

            return IsOk;
        }

        #region 公共方法：获得单内序号
        /// <summary>
        /// Proposes the next in-order sequence number as the current row count plus one. For
        /// example, with three lines loaded it returns 4. This relies on Delete renumbering the
        /// rows to 1..n.
        /// </summary>
        public int GetNewNumber()
        {
            int Result = SellDetailListDS.Tables[0].Rows.Count + 1;
            return Result;
        }
        #endregion

        #region 公共方法：检查单内序号是否存在
        /// <summary>
        /// Treats a number as present only when it lies within 1..RowCount. It does not look at the
        /// stored sequence values, so it depends on them being kept contiguous from 1.
        /// </summary>
        public bool NumberExist(int Number)
        {
            return Number > 0 && Number <= RowCount;
        }
        #endregion

        #region 公共方法：新增
        /// <summary>
        /// Inserts the line on the server first, and only then appends a matching local row and
        /// refreshes RowCount. If the service refuses the line or the call throws, the local table
        /// is unchanged.
        /// </summary>
        public bool Add(int Number,  
                        string merchandiseID,
                        string merchandiseName,
                        string Unit,
                        decimal RetailPrice,  
                        decimal Price,  
                        decimal Amount,  
                        decimal Money,
                        string merchandiseSN, 
                        ref string ErrorMessage)
        {
            bool IsOk = false;
            // Parsed here only to fill the user-id column of the new local row.
            ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);

            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                    new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;

                if (myWebService.InsertSellDetail(UserInfoString,SellID, Number, 
                                                  merchandiseID, merchandiseName, Unit, RetailPrice, Price, 
                                                  Amount, Money, merchandiseSN, ref ErrorMessage))
                {
                    // NewRow takes its schema from the loaded table, so Load must have succeeded
                    // first or Tables[0] does not exist.
                    DataRow rowData = SellDetailListDS.Tables[0].NewRow();
                    rowData["用户编号"] = myUserInfo.UserID;
                    rowData["销售单编号"] = SellID;
                    rowData["单内序号"] = Number;
                    rowData["商品内码"] = merchandiseID;
                    rowData["商品名称"] = merchandiseName;
                    rowData["计量单位"] = Unit;
                    rowData["零售价"] = RetailPrice;
                    rowData["销售单价"] = Price;
                    rowData["销售数量"] = Amount;
                    rowData["金额"] = Money;
                    rowData["序列号"] = merchandiseSN;

                    SellDetailListDS.Tables[0].Rows.Add(rowData);
                    RowCount = SellDetailListDS.Tables[0].Rows.Count;
 
                    IsOk = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508220702。新增销售单详细信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508220703。连接服务器失败。\n";
            }


            return IsOk;
        }
        #endregion

        #region 公共方法：更新
        /// <summary>
        /// Finds the local row whose sequence number matches, sends the update to the server, and
        /// on success overwrites that row's columns in place. The sequence number itself is not
        /// changed. A number not found locally fails with no service call.
        /// </summary>
        public bool Update(int Number,  
                           string merchandiseID, 
                           string merchandiseName,
                           string Unit,
                           decimal RetailPrice,
                           decimal Price,  
                           decimal Amount,
                           decimal Money,
                           string merchandiseSN, 
                           ref string ErrorMessage)
        {
            bool IsOk = false;
            bool Exist = false;
            ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);

            int m = 0;
            //查询是否存在
            for (m = 0; m < RowCount; m++)
            {
                // Compares by string form, so the stored value 3 matches Number 3 whatever numeric
                // type the column holds. The loop index m is kept after the break and used below
                // as the row to overwrite.
                if (SellDetailListDS.Tables[0].Rows[m]["单内序号"].ToString() == Number.ToString())
                {
                    Exist = true;
                    break;
                }
            }
            if (Exist == true)
            {
                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                        new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                    string myUrl = myWebService.Url;
                    ClassData.SetUrl(ref myUrl, ServerAddress);
                    myWebService.Url = myUrl;

                    if (myWebService.UpdateSellDetail(UserInfoString, SellID, Number, 
                                                      merchandiseID, merchandiseName, Unit, RetailPrice, Price,
                                                      Amount, Money, merchandiseSN, ref ErrorMessage))
                    {
                        SellDetailListDS.Tables[0].Rows[m]["用户编号"] = myUserInfo.UserID;
                        SellDetailListDS.Tables[0].Rows[m]["销售单编号"] = SellID;
                        SellDetailListDS.Tables[0].Rows[m]["商品内码"] = merchandiseID;
                        SellDetailListDS.Tables[0].Rows[m]["商品名称"] = merchandiseName;
                        SellDetailListDS.Tables[0].Rows[m]["计量单位"] = Unit;
                        SellDetailListDS.Tables[0].Rows[m]["零售价"] = RetailPrice;
                        SellDetailListDS.Tables[0].Rows[m]["销售单价"] = Price;
                        SellDetailListDS.Tables[0].Rows[m]["销售数量"] = Amount;
                        SellDetailListDS.Tables[0].Rows[m]["金额"] = Money;
                        SellDetailListDS.Tables[0].Rows[m]["序列号"] = merchandiseSN;

                        IsOk = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508220704。更新销售单详细信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // Appends the whole exception string, which includes the type and stack trace,
                    // not just its message.
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0508220705。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508220706。该销售单详细信息不存在。\n";
            }

            return IsOk;
        }
        #endregion


        #region 公共方法：获得总金额
        /// <summary>
        /// Sums unit price times quantity over the loaded rows, recomputed from those two columns
        /// rather than read from the stored amount column. For example, lines (2.50 × 4) and (10 ×
        /// 1) give 20. Throws FormatException if a cell's text does not parse as a decimal.
        /// </summary>
        public decimal TotalMoney()
        {
            decimal total = 0;
            for (int m = 0; m < RowCount; m++)
            {
                decimal thisMoney = decimal.Parse(SellDetailListDS.Tables[0].Rows[m]["销售单价"].ToString());
                decimal thisNumber = decimal.Parse(SellDetailListDS.Tables[0].Rows[m]["销售数量"].ToString());
                total = total + thisMoney * thisNumber;
            }
            return total;
        }
        #endregion
        #region 公共方法：删除
        /// <summary>
        /// Deletes one line on the server, then removes it locally and renumbers the remaining rows
        /// so their sequence numbers run 1..n again. GetNewNumber and NumberExist rely on that.
        /// </summary>
        public bool Delete(int Number, ref string ErrorMessage)
        {
            bool IsOk = false;
            bool Exist = false;
            ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);

            int m1 = 0;
            int m = 0;
            //查询是否存在
            for (m1 = 0; m1 < RowCount; m1++)
            {
                // Int32.Parse throws on a null or non-numeric sequence cell. This happens outside
                // the try, so the exception reaches the caller.
                if (Int32.Parse(SellDetailListDS.Tables[0].Rows[m1]["单内序号"].ToString()) == Number)
                {
                    Exist = true;
                    m = m1;
                    break;
                }
            }
            if (Exist == true)
            {
                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                        new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                    string myUrl = myWebService.Url;
                    ClassData.SetUrl(ref myUrl, ServerAddress);
                    myWebService.Url = myUrl;

                    if (myWebService.DeleteSellDetail(UserInfoString, SellID, Number, ref ErrorMessage))
                    {
                        SellDetailListDS.Tables[0].Rows.RemoveAt(m);
                        // Decremented instead of re-read from the table. This is correct only
                        // while RowCount matched the row count before the removal.
                        RowCount--;
                        if (RowCount > 0)
                        {
                            for (int m2 = 0; m2 < RowCount; m2++)
                            {
                                SellDetailListDS.Tables[0].Rows[m2]["单内序号"] = (m2 + 1);
                            }
                        }
                        IsOk = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508220707。删除销售单详细信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508220708。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508220709。该项目不存在。\n";
            }

            return IsOk;
        }
        #endregion

        #region 设置本类与WebServer的数据交换所需信息
        /// <summary>
        /// Replaces the identity string used by later service calls. Rows already loaded are kept,
        /// and Loaded is not reset.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA; 
        }
        #endregion
    }

    /// <summary>
    /// Holds the sales orders for one date range and, in SellDetail, one ClassSellDetail per order.
    /// SellDetail[i] belongs to Tables[0].Rows[i], so every add or remove must touch both
    /// collections at the same index.
    /// </summary>
    public class ClassSell
    {
        public bool Loaded = false;
        /// <summary>
        /// Record the range of the last successful Load and serve as its cache key.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;

        private string ServerAddress = "";
        private string UserInfoString = "";

        public int RowCount;

        public DataSet SellListDS = new DataSet();
        /// <summary>
        /// Parallel to the order rows by index. It is filled in Load, Add and LoadSellInfo and
        /// trimmed in Delete and DeleteFromLocalDS.
        /// </summary>
        public ArrayList SellDetail = new ArrayList();
        
        /// <summary>
        /// Copies the server address and user string once. The setters below can change them later.
        /// </summary>
        public ClassSell(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns cached data when the same range was already loaded. Otherwise it clears the
        /// orders and detail objects, merges the service's order list, and creates one unloaded
        /// ClassSellDetail per order row. As in ClassSellDetail.Load, success means ErrorMessage is
        /// still empty.
        /// </summary>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool IsOk = false;
            // Both dates must match exactly. For example, a reload with the same FromDate but a
            // different BeforeDate refetches.
            if (Loaded == true && StartDate == FromDate && EndDate == BeforeDate)
            {
                IsOk = true;
            }
            else
            {
                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                        new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                    string myUrl = myWebService.Url;
                    ClassData.SetUrl(ref myUrl, ServerAddress);
                    myWebService.Url = myUrl;
                    myWebService.Credentials = CredentialCache.DefaultCredentials;

                    SellListDS.Clear();
                    RowCount = 0;
                    // Cleared before the fetch so a failed load does not leave detail objects from
                    // the previous range beside an emptied table.
                    SellDetail.Clear();
                    SellListDS.Merge(myWebService.GetSellList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        RowCount = SellListDS.Tables[0].Rows.Count;
                        SellDetail.Clear();                        
                        if (RowCount > 0)
                        {
                            for (int m = 0; m < RowCount; m++)
                            {
                                // Each detail object is keyed by the order id of its row. The
                                // objects are added in row order to keep the index pairing.
                                string theSellID = SellListDS.Tables[0].Rows[m]["销售单编号"].ToString();
                                ClassSellDetail tempLoads = new ClassSellDetail();

                                tempLoads.Init(ServerAddress, UserInfoString, theSellID);
                                SellDetail.Add(tempLoads);
                            }
                        }
                        
                        Loaded = true;
                        IsOk = true;
                        // The range is recorded only after success, so a failed load leaves the
                        // cache key at the previous range while Loaded is false.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0508200400。装载销售单基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200401。装载销售单基本信息失败。\n";
                }
            }

            return IsOk;
        }

        #region 公共方法：新增
        /// <summary>
        /// Inserts the order header on the server, then appends a local row and an empty
        /// ClassSellDetail for it. Appending both keeps the index pairing with SellDetail. Nothing
        /// changes locally if the insert fails or throws.
        /// </summary>
        public bool Add(string SellID, 
                        DateTime SellDate, 
                        string Category,
                        string Warehouse, 
                        string Buyer, 
                        decimal Money,
                        decimal GatherMoney, 
                        string State, 
                        string Account,
                        string Staff,
                        string Memo,
                        decimal Integral, 
                        ref string ErrorMessage)
        {
            bool IsOk = false;
            ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);

            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                    new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;

                if (myWebService.InsertSellBaseInfo(UserInfoString, SellID, SellDate, Category, 
                                                    Warehouse, Buyer, 
                                                    Money, GatherMoney, State, 
                                                    Account,Staff, Memo, Integral, ref ErrorMessage))
                {
                    DataRow rowData = SellListDS.Tables[0].NewRow();
                    rowData["用户编号"] = myUserInfo.UserID;
                    rowData["销售单编号"] = SellID;
                    rowData["销售日期"] = SellDate;
                    rowData["业务类型"] = Category;
                    rowData["仓库"] = Warehouse;
                    rowData["顾客"] = Buyer;
                    rowData["总金额"] = Money;
                    rowData["收款金额"] = GatherMoney;
                    rowData["结算状态"] = State;
                    rowData["货款收款账户"] = Account;
                    rowData["收款员"] = Staff;
                    rowData["备注"] = Memo;
                    rowData["获得积分"] = Integral;

                    SellListDS.Tables[0].Rows.Add(rowData);
                    RowCount = SellListDS.Tables[0].Rows.Count;
                    
                    ClassSellDetail tempLoads = new ClassSellDetail();

                    tempLoads.Init(ServerAddress, UserInfoString, SellID);
                    SellDetail.Add(tempLoads);
                    
                    IsOk = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508200402。新增销售单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508200403。连接服务器失败。\n";
            }

            return IsOk;
        }
        #endregion

        #region 公共方法：更新
        /// <summary>
        /// Sends the update first and only then looks for the local row by order id. If the server
        /// accepts the update but the order is not in the local table, the method still returns
        /// false with a not-found message.
        /// </summary>
        public bool Update(string SellID, 
                           DateTime SellDate, 
                           string Category,
                           string Warehouse, 
                           string Buyer, 
                           decimal Money,
                           decimal GatherMoney, 
                           string State, 
                           string Account,
                           string Staff,
                           string Memo,
                           decimal Integral, 
                           ref string ErrorMessage)
        {
            bool IsOk = false;
            bool Exist = false;
            ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = new 
                    ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;

                if (myWebService.UpdateSellBaseInfo(UserInfoString, SellID, SellDate, Category, Warehouse, Buyer,
                                                Money, GatherMoney, State, Account, Staff, Memo, Integral, ref ErrorMessage))
                {
                    // Stops at the first row whose order id matches. The user-id and order-id
                    // columns are left as they are.
                    for (int m = 0; m < RowCount; m++)
                    {
                        if (SellListDS.Tables[0].Rows[m]["销售单编号"].ToString() == SellID)
                        {
                            SellListDS.Tables[0].Rows[m]["销售日期"] = SellDate;
                            SellListDS.Tables[0].Rows[m]["业务类型"] = Category;
                            SellListDS.Tables[0].Rows[m]["仓库"] = Warehouse;
                            SellListDS.Tables[0].Rows[m]["顾客"] = Buyer;
                            SellListDS.Tables[0].Rows[m]["总金额"] = Money;
                            SellListDS.Tables[0].Rows[m]["收款金额"] = GatherMoney;
                            SellListDS.Tables[0].Rows[m]["结算状态"] = State; 
                            SellListDS.Tables[0].Rows[m]["货款收款账户"] = Account;
                            SellListDS.Tables[0].Rows[m]["收款员"] = Staff;
                            SellListDS.Tables[0].Rows[m]["备注"] = Memo;
                            SellListDS.Tables[0].Rows[m]["获得积分"] = Integral;

                            Exist = true;
                            break;
                        }
                    }
                    
                    if (Exist == true)
                    {
                        IsOk = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508200404。该销售单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508200405。更新销售单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508200406。连接服务器失败。\n";
            }

            return IsOk;
        }
        #endregion        

        #region 公共方法：获得一个新的SellID
        /// <summary>
        /// Asks the service for a new order id in the given category. An empty result means
        /// failure, and a message is appended. The id is not reserved or added locally here.
        /// </summary>
        public string GetNewSellID(string sellIDCategory, ref string ErrorMessage)
        {
            string newSellID = "";

            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = new 
                    ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;

                newSellID = myWebService.NewSellID(UserInfoString, sellIDCategory, ref ErrorMessage);
                if (newSellID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508200407。获得新销售单编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Appends the full exception string, including the stack trace, rather than only
                // the message.
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0508200408。连接服务器失败。\n";
            }

            return newSellID;
        }
        #endregion

        #region 公共方法：检查指定的SellID是否已经存在
        /// <summary>
        /// Asks the server, not the local table, whether an order id is taken. Any error forces
        /// false, so a false result means not found only when ErrorMessage came back empty.
        /// </summary>
        public bool SellIDExist(string SellID, ref string ErrorMessage)
        {
            bool IsExist = false;

            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                    new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;

                IsExist = myWebService.SellIDExist(UserInfoString, SellID, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    IsExist = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508200409。检查销售单编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                IsExist = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508200410。连接服务器失败。\n";
            }

            return IsExist;
        }
        #endregion

        #region 公共方法：删除
        /// <summary>
        /// Looks the order up locally first and asks the server to delete it only if found. On
        /// success it removes the row and its SellDetail entry at the same index, so the pairing
        /// holds.
        /// </summary>
        public bool Delete(string SellID, ref string ErrorMessage)
        {
            bool IsOk = false;
            // Index of the matching row. -1 is never used, because the delete runs only when Exist
            // is set.
            int Number = -1;
            bool Exist = false;
            for (int m = 0; m < RowCount; m++)
            {
                if (SellListDS.Tables[0].Rows[m]["销售单编号"].ToString() == SellID)
                {
                    Number = m;
                    Exist = true;
                    break;
                }
            }
            if (Exist == true)
            {
                ClassUserInfo myUserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                        new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                    string myUrl = myWebService.Url;
                    ClassData.SetUrl(ref myUrl, ServerAddress);
                    myWebService.Url = myUrl;

                    if (myWebService.DeleteSell(UserInfoString, SellID, ref ErrorMessage))
                    {
                        SellListDS.Tables[0].Rows.RemoveAt(Number);
                        SellDetail.RemoveAt(Number);
                        RowCount = SellListDS.Tables[0].Rows.Count;
                        
                        IsOk = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508200413。删除销售单失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200414。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508200415。该销售单不存在。\n";
            }

            return IsOk;
        }
        #endregion

        #region 设置本类与WebServer的数据交换所需信息
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
        #endregion

        #region 公共方法：装载所有销售数据
        /// <summary>
        /// Fetches a full sales dataset for the range into the caller's DataSet. SellListDS,
        /// SellDetail, RowCount, Loaded and the cached dates are all left untouched.
        /// </summary>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool IsOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                    new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;
                myWebService.Credentials = CredentialCache.DefaultCredentials;

                // Clears the caller's rows before merging, so anything already in DS is lost even
                // when the fetch then fails.
                DS.Clear();
                DS.Merge(myWebService.GetSellAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    IsOk = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0512131810。装载销售单基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0512131811。装载销售单基本信息失败。\n";
            }
            return IsOk;
        }
        #endregion


        #region 公共方法：从DS表中删除指定的销售单信息，不更新数据库
        /// <summary>
        /// Removes an order and its paired detail object from local memory only, with no service
        /// call. It returns false if the id is not loaded, and ErrorMessage is never written.
        /// </summary>
        public bool DeleteFromLocalDS(string SellID, ref string ErrorMessage)
        {
            bool Result = false;
            int Number = -1;
            for (int m = 0; m < RowCount; m++)
            {
                if (SellListDS.Tables[0].Rows[m]["销售单编号"].ToString() == SellID)
                {
                    Number = m;
                    SellListDS.Tables[0].Rows.RemoveAt(Number);
                    SellDetail.RemoveAt(Number);
                    RowCount = SellListDS.Tables[0].Rows.Count;
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        #endregion

        #region 公共方法：装载指定的销售单信息
        /// <summary>
        /// Fetches one order by id and merges it into the existing orders without clearing them,
        /// then appends a detail object for it. Merge matches rows by primary key when the table
        /// defines one, so a repeated id can update rather than duplicate. The SellDetail append
        /// still happens each time, and the index pairing holds only if a new row was added at the
        /// end.
        /// </summary>
        public bool LoadSellInfo(string SellID, ref string ErrorMessage)
        {
            bool IsOk = false;
            // Loaded stays false after this call, so the next Load refetches whatever the dates.
            Loaded = false;
            try
            {
                ClassLibraryOperation.WebServiceSell.WebServiceSell myWebService = 
                    new ClassLibraryOperation.WebServiceSell.WebServiceSell();
                string myUrl = myWebService.Url;
                ClassData.SetUrl(ref myUrl, ServerAddress);
                myWebService.Url = myUrl;
                myWebService.Credentials = CredentialCache.DefaultCredentials;

                SellListDS.Merge(myWebService.LoadSellInfo(UserInfoString, SellID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // Re-read from the table because the merge can add a row or update an existing
                    // one.
                    RowCount = SellListDS.Tables[0].Rows.Count;

                    ClassSellDetail tempLoads = new ClassSellDetail();

                    tempLoads.Init(ServerAddress, UserInfoString, SellID);
                    SellDetail.Add(tempLoads);

                    IsOk = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804141955。装载销售单基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804141956。装载销售单基本信息失败。\n";
            }

            return IsOk;
        }
        #endregion
    }
}
