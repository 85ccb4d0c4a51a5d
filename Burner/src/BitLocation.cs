/*
 * Holds where one chip configuration bit sits, as a word number plus a bit position within that
 * word, with no range checks.
 */
namespace Burner
{
    /// <summary>
    /// 芯片配置位信息
    /// </summary>
    class BitLocation
    {

        private int wordNum;
        /// <summary>
        /// 位字地址
        /// </summary>
        public BitLocation(int word, int bit)
        {
            // Arguments come word first, then bit.
            BitNum = bit;
            WordNum = word;
        }
        /// <summary>
        /// 配置位地址
        /// </summary>
        public int WordNum
        {
            get { return wordNum; }
            set { wordNum = value; }
        }
        private int bitNum;
        /// <summary>
        /// 字内位位置
        /// </summary>
        public int BitNum
        {
            get { return bitNum; }
            set { bitNum = value; }
        }
    }
}
