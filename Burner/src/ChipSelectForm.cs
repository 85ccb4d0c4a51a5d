/*
 * Builds a two-level tree of chips: an optional recently-used group first, then one group per
 * classification, with each leaf holding its ChipInformation in Tag. Selecting a leaf fills the
 * details box and enables OK. Selecting a group node, which has no Tag, disables OK. OK, or a
 * double-click on a leaf, stores the chosen chip in model.CurrentChip before closing. Cancel
 * changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Burner.Forms
{
    /// <summary>
    /// 芯片选择窗口。最近使用的芯片列在最前面，其余按芯片分类分组；
    /// 确定时把选中的芯片设为模型的当前芯片，由调用者记录并切换芯片。
    /// </summary>
    public partial class ChipSelectForm : Form
    {
        private LanguageRes languageRes = LanguageRes.getInstance();
        private ModelDLL model;

        public ChipSelectForm(ModelDLL model)
        {
            this.model = model;
            InitializeComponent();
            switchLanguage();
            init();
        }

        /// <summary>
        /// 填充芯片树，并选中当前芯片
        /// </summary>
        private void init()
        {
            List<ChipInformation> chipList = model.getChipInfoList();
            ChipInformation currentChip = model.CurrentChip;
            TreeNode currentNode = null;

            tvChip.BeginUpdate();
            tvChip.Nodes.Clear();

            // 最近使用的芯片，最后加入的排在最前
            if (model.ChipRecordList != null && model.ChipRecordList.Count > 0)
            {
                TreeNode recordNode = new TreeNode("最近使用");
                // Walks ChipRecordList backwards so the last recorded name appears first. Names
                // with no matching chip in the list are skipped, and the group is added only when
                // at least one name matched.
                for (int k = model.ChipRecordList.Count - 1; k >= 0; k--)
                {
                    ChipInformation chip = findChip(chipList, model.ChipRecordList[k]);
                    if (chip != null)
                    {
                        recordNode.Nodes.Add(createChipNode(chip));
                    }
                }
                if (recordNode.Nodes.Count > 0)
                {
                    tvChip.Nodes.Add(recordNode);
                    recordNode.Expand();
                }
            }

            // 按分类分组，分组和芯片保持文件中的顺序
            Dictionary<string, TreeNode> classNodes = new Dictionary<string, TreeNode>();
            foreach (ChipInformation chip in chipList)
            {
                // A null classification is grouped under an empty-named node, since a dictionary
                // key cannot be null.
                string classification = chip.Classification ?? "";
                TreeNode classNode;
                if (!classNodes.TryGetValue(classification, out classNode))
                {
                    classNode = new TreeNode(classification);
                    classNodes.Add(classification, classNode);
                    tvChip.Nodes.Add(classNode);
                }
                TreeNode chipNode = createChipNode(chip);
                classNode.Nodes.Add(chipNode);
                // The current chip is matched by reference, or failing that by the first equal
                // ChipName. A later reference match still overrides an earlier name match. Only
                // nodes in the classification groups are candidates, so the current chip is never
                // preselected in the recent group.
                if (chip == currentChip
                    || (currentNode == null && currentChip != null && chip.ChipName == currentChip.ChipName))
                {
                    currentNode = chipNode;
                }
            }
            tvChip.EndUpdate();

            if (currentNode != null)
            {
                // Every chip node sits under a group node, so Parent is non-null here.
                currentNode.Parent.Expand();
                tvChip.SelectedNode = currentNode;
            }
            // Called explicitly because AfterSelect does not fire when nothing was selected. With
            // no current chip, this clears the details and disables OK.
            showChipInformation(getSelectedChip());
        }

        private void switchLanguage()
        {
            this.Text = languageRes.getResString("menuItem10");
            btnOK.Text = languageRes.getResString("btnOK");
        }

        private static ChipInformation findChip(List<ChipInformation> chipList, string chipName)
        {
            foreach (ChipInformation chip in chipList)
            {
                if (chip.ChipName == chipName)
                {
                    return chip;
                }
            }
            return null;
        }

        private static TreeNode createChipNode(ChipInformation chip)
        {
            TreeNode node = new TreeNode(chip.ChipName);
            node.Tag = chip;
            return node;
        }

        /// <summary>
        /// 当前选中的芯片，选中的是分组节点时返回 null
        /// </summary>
        private ChipInformation getSelectedChip()
        {
            TreeNode node = tvChip.SelectedNode;
            if (node == null)
            {
                return null;
            }
            return node.Tag as ChipInformation;
        }

        /// <summary>
        /// 显示芯片详细信息
        /// </summary>
        private void showChipInformation(ChipInformation chip)
        {
            btnOK.Enabled = (chip != null);
            if (chip == null)
            {
                tbChipInfo.Text = "";
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("芯片型号：" + chip.ChipName + "\r\n");
            sb.Append("芯片ID：" + chip.ChipIdName + "\r\n");
            sb.Append("芯片分类：" + chip.Classification + "\r\n");
            sb.Append("ROM类型：" + chip.RomType + "\r\n");
            // Capacities are shown in words and in units of 1024 words. For example, 2048 prints
            // "2048 word(2 K)" and 1536 prints "1536 word(1.5 K)".
            sb.Append("ROM容量：" + chip.RomCapacity + " word(" + chip.RomCapacity / 1024.0 + " K)\r\n");
            if (chip.HasEEProm)
            {
                sb.Append("EEPROM：" + chip.SizeEEProm + " word(" + chip.SizeEEProm / 1024.0 + " K)\r\n");
            }
            sb.Append("引脚数：" + chip.Pins + "\r\n");
            sb.Append("封装：" + chip.EncapsulationType);
            tbChipInfo.Text = sb.ToString();
        }

        private void tvChip_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showChipInformation(getSelectedChip());
        }

        private void tvChip_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is ChipInformation)
            {
                // Selecting the node first makes getSelectedChip in btnOK_Click return this node's
                // chip.
                tvChip.SelectedNode = e.Node;
                btnOK_Click(sender, e);
            }
        }

        private void ChipSelectForm_Load(object sender, EventArgs e)
        {
            if (tvChip.SelectedNode != null)
            {
                // Scrolls the preselected chip into view once the form loads.
                tvChip.SelectedNode.EnsureVisible();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ChipInformation chip = getSelectedChip();
            if (chip == null)
            {
                return;
            }
            model.CurrentChip = chip;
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
