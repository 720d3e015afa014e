namespace ResetLaunch
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.comboBoxAppList = new System.Windows.Forms.ComboBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.radioButtonNoWait = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeWait = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // comboBoxAppList
            // 
            this.comboBoxAppList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAppList.FormattingEnabled = true;
            this.comboBoxAppList.Location = new System.Drawing.Point(13, 9);
            this.comboBoxAppList.Name = "comboBoxAppList";
            this.comboBoxAppList.Size = new System.Drawing.Size(199, 20);
            this.comboBoxAppList.TabIndex = 0;
            this.comboBoxAppList.SelectedIndexChanged += new System.EventHandler(this.comboBoxAppList_SelectedIndexChanged);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(17, 38);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(59, 25);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "起動";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(82, 38);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(59, 25);
            this.buttonStop.TabIndex = 2;
            this.buttonStop.Text = "停止";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonRestart
            // 
            this.buttonRestart.Location = new System.Drawing.Point(147, 38);
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.Size = new System.Drawing.Size(59, 25);
            this.buttonRestart.TabIndex = 3;
            this.buttonRestart.Text = "再起動";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
            // 
            // buttonRegist
            // 
            this.buttonRegist.Location = new System.Drawing.Point(17, 71);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(91, 20);
            this.buttonRegist.TabIndex = 4;
            this.buttonRegist.Text = "アプリ登録";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(17, 96);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(91, 20);
            this.buttonConfig.TabIndex = 5;
            this.buttonConfig.Text = "動作設定";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // radioButtonNoWait
            // 
            this.radioButtonNoWait.AutoSize = true;
            this.radioButtonNoWait.Location = new System.Drawing.Point(125, 74);
            this.radioButtonNoWait.Name = "radioButtonNoWait";
            this.radioButtonNoWait.Size = new System.Drawing.Size(83, 16);
            this.radioButtonNoWait.TabIndex = 6;
            this.radioButtonNoWait.TabStop = true;
            this.radioButtonNoWait.Text = "即時再起動";
            this.radioButtonNoWait.UseVisualStyleBackColor = true;
            // 
            // radioButtonTimeWait
            // 
            this.radioButtonTimeWait.AutoSize = true;
            this.radioButtonTimeWait.Location = new System.Drawing.Point(125, 96);
            this.radioButtonTimeWait.Name = "radioButtonTimeWait";
            this.radioButtonTimeWait.Size = new System.Drawing.Size(92, 16);
            this.radioButtonTimeWait.TabIndex = 7;
            this.radioButtonTimeWait.TabStop = true;
            this.radioButtonTimeWait.Text = "指定時間待ち";
            this.radioButtonTimeWait.UseVisualStyleBackColor = true;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 121);
            this.Controls.Add(this.radioButtonTimeWait);
            this.Controls.Add(this.radioButtonNoWait);
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.buttonRestart);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.comboBoxAppList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(240, 160);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "ResetLaunch";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBoxAppList;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Button buttonRegist;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.RadioButton radioButtonNoWait;
        private System.Windows.Forms.RadioButton radioButtonTimeWait;
    }
}
