using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品厂商选择窗口
    /// </summary>
    public class FormMerchandiseVendorInfo : FormChooseMerchandiseAttribute
    {
        /// <param name="vendor">当前商品厂商，打开时选中</param>
        public FormMerchandiseVendorInfo(string vendor)
            : base("商品厂商信息", "商品厂商", ClassStaticData.MerchandiseVendor.Load, ClassStaticData.MerchandiseVendor.MerchandiseVendorListDS, vendor)
        {
        }

        /// <summary>
        /// 选中的商品厂商
        /// </summary>
        public string ChoosedVendorName
        {
            // Null when the window closed without a choice.
            get { return ChoosedName; }
        }
    }
}
