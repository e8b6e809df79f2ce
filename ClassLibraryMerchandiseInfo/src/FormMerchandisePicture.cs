using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 显示商品图片（本地文件路径或 http 地址）
    /// </summary>
    public class FormMerchandisePicture : FormView
    {
        private PictureBox pictureBoxMerchandise = new PictureBox();
        private string url;

        /// <param name="url">图片的文件路径或 http 地址</param>
        public FormMerchandisePicture(string url)
            : base("商品图片")
        {
            // Loading waits until OnLoad, after the window exists, so a failure is reported with
            // this window as owner.
            this.url = url;
            pictureBoxMerchandise.SizeMode = PictureBoxSizeMode.Zoom;
            ShowContent(pictureBoxMerchandise);
        }

        /// <summary>
        /// 装载图片，失败时提示原因
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Accepts a file path or an http address and blocks until done. Any exception
                // shows a message and leaves the box empty.
                pictureBoxMerchandise.Load(url);
            }
            catch (Exception exception)
            {
                ClassStaticData.ShowMessage(this, "无法显示商品图片“" + url + "”：\n" + exception.Message, "显示商品图片失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
