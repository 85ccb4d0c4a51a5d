namespace Burner.Forms
{
    partial class ProgramRecordForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbRecord = new System.Windows.Forms.GroupBox();
            this.lblProgramTimes = new System.Windows.Forms.Label();
            this.tbProgramTimes = new System.Windows.Forms.TextBox();
            this.lblProgramSuccessTimes = new System.Windows.Forms.Label();
            this.tbProgramSuccessTimes = new System.Windows.Forms.TextBox();
            this.lblProgramErrTimes = new System.Windows.Forms.Label();
            this.tbProgramErrTimes = new System.Windows.Forms.TextBox();
            this.gbLimit = new System.Windows.Forms.GroupBox();
            this.cbLimitProgramTimes = new System.Windows.Forms.CheckBox();
            this.lblMaxProgramTimes = new System.Windows.Forms.Label();
            this.nudMaxProgramTimes = new System.Windows.Forms.NumericUpDown();
            this.lblMaxProgramErrTimes = new System.Windows.Forms.Label();
            this.nudMaxProgramErrTimes = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRecord.SuspendLayout();
            this.gbLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProgramTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProgramErrTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // gbRecord
            // 
            this.gbRecord.Controls.Add(this.lblProgramTimes);
            this.gbRecord.Controls.Add(this.tbProgramTimes);
            this.gbRecord.Controls.Add(this.lblProgramSuccessTimes);
            this.gbRecord.Controls.Add(this.tbProgramSuccessTimes);
            this.gbRecord.Controls.Add(this.lblProgramErrTimes);
            this.gbRecord.Controls.Add(this.tbProgramErrTimes);
            this.gbRecord.Location = new System.Drawing.Point(9, 4);
            this.gbRecord.Name = "gbRecord";
            this.gbRecord.Size = new System.Drawing.Size(246, 98);
            this.gbRecord.TabIndex = 0;
            this.gbRecord.TabStop = false;
            this.gbRecord.Text = "编程统计";
            // 
            // lblProgramTimes
            // 
            this.lblProgramTimes.AutoSize = true;
            this.lblProgramTimes.Location = new System.Drawing.Point(12, 22);
            this.lblProgramTimes.Name = "lblProgramTimes";
            this.lblProgramTimes.Size = new System.Drawing.Size(53, 12);
            this.lblProgramTimes.TabIndex = 0;
            this.lblProgramTimes.Text = "编程次数";
            // 
            // tbProgramTimes
            // 
            this.tbProgramTimes.Location = new System.Drawing.Point(132, 18);
            this.tbProgramTimes.Name = "tbProgramTimes";
            this.tbProgramTimes.ReadOnly = true;
            this.tbProgramTimes.Size = new System.Drawing.Size(100, 21);
            this.tbProgramTimes.TabIndex = 1;
            this.tbProgramTimes.TabStop = false;
            // 
            // lblProgramSuccessTimes
            // 
            this.lblProgramSuccessTimes.AutoSize = true;
            this.lblProgramSuccessTimes.Location = new System.Drawing.Point(12, 48);
            this.lblProgramSuccessTimes.Name = "lblProgramSuccessTimes";
            this.lblProgramSuccessTimes.Size = new System.Drawing.Size(53, 12);
            this.lblProgramSuccessTimes.TabIndex = 2;
            this.lblProgramSuccessTimes.Text = "成功次数";
            // 
            // tbProgramSuccessTimes
            // 
            this.tbProgramSuccessTimes.Location = new System.Drawing.Point(132, 44);
            this.tbProgramSuccessTimes.Name = "tbProgramSuccessTimes";
            this.tbProgramSuccessTimes.ReadOnly = true;
            this.tbProgramSuccessTimes.Size = new System.Drawing.Size(100, 21);
            this.tbProgramSuccessTimes.TabIndex = 3;
            this.tbProgramSuccessTimes.TabStop = false;
            // 
            // lblProgramErrTimes
            // 
            this.lblProgramErrTimes.AutoSize = true;
            this.lblProgramErrTimes.Location = new System.Drawing.Point(12, 74);
            this.lblProgramErrTimes.Name = "lblProgramErrTimes";
            this.lblProgramErrTimes.Size = new System.Drawing.Size(53, 12);
            this.lblProgramErrTimes.TabIndex = 4;
            this.lblProgramErrTimes.Text = "失败次数";
            // 
            // tbProgramErrTimes
            // 
            this.tbProgramErrTimes.Location = new System.Drawing.Point(132, 70);
            this.tbProgramErrTimes.Name = "tbProgramErrTimes";
            this.tbProgramErrTimes.ReadOnly = true;
            this.tbProgramErrTimes.Size = new System.Drawing.Size(100, 21);
            this.tbProgramErrTimes.TabIndex = 5;
            this.tbProgramErrTimes.TabStop = false;
            // 
            // gbLimit
            // 
            this.gbLimit.Controls.Add(this.cbLimitProgramTimes);
            this.gbLimit.Controls.Add(this.lblMaxProgramTimes);
            this.gbLimit.Controls.Add(this.nudMaxProgramTimes);
            this.gbLimit.Controls.Add(this.lblMaxProgramErrTimes);
            this.gbLimit.Controls.Add(this.nudMaxProgramErrTimes);
            this.gbLimit.Location = new System.Drawing.Point(9, 108);
            this.gbLimit.Name = "gbLimit";
            this.gbLimit.Size = new System.Drawing.Size(246, 98);
            this.gbLimit.TabIndex = 1;
            this.gbLimit.TabStop = false;
            this.gbLimit.Text = "次数限制";
            // 
            // cbLimitProgramTimes
            // 
            this.cbLimitProgramTimes.AutoSize = true;
            this.cbLimitProgramTimes.Location = new System.Drawing.Point(14, 20);
            this.cbLimitProgramTimes.Name = "cbLimitProgramTimes";
            this.cbLimitProgramTimes.Size = new System.Drawing.Size(96, 16);
            this.cbLimitProgramTimes.TabIndex = 0;
            this.cbLimitProgramTimes.Text = "限制编程次数";
            this.cbLimitProgramTimes.UseVisualStyleBackColor = true;
            this.cbLimitProgramTimes.CheckedChanged += new System.EventHandler(this.cbLimitProgramTimes_CheckedChanged);
            // 
            // lblMaxProgramTimes
            // 
            this.lblMaxProgramTimes.AutoSize = true;
            this.lblMaxProgramTimes.Location = new System.Drawing.Point(12, 48);
            this.lblMaxProgramTimes.Name = "lblMaxProgramTimes";
            this.lblMaxProgramTimes.Size = new System.Drawing.Size(77, 12);
            this.lblMaxProgramTimes.TabIndex = 1;
            this.lblMaxProgramTimes.Text = "最大编程次数";
            // 
            // nudMaxProgramTimes
            // 
            this.nudMaxProgramTimes.Location = new System.Drawing.Point(132, 44);
            this.nudMaxProgramTimes.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudMaxProgramTimes.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMaxProgramTimes.Name = "nudMaxProgramTimes";
            this.nudMaxProgramTimes.Size = new System.Drawing.Size(100, 21);
            this.nudMaxProgramTimes.TabIndex = 2;
            this.nudMaxProgramTimes.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // lblMaxProgramErrTimes
            // 
            this.lblMaxProgramErrTimes.AutoSize = true;
            this.lblMaxProgramErrTimes.Location = new System.Drawing.Point(12, 74);
            this.lblMaxProgramErrTimes.Name = "lblMaxProgramErrTimes";
            this.lblMaxProgramErrTimes.Size = new System.Drawing.Size(101, 12);
            this.lblMaxProgramErrTimes.TabIndex = 3;
            this.lblMaxProgramErrTimes.Text = "最大失败次数";
            // 
            // nudMaxProgramErrTimes
            // 
            this.nudMaxProgramErrTimes.Location = new System.Drawing.Point(132, 70);
            this.nudMaxProgramErrTimes.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudMaxProgramErrTimes.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMaxProgramErrTimes.Name = "nudMaxProgramErrTimes";
            this.nudMaxProgramErrTimes.Size = new System.Drawing.Size(100, 21);
            this.nudMaxProgramErrTimes.TabIndex = 4;
            this.nudMaxProgramErrTimes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(98, 214);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgramRecordForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 245);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbLimit);
            this.Controls.Add(this.gbRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramRecordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编程次数控制";
            this.gbRecord.ResumeLayout(false);
            this.gbRecord.PerformLayout();
            this.gbLimit.ResumeLayout(false);
            this.gbLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProgramTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProgramErrTimes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbRecord;
        private System.Windows.Forms.Label lblProgramTimes;
        private System.Windows.Forms.TextBox tbProgramTimes;
        private System.Windows.Forms.Label lblProgramSuccessTimes;
        private System.Windows.Forms.TextBox tbProgramSuccessTimes;
        private System.Windows.Forms.Label lblProgramErrTimes;
        private System.Windows.Forms.TextBox tbProgramErrTimes;
        private System.Windows.Forms.GroupBox gbLimit;
        private System.Windows.Forms.CheckBox cbLimitProgramTimes;
        private System.Windows.Forms.Label lblMaxProgramTimes;
        private System.Windows.Forms.NumericUpDown nudMaxProgramTimes;
        private System.Windows.Forms.Label lblMaxProgramErrTimes;
        private System.Windows.Forms.NumericUpDown nudMaxProgramErrTimes;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
