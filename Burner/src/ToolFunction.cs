/*
 * Converts between hex text, raw bytes, binary text and numbers, computes additive checksums over
 * hex byte pairs, and inspects Intel HEX and project files on disk. Callers reach one lazily
 * created instance through GetInstance. The class keeps no other state, so its methods can be
 * called in any order. Several methods build on one another. notString chains hexToBinaryString,
 * notBinaryString and binaryToHexString, the checksum and asciiToHex methods format through
 * intToHex, and IsRightProjectFile reads through readTxtFile. Results formatted by intToHex come
 * out in lower case, while byteToString, binaryToHexString and UlongToHexstring produce upper
 * case.
 */
using System;
using System.Linq;
using System.IO;

namespace Burner
{
    public class ToolFunction
    {
        /// <summary>
        /// Holds the shared instance; it stays null until the first GetInstance call creates it.
        /// </summary>
        private static ToolFunction tool = null;

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ToolFunction GetInstance()
        {
            if (tool == null)
            {
                tool = new ToolFunction();
            }
            return tool;
        }

        /// <summary>
        /// The private constructor keeps callers from creating instances, so GetInstance is the
        /// only way in.
        /// </summary>
        private ToolFunction()
        {

        }

        /// <summary>
        /// Reads the input as two-digit hex byte values, adds them, keeps the low 16 bits and
        /// returns four lower-case hex digits. For example, "0102FF" sums to 1+2+255=258=0x102,
        /// which is padded to "0102". An odd-length input makes the last Substring throw.
        /// </summary>
        public string calCheckSum(string strCommand)
        {
            string strChecksum = "0000";
            int iSum = 0;
            string tempStr = "";

            for (int i = 0; i < strCommand.Length; i += 2)
            {
                tempStr = strCommand.Substring(i, 2);
                iSum += Convert.ToInt32(tempStr,16);
            }

            // The modulo wraps large sums into four digits, so a sum of 0x10005 becomes "0005".
            iSum %= 0x10000;
            strChecksum = intToHex(iSum);

            // intToHex drops leading zeros, so this loop pads the result back to the fixed width
            // of four.
            while (strChecksum.Length < 4)
            {
                strChecksum = "0" + strChecksum;
            }
           
            return strChecksum;
        }

        /// <summary>
        /// Gives lower-case digits with no padding; 10 becomes "a", not "0A".
        /// </summary>
        public string intToHex(int num)
        {
            return Convert.ToString(num, 16);
        }

        public string intToBinary(int num)
        {
            return Convert.ToString(num, 2);
        }

        /// <summary>
        /// Each char converts implicitly to its UTF-16 code and is written as hex, so "A1" becomes
        /// "4131". Only one-digit codes get a leading zero, so a char above 0xFF adds three or four
        /// digits.
        /// </summary>
        public string asciiToHex(string strAscii)
        {
            string strHex = "";
            string str = "";

            for (int i = 0; i < strAscii.Length; i++)
            {
                str = intToHex(strAscii.ElementAt(i));

                if (str.Length == 1)
                {
                    str = "0" + str;
                }

                strHex += str;
            }

            return strHex;
        }

        public string removeSpace(string str)
        {
            str = str.Replace(" ", "");
            return str;
        }

        /// <summary>
        /// Puts a space after each byte pair, working back from the end so that the earlier
        /// positions stay put, e.g. "ABCD" gives "AB CD ".
        /// </summary>
        public string addSpace(string data)
        {
            int length = data.Length;
            string result = data;

            //插入空格
            for (int i = 0; i < length; i += 2)
            {
                // For an odd length the first char ends up alone, so "ABCDE" becomes "A BC DE ".
                result = result.Insert(length - i, " ");           	
            }
            return result;
        }

