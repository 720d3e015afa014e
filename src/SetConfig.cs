/*
 * Holds the launcher settings. The constructor gives three KeyParam objects with no modifiers, so
 * every button works without a held key, and a zero Location that is ignored while UseLocation is
 * false.
 */
using System.Drawing;

namespace ResetLaunch
{
    public class SetConfig
    {
        // 動作ボタンの同時押し条件
        public KeyParam StartBtn;
        public KeyParam StopBtn;
        public KeyParam RestartBtn;
        // アプリ起動位置
        public bool UseLocation;
        public Point Location;

        // バージョン
        public static string Version = "Ver.1.0.0";

        public SetConfig()
        {
            StartBtn = new KeyParam();
            StopBtn = new KeyParam();
            RestartBtn = new KeyParam();
            UseLocation = false;
            Location = new Point();
        }
    }
}
