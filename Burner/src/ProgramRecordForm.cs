/*
 * Shows the model's programming counters read-only and lets the user edit the count limits; the
 * constructor copies model values into the controls, the check box enables or disables the two
 * limit fields, and only the OK button writes the settings back into the model.
 */
using System;
using System.Windows.Forms;

namespace Burner.Forms
{
    /// <summary>
    /// 编程次数控制窗口：显示编程统计，设置编程次数和失败次数上限
    /// </summary>
    public partial class ProgramRecordForm : Form
    {
        private LanguageRes languageRes = LanguageRes.getInstance();
        private ModelDLL model;

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="model">模型接口，必须是 ModelDLL</param>
        public ProgramRecordForm(IModel model)
        {
            // The cast throws InvalidCastException unless the passed model is a ModelDLL.
            this.model = (ModelDLL)model;
            InitializeComponent();
            // Must follow InitializeComponent, because both calls use controls it creates.
            switchLanguage();
            init();
        }

        /// <summary>
        /// 显示当前统计和设置
        /// </summary>
        private void init()
        {
            tbProgramTimes.Text = model.ProgramTimes.ToString();
            tbProgramSuccessTimes.Text = model.ProgramSuccessTimes.ToString();
            tbProgramErrTimes.Text = model.ProgramErrTimes.ToString();

            cbLimitProgramTimes.Checked = model.IsLimitProgramTimes;
            // NumericUpDown throws if the model's limit lies outside 0 to 9999999, the range set
            // in the designer.
            nudMaxProgramTimes.Value = model.MaxProgramTimes;
            nudMaxProgramErrTimes.Value = model.MaxProgramErrTimes;
            // Called explicitly because setting Checked to the value it already has raises no
            // CheckedChanged event.
            updateEnabled();
        }

        private void switchLanguage()
        {
            this.Text = languageRes.getResString("menuItem32");
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private void updateEnabled()
        {
            bool enabled = cbLimitProgramTimes.Checked;
            lblMaxProgramTimes.Enabled = enabled;
            nudMaxProgramTimes.Enabled = enabled;
            lblMaxProgramErrTimes.Enabled = enabled;
            nudMaxProgramErrTimes.Enabled = enabled;
        }

        private void cbLimitProgramTimes_CheckedChanged(object sender, EventArgs e)
        {
            updateEnabled();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            model.IsLimitProgramTimes = cbLimitProgramTimes.Checked;
            // Both limits are saved even when the check box is cleared, so the model keeps them
            // while limiting is off.
            model.MaxProgramTimes = (int)nudMaxProgramTimes.Value;
            model.MaxProgramErrTimes = (int)nudMaxProgramErrTimes.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing, leaving the model as it was.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
