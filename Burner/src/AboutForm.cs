using System;
using System.Windows.Forms;

namespace Burner
{
    public partial class AboutForm : Form
    {
        private ModelDLL model;
        public AboutForm(ModelDLL model)
        {
            InitializeComponent();
            this.model = model;
            switchLanguage();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 中英文切换
        /// </summary>
        public void switchLanguage()
        {
            LanguageRes lanRes = LanguageRes.getInstance();
            // The resource label is joined with model.SoftwareVersion, replacing the fixed version
            // text set by the designer.
            this.labelSoftwareVersion.Text = lanRes.getResString("string004") + "：V " + model.SoftwareVersion;
            this.labelCopyRight.Text = lanRes.getResString("string005");
            this.btnOK.Text = lanRes.getResString("btnOK");
        }
    }
}
