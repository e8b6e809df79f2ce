using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryAD.AD
{
    /// <summary>
    /// 广告条：不显示的窗体，按广告计划轮播广告，经调用者的委托显示或收回（恢复调用者自己的文字）
    /// </summary>
    public class FormADMain : Form
    {
        public delegate void ShowADDelegate(string Text, string TextColor, string Link);
        public delegate void HideADDelegate();

        // 每条广告的播出时间（毫秒）
        private const int ADInterval = 30000;

        private ShowADDelegate ShowAD;
        private HideADDelegate HideAD;
        private Timer timerAD = new Timer();
        // 当前是否有广告在播（播完后须向服务器反馈一次播出）
        private bool Playing = false;

        public FormADMain(ShowADDelegate show, HideADDelegate hide)
        {
            ShowAD = show;
            HideAD = hide;

            // 广告条属于委托所在的窗体：该窗体关闭后不再轮播
            Form owner = show.Target as Form;
            if (owner != null)
            {
                owner.FormClosed += new FormClosedEventHandler(Owner_FormClosed);
            }

            string errorMessage = "";
            // When Init fails, the timer never starts and nothing is shown or hidden.
            if (ClassStaticData.ADObject.Init(ref errorMessage))
            {
                timerAD.Interval = ADInterval;
                timerAD.Tick += new EventHandler(timerAD_Tick);
                // The first ad is shown at once rather than after the first 30-second interval.
                NextAD();
                timerAD.Start();
            }
        }

        // 向服务器反馈刚播完的广告
        private void FeedBack()
        {
            string errorMessage = "";
            if (Playing)
            {
                ClassStaticData.ADObject.FeedBack(false, ClassRAS.GetLocalHostIPAddress(), ref errorMessage);
                Playing = false;
            }
        }

        // 播下一条广告；没有可播的广告时收回广告条
        private void NextAD()
        {
            // Feedback is sent for the ad that just finished before the next one is loaded, so
            // each shown ad is reported once.
            FeedBack();

            string errorMessage = "";
            string ADID = "", ADType = "", TitleText = "", TitleFont = "", TitleSize = "", TitleColor = "";
            string ADText = "", ADFont = "", ADSize = "", ADColor = "", BackGroundColor = "", Link = "";
            if (ClassStaticData.ADObject.LoadNext(ref ADID, ref ADType, ref TitleText, ref TitleFont, ref TitleSize, ref TitleColor,
                ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link, ref errorMessage) && ADID != "")
            {
                // 第一类广告有标题，标题在广告文字之前
                ShowAD(TitleText == "" ? ADText : TitleText + "  " + ADText, ADColor, Link);
                // This is set only when an ad was actually shown. The HideAD path leaves it false,
                // so no feedback follows an empty slot.
                Playing = true;
            }
            else
            {
                HideAD();
            }
        }

        private void timerAD_Tick(object sender, EventArgs e)
        {
            NextAD();
        }

        private void Owner_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerAD.Stop();
            timerAD.Dispose();
            // This reports the ad still on screen when the owner closes.
            FeedBack();
            Dispose();
        }
    }
}
