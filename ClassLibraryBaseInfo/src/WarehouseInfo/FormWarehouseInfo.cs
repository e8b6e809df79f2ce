using ClassLibraryData;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 店铺或仓库选择窗口：列出某类别的有效店铺或仓库，选中的简称写入 ClassStaticData.ChoosedWarehouseName
    /// </summary>
    public class FormWarehouseInfo : FormChoose
    {
        /// <param name="Mode">类别：“店铺”或“仓库”</param>
        /// <param name="Action">“选择”</param>
        public FormWarehouseInfo(string Mode, string Action)
            : base("选择" + Mode, "仓库简称", delegate(string name) { ClassStaticData.ChoosedWarehouseName = name; },
                ClassStaticData.Warehouse.Load, delegate { return ClassStaticData.Warehouse.WarehouseListDS; },
                "类别 = '" + Mode.Replace("'", "''") + "'", "仓库简称", "仓库全称", "负责人", "联系电话")
        {
            // 调用者在窗口关闭后总会按此简称选定店铺或仓库，取消时不应留下上一次的选择
            ClassStaticData.ChoosedWarehouseName = "";
        }
    }
}
