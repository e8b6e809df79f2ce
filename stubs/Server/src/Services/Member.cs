using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the member service (WebServiceMemberBaseInfo.asmx). Members live in 会员基本信息,
    /// keyed by 往来单位名称 (the member card number, as the client reads it). Points are computed
    /// from the points journal 会员积分流水 (total and usable points, each 增加/减少, one line per
    /// bill under its 业务分类 and 票据编号; opening points are lines of 业务分类 "期初", cleared
    /// points of "清零"). Prepaid balances come from the top-up slips (会员充值单基本信息: 充值金额
    /// less 消费金额) when that table exists and the tills' uploaded top-ups less their card
    /// payments, less what was cleared (会员储值清零). Levels are
    /// 会员等级信息 (等级名称, 积分线): graded by total points (消费金额), total top-ups (充值金额)
    /// or prepaid balance (储值余额); other modes leave levels alone. The points rule is kept as the
    /// user's system parameters (系统参数信息). Card numbers follow the client's rules: 8 characters
    /// or more, the loose cards 00000000–00000049 always valid; a card is active until its 有效期.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberBaseInfo : WebService
    {
        static readonly string[] Columns = { "往来单位名称", "姓名", "密码", "身份证号", "性别", "称谓", "入会日期:DateTime",
            "生日:DateTime", "Email", "QQ", "MSN", "联系电话", "手机电话", "邮政编码", "邮政地址", "当前等级", "说明",
            "往来单位助记码", "有效", "有效期:DateTime" };

        static readonly string[] Grading = { "消费金额", "充值金额", "储值余额" };

        // The tables of this service; a 会员编号 in any other table is a bill that uses the member.
        static readonly string[] OwnTables = { "会员基本信息", "会员积分流水", "会员储值清零" };

        const string Opening = "期初", Cleared = "清零", NoLevel = "无等级";

        static DataTable List(string userID)
        {
            return Store.Table(userID, "会员基本信息", Columns);
        }

        internal static DataTable Journal(string userID)
        {
            return Store.Table(userID, "会员积分流水", "流水号:Int32", "会员编号", "日期:DateTime", "业务分类", "票据编号", "摘要",
                "总积分增加:Decimal", "总积分减少:Decimal", "可用积分增加:Decimal", "可用积分减少:Decimal");
        }

        static DataTable PrepaidCleared(string userID)
        {
            return Store.Table(userID, "会员储值清零", "会员编号", "日期:DateTime", "金额:Decimal");
        }

        static DataRow Find(string userID, string MID)
        {
            return List(userID).Select("往来单位名称 = " + Store.Quote((MID ?? "").Trim())).FirstOrDefault();
        }

        static bool NotFound(DataRow member, string MID, ref string errorMessage)
        {
            if (member != null)
                return false;
            errorMessage = "会员编号“" + MID + "”不存在。";
            return true;
        }

        // The member IDs of "\A\B\"; false (and the first unknown one named) unless all exist.
        static bool Members(string userID, string memberIDString, out List<DataRow> members, ref string errorMessage)
        {
            members = new List<DataRow>();
            foreach (string id in (memberIDString ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataRow member = Find(userID, id);
                if (NotFound(member, id, ref errorMessage))
                    return false;
                members.Add(member);
            }
            return true;
        }

        // A figure of a table another service keeps, typed or as text.
        static decimal Number(object value)
        {
            decimal number;
            if (value is decimal || value is int || value is double || value is long)
                return Convert.ToDecimal(value);
            return decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        static DataRow[] Lines(string userID, string MID)
        {
            return Journal(userID).Select("会员编号 = " + Store.Quote(MID));
        }

        /// <summary>Total [0] and usable [1] points of a member from the journal.</summary>
        static decimal[] Points(string userID, string MID)
        {
            DataRow[] lines = Lines(userID, MID);
            return new[] { lines.Sum(r => (decimal)r["总积分增加"] - (decimal)r["总积分减少"]),
                lines.Sum(r => (decimal)r["可用积分增加"] - (decimal)r["可用积分减少"]) };
        }

        static void Post(string userID, string MID, DateTime date, string category, string billID, string summary,
            decimal increaseTotal, decimal decreaseTotal, decimal increaseUsage, decimal decreaseUsage)
        {
            DataTable journal = Journal(userID);
            int number = journal.Select().Select(r => (int)r["流水号"]).DefaultIfEmpty(0).Max() + 1;
            journal.Rows.Add(userID, number, MID, date, category, billID, summary, increaseTotal, decreaseTotal, increaseUsage, decreaseUsage);
        }

        static DataRow[] TopUps(string userID, string MID)
        {
            DataSet data = Store.User(userID);
            return data.Tables.Contains("会员充值单基本信息") && data.Tables["会员充值单基本信息"].Columns.Contains("会员编号")
                ? data.Tables["会员充值单基本信息"].Select("会员编号 = " + Store.Quote(MID)) : new DataRow[0];
        }

        static decimal Sum(DataRow[] rows, string column)
        {
            return rows.Length == 0 || !rows[0].Table.Columns.Contains(column) ? 0 : rows.Sum(r => Number(r[column]));
        }

        internal static decimal PrepaidBalance(string userID, string MID)
        {
            DataRow[] topUps = TopUps(userID, MID);
            // The tills' top-ups and card payments (their uploaded bills), as the prepaid reports count them.
            decimal tills = POSAndMemberReports.PrepaidFlows(userID)
                .Where(f => (string)f[0] == MID && ((string)f[2] == "POS会员卡充值" || (string)f[2] == "会员卡消费"))
                .Sum(f => (decimal)f[5] - (decimal)f[6]);
            return Sum(topUps, "充值金额") - Sum(topUps, "消费金额") + tills
                - PrepaidCleared(userID).Select("会员编号 = " + Store.Quote(MID)).Sum(r => (decimal)r["金额"]);
        }

        /// <summary>
        /// Sets the member's level by the grading mode: the level with the highest 积分线 the
        /// member's figure reaches, 无等级 when it reaches none. Nothing changes for other modes or
        /// while no levels are defined.
        /// </summary>
        static void Grade(string userID, DataRow member, string gradeMode)
        {
            DataSet data = Store.User(userID);
            if (member == null || !Grading.Contains(gradeMode) || !data.Tables.Contains("会员等级信息"))
                return;
            DataRow[] levels = data.Tables["会员等级信息"].Select();
            if (levels.Length == 0)
                return;
            string MID = member["往来单位名称"].ToString();
            decimal figure = gradeMode == "充值金额" ? Sum(TopUps(userID, MID), "充值金额")
                : gradeMode == "储值余额" ? PrepaidBalance(userID, MID) : Points(userID, MID)[0];
            DataRow level = levels.Where(r => Number(r["积分线"]) <= figure).OrderByDescending(r => Number(r["积分线"])).FirstOrDefault();
            member["当前等级"] = level == null ? NoLevel : level["等级名称"];
        }

        /// <summary>The members given, with their points computed from the journal.</summary>
        static DataSet Answer(string userID, IEnumerable<DataRow> members)
        {
            DataSet result = Store.Result(List(userID), members);
            DataTable table = result.Tables[0];
            table.Columns.Add("当前总积分", typeof(decimal));
            table.Columns.Add("当前可用积分", typeof(decimal));
            foreach (DataRow row in table.Rows)
            {
                decimal[] points = Points(userID, row["往来单位名称"].ToString());
                row["当前总积分"] = points[0];
                row["当前可用积分"] = points[1];
            }
            return result;
        }

        // The client's card number rules: the loose cards 00000000–00000049 are valid without a
        // member; a number shorter than 8 characters is none of the user's.
        static bool LooseCard(string MID)
        {
            return MID.Length == 8 && string.CompareOrdinal(MID, "00000000") >= 0 && string.CompareOrdinal(MID, "00000050") < 0;
        }

        static void Fill(DataRow row, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate,
            DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address,
            string MemberLevel, string Memo, string aidCode, DateTime validDate)
        {
            row["姓名"] = MemberName;
            row["密码"] = Password;
            row["身份证号"] = ID;
            row["性别"] = Sex;
            row["称谓"] = Title;
            row["入会日期"] = JoinDate;
            row["生日"] = Birthday;
            row["Email"] = Email;
            row["QQ"] = QQ;
            row["MSN"] = MSN;
            row["联系电话"] = Tel;
            row["手机电话"] = MobTel;
            row["邮政编码"] = PostCode;
            row["邮政地址"] = Address;
            row["当前等级"] = MemberLevel;
            row["说明"] = Memo;
            row["往来单位助记码"] = aidCode;
            row["有效期"] = validDate;
        }

        // The rows of other tables that name the member in 会员编号 (its bills).
        static IEnumerable<DataRow> Bills(string userID, string MID)
        {
            foreach (DataTable table in Store.User(userID).Tables)
                if (!OwnTables.Contains(table.TableName) && table.Columns.Contains("会员编号"))
                    foreach (DataRow row in table.Select("会员编号 = " + Store.Quote(MID)))
                        yield return row;
        }

        static bool Used(string userID, string MID)
        {
            return Lines(userID, MID).Any(r => r["业务分类"].ToString() != Opening && r["业务分类"].ToString() != Cleared)
                || Bills(userID, MID).Any();
        }

        [WebMethod]
        public DataSet GetMemberBaseInfo(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                return Answer(userID, List(userID).Select("", "往来单位名称"));
            }
        }

        /// <summary>
        /// A new member, its points (TotalIntegral, UsageIntegral) posted as its opening line.
        /// </summary>
        [WebMethod]
        public bool InsertMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, int TotalIntegral, int UsageIntegral, string MemberLevel, string Memo, string aidCode, string Valid, DateTime validDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                MID = (MID ?? "").Trim();
                if (MID == "" || Find(userID, MID) != null)
                {
                    errorMessage = "会员编号“" + MID + "”已存在或无效。";
                    return false;
                }
                DataTable list = List(userID);
                DataRow row = list.NewRow();
                row["用户编号"] = userID;
                row["往来单位名称"] = MID;
                row["有效"] = Valid;
                Fill(row, MemberName, Password, ID, Sex, Title, JoinDate, Birthday, Email, QQ, MSN, Tel, MobTel, PostCode, Address,
                    MemberLevel, Memo, aidCode, validDate);
                list.Rows.Add(row);
                if (TotalIntegral != 0 || UsageIntegral != 0)
                    Post(userID, MID, JoinDate, Opening, "", "期初积分", TotalIntegral, 0, UsageIntegral, 0);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, MID);
                if (NotFound(row, MID, ref errorMessage))
                    return false;
                Fill(row, MemberName, Password, ID, Sex, Title, JoinDate, Birthday, Email, QQ, MSN, Tel, MobTel, PostCode, Address,
                    MemberLevel, Memo, aidCode, validDate);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>A member no bill names goes, with its opening and clearing lines.</summary>
        [WebMethod]
        public bool DeleteMemberBaseInfo(string UserInfoString, string ShortName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, ShortName);
                if (NotFound(row, ShortName, ref errorMessage))
                    return false;
                string MID = row["往来单位名称"].ToString();
                if (Used(userID, MID))
                {
                    errorMessage = "会员“" + MID + "”已被业务单据使用，不能删除。";
                    return false;
                }
                foreach (DataRow line in Lines(userID, MID).Concat(PrepaidCleared(userID).Select("会员编号 = " + Store.Quote(MID))))
                    line.Delete();
                row.Delete();
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool MemberIDExistInNetwork(string UserInfoString, string memberID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Find(Store.UserID(UserInfoString), memberID) != null;
        }

        /// <summary>A loose card or an existing member; false without a message for a number shorter than 8.</summary>
        [WebMethod]
        public bool IsValidMID(string UserInfoString, string MID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                MID = (MID ?? "").Trim();
                if (LooseCard(MID))
                    return true;
                if (MID.Length < 8)
                    return false;
                return !NotFound(Find(Store.UserID(UserInfoString), MID), MID, ref errorMessage);
            }
        }

        /// <summary>As IsValidMID, and the card's 有效期 not passed.</summary>
        [WebMethod]
        public bool IsValidAndActiveMID(string UserInfoString, string MID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!IsValidMID(UserInfoString, MID, ref errorMessage))
                    return false;
                DataRow row = Find(userID, MID);
                if (row != null && row["有效期"] != DBNull.Value && (DateTime)row["有效期"] < DateTime.Today)
                {
                    errorMessage = "会员卡“" + MID.Trim() + "”已于" + ((DateTime)row["有效期"]).ToString("yyyy-MM-dd") + "过期。";
                    return false;
                }
                return true;
            }
        }

        [WebMethod]
        public bool MemberIDUsed(string UserInfoString, string MemberID, ref string errorMessage)
        {
            lock (Store.Sync)
                return Used(Store.UserID(UserInfoString), (MemberID ?? "").Trim());
        }

        /// <summary>Renames a member, in its journal lines and in the bills that name it too.</summary>
        [WebMethod]
        public bool UpdateMemberID(string UserInfoString, string OldMemberID, string NewMemberID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, OldMemberID);
                if (NotFound(row, OldMemberID, ref errorMessage))
                    return false;
                NewMemberID = (NewMemberID ?? "").Trim();
                if (NewMemberID == "" || Find(userID, NewMemberID) != null)
                {
                    errorMessage = "会员编号“" + NewMemberID + "”已存在或无效。";
                    return false;
                }
                string MID = row["往来单位名称"].ToString();
                foreach (DataRow reference in Lines(userID, MID).Concat(PrepaidCleared(userID).Select("会员编号 = " + Store.Quote(MID)))
                    .Concat(Bills(userID, MID)).ToList())
                    reference["会员编号"] = NewMemberID;
                row["往来单位名称"] = NewMemberID;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Members whose number, name, mnemonic, phones, e-mail, QQ, MSN or ID card contain the keyword.</summary>
        [WebMethod]
        public DataSet FindMember(string UserInfoString, string keyword, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                string word = (keyword ?? "").Trim();
                string[] fields = { "往来单位名称", "姓名", "往来单位助记码", "手机电话", "联系电话", "Email", "QQ", "MSN", "身份证号" };
                return Answer(userID, List(userID).Select("", "往来单位名称")
                    .Where(r => fields.Any(f => r[f].ToString().IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)));
            }
        }

        [WebMethod]
        public bool UpdateMemberLevel(string UserInfoString, string MID, string MemberLevel, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, MID);
                if (NotFound(row, MID, ref errorMessage))
                    return false;
                row["当前等级"] = MemberLevel;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool ResetAllMemberLevel(string UserInfoString, string gradeMode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                foreach (DataRow member in List(userID).Select())
                    Grade(userID, member, gradeMode);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string GetMemberPassword(string UserInfoString, string memberID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = Find(Store.UserID(UserInfoString), memberID);
                return NotFound(row, memberID, ref errorMessage) ? "" : row["密码"].ToString();
            }
        }

        [WebMethod]
        public bool ClearPassword(string UserInfoString, string MID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, MID);
                if (NotFound(row, MID, ref errorMessage))
                    return false;
                row["密码"] = "";
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool ChangePassword(string UserInfoString, string MID, string oldPassword, string newPassword, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, MID);
                if (NotFound(row, MID, ref errorMessage))
                    return false;
                if (row["密码"].ToString() != (oldPassword ?? ""))
                {
                    errorMessage = "原消费密码不正确。";
                    return false;
                }
                row["密码"] = newPassword;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Brings each member's points and prepaid balance to zero and its level to 无等级.</summary>
        [WebMethod]
        public bool ClearIntegralAndMoneyBalance(string UserInfoString, string memberIDString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                List<DataRow> members;
                if (!Members(userID, memberIDString, out members, ref errorMessage))
                    return false;
                foreach (DataRow member in members)
                {
                    string MID = member["往来单位名称"].ToString();
                    decimal[] points = Points(userID, MID);
                    if (points[0] != 0 || points[1] != 0)
                        Post(userID, MID, DateTime.Now, Cleared, "", "积分清零", 0, points[0], 0, points[1]);
                    decimal balance = PrepaidBalance(userID, MID);
                    if (balance != 0)
                        PrepaidCleared(userID).Rows.Add(userID, MID, DateTime.Now, balance);
                    member["当前等级"] = NoLevel;
                }
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool SetMemberValidDate(string UserInfoString, string memberIDString, DateTime validDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                List<DataRow> members;
                if (!Members(userID, memberIDString, out members, ref errorMessage))
                    return false;
                foreach (DataRow member in members)
                    member["有效期"] = validDate;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Moves each member's 有效期 by addDays; 2999-12-31 (never expires) stays.</summary>
        [WebMethod]
        public bool MemberValidAddDays(string UserInfoString, string memberIDString, int addDays, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                List<DataRow> members;
                if (!Members(userID, memberIDString, out members, ref errorMessage))
                    return false;
                foreach (DataRow member in members)
                    if (member["有效期"] != DBNull.Value && (DateTime)member["有效期"] < new DateTime(2999, 12, 31))
                        member["有效期"] = ((DateTime)member["有效期"]).AddDays(addDays);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The member's online-query state: allowed (允许在线查询 of its online info), card not 有效, its online password.</summary>
        [WebMethod]
        public bool LoadSelectedMemberState(string UserInfoString, ref string oneMenberOnlineInfo, ref bool IsAllow, ref bool IsForbid, string memberID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(userID, memberID);
                if (NotFound(member, memberID, ref errorMessage))
                    return false;
                DataSet data = Store.User(userID);
                DataRow online = data.Tables.Contains("往来单位在线信息")
                    ? data.Tables["往来单位在线信息"].Select("往来单位名称 = " + Store.Quote(member["往来单位名称"].ToString())).FirstOrDefault() : null;
                IsAllow = online != null && online["允许在线查询"].ToString() == "是";
                IsForbid = member["有效"].ToString() == "否";
                oneMenberOnlineInfo = online == null ? "" : online["密码"].ToString();
                return true;
            }
        }

        // The points rule is kept as these system parameters.
        static readonly string[] RuleParameters = { "MemberIntegralMode", "MemberIntegralStartDate", "MemberAutoGrade", "MemberIntegralRate", "MemberFunctionState" };

        static DataTable Parameters(string userID)
        {
            return Store.Table(userID, "系统参数信息", "参数名称", "参数值");
        }

        static string Parameter(string userID, string name)
        {
            DataRow row = Parameters(userID).Select("参数名称 = " + Store.Quote(name)).FirstOrDefault();
            return row == null ? "" : row["参数值"].ToString();
        }

        /// <summary>One row: 积分方式, 开始日期, 自动升级方式, 积分比例, 功能状态.</summary>
        [WebMethod]
        public DataSet GetMemberIntegralRule(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable rule = new DataTable("会员积分规则");
                rule.Columns.Add("积分方式");
                rule.Columns.Add("开始日期", typeof(DateTime));
                rule.Columns.Add("自动升级方式");
                rule.Columns.Add("积分比例", typeof(decimal));
                rule.Columns.Add("功能状态");
                DateTime start;
                rule.Rows.Add(Parameter(userID, RuleParameters[0]),
                    DateTime.TryParse(Parameter(userID, RuleParameters[1]), CultureInfo.InvariantCulture, DateTimeStyles.None, out start) ? (object)start : DBNull.Value,
                    Parameter(userID, RuleParameters[2]), Number(Parameter(userID, RuleParameters[3])), Parameter(userID, RuleParameters[4]));
                DataSet result = new DataSet();
                result.Tables.Add(rule);
                return result;
            }
        }

        [WebMethod]
        public bool UpdateIntegralRule(string UserInfoString, string IntegralMode, DateTime StartDate, string AutoGrade, decimal IntegralRate, string FunctionState, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable parameters = Parameters(userID);
                string[] values = { IntegralMode, StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), AutoGrade,
                    IntegralRate.ToString(CultureInfo.InvariantCulture), FunctionState };
                for (int i = 0; i < RuleParameters.Length; i++)
                {
                    DataRow row = parameters.Select("参数名称 = " + Store.Quote(RuleParameters[i])).FirstOrDefault();
                    if (row == null)
                    {
                        row = parameters.NewRow();
                        row["用户编号"] = userID;
                        row["参数名称"] = RuleParameters[i];
                        parameters.Rows.Add(row);
                    }
                    row["参数值"] = values[i];
                }
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>A bill's points line (one per 业务分类 and 票据编号); the member is graded afterwards.</summary>
        [WebMethod]
        public bool InsertIntegral(string UserInfoString, string MID, DateTime BillDate, string OperationCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(userID, MID);
                if (NotFound(member, MID, ref errorMessage))
                    return false;
                if (BillLines(userID, OperationCategory, BillID).Length > 0)
                {
                    errorMessage = "单据“" + BillID + "”的会员积分已存在。";
                    return false;
                }
                Post(userID, member["往来单位名称"].ToString(), BillDate, OperationCategory, BillID, Abstract,
                    IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral);
                Grade(userID, member, AutoGrade);
                Store.Save(userID);
                return true;
            }
        }

        static DataRow[] BillLines(string userID, string category, string billID)
        {
            return Journal(userID).Select("业务分类 = " + Store.Quote(category ?? "") + " AND 票据编号 = " + Store.Quote(billID ?? ""));
        }

        /// <summary>Rewrites a bill's points line (OldCategory, BillID) for MID; both members are graded afterwards.</summary>
        [WebMethod]
        public bool UpdateIntegral(string UserInfoString, string MID, string OldMID, DateTime BillDate, string OperationCategory, string OldCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(userID, MID);
                if (NotFound(member, MID, ref errorMessage))
                    return false;
                List<DataRow> formerMembers = new List<DataRow>();
                foreach (DataRow line in BillLines(userID, OldCategory, BillID))
                {
                    formerMembers.Add(Find(userID, line["会员编号"].ToString()));
                    line.Delete();
                }
                Post(userID, member["往来单位名称"].ToString(), BillDate, OperationCategory, BillID, Abstract,
                    IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral);
                foreach (DataRow former in formerMembers)
                    Grade(userID, former, AutoGrade);
                Grade(userID, member, AutoGrade);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteIntegral(string UserInfoString, string MID, string OperationCategory, string BillID, string AutoGrade, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow[] lines = BillLines(userID, OperationCategory, BillID).Where(r => string.Equals(r["会员编号"].ToString(),
                    (MID ?? "").Trim(), StringComparison.OrdinalIgnoreCase)).ToArray();
                if (lines.Length == 0)
                {
                    errorMessage = "会员“" + MID + "”没有单据“" + BillID + "”的积分。";
                    return false;
                }
                foreach (DataRow line in lines)
                    line.Delete();
                Grade(userID, Find(userID, MID), AutoGrade);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Whether the bill has a points line; MID is set to its member.</summary>
        [WebMethod]
        public bool IntegralItemExist(string UserInfoString, string OperationCategory, string BillID, ref string MID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow line = BillLines(Store.UserID(UserInfoString), OperationCategory, BillID).FirstOrDefault();
                if (line == null)
                    return false;
                MID = line["会员编号"].ToString();
                return true;
            }
        }

        /// <summary>
        /// The member's points lines from BeginDate to EndDate (whole days), each with the totals
        /// after it, starting from the totals before the range; all members' lines (each member's
        /// totals on their own) when MemberID is "" or "%".
        /// </summary>
        [WebMethod]
        public DataSet GetMemberIntegralBook(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable book = new DataTable("会员积分明细账");
                foreach (string column in new[] { "流水号:Int32", "会员编号", "日期:DateTime", "业务分类", "票据编号", "摘要", "总积分增加:Decimal",
                    "总积分减少:Decimal", "可用积分增加:Decimal", "可用积分减少:Decimal", "总积分余额:Decimal", "可用积分余额:Decimal" })
                {
                    string[] parts = column.Split(':');
                    book.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
                }
                DataSet result = new DataSet();
                result.Tables.Add(book);
                bool all = MemberID == "" || MemberID == "%";
                if (!all && NotFound(Find(userID, MemberID), MemberID, ref errorMessage))
                    return result;
                var totals = new Dictionary<string, decimal[]>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow line in Journal(userID).Select(all ? "" : "会员编号 = " + Store.Quote(MemberID.Trim()), "日期, 流水号"))
                {
                    string MID = line["会员编号"].ToString();
                    decimal[] total;
                    if (!totals.TryGetValue(MID, out total))
                        totals[MID] = total = new decimal[2];
                    DateTime date = (DateTime)line["日期"];
                    if (date >= EndDate.Date.AddDays(1))
                        continue;
                    total[0] += (decimal)line["总积分增加"] - (decimal)line["总积分减少"];
                    total[1] += (decimal)line["可用积分增加"] - (decimal)line["可用积分减少"];
                    if (date >= BeginDate.Date)
                        book.Rows.Add(line["流水号"], MID, date, line["业务分类"], line["票据编号"], line["摘要"], line["总积分增加"],
                            line["总积分减少"], line["可用积分增加"], line["可用积分减少"], total[0], total[1]);
                }
                return result;
            }
        }

        [WebMethod]
        public bool GetMemberIntegralInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal TotalIntegral, ref decimal UsageIntegral, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(userID, MemberID);
                if (member == null)
                    return false;
                decimal[] points = Points(userID, member["往来单位名称"].ToString());
                MemberName = member["姓名"].ToString();
                MemberLevel = member["当前等级"].ToString();
                TotalIntegral = points[0];
                UsageIntegral = points[1];
                return true;
            }
        }

        [WebMethod]
        public bool GetMemberPrepaidInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal prepaidBalance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow member = Find(userID, MemberID);
                if (member == null)
                    return false;
                MemberName = member["姓名"].ToString();
                MemberLevel = member["当前等级"].ToString();
                prepaidBalance = PrepaidBalance(userID, member["往来单位名称"].ToString());
                return true;
            }
        }
    }
}