        /// <summary>
        /// Writes the first iLen bytes as upper-case pairs separated by single spaces, with no
        /// trailing space. For example, {0x0A, 0xFF} with iLen 2 gives "0A FF". An iLen beyond the
        /// array length throws.
        /// </summary>
        public string byteToString(byte[] lpBuf, int iLen)
        {
            char[] ByteValue ={'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};

            string sReturn = "";

            for (int i = 0; i < iLen; i++)
            {                
                if (i > 0)
                    sReturn += " ";

                // The high nibble is written first, then the low nibble, so 0x3C gives '3' then
                // 'C'.
                sReturn += ByteValue[(lpBuf[i] / 16) % 16];
                sReturn += ByteValue[lpBuf[i] % 16];
            }

            return sReturn; 
        }

        /// <summary>
        /// Parses consecutive two-char hex pairs into bytes, so "0AFF" gives iLen 1 and the bytes
        /// {0x0A, 0xFF}. An empty or one-char string gives an empty array. A trailing odd char is
        /// ignored. Spaces or other non-hex text make Convert.ToByte throw.
        /// </summary>
        public byte[] stringToByte(string strValue)
        {
            int iLen = strValue.Length / 2 - 1;
            byte[] lpBuf = new byte[iLen + 1];
            for (int i = 0; i <= iLen; i++)
            {             
                lpBuf[i] = Convert.ToByte(strValue.Substring(2 * i, 2), 16);
            }
            return lpBuf;
        }

        /// <summary>
        /// Checks one char at a time against the allowed digits of either case. An empty string
        /// passes and returns true.
        /// </summary>
        public bool IsHexNum(string value)
        {
            bool isHex = true;
            string hexStr = "0123456789abcdefABCDEF";
            for (int i = 0; i < value.Length; i++)
            {
                if (!hexStr.Contains(value.Substring(i, 1)))
                {
                    isHex = false;
                    break;
                }
            }
            return isHex;
        }

        /// <summary>
        /// Works like IsHexNum with decimal digits only, so an empty string returns true and a sign
        /// or point returns false.
        /// </summary>
        public bool IsDecNum(string value)
        {
            bool isDec = true;
            string decDigits = "0123456789";
            for (int i = 0; i < value.Length; i++)
            {
                if (!decDigits.Contains(value.Substring(i, 1)))
                {
                    isDec = false;
                    break;
                }
            }
            return isDec;
        }

        /// <summary>
        /// Returns 0, 1 or 2. It gives 1 when a data record starts at full address FFFF0000, and 2
        /// when another data record also starts at FFFF0001 anywhere in the file. Only a record's
        /// start address is checked, so data that merely covers FFFF0001 does not count.
        /// </summary>
        public int getFileType(string fileName)
        {
            int iRet = 0;
            bool bEep=false,bStartAddress=false;

            // File.OpenText throws if the file is missing, and the exception reaches the caller.
            using (StreamReader sr = File.OpenText(fileName))
            {
                //输入文本
                string input = sr.ReadToEnd();


                //进入文本整理
                string[] records = input.Split(':');


                int byteCount = 0;
                string address = "";
                string upperAddress = "";
                string type;
                // Index 0 holds whatever comes before the first ':' and is skipped. Later pieces
                // still end with the line break, which the fixed offsets below never reach.
                for (int i = 1; i < records.Length; i++)
                {
                    // The field offsets are byte count (chars 0-1), address (2-5), type (6-7),
                    // then data. A record shorter than its count says makes Substring throw.
                    byteCount = Convert.ToInt32(records[i].Substring(0, 2), 16);
                    address = records[i].Substring(2, 4);
                    type = records[i].Substring(6, 2);
                    string recordData = records[i].Substring(8, 2 * byteCount);
                    string crc = records[i].Substring(8 + 2 * byteCount, 2);
                    switch (type)
                    {
                        // Only data records, type 00, reach the address checks below. Every other
                        // type skips them through continue.
                        case "00":
                            break;

                        // A type 04 record sets the upper 16 address bits for every following data
                        // record until the next 04, e.g. "02000004FFFF" makes upperAddress "FFFF".
                        case "04":
                            upperAddress = records[i].Substring(8, 4);
                            continue;

                        default:
                            continue;
                    }

                    // The full address is compared as text, so it matches only when both halves
                    // are upper-case hex as written in the file; before any 04 record upperAddress
                    // is empty and the address stays four digits.
                    address = upperAddress + address;

                    if (address == "FFFF0000")
                    {
                        bStartAddress = true;
                    }

                    if (address == "FFFF0001")
                    {
                        bEep = true;
                    }

                }

                sr.Close();
            }

            // A file with FFFF0001 but no FFFF0000 record still returns 0, because bEep is looked
            // at only inside this branch.
            if (bStartAddress)
            {
                if (bEep)
                {
                    iRet = 2;
                }
                else
                {
                    iRet = 1;
                }
            }

            return iRet;
        }
        /// <summary>
        ///       对4byte数据进行转换，高低byte切换，（len<4byte则用“F"填充；
        /// </summary>
        /// <param name="data"></param>
        public string SwitchHighLowByte(string data)
        {
            // Pads with 'F' to a whole number of four-char groups, then swaps the two byte pairs
            // in each group. For example, "12345" becomes "12345FFF" and then "3412FF5F".
            while (data.Length % 4 != 0)
            {
                data += "F";
            }

            string result = "";

            for (int i = 0; i < data.Length; i += 4)
            {
                result += data.Substring(i + 2, 2);
                result += data.Substring(i, 2);
            }

            return result;
        }

        /// <summary>
        /// Reads the whole file as text and returns true when the identify element appears anywhere
        /// in it. Its position and the rest of the markup are not checked.
        /// </summary>
        public bool IsRightProjectFile(string file)
        {
            bool result = false;
            string text = readTxtFile(file);
            if (text.Contains("<fileIdentify>ICIxridex</fileIdentify>"))
            {
                result = true;

            }

            return result;
        }

        /// <summary>
        /// StreamWriter given a path creates the file or overwrites an existing one, writing UTF-8
        /// by default.
        /// </summary>
        public void saveTxtFile(string text, string file)
        {
            StreamWriter sw = new System.IO.StreamWriter(file);//创建文件
            sw.Write(text);
            sw.Close();
        }

        /// <summary>
        /// Returns the whole file content. A missing file throws from the StreamReader constructor.
        /// </summary>
        public string readTxtFile(string file)
        {
            StreamReader sr = new System.IO.StreamReader(file);//读取文件
            string text = sr.ReadToEnd();
            sr.Close();                                             //关闭流
            return text;
        }



        /// <summary>
        /// Adds the byte pairs and keeps the low 8 bits, so "FF02" gives 257 % 256 = 1, returned as
        /// "1". The result is lower case and not padded. The loop bound skips a trailing odd char.
        /// </summary>
        public string checkSum(string data)
        {
            int temp = 0;
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                temp += Convert.ToInt32(data.Substring(i, 2), 16);
            }
            temp %= 0x100;
            return intToHex(temp);
        }

