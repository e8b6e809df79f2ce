/*
 * Keeps a local copy of the profit and loss reason list from the ServicePALReason web service and
 * mirrors each server change into it. Load fills PALReasonListDS once; Add, Update and Delete
 * first call the service and edit the local table only when the call returns true, then refresh
 * RowCount. The fill, lookup and delete loops run to RowCount, so it must track
 * Tables[0].Rows.Count. Every method reports failure by appending text to the caller's
 * ErrorMessage and returning false instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using ClassLibraryUserInfo;
namespace ClassLibraryOperation.MerchandiseInfo
{
    public class ClassPALReason
    {
        #region   字段
        string ServerAddress = "";
        string UserInfoString = "";

        /// <summary>
        /// Holds nothing until a successful Load merges the service result, so Add, Update, Delete
        /// and the lookups that use Tables[0] need Load to have succeeded first.
        /// </summary>
        public DataSet PALReasonListDS = new DataSet();
        /// <summary>
        /// Once true, Load returns at once without calling the service, so the list is reloaded
        /// only after a caller sets this back to false.
        /// </summary>
        public Boolean Loaded;
        public int RowCount;
        #endregion
        #region   构造函数
        public ClassPALReason(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }
        #endregion
        #region  公共方法
        public Boolean Load(ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            // A cached list counts as success and leaves ErrorMessage untouched.
            if (this.Loaded) { ReturnFlag = true; return ReturnFlag; }
            try
            {
                ClassLibraryOperation.PALReason.ServicePALReason SC = new ClassLibraryOperation.PALReason.ServicePALReason();
                string UrlString = SC.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                SC.Url = UrlString;
                SC.Credentials = CredentialCache.DefaultCredentials;
                // Clearing before Merge stops a reload from stacking rows on top of the old ones.
                this.PALReasonListDS.Clear();
                this.RowCount = 0;
                this.PALReasonListDS.Merge(SC.GetPALReason(this.UserInfoString, ref ErrorMessage));
                // Success is judged only by ErrorMessage still being empty, so a caller passing in
                // a non-empty message makes a good load count as a failure.
                if (ErrorMessage == "")
                {
                    this.RowCount = this.PALReasonListDS.Tables[0].Rows.Count;
                    this.Loaded = true;
                    ReturnFlag = true;
                }
                else
                {
                    this.Loaded = false;
                    ErrorMessage += "错误代码：0503111732。装载商品盈亏原因失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                this.Loaded = false;
                ErrorMessage += ee.Message;
                ErrorMessage += "错误代码：0503111733。连接数据库失败。" + "\n";
            }
            return ReturnFlag;
        }
        public Boolean Add(string Reason, string Memo, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;

            // Built before the call so the new local row can carry the user ID taken from the user
            // info string.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                ClassLibraryOperation.PALReason.ServicePALReason SS = new ClassLibraryOperation.PALReason.ServicePALReason();
                string UrlString = SS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                SS.Url = UrlString;
                if (SS.InsertPALReason(this.UserInfoString, Reason, Memo, ref ErrorMessage) == true)
                {
                    // The row is added locally only after the server insert succeeds, so the cache
                    // never holds a reason the server rejected.
                    DataRow NewRow = this.PALReasonListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["商品盈亏原因"] = Reason;
                    NewRow["说明"] = Memo;
                    this.PALReasonListDS.Tables[0].Rows.Add(NewRow);
                    this.RowCount = this.PALReasonListDS.Tables[0].Rows.Count;
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage += "错误代码：05031734。新增商品盈亏原因信息失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee;
                ErrorMessage += "错误代码：0503111735。连接服务器失败。" + "\n";
            }
            return ReturnFlag;
        }
        //检查名称是否存在于ComboBox中，没有则增加
        //成功返回true，失败返回false和错误信息
        public bool UpdateList(ref System.Windows.Forms.ComboBox CB, ref string ErrorMessage)
        {
            // Ensures the reason typed into the combo box exists, adding it to the server, the
            // local table and the combo box when it is new.
            bool ReturnFlag = false;
            string ValueString = CB.Text;
            bool FoundFlag = false;
            int CBM = CB.Items.Count;

            // Empty text or the placeholder item counts as nothing to check and returns true.
            if (ValueString != "" && ValueString != "- 请选择 -")
            {
                //在ComboBox中寻找项目
                for (int i = 0; i < CBM; i++)
                {
                    // The match trims both sides but keeps case, so "Loss " matches "Loss" while
                    // "loss" does not and would be added as a new reason.
                    if (CB.Items[i].ToString().Trim() == ValueString.Trim())
                    {
                        FoundFlag = true;
                        ReturnFlag = true;
                        break;
                    }
                }
                //未找到项目则增加
                if (FoundFlag == false)
                {
                    // A failed Add leaves the combo box unchanged, and Add's own error text comes
                    // before this method's message.
                    if (this.Add(ValueString, "系统自动增加项目", ref ErrorMessage) == true)
                    {
                        CB.Items.Add(ValueString);
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503140011。自动增加商品盈亏原因失败。" + "\n";
                    }
                }
            }
            else
            {
                ReturnFlag = true;
            }
            return ReturnFlag;
        }

        //从当前数据集获取商品盈亏原因填充ComboBox
        //将清空原有ComboBox，增加 "- 请选择 -" 项
        public void FillComboBox(ref ComboBox CB)
        {
            // The placeholder takes index 0, so the reason in row i lands at combo index i + 1.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                string TempString = this.PALReasonListDS.Tables[0].Rows[i]["商品盈亏原因"].ToString();
                CB.Items.Add(TempString);
            }
            CB.EndUpdate();
        }

        //从当前数据集获取商品盈亏原因填充ComboBox
        //将清空原有ComboBox，根据提示信息类型决定是否增加提示信息
        public void FillComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // Only type 1 adds a prompt item, so any other value puts row i at combo index i.
            if (TipMessageType == 1)
            { CB.Items.Add("- 请输入或选择 -"); }
            for (int i = 0; i < this.RowCount; i++)
            {
                string TempString = this.PALReasonListDS.Tables[0].Rows[i]["商品盈亏原因"].ToString();
                CB.Items.Add(TempString);
            }
            CB.EndUpdate();
        }
        public bool PALReasonExist(string Reason)
        {
            Boolean ReturnFlag = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                // Case-insensitive, unlike the match in UpdateList, so "loss" is found when the
                // table holds "Loss".
                if (this.PALReasonListDS.Tables[0].Rows[i]["商品盈亏原因"].ToString().ToUpper() == Reason.ToUpper())
                {
                    ReturnFlag = true;
                    break;
                }
            }
            return ReturnFlag;
        }
        public Boolean Delete(string ShortName, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            int FindIndex = -1;
            Boolean FoundFlag = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                // Exact, case-sensitive match on the reason, and only the first matching row is
                // deleted.
                if (this.PALReasonListDS.Tables[0].Rows[i]["商品盈亏原因"].ToString() == ShortName)//找到项目
                {
                    FindIndex = i;
                    FoundFlag = true;
                    break;
                }
            }
            if (FoundFlag == true)
            {
                try
                {
                    ClassLibraryOperation.PALReason.ServicePALReason SS = new ClassLibraryOperation.PALReason.ServicePALReason();
                    string UrlString = SS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                    SS.Url = UrlString;
                    if (SS.DeletePALReason(this.UserInfoString, ShortName, ref ErrorMessage) == true)
                    {
                        this.PALReasonListDS.Tables[0].Rows.RemoveAt(FindIndex);
                        this.RowCount = this.PALReasonListDS.Tables[0].Rows.Count;
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503111824。删除商品盈亏原因基本信息失败。" + "\n";
                    }
                }
                catch (Exception ee)
                {
                    ErrorMessage = ErrorMessage + ee;
                    ErrorMessage += "错误代码：0503111825。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503111826。该商品盈亏原因基本信息不存在。" + "\n";
            }
            return ReturnFlag;
        }
        public Boolean Update(string OldPALReason, string PALReason, string Memo, ref string ErrorMessage)
        {
            Boolean ReturnFlag = false;
            Boolean FoundFlag = false;
            int FoundIndex = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                // Finds the old reason ignoring case, while the server receives OldPALReason
                // exactly as the caller passed it.
                if (this.PALReasonListDS.Tables[0].Rows[i]["商品盈亏原因"].ToString().ToUpper() == OldPALReason.ToUpper())
                {
                    FoundIndex = i;
                    FoundFlag = true;
                    break;
                }
            }
            if (FoundFlag == true)
            {
                try
                {
                    ClassLibraryOperation.PALReason.ServicePALReason SS = new ClassLibraryOperation.PALReason.ServicePALReason();
                    string UrlString = SS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref UrlString, ServerAddress);
                    SS.Url = UrlString;
                    if (SS.UpdatePALReasonInfo(this.UserInfoString, OldPALReason, PALReason, Memo, ref ErrorMessage) == true)
                    {
                        // Only the reason and memo columns change; the user ID column keeps the
                        // value from when the row was loaded.
                        this.PALReasonListDS.Tables[0].Rows[FoundIndex]["商品盈亏原因"] = PALReason;
                        this.PALReasonListDS.Tables[0].Rows[FoundIndex]["说明"] = Memo;
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503111834。更新商品盈亏原因基本信息失败。" + "\n";
                    }
                }
                catch (Exception ee)
                {
                    ErrorMessage = ErrorMessage + ee;
                    ErrorMessage += "错误代码：0503111835。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503111836。该商品盈亏原因基本信息不存在。" + "\n";
            }
            return ReturnFlag;
        }
        /// <summary>
        /// Changing these after Load does not refresh the cached list; the next service call uses
        /// the new values.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
            return;
        }
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
            return;
        }
        #endregion
    }
}
