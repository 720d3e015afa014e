/*
 * Modal settings dialog that edits a SetConfig handed in by the caller. FormConfig_Load copies the
 * start, stop and restart key masks and the window-position flag into the check boxes.
 * buttonOK_Click writes them back into that same object before returning OK. Cancel only sets the
 * result; since edits are written only on OK, there is nothing to undo. The reboot button is
 * separate from the settings and runs shutdown.exe after a Yes/No prompt.
 */
using System;
using System.Windows.Forms;

namespace ResetLaunch
{
    // 動作設定フォームクラス
    public partial class FormConfig : Form
    {
        /// <summary>
        /// Holds the caller's object itself, not a copy, so the writes in buttonOK_Click are seen
        /// by the caller at once.
        /// </summary>
        public SetConfig setconf { get; set; }

        public FormConfig(SetConfig conf)
        {
            setconf = conf;
            
            InitializeComponent();
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            // キー設定情報を反映
            checkBoxStartShift.Checked = setconf.StartBtn.IsShift();
            checkBoxStartCtrl.Checked = setconf.StartBtn.IsCtrl();
            checkBoxStartAlt.Checked = setconf.StartBtn.IsAlt();
            checkBoxStopShift.Checked = setconf.StopBtn.IsShift();
            checkBoxStopCtrl.Checked = setconf.StopBtn.IsCtrl();
            checkBoxStopAlt.Checked = setconf.StopBtn.IsAlt();
            checkBoxRestartShift.Checked = setconf.RestartBtn.IsShift();
            checkBoxRestartCtrl.Checked = setconf.RestartBtn.IsCtrl();
            checkBoxRestartAlt.Checked = setconf.RestartBtn.IsAlt();
            // ウインドウ位置保持情報
            checkBoxUseLocation.Checked = setconf.UseLocation;

            // バージョンを挿入する
            this.Text = string.Format("動作設定 {0}", SetConfig.Version);
        }

        /// <summary>
        /// Each group of three check boxes becomes one SetKey call; the same shift/ctrl/alt locals
        /// are reused in turn for start, stop and restart.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 起動ボタン
            bool shift = checkBoxStartShift.Checked;
            bool ctrl = checkBoxStartCtrl.Checked;
            bool alt = checkBoxStartAlt.Checked;
            setconf.StartBtn.SetKey(shift, ctrl, alt);
            // 停止ボタン
            shift = checkBoxStopShift.Checked;
            ctrl = checkBoxStopCtrl.Checked;
            alt = checkBoxStopAlt.Checked;
            setconf.StopBtn.SetKey(shift, ctrl, alt);
            // 再起動ボタン
            shift = checkBoxRestartShift.Checked;
            ctrl = checkBoxRestartCtrl.Checked;
            alt = checkBoxRestartAlt.Checked;
            setconf.RestartBtn.SetKey(shift, ctrl, alt);
            // ウインドウ位置保持情報
            setconf.UseLocation = checkBoxUseLocation.Checked;

            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
            // caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void buttonCansel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void buttonReboot_Click(object sender, EventArgs e)
        {
            string msg, title;
            // The shutdown-only box is not stored in SetConfig; it is read here and again below,
            // so both the prompt and the command follow its state at click time.
            if (checkBoxNoReboot.Checked)
            {
                msg = "Windowsを終了しますか？";
                title = "システム終了";
            }
            else
            {
                msg = "Windowsを再起動しますか？";
                title = "システム再起動";
            }
            if (MessageBox.Show(msg,
                title,
                MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                // shutdown /p powers the machine off at once with no delay, while /r /t 0 restarts
                // it with a zero-second timeout.
                info.FileName = "shutdown.exe";
                if (checkBoxNoReboot.Checked)
                {
                    info.Arguments = "/p";
                }
                else
                {
                    info.Arguments = "/r /t 0";
                }
                // CreateNoWindow only takes effect when UseShellExecute is false, so both are set
                // to run shutdown.exe without a console window.
                info.UseShellExecute = false;
                info.CreateNoWindow = true;

                System.Diagnostics.Process.Start(info);
            }
        }
    }
}
