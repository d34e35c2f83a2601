namespace AutoNLFormatter {
  partial class Form_Config {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.label1 = new System.Windows.Forms.Label();
      this.numericUpDown_Threads = new System.Windows.Forms.NumericUpDown();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threads)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 15);
      this.label1.TabIndex = 3;
      this.label1.Text = "スレッド数";
      // 
      // numericUpDown_Threads
      // 
      this.numericUpDown_Threads.Location = new System.Drawing.Point(83, 12);
      this.numericUpDown_Threads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_Threads.Name = "numericUpDown_Threads";
      this.numericUpDown_Threads.Size = new System.Drawing.Size(139, 23);
      this.numericUpDown_Threads.TabIndex = 0;
      this.numericUpDown_Threads.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // button_OK
      // 
      this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button_OK.Location = new System.Drawing.Point(66, 52);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(75, 27);
      this.button_OK.TabIndex = 1;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Location = new System.Drawing.Point(147, 52);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(75, 27);
      this.button_Cancel.TabIndex = 2;
      this.button_Cancel.Text = "キャンセル";
      this.button_Cancel.UseVisualStyleBackColor = true;
      // 
      // Form_Config
      // 
      this.AcceptButton = this.button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_Cancel;
      this.ClientSize = new System.Drawing.Size(234, 91);
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.numericUpDown_Threads);
      this.Controls.Add(this.label1);
      this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "Form_Config";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "設定";
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threads)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown numericUpDown_Threads;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button button_Cancel;
  }
}
