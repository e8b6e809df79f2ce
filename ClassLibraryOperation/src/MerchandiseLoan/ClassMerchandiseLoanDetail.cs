//借出单商品行信息类以及与客户端交互的函数（CRUD）
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;

namespace ClassLibraryOperation.MerchandiseLoan
{
    /// <summary>
    /// 商品借出单详细信息类
    /// </summary>
    public class ClassMerchandiseLoanDetail
    {
        //装载函数执行完毕的标志
        public bool Loaded;
        //商品行数
        public int RowCount;

        //远程访问服务器的地址
        private string ServerAddress = "";
        //用户信息
        private string UserInfoString = "";

        //借出单编号
        private string LoanID = "";

        /// <summary>
        /// Holds the goods lines of the single loan record named by LoanID. Tables[0] exists only
        /// after Load has merged the service result.
        /// </summary>
        public DataSet LoanDetailListDS = new DataSet(); //当前借出单的商品行

        //构造函数
        public ClassMerchandiseLoanDetail()
        {
        }

        //初始化
        public void Init(string SA, string UIS, string SID)
        {
            // Must run before Load or any write. The constructor leaves the address, user string
            // and loan ID empty, and every service call and new row uses them.
            ServerAddress = SA;
            UserInfoString = UIS;
            LoanID = SID;
        }

        //装载借出单商品行列表
        public bool Load(ref string ErrorMessage)
        {
            // Cached after the first success. Calling Init with another loan ID does not reset
            // Loaded, so Load keeps returning the earlier lines. Success also requires
            // ErrorMessage to be empty on entry and to stay empty through the fetch.
            bool LoadReturn = false;
            //装载标志 如果已经装载 则退出函数 如果没有装载 开始装载
            if (Loaded) { LoadReturn = true; }
            else
            {
                try
                {
                    WebServiceMerchandiseLoan ClientWebServiceMerchandiseLoan
                        = new WebServiceMerchandiseLoan();
                    string StringTemp = ClientWebServiceMerchandiseLoan.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
                    ClientWebServiceMerchandiseLoan.Url = StringTemp;
                    ClientWebServiceMerchandiseLoan.Credentials = CredentialCache.DefaultCredentials;
                    LoanDetailListDS.Clear();
                    RowCount = 0;
                    LoanDetailListDS.Merge(ClientWebServiceMerchandiseLoan.GetLoanDetailList(UserInfoString,
                        LoanID, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // RowCount is set only here. After a failed load it stays 0, so the line
                        // loops below do nothing.
                        RowCount = LoanDetailListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        LoadReturn = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0710232120。装载借出单详细信息失败。\n";
                    }
                }
                catch (Exception ExceptionC)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ExceptionC.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232121。连接服务器失败。\n";
                }
            }
            return LoadReturn;
        }

        //获得新商品行序号
        public int GetNewNumber()
        {
            // The next line number is the row count plus one; for example, 3 lines give 4. This
            // holds because Delete renumbers the remaining lines to 1..n.
            int GetValue = LoanDetailListDS.Tables[0].Rows.Count + 1;
            return GetValue;
        }

        //检查商品行序号是否存在
        public bool NumberExist(int Number)
        {
            // Treats line numbers as the contiguous range 1..RowCount rather than searching the
            // rows. With 3 lines, for example, 2 exists while 0 and 4 do not.
            bool Exist = false;
            if (Number > 0)
            {
                if (Number <= RowCount) { Exist = true; }
            }
            return Exist;
        }

        /// <summary>
        /// The caller chooses the line number. The service insert runs first, and the cached row,
        /// including the return state and returned quantity as passed, is appended only on success.
        /// </summary>
        public bool Add(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money,
            string Warehouse, string ReturnState, decimal ReturnAmount, ref string ErrorMessage)
        {
            bool AddReturn = false;
            ClassLibraryUserInfo.ClassUserInfo CUI =
                new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseLoan ClientWebServiceMerchandiseLoan = new WebServiceMerchandiseLoan();
                string StringTemp = ClientWebServiceMerchandiseLoan.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
                ClientWebServiceMerchandiseLoan.Url = StringTemp;
                if (ClientWebServiceMerchandiseLoan.InsertLoanDetail(UserInfoString, LoanID, Number,
                    merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount, ref ErrorMessage))
                {
                    DataRow DR = LoanDetailListDS.Tables[0].NewRow();
                    DR["用户编号"] = CUI.UserID;
                    DR["借出单编号"] = LoanID;
                    DR["单内序号"] = Number;
                    DR["商品内码"] = merchandiseID;
                    DR["商品名称"] = merchandiseName;
                    DR["计量单位"] = Unit;
                    DR["借出单价"] = Price;
                    DR["借出数量"] = Amount;
                    DR["金额"] = Money;
                    DR["仓库"] = Warehouse;
                    DR["归还状态"] = ReturnState;
                    DR["已还数量"] = ReturnAmount;
                    LoanDetailListDS.Tables[0].Rows.Add(DR);
                    // Recounting from the table means Update, Delete and TotalMoney also loop over
                    // the new row.
                    RowCount = LoanDetailListDS.Tables[0].Rows.Count;
                    AddReturn = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232130。新增借出单详细信息失败。\n";
                }
            }
            catch (Exception ExceptionC)
            {
                ErrorMessage = ErrorMessage + ExceptionC.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232131。连接服务器失败。\n";
            }
            return AddReturn;
        }

