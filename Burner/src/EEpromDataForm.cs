/*
 * Shows a 16×16 grid of two-character cells that mirrors the EEPROM contents and moves it to and
 * from the device through the IModel. Programming packs the grid into one string. Reading and
 * checking unpack a string with the same layout, where each cell takes four characters and its
 * value sits at offset 2. Status text and its color go to rtbTips. Button labels come from the
 * LanguageRes singleton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Burner
{
    public partial class EEpromDataForm : Form
    {
        LanguageRes languageRes = LanguageRes.getInstance();
        private IModel model;

        /// <summary>
        /// Leaves model unset and keeps the designer's button texts; only the IModel constructor
        /// loads translated labels.
        /// </summary>
        public EEpromDataForm()
        {
            InitializeComponent();
            
            for (int i = 0; i < 16; i++)//初始化表格
            {
                // Row i must exist before its header and 16 cells are set; the header shows the
                // row index in decimal.
                dvEE.Rows.Add();
                dvEE.Rows[i].HeaderCell.Value = i + "";

                for (int j = 0; j < 16; j++)
                {
                    dvEE.Rows[i].Cells[j].Value = "00";
                }
            }
        }

        public EEpromDataForm(IModel model)
        {
            InitializeComponent();
            
            this.model = model;

            for (int i = 0; i < 16; i++)//初始化表格
            {
                dvEE.Rows.Add();
                dvEE.Rows[i].HeaderCell.Value = i + "";

                for (int j = 0; j < 16; j++)
                {
                    dvEE.Rows[i].Cells[j].Value = "00";
                }
            }

            switchLanguage();
        }

        //下载数据到EE
        private void btnDownloadEEprom_Click(object sender, EventArgs e)
        {
            string data = "";//ea00ea01ea02ea03...
            // Builds a 1024-character string, row by row, of "00" plus each cell's text, e.g. a
            // cell "A5" adds "00A5".
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    data += "00" + dvEE.Rows[i].Cells[j].Value;
                }
            }
            // Red is set before the write and not reset here, so the message stays red whatever
            // the model does.
            setErrorColor();
            setInformation(languageRes.getResString("string107"));
            model.writeEEPromData(data);//向产测板写入EEPROM 数据
        }

        //cell 数据修改后
        private void dvEE_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            if (col < 0 || row < 0)
                return;
            
            // Assigning Value inside this handler raises CellValueChanged again, which then
            // returns because the new text has two characters.
            if (null == dvEE.Rows[row].Cells[col].Value)
            {
                dvEE.Rows[row].Cells[col].Value = "00";
                return;
            }
            
            string value = dvEE.Rows[row].Cells[col].Value.ToString();
                        
            // Pads on the left, e.g. "7" becomes "07"; longer text keeps its first two characters,
            // e.g. "ABC" becomes "AB".
            if (1 == value.Length)
            {
                dvEE.Rows[row].Cells[col].Value = "0" + value;
                return;
            }

            if (value.Length > 2 )
            {
                dvEE.Rows[row].Cells[col].Value = value.Substring(0, 2);
            }
            
        }

        private void btnEraseEEProm_Click(object sender, EventArgs e)
        {
            setErrorColor();
            setInformation(languageRes.getResString("string109"));//擦除EEProm数据! 
            model.eraseEEPromData();
        }

        private void btnReadEEProm_Click(object sender, EventArgs e)
        {
            setRightColor();
            string data = model.readEEPromData();
            
            // A non-empty string must hold at least 1024 characters, or Substring throws.
            if (null != data && "" != data)
            {
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Row 1, column 2 gives index 18, so the value is read at offset 18*4+2 =
                        // 74.
                        dvEE.Rows[i].Cells[j].Value = data.Substring((i * 16 + j) * 4 + 2, 2);
                    }
                }
                setInformation(languageRes.getResString("string085"));
                return;
            }
            setErrorColor();
            setInformation(languageRes.getResString("string086"));
            
        }

        private void btnCheckEEProm_Click(object sender, EventArgs e)
        {
            setErrorColor();
            rtbTips.Text = "";
            bool result = true;
            string data = model.checkEEPromData();

            if (null != data && "" != data)
            {
                rtbTips.AppendText(languageRes.getResString("string104") + "：\n");
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Only the cell text is upper-cased, so "a5" in the grid matches "A5" in
                        // the returned string.
                        string valEE = dvEE.Rows[i].Cells[j].Value.ToString().ToUpper();
                        string valPro = data.Substring((i * 16 + j) * 4 + 2, 2);

                        if (valEE != valPro)
                        {
                            result = false;
                            // Each mismatch is selected and listed by (row, column); every cell's
                            // tooltip shows the device value.
                            dvEE.Rows[i].Cells[j].Selected = true;
                            rtbTips.AppendText("(" + i + "，" + j + ")" + languageRes.getResString("string088") + "\n");
                        }
                        dvEE.Rows[i].Cells[j].ToolTipText = valPro;
                    }
                }
                // The text turns black only when all 256 cells match; the model is told the
                // outcome either way.
                if (result)
                {
                    setRightColor();
                    setInformation(languageRes.getResString("string087"));
                    model.confirmEECheck(true);
                }
                else
                    model.confirmEECheck(false);

                return;
            }
            // Reached on a null or empty result, so this message stays red.
            setInformation(languageRes.getResString("string086"));

        }

        public void switchLanguage()
        {
            btnDownloadEEprom.Text = languageRes.getResString("string082");
            btnReadEEProm.Text = languageRes.getResString("string083");
            btnCheckEEProm.Text = languageRes.getResString("string084");
            btnEraseEEProm.Text = languageRes.getResString("string105");
            toolTip.SetToolTip(btnDownloadEEprom, languageRes.getResString("string111"));
        }

        public void setInformation(string information)
        {
            rtbTips.Text = information;
        }

        public void setErrorColor()
        {
            rtbTips.ForeColor = Color.Red;
        }

        public void setRightColor()
        {
            rtbTips.ForeColor = Color.Black;
        }
    }
}
