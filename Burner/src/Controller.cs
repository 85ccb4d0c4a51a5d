/*
 * Sits between the window and the model. Methods for user actions pass straight to IModel, and
 * methods that update the display pass text straight to UserInterfaceView. Apart from the two
 * references set in the constructor, it keeps only an optional EEpromDataForm, assigned through
 * EEPromForm. Several method names differ from the model calls they make, so check the call before
 * assuming what a method runs.
 */
using System.Windows.Forms;

namespace Burner
{
    public class Controller
    {
        private UserInterfaceView userInterface;
        private IModel model;
        /// <summary>
        /// Stays null until EEPromForm is assigned.
        /// </summary>
        private EEpromDataForm eepromForm;          //eeprom编辑界面

        /// <summary>
        /// Neither argument is checked, so a null only fails at the first call that forwards to it.
        /// </summary>
        public Controller(UserInterfaceView userInterface, IModel model)
        {
            this.userInterface = userInterface;
            this.model = model;
        }

        /**
         * 打开文件，必须使用controller打开
         */
        public void openFile(string fileName)
        {
            model.openFile(fileName);
        }

        public void openOldFile(string fileName)
        {
            // Separate from openFile; each forwards to its own model method.
            model.openOldFile(fileName);
        }

        public IModel getModel()
        {
            return model;
        }

        /// <summary>
        /// Returns the same view instance passed to the constructor.
        /// </summary>
        public UserInterfaceView UserView
        {
            get
            {
                return userInterface;
            }
        }

        public void saveFile(string file)
        {
            model.saveFile(file);
        }


        public void appendTipInformation(string tips)
        {
            // The tips text goes to the view's general updateView method.
            userInterface.updateView(tips);
        }

        public void appendSeparator()
        {
            userInterface.appendSeparator();
        }
        
        public void updateChipInformation(string information)
        {
            userInterface.updateChipInformation(information);
        }

        public void updateFileInformation(string information)
        {
            userInterface.updateFileInformation(information);
        }

        public void updateOption(string option)
        {
            userInterface.updateOption(option);
        }

        /**
         * 编辑数据
         */
        public void dataEdit()
        {
            model.dataEdit();
        }

        public void readOption()
        {
            model.readOption();
        }

        public void eraseChip()
        {
            model.eraseChip();
        }

        public void spaceCheck()
        {
            model.spaceCheck();
        }
        public void chipProgram()
        {
            // Calls the model's ChipProgramNew, and chipCheck below calls ChipCheckNew.
            model.ChipProgramNew();
        }

        public void chipCheck()
        {
            model.ChipCheckNew();
        }

        public void optionProgram()
        {
            model.optionProgram();
        }

        public void encryptProgram()
        {
            model.encryptProgram();
        }

        public void test()
        {
            // Despite its name, this starts the download of the chip information and the time
            // file.
            model.downloadChipInfoAndTimeFile();
        }
 	
        public void downloadHexData()
        {
            model.downloadHexData();
        }

        public void readMemory()
        {
            // Forwards to readChipMemory in the model.
            model.readChipMemory();
        }

        public void updateCheckSumInformation(string information)
        {
            userInterface.updateCheckSumInformation(information);
        }

        public void autoRun()
        {
            model.autoRun();
        }

        public void autoDownload()
        {
            // Makes the same model call as downloadHexData.
            model.downloadHexData();
        }

        public void checkFirmwareVersion()
        {
            model.checkFirmwareVersion();
        }

        public void checkChipInfo()
        {
            model.checkChipInfo();
        }

        public void updateAutoRunItem()
        {
            // The only method that uses both sides: it reads the current auto-run item from the
            // model and hands it to the view.
            userInterface.updateAutoRunItem(model.getAutoRunItem());
        }

        public void readCheckSum()
        {
            model.readCheckSum();
        }

        public void updateFirmwareVerInfo(string information)
        {
            userInterface.updateFirmwareVer(information);
        }

        public void updateHardwareVerInfo(string information)
        {
            userInterface.updateHardwareVer(information);
        }

        public void setRunPara()
        {
            model.setRunPara();
        }

        public void closeWaitForm()
        {
            userInterface.closeWaitForm();
        }

        public void setViewTimerPause(bool flag)
        {
            // Only sets the view's TimerPauseFlag; the view decides what the flag changes.
            userInterface.TimerPauseFlag = flag;
        }

        public void exitSystem()
        {
            // Shuts down only the model through exitModel; the view is left alone here.
            model.exitModel();
        }

        public void enterMassiveManufacture()
        {
            model.enterMassiveMode();
        }

        public void exitMassiveManufacture()
        {
            model.exitMassiveMode();
        }

        public void updateMassiveInformation(string success, string failure, string rate)
        {
            userInterface.updateMassiveInformation(success, failure, rate);
        }

        public void openEEPromEditor()
        {
            model.openEEPromEditor();
        }

        public void changeChipUpdateUI()
        {
            userInterface.changeChipUpdateUI();
        }

        public void setEEFormInformation(string information)
        {
            // Throws NullReferenceException if EEPromForm has not been set first.
            eepromForm.setInformation(information);
        }

        /// <summary>
        /// Holds the form that setEEFormInformation writes to; setting it to null makes later
        /// writes throw.
        /// </summary>
        public EEpromDataForm EEPromForm
        {
            get
            {
                return eepromForm;
            }
            set
            {
                eepromForm = value;
            }
        }

        public void openAutoNumSetForm()
        {
            model.openAutoNumSetForm();
        }

        public void increaseAutoNum()
        {
            model.increaseAutoNum();
        }

        public void decreaseAutoNum()
        {
            model.decreaseAutoNum();
        }


        // 工程文件
        public void LoadProject(string file)
        {
            // Project files also come in old and current formats, each sent to a separate model
            // loader.
            model.LoadProject(file);
        }

        public void LoadOldProject(string file)
        {
            model.LoadOldProject(file);
        }
    }
}
