namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 以低于最低售价销售时输入低价销售密码（收款机的低价密码）；密码正确时返回 Yes
    /// </summary>
    public class FormInputLowPricePassword : FormInputPassword
    {
        /// <summary>
        /// A correct password closes with Yes, not OK, as in the base dialog.
        /// </summary>
        public FormInputLowPricePassword(string Password)
            : base(Password, "低价销售密码", "售价低于最低售价，请输入低价销售密码：")
        {
        }
    }
}
