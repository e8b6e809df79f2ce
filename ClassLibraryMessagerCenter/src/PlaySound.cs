using System.IO;
using System.Windows.Forms;

namespace ClassLibraryMessagerCenter.Message
{
    /// <summary>
    /// 播放消息提示音
    /// </summary>
    public static class PlaySound
    {
        /// <summary>
        /// 播放一种消息（ClassLibraryOperation.Message.Protocol 的消息编号，如 201 聊天消息）的提示音：
        /// 程序目录下的 chimes.wav；没有声音设备或文件时不出声
        /// </summary>
        public static void play(int sound)
        {
            try
            {
                // Built from the program directory, not the working directory.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(Path.Combine(Application.StartupPath, "chimes.wav"));
                // 先在本线程装载：文件有误时在这里出错，不在播放线程上
                player.Load();
                // Returns at once; the sound plays without blocking the caller.
                player.Play();
            }
            catch
            {
            }
        }
    }
}
