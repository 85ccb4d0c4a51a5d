/*
 * Holds one numeric configuration entry as plain get/set properties, with no validation or
 * conversion. DefaultValue and CurrentValue are kept as hex strings, while Location and ByteNum
 * give where the value sits in the configuration data and how many bytes it takes, and Min and Max
 * hold integer limits.
 */
namespace Burner
{
    /// <summary>
    /// 配置字中需要输入数值的项
    /// </summary>
    public class InputConfig
    {
        private string name;
        private int specialType;
        private string defaultValue;
        private string currentValue;
        private string tip;
        private int location;
        private int byteNum;
        /// <summary>
        /// Min and Max are ints while the values are hex strings, so comparing them means parsing
        /// the string first.
        /// </summary>
        private int min;
        private int max;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int SpecialType
        {
            get { return specialType; }
            set { specialType = value; }
        }

        /// <summary>
        /// 缺省值(16进制)
        /// </summary>
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// 当前值(16进制)
        /// </summary>
        public string CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }

        public string Tip
        {
            get { return tip; }
            set { tip = value; }
        }

        /// <summary>
        /// 在配置数据中的字节位置
        /// </summary>
        public int Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// 字节数
        /// </summary>
        public int ByteNum
        {
            get { return byteNum; }
            set { byteNum = value; }
        }

        public int Min
        {
            get { return min; }
            set { min = value; }
        }

        public int Max
        {
            get { return max; }
            set { max = value; }
        }
    }
}
