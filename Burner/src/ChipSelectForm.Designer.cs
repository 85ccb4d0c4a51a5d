namespace Burner.Forms
{
    partial class ChipSelectForm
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
            this.tvChip = new System.Windows.Forms.TreeView();
            this.gbChipInfo = new System.Windows.Forms.GroupBox();
            this.tbChipInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbChipInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvChip
            // 
            this.tvChip.HideSelection = false;
            this.tvChip.Location = new System.Drawing.Point(12, 12);
            this.tvChip.Name = "tvChip";
            this.tvChip.Size = new System.Drawing.Size(220, 320);
            this.tvChip.TabIndex = 0;
            this.tvChip.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChip_AfterSelect);
            this.tvChip.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvChip_NodeMouseDoubleClick);
            // 
            // gbChipInfo
            // 
            this.gbChipInfo.Controls.Add(this.tbChipInfo);
            this.gbChipInfo.Location = new System.Drawing.Point(240, 6);
            this.gbChipInfo.Name = "gbChipInfo";
            this.gbChipInfo.Size = new System.Drawing.Size(260, 326);
            this.gbChipInfo.TabIndex = 1;
            this.gbChipInfo.TabStop = false;
            this.gbChipInfo.Text = "芯片信息";
            // 
            // tbChipInfo
            // 
            this.tbChipInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tbChipInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbChipInfo.Location = new System.Drawing.Point(10, 20);
            this.tbChipInfo.Multiline = true;
            this.tbChipInfo.Name = "tbChipInfo";
            this.tbChipInfo.ReadOnly = true;
            this.tbChipInfo.Size = new System.Drawing.Size(240, 296);
            this.tbChipInfo.TabIndex = 0;
            this.tbChipInfo.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ChipSelectForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(512, 372);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbChipInfo);
            this.Controls.Add(this.tvChip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChipSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "芯片选择";
            this.Load += new System.EventHandler(this.ChipSelectForm_Load);
            this.gbChipInfo.ResumeLayout(false);
            this.gbChipInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvChip;
        private System.Windows.Forms.GroupBox gbChipInfo;
        private System.Windows.Forms.TextBox tbChipInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
