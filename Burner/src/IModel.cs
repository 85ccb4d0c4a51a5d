/*
 * Declares the operations a model offers its Controller: opening and saving files and projects,
 * reading chip details, reading, writing and erasing EEPROM data, and running chip, option,
 * firmware and download actions. Most members return void, so those calls hand no result back to
 * the caller.
 */
using System;
using System.Collections.Generic;

namespace Burner
{
    public interface IModel
    {
        /// <summary>
        /// Gives the model the Controller instance it works with.
        /// </summary>
        void setController(Controller controller);

        //file
        void openFile(string fileName);

        void openOldFile(string fileName);

        void saveFile(string fileName);
        //NEW ADD 14.3.19
        List<ChipInformation> getChipInfoList();

        ChipInfoManage getChipInfoManage();

        /// <summary>
        /// EEPROM data is passed as a string here, and the same form is taken by writeEEPromData
        /// and returned by checkEEPromData.
        /// </summary>
        string readEEPromData();
        ChipInformation getCurrentChip();
        /// <summary>
        /// Passes the outcome of an EEPROM check in as a boolean.
        /// </summary>
        void confirmEECheck(bool result);

        //NEW ADD:14.12.7:快速生产加号
        void openAutoNumSetForm();
        void increaseAutoNum();
        void decreaseAutoNum();

        void setOption();

        void dataEdit();

        void readOption();

        void eraseChip();


        void spaceCheck();

        void ChipProgramNew();
        void ChipCheckNew();

        void optionProgram();

        void encryptProgram();

        void downloadTimeFile();

        void optionDownload();
        void clearEEBuffer();

        void updateFirmware();

        void readCheckSum();

        void autoRun();
        void autoDownload();
        void checkFirmwareVersion();

        string[] getAutoRunItem();

        void setRunPara();

        /// <summary>
        /// Takes a whole RunParameter, the type getRunPara returns.
        /// </summary>
        void updateRunPara(RunParameter runPara);

        RunParameter getRunPara();

        void downloadHexData();

        void readChipMemory();

        void downloadChipInfoAndTimeFile();

        void exitModel();

        void enterMassiveMode();

        void exitMassiveMode();

        void writeEEPromData(string data);

        void eraseEEPromData();

        string checkEEPromData();

        void openEEPromEditor();

        void saveProject(string file);

        void loadProjectData(string fileName);

        void SaveAsProject(string name, string path);

        void LoadProject(string file);
        void LoadOldProject(string file);
        //NEW ADD 14.8.26:检查芯片是否支持升级后的软件
        void checkChipInfo();
        /// <summary>
        /// The only member returning an int; chip name, option and output path all arrive as
        /// strings.
        /// </summary>
        int CommandGenerateProjectFile(String chipName,String option, String path);

    }
}
