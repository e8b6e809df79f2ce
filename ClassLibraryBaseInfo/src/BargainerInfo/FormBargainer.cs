using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 往来单位选择窗口：列出某类（供货商或客户）的有效往来单位，选中的名称写入 ClassStaticData.ChoosedBargainerName
    /// </summary>
    public class FormBargainer : FormChoose
    {
        /// <param name="Mode">往来单位模式</param>
        /// <param name="Action">“选择”</param>
        /// <param name="Category">“供货商”或“客户”</param>
        public FormBargainer(string Mode, string Action, string Category)
            : base("选择" + Category, "往来单位名称", delegate(string name) { ClassStaticData.ChoosedBargainerName = name; },
                delegate(ref string errorMessage)
                {
                    // "供货商" sets only the supplier flag to "是" and "客户" sets only the customer
                    // flag. Any other Category leaves both as "%", so every bargainer is listed.
                    return ClassStaticData.Bargainer.Load(Category == "供货商" ? "是" : "%", Category == "客户" ? "是" : "%", "%", "%", ref errorMessage);
                },
                delegate { return ClassStaticData.Bargainer.BargainerListDS; }, "", "往来单位名称", "往来单位编号", "负责人", "联系电话")
        {
            // 调用者在窗口关闭后总会按此名称选定往来单位，取消时不应留下上一次的选择
            ClassStaticData.ChoosedBargainerName = "";
        }
    }
}
