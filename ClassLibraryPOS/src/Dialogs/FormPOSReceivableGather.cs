namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 收赊账款：向欠款的客户或会员收回欠款，记为结账状态“收应收款”的销售单（没有商品）
    /// </summary>
    public class FormPOSReceivableGather : FormPOSGather
    {
        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="CustomID">客户名称或会员卡号</param>
        /// <param name="MemberInfo">会员的姓名和等级（客户为空）</param>
        /// <param name="SellID">销售单编号</param>
        /// <param name="SalesName">营业员</param>
        public FormPOSReceivableGather(FormPOSMain ParentWindow, string CustomID, string MemberInfo, string SellID, string SalesName)
            : base(ParentWindow, "收应收款", CustomID, SellID, SalesName, "收款金额",
                "客户/会员：" + CustomID + " " + MemberInfo + "\n" + ParentWindow.GetCustomInfo())
        {
        }
    }
}
