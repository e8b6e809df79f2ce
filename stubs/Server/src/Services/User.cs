using System;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>Sign-in and sign-out (User/WebServiceUser.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceUser : WebService
    {
        internal static readonly string[] StaffColumns = { "员工姓名", "登录名称", "登录密码", "岗位", "允许修改单据", "允许选择经手人",
            "允许修改票据时间", "允许操作其他员工票据", "允许查看敏感数据", "是否短信认证", "是否在职",
            "性别", "生日:DateTime", "身份证号", "住址", "电话", "备注", "POS营业员", "安全问题", "安全问题答案" };

        /// <summary>
        /// Checks the user, the staff member and the password it holds. The subscription deadline it
        /// answers is always already past: the client's licence check stays in force.
        /// </summary>
        [WebMethod]
        public bool UserLogin2008_5(string UserID, string StaffName, string Password, string SoftwareVersion, out string UserInfoString,
            out string modifyPermission, out string selectStaffPermission, out string modifyDatePermission,
            out string accessOtherStaffDataPermission, out string viewCostPermission, out DateTime serverDate,
            out DateTime deadline, out string ChainStoreCategory, ref string errorMessage)
        {
            UserInfoString = modifyPermission = selectStaffPermission = modifyDatePermission = "";
            accessOtherStaffDataPermission = viewCostPermission = ChainStoreCategory = "";
            serverDate = DateTime.Now;
            deadline = serverDate.Date.AddDays(-1);
            lock (Store.Sync)
            {
                DataRow[] users = Store.Table(UserID, "用户基本信息", "用户名称", "用户类型", "连锁类型").Select();
                DataTable staff = Store.Table(UserID, "员工基本信息", StaffColumns);
                DataRow[] found = staff.Select("员工姓名 = " + Store.Quote(StaffName) + " AND 是否在职 <> '否'");
                if (users.Length == 0)
                    errorMessage = "用户编号不存在。";
                else if (found.Length == 0)
                    errorMessage = "员工不存在。";
                else if (found[0]["登录密码"].ToString() != Password)
                    errorMessage = "密码错误。";
                if (errorMessage != "")
                    return false;
                ClassUserInfo info = new ClassUserInfo("");
                info.UserID = UserID;
                info.UserName = users[0]["用户名称"].ToString();
                info.UserType = users[0]["用户类型"].ToString();
                info.ChainStoreCategory = ChainStoreCategory = users[0]["连锁类型"].ToString();
                info.StaffName = StaffName;
                info.Password = Password;
                info.AccessOtherStaffData = accessOtherStaffDataPermission = found[0]["允许操作其他员工票据"].ToString();
                info.IsMessageConfirm = found[0]["是否短信认证"].ToString();
                UserInfoString = info.GetUserInfoString();
                modifyPermission = found[0]["允许修改单据"].ToString();
                selectStaffPermission = found[0]["允许选择经手人"].ToString();
                modifyDatePermission = found[0]["允许修改票据时间"].ToString();
                viewCostPermission = found[0]["允许查看敏感数据"].ToString();
                Store.Table(UserID, "登录记录", "员工姓名", "登录时间:DateTime", "退出时间:DateTime", "软件版本")
                    .Rows.Add(UserID, StaffName, serverDate, DBNull.Value, SoftwareVersion);
                Store.Save(UserID);
                return true;
            }
        }

        /// <summary>Closes the staff member's open sign-in records.</summary>
        [WebMethod]
        public bool UserLogout(string UserInfoString, string SoftwareVersion, string UserIP, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo info = new ClassUserInfo(UserInfoString);
                DataTable log = Store.Table(info.UserID, "登录记录", "员工姓名", "登录时间:DateTime", "退出时间:DateTime", "软件版本");
                foreach (DataRow row in log.Select("员工姓名 = " + Store.Quote(info.StaffName) + " AND 退出时间 IS NULL"))
                    row["退出时间"] = DateTime.Now;
                Store.Save(info.UserID);
                return true;
            }
        }
    }

    /// <summary>Server time (ServiceUser.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceUser : WebService
    {
        [WebMethod]
        public DateTime GetServerDatetime()
        {
            return DateTime.Now;
        }
    }

    /// <summary>The user's system parameters (WebServiceSystemParameter.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSystemParameter : WebService
    {
        [WebMethod]
        public DataSet GetSystemParameterList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table(Store.UserID(UserInfoString), "系统参数信息", "参数名称", "参数值");
                return Store.Result(table, table.Select());
            }
        }
    }
}
