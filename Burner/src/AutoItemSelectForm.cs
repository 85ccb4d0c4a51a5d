/*
 * Lets the user pick which automatic items run and in what order, then writes that order into the
 * string array returned by model.getAutoRunItem. The right-hand list holds the state. After each
 * change to it, updateAvailableList rebuilds the left list from the items of allAutoItem not yet
 * picked, and updateButtons re-derives every button's enabled state. The number of picked items is
 * capped at that array's length. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace Burner.Forms
{
    /// <summary>
    /// 自动运行项目设置窗口。右侧列表的顺序就是运行顺序，每个项目只能选一次。
    /// </summary>
    public partial class AutoItemSelectForm : Form
    {
        private LanguageRes languageRes = LanguageRes.getInstance();
        private IModel model;
        private string[] allAutoItem;//全部自动项目，决定可选列表的顺序

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="model">模型接口，必须是 ModelDLL</param>
        public AutoItemSelectForm(IModel model)
        {
            this.model = model;
            // The cast throws InvalidCastException if model is not a ModelDLL. allAutoItem must be
            // set before init runs, because isAutoItem and updateAvailableList search it.
            this.allAutoItem = ((ModelDLL)model).allAutoItem;
            InitializeComponent();
            switchLanguage();
            init();
        }

        /// <summary>
        /// 显示当前选中的项目，不认识的或重复的项目不显示
        /// </summary>
        private void init()
        {
            string[] autoRunItem = model.getAutoRunItem();
            foreach (string item in autoRunItem)
            {
                // Example: with stored ["B", "X", "B", ""] and allAutoItem ["A", "B", "C"], only
                // "B" is shown. "X" and "" are unknown, and the second "B" is a duplicate.
                if (isAutoItem(item) && !lbSelected.Items.Contains(item))
                {
                    lbSelected.Items.Add(item);
                }
            }
            updateAvailableList();
        }

        private void switchLanguage()
        {
            this.Text = languageRes.getResString("menuItem13");
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private bool isAutoItem(string item)
        {
            return !string.IsNullOrEmpty(item) && Array.IndexOf(allAutoItem, item) >= 0;
        }

        /// <summary>
        /// 可选列表 = 全部项目中还没有选中的项目，保持原有顺序
        /// </summary>
        private void updateAvailableList()
        {
            lbAvailable.Items.Clear();
            foreach (string item in allAutoItem)
            {
                // The Contains check on lbAvailable drops repeats within allAutoItem itself, so
                // each name appears once.
                if (!string.IsNullOrEmpty(item) && !lbSelected.Items.Contains(item)
                    && !lbAvailable.Items.Contains(item))
                {
                    lbAvailable.Items.Add(item);
                }
            }
            updateButtons();
        }

        private void updateButtons()
        {
            int index = lbSelected.SelectedIndex;
            // Add stays disabled once the picked count reaches the array length, because
            // btnOK_Click has no slot to write more items into.
            btnAdd.Enabled = lbAvailable.SelectedIndex >= 0
                && lbSelected.Items.Count < model.getAutoRunItem().Length;
            btnRemove.Enabled = index >= 0;
            btnUp.Enabled = index > 0;
            btnDown.Enabled = index >= 0 && index < lbSelected.Items.Count - 1;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int index = lbAvailable.SelectedIndex;
            if (index < 0 || lbSelected.Items.Count >= model.getAutoRunItem().Length)
            {
                return;
            }
            lbSelected.Items.Add(lbAvailable.Items[index]);
            // Clearing the right-hand selection disables Remove, Up and Down until the user picks
            // a row there.
            lbSelected.SelectedIndex = -1;
            updateAvailableList();
            // 选中下一个可选项目，方便连续添加
            if (lbAvailable.Items.Count > 0)
            {
                // The added item has left the available list, so the same index now holds its
                // successor. Example: from [A, B, C], adding B at index 1 leaves [A, C], and index
                // 1 selects C. Adding C at index 2 leaves [A, B], and min(2, 1) = 1 selects B.
                lbAvailable.SelectedIndex = Math.Min(index, lbAvailable.Items.Count - 1);
            }
            updateButtons();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int index = lbSelected.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            lbSelected.Items.RemoveAt(index);
            updateAvailableList();
            if (lbSelected.Items.Count > 0)
            {
                // Same clamp as in btnAdd_Click, so repeated Remove works down the list and falls
                // back to the last row at the end.
                lbSelected.SelectedIndex = Math.Min(index, lbSelected.Items.Count - 1);
            }
            updateButtons();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            moveSelectedItem(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            moveSelectedItem(1);
        }

        /// <summary>
        /// 调整运行顺序
        /// </summary>
        /// <param name="offset">-1 上移，1 下移</param>
        private void moveSelectedItem(int offset)
        {
            int index = lbSelected.SelectedIndex;
            int newIndex = index + offset;
            if (index < 0 || newIndex < 0 || newIndex >= lbSelected.Items.Count)
            {
                return;
            }
            object item = lbSelected.Items[index];
            // Removing and then inserting at newIndex swaps the row with its neighbour. Example:
            // in [A, B, C], moving B up first gives [A, C], then inserting at 0 gives [B, A, C].
            lbSelected.Items.RemoveAt(index);
            lbSelected.Items.Insert(newIndex, item);
            lbSelected.SelectedIndex = newIndex;
            updateButtons();
        }

        private void lbAvailable_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void lbSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void lbAvailable_DoubleClick(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        private void lbSelected_DoubleClick(object sender, EventArgs e)
        {
            btnRemove_Click(sender, e);
        }

        /// <summary>
        /// 按选中顺序从第0项开始写入模型的自动项目数组，未用的项目写空字符串
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string[] autoRunItem = model.getAutoRunItem();
            for (int k = 0; k < autoRunItem.Length; k++)
            {
                if (k < lbSelected.Items.Count)
                {
                    // Picked items fill the slots from 0 upward. Because the count never exceeds
                    // the array length, every picked item gets a slot.
                    autoRunItem[k] = (string)lbSelected.Items[k];
                }
                else
                {
                    autoRunItem[k] = "";
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
