namespace Burner
{
    partial class EEpromDataForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDownloadEEprom = new System.Windows.Forms.Button();
            this.dvEE = new System.Windows.Forms.DataGridView();
            this.Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReadEEProm = new System.Windows.Forms.Button();
            this.btnEraseEEProm = new System.Windows.Forms.Button();
            this.btnCheckEEProm = new System.Windows.Forms.Button();
            this.rtbTips = new System.Windows.Forms.RichTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dvEE)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDownloadEEprom
            // 
            this.btnDownloadEEprom.Location = new System.Drawing.Point(186, 411);
            this.btnDownloadEEprom.Name = "btnDownloadEEprom";
            this.btnDownloadEEprom.Size = new System.Drawing.Size(45, 23);
            this.btnDownloadEEprom.TabIndex = 0;
            this.btnDownloadEEprom.Text = "编程";
            this.btnDownloadEEprom.UseVisualStyleBackColor = true;
            this.btnDownloadEEprom.Click += new System.EventHandler(this.btnDownloadEEprom_Click);
            // 
            // dvEE
            // 
            this.dvEE.AllowUserToAddRows = false;
            this.dvEE.AllowUserToDeleteRows = false;
            this.dvEE.AllowUserToResizeColumns = false;
            this.dvEE.AllowUserToResizeRows = false;
            this.dvEE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvEE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col0,
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5,
            this.Col6,
            this.Col7,
            this.Col8,
            this.Col9,
            this.Col10,
            this.Col11,
            this.Col12,
            this.Col13,
            this.Col14,
            this.Col15});
            this.dvEE.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dvEE.Location = new System.Drawing.Point(13, 14);
            this.dvEE.Name = "dvEE";
            this.dvEE.RowHeadersWidth = 50;
            this.dvEE.RowTemplate.Height = 23;
            this.dvEE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dvEE.ShowEditingIcon = false;
            this.dvEE.Size = new System.Drawing.Size(532, 388);
            this.dvEE.TabIndex = 1;
            this.dvEE.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvEE_CellValueChanged);
            // 
            // Col0
            // 
            this.Col0.HeaderText = "0";
            this.Col0.Name = "Col0";
            this.Col0.Width = 30;
            // 
            // Col1
            // 
            this.Col1.HeaderText = "1";
            this.Col1.Name = "Col1";
            this.Col1.Width = 30;
            // 
            // Col2
            // 
            this.Col2.HeaderText = "2";
            this.Col2.Name = "Col2";
            this.Col2.Width = 30;
            // 
            // Col3
            // 
            this.Col3.HeaderText = "3";
            this.Col3.Name = "Col3";
            this.Col3.Width = 30;
            // 
            // Col4
            // 
            this.Col4.HeaderText = "4";
            this.Col4.Name = "Col4";
            this.Col4.Width = 30;
            // 
            // Col5
            // 
            this.Col5.HeaderText = "5";
            this.Col5.Name = "Col5";
            this.Col5.Width = 30;
            // 
            // Col6
            // 
            this.Col6.HeaderText = "6";
            this.Col6.Name = "Col6";
            this.Col6.Width = 30;
            // 
            // Col7
            // 
            this.Col7.HeaderText = "7";
            this.Col7.Name = "Col7";
            this.Col7.Width = 30;
            // 
            // Col8
            // 
            this.Col8.HeaderText = "8";
            this.Col8.Name = "Col8";
            this.Col8.Width = 30;
            // 
            // Col9
            // 
            this.Col9.HeaderText = "9";
            this.Col9.Name = "Col9";
            this.Col9.Width = 30;
            // 
            // Col10
            // 
            this.Col10.HeaderText = "10";
            this.Col10.Name = "Col10";
            this.Col10.Width = 30;
            // 
            // Col11
            // 
            this.Col11.HeaderText = "11";
            this.Col11.Name = "Col11";
            this.Col11.Width = 30;
            // 
            // Col12
            // 
            this.Col12.HeaderText = "12";
            this.Col12.Name = "Col12";
            this.Col12.Width = 30;
            // 
            // Col13
            // 
            this.Col13.HeaderText = "13";
            this.Col13.Name = "Col13";
            this.Col13.Width = 30;
            // 
            // Col14
            // 
            this.Col14.HeaderText = "14";
            this.Col14.Name = "Col14";
            this.Col14.Width = 30;
            // 
            // Col15
            // 
            this.Col15.HeaderText = "15";
            this.Col15.Name = "Col15";
            this.Col15.Width = 30;
            // 
            // btnReadEEProm
            // 
            this.btnReadEEProm.Location = new System.Drawing.Point(317, 411);
            this.btnReadEEProm.Name = "btnReadEEProm";
            this.btnReadEEProm.Size = new System.Drawing.Size(42, 23);
            this.btnReadEEProm.TabIndex = 2;
            this.btnReadEEProm.Text = "读取";
            this.btnReadEEProm.UseVisualStyleBackColor = true;
            this.btnReadEEProm.Click += new System.EventHandler(this.btnReadEEProm_Click);
            // 
            // btnEraseEEProm
            // 
            this.btnEraseEEProm.Location = new System.Drawing.Point(123, 411);
            this.btnEraseEEProm.Name = "btnEraseEEProm";
            this.btnEraseEEProm.Size = new System.Drawing.Size(43, 23);
            this.btnEraseEEProm.TabIndex = 3;
            this.btnEraseEEProm.Text = "擦除";
            this.btnEraseEEProm.UseVisualStyleBackColor = true;
            this.btnEraseEEProm.Click += new System.EventHandler(this.btnEraseEEProm_Click);
            // 
            // btnCheckEEProm
            // 
            this.btnCheckEEProm.Location = new System.Drawing.Point(254, 411);
            this.btnCheckEEProm.Name = "btnCheckEEProm";
            this.btnCheckEEProm.Size = new System.Drawing.Size(41, 23);
            this.btnCheckEEProm.TabIndex = 4;
            this.btnCheckEEProm.Text = "校验";
            this.btnCheckEEProm.UseVisualStyleBackColor = true;
            this.btnCheckEEProm.Click += new System.EventHandler(this.btnCheckEEProm_Click);
            // 
            // rtbTips
            // 
            this.rtbTips.Location = new System.Drawing.Point(552, 14);
            this.rtbTips.Name = "rtbTips";
            this.rtbTips.Size = new System.Drawing.Size(124, 388);
            this.rtbTips.TabIndex = 5;
            this.rtbTips.Text = "";
            // 
            // EEpromDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 438);
            this.Controls.Add(this.rtbTips);
            this.Controls.Add(this.btnCheckEEProm);
            this.Controls.Add(this.btnEraseEEProm);
            this.Controls.Add(this.btnReadEEProm);
            this.Controls.Add(this.dvEE);
            this.Controls.Add(this.btnDownloadEEprom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "EEpromDataForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EE数据";
            ((System.ComponentModel.ISupportInitialize)(this.dvEE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDownloadEEprom;

        private System.Windows.Forms.DataGridView dvEE;
        private System.Windows.Forms.Button btnReadEEProm;
        private System.Windows.Forms.Button btnEraseEEProm;
        private System.Windows.Forms.Button btnCheckEEProm;
        private System.Windows.Forms.RichTextBox rtbTips;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col15;
        private System.Windows.Forms.ToolTip toolTip;

    }
}
