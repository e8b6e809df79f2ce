using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the member-level service (WebServiceMemberLevel.asmx): table 会员等级信息, one
    /// row per level, 等级值 its place in the list (0, 1, 2, … as the client moves them), 等级名称
    /// its name, 积分线 the points it starts at and 积分比例 its points rate. Member prices
    /// (商品会员价格信息) and members (会员基本信息, 当前等级) name levels: they follow a renamed level,
    /// and a deleted level's prices go with it.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberLevel : WebService
    {
        private static DataTable Levels(string userID)
        {
            return Store.Table(userID, "会员等级信息", "等级值:Int32", "等级名称", "积分线:Decimal", "积分比例:Decimal", "说明");
        }

        private static DataRow ByName(DataTable levels, string name)
        {
            return levels.Select("等级名称 = " + Store.Quote(name ?? "")).FirstOrDefault();
        }

        private static DataRow ByLevel(DataTable levels, int level)
        {
            return levels.Select("等级值 = " + level).FirstOrDefault();
        }

        /// <summary>The rows of the user's table that name the level in the column (none when the table is not there).</summary>
        private static DataRow[] Naming(string userID, string table, string column, string level)
        {
            DataSet data = Store.User(userID);
            if (!data.Tables.Contains(table) || !data.Tables[table].Columns.Contains(column))
                return new DataRow[0];
            return data.Tables[table].Select(column + " = " + Store.Quote(level));
        }

        private static bool Swap(string UserInfoString, int level, int other, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByLevel(levels, level), neighbour = ByLevel(levels, other);
                if (row == null || neighbour == null)
                {
                    errorMessage = "该会员等级不存在或无法移动。";
                    return false;
                }
                row["等级值"] = other;
                neighbour["等级值"] = level;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The levels in their order.</summary>
        [WebMethod]
        public DataSet GetMemberLevel(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable levels = Levels(Store.UserID(UserInfoString));
                return Store.Result(levels, levels.Select("", "等级值"));
            }
        }

        [WebMethod]
        public bool InsertMemberLevel(string UserInfoString, int MemberLevel, string MemberLevelName, decimal Integral, decimal IntegralRate, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                if ((MemberLevelName ?? "").Trim() == "" || ByName(levels, MemberLevelName) != null)
                {
                    errorMessage = "会员等级“" + MemberLevelName + "”已存在或无效。";
                    return false;
                }
                DataRow row = levels.NewRow();
                row["用户编号"] = userID;
                row["等级值"] = MemberLevel;
                row["等级名称"] = MemberLevelName;
                row["积分线"] = Integral;
                row["积分比例"] = IntegralRate;
                row["说明"] = Memo ?? "";
                levels.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemberLevel(string UserInfoString, string OldMemberLevel, string MemberLevel, decimal Integral, decimal IntegralRate, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByName(levels, OldMemberLevel);
                if (row == null)
                {
                    errorMessage = "会员等级“" + OldMemberLevel + "”不存在。";
                    return false;
                }
                DataRow other = ByName(levels, MemberLevel);
                if ((MemberLevel ?? "").Trim() == "" || (other != null && other != row))
                {
                    errorMessage = "会员等级“" + MemberLevel + "”已存在或无效。";
                    return false;
                }
                string oldName = row["等级名称"].ToString();
                foreach (DataRow price in Naming(userID, "商品会员价格信息", "会员等级", oldName))
                    price["会员等级"] = MemberLevel;
                foreach (DataRow member in Naming(userID, "会员基本信息", "当前等级", oldName))
                    member["当前等级"] = MemberLevel;
                row["等级名称"] = MemberLevel;
                row["积分线"] = Integral;
                row["积分比例"] = IntegralRate;
                row["说明"] = Memo ?? "";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Removes the level and its member prices; the levels after it move up a place.</summary>
        [WebMethod]
        public bool DeleteMemberLevel(string UserInfoString, string MemberLevelName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByName(levels, MemberLevelName);
                if (row == null)
                {
                    errorMessage = "会员等级“" + MemberLevelName + "”不存在。";
                    return false;
                }
                int level = (int)row["等级值"];
                foreach (DataRow price in Naming(userID, "商品会员价格信息", "会员等级", row["等级名称"].ToString()))
                    price.Table.Rows.Remove(price);
                levels.Rows.Remove(row);
                foreach (DataRow after in levels.Select("等级值 > " + level))
                    after["等级值"] = (int)after["等级值"] - 1;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool MoveUp(string UserInfoString, int Level, ref string errorMessage)
        {
            return Swap(UserInfoString, Level, Level - 1, ref errorMessage);
        }

        [WebMethod]
        public bool MoveDown(string UserInfoString, int Level, ref string errorMessage)
        {
            return Swap(UserInfoString, Level, Level + 1, ref errorMessage);
        }
    }

    /// <summary>
    /// The member birthday settings, one row per user: whether a setting is on (是否开通: 是 or 否),
    /// how many days ahead (a whole number, 0 or more) and its text.
    /// </summary>
    static class BirthdaySettings
    {
        public static DataSet Load(string UserInfoString, string table, string days, string text)
        {
            lock (Store.Sync)
            {
                DataTable settings = Store.Table(Store.UserID(UserInfoString), table, "是否开通", days + ":Int32", text);
                return Store.Result(settings, settings.Select());
            }
        }

        public static bool Save(string UserInfoString, string table, string days, string text, string state, int dayCount, string value,
            ref string errorMessage)
        {
            lock (Store.Sync)
            {
                errorMessage = state != "是" && state != "否" ? "开通状态只能是“是”或“否”。"
                    : dayCount < 0 ? "提前天数不能小于0。" : "";
                if (errorMessage != "")
                    return false;
                string userID = Store.UserID(UserInfoString);
                DataTable settings = Store.Table(userID, table, "是否开通", days + ":Int32", text);
                DataRow row = settings.Select().FirstOrDefault();
                if (row == null)
                {
                    row = settings.NewRow();
                    row["用户编号"] = userID;
                    settings.Rows.Add(row);
                }
                row["是否开通"] = state;
                row[days] = dayCount;
                row[text] = value ?? "";
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>Stands in for the birthday reminder settings (WebServiceMemberBirthDayReminder.asmx): 会员生日提醒设置.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberBirthDayReminder : WebService
    {
        [WebMethod]
        public DataSet LoadMemberBirthdayReminderInfo(string UserInfoString, ref string errorMessage)
        {
            return BirthdaySettings.Load(UserInfoString, "会员生日提醒设置", "提前提醒天数", "接收员工");
        }

        [WebMethod]
        public bool SaveMemberBirthdayReminderInfo(string UserInfoString, string KTState, int RemindDay, string ReceiveStaffS, ref string errorMessage)
        {
            return BirthdaySettings.Save(UserInfoString, "会员生日提醒设置", "提前提醒天数", "接收员工", KTState, RemindDay, ReceiveStaffS, ref errorMessage);
        }
    }

    /// <summary>Stands in for the birthday greeting SMS settings (WebServiceMemberBirthdayMobileMessage.asmx): 会员生日短信设置.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberBirthdayMobileMessage : WebService
    {
        [WebMethod]
        public DataSet LoadMemberBirthdayMobileMessageInfo(string UserInfoString, ref string ErrorMessage)
        {
            return BirthdaySettings.Load(UserInfoString, "会员生日短信设置", "提前发送天数", "短信模板");
        }

        [WebMethod]
        public bool SaveMemberBirthdayMobileMessageInfo(string UserInfoString, string KTState, int RemindDay, string MessageModel, ref string ErrorMessage)
        {
            return BirthdaySettings.Save(UserInfoString, "会员生日短信设置", "提前发送天数", "短信模板", KTState, RemindDay, MessageModel, ref ErrorMessage);
        }
    }
}
