/*
 * Holds the client's application-wide state as public static fields: menu item references, one
 * instance of each business operation class, the shared SystemParameter object, version strings,
 * login and permission flags, the Choosed* values and POS payment amounts. InitStaticObject builds
 * every business object around the single SystemParameter instance, and it must run before
 * SetUserInfoString, which hands SystemParameter.UserInfoString to them. GetServerDateTime asks
 * the user web service for the server clock and falls back to local time. The ShowMessage
 * overloads pass their text through ProcessMessageText. When that shortens a duplicate-login or
 * connection-limit message, they call TerminateApplication after the box closes, which logs out,
 * writes 否 to IsRunningPOS and ends the UI thread's message loop.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 系统静态数据
    /// </summary>
    public class ClassStaticData
    {
        /// <summary>
        /// These menu items are not assigned anywhere in this class, so each stays null until some
        /// code stores a reference in it.
        /// </summary>
        public static ToolStripMenuItem MenuStaffInfo;
        public static ToolStripMenuItem MenuMerchandiseInfo;
        public static ToolStripMenuItem MenuStoreInfo;
        public static ToolStripMenuItem MenuWarehouseInfo;
        public static ToolStripMenuItem MenuAccountInfo;
        public static ToolStripMenuItem MenuIncomeCategory;
        public static ToolStripMenuItem MenuPayoutCategory;
        public static ToolStripMenuItem MenuBargainer;
        public static ToolStripMenuItem MenuMemberInfo;
        public static ToolStripMenuItem MenuPOSCustomPayMethod;

        /// <summary>
        /// Every business object field here is null until InitStaticObject runs; touching one
        /// earlier throws NullReferenceException.
        /// </summary>
        public static ClassLibraryOperation.ClassMerchandiseInfo MerchandiseInfo;
        public static ClassLibraryOperation.ClassMerchandiseUnit MerchandiseUnit;
        public static ClassLibraryOperation.ClassMerchandiseSize MerchandiseSize;
        public static ClassLibraryOperation.ClassMerchandiseColor MerchandiseColor;
        public static ClassLibraryOperation.ClassMerchandiseSpecification MerchandiseSpecification;
        public static ClassLibraryOperation.ClassMerchandiseModel MerchandiseModel;
        public static ClassLibraryOperation.ClassMerchandiseVendor MerchandiseVendor;
        public static ClassLibraryOperation.ClassMerchandiseBand MerchandiseBand;
        public static ClassLibraryOperation.Staff.ClassStaff Staff;
        public static ClassLibraryOperation.MerchandiseInfo.ClassPALReason PALReason;
        public static ClassLibraryOperation.File.ClassBackup Backup;
        public static ClassLibraryOperation.WarehouseInfo.ClassWarehouse Warehouse;
        public static ClassLibraryOperation.WarehouseInfo.ClassPOS POS;
        public static ClassLibraryOperation.POS.ClassPOSCustomPayMethod POSCustomPayMethod;
        public static ClassLibraryOperation.BargainerInfo.ClassBargainer Bargainer;
        public static ClassLibraryOperation.AccountInfo.ClassBank Bank;
        public static ClassLibraryOperation.AccountInfo.ClassAccount Account;
        public static ClassLibraryOperation.AccountInfo.ClassIncomeCategory IncomeCategory;
        public static ClassLibraryOperation.AccountInfo.ClassPayoutCategory PayoutCategory;
        public static ClassLibraryOperation.Stock.ClassStock Stock;
        public static ClassLibraryOperation.StockIndent.ClassStockIndent StockIndent;
        public static ClassLibraryOperation.Sell.ClassSell Sell;
        public static ClassLibraryOperation.SellIndent.ClassSellIndent SellIndent;
        public static ClassLibraryOperation.Expendable.ClassExpendable Expendable;
        public static ClassLibraryOperation.MerchandiseStorage.ClassMerchandiseStorage MerchandiseStorage;
        public static ClassLibraryOperation.Redeploy.ClassRedeploy Redeploy;
        public static ClassLibraryOperation.PAL.ClassPAL PAL;
        public static ClassLibraryOperation.OtherIncome.ClassOtherIncome OtherIncome;
        public static ClassLibraryOperation.OtherPayout.ClassOtherPayout OtherPayout;
        public static ClassLibraryOperation.ReceivableIncome.ClassReceivableIncome ReceivableIncome;
        public static ClassLibraryOperation.ReceivableIncome.ClassBadReceivableIncome BadReceivableIncome;
        public static ClassLibraryOperation.DuePayout.ClassDuePayout DuePayout;
        public static ClassLibraryOperation.DuePayout.ClassBadDuePayout BadDuePayout;
        public static ClassLibraryOperation.LoanMoney.ClassLoanMoney LoanMoney;
        public static ClassLibraryOperation.ReturnLoanMoney.ClassReturnLoanMoney ReturnLoanMoney;
        public static ClassLibraryOperation.BorrowMoney.ClassBorrowMoney BorrowMoney;
        public static ClassLibraryOperation.BadBLMoney.ClassBadBLMoney BadBLMoney;
        public static ClassLibraryOperation.ReturnBorrowMoney.ClassReturnBorrowMoney ReturnBorrowMoney;
        public static ClassLibraryOperation.MerchandiseStorage.ClassCheckStorage CheckStorage;
        public static ClassLibraryOperation.MerchandiseStorage.ClassInitStorageBalance InitStorageBalance;
        public static ClassLibraryOperation.Virement.ClassVirement Virement;
        public static ClassLibraryOperation.ClassReport StockReport;
        public static ClassLibraryOperation.Amortize.ClassAmortize Amortize;
        public static ClassLibraryOperation.SCBHelp.ClassSCBHelp SCBHelp;
        public static ClassLibraryOperation.Memo.ClassMemo Memo;
        public static ClassLibraryOperation.Security.ClassSecurity Security;
        public static ClassLibraryOperation.AD.ClassAD ADObject;
        public static ClassLibraryOperation.BargainerInfo.ClassBuyerLevel BuyerLevel;
        public static ClassLibraryOperation.MemberLevel.ClassMemberLevel MemberLevel;
        public static ClassLibraryOperation.Member.ClassMemberBaseInfo MemberBaseInfo;
        public static ClassLibraryOperation.Member.ClassMemberPrice MemberPrice;
        public static ClassLibraryOperation.Member.ClassMemberPresent MemberPresent;
        public static ClassLibraryOperation.Member.ClassMemberIntegralPresent MemberIntegralPresent;
        public static ClassLibraryOperation.Member.ClassMemberIntegralDeduct MemberIntegralDeduct;
        public static ClassLibraryOperation.Member.ClassPrepaid MemberPrepaid;
        public static ClassLibraryOperation.Video.ClassVideo Video;
        public static ClassLibraryOperation.MobileMessage.MobileMessage mobileMessage;
        public static ClassLibraryOperation.MobileMessage.MobileMessageParameter mobileMessageParameter;
        public static ClassLibraryOperation.MerchandiseTransform.ClassTransformBase MerchandiseTransform;
        public static ClassLibraryOperation.MerchandiseBorrow.ClassMerchandiseBorrowBase MerchandiseBorrow;
        public static ClassLibraryOperation.MerchandiseBorrow.ClassMerchandiseBorrowReturnBase MerchandiseBorrowReturn;
        public static ClassLibraryOperation.MerchandiseLoan.ClassMerchandiseLoanBase MerchandiseLoan;
        public static ClassLibraryOperation.MerchandiseLoan.ClassMerchandiseLoanReturnBase MerchandiseLoanReturn;
        public static ClassLibraryOperation.AlmightyTrading.ClassAlmightyTrading AllmightyTrading;
        public static ClassLibraryOperation.CalneTraCapital.ClassCalneTraCapital CalneTraCapitalManage;
        /// <summary>
        /// A struct held in a static field: members can be set in place, as in Survey.Loaded =
        /// true. Until then, every array is null, QuestionCount is 0 and Loaded is false.
        /// </summary>
        public static SurveyStruct Survey;

        /// <summary>
        /// Sent to the server as the version argument of UserLogout in TerminateApplication.
        /// </summary>
        public static string SoftwareVersion = "SCBE00V2008.0.0073";
        public static string BackupVersion = "23";
        public static string LocalDatabaseVersion = "23";
        public static int effectiveDays = 0;
        public static bool OutOfDate = true;
        /// <summary>
        /// Created during type initialization, so it exists before any method here runs.
        /// InitStaticObject reads this field when it is called, so a replacement must be assigned
        /// before that call.
        /// </summary>
        public static ClassLibraryOperation.ClassSystemParameter SystemParameter = new ClassLibraryOperation.ClassSystemParameter();
        /// <summary>
        /// Starts as the not-logged-in text; nothing in this class changes it.
        /// </summary>
        public static string loginState = "未登录";
        public static string warehouseName = "";
        public static string merchandiseTreeRootNodeName = "商品分类";
        /// <summary>
        /// All permission flags start false and are never set in this class, so they stay false
        /// until assigned.
        /// </summary>
        public static bool currentStaffModifyPermission = false;
        public static bool currentSelectStaffPermission = false;
        public static bool currentStaffModifyDatePermission = false;
        public static bool currentStaffAccessOtherStaffDataPermission = false;
        public static bool currentStaffViewCostPermission = false;
        /// <summary>
        /// A bare file name with no directory, passed to ClassXML.Write when the application
        /// terminates.
        /// </summary>
        public static string AppConfigFileName = "Application.Config.XML";
        public static string LocalConnectionString = "";
        public static string localHelpInfoConnectionString = "";
        public static string ApplicationName = "";
        public static bool ForceQuit = false;
        public static string NextFunction = "";
        public static string NonLinkPage = "http://www.vendor-site.example";
        /// <summary>
        /// Static initializers run in textual order, so this copies NonLinkPage's value at type
        /// initialization; later assignments to NonLinkPage do not change CurrentLink.
        /// </summary>
        public static string CurrentLink = NonLinkPage;
        public static string ChoosedAppliction = "";
        public static string NewUserID = "";
        public static string NewUserPass = "";
        /// <summary>
        /// The Choosed* strings start empty and ChoosedRoot and ArrayDeleteAll start false. This
        /// class never resets them, so a value stays until some code overwrites it.
        /// </summary>
        public static string ChoosedMerchandiseID = "";
        public static string ChoosedMerchandiseName = "";
        public static string ChoosedCatagoryID = "";
        public static bool ChoosedRoot = false;
        public static string ChoosedWarehouseMode = "";
        public static string ChoosedWarehouseName = "";
        public static string ChoosedAccountName = "";
        public static string ChoosedBargainerName = "";
        public static string ChoosedStaffName = "";
        public static string ChoosedPALID = "";
        public static bool ArrayDeleteAll = false;
        public static string ChoosedInComeCatagory = "";
        public static string ChoosedPayOutCatagory = "";
        public static string ChoosedBank = "";
        public static string ChoosedPALReason = "";
        public static string ChoosedPOSID = "";
        public static string ChoosedPOSCustomPayMethod = "";
        public static string ChoosedMemberID = "";
        public static string ChoosedMemberName = "";
        public static string ChoosedMemberLevel = "";
        /// <summary>
        /// Balance, input and POS payment amounts start at 0m and are not reset here.
        /// </summary>
        public static decimal CurrentBalance = 0m;
        public static decimal UserInputNubmer = 0m;
        public static decimal POSPaymentGatherMoney = 0m;
        public static decimal POSPaymentCustomPaiedMoney = 0m;
        public static decimal POSPaymentChangeMoney = 0m;
        /// <summary>
        /// Both DataSets are created empty rather than left null, so reading their Tables
        /// collection is safe before anything is loaded.
        /// </summary>
        public static DataSet UserPermissionDS = new DataSet();
        public static string ChoosedBargainerMode = "";
        public static string ChoosedCheckStorageMode = "";
        public static DataSet FreeFunctionListDS = new DataSet();
        public static string ReportTailMessage = "本系统由示例公司生财宝提供 www.product-site.example";

        /// <summary>
        /// All members are static, so an instance carries no data of its own.
        /// </summary>
        public ClassStaticData()
        {
        }

        //初始化所有业务对象
        public static void InitStaticObject()
        {
            // Each assignment replaces whatever object the field held. Calling InitStaticObject
            // again discards earlier instances along with any user info set on them, so
            // SetUserInfoString must be called again afterwards.
            MerchandiseInfo = new ClassLibraryOperation.ClassMerchandiseInfo(SystemParameter);
            MerchandiseUnit = new ClassLibraryOperation.ClassMerchandiseUnit(SystemParameter);
            MerchandiseSize = new ClassLibraryOperation.ClassMerchandiseSize(SystemParameter);
            MerchandiseColor = new ClassLibraryOperation.ClassMerchandiseColor(SystemParameter);
            MerchandiseSpecification = new ClassLibraryOperation.ClassMerchandiseSpecification(SystemParameter);
            MerchandiseModel = new ClassLibraryOperation.ClassMerchandiseModel(SystemParameter);
            MerchandiseVendor = new ClassLibraryOperation.ClassMerchandiseVendor(SystemParameter);
            MerchandiseBand = new ClassLibraryOperation.ClassMerchandiseBand(SystemParameter);
            Staff = new ClassLibraryOperation.Staff.ClassStaff(SystemParameter);
            PALReason = new ClassLibraryOperation.MerchandiseInfo.ClassPALReason(SystemParameter);
            Backup = new ClassLibraryOperation.File.ClassBackup(SystemParameter);
            Warehouse = new ClassLibraryOperation.WarehouseInfo.ClassWarehouse(SystemParameter);
            POS = new ClassLibraryOperation.WarehouseInfo.ClassPOS(SystemParameter);
            POSCustomPayMethod = new ClassLibraryOperation.POS.ClassPOSCustomPayMethod(SystemParameter);
            Bargainer = new ClassLibraryOperation.BargainerInfo.ClassBargainer(SystemParameter);
            Bank = new ClassLibraryOperation.AccountInfo.ClassBank(SystemParameter);
            Account = new ClassLibraryOperation.AccountInfo.ClassAccount(SystemParameter);
            IncomeCategory = new ClassLibraryOperation.AccountInfo.ClassIncomeCategory(SystemParameter);
            PayoutCategory = new ClassLibraryOperation.AccountInfo.ClassPayoutCategory(SystemParameter);
            Stock = new ClassLibraryOperation.Stock.ClassStock(SystemParameter);
            StockIndent = new ClassLibraryOperation.StockIndent.ClassStockIndent(SystemParameter);
            Sell = new ClassLibraryOperation.Sell.ClassSell(SystemParameter);
            SellIndent = new ClassLibraryOperation.SellIndent.ClassSellIndent(SystemParameter);
            Expendable = new ClassLibraryOperation.Expendable.ClassExpendable(SystemParameter);
            MerchandiseStorage = new ClassLibraryOperation.MerchandiseStorage.ClassMerchandiseStorage(SystemParameter);
            MerchandiseTransform = new ClassLibraryOperation.MerchandiseTransform.ClassTransformBase(SystemParameter);
            MerchandiseBorrow = new ClassLibraryOperation.MerchandiseBorrow.ClassMerchandiseBorrowBase(SystemParameter);
            MerchandiseBorrowReturn = new ClassLibraryOperation.MerchandiseBorrow.ClassMerchandiseBorrowReturnBase(SystemParameter);
            MerchandiseLoan = new ClassLibraryOperation.MerchandiseLoan.ClassMerchandiseLoanBase(SystemParameter);
            MerchandiseLoanReturn = new ClassLibraryOperation.MerchandiseLoan.ClassMerchandiseLoanReturnBase(SystemParameter);
            AllmightyTrading = new ClassLibraryOperation.AlmightyTrading.ClassAlmightyTrading(SystemParameter);
            CalneTraCapitalManage = new ClassLibraryOperation.CalneTraCapital.ClassCalneTraCapital(SystemParameter);
            Redeploy = new ClassLibraryOperation.Redeploy.ClassRedeploy(SystemParameter);
            PAL = new ClassLibraryOperation.PAL.ClassPAL(SystemParameter);
            OtherIncome = new ClassLibraryOperation.OtherIncome.ClassOtherIncome(SystemParameter);
            OtherPayout = new ClassLibraryOperation.OtherPayout.ClassOtherPayout(SystemParameter);
            ReceivableIncome = new ClassLibraryOperation.ReceivableIncome.ClassReceivableIncome(SystemParameter);
            BadReceivableIncome = new ClassLibraryOperation.ReceivableIncome.ClassBadReceivableIncome(SystemParameter);
            DuePayout = new ClassLibraryOperation.DuePayout.ClassDuePayout(SystemParameter);
            BadDuePayout = new ClassLibraryOperation.DuePayout.ClassBadDuePayout(SystemParameter);
            LoanMoney = new ClassLibraryOperation.LoanMoney.ClassLoanMoney(SystemParameter);
            ReturnLoanMoney = new ClassLibraryOperation.ReturnLoanMoney.ClassReturnLoanMoney(SystemParameter);
            BorrowMoney = new ClassLibraryOperation.BorrowMoney.ClassBorrowMoney(SystemParameter);
            BadBLMoney = new ClassLibraryOperation.BadBLMoney.ClassBadBLMoney(SystemParameter);
            ReturnBorrowMoney = new ClassLibraryOperation.ReturnBorrowMoney.ClassReturnBorrowMoney(SystemParameter);
            CheckStorage = new ClassLibraryOperation.MerchandiseStorage.ClassCheckStorage(SystemParameter);
            InitStorageBalance = new ClassLibraryOperation.MerchandiseStorage.ClassInitStorageBalance(SystemParameter);
            Virement = new ClassLibraryOperation.Virement.ClassVirement(SystemParameter);
            StockReport = new ClassLibraryOperation.ClassReport(SystemParameter);
            Amortize = new ClassLibraryOperation.Amortize.ClassAmortize(SystemParameter);
            SCBHelp = new ClassLibraryOperation.SCBHelp.ClassSCBHelp(SystemParameter);
            ADObject = new ClassLibraryOperation.AD.ClassAD(SystemParameter);
            BuyerLevel = new ClassLibraryOperation.BargainerInfo.ClassBuyerLevel(SystemParameter);
            MemberLevel = new ClassLibraryOperation.MemberLevel.ClassMemberLevel(SystemParameter);
            MemberBaseInfo = new ClassLibraryOperation.Member.ClassMemberBaseInfo(SystemParameter);
            MemberPrice = new ClassLibraryOperation.Member.ClassMemberPrice(SystemParameter);
            MemberPresent = new ClassLibraryOperation.Member.ClassMemberPresent(SystemParameter);
            MemberIntegralPresent = new ClassLibraryOperation.Member.ClassMemberIntegralPresent(SystemParameter);
            MemberIntegralDeduct = new ClassLibraryOperation.Member.ClassMemberIntegralDeduct(SystemParameter);
            MemberPrepaid = new ClassLibraryOperation.Member.ClassPrepaid(SystemParameter);
            Memo = new ClassLibraryOperation.Memo.ClassMemo(SystemParameter);
            Video = new ClassLibraryOperation.Video.ClassVideo(SystemParameter);
            mobileMessage = new ClassLibraryOperation.MobileMessage.MobileMessage(SystemParameter);
            mobileMessageParameter = new ClassLibraryOperation.MobileMessage.MobileMessageParameter(SystemParameter);
            Security = new ClassLibraryOperation.Security.ClassSecurity(SystemParameter);
        }

        //把当前登录用户信息传递给各业务对象
        public static void SetUserInfoString()
        {
            // Must follow InitStaticObject, or this first call throws NullReferenceException. It
            // passes whatever UserInfoString holds at call time, so that value has to be filled
            // before this runs.
            MerchandiseInfo.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseUnit.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseSize.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseColor.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseSpecification.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseModel.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseVendor.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBand.SetUserInfoString(SystemParameter.UserInfoString);
            Staff.SetUserInfoString(SystemParameter.UserInfoString);
            PALReason.SetUserInfoString(SystemParameter.UserInfoString);
            Backup.SetUserInfoString(SystemParameter.UserInfoString);
            Warehouse.SetUserInfoString(SystemParameter.UserInfoString);
            POS.SetUserInfoString(SystemParameter.UserInfoString);
            POSCustomPayMethod.SetUserInfoString(SystemParameter.UserInfoString);
            Bargainer.SetUserInfoString(SystemParameter.UserInfoString);
            Bank.SetUserInfoString(SystemParameter.UserInfoString);
            Account.SetUserInfoString(SystemParameter.UserInfoString);
            IncomeCategory.SetUserInfoString(SystemParameter.UserInfoString);
            PayoutCategory.SetUserInfoString(SystemParameter.UserInfoString);
            Stock.SetUserInfoString(SystemParameter.UserInfoString);
            StockIndent.SetUserInfoString(SystemParameter.UserInfoString);
            Sell.SetUserInfoString(SystemParameter.UserInfoString);
            SellIndent.SetUserInfoString(SystemParameter.UserInfoString);
            Expendable.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseStorage.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseTransform.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBorrow.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBorrowReturn.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseLoan.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseLoanReturn.SetUserInfoString(SystemParameter.UserInfoString);
            AllmightyTrading.SetUserInfoString(SystemParameter.UserInfoString);
            CalneTraCapitalManage.SetUserInfoString(SystemParameter.UserInfoString);
            Redeploy.SetUserInfoString(SystemParameter.UserInfoString);
            PAL.SetUserInfoString(SystemParameter.UserInfoString);
            OtherIncome.SetUserInfoString(SystemParameter.UserInfoString);
            OtherPayout.SetUserInfoString(SystemParameter.UserInfoString);
            ReceivableIncome.SetUserInfoString(SystemParameter.UserInfoString);
            BadReceivableIncome.SetUserInfoString(SystemParameter.UserInfoString);
            DuePayout.SetUserInfoString(SystemParameter.UserInfoString);
            BadDuePayout.SetUserInfoString(SystemParameter.UserInfoString);
            LoanMoney.SetUserInfoString(SystemParameter.UserInfoString);
            ReturnLoanMoney.SetUserInfoString(SystemParameter.UserInfoString);
            BorrowMoney.SetUserInfoString(SystemParameter.UserInfoString);
            BadBLMoney.SetUserInfoString(SystemParameter.UserInfoString);
            ReturnBorrowMoney.SetUserInfoString(SystemParameter.UserInfoString);
            CheckStorage.SetUserInfoString(SystemParameter.UserInfoString);
            InitStorageBalance.SetUserInfoString(SystemParameter.UserInfoString);
            Virement.SetUserInfoString(SystemParameter.UserInfoString);
            StockReport.SetUserInfoString(SystemParameter.UserInfoString);
            Amortize.SetUserInfoString(SystemParameter.UserInfoString);
            SCBHelp.SetUserInfoString(SystemParameter.UserInfoString);
            ADObject.SetUserInfoString(SystemParameter.UserInfoString);
            BuyerLevel.SetUserInfoString(SystemParameter.UserInfoString);
            MemberLevel = new ClassLibraryOperation.MemberLevel.ClassMemberLevel(SystemParameter);
            MemberBaseInfo = new ClassLibraryOperation.Member.ClassMemberBaseInfo(SystemParameter);
            MemberPrice = new ClassLibraryOperation.Member.ClassMemberPrice(SystemParameter);
            MemberPresent = new ClassLibraryOperation.Member.ClassMemberPresent(SystemParameter);
            MemberIntegralPresent = new ClassLibraryOperation.Member.ClassMemberIntegralPresent(SystemParameter);
            MemberIntegralDeduct = new ClassLibraryOperation.Member.ClassMemberIntegralDeduct(SystemParameter);
            MemberPrepaid = new ClassLibraryOperation.Member.ClassPrepaid(SystemParameter);
            Memo = new ClassLibraryOperation.Memo.ClassMemo(SystemParameter);
            Video = new ClassLibraryOperation.Video.ClassVideo(SystemParameter);
            mobileMessage = new ClassLibraryOperation.MobileMessage.MobileMessage(SystemParameter);
            mobileMessageParameter = new ClassLibraryOperation.MobileMessage.MobileMessageParameter(SystemParameter);
            Security = new ClassLibraryOperation.Security.ClassSecurity(SystemParameter);
        }

        //获取服务器时间，失败时返回本机时间
        public static DateTime GetServerDateTime()
        {
            // Preset to local time, so the method returns a value even if the proxy cannot be
            // built.
            DateTime serverTime = DateTime.Now;
            try
            {
                // A fresh proxy is built on every call, so no connection state carries over
                // between calls.
                ClassLibraryData.ServiceUser.ServiceUser service = new ClassLibraryData.ServiceUser.ServiceUser();
                string url = service.Url;
                // SetUrl takes the URL by ref and hands it back changed according to
                // ServerAddress. The result is written back to the proxy before the call goes out.
                ClassLibraryCommon.ClassData.SetUrl(ref url, SystemParameter.ServerAddress);
                service.Url = url;
                // A synchronous web service call; the calling thread blocks until the server
                // replies or the request fails.
                serverTime = service.GetServerDatetime();
            }
            catch
            {
                // Any failure, from network errors to a bad server address, is swallowed and
                // replaced by the local clock. Callers cannot tell which source they got.
                serverTime = DateTime.Now;
            }
            return serverTime;
        }

        /// <summary>
        /// Every overload follows the same steps: filter the text, show the box with the filtered
        /// text, then shut down if the filter changed it. The DialogResult is still returned after
        /// TerminateApplication, because ExitThread only ends the message loop and does not stop
        /// this method.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            DialogResult result;
            // Null text throws NullReferenceException inside ProcessMessageText before any box is
            // shown.
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(window, showText, caption, buttons, icon, defaultbutton);
            // A trimmed message is always shorter than the input, so inequality means one of the
            // two session messages was found and cut.
            if (!showText.Equals(text))
            {
                // Runs only after the user dismisses the box, so the shortened message is always
                // seen before the application exits.
                TerminateApplication();
            }
            return result;
        }

        /// <summary>
        /// Same steps as the overload above, without a default button.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(window, showText, caption, buttons, icon);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        /// <summary>
        /// Same steps with no owner window, so the box has no parent form.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(showText, caption, buttons, icon);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(window, showText, caption, buttons);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        /// <summary>
        /// Same steps with caption only; MessageBox.Show defaults to an OK button and no icon.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(showText, caption);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        public static DialogResult ShowMessage(IWin32Window window, string text)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(window, showText);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        /// <summary>
        /// Shortest form; the box has no caption, owner or icon.
        /// </summary>
        public static DialogResult ShowMessage(string text)
        {
            DialogResult result;
            string showText = ProcessMessageText(text);
            result = MessageBox.Show(showText);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return result;
        }

        //截取同名登录或连接数超限的提示信息
        private static string ProcessMessageText(string text)
        {
            // The duplicate-login marker is checked first, so text that holds both markers takes
            // only this branch.
            if (text.IndexOf("检测到同名员工登录") >= 0)
            {
                int startIndex = text.IndexOf("检测到同名员工登录");
                // Searched from the start of the text, so a second marker that sits before the
                // login marker fails the test below and the text stays whole, and no shutdown
                // follows.
                int markIndex = text.IndexOf("demo-node");
                if (markIndex > startIndex)
                {
                    // Keeps text from the login marker up to, but not including, the second
                    // marker. Example: login marker at index 5 and second marker at index 40 gives
                    // Substring(5, 35), which drops the leading 5 characters and everything from
                    // index 40 on.
                    text = text.Substring(startIndex, markIndex - startIndex);
                }
            }
            else if (text.IndexOf("活跃连接数已经达到最大活跃链接数限制：") >= 0)
            {
                // Unlike the branch above, any position counts here, including 0.
                int markIndex = text.IndexOf("demo-node");
                if (markIndex >= 0)
                {
                    // Keeps everything before the second marker. Example: marker at index 30 keeps
                    // characters 0 to 29. If the marker is at index 0, the result is an empty
                    // string, which still differs from the input and triggers termination.
                    text = text.Substring(0, markIndex);
                }
            }
            // Text that has neither marker, or that has a marker but no cut point, comes back
            // unchanged, so ShowMessage does not terminate.
            return text;
        }

        //注销当前用户并退出程序
        public static void TerminateApplication()
        {
            // An exception in any step outside the inner try lands in the empty outer catch. The
            // steps after it, including ExitThread, are then skipped, and the method returns
            // normally.
            try
            {
                string returnString = "";
                // The wait window is shown before the logout request, which may take time, and
                // hidden just before the loop ends.
                ClassLibraryCommon.ClassWaitMessage waitMessage = new ClassLibraryCommon.ClassWaitMessage("正在退出，请稍候......");
                waitMessage.Show();
                try
                {
                    // Built and pointed at ServerAddress the same way GetServerDateTime does it,
                    // but through the WebServiceUser proxy.
                    ClassLibraryData.WebServiceUser.WebServiceUser service = new ClassLibraryData.WebServiceUser.WebServiceUser();
                    string url = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, SystemParameter.ServerAddress);
                    service.Url = url;
                    ClassLibraryCommon.ClassRAS.GetLocalHostIPAddress();
                    // Failures here are swallowed, so the application still exits even when the
                    // server is unreachable or the logout is rejected.
                    service.UserLogout(SystemParameter.UserInfoString, SoftwareVersion, "", ref returnString);
                }
                catch
                {
                }
                // The same returnString is reused as the out slot for the XML write, so any logout
                // reply in it is overwritten.
                ClassLibraryCommon.ClassXML.Write(AppConfigFileName, "IsRunningPOS", "否", ref returnString);
                waitMessage.Hide();
                // Ends the message loop on the calling thread and closes its windows. Code after
                // this call in the caller still runs until control returns to the loop.
                Application.ExitThread();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each field is a separate array. Nothing here keeps their lengths equal to each other or
        /// to QuestionCount, so code that reads them must check lengths itself.
        /// </summary>
        public struct SurveyStruct
        {
            /// <summary>
            /// Not tied to any array's Length. It is 0 in the default value until set.
            /// </summary>
            public int QuestionCount;
            /// <summary>
            /// False in the default value; the struct itself never sets it.
            /// </summary>
            public bool Loaded;
            public string[] QNumber;
            public string[] Q;
            public string[] A0;
            public string[] A1;
            public string[] A2;
            public string[] A3;
            /// <summary>
            /// Integer array next to the string arrays. Like them, it is null until assigned.
            /// </summary>
            public int[] C;
            public string SurveyText;
        }
    }
}
