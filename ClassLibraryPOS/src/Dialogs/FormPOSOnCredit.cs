namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 赊账：当前销售单记为“已赊账”，顾客可以先付一部分（不找零，不用会员卡储值），其余记为该顾客的欠款
    /// </summary>
    public class FormPOSOnCredit : FormPOSPayment
    {
        /// <param name="ParentWindow">收款机主窗口（顾客取自其顾客/会员框）</param>
        /// <param name="TotalMoney">销售单总金额（退货为负）</param>
        /// <param name="AllowModifyPrice">允许修改售价，这时可以输入免收金额</param>
        /// <param name="AllowLowThanMinPrice">允许低于最低售价销售</param>
        /// <param name="IsMemberBuying">会员消费（计入积分）</param>
        public FormPOSOnCredit(FormPOSMain ParentWindow, decimal TotalMoney, bool AllowModifyPrice, bool AllowLowThanMinPrice, bool IsMemberBuying)
            : base(ParentWindow, TotalMoney, AllowModifyPrice, IsMemberBuying, ParentWindow.textBoxCustom.Text.Trim(), 0, "已赊账")
        {
        }
    }
}
