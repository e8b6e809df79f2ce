using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 查会员积分：会员的姓名、等级、总积分和可用积分（网络数据库）
    /// </summary>
    public class FormIntegral : FormPOSFields
    {
        /// <summary>
        /// Filled in by the Load handler once the window is shown, not by the constructor.
        /// </summary>
        private Label labelName, labelLevel, labelTotalIntegral, labelUsageIntegral;
        private string customID;

        /// <param name="POSID">收款机编号</param>
        /// <param name="CustomID">会员编号</param>
        public FormIntegral(string POSID, string CustomID)
            : base("查会员积分")
        {
            customID = CustomID;
            AddField("会员编号", new Label()).Text = CustomID;
            labelName = AddField("姓名", new Label());
            labelLevel = AddField("会员等级", new Label());
            labelTotalIntegral = AddField("总积分", new Label());
            labelUsageIntegral = AddField("可用积分", new Label());
            // Passing no handler gives a single "关闭" button, since this window only shows values.
            AddButtons(null, null);
            Load += new EventHandler(FormIntegral_Load);
        }

        private void FormIntegral_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            string memberName = "";
            string memberLevel = "";
            decimal totalIntegral = 0;
            decimal usageIntegral = 0;
            // 没有这个会员时也没有错误信息：姓名为“无此会员”，积分为零
            if (ClassStaticData.MemberBaseInfo.GetMemberIntegralInfo(customID, ref memberName, ref memberLevel, ref totalIntegral, ref usageIntegral, ref errorMessage)
                || errorMessage == "")
            {
                labelName.Text = memberName;
                labelLevel.Text = memberLevel;
                // "0.#######" keeps up to seven decimals and drops trailing zeros, e.g. 12.50
                // shows as "12.5" and 100 as "100".
                labelTotalIntegral.Text = totalIntegral.ToString("0.#######");
                labelUsageIntegral.Text = usageIntegral.ToString("0.#######");
            }
            else
            {
                ClassStaticData.ShowMessage(this, "获得会员积分信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "获得会员积分信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
