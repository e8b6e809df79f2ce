namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 恢复挂单：列出本收款机上当前收银员尚未结账的销售单，选中的编号交给主窗口
    /// </summary>
    public class FormChooseHungUpSellID : FormPOSList
    {
        public FormChooseHungUpSellID(string UserID, FormPOSMain ParentWindow, string StaffName)
            : base("恢复挂单")
        {
            // Parameters bind by position: user ID, then POS ID, then operator name.
            AddChooseSellIDButtons(ParentWindow, "恢复");
            // 与主窗口检查挂单（ExistHungUp）的条件相同
            ShowLocalList("SELECT 销售单编号, 销售日期, 顾客, 总金额 FROM POS销售单基本信息"
                + " WHERE 用户编号=? AND POS机编号=? AND 结账状态='未结账' AND 操作员=? ORDER BY 销售单编号",
                UserID, ParentWindow.POSParameters.POSID, StaffName);
        }
    }
}
