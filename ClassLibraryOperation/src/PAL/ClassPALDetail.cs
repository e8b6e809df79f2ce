/*
 * Caches the detail lines of the document whose ID is PALID: goods, unit, gain and loss
 * quantities, and reason. Each insert, update and delete is mirrored through the WebServicePAL web
 * service, and the cache changes only after the server succeeds. Init must run before Load to set
 * the server address, user string and document ID. Load fills PALDetailListDS once, and later
 * calls return the cache. Lines are addressed by their sequence number 单内序号, which the code keeps
 * equal to row position plus one. GetNewNumber, NumberExist, Update and Delete all rely on that,
 * and Delete renumbers after removing a row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.PAL
{
    public class ClassPALDetail
    {
        private string ServerAddress="";
        private string UserInfoString="";
        /// <summary>
        /// Identifies the document whose lines are cached. It is set only by Init and sent with
        /// every service call.
        /// </summary>
        private string PALID = "";
        public System.Data.DataSet PALDetailListDS = new System.Data.DataSet();

        /// <summary>
        /// The only cache test in Load. It is not tied to PALID.
        /// </summary>
        public bool Loaded;
        public int RowCount;

        public ClassPALDetail()
        {}

        /// <summary>
        /// Only stores the three values. Loaded and PALDetailListDS are left as they are, so while
        /// Loaded is true, Load keeps returning the earlier document's lines.
        /// </summary>
        public void Init(string SA, string UIS, string SID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;
            PALID = SID;
        }

        public bool Load(ref string ErrorMessage)
        {
            bool ErrorCode = false;
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．从数据库表Sale.PALDetailList中读取与盈亏单编号相关
            //的盈亏单记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            if (Loaded)
            {
                ErrorCode = true;
            }
            else
            {
                try
                {
                    ClassLibraryOperation.WebServicePAL.WebServicePAL ServiceSP = new ClassLibraryOperation.WebServicePAL.WebServicePAL();
                    string StrUrl = ServiceSP.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    ServiceSP.Url = StrUrl;
                    ServiceSP.Credentials =
                        System.Net.CredentialCache.DefaultCredentials;
                    // Rows and RowCount are reset before the call, so a failed load leaves
                    // RowCount at zero even if rows were merged.
                    PALDetailListDS.Clear();
                    RowCount = 0;
                    //装载盈亏单记录详细清单。
                    PALDetailListDS.Merge(ServiceSP.GetPALDetailList(UserInfoString, PALID, ref ErrorMessage));
                    // Success means ErrorMessage is still empty, so the caller must pass in "".
                    if (ErrorMessage == "")
                    {
                        RowCount = PALDetailListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        ErrorCode = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0506291231。装载盈亏单详细信息失败。\n";
                        
                    }

                }
                catch (Exception e)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0506291232。连接服务器失败。\n";
                }
            }

            //结束。
            return ErrorCode;
        }


        /// <summary>
        /// Returns the table's row count plus one; for example, 3 lines give 4. It reads the table
        /// rather than RowCount, and needs Tables[0] to exist, which requires a prior successful
        /// Load.
        /// </summary>
        public int GetNewNumber()
        {
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．确定新盈亏单编号：新盈亏单编号等于盈亏单记录详细
            //清单记录数加1。
                        
            //开始
            int NewNumber = PALDetailListDS.Tables[0].Rows.Count + 1;
            
            //结束
            return NewNumber;
        }


        /// <summary>
        /// True only for 1 through RowCount; for example, with RowCount 4, the values 0 and 5 give
        /// false and 4 gives true. This assumes numbers run contiguously from 1, which Delete's
        /// renumbering maintains. The non-short-circuit &amp; gives the same result as &amp;&amp;
        /// here.
        /// </summary>
        public bool NumberExist(int Number)
        {
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．检查盈亏单记录详细清单中是否有与给定的盈亏单编号相同
            //的盈亏单记录。
            //2．如果有，则返回“ErrorCode=true”。
            //3．如果没有，则返回“ErrorCode=false”。

            //开始
            return ((Number >0 ) & (Number <= RowCount));
            //结束
        }


        /// <summary>
        /// The caller supplies Number, normally from GetNewNumber. The server is called first, and
        /// the row is appended locally only on success, with Number stored as 单内序号.
        /// </summary>
        public bool Add(int Number,string Category,string merchandiseID,string merchandiseName, string Unit,decimal ProfitAmount,decimal LostAmount,string Reason,ref string ErrorMessage)
        {
            bool ErrorCode=false;
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．将新盈亏单记录上传数据库表Sale.PALDetail中，并加入
            //盈亏单记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.WebServicePAL.WebServicePAL ServiceSP = new ClassLibraryOperation.WebServicePAL.WebServicePAL();
                string StrUrl = ServiceSP.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                ServiceSP.Url = StrUrl;
                ////////////////////////////////////////////////////////////////////////
                //盈亏单记录详细清单中插入新记录。
                if (ServiceSP.InsertPALDetail(UserInfoString,PALID,Number,Category,merchandiseID,merchandiseName,Unit,ProfitAmount,LostAmount,Reason,ref ErrorMessage))
                {
                    DataRow NewRow = PALDetailListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["盈亏单编号"] = PALID;
                    NewRow["单内序号"] = Number;
                    NewRow["盈亏种类"] = Category;
                    NewRow["商品内码"] = merchandiseID;
                    NewRow["商品名称"] = merchandiseName;
                    NewRow["计量单位"] = Unit;
                    NewRow["报盈数量"] = ProfitAmount;
                    NewRow["报亏数量"] = LostAmount;
                    NewRow["盈亏原因"] = Reason;
                    PALDetailListDS.Tables[0].Rows.Add(NewRow); 
                    RowCount = PALDetailListDS.Tables[0].Rows.Count;
                    ErrorCode = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507061501。新增盈亏单详细信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507061502。连接服务器失败。\n";
            }
            //结束。
            return ErrorCode;
        }

        public bool Update(int Number,string Category,string merchandiseID,string merchandiseName, string Unit,decimal ProfitAmount,decimal LostAmount,string Reason,ref string ErrorMessage)
        {
            bool ErrorCode=false;
            bool Find=false;
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．将修改后的盈亏单记录上传数据库表Sale.PALDetail中，并
            //更新盈亏单记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            // i is declared outside the loop so that after the break it still holds the index of
            // the matching row written below. The match compares the stored sequence number as
            // text.
            int i = 0;
            for (i=0;i<RowCount;i++)
            {
                if (PALDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() == Number.ToString())
                {
                    Find = true;
                    break;
                }
            }
            //初始化网络服务类。
            if (Find)
            {
                try
                {
                    ClassLibraryOperation.WebServicePAL.WebServicePAL ServiceSP = new ClassLibraryOperation.WebServicePAL.WebServicePAL();
                    string StrUrl = ServiceSP.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    ServiceSP.Url = StrUrl;
                    ////////////////////////////////////////////////////////////////////////
                    //盈亏单记录详细清单中更改记录。
                    if (ServiceSP.UpdatePALDetail(UserInfoString,PALID,Number,Category,merchandiseID,merchandiseName,Unit,ProfitAmount,LostAmount,Reason,ref ErrorMessage))
                    {
                        // 单内序号 is not rewritten because it is the key that was matched.
                        PALDetailListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        PALDetailListDS.Tables[0].Rows[i]["盈亏单编号"] = PALID;
                        PALDetailListDS.Tables[0].Rows[i]["盈亏种类"] = Category;
                        PALDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                        PALDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        PALDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                        PALDetailListDS.Tables[0].Rows[i]["报盈数量"] = ProfitAmount;
                        PALDetailListDS.Tables[0].Rows[i]["报亏数量"] = LostAmount;
                        PALDetailListDS.Tables[0].Rows[i]["盈亏原因"] = Reason;
                        ErrorCode = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507061510。更新盈亏单详细信息失败。\n";
                    }

                }
                catch (Exception e)
                {
                    // Appends the full exception text (its ToString) rather than Message.
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0506291339。连接服务器失败。\n"; 
                }
            }
            else
            {
                    ErrorMessage = ErrorMessage + "错误代码：0506291340。该盈亏单详细信息不存在。\n";
            }
            //结束。
            return ErrorCode;
        }

        /// <summary>
        /// Adds up unit price times quantity for each row, rounding each product to two decimals
        /// before adding it. Math.Round's default rounds halves to even, so 1.005 × 1 gives 1.00,
        /// and 2.333 × 3 = 6.999 gives 7.00, for a total of 8.00. It reads the 盈亏单价 and 盈亏数量
        /// columns, and with no try here a parse failure propagates to the caller.
        /// </summary>
        public decimal TotalMoney()
        {
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．将盈亏单记录详细清单中的每条盈亏单进行统计。

            //开始。
            decimal MoneyTotal=0;
            for (int i=0;i<RowCount;i++)
            {
                decimal UnitPrice=decimal.Parse(PALDetailListDS.Tables[0].Rows[i]["盈亏单价"].ToString());
                decimal Amount=decimal.Parse(PALDetailListDS.Tables[0].Rows[i]["盈亏数量"].ToString());
                MoneyTotal=MoneyTotal+Math.Round((UnitPrice*Amount),2);
            }
            //结束。
            return MoneyTotal;
        }

        public bool Delete(int Number,ref string ErrorMessage)
        {
            bool ErrorCode=false;
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．删除该盈亏单记录详细清单中某条记录在服务器上的记载。
            //2．删除该盈亏单记录详细清单中某条记录在客户端的记载，删除
            //数据集中的该项记录，更新盈亏单记录数。
            //3．检查是否发生错误。
            //4．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //5．如果没有，则返回“ErrorCode=true”。

            //开始。
            int CurrentRow=Number-1;
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.WebServicePAL.WebServicePAL ServiceSP = new ClassLibraryOperation.WebServicePAL.WebServicePAL();
                string StrUrl = ServiceSP.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                ServiceSP.Url = StrUrl;
                ////////////////////////////////////////////////////////////////////////
                //盈亏单记录详细清单中删除记录。
                if (ServiceSP.DeletePALDetail(UserInfoString,PALID,Number,ref ErrorMessage))
                {
                    // Removed only after the server confirms. If Number is out of range, RemoveAt
                    // throws, and the catch reports it with the connection-failure code.
                    PALDetailListDS.Tables[0].Rows.RemoveAt(CurrentRow);
                    // RowCount is decremented rather than re-read, so it tracks the table only if
                    // the two matched before.
                    RowCount=RowCount-1;
                    if (RowCount>0)
                    {
                        for (int i=0;i<RowCount;i++)
                        {
                            // Renumbering happens in the cache only and keeps 单内序号 equal to
                            // position plus one, so GetNewNumber, NumberExist and the next Delete
                            // address the right rows.
                            PALDetailListDS.Tables[0].Rows[i]["单内序号"]=i+1;
                        }
                    }
                    ErrorCode=true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0506291341。删除盈亏单详细信息失败。\n";
                }

            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0506291342。连接服务器失败。\n";
            }
            //结束。
            return ErrorCode;
        }


        /// <summary>
        /// Unlike Init, this changes only the user string; the cache and Loaded are untouched.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// Only proxies created after this call use the new address.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
    }
}
