namespace Burner
{
    partial class DataEditForm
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
            this.dvData = new System.Windows.Forms.DataGridView();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dvData)).BeginInit();
            this.SuspendLayout();
            // 
            // dvData
            // 
            this.dvData.AllowUserToAddRows = false;
            this.dvData.AllowUserToDeleteRows = false;
            this.dvData.AllowUserToResizeColumns = false;
            this.dvData.AllowUserToResizeRows = false;
            this.dvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddress,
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
            this.Col15,
            this.colText});
            this.dvData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dvData.Location = new System.Drawing.Point(8, 8);
            this.dvData.MultiSelect = false;
            this.dvData.Name = "dvData";
            this.dvData.RowHeadersVisible = false;
            this.dvData.RowTemplate.Height = 20;
            this.dvData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dvData.ShowEditingIcon = false;
            this.dvData.Size = new System.Drawing.Size(650, 430);
            this.dvData.TabIndex = 0;
            this.dvData.VirtualMode = true;
            this.dvData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dvData_CellValueNeeded);
            this.dvData.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dvData_CellValuePushed);
            this.dvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dvData_EditingControlShowing);
            // 
            // colAddress
            // 
            this.colAddress.Frozen = true;
            this.colAddress.HeaderText = "地址";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAddress.Width = 74;
            // 
            // Col0
            // 
            this.Col0.HeaderText = "0";
            this.Col0.MaxInputLength = 2;
            this.Col0.Name = "Col0";
            this.Col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col0.Width = 28;
            // 
            // Col1
            // 
            this.Col1.HeaderText = "1";
            this.Col1.MaxInputLength = 2;
            this.Col1.Name = "Col1";
            this.Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col1.Width = 28;
            // 
            // Col2
            // 
            this.Col2.HeaderText = "2";
            this.Col2.MaxInputLength = 2;
            this.Col2.Name = "Col2";
            this.Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col2.Width = 28;
            // 
            // Col3
            // 
            this.Col3.HeaderText = "3";
            this.Col3.MaxInputLength = 2;
            this.Col3.Name = "Col3";
            this.Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col3.Width = 28;
            // 
            // Col4
            // 
            this.Col4.HeaderText = "4";
            this.Col4.MaxInputLength = 2;
            this.Col4.Name = "Col4";
            this.Col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col4.Width = 28;
            // 
            // Col5
            // 
            this.Col5.HeaderText = "5";
            this.Col5.MaxInputLength = 2;
            this.Col5.Name = "Col5";
            this.Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col5.Width = 28;
            // 
            // Col6
            // 
            this.Col6.HeaderText = "6";
            this.Col6.MaxInputLength = 2;
            this.Col6.Name = "Col6";
            this.Col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col6.Width = 28;
            // 
            // Col7
            // 
            this.Col7.HeaderText = "7";
            this.Col7.MaxInputLength = 2;
            this.Col7.Name = "Col7";
            this.Col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col7.Width = 28;
            // 
            // Col8
            // 
            this.Col8.HeaderText = "8";
            this.Col8.MaxInputLength = 2;
            this.Col8.Name = "Col8";
            this.Col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col8.Width = 28;
            // 
            // Col9
            // 
            this.Col9.HeaderText = "9";
            this.Col9.MaxInputLength = 2;
            this.Col9.Name = "Col9";
            this.Col9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col9.Width = 28;
            // 
            // Col10
            // 
            this.Col10.HeaderText = "A";
            this.Col10.MaxInputLength = 2;
            this.Col10.Name = "Col10";
            this.Col10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col10.Width = 28;
            // 
            // Col11
            // 
            this.Col11.HeaderText = "B";
            this.Col11.MaxInputLength = 2;
            this.Col11.Name = "Col11";
            this.Col11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col11.Width = 28;
            // 
            // Col12
            // 
            this.Col12.HeaderText = "C";
            this.Col12.MaxInputLength = 2;
            this.Col12.Name = "Col12";
            this.Col12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col12.Width = 28;
            // 
            // Col13
            // 
            this.Col13.HeaderText = "D";
            this.Col13.MaxInputLength = 2;
            this.Col13.Name = "Col13";
            this.Col13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col13.Width = 28;
            // 
            // Col14
            // 
            this.Col14.HeaderText = "E";
            this.Col14.MaxInputLength = 2;
            this.Col14.Name = "Col14";
            this.Col14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col14.Width = 28;
            // 
            // Col15
            // 
            this.Col15.HeaderText = "F";
            this.Col15.MaxInputLength = 2;
            this.Col15.Name = "Col15";
            this.Col15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col15.Width = 28;
            // 
            // colText
            // 
            this.colText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colText.HeaderText = "ASCII";
            this.colText.Name = "colText";
            this.colText.ReadOnly = true;
            this.colText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colText.Width = 120;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(496, 446);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(583, 446);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DataEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(666, 476);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dvData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑数据";
            ((System.ComponentModel.ISupportInitialize)(this.dvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
