/*
 * Holds a chip's programming image as rows of hex characters and moves data into and out of it.
 * There are two buffers of the same shape: hexArray holds data to write, loaded from hex files,
 * strings or frames, and readArray holds data read back from the chip. Each row holds 32
 * characters, which is eight 4-character words or 16 bytes. The constructor sizes both buffers
 * from the chip capacity and fills hexArray with the default pattern. After AnalyseReadDataFrame
 * fills readArray, checkReadMemoryData compares the two buffers, and ReadDataToHexArray can copy
 * the read data over the write buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Burner
{
    public class BufferData
    {
        /// <summary>
        /// Shared helper that supplies the record checksum used by the loaders and the address
        /// formatting used by checkReadMemoryData.
        /// </summary>
        private ToolFunction tool = ToolFunction.GetInstance();
        
        /// <summary>
        /// Fill pattern for empty words. initBuffer and InitReadDataArray read its first four
        /// characters, so it must hold at least four or they throw.
        /// </summary>
        private string defaultString="";

        /// <summary>
        /// Raw frame text consumed by updateBufferData. That method works on a copy, so this value
        /// stays as it was.
        /// </summary>
        public String HexArrayString
        {
            get { return hexArrayString; }
            set { hexArrayString = value; }
        }

        public String DefaultString
        {
            get { return defaultString; }
            set { defaultString = value; }
        }

        /// <summary>
        /// Row count of both buffers, set by the constructor. The arrays are allocated once from
        /// it, so assigning a new value later does not resize them.
        /// </summary>
        public int MaxLine
        {
            get { return maxLine; }
            set { maxLine = value; }
        }
        //当前操作芯片数据缓冲区
        private Char[,] hexArray;
        //芯片读取数据
        private Char[,] readArray;
        //字符串形式的缓冲区
        private string hexArrayString;
        //用于存储时间文件的数据
        private StringBuilder sbTimeFileData;

        //芯片的行数（通讯的码每行16字节）
        private int maxLine;

        /// <summary>
        /// Capacity used for sizing and bounds checks. It starts at the chip's ROM capacity and is
        /// raised for some chip ids, while the checksum, ROM export and ROM comparison still use
        /// RomCapacity.
        /// </summary>
        private int chipCapacity;

        private ChipInformation currentChip;

        /// <summary>
        /// 缓冲数据构造函数
        /// </summary>
        /// <param name="currentChip">当前芯片信息</param>

        public BufferData(ChipInformation currentChip)
        {
            this.currentChip = currentChip;
            this.defaultString = currentChip.DefaultFillString;
            /*HR7P187需要多取一部分数据*/
            chipCapacity = currentChip.RomCapacity;
            // For the first id the extra areas are added to the ROM capacity. For the other ids
            // the capacity is replaced by a fixed 18 K, but only when the chip has EEPROM. Ids
            // match by substring, and the first matching branch wins.
            if (currentChip.ChipIdName.Contains("HR7P187"))//需计算该芯片的校验和FFFF0000开始数据按4bit一组累加
            {
                chipCapacity = currentChip.RomCapacity + 2048 + 256;//容量 = 数据数据容量 + 配置数据容量 + EEPRom容量 
            }
           else if (currentChip.ChipIdName.Contains("HR7P169") && currentChip.HasEEProm)
           {
               chipCapacity = 18 * 1024;
           }
           else if (currentChip.ChipIdName.Contains("HR7P170") && currentChip.HasEEProm)
		   {
               chipCapacity = 18 * 1024;
           }
           else if (currentChip.ChipIdName.Contains("HR7P201") && currentChip.HasEEProm)
           {
               chipCapacity = 18 * 1024;
           }
           else if (currentChip.ChipIdName.Contains("HC9028SD") && currentChip.HasEEProm)
           {
               chipCapacity = 18 * 1024;
           }
		   
            // Rows are rounded up at 8 per row: a capacity of 1000 gives 125 rows, and 1001 gives
            // 126.
            MaxLine = chipCapacity / 8;
            if (chipCapacity % 8 != 0)//不足8字节
            {
                MaxLine += 1;
            }
            hexArrayString = "";
            // Both buffers share one shape. Only hexArray is filled below, so readArray keeps
            // default '\0' characters until InitReadDataArray is called.
            hexArray = new Char[MaxLine, 32];
            readArray = new Char[MaxLine, 32];
            sbTimeFileData = new StringBuilder();
            //初始化芯片缓冲区
            initBuffer();
            
        }
        /// <summary>
        /// 获取芯片数据缓冲区数组
        /// </summary>
        /// <returns></returns>
        public Char[,] getBufferDataArray()
        {
            // Returns the live array, so a caller's edits change this buffer directly.
            return hexArray;
        }
        /// <summary>
        /// 获取芯片读取缓冲区数组
        /// </summary>
        /// <returns></returns>
        public Char[,] getReadDataArray()
        {
            return readArray;
        }
        /// <summary>
        /// 初始化缓冲区数组
        /// </summary>
        public void initBuffer()
        {
            // Resets every row, including rows past the ROM, to the repeating default word,
            // overwriting any data loaded earlier.
            for (int i = 0; i < MaxLine; i++)
            {
                // j moves 4 at a time: 0, 4, ..., 28. Each pass
                // fills one 4-character word, and 8 passes cover all 32 columns of the row.
                for (int j = 0; j < 29; j += 4)
                {
                    hexArray[i, j] = defaultString.ElementAt(0);
                    hexArray[i, j + 1] = defaultString.ElementAt(1);
                    hexArray[i, j + 2] = defaultString.ElementAt(2);
                    hexArray[i, j + 3] = defaultString.ElementAt(3);
                }
            }
        }
        /// <summary>
        /// 初始化读取缓冲区数组
        /// </summary>
        public void InitReadDataArray()
        {
            // Same fill as initBuffer but for the read buffer, so a comparison after a partial
            // read finds default words where no frame arrived.
            for (int i = 0; i < MaxLine; i++)
            {
                for (int j = 0; j < 29; j += 4)
                {
                    readArray[i, j] = defaultString.ElementAt(0);
                    readArray[i, j + 1] = defaultString.ElementAt(1);
                    readArray[i, j + 2] = defaultString.ElementAt(2);
                    readArray[i, j + 3] = defaultString.ElementAt(3);
                }
            }
        }
        /// <summary>
        /// 读取到的数据转存到缓冲区
        /// </summary>
        public void ReadDataToHexArray()
        {
            // Copies every row and column, EEPROM rows included, so the write buffer becomes an
            // exact copy of the read buffer.
            for (int i = 0; i < MaxLine; i++)
            {
                for (int j = 0; j < 32 ; j++)
                {
                    hexArray[i, j] = readArray[i, j];
                }
            }
        }
        /// <summary>
        /// 加载布尔文件
        /// </summary>
        /// <param name="fileName">布尔文件路径</param>
        public void loadHexFile(string fileName)
        {
            //HR7P187
            using (StreamReader sr = File.OpenText(fileName))
            {
                string s = sr.ReadToEnd();
                //;将数据以:为分隔符，分开
                string[] strLine = s.Split(':');
                int bufLen = 0;
                string address = "";
                string upperAddress = "";
                string type = "";
                string checkSum = "";
                string valueString = "";

                int byteAddress = 0;
                int lineNum = 0;
                int byteInRow = 0;

                //计算校验和
                for (int i = 1; i < strLine.Length; i++)
                {
                    // Record layout is 2 length characters, 4 address, 2 type, then 2 per data
                    // byte and 2 checksum characters. This first pass checks every record before
                    // the buffer is touched, so a bad checksum anywhere leaves hexArray unchanged.
                    // Example: length 10 hex means 16 bytes, so 8+32=40 characters are checksummed
                    // and the checksum sits at offset 40.
                    bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);
                    string dataString = strLine[i].Substring(0, 8 + 2 * bufLen);
                    string sum = tool.checkSumNot(dataString).ToUpper();
                    checkSum = strLine[i].Substring(8 + 2 * bufLen, 2).ToUpper();
                    // Both sides are upper-cased, so hex case in the file does not matter. The
                    // first mismatch reports the record index and expected value, then ends the
                    // load.
                    if (sum != checkSum)
                    {
                        string message = "数据校验失败，文件数据可能损坏，错误数据行：" + i + "，期望校验和：" + sum + "，数据：" + strLine[i];
                        MessageBox.Show(message, "", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, defaultButton: MessageBoxDefaultButton.Button2);
                        return;
                    }
                }


                // Records are applied in file order, so a later record overwrites an earlier one
                // at the same address. Type 01 and any other type fall to default and are ignored.
                for (int i = 1; i < strLine.Length; i++)
                {
                    bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);
                    address = strLine[i].Substring(2, 4);
                    type = strLine[i].Substring(6, 2);
                    valueString = strLine[i].Substring(8, 2 * bufLen);
                    checkSum = strLine[i].Substring(8 + 2 * bufLen, 2);
                    switch (type)
                    {
                        case "00":
                            // A type "04" record sets upperAddress, which is prefixed to the
                            // 16-bit address to form a 32-bit address. Before any "04" record,
                            // upperAddress is empty and only the 16-bit address is used.
                            address = upperAddress + address;
                            byteAddress = System.Convert.ToInt32(address, 16);
                            // File addresses count bytes, and each word takes 2 bytes. Any byte
                            // address at or beyond chipCapacity * 2 stops the load, but records
                            // already written stay in the buffer. The address is compared
                            // unsigned, as an extended address of 0x8000 or more reads negative.
                            if ((uint)byteAddress >= this.chipCapacity * 2)
                            {
                                MessageBox.Show(LanguageRes.getInstance().getResString("string135"), "", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, defaultButton: MessageBoxDefaultButton.Button2);
                                return;
                            }
                            // Example: byte address 0x25 = 37 gives row 2, byte 5 within that row.
                            lineNum = byteAddress / 16;
                            byteInRow = byteAddress % 16;
                            //更新数据缓冲区
                            for (int j = 0; j < valueString.Length; j++)
                            {
                                // Bytes are swapped within each 2-byte pair: byte 0 of a pair goes
                                // to columns 2-3 and byte 1 to columns 0-1. Example: byte 4 lands
                                // at columns 10-11 and byte 5 at columns 8-9.
                                if (byteInRow % 2 == 0)
                                {
                                    hexArray[lineNum, 2 * byteInRow + 2] = valueString[j];
                                    j++;
                                    hexArray[lineNum, 2 * byteInRow + 3] = valueString[j];
                                }
                                else
                                {
                                    hexArray[lineNum, 2 * byteInRow - 2] = valueString[j];
                                    j++;
                                    hexArray[lineNum, 2 * byteInRow - 1] = valueString[j];
                                }
                                // After byte 15 the write wraps to the next row, so one record can
                                // span two rows.
                                if (byteInRow == 15)
                                {
                                    lineNum += 1;
                                    byteInRow = 0;
                                }
                                else
                                {
                                    byteInRow += 1;
                                }
                            }
                            break;
                        case "04"://接下来的0000字节就是基地址
                            // The 4 data characters of this record become the upper half of every
                            // later address until the next such record.
                            upperAddress = strLine[i].Substring(8, 4);
                            break;
                        default:
                            break;
                    }
                }
                sr.Close();
            }
        }
        /// <summary>
        /// 加载布尔文件具有配置数据
        /// </summary>
        /// <param name="fileName">布尔文件路径</param>
        public void loadHexFileConfig(string fileName)
        {
            //HR7P187
            using (StreamReader sr = File.OpenText(fileName))
            {
                string s = sr.ReadToEnd();
                //;将数据以:为分隔符，分开
                string[] strLine = s.Split(':');
                int bufLen = 0;
                string address = "";
                string upperAddress = "";
                string type = "";
                string checkSum = "";
                string valueString = "";

                int byteAddress = 0;
                int lineNum = 0;
                int byteInRow = 0;

                for (int i = 1; i < strLine.Length; i++)
                {
                    // Unlike loadHexFile there is no checksum pass, so a damaged record is written
                    // as read. Bounds checks and byte placement are the same.
                    bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);

                    address = strLine[i].Substring(2, 4);
                    type = strLine[i].Substring(6, 2);
                    valueString = strLine[i].Substring(8, 2 * bufLen);
                    checkSum = strLine[i].Substring(8 + 2 * bufLen, 2);
                    switch (type)
                    {
                        case "00":
                            address = upperAddress + address;
                            //FFFF0000/FFFF0001不填入缓冲区
                            if (address == "FFFF0000" || address == "FFFF0001")
                            {
                                // continue here leaves the switch and moves to the next record.
                                // These two addresses are therefore skipped before parsing and
                                // never reach the capacity check, which would reject them as out
                                // of range.
                                continue;
                            }
                            byteAddress = System.Convert.ToInt32(address, 16);
                            if ((uint)byteAddress >= this.chipCapacity * 2)
                            {
                                MessageBox.Show(LanguageRes.getInstance().getResString("string135"), "", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, defaultButton: MessageBoxDefaultButton.Button2);
                                return;
                            }
                            lineNum = byteAddress / 16;
                            byteInRow = byteAddress % 16;
                            //更新数据缓冲区
                            for (int j = 0; j < valueString.Length; j++)
                            {
                                if (byteInRow % 2 == 0)
                                {
                                    hexArray[lineNum, 2 * byteInRow + 2] = valueString[j];
                                    j++;
                                    hexArray[lineNum, 2 * byteInRow + 3] = valueString[j];
                                }
                                else
                                {
                                    hexArray[lineNum, 2 * byteInRow - 2] = valueString[j];
                                    j++;
                                    hexArray[lineNum, 2 * byteInRow - 1] = valueString[j];
                                }
                                if (byteInRow == 15)
                                {
                                    lineNum += 1;
                                    byteInRow = 0;
                                }
                                else
                                {
                                    byteInRow += 1;
                                }
                            }
                            break;
                        case "04"://接下来的0000字节就是基地址
                            upperAddress = strLine[i].Substring(8, 4);
                            break;
                        default:
                            break;
                    }
                }
                sr.Close();
            }
        }
        /// <summary>
        /// 加载字符串数据
        /// </summary>
        /// <param name="dataString">字符数据</param>
        public void loadDataString(string dataString)
        {
            //HR7P187
            string[] strLine = dataString.Split(':');
            int bufLen = 0;
            string address = "";
            string upperAddress = "";
            string type = "";
            string checkSum = "";
            string valueString = "";

            int byteAddress = 0;
            int lineNum = 0;
            int byteInRow = 0;

            //计算校验和
            for (int i = 1; i < strLine.Length; i++)
            {
                // Same two-pass handling as loadHexFile, applied to text already in memory. Every
                // record is checksummed first, so one bad record leaves the buffer unchanged.
                bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);
                string dataToCheckSum = strLine[i].Substring(0, 8 + 2 * bufLen);
                string sum = tool.checkSumNot(dataToCheckSum).ToUpper();
                checkSum = strLine[i].Substring(8 + 2 * bufLen, 2).ToUpper();
                if (sum != checkSum)
                {
                    string message = "数据校验失败，文件数据可能损坏，错误数据行：" + i + "，期望校验和：" + sum + "，数据：" + strLine[i];
                    MessageBox.Show(message, "", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, defaultButton: MessageBoxDefaultButton.Button2);
                    return;
                }
            }


            for (int i = 1; i < strLine.Length; i++)
            {
                bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);
                address = strLine[i].Substring(2, 4);
                type = strLine[i].Substring(6, 2);
                valueString = strLine[i].Substring(8, 2 * bufLen);
                checkSum = strLine[i].Substring(8 + 2 * bufLen, 2);
                switch (type)
                {
                    case "00":
                        address = upperAddress + address;
                        byteAddress = System.Convert.ToInt32(address, 16);
                        // A data record that starts at or beyond capacity stops processing;
                        // records applied before it are kept.
                        if ((uint)byteAddress >= this.chipCapacity * 2)
                        {
                            MessageBox.Show(LanguageRes.getInstance().getResString("string135"), "", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, defaultButton: MessageBoxDefaultButton.Button2);
                            return;
                        }
                        lineNum = byteAddress / 16;
                        byteInRow = byteAddress % 16;
                        //更新数据缓冲区
                        for (int j = 0; j < valueString.Length; j++)
                        {
                            if (byteInRow % 2 == 0)
                            {
                                hexArray[lineNum, 2 * byteInRow + 2] = valueString[j];
                                j++;
                                hexArray[lineNum, 2 * byteInRow + 3] = valueString[j];
                            }
                            else
                            {
                                hexArray[lineNum, 2 * byteInRow - 2] = valueString[j];
                                j++;
                                hexArray[lineNum, 2 * byteInRow - 1] = valueString[j];
                            }
                            if (byteInRow == 15)
                            {
                                lineNum += 1;
                                byteInRow = 0;
                            }
                            else
                            {
                                byteInRow += 1;
                            }
                        }
                        break;
                    case "04"://接下来的0000字节就是基地址
                        upperAddress = strLine[i].Substring(8, 4);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 计算数据的校验和
        /// </summary>
        /// <returns>校验和</returns>
        public string getCheckSumDataBuffer()
        {
            string checkSum = "0000";
            int sum = 0;//用于计算数值数据的校验和
            // Only ROM rows count here, sized from RomCapacity rather than chipCapacity and
            // rounded up as in the constructor.
            int romLine = currentChip.RomCapacity / 8;//除8求余数
            int remain = currentChip.RomCapacity % 8;
            if (remain != 0)//不足8行也算一行
            {
                romLine += 1;
            }
            for (int i = 0; i < romLine; i++)
            {
                for (int j = 0; j < 29; j += 4)
                {
                    // Full rows add all 16 bytes. In the last row a byte counts only if its
                    // 1-based byte number (i*16 + j/2 + 1 or + 2) is within RomCapacity*2.
                    // Example: RomCapacity 1001 is 2002 bytes, and row 125 starts at byte 2001, so
                    // only bytes 2001 and 2002 are added.
                    if (i < romLine - 1)
                    {
                        // Each pair of characters is added as one byte value from 0 to 255, so the
                        // in-word swap does not change the sum.
                        sum += System.Convert.ToInt32(hexArray[i, j] + "" + hexArray[i, j + 1], 16);
                        sum += System.Convert.ToInt32(hexArray[i, j + 2] + "" + hexArray[i, j + 3], 16);

                    }
                    else
                    {
                        if (i * 16 + j / 2 + 1 <= currentChip.RomCapacity * 2)
                        {
                            sum += System.Convert.ToInt32(hexArray[i, j] + "" + hexArray[i, j + 1], 16);

                        }
                        if (i * 16 + j / 2 + 2 <= currentChip.RomCapacity * 2)
                        {
                            sum += System.Convert.ToInt32(hexArray[i, j + 2] + "" + hexArray[i, j + 3], 16);

                        }
                    }
                }
            }
            //如果 芯片带EEPROM则添加EEPROM数值部分
            if (currentChip.HasEEProm)
            {
                String eepromString = this.getEEPROMDataString();
                int eepromLen = eepromString.Length;
                // EEPROM bytes are added two characters at a time; an odd trailing character is
                // skipped.
                for (int j = 0; j < eepromLen - 1; j += 2)
                {
                    sum += System.Convert.ToInt32(eepromString.Substring(j, 2), 16);
                }
            }
            //如果芯片没有配置位，设置值为FFFF0000FFFF0001FFFF0000FFFF0001
            if (!currentChip.HasEEProm)
            {
                if (currentChip.ChipIdName.Contains("HR7P170")||currentChip.ChipIdName.Contains("HR7P201")||currentChip.ChipIdName.Contains("HC9028SD"))
                {
                    // For the listed ids a fixed amount is added when the chip has no EEPROM.
                    sum += 0xFF000;
                }
            }
            // Keeps the low 16 bits. intToHex gives lowercase hex without leading zeros, so the
            // loop pads it; for example 0x3A7 becomes "03a7".
            sum %= 65536;
            checkSum = intToHex(sum);
            for (; checkSum.Length < 4; )
            {
                checkSum = "0" + checkSum;
            }
            return checkSum;
        }
        /// <summary>
        /// 整数转十六进制字符串
        /// </summary>
        /// <param name="num">整数数据</param>
        /// <returns>十六进制形式的字符串</returns>
        public string intToHex(int num)
        {
            // Lowercase hex with no padding; a negative input yields its 32-bit two's complement
            // digits.
            return Convert.ToString(num, 16);
        }
        /// <summary>
        /// 加载时间文件
        /// </summary>
        /// <param name="fileName">时间文件路径</param>
        public void loadTimeFile(string fileName)
        {
            //HR7P187
            using (StreamReader sr = File.OpenText(fileName))
            {
                string s = sr.ReadToEnd();
                string[] strLine = s.Split(':');
                int bufLen = 0;
                string address = "";
                string upperAddress = "";
                string type = "";
                string checkSum = "";
                string valueString = "";
                int byteAddress = 0;
                // Scratch image pre-filled with 'F', so any byte no record covers reads as FF. It
                // holds 30 K bytes at two characters each.
                char[] tempDataArray = new char[60 * 1024];
                for (int j = 0; j < 60 * 1024; j++)
                {
                    tempDataArray[j] = 'F';
                }
                for (int i = 1; i < strLine.Length; i++)
                {
                    // No checksum is checked here, and fields are cut at the same fixed offsets as
                    // in loadHexFile.
                    bufLen = System.Convert.ToInt32(strLine[i].Substring(0, 2), 16);
                    address = strLine[i].Substring(2, 4);
                    type = strLine[i].Substring(6, 2);
                    valueString = strLine[i].Substring(8, 2 * bufLen);
                    checkSum = strLine[i].Substring(8 + 2 * bufLen, 2);
                    switch (type)
                    {
                        case "00":
                            address = upperAddress + address;
                            byteAddress = System.Convert.ToInt32(address, 16);
                            //更新数据缓冲区
                            for (int j = 0; j < valueString.Length; j++)
                            {
                                // Only bytes from address 10 K up to just below 28 K are kept,
                                // stored from index 0: address 10240 goes to index 0 and 10241 to
                                // index 2. A record starting outside this window writes nothing,
                                // and a record crossing its end stops copying there.
                                if (byteAddress >= 10 * 1024 && byteAddress < 28 * 1024)
                                {
                                    int index = (byteAddress - 10 * 1024) * 2;
                                    tempDataArray[index] = valueString[j];
                                    j++;
                                    tempDataArray[index + 1] = valueString[j];
                                    byteAddress += 1;
                                }
                            }
                            break;
                        case "01":
                            // The end record publishes the first 36 K characters, which is the
                            // whole 18 K-byte window. Without an end record, sbTimeFileData keeps
                            // its previous content.
                            sbTimeFileData.Clear();
                            for (int j = 0; j < 36 * 1024; j++)
                            {
                                sbTimeFileData.Append(tempDataArray[j]);
                            }
                            break;
                        case "04"://接下来的0000字节就是基地址
                            upperAddress = strLine[i].Substring(8, 4);
                            break;
                        default:
                            break;
                    }
                }
                sr.Close();
            }
        }
        /// <summary>
        /// 更新芯片数据缓冲区
        /// </summary>
        public void updateBufferData()
        {
            // Works on a copy of hexArrayString, consuming 76 characters at a time. Each chunk
            // becomes the next row, starting from row 0, and a trailing part shorter than 76 is
            // ignored.
            StringBuilder sb = new StringBuilder(this.hexArrayString);
            string tempSubString = "";
            int cnt = 0;
            while (sb.Length >= 76)//每行16字节，76个字符
            {
                tempSubString = sb.ToString(0, 76);
                //移除DFData数据帧的帧头，包数量，地址，乱序代码，数值代码，加密标志送到缓冲区
                //EB ED XX XX XX XX XX XX 00 00
                for (int i = 0; i < 32; i++)
                {
                    // Reading starts at offset 10 and skips every third character: i = 0, 1, 2, 3
                    // read offsets 10, 11, 13, 14, and i = 31 reads 56. The rest of the chunk is
                    // not read.
                    hexArray[cnt, i] = tempSubString.ElementAt(10 + i + i / 2);
                }
                sb.Remove(0, 76);
                cnt++;
            }
        }
        
        /// <summary>
        /// Writes the string into hexArray in order, 32 characters per row from row 0, two at a
        /// time and without any byte swap. The length must be even, and rows beyond the string keep
        /// their content. Example: character 70 lands at row 2, column 6.
        /// </summary>
        public void updateDataWithString(string data){
            int len=data.Length;
            char[] temp=data.ToArray();
            int hang=0;int lie=0;
            for (int i = 0; i < len;i++ )
            {
                hang=i/32;
                lie=i%32;
                hexArray[hang,lie]=temp[i];
                i++;
                hexArray[hang, lie+1] = temp[i];
            }
        }
        /// <summary>
        /// 获取数据缓冲区字符串
        /// </summary>
        public String getHexDataString()
        {
            StringBuilder sb = new StringBuilder();
            // Exports only the ROM rows, rounded up to whole rows at 32 characters each, so the
            // last row may carry fill words past RomCapacity.
            int romLine = currentChip.RomCapacity / 8;//除8求余数
            int remain = currentChip.RomCapacity % 8;
            if (remain != 0)//不足8行也算一行
            {
                romLine += 1;
            }
            for (int i = 0; i < romLine; i++)
            {

                for (int j = 0; j <= 31; j++)
                {
                    sb.Append(hexArray[i, j]);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取EEPROM数据
        /// </summary>
        /// <returns></returns>
        public String getEEPROMDataString()
        {
            StringBuilder sb = new StringBuilder();
            int start = currentChip.StartEEProm;//EEPROM开始行
            // Start and size are divided by 8 to get rows. Example: StartEEProm 16384 and
            // SizeEEProm 256 give rows 2048 to 2079, which is 1024 characters.
            int romHang = start / 8;//配置行
            int end = romHang + currentChip.SizeEEProm / 8;
            for (int i = romHang; i < end; i++)
            {
                for (int j = 0; j <= 31; j++)
                {
                    sb.Append(hexArray[i, j]);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取时间文件字符串
        /// </summary>
        /// <returns></returns>
        public String getTimeFileDataString()
        {
            // Stays empty until loadTimeFile reaches an end record.
            return sbTimeFileData.ToString();
        }
        /// <summary>
        /// 操作员读取之后进行校验
        /// </summary>
        /// <param name="information"></param>
        /// <returns></returns>
        public bool checkReadMemoryData(out String information)
        {
            information="";
            bool checkResult = true;
            int row = 0,col=0;
            //日志信息
            int romLine = currentChip.RomCapacity / 8;//除8求余数
            int remain = currentChip.RomCapacity % 8;
            if (remain != 0)//不足8行也算一行
            {
                romLine += 1;
            }
            // ROM rows are scanned first, and only the first differing character is kept; the
            // EEPROM scan runs only when the ROM matched.
            for (int i = 0; i < romLine; i++)
            {
                for (int j = 0; j < 32; j++)//一行32字节
                {
                    if (hexArray[i, j] != readArray[i, j])
                    {
                        checkResult = false;
                        row = i;
                        col = j;
                        break;
                    }
                }
                if (!checkResult)
                {
                    break;
                }
            }
            if (checkResult)//代码比较完之后，开始校验EEPROM字节--宝典乱序的时候需要取消这部分比较
            {
                int startEEProm = currentChip.StartEEProm;
                int startEEPromHang = startEEProm / 8;//配置行
                // Runs from the EEPROM start row to the last buffer row; rows between the end of
                // ROM and that start are not compared.
                for (int i = startEEPromHang; i < this.MaxLine; i++)
                {
                    for (int j = 0; j < 32; j++)//一行32字节
                    {
                        if (hexArray[i, j] != readArray[i, j])
                        {
                            checkResult = false;
                            row = i;
                            col = j;
                            break;
                        }
                    }
                    if (!checkResult)
                    {
                        break;
                    }
                }
            }
            if (!checkResult)
            {
                // row*16 + col/2 gives the byte, and half of that is the word that gets formatted,
                // padded to 8 characters and upper-cased. Example: row 3, column 13 is byte 48 + 6
                // = 54, which is word 27.
                int errorByteAddress = row * 16 + col / 2;
                String errorAddressString = tool.intToHex(errorByteAddress/2);
                for(;errorAddressString.Length<8;)
                {
                    errorAddressString="0"+errorAddressString;
                }
                // Rounds the column down to the start of its word so the message shows the whole
                // 4-character word from both buffers; column 13 becomes 12.
                col = col / 4 * 4;
                String errorChipString = readArray[row, col] + "" + readArray[row, col + 1] + "" + readArray[row, col + 2] + "" + readArray[row, col + 3];
                String errorDataString = hexArray[row, col] + "" + hexArray[row, col + 1] + "" + hexArray[row, col + 2] + "" + hexArray[row, col + 3];
                information = "错误地址：" + errorAddressString.ToUpper() + "，芯片数据：" + errorChipString + ",缓冲区数据：" + errorDataString;
            }
            return checkResult;
        }
        /// <summary>
        /// 分析读取数据帧
        /// </summary>
        /// <param name="data"></param>
        public void AnalyseReadDataFrame(string data)
        {
            // The frame carries an 8-character hex address at offset 10 and 2048 data characters
            // (1024 bytes) from offset 22; a shorter frame makes Substring throw.
            string addrString = data.Substring(10, 8);
            int addrActual = System.Convert.ToInt32(addrString, 16);
            // The address counts bytes at two characters each: address 0x400 = 1024 maps to
            // character 2048, which is row 64, column 0.
            int arrayPosition = 2 * addrActual;
            StringBuilder tempData = new StringBuilder(data.Substring(22, 2 * 1024));
            Char[] tempArray = new Char[tempData.Length+1];
            tempData.CopyTo(0, tempArray, 0, tempData.Length);
            int lineNum;
            int colNum;
            for (int i = 0; i < tempData.Length; i++)
            {
                // Characters at position chipCapacity * 4 or beyond are dropped. Unlike the file
                // loaders, bytes here are copied in order without swapping.
                if (arrayPosition + i < this.chipCapacity * 4)//代码条目占半个字
                {
                    lineNum = (arrayPosition + i) / 32;
                    colNum = (arrayPosition + i) % 32;
                    readArray[lineNum, colNum] = tempArray[i];
                    i++;
                    readArray[lineNum, colNum + 1] = tempArray[i];
          
                }

            }
        }
    }
}
