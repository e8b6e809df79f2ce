using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品规格选择窗口
    /// </summary>
    public class FormMerchandiseSpecificationInfo : FormChooseMerchandiseAttribute
    {
        /// <param name="specification">当前商品规格，打开时选中</param>
        public FormMerchandiseSpecificationInfo(string specification)
            : base("商品规格信息", "商品规格", ClassStaticData.MerchandiseSpecification.Load, ClassStaticData.MerchandiseSpecification.MerchandiseSpecificationListDS, specification)
        {
        }

        /// <summary>
        /// 选中的商品规格
        /// </summary>
        public string ChoosedSpecificationName
        {
            // Null when the window closed without a choice.
            get { return ChoosedName; }
        }
    }
}
