namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 客户历史售价：本收款机卖给该客户/会员的商品（指定商品时只列该商品）的售价，最近的在前
    /// </summary>
    public class FormCustomPriceHistory : FormPOSList
    {
        /// <param name="POSID">收款机编号：只列本收款机的销售单（销售单编号以它开头）</param>
        /// <param name="CustomID">客户名称或会员编号（销售单的“顾客”）</param>
        /// <param name="MerchandiseID">商品内码，为空时列出所有商品</param>
        public FormCustomPriceHistory(string POSID, string CustomID, string MerchandiseID)
            : base("历史售价：" + CustomID)
        {
            AddCancelButton("关闭");
            // Only settled bills of business type 销售 count. Unsettled bills are excluded.
            string commandText = "SELECT b.销售日期, b.销售单编号, d.商品名称, d.计量单位, d.零售价, d.销售单价, d.销售数量, d.金额"
                + " FROM POS销售单基本信息 b INNER JOIN POS销售单详细信息 d ON (d.用户编号=b.用户编号 AND d.销售单编号=b.销售单编号)"
                + " WHERE b.顾客=? AND b.销售单编号 LIKE ? AND b.业务类型='销售' AND b.结账状态<>'未结账'";
            // Parameters bind by position: customer, POS ID prefix, then the merchandise ID when
            // one is given.
            if (MerchandiseID != "")
            {
                ShowLocalList(commandText + " AND d.商品内码=? ORDER BY b.销售日期 DESC", CustomID, POSID + "%", MerchandiseID);
            }
            else
            {
                ShowLocalList(commandText + " ORDER BY b.销售日期 DESC", CustomID, POSID + "%");
            }
        }
    }
}
