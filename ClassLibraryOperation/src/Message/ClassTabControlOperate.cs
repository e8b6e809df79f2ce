/*
 * Flashes a TabPage's icon by swapping its ImageIndex between two values, on a background thread,
 * every half second until stopped or until the page is disposed. startChanagePageImage stores the
 * page and the two indices in fields shared with the worker. ProcessPageImageChange loops while
 * isChangePageImage is set, and changeImage marshals itself onto the page's UI thread before
 * touching ImageIndex. stopChangePageImage only clears the flag; the loop then makes one last call
 * that leaves the icon at the starting index.
 */
using System.Windows.Forms;
using System.Threading;
namespace ClassLibraryOperation.Message
{
    /// <summary>
    /// TabControl的操作类
    /// </summary>
    public class ClassTabControlOperate
    {
        private string ChatType = "";
        private string ChatObject = "";
        /// <summary>
        /// Rebuilt on each start as the chat type, " - ", and the chat object.
        /// </summary>
        public string ChatInfo = "";
        private bool isChangePageImage = false;
        private TabPage operatingTabPage = null;
        private int ImageIndexFrom;
        private int ImageIndexTo;
        /// <summary>
        /// 初始化
        /// </summary>
        public ClassTabControlOperate()
        {
        }
        /// <summary>
        /// pageoperate
        /// </summary>
        private delegate void PageOperate();
        /// <summary>
        /// 开始改变TabControl的TabPage的图标
        /// </summary>
        /// <param name="paraChatType">聊天类型</param>
        /// <param name="paraChatObject">聊天对象</param>
        /// <param name="paraPage">操作的TabPage对象</param>
        public void startChanagePageImage(string paraChatType,string paraChatObject, TabPage paraPage, int paraImageIndexFrom, int paraImageIndexTo)
        {
            ChatType = paraChatType;
            ChatObject = paraChatObject;
            ChatInfo = ChatType + " - " + ChatObject;
            operatingTabPage = paraPage;
            ImageIndexFrom = paraImageIndexFrom;
            ImageIndexTo = paraImageIndexTo;
            // Each call starts another thread, so a second start while one is running leaves two
            // loops sharing the same fields.
            Thread workerThread = new Thread(new ThreadStart(this.ProcessPageImageChange));
            // A background thread does not keep the process alive after the UI closes.
            workerThread.IsBackground = true;
            // The flag is set before Start so the loop does not see false and exit at once.
            isChangePageImage = true;
            workerThread.Start();

        }
        /// <summary>
        /// 线程处理函数
        /// </summary>
        void ProcessPageImageChange()
        {
            while (isChangePageImage)
            {
                this.changeImage();
                Thread.Sleep(500);
                // When a stop arrives during the sleep, one more changeImage runs, and its final
                // check resets the icon to ImageIndexFrom.
                if (!isChangePageImage)
                {
                    this.changeImage();
                }
            }
        }

        /// <summary>
        /// 改变图标
        /// </summary>
        private void changeImage()
        {
            if (operatingTabPage.IsDisposed)
            {
                isChangePageImage = false;
                return;
            }
            // On the worker thread, this re-enters the method on the UI thread through Invoke and
            // then returns, so ImageIndex is changed only on the thread that owns the page.
            if (operatingTabPage.InvokeRequired)
            {
                PageOperate tmpDelegate = new PageOperate(changeImage);
                try
                {
                    operatingTabPage.Invoke(tmpDelegate);
                }
                catch (System.InvalidOperationException)
                {
                    // The tab page or its form has gone away; end the flashing loop.
                    isChangePageImage = false;
                }
                return;
            }
            // With From 0 and To 1, the index goes 0, 1, 0, 1. Any other starting value jumps to
            // From first.
            if (operatingTabPage.ImageIndex == ImageIndexFrom)
            {
                operatingTabPage.ImageIndex =ImageIndexTo;
            }
            else
            {
                operatingTabPage.ImageIndex = ImageIndexFrom;
            }
            if (!isChangePageImage)
            {
                operatingTabPage.ImageIndex = ImageIndexFrom;
            }
        }
        /// <summary>
        /// 停止改变图标
        /// </summary>
        public void stopChangePageImage()
        {
            isChangePageImage = false;
        }

    }
}
