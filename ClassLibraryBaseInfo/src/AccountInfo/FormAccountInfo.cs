using ClassLibraryData;

namespace ClassLibraryBaseInfo.AccountInfo
{
    /// <summary>
    /// 资金账户选择窗口：列出有效的资金账户，选中的名称写入 ClassStaticData.ChoosedAccountName
    /// </summary>
    public class FormAccountInfo : FormChoose
    {
        /// <param name="Action">“选择”</param>
        public FormAccountInfo(string Action)
            : base("选择资金账户", "账户名称", delegate(string name) { ClassStaticData.ChoosedAccountName = name; },
                ClassStaticData.Account.Load, delegate { return ClassStaticData.Account.AccountListDS; }, "", "账户名称", "资金账户全称", "开户行", "账号")
        {
            // 调用者在窗口关闭后总会按此名称选定账户，取消时不应留下上一次的选择
            ClassStaticData.ChoosedAccountName = "";
        }
    }
}
