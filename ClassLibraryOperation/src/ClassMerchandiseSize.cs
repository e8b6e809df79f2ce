using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryOperation
{
    /// <summary>
    /// 商品尺码列表（与 ClassMerchandiseColor 同形）
    /// </summary>
    public class ClassMerchandiseSize
    {
        public int RowCount = 0;
        public Boolean Loaded = false;
        public DataSet MerchandiseSizeListDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        public ClassMerchandiseSize(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Builds a fresh proxy for every call. The generated default Url is passed through
        /// ClassData.SetUrl with ServerAddress, and the call runs under the current Windows user's
        /// credentials.
        /// </summary>
        private ClassLibraryOperation.MerchandiseSize.ServiceMerchandiseSize NewService()
        {
            ClassLibraryOperation.MerchandiseSize.ServiceMerchandiseSize serMerchandiseSize
                 = new ClassLibraryOperation.MerchandiseSize.ServiceMerchandiseSize();
            string s = serMerchandiseSize.Url;
            ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
            serMerchandiseSize.Url = s;
            serMerchandiseSize.Credentials = System.Net.CredentialCache.DefaultCredentials;
            return serMerchandiseSize;
        }

        public Boolean Load(ref string ErrorMessage)
        {
            Boolean blResult = false;
            // Load runs only once. After the first success it returns true without calling the
            // server, so later changes are seen only through this instance's Add and Delete.
            if (this.Loaded)
            {
                blResult = true;
            }
            else
            {
                try
                {
                    // Clearing before Merge keeps a retry after a failed load from duplicating
                    // rows.
                    this.MerchandiseSizeListDS.Clear();
                    this.MerchandiseSizeListDS.Merge(NewService().GetMerchandiseSize(this.UserInfoString, ref ErrorMessage));
                    // Success is judged only by an empty ErrorMessage after the call, not by the
                    // returned DataSet.
                    if (ErrorMessage == "")
                    {
                        this.RowCount = this.MerchandiseSizeListDS.Tables[0].Rows.Count;
                        this.Loaded = true;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "装载商品尺码信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept.Message + "连接服务器失败。\n";
                }
            }
            return blResult;
        }

        /// <summary>
        /// The server insert comes first, and the local row is added only when it succeeds, so the
        /// cached list mirrors the server. Needs a successful Load, because the row goes into
        /// Tables[0].
        /// </summary>
        private Boolean Add(string Size, string Memo, ref string ErrorMessage)
        {
            Boolean blResult = false;
            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                if (NewService().InsertMerchandiseSize(this.UserInfoString, Size, Memo, ref ErrorMessage))
                {
                    DataRow drNew = this.MerchandiseSizeListDS.Tables[0].NewRow();
                    drNew["用户编号"] = userInfo.UserID;
                    drNew["商品尺码"] = Size;
                    drNew["说明"] = Memo;
                    this.MerchandiseSizeListDS.Tables[0].Rows.Add(drNew);
                    this.RowCount = this.MerchandiseSizeListDS.Tables[0].Rows.Count;
                    blResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "新增商品尺码信息失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message + "连接服务器失败。\n";
            }
            return blResult;
        }

        /// <summary>
        /// 选中而列表中没有的尺码自动增加到服务器
        /// </summary>
        public Boolean UpdateList(CheckedListBox LB, ref string ErrorMessage)
        {
            Boolean blResult = true;
            // Keeps going after a failure so every checked size is tried. The result is false if
            // any one fails.
            for (int j = 0; j < LB.CheckedItems.Count; j++)
            {
                string strSize = LB.CheckedItems[j].ToString();
                // Quotes are doubled for the Select filter, e.g. O'S becomes 'O''S'. The && means
                // Add runs only for sizes not already listed.
                if (this.MerchandiseSizeListDS.Tables[0].Select("商品尺码 = '" + strSize.Replace("'", "''") + "'").Length == 0
                    && !this.Add(strSize, "系统自动增加项目", ref ErrorMessage))
                {
                    blResult = false;
                    ErrorMessage = ErrorMessage + "自动增加尺码失败。\n";
                }
            }
            return blResult;
        }

        /// <summary>
        /// 删除尺码；isShowNotFoundError 为 false 时，列表中没有的尺码算作成功
        /// </summary>
        public Boolean Delete(string Size, ref string ErrorMessage, bool isShowNotFoundError)
        {
            Boolean blResult = false;
            // With no tables loaded, the size counts as not found rather than throwing.
            DataRow[] found = this.MerchandiseSizeListDS.Tables.Count > 0
                ? this.MerchandiseSizeListDS.Tables[0].Select("商品尺码 = '" + Size.Replace("'", "''") + "'") : new DataRow[0];
            if (found.Length > 0)
            {
                try
                {
                    if (NewService().DeleteMerchandiseSize(this.UserInfoString, Size, ref ErrorMessage))
                    {
                        // Rows.Remove drops only the first match and leaves no pending deleted row
                        // in the table.
                        this.MerchandiseSizeListDS.Tables[0].Rows.Remove(found[0]);
                        this.RowCount = this.MerchandiseSizeListDS.Tables[0].Rows.Count;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "删除商品尺码信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept.Message + "连接服务器失败。\n";
                }
            }
            else if (isShowNotFoundError)
            {
                ErrorMessage = ErrorMessage + "该商品尺码信息不存在。\n";
            }
            else
            {
                blResult = true;
            }
            return blResult;
        }

        /// <summary>
        /// Does not clear the cached list or Loaded.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }
    }
}
