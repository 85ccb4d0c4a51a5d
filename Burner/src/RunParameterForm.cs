/*
 * Edits the two run flags, beep on completion and pin contact check; setModel loads them from the
 * model, and OK sends a new RunParameter back through updateRunPara.
 */
using System;
using System.Windows.Forms;

namespace Burner
{
    /// <summary>
    /// 运行参数设置窗口：完成时蜂鸣提示、管脚检测
    /// </summary>
    public partial class RunParameterForm : Form
    {
        private LanguageRes languageRes = LanguageRes.getInstance();
        /// <summary>
        /// Stays null until setModel is called, which must happen before OK is clicked, because
        /// btnOK_Click uses it.
        /// </summary>
        private IModel model;

        public RunParameterForm()
        {
            InitializeComponent();
            switchLanguage();
        }

        /// <summary>
        /// 设置模型并显示当前运行参数
        /// </summary>
        /// <param name="model">模型接口</param>
        public void setModel(IModel model)
        {
            this.model = model;
            RunParameter runPara = model.getRunPara();
            cbNeedBee.Checked = runPara.NeedBee;
            cbNeedPinCheck.Checked = runPara.NeedPinCheck;
        }

        private void switchLanguage()
        {
            this.Text = languageRes.getResString("menuItem16");
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh object carries only the two flags shown here, and the model receives it
            // whole.
            RunParameter runPara = new RunParameter();
            runPara.NeedBee = cbNeedBee.Checked;
            runPara.NeedPinCheck = cbNeedPinCheck.Checked;
            model.updateRunPara(runPara);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the model's run parameters unchanged.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
