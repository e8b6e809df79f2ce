using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品品牌选择窗口
    /// </summary>
    public class FormMerchandiseBandInfo : FormChooseMerchandiseAttribute
    {
        /// <param name="band">当前商品品牌，打开时选中</param>
        public FormMerchandiseBandInfo(string band)
            : base("商品品牌信息", "商品品牌", ClassStaticData.MerchandiseBand.Load, ClassStaticData.MerchandiseBand.MerchandiseBandListDS, band)
        {
        }

        /// <summary>
        /// 选中的商品品牌
        /// </summary>
        public string ChoosedBandName
        {
            // Null when the window closed without a choice.
            get { return ChoosedName; }
        }
    }
}
