/*
 * Holds one launchable application's settings plus its runtime state. The first six properties are
 * stored by SetAppXML, while AppMode and AppProc exist only in memory, starting as eAppInit and
 * null.
 */
using System;

namespace ResetLaunch
{
    // Appデータクラス　※XMLから読み込むので動的に生成する
    public class SetAppData : IComparable
    {
        public int AppId { get; set; }                              // アプリID
        public string AppName { get; set; }                         // アプリ名称
        public string AppFileName { get; set; }                     // アプリファイル名
        public string AppOption { get; set; }                       // アプリオプション
        public int AppWaitTime { get; set; }                        // アプリ起動までの待ち時間
        public bool ForceStop { get; set; }                         // 強制停止判定
        public AppStatus AppMode { get; set; }                      // アプリステータス
        public System.Diagnostics.Process AppProc { get; set; }     // アプリプロセス情報

        public SetAppData()
        {
            AppId = 0;
            AppName = String.Empty;
            AppFileName = String.Empty;
            AppOption = String.Empty;
            AppWaitTime = 0;
            ForceStop = false;
            AppMode = AppStatus.eAppInit;
            AppProc = null;
        }

        /// <summary>
        /// A copy of every field, so that it can be edited apart from this item.
        /// </summary>
        public SetAppData Clone()
        {
            // MemberwiseClone is shallow: value and string fields are independent afterwards, but
            // AppProc still refers to the same Process object as the original.
            return (SetAppData)MemberwiseClone();
        }

        public int CompareTo(object obj)
        {
            // Returning 1 ranks this item above null, so null sorts first; an argument that is not
            // a SetAppData throws InvalidCastException at the cast below. Items sort by ascending
            // AppId.
            if(obj == null) return 1;

            SetAppData otheritem = (SetAppData)obj;
            return this.AppId.CompareTo(otheritem.AppId);
        }
    }
}
