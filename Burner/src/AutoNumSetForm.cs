/*
 * Dialog that edits the automatic serial-number settings held on a ModelDLL: the mode (off, online
 * or offline), the hex address range the number is written into, the hex start value, the decimal
 * increment and the offline maximum count. The IModel constructor builds the controls, applies
 * localized label texts, then init copies the model into the controls and forces offline numbering
 * off when the current chip does not allow it. While the dialog is open, the radio and address-box
 * handlers enable or disable inputs and cap the start-value length to the range width. btnOK_Click
 * writes the mode, validates the inputs, stores the settings, sends offline parameters when that
 * mode is chosen, and closes the dialog.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Burner
{
    /// <summary>
    ///     自动序号设置窗口
    /// </summary>
    public class AutoNumSetForm : Form
    {
        #region 模块变量

        /// <summary>
        /// Shared state for the whole dialog: read by init, written by btnOK_Click and by
        /// rbCloseAutoNum_CheckedChanged, which zeroes its count.
        /// </summary>
        private ModelDLL model;
        private NumericUpDown nudIncrement;
        private RadioButton rbCloseAutoNum;
        private RadioButton rbOpenAutoNum;
        private RadioButton rbAutoNumOffline;
        private NumericUpDown nudOfflineNum;
        private Label lblOffLineNum;

        #endregion

        #region 方法

        /// <summary>
        /// Both helpers come from GetInstance/getInstance accessors; tool does the hex checks and
        /// formatting, languageRes supplies label texts.
        /// </summary>
        private readonly ToolFunction tool = ToolFunction.GetInstance();
        private readonly LanguageRes languageRes = LanguageRes.getInstance();

        /// <summary>
        ///     默认的构造函数
        /// </summary>
        public AutoNumSetForm()
        {
            // Only builds the controls; model stays unset and neither switchLanguage nor init
            // runs.
            InitializeComponent();
        }

        /// <summary>
        ///     带参数的构造函数
        /// </summary>
        /// <param name="model">模式接口</param>
        public AutoNumSetForm(IModel model)
        {
            // The cast throws InvalidCastException if the IModel passed in is not a ModelDLL.
            this.model = (ModelDLL)model;
            // InitializeComponent must come first, because switchLanguage and init write to
            // controls that it creates.
            InitializeComponent();
            switchLanguage();
            init();
        }

        /// <summary>
        ///     初始化控件状态
        /// </summary>
        public void init()
        {
            // Runs before the radio buttons are set so that the mode restored below can never be
            // offline on a chip that does not support it.
            if (!model.CurrentChip.IsOfflineAutoNum) // 如果不支持脱机自动序号
            {  
                // 屏蔽掉脱机自动序号相关的控件
                lblOffLineNum.Enabled = false;
                nudOfflineNum.Enabled = false;
                rbAutoNumOffline.Enabled = false;

                // 如果软件原先的序号方式被改变，则将序号方式改为不用自动序号
                if (model.IsOfflineAutoNum)
                {
                    // A model that was in offline mode ends up with both flags false, so the
                    // dialog opens with numbering off rather than switching to online.
                    model.IsAutoNum = false;
                }
                // Cleared in every unsupported case, so the model and the controls agree.
                model.IsOfflineAutoNum = false;
            }

            // 序号方式
            if (model.IsOfflineAutoNum)
            {
                // Priority is offline, then online, then off, so a model with both flags set opens
                // in offline mode.
                rbAutoNumOffline.Checked = true;
            }
            else if (model.IsAutoNum)
            {
                rbOpenAutoNum.Checked = true;
            }
            else
            {
                // The CheckedChanged handlers are already wired, so this assignment runs
                // rbCloseAutoNum_CheckedChanged, which sets model.AutoNumCount to 0 before
                // tbNumCount is filled below.
                rbCloseAutoNum.Checked = true;
            }
            
            // 设置自动序号各个参数
            tbStartAddress.Text = Convert.ToString(model.AutoNumStartAddress, 16).ToUpper();
            // Addresses are shown as uppercase hex with no prefix, for example 255 becomes FF, the
            // same form btnOK_Click parses back with base 16.
            tbEndAddress.Text = Convert.ToString(model.AutoNumEndAddress, 16).ToUpper();
            tbStartValue.Text = tool.UlongToHexstring(model.AutoNumStartValue);
            tbNumCount.Text = model.AutoNumCount.ToString();
            // NumericUpDown.Value throws if the value lies outside Minimum..Maximum, which
            // InitializeComponent sets to 1..65535 here and 1..9999999 for nudOfflineNum.
            nudIncrement.Value = model.AutoNumIncrement;

            nudOfflineNum.Value = model.AutoNumOfflineMaxTime; 

            // 起始地址和结束地址是否非活动状态
            if (rbCloseAutoNum.Checked)
            {
                // Repeats the enable logic of rbCloseAutoNum_CheckedChanged so the state is
                // correct even when no CheckedChanged event fired.
                tbStartAddress.Enabled = false;
                tbEndAddress.Enabled = false;
                tbStartValue.Enabled = false;
                nudIncrement.Enabled = false;
            }
            else
            {
                tbStartAddress.Enabled = true;
                tbEndAddress.Enabled = true;
                tbStartValue.Enabled = true;
                nudIncrement.Enabled = true;
            }

            // 脱机自动序号设置是否活动
            if (rbAutoNumOffline.Checked)
            {
                // The offline count is editable only in offline mode.
                lblOffLineNum.Enabled = true;
                nudOfflineNum.Enabled = true;
            }
            else
            {
                lblOffLineNum.Enabled = false;
                nudOfflineNum.Enabled = false;
            }
        }

        /// <summary>
        ///     确定按钮按下时触发事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The mode flags are written before validation, so if a check below fails and returns,
            // the model keeps the new mode while the dialog stays open.
            model.IsAutoNum = rbOpenAutoNum.Checked;
            model.IsOfflineAutoNum = rbAutoNumOffline.Checked;

            // In off mode every check is skipped and the dialog closes without looking at the
            // address or start-value boxes.
            if (model.IsAutoNum || model.IsOfflineAutoNum)
            {
                // 为空判断
                if (tbStartAddress.Text == "")
                {
                    MessageBox.Show("首地址不能为空", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);

                    return;
                }

                // 是否是16进制的判断
                if (!tool.IsHexNum(tbStartAddress.Text))
                {
                    MessageBox.Show("首地址请输入十六进制数值", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 地址范围判断
                var startAddress = Convert.ToInt32(tbStartAddress.Text, 16);
                // An address must be below RomCapacity; with a capacity of 0x1000 the highest
                // accepted address is FFF.
                if (startAddress >= model.CurrentChip.RomCapacity)
                {
                    MessageBox.Show("首地址超过芯片容量", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 结束地址判断
                if (tbEndAddress.Text == "")
                {
                    MessageBox.Show("结束地址不能为空", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 是否是16进制的判断
                if (!tool.IsHexNum(tbEndAddress.Text))
                {
                    MessageBox.Show("结束地址请输入十六进制数值", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 地址范围判断
                var endAddress = Convert.ToInt32(tbEndAddress.Text, 16);
                if (endAddress >= model.CurrentChip.RomCapacity)
                {
                    MessageBox.Show("结束地址超过芯片容量", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                var rangeStart = Convert.ToInt32(tbStartAddress.Text, 16);
                var rangeEnd = Convert.ToInt32(tbEndAddress.Text, 16);

                // 判断开始地址是否小于结束地址
                if (rangeStart >= rangeEnd)
                {
                    MessageBox.Show("开始地址应该小于结束地址", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // The range is inclusive: start 10 and end 17 give 8 bytes and pass, while end 18
                // gives 9 bytes and is rejected.
                var byteCount = rangeEnd - rangeStart + 1;
                // 自动序号地址宽度判断
                if (byteCount > 8)
                {
                    MessageBox.Show("自动序号地址宽度过大", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 为空判断
                if (tbStartValue.Text == "")
                {
                    MessageBox.Show("起始序号不能为空", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 是否是16进制的判断
                if (!tool.IsHexNum(tbStartValue.Text))
                {
                    MessageBox.Show("开始序号请输入十六进制数值", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }

                // 判断起始序号不能为负数
                var startValue = Convert.ToUInt64(tbStartValue.Text, 16);
                if (startValue < 0)
                {
                    MessageBox.Show("开始序号必须大于0", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    return;
                }
            }

            // The range and start value are stored only when numbering is on, the one mode in
            // which the inputs were checked above.
            if (model.IsAutoNum || model.IsOfflineAutoNum)
            {
                // Parsed again from the text boxes, which passed the hex and range checks above.
                model.AutoNumStartAddress = Convert.ToInt32(tbStartAddress.Text, 16);
                model.AutoNumEndAddress = Convert.ToInt32(tbEndAddress.Text, 16);
                model.AutoNumStartValue = Convert.ToUInt64(tbStartValue.Text, 16);
            }
            // Increment and offline maximum are stored in every mode, including off.
            model.AutoNumIncrement = (int)nudIncrement.Value;
            // The running value restarts at the start value each time OK is pressed.
            model.AutoNumValue = model.AutoNumStartValue;

            model.AutoNumOfflineMaxTime = (int)nudOfflineNum.Value;

            // 如果设置了脱机自动序号，则将收到的脱机自动序号参数传给主机端
            if (model.IsOfflineAutoNum)
            {
                // Called only after every setting above is stored, so it sees the new values.
                model.SetAutoNumOfflineMode();
            }

            this.Close();
        }

        /// <summary>
        /// 设置界面Language
        /// </summary>
        public void switchLanguage()
        {
            // Only the button and the five field labels are localized; the radio buttons,
            // lblOffLineNum and the window title keep the text set in InitializeComponent.
            btnOK.Text = languageRes.getResString("btnOK");
            label1.Text = languageRes.getResString("string122");
            label2.Text = languageRes.getResString("string123");
            label3.Text = languageRes.getResString("string124");
            label4.Text = languageRes.getResString("string125");
            label5.Text = languageRes.getResString("string126");
        }

        private void tbStartAddress_TextChanged(object sender, EventArgs e)
        {
            // Either address box changing recalculates the start-value length limit.
            SetStartValueMaxLen();
        }

        //设置自动序号起始值文本框的字符长度
        public void SetStartValueMaxLen()
        {
            string startAddress = this.tbStartAddress.Text;
            string endAddress = this.tbEndAddress.Text;

            // Nothing happens until both boxes hold hex text, so a partly typed address leaves the
            // limit as it was.
            if ((startAddress.Length > 0) && (endAddress.Length > 0)
                && (tool.IsHexNum(startAddress))
                && (tool.IsHexNum(endAddress)))
            {
                int start = Convert.ToInt32(startAddress, 16);
                int end = Convert.ToInt32(endAddress, 16);
                // The limit changes only for a range of 2 to 8 bytes; otherwise the last limit
                // stays, starting from the designer value of 4.
                if ((end > start) && ((end - start) <= 7))
                {
                    // Two hex digits per byte: start 10 and end 13 cover 4 bytes and allow 8
                    // characters; the widest range, 7 apart, allows 16, which fills a ulong.
                    tbStartValue.MaxLength = (end - start) * 2 + 2;
                }
            }
        }

        private void tbEndAddress_TextChanged(object sender, EventArgs e)
        {
            // Same recalculation as for the start address.
            SetStartValueMaxLen();
        }

        /// <summary>
        /// Also fires when this button is unchecked because another mode was chosen, which is how
        /// the online and offline choices re-enable the inputs.
        /// </summary>
        private void rbCloseAutoNum_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCloseAutoNum.Checked)
            {
                tbStartAddress.Enabled = false;
                tbEndAddress.Enabled = false;
                tbStartValue.Enabled = false;
                nudIncrement.Enabled = false;

                // Switching numbering off resets the count in the model at once, not on OK.
                model.AutoNumCount = 0;
                tbNumCount.Text = "0";
            }
            else
            {
                tbStartAddress.Enabled = true;
                tbEndAddress.Enabled = true;
                tbStartValue.Enabled = true;
                nudIncrement.Enabled = true;
            }
        }

        private void rbAutoNumOffline_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck, so leaving offline mode disables the offline count
            // again.
            if (rbAutoNumOffline.Checked)
            {
                lblOffLineNum.Enabled = true;
                nudOfflineNum.Enabled = true;
            }
            else
            {
                lblOffLineNum.Enabled = false;
                nudOfflineNum.Enabled = false;
            }
        }

        #endregion

        #region 自动生成

        /// <summary>
        /// 资源清除
        /// </summary>
        /// <param name="disposing">销毁标志</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose: components is released only on an explicit Dispose, then
            // the base form cleans up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so the Dispose check above
        /// guards against null.
        /// </summary>
        private IContainer components;

        private GroupBox groupBox1;
        /// <summary>
        /// Read-only display of model.AutoNumCount, set by init and by the off-mode handler.
        /// </summary>
        private TextBox tbNumCount;
        private TextBox tbStartValue;
        private TextBox tbEndAddress;
        private TextBox tbStartAddress;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnOK;

        /// <summary>
        /// Designer layout: the three radio buttons share groupBox1, so selecting one clears the
        /// others; the address boxes start with a 4-character limit and the hex boxes feed
        /// SetStartValueMaxLen through TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            this.nudOfflineNum = new NumericUpDown();
            this.lblOffLineNum = new Label();
            this.rbAutoNumOffline = new RadioButton();
            this.rbOpenAutoNum = new RadioButton();
            this.nudIncrement = new NumericUpDown();
            this.rbCloseAutoNum = new RadioButton();
            tbNumCount = new TextBox();
            tbStartValue = new TextBox();
            tbEndAddress = new TextBox();
            tbStartAddress = new TextBox();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            btnOK = new Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOfflineNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).BeginInit();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(this.nudOfflineNum);
            groupBox1.Controls.Add(this.lblOffLineNum);
            groupBox1.Controls.Add(this.rbAutoNumOffline);
            groupBox1.Controls.Add(this.rbOpenAutoNum);
            groupBox1.Controls.Add(this.nudIncrement);
            groupBox1.Controls.Add(this.rbCloseAutoNum);
            groupBox1.Controls.Add(tbNumCount);
            groupBox1.Controls.Add(tbStartValue);
            groupBox1.Controls.Add(tbEndAddress);
            groupBox1.Controls.Add(tbStartAddress);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(331, 181);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            //
            // nudOfflineNum
            //
            this.nudOfflineNum.Location = new System.Drawing.Point(185, 146);
            this.nudOfflineNum.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudOfflineNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOfflineNum.Name = "nudOfflineNum";
            this.nudOfflineNum.Size = new System.Drawing.Size(133, 21);
            this.nudOfflineNum.TabIndex = 13;
            this.nudOfflineNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // lblOffLineNum
            //
            this.lblOffLineNum.AutoSize = true;
            this.lblOffLineNum.Location = new System.Drawing.Point(9, 152);
            this.lblOffLineNum.Name = "lblOffLineNum";
            this.lblOffLineNum.Size = new System.Drawing.Size(125, 12);
            this.lblOffLineNum.TabIndex = 12;
            this.lblOffLineNum.Text = "脱机最大自动序号次数";
            //
            // rbAutoNumOffline
            //
            this.rbAutoNumOffline.AutoSize = true;
            this.rbAutoNumOffline.Location = new System.Drawing.Point(224, 16);
            this.rbAutoNumOffline.Name = "rbAutoNumOffline";
            this.rbAutoNumOffline.Size = new System.Drawing.Size(95, 16);
            this.rbAutoNumOffline.TabIndex = 5;
            this.rbAutoNumOffline.TabStop = true;
            this.rbAutoNumOffline.Text = "脱机自动序号";
            this.rbAutoNumOffline.UseVisualStyleBackColor = true;
            this.rbAutoNumOffline.CheckedChanged += new System.EventHandler(this.rbAutoNumOffline_CheckedChanged);
            //
            // rbOpenAutoNum
            //
            this.rbOpenAutoNum.AutoSize = true;
            this.rbOpenAutoNum.Location = new System.Drawing.Point(115, 16);
            this.rbOpenAutoNum.Name = "rbOpenAutoNum";
            this.rbOpenAutoNum.Size = new System.Drawing.Size(95, 16);
            this.rbOpenAutoNum.TabIndex = 4;
            this.rbOpenAutoNum.TabStop = true;
            this.rbOpenAutoNum.Text = "联机自动序号";
            this.rbOpenAutoNum.UseVisualStyleBackColor = true;
            //
            // nudIncrement
            //
            this.nudIncrement.Location = new System.Drawing.Point(115, 117);
            this.nudIncrement.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIncrement.Name = "nudIncrement";
            this.nudIncrement.Size = new System.Drawing.Size(62, 21);
            this.nudIncrement.TabIndex = 11;
            this.nudIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // rbCloseAutoNum
            //
            this.rbCloseAutoNum.AutoSize = true;
            this.rbCloseAutoNum.Location = new System.Drawing.Point(9, 16);
            this.rbCloseAutoNum.Name = "rbCloseAutoNum";
            this.rbCloseAutoNum.Size = new System.Drawing.Size(95, 16);
            this.rbCloseAutoNum.TabIndex = 3;
            this.rbCloseAutoNum.TabStop = true;
            this.rbCloseAutoNum.Text = "关闭自动序号";
            this.rbCloseAutoNum.UseVisualStyleBackColor = true;
            this.rbCloseAutoNum.CheckedChanged += new System.EventHandler(this.rbCloseAutoNum_CheckedChanged);
            //
            // tbNumCount
            //
            tbNumCount.Location = new System.Drawing.Point(271, 116);
            tbNumCount.Name = "tbNumCount";
            tbNumCount.ReadOnly = true;
            tbNumCount.Size = new System.Drawing.Size(47, 21);
            tbNumCount.TabIndex = 10;
            //
            // tbStartValue
            //
            tbStartValue.Location = new System.Drawing.Point(115, 93);
            tbStartValue.MaxLength = 4;
            tbStartValue.Name = "tbStartValue";
            tbStartValue.Size = new System.Drawing.Size(203, 21);
            tbStartValue.TabIndex = 8;
            //
            // tbEndAddress
            //
            tbEndAddress.Location = new System.Drawing.Point(115, 69);
            tbEndAddress.MaxLength = 4;
            tbEndAddress.Name = "tbEndAddress";
            tbEndAddress.Size = new System.Drawing.Size(203, 21);
            tbEndAddress.TabIndex = 7;
            tbEndAddress.TextChanged += new System.EventHandler(this.tbEndAddress_TextChanged);
            //
            // tbStartAddress
            //
            tbStartAddress.Location = new System.Drawing.Point(115, 45);
            tbStartAddress.MaxLength = 4;
            tbStartAddress.Name = "tbStartAddress";
            tbStartAddress.Size = new System.Drawing.Size(203, 21);
            tbStartAddress.TabIndex = 6;
            tbStartAddress.TextChanged += new System.EventHandler(this.tbStartAddress_TextChanged);
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(183, 121);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(83, 12);
            label5.TabIndex = 5;
            label5.Text = "增加统计(DEC)";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(7, 126);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(83, 12);
            label4.TabIndex = 4;
            label4.Text = "自动增量(DEC)";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 100);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(83, 12);
            label3.TabIndex = 3;
            label3.Text = "起始序号(HEX)";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 76);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 12);
            label2.TabIndex = 2;
            label2.Text = "结束地址(HEX)";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 52);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(83, 12);
            label1.TabIndex = 1;
            label1.Text = "开始地址(HEX)";
            //
            // btnOK
            //
            btnOK.Location = new System.Drawing.Point(145, 191);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(51, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // AutoNumSetForm
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(347, 220);
            this.Controls.Add(btnOK);
            this.Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Name = "AutoNumSetForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动序号";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOfflineNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
