namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 输入收款机设置的查询密码或练习密码，Title 为窗口标题；密码正确时返回 Yes
    /// </summary>
    public class FormInputSellHistoryPassword : FormInputPassword
    {
        /// <summary>
        /// The prompt is built from the title, e.g. the title "查询密码" gives "请输入查询密码：".
        /// </summary>
        public FormInputSellHistoryPassword(string Password, string Title)
            : base(Password, Title, "请输入" + Title + "：")
        {
        }
    }
}
