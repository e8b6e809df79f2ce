using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品型号选择窗口
    /// </summary>
    public class FormMerchandiseModelInfo : FormChooseMerchandiseAttribute
    {
        /// <param name="model">当前商品型号，打开时选中</param>
        public FormMerchandiseModelInfo(string model)
            : base("商品型号信息", "商品型号", ClassStaticData.MerchandiseModel.Load, ClassStaticData.MerchandiseModel.MerchandiseModelListDS, model)
        {
        }

        /// <summary>
        /// 选中的商品型号
        /// </summary>
        public string ChoosedModelName
        {
            // Null when the window closed without a choice.
            get { return ChoosedName; }
        }
    }
}
