using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the referral programme (WebServiceRecommend.asmx). A user's referral data are
    /// parameters (推荐信息: 参数名称, 参数值): 推荐码, the user's own code, given on first request as
    /// "TJ" + the user ID, so that a code names the user it belongs to; 推荐人推荐码 and 推荐人编号,
    /// the recommender the user entered; others only if seeded.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceRecommend : WebService
    {
        static DataTable Info(string userID)
        {
            return Store.Table(userID, "推荐信息", "参数名称", "参数值");
        }

        static string Get(string userID, string name)
        {
            DataRow[] found = Info(userID).Select("参数名称 = " + Store.Quote(name));
            return found.Length > 0 ? found[0]["参数值"].ToString() : "";
        }

        static void Set(string userID, string name, string value)
        {
            DataTable info = Info(userID);
            DataRow[] found = info.Select("参数名称 = " + Store.Quote(name));
            (found.Length > 0 ? found[0] : info.Rows.Add(userID, name))["参数值"] = value;
        }

        // The user whose referral code this is ("" when none is), other than userID itself.
        static string Owner(string userID, string code, ref string errorMessage)
        {
            code = code ?? "";
            string owner = code.StartsWith("TJ") ? code.Substring(2) : "";
            if (owner == "" || Get(owner, "推荐码") != code)
                errorMessage = "推荐码“" + code + "”无效。";
            else if (owner == userID)
                errorMessage = "不能填写自己的推荐码。";
            return errorMessage == "" ? owner : "";
        }

        [WebMethod]
        public DataSet LoadRecommendInfo(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable info = Info(Store.UserID(UserInfoString));
                return Store.Result(info, info.Select());
            }
        }

        [WebMethod]
        public bool GetRecommendCode(string UserInfoString, ref string RecommendCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                RecommendCode = Get(userID, "推荐码");
                if (RecommendCode == "")
                {
                    RecommendCode = "TJ" + userID;
                    Set(userID, "推荐码", RecommendCode);
                    Store.Save(userID);
                }
                return true;
            }
        }

        [WebMethod]
        public bool IsValidRecommendUserCode(string UserInfoString, string RecommendUserCode, ref string RecommendUserID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                RecommendUserID = Owner(Store.UserID(UserInfoString), RecommendUserCode, ref errorMessage);
                return errorMessage == "";
            }
        }

        /// <summary>The recommender the user entered ("" and "" when none).</summary>
        [WebMethod]
        public bool GetMYRecommenderInfo(string UserInfoString, ref string MyRecommenderCode, ref string MyRecommenderID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                MyRecommenderCode = Get(userID, "推荐人推荐码");
                MyRecommenderID = Get(userID, "推荐人编号");
                return true;
            }
        }

        /// <summary>Saves the recommender if the code is valid and belongs to MyRecommenderID.</summary>
        [WebMethod]
        public bool SaveMYRecommenderInfo(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                string owner = Owner(userID, MyRecommenderCode, ref errorMessage);
                if (errorMessage == "" && owner != MyRecommenderID)
                    errorMessage = "推荐码与推荐人编号不符。";
                if (errorMessage != "")
                    return false;
                Set(userID, "推荐人推荐码", MyRecommenderCode);
                Set(userID, "推荐人编号", MyRecommenderID);
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>
    /// Stands in for the questionnaire (WebServiceSurvey.asmx): the questions (调查问题: 问题编号,
    /// 问题, 答案0–答案3 and 选项数, the number of answers offered), empty unless seeded; the answers
    /// given (调查回答) and the feedback written (调查反馈), with who gave them and when.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSurvey : WebService
    {
        static DataTable Questions(string userID)
        {
            return Store.Table(userID, "调查问题", "问题编号", "问题", "答案0", "答案1", "答案2", "答案3", "选项数:Int32");
        }

        [WebMethod]
        public DataSet GetQuestionList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable questions = Questions(Store.UserID(UserInfoString));
                return Store.Result(questions, questions.Select("", "问题编号"));
            }
        }

        /// <summary>Records the answer (0 to 选项数 - 1) to a question held.</summary>
        [WebMethod]
        public bool FeendBack(string UserInfoString, string QuestionNumber, int Answer)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                DataRow[] question = Questions(user.UserID).Select("问题编号 = " + Store.Quote(QuestionNumber ?? ""));
                if (question.Length == 0 || Answer < 0 || Answer >= (int)question[0]["选项数"])
                    return false;
                Store.Table(user.UserID, "调查回答", "问题编号", "答案:Int32", "员工姓名", "回答时间:DateTime")
                    .Rows.Add(user.UserID, QuestionNumber, Answer, user.StaffName, DateTime.Now);
                Store.Save(user.UserID);
                return true;
            }
        }

        [WebMethod]
        public bool FeendBackText(string UserInfoString, string FeedBackText)
        {
            lock (Store.Sync)
            {
                ClassUserInfo user = new ClassUserInfo(UserInfoString);
                if ((FeedBackText ?? "").Trim() == "")
                    return false;
                Store.Table(user.UserID, "调查反馈", "反馈内容", "员工姓名", "反馈时间:DateTime")
                    .Rows.Add(user.UserID, FeedBackText, user.StaffName, DateTime.Now);
                Store.Save(user.UserID);
                return true;
            }
        }
    }

    /// <summary>Stands in for the help list (WebServiceHelp.asmx): 帮助信息, empty unless seeded.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceHelp : WebService
    {
        [WebMethod]
        public DataSet GetHelpList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable help = Store.Table(Store.UserID(UserInfoString), "帮助信息", "序号:Int32", "标题", "内容", "链接");
                return Store.Result(help, help.Select("", "序号"));
            }
        }
    }

    /// <summary>
    /// Stands in for the ad service (WebServiceAD.asmx), empty unless seeded: the user's ad
    /// schedule (广告计划, one row per 播出序号 with its daily limits, fees and 费用状态), the ads'
    /// content (广告内容; 广告类型 "1" with a title, "2" without), the forum address and ads per round
    /// (广告参数). Each play or click reported is recorded (广告反馈); the schedule's 已播出数 and
    /// 已点击数 are today's records.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceAD : WebService
    {
        static DataTable Plan(string userID)
        {
            return Store.Table(userID, "广告计划", "播出序号:Int32", "广告编号", "广告客户编号", "广告提交单编号", "每天最多单播数:Int32",
                "每天最多点击数:Int32", "费用状态", "单播费用:Decimal", "点击费用:Decimal", "单播返点:Decimal", "点击返点:Decimal");
        }

        static DataTable Content(string userID)
        {
            return Store.Table(userID, "广告内容", "广告编号", "广告类型", "标题文字", "标题字体", "标题大小", "标题颜色", "广告文字", "广告字体",
                "广告大小", "广告颜色", "背景颜色", "链接");
        }

        static DataTable Feedback(string userID)
        {
            return Store.Table(userID, "广告反馈", "播出序号:Int32", "广告编号", "广告客户编号", "广告提交单编号", "反馈时间:DateTime", "用户IP",
                "是否点击", "应付费用:Decimal", "返点:Decimal");
        }

        // The ad's content row, or null with errorMessage set.
        static DataRow Ad(string userID, string ADID, ref string errorMessage)
        {
            DataRow[] found = Content(userID).Select("广告编号 = " + Store.Quote(ADID ?? ""));
            if (found.Length == 0)
                errorMessage = "广告“" + ADID + "”不存在。";
            return found.Length > 0 ? found[0] : null;
        }

        [WebMethod]
        public DataSet GetADList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable plan = Plan(userID).Copy();
                plan.Columns.Add("已播出数", typeof(int));
                plan.Columns.Add("已点击数", typeof(int));
                DataRow[] today = Feedback(userID).Select().Where(r => ((DateTime)r["反馈时间"]).Date == DateTime.Today).ToArray();
                foreach (DataRow row in plan.Rows)
                {
                    DataRow[] played = today.Where(r => r["播出序号"].Equals(row["播出序号"])).ToArray();
                    row["已播出数"] = played.Length;
                    row["已点击数"] = played.Count(r => r["是否点击"].ToString() == "是");
                }
                return Store.Result(plan, plan.Select("", "播出序号"));
            }
        }

        [WebMethod]
        public string GetADType(string UserInfoString, string ADID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow ad = Ad(Store.UserID(UserInfoString), ADID, ref errorMessage);
                return ad == null ? "" : ad["广告类型"].ToString();
            }
        }

        [WebMethod]
        public bool GetADURLParameters(string UserInfoString, ref string DiscusURL, ref int OnceShowADCount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow[] found = Store.Table(Store.UserID(UserInfoString), "广告参数", "论坛地址", "每轮广告数:Int32").Select();
                if (found.Length == 0)
                    return false;
                DiscusURL = found[0]["论坛地址"].ToString();
                OnceShowADCount = found[0]["每轮广告数"] is int ? (int)found[0]["每轮广告数"] : 0;
                return true;
            }
        }

        [WebMethod]
        public bool LoadAD1(string UserInfoString, string ADID, ref string TitleText, ref string TitleFont, ref string TitleSize, ref string TitleColor, ref string ADText, ref string ADFont, ref string ADSize, ref string ADColor, ref string BackGroundColor, ref string Link, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow ad = Ad(Store.UserID(UserInfoString), ADID, ref errorMessage);
                if (ad == null)
                    return false;
                TitleText = ad["标题文字"].ToString();
                TitleFont = ad["标题字体"].ToString();
                TitleSize = ad["标题大小"].ToString();
                TitleColor = ad["标题颜色"].ToString();
                return LoadAD2(UserInfoString, ADID, ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link, ref errorMessage);
            }
        }

        [WebMethod]
        public bool LoadAD2(string UserInfoString, string ADID, ref string ADText, ref string ADFont, ref string ADSize, ref string ADColor, ref string BackGroundColor, ref string Link, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow ad = Ad(Store.UserID(UserInfoString), ADID, ref errorMessage);
                if (ad == null)
                    return false;
                ADText = ad["广告文字"].ToString();
                ADFont = ad["广告字体"].ToString();
                ADSize = ad["广告大小"].ToString();
                ADColor = ad["广告颜色"].ToString();
                BackGroundColor = ad["背景颜色"].ToString();
                Link = ad["链接"].ToString();
                return true;
            }
        }

        /// <summary>Records a play (and click) of a scheduled ad; answers the schedule's 费用状态.</summary>
        [WebMethod]
        public bool FeedBack(string UserInfoString, int PlayOrder, string ADID, string CustomerID, string ASPNo, DateTime FeedTime, string UserIP, bool LinkClicked, decimal ConsumeAmountDue, decimal LegalRebatePoint, ref string MoneyState, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow[] plan = Plan(userID).Select("播出序号 = " + PlayOrder + " AND 广告编号 = " + Store.Quote(ADID ?? ""));
                if (plan.Length == 0)
                {
                    errorMessage = "广告计划不存在。";
                    return false;
                }
                Feedback(userID).Rows.Add(userID, PlayOrder, ADID, CustomerID, ASPNo, FeedTime, UserIP, LinkClicked ? "是" : "否",
                    ConsumeAmountDue, LegalRebatePoint);
                MoneyState = plan[0]["费用状态"].ToString();
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>
    /// Stands in for the camera list (WebServiceVideo.asmx): 摄像机信息, the user's own cameras
    /// ("User") or the demo account's (摄像机演示账户, "All"), empty unless seeded.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceVideo : WebService
    {
        [WebMethod]
        public DataSet GetVideoList(string UserInfoString, string LoadMode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                if (LoadMode != "User" && LoadMode != "All")
                {
                    errorMessage = "装载模式“" + LoadMode + "”无效。";
                    return new DataSet();
                }
                DataTable cameras = Store.Table(LoadMode == "User" ? Store.UserID(UserInfoString) : "摄像机演示账户", "摄像机信息",
                    "摄像机名称", "摄像机机身编号", "设备类型", "内网IP", "端口号", "账户", "密码", "翻转图像", "保存路径", "录像时间间隔:Int32", "绑定的cpu号");
                return Store.Result(cameras, cameras.Select("", "摄像机名称"));
            }
        }
    }
}
