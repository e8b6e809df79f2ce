using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 会员卡充值：显示会员的姓名、等级和储值余额（从网络服务器获得），充值记为业务类型“会员卡充值”的销售单（没有商品）
    /// </summary>
    public class FormInputMemberPrepaid : FormPOSGather
    {
        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="MemberID">会员卡号</param>
        /// <param name="SellID">销售单编号</param>
        /// <param name="SalesName">营业员</param>
        public FormInputMemberPrepaid(FormPOSMain ParentWindow, string MemberID, string SellID, string SalesName)
            : base(ParentWindow, "会员卡充值", MemberID, SellID, SalesName, "充值金额", MemberInformation(MemberID))
        {
        }

        /// <summary>
        /// Static because it is evaluated as a base-constructor argument, before the instance
        /// exists.
        /// </summary>
        private static string MemberInformation(string MemberID)
        {
            string memberName = "", memberLevel = "", errorMessage = "";
            decimal prepaidBalance = 0;
            ClassStaticData.MemberBaseInfo.GetMemberPrepaidInfo(MemberID, ref memberName, ref memberLevel, ref prepaidBalance, ref errorMessage);
            // Any lookup error falls back to text without name or balance, so the dialog still
            // opens.
            if (errorMessage != "")
            {
                return "会员卡号：" + MemberID + "\n没能获得会员卡储值信息。";
            }
            // E.g. a balance of 50 shows as 储值余额：50.00元.
            return "会员卡号：" + MemberID + "  " + memberName + "[" + memberLevel + "]\n储值余额：" + prepaidBalance.ToString("0.00") + "元";
        }
    }
}
