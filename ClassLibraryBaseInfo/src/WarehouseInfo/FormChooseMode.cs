using ClassLibraryData;

namespace ClassLibraryBaseInfo
{
    /// <summary>
    /// 店铺或仓库选择窗口：“店铺”或“仓库”（即店铺或仓库信息的类别），写入 ClassStaticData.ChoosedWarehouseMode（取消时不写）
    /// </summary>
    public class FormChooseMode : FormChoose
    {
        /// <summary>
        /// Only "店铺" and "仓库" can be chosen. Cancel leaves ChoosedWarehouseMode unchanged.
        /// </summary>
        public FormChooseMode()
            : base("选择店铺或仓库", "类别", delegate(string mode) { ClassStaticData.ChoosedWarehouseMode = mode; }, "店铺", "仓库")
        {
        }
    }
}
