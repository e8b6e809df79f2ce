/*
 * Holds the detail lines of one merchandise transform document and keeps them in step with a web
 * service. The document is named by the ID passed to Init. Each line has a type in 变幻类型 and a
 * sequence number in 单内序号 that runs from 1 within its type; the totals count the lines typed 变出
 * and 变入. Init must run before Load, and Load must succeed before the other methods, which read
 * Tables[0]. Every change goes to the server first and reaches the local table only on success.
 * Delete then renumbers the remaining lines of the same type to 1..n, so GetNewNumber keeps giving
 * the next free number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseTransform
{
    public class ClassTransformDetail
    {
        private String ServerAddress = "";
        private String UserInfoString = "";

        /// <summary>
        /// Document ID, sent with every request and written into new and updated rows.
        /// </summary>
        private String TransformID = "";

        /// <summary>
        /// Once this is true, Load returns without contacting the server. This class never clears
        /// it after a successful load, so getting fresh data needs a new instance.
        /// </summary>
        public bool Loaded = false;
        public DataSet TransformDetailListDS = new DataSet();
        /// <summary>
        /// Row count of Tables[0]. Update, Delete and the totals loop up to this value.
        /// </summary>
        public int RowCount = 0;

        public ClassTransformDetail()
        {

        }

        /// <summary>
        /// Must run before Load or any change. SA, UIS and CID become the server address, the user
        /// info and TransformID.
        /// </summary>
        public void Init(String SA, String UIS, String CID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;

            TransformID = CID;
        }

        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Sends transformDate to the server along with the document ID. The date is not part of
        /// the cache check, so an instance that is already loaded returns true for any date.
        /// </summary>
        public bool Load(DateTime transformDate, ref String ErrorMessage)
        {
            bool blState = false;

            if (Loaded)
            {
                blState = true;
            }
            else
            {
                try
                {
                    WebServiceMerchandiseTransform WebSvc = new WebServiceMerchandiseTransform();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    TransformDetailListDS.Clear();
                    RowCount = 0;
                    TransformDetailListDS.Merge(WebSvc.GetTransformDetailList(UserInfoString, TransformID, transformDate, ref ErrorMessage));
                    // Success is judged by ErrorMessage staying empty, so callers must pass it in
                    // empty.
                    if (ErrorMessage == "")
                    {
                        RowCount = TransformDetailListDS.Tables[0].Rows.Count;

                        Loaded = true; blState = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0909291131。装载变幻单详细信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0909291132。连接服务器失败。\n";
                }
            }

            return blState;
        }

        public int GetNewNumber(String TransformType)
        {
            DataRow[] foundRows;
            foundRows = TransformDetailListDS.Tables[0].Select("变幻类型='" + TransformType + "'");
            int rowcount = foundRows.Length + 1;

            return rowcount;
        }

        /// <summary>
        /// Returns the table index of the line with this type and number, or -1 if there is none.
        /// Numbers are compared through their string form, and the loop uses the live Rows.Count
        /// rather than RowCount.
        /// </summary>
        public int GetOperatingRowNumber(String TransformType, int innerID)
        {
            int rownumber = -1;
            for (int i = 0; i < TransformDetailListDS.Tables[0].Rows.Count; i++)
            {
                if (TransformDetailListDS.Tables[0].Rows[i]["变幻类型"].ToString().Equals(TransformType) && TransformDetailListDS.Tables[0].Rows[i]["单内序号"].ToString().Equals(innerID.ToString()))
                {
                    rownumber = i;
                    break;
                }
            }
            return rownumber;
        }

        /// <summary>
        /// A DataTable filter checks whether this type and number pair is already used. The number
        /// is put into the filter unquoted because it is numeric.
        /// </summary>
        public Boolean NumberExist(String TransformType, int Number)
        {
            Boolean blState = false;

            DataRow[] foundRows;
            foundRows = TransformDetailListDS.Tables[0].Select("变幻类型='" + TransformType + "' and 单内序号=" + Number.ToString());
            if (foundRows.Length > 0)
            {
                blState = true;
            }

            return blState;
        }


        /// <summary>
        /// Inserts the line on the server, then appends the same values as a local row. The caller
        /// supplies Number, for example from GetNewNumber. REFPrice is not sent to
        /// InsertTransformDetail; it is stored only in the local row.
        /// </summary>
        public bool Add(int Number, String TransformType, String warehouse, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, decimal REFPrice, ref String ErrorMessage)
        {
            bool blState = false;

            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseTransform WebSvc = new WebServiceMerchandiseTransform();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                if (WebSvc.InsertTransformDetail(UserInfoString, TransformID, Number, TransformType, warehouse, merchandiseID, merchandiseName, Unit, Price, Amount, Money, ref ErrorMessage))
                {
                    DataRow MyRow;
                    MyRow = TransformDetailListDS.Tables[0].NewRow();
                    MyRow["用户编号"] = UserInfo.UserID;
                    MyRow["变幻单编号"] = TransformID;
                    MyRow["单内序号"] = Number;
                    MyRow["变幻类型"] = TransformType;
                    MyRow["仓库"] = warehouse;
                    MyRow["商品内码"] = merchandiseID;
                    MyRow["商品名称"] = merchandiseName;
                    MyRow["计量单位"] = Unit;
                    MyRow["单价"] = Price;
                    MyRow["数量"] = Amount;
                    MyRow["金额"] = Money;
                    MyRow["建议价"] = REFPrice;
                    TransformDetailListDS.Tables[0].Rows.Add(MyRow);
                    RowCount = TransformDetailListDS.Tables[0].Rows.Count;

                    blState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0709291357。新增变幻单详细信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0709291358。连接服务器失败。\n";
            }

            return blState;
        }

        /// <summary>
        /// Finds the line by number and type before calling the server. Because the loop breaks on
        /// a match, i still points at that row when it is overwritten. Number and type stay the
        /// same, and 建议价 again changes only locally.
        /// </summary>
        public bool Update(int Number, String TransformType, String warehouse, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, decimal REFPrice, ref String ErrorMessage)
        {
            bool blState = false;

            bool blFind = false;
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

            int i = 0;
            for (i = 0; i < RowCount; i++)
            {
                if (TransformDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() == Number.ToString() && TransformDetailListDS.Tables[0].Rows[i]["变幻类型"].ToString()==TransformType)
                {
                    blFind = true;
                    break;
                }
            }

            if (blFind)
            {
                try
                {
                    WebServiceMerchandiseTransform WebSvc = new WebServiceMerchandiseTransform();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    if (WebSvc.UpdateTransformDetail(UserInfoString, TransformID, Number, TransformType, warehouse, merchandiseID, merchandiseName, Unit, Price, Amount, Money, ref ErrorMessage))
                    {
                        TransformDetailListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        TransformDetailListDS.Tables[0].Rows[i]["变幻单编号"] = TransformID;
                        TransformDetailListDS.Tables[0].Rows[i]["仓库"] = warehouse;
                        TransformDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                        TransformDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        TransformDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                        TransformDetailListDS.Tables[0].Rows[i]["单价"] = Price;
                        TransformDetailListDS.Tables[0].Rows[i]["数量"] = Amount;
                        TransformDetailListDS.Tables[0].Rows[i]["金额"] = Money;
                        TransformDetailListDS.Tables[0].Rows[i]["建议价"] = REFPrice;

                        blState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0709291405。更新变幻单详细信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    // This appends the exception's full ToString text, not just Message.
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0709291406。连接服务器失败。\n";
                }

            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0709291407。该变幻单详细信息不存在。\n";
            }

            return blState;
        }

        public bool Delete(int Number,String TransformType, ref String ErrorMessage)
        {
            bool blState = false;

            bool blFind = false;

            int i1 = 0;
            for (int i2 = 0; i2 < RowCount; i2++)
            {
                if (int.Parse(TransformDetailListDS.Tables[0].Rows[i2]["单内序号"].ToString()) == Number && TransformDetailListDS.Tables[0].Rows[i2]["变幻类型"].ToString() == TransformType)
                {
                    blFind = true;
                    i1 = i2;
                    break;
                }
            }

            if (blFind)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMerchandiseTransform WebSvc = new WebServiceMerchandiseTransform();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    if (WebSvc.DeleteTransformDetail(UserInfoString, TransformID, Number, TransformType, ref ErrorMessage))
                    {
                        TransformDetailListDS.Tables[0].Rows.RemoveAt(i1);
                        // RowCount is decremented instead of recounted. It still matches
                        // Rows.Count because exactly one row was removed.
                        RowCount = RowCount - 1;
                        DataRow[] foundRows;
                        foundRows = TransformDetailListDS.Tables[0].Select("变幻类型='" + TransformType + "'", "单内序号 asc");
                        if (foundRows.Length > 0)
                        {
                            for (int i = 0; i < foundRows.Length; i++)
                            {
                                foundRows[i]["单内序号"] = i + 1;
                            }
                        }

                        blState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503292305。删除变幻单详细信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503292306。连接服务器失败。\n";
                }

            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508102223。该项目不存在。\n"; 
            }

            return blState;
        }

        /// <summary>
        /// Sums 金额 over the lines typed 变出 and returns 0 when there are none. For example, 变出 lines
        /// of 10.5 and 4 give 14.5.
        /// </summary>
        public decimal OriginalTotalMoney()
        {
            decimal Price = Convert.ToDecimal(0.0);

            for (int i = 0; i < RowCount; i++)
            {
                if (TransformDetailListDS.Tables[0].Rows[i]["变幻类型"].ToString().Equals("变出"))
                {
                    Price = Price + Convert.ToDecimal(TransformDetailListDS.Tables[0].Rows[i]["金额"].ToString());
                }
            }

            return Price;
        }

        /// <summary>
        /// Makes the same sum over the lines typed 变入.
        /// </summary>
        public decimal TargetTotalMoney()
        {
            decimal Price = Convert.ToDecimal(0.0);

            for (int i = 0; i < RowCount; i++)
            {
                if (TransformDetailListDS.Tables[0].Rows[i]["变幻类型"].ToString().Equals("变入"))
                {
                    Price = Price + Convert.ToDecimal(TransformDetailListDS.Tables[0].Rows[i]["金额"].ToString());
                }
            }

            return Price;
        }

        /// <summary>
        /// Swaps each line's type locally: 变入 becomes 变出, and any other value becomes 变入. After
        /// this, OriginalTotalMoney and TargetTotalMoney trade results when only those two types
        /// are present.
        /// </summary>
        public void UpdateTransformType()
        {
            
            for (int i = 0; i < RowCount; i++)
            {
                if (TransformDetailListDS.Tables[0].Rows[i]["变幻类型"].ToString().Equals("变入"))
                {
                    TransformDetailListDS.Tables[0].Rows[i]["变幻类型"] = "变出"; 
                }
                else
                {
                    TransformDetailListDS.Tables[0].Rows[i]["变幻类型"] = "变入"; 
                }
            }
        }

        /// <summary>
        /// Asks the server to swap the document's original and target lines. On success it applies
        /// the same swap to the local table with UpdateTransformType instead of reloading, which
        /// Load could not do anyway once Loaded is set.
        /// </summary>
        public bool ChangeMerchandiseOriginalWithTarget(ref string ErrorMessage)
        {
            bool blstate = false;
            try
            {
                WebServiceMerchandiseTransform WebSvc = new WebServiceMerchandiseTransform();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;

                WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (WebSvc.ChangeOriginalWithTarget(UserInfoString, TransformID, ref ErrorMessage))
                {
                    UpdateTransformType();
                    blstate = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804021734。交换变幻商品原商品与目标商品列表信息失败。\n";
                }
            }
            catch (System.Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804021735。交换变幻商品原商品与目标商品列表信息失败。\n";
            }

            return blstate;
        }
    }
}
