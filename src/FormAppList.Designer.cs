namespace ResetLaunch
{
    public partial class FormAppList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView listViewApp;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Panel panelAppSetting;
        private System.Windows.Forms.CheckBox checkBoxForcedStop;
        private System.Windows.Forms.TextBox textBoxAppWaitTime;
        private System.Windows.Forms.Label labelAppWaitTime;
        private System.Windows.Forms.TextBox textBoxAppParam;
        private System.Windows.Forms.Label labelAppParam;
        private System.Windows.Forms.Button buttonAppFileName;
        private System.Windows.Forms.TextBox textBoxAppFileName;
        private System.Windows.Forms.Label labelAppFileName;
        private System.Windows.Forms.TextBox textBoxAppName;
        private System.Windows.Forms.Label labelAppName;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCansel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewApp = new System.Windows.Forms.ListView();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelAppSetting = new System.Windows.Forms.Panel();
            this.buttonSet = new System.Windows.Forms.Button();
            this.checkBoxForcedStop = new System.Windows.Forms.CheckBox();
            this.textBoxAppWaitTime = new System.Windows.Forms.TextBox();
            this.labelAppWaitTime = new System.Windows.Forms.Label();
            this.textBoxAppParam = new System.Windows.Forms.TextBox();
            this.labelAppParam = new System.Windows.Forms.Label();
            this.buttonAppFileName = new System.Windows.Forms.Button();
            this.textBoxAppFileName = new System.Windows.Forms.TextBox();
            this.labelAppFileName = new System.Windows.Forms.Label();
            this.textBoxAppName = new System.Windows.Forms.TextBox();
            this.labelAppName = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCansel = new System.Windows.Forms.Button();
            this.panelAppSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewApp
            // 
            this.listViewApp.Location = new System.Drawing.Point(12, 15);
            this.listViewApp.Name = "listViewApp";
            this.listViewApp.Size = new System.Drawing.Size(424, 138);
            this.listViewApp.TabIndex = 0;
            this.listViewApp.UseCompatibleStateImageBehavior = false;
            this.listViewApp.SelectedIndexChanged += new System.EventHandler(this.listViewApp_SelectedIndexChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(442, 23);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(52, 22);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "新規";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(442, 51);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(52, 22);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "編集";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(442, 79);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(52, 22);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // panelAppSetting
            // 
            this.panelAppSetting.Controls.Add(this.buttonSet);
            this.panelAppSetting.Controls.Add(this.checkBoxForcedStop);
            this.panelAppSetting.Controls.Add(this.textBoxAppWaitTime);
            this.panelAppSetting.Controls.Add(this.labelAppWaitTime);
            this.panelAppSetting.Controls.Add(this.textBoxAppParam);
            this.panelAppSetting.Controls.Add(this.labelAppParam);
            this.panelAppSetting.Controls.Add(this.buttonAppFileName);
            this.panelAppSetting.Controls.Add(this.textBoxAppFileName);
            this.panelAppSetting.Controls.Add(this.labelAppFileName);
            this.panelAppSetting.Controls.Add(this.textBoxAppName);
            this.panelAppSetting.Controls.Add(this.labelAppName);
            this.panelAppSetting.Location = new System.Drawing.Point(12, 173);
            this.panelAppSetting.Name = "panelAppSetting";
            this.panelAppSetting.Size = new System.Drawing.Size(481, 246);
            this.panelAppSetting.TabIndex = 4;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(205, 213);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(70, 22);
            this.buttonSet.TabIndex = 10;
            this.buttonSet.Text = "登録";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // checkBoxForcedStop
            // 
            this.checkBoxForcedStop.AutoSize = true;
            this.checkBoxForcedStop.Location = new System.Drawing.Point(18, 191);
            this.checkBoxForcedStop.Name = "checkBoxForcedStop";
            this.checkBoxForcedStop.Size = new System.Drawing.Size(228, 16);
            this.checkBoxForcedStop.TabIndex = 9;
            this.checkBoxForcedStop.Text = "強制停止を行う（アプリの終了確認を抑止）";
            this.checkBoxForcedStop.UseVisualStyleBackColor = true;
            // 
            // textBoxAppWaitTime
            // 
            this.textBoxAppWaitTime.Location = new System.Drawing.Point(35, 161);
            this.textBoxAppWaitTime.Name = "textBoxAppWaitTime";
            this.textBoxAppWaitTime.Size = new System.Drawing.Size(76, 19);
            this.textBoxAppWaitTime.TabIndex = 8;
            this.textBoxAppWaitTime.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAppWaitTime_Validating);
            // 
            // labelAppWaitTime
            // 
            this.labelAppWaitTime.AutoSize = true;
            this.labelAppWaitTime.Location = new System.Drawing.Point(15, 145);
            this.labelAppWaitTime.Name = "labelAppWaitTime";
            this.labelAppWaitTime.Size = new System.Drawing.Size(110, 12);
            this.labelAppWaitTime.TabIndex = 7;
            this.labelAppWaitTime.Text = "再起動待ち時間（秒）";
            // 
            // textBoxAppParam
            // 
            this.textBoxAppParam.Location = new System.Drawing.Point(35, 120);
            this.textBoxAppParam.Name = "textBoxAppParam";
            this.textBoxAppParam.Size = new System.Drawing.Size(372, 19);
            this.textBoxAppParam.TabIndex = 6;
            // 
            // labelAppParam
            // 
            this.labelAppParam.AutoSize = true;
            this.labelAppParam.Location = new System.Drawing.Point(14, 105);
            this.labelAppParam.Name = "labelAppParam";
            this.labelAppParam.Size = new System.Drawing.Size(246, 12);
            this.labelAppParam.TabIndex = 5;
            this.labelAppParam.Text = "パラメーター（アプリ実行時のコマンドラインオプション）";
            // 
            // buttonAppFileName
            // 
            this.buttonAppFileName.Location = new System.Drawing.Point(413, 78);
            this.buttonAppFileName.Name = "buttonAppFileName";
            this.buttonAppFileName.Size = new System.Drawing.Size(60, 19);
            this.buttonAppFileName.TabIndex = 4;
            this.buttonAppFileName.Text = "参照";
            this.buttonAppFileName.UseVisualStyleBackColor = true;
            this.buttonAppFileName.Click += new System.EventHandler(this.buttonAppFileName_Click);
            // 
            // textBoxAppFileName
            // 
            this.textBoxAppFileName.Location = new System.Drawing.Point(35, 78);
            this.textBoxAppFileName.Name = "textBoxAppFileName";
            this.textBoxAppFileName.Size = new System.Drawing.Size(372, 19);
            this.textBoxAppFileName.TabIndex = 3;
            // 
            // labelAppFileName
            // 
            this.labelAppFileName.AutoSize = true;
            this.labelAppFileName.Location = new System.Drawing.Point(14, 60);
            this.labelAppFileName.Name = "labelAppFileName";
            this.labelAppFileName.Size = new System.Drawing.Size(137, 12);
            this.labelAppFileName.TabIndex = 2;
            this.labelAppFileName.Text = "アプリ実行ファイル（フルパス）";
            // 
            // textBoxAppName
            // 
            this.textBoxAppName.Location = new System.Drawing.Point(35, 31);
            this.textBoxAppName.Name = "textBoxAppName";
            this.textBoxAppName.Size = new System.Drawing.Size(148, 19);
            this.textBoxAppName.TabIndex = 1;
            // 
            // labelAppName
            // 
            this.labelAppName.AutoSize = true;
            this.labelAppName.Location = new System.Drawing.Point(14, 14);
            this.labelAppName.Name = "labelAppName";
            this.labelAppName.Size = new System.Drawing.Size(114, 12);
            this.labelAppName.TabIndex = 0;
            this.labelAppName.Text = "アプリ登録名（表示用）";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(325, 429);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(69, 22);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCansel
            // 
            this.buttonCansel.CausesValidation = false;
            this.buttonCansel.Location = new System.Drawing.Point(400, 429);
            this.buttonCansel.Name = "buttonCansel";
            this.buttonCansel.Size = new System.Drawing.Size(69, 22);
            this.buttonCansel.TabIndex = 6;
            this.buttonCansel.Text = "取消";
            this.buttonCansel.UseVisualStyleBackColor = true;
            this.buttonCansel.Click += new System.EventHandler(this.buttonCansel_Click);
            // 
            // FormAppList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 458);
            this.Controls.Add(this.buttonCansel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.panelAppSetting);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listViewApp);
            this.Name = "FormAppList";
            this.Text = "アプリ登録";
            this.Load += new System.EventHandler(this.FormAppList_Load);
            this.panelAppSetting.ResumeLayout(false);
            this.panelAppSetting.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
