/*
 * Builds the chip catalogue by reading two XML files, one after the other, into the shared
 * chipList, so chips from the first file come before those from the second. Each child of a file's
 * root element becomes one ChipInformation. Its attributes fill the fixed fields, and its child
 * elements add option bits, input fields, the option string and flags that override the defaults.
 * Once every child has been read, the option state is finalised and the chip is appended.
 * getChipInfoList and getChipByName then read the filled list.
 */
using System.Collections.Generic;
using System.Xml;
using System;

namespace Burner
{
    /// <summary>
    /// Loads the chip catalogue once when constructed. Both data files must exist in the
    /// program's data folder, or the constructor throws.
    /// </summary>
    public class ChipInfoManage
    {
        // 芯片信息列表
        public List<ChipInformation> chipList = new List<ChipInformation>();

        /* 构造函数，初始化 */
        public ChipInfoManage()
        {            
            loadChipInfoFile(System.Windows.Forms.Application.StartupPath + "\\data\\ChipInformation.xml");
            loadChipInfoFile(System.Windows.Forms.Application.StartupPath + "\\data\\ChipInformationOpt.xml");     //新加入的带选项的chip信息
        }

        /* 读取option文件config */
        public void loadChipInfoFile(string file)
        {            
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(file);

            XmlNode nodeRoot = doc.DocumentElement;

            XmlNodeList rootNodes = nodeRoot.ChildNodes;

            // Every child of the root is read as a chip, so each must be an element that carries
            // all the attributes below. A missing attribute makes Attributes[...] null, and .Value
            // then throws.
            foreach(XmlNode node in rootNodes)
            {
                ChipInformation chip = new ChipInformation();
                // These defaults hold unless a matching child element below overrides them.
                chip.NeedOptionProgram = false;       // 缺省不需要写选项
                chip.NeedEncryptProgram = true;       // 需要写加密字
                chip.NeedRelease = true;              // 需要结束时重启
                chip.NeedDownload = true;             // 需要下载文件
                chip.ChipPictureName = "";            // 默认无图片
                chip.SpecialTip = "";                 // 暂且无提示
                chip.IsOfflineAutoNum = false;        // 缺省不是离线模式

                // config的chip属性
                chip.ChipName = node.Attributes["name"].Value;
                chip.ChipIdName = node.Attributes["id"].Value;
                chip.Classification = node.Attributes["classification"].Value;
                chip.RomType = node.Attributes["romType"].Value;
                chip.Pins = node.Attributes["pins"].Value;
                chip.EncapsulationType = node.Attributes["encapsulationType"].Value;
                chip.RomCapacity = int.Parse(node.Attributes["romCapacity"].Value);
                // The attribute is turned into a relative path, so "a.bin" becomes
                // "\timeFile\a.bin".
                chip.TimeFile = "\\timeFile\\" + node.Attributes["timeFile"].Value;
                chip.TimeSeriNum = node.Attributes["timeSeriNum"].Value;
                chip.UserID = node.Attributes["userIDDefault"].Value;
                chip.UserIDLocate = int.Parse(node.Attributes["userIDLocate"].Value);
                chip.UserIDLen = int.Parse(node.Attributes["userIDLen"].Value);
                chip.DefaultOption = node.Attributes["defaultOption"].Value;
                // CurrentOption starts as a copy of the default option and can be changed later
                // without losing the default.
                chip.CurrentOption = chip.DefaultOption;
                chip.OptionByteNum = int.Parse(node.Attributes["optionByteNum"].Value);
                chip.CommandBits = node.Attributes["commandBits"].Value;
                // EEPromStart and EEPromLen must parse as integers even when the chip has no
                // EEPROM.
                chip.StartEEProm = int.Parse(node.Attributes["EEPromStart"].Value);
                chip.SizeEEProm = int.Parse(node.Attributes["EEPromLen"].Value);
                chip.HasEEProm = false;
                // Only the exact value "1" enables the EEPROM; any other value, such as "true",
                // leaves it off.
                if("1" == node.Attributes["EEProm"].Value)
                {
                    chip.HasEEProm = true;
                }
                chip.OptionStringType = node.Attributes["optionStringType"].Value;
                chip.OptionFillString = "FF";
                // The fill string depends on CommandBits: "14" gives "3FFF", which is 14 one-bits.
                // "0" also changes OptionFillString to "00", and any value not listed, such as
                // "12", falls back to "FFFF".
                switch (chip.CommandBits)
                {
                    case "0":
                        chip.DefaultFillString = "0000";
                        chip.OptionFillString = "00";   // 用于option_bit中填充时的数据没有了的情况
                        break;
                    case "16":
                        chip.DefaultFillString = "FFFF";
                        break;
                    case "15":
                        chip.DefaultFillString = "7FFF";
                        break;
                    case "14":
                        chip.DefaultFillString = "3FFF";
                        break;
                    default:
                        chip.DefaultFillString = "FFFF";
                        break;
                }

                XmlNodeList childNodes = node.ChildNodes;

                // 读取chip的所有option
                foreach (XmlNode childNode in childNodes)
                {
                    // Elements are matched by name, and unknown names are skipped. A repeated
                    // optionBit or inputConfig adds another entry, while repeated scalar elements
                    // keep the last value.
                    switch (childNode.Name)
                    {
                        case "optionBit":
                            OptionBit optionBit = new OptionBit();
                            optionBit.Name = childNode.Attributes["name"].Value;
                            optionBit.SpecialType = int.Parse(childNode.Attributes["specialType"].Value);
                            optionBit.TextList = childNode.Attributes["textlist"].Value;
                            optionBit.Tip = childNode.Attributes["tips"].Value;
                            string bitlist = childNode.Attributes["bitList"].Value;
                            string locationlist = childNode.Attributes["locationList"].Value;
                            // The two lists are paired by index. For example, bitList "3;4" with
                            // locationList "7;8" gives Length 2 and a table {0: (7,3), 1: (8,4)}.
                            // locationList needs at least as many entries as bitList.
                            string[] bitArray = bitlist.Split(';');
                            string[] locationArray = locationlist.Split(';');

                            optionBit.Length = bitArray.Length; // 有几种情况使用多字节，如mc1175中的"07字节12bit"
                            for (int k = 0; k < bitArray.Length; k++)
                            {
                                BitLocation location = new BitLocation(int.Parse(locationArray[k]), int.Parse(bitArray[k]));
                                optionBit.LocationTable.Add(k, location);
                            }
                            chip.addOptionBit(optionBit);
                            break;
                        // The tooltip attribute here is named "tip", while optionBit reads "tips".
                        case "inputConfig":     // 如果是输入型数据，需要在这里增加数据
                            InputConfig optionInput = new InputConfig();
                            optionInput.Name = childNode.Attributes["name"].Value;
                            optionInput.SpecialType = int.Parse(childNode.Attributes["specialType"].Value);
                            optionInput.DefaultValue = childNode.Attributes["defaultText"].Value;
                            optionInput.CurrentValue = optionInput.DefaultValue;
                            optionInput.Tip = childNode.Attributes["tip"].Value;
                            optionInput.Location = int.Parse(childNode.Attributes["location"].Value);
                            optionInput.ByteNum = int.Parse(childNode.Attributes["byteNum"].Value);
                            optionInput.Min = int.Parse(childNode.Attributes["min"].Value);
                            optionInput.Max = int.Parse(childNode.Attributes["max"].Value);
                            chip.InputTypeList.Add(optionInput);
                            break;
                        case "optionString":
                            // Sets the default and the current option string together, so they
                            // match before updateOptionBit runs.
                            chip.DefaultOptString = childNode.InnerText;
                            chip.OptionString = chip.DefaultOptString;
                            break;
                        case "optionProgram":
                            // Only case-insensitive "TRUE" changes the flag; any other text keeps
                            // the default. The FALSE checks below work the same way.
                            if(childNode.InnerText.ToUpper() == "TRUE")
                            {
                                chip.NeedOptionProgram = true;
                            }
                            break;
                        case "encryptProgram":
                            if (childNode.InnerText.ToUpper() == "FALSE")
                            {
                                chip.NeedEncryptProgram = false;
                            }
                            break;
                        case "needDownload":
                            if(childNode.InnerText.ToUpper() == "FALSE")
                            {
                                chip.NeedDownload = false;
                            }
                            break;
                        case "pictureName":
                            chip.ChipPictureName = childNode.InnerText;
                            break;
                        case "specialTip":
                            chip.SpecialTip = childNode.InnerText;
                            break;
                        // The element name is spelled "encyptType". Both its text and its location
                        // attribute must parse as integers.
                        case "encyptType":
                            chip.EncryptType = int.Parse(childNode.InnerText);
                            chip.EncryptLocation = int.Parse(childNode.Attributes["location"].Value);
                            break;
                        case "offlineAutoNum":
                            if(childNode.InnerText.ToUpper() == "TRUE")
                            {
                                chip.IsOfflineAutoNum = true;
                            }
                            break;
                        case "release":
                            if(childNode.InnerText.ToUpper() == "FALSE")
                            {
                                chip.NeedRelease = false;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Runs after all child elements, so both calls see the complete set of option bits
                // and the final option string.
                chip.setDefaultOption();
                chip.updateOptionBit(chip.OptionString);
                chipList.Add(chip);
            }
        }

        /* 获得芯片列表 */
        public List<ChipInformation> getChipInfoList()
        {
            // Returns the live list rather than a copy, so any change a caller makes is seen by
            // this manager.
            return chipList;
        }

        /// <summary>
        /// Searches linearly with a case-sensitive, ordinal comparison. If a name appears in both
        /// files, the entry from the first file wins; if no chip matches, the result is null.
        /// </summary>
        public ChipInformation getChipByName(string chipName)
        {
            ChipInformation chip = null;
            foreach (ChipInformation item in chipList)
            {
                if (item.ChipName == chipName)
                {
                    chip = item;
                    break;
                }
            }

            return chip;
        }
    }
}
