/*
 * Builds a dialog for editing the current chip's configuration word, user ID and extra hex inputs,
 * all taken from model.CurrentChip. The constructor creates one drop-down per OptionBit and three
 * text boxes per InputConfig, positions them by arithmetic, and keeps them in parallel arrays
 * indexed like the chip's lists. Drop-down changes flow through updateOption, which copies the
 * selected indices into the OptionBit objects, asks the chip to recompute, and refreshes the
 * checksum, user ID and option displays. okButton_Click validates every field and then commits to
 * the chip and model before closing. btnSetDefault_Click loads the stored configuration back in
 * through model.readOption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burner
{
    public class OptionForm : Form
    {
        /// <summary>
        /// 工具类
        /// </summary>
        private ToolFunction tool = ToolFunction.GetInstance();

        //语言信息文件
        private LanguageRes languageRes = LanguageRes.getInstance();

        /// <summary>
        /// 芯片配置字
        /// </summary>
        private int bitNum = 0;
        /// <summary>
        /// Parallel to cbArray: entry i is the OptionBit whose value is the SelectedIndex of
        /// cbArray[i]. Both arrays hold every bit of chip.OptionBitList, whether or not it is
        /// shown.
        /// </summary>
        private OptionBit[] bitArray;//各芯片对应位与配置字对应
        private ComboBox[] cbArray;

        /// <summary>
        /// 输入框
        /// </summary>

        private int textNum = 0;
        /// <summary>
        /// Parallel to inputConfigArray, with one value box per InputConfig. Both stay null when
        /// the chip has no inputs, and are then never indexed because every loop over them stops at
        /// textNum.
        /// </summary>
        private TextBox[] tbArray;
        private InputConfig[] inputConfigArray;

        /// <summary>
        /// 芯片类
        /// </summary>
        private ChipInformation chip;
        private ModelDLL model;
        private IContainer components;
        private Button okButton;
        private Button btnSetDefault;
        private GroupBox gbOK;
        private GroupBox optionGB;
        private ToolTip toolTip;
        private GroupBox groupBox3;
        private TextBox tbUserID;
        private Label label1;
        private GroupBox gbCurrentOption;
        private TextBox tbOption;
        private Label label3;
        private GroupBox gbInputConfig;
        private CheckBox cbUseidSaveCS;
        private Label lblCheckSum;
        private RichTextBox rtbOptionString;
        private Label lblChipEncrypt;
        private RichTextBox rtbOptionInfo;

        #region 构造
        /// <summary>
        /// 无参构造
        /// </summary>
        public OptionForm()
        {
            InitializeComponent();
        }

        //new form with parameter
        public OptionForm(ModelDLL model):this()
        {
            // The chained this() has already run InitializeComponent, so the designer controls
            // used below exist at this point.
            this.model = model;
            chip = model.CurrentChip;

            bitNum = chip.OptionBitList.Count;
            bitArray = new OptionBit[bitNum];
            cbArray = new ComboBox[bitNum];

            this.lblCheckSum.Text = model.getDataCheckSum().ToUpper();

            textNum = chip.InputTypeList.Count;
            if (textNum > 0)
            {
                tbArray = new TextBox[textNum];
                inputConfigArray = new InputConfig[textNum];
            }
            setUserId(chip.UserID);//设置UserID文本框内容
            // Each group of four hex characters gets one separating space, matching setUserId.
            // With UserIDLen 4 this gives 8 + 2 - 1 = 9, the length of "XXXX XXXX".
            tbUserID.MaxLength = chip.UserIDLen * 2 + chip.UserIDLen * 2 / 4 - 1;//userID文本框中字符串的最大长度

            //根据芯片类型设置界面的显示
            int i = 0;
            int left = 5;
            int top = 32;
            int topLabel = 17;
            int topText = 25;
            int width = 440;
            int high = 25;

            //根据芯片选项位的个数，初始化对应位的下拉框
            foreach (OptionBit obit in chip.OptionBitList)
            {
                //生成对应位的标签label
                TextBox tb = new TextBox();
                tb.Text = obit.Name;
                tb.ReadOnly = true;
                tb.BorderStyle = BorderStyle.None;
                // Two columns 210 pixels apart, with one row per pair. Option i = 3 lands at x
                // 215, y 17 + 25 = 42, and its drop-down at x 280 through the offset of 70 used
                // below.
                tb.SetBounds(left + 210 * (i % 2), topLabel + topText * (i / 2), 60, 30);
                toolTip.SetToolTip(tb, obit.Tip);

                //根据选项位的可选项目初始化下拉框
                ComboBox comb = new ComboBox();
                comb.Name = obit.Name;
                // TextList is semicolon separated, and the order of its entries sets the indices.
                // The position of an entry is therefore the value stored in OptionBit.ValueBit.
                string[] textList = obit.TextList.Split(';');
                for (int k = 0; k < textList.Length; k++)
                {
                    comb.Items.Add(textList[k]);
                }
                comb.DropDownStyle = ComboBoxStyle.DropDownList;

                //根据选项位类型，设置是否显示
                if (obit.SpecialType == 0)
                {
                    optionGB.Controls.Add(comb);//表示无特殊属性的选项位加入到选项的groupBox
                    optionGB.Controls.Add(tb);
                }

                comb.SetBounds(70 + 210 * (i % 2), topLabel + topText * (i / 2), 130, 30);

                bitArray[i] = obit;
                cbArray[i] = comb;

                i++;
            }//end for

            // Rounds an odd count up so that i / 2 is the number of rows; five options give i = 6
            // and three rows.
            if (i % 2 == 1)//如果是奇数，自动加一个
            {
                //添加一个带空白的项目
                i++;
            }

            //设置提示信息框的位置
            rtbOptionInfo.SetBounds(5, topLabel + topText * (i / 2), width - 30, 40);
            // The height is 17 + 5 + 25 per row + 40 for the info box, which is 137 with three
            // rows. After the rounding above, i % 2 is always 0.
            optionGB.SetBounds(left, top, width - 20, topLabel + 5 + topText * ((i / 2) + i % 2) + 40);

            //设置当前选项配置字的位置
            int curOption = top + topText * ((i / 2) + i % 2) + 25 + 40;
            // curOption places the current-option group below the option group. With three rows it
            // is 32 + 75 + 65 = 172, and each later group moves it down by its own height.
            gbCurrentOption.SetBounds(left, curOption, width - 20, 80);

            //根据输入框的个数，增加输入框name
            int inputCount = chip.InputTypeList.Count;
            int configHeight = 0;
            curOption = curOption + 80;
            if (inputCount > 0)
            {
                // 25 pixels per input row plus 20 for the group border, so two inputs give 70.
                configHeight = inputCount * high + 20;
                i = 0;

                foreach (InputConfig config in chip.InputTypeList)
                {
                    //输入项Name
                    TextBox tbName = new TextBox();
                    tbName.Text = config.Name;
                    tbName.ReadOnly = true;
                    tbName.BorderStyle = BorderStyle.None;
                    gbInputConfig.Controls.Add(tbName);
                    tbName.SetBounds(5, 15 + i * high, 80, 30);

                    //输入框值
                    TextBox tb = new TextBox();
                    tb.Text = config.CurrentValue;
                    // Two hex digits per byte; okButton_Click rejects any value whose length is
                    // not exactly this.
                    tb.MaxLength = 2 * config.ByteNum;
                    gbInputConfig.Controls.Add(tb);
                    tb.SetBounds(90, 10 + i * high, 60, 30);

                    //Tip
                    TextBox tbTip = new TextBox();
                    tbTip.Text = config.Tip;
                    gbInputConfig.Controls.Add(tbTip);
                    tbTip.SetBounds(160, 15 + i * high, 250, 30);
                    tbTip.ReadOnly = true;
                    tbTip.BorderStyle = BorderStyle.None;

                    // Index i here follows the order of chip.InputTypeList, which okButton_Click
                    // relies on when it validates and saves the values.
                    tbArray[i] = tb;
                    inputConfigArray[i] = config;
                    i++;
                }
                gbInputConfig.SetBounds(left, curOption, width - 20, configHeight);
            }
            else
            {
                // configHeight stays 0, so the button group moves up into the space this group
                // would have used.
                gbInputConfig.Visible = false;
            }
            curOption = curOption + configHeight;

            //设置按钮的位置
            gbOK.SetBounds(left, curOption, width - 20, 50);
            okButton.SetBounds(210, 15, 70, 30);
            btnSetDefault.SetBounds(120, 15, 70, 30);

            //设置窗体的大小
            // The window height is the bottom of the button group plus 90 for the buttons and the
            // title bar.
            this.SetBounds(0, 0, width, curOption + 90);

            //Option控件初始化
            initConfig();


            ShowChipEncryptInfo();

        }//构造
        #endregion

        /// <summary>
        /// Attached to every option drop-down by addEventHandle, so any selection change recomputes
        /// the whole configuration.
        /// </summary>
        public void OptionChangeEvent(object sender, EventArgs e)
        {
            updateOption();
        }

        /// <summary>
        /// Shows the clicked drop-down's bit in rtbOptionInfo, found by matching the combo box Name
        /// that the constructor set to OptionBit.Name. An empty Tip shows just the name; otherwise
        /// it shows "name：tip". If names repeat, the last match wins.
        /// </summary>
        public void ClickEvent(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            for (int i = 0; i < this.bitNum; i++)
            {
                if (bitArray[i].Name == cb.Name)
                {
                    if (bitArray[i].Tip == "")
                    {
                        this.rtbOptionInfo.Text = bitArray[i].Name;
                    }
                    else
                    {
                        this.rtbOptionInfo.Text = bitArray[i].Name + "：" + bitArray[i].Tip;
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. chip.setDefaultOption runs before updateBitValue copies every
        /// drop-down index into its OptionBit. chip.updateOption runs after that copy and before
        /// CurrentOption and OptionString are read back for the displays.
        /// </summary>
        public void updateOption()
        {
            chip.setDefaultOption();
            this.updateBitValue();
            this.chip.updateOption();

            //更新校验和
            string dataCheckSum = this.model.getDataCheckSum().ToUpper();
            this.lblCheckSum.Text = dataCheckSum;
            if (this.chip.IsUserIDSaveCheckSum)
            {
                //UserID保存校验和的情况下要分解UserID
                string userID = this.getUserId();
                // Splices the four checksum characters into the user ID at positions 2-3 and 6-7,
                // so user ID "11223344" with checksum "ABCD" becomes "11AB33CD". Only the first
                // six user ID characters are used, and the result is eight characters long.
                userID = userID.Substring(0, 2) + dataCheckSum.Substring(0, 2) + userID.Substring(4, 2) + dataCheckSum.Substring(2, 2);
                this.setUserId(userID);
            }
            this.tbOption.Text = this.addSpace(this.chip.CurrentOption);
            this.UpdateShowOptionString();
        }

        /// <summary>
        /// updateCheckBox runs before addEventHandle, so setting the initial indices does not fire
        /// OptionChangeEvent. Setting cbUseidSaveCS.Checked to true does fire its designer-wired
        /// handler, which splices the checksum into the user ID.
        /// </summary>
        public void initConfig()
        {
            this.updateCheckBox(); //configure current value,Option choice
            this.addEventHandle(); //add event handle
            this.UpDateInputText();
            this.cbUseidSaveCS.Checked = chip.IsUserIDSaveCheckSum;

            this.tbOption.Text = addSpace(this.chip.CurrentOption);
            this.UpdateShowOptionString();
        }

        //添加空格
        public string addSpace(string option)
        {
            string str = "";
            // An eight-character word is split into two groups of four with two spaces, so
            // "12345678" becomes "1234  5678". Other lengths pass through unchanged.
            if (option.Length == 8) //classic chip length=8
            {
                str = option.Substring(0, 4) + "  " + option.Substring(4);
            }
            else
            {
                str = option;
            }
            return str;
        }

        //界面关闭前，保存选项字，芯片配置数据
        private void okButton_Click(object sender, EventArgs e)
        {


            // Every check below returns early with a message box, which leaves the form open and
            // writes nothing to the chip or model.
            string information = "";

            //检查配置字选项不能有"Reserved"项
            if (checkSelectReserveItem(out information))
            {
                MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                return;
            }

            //判断输入框的输入是否合法
            if(this.textNum>0)
            {
                for (int i = 0; i < this.textNum; i++)
                {
                    string value = this.tbArray[i].Text;

                    // This is an exact length check. An input with ByteNum 2 needs four hex
                    // characters, so "1F" is rejected even when its value is in range.
                    if (value.Length != 2 * this.inputConfigArray[i].ByteNum)
                    {
                        information = this.inputConfigArray[i].Name + "设置不合法";
                        MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }

                    if (this.IsHexNum(value) == false)
                    {
                        information = this.inputConfigArray[i].Name + "设置不合法";
                        MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }

                    // Min and Max are compared against the parsed value, so "00FF" is checked as
                    // 255.
                    int v = Convert.ToInt32(value, 16);
                    if (v < this.inputConfigArray[i].Min)
                    {
                        information = this.inputConfigArray[i].Name + "小于最小允许值";
                        MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }
                    if (v > this.inputConfigArray[i].Max)
                    {
                        information = this.inputConfigArray[i].Name + "大于最大允许值";
                        MessageBox.Show(information, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }
                }
            }


            // Uses the same reset-then-copy order as updateOption, so the chip holds the validated
            // selections before model.setOption runs.
            chip.setDefaultOption();
            this.updateBitValue();


            //保存Option
            this.chip.IsUserIDSaveCheckSum = this.cbUseidSaveCS.Checked;
            // With the flag set, the checksum is spliced in again from a fresh getDataCheckSum
            // call instead of being taken from the text box as shown.
            if (this.chip.IsUserIDSaveCheckSum)
            {
                string userID = this.getUserId();
                string dataCheckSum = this.model.getDataCheckSum().ToUpper();
                userID = userID.Substring(0, 2) + dataCheckSum.Substring(0, 2) + userID.Substring(4, 2) + dataCheckSum.Substring(2, 2);
                this.chip.UserID = userID;
                this.lblCheckSum.Text = this.model.getDataCheckSum().ToUpper();
            }
            else
            {
                this.chip.UserID = this.getUserId();
            }


            //保存输入框的值
            if(this.textNum>0)
            {
                for (int i = 0; i < this.textNum; i++)
                {
                    this.inputConfigArray[i].CurrentValue = this.tbArray[i].Text;
                }
            }
            // model.setOption runs only after the user ID and input values are stored on the chip,
            // so it sees the final values. The encryption flag is cleared after that call.
            model.setOption();
            model.IsChipEncrypt = false;//写入配置字需要清除芯片加密标志
            this.Close();
        }

        /// <summary>
        /// ValueBit is used directly as the drop-down index, so it must fall within the TextList
        /// entries of its bit. Once addEventHandle has run, each changed index fires
        /// OptionChangeEvent.
        /// </summary>
        public void updateCheckBox()
        {
            for (int i = 0; i < this.bitNum; i++)
            {
                cbArray[i].SelectedIndex = bitArray[i].ValueBit;
            }

        }
        //刷新输入框的当前值
        public void UpDateInputText()
        {
            for (int i = 0; i < this.textNum; i++)
            {
                this.tbArray[i].Text = this.inputConfigArray[i].CurrentValue;
            }
        }

        public void addEventHandle()
        {
            for (int i = 0; i < this.bitNum; i++)
            {
                cbArray[i].SelectedIndexChanged += new EventHandler(OptionChangeEvent);
                cbArray[i].Click += new EventHandler(ClickEvent);
            }
        }

        public void updateBitValue()
        {
            for (int i = 0; i < this.bitNum; i++)
            {
                bitArray[i].ValueBit = cbArray[i].SelectedIndex;
            }
        }

        //选择了"Reserved"的选项，返回true
        public bool checkSelectReserveItem(out string information)
        {
            // Stops at the first drop-down whose selected text is exactly "Reserved" and reports
            // that bit's name with the localized string091. Later bits are not checked.
            information = "";
            for (int i = 0; i < this.bitNum; i++)
            {
                if (cbArray[i].SelectedItem.ToString() == "Reserved")
                {
                    information = bitArray[i].Name + "：" + this.languageRes.getResString("string091");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Repeated division by two builds the digits from the least significant one upward, so 6
        /// gives remainders 0, 1, 1 and returns "110". Zero and negative numbers skip the loop and
        /// return "0".
        /// </summary>
        public string intToBinary(int num)
        {
            string binaryString = "";
            int remain = 0;
            int value = num;
            while (value > 0)
            {
                remain = value % 2;
                value = value / 2;
                binaryString = remain + binaryString;
            }
            if (binaryString == "")
            {
                binaryString = "0";
            }

            return binaryString;
        }

        /// <summary>
        /// Maps each four-character group to one hex digit, so "10100011" gives "A3". A group
        /// containing anything other than 0 and 1 matches no case and adds nothing.
        /// </summary>
        public string binaryToHexString(string binary)
        {
            string hexString = "";

            // The string is read in 4-bit groups from the left. Leftover
            // bits that do not fill a group are dropped, so the input should be padded to a
            // multiple of 4.
            for (int i = 0; i <= binary.Length - 4; i += 4)
            {
                string temp = binary.Substring(i, 4);
                switch (temp)
                {
                    case "0000":
                        hexString = hexString + "0";
                        break;
                    case "0001":
                        hexString = hexString + "1";
                        break;
                    case "0010":
                        hexString = hexString + "2";
                        break;
                    case "0011":
                        hexString = hexString + "3";
                        break;
                    case "0100":
                        hexString = hexString + "4";
                        break;
                    case "0101":
                        hexString = hexString + "5";
                        break;
                    case "0110":
                        hexString = hexString + "6";
                        break;
                    case "0111":
                        hexString = hexString + "7";
                        break;
                    case "1000":
                        hexString = hexString + "8";
                        break;
                    case "1001":
                        hexString = hexString + "9";
                        break;
                    case "1010":
                        hexString = hexString + "A";
                        break;
                    case "1011":
                        hexString = hexString + "B";
                        break;
                    case "1100":
                        hexString = hexString + "C";
                        break;
                    case "1101":
                        hexString = hexString + "D";
                        break;
                    case "1110":
                        hexString = hexString + "E";
                        break;
                    case "1111":
                        hexString = hexString + "F";
                        break;
                }


            }

            return hexString;
        }

        //判断是否是十六进制数string
        public bool IsHexNum(string value)
        {
            // Checks one character at a time against the allowed digits and stops at the first
            // miss; "1G" fails at the G.
            bool result = true;
            string hexNum = "0123456789abcdefABCDEF";

            for (int i = 0; i < value.Length; i++)
            {
                // An empty string passes this check; the length test in okButton_Click is what
                // rejects empty input.
                if (hexNum.Contains(value.Substring(i, 1)) == false)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the box in overwrite mode. If the text got shorter than MaxLength, as after a
        /// deletion, it is rebuilt from chip.UserID. The caret then selects one character so the
        /// next keystroke replaces it. Positions where pos % 5 == 4 hold the spaces from setUserId,
        /// so in "XXXX XXXX" a caret at 4 moves to 5, and a caret at the end wraps to 0.
        /// </summary>
        private void tbUserID_TextChanged(object sender, EventArgs e)
        {
            int pos = tbUserID.SelectionStart;

            //set empty area
            if (tbUserID.Text.Length < tbUserID.MaxLength)
            {
                setUserId(this.chip.UserID);
            }
            if (pos > 0 && pos < tbUserID.MaxLength && 4 == pos % 5)
            {
                tbUserID.Select(pos + 1, 1);
            }
            else
            {
                if (pos == tbUserID.MaxLength)
                {
                    pos = 0;
                }
                tbUserID.Select(pos, 1);
            }
            //update userID
            chip.UserID = getUserId();//获取UserID文本框的文本
            // chip.UserID has just been taken from the text, so every accepted keystroke changes
            // the chip before OK is pressed.
            chip.updateOption();
            UpdateShowOptionString();
        }

        /// <summary>
        /// Applies the same one-character selection rule as tbUserID_TextChanged on a mouse click,
        /// after first collapsing any wider selection to a single character at its start. It calls
        /// chip.updateOption but does not refresh rtbOptionString.
        /// </summary>
        private void userIDTB_Click(object sender, EventArgs e)
        {

            int pos = tbUserID.SelectionStart;

            //remove highlighted area
            if (tbUserID.SelectedText.Length > 1)
            {
                tbUserID.Select(pos, 1);
            }

            //set empty area
            if (pos > 0 && pos < tbUserID.MaxLength && 4 == pos % 5)
            {
                tbUserID.Select(pos + 1, 1);
            }
            else
            {
                if (pos == tbUserID.MaxLength)
                {
                    pos = 0;
                }
                tbUserID.Select(pos, 1);
            }
            //update userID
            chip.updateOption();
            
        }

        /// <summary>
        /// Only okButton's text is reloaded; the other captions keep their designer text.
        /// </summary>
        public void switchLanguage()
        {
            //reload language resource
            okButton.Text = this.languageRes.getResString("btnOK");
        }

        /// <summary>
        /// Strips the grouping spaces and uppercases the result, so "ab12 cd34" becomes "AB12CD34".
        /// </summary>
        public string getUserId()
        {
            string userId = tbUserID.Text;
            userId = userId.Replace(" ", "");
            return userId.ToUpper();
        }

        /// <summary>
        /// Inserts a space before every fourth character counted from the end. It works right to
        /// left so that earlier insert positions stay valid, turning "AABBCCDD" into "AABB CCDD"
        /// and "ABCDEF" into "AB CDEF". Setting the text fires tbUserID_TextChanged.
        /// </summary>
        public void setUserId(string userId)
        {
            string temp = userId;
            for (int i = temp.Length; i > 4; i = i - 4)
            {
                temp = temp.Insert(i - 4, " ");
            }
            tbUserID.Text = temp.ToUpper();
        }

        //读取缺省的配置字:读取芯片配置字、UserID
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // chip.OptionString and chip.UserID are read only after model.readOption returns.
            // setUserId then fires tbUserID_TextChanged, which writes the text back into
            // chip.UserID.
            model.readOption();
            string optionStr = chip.OptionString;
            this.setUserId(chip.UserID);

            for (int j = 0; j < this.cbArray.Length; j++)
            {
                // updateOptionBit loads the string into the OptionBit objects, and updateCheckBox
                // then shows them. The handlers are already attached, so each drop-down whose
                // index changes runs updateOption.
                this.chip.updateOptionBit(optionStr);
                this.updateCheckBox();
                this.UpDateInputText();
            }
            this.rtbOptionString.Text = tool.AddSpaceToString(optionStr, 4);
            this.ShowChipEncryptInfo();
        }
        /// <summary>
        /// Checking locks the user ID box and splices the current checksum into it, as updateOption
        /// does. Unchecking only unlocks the box and clears the flag, leaving the spliced
        /// characters in the text.
        /// </summary>
        private void cbUseidSaveCS_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseidSaveCS.Checked)
            {
                this.tbUserID.ReadOnly = true;
                this.chip.IsUserIDSaveCheckSum = true;
                //更新校验和到UserID
                string userID = this.getUserId();
                string dataCheckSum = this.model.getDataCheckSum().ToUpper();
                userID = userID.Substring(0, 2) + dataCheckSum.Substring(0, 2) + userID.Substring(4, 2) + dataCheckSum.Substring(2, 2);
                this.setUserId(userID);
                this.chip.updateOption();
                this.UpdateShowOptionString();
            }
            else
            {
                this.tbUserID.ReadOnly = false;
                this.chip.IsUserIDSaveCheckSum = false;
            }


        }

        public  void UpdateShowOptionString()
        {
            // 更新OptionString

            this.rtbOptionString.Text = this.tool.AddSpaceToString(this.chip.OptionString, 4);
        }

        /// <summary>
        /// Accepts only hex digits. Every other key, Backspace included, is marked handled and
        /// dropped, so the box is edited only by overwriting, which tbUserID_TextChanged sets up.
        /// </summary>
        private void tbUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
            {

            }
            else
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Clears the label first so it stays empty when the chip is not encrypted; otherwise it
        /// shows the red warning.
        /// </summary>
        public void ShowChipEncryptInfo()
        {
            //加密提示
            this.lblChipEncrypt.Text = "";
            if (true == model.IsChipEncrypt)
            {
                lblChipEncrypt.ForeColor = Color.Red;
                this.lblChipEncrypt.Text = "芯片已加密";
            }
        }




        #region Windows Form Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it releases
            // that ToolTip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.okButton = new System.Windows.Forms.Button();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.gbOK = new System.Windows.Forms.GroupBox();
            this.optionGB = new System.Windows.Forms.GroupBox();
            this.rtbOptionInfo = new System.Windows.Forms.RichTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblCheckSum = new System.Windows.Forms.Label();
            this.cbUseidSaveCS = new System.Windows.Forms.CheckBox();
            this.tbUserID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbCurrentOption = new System.Windows.Forms.GroupBox();
            this.lblChipEncrypt = new System.Windows.Forms.Label();
            this.rtbOptionString = new System.Windows.Forms.RichTextBox();
            this.tbOption = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbInputConfig = new System.Windows.Forms.GroupBox();
            this.gbOK.SuspendLayout();
            this.optionGB.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbCurrentOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(202, 10);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(41, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(89, 10);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(70, 23);
            this.btnSetDefault.TabIndex = 1;
            this.btnSetDefault.Text = "读配置字";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // gbOK
            // 
            this.gbOK.Controls.Add(this.okButton);
            this.gbOK.Controls.Add(this.btnSetDefault);
            this.gbOK.Location = new System.Drawing.Point(5, 348);
            this.gbOK.Name = "gbOK";
            this.gbOK.Size = new System.Drawing.Size(381, 38);
            this.gbOK.TabIndex = 2;
            this.gbOK.TabStop = false;
            // 
            // optionGB
            // 
            this.optionGB.Controls.Add(this.rtbOptionInfo);
            this.optionGB.Location = new System.Drawing.Point(5, 130);
            this.optionGB.Name = "optionGB";
            this.optionGB.Size = new System.Drawing.Size(381, 100);
            this.optionGB.TabIndex = 3;
            this.optionGB.TabStop = false;
            // 
            // rtbOptionInfo
            // 
            this.rtbOptionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbOptionInfo.ForeColor = System.Drawing.Color.Blue;
            this.rtbOptionInfo.Location = new System.Drawing.Point(12, 47);
            this.rtbOptionInfo.Name = "rtbOptionInfo";
            this.rtbOptionInfo.ReadOnly = true;
            this.rtbOptionInfo.Size = new System.Drawing.Size(364, 47);
            this.rtbOptionInfo.TabIndex = 0;
            this.rtbOptionInfo.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblCheckSum);
            this.groupBox3.Controls.Add(this.cbUseidSaveCS);
            this.groupBox3.Controls.Add(this.tbUserID);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(5, -4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 37);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // lblCheckSum
            // 
            this.lblCheckSum.AutoSize = true;
            this.lblCheckSum.Location = new System.Drawing.Point(320, 15);
            this.lblCheckSum.Name = "lblCheckSum";
            this.lblCheckSum.Size = new System.Drawing.Size(41, 12);
            this.lblCheckSum.TabIndex = 3;
            this.lblCheckSum.Text = "label2";
            // 
            // cbUseidSaveCS
            // 
            this.cbUseidSaveCS.AutoSize = true;
            this.cbUseidSaveCS.Location = new System.Drawing.Point(192, 14);
            this.cbUseidSaveCS.Name = "cbUseidSaveCS";
            this.cbUseidSaveCS.Size = new System.Drawing.Size(120, 16);
            this.cbUseidSaveCS.TabIndex = 2;
            this.cbUseidSaveCS.Text = "UserID保存校验和";
            this.cbUseidSaveCS.UseVisualStyleBackColor = true;
            this.cbUseidSaveCS.CheckedChanged += new System.EventHandler(this.cbUseidSaveCS_CheckedChanged);
            // 
            // tbUserID
            // 
            this.tbUserID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbUserID.Location = new System.Drawing.Point(89, 10);
            this.tbUserID.Name = "tbUserID";
            this.tbUserID.Size = new System.Drawing.Size(97, 23);
            this.tbUserID.TabIndex = 1;
            this.tbUserID.Click += new System.EventHandler(this.userIDTB_Click);
            this.tbUserID.TextChanged += new System.EventHandler(this.tbUserID_TextChanged);
            this.tbUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUserID_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "User ID（HEX）";
            // 
            // gbCurrentOption
            // 
            this.gbCurrentOption.Controls.Add(this.lblChipEncrypt);
            this.gbCurrentOption.Controls.Add(this.rtbOptionString);
            this.gbCurrentOption.Controls.Add(this.tbOption);
            this.gbCurrentOption.Controls.Add(this.label3);
            this.gbCurrentOption.Location = new System.Drawing.Point(5, 233);
            this.gbCurrentOption.Name = "gbCurrentOption";
            this.gbCurrentOption.Size = new System.Drawing.Size(381, 109);
            this.gbCurrentOption.TabIndex = 9;
            this.gbCurrentOption.TabStop = false;
            // 
            // lblChipEncrypt
            // 
            this.lblChipEncrypt.AutoSize = true;
            this.lblChipEncrypt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblChipEncrypt.Location = new System.Drawing.Point(278, 15);
            this.lblChipEncrypt.Name = "lblChipEncrypt";
            this.lblChipEncrypt.Size = new System.Drawing.Size(97, 14);
            this.lblChipEncrypt.TabIndex = 4;
            this.lblChipEncrypt.Text = "芯片是否加密";
            // 
            // rtbOptionString
            // 
            this.rtbOptionString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.rtbOptionString.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbOptionString.Location = new System.Drawing.Point(12, 34);
            this.rtbOptionString.Name = "rtbOptionString";
            this.rtbOptionString.ReadOnly = true;
            this.rtbOptionString.Size = new System.Drawing.Size(359, 40);
            this.rtbOptionString.TabIndex = 2;
            this.rtbOptionString.Text = "";
            // 
            // tbOption
            // 
            this.tbOption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOption.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOption.Location = new System.Drawing.Point(145, 15);
            this.tbOption.Name = "tbOption";
            this.tbOption.ReadOnly = true;
            this.tbOption.Size = new System.Drawing.Size(119, 16);
            this.tbOption.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Configuration Word";
            // 
            // gbInputConfig
            // 
            this.gbInputConfig.Location = new System.Drawing.Point(5, 57);
            this.gbInputConfig.Name = "gbInputConfig";
            this.gbInputConfig.Size = new System.Drawing.Size(376, 54);
            this.gbInputConfig.TabIndex = 10;
            this.gbInputConfig.TabStop = false;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 380);
            this.ControlBox = false;
            this.Controls.Add(this.gbInputConfig);
            this.Controls.Add(this.gbCurrentOption);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.optionGB);
            this.Controls.Add(this.gbOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置字";
            this.gbOK.ResumeLayout(false);
            this.optionGB.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbCurrentOption.ResumeLayout(false);
            this.gbCurrentOption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
