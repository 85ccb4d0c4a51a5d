namespace Burner.Forms
{
    partial class MassiveSetForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudMassiveBurnerMaxTimes = new System.Windows.Forms.NumericUpDown();
            this.lblMassiveBurnerMaxTimes = new System.Windows.Forms.Label();
            this.cbNeedMassiveControl = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMassiveBurnerMaxTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudMassiveBurnerMaxTimes);
            this.groupBox1.Controls.Add(this.lblMassiveBurnerMaxTimes);
            this.groupBox1.Controls.Add(this.cbNeedMassiveControl);
            this.groupBox1.Location = new System.Drawing.Point(9, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cbNeedMassiveControl
            // 
            this.cbNeedMassiveControl.AutoSize = true;
            this.cbNeedMassiveControl.Location = new System.Drawing.Point(14, 20);
            this.cbNeedMassiveControl.Name = "cbNeedMassiveControl";
            this.cbNeedMassiveControl.Size = new System.Drawing.Size(108, 16);
            this.cbNeedMassiveControl.TabIndex = 0;
            this.cbNeedMassiveControl.Text = "限制量产次数";
            this.cbNeedMassiveControl.UseVisualStyleBackColor = true;
            this.cbNeedMassiveControl.CheckedChanged += new System.EventHandler(this.cbNeedMassiveControl_CheckedChanged);
            // 
            // lblMassiveBurnerMaxTimes
            // 
            this.lblMassiveBurnerMaxTimes.AutoSize = true;
            this.lblMassiveBurnerMaxTimes.Location = new System.Drawing.Point(12, 49);
            this.lblMassiveBurnerMaxTimes.Name = "lblMassiveBurnerMaxTimes";
            this.lblMassiveBurnerMaxTimes.Size = new System.Drawing.Size(89, 12);
            this.lblMassiveBurnerMaxTimes.TabIndex = 1;
            this.lblMassiveBurnerMaxTimes.Text = "量产最大次数";
            // 
            // nudMassiveBurnerMaxTimes
            // 
            this.nudMassiveBurnerMaxTimes.Location = new System.Drawing.Point(118, 45);
            this.nudMassiveBurnerMaxTimes.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudMassiveBurnerMaxTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMassiveBurnerMaxTimes.Name = "nudMassiveBurnerMaxTimes";
            this.nudMassiveBurnerMaxTimes.Size = new System.Drawing.Size(116, 21);
            this.nudMassiveBurnerMaxTimes.TabIndex = 2;
            this.nudMassiveBurnerMaxTimes.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(98, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MassiveSetForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 119);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MassiveSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "量产设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMassiveBurnerMaxTimes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbNeedMassiveControl;
        private System.Windows.Forms.Label lblMassiveBurnerMaxTimes;
        private System.Windows.Forms.NumericUpDown nudMassiveBurnerMaxTimes;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
