namespace AutoNLFormatter {
  partial class Form_Main {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.textBox_TargetFolder = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.button_ChooseFolder = new System.Windows.Forms.Button();
      this.button_Execute = new System.Windows.Forms.Button();
      this.button_Close = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.label_ProcessedFiles = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label_TotalFiles = new System.Windows.Forms.Label();
      this.label_Percent = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.textBox_Progress = new System.Windows.Forms.TextBox();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.ToolStripMenuItem_Config = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
      this.radioButton_Crlf = new System.Windows.Forms.RadioButton();
      this.radioButton_Lf = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.button_Abort = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.label_ElapsedTime = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label_RemainTime = new System.Windows.Forms.Label();
      this.checkBox_EmergencyAbort = new System.Windows.Forms.CheckBox();
      this.menuStrip1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // textBox_TargetFolder
      // 
      this.textBox_TargetFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_TargetFolder.Location = new System.Drawing.Point(83, 28);
      this.textBox_TargetFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textBox_TargetFolder.Name = "textBox_TargetFolder";
      this.textBox_TargetFolder.Size = new System.Drawing.Size(537, 23);
      this.textBox_TargetFolder.TabIndex = 0;
      this.textBox_TargetFolder.TextChanged += new System.EventHandler(this.textBox_TargetFolder_TextChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(66, 15);
      this.label1.TabIndex = 1;
      this.label1.Text = "対象フォルダ";
      // 
      // button_ChooseFolder
      // 
      this.button_ChooseFolder.Location = new System.Drawing.Point(626, 28);
      this.button_ChooseFolder.Name = "button_ChooseFolder";
      this.button_ChooseFolder.Size = new System.Drawing.Size(60, 23);
      this.button_ChooseFolder.TabIndex = 1;
      this.button_ChooseFolder.Text = "選択";
      this.button_ChooseFolder.UseVisualStyleBackColor = true;
      this.button_ChooseFolder.Click += new System.EventHandler(this.button_ChooseFolder_Click);
      // 
      // button_Execute
      // 
      this.button_Execute.Enabled = false;
      this.button_Execute.Location = new System.Drawing.Point(355, 362);
      this.button_Execute.Name = "button_Execute";
      this.button_Execute.Size = new System.Drawing.Size(89, 49);
      this.button_Execute.TabIndex = 4;
      this.button_Execute.Text = "実行";
      this.button_Execute.UseVisualStyleBackColor = true;
      this.button_Execute.Click += new System.EventHandler(this.button_Execute_Click);
      // 
      // button_Close
      // 
      this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Close.Location = new System.Drawing.Point(595, 362);
      this.button_Close.Name = "button_Close";
      this.button_Close.Size = new System.Drawing.Size(89, 49);
      this.button_Close.TabIndex = 6;
      this.button_Close.Text = "閉じる";
      this.button_Close.UseVisualStyleBackColor = true;
      this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
      // 
      // progressBar1
      // 
      this.progressBar1.Location = new System.Drawing.Point(14, 296);
      this.progressBar1.Maximum = 1000;
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(672, 23);
      this.progressBar1.TabIndex = 3;
      // 
      // label_ProcessedFiles
      // 
      this.label_ProcessedFiles.AutoSize = true;
      this.label_ProcessedFiles.Location = new System.Drawing.Point(141, 372);
      this.label_ProcessedFiles.Margin = new System.Windows.Forms.Padding(3);
      this.label_ProcessedFiles.Name = "label_ProcessedFiles";
      this.label_ProcessedFiles.Size = new System.Drawing.Size(32, 15);
      this.label_ProcessedFiles.TabIndex = 1;
      this.label_ProcessedFiles.Text = "-----";
      this.label_ProcessedFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(179, 372);
      this.label3.Margin = new System.Windows.Forms.Padding(3);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(12, 15);
      this.label3.TabIndex = 1;
      this.label3.Text = "/";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label_TotalFiles
      // 
      this.label_TotalFiles.AutoSize = true;
      this.label_TotalFiles.Location = new System.Drawing.Point(197, 372);
      this.label_TotalFiles.Margin = new System.Windows.Forms.Padding(3);
      this.label_TotalFiles.Name = "label_TotalFiles";
      this.label_TotalFiles.Size = new System.Drawing.Size(32, 15);
      this.label_TotalFiles.TabIndex = 1;
      this.label_TotalFiles.Text = "-----";
      this.label_TotalFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label_Percent
      // 
      this.label_Percent.BackColor = System.Drawing.SystemColors.Control;
      this.label_Percent.Location = new System.Drawing.Point(12, 372);
      this.label_Percent.Margin = new System.Windows.Forms.Padding(3);
      this.label_Percent.Name = "label_Percent";
      this.label_Percent.Size = new System.Drawing.Size(46, 15);
      this.label_Percent.TabIndex = 1;
      this.label_Percent.Text = "0.00";
      this.label_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.SystemColors.Control;
      this.label6.Location = new System.Drawing.Point(64, 372);
      this.label6.Margin = new System.Windows.Forms.Padding(3);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(29, 15);
      this.label6.TabIndex = 1;
      this.label6.Text = "[%]";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(235, 372);
      this.label7.Margin = new System.Windows.Forms.Padding(3);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(43, 15);
      this.label7.TabIndex = 1;
      this.label7.Text = "[Files]";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // textBox_Progress
      // 
      this.textBox_Progress.Location = new System.Drawing.Point(14, 58);
      this.textBox_Progress.Multiline = true;
      this.textBox_Progress.Name = "textBox_Progress";
      this.textBox_Progress.ReadOnly = true;
      this.textBox_Progress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBox_Progress.Size = new System.Drawing.Size(672, 232);
      this.textBox_Progress.TabIndex = 99;
      this.textBox_Progress.TabStop = false;
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Config,
            this.ToolStripMenuItem_Close});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(696, 24);
      this.menuStrip1.TabIndex = 5;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // ToolStripMenuItem_Config
      // 
      this.ToolStripMenuItem_Config.Name = "ToolStripMenuItem_Config";
      this.ToolStripMenuItem_Config.Size = new System.Drawing.Size(43, 20);
      this.ToolStripMenuItem_Config.Text = "設定";
      this.ToolStripMenuItem_Config.Click += new System.EventHandler(this.ToolStripMenuItem_Config_Click);
      // 
      // ToolStripMenuItem_Close
      // 
      this.ToolStripMenuItem_Close.Name = "ToolStripMenuItem_Close";
      this.ToolStripMenuItem_Close.Size = new System.Drawing.Size(49, 20);
      this.ToolStripMenuItem_Close.Text = "閉じる";
      this.ToolStripMenuItem_Close.Click += new System.EventHandler(this.ToolStripMenuItem_Close_Click);
      // 
      // radioButton_Crlf
      // 
      this.radioButton_Crlf.AutoSize = true;
      this.radioButton_Crlf.Checked = true;
      this.radioButton_Crlf.Location = new System.Drawing.Point(6, 19);
      this.radioButton_Crlf.Margin = new System.Windows.Forms.Padding(0);
      this.radioButton_Crlf.Name = "radioButton_Crlf";
      this.radioButton_Crlf.Size = new System.Drawing.Size(121, 19);
      this.radioButton_Crlf.TabIndex = 2;
      this.radioButton_Crlf.TabStop = true;
      this.radioButton_Crlf.Text = "CRLF (Windows)";
      this.radioButton_Crlf.UseVisualStyleBackColor = true;
      // 
      // radioButton_Lf
      // 
      this.radioButton_Lf.AutoSize = true;
      this.radioButton_Lf.Location = new System.Drawing.Point(140, 19);
      this.radioButton_Lf.Margin = new System.Windows.Forms.Padding(0);
      this.radioButton_Lf.Name = "radioButton_Lf";
      this.radioButton_Lf.Size = new System.Drawing.Size(123, 19);
      this.radioButton_Lf.TabIndex = 2;
      this.radioButton_Lf.Text = "LF (Unix / Linux)";
      this.radioButton_Lf.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupBox1.Controls.Add(this.radioButton_Crlf);
      this.groupBox1.Controls.Add(this.radioButton_Lf);
      this.groupBox1.Location = new System.Drawing.Point(12, 322);
      this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(266, 47);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "改行コード";
      // 
      // button_Abort
      // 
      this.button_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Abort.Enabled = false;
      this.button_Abort.Location = new System.Drawing.Point(475, 362);
      this.button_Abort.Name = "button_Abort";
      this.button_Abort.Size = new System.Drawing.Size(89, 49);
      this.button_Abort.TabIndex = 5;
      this.button_Abort.Text = "中断";
      this.button_Abort.UseVisualStyleBackColor = true;
      this.button_Abort.Click += new System.EventHandler(this.button_Abort_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.SystemColors.Control;
      this.label2.Location = new System.Drawing.Point(12, 393);
      this.label2.Margin = new System.Windows.Forms.Padding(3);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(55, 15);
      this.label2.TabIndex = 1;
      this.label2.Text = "経過時間";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label_ElapsedTime
      // 
      this.label_ElapsedTime.AutoSize = true;
      this.label_ElapsedTime.BackColor = System.Drawing.SystemColors.Control;
      this.label_ElapsedTime.Location = new System.Drawing.Point(73, 393);
      this.label_ElapsedTime.Margin = new System.Windows.Forms.Padding(3);
      this.label_ElapsedTime.Name = "label_ElapsedTime";
      this.label_ElapsedTime.Size = new System.Drawing.Size(59, 15);
      this.label_ElapsedTime.TabIndex = 1;
      this.label_ElapsedTime.Text = "59:59:59";
      this.label_ElapsedTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.SystemColors.Control;
      this.label5.Location = new System.Drawing.Point(138, 393);
      this.label5.Margin = new System.Windows.Forms.Padding(3);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(75, 15);
      this.label5.TabIndex = 1;
      this.label5.Text = "推定残り時間";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label_RemainTime
      // 
      this.label_RemainTime.AutoSize = true;
      this.label_RemainTime.BackColor = System.Drawing.SystemColors.Control;
      this.label_RemainTime.Location = new System.Drawing.Point(219, 393);
      this.label_RemainTime.Margin = new System.Windows.Forms.Padding(3);
      this.label_RemainTime.Name = "label_RemainTime";
      this.label_RemainTime.Size = new System.Drawing.Size(59, 15);
      this.label_RemainTime.TabIndex = 1;
      this.label_RemainTime.Text = "59:59:59";
      this.label_RemainTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // checkBox_EmergencyAbort
      // 
      this.checkBox_EmergencyAbort.AutoSize = true;
      this.checkBox_EmergencyAbort.Checked = true;
      this.checkBox_EmergencyAbort.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_EmergencyAbort.Location = new System.Drawing.Point(285, 326);
      this.checkBox_EmergencyAbort.Name = "checkBox_EmergencyAbort";
      this.checkBox_EmergencyAbort.Size = new System.Drawing.Size(139, 19);
      this.checkBox_EmergencyAbort.TabIndex = 3;
      this.checkBox_EmergencyAbort.Text = "異常発生時は中断する";
      this.checkBox_EmergencyAbort.UseVisualStyleBackColor = true;
      // 
      // Form_Main
      // 
      this.AcceptButton = this.button_Execute;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_Close;
      this.ClientSize = new System.Drawing.Size(696, 420);
      this.Controls.Add(this.checkBox_EmergencyAbort);
      this.Controls.Add(this.label_RemainTime);
      this.Controls.Add(this.label_ElapsedTime);
      this.Controls.Add(this.label_Percent);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.textBox_Progress);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.button_Abort);
      this.Controls.Add(this.button_Close);
      this.Controls.Add(this.button_Execute);
      this.Controls.Add(this.button_ChooseFolder);
      this.Controls.Add(this.label_TotalFiles);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label_ProcessedFiles);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBox_TargetFolder);
      this.Controls.Add(this.menuStrip1);
      this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.menuStrip1;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.Name = "Form_Main";
      this.Text = "AutoNLFormatter";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
      this.Load += new System.EventHandler(this.Form_Main_Load);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox textBox_TargetFolder;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button_ChooseFolder;
    private System.Windows.Forms.Button button_Execute;
    private System.Windows.Forms.Button button_Close;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.Label label_ProcessedFiles;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label_TotalFiles;
    private System.Windows.Forms.Label label_Percent;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox textBox_Progress;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Config;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Close;
    private System.Windows.Forms.RadioButton radioButton_Crlf;
    private System.Windows.Forms.RadioButton radioButton_Lf;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button button_Abort;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label_ElapsedTime;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label_RemainTime;
    private System.Windows.Forms.CheckBox checkBox_EmergencyAbort;
  }
}
