using ClassLibraryUserInfo;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 销售单列表：列出本收款机的销售单（无权查看其他员工数据时只列出当前收银员的），选中的编号交给主窗口
    /// </summary>
    public class FormChooseSellID : FormPOSList
    {
        public FormChooseSellID(string UserID, FormPOSMain ParentWindow, string StaffName)
            : base("销售单列表")
        {
            AddChooseSellIDButtons(ParentWindow, "选择");
            // 与主窗口翻上一张/下一张销售单（PgUp/PgDn）的范围相同
            string commandText = "SELECT 销售单编号, 销售日期, 业务类型, 顾客, 总金额, 结账状态, 操作员 FROM POS销售单基本信息"
                + " WHERE 用户编号=? AND 销售单编号 LIKE ?";
            // Without permission to view other staff's data, only this operator's bills are
            // listed. POSID + "%" limits the list to bill IDs that start with this POS ID.
            if (new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).AccessOtherStaffData != "是")
            {
                ShowLocalList(commandText + " AND 操作员=? ORDER BY 销售单编号 DESC", UserID, ParentWindow.POSParameters.POSID + "%", StaffName);
            }
            else
            {
                ShowLocalList(commandText + " ORDER BY 销售单编号 DESC", UserID, ParentWindow.POSParameters.POSID + "%");
            }
        }
    }
}
