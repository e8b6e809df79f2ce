using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the vendor's memo service (WebServiceMemo.asmx): the user's memos, one row per
    /// time (时间 is the key the client finds them by).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemo : WebService
    {
        private static DataTable Memos(string userID)
        {
            return Store.Table(userID, "记事信息", "时间:DateTime", "类型", "记事员工", "通知员工", "提醒类型",
                "提醒时间:DateTime", "记事内容", "处理状态");
        }

        private static DataRow Find(DataTable memos, DateTime time)
        {
            foreach (DataRow row in memos.Rows)
                if ((DateTime)row["时间"] == time)
                    return row;
            return null;
        }

        /// <summary>The memos from startToLoad to endToLoad (both included), in time order.</summary>
        [WebMethod]
        public DataSet GetMemoList(string UserInfoString, DateTime startToLoad, DateTime endToLoad, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable memos = Memos(Store.UserID(UserInfoString));
                DataRow[] rows = memos.Select("", "时间");
                return Store.Result(memos, Array.FindAll(rows, r => (DateTime)r["时间"] >= startToLoad && (DateTime)r["时间"] <= endToLoad));
            }
        }

        [WebMethod]
        public bool InsertMemo(string UserInfoString, DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, DateTime remindTime, string memo, string state, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable memos = Memos(userID);
                if (Find(memos, memoDate) != null)
                {
                    errorMessage = "该时间已有记事。";
                    return false;
                }
                DataRow row = memos.NewRow();
                row["用户编号"] = userID;
                Fill(row, memoDate, category, memoStaff, targetStaff, remind, remindTime, memo, state);
                memos.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemo(string UserInfoString, DateTime oldMemoDate, DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, DateTime remindTime, string memo, string state, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable memos = Memos(userID);
                DataRow row = Find(memos, oldMemoDate);
                if (row == null)
                    errorMessage = "记事不存在。";
                else if (memoDate != oldMemoDate && Find(memos, memoDate) != null)
                    errorMessage = "该时间已有记事。";
                if (errorMessage != "")
                    return false;
                Fill(row, memoDate, category, memoStaff, targetStaff, remind, remindTime, memo, state);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemoState(string UserInfoString, DateTime memoDate, string state, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(Memos(userID), memoDate);
                if (row == null)
                {
                    errorMessage = "记事不存在。";
                    return false;
                }
                row["处理状态"] = state;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteMemo(string UserInfoString, DateTime memoDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable memos = Memos(userID);
                DataRow row = Find(memos, memoDate);
                if (row == null)
                {
                    errorMessage = "记事不存在。";
                    return false;
                }
                memos.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// The first memo after findFromDate (the last one before it when reverse) whose text holds
        /// memoString. False with an empty errorMessage when there is none.
        /// </summary>
        [WebMethod]
        public bool FindNext(string UserInfoString, string memoString, bool reverse, DateTime findFromDate, ref DateTime foundDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow[] rows = Memos(Store.UserID(UserInfoString)).Select("", reverse ? "时间 DESC" : "时间");
                foreach (DataRow row in rows)
                {
                    DateTime time = (DateTime)row["时间"];
                    if ((reverse ? time < findFromDate : time > findFromDate) && row["记事内容"].ToString().Contains(memoString ?? ""))
                    {
                        foundDate = time;
                        return true;
                    }
                }
                return false;
            }
        }

        private static void Fill(DataRow row, DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, DateTime remindTime, string memo, string state)
        {
            row["时间"] = memoDate;
            row["类型"] = category;
            row["记事员工"] = memoStaff;
            row["通知员工"] = targetStaff;
            row["提醒类型"] = remind;
            row["提醒时间"] = remindTime;
            row["记事内容"] = memo;
            row["处理状态"] = state;
        }
    }
}
