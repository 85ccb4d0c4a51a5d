/*
 * Lets the user edit the buffer's hex bytes in a virtual-mode grid, then hands the result back as
 * one formatted string. Each constructor can first load a file into the BufferData; initData then
 * clones its char array, so every edit lands only in editArray. The grid pulls cell text through
 * dvData_CellValueNeeded and pushes accepted edits through dvData_CellValuePushed, while the
 * KeyPress filter rejects non-hex keys before that. On OK, getHexArrayString rebuilds every row
 * from editArray and stores it in BufferData.HexArrayString; Cancel leaves the buffer as it was.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Burner
{
    /// <summary>
    /// 缓冲区数据编辑窗口。每行显示缓冲区的一行（8个字，16字节，按缓冲区保存的顺序）。
    /// 编辑只作用于副本；按确定后把全部行按76字符一行写入 BufferData.HexArrayString，
    /// 由调用者执行 updateBufferData 写回缓冲区；按取消不改动缓冲区。
    /// </summary>
    public partial class DataEditForm : Form
    {
        /// <summary>
        /// HexArrayString 中一行的长度：10字符地址前缀 + 16组“两位十六进制+空格” + 16字符文本 + "\r\n"
        /// </summary>
        private const int LineLength = 76;
        private const int ByteCount = 16;//每行字节数

        private LanguageRes languageRes = LanguageRes.getInstance();
        private BufferData bufferData;
        /// <summary>
        /// Indexed [row, char]: byte i of a row sits at chars 2*i (high digit) and 2*i+1 (low
        /// digit), so a row uses chars 0 to 31.
        /// </summary>
        private char[,] editArray;//编辑中的数据副本
        /// <summary>
        /// Row count taken from the buffer array; it bounds every grid callback and the output
        /// loop.
        /// </summary>
        private int maxLine;

        /// <summary>
        /// 编辑当前缓冲区
        /// </summary>
        /// <param name="bufferData">数据缓冲区</param>
        public DataEditForm(BufferData bufferData)
        {
            InitializeComponent();
            this.bufferData = bufferData;
            initData();
            switchLanguage("");
        }

        /// <summary>
        /// 先把HEX文件装入缓冲区，再编辑
        /// </summary>
        /// <param name="bufferData">数据缓冲区</param>
        /// <param name="fileName">HEX文件路径</param>
        public DataEditForm(BufferData bufferData, string fileName)
        {
            InitializeComponent();
            this.bufferData = bufferData;
            // Loading must come before initData, otherwise the copy would hold the buffer's
            // previous contents.
            bufferData.loadHexFile(fileName);
            initData();
            switchLanguage(fileName);
        }

        /// <summary>
        /// 先把旧版本（带配置信息）的HEX文件装入缓冲区，再编辑
        /// </summary>
        /// <param name="bufferData">数据缓冲区</param>
        /// <param name="fileName">HEX文件路径</param>
        /// <param name="oldFormat">仅用于区分构造函数</param>
        public DataEditForm(BufferData bufferData, string fileName, string oldFormat)
        {
            InitializeComponent();
            this.bufferData = bufferData;
            bufferData.loadHexFileConfig(fileName);
            initData();
            switchLanguage(fileName);
        }

        /// <summary>
        /// 复制缓冲区数据，表格以虚模式按需取值
        /// </summary>
        private void initData()
        {
            char[,] hexArray = bufferData.getBufferDataArray();
            maxLine = hexArray.GetLength(0);
            // Clone makes a separate char array, so grid edits do not reach the buffer until OK
            // writes HexArrayString.
            editArray = (char[,])hexArray.Clone();
            // In virtual mode, setting RowCount is all that fills the grid; cell text is requested
            // later through CellValueNeeded.
            dvData.RowCount = maxLine;
        }

        private void switchLanguage(string fileName)
        {
            this.Text = languageRes.getResString("menuItem11");
            if (fileName != "")
            {
                this.Text += " - " + Path.GetFileName(fileName);
            }
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private void dvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int row = e.RowIndex;
            if (row < 0 || row >= maxLine)
            {
                return;
            }
            if (e.ColumnIndex == colAddress.Index)
            {
                // The row address is row*8 in eight hex digits, e.g. row 2 gives 00000010.
                e.Value = (row * 8).ToString("X8");
            }
            else if (e.ColumnIndex == colText.Index)
            {
                e.Value = getRowText(row);
            }
            else
            {
                // Col0 follows the frozen address column, so subtracting its index gives the byte
                // number; e.g. the column headed A is byte 10, read from chars 20 and 21.
                int col = (e.ColumnIndex - Col0.Index) * 2;
                e.Value = editArray[row, col] + "" + editArray[row, col + 1];
            }
        }

        private void dvData_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int row = e.RowIndex;
            int index = e.ColumnIndex - Col0.Index;
            if (row < 0 || row >= maxLine || index < 0 || index >= ByteCount)
            {
                return;
            }
            // Null input becomes empty and so fails the check below; lowercase is upper-cased
            // before it is stored.
            string value = (e.Value == null) ? "" : e.Value.ToString().Trim().ToUpper();
            // 只接受1~2位十六进制数，其它输入不写入，单元格显示原值
            if (value.Length < 1 || value.Length > 2 || !isHexChar(value[0]) || !isHexChar(value[value.Length - 1]))
            {
                return;
            }
            if (value.Length == 1)
            {
                // A single digit is left-padded, so input 7 is stored as 07.
                value = "0" + value;
            }
            editArray[row, index * 2] = value[0];
            editArray[row, index * 2 + 1] = value[1];
            // The ASCII column is computed from editArray, so it must be repainted to show the new
            // byte.
            dvData.InvalidateCell(colText.Index, row);
        }

        private void dvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                // The grid reuses the same editing TextBox for many cells; removing the handler
                // first keeps it attached only once.
                tb.KeyPress -= editingControl_KeyPress;
                tb.KeyPress += editingControl_KeyPress;
                tb.CharacterCasing = CharacterCasing.Upper;
            }
        }

        //编辑框只接受十六进制字符
        private void editingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters stay allowed so Backspace and similar keys still work.
            if (!char.IsControl(e.KeyChar) && !isHexChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dvData.IsCurrentCellInEditMode)
            {
                // EndEdit commits the cell being typed in through CellValuePushed; without it that
                // last change would be missing from the output.
                dvData.EndEdit();
            }
            bufferData.HexArrayString = getHexArrayString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 按 updateBufferData 的格式生成全部行：
        /// "XXXXXXXX: " + 16组"HH " + 16字符文本 + "\r\n"，每行76字符
        /// </summary>
        private string getHexArrayString()
        {
            StringBuilder sb = new StringBuilder(maxLine * LineLength);
            for (int row = 0; row < maxLine; row++)
            {
                // Each row is 10 + 16*3 + 16 + 2 = 76 chars, matching LineLength and the builder's
                // initial capacity.
                sb.Append((row * 8).ToString("X8"));
                sb.Append(": ");
                for (int i = 0; i < ByteCount; i++)
                {
                    sb.Append(editArray[row, i * 2]);
                    sb.Append(editArray[row, i * 2 + 1]);
                    sb.Append(' ');
                }
                sb.Append(getRowText(row));
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 一行16字节的文本显示，不可显示的字符用'.'代替
        /// </summary>
        private string getRowText(int row)
        {
            char[] text = new char[ByteCount];
            for (int i = 0; i < ByteCount; i++)
            {
                int high = hexValue(editArray[row, i * 2]);
                int low = hexValue(editArray[row, i * 2 + 1]);
                // E.g. chars '4','1' give 4*16+1 = 65, shown as 'A'; only 0x20 to 0x7E are shown
                // as themselves, and a non-hex digit yields '.'.
                int value = high * 16 + low;
                if (high < 0 || low < 0 || value < 0x20 || value > 0x7E)
                {
                    text[i] = '.';
                }
                else
                {
                    text[i] = (char)value;
                }
            }
            return new string(text);
        }

        private static bool isHexChar(char c)
        {
            return hexValue(c) >= 0;
        }

        private static int hexValue(char c)
        {
            // Lowercase is accepted as well, since the cloned buffer chars are never upper-cased
            // here; anything that is not a hex digit returns -1.
            if (c >= '0' && c <= '9')
            {
                return c - '0';
            }
            if (c >= 'A' && c <= 'F')
            {
                return c - 'A' + 10;
            }
            if (c >= 'a' && c <= 'f')
            {
                return c - 'a' + 10;
            }
            return -1;
        }
    }
}
