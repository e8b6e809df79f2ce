using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 即时销售汇总：当前收银员今天在本收款机上的金额（参数的次序是 FormPOSMain.GetDailyCollectSummary 算出它们的次序）
    /// </summary>
    public class FormPOSShowSummary : FormPOSFields
    {
        public FormPOSShowSummary(decimal SellSum, decimal ReturnedSum, decimal NetSellSum, decimal OnCreditSum, decimal CheckOutSum,
            decimal MemberPrepaidSum, decimal ReceivableSum, decimal GatherSum, decimal MemberCardPaidSum)
            : base("即时销售汇总")
        {
            // Captions and sums pair up by index, so both arrays must follow the constructor's
            // parameter order and have the same length.
            string[] captions = { "销售金额", "退货金额", "销售净额", "赊账金额", "实收售货款", "会员卡充值", "收赊账款", "实收金额", "会员卡储值消费" };
            decimal[] sums = { SellSum, ReturnedSum, NetSellSum, OnCreditSum, CheckOutSum, MemberPrepaidSum, ReceivableSum, GatherSum, MemberCardPaidSum };
            for (int i = 0; i < captions.Length; i++)
            {
                Label sum = AddField(captions[i], new Label());
                // Label names follow array position, labelSum0 to labelSum8.
                sum.Name = "labelSum" + i;
                sum.Text = sums[i].ToString("0.00") + "元";
                sum.TextAlign = ContentAlignment.MiddleRight;
            }
            AddButtons(null, null);
        }
    }
}
