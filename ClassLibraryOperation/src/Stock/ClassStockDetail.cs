/*
 * Caches the detail lines of one stock bill, identified by StockID, in StockDetailListDS and keeps
 * them in step with the WebServiceStock service. Init must supply the server address, user info
 * and bill ID before Load, because the constructor sets nothing. Add, Update and Delete call the
 * service first and change the local table only on success. Lines are keyed by their sequence
 * number within the bill, and after a delete the local lines are renumbered from 1. TotalMoney
 * computes the bill total from the cached rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using ClassLibraryUserInfo;
namespace ClassLibraryOperation.Stock
{
    public class ClassStockDetail
    {
        #region  字段 
        private string ServerAddress="";
        private string UserInfoString="";
        /// <summary>
        /// Sent with every service call and written into new and updated rows, so all cached lines
        /// belong to this one bill.
        /// </summary>
        private string StockID="";
        public DataSet StockDetailListDS = new DataSet();
        public Boolean Loaded;
        public int RowCount;
        #endregion
        #region   构造函数
        public ClassStockDetail()
        {

        }
        #endregion
        #region  方法
        public void Init(string SA, string UIS, string SID)
        {
            this.ServerAddress = SA;
            this.UserInfoString = UIS;
            this.StockID = SID;
        }
        public bool Load(ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            // A loaded cache is reused, so switching bills through Init alone does not reload the
            // lines until Loaded is set back to false.
            if (this.Loaded) { ReturnFlag = true; return ReturnFlag; }
            try
            {
                ClassLibraryOperation.WebServiceStock.WebServiceStock SC = new ClassLibraryOperation.WebServiceStock.WebServiceStock();
                string UrlString = SC.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                SC.Url = UrlString;
                SC.Credentials = CredentialCache.DefaultCredentials;
                this.StockDetailListDS.Clear();
                this.RowCount = 0;
                this.StockDetailListDS.Merge(SC.GetStockDetailList(this.UserInfoString, this.StockID, ref ErrorMessage));
                // Only an empty ErrorMessage counts as success, so the caller must pass in an
                // empty string.
                if (ErrorMessage == "")
                {
                    this.RowCount = this.StockDetailListDS.Tables[0].Rows.Count;
                    this.Loaded = true;
                    ReturnFlag = true;
                }
                else
                {
                    this.Loaded = false;
                    ErrorMessage += "错误代码：0503130921。装载进货单详细信息失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                this.Loaded = false;
                ErrorMessage += ee.Message;
                ErrorMessage += "错误代码：0503130922。连接服务器失败。" + "\n";
            }
            return ReturnFlag;
        }
        public int GetNewNumber()
        {
            // Proposes the next sequence number from the table's real row count: with 3 lines it
            // returns 4.
            int ReturnValue = this.StockDetailListDS.Tables[0].Rows.Count + 1;
            return ReturnValue;
        }
        public bool NumberExist(int Number)
        {
            // Valid numbers run from 1 to RowCount; with 4 lines, 0 and 5 are false and 1 to 4 are
            // true.
            if (Number <= 0) return false;
            if (Number > this.RowCount) return false;
            return true;
        }
        public Boolean Add(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string serialNumber, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            ClassLibraryUserInfo.ClassUserInfo UI = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceStock.WebServiceStock SC = new ClassLibraryOperation.WebServiceStock.WebServiceStock();
                string UrlString = SC.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                SC.Url = UrlString;
                // Number is caller-supplied and not checked against existing lines; GetNewNumber
                // gives the next free value when the lines are numbered 1 to RowCount.
                if (SC.InsertStockDetail(UserInfoString, this.StockID, Number, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, serialNumber, ref ErrorMessage) == true)
                {
                    // Filled only after the server accepts the line, and the new row needs
                    // Tables[0] from an earlier successful Load.
                    DataRow NewRow = this.StockDetailListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UI.UserID;
                    NewRow["进货单编号"] = this.StockID;
                    NewRow["单内序号"] = Number;
                    NewRow["商品内码"] = merchandiseID;
                    NewRow["商品名称"] = merchandiseName;
                    NewRow["计量单位"] = Unit;
                    NewRow["进货单价"] = Price;
                    NewRow["进货数量"] = Amount;
                    NewRow["金额"] = Money;
                    NewRow["仓库"] = Warehouse;
                    NewRow["序列号"] = serialNumber;
                    this.StockDetailListDS.Tables[0].Rows.Add(NewRow);
                    this.RowCount = this.StockDetailListDS.Tables[0].Rows.Count;
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0503162241。新增进货单详细信息失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                ErrorMessage += ee.Message;
                ErrorMessage += "错误代码：0503162218。连接服务器失败。" + "\n";
            }
            return ReturnFlag;
        }
        public Boolean Update(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string serialNumber, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            Boolean FoundFlag = false;
            ClassLibraryUserInfo.ClassUserInfo UI = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            int i = 0;
            // Declared outside the loop so that after break it still holds the matching row index
            // used below; the match compares the sequence number as text.
            for (i = 0; i < this.RowCount; i++)
            {
                if (this.StockDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() == Number.ToString())
                {
                    FoundFlag = true;
                    break;
                }
            }
            if (FoundFlag == true)
            {
                try
                {
                    ClassLibraryOperation.WebServiceStock.WebServiceStock SC = new ClassLibraryOperation.WebServiceStock.WebServiceStock();
                    string UrlString = SC.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                    SC.Url = UrlString;
                    if (SC.UpdateStockDetail(this.UserInfoString, this.StockID, Number, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, serialNumber, ref ErrorMessage) == true)
                    {
                        // The sequence number column is not rewritten, since it is the key used to
                        // find the row.
                        this.StockDetailListDS.Tables[0].Rows[i]["用户编号"] = UI.UserID;
                        this.StockDetailListDS.Tables[0].Rows[i]["进货单编号"] = this.StockID;
                        this.StockDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                        this.StockDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        this.StockDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                        this.StockDetailListDS.Tables[0].Rows[i]["进货单价"] = Price;
                        this.StockDetailListDS.Tables[0].Rows[i]["进货数量"] = Amount;
                        this.StockDetailListDS.Tables[0].Rows[i]["金额"] = Money;
                        this.StockDetailListDS.Tables[0].Rows[i]["仓库"] = Warehouse;
                        this.StockDetailListDS.Tables[0].Rows[i]["序列号"] = serialNumber;
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503162250。更新进货单详细信息失败。" + "\n";
                    }
                }
                catch (Exception ee)
                {
                    ErrorMessage = ErrorMessage + ee;
                    ErrorMessage += "错误代码：0503162251。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503162252。该进货单详细信息不存在。" + "\n";
            }
            return ReturnFlag;
        }
        public decimal TotalMoney()
        {
            decimal TotalMoney = 0;
            for (int i = 0; i < this.RowCount; i++)
            {
                // Absolute values make a negative price or quantity add to the total like a
                // positive one. An empty cell throws FormatException, which is not caught here.
                decimal Price = System.Math.Abs(decimal.Parse(this.StockDetailListDS.Tables[0].Rows[i]["进货单价"].ToString()));
                decimal Amount = System.Math.Abs(decimal.Parse(this.StockDetailListDS.Tables[0].Rows[i]["进货数量"].ToString()));
                // Each line is rounded to 2 places before summing, with banker's rounding by
                // default: price 2.345 times quantity 3 gives 7.035, which becomes 7.04. The
                // stored money column is not used.
                TotalMoney += System.Math.Round(Price * Amount, 2);
            }
            return TotalMoney;
        }
        public Boolean Delete(int Number, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            Boolean FoundFlag = false;
            int iNumber = 0;
            for (int i = 0; i < this.RowCount; i++)
            {
                // int.Parse throws if a sequence number cell is empty or not numeric, and that
                // throw happens before the try block.
                if (int.Parse(this.StockDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                {
                    FoundFlag = true;
                    iNumber = i;
                    break;
                }
            }
            if (FoundFlag == true)
            {
                ClassLibraryUserInfo.ClassUserInfo UI = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
                try
                {
                    ClassLibraryOperation.WebServiceStock.WebServiceStock SC = new ClassLibraryOperation.WebServiceStock.WebServiceStock();
                    string UrlString = SC.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                    SC.Url = UrlString;
                    if (SC.DeleteStockDetail(this.UserInfoString, this.StockID, Number, ref ErrorMessage) == true)
                    {
                        // RowCount is decremented here instead of recounted, so it stays correct
                        // only while it matched the table before the delete.
                        this.StockDetailListDS.Tables[0].Rows.RemoveAt(iNumber);
                        this.RowCount = this.RowCount - 1;
                        if (this.RowCount > 0)
                        {
                            for (int i = 0; i < this.RowCount; i++)
                            {
                                this.StockDetailListDS.Tables[0].Rows[i]["单内序号"] = i + 1;
                            }
                        }
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503292305。删除进货单详细信息失败。" + "\n";
                    }
                }
                catch (Exception ee)
                {
                    ErrorMessage += ee.Message;
                    ErrorMessage += "错误代码：0503292306。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0508102223。该项目不存在。" + "\n";
            }
            return ReturnFlag;
        }
        /// <summary>
        /// These only change later calls; the cached lines and Loaded stay as they are.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
            return;
        }
        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
            return;
        }
        #endregion
    }
}
