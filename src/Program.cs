/*
 * Starts the FormMain window on an STA thread; an exception that escapes the message loop is shown
 * in a message box, and the program then ends.
 */
using System;
using System.Windows.Forms;

namespace ResetLaunch
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new FormMain());
            }
            catch (Exception e)
            {
                // 予期せぬエラーが発生して終了のメッセージボックスを表示します
                MessageBox.Show(string.Format("予期せぬエラーが起こりました：\n「{0}」", e.Message));
            }
        }
    }
}
