namespace ResetLaunch
{
    partial class FormConfig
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxRestartAlt = new System.Windows.Forms.CheckBox();
            this.checkBoxRestartCtrl = new System.Windows.Forms.CheckBox();
            this.checkBoxRestartShift = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxStopAlt = new System.Windows.Forms.CheckBox();
            this.checkBoxStopCtrl = new System.Windows.Forms.CheckBox();
            this.checkBoxStopShift = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxStartAlt = new System.Windows.Forms.CheckBox();
            this.checkBoxStartCtrl = new System.Windows.Forms.CheckBox();
            this.checkBoxStartShift = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCansel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxUseLocation = new System.Windows.Forms.CheckBox();
            this.buttonReboot = new System.Windows.Forms.Button();
            this.checkBoxNoReboot = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(9, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 226);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "誤操作防止用押下キー設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "（チェックされたキーの押下時のみボタン操作を有効）";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxRestartAlt);
            this.groupBox4.Controls.Add(this.checkBoxRestartCtrl);
            this.groupBox4.Controls.Add(this.checkBoxRestartShift);
            this.groupBox4.Location = new System.Drawing.Point(26, 145);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(258, 51);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "再起動ボタン";
            // 
            // checkBoxRestartAlt
            // 
            this.checkBoxRestartAlt.AutoSize = true;
            this.checkBoxRestartAlt.Location = new System.Drawing.Point(174, 21);
            this.checkBoxRestartAlt.Name = "checkBoxRestartAlt";
            this.checkBoxRestartAlt.Size = new System.Drawing.Size(59, 16);
            this.checkBoxRestartAlt.TabIndex = 2;
            this.checkBoxRestartAlt.Text = "Altキー";
            this.checkBoxRestartAlt.UseVisualStyleBackColor = true;
            // 
            // checkBoxRestartCtrl
            // 
            this.checkBoxRestartCtrl.AutoSize = true;
            this.checkBoxRestartCtrl.Location = new System.Drawing.Point(105, 21);
            this.checkBoxRestartCtrl.Name = "checkBoxRestartCtrl";
            this.checkBoxRestartCtrl.Size = new System.Drawing.Size(63, 16);
            this.checkBoxRestartCtrl.TabIndex = 1;
            this.checkBoxRestartCtrl.Text = "Ctrlキー";
            this.checkBoxRestartCtrl.UseVisualStyleBackColor = true;
            // 
            // checkBoxRestartShift
            // 
            this.checkBoxRestartShift.AutoSize = true;
            this.checkBoxRestartShift.Location = new System.Drawing.Point(31, 21);
            this.checkBoxRestartShift.Name = "checkBoxRestartShift";
            this.checkBoxRestartShift.Size = new System.Drawing.Size(68, 16);
            this.checkBoxRestartShift.TabIndex = 0;
            this.checkBoxRestartShift.Text = "Shiftキー";
            this.checkBoxRestartShift.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxStopAlt);
            this.groupBox3.Controls.Add(this.checkBoxStopCtrl);
            this.groupBox3.Controls.Add(this.checkBoxStopShift);
            this.groupBox3.Location = new System.Drawing.Point(26, 81);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(258, 51);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "停止ボタン";
            // 
            // checkBoxStopAlt
            // 
            this.checkBoxStopAlt.AutoSize = true;
            this.checkBoxStopAlt.Location = new System.Drawing.Point(175, 21);
            this.checkBoxStopAlt.Name = "checkBoxStopAlt";
            this.checkBoxStopAlt.Size = new System.Drawing.Size(59, 16);
            this.checkBoxStopAlt.TabIndex = 2;
            this.checkBoxStopAlt.Text = "Altキー";
            this.checkBoxStopAlt.UseVisualStyleBackColor = true;
            // 
            // checkBoxStopCtrl
            // 
            this.checkBoxStopCtrl.AutoSize = true;
            this.checkBoxStopCtrl.Location = new System.Drawing.Point(106, 21);
            this.checkBoxStopCtrl.Name = "checkBoxStopCtrl";
            this.checkBoxStopCtrl.Size = new System.Drawing.Size(63, 16);
            this.checkBoxStopCtrl.TabIndex = 1;
            this.checkBoxStopCtrl.Text = "Ctrlキー";
            this.checkBoxStopCtrl.UseVisualStyleBackColor = true;
            // 
            // checkBoxStopShift
            // 
            this.checkBoxStopShift.AutoSize = true;
            this.checkBoxStopShift.Location = new System.Drawing.Point(32, 21);
            this.checkBoxStopShift.Name = "checkBoxStopShift";
            this.checkBoxStopShift.Size = new System.Drawing.Size(68, 16);
            this.checkBoxStopShift.TabIndex = 0;
            this.checkBoxStopShift.Text = "Shiftキー";
            this.checkBoxStopShift.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxStartAlt);
            this.groupBox2.Controls.Add(this.checkBoxStartCtrl);
            this.groupBox2.Controls.Add(this.checkBoxStartShift);
            this.groupBox2.Location = new System.Drawing.Point(26, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(258, 51);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "起動ボタン";
            // 
            // checkBoxStartAlt
            // 
            this.checkBoxStartAlt.AutoSize = true;
            this.checkBoxStartAlt.Location = new System.Drawing.Point(174, 21);
            this.checkBoxStartAlt.Name = "checkBoxStartAlt";
            this.checkBoxStartAlt.Size = new System.Drawing.Size(59, 16);
            this.checkBoxStartAlt.TabIndex = 2;
            this.checkBoxStartAlt.Text = "Altキー";
            this.checkBoxStartAlt.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartCtrl
            // 
            this.checkBoxStartCtrl.AutoSize = true;
            this.checkBoxStartCtrl.Location = new System.Drawing.Point(105, 21);
            this.checkBoxStartCtrl.Name = "checkBoxStartCtrl";
            this.checkBoxStartCtrl.Size = new System.Drawing.Size(63, 16);
            this.checkBoxStartCtrl.TabIndex = 1;
            this.checkBoxStartCtrl.Text = "Ctrlキー";
            this.checkBoxStartCtrl.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartShift
            // 
            this.checkBoxStartShift.AutoSize = true;
            this.checkBoxStartShift.Location = new System.Drawing.Point(31, 21);
            this.checkBoxStartShift.Name = "checkBoxStartShift";
            this.checkBoxStartShift.Size = new System.Drawing.Size(68, 16);
            this.checkBoxStartShift.TabIndex = 0;
            this.checkBoxStartShift.Text = "Shiftキー";
            this.checkBoxStartShift.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(176, 308);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(58, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "設定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCansel
            // 
            this.buttonCansel.Location = new System.Drawing.Point(240, 308);
            this.buttonCansel.Name = "buttonCansel";
            this.buttonCansel.Size = new System.Drawing.Size(58, 23);
            this.buttonCansel.TabIndex = 3;
            this.buttonCansel.Text = "取消";
            this.buttonCansel.UseVisualStyleBackColor = true;
            this.buttonCansel.Click += new System.EventHandler(this.buttonCansel_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxUseLocation);
            this.groupBox5.Location = new System.Drawing.Point(9, 247);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(295, 51);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "起動時設定";
            // 
            // checkBoxUseLocation
            // 
            this.checkBoxUseLocation.AutoSize = true;
            this.checkBoxUseLocation.Location = new System.Drawing.Point(26, 21);
            this.checkBoxUseLocation.Name = "checkBoxUseLocation";
            this.checkBoxUseLocation.Size = new System.Drawing.Size(229, 16);
            this.checkBoxUseLocation.TabIndex = 0;
            this.checkBoxUseLocation.Text = "現在のウインドウ位置を起動時位置に設定";
            this.checkBoxUseLocation.UseVisualStyleBackColor = true;
            // 
            // buttonReboot
            // 
            this.buttonReboot.Location = new System.Drawing.Point(12, 343);
            this.buttonReboot.Name = "buttonReboot";
            this.buttonReboot.Size = new System.Drawing.Size(95, 23);
            this.buttonReboot.TabIndex = 4;
            this.buttonReboot.Text = "システム再起動";
            this.buttonReboot.UseVisualStyleBackColor = true;
            this.buttonReboot.Click += new System.EventHandler(this.buttonReboot_Click);
            // 
            // checkBoxNoReboot
            // 
            this.checkBoxNoReboot.AutoSize = true;
            this.checkBoxNoReboot.Location = new System.Drawing.Point(124, 347);
            this.checkBoxNoReboot.Name = "checkBoxNoReboot";
            this.checkBoxNoReboot.Size = new System.Drawing.Size(182, 16);
            this.checkBoxNoReboot.TabIndex = 5;
            this.checkBoxNoReboot.Text = "シャットダウンのみ（再起動しない）";
            this.checkBoxNoReboot.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 375);
            this.Controls.Add(this.checkBoxNoReboot);
            this.Controls.Add(this.buttonReboot);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.buttonCansel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormConfig";
            this.Text = "動作設定";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxRestartAlt;
        private System.Windows.Forms.CheckBox checkBoxRestartCtrl;
        private System.Windows.Forms.CheckBox checkBoxRestartShift;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxStopAlt;
        private System.Windows.Forms.CheckBox checkBoxStopCtrl;
        private System.Windows.Forms.CheckBox checkBoxStopShift;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxStartAlt;
        private System.Windows.Forms.CheckBox checkBoxStartCtrl;
        private System.Windows.Forms.CheckBox checkBoxStartShift;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCansel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBoxUseLocation;
        private System.Windows.Forms.Button buttonReboot;
        private System.Windows.Forms.CheckBox checkBoxNoReboot;
    }
}
