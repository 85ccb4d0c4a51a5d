/*
 * Drives a chip programmer through a native library. Most device operations are hex-string frames:
 * a fixed header, a payload, four flag bytes and a checksum, sent through DLLCaller. Each reply
 * goes to analyseFrame, which dispatches on its state byte and, for state 05, on its command type
 * in analyseDetail. UI actions come in pairs: a wrapper pauses the view timer, starts a worker
 * thread on the matching ...Fun method, and blocks on a modal ThreadWaitForm that the worker
 * closes when it finishes. Replies report back only through shared fields such as IsSuccess,
 * IsAutoRunSuccess, chipExistFlag and strEEPromData, which the sender reads once the send returns.
 * The class also holds the selected chip and its BufferData, keeps settings and auto-run choices
 * in XML files under the program folder, reads and writes Intel HEX and project files, and runs
 * operation sequences in auto-run and massive mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;


namespace Burner
{
    public class ModelDLL:IModel
    {
        /// <summary>
        /// Chooses where SaveProjectFile takes the programData element from: type 0 serialises the
        /// current buffer, and type 1 copies the text of the hex file it is given.
        /// </summary>
        public const int ProjectSaveType0 = 0;
        public const int ProjectSaveType1 = 1;

        /// <summary>
        /// Values of CurrentChip.EncryptType. CheckChipEncrypt maps each one to the IsEncrypt
        /// method with the same digit, and any other value is reported as not encrypted.
        /// </summary>
        public const int EncryptType0 = 0;
        public const int EncryptType1 = 1;
        public const int EncryptType2 = 2;
        public const int EncryptType3 = 3;
        public const int EncryptType4 = 4;

        /// <summary>
        /// Values for CurrentOperationType. ChipProgramNew sets OperationProgram and ChipCheckFun
        /// sets OperationCheck, and downloadEEPromData picks its log message from the value.
        /// </summary>
        public const int OperationDownload = 1;
        public const int OperationProgram = 2;
        public const int OperationCheck = 3;

        /// <summary>
        /// Positions in allAutoItem. getAutoItemId turns a stored item name back into one of these.
        /// autoRun and massiveRun then map 0 to erase, 1 to space check, 2 to program, 3 to check,
        /// 4 to encrypt programming and 5 to option programming.
        /// </summary>
        public const int AutoItemID0=0;
        public const int AutoItemID1=1;
        public const int AutoItemID2=2;
        public const int AutoItemID3=3;
        public const int AutoItemID4=4;
        public const int AutoItemID5=5;
        /// <summary>
        /// Ceiling on the chips tried in enterMassiveMode. It applies only while NeedMassiveControl
        /// is true.
        /// </summary>
        public int MassiveBurnerMaxTimes= 2000;
        /// <summary>
        /// Result of the last CheckChipEncrypt. readOption clears it before asking the device, so a
        /// failed read leaves it false.
        /// </summary>
        public bool IsChipEncrypt;
        public int CurrentOperationType;

        public bool NeedMassiveControl=false;
        /// <summary>
        /// Cleared by analyseChipInformation when the device already holds this chip's information
        /// and time file. checkChipInfo sets it before asking, so a missing or mismatched reply
        /// leaves it true and the download runs.
        /// </summary>
        public bool NeedDownloadTimeFile=true;
        /// <summary>
        /// One-shot suppression for setOption. openDataEditAction clears it, the next setOption
        /// skips optionDownload, and setOption then sets it back to true.
        /// </summary>
        private bool NeedDownloadOption=true;
        /// <summary>
        /// Recently used chip names, at most five, oldest first. They are loaded from and saved to
        /// DataSaveFile.xml as text joined with '-'.
        /// </summary>
        public List<string> ChipRecordList;
        private LanguageRes languageRes;
        /// <summary>
        /// Used only until loadSavedData reads lastChipName. If the name is not in the chip list,
        /// initModel falls back to the first chip.
        /// </summary>
        public string LastChipName = "HR7P187F4D1";
        private Project currentProject;
        /// <summary>
        /// Project XML, loaded by SaveProjectFile or LoadProject. currentDataDoc instead holds
        /// DataSaveFile.xml from loadSavedData until saveCurrentData writes it back.
        /// </summary>
        private XmlDocument projectDoc;
        private XmlDocument currentDataDoc;
        /// <summary>
        /// True while enterMassiveMode is looping. In this mode most ...Fun methods leave the wait
        /// form open, the flag builders mark only the last auto item as last, and frame state 06 is
        /// not logged.
        /// </summary>
        private bool massiveMode=false;
        /// <summary>
        /// Set from the command type of replies: 30 sets it and 31 clears it. enterMassiveMode
        /// polls it to notice a chip being inserted and then removed.
        /// </summary>
        private bool chipExistFlag;
        /// <summary>
        /// Outcome of the current massiveRun. It is cleared when an item fails and is used to count
        /// good chips and to choose the result message.
        /// </summary>
        private bool massiveRunFlag;
        /// <summary>
        /// Set for the whole of autoRun. Together with massiveMode it changes the last-item and
        /// beep flags, and it keeps readChipMemoryFun and optionCheckFun from closing the wait
        /// form.
        /// </summary>
        private bool IsAutoRunMode=false;
        /// <summary>
        /// Cleared by any reply whose state is not 05, by a failed send in sendCommand and by a
        /// failed read-back check. autoRun and massiveRun test it before each slot and stop once it
        /// is false.
        /// </summary>
        private bool IsAutoRunSuccess=false;
        /// <summary>
        /// Per-step acknowledgement. Senders clear it before a frame. analyseDetail sets it for
        /// command types 03, 04, 11, 12, 27 and 28, and analyseReadOption sets it for 29, so the
        /// block loops stop at the first block that gets no such reply. It is written on the worker
        /// thread and read by the UI thread after the wait dialog returns.
        /// </summary>
        public bool IsSuccess = false;
        /// <summary>
        /// Set by updateAutoRunLastItem for the slot about to run. It is read only in massive or
        /// auto-run mode.
        /// </summary>
        private bool IsAutoRunLastItem = false;
        /// <summary>
        /// Running count of successful test downloads in autoDownload.
        /// </summary>
        public int successTimes;
        /// <summary>
        /// Assigned only by setController and null until then. Every method that reports to the UI
        /// needs it, so setController must run before them.
        /// </summary>
        private Controller controller;
        public ChipInfoManage chipInfoManage;
        public ChipInformation currentChip;
        public BufferData bufferData;
        public ToolFunction tool;
        public string StartUpPath;
        public int waitFormShowTime;
        public string waitFormInformation;
        /// <summary>
        /// Holds the beep and pin-check options. updateRunPara copies values into this object
        /// rather than replacing it, so a reference obtained through getRunPara stays current.
        /// </summary>
        public RunParameter runPara;
        /// <summary>
        /// Every outgoing frame starts with these four hex characters. analyseDetail therefore
        /// finds the command type at character 4 of a reply.
        /// </summary>
        private string strCommandHead = "1905";
        public String firmwareVersion;
        public string SoftwareVersion;
        /// <summary>
        /// Last EEPROM block from a reply of type 2D or 2F: the 1024 characters after the
        /// 22-character header. readEEPromData and checkEEPromData clear it first, so they return
        /// an empty string when no such reply arrives.
        /// </summary>
        private string strEEPromData;
        /// <summary>
        /// Collects 2048-character read blocks through getMemoryData. readChipMemoryFun clears it
        /// at the start of each read.
        /// </summary>
        private StringBuilder sbMemoryData;

        /// <summary>
        /// Holds item names from allAutoItem in run order. loadSavedData fills it from the front,
        /// which is what the neighbour tests in updateAutoRunLastItem assume.
        /// </summary>
        public string[] autoRunItem;
        /// <summary>
        /// Display names of the six operations, taken from the language resources. The position of
        /// a name is its AutoItemID.
        /// </summary>
        public string[] allAutoItem;
        
        /// <summary>
        /// Limit on programming attempts, enforced by CheckBeforeChipProgram. programTimes grows
        /// only while the limit is on, and programErrTimes is recomputed as attempts minus
        /// successes.
        /// </summary>
        private bool isLimitProgramTimes=false;
        private int programTimes = 0;
        private int maxProgramTimes = 200;
        private int programErrTimes = 0;
        private int maxProgramErrTimes = 10;
        private int programSuccessTimes = 0;

        /// <summary>
        /// Auto-numbering writes a counter into the program data each time a chip is programmed.
        /// The start and end addresses are word addresses and both are included. They are doubled
        /// to give the byte addresses sent to the device and multiplied by four to give offsets
        /// into the hex string.
        /// </summary>
        private bool isAutoNum;
        private bool isOfflineAutoNum;
        private int autoNumStartAddress;
        private int autoNumEndAddress = 4;
        /// <summary>
        /// autoNumStartValue is the floor for decreaseAutoNum. autoNumValue is the next number to
        /// write and grows by autoNumIncrement after each counted programming. autoNumCount counts
        /// those steps.
        /// </summary>
        private ulong autoNumStartValue;
        private ulong autoNumValue;
        private int autoNumCount;
        private int autoNumIncrement = 1;

        /// <summary>
        /// Maximum count that SetAutoNumOfflineMode sends to the device, as eight hex digits.
        /// </summary>
        private int autoNumOfflineMaxTime=1;

        public int AutoNumCount
        {
            get { return autoNumCount; }
            set { autoNumCount = value; }
        }

        public XmlDocument ProjectDoc
        {
            get { return projectDoc; }
            set { projectDoc = value; }
        }

        public Project CurrentProject
        {
            get { return currentProject; }
            set { currentProject = value; }
        }

        public ulong AutoNumValue
        {
            get { return autoNumValue; }
            set { autoNumValue = value; }
        }

        public int AutoNumIncrement
        {
            get { return autoNumIncrement; }
            set { autoNumIncrement = value; }
        }

        public ulong AutoNumStartValue
        {
            get { return autoNumStartValue; }
            set { autoNumStartValue = value; }
        }

        public int AutoNumStartAddress
        {
            get { return autoNumStartAddress; }
            set { autoNumStartAddress = value; }
        }

        public bool IsAutoNum
        {
            get { return isAutoNum; }
            set { isAutoNum = value; }
        }

        public bool IsOfflineAutoNum
        {
            get { return isOfflineAutoNum; }
            set { isOfflineAutoNum = value; }
        }

        public int AutoNumOfflineMaxTime
        {
            get { return autoNumOfflineMaxTime; }
            set { autoNumOfflineMaxTime = value; }
        }

        public int AutoNumEndAddress
        {
            get { return autoNumEndAddress; }
            set { autoNumEndAddress = value; }
        }

        public bool IsLimitProgramTimes
        {
            get { return isLimitProgramTimes; }
            set { isLimitProgramTimes = value; }
        }

        public int MaxProgramTimes
        {
            get { return maxProgramTimes; }
            set { maxProgramTimes = value; }
        }

        public int MaxProgramErrTimes
        {
            get { return maxProgramErrTimes; }
            set { maxProgramErrTimes = value; }
        }

        public int ProgramTimes
        {
            get { return programTimes; }
            set { programTimes = value; }
        }

        public int ProgramSuccessTimes
        {
            get { return programSuccessTimes; }
            set { programSuccessTimes = value; }
        }

        public int ProgramErrTimes
        {
            get { return programErrTimes; }
            set { programErrTimes = value; }
        }

        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public int WaitFormShowTime
        {
            get { return waitFormShowTime; }
            set { waitFormShowTime = value; }
        }

        public string WaitFormInformation
        {
            get { return waitFormInformation; }
            set { waitFormInformation = value; }
        }

        public ChipInformation CurrentChip
        {
            get { return currentChip; }
            set { currentChip = value; }
        }

        public ModelDLL()
        {
            initModel();
        }

        /// <summary>
        /// Builds the model state in dependency order. It loads ConfigFile.xml and
        /// DataSaveFile.xml, and an exception from either XmlDocument.Load propagates out of the
        /// constructor.
        /// </summary>
        public void initModel()
        {
            this.languageRes = LanguageRes.getInstance();
            tool = ToolFunction.GetInstance();
            this.StartUpPath = Application.StartupPath;
            chipInfoManage = new ChipInfoManage();

            ChipRecordList = new List<string>();
            sbMemoryData = new StringBuilder();
            // LoadConfigment builds its path from StartUpPath, so StartUpPath must be set first.
            LoadConfigment();

            // Six slots, one for each entry of allAutoItem. An empty string marks an unused slot,
            // and updateAutoRunLastItem and saveCurrentData depend on that marker.
            this.autoRunItem = new String[6];
            for(int k=0;k<autoRunItem.Length;k++)
            {
                this.autoRunItem[k] = "";
            }
            initAllAutoRunItem();

            // NeedBee and NeedPinCheck both start true. Outgoing frames therefore carry bee flag
            // 01 and pin-check flag 00 until the run parameters change.
            runPara = new RunParameter();
            runPara.NeedBee = true;
            runPara.NeedPinCheck = true;

            IsAutoRunSuccess = false;
            IsSuccess = false;
            IsAutoRunMode = false;

            IsLimitProgramTimes = false;

            strCommandHead = "1905";
            // loadSavedData writes into autoRunItem and ChipRecordList, which are allocated above,
            // and it overwrites LastChipName before the chip is looked up.
            loadSavedData();

            // A saved name that is unknown falls back to the first entry of chipList. An empty
            // chip list makes that index throw.
            currentChip = chipInfoManage.getChipByName(LastChipName);
            if (currentChip == null)
            {
                currentChip = chipInfoManage.chipList[0];
            }
            // The buffer is sized from the chip, so it is created only after the chip has been
            // settled.
            bufferData = new BufferData(currentChip);
        }

        /// <summary>
        /// Writes the auto-run items, the last chip and the recent chips back to DataSaveFile.xml.
        /// It relies on loadSavedData having filled currentDataDoc.
        /// </summary>
        public void exitModel()
        {
            saveCurrentData();
        }

        public void LoadConfigment()
        {
            XmlDocument projDoc = new XmlDocument();
            // Read from the program's folder, whatever the working directory. Child elements
            // other than the two names below are ignored.
            projDoc.Load(StartUpPath + "\\data\\ConfigFile.xml");

            XmlNode root = projDoc.DocumentElement;
            XmlNodeList children = root.ChildNodes;

            foreach (XmlNode child in children )
            {
                switch (child.Name)
                {
                    case "firmwareVersion":
                        this.firmwareVersion = child.InnerText;
                        break;
                    case "softwareVersion":
                        this.SoftwareVersion = child.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the controller and pushes the chip summary, option and checksum to the UI.
        /// Example: RomCapacity 8192 with SizeEEProm 256 gives '8192 word(8 K) + 256 word(0.25 K)
        /// EE', because both sizes are divided by 1024.0.
        /// </summary>
        public void setController(Controller controller)
        {
            this.controller = controller;

            string strEEProm ="";
            if (CurrentChip.HasEEProm)
            {
                strEEProm = " + " + CurrentChip.SizeEEProm + " word(" + CurrentChip.SizeEEProm / 1024.0 + " K) EE";
            }

            string strChipInformation = this.currentChip.ChipName + " ：" +
                this.currentChip.RomCapacity + " word(" + this.currentChip.RomCapacity /1024.0 + " K)" +
                strEEProm +
                "，" + this.currentChip.EncapsulationType;

            controller.updateChipInformation(strChipInformation);
            controller.updateOption(languageRes.getResString("string019") + "：0x" + this.currentChip.CurrentOption);
            // The checksum line is blanked first and then rewritten with getDataCheckSum, which
            // adds the option sum to the data sum.
            controller.updateCheckSumInformation("");
            string strDataCheckSum = getDataCheckSum().ToUpper();
            controller.updateCheckSumInformation(languageRes.getResString("string020") + "：0x" + strDataCheckSum);

            controller.updateAutoRunItem();
            // These two calls show fixed labels. updateHardwareVersion and checkFirmwareVersion
            // replace them with values read from the device.
            controller.updateHardwareVerInfo("硬件版本");
            controller.updateFirmwareVerInfo("固件版本");
        }

        /// <summary>
        /// Sets HaveLoadFile before the editor opens, so the flag stays set even if the editor is
        /// cancelled. What happens to the buffer and the device afterwards is decided in
        /// openDataEditAction.
        /// </summary>
        public void openFile(string fileName)
        {
            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string018") + "：" + fileName);
            controller.updateFileInformation(fileName);
            this.CurrentChip.HaveLoadFile = true;

            DataEditForm dataEdit = new DataEditForm(bufferData, fileName);
            openDataEditAction(dataEdit);
        }

        /// <summary>
        /// Same flow as openFile, but uses the three-argument DataEditForm constructor.
        /// </summary>
        public void openOldFile(string fileName)
        {
            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string018") + "：" + fileName);
            controller.updateFileInformation(fileName);
            this.CurrentChip.HaveLoadFile = true;

            DataEditForm dataEdit = new DataEditForm(bufferData, fileName, "");
            openDataEditAction(dataEdit);
        }

        /// <summary>
        /// Opens the editor on the current buffer with no file, then follows the same OK handling
        /// as the file paths.
        /// </summary>
        public void dataEdit()
        {
            DataEditForm dataEdit = new DataEditForm(bufferData);
            openDataEditAction(dataEdit); 
        }

        /// <summary>
        /// Writes the buffer as Intel HEX text: the data and address records from
        /// getSaveDataString, then the end-of-file record. StreamWriter(path) replaces any existing
        /// file.
        /// </summary>
        public void saveFile(string file)
        {
            StringBuilder sbSaveData = new StringBuilder();
            sbSaveData.Append(getSaveDataString());
            sbSaveData.Append(":00000001FF\r\n");
            using (StreamWriter sw = new StreamWriter(file))
            {
                sw.Write(sbSaveData);
                sw.Flush();
                sw.Close();
            }
        }

        public List<ChipInformation> getChipInfoList()
        {
            return chipInfoManage.getChipInfoList();
        }

        public ChipInfoManage getChipInfoManage()
        {
            return this.chipInfoManage;
        }

        /// <summary>
        /// Switches all chip-dependent state. The old BufferData is dropped and a new one built for
        /// the chip, so loaded program data is lost and HaveLoadFile is reset; any caller that
        /// loads data must do so after this call. It also sends the chip information and time file
        /// behind a modal wait form, clears the auto-run selection and turns auto-numbering off.
        /// </summary>
        public void changeSelectChip(ChipInformation chip)
        {
            this.currentChip = chip;
            
            
            string strEEProm = "";
            if (CurrentChip.HasEEProm)
            {
                strEEProm = " + " + CurrentChip.SizeEEProm + " word(" + CurrentChip.SizeEEProm / 1024.0 + " K)  EE";
            }

            string strChipInformation = currentChip.ChipName + " ：" +
                                        currentChip.RomCapacity + " word(" + currentChip.RomCapacity / 1024.0 + " K)" +
                                        strEEProm +
                                        "，" + currentChip.EncapsulationType;

            // Eight-pin chips leave the package type out of the summary text.
            if ("8" == CurrentChip.Pins)
            {
                strChipInformation = currentChip.ChipName + " ：" +
                                     currentChip.RomCapacity + " word(" + currentChip.RomCapacity / 1024.0 + " K)" +strEEProm;
                                     
            }

            controller.updateChipInformation(strChipInformation);

            this.bufferData = new BufferData(this.currentChip);
            this.CurrentChip.HaveLoadFile = false;
            controller.updateOption(languageRes.getResString("string019") + "：0x" + this.currentChip.CurrentOption);

            /*
             *  ------ 更改选中芯片时 -----------
             *  1、下载芯片信息和时序文件
             *  2、同步更改GUI中用户程序的内容
             *  3、提示芯片有些特殊操作
             */
            downloadChipInfoAndTimeFile();
            controller.changeChipUpdateUI();
            this.showChipSpecialInfo();
            // The auto-run selection is cleared on every chip change, including changes made while
            // loading a project.
            ClearSelectedAutoRunItem();
            controller.updateAutoRunItem();
            IsAutoNum = false;
        }

        /// <summary>
        /// Refreshes only the UI; nothing is sent to the device.
        /// </summary>
        public void UpdateInfoAfterSetOption()
        {
            this.controller.updateOption(this.languageRes.getResString("string019") + "：0x" + this.currentChip.CurrentOption);
            string strDataCheckSum = this.getDataCheckSum().ToUpper();
            controller.updateCheckSumInformation(this.languageRes.getResString("string020") + "：0x" + strDataCheckSum);
        }

        /// <summary>
        /// Rebuilds the chip's option state and refreshes the UI. It then sends the option block
        /// unless NeedDownloadOption was cleared. The flag is set back to true afterwards, so a
        /// suppression lasts for one call only.
        /// </summary>
        public void setOption()
        {
            this.currentChip.updateOption();
            UpdateInfoAfterSetOption();
            if (NeedDownloadOption ) 
            {
                optionDownload();
            }
            NeedDownloadOption = true;
        }

        /// <summary>
        /// Entry point for every reply. A reply that fails checkFrame is only logged and leaves all
        /// result fields as they were, so IsSuccess stays false where the sender cleared it.
        /// Otherwise the two characters just before the four-character checksum are the state.
        /// State 05 goes on to analyseDetail, states 08 to 0D go to the error-field decoders, and
        /// the other states print the language string keyed by the state.
        /// </summary>
        public void analyseFrame(string frame)
        {
            if (!checkFrame(frame))
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string022"));
                return;
            }

            // Example: in a 38-character reply the state is at characters 32 and 33, and the
            // checksum at 34 to 37.
            string frameState = frame.Substring(frame.Length - 6, 2);
            // Every state other than 05 counts as a failure for auto-run and massive mode,
            // including states that only print a message.
            if (frameState != "05")
            {
                this.IsAutoRunSuccess = false;
            }

            switch (frameState)
            {
                case "00":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState00"));
                   
                    break;
                case "01":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState01"));
                    break;
                case "02":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState02"));
                    break;
                case "03":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState03"));
                    break;
                case "04":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState04"));
                    break;
                case "05":
                    this.analyseDetail(frame);
                    break;
                case "06":
                    // Not logged while massiveMode is set.
                    if (!this.massiveMode)
                    {
                        this.controller.appendTipInformation(this.languageRes.getResString("frameState06"));
                    }
                   
                    break;
                case "07":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState07"));
                    break;
                case "08":
                    this.analyseSpaceCheckError(frame);
                    break;
                case "09":
                    this.analyseProgramError(frame);
                    break;
                case "0A":
                    this.analyseChipCheckError(frame);
                    break;
                case "0B":
                    this.analyseOptionProgramError(frame);
                    break;
                case "0C":
                    this.analyseOptionCheckError(frame);
                    break;
                case "0D":
                    this.analyseEncryptProgramError(frame);
                    break;
                case "0E":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState0E"));
                    break;
                case "0F":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState0F"));
                    break;
                case "10":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState10"));
                    break;
                case "11":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState11"));
                    break;
                case "12":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState12"));
                    break;
                case "13":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState13"));
                    break;
                case "14":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState14"));
                    break;
                case "15":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState15"));
                    break;
                case "16":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState16"));
                    break;
                case "17":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState17"));
                    break;
                case "18":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState18"));
                    break;
                case "19":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState19"));
                    break;
                case "1A":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1A"));
                    break;
                case "1B":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1B"));
                    break;
                case "1C":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1C"));
                    break;
                case "1D":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1D"));
                    break;
                case "1E":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1E"));
                    break;
                case "1F":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState1F"));
                    break;
                case "20":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState20"));
                    break;
                case "21":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState21"));
                    break;
                case "22":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState22"));
                    break;
                case "23":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState23"));
                    break;
                case "24":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState24"));
                    break;
                case "25":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState25"));
                    break;
                case "26":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState26"));
                    break;
                case "27":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState27"));
                    break;
                case "28":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState28"));
                    break;
                case "29":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState29"));
                    break;
                case "2A":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState2A"));
                    break;
                case "2B":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState2B"));
                    // Uses the EEPROM form that openEEPromEditor assigns to the controller.
                    this.controller.EEPromForm.setErrorColor();
                    this.controller.setEEFormInformation(this.languageRes.getResString("string081"));
                    break;
                case "2C":
                    this.controller.appendTipInformation(this.languageRes.getResString("frameState2C"));
                    break;
                

                default:
                    this.controller.appendTipInformation(this.languageRes.getResString("frameStateNo") + frameState);
                    break;
            }
        }

        /// <summary>
        /// Reports the eight characters at offset 10 and the four at offset 18 of the reply, the
        /// positions where outgoing frames carry the address and length. Each value gets its own
        /// language label.
        /// </summary>
        public void analyseSpaceCheckError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string023") + "：";
            strFalseData += frame.Substring(10, 8);

            strFalseData += "," + this.languageRes.getResString("string024") + "：";
            strFalseData += frame.Substring(18, 4);

            this.controller.appendTipInformation(strFalseData);

        }

        /// <summary>
        /// Reports the eight characters at offset 10 of the reply under this error's label.
        /// </summary>
        public void analyseProgramError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string025") + "：";
            strFalseData += frame.Substring(10, 8);

            this.controller.appendTipInformation(strFalseData);
        }

        /// <summary>
        /// Same two fields as analyseSpaceCheckError, under the chip-check label.
        /// </summary>
        public void analyseChipCheckError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string026") + "：";
            strFalseData += frame.Substring(10, 8);

            strFalseData += "," + this.languageRes.getResString("string024") + "：";
            strFalseData += frame.Substring(18, 4);

            this.controller.appendTipInformation(strFalseData);
        }

        /// <summary>
        /// Same single field as analyseProgramError, with the option-programming label.
        /// </summary>
        public void analyseOptionProgramError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string027") + "：";
            strFalseData += frame.Substring(10, 8);

            this.controller.appendTipInformation(strFalseData);
        }

        /// <summary>
        /// Same single field as analyseProgramError, with the option-check label.
        /// </summary>
        public void analyseOptionCheckError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string028") + "：";
            strFalseData += frame.Substring(10, 8);

            this.controller.appendTipInformation(strFalseData);

        }

        /// <summary>
        /// Same single field as analyseProgramError, with the encryption-programming label.
        /// </summary>
        public void analyseEncryptProgramError(string frame)
        {
            string strFalseData = this.languageRes.getResString("string029") + "：";
            strFalseData += frame.Substring(10, 8);

            this.controller.appendTipInformation(strFalseData);
        }

        /// <summary>
        /// Handles successful replies by their command type, which echoes the type of the frame
        /// that was sent. Some types only log, some set IsSuccess, and some carry data at offset
        /// 22, the same place outgoing frames start their payload. Types 12 and 23 also count
        /// programming successes and advance the auto number.
        /// </summary>
        public void analyseDetail(string frame)
        {
            string commandType = frame.Substring(4, 2);
            switch (commandType)
            {
                case "02":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType02"));
                    break;
                // 03 acknowledges a time file block. It only sets IsSuccess, so downloadTimeFile
                // sends the next block.
                case "03":
                    this.IsSuccess = true;
                    break;
                // 04 answers the frame that closes the time file download.
                case "04":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType04"));
                    this.IsSuccess = true;
                    break;
                case "05":
                    this.analyseChipInformation(frame);
                    break;
                case "06":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType06"));
                    break;
                // 11 acknowledges one program or EEPROM data block; the block loops go on only
                // after it.
                case "11":
                    this.IsSuccess = true;
                    break;
                case "12":
                    this.IsSuccess = true;
                    // Counts a programmed chip only for chips over 16384 words or chips that need
                    // no download. For the others a 12 reply is only logged, because there it
                    // closes the buffer download made by downloadHexData and command 23 does the
                    // programming later.
                    if (CurrentChip.RomCapacity > 16384 || !CurrentChip.NeedDownload)
                    {
                        this.controller.appendTipInformation(this.languageRes.getResString("commandType23"));
                        this.ProgramSuccessTimes++;
                        if (this.IsAutoNum)
                        {
                           // In this branch the auto number advances only when IsAutoNum is set.
                           this.AutoNumValue += (ulong)this.AutoNumIncrement;
                           this.AutoNumCount += 1;
                        }
                    }
                    else
                    {
                        this.controller.appendTipInformation(this.languageRes.getResString("commandType12"));
                    }
                    
                    break;
                case "13":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType13"));
                    break;
                case "14":
                    // Appends the first four payload characters to the message.
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType14") + frame.Substring(22,4));
                    break;
                case "15":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType15"));
                    break;
                case "16":
                    this.controller.appendTipInformation("脱机序号设置成功");
                    break;
                case "21":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType21"));
                    break;
                case "22":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType22"));
                    break;
                case "23":
                    // Unlike the 12 branch, this branch advances the auto number whether or not
                    // IsAutoNum is set.
                    ProgramSuccessTimes++;
                    this.AutoNumValue += (ulong)this.AutoNumIncrement;
                    this.AutoNumCount += 1;
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType23"));
                    break;
                case "24":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType24"));
                    break;
                case "25":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType25"));
                    break;
                case "26":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType26"));
                    break;
                // 27 is one block of read-back data. The buffer stores it before IsSuccess lets
                // readChipMemoryFun ask for the next block.
                case "27":
                    this.AnalyseReadDataFrame(frame);
                    this.IsSuccess = true;
                    break;
                // 28 answers the frame that closes a read-back.
                case "28":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType28"));
                    this.IsSuccess = true;
                    break;
                // 29 is the option read; analyseReadOption sets IsSuccess itself.
                case "29":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType29"));
                    this.analyseReadOption(frame);
                    break;
                case "2A":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType2A"));
                    break;
                case "2B":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType2B"));
                    this.controller.EEPromForm.setRightColor();
                    this.controller.setEEFormInformation(this.languageRes.getResString("string108"));
                    break;
                case "2C":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType2C"));
                    this.controller.EEPromForm.setRightColor();
                    this.controller.setEEFormInformation(this.languageRes.getResString("string080"));
                    break;
                case "2D":
                    // Keeps the 1024 payload characters for readEEPromData or checkEEPromData to
                    // return.
                    this.strEEPromData = frame.Substring(22, 1024);
                    break;
                case "2E":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType2E"));
                    break;
                case "2F":
                    this.controller.appendTipInformation(this.languageRes.getResString("commandType2F"));
                    this.strEEPromData = frame.Substring(22, 1024);
                    break;
                case "30":
                    // Chip-presence answers used by the polling in enterMassiveMode.
                    this.chipExistFlag = true;
                    break;
                case "31":
                    this.chipExistFlag = false;
                    break;
                // Answer to the frame enterMassiveMode sends when it ends; nothing to do.
                case "32":
                    break;
                

                // An unknown type logs both the type and the whole frame.
                default:
                    this.controller.appendTipInformation(this.languageRes.getResString("commandTypeNo") + commandType);
                    this.controller.appendTipInformation(this.languageRes.getResString("string030") + "：" + frame);
                    break;
            }

        }

        /// <summary>
        /// Appends the 2048 payload characters of a read reply. The frame must be at least 2070
        /// characters long, or Substring throws.
        /// </summary>
        public void getMemoryData(string frame)
        {
            sbMemoryData.Append(frame.Substring(22, 2048));
        }

        /// <summary>
        /// Takes the 1024-character option block from the reply and logs only as many characters as
        /// the chip's default option string, passed through AddSpaceToString with 4. It stores the
        /// block in the chip and refreshes the parsed option bits. The encryption check then runs
        /// on the new values, and IsSuccess is set last.
        /// </summary>
        public void analyseReadOption(string frame)
        {
            string strOption = frame.Substring(22, 1024);
            int optionLength = CurrentChip.DefaultOptString.Length;
            string sRb = strOption.Substring(0, optionLength);
            sRb = tool.AddSpaceToString(sRb, 4);
            this.controller.appendTipInformation("当前芯片配置：" + sRb);

            this.currentChip.OptionString = strOption;
            this.currentChip.updateWithOptionString(strOption);
            if (CheckChipEncrypt(strOption))
            {
                controller.appendTipInformation("芯片已加密");
            }
            this.IsSuccess = true;
        }

        /// <summary>
        /// Compares the chip information the device reports with what
        /// downloadChipInfoAndTimeFileFun would send. The payload holds the version at 0, the time
        /// file checksum at 4, the serial at 8 and the 32-character name at 10. Only when all four
        /// match is NeedDownloadTimeFile cleared, which lets checkChipInfo skip the download.
        /// </summary>
        public void analyseChipInformation(String frame)
        {
            string strChipInfo = frame.Substring(22, 1024);
            strChipInfo = strChipInfo.ToUpper();
            string sVer = strChipInfo.Substring(0, 4);
            string sDataCheckSum1 = strChipInfo.Substring(4, 4);
            string sTimeSeriNum1 = strChipInfo.Substring(8, 2);
            string sName1 = strChipInfo.Substring(10, 32);

            // The time file is loaded so its checksum can be computed. A missing file is logged,
            // and the comparison still runs with whatever the buffer holds.
            try
            {
                bufferData.loadTimeFile(StartUpPath + currentChip.TimeFile);
            }
            catch (FileNotFoundException)
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string112") + "：" + this.currentChip.TimeFile + this.languageRes.getResString("string113"));
            }

            //芯片名称
            String sName = currentChip.ChipName;
            sName = this.tool.asciiToHex(sName).ToUpper();
            // The hex name is padded with 20 pairs up to 32 characters, as in the download block.
            // A longer result is not cut.
            for (; sName.Length<32; sName += "20");

            //版本信息
            string sVersion = currentChip.TimeFile.ToUpper();
            // The version is the single character after '_V' in the time file name, zero-padded to
            // four characters: a name ending 'x_V3' gives '0003'.
            int iV = sVersion.IndexOf("_V");
            sVersion = sVersion.Substring(iV + 2, 1).ToUpper();
            for (; sVersion.Length < 4; sVersion = "0" + sVersion);

            string sDataCheckSum = tool.calCheckSum(bufferData.getTimeFileDataString()).ToUpper();
            // TimeSeriNum is parsed as decimal and compared as at least two upper-case hex digits:
            // '12' gives '0C'.
            string sTimeSeriNum = tool.intToHex(Int32.Parse(currentChip.TimeSeriNum)).ToUpper();

            for (; sTimeSeriNum.Length < 2; sTimeSeriNum = "0" + sTimeSeriNum);

            // All four fields must match as upper-case text. A change of chip or time file
            // therefore leads to a new download.
            if ((sName1 == sName) && (sVer == sVersion) &&
                (sTimeSeriNum1 == sTimeSeriNum) && (sDataCheckSum1 == sDataCheckSum))
            {
                NeedDownloadTimeFile = false;
                controller.appendTipInformation("不需要更新设备中的芯片信息与时序文件");
            }     
        }

        /// <summary>
        /// Decides from the option data whether the chip is read-protected, using the rule chosen
        /// by EncryptType. The answer is stored in IsChipEncrypt and returned. Types 0 and 1 read
        /// the parsed CP option bit, types 2 and 3 read four characters of the raw option string,
        /// and type 4 and unknown types give false.
        /// </summary>
        public bool CheckChipEncrypt(string option)
        {
            bool flag=false;
            switch(CurrentChip.EncryptType)
            {
                case EncryptType0:
                    flag = IsEncrypt0();
                    break;
                case EncryptType1:
                    flag = IsEncrypt1();
                    break;
                case EncryptType2:
                    flag = IsEncrypt2(option);
                    break;                
                case EncryptType3:
                    flag = IsEncrypt3(option);
                    break;
                case EncryptType4:
                    flag = IsEncrypt4(option);
                    break;
               
            }
            this.IsChipEncrypt = flag;
            return flag;

        }

        /// <summary>
        /// Encrypted when the CP bit is 0. Only the first entry named CP is checked, and a chip
        /// without one reports not encrypted.
        /// </summary>
        public bool IsEncrypt0()
        {
            bool flag = false;
            foreach (OptionBit optionBit in CurrentChip.OptionBitList)
            {
                if (optionBit.Name == "CP")
                {
                    if (optionBit.ValueBit == 0)
                    {
                        flag = true;
                    }
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Mirror of IsEncrypt0: encrypted when CP is 1.
        /// </summary>
        public bool IsEncrypt1()
        {
            bool flag = false;
            foreach (OptionBit optionBit in CurrentChip.OptionBitList)
            {
                if (optionBit.Name == "CP")
                {
                    if (optionBit.ValueBit == 1)
                    {
                        flag = true;
                    }
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the four characters starting at EncryptLocation*2; EncryptLocation 6 reads
        /// characters 12 to 15. Anything other than FFFF means encrypted.
        /// </summary>
        public bool IsEncrypt2(string option)
        {
            bool flag = true;
            string str = option.Substring(CurrentChip.EncryptLocation*2,4);
            if (str == "FFFF")
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same field as IsEncrypt2; anything other than 0000 means encrypted.
        /// </summary>
        public bool IsEncrypt3(string option)
        {
            bool flag = true;
            string str = option.Substring(CurrentChip.EncryptLocation * 2, 4);
            if (str == "0000")
            {
                flag = false;
            }
            return flag;
        }

        public bool IsEncrypt4(string option)
        {
            return false;
        }
        
        /// <summary>
        /// Asks the device for the option block with command 29. The reply is handled by
        /// analyseReadOption before sendCommandBigBuffer returns, so when the UI is updated
        /// CurrentOption already reflects the chip. If the read fails, the old value is shown.
        /// </summary>
        public void readOption()
        {
            // Header layout shared by all commands after the head: type (29), sub-type (00), 13,
            // an eight-digit address, a four-digit length (0200 here) and a four-digit data
            // checksum, 22 characters in all. Four two-character flags and the frame checksum
            // follow.
            string strCommand = strCommandHead + "2900130000000002000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand +=GetStrIsAutoNum();
            strCommand +=  GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);

            this.controller.appendSeparator();
            this.controller.appendTipInformation(this.languageRes.getResString("string031"));
            IsSuccess = false;
            this.IsChipEncrypt = false;
            sendCommandBigBuffer(strCommand, 532, 2000);
            this.controller.updateOption(this.languageRes.getResString("string019") + "：0x" + this.currentChip.CurrentOption);
        }

        /// <summary>
        /// Sends one frame and parses the reply before returning. The byte array built from the
        /// command is also passed as the reply buffer and read back using realLen, while
        /// sendCommandBigBuffer allocates receiveBufLen bytes instead. A non-zero result from
        /// HDSendTestMsgEx is logged and clears IsAutoRunSuccess.
        /// </summary>
        public void sendCommand(string command, int receiveBufLen, int waitTime)
        {
            byte[] sendBuf = tool.stringToByte(command);
            int realLen = 0;

            // command.Length / 2 is the frame size in bytes: a 38-character short command is 19
            // bytes.
            if (DLLCaller.HDSendTestMsgEx(sendBuf, command.Length / 2, receiveBufLen,out realLen,waitTime) == 0)
            {
                string receiveBufString = DLLCaller.ByteToString(sendBuf, realLen);
                receiveBufString =tool.removeSpace( receiveBufString);
                this.analyseFrame(receiveBufString);
            }
            else
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string021"));
                
                IsAutoRunSuccess = false;
            }
        }

        /// <summary>
        /// Worker body for eraseChip; massiveRun also calls it directly. It sends command 21 with a
        /// 15000 wait, logs the elapsed time and closes the wait form only outside massive mode.
        /// </summary>
        public void eraseChipFun()
        {
            DateTime start = DateTime.Now;
            string erase = strCommandHead + "2100130000000000000000";
            erase += GetStrIsLastAutoItem();
            erase += GetStrNeedBee();
            erase += GetStrIsAutoNum();
            erase += GetStrNeedPinCheck(runPara.NeedPinCheck);
            erase += tool.calCheckSum(erase);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string032"));
            this.sendCommand(erase, 20, 15000);
            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            controller.appendTipInformation(languageRes.getResString("string039") + "："
                + elapsedSpan.TotalSeconds.ToString("0.000") + languageRes.getResString("string040"));
            if (!massiveMode)
            {
                controller.closeWaitForm();
            }            
        }

        /// <summary>
        /// Wrapper pattern shared by the UI operations. The view timer is paused and the worker
        /// thread started, and ShowDialog returns only after the worker calls closeWaitForm. Code
        /// after ShowDialog, and the next auto-run item, therefore runs after the erase has
        /// finished.
        /// </summary>
        public void eraseChip()
        {
            controller.setViewTimerPause(true);
            Thread eraseThread = new Thread(new ThreadStart(eraseChipFun));
            eraseThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string033"));
            controller.UserView.ThreadForm.WaitTime = 2;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Command 22 with a 20000 wait; otherwise the same as eraseChipFun.
        /// </summary>
        public void spaceCheckFun()
        {
            DateTime start = DateTime.Now;
            string spaceCheck = strCommandHead + "2200130000000000000000";
            spaceCheck += GetStrIsLastAutoItem();
            spaceCheck += GetStrNeedBee();
            spaceCheck += GetStrIsAutoNum();
            spaceCheck += GetStrNeedPinCheck(runPara.NeedPinCheck);
            spaceCheck += tool.calCheckSum(spaceCheck);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string034"));
            this.sendCommand(spaceCheck, 20, 20000);
            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            this.controller.appendTipInformation(this.languageRes.getResString("string039") + "："
                + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
            if (!massiveMode)
            {
                controller.closeWaitForm();
            
            }           
        }

        /// <summary>
        /// Same wrapper pattern as eraseChip, with WaitTime 3.
        /// </summary>
        public void spaceCheck()
        {
            controller.setViewTimerPause(true);
            Thread spaceCheckThread = new Thread(new ThreadStart(spaceCheckFun));
            spaceCheckThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string035"));
            controller.UserView.ThreadForm.WaitTime = 3;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Sends command 2A and has no wrapper of its own: readMemoryAndCheck calls it after a
        /// read-back that matched. It leaves the wait form open in massive and auto-run mode, and
        /// ChipCheckFun closes the form afterwards outside massive mode.
        /// </summary>
        public void optionCheckFun()
        {
            string strCommand = strCommandHead + "2A00130000000000000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string114"));
            this.sendCommand(strCommand, 20, 20000);
            if (!massiveMode && !IsAutoRunMode)
            {
                controller.closeWaitForm();
            }
        }

        /// <summary>
        /// Command 14. analyseDetail prints the first payload characters of the type-14 reply. The
        /// wait form is closed with no mode check.
        /// </summary>
        public void readCheckSumFun()
        {
            string strCommand = strCommandHead + "1400130000000000000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string036"));
            this.sendCommand(strCommand, 20, 15000);
            controller.closeWaitForm();  
        }

        /// <summary>
        /// Wrapper around readCheckSumFun, in the same pattern as eraseChip.
        /// </summary>
        public void readCheckSum()
        {
            controller.setViewTimerPause(true);
            Thread readCheckSumThread = new Thread(new ThreadStart(readCheckSumFun));
            readCheckSumThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string037"));
            controller.UserView.ThreadForm.WaitTime = 15;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Command 23 carries no program data. For chips of up to 16384 words the data reaches the
        /// device earlier through downloadHexDataFun and, with auto-numbering, through
        /// downloadAutoNum. The 23 reply counts the success and advances the auto number. The wait
        /// form is always closed.
        /// </summary>
        public void chipProgramFun()
        {
            string strCommand = strCommandHead + "2300130000000000000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string038"));
            this.sendCommand(strCommand, 20, 40000);
            controller.closeWaitForm();
        }

        /// <summary>
        /// UI entry for programming. The limit check runs on the UI thread before any thread
        /// starts, so a refused run shows its message box and does nothing else. The wait value
        /// grows with ROM size: an OTP chip of 8192 words gets 8192/512+3 = 19, and any other chip
        /// of 16384 words gets 16384/8192+1 = 3.
        /// </summary>
        public void ChipProgramNew()
        {
            CurrentOperationType = ModelDLL.OperationProgram;
            if (CheckBeforeChipProgram())
            {
                controller.setViewTimerPause(true);
                Thread programThread = new Thread(new ThreadStart(ChipProgramFunNew));
                programThread.Start();
                controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string041"));
                if ("OTP" == CurrentChip.RomType)
                {
                    controller.UserView.ThreadForm.WaitTime = this.CurrentChip.RomCapacity / 512 + 3;

                }
                else
                {
                    controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 8192 + 1;

                }
                controller.UserView.ThreadForm.ShowDialog();
                controller.setViewTimerPause(false);
            }          
        }

        /// <summary>
        /// Chooses how to program. In the three families named in the condition, a chip with EEPROM
        /// always streams its data through downloadHexDataLargeThan16KFun. Otherwise, for every
        /// chip, up to 16384 words means writing the auto number if it is enabled and then sending
        /// command 23, while larger chips stream their data.
        /// </summary>
        public void ChipProgramFunNew()
        {
            DateTime start = DateTime.Now;
            if (IsLimitProgramTimes)
            {
                // Counted before the outcome is known, so a failed attempt still uses up the
                // quota.
                programTimes++;
            }
            if (CurrentChip.ChipIdName.Contains("HR7P170") ||
                CurrentChip.ChipIdName.Contains("HR7P201")||
                CurrentChip.ChipIdName.Contains("HC9028SD"))
            {
                if (CurrentChip.HasEEProm)
                {
                    downloadHexDataLargeThan16KFun();
                }
                else
                {
                    if (CurrentChip.RomCapacity <= 16384)
                    {
                        if (IsAutoNum)
                        {
                            downloadAutoNum();
                        }
                        this.chipProgramFun();
                    }
                    else
                    {
                        downloadHexDataLargeThan16KFun();
                    }
                }
            }
            else
            {
                if (CurrentChip.RomCapacity <= 16384 )
                {
                    if (IsAutoNum)
                    {
                        downloadAutoNum();
                    }
                    this.chipProgramFun();
                }
                else
                {
                    downloadHexDataLargeThan16KFun();
                }   
            }
            
            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            this.controller.appendTipInformation(this.languageRes.getResString("string039") + "："
                + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
        }

        /// <summary>
        /// Gate for programming while the limit is on. Errors are attempts minus successes, and
        /// both limits compare with '&gt;'. With the defaults, 15 attempts and 4 successes give 11
        /// errors, more than 10, so programming is refused. With MaxProgramTimes 200 the check
        /// still passes at 200 attempts, so the 201st runs. Each limit exceeded shows its own modal
        /// message box, including inside massiveRun.
        /// </summary>
        public bool CheckBeforeChipProgram()
        {
            bool flag = true;
            if (IsLimitProgramTimes)
            {
                ProgramErrTimes = ProgramTimes - ProgramSuccessTimes;
                if ((ProgramTimes > MaxProgramTimes) || (ProgramErrTimes > MaxProgramErrTimes))
                {
                    flag = false;
                    if (ProgramTimes > MaxProgramTimes)
                    {
                        MessageBox.Show(languageRes.getResString("string115"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);
                    }
                    if (ProgramErrTimes > MaxProgramErrTimes)
                    {
                        MessageBox.Show(languageRes.getResString("string116"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);
                    }
                }
            }    
            return flag;
        }        

        /// <summary>
        /// Verify on the device with command 24, used for chips of up to 16384 words. It does not
        /// close the wait form; ChipCheckFun does.
        /// </summary>
        public void chipCheckFunLess16K()
        {
            string strCommand = strCommandHead + "2400130000000000000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string042"));
            this.sendCommand(strCommand, 20, 20000);
        }        

        /// <summary>
        /// The wait value depends on size: 32768 words give 32768/4096+1 = 9, and 8192 words give
        /// 8192/8192+1 = 2. The branches mirror those in ChipCheckFun, so the value matches the
        /// path the worker takes.
        /// </summary>
        public void ChipCheckNew()
        {
            controller.setViewTimerPause(true);
            Thread checkThread = new Thread(new ThreadStart(ChipCheckFun));
            checkThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string043"));
            if (CurrentChip.ChipIdName.Contains("HR7P170") ||
                CurrentChip.ChipIdName.Contains("HR7P201")||
                CurrentChip.ChipIdName.Contains("HC9028SD"))
            {
                if (CurrentChip.HasEEProm)
                {
                    controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 4096 + 1;
                     
                }
                else
                {

                    if (CurrentChip.RomCapacity <= 16384)
                    {
                        controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 8192 + 1;
                    }
                    else
                    {
                        controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 4096 + 1;
                    }    
                }
            }
            else
            {
                if (CurrentChip.RomCapacity <= 16384)
                {
                    controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 8192 + 1;
                }
                else
                {
                    controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 4096 + 1;
                }             
            }
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Chooses the verify path the same way ChipProgramFunNew chooses how to program. The small
        /// case uses command 24 on the device. EEPROM chips of the three families, and chips over
        /// 16384 words, are read back and compared locally.
        /// </summary>
        public void ChipCheckFun()
        {
            CurrentOperationType = ModelDLL.OperationCheck;
            DateTime start = DateTime.Now;

            if (CurrentChip.ChipIdName.Contains("HR7P170")||
                CurrentChip.ChipIdName.Contains("HR7P201")||
                CurrentChip.ChipIdName.Contains("HC9028SD"))
            {
                if (CurrentChip.HasEEProm)
                {
                    readMemoryAndCheck();
                }
                else
                {
                    if (CurrentChip.RomCapacity<=16384)
                    {
                        chipCheckFunLess16K();
                    }
                    else
                    {
                        readMemoryAndCheck();
                    }                
                }           
            }
            else
            {
                if (CurrentChip.RomCapacity <= 16384)
                {
                    chipCheckFunLess16K();
                }
                else
                {
                    readMemoryAndCheck();
                }
            }

            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            this.controller.appendTipInformation(this.languageRes.getResString("string039") + "：" + 
                elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));

            if (!massiveMode)
            {
                controller.closeWaitForm();

            }            
        }

        /// <summary>
        /// Reads the whole ROM, and EEPROM if present, into the buffer's read array and compares it
        /// through checkReadMemoryData. Only after that are the options checked on the device.
        /// Either failure clears IsAutoRunSuccess, so an auto-run or massive run stops.
        /// </summary>
        public void readMemoryAndCheck()
        {
            readChipMemoryFun();
            if (IsSuccess)
            {
                controller.appendTipInformation("------------------------------");
                controller.appendTipInformation(languageRes.getResString("string042"));
                string information = "";
                if (checkReadMemoryData(out information))
                {
                    controller.appendTipInformation("芯片校验成功");
                    optionCheckFun();
                }
                else
                {
                    controller.appendTipInformation("芯片校验失败，" + information);
                    IsAutoRunSuccess = false;                   
                }
            }
            else
            {
                controller.appendTipInformation("芯片数据读取失败");
                IsAutoRunSuccess = false;

            }
        }

        /// <summary>
        /// Command 25 with no thread and no wait form. autoRun and massiveRun call it directly, so
        /// it runs on the caller's thread and blocks it until sendCommand returns.
        /// </summary>
        public void optionProgram()
        {
            DateTime start = DateTime.Now;
            string programOption = strCommandHead + "2500130000000000000000";
            programOption += GetStrIsLastAutoItem();
            programOption += GetStrNeedBee();
            programOption += GetStrIsAutoNum();
            programOption += GetStrNeedPinCheck(runPara.NeedPinCheck);
            programOption += tool.calCheckSum(programOption);

            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string044"));
            this.sendCommand(programOption, 20, 2000);

            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            this.controller.appendTipInformation(this.languageRes.getResString("string039") + "："
                + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
        }

        /// <summary>
        /// Command 26; otherwise the same as eraseChipFun.
        /// </summary>
        public void encryptProgramFun()
        {
            DateTime start = DateTime.Now;
            string encryptProgram = strCommandHead + "2600130000000000000000";
            encryptProgram += GetStrIsLastAutoItem();
            encryptProgram += GetStrNeedBee();
            encryptProgram += GetStrIsAutoNum();
            encryptProgram += GetStrNeedPinCheck(runPara.NeedPinCheck);
            encryptProgram +=tool.calCheckSum(encryptProgram);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string045"));
            this.sendCommand(encryptProgram, 20, 2000);
            DateTime stop = DateTime.Now;
            TimeSpan elapsedSpan = stop.Subtract(start);
            this.controller.appendTipInformation(this.languageRes.getResString("string039") + "："
                + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
            if (!massiveMode)
            {
                controller.closeWaitForm();
            }
        }

        /// <summary>
        /// Same wrapper pattern as eraseChip, with WaitTime 1.
        /// </summary>
        public void encryptProgram()
        {
            controller.setViewTimerPause(true);
            Thread programThread = new Thread(new ThreadStart(encryptProgramFun));
            programThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm("加密编程");
            controller.UserView.ThreadForm.WaitTime = 1;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Command 06; the type-06 reply only logs. The wait form is always closed.
        /// </summary>
        public void clearEEBufferFun()
        {
            string flasheePromClear = strCommandHead + "0600130000000000000000";
            flasheePromClear += GetStrIsLastAutoItem();
            flasheePromClear += GetStrNeedBee();
            flasheePromClear += GetStrIsAutoNum();
            flasheePromClear += GetStrNeedPinCheck(runPara.NeedPinCheck);
            flasheePromClear += tool.calCheckSum(flasheePromClear);

            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string046"));
            this.sendCommand(flasheePromClear, 20, 15000);
            controller.closeWaitForm();
        }

        public void clearEEBuffer()
        {
            controller.setViewTimerPause(true);
            Thread clearThread = new Thread(new ThreadStart(clearEEBufferFun));
            clearThread.Start();
            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string047"));
            controller.UserView.ThreadForm.WaitTime = 20;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Sends the option block with command 13, sub-type 02 and length 0200, which is 512 bytes.
        /// OptionString is padded with OptionFillString to at least 1024 characters and is sent
        /// unchanged if already longer. The option checksum fills the data-checksum slot. setOption
        /// and downloadHexData call it.
        /// </summary>
        public void optionDownload()
        {
            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string048"));
            string downloadOption = strCommandHead + "130213000000000200";
            string strOption = this.currentChip.OptionString;
            for(; strOption.Length<1024;strOption += this.currentChip.OptionFillString);

            strOption += getOptionCheckSum();

            // 将以上数据组帧
            downloadOption += strOption;
            downloadOption += GetStrIsLastAutoItem();
            downloadOption += GetStrNeedBee();
            downloadOption += GetStrIsAutoNum();
            downloadOption += GetStrNeedPinCheck(runPara.NeedPinCheck);
            downloadOption += tool.calCheckSum(downloadOption);
            this.sendCommand(downloadOption, 1024, 2000);
        }

        /// <summary>
        /// Checksum of CurrentOption. For the two id names tested, OptionString characters 12 to 15
        /// are added to it. getDataCheckSum and optionDownload both use this value, so the two
        /// agree.
        /// </summary>
        public string getOptionCheckSum()
        { 
            string strOption2 = this.tool.calCheckSum(this.currentChip.CurrentOption);
            if (this.currentChip.ChipIdName.Contains("HR6P58") || 
                this.currentChip.ChipIdName.Contains("HR6P59"))
            {
                strOption2 = this.tool.calCheckSum(this.currentChip.CurrentOption+this.currentChip.OptionString.Substring(12, 4));
            }
            return strOption2;
        }

        /// <summary>
        /// Reads the raw value for selector 258 from the library as an int. 0 is the starting value
        /// before the call.
        /// </summary>
        public int getFirmwareVersion()
        {
            int version = 0;
            DLLCaller.GetWorkState(258, out version);
            return version;
        }

        /// <summary>
        /// Formats the value for selector 259 as four hex digits with a dot after the first: 0x1203
        /// shows as '1.203', and 0x102 as '0.102'.
        /// </summary>
        public void updateHardwareVersion()
        {
            int hardVersion = 0;
            DLLCaller.GetWorkState(259, out hardVersion);
            string sVersion = tool.intToHex(hardVersion);
            for(; sVersion.Length < 4;sVersion = "0"+sVersion); 
            sVersion = sVersion.Substring(0,1) + "."+ sVersion.Substring(1);
            this.controller.updateHardwareVerInfo(this.languageRes.getResString("string079")+":"+sVersion);
        }

        /// <summary>
        /// Starts a firmware update from the file 'update' in the timeFile folder. A non-zero
        /// return stops before the dialog; otherwise the outcome is the CallbackWaitForm dialog
        /// result. On success the version shown comes from ConfigFile.xml, not from the device.
        /// </summary>
        public void updateFirmware()
        {
            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string078"));
            String fileName = StartUpPath + "\\timeFile\\update";
            int flag = DLLCaller.HRUpdatingFirmware(fileName);
            if(flag !=0)
            {
                controller.appendTipInformation(languageRes.getResString("string077"));
                return;
            }
            controller.UserView.WaitingForm = new CallbackWaitForm();
            DialogResult dr = controller.UserView.WaitingForm.ShowDialog();
            if (DialogResult.OK != dr)
            {
                controller.appendTipInformation(languageRes.getResString("string076"));
            }
            else
            {
                controller.appendTipInformation(languageRes.getResString("string075"));
                controller.updateFirmwareVerInfo(this.languageRes.getResString("string071")+":"+this.FirmwareVersion);
            }
            controller.UserView.WaitingForm.Dispose();
        }

        /// <summary>
        /// Compares the device version, formatted as in updateHardwareVersion, with FirmwareVersion
        /// from ConfigFile.xml as text. The config must hold the same form, for example '1.020' for
        /// 0x1020; otherwise every start offers an update.
        /// </summary>
        public void checkFirmwareVersion()
        {
            //先更新硬件版本信息
            this.updateHardwareVersion();
            string sVersion = tool.intToHex(getFirmwareVersion());
            for (; sVersion.Length < 4; sVersion = "0" + sVersion) ;
            sVersion = sVersion.Substring(0, 1) + "." + sVersion.Substring(1);
            controller.updateFirmwareVerInfo(this.languageRes.getResString("string071") + ":" + sVersion);
            if (this.FirmwareVersion != sVersion)
            {
                string strMessage = this.languageRes.getResString("string072") + "：" + this.FirmwareVersion + "；" +
                    this.languageRes.getResString("string073") + "：" + sVersion;
                if (DialogResult.Yes == MessageBox.Show(strMessage +"," +this.languageRes.getResString("string074")+"？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                {
                    updateFirmware();
                }   
            }
        }

        /// <summary>
        /// Runs after any editor dialog, and only an OK result changes anything. The buffer is
        /// rebuilt from the editor, the checksum shown, and options are handled through
        /// UserView.SetOption. Then chips of up to 16384 words that need a download are offered
        /// one, while other chips get setOption.
        /// </summary>
        public void openDataEditAction(DataEditForm dataEdit)
        {
            if (dataEdit.ShowDialog() == DialogResult.OK)
            {
                this.controller.UserView.Refresh();
                 
                bufferData.updateBufferData();

                string strDataCheckSum = this.getDataCheckSum().ToUpper();
                controller.updateCheckSumInformation(this.languageRes.getResString("string020") + "：0x" + strDataCheckSum);
                // Cleared so that the next setOption call skips its optionDownload once.
                NeedDownloadOption = false;
                controller.UserView.SetOption();
                if (CurrentChip.RomCapacity <= 16384 && CurrentChip.NeedDownload)
                {
                    if (DialogResult.Yes == MessageBox.Show(this.languageRes.getResString("string070"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2))
                    {
                        downloadHexData();
                    }
                }
                else
                {
                   this.setOption();
                }
            }
        }

 //-------------------- 自动过程 ---------------------------
        public void autoRun()
        {
            // Runs the selected items in slot order on the UI thread, each through its waiting
            // wrapper, so each ends before the next starts. optionProgram has no wrapper and runs
            // inline. IsAutoRunSuccess is tested before each slot, so a failure stops the
            // following slots with one message. Empty slots map to id -1 and do nothing, but still
            // pause for 100 ms.
            DateTime start = DateTime.Now;
            // An empty first slot means nothing is selected, because selections fill the array
            // from the front.
            if (this.autoRunItem[0] == "")
            {
                MessageBox.Show(this.languageRes.getResString("string069"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button2);
                
            }
            else
            {
                IsAutoRunMode = true;
                IsAutoRunSuccess = true;
                int mcnt = this.autoRunItem.Count();
                for (int i = 0; i < mcnt; i++)
                {
                    // Must be set before the item runs, because the flag builders read it while
                    // composing that item's frames.
                    this.updateAutoRunLastItem(i);
                    if (IsAutoRunSuccess)
                    {
                        switch (getAutoItemId(this.autoRunItem[i]))
                        {
                            case AutoItemID0:
                                this.eraseChip();
                                break;
                            case AutoItemID1:
                                this.spaceCheck();
                                break;
                            case AutoItemID2:
                                ChipProgramNew();
                                break;
                            case AutoItemID3:
                                ChipCheckNew();
                                break;
                            case AutoItemID4:
                                this.encryptProgram();
                                break;
                            case AutoItemID5:
                                this.optionProgram();
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        this.controller.appendTipInformation(this.languageRes.getResString("string052"));
                        break;
                    }
                    Thread.Sleep(100);
                }
                DateTime stop = DateTime.Now;
                TimeSpan elapsedSpan = stop.Subtract(start);
                controller.appendTipInformation("总时间："
                    + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
                IsAutoRunMode = false;
            }
        }

        /// <summary>
        /// Stress loop: 10001 test downloads with a 100 ms pause between them, logging the count of
        /// successes kept in successTimes.
        /// </summary>
        public void autoDownload()
        {
            successTimes = 0;
            for (int i = 0; i < 10001; i++)
            {
                downloadHexFileTest();
                Thread.Sleep(100);
                controller.appendTipInformation("下载次数：" + (i + 1) + ",成功次数：" + successTimes);
            }
            
        }

        /// <summary>
        /// Sets work-state 1026 to 0 or 0xFFFF, depending on whether DefaultFillString is 0000, and
        /// work-state 1028 to RomCapacity*2. It then downloads one of tmpFile1.hex to tmpFile5.hex
        /// from the data folder, chosen at random. rd.Next(5) returns 0 to 4, so the tmpFile.hex
        /// default is always replaced.
        /// </summary>
        public void downloadHexFileTest()
        {
            if (currentChip.DefaultFillString == "0000")
            {
                DLLCaller.SetWorkState(1026, 0);
            }
            else
            {
                DLLCaller.SetWorkState(1026, 0xFFFF);
            }
            DLLCaller.SetWorkState(1028, currentChip.RomCapacity*2);
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation("用户程序下载");
            string strfileName = StartUpPath + "\\data\\tmpFile.hex";
            Random rd = new Random();
            int iFileIndex = rd.Next(5);
            switch (iFileIndex)
            {
                case 0:
                    strfileName = StartUpPath + "\\data\\tmpFile1.hex";
                    break;
                case 1:
                    strfileName = StartUpPath + "\\data\\tmpFile2.hex";
                    break;
                case 2:
                    strfileName = StartUpPath + "\\data\\tmpFile3.hex";
                    break;
                case 3:
                    strfileName = StartUpPath + "\\data\\tmpFile4.hex";
                    break;
                case 4:
                    strfileName = StartUpPath + "\\data\\tmpFile5.hex";
                    break;
            }
            controller.appendTipInformation("下载文件：" + strfileName);
            // A non-zero return ends the attempt. Otherwise completion is reported through the
            // CallbackWaitForm dialog result.
            int flag = DLLCaller.DownloadHexByFile(strfileName);

           if (flag != 0)
            {
                controller.appendTipInformation("下载程序失败。");
                return;
            }
            controller.UserView.WaitingForm = new CallbackWaitForm();
            DialogResult dr = controller.UserView.WaitingForm.ShowDialog();
            if (DialogResult.OK != dr)
            {
                controller.appendTipInformation("程序下载没有正常完成");
            }
            else
            {
                controller.appendTipInformation("程序下载成功");
                successTimes++;
            }
        }
        

        public string[] getAutoRunItem()
        {
            return this.autoRunItem;
        }

        /// <summary>
        /// Adds the buffer checksum and the option checksum, both read as hex, keeps 16 bits and
        /// prints four hex digits. Example: data FF00 plus option 0200 is 0x10100, which wraps to
        /// 0x0100 and prints as 0100.
        /// </summary>
        public string getDataCheckSum()
        {
            string data = bufferData.getCheckSumDataBuffer();
            int iData = Convert.ToInt32(data, 16);
            iData +=Convert.ToInt32(getOptionCheckSum(), 16);
            iData = iData % 0x10000;
            data = tool.intToHex(iData);

            for (; data.Length < 4; data = "0" + data) ;
            return data;
        }

        //单纯用户程序数据的校验和,不包含配置字
        public string getOnlyDataCheckSum()
        {
            // Same arithmetic without the option part. This value is sent with command 12 after a
            // data download; a buffer checksum of 12345 hex reduces to 2345.
            string data = bufferData.getCheckSumDataBuffer();
            int iData = Convert.ToInt32(data, 16);
            iData = iData % 0x10000;
            data = tool.intToHex(iData);

            for (; data.Length < 4; data = "0" + data) ;
            return data;
        }

        /// <summary>
        /// Opens RunParameterForm modally on the model that the controller returns.
        /// </summary>
        public void  setRunPara()
        {
            RunParameterForm rpf = new RunParameterForm();
            rpf.setModel(this.controller.getModel());
            rpf.ShowDialog();
        }

        public void updateRunPara(RunParameter runPara)
        {
            this.runPara.NeedBee = runPara.NeedBee;
            this.runPara.NeedPinCheck = runPara.NeedPinCheck;
        }

        public RunParameter getRunPara()
        {
            return this.runPara;
        }

        /// <summary>
        /// Builds the run flags as four two-character fields in its own order: a fixed 00, then the
        /// bee flag with the same last-item rule as GetStrNeedBee, then auto-number as 01 or 00,
        /// then pin check as 00 when on and 01 when off. Example: NeedBee outside auto modes,
        /// auto-number off and pin check on give 00010000.
        /// </summary>
        public string getRunParaString()
        {
            string sRb ="";
            //系统数据，芯片选择编程完之后是否产生提示蜂鸣：0为不报警，1表示通过报警
            sRb += "00";
            if (this.runPara.NeedBee)
            {
                if (this.massiveMode || this.IsAutoRunMode)
                {
                    if (IsAutoRunLastItem)
                    {
                        sRb += "01";
                    }
                    else
                    {
                        sRb += "00";
                    }
                }
                else
                {
                   sRb += "01";
                }
            }
            else 
            {
               sRb += "00";
            }

            //系统数据：是否启动自动序号功能，0表示不启动，1表示启动
            if (IsAutoNum)
            {
                sRb += "01";
            }
            else
            {
               sRb += "00";
            }

            if (this.runPara.NeedPinCheck)
            {
               sRb += "00";
            }
            else
            {
               sRb += "01";
            }  

            return sRb;
        }

        /// <summary>
        /// Inverted encoding: true gives 00 and false gives 01.
        /// </summary>
        public string GetStrIsLastAutoItem(bool flag)
        {
            string sRb = "";
            if (flag)
            {
                sRb += "00";
            }
            else
            {
                sRb += "01";
            }
            return sRb;
        }

        /// <summary>
        /// Outside massive and auto-run mode every command counts as its own last item. Inside
        /// those modes, only the slot that updateAutoRunLastItem marked does.
        /// </summary>
        public string GetStrIsLastAutoItem()
        {
            bool flag = false;
            //系统数据：是否量产或自动过程，是否为最后一项功能，0表示是，1表示不是.默认为1
            if (this.massiveMode || this.IsAutoRunMode)
            {
                if (IsAutoRunLastItem)
                {
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }
            return GetStrIsLastAutoItem(flag);   
        }

        /// <summary>
        /// Plain encoding: true gives 01 and false gives 00.
        /// </summary>
        public string GetStrNeedBee(bool flag)
        {
            string sRb = "";
            //系统数据，芯片选择编程完之后是否产生提示蜂鸣：0为不报警，1表示通过报警
            if (flag)
            {
                sRb += "01";
            }
            else
            {
                sRb += "00";
            }
            return sRb;
        }

        /// <summary>
        /// Asks for a beep only when NeedBee is set and, in massive or auto-run mode, only for the
        /// last item. A whole sequence therefore beeps once, at its end.
        /// </summary>
        public string GetStrNeedBee()
        {
            bool flag = true;
            //系统数据，芯片选择编程完之后是否产生提示蜂鸣：0为不报警，1表示通过报警
            if (this.runPara.NeedBee)
            {
                if ((this.massiveMode || this.IsAutoRunMode) && (!IsAutoRunLastItem))
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return GetStrNeedBee(flag);      
        }

        /// <summary>
        /// Plain encoding: true gives 01.
        /// </summary>
        public string GetStrIsAutoNum(bool flag)
        {
            string sRb = "";
            //系统数据：是否启动自动序号功能，0表示不启动，1表示启动
            if (flag)
            {
                sRb += "01";
            }
            else
            {
                sRb += "00";
            } 
            return sRb;
        }

        /// <summary>
        /// Reads IsAutoNum when the frame is built, so turning auto-numbering on or off affects
        /// every frame sent after that.
        /// </summary>
        public string GetStrIsAutoNum()
        {
            return GetStrIsAutoNum(IsAutoNum);
        }

        /// <summary>
        /// Inverted like the last-item flag: pin check on gives 00, and off gives 01.
        /// </summary>
        public string GetStrNeedPinCheck(bool flag)
        {
            string sRb = "";
            if (flag)
            {
                sRb += "00";
            }
            else
            {
                sRb += "01";
            }
            return sRb;
        }

        /// <summary>
        /// Streams the buffer to the device in 1024-byte blocks with command 11, sub-type 04,
        /// addresses counted in bytes. The EEPROM blocks follow, then command 12. Each block waits
        /// for its 11 acknowledgement through IsSuccess, and the first one missing ends the
        /// transfer. Example: a 5000-character hex string goes out as blocks at 0x0 and 0x400, then
        /// a block at 0x800 holding the last 904 characters padded with DefaultFillString to 2048.
        /// </summary>
        public void downloadHexDataFun()
        {
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string068"));

            string s = bufferData.getHexDataString();
            string sData = "";
            string sAddress = "";
            int iAddress = 0;
            string sLength = "0400"; //长度，1024
            string strTemp = "";
            int iLength = 2048; //长度，转字符，即2048个字符，1024个字

            // Seeded true so that the first pass of the loop runs.
            IsSuccess = true;
            while (s.Length >= iLength)
            {
                if (!IsSuccess)
                {
                    break;
                }
                IsSuccess = false;

                // 地址        
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                // 分割数据
                sData = s.Substring(0, iLength);
                s = s.Substring(iLength);
               
                // 将以上数据组帧
                strTemp += sData;
                // In these blocks the data checksum and all four flags are left at zero.
                strTemp += "000000000000";
                strTemp +=tool.calCheckSum(strTemp);
                this.sendCommand(strTemp, 20, 2000);                
                iAddress += 1024; 
            }
            // The tail block is padded to full size and sent with a 20000 wait instead of 2000.
            if (IsSuccess && s.Length > 0)
            {
                IsSuccess = false;
                while (s.Length < iLength)
                {
                    s += currentChip.DefaultFillString;
                }

                //地址  
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                strTemp += s; //数据部分
                strTemp += "000000000000";
                strTemp +=tool.calCheckSum(strTemp);
                this.sendCommand(strTemp, 20, 20000);
            }

            //----------发送EEProm 数据帧-------------------
            if (IsSuccess && this.currentChip.HasEEProm)
            {
                downloadEEPromData();               
            }

            if (IsSuccess)
            {
                // Command 12 closes the transfer, with the data-only sum in the data-checksum
                // slot. Its reply sets IsSuccess, which downloadHexData reads after the dialog to
                // decide whether to send the options.
                string strCommand = strCommandHead + "120013000000000000";
                strCommand += getOnlyDataCheckSum();
                strCommand += GetStrIsLastAutoItem();
                strCommand += GetStrNeedBee();
                strCommand += GetStrIsAutoNum();
                strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
                strCommand += tool.calCheckSum(strCommand);
                IsSuccess = false;
                this.sendCommand(strCommand, 20, 15000);
            }
            // Closes the wait form whether or not the transfer succeeded.
            controller.closeWaitForm();  
        }

        /// <summary>
        /// Sends the EEPROM image after the program data, in the same 1024-byte blocks, starting at
        /// byte address StartEEProm*2, so word 0x2000 starts at 0x4000. Unlike the program blocks
        /// in downloadHexDataFun, each block carries its own data checksum and flags that mark it
        /// as not last. The slot that other frames use for auto-numbering is fixed at 00. IsSuccess
        /// is left for the caller, which sends the closing 12 only while it is true.
        /// </summary>
        public void downloadEEPromData()
        {
            if (CurrentOperationType == OperationProgram)
            {
                controller.appendTipInformation("EE数据编程");
            }
            else
            {
                controller.appendTipInformation(languageRes.getResString("string067"));
            }

            string s = bufferData.getEEPROMDataString();
            string sData = "";
            string sAddress = "";
            int iAddress = this.currentChip.StartEEProm*2; //EE起始地址  
            string sLength = "0400"; //长度，1024
            string strTemp = "";
            int iLength = 2048; //长度，转字符，即2048个字符，1024个字

            IsSuccess = true;
            while (s.Length >= iLength)
            {
                if (!IsSuccess)
                {
                    break;
                }
                IsSuccess = false;

                // 地址
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                // 分割数据
                sData = s.Substring(0, iLength);
                s = s.Substring(iLength);

                // 将以上数据组帧
                strTemp += sData;
                // Checksum of this block's data alone, not of the whole frame.
                strTemp += tool.calCheckSum(sData);
                strTemp += GetStrIsLastAutoItem(false);
                strTemp += GetStrNeedBee(this.runPara.NeedBee);
                strTemp += "00";//不保存，需要连续编程
                strTemp += GetStrNeedPinCheck(this.runPara.NeedPinCheck);
                strTemp += tool.calCheckSum(strTemp);

                this.sendCommand(strTemp, 20, 2000);
                iAddress += 1024;
            }
            if (IsSuccess && s.Length > 0) 
            {
                IsSuccess = false;
                while (s.Length < iLength)
                {
                    s += currentChip.DefaultFillString;
                }

                //发送最后一帧数据               
                // 地址
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                // 将以上数据组帧
                strTemp += s; //数据部分
                strTemp += tool.calCheckSum(s);            
                strTemp += GetStrIsLastAutoItem(false);
                strTemp += GetStrNeedBee(this.runPara.NeedBee);
                strTemp += "00";//不保存，需要连续编程
                strTemp += GetStrNeedPinCheck(this.runPara.NeedPinCheck);
                strTemp += tool.calCheckSum(strTemp);
                this.sendCommand(strTemp, 20, 20000);
            }
        }

        /// <summary>
        /// UI entry for the data download; without loaded data the user must confirm first. After
        /// the dialog closes, IsSuccess, set by the reply to the closing 12, decides whether
        /// optionDownload runs, so the options follow only a completed transfer. The wait value for
        /// 16384 words is 16384/8192+1 = 3.
        /// </summary>
        public void downloadHexData()
        {
            if (!this.CurrentChip.HaveLoadFile)
            {
                if (DialogResult.Yes != MessageBox.Show("当前芯片可能没有加载程序数据，确定下载吗？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }
                   
            controller.setViewTimerPause(true);
            Thread downloadThread = new Thread(new ThreadStart(downloadHexDataFun));
            downloadThread.Start();

            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string066"));
            controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 8192 + 1;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
            if (IsSuccess)
            {
                this.optionDownload();
            }
        }

        /// <summary>
        /// Programs by streaming the whole image, for chips over 16384 words and for EEPROM chips
        /// of the three named families. Blocks carry their own data checksum and not-last flags, as
        /// in downloadEEPromData. The EEPROM part and the closing 12 then follow as in
        /// downloadHexDataFun.
        /// </summary>
        public void downloadHexDataLargeThan16KFun()
        {
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string038"));

            string s = bufferData.getHexDataString();
            if (IsAutoNum)
            {
                // The number goes into the streamed data and is written back to the buffer, so the
                // buffer then shows the value that was just programmed.
                s = updateAutoNumToDataString(s);
                bufferData.updateDataWithString(s);
            }
            string sData = "";
            string sAddress = "";
            int iAddress = 0;
            string sLength = "0400"; //长度，1024
            string strTemp = "";
            int iLength = 2048; //长度，转字符，即2048个字符，1024个字
            IsSuccess = true;
            while (s.Length >= iLength)
            {
                if (!IsSuccess)
                {
                    break;
                }
                IsSuccess = false;

                // 地址
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                // 分割数据
                sData = s.Substring(0, iLength);
                s = s.Substring(iLength);
                
                // 将以上数据组帧
                strTemp += sData;
                strTemp += tool.calCheckSum(sData);
                strTemp += GetStrIsLastAutoItem(false);
                strTemp += GetStrNeedBee(this.runPara.NeedBee);
                strTemp += "00";//不保存，需要连续编程
                strTemp += GetStrNeedPinCheck(this.runPara.NeedPinCheck);
                strTemp += tool.calCheckSum(strTemp);

                this.sendCommand(strTemp, 20, 2000);
                iAddress += 1024;
            }
            if (IsSuccess && s.Length>0) 
            {
                IsSuccess = false;
                while (s.Length < iLength)
                {
                    s += currentChip.DefaultFillString;
                }

                //发送最后一帧数据               
                // 地址
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "110413" + sAddress + sLength;

                // 将以上数据组帧
                strTemp += s; //数据部分
                strTemp += tool.calCheckSum(s);            
                strTemp += GetStrIsLastAutoItem(false);
                strTemp += GetStrNeedBee(this.runPara.NeedBee);
                strTemp += "00";//不保存，需要连续编程
                strTemp += GetStrNeedPinCheck(this.runPara.NeedPinCheck);
                strTemp += tool.calCheckSum(strTemp);
                this.sendCommand(strTemp, 20, 20000);
            }

            //----------发送EEProm 数据帧-------------------
            
            if (IsSuccess && this.currentChip.HasEEProm)
            {
                downloadEEPromData();
            }

            if (IsSuccess)
            {
                string strCommand = strCommandHead + "120013000000000000";
                strCommand += getOnlyDataCheckSum();
                strCommand += GetStrIsLastAutoItem();
                strCommand += GetStrNeedBee();
                strCommand += GetStrIsAutoNum();
                strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
                strCommand += tool.calCheckSum(strCommand);
                IsSuccess = false;
                this.sendCommand(strCommand, 20, 15000);
            }
            controller.closeWaitForm();  
        }

        /// <summary>
        /// Overwrites the auto-number words in a hex data string with the output of
        /// getAutoNumString. That output has four characters per word, the same length as the part
        /// removed.
        /// </summary>
        public string updateAutoNumToDataString(string data)
        {
             // Addresses are words and each word is four hex characters. Example: start 2 and end
             // 4 give offset 8 and length 12.
             int iAut = this.AutoNumStartAddress*2*2;
             int iAutLen = (this.AutoNumEndAddress - this.AutoNumStartAddress + 1)* 2*2;
             data = data.Remove(iAut, iAutLen);
             data = data.Insert(iAut, getAutoNumString());
            return data;
        }

        /// <summary>
        /// Reads the chip back in 1024-byte blocks with command 27, then the EEPROM range, then
        /// closes with command 28. Each reply is stored by bufferData.AnalyseReadDataFrame and
        /// acknowledged through IsSuccess. Only the first block carries the flags; later blocks
        /// send zeros.
        /// </summary>
        public void readChipMemoryFun()
        {
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string065"));

            sbMemoryData.Clear();
            bufferData.InitReadDataArray();

            string sAddress = "";
            int iTongJi = 0;
            string sLength = "0400"; //长度，1024
            string sSendFrame = "";
            IsSuccess = true;
            int iNeedReadLen = this.currentChip.RomCapacity;
            // Rounds up to a multiple of 1024 words. A size already on the boundary is unchanged,
            // and 3000 words become 3072, read as 6144 bytes in six blocks from 0x0 to 0x1400.
            while (iNeedReadLen % 1024 != 0)
            {
                iNeedReadLen++;
            }
            bool flag = true;
            while ((iTongJi + 1024) <= (iNeedReadLen * 2))
            {               
                if (!IsSuccess)
                {
                    break;
                }
                sAddress = tool.intToHex(iTongJi);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                sSendFrame = strCommandHead + "270013" + sAddress + sLength;
                if (flag)
                {
                    flag = false;
                    sSendFrame += "0000";
                    sSendFrame += GetStrIsLastAutoItem();
                    sSendFrame += GetStrNeedBee();
                    sSendFrame += GetStrIsAutoNum();
                    sSendFrame += GetStrNeedPinCheck(runPara.NeedPinCheck);
                }
                else
                {
                    sSendFrame += "000000000000";
                }
                sSendFrame += tool.calCheckSum(sSendFrame);
                IsSuccess = false;
                sendCommandBigBuffer(sSendFrame, 1044, 20000);
                iTongJi += 1024; 
            }

            //读EEProm,读完程序，再读EEProm
            if (this.currentChip.HasEEProm)
            {
                // The EEPROM range runs to StartEEProm+SizeEEProm rounded up, starting at byte
                // StartEEProm*2. Example: start 8192 and size 256 round up to 9216, so two blocks
                // are read, at 0x4000 and 0x4400.
                iNeedReadLen = this.currentChip.StartEEProm + this.currentChip.SizeEEProm;
                while (iNeedReadLen % 1024 != 0)
                {
                    iNeedReadLen++;
                }
                iTongJi = this.currentChip.StartEEProm * 2;
                while ((iTongJi + 1024) <= (iNeedReadLen * 2))
                {
                    if (!IsSuccess)
                    {
                        break;
                    }
                    sAddress = tool.intToHex(iTongJi);
                    for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                    sSendFrame = strCommandHead + "270013" + sAddress + sLength;
                    
                    sSendFrame += "000000000000";
                    sSendFrame += tool.calCheckSum(sSendFrame);
                    IsSuccess = false;
                    sendCommandBigBuffer(sSendFrame, 1044, 20000);
                    iTongJi += 1024;
                }
            }

            // The closing 28 is sent only after a complete read. Its reply sets IsSuccess, which
            // readChipMemory and readMemoryAndCheck use to decide whether the data can be used.
            if (IsSuccess)
            {
                //发送结束帧给芯片
                sSendFrame = strCommandHead + "280013000000000000";
                sSendFrame += "0000";
                sSendFrame += GetStrIsLastAutoItem();
                sSendFrame += GetStrNeedBee();
                sSendFrame += GetStrIsAutoNum();
                sSendFrame += GetStrNeedPinCheck(runPara.NeedPinCheck);
                sSendFrame += tool.calCheckSum(sSendFrame);
                IsSuccess = false;
                this.sendCommand(sSendFrame, 20, 20000);
            }
            
            // In auto-run mode the wait form stays open for ChipCheckFun to close.
            if (!IsAutoRunMode)
            {
                controller.closeWaitForm();
            }
        }

        /// <summary>
        /// UI entry for reading the chip. A successful read is turned into the buffer's hex array,
        /// its checksum shown, and the editor opened, and the editor's OK then goes through
        /// openDataEditAction as for a loaded file. The wait value for 32768 words is 9.
        /// </summary>
        public void readChipMemory()
        {
            controller.setViewTimerPause(true);
            Thread readMemoryThread = new Thread(new ThreadStart(readChipMemoryFun));
            readMemoryThread.Start();

            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string064"));
            controller.UserView.ThreadForm.WaitTime = CurrentChip.RomCapacity / 4096 + 1;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
            if (IsSuccess)
            {
                bufferData.ReadDataToHexArray();
                string strDataCheckSum = this.getDataCheckSum().ToUpper();
                controller.updateCheckSumInformation(this.languageRes.getResString("string020") + "：0x" + strDataCheckSum);
                DataEditForm dataEdit = new DataEditForm(bufferData);
                openDataEditAction(dataEdit); 
            }
        }

        /// <summary>
        /// Called from analyseDetail for each type-27 reply.
        /// </summary>
        public void AnalyseReadDataFrame(string data)
        {
            bufferData.AnalyseReadDataFrame(data);
        }

        /// <summary>
        /// Delegates to BufferData. information carries the text that readMemoryAndCheck appends
        /// when the check fails.
        /// </summary>
        public bool checkReadMemoryData(out string information)
        {
            return bufferData.checkReadMemoryData(out information);
        }

        /// <summary>
        /// Like sendCommand, but the reply buffer is a new array of receiveBufLen bytes with the
        /// command copied to its start. A command longer than receiveBufLen bytes makes the copy
        /// loop throw. A failed send is logged but, unlike in sendCommand, IsAutoRunSuccess is left
        /// unchanged.
        /// </summary>
        public void sendCommandBigBuffer(string command, int receiveBufLen, int waitTime)
        {
            byte[] sendBuf = tool.stringToByte(command);
            byte[] ReceiveBuf = new byte[receiveBufLen];
            int i;
            for(i=0;i<sendBuf.Length;i++)
            {
                ReceiveBuf[i] = sendBuf[i];
            }
            int realLen = 0;

            if (DLLCaller.HDSendTestMsgEx(ReceiveBuf, command.Length / 2, receiveBufLen, out realLen, waitTime) == 0)
            {
                string receiveBufString = DLLCaller.ByteToString(ReceiveBuf, realLen);
                receiveBufString = tool.removeSpace(receiveBufString);
                this.analyseFrame(receiveBufString);
            }
            else
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string021"));
            }
        }

        /// <summary>
        /// Sends the time file in 1024-byte blocks with command 03, sub-type 04, from byte address
        /// 0x2800, padding the tail with FFFF. It then closes with command 04, which carries the
        /// checksum of the whole file. The closing frame is sent whatever happened to the blocks,
        /// and its 04 reply is what sets IsSuccess.
        /// </summary>
        public void downloadTimeFile()
        {
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string063"));

            string sTimeFile = bufferData.getTimeFileDataString();
           
            string sData = "";
            string sAddress = "";
            int iAddress = 0x2800;
            string sLength = "0400"; //长度，1024
            string strTemp = "";
            int iLength = 2048; //长度，转字符，即2048个字符，1024个字

            IsSuccess = true;
            while (sTimeFile.Length >= iLength)
            {
                if (!IsSuccess)
                {
                    break;
                }
                IsSuccess = false;
                                
                //发送分割数据帧
                // 地址
                sAddress = tool.intToHex(iAddress);
                for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                strTemp = strCommandHead + "030413" + sAddress + sLength;

                // 分割数据
                sData = sTimeFile.Substring(0, iLength);
                sTimeFile = sTimeFile.Substring(iLength);
             
                // 将以上数据组帧
                strTemp += sData;
                strTemp += "000000000000";
                strTemp += tool.calCheckSum(strTemp);

                this.sendCommand(strTemp, 20, 2000);
                iAddress += 1024;
            }
            if (IsSuccess)
            {
                IsSuccess = false;
                // IsSuccess is cleared before this test. When the file is an exact number of
                // blocks, no tail frame is sent and the flag waits for the 04 reply.
                if (sTimeFile.Length > 0)
                {
                    while (sTimeFile.Length < iLength) 
                    {
                        sTimeFile += "FFFF";
                    }

                   //发送最后一帧数据               
                    // 地址
                    sAddress = tool.intToHex(iAddress);
                    for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
                    strTemp = strCommandHead + "030413" + sAddress + sLength;

                    // 将以上数据组帧
                    
                    strTemp += sTimeFile; //数据部分
                    strTemp += "000000000000";
                    strTemp += tool.calCheckSum(strTemp);
                    this.sendCommand(strTemp, 20, 20000);
                }             
            }

            string strCommand = strCommandHead + "040013000000000000";
            strCommand += tool.calCheckSum(bufferData.getTimeFileDataString());       
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);
            IsSuccess = false;
            this.sendCommand(strCommand, 20, 15000);
        }

        /// <summary>
        /// Sends the chip information block with command 02, sub-type 02 and length 0200, then the
        /// time file. The block, read back by analyseChipInformation, holds version (4), time file
        /// checksum (4), serial (2), the name in hex padded with 20 to 32, reserved FFFF, ROM size
        /// in bytes (8), three FF bytes, then F padding. With a 32-character name this adds up to
        /// 1024 characters, matching the 512-byte length.
        /// </summary>
        public void downloadChipInfoAndTimeFileFun()
        {
            //获取时序文件数据
            try
            {
                // A missing time file is logged, and the frames are still sent with whatever the
                // buffer holds.
                bufferData.loadTimeFile(StartUpPath + currentChip.TimeFile);
            }
            catch (FileNotFoundException )
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string112") + "：" + this.currentChip.TimeFile + this.languageRes.getResString("string113"));
            }
            controller.appendTipInformation("------------------------------");
            controller.appendTipInformation(languageRes.getResString("string062"));

            string sSendData = strCommandHead + "020213000000000200";
            string ss = currentChip.TimeFile;
            int iV = ss.IndexOf("_V");
            ss = ss.Substring(iV + 2, 1);
            for (; ss.Length < 4; ss = "0" + ss) ;
            sSendData += ss;

            ss = tool.calCheckSum(bufferData.getTimeFileDataString());
            sSendData += ss;

            ss = tool.intToHex(Int32.Parse(currentChip.TimeSeriNum));
            for (; ss.Length < 2; ss = "0" + ss) ;
            sSendData += ss;

            //芯片名称
            ss = currentChip.ChipName;
            ss = this.tool.asciiToHex(ss);
            for (; ss.Length < 32; ss += "20") ;
            sSendData += ss;
            //保留区
            sSendData += "FFFF";
            //ROM大小
            ss = tool.intToHex(currentChip.RomCapacity * 2);
            for (; ss.Length < 8; ss = "0" + ss) ;
            sSendData += ss;

            sSendData += "FF";
            sSendData += "FF";
            sSendData += "FF";

            ss = "FFFF";
            // Starts at 4 characters and grows by 32 until it reaches at least 960, ending at 964.
            for (; ss.Length < 960; ss += "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF") ;
            sSendData += ss;

            sSendData += "000000000000";
            sSendData += tool.calCheckSum(sSendData);

            this.sendCommand(sSendData, 20, 2000);

            this.downloadTimeFile();
            controller.closeWaitForm();
        }

        /// <summary>
        /// Wrapper with WaitTime 3. changeSelectChip calls it, and so does checkChipInfo when the
        /// device's copy does not match.
        /// </summary>
        public void downloadChipInfoAndTimeFile()
        {
            controller.setViewTimerPause(true);
            Thread downloadThread = new Thread(new ThreadStart(downloadChipInfoAndTimeFileFun));
            downloadThread.Start();

            controller.UserView.ThreadForm = new ThreadWaitForm(languageRes.getResString("string061"));
            controller.UserView.ThreadForm.WaitTime = 3;
            controller.UserView.ThreadForm.ShowDialog();
            controller.setViewTimerPause(false);
        }

        /// <summary>
        /// Production loop. It polls for a chip every 500 ms with ChipExist and runs the selected
        /// items on each inserted chip through massiveRun. It then polls with chipNotExist until
        /// the chip is gone, before waiting for the next one. It stops only when massiveMode is
        /// cleared, by exitMassiveMode or by the attempt limit, and ends by sending command 32. The
        /// caller is blocked for the whole session.
        /// </summary>
        public void enterMassiveMode()
        {
            massiveMode = true;

            int massiveMakeSum = 0;
            int massiveTryTimes = 0;
            bool isFirstLookWork = true;
            bool isFirstLookWait = true;

            this.controller.appendTipInformation("------------------------------");
            this.controller.appendTipInformation(languageRes.getResString("string060"));
            chipExistFlag = false;
            while (!chipExistFlag && massiveMode)
            {
                ChipExist();
                if (chipExistFlag)
                {
                    // With control on and MassiveBurnerMaxTimes attempts already made, the next
                    // chip is refused and the loop ends.
                    if (NeedMassiveControl && (massiveTryTimes >= MassiveBurnerMaxTimes))
                    {
                        MessageBox.Show("超过量产最大允许次数,自动过程终止", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);
                        massiveMode = false;
                        continue;
                    }
                    massiveTryTimes++;
                    massiveRunFlag = true;
                    DateTime start = DateTime.Now;
                    this.massiveRun();
                    DateTime stop = DateTime.Now;
                    TimeSpan elapsedSpan = stop.Subtract(start);
                    this.controller.appendTipInformation("总时间："
                            + elapsedSpan.TotalSeconds.ToString("0.000") + this.languageRes.getResString("string040"));
                    // A chip counts as good only if massiveRun finished without clearing
                    // massiveRunFlag.
                    if (massiveRunFlag)
                    {
                        massiveMakeSum++;                      
                    }
                    isFirstLookWork = true;
                    isFirstLookWait = true;
                    while (chipExistFlag && massiveMode)
                    {
                        if (isFirstLookWork)
                        {
                            controller.appendTipInformation("------------------------------");
                            if (massiveRunFlag)
                            {
                                controller.appendTipInformation(this.languageRes.getResString("string058"));
                            }
                            else
                            {
                                controller.appendTipInformation(this.languageRes.getResString("string059"));
                            }
                            string information1 = this.languageRes.getResString("string057") + ":" + massiveMakeSum;
                            string information2 = this.languageRes.getResString("string056") + ":" + massiveTryTimes;
                            // Yield as a percentage with four decimals: 3 good chips out of 4
                            // tries give 75.0000%.
                            string information3 = this.languageRes.getResString("string055") + ":" + (((double)massiveMakeSum / massiveTryTimes) * 100).ToString(".0000") + "%";
                            controller.updateMassiveInformation(information1, information2, information3);
                        }
                        isFirstLookWork = false;
                        // Polls with command 31 until a reply clears chipExistFlag. The counters
                        // are shown only on the first pass.
                        this.chipNotExist();
                        Thread.Sleep(500);
                    }
                    
                }
                else
                {
                    // The waiting message is printed once per gap between chips.
                    if (isFirstLookWait)
                    {
                        controller.appendTipInformation("------------------------------");
                        controller.appendTipInformation(this.languageRes.getResString("string054"));
                        isFirstLookWait = false;
                    }
                }
                Thread.Sleep(500);
            }
            if (NeedMassiveControl && (massiveTryTimes >= MassiveBurnerMaxTimes))
            {
                controller.appendTipInformation("自动过程由于次数限制终止，请退出量产模式");
            }
            else
            {
                controller.appendTipInformation(this.languageRes.getResString("string053"));
            }
            // Command 32 is sent once, at the end of the session; analyseDetail ignores its reply
            // type.
            string strTemp = strCommandHead + "3200130000000000000000";
            strTemp += GetStrIsLastAutoItem();
            strTemp += GetStrNeedBee();
            strTemp += GetStrIsAutoNum();
            strTemp += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strTemp += tool.calCheckSum(strTemp);
            this.sendCommand(strTemp, 20, 2000);
        }

        /// <summary>
        /// Only clears the flag. The loop notices at its next check, after any chip in progress has
        /// been finished.
        /// </summary>
        public void exitMassiveMode()
        {
            this.massiveMode = false;
        }

        /// <summary>
        /// Command 30; the reply type sets or clears chipExistFlag.
        /// </summary>
        public void ChipExist()
        { 
            string strTemp = strCommandHead + "3000130000000000000000";
            strTemp += GetStrIsLastAutoItem();
            strTemp += GetStrNeedBee();
            strTemp += GetStrIsAutoNum();
            strTemp += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strTemp += tool.calCheckSum(strTemp);
            this.sendCommand(strTemp, 20, 2000);        
        }

        /// <summary>
        /// Command 31, sent repeatedly while waiting for the chip to be removed.
        /// </summary>
        public void chipNotExist()
        {
            string strTemp = strCommandHead + "3100130000000000000000";
            strTemp += GetStrIsLastAutoItem();
            strTemp += GetStrNeedBee();
            strTemp += GetStrIsAutoNum();
            strTemp += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strTemp += tool.calCheckSum(strTemp);
            this.sendCommand(strTemp, 20, 2000);        
        }

        /// <summary>
        /// Runs the selected items on one chip, calling the worker bodies directly with no wait
        /// forms. It applies the programming limit itself because it does not go through
        /// ChipProgramNew. A failed item stops the rest and clears massiveRunFlag.
        /// </summary>
        public void massiveRun()
        {
            IsAutoRunSuccess = true;
            int mcnt = this.autoRunItem.Count();
            for (int i = 0; i < mcnt; i++)
            {
                this.updateAutoRunLastItem(i);
                if (IsAutoRunSuccess)
                {
                    switch (getAutoItemId(this.autoRunItem[i]))
                    {
                        case AutoItemID0:
                            this.eraseChipFun();
                            break;
                        case AutoItemID1:
                            this.spaceCheckFun();
                            break;
                        case AutoItemID2:
                            if (CheckBeforeChipProgram())
                            {
                                ChipProgramFunNew();
                            }                          
                            break;
                        case AutoItemID3:
                            ChipCheckFun();
                            break;
                        case AutoItemID4:
                            this.encryptProgramFun();
                            break;
                        case AutoItemID5:
                            this.optionProgram();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    controller.appendTipInformation(languageRes.getResString("string052"));
                    massiveRunFlag = false;
                    return;
                }
            }

            
        }

        /// <summary>
        /// Marks slot i as the last item, assuming the selections fill the front of the six slots.
        /// Slot 0 is last when slot 1 is empty; the final slot is last when the slot before it is
        /// filled; any other slot is last when the next is empty and the previous filled. Example
        /// with A and B selected: slot 1 is last, and slot 2 also meets the rule but is empty, so
        /// nothing runs there.
        /// </summary>
        public void updateAutoRunLastItem(int i)
        {
            IsAutoRunLastItem = false;
            if (i == 0)
            {
                if ((this.autoRunItem[1] == "") && (this.autoRunItem[0] != ""))
                {
                    IsAutoRunLastItem = true;
                }
            }
            else if (this.autoRunItem.Count() == i + 1)
            {
                if (this.autoRunItem[i - 1] != "")
                {
                    IsAutoRunLastItem = true;
                }
            }
            else
            {
                if ((this.autoRunItem[i + 1] == "") && (this.autoRunItem[i - 1] != ""))
                {
                    IsAutoRunLastItem = true;
                }             
            }
        }

        /// <summary>
        /// Sends one EEPROM block with command 2C, sub-type 04 and length 0400, which is 1024
        /// bytes. The data is padded with OptionFillString to 2048 characters and followed by its
        /// checksum. A 2C reply marks the EEPROM form as successful.
        /// </summary>
        public void writeEEPromData(String data)
        {
            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string051"));
            string send = strCommandHead + "2C0413000000000400";
            string dataStr = data;
            for (; dataStr.Length < 2048; dataStr += currentChip.OptionFillString) ;
            dataStr += tool.calCheckSum(dataStr);
            send += dataStr;
            send += GetStrIsLastAutoItem();
            send += GetStrNeedBee();
            send += GetStrIsAutoNum();
            send += GetStrNeedPinCheck(runPara.NeedPinCheck);
            send += tool.calCheckSum(send);

            this.sendCommand(send, 1024, 4000);
        }

        /// <summary>
        /// Command 2F. analyseDetail places the 1024 payload characters of the reply in
        /// strEEPromData before the send returns, so the return value is ready at once, and is
        /// empty on failure.
        /// </summary>
        public string readEEPromData()
        {
            this.strEEPromData = "";
            string sendstr = strCommandHead + "2F00130000000000000000";
            sendstr += GetStrIsLastAutoItem();
            sendstr += GetStrNeedBee();
            sendstr += GetStrIsAutoNum();
            sendstr += GetStrNeedPinCheck(runPara.NeedPinCheck);
            sendstr += tool.calCheckSum(sendstr);

            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string050"));
            this.sendCommandBigBuffer(sendstr, 1044, 2000);
            return this.strEEPromData;

        }

        /// <summary>
        /// Same as readEEPromData, using command 2D.
        /// </summary>
        public string checkEEPromData()
        {
            this.strEEPromData = "";
            string strCommand = strCommandHead + "2D00130000000000000000";
            strCommand += GetStrIsLastAutoItem();
            strCommand += GetStrNeedBee();
            strCommand += GetStrIsAutoNum();
            strCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strCommand += tool.calCheckSum(strCommand);

            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string110"));
            this.sendCommandBigBuffer(strCommand, 1044, 2000);
            return this.strEEPromData;
        }

        /// <summary>
        /// Command 2B; a type-2B reply marks the EEPROM form as successful, while state 2B marks it
        /// as failed.
        /// </summary>
        public void eraseEEPromData()
        {
            string flasheePromClear = strCommandHead + "2B00130000000000000000";
            flasheePromClear += GetStrIsLastAutoItem();
            flasheePromClear += GetStrNeedBee();
            flasheePromClear += GetStrIsAutoNum();
            flasheePromClear += GetStrNeedPinCheck(runPara.NeedPinCheck);
            flasheePromClear += tool.calCheckSum(flasheePromClear);

            controller.appendSeparator();
            controller.appendTipInformation(languageRes.getResString("string106"));
            this.sendCommand(flasheePromClear, 20, 2000);  
        }

        /// <summary>
        /// Sends command 2E with the result in the first byte of the address field, FF for true and
        /// 00 for false. This keeps the header at 22 characters.
        /// </summary>
        public void confirmEECheck(bool result)
        {
            string sendStr = strCommandHead + "2E0013";

            if (result)
            {
                sendStr += "FF";
           }
           else
            {
                sendStr += "00";
            }

           sendStr += "00000000000000";
            sendStr += GetStrIsLastAutoItem();
            sendStr += GetStrNeedBee();
            sendStr += GetStrIsAutoNum();
            sendStr += GetStrNeedPinCheck(runPara.NeedPinCheck);
            sendStr += tool.calCheckSum(sendStr);

           this.sendCommand(sendStr, 20, 2000);  
        }

        /// <summary>
        /// Only one chip family gets the editor. The form is stored on the controller, where the
        /// reply handling for 2B, 2C and state 2B finds it.
        /// </summary>
        public void openEEPromEditor()
        {
            if (currentChip.ChipIdName.Contains("HR7P187"))
            {
                controller.EEPromForm = new EEpromDataForm(this);
                controller.EEPromForm.ShowDialog();
            }
            else
            {
                MessageBox.Show(this.languageRes.getResString("string049"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// Recomputes the checksum over all but the last four characters and compares it,
        /// upper-cased, with those four. The received checksum is not upper-cased, so it must
        /// already be in upper case to match. A frame shorter than four characters makes Substring
        /// throw.
        /// </summary>
        public bool checkFrame(String frame)
        {
            bool flag = true;
            string strCheckSum = frame.Substring(frame.Length - 4, 4);
            if (tool.calCheckSum(frame.Substring(0, frame.Length - 4)).ToUpper() != strCheckSum)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Intel HEX text with two extra records after the data, chip name (type 0F) and option
        /// (type 0E), then the end record; loadProjectData reads them back. The records added here
        /// end in \n, while the data records end in \r\n.
        /// </summary>
        public void saveProject(string file)
        {
            StringBuilder sbSaveData = new StringBuilder();
            sbSaveData.Append(getSaveDataString());
            sbSaveData.Append(getSaveChipInformation());
            sbSaveData.Append(":00000001FF\n");
            using (StreamWriter sw = new StreamWriter(file))
            {
                sw.Write(sbSaveData);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Builds the two chip records, storing the text as plain characters rather than hex, with
        /// its length given as the character count divided by two. An odd-length name gets a
        /// leading '*' to make it even: 'ABC' becomes '*ABC', length 02, record ':0200000F*ABCFF'.
        /// The trailing FF sits where a checksum would go, and nothing reads it on load.
        /// </summary>
        public string getSaveChipInformation()
        {
            string chipName = currentChip.ChipName;
            if (currentChip.ChipName.Length % 2 != 0)
            {
                chipName = "*" + currentChip.ChipName;
            }
            string sLen = tool.intToHex(chipName.Length / 2);
            if (sLen.Length == 1)
            {
                sLen = "0" + sLen;
            }
            chipName = ":" + sLen + "00000F" + chipName+"FF\n";
            sLen = tool.intToHex(currentChip.CurrentOption.Length / 2);
            if (sLen.Length == 1)
            {
                sLen = "0" + sLen;
            }
            chipName += ":" + sLen + "00000E" + currentChip.CurrentOption + "FF\n";
           
            return chipName;
        }

        /// <summary>
        /// Turns the buffer into Intel HEX data records, one per 16-byte buffer line, with the two
        /// bytes of each word swapped on output. Lines whose eight words all equal the default fill
        /// are left out. Every 0x1000 lines, which is 64 KB, an extended linear address record
        /// gives the upper 16 bits, and record offsets restart from there.
        /// </summary>
        public string getSaveDataString()
        {
            StringBuilder sbSaveData = new StringBuilder();
            string sData = "";
            string sTmp;
            string sDefault = bufferData.DefaultString;
            // The default is byte-swapped the same way as the data, so 'AB12' is matched as
            // '12AB'.
            sDefault = sDefault.Substring(2, 2) + sDefault.Substring(0, 2);
            char[,] dataBuffer = bufferData.getBufferDataArray();
            int tongJi = 0;
            int sPage = 4096;
            for (int k = 0; k < bufferData.MaxLine; k++)
            {
                if (((k % 0x1000) == 0) && (k != 0))
                {
                    sPage = k;
                    int CurrentP = k / 0x1000;
                    string CurrentPString = tool.intToHex(CurrentP);
                    for (; CurrentPString.Length < 4; CurrentPString = "0" + CurrentPString) ;
                    string strPP = "02000004" + CurrentPString;
                    string sPPCheck = tool.checkSumNot(strPP);
                    if (sPPCheck.Length == 1)
                    {
                        sPPCheck = "0" + sPPCheck;
                    }
                    strPP += sPPCheck;
                    sbSaveData.Append(":" + strPP + "\r\n");
                }
                tongJi = 0;
                sData = "";
                for (int i = 0; i <= 28; i += 4)
                {
                    sTmp = "";
                    sTmp += dataBuffer[k, i + 2];
                    sTmp += dataBuffer[k, i + 3];
                    sTmp += dataBuffer[k, i];
                    sTmp += dataBuffer[k, i + 1];
                    if (sTmp == sDefault)
                    {
                        tongJi++;
                    }
                    sData += sTmp;
                }
                // Eight matches mean the line is pure fill, so it is not written.
                if (tongJi != 8)
                {
                    String pos = tool.intToHex((k % sPage) * 16);
                    for (; pos.Length < 4; pos = "0" + pos) ;
                    sData = "10" + pos + "00" + sData;
                    string sPPCheck = tool.checkSumNot(sData);
                    if (sPPCheck.Length == 1)
                    {
                        sPPCheck = "0" + sPPCheck;
                    }
                    sData += sPPCheck;
                    sbSaveData.Append(":" + sData + "\r\n");
                }
            }

            return sbSaveData.ToString();
        }

        /// <summary>
        /// Reads the chip and option records of a project file. The text is cut at ':', so anything
        /// before the first ':' is skipped. Each record gives its length at 0, its type at 6, and
        /// that many character pairs of data from 8, matching how getSaveChipInformation counts.
        /// The 0E record must come after the 0F one, because changeSelectChip replaces the current
        /// chip and the option goes to whichever chip is current; saveProject writes them in that
        /// order.
        /// </summary>
        public void loadProjectData(String fileName)
        {
            using (StreamReader sr = File.OpenText(fileName))
            {
                string s = sr.ReadToEnd();
                string[] HexList = s.Split(':');
                int Length = 0;
                string tagType = "";
                string Data = "";
                for (int i = 1; i < HexList.Length; i++)
                {
                    Length = System.Convert.ToInt32(HexList[i].Substring(0, 2), 16);
                    tagType = HexList[i].Substring(6, 2);
                    Data = HexList[i].Substring(8, 2 * Length);
                    switch (tagType)
                    {
                        case ("0F"):
                            {
                                if (Data.StartsWith("*"))
                                {
                                    Data = Data.Substring(1);
                                }
                                // A 0F record switches the selected chip, which rebuilds the
                                // buffer. Records of other types are ignored here, and the data
                                // itself is loaded afterwards through controller.openFile. A chip
                                // that is not in the list stops the load.
                                ChipInformation chip = chipInfoManage.getChipByName(Data);
                                if (chip == null)
                                {
                                    MessageBox.Show("不支持芯片类型：" + Data, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    return;
                                }
                                this.changeSelectChip(chip);
                                break;
                            }
                        case ("0E"):
                            {
                                currentChip.CurrentOption = Data;
                                break;
                            }
                    }
                }
                sr.Close();
            }
            this.controller.openFile(fileName);
        }

        /// <summary>
        /// The names come from the current language, so autoRunItem values saved under another
        /// language match no entry and map to -1.
        /// </summary>
        public void initAllAutoRunItem()
        {
            allAutoItem = new string[6];
            allAutoItem[0] = languageRes.getResString("autoItem00");
            allAutoItem[1] = languageRes.getResString("autoItem01");
            allAutoItem[2] = languageRes.getResString("autoItem02");
            allAutoItem[3] = languageRes.getResString("autoItem03");
            allAutoItem[4] = languageRes.getResString("autoItem04");
            allAutoItem[5] = languageRes.getResString("autoItem05");
        }

        /// <summary>
        /// Puts the empty-string marker back in every slot.
        /// </summary>
        public void ClearSelectedAutoRunItem()
        {
            for (int k = 0; k < autoRunItem.Length; k++)
            {
                this.autoRunItem[k] = "";
            }
        }

        /// <summary>
        /// Returns the position of an exact name match in allAutoItem, or -1 when nothing matches,
        /// which includes an empty slot.
        /// </summary>
        public int getAutoItemId(string item)
        {
            int rb = -1;

            int mcnt = allAutoItem.Count();
            for (int k = 0; k < mcnt; k++)
            {
                if (item == allAutoItem[k])
                {
                    rb = k;
                    break;
                }

            }
            return rb;
        }

        public ChipInformation getCurrentChip()
        {
            return this.currentChip;
        }

        /// <summary>
        /// Shows up to two modal notices during chip selection: one for chips that need option
        /// programming and one for chips whose id name ends in _ISP.
        /// </summary>
        public void showChipSpecialInfo()
        {
            if (this.CurrentChip.NeedOptionProgram)
            {
                MessageBox.Show(this.languageRes.getResString("string089"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2);
            }
            if (this.currentChip.ChipIdName.EndsWith("_ISP"))
            {
                MessageBox.Show(this.languageRes.getResString("string090"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2);              
            }
        }

        //装载保存数据，如当前芯片、自动过程选中项目
        public void loadSavedData()
        {
            // Reads autoRunItem, lastChipName and chipRecord from DataSaveFile.xml and keeps the
            // document for saveCurrentData. Lists are joined with '-' and end with '-': 'A-B-'
            // splits into A, B and an empty string, and the empty entry ends the copy. A seventh
            // auto-run entry makes the autoRunItem index throw.
            currentDataDoc = new XmlDocument();
            currentDataDoc.Load(StartUpPath + "/data/DataSaveFile.xml");

            XmlNode root = currentDataDoc.DocumentElement;
            XmlNodeList children = root.ChildNodes;

            string[] sRunitem;
            string current;
            string[] sItemRecord;

            foreach (XmlNode child in children)
            {
                switch (child.Name)
                {
                    case "autoRunItem":
                        current = child.InnerText;
                        sRunitem = current.Split(new char[]{'-'});
                        for (int k = 0; k < sRunitem.Length; k++)
                        {
                            if (sRunitem[k] == "")
                            {
                                break;
                            }
                            this.autoRunItem[k] = sRunitem[k];
                        }
                        break;
                    case "lastChipName":
                        this.LastChipName = child.InnerText;
                        break;
                    case "chipRecord":
                        current = child.InnerText;
                        sItemRecord = current.Split(new char[] { '-' });
                        for (int k = 0; k < sItemRecord.Length; k++)
                        {
                            if (sItemRecord[k] == "")
                            {
                                break;
                            }
                            this.ChipRecordList.Add(sItemRecord[k]);
                        }
                        break;
                }
            }           
        }

        //保存当前数据------------------
        public void saveCurrentData()
        {

            // Writes the three values back into the elements that loadSavedData found; an element
            // missing from the file is not created. Auto-run items are written without empty
            // slots, so A, B and four empty slots give 'A-B-'. The file is saved to the same path
            // it was read from.
            XmlNode root = currentDataDoc.DocumentElement;
            XmlNodeList children = root.ChildNodes;

            string sRunitem;
            string sChipRecord;

            foreach (XmlNode child in children)
            {
                switch (child.Name)
                {
                    case "autoRunItem":
                        sRunitem = "";
                        for (int k = 0; k < autoRunItem.Length; k++)
                        {
                            if (autoRunItem[k] != "")
                            {
                                sRunitem += autoRunItem[k] + "-";
                            }
                        }
                        child.InnerText = sRunitem;
                        break;
                    case "lastChipName":
                        child.InnerText = currentChip.ChipName;
                        break;
                    case "chipRecord":
                        sChipRecord = "";
                        foreach (string s in this.ChipRecordList)
                        {
                            sChipRecord += s + "-";
                        }
                        child.InnerText = sChipRecord;
                        break;
                }
            }           

            currentDataDoc.Save(StartUpPath + "/data/DataSaveFile.xml");
        }

//---------------新增功能函数---------------------------
        //序号设置函数---------------
        public void openAutoNumSetForm()
        {
            // AutoNumSetForm works on this model directly. Afterwards the log shows whether
            // auto-numbering is on and the current count.
            new AutoNumSetForm(this).ShowDialog();
            if (this.IsAutoNum)
            {
                this.controller.appendTipInformation(this.languageRes.getResString("string137") + "," + this.languageRes.getResString("string120") + "：" + this.AutoNumCount);
            }
            else
            {
                controller.appendTipInformation(this.languageRes.getResString("string138"));
            }
        }

        /// <summary>
        /// Advances by one step. getAutoNumString is called only for the log message it prints.
        /// </summary>
        public void increaseAutoNum()
        {
            this.AutoNumValue += (ulong)this.AutoNumIncrement;
            this.AutoNumCount += 1;
            getAutoNumString();
        }

        /// <summary>
        /// Steps back unless the value is already at or below AutoNumStartValue.
        /// </summary>
        public void decreaseAutoNum()
        {
            if (this.AutoNumValue <= this.AutoNumStartValue)
            {
                MessageBox.Show(this.languageRes.getResString("string118"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button2);
                return;
            }
            this.AutoNumValue -= (ulong)this.AutoNumIncrement;
            this.AutoNumCount -= 1;
            getAutoNumString();
        }

        /// <summary>
        /// Builds the hex text written into the auto-number words. Each word keeps its first byte
        /// from the buffer and takes one byte of the number, most significant first. Example: start
        /// 0, end 1, value 0x1234 from UlongToHexstring as 1234, buffer words AB00 CD00; CD and
        /// then AB are inserted to give AB12CD34, i.e. words AB12 and CD34. Every call also logs
        /// the number and the count.
        /// </summary>
        public string getAutoNumString()
        {
            int autoNumLen = this.AutoNumEndAddress - this.AutoNumStartAddress + 1;
            string s = tool.UlongToHexstring(this.AutoNumValue);
            // Pads the number on the left to two hex digits per word.
            for (; s.Length < autoNumLen * 2; s = "0" + s) ;
            string hex = bufferData.getHexDataString().Substring(4 * this.AutoNumStartAddress, 4 * autoNumLen);
            for (int i = autoNumLen; i >= 1; i--)
            {
                
                String aa = hex.Substring(4 * (i-1), 4);
                s = s.Insert(2 * (i-1), aa.Substring(0, 2));
            }
            this.controller.appendTipInformation(this.languageRes.getResString("string117") + "：" + s + "," + this.languageRes.getResString("string120") + "：" + this.AutoNumCount);
            return s;
        }

        /// <summary>
        /// Sends the auto number with command 15, sub-type 02. The header carries byte address
        /// StartAddress*2 and byte length words*2. The number block is padded with
        /// DefaultFillString to 1024 characters and followed by the checksum of the unpadded
        /// number. Example: start 2 and end 4 give 00000004 and 0006. Convert.ToString(…, 16) gives
        /// lower-case digits, so start 5 yields 0000000a.
        /// </summary>
        public void downloadAutoNum()
        {
            controller.appendTipInformation(" ------------------------------\n");
            controller.appendTipInformation(languageRes.getResString("string119"));

            string strTemp = strCommandHead + "150213";
            string sAddress = System.Convert.ToString(this.AutoNumStartAddress * 2, 16);
            for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
            strTemp += sAddress;
            sAddress = System.Convert.ToString((AutoNumEndAddress - AutoNumStartAddress + 1) * 2, 16);
            for (; sAddress.Length < 4; sAddress = "0" + sAddress) ;
            strTemp += sAddress;
            string dataString = getAutoNumString();
            string sCheckSum =tool.calCheckSum(dataString) ;
            for (; dataString.Length < 1024; dataString += CurrentChip.DefaultFillString) ;
            dataString += sCheckSum;

            strTemp += dataString;
            strTemp += GetStrIsLastAutoItem();
            strTemp += GetStrNeedBee();
            strTemp += GetStrIsAutoNum();
            strTemp += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strTemp += tool.calCheckSum(strTemp);

            sendCommand(strTemp, 1044, 2000);  
        }

        //保存工程文件
        public void SaveAsProject(String name, String path)
        {
            // Creates name.xml in path from the template data\Project.xml, overwriting any
            // existing file, then fills it from the current chip and buffer.
            this.CurrentProject = new Project();
            this.CurrentProject.Name = name;
            this.CurrentProject.Path = path;
            File.Copy(StartUpPath + "\\data\\Project.xml", this.CurrentProject.Path + "\\" + this.CurrentProject.Name + ".xml", true);

            this.SaveProjectFile(ModelDLL.ProjectSaveType0, "");
        }

        /// <summary>
        /// Fills the top-level elements that the template provides; elements it lacks are not
        /// created. Type 1 stores the given hex file's text as programData, and type 0 stores the
        /// buffer as Intel HEX with an end record. The chip name is also copied into
        /// CurrentProject.
        /// </summary>
        public void SaveProjectFile(int saveType, String strHexFile)
        {
            this.ProjectDoc = new XmlDocument();
            this.ProjectDoc.Load(CurrentProject.Path + "\\" + this.CurrentProject.Name + ".xml");
            XmlNode root = ProjectDoc.DocumentElement;
            XmlNodeList children = root.ChildNodes;

            foreach (XmlNode child in children)
            {
                switch (child.Name)
                {
                    case "projectName":
                        child.InnerText = CurrentProject.Name;
                        break;
                    case "chip":
                        this.CurrentProject.ChipName = this.CurrentChip.ChipName;
                        child.InnerText = CurrentProject.ChipName;
                        break;
                    case "option":
                        child.InnerText = CurrentChip.CurrentOption;
                        break;
                    case "optionString":
                        child.InnerText = CurrentChip.OptionString;
                        break;
                    case "userID":
                        child.InnerText = CurrentChip.UserID;
                        break;
                    case "userIdCheckSum":
                        child.InnerText = CurrentChip.IsUserIDSaveCheckSum.ToString();                      
                        break;
                    case "programData":
                        StringBuilder sbSaveData = new StringBuilder();
                        if (ProjectSaveType1 == saveType)
                        {
                            sbSaveData.Append(tool.readTxtFile(strHexFile));
                        }
                        else
                        {
                            sbSaveData.Append(getSaveDataString());
                            sbSaveData.Append(":00000001FF\n");
                        }
                        child.InnerText = sbSaveData.ToString();                        
                        break;
                }
            }             
            this.ProjectDoc.Save(CurrentProject.Path + "\\" + this.CurrentProject.Name + ".xml");

        }

        /// <summary>
        /// Creates a project without dialogs from a chip name, option string and hex file path.
        /// Returns 1 on success, 2 for an unknown chip, and 3 when the option length differs from
        /// the chip's default option. The project file goes next to the hex file with the same base
        /// name: C:\work\demo.hex gives demo.xml in C:\work.
        /// </summary>
        public int CommandGenerateProjectFile(string chipName, string option, string path)
        {
            int flag = 1;
            this.CurrentChip = this.chipInfoManage.getChipByName(chipName);
            if (this.CurrentChip == null)
            {
                flag = 2;
            }
            else
            {
                if (option.Length != this.CurrentChip.DefaultOption.Length)
                {
                    flag = 3;
                }
                else
                {
                    this.CurrentChip.CurrentOption = option;
                    this.CurrentChip.UpdateOptionStringWithOption(option);

                    //获取工程文件名
                    string sFolder = Directory.GetParent(path).ToString();
                    string sName = path.Substring(sFolder.Length);
                    if (sName.StartsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        sName = sName.Substring(1);
                    }
                    // The project name is the file name up to its last dot. A name with no dot
                    // makes LastIndexOf return -1, and Substring then throws.
                    sName = sName.Substring(0, sName.LastIndexOf(".")); 
                    this.CommandSaveAsProject(sName, path);
                }
            }
            return flag;
        }

        /// <summary>
        /// path is the hex file: its folder becomes the project path, and its text becomes
        /// programData.
        /// </summary>
        public void CommandSaveAsProject(String name, String path)
        {
            this.CurrentProject = new Project();
            this.CurrentProject.Name = name;
            this.CurrentProject.Path = Directory.GetParent(path).ToString();
            File.Copy(StartUpPath + "\\data\\Project.xml", this.CurrentProject.Path + "\\" + this.CurrentProject.Name + ".xml", true);

            this.SaveProjectFile(ModelDLL.ProjectSaveType1, path);
        }

        /// <summary>
        /// Loads a project XML in two passes. The first finds the chip, and the second applies user
        /// id, option, option string, checksum setting and program data to it. Chips of up to 16384
        /// words that need a download are then offered one, and other chips get setOption. A file
        /// without a chip element keeps the current chip.
        /// </summary>
        public void LoadProject(string file)
        {
            this.CurrentProject = new Project();            
            this.ProjectDoc = new XmlDocument();
            this.ProjectDoc.Load(file);
            XmlNode root = this.ProjectDoc.DocumentElement;
            String sData = "";
            this.CurrentProject.Path = Directory.GetParent(file).ToString(); 
            XmlNodeList children = root.ChildNodes;
            ChipInformation lastChip = this.CurrentChip;
            foreach (XmlNode child in children)
            {
                switch (child.Name)
                {
                    case "chip":
                        this.CurrentProject.ChipName = child.InnerText;
                        this.CurrentChip = this.chipInfoManage.getChipByName(this.CurrentProject.ChipName);
                        break;
                }
            }
            // A chip that is not in the list keeps the current chip and loads nothing.
            if (this.CurrentChip == null)
            {
                this.CurrentChip = lastChip;
                MessageBox.Show("不支持芯片类型：" + this.CurrentProject.ChipName, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                return;
            }
            foreach (XmlNode child in children)
            {
                switch (child.Name)
                {

                    case "userID":
                        this.CurrentChip.UserID = child.InnerText;
                        break;                 
                    case "option":
                        this.CurrentChip.CurrentOption = child.InnerText;
                        break;
                    case "optionString":
                        this.CurrentChip.OptionString = child.InnerText;
                        this.CurrentChip.updateWithOptionString(this.CurrentChip.OptionString);
                        break;
                    case "userIdCheckSum":
                        // Any text other than TRUE, in any letter case, turns the setting off.
                        if (child.InnerText.ToUpper() == "TRUE")
                        {
                            this.CurrentChip.IsUserIDSaveCheckSum = true;
                        }
                        else
                        {
                            this.CurrentChip.IsUserIDSaveCheckSum = false;
                        }
                        break;
                    case "programData":
                        sData = child.InnerText;
                        break;
                }
            }
            
            
            // changeSelectChip creates a fresh buffer, so the program data must be loaded after
            // it.
            this.changeSelectChip(this.CurrentChip);
            this.bufferData.loadDataString(sData);
            this.CurrentChip.HaveLoadFile = true;
            UpdateInfoAfterSetOption();
            //----------检查工程芯片容量，如果容量小于16K，下载文件
            if (this.CurrentChip.RomCapacity <= 16384 && this.CurrentChip.NeedDownload)
            {
                if (DialogResult.Yes == MessageBox.Show("工程加载成功，是否下载缓冲区的程序数据？"
                    , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2))
                {
                    downloadHexData();                  
                }
            }
            else
            {
                setOption();
            }
        }

        /// <summary>
        /// Imports an older hex-based project. The chip name and configuration come from special
        /// records found by the two helpers. The configuration is byte-swapped and padded with F to
        /// 1024 characters to form the option string. The data is read by
        /// bufferData.loadHexFileConfig after changeSelectChip has built the new buffer. An unknown
        /// chip stops with a message before anything changes.
        /// </summary>
        public  void LoadOldProject(string file)
        {
            string strChip = GetChipNameFromOldProject(file);
            ChipInformation chip2=chipInfoManage.getChipByName(strChip);
            if (chip2 == null)
            {
                MessageBox.Show("TPStudio 2.0不支持芯片类型："+strChip, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button2);
                return;
            }

            this.CurrentProject = new Project();
            this.CurrentProject.ChipName = strChip;
            CurrentChip = chip2;

            string s = tool.SwitchHighLowByte(GetConfigFromOldProject(file));
            for (; s.Length < 1024; s+="F");
            this.CurrentChip.OptionString = s;
            this.CurrentChip.updateWithOptionString(this.CurrentChip.OptionString);
            this.changeSelectChip(this.CurrentChip);
            this.bufferData.loadHexFileConfig(file);

            this.CurrentChip.HaveLoadFile = true;
            UpdateInfoAfterSetOption();
            //----------检查工程芯片容量，如果容量小于16K，下载文件
            if (this.CurrentChip.RomCapacity <= 16384 && this.CurrentChip.NeedDownload)
            {
                if (DialogResult.Yes == MessageBox.Show("工程加载成功，是否下载缓冲区的程序数据？"
                    , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2))
                {
                    downloadHexData();
                }
            }
            else
            {
                setOption();
            }
        }

        /// <summary>
        /// Walks the Intel HEX records, taking the upper address from type 04 records, and finds
        /// the type 00 record at FFFF0001. The name is the first half of that record's data
        /// characters, as they stand; with no such record the name is empty. The address is
        /// compared as text, so the file's digits must be upper case to match.
        /// </summary>
        public string GetChipNameFromOldProject(string file)
        {
            string sName ="";

            using (StreamReader sr = File.OpenText(file))
            {
                string s = sr.ReadToEnd();
                string[] HexList = s.Split(':');
                int Length = 0;
                string addr = "";
                
                string tagType = "";
                string Data = "";
                string segment="";

                for (int i = 1; i < HexList.Length; i++)
                {
                    Length = System.Convert.ToInt32(HexList[i].Substring(0, 2), 16);
                    addr = HexList[i].Substring(2, 4);
                    tagType = HexList[i].Substring(6, 2);
                    Data = HexList[i].Substring(8, 2 * Length);
                    string CRC = HexList[i].Substring(8 + 2 * Length, 2);
                    switch (tagType)
                    {

                        case ("04"):
                            {
                                segment = HexList[i].Substring(8, 4);
                                break;
                            }
                        case ("00"):
                            {
                                addr = segment + addr;
                                if (addr == "FFFF0001")
                                {
                                    //获取芯片名称
                                    sName = Data.Substring(0, Data.Length/2);
                                }
                                break;
                            }
                    }
                }
                sr.Close();
            }
            return sName;         
        }

        /// <summary>
        /// Same walk as GetChipNameFromOldProject. Returns the full data of the record at FFFF0000,
        /// or an empty string.
        /// </summary>
        public string GetConfigFromOldProject(string file)
        {
            string sConfig = "";

            using (StreamReader sr = File.OpenText(file))
            {
                string s = sr.ReadToEnd();
                string[] HexList = s.Split(':');
                int Length = 0;
                string addr = "";

                string tagType = "";
                string Data = "";
                string segment = "";

                for (int i = 1; i < HexList.Length; i++)
                {
                    Length = System.Convert.ToInt32(HexList[i].Substring(0, 2), 16);
                    addr = HexList[i].Substring(2, 4);
                    tagType = HexList[i].Substring(6, 2);
                    Data = HexList[i].Substring(8, 2 * Length);
                    string CRC = HexList[i].Substring(8 + 2 * Length, 2);
                    switch (tagType)
                    {

                        case ("04"):
                            {
                                segment = HexList[i].Substring(8, 4);
                                break;
                            }
                        case ("00"):
                            {
                                addr = segment + addr;
                                if (addr == "FFFF0000")
                                {
                                    sConfig = Data;
                                }
                                break;
                            }
                    }
                }
                sr.Close();
            }
            return sConfig;
        }

        /// <summary>
        /// Appends a chip name not yet listed and drops the oldest beyond five; a name already
        /// listed keeps its place. Example: with five names stored, adding a sixth pushes out the
        /// first.
        /// </summary>
        public void AddChipToRecord(ChipInformation chip)
        {
            if (!this.ChipRecordList.Contains(chip.ChipName))
            {
                this.ChipRecordList.Add(chip.ChipName);
                if (this.ChipRecordList.Count > 5)
                {
                    this.ChipRecordList.RemoveAt(0);

                }
            }
            
        }

        /// <summary>
        /// Sends the offline auto-number settings with command 16, sub-type 02, filling the address
        /// and length fields with three copies of DefaultFillString. The block holds 55AA, then
        /// byte address (8), byte length (4), maximum count (8) and increment (4), then notString
        /// of those 24 characters, then 00000000. It continues with the number padded with F to 32,
        /// FFFFFFFF, and the notString of the number padded the same way, then DefaultFillString up
        /// to 1024. Example: start 2, end 4, count 1, step 1 give 00000004 0006 00000001 0001.
        /// </summary>
        public void SetAutoNumOfflineMode()
        {
            controller.appendTipInformation(" ------------------------------\n");
            controller.appendTipInformation("设置脱机自动序号");

            string strTemp = strCommandHead + "160213";
            for (int k = 0; k < 3; k++)
            {
                strTemp += CurrentChip.DefaultFillString;
            }
            string dataString = "";
            
            dataString += "55AA";
            string sAddress = System.Convert.ToString(this.AutoNumStartAddress * 2, 16);
            for (; sAddress.Length < 8; sAddress = "0" + sAddress) ;
            dataString += sAddress;
            string sLength = System.Convert.ToString((AutoNumEndAddress - AutoNumStartAddress + 1) * 2, 16);
            for (; sLength.Length < 4; sLength = "0" + sLength) ;
            dataString += sLength;
            string sMaxTime = System.Convert.ToString(this.AutoNumOfflineMaxTime, 16);
            for (; sMaxTime.Length < 8; sMaxTime = "0" + sMaxTime) ;
            dataString += sMaxTime;          
            string sIncrement = Convert.ToString(this.AutoNumIncrement, 16);
            for (; sIncrement.Length < 4; sIncrement = "0" + sIncrement) ;
            dataString += sIncrement;
            dataString += tool.notString(sAddress + sLength + sMaxTime + sIncrement);
            dataString += "00000000";
            string sData = getAutoNumString();
            string sCheckSum = tool.calCheckSum(sData);
            string sDataInverse = tool.notString(sData);
           
            for (; sData.Length < 32; sData += "F") ;
            for (; sDataInverse.Length < 32; sDataInverse += "F") ;

            dataString += sData + "FFFFFFFF" + sDataInverse;
            for (; dataString.Length < 1024; dataString += CurrentChip.DefaultFillString) ;
            strTemp += dataString;
            // The checksum slot holds the checksum of the unpadded number only, not of the whole
            // block.
            strTemp += sCheckSum;
            strTemp += GetStrIsLastAutoItem();
            strTemp += GetStrNeedBee();
            strTemp += GetStrIsAutoNum();
            strTemp += GetStrNeedPinCheck(runPara.NeedPinCheck);
            strTemp += tool.calCheckSum(strTemp);

            sendCommand(strTemp, 1044, 2000);  
        }

        /// <summary>
        /// Command 05. analyseChipInformation compares the chip information in the reply before the
        /// send returns.
        /// </summary>
        public void ReadChipInfo()
        {
            string sSendCommand = strCommandHead + "0500130000000000000000";
            sSendCommand += GetStrIsLastAutoItem();
            sSendCommand += GetStrNeedBee();
            sSendCommand += GetStrIsAutoNum();
            sSendCommand += GetStrNeedPinCheck(runPara.NeedPinCheck);
            sSendCommand += tool.calCheckSum(sSendCommand);
            IsSuccess = false;
            this.sendCommandBigBuffer(sSendCommand, 1044, 2000);
        }

        /// <summary>
        /// Downloads the chip information and time file only when the device's copy differs. The
        /// flag is set first and only a fully matching 05 reply clears it, so no reply or a bad
        /// frame leads to the download.
        /// </summary>
        public void checkChipInfo()
        {
             NeedDownloadTimeFile = true;
             ReadChipInfo();
             if (NeedDownloadTimeFile)
             {
                 downloadChipInfoAndTimeFile();
             }
        }

    }
}
