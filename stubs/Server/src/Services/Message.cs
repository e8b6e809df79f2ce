using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the vendor's support-desk chat (WebServiceKF.asmx). Messages (留言信息) are
    /// stored as sent, under the staff names of both sides: 客服留言 between a staff member and a
    /// support agent, 员工留言 between two staff members of the user, and 评价客服, a support agent's
    /// request to rate a chat (标识码 = the chat). The support agents (客服信息) and the points of a
    /// rating (客服评价项目: 评价类型, 评价编号, 评价内容) are empty unless seeded; ratings given are
    /// kept in 客服评价. A message is unread (是否已读 = 否) until its receiver fetches it.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceKF : WebService
    {
        static DataTable Messages(string userID)
        {
            return Store.Table(userID, "留言信息", "标识码", "留言时间:DateTime", "消息类型", "发送留言方", "接收留言方", "留言内容", "是否已读");
        }

        static DataTable Agents(string userID)
        {
            return Store.Table(userID, "客服信息", "客服名称", "客服状态", "说明");
        }

        static DataTable Points(string userID)
        {
            return Store.Table(userID, "客服评价项目", "评价类型", "评价编号", "评价内容");
        }

        static DataTable Ratings(string userID)
        {
            return Store.Table(userID, "客服评价", "客服名称", "标识码", "员工姓名", "评价类型", "评价编号", "评价内容", "评价时间:DateTime");
        }

        static string Both(string type, string me, string other)
        {
            return "消息类型 = " + Store.Quote(type) + " AND ((发送留言方 = " + Store.Quote(me) + " AND 接收留言方 = " + Store.Quote(other ?? "")
                + ") OR (发送留言方 = " + Store.Quote(other ?? "") + " AND 接收留言方 = " + Store.Quote(me) + "))";
        }

        static DataRow[] Unread(string userID, string me)
        {
            return Messages(userID).Select("接收留言方 = " + Store.Quote(me) + " AND 是否已读 = '否'", "留言时间");
        }

        static DataRow[] Agent(string userID, string name)
        {
            return Agents(userID).Select("客服名称 = " + Store.Quote(name ?? ""));
        }

        static bool Send(string userInfoString, string type, string messageID, string to, string text, bool known, ref string errorMessage)
        {
            ClassUserInfo user = new ClassUserInfo(userInfoString);
            DataTable messages = Messages(user.UserID);
            if (!known)
                errorMessage = (type == "客服留言" ? "客服" : "员工") + "“" + to + "”不存在。";
            else if (messages.Select("标识码 = " + Store.Quote(messageID ?? "")).Length > 0)
                errorMessage = "留言已存在。";
            if (errorMessage != "")
                return false;
            messages.Rows.Add(user.UserID, messageID, DateTime.Now, type, user.StaffName, to, text, "否");
            Store.Save(user.UserID);
            return true;
        }

        // The unread messages of that type from that sender to the staff member, now marked read.
        static DataSet Fetch(string userInfoString, string type, string from)
        {
            ClassUserInfo user = new ClassUserInfo(userInfoString);
            DataTable messages = Messages(user.UserID);
            DataRow[] rows = Unread(user.UserID, user.StaffName)
                .Where(r => r["消息类型"].ToString() == type && r["发送留言方"].ToString() == (from ?? "")).ToArray();
            DataSet result = Store.Result(messages, rows);
            foreach (DataRow row in rows)
                row["是否已读"] = "是";
            Store.Save(user.UserID);
            return result;
        }

        [WebMethod]
        public bool UserSendMessageToKF(string UserInfoString, string MessageID, string ToKFName, string MSG, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Send(UserInfoString, "客服留言", MessageID, ToKFName, MSG,
                    Agent(Store.UserID(UserInfoString), ToKFName).Length > 0, ref errorMessage);
            }
        }

        [WebMethod]
        public bool UserSendMessageToStaff(string UserInfoString, string MessageID, string UserStaff, string MSG, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable staff = Store.Table(Store.UserID(UserInfoString), "员工基本信息", WebServiceUser.StaffColumns);
                return Send(UserInfoString, "员工留言", MessageID, UserStaff, MSG,
                    staff.Select("员工姓名 = " + Store.Quote(UserStaff ?? "") + " AND 是否在职 <> '否'").Length > 0, ref errorMessage);
            }
        }

        [WebMethod]
        public bool UserExistUnReadMessage(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                return Unread(user.UserID, user.StaffName).Length > 0;
            }
        }

        /// <summary>The chat of the staff member with the agent since StartDate, in time order.</summary>
        [WebMethod]
        public DataSet UserGetAllMessageWithKF(string UserInfoString, DateTime StartDate, string KFName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataTable messages = Messages(user.UserID);
                return Store.Result(messages, messages.Select(Both("客服留言", user.StaffName, KFName), "留言时间").Where(r => (DateTime)r["留言时间"] >= StartDate));
            }
        }

        [WebMethod]
        public DataSet UserGetAllMessageWithStaff(string UserInfoString, DateTime StartDate, string StaffName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataTable messages = Messages(user.UserID);
                return Store.Result(messages, messages.Select(Both("员工留言", user.StaffName, StaffName), "留言时间").Where(r => (DateTime)r["留言时间"] >= StartDate));
            }
        }

        [WebMethod]
        public DataSet UserGetUnReadKFMessage(string UserInfoString, string KFName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Fetch(UserInfoString, "客服留言", KFName);
            }
        }

        [WebMethod]
        public DataSet UserGetUnReadStaffMessage(string UserInfoString, string StaffName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Fetch(UserInfoString, "员工留言", StaffName);
            }
        }

        /// <summary>
        /// The kinds of the staff member's unread messages, joined by "," ("无" when none), and the
        /// unread messages themselves. The poll interval is left as the client sent it.
        /// </summary>
        [WebMethod]
        public bool UserGetUnreadMessageType(string UserInfoString, ref string messageType, ref DataSet PJKFMessageDS, ref int newInterval, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataRow[] unread = Unread(user.UserID, user.StaffName);
                messageType = unread.Length == 0 ? "无" : string.Join(",", unread.Select(r => r["消息类型"].ToString()).Distinct());
                PJKFMessageDS = Store.Result(Messages(user.UserID), unread);
                return true;
            }
        }

        /// <summary>
        /// The agents and the user's other active staff members, each with its state and the count
        /// of its messages the staff member has not read (未读留言数); the unread rating requests.
        /// </summary>
        [WebMethod]
        public bool RefreshKFAndStaffState(string UserInfoString, ref DataSet KFDS, ref DataSet StaffDS, ref DataSet PJKFMessageDS, ref int newInterval, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataRow[] unread = Unread(user.UserID, user.StaffName);
                DataTable agents = Agents(user.UserID).Copy();
                agents.Columns.Add("未读留言数", typeof(int));
                foreach (DataRow agent in agents.Rows)
                    agent["未读留言数"] = unread.Count(r => r["消息类型"].ToString() == "客服留言" && r["发送留言方"].ToString() == agent["客服名称"].ToString());
                KFDS = Store.Result(agents, agents.Select());

                DataTable log = Store.Table(user.UserID, "登录记录", "员工姓名", "登录时间:DateTime", "退出时间:DateTime", "软件版本");
                DataTable staff = new DataTable("员工状态");
                staff.Columns.Add("员工姓名");
                staff.Columns.Add("状态");
                staff.Columns.Add("未读留言数", typeof(int));
                foreach (DataRow row in Store.Table(user.UserID, "员工基本信息", WebServiceUser.StaffColumns).Select("是否在职 <> '否'", "员工姓名"))
                {
                    string name = row["员工姓名"].ToString();
                    if (name != user.StaffName)
                        staff.Rows.Add(name, log.Select("员工姓名 = " + Store.Quote(name) + " AND 退出时间 IS NULL").Length > 0 ? "在线" : "离线",
                            unread.Count(r => r["消息类型"].ToString() == "员工留言" && r["发送留言方"].ToString() == name));
                }
                StaffDS = Store.Result(staff, staff.Select());
                PJKFMessageDS = Store.Result(Messages(user.UserID), unread.Where(r => r["消息类型"].ToString() == "评价客服"));
                return true;
            }
        }

        /// <summary>For each agent the staff member has written to: 咨询次数 (messages sent) and 最后咨询时间.</summary>
        [WebMethod]
        public bool UserGetZXKFInfo(string UserInfoString, ref DataSet ZXKFInfoDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataTable info = new DataTable("咨询客服统计");
                info.Columns.Add("客服名称");
                info.Columns.Add("咨询次数", typeof(int));
                info.Columns.Add("最后咨询时间", typeof(DateTime));
                foreach (var agent in Messages(user.UserID).Select("消息类型 = '客服留言' AND 发送留言方 = " + Store.Quote(user.StaffName))
                    .GroupBy(r => r["接收留言方"].ToString()).OrderBy(g => g.Key))
                    info.Rows.Add(agent.Key, agent.Count(), agent.Max(r => (DateTime)r["留言时间"]));
                ZXKFInfoDS = Store.Result(info, info.Select());
                return true;
            }
        }

        // The points of a rating chosen in the ratings given (评价编号 lists joined by "," or "^").
        static IEnumerable<string> Chosen(IEnumerable<DataRow> ratings)
        {
            return ratings.SelectMany(r => r["评价编号"].ToString().Split(new[] { ',', '^' }, StringSplitOptions.RemoveEmptyEntries));
        }

        // The agent's row and the points of a rating, each with how often it was chosen in ratings.
        static bool Rating(string userID, string KFName, IEnumerable<DataRow> ratings, ref DataSet KFInfoDS, ref DataSet EvaluateContentDS, ref string errorMessage)
        {
            DataRow[] agent = Agent(userID, KFName);
            if (agent.Length == 0)
            {
                errorMessage = "客服“" + KFName + "”不存在。";
                return false;
            }
            KFInfoDS = Store.Result(Agents(userID), agent);
            List<string> chosen = Chosen(ratings).ToList();
            DataTable points = Points(userID).Copy();
            points.Columns.Add("评价次数", typeof(int));
            foreach (DataRow point in points.Rows)
                point["评价次数"] = chosen.Count(id => id == point["评价编号"].ToString());
            EvaluateContentDS = Store.Result(points, points.Select("", "评价类型, 评价编号"));
            return true;
        }

        /// <summary>The agent and the points of a rating, counted in this chat's rating (if given).</summary>
        [WebMethod]
        public bool GetEvaluateKFInfo(string UserInfoString, string KFName, string ChatID, ref DataSet KFInfoDS, ref DataSet EvaluateContentDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Rating(userID, KFName, Ratings(userID).Select("标识码 = " + Store.Quote(ChatID ?? "")), ref KFInfoDS, ref EvaluateContentDS, ref errorMessage);
            }
        }

        /// <summary>The agent and the points of a rating, counted over all the agent's ratings.</summary>
        [WebMethod]
        public bool GetEvaluateKFInfoStatics(string UserInfoString, string KFName, ref DataSet KFInfoDS, ref DataSet EvaluateContentDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Rating(userID, KFName, Ratings(userID).Select("客服名称 = " + Store.Quote(KFName ?? "")), ref KFInfoDS, ref EvaluateContentDS, ref errorMessage);
            }
        }

        /// <summary>Records the rating of a chat (once) and marks the agent's request for it read.</summary>
        [WebMethod]
        public bool InsertUserEvaluateKFInfo(string UserInfoString, string KFName, string ChatID, string EvaluateTypes, string EvaluateIDs, string PjContent, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataTable ratings = Ratings(user.UserID);
                if (Agent(user.UserID, KFName).Length == 0)
                    errorMessage = "客服“" + KFName + "”不存在。";
                else if (ratings.Select("标识码 = " + Store.Quote(ChatID ?? "")).Length > 0)
                    errorMessage = "该次咨询已评价。";
                if (errorMessage != "")
                    return false;
                ratings.Rows.Add(user.UserID, KFName, ChatID, user.StaffName, EvaluateTypes, EvaluateIDs, PjContent, DateTime.Now);
                foreach (DataRow request in Messages(user.UserID).Select("消息类型 = '评价客服' AND 标识码 = " + Store.Quote(ChatID ?? "")))
                    request["是否已读"] = "是";
                Store.Save(user.UserID);
                return true;
            }
        }
    }
}
