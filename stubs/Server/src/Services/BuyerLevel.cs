using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the customer-level service (WebServiceBuyerLevel.asmx): table 客户级别信息, one
    /// row per level, 等级值 its place in the list (0, 1, 2, … as the client moves them) and
    /// 等级名称 its name.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceBuyerLevel : WebService
    {
        private static DataTable Levels(string userID)
        {
            return Store.Table(userID, "客户级别信息", "等级值:Int32", "等级名称", "说明");
        }

        private static DataRow ByName(DataTable levels, string name)
        {
            return levels.Select("等级名称 = " + Store.Quote(name ?? "")).FirstOrDefault();
        }

        private static DataRow ByLevel(DataTable levels, int level)
        {
            return levels.Select("等级值 = " + level).FirstOrDefault();
        }

        /// <summary>Swaps the places of two levels.</summary>
        private static bool Swap(string UserInfoString, int level, int other, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByLevel(levels, level), neighbour = ByLevel(levels, other);
                if (row == null || neighbour == null)
                {
                    errorMessage = "该客户级别不存在或无法移动。";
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
        public DataSet GetBuyerLevel(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable levels = Levels(Store.UserID(UserInfoString));
                return Store.Result(levels, levels.Select("", "等级值"));
            }
        }

        [WebMethod]
        public bool InsertBuyerLevel(string UserInfoString, int BuyerLevel, string BuyerLevelName, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                if ((BuyerLevelName ?? "").Trim() == "" || ByName(levels, BuyerLevelName) != null)
                {
                    errorMessage = "客户级别“" + BuyerLevelName + "”已存在或无效。";
                    return false;
                }
                DataRow row = levels.NewRow();
                row["用户编号"] = userID;
                row["等级值"] = BuyerLevel;
                row["等级名称"] = BuyerLevelName;
                row["说明"] = Memo;
                levels.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateBuyerLevel(string UserInfoString, string OldBuyerLevel, string BuyerLevel, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByName(levels, OldBuyerLevel);
                if (row == null)
                {
                    errorMessage = "客户级别“" + OldBuyerLevel + "”不存在。";
                    return false;
                }
                DataRow other = ByName(levels, BuyerLevel);
                if ((BuyerLevel ?? "").Trim() == "" || (other != null && other != row))
                {
                    errorMessage = "客户级别“" + BuyerLevel + "”已存在或无效。";
                    return false;
                }
                row["等级名称"] = BuyerLevel;
                row["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Removes the level; the ones after it move up a place.</summary>
        [WebMethod]
        public bool DeleteBuyerLevel(string UserInfoString, string ShortName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable levels = Levels(userID);
                DataRow row = ByName(levels, ShortName);
                if (row == null)
                {
                    errorMessage = "客户级别“" + ShortName + "”不存在。";
                    return false;
                }
                int level = (int)row["等级值"];
                row.Delete();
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
}
