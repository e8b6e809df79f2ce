/*
 * Keeps a cached list of colors in a DataSet and keeps it in step with a web service. Load fills
 * the cache from the service. Add, Update and Delete call the service first and change the cached
 * row only when the service reports success. Each service call builds a fresh proxy whose URL is
 * rewritten from ServerAddress and passes UserInfoString, so the two setters take effect on the
 * next call. RowCount mirrors the first table's row count and bounds most lookups. The combo-box
 * helpers fill WinForms lists from the cache and push typed or checked colors back through Add,
 * and every failure appends text to the caller's ErrorMessage and returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace ClassLibraryOperation
{
    public class ClassMerchandiseColor
    {
        /// <summary>
        /// Cached count of rows in the first table of MerchandiseColorListDS. The search and fill
        /// loops stop at this value rather than at Rows.Count, so every method that adds or removes
        /// a row reassigns it.
        /// </summary>
        public int RowCount = 0;
        public Boolean Loaded = false;
        /// <summary>
        /// Set while Load is fetching. It is volatile so that a second caller polling in
        /// GetColorLoadState sees the reset made by the loading thread.
        /// </summary>
        public volatile Boolean loadingColorList = false;
        /// <summary>
        /// Its first table holds one row per color with the 用户编号, 商品颜色 and 说明 columns written by
        /// Add. Methods other than Load index Tables[0] directly, so Load must have succeeded
        /// first.
        /// </summary>
        public DataSet MerchandiseColorListDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        
        /// <summary>
        /// Copies the server address and user info string once; later values reach this object only
        /// through SetServerAddress or SetUserInfoString.
        /// </summary>
        public ClassMerchandiseColor(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        public Boolean Load(ref string ErrorMessage)
        {
            Boolean blResult = false;
            // When another call is already loading, this call waits for that load to finish
            // instead of starting a second fetch.
            if (this.loadingColorList)
            {
                blResult = this.GetColorLoadState(ref ErrorMessage);
            }
            else
            {
                // Set before the Loaded check so that a concurrent caller arriving now waits. It
                // is cleared again on every path through this branch, including the cached and the
                // failed cases.
                this.loadingColorList = true;
                if (this.Loaded)
                {
                    // Once loaded, the cache is reused and the service is not called again; a
                    // reload happens only after Loaded is set back to false.
                    blResult = true;
                }
                else
                {
                    try
                    {
                        ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor serMerchandiseColor
                             = new ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor();
                        // The proxy's default URL is rewritten by SetUrl against ServerAddress and
                        // written back, the same pattern every service call in the class uses.
                        string s = serMerchandiseColor.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                        serMerchandiseColor.Url = s;
                        serMerchandiseColor.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        // Clearing first makes Merge replace the cached rows instead of appending
                        // to them, and RowCount is zeroed so it matches the empty table if the
                        // fetch fails.
                        this.MerchandiseColorListDS.Clear();
                        this.RowCount = 0;
                        this.MerchandiseColorListDS.Merge(serMerchandiseColor.GetMerchandiseColor(this.UserInfoString,
                            ref ErrorMessage));
                        // Success is judged only by ErrorMessage being empty after the call, so
                        // the caller must pass in an empty string; any earlier text makes the load
                        // count as failed.
                        if (ErrorMessage == "")
                        {
                            this.RowCount = this.MerchandiseColorListDS.Tables[0].Rows.Count;
                            this.Loaded = true;
                            blResult = true;
                        }
                        else
                        {
                            this.Loaded = false;
                            ErrorMessage = ErrorMessage + "错误代码：0708041732。装载商品颜色信息失败。\n";
                        }
                    }
                    catch (Exception ept)
                    {
                        this.Loaded = false;
                        ErrorMessage = ErrorMessage + ept.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0708041733。连接数据库失败。\n";
                    }
                }
                this.loadingColorList = false;
            }
            return blResult;
        }//Load() End.

        private Boolean GetColorLoadState(ref string ErrorMessage)
        {
            Boolean blResult = false;
            // Polls once a second for up to 180 iterations, so a waiting caller blocks for at most
            // about 180 seconds before giving up.
            for(int i = 0; i < 180; i++)
            {
                Thread.Sleep(1000);
                if (!this.loadingColorList)
                {
                    // The other load has finished, and its Loaded flag decides the result, so a
                    // failed load ends the wait at once with false.
                    if (!this.Loaded)
                    {
                        break;
                    }
                    else
                    {
                        blResult = true;
                        break;
                    }
                }
            }
            // Reached both on timeout and when the other load failed; both cases append the same
            // message.
            if (!blResult)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060142。装载商品颜色信息失败。\n";
            }
            return blResult;
        }//GetColorLoadState() End.

        public Boolean Add(string Color , string Memo ,ref string ErrorMessage)
        {
            Boolean blResult = false;
            // Parsed from UserInfoString only to fill the 用户编号 column of the new cached row.
            ClassLibraryUserInfo.ClassUserInfo userInfo 
                = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);

            try
            {
                ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor serMerchandiseColor
                     = new ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor();
                string s = serMerchandiseColor.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serMerchandiseColor.Url = s;

                // The server insert comes first, and the cached row is added only when it returns
                // true, so a rejected color never shows up locally. Tables[0] must already exist
                // from Load.
                if (serMerchandiseColor.InsertMerchandiseColor(this.UserInfoString, Color , Memo , ref ErrorMessage))
                {
                    DataRow drNew = this.MerchandiseColorListDS.Tables[0].NewRow();
                    drNew["用户编号"] = userInfo.UserID;
                    drNew["商品颜色"] = Color;
                    drNew["说明"] = Memo;
                    this.MerchandiseColorListDS.Tables[0].Rows.Add(drNew);
                    // Refresh RowCount so that the fill and search loops include the new row.
                    this.RowCount = this.MerchandiseColorListDS.Tables[0].Rows.Count;
                    blResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：05031734。新增商品颜色信息失败。\n";
                }
            }
            catch (Exception ept)
            {
                // Appends the whole exception text, not just its Message as Load does.
                ErrorMessage = ErrorMessage +  ept;
                ErrorMessage = ErrorMessage + "错误代码：0708041735。连接服务器失败。\n";
            }

            return blResult;
        }//Add() End.

        public Boolean UpdateList(ref ComboBox CB , ref string ErrorMessage )
        {
            Boolean blResult = false;
            // The trimmed text is what gets compared and stored, e.g. " Red " is handled as "Red".
            string strColor = CB.Text.Trim();
            Boolean blFind = false;
            int intItems = CB.Items.Count ;

            // Empty text, or either of the placeholders that FillComboBox adds, counts as success
            // with no server call.
            if ((strColor != "") && (strColor != "- 请选择 -") 
                && (strColor != "- 请输入或选择 -")) 
            {
                for (int i = 0; i < intItems; i++)
                {                    
                    // Case-insensitive match against the combo's own items, not the cache: with an
                    // item "RED", typed "red" is found and nothing is added.
                    if (CB.Items[i].ToString().ToUpper() == strColor.ToUpper())
                    {
                        blFind = true;
                        blResult = true;
                        break;
                    }
                }
                if (!blFind)
                {
                    // A new color goes to the server and the cache first, and joins the combo's
                    // items only if that succeeded.
                    if (this.Add(strColor , "系统自动增加项目" ,ref ErrorMessage))
                    {
                        CB.Items.Add(strColor);
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503140011。自动增加颜色失败。\n";
                    }
                }
            }
            else
            {
                blResult = true;
            }
            return blResult;

        }//UpdateList() End.

        //auto add item to Color Name List
        //新增 颜色列表 各个新颜色项目
        public Boolean UpdateList(CheckedListBox LB  , ref string ErrorMessage)
        {
            // Starts true and is only ever cleared, so one failed add makes the whole call false
            // while the remaining checked items are still processed.
            Boolean blResult = true;
            string strColor;

            for(int j = 0 ; j < LB.CheckedItems.Count ; j++ )
            {
                Boolean blFind = false;
                // Matches against the cache, ignoring case. Since Add appends to the cache, a
                // later checked item that differs only in case from one just added, e.g. "blue"
                // after "Blue", is found and not sent again.
                for (int i = 0; i < this.MerchandiseColorListDS.Tables[0].Rows.Count; i++)
                {
                    if (this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString().Equals(
                        LB.CheckedItems[j].ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        blFind = true;
                        break;
                    }
                }
                strColor = LB.CheckedItems[j].ToString();
                if (!blFind)
                {
                    if (!this.Add(strColor, "系统自动增加项目", ref ErrorMessage))
                    {
                        blResult = false;
                        ErrorMessage = ErrorMessage + "错误代码：0805261034。自动增加颜色失败。\n";
                    }
                }
            }

            return blResult;

        }//UpdateList() End.

        //fill color items to combobox
        public void FillComboBox(ref ComboBox CB)
        {
            // Clears before BeginUpdate, then adds the placeholder first, so cached colors follow
            // from index 1 in table order.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                string strShortName = this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString();
                CB.Items.Add(strShortName);
            }
            CB.EndUpdate();
        }
        //填充商品颜色

        public void FillComboBox(ref ComboBox CB , int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // FillMode 0, or any value other than 1, 2 or 3, adds no placeholder, so colors start
            // at index 0; modes 1, 2 and 3 each add one placeholder entry.
            switch (FillMode)
            {
                case 0://none
                    break;
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 3:
                    CB.Items.Add("- 保留原值 -");
                    break;
                default:
                    break;
            }

            for (int i = 0; i < this.RowCount; i++)
            {
                string strShortName = this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString();
                CB.Items.Add(strShortName);
            }
            CB.EndUpdate();
        }//fill color items to combobox

        /// <summary>
        /// Checks the cache only, ignoring case, with no server call; it returns false before Load
        /// has filled the cache, since RowCount is then 0.
        /// </summary>
        public Boolean UnitNameExist(string ColorName)
        {
            Boolean blResult = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString().ToUpper() == ColorName.ToUpper())
                {
                    blResult = true;
                    break;
                }
            }
            return blResult;
        }//UnitNameExist() End.

        public Boolean Delete(string ShortName , ref string ErrorMessage)
        {
            Boolean blResult = false;
            int intPos = -1;
            Boolean blFind = false;
            // This lookup is case-sensitive, unlike the one in Update: "red" does not match a
            // cached "Red", and the not-found message is returned without calling the server.
            for (int i = 0; i < this.RowCount; i++)
            {
                if(this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString() == ShortName)
                {
                    intPos = i;
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                try
                {
                    ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor serMerchandiseColor
                         = new ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor();
                    string s = serMerchandiseColor.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                    serMerchandiseColor.Url = s;

                    if (serMerchandiseColor.DeleteMerchandiseColor(this.UserInfoString, ShortName, ref ErrorMessage))
                    {
                        // Removes the cached row at the index found above only after the server
                        // delete succeeds, then refreshes RowCount.
                        this.MerchandiseColorListDS.Tables[0].Rows.RemoveAt(intPos);
                        this.RowCount = this.MerchandiseColorListDS.Tables[0].Rows.Count;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041824。删除商品颜色基本信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept;
                    ErrorMessage = ErrorMessage + "错误代码：0708041825。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708041826。该商品颜色基本信息不存在。\n";
            }
            return blResult;
        }//Delete() End.

        /// <summary>
        /// Behaves like the two-argument Delete except when the color is not in the cache.
        /// </summary>
        public Boolean Delete(string ShortName, ref string ErrorMessage, bool isShowNotFoundError)
        {
            Boolean blResult = false;
            int intPos = -1;
            Boolean blFind = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString() == ShortName)
                {
                    intPos = i;
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                try
                {
                    ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor serMerchandiseColor
                         = new ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor();
                    string s = serMerchandiseColor.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                    serMerchandiseColor.Url = s;

                    if (serMerchandiseColor.DeleteMerchandiseColor(this.UserInfoString, ShortName, ref ErrorMessage))
                    {
                        this.MerchandiseColorListDS.Tables[0].Rows.RemoveAt(intPos);
                        this.RowCount = this.MerchandiseColorListDS.Tables[0].Rows.Count;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041824。删除商品颜色基本信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept;
                    ErrorMessage = ErrorMessage + "错误代码：0708041825。连接服务器失败。\n";
                }
            }
            else
            {
                // With isShowNotFoundError false, a missing color counts as success and adds no
                // message, so callers can delete without checking existence first.
                if (isShowNotFoundError)
                {
                    ErrorMessage = ErrorMessage + "错误代码：0708041826。该商品颜色基本信息不存在。\n";
                }
                else
                {
                    blResult = true;
                }
            }
            return blResult;
        }//Delete() End.

        public Boolean Update(string OldMerchandiseColor, string MerchandiseColor, string Memo, ref string ErrorMessage)
        {
            Boolean blResult = false;
            Boolean blFind = false;
            int intPos = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                // The old name is located ignoring case, so "RED" updates a cached "Red".
                if(this.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString().ToUpper() 
                    == OldMerchandiseColor.ToUpper())
                {
                    intPos = i;
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                try
                {
                    ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor serMerchandiseColor
                         = new ClassLibraryOperation.MerchandiseColor.ServiceMerchandiseColor();
                    string s = serMerchandiseColor.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                    serMerchandiseColor.Url = s;

                    // The cached row's name and memo are overwritten only after the service
                    // reports success; RowCount stays the same.
                    if (serMerchandiseColor.UpdateMerchandiseColorInfo(
                        this.UserInfoString,OldMerchandiseColor, MerchandiseColor, Memo, ref ErrorMessage))
                    {
                        this.MerchandiseColorListDS.Tables[0].Rows[intPos]["商品颜色"] = MerchandiseColor;
                        this.MerchandiseColorListDS.Tables[0].Rows[intPos]["说明"] = Memo;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041834。更新商品颜色基本信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept;
                    ErrorMessage = ErrorMessage + "错误代码：0708041835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708041836。该商品颜色基本信息不存在。\n";
            }
            return blResult;
        }//Update() End.

        /// <summary>
        /// Takes effect on the next service call, because each method reads the field when it
        /// builds its proxy and user info; rows already cached are kept.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        /// <summary>
        /// Read by the next service call's SetUrl; the cached list is not refetched.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        } 
    }
}
