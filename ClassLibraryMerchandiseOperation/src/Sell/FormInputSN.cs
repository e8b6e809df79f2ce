namespace ClassLibraryMerchandiseOperation.Sell
{
    //类描述：输入商品串号进行销售，按串号找到商品后交回商品明细录入窗体
    public class FormInputSN : ClassLibraryPOS.POS.FormInputSNBase
    {
        private FormInputSellDetail ParentWindow;

        public FormInputSN(FormInputSellDetail ParentWindow)
            : base("输入商品串号进行销售", "请输入要销售的商品的序列号（串号）：", true)
        {
            this.ParentWindow = ParentWindow;
        }

        /// <summary>
        /// The base calls this with the merchandise ID found for the serial, and both are passed on
        /// to the detail window.
        /// </summary>
        protected override void HandBack(string merchandiseID, string sn)
        {
            ParentWindow.SetMerchandiseNameAndSN(merchandiseID, sn);
        }
    }
}
