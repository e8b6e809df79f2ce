/*
 * Wraps the remote almighty-trading web service for the client. Each public method builds a new
 * WebServiceAlmightyTrading proxy, points its URL at the stored server address through
 * ClassData.SetUrl, attaches the current Windows credentials, and forwards the call together with
 * the stored user info string. Load methods merge the service's DataSet into one the caller owns,
 * create methods receive the new bill number through a ref string, and clear methods delete a bill
 * by its number. Failure is reported through the bool result and by appending text and a
 * method-specific error code to the caller's error string; the calling methods catch every
 * exception. The only shared state is the two strings set by the constructor or the two setters,
 * which every later call reads.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.AlmightyTrading
{
    /// <summary>
    /// Keeps no proxy or loaded data between calls, so an instance can be reused for any mix of
    /// loads, creates and clears, and a value changed through a setter is used by the very next
    /// call.
    /// </summary>
    public class ClassAlmightyTrading
    {
        /// <summary>
        /// Read from the system parameters at construction and replaceable through
        /// SetServerAddress; every method hands it to ClassData.SetUrl before contacting the
        /// service.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Passed as the first argument of every service call; this class stores and forwards it
        /// but never reads its contents.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Both values are read once here, so later reassignments on SystemParameter do not reach
        /// this instance unless the setters are called; a null SystemParameter throws from the
        /// constructor, which has no catch.
        /// </summary>
        public ClassAlmightyTrading(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载全能进销存信息
        /// </summary>
        /// <param name="Warehouse">仓库,可为空</param>
        /// <param name="BeginDate">起始日期</param>
        /// <param name="EndDate">截止日期</param>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAlmightTrading(string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
        {
            // Stays false unless the service returns with an empty error string, so both a
            // service-reported error and an exception leave the result false.
            bool LoadSuccess = false;

            try
            {
                // A proxy is created per call and discarded afterwards, so no URL or credential
                // setting carries over between calls and a server address changed through the
                // setter applies immediately.
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                // The proxy's built-in URL is passed by ref to ClassData.SetUrl with ServerAddress
                // and the adjusted string is written back, so the request goes to whatever address
                // SetUrl derives from the configured server.
                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                // DefaultCredentials sends the identity of the Windows account running the client.
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Merge adds the returned tables and rows into the caller's DataSet without
                // clearing it first, so reusing one DS across calls accumulates rows unless the
                // tables define primary keys for Merge to match on; a null DS throws here and is
                // reported by the catch below.
                DS.Merge(WSAlmightyTrading.GetAlmightTrading(UserInfoString, Warehouse, BeginDate, EndDate, ref ErrorMessage));

                // Success is judged only by ErrorMessage still being empty after the call, so the
                // caller must pass it in empty; any text already in it makes even a good result
                // report false.
                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    // Appends rather than replaces, so the service's own message stays in front
                    // and this method's code follows it on the same line.
                    ErrorMessage = ErrorMessage + "错误代码：0807141424。装载全能进销存信息失败。\n";
                }
            }
            catch (Exception e)
            {
                // The exception message goes first and a second code follows; it differs from the
                // one used when the service itself reports an error, so the caller can tell which
                // path failed.
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807141425。装载全能进销存信息失败。\n";
            }

            return LoadSuccess;
        }

        /// <summary>
        /// 装载全能进销存进货信息
        /// </summary>
        /// <param name="Warehouse"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BargainerStaffFilterString"></param>
        /// <param name="StockAmountFilterString"></param>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAlmightStockInfo(string Warehouse, DateTime BeginDate, DateTime EndDate, string BargainerStaffFilterString, string StockAmountFilterString, ref DataSet DS, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Same proxy setup and merge rule as LoadAlmightTrading; both filter strings are
                // forwarded unchanged and this class does not check their syntax.
                DS.Merge(WSAlmightyTrading.GetAlmightStockInfo(UserInfoString, Warehouse, BeginDate, EndDate, BargainerStaffFilterString,
                                                                StockAmountFilterString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    // Each loader uses its own pair of codes, so a message identifies which load
                    // failed and on which path.
                    ErrorMessage = ErrorMessage + "错误代码：0807172159。装载全能进销存进货信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807172158。装载全能进销存进货信息失败。\n";
            }

            return LoadSuccess;
        }

        /// <summary>
        /// 装载全能进销存销售信息
        /// </summary>
        /// <param name="Warehouse"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BargainerStaffFilterString"></param>
        /// <param name="SaleAmountFilterString"></param>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAlmightSaleInfo(string Warehouse, DateTime BeginDate, DateTime EndDate, string BargainerStaffFilterString, string SaleAmountFilterString, ref DataSet DS, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Identical in shape to the stock loader, with the sale amount filter sent where
                // that loader sends the stock amount filter.
                DS.Merge(WSAlmightyTrading.GetAlmightSaleInfo(UserInfoString, Warehouse, BeginDate, EndDate, BargainerStaffFilterString,
                                                                SaleAmountFilterString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807172358。装载全能进销存销售信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807172359。装载全能进销存销售信息失败。\n";
            }

            return LoadSuccess;
        }

        /// <summary>
        /// 装载全能进销存变幻信息
        /// </summary>
        /// <param name="Warehouse"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="AmountFilterString"></param>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAlmightTransformInfo(string Warehouse, DateTime BeginDate, DateTime EndDate, string AmountFilterString, ref DataSet DS, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Takes a single amount filter, unlike the stock and sale loaders which also take
                // a staff filter; the result is merged into the caller's DS as in the other
                // loaders.
                DS.Merge(WSAlmightyTrading.GetAlmightTransformInfo(UserInfoString, Warehouse, BeginDate, EndDate, AmountFilterString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    // The message text is the general load description shared with
                    // LoadAlmightTrading, but the two codes belong to this method alone.
                    ErrorMessage = ErrorMessage + "错误代码：0809151106。装载全能进销存信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0809151107。装载全能进销存信息失败。\n";
            }

            return LoadSuccess;
        }

        /// <summary>
        /// 装载指定商品变幻模板信息
        /// </summary>
        /// <param name="MerchandiseID"></param>
        /// <param name="Warehouse"></param>
        /// <param name="MerchandiseTransformDS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAlmightTransformModel(string MerchandiseID, string Warehouse, ref DataSet MerchandiseTransformDS, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Asks for one merchandise in one warehouse and merges into
                // MerchandiseTransformDS; no row count is checked, so an empty result with no
                // error text still returns true.
                MerchandiseTransformDS.Merge(WSAlmightyTrading.GetAlmightTransformModelInfo(UserInfoString, MerchandiseID, Warehouse, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809151540。装载指定商品变幻模板信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0809151541。装载指定商品变幻模板信息失败。\n";
            }

            return LoadSuccess;
        }
 
         /// <summary>
        /// 生成进货订单
        /// </summary>
        /// <param name="StockDS">进货数据DataSet</param>
        /// <param name="StockIndentID">进货订单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool CreateStockIndentBill(DataSet StockDS,ref string StockIndentID, ref string ErrorMessage)
        {
            // Create methods take their success from the service's bool result, not from
            // ErrorMessage being empty.
            bool CreateOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // StockIndentID is filled by the service through ref; this method never writes it,
                // so on failure it holds whatever value is left there after the call.
                if (WSAlmightyTrading.CreateStockIndentBill(UserInfoString, StockDS, ref StockIndentID, ref ErrorMessage))
                {
                    CreateOK = true;
                }
                else
                {
                    // Added only when the service returns false, after whatever text the service
                    // wrote into ErrorMessage.
                    ErrorMessage = ErrorMessage + "错误代码：0808072242。生成进货订单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808072243。生成进货订单失败。\n";
            }

            return CreateOK;

        }



        /// <summary>
        /// 清除一个进货订单的数据
        /// </summary>
        /// <param name="StockIndentID">进货订单编号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool ClearStockIndentBill(string StockIndentID, ref string errorMessage)
        {
            bool ClearOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The service's result is returned directly; unlike the create methods a false
                // result adds no code here, so errorMessage then holds only what the service
                // wrote.
                ClearOK = WSAlmightyTrading.ClearStockIndentBill(UserInfoString, StockIndentID, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                // Only an exception adds this method's code.
                errorMessage = errorMessage + "错误代码：0808081020。删除指定进货订单的数据失败。\n";
            }
            return ClearOK;
        }


        /// <summary>
        /// 生成进货单
        /// </summary>
        /// <param name="StockDS">进货数据DataSet</param>
        /// <param name="StockType">进货类别</param>
        /// <param name="StockID">进货单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool CreateStockBill(string StockType, DataSet StockDS, ref string StockID, ref string ErrorMessage)
        {
            bool CreateOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // StockType is this method's first parameter but is sent after StockDS, matching
                // the order the service call expects.
                if (WSAlmightyTrading.CreateStockBill(UserInfoString, StockDS, StockType, ref StockID, ref ErrorMessage))
                {
                    CreateOK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808081130。生成进货单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808081131。生成进货单失败。\n";
            }

            return CreateOK;
        }



        /// <summary>
        /// 清除一个进货单的数据
        /// </summary>
        /// <param name="StockID">进货单编号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool ClearStockBill(string StockID, ref string errorMessage)
        {
            bool ClearOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Same pattern as ClearStockIndentBill: the service result is returned as is and
                // only an exception appends a code.
                ClearOK = WSAlmightyTrading.ClearStockBill(UserInfoString, StockID, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0808081308。删除指定进货单的数据失败。\n";
            }
            return ClearOK;
        }


        /// <summary>
        /// 生成调拨单
        /// </summary>
        /// <param name="FromWarehouse">调出仓库</param>
        /// <param name="ToWarehouse">调入仓库</param>
        /// <param name="RedeployDS">调拨DataSet结构</param>
        /// <param name="RedeployID">调拨单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool CreateRedeployBill(string FromWarehouse, string ToWarehouse, DataSet RedeployDS, ref string RedeployID, ref string ErrorMessage)
        {
            bool CreateOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Both warehouse codes are forwarded as given; this method does not compare them,
                // so equal or empty values reach the service unchanged.
                if (WSAlmightyTrading.CreateRedeployBill(UserInfoString, FromWarehouse, ToWarehouse, RedeployDS, ref RedeployID, ref ErrorMessage))
                {
                    CreateOK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808102030。生成调拨单失败。\n";
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808102032。生成调拨单失败。\n";
            }

            return CreateOK;
        }

        /// <summary>
        /// 清除指定调拨单的数据
        /// </summary>
        /// <param name="RedeployID">调拨单编号</param>
        /// <returns></returns>
        public bool ClearRedeployBill(string RedeployID, ref string errorMessage)
        {
            bool ClearOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Returns the service result directly; no code is appended when it is false.
                ClearOK = WSAlmightyTrading.ClearRedeployBill(UserInfoString, RedeployID, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0808102157。删除指定调拨单的数据失败。\n";
            }
            return ClearOK;
        }

        /// <summary>
        /// 生成销售订单
        /// </summary>
        /// <param name="SellDS">销售DataSet</param>
        /// <param name="Warehouse">仓库编号</param>
        /// <param name="SellIndentID">销售订单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool CreateSellIndentBill(DataSet SellDS, string Warehouse, ref string SellIndentID, ref string ErrorMessage)
        {
            bool CreateOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Warehouse follows SellDS here and in the service call; SellIndentID comes back
                // through ref from the service.
                if (WSAlmightyTrading.CreateSellIndentBill(UserInfoString, SellDS, Warehouse, ref SellIndentID, ref ErrorMessage))
                {
                    CreateOK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808111500。生成销售订单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808111501。生成销售订单失败。\n";
            }

            return CreateOK;

        }

        /// <summary>
        /// 清除指定销售订单的数据
        /// </summary>
        /// <param name="SellIndentID">销售订单编号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool ClearSellIndentBill(string SellIndentID, ref string errorMessage)
        {
            bool ClearOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Only an exception adds a code; a false result from the service carries just the
                // service's message.
                ClearOK = WSAlmightyTrading.ClearSellIndentBill(UserInfoString, SellIndentID, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0808111502。删除指定销售订单的数据失败。\n";
            }
            return ClearOK;
        }

        /// <summary>
        /// 生成销售单
        /// </summary>
        /// <param name="SellType">销售类别</param>
        /// <param name="SellDS">销售数据DataSet</param>
        /// <param name="Warehouse">仓库编号</param>
        /// <param name="SellID">销售单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool CreateSellBill(string SellType, DataSet SellDS,  string Warehouse, ref string SellID, ref string ErrorMessage)
        {
            bool CreateOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // SellType is this method's first parameter but is sent after SellDS and
                // Warehouse, just before the ref outputs.
                if (WSAlmightyTrading.CreateSellBill(UserInfoString, SellDS, Warehouse, SellType, ref SellID, ref ErrorMessage))
                {
                    CreateOK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808111550。生成销售单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808111551。生成销售单失败。\n";
            }

            return CreateOK;
        }

        /// <summary>
        /// 清除一个销售单的数据
        /// </summary>
        /// <param name="SellID">销售单编号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool ClearSellBill(string SellID, ref string errorMessage)
        {
            bool ClearOK = false;

            try
            {
                WebServiceAlmightyTrading WSAlmightyTrading = new WebServiceAlmightyTrading();

                string WebUrlString = WSAlmightyTrading.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSAlmightyTrading.Url = WebUrlString;
                WSAlmightyTrading.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Returns the service result as is; only the catch below appends a code.
                ClearOK = WSAlmightyTrading.ClearSellBill(UserInfoString, SellID, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0808111552。删除指定销售单的数据失败。\n";
            }
            return ClearOK;
        }

        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS"></param>
        public void SetUserInfoString(string UIS)
        {
            // Only the field changes; because every method builds its proxy at call time, the new
            // value is used from the next call on.
            UserInfoString = UIS;//修改用户信息字符串
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA"></param>
        public void SetServerAddress(string SA)
        {
            // Takes effect on the next call, when SetUrl is given the new address.
            ServerAddress = SA;
        }
    }
}
