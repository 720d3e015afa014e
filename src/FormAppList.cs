namespace ResetLaunch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// アプリリスト設定画面
    /// </summary>
    public partial class FormAppList : Form
    {
        /// <summary>
        /// アプリの設定情報リスト
        /// </summary>
        public List<SetAppData> AppList = new List<SetAppData>();

        /// <summary>
        /// 画面の表示切替用データ
        /// </summary>
        private SetAppData EditData;

        /// <summary>
        /// 複製したデータと呼び出し元のデータの対応
        /// </summary>
        private Dictionary<SetAppData, SetAppData> Originals = new Dictionary<SetAppData, SetAppData>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FormAppList"/> class.
        /// </summary>
        public FormAppList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// アプリの設定情報を取得
        /// </summary>
        /// <param name="setList">設定リストのオブジェクト</param>
        public void SetAppList(List<SetAppData> setList)
        {
            // The dialog edits copies, so the caller's objects change only through GetAppList and
            // stay as they were when the dialog is cancelled.
            this.AppList.Clear();
            foreach (SetAppData data in setList)
            {
                SetAppData copy = data.Clone();
                this.Originals[copy] = data;
                this.AppList.Add(copy);
            }
        }

        /// <summary>
        /// アプリの設定情報を返す
        /// </summary>
        /// <returns>アプリの設定情報リスト</returns>
        public List<SetAppData> GetAppList()
        {
            // This returns a new list holding the caller's own objects, with the edits written back
            // into them, so their running state stays with them; added entries are new objects.
            // Adding to or removing from it does not change AppList.
            List<SetAppData> list = new List<SetAppData>();

            foreach (SetAppData data in this.AppList)
            {
                SetAppData original;
                if (this.Originals.TryGetValue(data, out original))
                {
                    original.AppId = data.AppId;
                    original.AppName = data.AppName;
                    original.AppFileName = data.AppFileName;
                    original.AppOption = data.AppOption;
                    original.AppWaitTime = data.AppWaitTime;
                    original.ForceStop = data.ForceStop;
                    list.Add(original);
                }
                else
                {
                    list.Add(data);
                }
            }

            return list;
        }

        /// <summary>
        /// コントロールの使用可、不可の切り替え
        /// </summary>
        /// <param name="flag">使用フラグ（使用可は<see langword="true"/></param>
        private void SetEditEnable(bool flag)
        {
            this.labelAppName.Enabled = flag;
            this.textBoxAppName.Enabled = flag;
            this.labelAppFileName.Enabled = flag;
            this.textBoxAppFileName.Enabled = flag;
            this.buttonAppFileName.Enabled = flag;
            this.labelAppParam.Enabled = flag;
            this.textBoxAppParam.Enabled = flag;
            this.labelAppWaitTime.Enabled = flag;
            this.textBoxAppWaitTime.Enabled = flag;
            this.checkBoxForcedStop.Enabled = flag;
            this.buttonSet.Enabled = flag;
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormAppList_Load(object sender, EventArgs e)
        {
            // 操作不可とするコントロールを初期化
            this.buttonAdd.Enabled = false;
            this.buttonEdit.Enabled = false;
            this.buttonDelete.Enabled = false;
            // The input fields stay disabled until New or Edit is clicked. Edit and Delete wait
            // for a row to be selected.
            this.SetEditEnable(false);

            // 編集用一覧の初期化
            this.listViewApp.Columns.Clear();
            this.listViewApp.View = View.Details;
            this.listViewApp.Columns.Add("ID", 24);
            this.listViewApp.Columns.Add("登録名", 100);
            this.listViewApp.Columns.Add("再起動時間", 100);
            this.listViewApp.Columns.Add("強制終了", 100);
            this.listViewApp.Columns.Add("動作状態", 100);

            // 設定リストに存在するデータを画面に表示
            this.DisplayAppData();

            // 行選択設定
            this.listViewApp.MultiSelect = false;
            this.listViewApp.FullRowSelect = true;

            // New is enabled only after the list has been built and filled.
            this.buttonAdd.Enabled = true;
        }

        /// <summary>
        /// 設定データを画面に表示する
        /// </summary>
        private void DisplayAppData()
        {
            string[] listData = { "未使用", "動作中", "停止中", "再起動待ち" };

            this.listViewApp.Items.Clear();
            foreach (SetAppData data in this.AppList)
            {
                // 表示データをセットして、リストに追加
                ListViewItem item = new ListViewItem(data.AppId.ToString());
                item.SubItems.Add(data.AppName);
                item.SubItems.Add(data.AppWaitTime.ToString());
                item.SubItems.Add(data.ForceStop.ToString());
                // AppMode is cast to int and used as an index into this four-entry table. A value
                // outside 0..3 throws IndexOutOfRangeException.
                item.SubItems.Add(listData[(int)data.AppMode]);
                this.listViewApp.Items.Add(item);
            }
        }

        /// <summary>
        /// リストに設定する行データを取得する
        /// </summary>
        /// <param name="data">表示データ</param>
        /// <returns>表示データを設定した行データ</returns>
        private string[] SetLineData(SetAppData data)
        {
            string[] lineData = new string[5];

            string[] listData = { "未使用", "動作中", "停止中", "再起動待ち" };

            lineData[0] = data.AppId.ToString();
            lineData[1] = data.AppName;
            lineData[2] = data.AppWaitTime.ToString();
            lineData[3] = data.ForceStop.ToString();
            // The same four-entry status table as in DisplayAppData. Both tables must be kept in
            // the same order.
            lineData[4] = listData[(int)data.AppMode];

            return lineData;
        }

        /// <summary>
        /// 一覧における行が選択された時の処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void listViewApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択された行を操作用のデータに設定
            if (this.listViewApp.SelectedItems.Count < 1)
            {
                return;
            }

            int index = this.listViewApp.SelectedItems[0].Index;
            if (index >= 0)
            {
                this.buttonEdit.Enabled = true;
                this.buttonDelete.Enabled = true;
                // The first column holds AppId as text. It is parsed back to find the matching
                // entry in AppList.
                int appId = int.Parse(this.listViewApp.Items[index].Text);
                // If no entry matches, EditData stays a fresh SetAppData. Its defaults are then
                // shown in the text boxes.
                this.EditData = new SetAppData();
                for (int loop = 0; loop < this.AppList.Count; loop++)
                {
                    if (this.AppList[loop].AppId == appId)
                    {
                        // EditData refers to the same object as the list entry. Until it is
                        // replaced, any change made through EditData also changes the entry in
                        // AppList.
                        this.EditData = this.AppList[loop];
                        break;
                    }
                }

                this.textBoxAppName.Text = this.EditData.AppName;
                this.textBoxAppFileName.Text = this.EditData.AppFileName;
                this.textBoxAppParam.Text = this.EditData.AppOption;
                this.textBoxAppWaitTime.Text = this.EditData.AppWaitTime.ToString();
                this.checkBoxForcedStop.Checked = this.EditData.ForceStop;
            }
            else
            {
                this.buttonEdit.Enabled = false;
                this.buttonDelete.Enabled = false;
                this.textBoxAppName.Text = string.Empty;
                this.textBoxAppFileName.Text = string.Empty;
                this.textBoxAppParam.Text = string.Empty;
                this.textBoxAppWaitTime.Text = string.Empty;
                this.checkBoxForcedStop.Checked = false;
            }

            // Selecting a row only displays its values. The input fields stay locked until Edit is
            // clicked.
            this.SetEditEnable(false);
        }

        /// <summary>
        /// アプリ入力欄を初期化し、データを入力可能にする
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            this.EditData = new SetAppData();
            // The next id is one past the current count. It stays unique only while AppIds are
            // kept as 1..Count, which the delete handler restores by renumbering.
            this.EditData.AppId = this.AppList.Count + 1;
            this.textBoxAppName.Text = this.EditData.AppName;
            this.textBoxAppFileName.Text = this.EditData.AppFileName;
            this.textBoxAppParam.Text = this.EditData.AppOption;
            this.textBoxAppWaitTime.Text = this.EditData.AppWaitTime.ToString();
            this.checkBoxForcedStop.Checked = this.EditData.ForceStop;

            this.SetEditEnable(true);
        }

        /// <summary>
        /// 選択された行のデータを操作用テキストボックスに入力して
        /// 編集可能にする
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (this.listViewApp.SelectedItems.Count < 1)
            {
                return;
            }

            this.SetEditEnable(true);
        }

        /// <summary>
        /// 選択された行を削除する
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // 選択された行を操作用のデータに設定
            if (this.listViewApp.SelectedItems.Count < 1)
            {
                return;
            }

            // MultiSelect is false, so at most one item is selected and only the first is used.
            int index = this.listViewApp.Items.IndexOf(this.listViewApp.SelectedItems[0]);
            int appId = int.Parse(this.listViewApp.Items[index].Text);
            for (int loop = 0; loop < this.AppList.Count; loop++)
            {
                if (this.AppList[loop].AppId == appId)
                {
                    this.AppList.RemoveAt(loop);
                    break;
                }
            }

            // After a removal, the remaining entries are renumbered 1..Count in list order. This
            // keeps AppId equal to position + 1. The Count + 1 id used when adding, and the AppId
            // <= Count test in buttonSet_Click, both depend on that. For example, deleting id 2
            // from ids 1,2,3 leaves ids 1,2.
            for (int loop = 0; loop < this.AppList.Count; loop++)
            {
                this.AppList[loop].AppId = loop + 1;
            }

            this.DisplayAppData();
            this.textBoxAppName.Text = string.Empty;
            this.textBoxAppFileName.Text = string.Empty;
            this.textBoxAppParam.Text = string.Empty;
            this.textBoxAppWaitTime.Text = string.Empty;
            this.checkBoxForcedStop.Checked = false;
            // The row being edited may be the one deleted: 登録 waits for New or Edit again.
            this.SetEditEnable(false);
        }

        /// <summary>
        /// 実行ファイルの参照確認ダイアログを表示する
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonAppFileName_Click(object sender, EventArgs e)
        {
            // The *.exe filter comes first, so it is the default. The second filter allows any
            // file to be picked.
            var ofd = new OpenFileDialog
            {
                Title = "アプリの実行ファイルを選択",
                Filter = "実行ファイル|*.exe|すべてのファイル|*.*"
            };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.textBoxAppFileName.Text = ofd.FileName;
            }

            // Dispose is skipped if ShowDialog throws.
            ofd.Dispose();
        }

        /// <summary>
        /// 再起動待ち時間の入力チェック用
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void textBoxAppWaitTime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // If the text is not an integer, int.Parse throws. That exception falls into the
                // same catch block as the range errors, so the same message box and refocus apply.
                int waitTime = int.Parse(this.textBoxAppWaitTime.Text);
                if (waitTime < 0)
                {
                    throw new Exception("再起動待ち時間の値が誤っています");
                }
                else if (waitTime > 3600)
                {
                    throw new Exception("再起動待ち時間は3600秒以内にして下さい");
                }
            }
            catch (Exception ex)
            {
                // e.Cancel holds the focus in the field while it can be edited, so buttonSet_Click
                // does not run with the rejected text. A disabled field (validated too when Mono
                // closes the window) does not keep the dialog open, and 取消 does not validate.
                e.Cancel = this.textBoxAppWaitTime.Enabled;
                MessageBox.Show(ex.Message);
                this.textBoxAppWaitTime.Focus();
                this.textBoxAppWaitTime.SelectAll();
            }
        }

        /// <summary>
        /// 入力した設定値を設定情報のリストに登録する
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            this.EditData.AppName = this.textBoxAppName.Text;
            this.EditData.AppFileName = this.textBoxAppFileName.Text;
            this.EditData.AppOption = this.textBoxAppParam.Text;
            // Validating cancels on empty, non-numeric or out-of-range text, so the click never
            // reaches this line with it.
            this.EditData.AppWaitTime = int.Parse(this.textBoxAppWaitTime.Text);
            this.EditData.ForceStop = this.checkBoxForcedStop.Checked;
            // A new entry gets AppId = Count + 1, which is larger than Count, so it takes the add
            // branch. An existing entry keeps an AppId of at most Count, because deletion
            // renumbers every entry to 1..Count, so it takes the update branch.
            if (this.EditData.AppId <= this.AppList.Count)
            {
                // 更新
                for (int loop = 0; loop < this.AppList.Count; loop++)
                {
                    if (this.AppList[loop].AppId == this.EditData.AppId)
                    {
                        this.AppList[loop] = this.EditData;
                    }
                }
            }
            else
            {
                // 追加
                this.AppList.Add(this.EditData);
            }

            this.DisplayAppData();
            this.SetEditEnable(false);
        }

        /// <summary>
        /// 設定登録情報を保存して、画面を閉じる
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. The caller is expected to read the
            // list through GetAppList.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 設定登録をキャンセルして、画面を閉じる
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void buttonCansel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the caller's entries stay as they were.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
