using ClassLibraryData;

namespace ClassLibraryBaseInfo
{
    /// <summary>
    /// 往来单位模式选择窗口：“客户”或“会员”，写入 ClassStaticData.ChoosedBargainerMode（取消时不写）
    /// </summary>
    public class FormChooseBargainerMode : FormChoose
    {
        /// <summary>
        /// These two values are the only rows. Cancel leaves ChoosedBargainerMode unchanged.
        /// </summary>
        public FormChooseBargainerMode()
            : base("选择客户或会员", "往来单位模式", delegate(string mode) { ClassStaticData.ChoosedBargainerMode = mode; }, "客户", "会员")
        {
        }
    }
}
