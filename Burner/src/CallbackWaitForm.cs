/*
 * Shows progress for a device operation and ends a modal wait when the device reports completion
 * or failure through OnAsyncDeviceNotifyMsg.
 */
using System;
using System.Windows.Forms;

namespace Burner
{
    /// <summary>
    /// 等待设备异步消息的窗口：固件升级、文件下载时显示进度，完成消息到达时以OK关闭，失败消息到达时以Abort关闭
    /// </summary>
    public partial class CallbackWaitForm : Form
    {
        /// <summary>
        /// 进度消息，iParam为已完成的百分比
        /// </summary>
        public const int MsgProgress = 0x2001;
        /// <summary>
        /// 完成消息
        /// </summary>
        public const int MsgComplete = 0x2002;
        /// <summary>
        /// 失败消息
        /// </summary>
        public const int MsgFailed = 0x2003;

        public CallbackWaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 处理设备推送的消息，在界面线程中调用
        /// </summary>
        public int OnAsyncDeviceNotifyMsg(int iMsgID, int iParam, IntPtr pParam)
        {
            switch (iMsgID)
            {
                case MsgProgress:
                    // Clamps iParam into the bar's range, which the designer leaves at the default
                    // 0–100. For example, 150 shows as 100 and -5 shows as 0.
                    progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, iParam));
                    tbInformation.Text = "正在处理：" + progressBar.Value + "%";
                    break;
                case MsgComplete:
                    // Setting DialogResult on a form shown with ShowDialog closes it, so
                    // ShowDialog returns OK here and Abort on failure. Other message IDs are
                    // ignored.
                    DialogResult = DialogResult.OK;
                    break;
                case MsgFailed:
                    DialogResult = DialogResult.Abort;
                    break;
            }
            return 0;
        }
    }
}
