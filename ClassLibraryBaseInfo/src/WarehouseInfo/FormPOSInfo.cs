using ClassLibraryData;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 收款机选择窗口：列出有效的收款机，选中的编号写入 ClassStaticData.ChoosedPOSID
    /// </summary>
    public class FormPOSInfo : FormChoose
    {
        /// <param name="Action">“选择”</param>
        public FormPOSInfo(string Action)
            : base("选择收款机", "POS机编号", delegate(string id) { ClassStaticData.ChoosedPOSID = id; },
                ClassStaticData.POS.Load, delegate { return ClassStaticData.POS.POSListDS; }, "", "POS机编号", "仓库", "负责人", "说明")
        {
            // 调用者在窗口关闭后总会按此编号选定收款机，取消时不应留下上一次的选择
            ClassStaticData.ChoosedPOSID = "";
        }
    }
}
