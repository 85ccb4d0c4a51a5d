/*
 * Describes one configuration-word option as settable properties: its display texts, the bits it
 * spans and its current value. System.Collections supplies the non-generic Hashtable that maps
 * each bit index to its location, so readers must cast the values they take out.
 */
using System.Collections;

namespace Burner
{
    /// <summary>
    /// 芯片配置字中的一个选项位
    /// </summary>
    public class OptionBit
    {
        private string name;
        private int specialType;
        private string textList;
        private string tip;
        private int length;
        /// <summary>
        /// Starts as an empty table, so it is non-null unless a caller assigns null.
        /// </summary>
        private Hashtable locationTable = new Hashtable();
        /// <summary>
        /// Stays 0 until assigned.
        /// </summary>
        private int valueBit;

        /// <summary>
        /// 选项名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 特殊类型，0表示显示在选项框中
        /// </summary>
        public int SpecialType
        {
            get { return specialType; }
            set { specialType = value; }
        }

        /// <summary>
        /// 可选项文本，以“;”分隔，按取值顺序排列
        /// </summary>
        public string TextList
        {
            get { return textList; }
            set { textList = value; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tip
        {
            get { return tip; }
            set { tip = value; }
        }

        /// <summary>
        /// 选项占用的位数
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// 各位的位置，键为位序号，值为BitLocation
        /// </summary>
        public Hashtable LocationTable
        {
            get { return locationTable; }
            set { locationTable = value; }
        }

        /// <summary>
        /// 选项当前值
        /// </summary>
        public int ValueBit
        {
            get { return valueBit; }
            set { valueBit = value; }
        }
    }
}
