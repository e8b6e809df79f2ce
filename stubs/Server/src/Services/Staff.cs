using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the vendor's staff service (WebServiceStaff.asmx): the staff members in table
    /// 员工基本信息, the one sign-in checks (WebServiceUser.StaffColumns; 是否在职 = 否 marks a deleted
    /// member, who can be reactivated), their function permissions (员工权限信息) and their
    /// security questions.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceStaff : WebService
    {
        private static DataTable Staff(string userID)
        {
            return Store.Table(userID, "员工基本信息", WebServiceUser.StaffColumns);
        }

        private static DataTable Permissions(string userID)
        {
            return Store.Table(userID, "员工权限信息", "员工姓名", "登录名称", "功能名称");
        }

        // Names compare as the client compares them: trimmed and ignoring case. The client sends
        // the administrator as " 管理员"; stored names are trimmed so that sign-in still finds it.
        private static bool Same(object a, string b)
        {
            return a.ToString().Trim().ToUpper() == (b ?? "").Trim().ToUpper();
        }

        private static DataRow Find(DataTable table, string column, string value, bool activeOnly)
        {
            foreach (DataRow row in table.Rows)
                if (Same(row[column], value) && !(activeOnly && row["是否在职"].ToString() == "否"))
                    return row;
            return null;
        }

        private static DataSet Result(DataTable table, IEnumerable<DataRow> rows)
        {
            return Store.Result(table, rows);
        }

        // A login name taken by another active member ("禁止登录" is shared by all who may not sign in).
        private static bool LoginTaken(DataTable staff, string loginName, DataRow self)
        {
            if (loginName.Trim() == "" || loginName == "禁止登录")
                return false;
            DataRow other = Find(staff, "登录名称", loginName, true);
            return other != null && other != self;
        }

        /// <summary>The active staff members.</summary>
        [WebMethod]
        public DataSet GetStaffList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable staff = Staff(Store.UserID(UserInfoString));
                return Result(staff, staff.Select("是否在职 <> '否'"));
            }
        }

        [WebMethod]
        public bool InsertStaffInfo(string UserInfoString, string StaffName, string LoginName, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string Post, string Id, string Sex, DateTime Birthday, string Address, string Tel, string IsPost, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable staff = Staff(userID);
                if (Find(staff, "员工姓名", StaffName, false) != null)
                    errorMessage = "员工姓名已被使用。";
                else if (LoginTaken(staff, LoginName, null))
                    errorMessage = "登录名称已被使用。";
                if (errorMessage != "")
                    return false;
                DataRow row = staff.NewRow();
                row["用户编号"] = userID;
                row["员工姓名"] = StaffName.Trim();
                row["登录名称"] = LoginName;
                row["登录密码"] = Pwd;
                row["允许修改单据"] = modifyPermission;
                row["允许选择经手人"] = selectStaffPermission;
                row["允许修改票据时间"] = modifyDatePermission;
                row["允许操作其他员工票据"] = accessOtherStaffDataPermission;
                row["允许查看敏感数据"] = viewCost;
                row["岗位"] = Post;
                row["身份证号"] = Id;
                row["性别"] = Sex;
                row["生日"] = Birthday;
                row["住址"] = Address;
                row["电话"] = Tel;
                row["是否在职"] = IsPost;
                row["备注"] = Memo;
                row["POS营业员"] = "是";
                row["是否短信认证"] = IsMessageConfirm;
                row["安全问题"] = SecurityQuestion;
                row["安全问题答案"] = SecurityAnswer;
                staff.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Adds a name typed where a staff member is asked for, not allowed to sign in.</summary>
        [WebMethod]
        public bool InsertSystemAutoStaff(string UserInfoString, string StaffName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable staff = Staff(userID);
                if (Find(staff, "员工姓名", StaffName, false) != null)
                {
                    errorMessage = "员工姓名已被使用。";
                    return false;
                }
                DataRow row = staff.NewRow();
                row["用户编号"] = userID;
                row["员工姓名"] = StaffName.Trim();
                row["登录名称"] = "禁止登录";
                row["岗位"] = "尚未设置岗位";
                row["生日"] = new DateTime(2005, 1, 1);
                row["备注"] = "系统自动增加项目";
                row["是否在职"] = "是";
                staff.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStaffInfo(string UserInfoString, string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string ID, string Sex, DateTime Birthday, string Position, string Address, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable staff = Staff(userID);
                DataRow row = Find(staff, "员工姓名", OldStaffName, true);
                if (row == null)
                    errorMessage = "员工不存在。";
                else if (!Same(OldStaffName, StaffName) && Find(staff, "员工姓名", StaffName, false) != null)
                    errorMessage = "员工姓名已被使用。";
                else if (LoginTaken(staff, LoginName, row))
                    errorMessage = "登录名称已被使用。";
                if (errorMessage != "")
                    return false;
                Rename(userID, row, StaffName);
                row["登录名称"] = LoginName;
                row["电话"] = TelNo;
                row["登录密码"] = Pwd;
                row["允许修改单据"] = modifyPermission;
                row["允许选择经手人"] = selectStaffPermission;
                row["允许修改票据时间"] = modifyDatePermission;
                row["允许操作其他员工票据"] = accessOtherStaffDataPermission;
                row["允许查看敏感数据"] = viewCost;
                row["身份证号"] = ID;
                row["性别"] = Sex;
                row["生日"] = Birthday;
                row["岗位"] = Position;
                row["住址"] = Address;
                row["备注"] = Memo;
                row["是否短信认证"] = IsMessageConfirm;
                row["安全问题"] = SecurityQuestion;
                row["安全问题答案"] = SecurityAnswer;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateStaffName(string UserInfoString, string StaffName, string NewStaffName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable staff = Staff(userID);
                DataRow row = Find(staff, "员工姓名", StaffName, true);
                if (row == null)
                    errorMessage = "员工不存在。";
                else if (!Same(StaffName, NewStaffName) && Find(staff, "员工姓名", NewStaffName, false) != null)
                    errorMessage = "员工姓名已被使用。";
                if (errorMessage != "")
                    return false;
                Rename(userID, row, NewStaffName);
                Store.Save(userID);
                return true;
            }
        }

        // The member's name, and the name on their permission rows.
        private static void Rename(string userID, DataRow row, string newName)
        {
            foreach (DataRow permission in Permissions(userID).Select("员工姓名 = " + Store.Quote(row["员工姓名"].ToString())))
                permission["员工姓名"] = newName.Trim();
            row["员工姓名"] = newName.Trim();
        }

        [WebMethod]
        public bool UpdateLoginName(string UserInfoString, string StaffName, string NewLoginName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable staff = Staff(userID);
                DataRow row = Find(staff, "员工姓名", StaffName, true);
                if (row == null)
                    errorMessage = "员工不存在。";
                else if (LoginTaken(staff, NewLoginName, row))
                    errorMessage = "登录名称已被使用。";
                if (errorMessage != "")
                    return false;
                row["登录名称"] = NewLoginName;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Changes the signed-in staff member's password.</summary>
        [WebMethod]
        public bool ChangeStaffPassword(string UserInfoString, string NewPassword, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo info = new ClassUserInfo(UserInfoString);
                DataRow row = Find(Staff(info.UserID), "员工姓名", info.StaffName, true);
                if (row == null)
                {
                    errorMessage = "员工不存在。";
                    return false;
                }
                row["登录密码"] = NewPassword;
                Store.Save(info.UserID);
                return true;
            }
        }

        /// <summary>Marks the member deleted (是否在职 = 否): sign-in refuses them, and they can be reactivated.</summary>
        [WebMethod]
        public bool DeleteStaffInfo(string UserInfoString, string StaffName, ref string errorMessage)
        {
            return SetActive(UserInfoString, StaffName, "否", ref errorMessage);
        }

        [WebMethod]
        public bool ActiveStaff(string UserInfoString, string StaffName, ref string errorMessage)
        {
            return SetActive(UserInfoString, StaffName, "是", ref errorMessage);
        }

        private static bool SetActive(string UserInfoString, string StaffName, string active, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Staff(userID), "员工姓名", StaffName, false);
                if (row == null)
                    errorMessage = "员工不存在。";
                else if (active == "否" && Same(StaffName, "管理员"))
                    errorMessage = "管理员不能删除。";
                if (errorMessage != "")
                    return false;
                row["是否在职"] = active;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Whether the name is held by a member, active or deleted.</summary>
        [WebMethod]
        public bool StaffNameExist(string UserInfoString, string StaffName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Find(Staff(Store.UserID(UserInfoString)), "员工姓名", StaffName, false) != null;
            }
        }

        /// <summary>Whether an active member signs in under the login name.</summary>
        [WebMethod]
        public bool LoginNameExist(string UserInfoString, string LoginName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Find(Staff(Store.UserID(UserInfoString)), "登录名称", LoginName, true) != null;
            }
        }

        /// <summary>The POS sales staff: the members named in salesList ('\'-separated), no others.</summary>
        [WebMethod]
        public bool SetSalesList(string UserInfoString, string salesList, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                string[] sales = salesList.Split('\\');
                foreach (DataRow row in Staff(userID).Rows)
                    row["POS营业员"] = Array.Exists(sales, name => Same(row["员工姓名"], name)) ? "是" : "否";
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetStaffsPermissionList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable permissions = Permissions(Store.UserID(UserInfoString));
                return Store.Result(permissions, permissions.Select("", "员工姓名"));
            }
        }

        /// <summary>Replaces the member's permitted functions with functionList ('\'-separated).</summary>
        [WebMethod]
        public bool UpdateStaffPermissionList(string UserInfoString, string StaffName, string LoginName, string functionList, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(Staff(userID), "员工姓名", StaffName, true);
                if (member == null)
                {
                    errorMessage = "员工不存在。";
                    return false;
                }
                DataTable permissions = Permissions(userID);
                string name = member["员工姓名"].ToString();
                foreach (DataRow row in permissions.Select("员工姓名 = " + Store.Quote(name)))
                    permissions.Rows.Remove(row);
                foreach (string function in functionList.Split('\\'))
                    if (function != "")
                        permissions.Rows.Add(userID, name, LoginName, function);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The security questions the user's staff members have chosen, each once.</summary>
        [WebMethod]
        public DataSet GetAllSecurityQuestion(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable questions = new DataTable("安全问题");
                questions.Columns.Add("参数值");
                foreach (DataRow row in Staff(Store.UserID(UserInfoString)).Select("安全问题 <> ''", "安全问题"))
                    if (questions.Select("参数值 = " + Store.Quote(row["安全问题"].ToString())).Length == 0)
                        questions.Rows.Add(row["安全问题"]);
                DataSet result = new DataSet();
                result.Tables.Add(questions);
                return result;
            }
        }

        /// <summary>Saves the signed-in staff member's security question and answer.</summary>
        [WebMethod]
        public bool UpdateStaffSecurityInfo(string UserInfoString, string question, string answer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo info = new ClassUserInfo(UserInfoString);
                DataRow row = Find(Staff(info.UserID), "员工姓名", info.StaffName, true);
                if (row == null)
                {
                    errorMessage = "员工不存在。";
                    return false;
                }
                row["安全问题"] = question;
                row["安全问题答案"] = answer;
                Store.Save(info.UserID);
                return true;
            }
        }
    }
}
