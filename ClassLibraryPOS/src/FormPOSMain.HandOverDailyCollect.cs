/*
 * Supports the POS main form's shift handover (交班), daily settlement (日结账), identifier
 * synchronisation and base-data download. The query methods each open the local OleDb connection
 * around a single ExecuteScalar or reader call and return their figures through ref parameters. A
 * bool result tells whether the queries ran, and every OleDbError detail plus a fixed error code
 * is appended to a caller-owned errorMessage string. The handover and daily-settlement totals
 * filter sales by this POS's identifier, the current staff name and, for daily settlement, today's
 * date. DownLoadAllBaseInfo loops until POS parameters are obtained or the user quits, then
 * reloads system parameters and the merchandise list and starts a new sale.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using System.Web.Services.Protocols;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// Summary description for FormPOSMain.
    /// </summary>
    public partial class FormPOSMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// 汇总交班金额
        /// </summary>
        /// <param name="TotalMoney"></param>
        /// <param name="GatherMoney"></param>
        /// <param name="DueMoney"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool GetHandOverSummary(ref decimal TotalMoney, ref decimal GatherMoney
            , ref decimal DueMoney, ref string errorMessage)
        {
            // Stays false unless both queries finish; if the second query throws, TotalMoney has
            // already been set while GatherMoney keeps the caller's value.
            bool booReturn = false;
            OleDbConnection myCon;
            OleDbCommand myCmd;
            Object obj;
            Object objGather;
            int Counter;

            try
            {
                // One connection object serves both queries and is opened and closed around each
                // ExecuteScalar, so nothing stays open between them.
                myCon = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
                // Sums 销售收入 over this POS's rows by the current operator that are not yet handed
                // over (是否已交班='否'); OleDb binds ? placeholders by position, so the two parameters
                // must be added in this order and their names are ignored.
                myCmd = new OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE POS机编号=?"
                    + " AND 是否已交班='否' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSID", POSParameters.POSID);
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);

                myCmd.Connection.Open();
                obj = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                // SUM over zero matching rows yields DBNull rather than 0, so the empty case is
                // mapped to zero explicitly.
                if (obj != null && !Convert.IsDBNull(obj))
                {
                    TotalMoney = decimal.Parse(obj.ToString());
                }
                else
                {
                    TotalMoney = 0;
                }

                // Same filter plus 结账状态='已结账', so the result covers only the settled subset of the
                // rows counted above.
                myCmd = new OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE POS机编号=?"
                    + " AND 是否已交班='否' AND 结账状态='已结账' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSID", POSParameters.POSID);
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);

                myCmd.Connection.Open();
                objGather = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objGather != null && !Convert.IsDBNull(objGather))
                {
                    GatherMoney = decimal.Parse(objGather.ToString());
                }
                else
                {
                    GatherMoney = 0;
                }

                // The unsettled remainder, e.g. 500 in total with 320 settled gives DueMoney 180.
                DueMoney = TotalMoney - GatherMoney;

                booReturn = true;
            }
            catch (OleDbException myerror)
            {
                // Every OleDbError in the exception is listed with its index, message and source,
                // appended to whatever text the caller already passed in.
                for (Counter = 0; Counter < myerror.Errors.Count; Counter++)
                {
                    errorMessage = errorMessage
                        + "Index #" + Counter + "\n"
                        + "Message: " + myerror.Errors[Counter].Message + "\n"
                        + "Source: " + myerror.Errors[Counter].Source + "\n";
                }
                // The fixed code line is appended after the provider details; the method then
                // returns false.
                errorMessage = errorMessage + "错误代码：0504281210。汇总本班次销售信息失败。\n";
            }
            return booReturn;
        }
        /// <summary>
        /// 获得最大交班单编号
        /// </summary>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>最大交班单编号</returns>
        private string GetMaxHandOverID(ref string errorMessage)
        {
            // Only an OleDbException leaves this empty, so callers can test for "" to detect
            // failure.
            string strHandOverID = "";
            try
            {
                OleDbConnection myCon = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
                
                // MAX on this key is taken per 用户编号, not per POS, and the column's own ordering
                // decides which value is largest.
                OleDbCommand myCmd = new OleDbCommand(
                    "SELECT MAX(POS交班单编号) FROM POS交班记录 WHERE 用户编号=?"
                    , myCon);
                // The single ? placeholder receives the user identifier.
                myCmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID);
                myCmd.Connection.Open();
                object objHandOverID = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                // When there are no handover records the query returns DBNull, which falls to the
                // seeded value below.
                if (objHandOverID != null && !Convert.IsDBNull(objHandOverID))
                {
                    strHandOverID = objHandOverID.ToString();
                }
                else
                {
                    // Seeds the numbering from the POS identifier followed by six zeros; if POSID
                    // were "12", the result would be "12000000".
                    strHandOverID = POSParameters.POSID + "000000";
                }
            }
            catch (OleDbException myerror)
            {
                for (int i = 0; i < myerror.Errors.Count; i++)
                {
                    errorMessage = errorMessage
                        + "Index #" + i + "\n"
                        + "Message: " + myerror.Errors[i].Message + "\n"
                        + "Source: " + myerror.Errors[i].Source + "\n";
                }
                // Appended after the per-error details, so the message reads from provider detail
                // to summary.
                errorMessage = errorMessage + "错误代码：0504281226。获得最大交班单编号失败。\n";
            }
            return strHandOverID;
        }
        /// <summary>
        /// 获得指定交班单的交班金额
        /// </summary>
        /// <param name="HandOverID">交班单编号</param>
        /// <param name="LastTotalMoney">总金额</param>
        /// <param name="LastGatherMoney">交款金额</param>
        /// <param name="LastDueMoney">应交金额</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>处理结果</returns>
        private bool GetHandOverInfo(string HandOverID
            , ref decimal LastTotalMoney, ref decimal LastGatherMoney
            , ref decimal LastDueMoney, ref string errorMessage)
        {
            // Stays false only on OleDbException; "record not found" is reported through the -1
            // values below, not through this flag.
            bool booReturn = false;
            OleDbConnection myCon;
            OleDbCommand myCmd;
            OleDbDataReader myReader;
            int Counter;

            try
            {
                myCon = new OleDbConnection(ClassStaticData.LocalConnectionString);
                // The three placeholders are bound in order: user identifier, handover number,
                // staff name.
                myCmd = new OleDbCommand("SELECT 总销售额, 结账销售额, 赊账销售额 FROM POS交班记录 WHERE 用户编号=?"
                    + " AND POS交班单编号=?"
                    + " AND 交班收款员=?", myCon);
                // The record must belong to the current user and staff member, so another
                // cashier's handover number yields no row.
                myCmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID);
                myCmd.Parameters.AddWithValue("@HandOverID", HandOverID);
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();

                // Only the first matching row is read; further rows are ignored.
                myReader = myCmd.ExecuteReader();
                if (myReader.Read())
                {
                    // A NULL column leaves the caller's variable untouched, so callers should
                    // initialise all three before calling.
                    if (!myReader.IsDBNull(0))
                    {
                        // GetDecimal throws InvalidCastException if the provider reports a
                        // non-decimal type, and only OleDbException is caught here.
                        LastTotalMoney = myReader.GetDecimal(0);
                    }
                    if (!myReader.IsDBNull(1))
                    {
                        LastGatherMoney = myReader.GetDecimal(1);
                    }
                    if (!myReader.IsDBNull(2))
                    {
                        LastDueMoney = myReader.GetDecimal(2);
                    }
                }
                else
                {
                    // -1 marks "no such handover record" while the method still returns true.
                    LastTotalMoney = -1;
                    LastGatherMoney = -1;
                    LastDueMoney = -1;
                }

                // Closing the connection also ends the open reader.
                myCmd.Connection.Close();

                booReturn = true;
            }
            catch (OleDbException myerror)
            {
                for (Counter = 0; Counter < myerror.Errors.Count; Counter++)
                {
                    errorMessage = errorMessage
                        + "Index #" + Counter + "\n"
                        + "Message: " + myerror.Errors[Counter].Message + "\n"
                        + "Source: " + myerror.Errors[Counter].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0504281230。获得交班单详细信息失败。\n";
            }
            return booReturn;
        }
        /// <summary>
        /// 顾客暂欠货款销售。
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool OnCredit(ref string errorMessage)
        {
            // The result depends only on how the credit dialog is closed.
            bool booReturn = false;
            // The current sale total is handed to the credit dialog together with the
            // price-editing and below-minimum-price permissions and the member flag.
            decimal decTotalMoney = GetTotalMoney();
            FormPOSOnCredit formPOSOnCredit = new FormPOSOnCredit(this, decTotalMoney, POSParameters.AllowModifyPrice
                , ClassStaticData.SystemParameter.AllowLowThanMinPrice, IsMemberBuying);
            // Modal on this form; only DialogResult.Yes counts as success, so Cancel or closing
            // the window returns false.
            DialogResult dlgResult = formPOSOnCredit.ShowDialog(this);
            if (dlgResult == DialogResult.Yes)
            {
                booReturn = true;
            }
            return booReturn;
        }
        /// <summary>
        /// 更新POS销售单基本信息数据表的总价字段值。
        /// </summary>
        /// <param name="TotalMoney">总金额</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>处理结果</returns>
        private bool UpdateTotalMoney(decimal TotalMoney, ref string errorMessage)
        {
            // The sale row is located by the trimmed text of the sale number box together with the
            // current user identifier.
            string SaleID = textBoxSellID.Text.Trim();

            // Delegates to LocalUpdate, which writes TotalMoney into the 总金额 column of the
            // matching 销售单 row and passes back its success flag and any error text.
            return ClassDatabase.LocalUpdate(ClassStaticData.LocalConnectionString
                    , "POS销售单基本信息", "用户编号"
                    , POSRunningState.UserID
                    , "销售单编号", SaleID
                    , "总金额", TotalMoney, ref errorMessage);
        }
        /// <summary>
        /// After the user confirms, runs the daily settlement only when the hung-up check succeeds
        /// and finds no hung-up sales; otherwise it explains why and stops.
        /// </summary>
        private void buttonDailyCollect_Click(object sender, System.EventArgs e)
        {
            if (ClassStaticData.ShowMessage(this,
                "日结账操作会将自上一次日结账之后的所有销售数据上传到网上并记账。\n\n您要开始做日结账吗？"
                    ,"请确认日结账操作"
                    , MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // InfoString doubles as the error channel: a non-empty value after ExistHungUp
                // means the check itself failed, whatever bool it returned.
                string InfoString = "";
                bool ExistHungUpSell = ExistHungUp(ref InfoString);
                if (InfoString == "")
                {
                    // Upload runs only when no hung-up sales exist, and the status label changes
                    // only when UploadSellInfoAndAccount reports success.
                    if (!ExistHungUpSell)
                    {
                        if (UploadSellInfoAndAccount(ref InfoString))
                        {
                            labelCheckOut.Text = "已日结账";
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this
                            , "系统中还有被挂单的销售单，现在不能日结账，请先处理所有被挂单的销售单（将其结账、赊账或删除）。"
                            , "有未完成工作不能日结账", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Focus moves to the resume button so the cashier can go straight to the
                        // hung-up sales.
                        buttonResume.Focus();
                    }
                }
                else
                {
                    // The failure code is appended to the check's own error text before it is
                    // shown.
                    InfoString = InfoString + "错误代码：0504270853。检查销售单结账状态失败。\n";
                    ClassStaticData.ShowMessage(this, InfoString
                        , "检查销售单结账状态失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 检查是否存在未交班的销售记录。
        /// </summary>
        /// <param name="errorMessage">错误信息。</param>
        /// <returns>是否存在未交班的销售记录。</returns>
        private bool ExistUnHandOver(ref string errorMessage)
        {
            // True when any row has the given user, POS, operator and 是否已交班='否' values; the
            // outcome of the lookup itself is reported through errorMessage.
            return ClassDatabase.LocalDataExist(ClassStaticData.LocalConnectionString
                , "POS销售单基本信息", "用户编号", POSRunningState.UserID
                , "POS机编号", POSParameters.POSID
                , "操作员", POSRunningState.StaffName
                , "是否已交班", "否", ref errorMessage);
        }
        /// <summary>
        /// Computes today's figures for this POS and operator with seven separate SUM queries and
        /// derives two totals from them; every ref output is overwritten when all queries succeed.
        /// </summary>
        private bool GetDailyCollectSummary(
            ref decimal XiaoShouJinE, ref decimal TuiHuoJinE
            , ref decimal XiaoShouJingE, ref decimal WeiShouShouHuoKuan
            , ref decimal ShiShouShouHuoKuan, ref decimal HuiYuanKaChongZhiJinE, ref decimal ShouSheZhangKuan
            , ref decimal ShiShouJinE, ref decimal HuiYuanKaChuZhiXiaoFeiJinE, ref string errorMessage)
        {
            bool booReturn = false;
            // The window runs from 00:00 to 23:59:59 of the local current date and is computed
            // once, so every query uses the same bounds.
            DateTime MyNow = System.DateTime.Now;
            string DateString = MyNow.ToString("yyyy-MM-dd");
            DateTime DateTimeStart = DateTime.Parse(DateString + " 0:0");
            DateTime DateTimeEnd = DateTime.Parse(DateString + " 23:59:59");
            // Prefix pattern matched against 销售单编号 with LIKE, as the existing comment explains.
            string LikeString = POSParameters.POSID + "%";

            OleDbConnection myCon;
            OleDbCommand myCmd;
            Object objXiaoShou;
            Object objTuiHuo;
            Object objWeiShou;
            Object objShiShou;
            Object objShouShe;
            Object objHuiYuanKaXiaoFei;
            Object objHuiYuanKaChongZhi;
            int Counter;

            try
            {
                myCon = new OleDbConnection(ClassStaticData.LocalConnectionString);
                // 自前一次日结账后，操作员进行每一笔销售，应该在“POS销售单基本信息”数据表中生成一条记录。
                // 在生成每一笔销售记录时，应该已经把“POS机编号”正确的填写，且3个字段的数据类型都是文本，
                // 所以，可以通过“销售单编号”LIKE “POS机编号 & ‘%’”来筛选某POS机的记录。
				
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 业务类型='销售' AND 操作员=?", myCon);
                // Parameters follow the placeholder order: prefix pattern, start date, end date,
                // staff name; the dates are bound with an explicit OleDbType.Date.
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objXiaoShou = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                // DBNull from an empty SUM becomes zero for every figure in this method.
                if (objXiaoShou != null && !Convert.IsDBNull(objXiaoShou))
                {
                    XiaoShouJinE = decimal.Parse(objXiaoShou.ToString());
                }
                else
                {
                    XiaoShouJinE = 0;
                }

                // Same window and operator filter, restricted to 业务类型='退货'.
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 业务类型='退货' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objTuiHuo = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objTuiHuo != null && !Convert.IsDBNull(objTuiHuo))
                {
                    TuiHuoJinE = decimal.Parse(objTuiHuo.ToString());
                }
                else
                {
                    TuiHuoJinE = 0;
                }

                // The return sum is added, not subtracted, so this is a net figure only if return
                // rows carry negative 销售收入; e.g. 1000 + (-150) = 850.
                XiaoShouJingE = XiaoShouJinE + TuiHuoJinE;

                // Sales with 结账状态='已赊账' feed WeiShouShouHuoKuan.
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 结账状态='已赊账' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objWeiShou = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objWeiShou != null && !Convert.IsDBNull(objWeiShou))
                {
                    WeiShouShouHuoKuan = decimal.Parse(objWeiShou.ToString());
                }
                else
                {
                    WeiShouShouHuoKuan = 0;
                }

                // Sales with 结账状态='已结账' feed ShiShouShouHuoKuan.
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 结账状态='已结账' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objShiShou = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objShiShou != null && !Convert.IsDBNull(objShiShou))
                {
                    ShiShouShouHuoKuan = decimal.Parse(objShiShou.ToString());
                }
                else
                {
                    ShiShouShouHuoKuan = 0;
                }

                // Rows with 结账状态='收应收款' feed ShouSheZhangKuan.
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 结账状态='收应收款' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objShouShe = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objShouShe != null && !Convert.IsDBNull(objShouShe))
                {
                    ShouSheZhangKuan = decimal.Parse(objShouShe.ToString());
                }
                else
                {
                    ShouSheZhangKuan = 0;
                }

                // Joins each sale to its payment rows and sums 顾客付款 where 结算方式='会员卡', so a sale
                // with several card payment rows contributes each of them.
                myCmd = new OleDbCommand("SELECT SUM(b.顾客付款) FROM POS销售单基本信息 a, POS销售单付款信息 b WHERE a.销售单编号=b.销售单编号 AND a.销售单编号 LIKE ?"
                            + " AND a.销售日期>=?"
                            + " AND a.销售日期<=?"
                            + " AND 结账状态='已结账' AND 操作员=? AND b.结算方式='会员卡'", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objHuiYuanKaXiaoFei = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objHuiYuanKaXiaoFei != null && !Convert.IsDBNull(objHuiYuanKaXiaoFei))
                {
                    HuiYuanKaChuZhiXiaoFeiJinE = decimal.Parse(objHuiYuanKaXiaoFei.ToString());
                }
                else
                {
                    HuiYuanKaChuZhiXiaoFeiJinE = 0;
                }

                // Rows with 业务类型='会员卡充值' feed HuiYuanKaChongZhiJinE.
                myCmd = new OleDbCommand("SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ?"
                    + " AND 销售日期>=? AND 销售日期<=?"
                    + " AND 业务类型='会员卡充值' AND 操作员=?", myCon);
                myCmd.Parameters.AddWithValue("@POSIDLike", LikeString);
                myCmd.Parameters.Add("@DateStart", OleDbType.Date).Value = DateTimeStart;
                myCmd.Parameters.Add("@DateEnd", OleDbType.Date).Value = DateTimeEnd;
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();
                objHuiYuanKaChongZhi = myCmd.ExecuteScalar();
                myCmd.Connection.Close();

                if (objHuiYuanKaChongZhi != null && !Convert.IsDBNull(objHuiYuanKaChongZhi))
                {
                    HuiYuanKaChongZhiJinE = decimal.Parse(objHuiYuanKaChongZhi.ToString());
                }
                else
                {
                    HuiYuanKaChongZhiJinE = 0;
                }

                // Settled sales plus collected receivables plus card top-ups; credit sales and
                // card-paid amounts are reported separately and are not added. E.g. 800 + 50 + 200
                // = 1050.
                ShiShouJinE = ShiShouShouHuoKuan + ShouSheZhangKuan + HuiYuanKaChongZhiJinE;

                booReturn = true;
            }
            catch (OleDbException myerror)
            {
                // As in the other queries, all provider errors are listed before the fixed code
                // line.
                for (Counter = 0; Counter < myerror.Errors.Count; Counter++)
                {
                    errorMessage = errorMessage
                        + "Index #" + Counter + "\n"
                        + "Message: " + myerror.Errors[Counter].Message + "\n"
                        + "Source: " + myerror.Errors[Counter].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0505021846。汇总当天销售信息失败。\n";
            }
            return booReturn;
        }
        /// <summary>
        /// 获得指定日结账单的数据
        /// </summary>
        /// <param name="DailyCollectID">日结账单编号</param>
        /// <param name="LastTotalMoney">总金额</param>
        /// <param name="LastDiscountMoney">免收金额</param>
        /// <param name="LastCheckOutMoney">结账金额</param>
        /// <param name="LastReturnMoney">退款额</param>
        /// <param name="LastDueMoney">应交金额</param>
        /// <param name="LastGatherMoney">交款金额</param>
        /// <param name="LastReceivableIncomeMoney">收应收款</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>处理结果</returns>
        private bool GetDailyCollectInfo(string DailyCollectID
            , ref decimal LastTotalMoney, ref decimal LastDiscountMoney, ref decimal LastCheckOutMoney, ref decimal LastReturnMoney
            , ref decimal LastDueMoney, ref decimal LastGatherMoney,
            ref decimal LastReceivableIncomeMoney, ref string errorMessage)
        {
            // Stays false only on OleDbException; a missing record is signalled by -1 values.
            bool booReturn = false;
            OleDbConnection myCon;
            OleDbCommand myCmd;
            OleDbDataReader myReader;
            int Counter;

            try
            {
                myCon = new OleDbConnection(ClassStaticData.LocalConnectionString);
                // The seven placeholders-free columns are read by index below, so changing this
                // column list means changing every index that follows.
                myCmd = new OleDbCommand("SELECT 总销售额, 结账销售额, 免收金额, 赊账销售额, 收应收款, 退款额, 实收总额 FROM POS日结账记录 WHERE 用户编号=?"
                    + " AND POS日结账单编号=?"
                    + " AND 日结账员工=?", myCon);
                // Placeholders are bound in order: user identifier, settlement number, staff name.
                myCmd.Parameters.AddWithValue("@UserID", POSRunningState.UserID);
                myCmd.Parameters.AddWithValue("@DailyCollectID", DailyCollectID);
                myCmd.Parameters.AddWithValue("@StaffName", POSRunningState.StaffName);
                myCmd.Connection.Open();

                myReader = myCmd.ExecuteReader();
                // Index mapping: 0 总销售额→LastTotalMoney, 1 结账销售额→LastCheckOutMoney, 2
                // 免收金额→LastDiscountMoney, 3 赊账销售额→LastDueMoney, 4 收应收款→LastReceivableIncomeMoney,
                // 5 退款额→LastReturnMoney, 6 实收总额→LastGatherMoney.
                if (myReader.Read())
                {
                    // A NULL column keeps the caller's previous value.
                    if (!myReader.IsDBNull(0))
                    {
                        LastTotalMoney = myReader.GetDecimal(0);
                    }
                    if (!myReader.IsDBNull(1))
                    {
                        LastCheckOutMoney = myReader.GetDecimal(1);
                    }
                    if (!myReader.IsDBNull(2))
                    {
                        LastDiscountMoney = myReader.GetDecimal(2);
                    }
                    if (!myReader.IsDBNull(3))
                    {
                        LastDueMoney = myReader.GetDecimal(3);
                    }
                    if (!myReader.IsDBNull(4))
                    {
                        LastReceivableIncomeMoney = myReader.GetDecimal(4);
                    }
                    if (!myReader.IsDBNull(5))
                    {
                        LastReturnMoney = myReader.GetDecimal(5);
                    }
                    if (!myReader.IsDBNull(6))
                    {
                        LastGatherMoney = myReader.GetDecimal(6);
                    }
                }
                else
                {
                    // Only these three outputs are set to -1 when no row matches; discount,
                    // check-out, receivable and return keep the caller's values.
                    LastTotalMoney = -1;
                    LastGatherMoney = -1;
                    LastDueMoney = -1;
                }

                // Closing the connection also ends the reader.
                myCmd.Connection.Close();

                booReturn = true;
            }
            catch (OleDbException myerror)
            {
                for (Counter = 0; Counter < myerror.Errors.Count; Counter++)
                {
                    errorMessage = errorMessage
                        + "Index #" + Counter + "\n"
                        + "Message: " + myerror.Errors[Counter].Message + "\n"
                        + "Source: " + myerror.Errors[Counter].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0505021851。获得日结账单详细信息失败。\n";
            }
            return booReturn;
        }
        /// <summary>
        /// 检查是否存在未日结账的销售记录。
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool ExistUnDailyCollect(ref string errorMessage)
        {
            // True when any row has the given user, POS, operator and 是否已日结账='否' values.
            return ClassDatabase.LocalDataExist(ClassStaticData.LocalConnectionString
                , "POS销售单基本信息", "用户编号", POSRunningState.UserID
                , "POS机编号", POSParameters.POSID
                , "操作员", POSRunningState.StaffName
                , "是否已日结账", "否", ref errorMessage);
        }
        /// <summary>
        /// Returns nothing; callers detect failure only by the extra text appended to errorMessage.
        /// </summary>
        private void SynchronizationPOSSellID(ref string errorMessage)
        {
            // The table and key column name tell SynchronizationID which record numbering to
            // align.
            if (!SynchronizationID("POS销售单基本信息", "销售单编号", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0707051734。同步POS销售单编号失败。\n";
            }
        }
        /// <summary>
        /// 同网络数据库同步交班记录的流水号。
        /// </summary>
        private void SynchronizationHandOverID(ref string errorMessage)
        {
            // Same pattern for the handover table and its number column.
            if (!SynchronizationID("POS交班记录", "POS交班单编号", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0505090949。同步POS交班记录编号失败。\n";
            }
        }
        /// <summary>
        /// 同网络数据库同步日结账的流水号。
        /// </summary>
        private void SynchronizationDailyCollectID(ref string errorMessage)
        {
            // Same pattern for the daily settlement table and its number column.
            if (!SynchronizationID("POS日结账记录", "POS日结账单编号", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0505090951。同步POS日结账记录编号失败。\n";
            }
        }
        /// <summary>
        /// Fetches, via Backup.LoadMaxRow, the row with the highest key for this POS's prefix and
        /// copies it into the local table only when it is not already there. Success covers three
        /// cases: nothing found, already present, or inserted.
        /// </summary>
        private bool SynchronizationID(string TableName, string KeyColumnName, ref string errorMessage)
        {
            bool booReturn = false;
            // The adapter and data set are filled by LoadMaxRow and handed on to InsertIntoLocal,
            // so both calls work on the same loaded state.
            OleDbDataAdapter myOleDA = new OleDbDataAdapter();
            DataSet myDataSet = new DataSet();
            string LocateString;

            // Key values starting with this POS identifier belong to this POS.
            LocateString = POSParameters.POSID + "%";

            if (ClassStaticData.Backup.LoadMaxRow(ClassStaticData.LocalConnectionString
                        , TableName, KeyColumnName
                        , LocateString, ref myOleDA, ref myDataSet, ref errorMessage))
            {
                // No matching row for this POS counts as success, since there is nothing to copy.
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    // If the row already exists locally, no insert is attempted and the sync still
                    // succeeds.
                    if (!ClassStaticData.Backup.ExistInLocal(ClassStaticData.LocalConnectionString
                        , TableName, KeyColumnName, myDataSet, ref errorMessage))
                    {
                        // Only this branch writes to the local database.
                        if (ClassStaticData.Backup.InsertIntoLocal(ref myOleDA, ref myDataSet, ref errorMessage))
                        {
                            booReturn = true;
                        }
                        else
                        {
                            errorMessage = errorMessage + "错误代码：0505091006。更新本地数据库失败。\n";
                        }
                    }
                    else
                    {
                        booReturn = true;
                    }
                }
                else
                {
                    booReturn = true;
                }
            }
            else
            {
                // Reached when LoadMaxRow itself fails; its error text is followed by this code.
                errorMessage = errorMessage + "错误代码：0505091005。检查网络数据库状态失败。\n";
            }

            return booReturn;
        }
        /// <summary>
        /// Acts only when the button has focus, so Click events raised while focus is elsewhere are
        /// ignored.
        /// </summary>
        private void buttonSelectMerchandise_Click(object sender, System.EventArgs e)
        {
            if (buttonSelectMerchandise.Focused)
            {
                // The tree chooser opens on the last used category and the local database.
                ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree formChooseMerchandiseInTree
                    = new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree(
                    defaultCategoryID, ClassStaticData.LocalConnectionString);
                // The dialog result is not checked; the choice is read from the shared
                // ClassStaticData.ChoosedMerchandiseID, where an empty string means nothing was
                // chosen.
                formChooseMerchandiseInTree.ShowDialog(this);
                operatingMerchandiseID = ClassStaticData.ChoosedMerchandiseID;
                if (operatingMerchandiseID != "")
                {
                    string MerchandiseShowName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                    textBoxMerchandiseCode.Text = MerchandiseShowName;
                    // Must follow the Text assignment above, because changing Text raises
                    // TextChanged, which resets the state to "无效".
                    merchandiseNameState = "有效";
                    // Stored so the next opening of the chooser starts in this item's category.
                    defaultCategoryID = ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(operatingMerchandiseID);
                    // The chosen item is added to the current sale.
                    AddMerchandise(operatingMerchandiseID);
                }
            }
        }

	    /// <summary>
	    /// Moves the current cell to the first column of the last row; with an empty grid nothing
	    /// changes.
	    /// </summary>
	    private void SelectLastRow()
	    {
	        if (dataGridViewDetail.RowCount > 0)
	        {
	            dataGridViewDetail.CurrentCell = dataGridViewDetail[0, dataGridViewDetail.RowCount-1];
	        }
	    }


        private void textBoxMerchandiseCode_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit of the code box invalidates a previously resolved merchandise name until a
            // selection sets it back to "有效".
            merchandiseNameState = "无效";
        }

        /// <summary>
        /// Keeps the current column and moves to the given row; an index at or past the row count
        /// is ignored.
        /// </summary>
        private void SelectRow(int RowIndex)
        {
            if (RowIndex < dataGridViewDetail.Rows.Count)
            {
                dataGridViewDetail.CurrentCell = dataGridViewDetail[dataGridViewDetail.CurrentCellAddress.X, RowIndex];
            }
        }

        /// <summary>
        /// Download runs only when the button has focus and CanDownloadBaseInfo allows it.
        /// </summary>
        private void buttonDownloadBaseInfo_Click(object sender, System.EventArgs e)
        {
            if (buttonDownloadBaseInfo.Focused && CanDownloadBaseInfo())
            {
                DownLoadAllBaseInfo();
            }
        }

        /// <summary>
        /// Blocks the user until valid POS parameters are obtained or the user chooses to quit,
        /// then reloads base data, parameters and the merchandise list.
        /// </summary>
        private void DownLoadAllBaseInfo()
        {
            // The flag stays true for the whole routine and is cleared on each of the three ways
            // out: the two quit paths and the normal end.
            POSRunningState.downloadingBaseInfo = true;
            string errorMessage = "";
            ClassWaitMessage cwm = new ClassWaitMessage("正在下载网络数据库中的数据，请稍候......");
            cwm.Show();
            bool terminated = false;
            // Repeats while GetPOSID fails or returns an empty cash receipt account, asking the
            // user each time whether to retry.
            while (!terminated)
            {
                // GetPOSID writes every POS setting straight into the POSParameters fields through
                // ref arguments.
                if (GetPOSID(ref POSParameters.POSID, ref POSParameters.Warehouse, ref POSParameters.printerMode,
                    ref POSParameters.printerPort, ref POSParameters.CustomMonitorPort, ref POSParameters.openCommandString,
                    ref POSParameters.POSBillHeader1, ref POSParameters.POSBillHeader2, ref POSParameters.POSBillHeader3,
                    ref POSParameters.POSBillHeader4, ref POSParameters.POSBillTail1, ref POSParameters.POSBillTail2,
                    ref POSParameters.AllowOnCredit, ref POSParameters.AllowModifyPrice, ref POSParameters.AutoPrintList,
                    ref POSParameters.POSOnline, ref POSParameters.POSShowSummary, ref POSParameters.POSSellToAccount,
                    ref POSParameters.POSNotChangeFocus, ref POSParameters.SumAmount, ref POSParameters.lowPricePassword,
                    ref POSParameters.POSBillMode, ref POSParameters.sellHistoryPassword, ref POSParameters.PRAPassword,
                    ref POSParameters.dotPosition, ref POSParameters.inputSales, ref POSParameters.openMessager,
                    ref POSParameters.feedLines))
                {
                    // The warehouse name is shared through ClassStaticData and shown on the form.
                    ClassStaticData.warehouseName = POSParameters.Warehouse;
                    labelWarehouse.Text = POSParameters.Warehouse;
                        // An empty POSSellToAccount counts as an incomplete setup, so the loop
                        // asks to retry instead of continuing.
                        if (POSParameters.POSSellToAccount == "")
                        {
                            // The wait window is hidden so the modal question is visible, and
                            // shown again before the next attempt.
                            cwm.Hide();
                            if (ClassStaticData.ShowMessage(this, "在获取新的收款机（POS）编号时没有获得正确的“现金收入收款账户”设置。"
                                + "\n\n系统必须获得正确的设置之后才能继续使用，请解决上面的问题（在管理端对本POS的参数进行设置），并重新获得收款机（POS）编号。"
                                + "\n\n选“是”，再试一次；选“否”退出系统。", "是否再试一次", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // ForceQuit is set before Close so the flag is already in place
                                // when the form's closing logic runs.
                                ForceQuit = true;
                                this.Close();
                                POSRunningState.downloadingBaseInfo = false;
                                return;
                            }
                            cwm.Show();
                        }
                        else
                        {
                            terminated = true;
                        }
                }
                else
                {
                    // Same retry-or-quit choice when GetPOSID itself fails.
                    cwm.Hide();
                    if (ClassStaticData.ShowMessage(this, "在获取新的收款机（POS）编号时发生错误，请参看以下信息：\n\n" + errorMessage
                        + "\n\n系统必须获得正确的收款机（POS）编号之后才能继续使用，请解决上面的问题，并重新获得收款机（POS）编号。" 
                        + "\n\n选“是”，再试一次；选“否”退出系统。", "是否再试一次", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        ForceQuit = true;
                        this.Close();
                        POSRunningState.downloadingBaseInfo = false;
                        return;
                    }
                    cwm.Show();
                }
            }

            // Only reached with a valid POS identifier and receipt account, so base data is
            // downloaded for the confirmed POS.
            DownLoadBaseInfo();
            // Clearing Loaded makes LoadAllParameters read the parameters again instead of keeping
            // the cached set.
            ClassStaticData.SystemParameter.Loaded = false;
            if (ClassStaticData.SystemParameter.LoadAllParameters(ref errorMessage))
            {
                SetWeightSellParameters();
                // Marks the account data for reloading after the new parameters are applied.
                ClassStaticData.Account.Loaded = false;
                SetParameterState();
                // The sale screen is only usable if the merchandise list loads; on failure the
                // user is sent back to the download button.
                if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref errorMessage))
                {
                    // The serial-number tip is shown only when the merchandise data reports serial
                    // numbers exist.
                    if (ClassStaticData.MerchandiseInfo.merchandiseSNnotExist)
                    {
                        labelSNTip.Hide();
                    }
                    else
                    {
                        labelSNTip.Show();
                    }
                    SetDataGridTitle();
                    // Member prices are marked for reloading so prices from the new download are
                    // used.
                    ClassStaticData.MemberPrice.AllLoaded = false;
                    // The download time is recorded only after parameters and merchandise both
                    // loaded.
                    UpdateBaseInfoDownloadTime();
                    cwm.Hide();
                    ClassStaticData.ShowMessage(this, "下载网络数据库中的数据成功，您现在可以开始销售了。", "下载成功"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A fresh sale begins only after the success message.
                    NewCustom();
                }
                else
                {
                    cwm.Hide();
                    errorMessage += "错误代码：0504081714。装载商品基本信息失败。您现在不能进行销售，请重新装载商品基本信息。\n";
                    ClassStaticData.ShowMessage(this, errorMessage, "装载商品基本信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Focus goes back to the download button so the user can retry at once.
                    buttonDownloadBaseInfo.Focus();
                }
            }
            else
            {
                cwm.Hide();
                // errorMessage here holds the text from LoadAllParameters.
                ClassStaticData.ShowMessage(this, errorMessage, "装载系统参数失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reached after success or either load failure; only the two quit paths above clear
            // the flag early.
            POSRunningState.downloadingBaseInfo = false;
        }
    }
}
