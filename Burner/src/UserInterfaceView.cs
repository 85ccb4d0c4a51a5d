/*
 * Main window of the programmer: menu items and toolbar buttons hand their work to a Controller,
 * and the window shows results in a tip box, a status label and an information tree. A 2-second
 * timer polls for hardware and opens the first matching device. Once a device is open, a native
 * callback is registered, and its messages are moved onto the UI thread with BeginInvoke. Worker
 * threads, such as the one started for mass-production mode, must update the window through
 * updateView, updateMassiveInformation and closeWaitForm, which use Invoke. setController must run
 * before any handler or timer tick reaches the controller.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Burner.Forms;

namespace Burner
{
    public partial class UserInterfaceView : Form
    {

        /// <summary>
        /// Length of the most recently appended tip, without its newline; the next append uses it
        /// to find that tip at the end of the text and turn it from red to blue.
        /// </summary>
        private int lastLength;
        private LanguageRes languageRes;
        private Controller controller;
        /// <summary>
        /// Step counter for the connecting animation; the timer keeps it in the range 0 to 3.
        /// </summary>
        private int timeCount;
        private Boolean timerPauseFlag;
        /// <summary>
        /// Static so the delegate handed to DLLCaller.SetNotifyCallback stays reachable for as long
        /// as native code may call it, and is not garbage-collected.
        /// </summary>
        private static DLLCaller.DelegateOnNotifyMsg mOnAsyncDeviceNotifyMsgDelegate;
        /// <summary>
        /// Created on first use in OnAsyncDeviceNotifyMsg and then reused for every BeginInvoke of
        /// OnDeviceNotifyMsg.
        /// </summary>
        DLLCaller.DelegateOnNotifyMsg mOnDeviceNotifyMsgDelegate = null;
        private delegate void ControlWaitForm();
        private delegate void ThreadUpdateView(String information);
        private delegate void UpdateMassiveInfo(String str1, String str2, String str3);
        #region 初始化
        public UserInterfaceView()
        {
            // Must run first: switchLanguage and the tree helpers look up controls and tree nodes
            // that InitializeComponent creates.
            InitializeComponent();
            // The three delegates are built once here, and Invoke or BeginInvoke reuse them, so
            // worker threads can reach these UI methods.
            threadUpdateView = new ThreadUpdateView(appendTipInformationNextLine);
            controlWaitForm=new ControlWaitForm(waitFormDispose);
            updateMassiveInfo=new UpdateMassiveInfo(updateMassiveNode);
            TimerPauseFlag=false;
            // languageRes has to be set before switchLanguage, which reads every caption from it.
            languageRes=LanguageRes.getInstance();
            switchLanguage();


        }
        #endregion

        /// <summary>
        /// While true, connectTimer_Tick returns at once, so no polling or device opening happens.
        /// </summary>
        public Boolean TimerPauseFlag
        {
            get { return timerPauseFlag; }
            set { timerPauseFlag = value; }
        }

        #region 窗口更新操作

        private CallbackWaitForm waitForm;

        /// <summary>
        /// Wait form that OnDeviceNotifyMsg forwards device messages to, but only while its handle
        /// exists.
        /// </summary>
        public CallbackWaitForm WaitingForm
        {
            get { return waitForm; }
            set { waitForm = value; }
        }
        /// <summary>
        /// 关闭显示数据读取状态的窗口
        /// </summary>
        public void closeWaitForm()
        {
            // Invoke blocks the caller until waitFormDispose has run on the UI thread, so the wait
            // form is closed when this returns.
            Invoke(controlWaitForm);
        }

        private ThreadWaitForm threadWaitForm;
        public ThreadWaitForm ThreadForm
        {
            get { return this.threadWaitForm; }
            set { this.threadWaitForm = value; }
        }
        private ThreadUpdateView threadUpdateView;
        private ControlWaitForm controlWaitForm;
        private UpdateMassiveInfo updateMassiveInfo;
        /// <summary>
        /// Runs on the UI thread. When no ThreadWaitForm is set, it does nothing.
        /// </summary>
        public void waitFormDispose()
        {
            if(threadWaitForm!=null)
            {
                // Moves the progress value to 99, holds for 200 ms and then closes the form; the
                // pause blocks the UI thread for that time.
                threadWaitForm.SetCurrentValue(99);
                System.Threading.Thread.Sleep(200);
                threadWaitForm.Close();
            }
        }


        /// <summary>
        /// 向提示栏添加新的提示信息，跨线程安全操作
        /// 使用代理机制进行跨对象调用
        /// </summary>
        /// <param name="information">需要提示的信息</param>
        public void updateView(string information)
        {
            // Invoke is synchronous, so a worker thread waits here until the tip has been appended
            // and coloured.
            Invoke(threadUpdateView,information);

        }


        /// <summary>
        /// Has to be called before the window is used; nearly every handler and a successful timer
        /// tick dereference controller.
        /// </summary>
        public void setController(Controller controller)
        {
            this.controller = controller;
        }


        private void openFileButton_Click(object sender, EventArgs e)
        {
            openFile();
        }



        public void updateChipInformation(string information)
        {
            chipInformationTB.Text=information;
        }

        public void updateFileInformation(string information)
        {
            tbFileName.Text=information;
        }


        /// <summary>
        /// 更新校验和信息
        /// </summary>
        /// <param name="information">需要提示的信息</param>
        public void updateCheckSumInformation(string information)
        {
            // The checksum text goes into the checkSumNode child under the normalNode root, which
            // also expands that root.
            updateTreeNode("normalNode", "checkSumNode", information);
        }

        /// <summary>
        /// 更新自动运行项名称
        /// </summary>
        /// <param name="items">自动运行项名称</param>
        public void updateAutoRunItem(string[] items)
        {
            // items needs at least six entries; each one becomes the text of the matching
            // autoItemNode child, after its number prefix.
            updateTreeNode("autoItemNode", "autoItemNode1", "自动项目1：" + items[0]);
            updateTreeNode("autoItemNode", "autoItemNode2", "自动项目2：" + items[1]);
            updateTreeNode("autoItemNode", "autoItemNode3", "自动项目3：" + items[2]);
            updateTreeNode("autoItemNode", "autoItemNode4", "自动项目4：" + items[3]);
            updateTreeNode("autoItemNode", "autoItemNode5", "自动项目5：" + items[4]);
            updateTreeNode("autoItemNode", "autoItemNode6", "自动项目6：" + items[5]);
        }


        /// <summary>
        /// 更新量产统计节点
        /// </summary>
        public void updateMassiveNode(String success, String failure, String rate)
        {
            // Direct tree update, so it must run on the UI thread; worker threads go through
            // updateMassiveInformation instead.
            updateTreeNode("massiveNode", "successNode", success);
            updateTreeNode("massiveNode", "failureNode", failure);
            updateTreeNode("massiveNode", "successRateNode", rate);
        }
        /// <summary>
        /// 量产信息提示
        /// </summary>

        public void updateMassiveInformation(String success,String failure,String rate)
        {
            // Sends the three statistics strings to updateMassiveNode on the UI thread and waits
            // for it to finish.
            Invoke(updateMassiveInfo, success, failure, rate);
        }
        



        /// <summary>
        /// 本显示区会自动定位到有颜色的提示信息，在该位置会自动添加一个新行来提示所要显示的新信息
        /// </summary>
        /// <param name="tips">新提示信息</param>
        public void appendTipInformationNextLine(string tips)
        {
            // Finds the previous tip: it is the last lastLength characters before the final
            // newline. For example, with text "x\nabc\n" (length 6) and lastLength 3, 6 > 4, so
            // the selection starts at 6-3-1=2 and covers "abc". When the text is too short for
            // that, as right after a clear, everything is selected instead.
            if(tipsRichTextBox.TextLength>lastLength+1)
            {
                tipsRichTextBox.Select(tipsRichTextBox.TextLength - lastLength-1, lastLength);
            }
            else
            {
                tipsRichTextBox.SelectAll();
            }
            // Older tips are shown in blue, so only the newest one stays red.
            tipsRichTextBox.SelectionColor = System.Drawing.Color.Blue;

            tipsRichTextBox.AppendText(tips);
            tipsRichTextBox.AppendText("\n");
            // Remembered for the next call. For example, appending "de" to the 6-character text
            // above gives length 9, and the red selection then starts at 9-2-1=6 and covers 2
            // characters.
            lastLength = tips.Length;
            // A long tip may have been cut by the limit in TextChanged, so the start is kept at 0
            // or more.
            tipsRichTextBox.Select(Math.Max(0, tipsRichTextBox.TextLength - tips.Length-1), tips.Length);
            tipsRichTextBox.SelectionColor = System.Drawing.Color.Red;
            
            // Places the caret at the end with nothing selected, so new text is typed after the
            // red tip without replacing it.
            tipsRichTextBox.Select(tipsRichTextBox.TextLength, 0);
        }


        


        public void appendSeparator()
        {
            appendTipInformationNextLine("------------------------------");
        }
        /// <summary>
        /// The label's colour is not touched here; connectTimer_Tick sets it to red while searching
        /// and to blue after a successful open.
        /// </summary>
        public void updateConnectState(String state)
        {
            connectStateLabel.Text=state;
        }


        /// <summary>
        /// 更新配置字
        /// </summary>
        public void updateOption(String option)
        {
            // A 14-character option string is shown as its first 10 characters, a space and the
            // last 4, for example "ABCDEFGHIJKLMN" becomes "ABCDEFGHIJ KLMN". Any other length is
            // shown unchanged.
            if (option.Length == 14)
            {
                option = option.Substring(0, 10) + " " + option.Substring(10);
            }
            updateTreeNode("normalNode", "optionNode", option);
        }
        #endregion


        #region 菜单项及按钮项操作
        /// <summary>
        /// 更新固件版本信息
        /// </summary>
        public void updateFirmwareVer(String information)
        {
            updateTreeNode("versionNode", "firmwareVerNode", information);
        }

        public void updateHardwareVer(String information)
        {
            updateTreeNode("versionNode", "hardwareVerNode", information);
        }

        
        

        /// <summary>
        /// Same action as optionProgramButton_Click; this is the visible button that
        /// changeChipUpdateUI shows only for chips that need option programming.
        /// </summary>
        private void btnOptionProgram_Click(object sender, EventArgs e)
        {
            controller.optionProgram();
        }

        /// <summary>
        /// The four tool items start the named programs through Process.Start, which resolves each
        /// name the way the shell does.
        /// </summary>
        private void miCalculate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("calc.exe");
        }

        private void miNotePad_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("notepad.exe");
        }

        private void miPaintPad_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("mspaint.exe");
        }

        private void miWritePad_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("wordpad.exe");
        }




        private void tipsRichTextBox_TextChanged(object sender, EventArgs e)
        {
            // Limits the tip box to 30000 characters by keeping only the last 100. For example, at
            // length 30005 it keeps Substring(29905, 100). Setting Text raises this event again,
            // but at length 100 the check no longer applies, so it does not loop.
            if(tipsRichTextBox.TextLength>30000)
            {
                tipsRichTextBox.Text = tipsRichTextBox.Text.Substring(tipsRichTextBox.TextLength - 100, 100);
            }
            tipsRichTextBox.Focus();
        }

        private void tipsRichTextBox_DoubleClick(object sender, EventArgs e)
        {
            // Clearing leaves lastLength as it was; the next append then takes the SelectAll
            // branch, because the text is shorter than lastLength+1.
            tipsRichTextBox.Clear();
            tipsRichTextBox.Focus();
        }

        private void chipSelectButton_Click(object sender, EventArgs e)
        {
            SelectChip();
        }

        /// <summary>
        /// Opens the chip list as a modal dialog on the model. Only an OK result changes the chip.
        /// </summary>
        public void SelectChip()
        {
            ModelDLL model = (ModelDLL)(this.controller.getModel());
            ChipSelectForm chipSelectForm = new ChipSelectForm(model);
            chipSelectForm.ShowDialog();
            if (chipSelectForm.DialogResult == DialogResult.OK )
            {
                // The chip is added to the model's record before changeSelectChip applies it as
                // the selection.
                model.AddChipToRecord(model.CurrentChip);
                model.changeSelectChip(model.CurrentChip);
            }
        }

        private void saveFileButton_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        public void saveFile()
        {
            // The name is preset to "*.hex", so the dialog starts with the hex pattern in its name
            // box.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.HEX|*.hex";
            saveFileDialog.FileName = "*.hex";
            if(saveFileDialog.ShowDialog()==DialogResult.OK)
            {
                string fileName=saveFileDialog.FileName;
                // The first tip is shown before controller.saveFile runs and the second after it
                // returns, so the second one also includes the chosen path.
                appendSeparator();
                appendTipInformationNextLine(languageRes.getResString("string001"));
                controller.saveFile(fileName);
                appendTipInformationNextLine(languageRes.getResString("string002") + fileName);
            }
        }

       
     


        private void dataEditButton_Click(object sender, EventArgs e)
        {
            controller.dataEdit();
        }



        private void setOptionButton_Click(object sender, EventArgs e)
        {
            SetOption();
        }


        /// <summary>
        /// Modal option editor on the current model. Its result is not checked here.
        /// </summary>
        public void SetOption()
        {
            ModelDLL model = (ModelDLL)(this.controller.getModel());
            OptionForm optionForm = new OptionForm(model);
            optionForm.ShowDialog();
        }


   

        /// <summary>
        /// This handler belongs to a button that the designer hides. It rescans the devices and
        /// prints, for each device whose name and type queries both return 0, the name followed by
        /// vid, pid and boot pid in hex, for example vid 0x501 prints "0X501".
        /// </summary>
        private void encryptAutoButton_Click(object sender, EventArgs e)
        {
            DLLCaller.ResearchDeviceEx();

            int mDeviceCount = 0;
            int vid = 0;
            int pid = 0;
            int bootPid = 0;
            // 512-character buffer; its Capacity is passed as the size limit for GetDeviceName.
            StringBuilder devName = new StringBuilder(512);
            {
                DLLCaller.GetDeviceCount(out mDeviceCount);
                for (int i = 0; i < mDeviceCount; i++)
                {
                    if (DLLCaller.GetDeviceName(i, devName,devName.Capacity) == 0 &&
                        DLLCaller.GetDeviceTypeInfoEx(
                        i, out vid, out pid, out bootPid) == 0)
                    {
                        appendTipInformationNextLine(devName.ToString());
                        appendTipInformationNextLine("0X" + vid.ToString("X"));
                        appendTipInformationNextLine("0X" + pid.ToString("X"));
                        appendTipInformationNextLine("0X" + bootPid.ToString("X"));
                    }
                }
            }
        }
        /// <summary>
        /// 识别硬件连接
        /// </summary>
        private void connectTimer_Tick(object sender, EventArgs e)
        {
            if(TimerPauseFlag)
            {
                return;
            }

            // A return of 0 is treated as already opened, so polling stops once a device is open.
            // downloadButton_Click reads the same call the same way and refuses when it is
            // nonzero.
            if (DLLCaller.IsDeviceOpened() == 0)
            {
                return;
            }
            connectStateLabel.ForeColor = System.Drawing.Color.Red;
            connectStateLabel.Invalidate();
            // Advances the animation by one step per tick: 0→1→2→3→0. For example, at timeCount 3
            // it becomes 4 % 4 = 0 and shows "stateBar00", so the label cycles through four
            // captions, one every 2 seconds.
            timeCount += 1;
            timeCount = timeCount % 4;
            if (timeCount == 0)
            {
                updateConnectState(languageRes.getResString("stateBar00"));
            }
            else if (timeCount == 1)
            {
                updateConnectState(languageRes.getResString("stateBar01"));
            }
            else if (timeCount == 2)
            {
                updateConnectState(languageRes.getResString("stateBar02"));
            }
            else
            {
                updateConnectState(languageRes.getResString("stateBar03"));
            }
            // The device list is refreshed before every count, so devices that were plugged in
            // since the last tick are found.
            DLLCaller.ResearchDeviceEx();

            int mDeviceCount = 0;
            DLLCaller.GetDeviceCount(out mDeviceCount);
            for (int i = 0; i < mDeviceCount; i++)
            {
                int vid, pid, bootPid;
                if (DLLCaller.GetDeviceTypeInfoEx(i, out vid, out pid, out bootPid) == 0)
                {
                    // Vids 0xF01 and 0xF02 only change the status caption. Only vid 0x501 leads to
                    // an open attempt.
                    if (vid == 0xF01)
                    {
                        updateConnectState(languageRes.getResString("stateBar05"));
                    }
                    else if (vid == 0xF02 )
                    {
                        updateConnectState(languageRes.getResString("stateBar06"));
                    }
                    else if (vid == 0x501)
                    {
                        // A return of 0 from OpenDevice means the connection was opened, as the
                        // trailing note says. On failure the loop goes on to the next device.
                        if (DLLCaller.OpenDevice(vid, pid, bootPid) == 0)//OpenDevice()=0打开连接成功，设置工作状态
                        {
                            connectStateLabel.ForeColor = System.Drawing.Color.Blue;
                            updateConnectState(languageRes.getResString("stateBar04"));
                            {
                                // The callback is registered only after the open succeeds, and the
                                // static field keeps it alive for native code.
                                mOnAsyncDeviceNotifyMsgDelegate = new DLLCaller.DelegateOnNotifyMsg(OnAsyncDeviceNotifyMsg);
                                DLLCaller.SetNotifyCallback(mOnAsyncDeviceNotifyMsgDelegate, IntPtr.Zero);
                                // Firmware and chip information are queried right after
                                // connecting, then the menus and buttons are set up for the
                                // current chip.
                                controller.checkFirmwareVersion();
                                controller.checkChipInfo();
                            }

                            changeChipUpdateUI();
                            // Stops after the first device that opens, so at most one device is
                            // opened per tick.
                            break;
                        }
                    }
                }
            }
            

        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke from OnAsyncDeviceNotifyMsg. Each message id
        /// is first passed to DLLCaller.SetWorkState(513, …).
        /// </summary>
        private int OnDeviceNotifyMsg(int iMsgID, int iParam, IntPtr pParam)
        {
            DLLCaller.SetWorkState(513, iMsgID);
            // Forwards the message only while the wait form's handle exists. Before the form is
            // shown, or after it is disposed, the message is not forwarded.
            if ((waitForm != null) && (waitForm.IsHandleCreated))
            {
                waitForm.OnAsyncDeviceNotifyMsg(iMsgID, iParam, pParam);
            }
            // For message 12289 it closes the device. IsDeviceOpened then stops returning 0, so
            // the next timer tick searches and reconnects.
            if (iMsgID == 12289)
            {
                updateConnectState(languageRes.getResString("stateBar02"));
                DLLCaller.CloseDevice();
            }
            return 0;
        }


        /// <summary>
        /// Called by native code, possibly on a thread other than the UI thread. It only queues
        /// OnDeviceNotifyMsg with BeginInvoke and returns 0 at once, without waiting for it.
        /// </summary>
        private int OnAsyncDeviceNotifyMsg(int iMsgID, int iParam, IntPtr pParam)
        {
            //处理设备推送上来的动态消息
            if (mOnDeviceNotifyMsgDelegate == null)
                mOnDeviceNotifyMsgDelegate = new DLLCaller.DelegateOnNotifyMsg(OnDeviceNotifyMsg);

            BeginInvoke(mOnDeviceNotifyMsgDelegate, iMsgID, iParam, pParam);
            return 0;
        }



        private void normalAutoButton_Click(object sender, EventArgs e)
        {
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            // Refuses to download and shows a message while IsDeviceOpened returns nonzero. The
            // menu path miDownloadHex_Click calls the controller without this check.
            if(DLLCaller.IsDeviceOpened()!=0)
            {
                MessageBox.Show(languageRes.getResString("string000"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                return;
            }
            controller.downloadHexData();
        }

        private void spaceCheckButton_Click(object sender, EventArgs e)
        {
            controller.spaceCheck();
        }

        private void readOptionButton_Click(object sender, EventArgs e)
        {
            // The option editor opens only if the model reports that the read succeeded, so it
            // shows the option value that was just read.
            controller.readOption();
           ModelDLL model = (ModelDLL)(this.controller.getModel());
           if(model.IsSuccess)
           {
               SetOption();
           }
        }

        private void chipEraseButton_Click(object sender, EventArgs e)
        {
            controller.eraseChip();
        }

        private void chipProgramButton_Click(object sender, EventArgs e)
        {
            controller.chipProgram();
        }

        private void chipCheckStripButton_Click(object sender, EventArgs e)
        {
            controller.chipCheck();
        }

        private void optionProgramButton_Click(object sender, EventArgs e)
        {
            controller.optionProgram();
        }

        private void encryptProgramButton_Click(object sender, EventArgs e)
        {
            controller.encryptProgram();
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm((ModelDLL)(this.controller.getModel()));
            aboutForm.ShowDialog();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            controller.test();
        }

        /// <summary>
        /// Searches only the root nodes and their direct children. The pair of names must exist in
        /// the tree built by InitializeComponent, because the text is assigned to the node that was
        /// found without a null check. If more than one child matches, the last one wins.
        /// </summary>
        public void updateTreeNode(String parentNodeName,String childNodeName,String information)
        {
            TreeNode me = null;
            foreach(TreeNode node in tvInformation.Nodes)
            {
                if (node.Name == parentNodeName)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        if (child.Name == childNodeName)
                        {
                            me = child;
                        }
                    }
                }
            }
            me.Text = information;
            // Expands the parent so the updated child can be seen.
            me.Parent.Expand();
            
        }

        /// <summary>
        /// Renames a root node, used by switchLanguage. When no root has that name, nothing
        /// changes.
        /// </summary>
        public void updateTreeRootNode(String nodeName, String information)
        {
            TreeNodeCollection nodeCollection = tvInformation.Nodes;
            foreach (TreeNode child in nodeCollection)
            {
                if (child.Name == nodeName)
                {
                    child.Text = information;
                    break;
                }
            }
        }



        private void readChipButton_Click(object sender, EventArgs e)
        {
            controller.readMemory();
        }


        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void miAutoItemSet_Click(object sender, EventArgs e)
        {
            // Modal selection of auto-run items. Afterwards the controller refreshes the tree,
            // whether the dialog was accepted or not.
            AutoItemSelectForm form = new AutoItemSelectForm(this.controller.getModel());
            form.ShowDialog();
            controller.updateAutoRunItem();
        }

        private void btnAutoRun_Click(object sender, EventArgs e)
        {
            autoRun();
        }
        public void autoRun()
        {
            controller.autoRun();
        }

        private void btnReadCheckSum_Click(object sender, EventArgs e)
        {
            controller.readCheckSum();
        }

        private void HelpDoc_Click(object sender, EventArgs e)
        {
            ShowDocument("Help.pdf", "帮助文档打开失败!");
        }

        private void miExitSystem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the exit confirmation in UserInterfaceView_FormClosing
            // applies here as well.
            Close();
        }

        private void miChipSelect_Click(object sender, EventArgs e)
        {
            SelectChip();
        }

        private void miDataEdit_Click(object sender, EventArgs e)
        {
            controller.dataEdit();
        }

        private void miOptionSet_Click(object sender, EventArgs e)
        {
            SetOption();
        }

        private void miReadMemory_Click(object sender, EventArgs e)
        {
            controller.readMemory();
        }

        private void miDownloadHex_Click(object sender, EventArgs e)
        {
            controller.downloadHexData();
        }

        private void miEraseChip_Click(object sender, EventArgs e)
        {
            controller.eraseChip();
        }

        private void miSpaceCheck_Click(object sender, EventArgs e)
        {
            controller.spaceCheck();
        }

        private void miChipProgram_Click(object sender, EventArgs e)
        {
            controller.chipProgram();
        }

        private void miChipCheck_Click(object sender, EventArgs e)
        {
            controller.chipCheck();
        }

        private void miEncryptProgram_Click(object sender, EventArgs e)
        {
            controller.encryptProgram();
        }

        private void miReadCheckSum_Click(object sender, EventArgs e)
        {
            controller.readCheckSum();
        }

        private void miAutoRun_Click(object sender, EventArgs e)
        {
            autoRun();
        }

        private void miRunPara_Click(object sender, EventArgs e)
        {
            controller.setRunPara();
        }

        private void miSaveFile_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        public void openFile()
        {
            // The filter and the type check happen before any controller call; cancelling the
            // dialog does nothing.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.HEX|*.hex";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                int  fileType=ToolFunction.GetInstance().getFileType(fileName);
                // getFileType result 1 takes the older-format path: a notice is shown, then
                // openOldFile is called instead of openFile.
                if(fileType==1)
                {
                    MessageBox.Show("此文件由低版本HR50S创建，包含配置信息，请以工程形式再保存!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    controller.openOldFile(fileName);
                    return;
                }
                else
                {
                    controller.openFile(fileName);
                }
            }
        }

        private void UserInterfaceView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Anything other than Yes cancels the close, and exitSystem is never reached. Only a
            // confirmed exit reaches the controller.
            if (DialogResult.Yes != MessageBox.Show(
                languageRes.getResString("string003"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))//"确信要退出？"
            {
                e.Cancel = true;
                return;
            }
            controller.exitSystem();
        }

        /// <summary>
        /// Mass production needs at least one auto-run item. An empty first entry stops here with a
        /// message.
        /// </summary>
        private void menuItemMassive_Click(object sender, EventArgs e)
        {
            //检查自动项是否选择
            if (((ModelDLL)(this.controller.getModel())).autoRunItem[0] == "")
            {
                MessageBox.Show(languageRes.getResString("string069"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                return;
            }


            
                // enterMassiveManufacture runs on a background thread, so it does not keep the
                // process alive after the window closes. It runs at the same time as the UI work
                // below, so its own screen updates must go through the Invoke-based methods.
                Thread th = new Thread(controller.enterMassiveManufacture);
                th.IsBackground = true;
                th.Start();
                // Locks the UI, resets the statistics to 0 successes, 0 failures and a 100% rate,
                // and marks the mode state node.
                ViewUpdateEnterMassiveMode();
                String success = languageRes.getResString("string057") + ":" + "0";
                String fail = languageRes.getResString("string056") + ":" + "0";
                String rate = languageRes.getResString("string055") + ":" + 100 + "%";
                updateMassiveNode(success, fail, rate);
                updateTreeNode("massiveNode", "massiveModeStateNode", languageRes.getResString("string133"));
        }

        private void miExitMassiveMode_Click(object sender, EventArgs e)
        {
            // The controller leaves mass production before the UI is unlocked and the state node
            // is reset.
            controller.exitMassiveManufacture();
            ViewUpdateExitMassiveMode();
            updateTreeNode("massiveNode", "massiveModeStateNode", languageRes.getResString("string132"));
        }

        /// <summary>
        /// Disables every menu except the settings menu, the toolbar and both in-panel buttons. It
        /// swaps the enter item for the exit item, so that the settings menu is left only with the
        /// ways out of mass production.
        /// </summary>
        public void ViewUpdateEnterMassiveMode()
        {
            tsmSystem.Enabled = false;
            tsmOperation.Enabled = false;
            tsmTool.Enabled = false;
            tsmHelp.Enabled = false;
            tspMain.Enabled = false;
            menuItemMassive.Visible = false;
            miExitMassiveMode.Visible = true;
            buttonChipSelect.Enabled = false;
            btnOpenFile.Enabled = false;
            miChipSelect.Enabled = false;
            miDataEdit.Enabled = false;
            miOptionSet.Enabled = false;
            miAutoItemSet.Enabled = false;
            miRunPara.Enabled = false;
            miProgramRecord.Enabled = false;
            miAutoNumSet.Enabled = false;
            miAutoNumAdd.Enabled = false;
            miAutoNumDecrease.Enabled = false;
            miMassiveControl.Enabled = false;


        }

        /// <summary>
        /// Exact mirror of ViewUpdateEnterMassiveMode. Any control added to one list needs the
        /// opposite setting here.
        /// </summary>
        public void ViewUpdateExitMassiveMode()
        {
            tsmSystem.Enabled = true;
            tsmOperation.Enabled = true;
            tsmTool.Enabled = true;
            tsmHelp.Enabled = true;
            tspMain.Enabled = true;
            menuItemMassive.Visible = true;
            miExitMassiveMode.Visible = false;
            buttonChipSelect.Enabled = true;
            btnOpenFile.Enabled = true;
            miChipSelect.Enabled = true;
            miDataEdit.Enabled = true;
            miOptionSet.Enabled = true;
            miAutoItemSet.Enabled = true;
            miRunPara.Enabled = true;
            miProgramRecord.Enabled = true;
            miAutoNumSet.Enabled = true;
            miAutoNumAdd.Enabled = true;
            miAutoNumDecrease.Enabled = true;
            miMassiveControl.Enabled = true;
        }
        private void miEEPROM_Click(object sender, EventArgs e)
        {
            controller.openEEPromEditor();
        }

        /// <summary>
        /// Replaces the captions, tooltips and tree root texts that the designer set with strings
        /// from LanguageRes. Access-key suffixes such as "(&amp;S)" are appended in code for the
        /// top menus only.
        /// </summary>
        public void switchLanguage()
        {
            // 窗口标题
            this.Text = languageRes.getResString("string134");

            // MenuItem菜单
            tsmSystem.Text = languageRes.getResString("menuItem00") + "(&S)";
            tsmSet.Text = languageRes.getResString("menuItem01") + "(&C)";
            tsmOperation.Text = languageRes.getResString("menuItem02") + "(&O)";
            tsmTool.Text = languageRes.getResString("menuItem03") + "(&T)";
            tsmHelp.Text = languageRes.getResString("menuItem04") + "(&H)";

            miOpenFile.Text = languageRes.getResString("menuItem05");
            miSaveFile.Text = languageRes.getResString("menuItem06");
            miExitSystem.Text = languageRes.getResString("menuItem07");
            miChipSelect.Text = languageRes.getResString("menuItem10");
            miDataEdit.Text = languageRes.getResString("menuItem11");
            miOptionSet.Text = languageRes.getResString("menuItem12");
            miAutoItemSet.Text = languageRes.getResString("menuItem13");
            menuItemMassive.Text = languageRes.getResString("menuItem14");
            miExitMassiveMode.Text = languageRes.getResString("menuItem15");
            miRunPara.Text = languageRes.getResString("menuItem16");
            miProgramRecord.Text = languageRes.getResString("menuItem32");
            miAutoNumSet.Text = languageRes.getResString("menuItem33");
            miAutoNumAdd.Text = languageRes.getResString("menuItem34");
            miAutoNumDecrease.Text = languageRes.getResString("menuItem35");
            miReadMemory.Text = languageRes.getResString("menuItem17");
            miDownloadHex.Text = languageRes.getResString("menuItem18");
            miSpaceCheck.Text = languageRes.getResString("menuItem19");
            miChipCheck.Text = languageRes.getResString("menuItem20");
            miEraseChip.Text = languageRes.getResString("menuItem21");
            miChipProgram.Text = languageRes.getResString("menuItem22");
            miEncryptProgram.Text = languageRes.getResString("menuItem23");
            miReadCheckSum.Text = languageRes.getResString("menuItem24");
            miAutoRun.Text = languageRes.getResString("menuItem25");
            miEEPROM.Text = languageRes.getResString("menuItem26");
            miCalculator.Text = languageRes.getResString("menuItem27");
            miNote.Text = languageRes.getResString("menuItem28");
            miWritePad.Text = languageRes.getResString("menuItem29");
            miPaint.Text = languageRes.getResString("menuItem30");
            miAbout.Text = languageRes.getResString("menuItem31");

            // 工具条键
            openFileButton.Text = languageRes.getResString("toolBar00");
            saveFileButton.Text = languageRes.getResString("toolBar01");
            chipSelectButton.Text = languageRes.getResString("toolBar02");
            dataEditButton.Text = languageRes.getResString("toolBar03");
            readChipButton.Text = languageRes.getResString("toolBar04");
            readOptionButton.Text = languageRes.getResString("toolBar05");
            setOptionButton.Text = languageRes.getResString("toolBar06");
            btnOptionProgram.Text = languageRes.getResString("toolBar07");
            downloadButton.Text = languageRes.getResString("toolBar08");
            chipEraseButton.Text = languageRes.getResString("toolBar09");
            spaceCheckButton.Text = languageRes.getResString("toolBar10");
            chipProgramButton.Text = languageRes.getResString("toolBar11");
            btnReadCheckSum.Text = languageRes.getResString("toolBar12");
            btnAutoRun.Text = languageRes.getResString("toolBar13");
            chipCheckStripButton.Text = languageRes.getResString("toolBar14");
            encryptProgramButton.Text = languageRes.getResString("toolBar15");

            openFileButton.ToolTipText = languageRes.getResString("toolBarTip00");
            saveFileButton.ToolTipText = languageRes.getResString("toolBarTip01");
            chipSelectButton.ToolTipText = languageRes.getResString("toolBarTip02");
            dataEditButton.ToolTipText = languageRes.getResString("toolBarTip03");
            readChipButton.ToolTipText = languageRes.getResString("toolBarTip04");
            readOptionButton.ToolTipText = languageRes.getResString("toolBarTip05");
            setOptionButton.ToolTipText = languageRes.getResString("toolBarTip06");
            btnOptionProgram.ToolTipText = languageRes.getResString("toolBarTip07");
            downloadButton.ToolTipText = languageRes.getResString("toolBarTip08");
            chipEraseButton.ToolTipText = languageRes.getResString("toolBarTip09");
            spaceCheckButton.ToolTipText = languageRes.getResString("toolBarTip10");
            chipProgramButton.ToolTipText = languageRes.getResString("toolBarTip11");
            btnReadCheckSum.ToolTipText = languageRes.getResString("toolBarTip12");
            btnAutoRun.ToolTipText = languageRes.getResString("toolBarTip13");
            chipCheckStripButton.ToolTipText = languageRes.getResString("toolBarTip14");
            encryptProgramButton.ToolTipText = languageRes.getResString("toolBarTip15");
            

            // 芯片显示框及按钮
            this.buttonChipSelect.Text = languageRes.getResString("btnChip");
            this.btnOpenFile.Text = languageRes.getResString("btnFile");
            this.toolTip.SetToolTip(this.buttonChipSelect, languageRes.getResString("btnTip00"));
            this.toolTip.SetToolTip(this.btnOpenFile, languageRes.getResString("btnTip01"));

            // 树
            updateTreeRootNode("normalNode", languageRes.getResString("treeNode00"));
            updateTreeRootNode("versionNode", languageRes.getResString("treeNode01"));
            updateTreeRootNode("autoItemNode", languageRes.getResString("treeNode02"));
            updateTreeRootNode("massiveNode", languageRes.getResString("treeNode03"));
        }

        /// <summary>
        /// Shows all chip-dependent items first, because a previous chip may have hidden some of
        /// them, and then hides the ones the current chip does not support.
        /// </summary>
        public void changeChipUpdateUI()
        {
            miDownloadHex.Visible = true;
            miEncryptProgram.Visible = true;
            miReadCheckSum.Visible = true;
            miEraseChip.Visible = true;

            btnOptionProgram.Visible = false;
            encryptProgramButton.Visible = true;
            downloadButton.Visible = true;
            btnReadCheckSum.Visible = true;
            chipEraseButton.Visible = true;
            // Encrypt items are hidden when the chip does not need encrypt programming. The
            // option-program button appears only when option programming is needed.
            if (!controller.getModel().getCurrentChip().NeedEncryptProgram)
            {
                encryptProgramButton.Visible = false;
                miEncryptProgram.Visible = false;
            }
            if (controller.getModel().getCurrentChip().NeedOptionProgram)
            {
                btnOptionProgram.Visible = true;
            }

            // Download and checksum items are hidden when the ROM is larger than 16 KiB or no
            // download is needed. For example, RomCapacity 32768 > 16384 hides all four items.
            if (controller.getModel().getCurrentChip().RomCapacity > 16 * 1024||!(controller.getModel().getCurrentChip().NeedDownload))
            {
                downloadButton.Visible = false;
                btnReadCheckSum.Visible = false;
                miDownloadHex.Visible = false;
                miReadCheckSum.Visible = false;
            }

            // Erase items are hidden for chips whose RomType is "OTP".
            if (controller.getModel().getCurrentChip().RomType == "OTP")
            {
                chipEraseButton.Visible = false;
                miEraseChip.Visible = false;
            }

        }

        private void miProgramRecord_Click(object sender, EventArgs e)
        {
            ProgramRecordForm form = new ProgramRecordForm(this.controller.getModel());
            form.ShowDialog();
        }

        private void miAutoNumSet_Click(object sender, EventArgs e)
        {
            controller.openAutoNumSetForm();
        }

        private void miAutoNumAdd_Click(object sender, EventArgs e)
        {
            controller.increaseAutoNum();
        }

        private void miAutoNumDecrease_Click(object sender, EventArgs e)
        {
            controller.decreaseAutoNum();
        }

        private void miSaveAsProject_Click(object sender, EventArgs e)
        {
            SaveAsProject();
        }

        public void SaveAsProject()
        {
            // The project name is taken from the chosen path. For example, "C:\work\demo.xml"
            // gives dir "C:\work", then "\demo.xml", then "demo.xml" without the separator, then
            // "demo" by cutting at the last dot.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.XML|*.xml";
            saveFileDialog.FileName = "*.xml";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                try
                {
                    string dir = System.IO.Directory.GetParent(fileName).ToString();
                    string projectName = fileName.Substring(dir.Length);
                    if (projectName.StartsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        projectName = projectName.Substring(1);
                    }
                    // A name without a dot gives LastIndexOf -1, and the exception that Substring
                    // throws is reported by the catch below, as are failures of SaveAsProject.
                    projectName = projectName.Substring(0, projectName.LastIndexOf("."));
                    controller.getModel().SaveAsProject(projectName, dir);
                    MessageBox.Show("工程保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("工程保存失败：" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                }
            }
        }

        private void miLoadProjectFile_Click(object sender, EventArgs e)
        {
            LoadProject();
        }

        public void LoadProject()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Project.xml(*.xml)|*.xml|ProjectFile(*.PRJ)|*.PRJ";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                // An .xml file must pass IsRightProjectFile before LoadProject is called. Any
                // other extension is accepted only when getFileType returns 2, which takes the
                // older-project path.
                if(fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    ToolFunction tf=ToolFunction.GetInstance();
                    if(tf.IsRightProjectFile(fileName))
                    {
                        controller.LoadProject(fileName);
                    }
                    else
                    {
                        MessageBox.Show("工程文件已损坏或者是错误的工程文件!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }
                }
                else
                {
                    int fileType = ToolFunction.GetInstance().getFileType(fileName);
                    if (fileType == 2)
                    {
                        MessageBox.Show("此工程文件由低版本HR50S创建，请重新保存，完善工程保存信息!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        controller.LoadOldProject(fileName);
                    }
                    else
                    {
                        MessageBox.Show("请选择正确的工程文件!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    }
                }
            }
        }



        private void miMassiveControl_Click(object sender, EventArgs e)
        {
            MassiveSetForm form = new MassiveSetForm((ModelDLL)(controller.getModel()));
            form.ShowDialog();
        }

        private void miHelpEx_Click(object sender, EventArgs e)
        {
            ShowDocument("ExHelp.pdf", "帮助文档打开失败!");
        }

        /// <summary>
        /// Opens the file relative to the application's startup folder with the default handler.
        /// Any exception from Process.Start is reduced to the given message.
        /// </summary>
        public void ShowDocument(string file, string information)
        {
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "/" + file);
            }
            catch (Exception)
            {
                MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            }
        }
        #endregion
    }



}
