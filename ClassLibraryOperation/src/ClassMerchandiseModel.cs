/*
 * Keeps a local copy of the merchandise model list, fetched from a web service into a DataSet, and
 * keeps that copy in step as models are added, renamed or deleted on the server. Load must succeed
 * before the other members are used, because Add, Delete, Update, FillComboBox and UnitNameExist
 * all read Tables[0] and loop up to RowCount. Before each request, the service proxy's Url is
 * replaced with the result of ClassData.SetUrl applied to ServerAddress. Add, Delete and Update
 * change local rows only after the server call returns true. Failures are not thrown; they are
 * appended to the caller's ErrorMessage, and each operation returns true or false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Threading;

using ClassLibraryCommon;  // 类库：通用类
using ClassLibraryUserInfo;

namespace ClassLibraryOperation
{
    ///<summary>
    /// ClassMerchandiseModel ：商品型号类
    ///</summary>
    public class ClassMerchandiseModel
    {
        /// <summary>
        /// Copied from ClassSystemParameter in the constructor and read again on every service
        /// call, so SetServerAddress and SetUserInfoString affect only later calls.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// Set true only after a fetch that leaves ErrorMessage empty; while it is true, Load
        /// returns true without contacting the server again.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Set while a Load is running; it is volatile so that the polling loop in
        /// GetModelLoadState, on another thread, sees it cleared.
        /// </summary>
        public volatile bool loadingModelList = false;

        /// <summary>
        /// Only Tables[0] is used, with the columns 用户编号, 商品型号 and 说明. RowCount mirrors
        /// Tables[0].Rows.Count after Load, Add and Delete, and it bounds every loop over the
        /// table.
        /// </summary>
        public DataSet MerchandiseModelListDS = new DataSet();
        public int RowCount = 0;

        ///<summary>
        /// ClassMerchandiseModel ()商品型号类初始化
        ///</summary>
        public ClassMerchandiseModel(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }//商品型号初始化结束


        // 商品型号基本信息加载方法
        public bool Load(ref string ErrorMessage)
        {
            bool TempBool = false;

            // 检查是否其它人正在加装数据
            if (loadingModelList)
            {//如果别人正在加装
                // Another call already holds the flag, so this call waits for it instead of
                // starting a second fetch, and it returns whatever that other load ended with.
                TempBool = GetModelLoadState(ref ErrorMessage);
                return TempBool;
            }
            else
            {
                // Claims the load; the flag is cleared at the end of the method whether the fetch
                // succeeded, failed or was skipped.
                loadingModelList = true;
            }

            // A repeat call after a good load returns true without refreshing; Loaded must be set
            // false first to force a new fetch.
            if (Loaded)
            {//如果商品型号数据已经装载，则直接退出
                TempBool = true;
            }
            else
            {
                try
                {
                    //装载商品型号
                    ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel wsMerchandiseModel = new
                        ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel();
                    //指定网络服务器的访问地址
                    string url = wsMerchandiseModel.Url;
                    // The proxy's built-in Url and ServerAddress go through ClassData.SetUrl, and
                    // the result replaces the proxy's Url before any request is sent.
                    ClassData.SetUrl(ref url, ServerAddress);
                    wsMerchandiseModel.Url = url;
                    wsMerchandiseModel.Credentials = CredentialCache.DefaultCredentials;
                    // Clearing first keeps rows from an earlier fetch from being merged a second
                    // time; RowCount is reset so that a failed fetch leaves it at zero.
                    MerchandiseModelListDS.Clear();
                    RowCount = 0;
                    MerchandiseModelListDS.Merge(wsMerchandiseModel.GetMerchandiseModel(UserInfoString,
                        ref ErrorMessage));
                    // Success is judged only by ErrorMessage staying empty, so the caller must
                    // pass in an empty string; any text already in it makes even a good fetch
                    // count as a failure.
                    if (ErrorMessage == "")
                    {
                        RowCount = MerchandiseModelListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        TempBool = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0708041732。" +
                            "装载商品型号信息失败。\n";
                    }
                }
                catch (Exception err)
                {
                    // Any exception from the service call becomes message text here, so the flag
                    // reset below is still reached.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0708041733。" + "连接数据库失败。\n";
                }                
            }
            loadingModelList = false;
            return TempBool;
        }//装载商品型号基本信息结束


        /// <summary>
        /// Waits at most 180 one-second sleeps, about three minutes, for another thread's Load to
        /// clear the flag. It returns true only if Loaded is then true; if that load failed or the
        /// wait runs out, the error text is appended. Example: the other load finishes after 4.5
        /// seconds with Loaded true, so the check on the fifth pass, at 5 seconds, exits with true.
        /// </summary>
        private bool GetModelLoadState(ref string ErrorMessage)
        {// 获得商品型号加载的状态
            bool Tempbool = false;
            for (int j = 0; j < 180 * 1; j++)
            {
                Thread.Sleep(1000);
                if (!loadingModelList)
                {
                    if (Loaded)
                    {
                        Tempbool = true;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (!Tempbool)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060144。" + "装载商品型号信息失败。\n";
            }
            return Tempbool;
        }

        // 商品型号新增加方法
        public bool Add(string Model,
                        string Memo,
                       ref string ErrorMessage)
        {
            bool TempBool = false;
            // The parsed user info is used only to fill the 用户编号 column of the new local row.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel wsMerchandiseModel = new
                    ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel();
                //指定网络服务器的访问地址
                string url = wsMerchandiseModel.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseModel.Url = url;
                // The local row is added only when the server insert returns true. Tables[0] must
                // already exist from a successful Load.
                if (wsMerchandiseModel.InsertMerchandiseModel(UserInfoString,
                    Model,  Memo, ref ErrorMessage))
                {  //执行商品型号的网络服务器的调用
                    DataRow dataRow;
                    dataRow = MerchandiseModelListDS.Tables[0].NewRow();
                    dataRow["用户编号"] = UserInfo.UserID;
                    dataRow["商品型号"] = Model;
                    dataRow["说明"] = Memo;
                    MerchandiseModelListDS.Tables[0].Rows.Add(dataRow);
                    // RowCount is refreshed so that FillComboBox and the lookups include the new
                    // model.
                    RowCount = MerchandiseModelListDS.Tables[0].Rows.Count;
                    TempBool = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：05031734。" +
                        "新增商品型号信息失败。\n";
                }
            }
            catch (Exception err)
            {
                // Here the whole exception object is appended, not only its Message as in Load.
                ErrorMessage = ErrorMessage + err;
                ErrorMessage = ErrorMessage + "错误代码：0708041735。" + "连接服务器失败。\n";                
            }
            return TempBool;
        }//商品型号的新增加方法结束


        // 检查商品型号是否有新增项
        public bool UpdateList(ref ComboBox CB,
                                ref string ErrorMessage)
        {//处理新增加物品情况
            bool TempBool = false;
            // The text is trimmed. An empty box or one of the two placeholder texts returns true
            // and adds nothing.
            string St = CB.Text.Trim();
            bool tempIsExists = false;
            int n = CB.Items.Count;
            if (St != "" && St != "- 请选择 -" && St != "- 请输入或选择 -")
            {
                for (int i = 0; i < n; i++)
                {
                    // Matching ignores case. With an item "ABC" and typed text " abc ", the
                    // trimmed text matches, so no server call is made. Placeholder items in the
                    // list take part in this comparison too.
                    if (CB.Items[i].ToString().ToUpper() == St.ToUpper())
                    {
                        tempIsExists = true;
                        TempBool = true;
                        break;
                    }
                }
                if (!tempIsExists)
                {
                    // A new model is saved to the server through Add with a fixed memo, and only
                    // on success is it added to the combo box items, so the list and the cache
                    // stay in step.
                    if (Add(St, "系统自动增加项目", ref ErrorMessage))
                    {//系统自动增加项目
                        CB.Items.Add(St);
                        TempBool = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503140011。" + "自动增加颜色失败。\n";
                    }
                }
            }
            else
            {
                TempBool = true;
            }
            return TempBool;
        }//是否有新增项方法结束

        // 将获得的商品型号基本信息列表写入ComboBox
        public void FillComboBox(ref ComboBox CB)
        {
            // The items are rebuilt from the cache with the 请选择 placeholder first, so index 0 is
            // never a model.
            CB.Items.Clear();
            CB.BeginUpdate();

            CB.Items.Add("- 请选择 -");
            // The loop is bounded by RowCount, not by the table, so RowCount must match Tables[0].
            for (int i = 0; i < RowCount; i++)
            {
                String St = MerchandiseModelListDS.Tables[0].Rows[i]["商品型号"].ToString();
                CB.Items.Add(St); //从MerchandiseModelListDS获取数据，添加在下拉菜单中
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// A FillMode outside 0 to 3 matches no case and adds no leading item, just like 0.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int FillMode) //向Combobox中填写商品型号
        {
            //FillMode = 0： 什么都不填；
            //FillMode = 1： 填写“- 请选择 -”项目
            //FillMode = 2： 填写“- 请输入或选择 -”项目
            //FillMode = 3： 填写“- 保留原值 -”项目
            CB.Items.Clear();
            CB.BeginUpdate();

            switch (FillMode)
            {
                case 1:
                    {
                        CB.Items.Add("- 请选择 -");
                        break;
                    }
                case 2:
                    {
                        CB.Items.Add("- 请输入或选择 -");
                        break;
                    }
                case 3:
                    {
                        CB.Items.Add("- 保留原值 -");
                        break;
                    }
                case 0:
                    {//什么都不填
                        break;
                    }
            }

            for (int i = 0; i < RowCount; i++)
            {
                String St = MerchandiseModelListDS.Tables[0].Rows[i]["商品型号"].ToString();
                CB.Items.Add(St); //从MerchandiseModelListDS获取数据，添加在下拉菜单中
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Case-insensitive search of the cached 商品型号 column; it returns false when RowCount is 0.
        /// </summary>
        public bool UnitNameExist(string ModelName)
        {//是否存在性方法
            bool Tempbool = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (MerchandiseModelListDS.Tables[0].Rows[i]["商品型号"].ToString().ToUpper() ==
                    ModelName.ToUpper())
                {
                    Tempbool = true;
                    break;
                }
            }
            return Tempbool;
        }//是否存在性方法结束

        // 商品型号删除方法
        public bool Delete(string ShortName,
                       ref string ErrorMessage)
        {
            //定义局部变量
            bool tempBool = false;
            int i = -1;
            bool FindMerchandiseModel = false;   //是否找到标志

            //查看该商品型号基本信息是否存在
            for (int j = 0; j < RowCount; j++)
            {
                // Matching here is exact and case-sensitive, unlike Update and UnitNameExist:
                // "abc" does not find "ABC", and then the not-found message is returned without
                // any server call.
                if (MerchandiseModelListDS.Tables[0].Rows[j]["商品型号"].ToString() == ShortName)
                {
                    i = j;
                    FindMerchandiseModel = true;
                    break;
                }
            }

            
            if (FindMerchandiseModel)
            {//如果找到则删除该商品型号基本信息
                try
                {
                    //执行删除该商品型号的网络服务器的调用
                    ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel wsMerchandiseModel = new
                        ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel();
                    //指定网络服务器的访问地址
                    string url = wsMerchandiseModel.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    wsMerchandiseModel.Url = url;
            
                    if (wsMerchandiseModel.DeleteMerchandiseModel(UserInfoString,
                                                                  ShortName,
                                                                  ref ErrorMessage))
                    {//服务器删除成功
                        // The remembered index is removed only after the server confirms the
                        // delete, and RowCount is recomputed so that later loops stop one row
                        // earlier.
                        MerchandiseModelListDS.Tables[0].Rows.RemoveAt(i);
                        RowCount = MerchandiseModelListDS.Tables[0].Rows.Count;
                        tempBool = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041824。" +
                            "删除商品型号基本信息失败。\n";
                        tempBool = false;
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage = ErrorMessage + err;
                    ErrorMessage = ErrorMessage + "错误代码：0708041825。" + "连接服务器失败。\n";
                    tempBool = false;
                }
            }
            else
            {//没有找到该商品型号基本信息
                ErrorMessage = ErrorMessage + "错误代码：0708041826。" +
                            "该商品型号基本信息不存在。\n";
            }
            return tempBool;
        }//删除型号方法结束

        // 型号基本信息修改方法
        public bool Update(string OldMerchandiseModel,
            string MerchandiseModel, string Memo, ref string ErrorMessage)
        {// 修改名称成功后，更新MerchandiseModelListDS
            bool Tempbool = false;
            bool FindMerchandiseModel = false;   //是否找到标志
            int i = -1;
            //查看该商品型号基本信息是否存在
            for (int j = 0; j < RowCount; j++)
            {
                // The old name is found ignoring case, and only the first matching row is changed.
                if (MerchandiseModelListDS.Tables[0].Rows[j]["商品型号"].ToString().ToUpper() ==
                    OldMerchandiseModel.ToUpper())
                {
                    i = j;
                    FindMerchandiseModel = true;
                    break;
                }
            }
            
            if (FindMerchandiseModel)
            {
                //修改商品型号
                try
                {
                    //执行商品型号的网络服务器的调用
                    ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel wsMerchandiseModel = new
                        ClassLibraryOperation.MerchandiseModel.ServiceMerchandiseModel();
                    //指定网络服务器的访问地址
                    string url = wsMerchandiseModel.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    wsMerchandiseModel.Url = url;
                    
                    // OldMerchandiseModel is sent to the server exactly as the caller gave it,
                    // even though the local match ignored case.
                    if (wsMerchandiseModel.UpdateMerchandiseModelInfo(UserInfoString,
                                                                 OldMerchandiseModel,
                                                                 MerchandiseModel,
                                                                 Memo,
                                                                 ref ErrorMessage))
                    {//执行服务器修改 
                        
                        // The row is edited in place, so RowCount stays the same and 用户编号 keeps
                        // its old value.
                        MerchandiseModelListDS.Tables[0].Rows[i]["商品型号"] = MerchandiseModel;
                        MerchandiseModelListDS.Tables[0].Rows[i]["说明"] = Memo;
                        Tempbool = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041834。" +
                            "更新商品型号基本信息失败。\n";
                        Tempbool = false;
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage = ErrorMessage + err;
                    ErrorMessage = ErrorMessage + "错误代码：0708041835。" + "连接服务器失败。\n";
                    Tempbool = false;
                }
            }
            else
            {//没有找到该商品型号基本信息
                ErrorMessage = ErrorMessage + "错误代码：0708041836。" +
                            "该商品型号基本信息不存在。\n";
            }
            return Tempbool;
        }//修改商品型号基本信息方法结束

        // 获得UserInfoString方法
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next service call; the cached list is not reloaded and Loaded is
            // left as it is.
            UserInfoString = UIS;
        }//获得UserInfoString方法结束

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

    }//类结束
}//空间结束
