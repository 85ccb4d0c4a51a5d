/*
 * Holds one chip's settings and keeps a hex option image (OptionString) in step with the per-field
 * option values, the user ID and the input configs. updateOption encodes: it expands the image to
 * '0'/'1' characters, writes each OptionBit value at its word/bit positions, converts back to hex,
 * applies the layout chosen by OptionStringType (complement words, duplicated halves, user ID
 * placement, CurrentOption extraction), and then writes InputConfig values at byte offsets.
 * updateWithOptionString goes the other way, decoding a given image into OptionBit values, UserID,
 * CurrentOption and input values. setDefaultOption and UpdateOptionStringWithOption patch only the
 * option words in place. Every step addresses fixed character offsets, so OptionString must keep
 * its length and hold only hex digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Burner
{
    /// <summary>
    /// Plain settings fields with property wrappers, plus the option-image routines; the layout
    /// methods read OptionStringType, OptionByteNum, UserIDLocate, UserIDLen, UserID and the two
    /// lists, so those must be set before updateOption or updateWithOptionString runs.
    /// </summary>
    public class ChipInformation
    {
        private string chipName;
        private string chipIdName;
        private string classification;
        private string romType;
        private string timeFile;
        private string timeSeriNum;
        private string encapsulationType;

        /// <summary>
        /// Recognised values of OptionStringType; each selects one layout in updateOption,
        /// updateWithOptionString and UpdateOptionStringWithOption, and any other value reaches a
        /// default branch that does nothing in each switch.
        /// </summary>
        private const string OptionType1 = "1";
        private const string OptionType2 = "2";
        private const string OptionType3 = "3";
        private const string OptionType4 = "4";
        private const string OptionType5 = "5";
        private const string OptionType6 = "6";
        private const string OptionType7 = "7";

        //NEW ADD 14.3.19
        private string defaultOption;
        /// <summary>
        /// Hex text of the option word or words as last extracted; layouts 1, 2 and 3 give 8
        /// characters when OptionByteNum is 4, layout 5 gives 2, and the others give 4.
        /// </summary>
        private string currentOption;
        /// <summary>
        /// The whole option image as hex characters, two per byte; every layout indexes it by fixed
        /// character offsets, so its length and alignment must survive each edit.
        /// </summary>
        private string optionString;
        /// <summary>
        /// Template image copied back into OptionString by setDefaultOption before the default
        /// option words are laid in.
        /// </summary>
        private string defaultOptString;
        private string userID;
        //NEW ADD 14.4.23
        private bool isUserIDSaveCheckSum = true;

        //NEW ADD 14.8.18
        private string beforeCaliFile;
        private string afterCaliFile;

        ////NEW ADD 14.8.19
        private string defaultFillString;

        ////NEW ADD 14.8.20
        private string commandBits;

        ////NEW ADD 14.8.21
        private string optionFillString;

        //NEW ADD 14.8.26
        private string caliString;

        //NEW ADD 14.8.29
        private string optionStringType;

        //NEW ADD 14.9.17
        private string chipPictureName;

        private string specialTip;

        //选项数据
        private int romCapacity;
        private string pins;

        /// <summary>
        /// Read as 2 or 4 by layouts 1, 2 and 3; layout 4 acts only on 2, and layouts 5, 6 and 7
        /// ignore it.
        /// </summary>
        private int optionByteNum;

        /// <summary>
        /// Size of the user ID in bytes; the layouts that use it replace UserIDLen*2 hex
        /// characters, while layout 2 always writes 16 characters whatever this holds.
        /// </summary>
        private int userIDLen;

        /// <summary>
        /// Byte offset of the user ID in the image; doubled to a hex character index before use, so
        /// 8 means characters 16 onward.
        /// </summary>
        private int userIDLocate;

        private bool canCali;

        private bool needCali;

        private double caliPrecision;

        private bool hasCaliTable;

        private int resistorCom;

        /// <summary>
        /// Option fields in the order they are applied; where two fields claim the same bit, the
        /// one later in the list wins in the update methods.
        /// </summary>
        private List<OptionBit> optionBitList;

        /// <summary>
        /// Byte-addressed values that updateOption writes into the padded image and
        /// updateWithOptionString reads back.
        /// </summary>
        private List<InputConfig> inputTypeList;


        private int encryptType;

        private int encryptLocation;

        private bool hasEEProm;

        private int startEEProm;

        private int sizeEEProm;


        private bool needOptionProgram;

        private bool needEncryptProgram;

        private bool needRelease;

        private bool needDownload;

        private bool haveLoadFile;

        private bool isOfflineAutoNum;
        public bool IsOfflineAutoNum
        {
            get { return isOfflineAutoNum; }
            set { isOfflineAutoNum = value; }
        }

        public bool NeedDownload
        {
            get { return needDownload; }
            set { needDownload = value; }
        }

        public string SpecialTip
        {
            get { return specialTip; }
            set { specialTip = value; }
        }

        public int EncryptLocation
        {
            get { return encryptLocation; }
            set { encryptLocation = value; }
        }

        public int EncryptType
        {
            get { return encryptType; }
            set { encryptType = value; }
        }

        public bool HaveLoadFile
        {
            get { return haveLoadFile; }
            set { haveLoadFile = value; }
        }

        public bool NeedRelease
        {
            get { return needRelease; }
            set { needRelease = value; }
        }

        public string ChipPictureName
        {
            get { return chipPictureName; }
            set { chipPictureName = value; }
        }

        public bool IsUserIDSaveCheckSum
        {
            get { return isUserIDSaveCheckSum; }
            set { isUserIDSaveCheckSum = value; }
        }

        public bool NeedEncryptProgram
        {
            get { return needEncryptProgram; }
            set { needEncryptProgram = value; }
        }

        public bool NeedOptionProgram
        {
            get { return needOptionProgram; }
            set { needOptionProgram = value; }
        }

        public string ChipIdName
        {
            get { return chipIdName; }
            set { chipIdName = value; }
        }

        public bool HasEEProm
        {
            get { return hasEEProm; }
            set { hasEEProm = value; }
        }

        public int StartEEProm
        {
            get { return startEEProm; }
            set { startEEProm = value; }
        }

        public int SizeEEProm
        {
            get { return sizeEEProm; }
            set { sizeEEProm = value; }
        }
        public string OptionStringType
        {
            get { return optionStringType; }
            set { optionStringType = value; }
        }

        public string OptionFillString
        {
            get { return optionFillString; }
            set { optionFillString = value; }
        }


        /// <summary>
        /// Get-only, so the list instance stays fixed for the object's life, but its contents can
        /// still be changed through the returned reference.
        /// </summary>
        public List<OptionBit> OptionBitList
        {
            get { return optionBitList; }
        }

        /// <summary>
        /// The image methods only read this list; entries are added through the returned reference.
        /// </summary>
        public List<InputConfig> InputTypeList
        {
            get { return inputTypeList; }
        }

        /// <summary>
        /// Both lists start empty rather than null, so the update loops and the Count checks work
        /// before anything is added.
        /// </summary>
        public ChipInformation()
        {
            optionBitList = new List<OptionBit>();
            inputTypeList = new List<InputConfig>();


            //NEW ADD
            caliString = "FFFF";
        }

        public string DefaultOptString
        {
            get { return defaultOptString; }
            set { defaultOptString = value; }
        }

        /// <summary>
        /// OTPROM or FLASHROM
        /// </summary>
        public string RomType
        {
            get { return romType; }
            set { romType = value; }
        }

        /// <summary>
        /// PA0~PA1/NONE
        /// </summary>
        public int ResistorCom
        {
            get { return resistorCom; }
            set { resistorCom = value; }
        }

        /// <summary>
        /// W1端口跳变组合参数
        /// </summary>
        public string CaliString
        {
            get { return caliString; }
            set { caliString = value; }
        }

        /// <summary>
        /// 选项出厂值(16进制)，用于当主控芯片与选项芯片交互时，为每个选项赋予出厂值。例如：000
        /// </summary>
        public string DefaultFillString
        {
            get { return defaultFillString; }
            set { defaultFillString = value; }
        }

        /// <summary>
        /// 下载PVALUE命令，例如:FF0
        /// </summary>
        public string CommandBits
        {
            get { return commandBits; }
            set { commandBits = value; }
        }

        /// <summary>
        /// 选项字节1或2
        /// </summary>
        public int OptionByteNum
        {
            get { return optionByteNum; }
            set { optionByteNum = value; }
        }

        /// <summary>
        /// Pickit2烧写前叠加文件TXT
        /// </summary>
        public string BeforeCaliFile
        {
            get { return beforeCaliFile; }
            set { beforeCaliFile = value; }
        }

        /// <summary>
        /// Pickit2烧写后叠加文件TXT
        /// </summary>
        public string AfterCaliFile
        {
            get { return afterCaliFile; }
            set { afterCaliFile = value; }
        }

        /// <summary>
        /// 是否可以进行校准。阻值配置，用于对rs232、onewire模式的校准
        /// </summary>
        public bool CanCali
        {
            get { return canCali; }
            set { canCali = value; }
        }

        /// <summary>
        /// 芯片名称("HC95F80AX");
        /// </summary>
        public string ChipName
        {
            get { return chipName; }
            set { chipName = value; }
        }

        /// <summary>
        /// 选项值;
        /// </summary>
        public string CurrentOption
        {
            get { return currentOption; }
            set { currentOption = value; }
        }


        /// <summary>
        /// 芯片分类("HY 8位机");
        /// </summary>
        public string Classification
        {
            get { return classification; }
            set { classification = value; }
        }

        /// <summary>
        /// ROM容量(KB)("2*2");
        /// </summary>
        public int RomCapacity
        {
            get { return romCapacity; }
            set { romCapacity = value; }
        }

        /// <summary>
        /// 引脚数("16");
        /// </summary>
        public string Pins
        {
            get { return pins; }
            set { pins = value; }
        }

        /// <summary>
        /// 封装型式("SSOP16/HSSOP18");
        /// </summary>
        public string EncapsulationType
        {
            get { return encapsulationType; }
            set { encapsulationType = value; }
        }

        /// <summary>
        /// 授时文件(编程进芯片链接授时文件)("B.HY08HA60.996.HX120.02.msm");
        /// </summary>
        public string TimeFile
        {
            get { return timeFile; }
            set { timeFile = value; }
        }

        /// <summary>
        /// 批次序号("1244");
        /// </summary>
        public string TimeSeriNum
        {
            get { return timeSeriNum; }
            set { timeSeriNum = value; }
        }

        /// <summary>
        /// 用户ID("0362");
        /// </summary>
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// 用户ID位置("8080"    "10-PODBLANK0之后8093"    "10-PODBLANK后8115"    "10-PODBLANK后8137"    "10-PODBLANK后4076");
        /// </summary>
        public int UserIDLocate
        {
            get { return userIDLocate; }
            set { userIDLocate = value; }
        }

        /// <summary>
        /// 用户ID长度(4B    2B    4B    4B    8B);
        /// </summary>
        public int UserIDLen
        {
            get { return userIDLen; }
            set { userIDLen = value; }
        }

        /// <summary>
        /// 芯片选项组合("108BF0000200108080001116208000");
        /// </summary>
        public string OptionString
        {
            get { return optionString; }
            set { optionString = value; }
        }

        /// <summary>
        /// 默认选项("10BF0200");
        /// </summary>
        public string DefaultOption
        {
            get { return defaultOption; }
            set { defaultOption = value; }
        }

        /// <summary>
        /// Appends without checking for duplicates; a field added twice is written twice, and the
        /// later write wins.
        /// </summary>
        public void addOptionBit(OptionBit optionBit)
        {
            optionBitList.Add(optionBit);
        }


        /// <summary>
        /// Layout 1: option word at hex 4..7 with its complement at 8..11, and with four option
        /// bytes a second word at 12..15 with its complement at 16..19; the user ID is placed last.
        /// Word n covers hex 4n..4n+3, so bits given WordNum 1 land in the option word.
        /// </summary>
        public void updateOptionType1()
        {
            // Works on a '0'/'1' character string so that single bits can be replaced by index;
            // each hex digit becomes four characters, so binary index b lies in hex digit b/4.
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                // Bit index 0 of valueString is the most significant bit of ValueBit, padded to
                // Length; for ValueBit 5 and Length 4 the string is "0101", so LocationTable key 1
                // writes '1'.
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                // A key is a bit index into valueString, with 0 the most significant; bits of the
                // field that have no key are never written and keep their old value in the image.
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    // The cast expects every value in LocationTable to be a BitLocation; any other
                    // object throws InvalidCastException.
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    // Bit positions are counted from the most significant end of each 16-bit word:
                    // word 1, bit 0 maps to binary index 16*1 + 15 = 31, the last bit of the
                    // second word.
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            // The hex string keeps its old length only if the input was all hex digits; a bit
            // position at or past the end of the binary string makes StringBuilder.Remove throw
            // ArgumentOutOfRangeException.
            OptionString = binaryToHexString(binaryStrB.ToString());

            // From here on, edits are in hex characters, not bits.
            binaryStrB = new StringBuilder(OptionString);

            // Any OptionByteNum other than 2 or 4 writes no complement and leaves currentOption as
            // it was.
            if (OptionByteNum == 2)
            {
                currentOption = OptionString.Substring(4, 4);
                // The inverted copy of the option word goes right after it: hex chars 4..7 hold
                // the option, 8..11 hold its bitwise complement, e.g. "10BF" is stored next to
                // "EF40".
                modifyStringBuilder(binaryStrB, 8, 4, notString(currentOption));
            }
            else if (OptionByteNum == 4)
            {
                string str;
                str = OptionString.Substring(4, 4);
                currentOption = str;
                str = notString(str);
                modifyStringBuilder(binaryStrB, 8, 4, str);
                // With four option bytes the second word sits at hex index 12 and its complement
                // at 16, so CurrentOption becomes eight hex characters.
                str = OptionString.Substring(12, 4);
                currentOption += str;
                str = notString(str);
                modifyStringBuilder(binaryStrB, 16, 4, str);
            }

            // The user ID is written last so it overwrites anything the option bits or complements
            // put in that range; UserIDLocate is in bytes, hence the doubling to hex characters.
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);

            // UserID must be exactly UserIDLen*2 hex characters; with UserIDLen 4, eight
            // characters are removed, and a six-character ID would pull every later offset back by
            // two.
            OptionString = binaryStrB.ToString();
        }


        /// <summary>
        /// Layout 2 stores each 16-bit word twice, as 8-character groups whose second half repeats
        /// the first. After the bit writes, the option word at hex 8 gets its complement at 16
        /// (with four bytes, a second word at 24 gets its complement at 32), all halves are then
        /// duplicated, and the user ID goes in as two duplicated halves.
        /// </summary>
        public void updateOptionType2()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    // Word 2i+1 is the second half of group i, so bits placed at odd WordNum
                    // values are overwritten by the duplication loop below; only even WordNum
                    // positions take effect.
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            binaryStrB = new StringBuilder(OptionString);
            // For OptionByteNum other than 2 or 4, no complement is written and currentOption
            // keeps its value, but the duplication and the user ID write still run.
            if (OptionByteNum == 2)
            {
                // In this layout each 8-hex-char group repeats its first 4 characters in the
                // second half, so option word 0 lives at index 8 and its complement at 16.
                currentOption = OptionString.Substring(8, 4);
                // Option "10BF" at hex 8..11 puts "EF40" at 16..19, and the duplication loop later
                // copies it to 20..23.
                modifyStringBuilder(binaryStrB, 16, 4, notString(currentOption));
            }
            else if (OptionByteNum == 4)
            {
                string str;
                str = OptionString.Substring(8, 4);
                currentOption = str;
                str = notString(str);
                modifyStringBuilder(binaryStrB, 16, 4, str);
                // The second option word is the first half of group 3 (hex 24); its complement is
                // the first half of group 4 (hex 32).
                str = OptionString.Substring(24, 4);
                currentOption += str;
                str = notString(str);
                modifyStringBuilder(binaryStrB, 32, 4, str);
            }

            OptionString = binaryStrB.ToString();

            binaryStrB = new StringBuilder(OptionString);

            // Copies the first half of every 8-character group into the second half, so the
            // complements written above are duplicated along with the option words.
            int wordNum = OptionString.Length / 8;
            // Integer division: characters past the last full 8-character group are not copied, so
            // in a 36-character image there are 4 groups and characters 32..35 stay as they are.
            string str1 = "";
            for (int i = 0; i < wordNum; i++)
            {
                str1 = OptionString.Substring(8 * i, 4);
                // Each copy reads from OptionString, the snapshot taken before the loop; this
                // matches the builder because the loop never changes a first half.
                modifyStringBuilder(binaryStrB, 8 * i + 4, 4, str1);

            }

            // Each 4-character half of the user ID is written twice in a row, matching the
            // duplicated-word layout; UserID must be at least 8 hex characters or Substring
            // throws.
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, 4, UserID.Substring(0, 4));
            modifyStringBuilder(binaryStrB, UserIDLocate * 2 + 4, 4, UserID.Substring(0, 4));
            modifyStringBuilder(binaryStrB, UserIDLocate * 2 + 8, 4, UserID.Substring(4, 4));
            modifyStringBuilder(binaryStrB, UserIDLocate * 2 + 12, 4, UserID.Substring(4, 4));

            // With UserID "12345678" and UserIDLocate 20, hex 40..55 end up as "1234123456785678",
            // the form updateWithOptionString reads back from offsets 0 and 8 of that range.
            OptionString = binaryStrB.ToString();
        }

        /// <summary>
        /// Layout 3 has no complement words: after the bit writes only the user ID is placed, and
        /// the option word or words are read straight from hex 4, four characters for two bytes and
        /// eight for four.
        /// </summary>
        public void updateOptionType3()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            binaryStrB = new StringBuilder(OptionString);
            // Here the user ID is written before CurrentOption is read, so an ID range overlapping
            // index 4 changes the reported option.
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);

            OptionString = binaryStrB.ToString();
            // Other OptionByteNum values leave CurrentOption unchanged.
            if (OptionByteNum == 2)
            {
                // With two option bytes, hex 4..7 is WordNum 1 under the bit placement above.
                CurrentOption = OptionString.Substring(4, 4);
            }
            else if (OptionByteNum == 4)
            {
                CurrentOption = OptionString.Substring(4, 8);
            }
        }


        /// <summary>
        /// Layout 4: the option word is word 0 (hex 0..3), and as in layout 3 the user ID is
        /// written before it is read.
        /// </summary>
        public void updateOptionType4()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            binaryStrB = new StringBuilder(OptionString);
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);

            OptionString = binaryStrB.ToString();
            if (OptionByteNum == 2)
            {
                // With OptionByteNum other than 2 this layout leaves currentOption unchanged.
                currentOption = OptionString.Substring(0, 4);
            }
        }

        /// <summary>
        /// Layout 5: a one-byte option held in the low byte of word 0.
        /// </summary>
        public void updateOptionType5()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            binaryStrB = new StringBuilder(OptionString);
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);

            // Hex 2..3 are binary positions 8..15, which the placement formula assigns to WordNum
            // 0, bits 7 down to 0.
            OptionString = binaryStrB.ToString();
            // One-byte option: only hex characters 2..3 are reported as the current option.
            currentOption = OptionString.Substring(2, 2);
        }

        /// <summary>
        /// Layout 6: option word at hex 8..11 (WordNum 2), followed at hex 12..15 by a copy whose
        /// low 10 bits are inverted; unlike layouts 3 to 5, currentOption is taken before the user
        /// ID is written.
        /// </summary>
        public void updateOptionType6()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            // Option "10BF" is 0001000010111111; keeping 000100 and inverting 0010111111 to
            // 1101000000 gives "1340" for hex 12..15.
            currentOption = OptionString.Substring(8, 4);
            // currentOption is four hex characters, so curString has 16 bits and the 6/10 split
            // covers all of it.
            string curString = hexToBinaryString(currentOption);
            // Only the low 10 bits of the 16-bit option word are inverted; the top 6 bits are
            // copied as they are into the word at hex index 12.
            curString = curString.Substring(0, 6) + notBinaryString(curString.Substring(6));
            curString = binaryToHexString(curString);

            // Rebuilt from OptionString, so hex 12..15 here still hold whatever the bit writes
            // left until the write below.
            binaryStrB = new StringBuilder(OptionString);
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);
            // The partly inverted word is written after the user ID, so it wins if the two ranges
            // overlap.
            modifyStringBuilder(binaryStrB, 12, 4, curString);
            OptionString = binaryStrB.ToString();
        }

        /// <summary>
        /// Layout 7: the same steps as layout 6, with an 11-bit inverted part.
        /// </summary>
        public void updateOptionType7()
        {
            StringBuilder binaryStrB = new StringBuilder(hexToBinaryString(OptionString));
            string valueString;
            foreach (OptionBit optionBit in optionBitList)
            {
                valueString = intToBinaryString(optionBit.ValueBit, optionBit.Length);
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    modifyStringBuilder(binaryStrB, 16 * bitloc.WordNum + (15 - bitloc.BitNum), 1, valueString.Substring(bit, 1));
                }
            }
            OptionString = binaryToHexString(binaryStrB.ToString());

            currentOption = OptionString.Substring(8, 4);
            string curString = hexToBinaryString(currentOption);
            // Like layout 6, but the complement covers the low 11 bits and keeps the top 5.
            curString = curString.Substring(0, 5) + notBinaryString(curString.Substring(5));
            // Option "10BF" keeps 00010 and inverts 00010111111 to 11101000000, which gives
            // "1740".
            curString = binaryToHexString(curString);

            binaryStrB = new StringBuilder(OptionString);
            modifyStringBuilder(binaryStrB, UserIDLocate * 2, UserIDLen * 2, UserID);
            modifyStringBuilder(binaryStrB, 12, 4, curString);
            OptionString = binaryStrB.ToString();
        }

        /// <summary>
        /// Encoding entry point: runs the layout named by OptionStringType and then overlays the
        /// input configs; OptionString and CurrentOption hold the results afterwards.
        /// </summary>
        public void updateOption()
        {
            // An unknown or null type leaves OptionString untouched apart from the input-config
            // pass below.
            switch (OptionStringType)
            {
                case OptionType1:
                    updateOptionType1();
                    break;
                case OptionType2:
                    updateOptionType2();
                    break;
                case OptionType3:
                    updateOptionType3();
                    break;
                case OptionType4:
                    updateOptionType4();
                    break;
                case OptionType5:
                    updateOptionType5();
                    break;
                case OptionType6:
                    updateOptionType6();
                    break;
                case OptionType7:
                    updateOptionType7();
                    break;
                default:
                    break;
            }

            // The padding below happens only when at least one input config exists, so the image
            // length depends on this list being non-empty; an image already 1024 or more
            // characters long is not shortened.
            if (InputTypeList.Count() > 0)
            {
                // Works on the image after the layout step, so input values overwrite anything the
                // layout wrote at the same bytes.
                StringBuilder sb = new StringBuilder(OptionString);
                // Input configs are addressed in a 512-byte image, so the string is padded with
                // "FF" bytes up to 1024 hex characters before they are written; an odd-length
                // string would end at 1025.
                while (sb.Length < 1024)
                {
                    sb.Append("FF");
                }
                int loc;
                int length;
                // Configs are applied in list order, so where ranges overlap the later config
                // wins.
                foreach (InputConfig input in InputTypeList)
                {
                    // Location and ByteNum are in bytes; CurrentValue must be exactly 2*ByteNum
                    // hex characters to keep the image length fixed.
                    loc = 2 * input.Location;
                    // Location 32 with ByteNum 2 replaces hex characters 64..67.
                    length = 2 * input.ByteNum;
                    modifyStringBuilder(sb, loc, length, input.CurrentValue);
                }
                OptionString = sb.ToString();
            }
        }

        /// <summary>
        /// Reverse of the bit placement in updateOptionType1..7: each field's bits are read back
        /// from the same word/bit positions, most significant bit at key 0.
        /// </summary>
        public void updateOptionBit(string option)
        {
            // option must be the whole hex image, not just the option word, because positions are
            // computed from WordNum across the full string; a position past its end makes
            // ElementAt throw.
            string binOption = hexToBinaryString(option);
            for (int index = 0; index < optionBitList.Count; index++)
            {
                // Each field is decoded on its own from the same binary image, so fields that
                // share bits all read the same values.
                OptionBit optionBit = optionBitList.ElementAt(index);
                string valueString = "";
                // Each field starts as Length zeros; bit indexes with no key stay 0, so Length 4
                // with only keys 1 and 3 can decode at most 0101 = 5.
                for (; valueString.Length < optionBit.Length; )
                {
                    valueString += "0";
                }
                foreach (int bit in optionBit.LocationTable.Keys)
                {
                    BitLocation bitloc = (BitLocation)optionBit.LocationTable[bit];
                    int realbit = 16 * bitloc.WordNum + (15 - bitloc.BitNum);
                    // A key at or beyond Length makes Remove throw ArgumentOutOfRangeException.
                    valueString = valueString.Remove(bit, 1);
                    valueString = valueString.Insert(bit, binOption.ElementAt(realbit).ToString());
                }
                // Convert.ToInt16 fails on fields longer than 16 bits or an empty string when
                // Length is 0.
                optionBit.ValueBit = Convert.ToInt16(valueString, 2);
            }
        }


        /// <summary>
        /// Decodes an image into OptionBit values, UserID, CurrentOption and input values;
        /// OptionString itself is not assigned here.
        /// </summary>
        public void updateWithOptionString(string optionString)
        {
            updateOptionBit(optionString);
            // Read before the per-layout switch; layout 2 overrides it by taking one copy of each
            // duplicated half.
            UserID = optionString.Substring(UserIDLocate * 2, UserIDLen * 2);
            // Unknown layouts keep the UserID read above and leave CurrentOption unchanged.
            switch (OptionStringType)
            {
                case OptionType1:
                    // Any OptionByteNum other than 2 is read in the four-byte form here, taking
                    // hex 4..7 and 12..15 and skipping the complement at 8..11.
                    if (OptionByteNum == 2)
                        CurrentOption = optionString.Substring(4, 4);
                    else
                        CurrentOption = optionString.Substring(4, 4) + optionString.Substring(12, 4);
                    break;

                case OptionType2:
                    if (OptionByteNum == 2)
                    {
                        CurrentOption = optionString.Substring(8, 4);
                        // For the stored form "1234123456785678" this takes characters 0..3 and
                        // 8..11 and gives "12345678"; UserIDLen plays no part in this layout.
                        UserID = optionString.Substring(UserIDLocate * 2, 4) + optionString.Substring(UserIDLocate * 2 + 8, 4);

                    }
                    else
                    {
                        // In layout 2 the second option word sits at index 24, as in
                        // updateOptionType2 and UpdateOptionStringWithOption.
                        CurrentOption = optionString.Substring(8, 4) + optionString.Substring(24, 4);
                        UserID = optionString.Substring(UserIDLocate * 2, 4) + optionString.Substring(UserIDLocate * 2 + 8, 4);

                    }
                    break;

                case OptionType3:
                    if (OptionByteNum == 2)
                    {
                        // Two-byte layout 3 reads the same hex 4..7 as layout 1.
                        CurrentOption = optionString.Substring(4, 4);
                    }
                    else
                    {
                        // Eight contiguous characters, matching the hex 4..11 that
                        // updateOptionType3 reports.
                        CurrentOption = optionString.Substring(4, 8);
                    }
                    break;

                case OptionType4:
                    // Layout 4 reads word 0 whatever OptionByteNum holds.
                    CurrentOption = optionString.Substring(0, 4);
                    break;

                case OptionType5:
                    // Matches the one-byte option that updateOptionType5 reports from hex 2..3.
                    CurrentOption = optionString.Substring(2, 2);
                    break;

                case OptionType6:
                    // Layouts 6 and 7 read only the true option word, not the partly inverted copy
                    // at hex 12.
                    CurrentOption = optionString.Substring(8, 4);
                    break;

                case OptionType7:
                    CurrentOption = optionString.Substring(8, 4);
                    break;

                default:
                    break;
            }


            // Input-config values are read from the same byte locations updateOption writes, so
            // the string must reach the highest Location + ByteNum.
            if (InputTypeList.Count() > 0)
            {
                int loc;
                int length;
                // Each config reads its own range, so configs that overlap see the same
                // characters.
                foreach (InputConfig input in InputTypeList)
                {
                    loc = 2 * input.Location;
                    length = 2 * input.ByteNum;
                    // Substring throws ArgumentOutOfRangeException if the image is too short for
                    // loc + length; a 64-character image cannot supply Location 40.
                    input.CurrentValue = optionString.Substring(loc, length);
                }
            }
        }


        /// <summary>
        /// Restores the stored default image first, then lays the default option words into it per
        /// layout; complements and user ID are not recomputed here.
        /// </summary>
        public void setDefaultOption()
        {
            OptionString = DefaultOptString;
            // If DefaultOptString is null, the Remove calls below throw NullReferenceException for
            // every known layout.
            UpdateOptionStringWithOption(DefaultOption);
        }

        /// <summary>
        /// strNewOption must hold at least 4 hex characters (8 for four-byte layouts, 2 for layout
        /// 5) or Substring throws.
        /// </summary>
        public void UpdateOptionStringWithOption(string strNewOption)
        {
            // Each case removes and inserts the same number of characters, so the image keeps its
            // length; only the option words change, and complements, user ID and duplicated halves
            // stay as they were.
            switch (OptionStringType)
            {
                case OptionType1:
                    {
                        if (OptionByteNum == 2)
                        {
                            OptionString = OptionString.Remove(4, 4);
                            OptionString = OptionString.Insert(4, strNewOption.Substring(0, 4));
                        }
                        else
                        {
                            OptionString = OptionString.Remove(4, 4);
                            OptionString = OptionString.Insert(4, strNewOption.Substring(0, 4));

                            // Hex 12..15 is layout 1's second option word; the complement at 8..11
                            // between the two words is skipped.
                            OptionString = OptionString.Remove(12, 4);
                            OptionString = OptionString.Insert(12, strNewOption.Substring(4, 4));
                        }
                        break;
                    }
                case OptionType2:
                    {
                        if (OptionByteNum == 2)
                        {
                            OptionString = OptionString.Remove(8, 4);
                            OptionString = OptionString.Insert(8, strNewOption.Substring(0, 4));
                        }
                        else
                        {
                            OptionString = OptionString.Remove(8, 4);
                            OptionString = OptionString.Insert(8, strNewOption.Substring(0, 4));
                            // Layout 2 keeps its second option word at hex 24, the first half of
                            // group 3.
                            OptionString = OptionString.Remove(24, 4);
                            OptionString = OptionString.Insert(24, strNewOption.Substring(4, 4));
                        }
                        break;
                    }
                case OptionType3:
                    {
                        if (OptionByteNum == 2)
                        {
                            OptionString = OptionString.Remove(4, 4);
                            OptionString = OptionString.Insert(4, strNewOption.Substring(0, 4));
                        }
                        else
                        {
                            OptionString = OptionString.Remove(4, 4);
                            OptionString = OptionString.Insert(4, strNewOption.Substring(0, 4));
                            // Layout 3's two words are adjacent, so the eight characters at hex
                            // 4..11 come straight from strNewOption.
                            OptionString = OptionString.Remove(8, 4);
                            OptionString = OptionString.Insert(8, strNewOption.Substring(4, 4));
                        }
                        break;
                    }
                case OptionType4:
                    {
                        // Only the first four characters of strNewOption are used, even if it is
                        // longer.
                        OptionString = OptionString.Remove(0, 4);
                        OptionString = OptionString.Insert(0, strNewOption.Substring(0, 4));
                        break;
                    }
                case OptionType5:
                    {
                        // Only the low byte of word 0 changes; hex 0..1 keep their old value.
                        OptionString = OptionString.Remove(2, 2);
                        OptionString = OptionString.Insert(2, strNewOption.Substring(0, 2));
                        break;
                    }
                case OptionType6:
                    {
                        // Only the option word changes; the partly inverted copy at hex 12 keeps
                        // its old value until updateOption runs.
                        OptionString = OptionString.Remove(8, 4);
                        OptionString = OptionString.Insert(8, strNewOption.Substring(0, 4));
                        break;
                    }
                case OptionType7:
                    {
                        OptionString = OptionString.Remove(8, 4);
                        OptionString = OptionString.Insert(8, strNewOption.Substring(0, 4));
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Expands each hex digit to four '0'/'1' characters, most significant first, so "1A"
        /// becomes "00011010"; lowercase digits are accepted through ToUpper.
        /// </summary>
        public string hexToBinaryString(string hex)
        {
            // Characters that are not hex digits are skipped silently, so the binary string
            // becomes shorter and all later bit positions move.
            hex = hex.ToUpper();
            string result = "";
            for (int i = 0; i < hex.Length; i++)
            {
                switch (hex.ElementAt(i))
                {
                    case '0':
                        result += "0000";
                        break;
                    case '1':
                        result += "0001";
                        break;
                    case '2':
                        result += "0010";
                        break;
                    case '3':
                        result += "0011";
                        break;
                    case '4':
                        result += "0100";
                        break;
                    case '5':
                        result += "0101";
                        break;
                    case '6':
                        result += "0110";
                        break;
                    case '7':
                        result += "0111";
                        break;
                    case '8':
                        result += "1000";
                        break;
                    case '9':
                        result += "1001";
                        break;
                    case 'A':
                        result += "1010";
                        break;
                    case 'B':
                        result += "1011";
                        break;
                    case 'C':
                        result += "1100";
                        break;
                    case 'D':
                        result += "1101";
                        break;
                    case 'E':
                        result += "1110";
                        break;
                    case 'F':
                        result += "1111";
                        break;
                    default:
                        break;

                }

            }
            return result;
        }

        /// <summary>
        /// Inverse of hexToBinaryString for strings made of whole nibbles, always in uppercase;
        /// "00011010" gives "1A".
        /// </summary>
        public string binaryToHexString(string binary)
        {
            string result = "";
            // The string is read one nibble (4 bits) per step; any
            // trailing 1 to 3 bits that do not fill a nibble are dropped, and a chunk containing a
            // character other than 0 or 1 adds nothing.
            for (int i = 0; i <= binary.Length - 4; i += 4)
            {
                string str = binary.Substring(i, 4);
                switch (str)
                {
                    case "0000":
                        result += "0";
                        break;
                    case "0001":
                        result += "1";
                        break;
                    case "0010":
                        result += "2";
                        break;
                    case "0011":
                        result += "3";
                        break;
                    case "0100":
                        result += "4";
                        break;
                    case "0101":
                        result += "5";
                        break;
                    case "0110":
                        result += "6";
                        break;
                    case "0111":
                        result += "7";
                        break;
                    case "1000":
                        result += "8";
                        break;
                    case "1001":
                        result += "9";
                        break;
                    case "1010":
                        result += "A";
                        break;
                    case "1011":
                        result += "B";
                        break;
                    case "1100":
                        result += "C";
                        break;
                    case "1101":
                        result += "D";
                        break;
                    case "1110":
                        result += "E";
                        break;
                    case "1111":
                        result += "F";
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns num in binary, most significant bit first, left-padded with '0' to length; 5
        /// with length 4 gives "0101", and 0 with length 3 gives "000". A negative num yields the
        /// 32-bit two's complement from Convert.ToString.
        /// </summary>
        public string intToBinaryString(int num, int length)
        {
            string result = "";
            // 0 to 15 are spelled out; any other value is converted in the default case.
            switch (num)
            {
                case 0:
                    result = "0";
                    break;
                case 1:
                    result = "1";
                    break;
                case 2:
                    result = "10";
                    break;
                case 3:
                    result = "11";
                    break;
                case 4:
                    result = "100";
                    break;
                case 5:
                    result = "101";
                    break;
                case 6:
                    result = "110";
                    break;
                case 7:
                    result = "111";
                    break;
                case 8:
                    result = "1000";
                    break;
                case 9:
                    result = "1001";
                    break;
                case 10:
                    result = "1010";
                    break;
                case 11:
                    result = "1011";
                    break;
                case 12:
                    result = "1100";
                    break;
                case 13:
                    result = "1101";
                    break;
                case 14:
                    result = "1110";
                    break;
                case 15:
                    result = "1111";
                    break;
                default:
                    // Convert.ToString with base 2 adds no leading zeros, the same as the
                    // spelled-out cases.
                    result = Convert.ToString(num, 2);
                    break;
            }

            // Padding only lengthens; a result already longer than length is returned unchanged,
            // and callers then index it by LocationTable keys up to Length.
            while (result.Length < length)
            {
                // Zeros go on the left so the value's low bits stay at the right end, where the
                // highest key indexes them.
                result= "0" + result;
            }
            return result;
        }

        /// <summary>
        /// Returns the characters in reverse order, so "0011" becomes "1100"; an empty string
        /// returns empty.
        /// </summary>
        public string reverseString(string oldString)
        {
            string newString = "";
            for (int i = oldString.Length - 1; i >= 0; i--)
            {
                newString += oldString.ElementAt(i);
            }
            return newString;
        }

        /// <summary>
        /// Turns each '0' into '1', and every other character, not only '1', into '0'; the length
        /// is kept, which the partial inversions in layouts 6 and 7 rely on.
        /// </summary>
        public string notBinaryString(string binString)
        {
            string result = "";
            for (int i = 0; i < binString.Length; i++)
            {
                if (binString.ElementAt(i) == '0')
                {
                    result += "1";
                }
                else
                {
                    result += "0";
                }
            }
            return result;
        }

        /// <summary>
        /// Inverts every bit of a hex string, e.g. "10BF" gives "EF40".
        /// </summary>
        public string notString(string hexString)
        {
            // Non-hex characters are dropped in this step, so the result can be shorter than the
            // input.
            string result = hexToBinaryString(hexString);
            result = notBinaryString(result);
            // For valid input the result has the input's length, so "00F" gives "FF0".
            result = binaryToHexString(result);
            return result;
        }


        /// <summary>
        /// location and length are in characters of the builder; the replacement text may differ in
        /// length, which changes the total length.
        /// </summary>
        public void modifyStringBuilder(StringBuilder sb, int location, int length, string text)
        {
            // Remove throws ArgumentOutOfRangeException when location + length exceeds the
            // builder's length, so every fixed offset in the layouts needs a long enough image.
            sb.Remove(location, length);
            // Insert puts text at the same index, so text of equal length replaces the range
            // exactly.
            sb.Insert(location, text);
        }

    }       //ChipInformation End
}
