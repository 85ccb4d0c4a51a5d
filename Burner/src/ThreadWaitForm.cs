using System;

using System.Windows.Forms;

namespace Burner
{
    public partial class ThreadWaitForm : Form
    {
        /// <summary>
        /// Seconds shown in the label. Each one-second tick shows the current value and then
        /// increments it, so the first tick still shows 0.
        /// </summary>
        private int count = 0;//时间计数
        private double progress; //更新进度条
        private int waitTime;//等待时间
        public bool IsAutoUpdate = true;//进度条自动更新
        LanguageRes languageRes = LanguageRes.getInstance();

        private string information = "";//等待提示信息
        public ThreadWaitForm(string information)
        {
            InitializeComponent();
            this.information = information;
            tbInformation.Text = information + "：" + count + " " + languageRes.getResString("string040");
        }

        /// <summary>
        /// 进度条显示带信息
        /// </summary>
        /// <param name="information">等待提示信息</param>
        /// <param name="flag">是否自动更新进度条</param>
        /// <param name="max">进度条的最大值</param>
        public ThreadWaitForm(string information, bool flag, int max)
        {
            InitializeComponent();
            this.information = information;
            tbInformation.Text = information + "：" + count + " " + languageRes.getResString("string040");
            // When false, timerProgress keeps firing but updateProgress does nothing. The bar is
            // then driven only by SetCurrentValue and UpdateProgressValue.
            IsAutoUpdate = flag;
            progressBar.Maximum = max;
        }

        /// <summary>
        /// 固定时间等待
        /// </summary>
        /// <param name="information"></param>
        /// <param name="time">显示的时间值需要估算</param>
        public ThreadWaitForm(string information, int time)
        {
            InitializeComponent();
            this.information = information;
            tbInformation.Text = information + "：" + count + " " + languageRes.getResString("string040");
            waitTime = time;//进度条速度根据等待时间算出
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            updateTime();
        }

        public void updateTime()//1s 1个单位
        {

            tbInformation.Text = information + "：" + count + " " + languageRes.getResString("string040");
            count++;
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        public void updateProgress()
        {
            // Without an expected time (waitTime 0) the bar has no speed and stays still.
            if (IsAutoUpdate && waitTime > 0)
            {
                progressBar.Value = (int)progress;
                // This runs every 50 ms, so it adds 100 / waitTime per second. For example,
                // waitTime 10 adds 0.5 per tick and reaches 100 after 200 ticks, which is 10 s.
                // The bar shows the value from before this step.
                progress += 5.0 / waitTime;//每50mS走一格 1S走20格
                // This wraps to 0 so the bar restarts instead of passing the default Maximum of
                // 100.
                progress %= 100;
            }
        }

        public int WaitTime
        {
            get { return waitTime; }
            set { waitTime = value; }
        }

        /// <summary>
        /// 设置进度条最大值
        /// 进度值通过另外3个独立函数分别更新
        /// SetProgressBarMaxValue 设置进度条最大范围
        /// SetCurrentValue  设置当前进度值
        /// UpdateProgressValue  更新下一进度值
        /// </summary>
        /// <param name="value">进度条最大值</param>
        public void SetProgressBarMaxValue(int value)
        {
            progressBar.Maximum = value;
        }

        /// <summary>
        /// 设置当前进度值
        /// </summary>
        /// <param name="curValue">进度值</param>
        public void SetCurrentValue(int curValue)
        {
            // The modulo keeps the value below Maximum. A curValue equal to Maximum shows as 0.
            progressBar.Value = curValue % progressBar.Maximum;
        }

        /// <summary>
        /// 更新下一进度值
        /// </summary>
        public void UpdateProgressValue()
        {
            // This steps by one and wraps to 0. For example, with Maximum 10 a value of 9 becomes
            // 0.
            progressBar.Value = (progressBar.Value + 1) % progressBar.Maximum;
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            updateProgress();
        }
    }
}