        /// <summary>
        /// 修改借出单详细信息
        /// </summary>
        /// <param name="MerchandiseID">商品内码</param>
        /// <param name="MerchandiseName">商品名称</param>
        /// <param name="Unit">计量单位</param>
        /// <param name="Price">借出单价</param>
        /// <param name="Amount">借出数量</param>
        /// <param name="Money">金额</param>
        /// <param name="Warehouse">仓库</param>
        public bool Update(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money,
            string Warehouse, ref string ErrorMessage)
        {
            bool UpdateReturn = false;
            bool bProperty = false;

            string ReturnState = "";
            decimal ReturnAmount = new decimal(0);

            ClassLibraryUserInfo.ClassUserInfo CUI =
                new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //内存中项目的序号
            int ID = 0;
            // ID is declared outside the loop so that after break it still indexes the matched
            // row. When nothing matches, bProperty stays false and ID is not used.
            for (ID = 0; ID < RowCount; ID = ID + 1)
            {
                if (LoanDetailListDS.Tables[0].Rows[ID]["单内序号"].ToString()
                    == Number.ToString())
                {
                    bProperty = true;
                    break;
                }
            }
            //存在
            if (bProperty)
            {
                // The returned quantity comes from the cached row, not from the caller. The return
                // state is recomputed from it against the new loan quantity.
                try
                {
                    //获取已还数量
                    ReturnAmount = decimal.Parse(LoanDetailListDS.Tables[0].Rows[ID]["已还数量"].ToString());
                    //获取即将更新的归还状态
                    ReturnState = getReturnState(Amount, ReturnAmount, ref ErrorMessage);
                    //只有在没有错误发生的情况下才继续执行
                    if (ErrorMessage.Equals(""))
                    {
                        // Reached only while ErrorMessage is still empty. Text passed in, or a
                        // loan quantity below the returned quantity, stops the update and returns
                        // false without a server call.
                        WebServiceMerchandiseLoan ClientWebServiceMerchandiseLoan = new WebServiceMerchandiseLoan();
                        string StringTemp = ClientWebServiceMerchandiseLoan.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
                        ClientWebServiceMerchandiseLoan.Url = StringTemp;
                        if (ClientWebServiceMerchandiseLoan.UpdateLoanDetail(UserInfoString, LoanID, Number,
                                    merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ReturnState, ReturnAmount, ref ErrorMessage))
                        {
                            // Every column except the line number is rewritten from the values
                            // sent to the server, so the cached row matches what the service
                            // stored.
                            LoanDetailListDS.Tables[0].Rows[ID]["用户编号"] = CUI.UserID;
                            LoanDetailListDS.Tables[0].Rows[ID]["借出单编号"] = LoanID;
                            LoanDetailListDS.Tables[0].Rows[ID]["商品内码"] = merchandiseID;
                            LoanDetailListDS.Tables[0].Rows[ID]["商品名称"] = merchandiseName;
                            LoanDetailListDS.Tables[0].Rows[ID]["计量单位"] = Unit;
                            LoanDetailListDS.Tables[0].Rows[ID]["借出单价"] = Price;
                            LoanDetailListDS.Tables[0].Rows[ID]["借出数量"] = Amount;
                            LoanDetailListDS.Tables[0].Rows[ID]["金额"] = Money;
                            LoanDetailListDS.Tables[0].Rows[ID]["仓库"] = Warehouse;
                            LoanDetailListDS.Tables[0].Rows[ID]["归还状态"] = ReturnState;
                            LoanDetailListDS.Tables[0].Rows[ID]["已还数量"] = ReturnAmount;
                            UpdateReturn = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710232133。更新借出单详细信息失败。\n";
                        }
                    }
                }
                catch (Exception ExceptionC)
                {
                    // The whole exception, not just its Message, is appended here.
                    ErrorMessage = ErrorMessage + ExceptionC;
                    ErrorMessage = ErrorMessage + "错误代码：0710232134。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232135。该借出单详细信息不存在。\n";
            }
            return UpdateReturn;
        }

        /// <summary>
        /// 根据借出数量和已还数量，判断归还状态。
        /// 如果借出数量大于已还数量，则表示部分归还；
        /// 如果借出数量等于已还数量，则表示全部归还；
        /// 如果借出数量小于已还数量，则报错；
        /// 如果等于0，则表示尚未归还。
        /// </summary>
        private string getReturnState(decimal Amount, decimal ReturnAmount, ref string ErrorMessage)
        {
            // A returned quantity of zero is checked first, so it yields the not-returned state
            // even when the loan quantity is also 0. With 10 lent: 4 returned gives partly
            // returned, and 10 returned gives fully returned. With 12 returned, the error text is
            // appended and an empty state is returned, which makes Update stop.
            string ReturnState = "";
            if (ReturnAmount == 0)
            {
                ReturnState = "尚未归还";
            }
            else if (Amount > ReturnAmount)
            {
                ReturnState = "部分归还";
            }
            else if (Amount == ReturnAmount)
            {
                ReturnState = "全部归还";
            }
            else
            {
                //借出数量小于已还数量,返回错误信息
                ErrorMessage = ErrorMessage + "您修改的借出数量已小于商品的归还数量，数据有误，请核实！\n";
            }
            return ReturnState;
        }

        /// <summary>
        /// 计算借出单总金额
        /// </summary>
        public decimal TotalMoney()
        {
            // Recomputes the total from price times quantity for each cached line instead of
            // summing the stored amount column. Each product is rounded to 6 decimals before
            // adding; for example, 2.5 × 3 plus 1.2 × 2 gives 7.5 + 2.4 = 9.9.
            decimal Value = new decimal(0);
            for (int i = 0; i < RowCount; i = i + 1)
            {
                decimal Price = decimal.Parse(LoanDetailListDS.Tables[0].Rows[i]["借出单价"].ToString());
                decimal Amount = decimal.Parse(LoanDetailListDS.Tables[0].Rows[i]["借出数量"].ToString());
                Value = Value + Math.Round(Price * Amount, 6);
            }
            return Value;
        }

        /// <summary>
        /// 删除借出单详细信息
        /// </summary>
        /// <param name="Number">单内序号</param>
        /// <param name="ErrorMessage">错误信息</param>
        public bool Delete(int Number, ref string ErrorMessage)
        {
            //初始状态为删除 -> 失败
            bool DeleteReturn = false;
            //查找删除的项目是否存在
            bool bProperty = false;
            int ID = 0;
            for (int i = 0; i < RowCount; i = i + 1)
            {
                // Each stored line number is parsed as an integer, and the first match gives the
                // row index.
                if (int.Parse(LoanDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                {
                    bProperty = true;
                    ID = i;
                    break;
                }
            }
            //存在
            if (bProperty)
            {
                ClassLibraryUserInfo.ClassUserInfo CUI =
                    new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                //先删除服务器端的项目 然后再删除本地项目
                try
                {
                    WebServiceMerchandiseLoan ClientWebServiceMerchandiseLoan = new WebServiceMerchandiseLoan();
                    string StringTemp = ClientWebServiceMerchandiseLoan.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
                    ClientWebServiceMerchandiseLoan.Url = StringTemp;
                    // Only the deleted line's number is sent to the server; the renumbering below
                    // changes the cache alone.
                    if (ClientWebServiceMerchandiseLoan.DeleteLoanDetail(UserInfoString, LoanID, Number, ref ErrorMessage))
                    {
                        LoanDetailListDS.Tables[0].Rows.RemoveAt(ID);
                        // RowCount is decremented rather than recounted, so it stays right only if
                        // it matched the table before the delete.
                        RowCount = RowCount - 1;
                        //重新维护其他商品行的序号
                        if (RowCount > 0)
                        {
                            for (int i = 0; i < RowCount; i = i + 1)
                            {
                                LoanDetailListDS.Tables[0].Rows[i]["单内序号"] = (i + 1);
                            }
                        }
                        DeleteReturn = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710232140。删除借出单详细信息失败。\n";
                    }
                }
                catch (Exception ExceptionC)
                {
                    ErrorMessage = ErrorMessage + ExceptionC.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232141。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232142。该项目不存在。\n";
            }
            return DeleteReturn;
        }

        //设置用户信息变量
        public void SetUserInfoString(string UIS)
        {
            // Affects only later service calls. Loaded and the cached lines stay as they are.
            UserInfoString = UIS;
        }
        //设置服务器地址
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
    }
}