        /// <summary>
        /// Returns the byte that brings the pair sum to zero modulo 256, always as two lower-case
        /// digits. For example, "FF02" sums to 1 and gives "ff".
        /// </summary>
        public string checkSumNot(string data)
        {
            int temp = 0;
            for (int i = 0; i < data.Length-1; i += 2)
            {
                temp += Convert.ToInt32(data.Substring(i, 2), 16);
            }
            temp %= 0x100;
            // Subtracting from 0x100 forms the two's complement of the sum.
            temp = 0x100 - temp;	      
            // This second modulo handles a sum of 0: without it 0x100 - 0 would give "100" instead
            // of "00".
            temp %= 0x100;
            string strTemp = intToHex(temp);
            if (strTemp.Length == 1)
            {
                strTemp = "0" + strTemp;
            }
            return strTemp;
        }

        /// <summary>
        /// 二进制取反
        /// </summary>
        /// <param name="binString"></param>
        /// <returns></returns>
        public string notBinaryString(string binString)
        {
            string result = "";

            for (int i = 0; i < binString.Length; ++i)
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
        /// 16进制取反
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public string notString(string hexString)
        {
            string result = hexToBinaryString(hexString);
            result = notBinaryString(result);
            result = binaryToHexString(result);
            return result;
        }

        /// <summary>
        /// 16进制转2进制
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public string hexToBinaryString(string hex)
        {

            // Upper-casing lets lower-case digits match the cases below. Any char with no case
            // adds nothing and is silently dropped.
            hex = hex.ToUpper();
            string result = "";
            for (int i = 0; i < hex.Length; ++i)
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

                }
            }
            return result;
        }

        /// <summary>
        /// 二进制转16进制
        /// </summary>
        /// <param name="binary"></param>
        /// <returns></returns>
        public string binaryToHexString(string binary)
        {
            string result = "";
            // Reads four-char groups from the left, so a trailing group shorter than four is
            // ignored. A group containing anything but '0' and '1' adds nothing.
            for (int i = 0; i <= binary.Length - 4; i += 4)
            {
                string temp = binary.Substring(i, 4);
                switch (temp)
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
                }
            }
            return result;
        }

        /// <summary>
        /// Cuts data into pieces of num chars, each followed by a space, so "ABCDE" with 2 gives
        /// "AB CD ". A leftover shorter than num is dropped.
        /// </summary>
        public string AddSpaceToString(string data,int num)
        {
            string result="";
            while (data.Length >= num)
            {
                result += data.Substring(0, num) + " ";
                data = data.Substring(num);
            }

            return result;
        }


        /// <summary>
        /// ulong转16进制字符串
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public string UlongToHexstring(ulong num)
        {
            string result="";
            ulong oldNum = num;
            int yushu = 0;
            string temp="";
            while(oldNum>0)
            {
                yushu = (int)(oldNum % 16);
                temp = "";
                switch (yushu)
                {
                    case 0:
                        {
                            temp = "0";
                            break;
                        }
                    case 1:
                        {
                            temp = "1";
                            break;
                        }
                    case 2:
                        {
                            temp = "2";
                            break;
                        }
                    case 3:
                        {
                            temp = "3";
                            break;
                        }
                    case 4:
                        {
                            temp = "4";
                            break;
                        }
                    case 5:
                        {
                            temp = "5";
                            break;
                        }
                    case 6:
                        {
                            temp = "6";
                            break;
                        }
                    case 7:
                        {
                            temp = "7";
                            break;
                        }
                    case 8:
                        {
                            temp = "8";
                            break;
                        }
                    case 9:
                        {
                            temp = "9";
                            break;
                        }
                    case 10:
                        {
                            temp = "A";
                            break;
                        }
                    case 11:
                        {
                            temp = "B";
                            break;
                        }
                    case 12:
                        {
                            temp = "C";
                            break;
                        }
                    case 13:
                        {
                            temp = "D";
                            break;
                        }
                    case 14:
                        {
                            temp = "E";
                            break;
                        }
                    case 15:
                        {
                            temp = "F";
                            break;
                        }
                    default:
                        break;
                }

                result = temp + result;

                oldNum = oldNum / 16;
            }

            // The loop never runs for zero, so the value 0 gets its single digit here.
            if (result == "") result = "0";

            return result.ToUpper();
        }
    }
}
