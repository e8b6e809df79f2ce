using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品属性（规格、型号、厂商、品牌）选择窗口：列出业务对象装载的值并选中当前值，按“选择”或双击一行时记下该值并关闭
    /// </summary>
    public class FormChooseMerchandiseAttribute : FormChoose
    {
        private string column;
        private string current;
        /// <summary>
        /// choosed[0] stays null until the user picks a value. The base constructor's callback
        /// writes into the same array this field holds, because the callback is built before any
        /// field is assigned.
        /// </summary>
        private string[] choosed;

        /// <param name="title">窗口标题</param>
        /// <param name="column">值所在的列</param>
        /// <param name="load">装载方法</param>
        /// <param name="listDS">装载所得的列表</param>
        /// <param name="current">当前值，打开时选中</param>
        protected FormChooseMerchandiseAttribute(string title, string column, Loader load, DataSet listDS, string current)
            : this(title, column, load, listDS, current, new string[1])
        {
        }

        /// <param name="choosed">choosed[0] 接收选中的值</param>
        private FormChooseMerchandiseAttribute(string title, string column, Loader load, DataSet listDS, string current, string[] choosed)
            : base(title, column, value => choosed[0] = value, load, () => listDS, "", column, "说明")
        {
            this.column = column;
            this.current = current;
            this.choosed = choosed;
        }

        /// <summary>
        /// 用户是否选择了一个值
        /// </summary>
        public bool isChoosedNew
        {
            // True only after the base callback has stored a value; closing without a choice
            // leaves it false.
            get { return choosed[0] != null; }
        }

        /// <summary>
        /// 选中的值
        /// </summary>
        protected string ChoosedName
        {
            get { return choosed[0]; }
        }

        /// <summary>
        /// 选中当前值所在的行
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Single() throws if the base form holds no grid or more than one.
            DataGridView dataGridViewList = Controls.OfType<DataGridView>().Single();
            foreach (DataGridViewRow row in dataGridViewList.Rows)
            {
                // Matching ignores case, and the first match wins. current must not be null.
                if (row.Cells[column].Value.ToString().ToUpper() == current.ToUpper())
                {
                    dataGridViewList.CurrentCell = row.Cells[column];
                    break;
                }
            }
        }
    }
}
