using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 输入商品序列号的窗体：布局和（LookUp 为 true 时）按序列号从进货记录查出商品；
    /// 查出的商品和序列号由子类的 HandBack 交回打开它的窗体。
    /// </summary>
    public abstract class FormInputSNBase : Form
    {
        /// <summary>
        /// Fixed at construction. It decides both whether to look up and how HandBack passes the
        /// result.
        /// </summary>
        protected readonly bool LookUp;
        protected TextBox textBoxSN = new TextBox();
        protected Button buttonOK = new Button();

        protected FormInputSNBase(string title, string prompt, bool LookUp)
        {
            this.LookUp = LookUp;
            Text = title;
            ClientSize = new System.Drawing.Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelSN = new Label();
            labelSN.Text = prompt;
            labelSN.SetBounds(10, 10, 280, 16);
            textBoxSN.SetBounds(10, 30, 280, 21);
            buttonOK.Text = "确定";
            buttonOK.SetBounds(120, 60, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(210, 60, 80, 23);
            Controls.AddRange(new Control[] { labelSN, textBoxSN, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>交回商品内码（不查找时为空）和序列号</summary>
        protected abstract void HandBack(string merchandiseID, string sn);

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string sn = textBoxSN.Text.Trim();
            // An empty serial number is rejected before any lookup.
            if (sn == "")
            {
                ClassStaticData.ShowMessage(this, "请输入商品的序列号。", "序列号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxSN.Focus();
                return;
            }
            string errorMessage = "", merchandiseID = "";
            // Without a lookup the error stays empty, and HandBack gets an empty merchandise ID.
            if (LookUp)
                merchandiseID = ClassStaticData.Stock.GetMerchandiseBySN(sn, ref errorMessage);
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(this, errorMessage, "按序列号查找商品失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxSN.SelectAll();
                textBoxSN.Focus();
                return;
            }
            // Values are handed back only after validation and a successful lookup, before the
            // dialog closes with OK.
            HandBack(merchandiseID, sn);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 输入商品序列号。AddMerchandise 为 false 时（销售管理序列号的商品）把序列号交给收款机（SN）；
    /// 为 true 时（Ctrl+F9，需联网）按序列号从进货记录查出商品，以该序列号加入当前销售单。
    /// </summary>
    public class FormInputSN : FormInputSNBase
    {
        private FormPOSMain ParentWindow;

        /// <summary>
        /// AddMerchandise is passed as LookUp, so only the add-by-SN mode queries the purchase
        /// records.
        /// </summary>
        public FormInputSN(FormPOSMain ParentWindow, bool AddMerchandise)
            : base(AddMerchandise ? "输入商品串号进行销售" : "输入商品序列号"
                , AddMerchandise ? "请输入要销售的商品的序列号（串号）：" : "该商品需要管理序列号，请输入销售商品的序列号：", AddMerchandise)
        {
            this.ParentWindow = ParentWindow;
        }

        protected override void HandBack(string merchandiseID, string sn)
        {
            // LookUp equals AddMerchandise here: the serial number either adds a new line or is
            // stored in the main window's SN.
            if (LookUp)
                ParentWindow.AddMerchandiseWithSN(merchandiseID, sn);
            else
                ParentWindow.SN = sn;
        }
    }
}
