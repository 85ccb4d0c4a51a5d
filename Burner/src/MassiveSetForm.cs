/*
 * Shows and edits two ModelDLL settings: whether the mass-production count is limited, and the
 * maximum count. init copies the model values into the controls, the checkbox toggles whether the
 * count controls are enabled, and only OK writes both values back to the model.
 */
using System;
using System.Windows.Forms;

namespace Burner.Forms
{
    /// <summary>
    /// 量产设置窗口：是否限制量产次数及量产最大次数
    /// </summary>
    public partial class MassiveSetForm : Form
    {
        private LanguageRes languageRes = LanguageRes.getInstance();
        private ModelDLL model;

        public MassiveSetForm(ModelDLL model)
        {
            this.model = model;
            InitializeComponent();
            switchLanguage();
            init();
        }

        /// <summary>
        /// 显示当前设置
        /// </summary>
        private void init()
        {
            cbNeedMassiveControl.Checked = model.NeedMassiveControl;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the model value lies
            // outside the designer range of 1 to 9999999.
            nudMassiveBurnerMaxTimes.Value = model.MassiveBurnerMaxTimes;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged, so the enabled state would otherwise not be applied.
            updateEnabled();
        }

        private void switchLanguage()
        {
            this.Text = languageRes.getResString("menuItem14");
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private void updateEnabled()
        {
            lblMassiveBurnerMaxTimes.Enabled = cbNeedMassiveControl.Checked;
            nudMassiveBurnerMaxTimes.Enabled = cbNeedMassiveControl.Checked;
        }

        private void cbNeedMassiveControl_CheckedChanged(object sender, EventArgs e)
        {
            updateEnabled();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            model.NeedMassiveControl = cbNeedMassiveControl.Checked;
            // The count is saved even when limiting is unchecked; the control shows no decimal
            // places, so the cast to int drops no visible digits.
            model.MassiveBurnerMaxTimes = (int)nudMassiveBurnerMaxTimes.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
