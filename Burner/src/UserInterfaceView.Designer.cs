namespace Burner
{
    partial class UserInterfaceView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInterfaceView));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("常规信息", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("版本信息", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("自动运行", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("量产模式：关闭");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("量产信息", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17});
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miSaveAsProject = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadProjectFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.miExitSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSet = new System.Windows.Forms.ToolStripMenuItem();
            this.miChipSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.miDataEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miAutoItemSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMassive = new System.Windows.Forms.ToolStripMenuItem();
            this.miMassiveControl = new System.Windows.Forms.ToolStripMenuItem();
            this.miExitMassiveMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.端口设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miRunPara = new System.Windows.Forms.ToolStripMenuItem();
            this.miProgramRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.miAutoNumSet = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoNumAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoNumDecrease = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.miReadMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.miDownloadHex = new System.Windows.Forms.ToolStripMenuItem();
            this.miSpaceCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.miChipCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.miEraseChip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miChipProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.miEncryptProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.配置编程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.自动编程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.普通自动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加密自动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miReadCheckSum = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoRun = new System.Windows.Forms.ToolStripMenuItem();
            this.miEEPROM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTool = new System.Windows.Forms.ToolStripMenuItem();
            this.miCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.miNote = new System.Windows.Forms.ToolStripMenuItem();
            this.miWritePad = new System.Windows.Forms.ToolStripMenuItem();
            this.miPaint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miReleaseNote = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelpEx = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.connectStateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspMain = new System.Windows.Forms.ToolStrip();
            this.chipSelectButton = new System.Windows.Forms.ToolStripButton();
            this.openFileButton = new System.Windows.Forms.ToolStripButton();
            this.saveFileButton = new System.Windows.Forms.ToolStripButton();
            this.dataEditButton = new System.Windows.Forms.ToolStripButton();
            this.setOptionButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadButton = new System.Windows.Forms.ToolStripButton();
            this.chipEraseButton = new System.Windows.Forms.ToolStripButton();
            this.spaceCheckButton = new System.Windows.Forms.ToolStripButton();
            this.chipProgramButton = new System.Windows.Forms.ToolStripButton();
            this.btnOptionProgram = new System.Windows.Forms.ToolStripButton();
            this.chipCheckStripButton = new System.Windows.Forms.ToolStripButton();
            this.optionProgramButton = new System.Windows.Forms.ToolStripButton();
            this.encryptProgramButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.readChipButton = new System.Windows.Forms.ToolStripButton();
            this.readOptionButton = new System.Windows.Forms.ToolStripButton();
            this.btnReadCheckSum = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.autoProgramButton = new System.Windows.Forms.ToolStripButton();
            this.normalAutoButton = new System.Windows.Forms.ToolStripButton();
            this.encryptAutoButton = new System.Windows.Forms.ToolStripButton();
            this.btnAutoRun = new System.Windows.Forms.ToolStripButton();
            this.btnTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvInformation = new System.Windows.Forms.TreeView();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.tipsRichTextBox = new System.Windows.Forms.RichTextBox();
            this.chipInformationTB = new System.Windows.Forms.TextBox();
            this.buttonChipSelect = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.connectTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tspMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSystem,
            this.tsmSet,
            this.tsmOperation,
            this.tsmTool,
            this.tsmHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(859, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmSystem
            // 
            this.tsmSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenFile,
            this.miSaveFile,
            this.toolStripSeparator1,
            this.miSaveAsProject,
            this.miLoadProjectFile,
            this.toolStripSeparator10,
            this.miExitSystem});
            this.tsmSystem.Name = "tsmSystem";
            this.tsmSystem.Size = new System.Drawing.Size(59, 20);
            this.tsmSystem.Text = "系统(&S)";
            // 
            // miOpenFile
            // 
            this.miOpenFile.Image = global::Burner.Properties.Resources.open1;
            this.miOpenFile.Name = "miOpenFile";
            this.miOpenFile.Size = new System.Drawing.Size(136, 22);
            this.miOpenFile.Text = "打开文件(&O)";
            this.miOpenFile.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // miSaveFile
            // 
            this.miSaveFile.Image = global::Burner.Properties.Resources.save;
            this.miSaveFile.Name = "miSaveFile";
            this.miSaveFile.Size = new System.Drawing.Size(136, 22);
            this.miSaveFile.Text = "保存文件(&S)";
            this.miSaveFile.Click += new System.EventHandler(this.miSaveFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // miSaveAsProject
            // 
            this.miSaveAsProject.Name = "miSaveAsProject";
            this.miSaveAsProject.Size = new System.Drawing.Size(136, 22);
            this.miSaveAsProject.Text = "另存为工程";
            this.miSaveAsProject.Click += new System.EventHandler(this.miSaveAsProject_Click);
            // 
            // miLoadProjectFile
            // 
            this.miLoadProjectFile.Name = "miLoadProjectFile";
            this.miLoadProjectFile.Size = new System.Drawing.Size(136, 22);
            this.miLoadProjectFile.Text = "载入工程";
            this.miLoadProjectFile.Click += new System.EventHandler(this.miLoadProjectFile_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(133, 6);
            // 
            // miExitSystem
            // 
            this.miExitSystem.Image = global::Burner.Properties.Resources.stopdebug;
            this.miExitSystem.Name = "miExitSystem";
            this.miExitSystem.Size = new System.Drawing.Size(136, 22);
            this.miExitSystem.Text = "退出系统(&E)";
            this.miExitSystem.Click += new System.EventHandler(this.miExitSystem_Click);
            // 
            // tsmSet
            // 
            this.tsmSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miChipSelect,
            this.miDataEdit,
            this.miOptionSet,
            this.toolStripSeparator6,
            this.miAutoItemSet,
            this.menuItemMassive,
            this.miMassiveControl,
            this.miExitMassiveMode,
            this.toolStripSeparator11,
            this.toolStripSeparator2,
            this.端口设置ToolStripMenuItem,
            this.miRunPara,
            this.miProgramRecord,
            this.toolStripSeparator9,
            this.miAutoNumSet,
            this.miAutoNumAdd,
            this.miAutoNumDecrease});
            this.tsmSet.Name = "tsmSet";
            this.tsmSet.Size = new System.Drawing.Size(59, 20);
            this.tsmSet.Text = "设置(&C)";
            // 
            // miChipSelect
            // 
            this.miChipSelect.Image = global::Burner.Properties.Resources.chipset;
            this.miChipSelect.Name = "miChipSelect";
            this.miChipSelect.Size = new System.Drawing.Size(142, 22);
            this.miChipSelect.Text = "芯片选择(&S)";
            this.miChipSelect.Click += new System.EventHandler(this.miChipSelect_Click);
            // 
            // miDataEdit
            // 
            this.miDataEdit.Image = global::Burner.Properties.Resources.addcomment1;
            this.miDataEdit.Name = "miDataEdit";
            this.miDataEdit.Size = new System.Drawing.Size(142, 22);
            this.miDataEdit.Text = "编辑数据(&E)";
            this.miDataEdit.Click += new System.EventHandler(this.miDataEdit_Click);
            // 
            // miOptionSet
            // 
            this.miOptionSet.Image = global::Burner.Properties.Resources.device;
            this.miOptionSet.Name = "miOptionSet";
            this.miOptionSet.Size = new System.Drawing.Size(142, 22);
            this.miOptionSet.Text = "配置设置(&C)";
            this.miOptionSet.Click += new System.EventHandler(this.miOptionSet_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(139, 6);
            // 
            // miAutoItemSet
            // 
            this.miAutoItemSet.Name = "miAutoItemSet";
            this.miAutoItemSet.Size = new System.Drawing.Size(142, 22);
            this.miAutoItemSet.Text = "自动设置(&A)";
            this.miAutoItemSet.Click += new System.EventHandler(this.miAutoItemSet_Click);
            // 
            // menuItemMassive
            // 
            this.menuItemMassive.Name = "menuItemMassive";
            this.menuItemMassive.Size = new System.Drawing.Size(142, 22);
            this.menuItemMassive.Text = "量产设置(&M)";
            this.menuItemMassive.Click += new System.EventHandler(this.menuItemMassive_Click);
            // 
            // miMassiveControl
            // 
            this.miMassiveControl.Name = "miMassiveControl";
            this.miMassiveControl.Size = new System.Drawing.Size(142, 22);
            this.miMassiveControl.Text = "量产控制";
            this.miMassiveControl.Click += new System.EventHandler(this.miMassiveControl_Click);
            // 
            // miExitMassiveMode
            // 
            this.miExitMassiveMode.Name = "miExitMassiveMode";
            this.miExitMassiveMode.Size = new System.Drawing.Size(142, 22);
            this.miExitMassiveMode.Text = "退出量产";
            this.miExitMassiveMode.Visible = false;
            this.miExitMassiveMode.Click += new System.EventHandler(this.miExitMassiveMode_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(139, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // 端口设置ToolStripMenuItem
            // 
            this.端口设置ToolStripMenuItem.Name = "端口设置ToolStripMenuItem";
            this.端口设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.端口设置ToolStripMenuItem.Text = "端口设置";
            this.端口设置ToolStripMenuItem.Visible = false;
            // 
            // miRunPara
            // 
            this.miRunPara.Image = ((System.Drawing.Image)(resources.GetObject("miRunPara.Image")));
            this.miRunPara.Name = "miRunPara";
            this.miRunPara.Size = new System.Drawing.Size(142, 22);
            this.miRunPara.Text = "运行参数(&P)";
            this.miRunPara.Click += new System.EventHandler(this.miRunPara_Click);
            // 
            // miProgramRecord
            // 
            this.miProgramRecord.Name = "miProgramRecord";
            this.miProgramRecord.Size = new System.Drawing.Size(142, 22);
            this.miProgramRecord.Text = "编程次数控制";
            this.miProgramRecord.Click += new System.EventHandler(this.miProgramRecord_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(139, 6);
            // 
            // miAutoNumSet
            // 
            this.miAutoNumSet.Name = "miAutoNumSet";
            this.miAutoNumSet.Size = new System.Drawing.Size(142, 22);
            this.miAutoNumSet.Text = "自动序号";
            this.miAutoNumSet.Click += new System.EventHandler(this.miAutoNumSet_Click);
            // 
            // miAutoNumAdd
            // 
            this.miAutoNumAdd.Image = ((System.Drawing.Image)(resources.GetObject("miAutoNumAdd.Image")));
            this.miAutoNumAdd.Name = "miAutoNumAdd";
            this.miAutoNumAdd.Size = new System.Drawing.Size(142, 22);
            this.miAutoNumAdd.Text = "序号增加";
            this.miAutoNumAdd.Click += new System.EventHandler(this.miAutoNumAdd_Click);
            // 
            // miAutoNumDecrease
            // 
            this.miAutoNumDecrease.Image = ((System.Drawing.Image)(resources.GetObject("miAutoNumDecrease.Image")));
            this.miAutoNumDecrease.Name = "miAutoNumDecrease";
            this.miAutoNumDecrease.Size = new System.Drawing.Size(142, 22);
            this.miAutoNumDecrease.Text = "序号减少";
            this.miAutoNumDecrease.Click += new System.EventHandler(this.miAutoNumDecrease_Click);
            // 
            // tsmOperation
            // 
            this.tsmOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miReadMemory,
            this.miDownloadHex,
            this.miSpaceCheck,
            this.miChipCheck,
            this.miEraseChip,
            this.toolStripSeparator3,
            this.miChipProgram,
            this.miEncryptProgram,
            this.配置编程ToolStripMenuItem,
            this.toolStripSeparator4,
            this.自动编程ToolStripMenuItem,
            this.普通自动ToolStripMenuItem,
            this.加密自动ToolStripMenuItem,
            this.miReadCheckSum,
            this.miAutoRun,
            this.miEEPROM});
            this.tsmOperation.Name = "tsmOperation";
            this.tsmOperation.Size = new System.Drawing.Size(59, 20);
            this.tsmOperation.Text = "操作(&O)";
            // 
            // miReadMemory
            // 
            this.miReadMemory.Image = global::Burner.Properties.Resources.bookmark_next;
            this.miReadMemory.Name = "miReadMemory";
            this.miReadMemory.Size = new System.Drawing.Size(136, 22);
            this.miReadMemory.Text = "读取芯片(&R)";
            this.miReadMemory.Click += new System.EventHandler(this.miReadMemory_Click);
            // 
            // miDownloadHex
            // 
            this.miDownloadHex.Image = ((System.Drawing.Image)(resources.GetObject("miDownloadHex.Image")));
            this.miDownloadHex.Name = "miDownloadHex";
            this.miDownloadHex.Size = new System.Drawing.Size(136, 22);
            this.miDownloadHex.Text = "下载数据(&D)";
            this.miDownloadHex.Click += new System.EventHandler(this.miDownloadHex_Click);
            // 
            // miSpaceCheck
            // 
            this.miSpaceCheck.Image = ((System.Drawing.Image)(resources.GetObject("miSpaceCheck.Image")));
            this.miSpaceCheck.Name = "miSpaceCheck";
            this.miSpaceCheck.Size = new System.Drawing.Size(136, 22);
            this.miSpaceCheck.Text = "空白检查(&N)";
            this.miSpaceCheck.Click += new System.EventHandler(this.miSpaceCheck_Click);
            // 
            // miChipCheck
            // 
            this.miChipCheck.Image = global::Burner.Properties.Resources.onlycompile;
            this.miChipCheck.Name = "miChipCheck";
            this.miChipCheck.Size = new System.Drawing.Size(136, 22);
            this.miChipCheck.Text = "芯片校验(&C)";
            this.miChipCheck.Click += new System.EventHandler(this.miChipCheck_Click);
            // 
            // miEraseChip
            // 
            this.miEraseChip.Image = global::Burner.Properties.Resources.bookmark_remove;
            this.miEraseChip.Name = "miEraseChip";
            this.miEraseChip.Size = new System.Drawing.Size(136, 22);
            this.miEraseChip.Text = "芯片擦除(&F)";
            this.miEraseChip.Click += new System.EventHandler(this.miEraseChip_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // miChipProgram
            // 
            this.miChipProgram.Image = global::Burner.Properties.Resources.make_kdevelop;
            this.miChipProgram.Name = "miChipProgram";
            this.miChipProgram.Size = new System.Drawing.Size(136, 22);
            this.miChipProgram.Text = "芯片编程(&P)";
            this.miChipProgram.Click += new System.EventHandler(this.miChipProgram_Click);
            // 
            // miEncryptProgram
            // 
            this.miEncryptProgram.Image = ((System.Drawing.Image)(resources.GetObject("miEncryptProgram.Image")));
            this.miEncryptProgram.Name = "miEncryptProgram";
            this.miEncryptProgram.Size = new System.Drawing.Size(136, 22);
            this.miEncryptProgram.Text = "加密(&E)";
            this.miEncryptProgram.Click += new System.EventHandler(this.miEncryptProgram_Click);
            // 
            // 配置编程ToolStripMenuItem
            // 
            this.配置编程ToolStripMenuItem.Name = "配置编程ToolStripMenuItem";
            this.配置编程ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.配置编程ToolStripMenuItem.Text = "配置编程";
            this.配置编程ToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // 自动编程ToolStripMenuItem
            // 
            this.自动编程ToolStripMenuItem.Name = "自动编程ToolStripMenuItem";
            this.自动编程ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.自动编程ToolStripMenuItem.Text = "自动编程";
            this.自动编程ToolStripMenuItem.Visible = false;
            // 
            // 普通自动ToolStripMenuItem
            // 
            this.普通自动ToolStripMenuItem.Name = "普通自动ToolStripMenuItem";
            this.普通自动ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.普通自动ToolStripMenuItem.Text = "普通自动";
            this.普通自动ToolStripMenuItem.Visible = false;
            // 
            // 加密自动ToolStripMenuItem
            // 
            this.加密自动ToolStripMenuItem.Name = "加密自动ToolStripMenuItem";
            this.加密自动ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.加密自动ToolStripMenuItem.Text = "加密自动";
            this.加密自动ToolStripMenuItem.Visible = false;
            // 
            // miReadCheckSum
            // 
            this.miReadCheckSum.Image = global::Burner.Properties.Resources.start;
            this.miReadCheckSum.Name = "miReadCheckSum";
            this.miReadCheckSum.Size = new System.Drawing.Size(136, 22);
            this.miReadCheckSum.Text = "读校验和(&V)";
            this.miReadCheckSum.Click += new System.EventHandler(this.miReadCheckSum_Click);
            // 
            // miAutoRun
            // 
            this.miAutoRun.Name = "miAutoRun";
            this.miAutoRun.Size = new System.Drawing.Size(136, 22);
            this.miAutoRun.Text = "自动运行(&X)";
            this.miAutoRun.Visible = false;
            this.miAutoRun.Click += new System.EventHandler(this.miAutoRun_Click);
            // 
            // miEEPROM
            // 
            this.miEEPROM.Name = "miEEPROM";
            this.miEEPROM.Size = new System.Drawing.Size(136, 22);
            this.miEEPROM.Text = "EEPROM操作";
            this.miEEPROM.Click += new System.EventHandler(this.miEEPROM_Click);
            // 
            // tsmTool
            // 
            this.tsmTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCalculator,
            this.miNote,
            this.miWritePad,
            this.miPaint});
            this.tsmTool.Name = "tsmTool";
            this.tsmTool.Size = new System.Drawing.Size(59, 20);
            this.tsmTool.Text = "工具(&T)";
            // 
            // miCalculator
            // 
            this.miCalculator.Image = ((System.Drawing.Image)(resources.GetObject("miCalculator.Image")));
            this.miCalculator.Name = "miCalculator";
            this.miCalculator.Size = new System.Drawing.Size(152, 22);
            this.miCalculator.Text = "计算器(&C)";
            this.miCalculator.Click += new System.EventHandler(this.miCalculate_Click);
            // 
            // miNote
            // 
            this.miNote.Name = "miNote";
            this.miNote.Size = new System.Drawing.Size(152, 22);
            this.miNote.Text = "记事本(&N)";
            this.miNote.Click += new System.EventHandler(this.miNotePad_Click);
            // 
            // miWritePad
            // 
            this.miWritePad.Image = ((System.Drawing.Image)(resources.GetObject("miWritePad.Image")));
            this.miWritePad.Name = "miWritePad";
            this.miWritePad.Size = new System.Drawing.Size(152, 22);
            this.miWritePad.Text = "写字板(&W)";
            this.miWritePad.Click += new System.EventHandler(this.miWritePad_Click);
            // 
            // miPaint
            // 
            this.miPaint.Image = ((System.Drawing.Image)(resources.GetObject("miPaint.Image")));
            this.miPaint.Name = "miPaint";
            this.miPaint.Size = new System.Drawing.Size(152, 22);
            this.miPaint.Text = "画图板(&P)";
            this.miPaint.Click += new System.EventHandler(this.miPaintPad_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout,
            this.miReleaseNote,
            this.HelpDoc,
            this.miHelpEx});
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(59, 20);
            this.tsmHelp.Text = "帮助(&H)";
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(166, 22);
            this.miAbout.Text = "关于软件(&A)";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // miReleaseNote
            // 
            this.miReleaseNote.Name = "miReleaseNote";
            this.miReleaseNote.Size = new System.Drawing.Size(166, 22);
            this.miReleaseNote.Text = "发布记录";
            this.miReleaseNote.Visible = false;
            // 
            // HelpDoc
            // 
            this.HelpDoc.Image = ((System.Drawing.Image)(resources.GetObject("HelpDoc.Image")));
            this.HelpDoc.Name = "HelpDoc";
            this.HelpDoc.Size = new System.Drawing.Size(166, 22);
            this.HelpDoc.Text = "用户手册(&H)";
            this.HelpDoc.Click += new System.EventHandler(this.HelpDoc_Click);
            // 
            // miHelpEx
            // 
            this.miHelpEx.Name = "miHelpEx";
            this.miHelpEx.Size = new System.Drawing.Size(166, 22);
            this.miHelpEx.Text = "脱机自动序号说明";
            this.miHelpEx.Visible = false;
            this.miHelpEx.Click += new System.EventHandler(this.miHelpEx_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectStateLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 468);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(859, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // connectStateLabel
            // 
            this.connectStateLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.connectStateLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.connectStateLabel.ForeColor = System.Drawing.Color.Red;
            this.connectStateLabel.Name = "connectStateLabel";
            this.connectStateLabel.Size = new System.Drawing.Size(148, 17);
            this.connectStateLabel.Text = "正在连接全驱编程器……";
            // 
            // tspMain
            // 
            this.tspMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tspMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chipSelectButton,
            this.openFileButton,
            this.saveFileButton,
            this.dataEditButton,
            this.setOptionButton,
            this.toolStripSeparator7,
            this.toolStripSeparator13,
            this.downloadButton,
            this.chipEraseButton,
            this.spaceCheckButton,
            this.chipProgramButton,
            this.btnOptionProgram,
            this.chipCheckStripButton,
            this.optionProgramButton,
            this.encryptProgramButton,
            this.toolStripSeparator14,
            this.toolStripSeparator5,
            this.readChipButton,
            this.readOptionButton,
            this.btnReadCheckSum,
            this.toolStripSeparator15,
            this.toolStripSeparator12,
            this.autoProgramButton,
            this.normalAutoButton,
            this.encryptAutoButton,
            this.btnAutoRun,
            this.btnTest,
            this.toolStripSeparator8,
            this.toolStripSeparator16});
            this.tspMain.Location = new System.Drawing.Point(0, 24);
            this.tspMain.Name = "tspMain";
            this.tspMain.Size = new System.Drawing.Size(859, 51);
            this.tspMain.TabIndex = 2;
            this.tspMain.Text = "toolStrip1";
            // 
            // chipSelectButton
            // 
            this.chipSelectButton.Image = global::Burner.Properties.Resources.chipset;
            this.chipSelectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chipSelectButton.Name = "chipSelectButton";
            this.chipSelectButton.Size = new System.Drawing.Size(36, 48);
            this.chipSelectButton.Text = "芯片";
            this.chipSelectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chipSelectButton.ToolTipText = "芯片选择";
            this.chipSelectButton.Click += new System.EventHandler(this.chipSelectButton_Click);
            // 
            // openFileButton
            // 
            this.openFileButton.Image = global::Burner.Properties.Resources.open1;
            this.openFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new System.Drawing.Size(36, 48);
            this.openFileButton.Text = "打开";
            this.openFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.openFileButton.ToolTipText = "打开文件";
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // saveFileButton
            // 
            this.saveFileButton.Image = global::Burner.Properties.Resources.save;
            this.saveFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveFileButton.Name = "saveFileButton";
            this.saveFileButton.Size = new System.Drawing.Size(36, 48);
            this.saveFileButton.Text = "保存";
            this.saveFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveFileButton.ToolTipText = "保存文件";
            this.saveFileButton.Click += new System.EventHandler(this.saveFileButton_Click);
            // 
            // dataEditButton
            // 
            this.dataEditButton.Image = global::Burner.Properties.Resources.addcomment1;
            this.dataEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dataEditButton.Name = "dataEditButton";
            this.dataEditButton.Size = new System.Drawing.Size(36, 48);
            this.dataEditButton.Text = "编辑";
            this.dataEditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dataEditButton.ToolTipText = "编辑缓冲数据";
            this.dataEditButton.Click += new System.EventHandler(this.dataEditButton_Click);
            // 
            // setOptionButton
            // 
            this.setOptionButton.Image = global::Burner.Properties.Resources.device;
            this.setOptionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setOptionButton.Name = "setOptionButton";
            this.setOptionButton.Size = new System.Drawing.Size(36, 48);
            this.setOptionButton.Text = "配置";
            this.setOptionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.setOptionButton.ToolTipText = "设置配置字";
            this.setOptionButton.Click += new System.EventHandler(this.setOptionButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 51);
            // 
            // downloadButton
            // 
            this.downloadButton.Image = global::Burner.Properties.Resources.down1;
            this.downloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(36, 48);
            this.downloadButton.Text = "下载";
            this.downloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.downloadButton.ToolTipText = "下载数据";
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // chipEraseButton
            // 
            this.chipEraseButton.Image = global::Burner.Properties.Resources.bookmark_remove;
            this.chipEraseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chipEraseButton.Name = "chipEraseButton";
            this.chipEraseButton.Size = new System.Drawing.Size(36, 48);
            this.chipEraseButton.Text = "擦除";
            this.chipEraseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chipEraseButton.ToolTipText = "芯片擦除";
            this.chipEraseButton.Click += new System.EventHandler(this.chipEraseButton_Click);
            // 
            // spaceCheckButton
            // 
            this.spaceCheckButton.Image = ((System.Drawing.Image)(resources.GetObject("spaceCheckButton.Image")));
            this.spaceCheckButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.spaceCheckButton.Name = "spaceCheckButton";
            this.spaceCheckButton.Size = new System.Drawing.Size(36, 48);
            this.spaceCheckButton.Text = "查空";
            this.spaceCheckButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.spaceCheckButton.ToolTipText = "芯片空白检查";
            this.spaceCheckButton.Click += new System.EventHandler(this.spaceCheckButton_Click);
            // 
            // chipProgramButton
            // 
            this.chipProgramButton.Image = global::Burner.Properties.Resources.make_kdevelop;
            this.chipProgramButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chipProgramButton.Name = "chipProgramButton";
            this.chipProgramButton.Size = new System.Drawing.Size(36, 48);
            this.chipProgramButton.Text = "编程";
            this.chipProgramButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chipProgramButton.ToolTipText = "芯片编程";
            this.chipProgramButton.Click += new System.EventHandler(this.chipProgramButton_Click);
            // 
            // btnOptionProgram
            // 
            this.btnOptionProgram.Image = global::Burner.Properties.Resources.exec;
            this.btnOptionProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptionProgram.Name = "btnOptionProgram";
            this.btnOptionProgram.Size = new System.Drawing.Size(36, 48);
            this.btnOptionProgram.Text = "配编";
            this.btnOptionProgram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOptionProgram.ToolTipText = "配置字编程";
            this.btnOptionProgram.Click += new System.EventHandler(this.btnOptionProgram_Click);
            // 
            // chipCheckStripButton
            // 
            this.chipCheckStripButton.Image = global::Burner.Properties.Resources.onlycompile;
            this.chipCheckStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chipCheckStripButton.Name = "chipCheckStripButton";
            this.chipCheckStripButton.Size = new System.Drawing.Size(36, 48);
            this.chipCheckStripButton.Text = "校验";
            this.chipCheckStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chipCheckStripButton.ToolTipText = "芯片校验";
            this.chipCheckStripButton.Click += new System.EventHandler(this.chipCheckStripButton_Click);
            // 
            // optionProgramButton
            // 
            this.optionProgramButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.optionProgramButton.Image = global::Burner.Properties.Resources.openprj;
            this.optionProgramButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.optionProgramButton.Name = "optionProgramButton";
            this.optionProgramButton.Size = new System.Drawing.Size(36, 49);
            this.optionProgramButton.Text = "toolStripButton10";
            this.optionProgramButton.ToolTipText = "配置字编程";
            this.optionProgramButton.Visible = false;
            this.optionProgramButton.Click += new System.EventHandler(this.optionProgramButton_Click);
            // 
            // encryptProgramButton
            // 
            this.encryptProgramButton.Image = ((System.Drawing.Image)(resources.GetObject("encryptProgramButton.Image")));
            this.encryptProgramButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.encryptProgramButton.Name = "encryptProgramButton";
            this.encryptProgramButton.Size = new System.Drawing.Size(36, 48);
            this.encryptProgramButton.Text = "加密";
            this.encryptProgramButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.encryptProgramButton.ToolTipText = "加密";
            this.encryptProgramButton.Click += new System.EventHandler(this.encryptProgramButton_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 51);
            // 
            // readChipButton
            // 
            this.readChipButton.Image = global::Burner.Properties.Resources.bookmark_next;
            this.readChipButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.readChipButton.Name = "readChipButton";
            this.readChipButton.Size = new System.Drawing.Size(45, 48);
            this.readChipButton.Text = "读芯片";
            this.readChipButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.readChipButton.ToolTipText = "读出芯片内存信息";
            this.readChipButton.Click += new System.EventHandler(this.readChipButton_Click);
            // 
            // readOptionButton
            // 
            this.readOptionButton.Image = global::Burner.Properties.Resources.saveprj;
            this.readOptionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.readOptionButton.Name = "readOptionButton";
            this.readOptionButton.Size = new System.Drawing.Size(45, 48);
            this.readOptionButton.Text = "读配置";
            this.readOptionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.readOptionButton.ToolTipText = "读芯片配置字";
            this.readOptionButton.Click += new System.EventHandler(this.readOptionButton_Click);
            // 
            // btnReadCheckSum
            // 
            this.btnReadCheckSum.Image = global::Burner.Properties.Resources.start;
            this.btnReadCheckSum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReadCheckSum.Name = "btnReadCheckSum";
            this.btnReadCheckSum.Size = new System.Drawing.Size(45, 48);
            this.btnReadCheckSum.Text = "校验和";
            this.btnReadCheckSum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReadCheckSum.ToolTipText = "读用户程序校验和";
            this.btnReadCheckSum.Click += new System.EventHandler(this.btnReadCheckSum_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 51);
            // 
            // autoProgramButton
            // 
            this.autoProgramButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoProgramButton.Image = global::Burner.Properties.Resources.compiledown;
            this.autoProgramButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoProgramButton.Name = "autoProgramButton";
            this.autoProgramButton.Size = new System.Drawing.Size(36, 48);
            this.autoProgramButton.Text = "toolStripButton13";
            this.autoProgramButton.ToolTipText = "自动编程";
            this.autoProgramButton.Visible = false;
            // 
            // normalAutoButton
            // 
            this.normalAutoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.normalAutoButton.Image = global::Burner.Properties.Resources.compileall;
            this.normalAutoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.normalAutoButton.Name = "normalAutoButton";
            this.normalAutoButton.Size = new System.Drawing.Size(36, 48);
            this.normalAutoButton.Text = "toolStripButton14";
            this.normalAutoButton.ToolTipText = "普通自动编程";
            this.normalAutoButton.Visible = false;
            this.normalAutoButton.Click += new System.EventHandler(this.normalAutoButton_Click);
            // 
            // encryptAutoButton
            // 
            this.encryptAutoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.encryptAutoButton.Image = global::Burner.Properties.Resources.down;
            this.encryptAutoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.encryptAutoButton.Name = "encryptAutoButton";
            this.encryptAutoButton.Size = new System.Drawing.Size(36, 48);
            this.encryptAutoButton.Text = "toolStripButton15";
            this.encryptAutoButton.ToolTipText = "加密自动编程";
            this.encryptAutoButton.Visible = false;
            this.encryptAutoButton.Click += new System.EventHandler(this.encryptAutoButton_Click);
            // 
            // btnAutoRun
            // 
            this.btnAutoRun.Image = global::Burner.Properties.Resources.run;
            this.btnAutoRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAutoRun.Name = "btnAutoRun";
            this.btnAutoRun.Size = new System.Drawing.Size(36, 48);
            this.btnAutoRun.Text = "自动";
            this.btnAutoRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAutoRun.ToolTipText = "运行自动运行项";
            this.btnAutoRun.Click += new System.EventHandler(this.btnAutoRun_Click);
            // 
            // btnTest
            // 
            this.btnTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
            this.btnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(36, 48);
            this.btnTest.Text = "测试";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 51);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 75);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvInformation);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbFileName);
            this.splitContainer1.Panel2.Controls.Add(this.btnOpenFile);
            this.splitContainer1.Panel2.Controls.Add(this.tipsRichTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.chipInformationTB);
            this.splitContainer1.Panel2.Controls.Add(this.buttonChipSelect);
            this.toolTip.SetToolTip(this.splitContainer1.Panel2, "打开程序文件");
            this.splitContainer1.Size = new System.Drawing.Size(859, 393);
            this.splitContainer1.SplitterDistance = 203;
            this.splitContainer1.TabIndex = 3;
            // 
            // tvInformation
            // 
            this.tvInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvInformation.BackColor = System.Drawing.SystemColors.Control;
            this.tvInformation.CausesValidation = false;
            this.tvInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tvInformation.FullRowSelect = true;
            this.tvInformation.HideSelection = false;
            this.tvInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tvInformation.Indent = 19;
            this.tvInformation.ItemHeight = 25;
            this.tvInformation.Location = new System.Drawing.Point(0, 0);
            this.tvInformation.Name = "tvInformation";
            treeNode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(245)))));
            treeNode1.Name = "optionNode";
            treeNode1.Text = "";
            treeNode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(235)))));
            treeNode2.Name = "checkSumNode";
            treeNode2.Text = "";
            treeNode2.ToolTipText = "程序数据、配置字校验和";
            treeNode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            treeNode3.ImageKey = "breakpoint.png";
            treeNode3.Name = "normalNode";
            treeNode3.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode3.Text = "常规信息";
            treeNode4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(235)))));
            treeNode4.Name = "firmwareVerNode";
            treeNode4.Text = "";
            treeNode5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            treeNode5.Name = "hardwareVerNode";
            treeNode5.Text = "";
            treeNode6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(245)))));
            treeNode6.ImageKey = "breakpoint.png";
            treeNode6.Name = "versionNode";
            treeNode6.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode6.Text = "版本信息";
            treeNode6.ToolTipText = "全驱编程器上固件硬件版本";
            treeNode7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            treeNode7.Name = "autoItemNode1";
            treeNode7.Text = "";
            treeNode8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            treeNode8.Name = "autoItemNode2";
            treeNode8.Text = "";
            treeNode9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(205)))));
            treeNode9.Name = "autoItemNode3";
            treeNode9.Text = "";
            treeNode10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            treeNode10.Name = "autoItemNode4";
            treeNode10.Text = "";
            treeNode11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(185)))));
            treeNode11.Name = "autoItemNode5";
            treeNode11.Text = "";
            treeNode12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(175)))));
            treeNode12.Name = "autoItemNode6";
            treeNode12.Text = "";
            treeNode13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(235)))));
            treeNode13.ImageKey = "breakpoint.png";
            treeNode13.Name = "autoItemNode";
            treeNode13.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode13.Text = "自动运行";
            treeNode13.ToolTipText = "以下项目会按顺序自动运行";
            treeNode14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            treeNode14.Name = "massiveModeStateNode";
            treeNode14.Text = "量产模式：关闭";
            treeNode15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            treeNode15.Name = "successNode";
            treeNode15.Text = "";
            treeNode16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(205)))));
            treeNode16.Name = "failureNode";
            treeNode16.Text = "";
            treeNode17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            treeNode17.Name = "successRateNode";
            treeNode17.Text = "";
            treeNode18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            treeNode18.ImageKey = "breakpoint.png";
            treeNode18.Name = "massiveNode";
            treeNode18.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            treeNode18.Text = "量产信息";
            this.tvInformation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode6,
            treeNode13,
            treeNode18});
            this.tvInformation.ShowLines = false;
            this.tvInformation.ShowNodeToolTips = true;
            this.tvInformation.Size = new System.Drawing.Size(201, 389);
            this.tvInformation.TabIndex = 0;
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFileName.Enabled = false;
            this.tbFileName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFileName.Location = new System.Drawing.Point(50, 30);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(595, 26);
            this.tbFileName.TabIndex = 7;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFile.Location = new System.Drawing.Point(4, 31);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(40, 23);
            this.btnOpenFile.TabIndex = 6;
            this.btnOpenFile.Text = "文件";
            this.toolTip.SetToolTip(this.btnOpenFile, "打开程序文件");
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // tipsRichTextBox
            // 
            this.tipsRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipsRichTextBox.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tipsRichTextBox.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tipsRichTextBox.ForeColor = System.Drawing.Color.Blue;
            this.tipsRichTextBox.HideSelection = false;
            this.tipsRichTextBox.Location = new System.Drawing.Point(-2, 57);
            this.tipsRichTextBox.Name = "tipsRichTextBox";
            this.tipsRichTextBox.ReadOnly = true;
            this.tipsRichTextBox.Size = new System.Drawing.Size(652, 331);
            this.tipsRichTextBox.TabIndex = 3;
            this.tipsRichTextBox.Text = "";
            this.toolTip.SetToolTip(this.tipsRichTextBox, "双击清空");
            this.tipsRichTextBox.TextChanged += new System.EventHandler(this.tipsRichTextBox_TextChanged);
            this.tipsRichTextBox.DoubleClick += new System.EventHandler(this.tipsRichTextBox_DoubleClick);
            // 
            // chipInformationTB
            // 
            this.chipInformationTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chipInformationTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chipInformationTB.Enabled = false;
            this.chipInformationTB.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chipInformationTB.Location = new System.Drawing.Point(51, 3);
            this.chipInformationTB.Name = "chipInformationTB";
            this.chipInformationTB.Size = new System.Drawing.Size(594, 26);
            this.chipInformationTB.TabIndex = 2;
            // 
            // buttonChipSelect
            // 
            this.buttonChipSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChipSelect.Location = new System.Drawing.Point(4, 3);
            this.buttonChipSelect.Name = "buttonChipSelect";
            this.buttonChipSelect.Size = new System.Drawing.Size(41, 23);
            this.buttonChipSelect.TabIndex = 1;
            this.buttonChipSelect.Text = "芯片";
            this.toolTip.SetToolTip(this.buttonChipSelect, "选择芯片");
            this.buttonChipSelect.UseVisualStyleBackColor = true;
            this.buttonChipSelect.Click += new System.EventHandler(this.chipSelectButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "addcomment1.png");
            this.imageList1.Images.SetKeyName(1, "addcomment.png");
            this.imageList1.Images.SetKeyName(2, "back.png");
            this.imageList1.Images.SetKeyName(3, "bit.png");
            this.imageList1.Images.SetKeyName(4, "bk.png");
            this.imageList1.Images.SetKeyName(5, "bookmark.png");
            this.imageList1.Images.SetKeyName(6, "bookmark_next1.png");
            this.imageList1.Images.SetKeyName(7, "bookmark_next.png");
            this.imageList1.Images.SetKeyName(8, "bookmark_prev44.png");
            this.imageList1.Images.SetKeyName(9, "bookmark_prev.png");
            this.imageList1.Images.SetKeyName(10, "bookmark_remove.png");
            this.imageList1.Images.SetKeyName(11, "breakpoint.png");
            this.imageList1.Images.SetKeyName(12, "chipset1.png");
            this.imageList1.Images.SetKeyName(13, "chipset.png");
            this.imageList1.Images.SetKeyName(14, "colors.png");
            this.imageList1.Images.SetKeyName(15, "compileall.png");
            this.imageList1.Images.SetKeyName(16, "compiledown.png");
            this.imageList1.Images.SetKeyName(17, "compiler.png");
            this.imageList1.Images.SetKeyName(18, "configure.png");
            this.imageList1.Images.SetKeyName(19, "copy.png");
            this.imageList1.Images.SetKeyName(20, "cut.png");
            this.imageList1.Images.SetKeyName(21, "delcomment.png");
            this.imageList1.Images.SetKeyName(22, "device2.png");
            this.imageList1.Images.SetKeyName(23, "device.png");
            this.imageList1.Images.SetKeyName(24, "down1.png");
            this.imageList1.Images.SetKeyName(25, "down.png");
            this.imageList1.Images.SetKeyName(26, "error.png");
            this.imageList1.Images.SetKeyName(27, "exec.png");
            this.imageList1.Images.SetKeyName(28, "find.png");
            this.imageList1.Images.SetKeyName(29, "folder_txt_blue.png");
            this.imageList1.Images.SetKeyName(30, "forward.png");
            this.imageList1.Images.SetKeyName(31, "help.png");
            this.imageList1.Images.SetKeyName(32, "icon.ico");
            this.imageList1.Images.SetKeyName(33, "lastbookmark.PNG");
            this.imageList1.Images.SetKeyName(34, "make_kdevelop.png");
            this.imageList1.Images.SetKeyName(35, "message.png");
            this.imageList1.Images.SetKeyName(36, "misc.png");
            this.imageList1.Images.SetKeyName(37, "new.png");
            this.imageList1.Images.SetKeyName(38, "newprj.png");
            this.imageList1.Images.SetKeyName(39, "nextbookmark.PNG");
            this.imageList1.Images.SetKeyName(40, "onlycompile.png");
            this.imageList1.Images.SetKeyName(41, "open1.png");
            this.imageList1.Images.SetKeyName(42, "open.png");
            this.imageList1.Images.SetKeyName(43, "openprj.png");
            this.imageList1.Images.SetKeyName(44, "paste.png");
            this.imageList1.Images.SetKeyName(45, "proinfo.png");
            this.imageList1.Images.SetKeyName(46, "redo.png");
            this.imageList1.Images.SetKeyName(47, "reg.png");
            this.imageList1.Images.SetKeyName(48, "regsub.png");
            this.imageList1.Images.SetKeyName(49, "removebookmark.PNG");
            this.imageList1.Images.SetKeyName(50, "replace.png");
            this.imageList1.Images.SetKeyName(51, "reset.png");
            this.imageList1.Images.SetKeyName(52, "run.png");
            this.imageList1.Images.SetKeyName(53, "runtocursor.png");
            this.imageList1.Images.SetKeyName(54, "save.png");
            this.imageList1.Images.SetKeyName(55, "saveprj.png");
            this.imageList1.Images.SetKeyName(56, "search.png");
            this.imageList1.Images.SetKeyName(57, "source.png");
            this.imageList1.Images.SetKeyName(58, "stack.png");
            this.imageList1.Images.SetKeyName(59, "start.png");
            this.imageList1.Images.SetKeyName(60, "stepin.png");
            this.imageList1.Images.SetKeyName(61, "stepout.png");
            this.imageList1.Images.SetKeyName(62, "stepover.png");
            this.imageList1.Images.SetKeyName(63, "stop2.png");
            this.imageList1.Images.SetKeyName(64, "stop222.png");
            this.imageList1.Images.SetKeyName(65, "stop.png");
            this.imageList1.Images.SetKeyName(66, "stopdebug.png");
            this.imageList1.Images.SetKeyName(67, "undo.png");
            this.imageList1.Images.SetKeyName(68, "usb.png");
            this.imageList1.Images.SetKeyName(69, "usbs.png");
            this.imageList1.Images.SetKeyName(70, "warn.png");
            // 
            // connectTimer
            // 
            this.connectTimer.Enabled = true;
            this.connectTimer.Interval = 2000;
            this.connectTimer.Tick += new System.EventHandler(this.connectTimer_Tick);
            // 
            // UserInterfaceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tspMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "UserInterfaceView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全驱动编程器HR50S";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserInterfaceView_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip tspMain;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem;
        private System.Windows.Forms.ToolStripMenuItem miOpenFile;
        private System.Windows.Forms.ToolStripMenuItem miSaveFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miExitSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmSet;
        private System.Windows.Forms.ToolStripMenuItem miDataEdit;
        private System.Windows.Forms.ToolStripMenuItem miChipSelect;
        private System.Windows.Forms.ToolStripMenuItem miOptionSet;
        private System.Windows.Forms.ToolStripMenuItem miAutoItemSet;
        private System.Windows.Forms.ToolStripMenuItem menuItemMassive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 端口设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmOperation;
        private System.Windows.Forms.ToolStripMenuItem miReadMemory;
        private System.Windows.Forms.ToolStripMenuItem miDownloadHex;
        private System.Windows.Forms.ToolStripMenuItem miSpaceCheck;
        private System.Windows.Forms.ToolStripMenuItem miChipCheck;
        private System.Windows.Forms.ToolStripMenuItem miEraseChip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miChipProgram;
        private System.Windows.Forms.ToolStripMenuItem miEncryptProgram;
        private System.Windows.Forms.ToolStripMenuItem 配置编程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 自动编程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 普通自动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加密自动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmTool;
        private System.Windows.Forms.ToolStripMenuItem miCalculator;
        private System.Windows.Forms.ToolStripMenuItem miNote;
        private System.Windows.Forms.ToolStripMenuItem miWritePad;
        private System.Windows.Forms.ToolStripMenuItem miPaint;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem miReleaseNote;
        private System.Windows.Forms.ToolStripMenuItem HelpDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton openFileButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton chipSelectButton;
        private System.Windows.Forms.ToolStripButton dataEditButton;
        private System.Windows.Forms.ToolStripButton readChipButton;
        private System.Windows.Forms.ToolStripButton readOptionButton;
        private System.Windows.Forms.ToolStripButton setOptionButton;
        private System.Windows.Forms.ToolStripButton downloadButton;
        private System.Windows.Forms.ToolStripButton spaceCheckButton;
        private System.Windows.Forms.ToolStripButton chipProgramButton;
        private System.Windows.Forms.ToolStripButton chipCheckStripButton;
        private System.Windows.Forms.ToolStripButton optionProgramButton;
        private System.Windows.Forms.ToolStripButton chipEraseButton;
        private System.Windows.Forms.ToolStripButton encryptProgramButton;
        private System.Windows.Forms.ToolStripButton autoProgramButton;
        private System.Windows.Forms.ToolStripButton normalAutoButton;
        private System.Windows.Forms.ToolStripButton encryptAutoButton;
        private System.Windows.Forms.ToolStripButton btnOptionProgram;
        private System.Windows.Forms.ToolStripButton saveFileButton;
        private System.Windows.Forms.RichTextBox tipsRichTextBox;
        private System.Windows.Forms.TextBox chipInformationTB;
        private System.Windows.Forms.Button buttonChipSelect;
        private System.Windows.Forms.Timer connectTimer;
        private System.Windows.Forms.ToolStripStatusLabel connectStateLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripButton btnTest;
        private System.Windows.Forms.TreeView tvInformation;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.ToolStripButton btnAutoRun;
        private System.Windows.Forms.ToolStripButton btnReadCheckSum;
        private System.Windows.Forms.ToolStripMenuItem miReadCheckSum;
        private System.Windows.Forms.ToolStripMenuItem miAutoRun;
        private System.Windows.Forms.ToolStripMenuItem miRunPara;
        private System.Windows.Forms.ToolStripMenuItem miExitMassiveMode;
        private System.Windows.Forms.ToolStripMenuItem miEEPROM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem miProgramRecord;
        private System.Windows.Forms.ToolStripMenuItem miAutoNumSet;
        private System.Windows.Forms.ToolStripMenuItem miAutoNumAdd;
        private System.Windows.Forms.ToolStripMenuItem miAutoNumDecrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem miSaveAsProject;
        private System.Windows.Forms.ToolStripMenuItem miLoadProjectFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem miMassiveControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem miHelpEx;
    }
}
