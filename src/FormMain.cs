/*
 * Runs a small launcher window that starts, kills and relaunches registered programs, one selected
 * in the drop-down at a time. Settings and the program list are read from two XML files next to
 * the executable on load, and written back when their dialogs close with OK. Each entry moves
 * through the AppStatus states. The stop and restart handlers kill the process and hand it to a
 * thread-pool wait, which calls back to the UI thread through AppModeDelegate, so every state
 * change in SetAppMode runs there. A restart makes two such calls: one after the process exits and
 * one after the delay.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ResetLaunch
{
    /// <summary>
    /// Lifecycle of one entry: eAppInit has no process, eAppAct has a running one, eAppStop marks a
    /// killed process whose exit is still being handled, and eAppWait marks a restart that is
    /// waiting out its delay before the relaunch.
    /// </summary>
    public enum AppStatus
    {
        eAppInit = 0,
        eAppAct,
        eAppStop,
        eAppWait,
    }
    /// <summary>
    /// SetAppMode for an entry rather than its index, so the wait task can marshal it onto the UI
    /// thread through Control.Invoke and the index is looked up there, after any change to the list.
    /// </summary>
    public delegate int AsyncAppMode(SetAppData app, bool restart);
    public partial class FormMain : Form
    {
        /// <summary>
        /// Both names are combined with startpath, so the files are read and written in the
        /// executable's folder whatever the current directory is.
        /// </summary>
        private const string SetConfigFile = "SetConfig.xml";
        private const string AppListFile = "AppList.xml";

        /// <summary>
        /// Replaced as a whole by the load step and by the config dialog; its three KeyParam values
        /// gate the start, stop and restart buttons.
        /// </summary>
        private SetConfig confdata;
        private string startpath;
        /// <summary>
        /// Shared by the button handlers and the wait tasks; the wait tasks change entries only
        /// through AppModeDelegate, so lookups and state changes stay on the UI thread.
        /// </summary>
        private List<SetAppData> appList = new List<SetAppData>();
        private AsyncAppMode AppModeDelegate;

        public FormMain()
        {
            startpath = Application.StartupPath;
            InitializeComponent();
            // The lambda reads the appList field when it runs, not when it is built. After the
            // registration dialog replaces the list, the lookup searches the new one, and an entry
            // no longer in it gives -1.
            AppModeDelegate = new AsyncAppMode((app, restart) => SetAppMode(appList.IndexOf(app), restart));
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            string filename = Path.Combine(startpath, SetConfigFile);
            SetConfigXML xmlconfig = new SetConfigXML();
            // A missing file is not an error: defaults are used, and they are only written to disk
            // once the config dialog is confirmed.
            try
            {
                xmlconfig.Load(filename);
                confdata = xmlconfig.confXml;
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("環境設定データを新規に作成します");
                confdata = new SetConfig();
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
                confdata = new SetConfig();
            }

            filename = Path.Combine(startpath, AppListFile);
            // The combo box below is built from whatever appList holds after this load, in list
            // order, so its indexes and appList's match until the list is replaced.
            SetAppXML xmlapp = new SetAppXML(appList);
            try
            {
                xmlapp.Load(filename);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("アプリが登録されていません");
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }

            comboBoxAppList.Items.Clear();
            foreach (SetAppData app in appList)
            {
                comboBoxAppList.Items.Add(app.AppName);
            }
            // Setting the selected index can raise SelectedIndexChanged, but SetControlEnable is
            // still called below so the buttons match the selection whether or not the event
            // fires.
            if (comboBoxAppList.Items.Count == 0)
            {
                comboBoxAppList.SelectedIndex = -1;
            }
            else
            {
                comboBoxAppList.SelectedIndex = 0;
            }

            // The wait mode is not stored in SetConfig, so every start defaults to waiting the
            // entry's AppWaitTime before a relaunch.
            radioButtonTimeWait.Checked = true;

            SetControlEnable();
            
            // With UseLocation off, the window keeps the WindowsDefaultBounds placement set by the
            // designer.
            if( confdata.UseLocation )
            {
                Location = confdata.Location;
            }
        }

        /// <summary>
        /// Start, stop and restart all need a selected entry; whether the entry's state allows the
        /// action is checked later, in each handler.
        /// </summary>
        private void SetControlEnable()
        {
            // アプリ名が選択されているかどうか
            if (comboBoxAppList.SelectedIndex < 0)
            {
                // 起動/停止/再起動不可
                buttonStart.Enabled = false;
                buttonStop.Enabled = false;
                buttonRestart.Enabled = false;
            }
            else
            {
                // 起動/停止/再起動可
                buttonStart.Enabled = true;
                buttonStop.Enabled = true;
                buttonRestart.Enabled = true;
            }
        }

        private void buttonConfig_Click(object sender, EventArgs e)
        {
            FormConfig frm = new FormConfig(confdata);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The current window position is captured now, so the stored position is where the
                // window sat when this dialog was confirmed, not where it is when the program
                // closes.
                confdata = frm.setconf;
                if( confdata.UseLocation )
                {
                    confdata.Location = this.Location;
                }
                string filename = Path.Combine(startpath, SetConfigFile);
                SetConfigXML xmlconfig = new SetConfigXML(confdata);
                try
                {
                    // A failed save is only reported; the new settings stay in effect for this
                    // session.
                    xmlconfig.Save(filename);
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message);
                }
            }
            frm.Dispose();
        }

        private void buttonRegist_Click(object sender, EventArgs e)
        {
            FormAppList frm = new FormAppList();
            frm.SetAppList(appList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Wait tasks still running keep references to their old entries, and
                // AppModeDelegate looks those entries up in this new list.
                appList = frm.GetAppList();
                string filename = Path.Combine(startpath, AppListFile);
                SetAppXML xmlapp = new SetAppXML(appList);
                try
                {
                    xmlapp.Save(filename);
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message);
                }

                // コンボボックス再構築
                string selectedname;
                // The selection is restored by name: if the selected entry was renamed or removed,
                // no match is found, index stays -1 and the buttons are disabled.
                if (comboBoxAppList.SelectedIndex < 0)
                {
                    selectedname = string.Empty;
                }
                else
                {
                    selectedname = (string)comboBoxAppList.SelectedItem;
                }
                comboBoxAppList.Items.Clear();
                foreach (SetAppData app in appList)
                {
                    comboBoxAppList.Items.Add(app.AppName);
                }
                int index = -1;
                for (int i = 0; i < comboBoxAppList.Items.Count; i++)
                {
                    if ((string)comboBoxAppList.Items[i] == selectedname)
                    {
                        index = i;
                        break;
                    }
                }
                comboBoxAppList.SelectedIndex = index;
                SetControlEnable();
            }
            frm.Dispose();
        }

        private void comboBoxAppList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlEnable();
        }

        /// <summary>
        /// Returns true when every modifier that param requires is held in key; extra held
        /// modifiers are ignored. Example: param 3 (Shift and Ctrl) with only Ctrl held fails the
        /// Shift test, while param 0 always passes.
        /// </summary>
        private bool CheckKey(KeyParam param, Keys key )
        {
            if( param.IsShift() )
            {
                if ((key & Keys.Shift) != Keys.Shift)
                {
                    return false;
                }
            }
            if( param.IsCtrl() )
            {
                if ((key & Keys.Control) != Keys.Control)
                {
                    return false;
                }
            }
            if( param.IsAlt() )
            {
                if ((key & Keys.Alt) != Keys.Alt)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Launches only an entry in eAppInit. Process.Start can return null without throwing; the
        /// entry then stays in eAppInit with no process stored.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // 起動キー条件
            if (!CheckKey(confdata.StartBtn, ModifierKeys))
            {
                return;
            }
            // アプリ名が選択されていることは前提条件
            int index = GetAppIndex();
            if (index < 0)
            {
                return;
            }
            SetAppData app = appList[index];
            // 起動前のアプリなら起動する。
            if (app.AppMode == AppStatus.eAppInit)
            {
                // アプリ起動
                try
                {
                    Process proc = Process.Start(app.AppFileName, app.AppOption);
                    if (proc != null)
                    {
                        app.AppProc = proc;
                        app.AppMode = AppStatus.eAppAct;
                    }
                    else
                    {
                        MessageBox.Show("アプリの起動に失敗しました");
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
            else
            {
                // 条件不成立
                MessageBox.Show("アプリは起動中です");
            }
        }

        // アプリ登録一覧の位置(インデックス)を返す
        // 選択項目が未選択の場合エラー-1を返す
        private int GetAppIndex()
        {
            if (comboBoxAppList.SelectedIndex < 0)
            {
                return -1;
            }
            string selname = (string)comboBoxAppList.SelectedItem;

            int index = -1;
            // Matches by display name, so with duplicate names the first entry wins; -1 is also
            // returned when the selected name is not in appList.
            for (int i = 0; i < appList.Count; i++)
            {
                if (appList[i].AppName == selname)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// The entry goes back to eAppInit only after the background wait reports back, so Start is
        /// refused with a message until the killed process has been handled.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (!CheckKey(confdata.StopBtn, ModifierKeys))
            {
                return;
            }
            int index = GetAppIndex();
            if ( index < 0 )
            {
                return;
            }
            SetAppData app = appList[index];

            // 起動中のアプリなら停止する。
            if (app.AppMode == AppStatus.eAppAct)
            {
                if (app.AppProc != null)
                {
                    try
                    {
                        // プロセスを落として終わり（強制的なので正常終了ではない)
                        app.AppProc.Kill();
                        // From eAppAct this moves the entry to eAppStop and returns -1 when
                        // ForceStop is set, otherwise 0; -1 makes the wait skip WaitForExit.
                        int waittime = SetAppMode(index, false);
                        bool forceflag = false;
                        if( waittime < 0 )
                        {
                            // waittimeが-1は即時再起動、強制通常終了
                            forceflag = true;
                        }
                        // Returns at once; the wait runs on the thread pool, so the window stays
                        // responsive while the killed process exits.
                        StartWait(app.AppProc, app, false, forceflag);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                        // A failure in the kill or the handoff drops the process and resets the
                        // entry, so Start can be used again.
                        appList[index].AppProc.Dispose();
                        appList[index].AppProc = null;
                        appList[index].AppMode = AppStatus.eAppInit;
                    }
                }
            }
            else
            {
                // 条件不成立
                MessageBox.Show("アプリは起動中ではありません");
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited by the handler, which returns as soon as the work
        /// is queued.
        /// </summary>
        private async void StartWait(Process proc, SetAppData app, bool restart, bool force)
        {
            //非同期処理開始
            //必要であれば、ここの戻り値でawait可能
            await Task.Run(() =>
            {
                return WaitTask(proc, app, restart, force);
            });
        }
        private async Task WaitTask(Process proc, SetAppData app, bool restart, bool force)
        {
            //非同期で実行する（非同期メソッドではないので、一工夫必要）
            await Task.Run(() =>
            {
                // 即時終了でないなら、プロセスが終了するまで待つ
                if( !force )
                {
                    try
                    {
                        // Blocks a pool thread until the killed process has exited, so the state
                        // change below always follows the exit.
                        proc.WaitForExit();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
                // ここでGUI操作
                int setwait = (int)Invoke(AppModeDelegate, app, restart);

                // Invoke runs SetAppMode on the UI thread and blocks until it returns. On a
                // restart, eAppStop becomes eAppWait and the delay comes back in seconds. Example:
                // AppWaitTime 5 with the timed option checked sleeps 5000 ms; with the immediate
                // option the delay is 0. The second call relaunches from eAppWait. If the entry
                // was removed meanwhile, both calls get index -1, return 0 and change nothing.
                if (restart)
                {
                    Thread.Sleep(setwait * 1000);
                    Invoke(AppModeDelegate, app, restart);
                }
                return;
            });
        }
        /// <summary>
        /// Advances one entry by one state and returns a value: -1 asks the caller to skip waiting
        /// for exit, a positive value is the relaunch delay in seconds, and 0 means neither. It
        /// touches controls and appList, so it runs on the UI thread, either directly from a button
        /// or through AppModeDelegate.
        /// </summary>
        private int SetAppMode(int index, bool restart)
        {
            int wait = 0;

            // The entry was deleted while its wait ran: it is neither changed nor restarted.
            if (index < 0)
            {
                return wait;
            }

            // アプリ状態によって操作が異なる
            switch (appList[index].AppMode)
            {
                // Marks the entry running without starting a process.
                case AppStatus.eAppInit:
                    // わざわざやることはなかった
                    appList[index].AppMode = AppStatus.eAppAct;
                    break;

                case AppStatus.eAppAct:
                    // 終わらせてしまう
                    if (appList[index].ForceStop)
                    {
                        // 強制的にすぐに起動させる
                        wait= -1;
                    }
                    appList[index].AppMode = AppStatus.eAppStop;
                    break;

                case AppStatus.eAppStop:
                    // プロセスは破棄しない
                    // 再起動ならWaitの値を返して終了する
                    if (restart)
                    {
                        // 再起動の場合は指定時間の後、起動状態にするので
                        // Waitしてから起動状態に
                        appList[index].AppMode = AppStatus.eAppWait;
                        // The radio button is read when the exit is handled, not when Restart was
                        // pressed, so changing it during WaitForExit changes this restart's delay.
                        if (radioButtonTimeWait.Checked)
                        {
                            wait = appList[index].AppWaitTime;
                        }
                    }
                    else
                    {
                        // Plain stop: the finished process is released and the entry can be
                        // started again.
                        appList[index].AppProc.Dispose();
                        appList[index].AppProc = null;
                        appList[index].AppMode = AppStatus.eAppInit;
                    }
                    break;

                case AppStatus.eAppWait:
                    // プロセスは破棄する
                    appList[index].AppProc.Dispose();
                    appList[index].AppProc = null;
                    appList[index].AppMode = AppStatus.eAppInit;
                    // アプリ起動
                    try
                    {
                        Process proc = Process.Start(appList[index].AppFileName, appList[index].AppOption);
                        if (proc != null)
                        {
                            appList[index].AppProc = proc;
                            appList[index].AppMode = AppStatus.eAppAct;
                        }
                        else
                        {
                            MessageBox.Show("アプリの起動に失敗しました");
                        }
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                    }
                    break;
            }
            return wait;
        }
        /// <summary>
        /// Same kill and handoff as Stop, but with restart true, so the wait ends with a relaunch
        /// instead of a reset to eAppInit.
        /// </summary>
        private void buttonRestart_Click(object sender, EventArgs e)
        {
            // 再起動キー条件
            if (!CheckKey(confdata.RestartBtn, ModifierKeys))
            {
                return;
            }
            // アプリ名が選択されていることは前提条件
            int index = GetAppIndex();
            if (index < 0)
            {
                return;
            }
            SetAppData app = appList[index];

            // 起動中のアプリなら再起動する。
            if (app.AppMode == AppStatus.eAppAct)
            {
                if (app.AppProc != null)
                {
                    try
                    {
                        // プロセスを落として終わり（強制的なので正常終了ではない)
                        app.AppProc.Kill();
                        int waittime = SetAppMode(index, false);
                        bool forceflag = false;
                        if (waittime < 0)
                        {
                            // waittimeが-1は即時再起動、強制通常終了
                            forceflag = true;
                        }
                        StartWait(app.AppProc, app, true, forceflag);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                        appList[index].AppProc.Dispose();
                        appList[index].AppProc = null;
                        appList[index].AppMode = AppStatus.eAppInit;
                    }
                }
            }
            else
            {
                // 条件不成立
                MessageBox.Show("アプリは起動中ではありません");
            }
        }
    }
}
