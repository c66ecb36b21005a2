namespace RLC_Configurator
{
    partial class MainForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAllRLCConfigDataFromFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllRLCConfigDataToFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchRLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readAllFromRLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToRLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemRLC_SetNormMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRLC_SetConfigMode = new System.Windows.Forms.ToolStripMenuItem();
            this.detectorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readAllDetectorsFromRLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllDetectorsToRLCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxCOMPorts = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCOMSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerSec = new System.Windows.Forms.Timer(this.components);
            this.timerLong = new System.Windows.Forms.Timer(this.components);
            this.timerBack = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.serial1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRL = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.text_Type = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.text_ID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.text_SWVersion = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.text_HWVersion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.text_DateProd = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.text_DevName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.text_ProdControl = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.text_ObjectName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.text_LastChangeTime = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.text_NetID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.text_Freq = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.combo_RFChannel = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.combo_ChMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.text_Addr = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.text_EndPAddrOffset = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.text_EndP_SniffPeriod = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textEndp_LossDefTime = new System.Windows.Forms.TextBox();
            this.buttonGenNetID = new System.Windows.Forms.Button();
            this.buttonRLCTestFreq = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxGroupEnable = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxSendToSniffer = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEndPResetDisabled = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxEndAlarmExtracted = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBoxRLFireRouting = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonRLC_Read = new System.Windows.Forms.Button();
            this.buttonRLC_Write = new System.Windows.Forms.Button();
            this.buttonRL_HWReset = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxComPortLogEnable = new System.Windows.Forms.CheckBox();
            this.buttonClearLogCOM = new System.Windows.Forms.Button();
            this.text_Log = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPageEndPs = new System.Windows.Forms.TabPage();
            this.gridDetectors = new System.Windows.Forms.DataGridView();
            this.detActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.detIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.detAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detSmoke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detDrift = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detRSSIFromRL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detRSSIToRL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detRFQuality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detLossCounter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxDetButtons = new System.Windows.Forms.GroupBox();
            this.buttonDetRead = new System.Windows.Forms.Button();
            this.buttonDetWrite = new System.Windows.Forms.Button();
            this.buttonShowAllDet = new System.Windows.Forms.Button();
            this.buttonHideAllDet = new System.Windows.Forms.Button();
            this.buttonHighlightSelectedEndps = new System.Windows.Forms.Button();
            this.buttonDetectorsDeleteSelected = new System.Windows.Forms.Button();
            this.buttonDetectorsDeleteAll = new System.Windows.Forms.Button();
            this.buttonDetectorsDeleteLost = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonDetectorsLoadVars = new System.Windows.Forms.Button();
            this.buttonDetectorsLoadState = new System.Windows.Forms.Button();
            this.groupBoxDetViewOptions = new System.Windows.Forms.GroupBox();
            this.radioButtonDetShowVars = new System.Windows.Forms.RadioButton();
            this.radioButtonDetShowRSSI = new System.Windows.Forms.RadioButton();
            this.radioButtonDetShowRFQuality = new System.Windows.Forms.RadioButton();
            this.tabPageCounters = new System.Windows.Forms.TabPage();
            this.gridCounters = new System.Windows.Forms.DataGridView();
            this.cnAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnFire = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnFireTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnAlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnLost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnLostTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnTestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnTotalTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxCounters = new System.Windows.Forms.GroupBox();
            this.buttonDetGetCounters = new System.Windows.Forms.Button();
            this.buttonGridClear = new System.Windows.Forms.Button();
            this.buttonGridToXLS = new System.Windows.Forms.Button();
            this.tabPageEventSniffer = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolSniffer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonSniffOn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.textSniff = new System.Windows.Forms.TextBox();
            this.buttonTextSniffClear = new System.Windows.Forms.Button();
            this.checkBoxSniffRSSIEnable = new System.Windows.Forms.CheckBox();
            this.tabPageRLCalibration = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBoxFreq_M = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxFreq_K = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.textBoxFreq_New = new System.Windows.Forms.TextBox();
            this.buttonChangeFreqCalibr = new System.Windows.Forms.Button();
            this.buttonRF_CalibrFreq = new System.Windows.Forms.Button();
            this.tabPageEndPAdd = new System.Windows.Forms.TabPage();
            this.gridEndp = new System.Windows.Forms.DataGridView();
            this.endpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpLossCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpNormLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpFireLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpDriftLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpCurLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpDriftFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpVbat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpRbat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endpTempC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonDevelopLoadVarsEndP = new System.Windows.Forms.Button();
            this.endpContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.endpMenuItemObjNameText = new System.Windows.Forms.ToolStripTextBox();
            this.endpMenuItemSetObjName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.comboBoxGroup = new System.Windows.Forms.ToolStripComboBox();
            this.endpMenuItemSetGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.endpMenuItemJoinStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.endpMenuItemDisableEndPs = new System.Windows.Forms.ToolStripMenuItem();
            this.endpMenuItemEnableEndPs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCounters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEndp)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageRL.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageEndPs.SuspendLayout();
            this.groupBoxDetButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDetViewOptions.SuspendLayout();
            this.tabPageCounters.SuspendLayout();
            this.groupBoxCounters.SuspendLayout();
            this.tabPageEventSniffer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolSniffer.SuspendLayout();
            this.tabPageRLCalibration.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPageEndPAdd.SuspendLayout();
            this.endpContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.connectionToolStripMenuItem,
            this.RLCMenuItem,
            this.detectorsMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadAllRLCConfigDataFromFileMenuItem,
            this.saveAllRLCConfigDataToFileMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemExit});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "Файл";
            // 
            // loadAllRLCConfigDataFromFileMenuItem
            // 
            this.loadAllRLCConfigDataFromFileMenuItem.Name = "loadAllRLCConfigDataFromFileMenuItem";
            this.loadAllRLCConfigDataFromFileMenuItem.Text = "Завантажити конфігурацію з файлу...";
            this.loadAllRLCConfigDataFromFileMenuItem.Click += new System.EventHandler(this.loadAllRLCConfigDataFromFileMenuItem_Click);
            // 
            // saveAllRLCConfigDataToFileMenuItem
            // 
            this.saveAllRLCConfigDataToFileMenuItem.Name = "saveAllRLCConfigDataToFileMenuItem";
            this.saveAllRLCConfigDataToFileMenuItem.Text = "Зберегти конфігурацію у файл...";
            this.saveAllRLCConfigDataToFileMenuItem.Click += new System.EventHandler(this.saveAllRLCConfigDataToFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Text = "Вихід";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchRLCMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Text = "З'єднання";
            // 
            // searchRLCMenuItem
            // 
            this.searchRLCMenuItem.Name = "searchRLCMenuItem";
            this.searchRLCMenuItem.Text = "Пошук RLC";
            this.searchRLCMenuItem.Click += new System.EventHandler(this.searchRLCMenuItem_Click);
            // 
            // RLCMenuItem
            // 
            this.RLCMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readAllFromRLCMenuItem,
            this.writeAllToRLCMenuItem,
            this.toolStripSeparator10,
            this.menuItemRLC_SetNormMode,
            this.menuItemRLC_SetConfigMode});
            this.RLCMenuItem.Name = "RLCMenuItem";
            this.RLCMenuItem.Text = "RLC";
            // 
            // readAllFromRLCMenuItem
            // 
            this.readAllFromRLCMenuItem.Name = "readAllFromRLCMenuItem";
            this.readAllFromRLCMenuItem.Text = "Прочитати все";
            this.readAllFromRLCMenuItem.Click += new System.EventHandler(this.readAllFromRLCMenuItem_Click);
            // 
            // writeAllToRLCMenuItem
            // 
            this.writeAllToRLCMenuItem.Name = "writeAllToRLCMenuItem";
            this.writeAllToRLCMenuItem.Enabled = false;
            this.writeAllToRLCMenuItem.Text = "Записати все";
            this.writeAllToRLCMenuItem.Click += new System.EventHandler(this.writeAllToRLCMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // menuItemRLC_SetNormMode
            // 
            this.menuItemRLC_SetNormMode.Name = "menuItemRLC_SetNormMode";
            this.menuItemRLC_SetNormMode.Text = "Нормальний режим";
            this.menuItemRLC_SetNormMode.Click += new System.EventHandler(this.menuItemRLC_SetNormMode_Click);
            // 
            // menuItemRLC_SetConfigMode
            // 
            this.menuItemRLC_SetConfigMode.Name = "menuItemRLC_SetConfigMode";
            this.menuItemRLC_SetConfigMode.Text = "Режим конфігурації";
            this.menuItemRLC_SetConfigMode.Click += new System.EventHandler(this.menuItemRLC_SetConfigMode_Click);
            // 
            // detectorsMenuItem
            // 
            this.detectorsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readAllDetectorsFromRLCMenuItem,
            this.writeAllDetectorsToRLCMenuItem});
            this.detectorsMenuItem.Name = "detectorsMenuItem";
            this.detectorsMenuItem.Text = "Сповіщувачі";
            // 
            // readAllDetectorsFromRLCMenuItem
            // 
            this.readAllDetectorsFromRLCMenuItem.Name = "readAllDetectorsFromRLCMenuItem";
            this.readAllDetectorsFromRLCMenuItem.Text = "Прочитати всі сповіщувачі";
            this.readAllDetectorsFromRLCMenuItem.Click += new System.EventHandler(this.readAllDetectorsFromRLCMenuItem_Click);
            // 
            // writeAllDetectorsToRLCMenuItem
            // 
            this.writeAllDetectorsToRLCMenuItem.Name = "writeAllDetectorsToRLCMenuItem";
            this.writeAllDetectorsToRLCMenuItem.Enabled = false;
            this.writeAllDetectorsToRLCMenuItem.Text = "Записати всі сповіщувачі";
            this.writeAllDetectorsToRLCMenuItem.Click += new System.EventHandler(this.buttonDetWrite_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "Довідка";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxCOMPorts,
            this.toolStripSeparator1,
            this.toolStripButtonCOMSearch,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Порт:";
            // 
            // toolStripComboBoxCOMPorts
            // 
            this.toolStripComboBoxCOMPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxCOMPorts.Name = "toolStripComboBoxCOMPorts";
            this.toolStripComboBoxCOMPorts.Size = new System.Drawing.Size(160, 25);
            this.toolStripComboBoxCOMPorts.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCOMPorts_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonCOMSearch
            // 
            this.toolStripButtonCOMSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCOMSearch.Name = "toolStripButtonCOMSearch";
            this.toolStripButtonCOMSearch.Text = "Пошук RLC";
            this.toolStripButtonCOMSearch.Click += new System.EventHandler(this.toolStripButtonCOMSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Text = "RL isn't connected";
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerSec
            // 
            this.timerSec.Interval = 1000;
            this.timerSec.Tick += new System.EventHandler(this.timerSec_Tick);
            // 
            // timerBack
            // 
            this.timerBack.Interval = 1000;
            this.timerBack.Tick += new System.EventHandler(this.timerBack_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // serial1
            // 
            this.serial1.BaudRate = 115200;
            this.serial1.StopBits = System.IO.Ports.StopBits.Two;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRL);
            this.tabControlMain.Controls.Add(this.tabPageEndPs);
            this.tabControlMain.Controls.Add(this.tabPageCounters);
            this.tabControlMain.Controls.Add(this.tabPageEventSniffer);
            this.tabControlMain.Controls.Add(this.tabPageRLCalibration);
            this.tabControlMain.Controls.Add(this.tabPageEndPAdd);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 49);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Size = new System.Drawing.Size(1000, 589);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.TabIndex = 2;
            // 
            // tabPageRL
            // 
            this.tabPageRL.Controls.Add(this.groupBox2);
            this.tabPageRL.Controls.Add(this.groupBox3);
            this.tabPageRL.Controls.Add(this.groupBox5);
            this.tabPageRL.Controls.Add(this.groupBox6);
            this.tabPageRL.Controls.Add(this.groupBox4);
            this.tabPageRL.Controls.Add(this.panel1);
            this.tabPageRL.Location = new System.Drawing.Point(4, 22);
            this.tabPageRL.Name = "tabPageRL";
            this.tabPageRL.Size = new System.Drawing.Size(992, 563);
            this.tabPageRL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRL.Text = "RL";
            this.tabPageRL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.text_Type);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.text_ID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.text_SWVersion);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.text_HWVersion);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.text_DateProd);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.text_DevName);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.text_ProdControl);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.text_ObjectName);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.text_LastChangeTime);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 300);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Пристрій";
            this.groupBox2.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(180, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "Тип:";
            // 
            // text_Type
            // 
            this.text_Type.Location = new System.Drawing.Point(200, 20);
            this.text_Type.Name = "text_Type";
            this.text_Type.Size = new System.Drawing.Size(250, 20);
            this.text_Type.TabIndex = 2;
            this.text_Type.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "ID:";
            // 
            // text_ID
            // 
            this.text_ID.Location = new System.Drawing.Point(200, 50);
            this.text_ID.Name = "text_ID";
            this.text_ID.Size = new System.Drawing.Size(250, 20);
            this.text_ID.TabIndex = 4;
            this.text_ID.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Версія ПЗ:";
            // 
            // text_SWVersion
            // 
            this.text_SWVersion.Location = new System.Drawing.Point(200, 80);
            this.text_SWVersion.Name = "text_SWVersion";
            this.text_SWVersion.Size = new System.Drawing.Size(250, 20);
            this.text_SWVersion.TabIndex = 6;
            this.text_SWVersion.ReadOnly = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 20);
            this.label10.TabIndex = 7;
            this.label10.Text = "Версія апаратна:";
            // 
            // text_HWVersion
            // 
            this.text_HWVersion.Location = new System.Drawing.Point(200, 110);
            this.text_HWVersion.Name = "text_HWVersion";
            this.text_HWVersion.Size = new System.Drawing.Size(250, 20);
            this.text_HWVersion.TabIndex = 8;
            this.text_HWVersion.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "Дата виготовлення:";
            // 
            // text_DateProd
            // 
            this.text_DateProd.Location = new System.Drawing.Point(200, 140);
            this.text_DateProd.Name = "text_DateProd";
            this.text_DateProd.Size = new System.Drawing.Size(250, 20);
            this.text_DateProd.TabIndex = 10;
            this.text_DateProd.ReadOnly = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 173);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 20);
            this.label11.TabIndex = 11;
            this.label11.Text = "Назва пристрою:";
            // 
            // text_DevName
            // 
            this.text_DevName.Location = new System.Drawing.Point(200, 170);
            this.text_DevName.Name = "text_DevName";
            this.text_DevName.Size = new System.Drawing.Size(250, 20);
            this.text_DevName.TabIndex = 12;
            this.text_DevName.ReadOnly = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 203);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 20);
            this.label14.TabIndex = 13;
            this.label14.Text = "Контроль виробництва:";
            // 
            // text_ProdControl
            // 
            this.text_ProdControl.Location = new System.Drawing.Point(200, 200);
            this.text_ProdControl.Name = "text_ProdControl";
            this.text_ProdControl.Size = new System.Drawing.Size(250, 20);
            this.text_ProdControl.TabIndex = 14;
            this.text_ProdControl.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 233);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(180, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "Назва об'єкту:";
            // 
            // text_ObjectName
            // 
            this.text_ObjectName.Location = new System.Drawing.Point(200, 230);
            this.text_ObjectName.Name = "text_ObjectName";
            this.text_ObjectName.Size = new System.Drawing.Size(250, 20);
            this.text_ObjectName.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 263);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 20);
            this.label9.TabIndex = 17;
            this.label9.Text = "Остання зміна:";
            // 
            // text_LastChangeTime
            // 
            this.text_LastChangeTime.Location = new System.Drawing.Point(200, 260);
            this.text_LastChangeTime.Name = "text_LastChangeTime";
            this.text_LastChangeTime.Size = new System.Drawing.Size(250, 20);
            this.text_LastChangeTime.TabIndex = 18;
            this.text_LastChangeTime.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.text_NetID);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.text_Freq);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.combo_RFChannel);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.combo_ChMode);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.text_Addr);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.text_EndPAddrOffset);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.text_EndP_SniffPeriod);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.textEndp_LossDefTime);
            this.groupBox3.Controls.Add(this.buttonGenNetID);
            this.groupBox3.Controls.Add(this.buttonRLCTestFreq);
            this.groupBox3.Location = new System.Drawing.Point(490, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(490, 300);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.Text = "Радіоканал";
            this.groupBox3.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 20);
            this.label5.TabIndex = 20;
            this.label5.Text = "NetID:";
            // 
            // text_NetID
            // 
            this.text_NetID.Location = new System.Drawing.Point(200, 20);
            this.text_NetID.Name = "text_NetID";
            this.text_NetID.Size = new System.Drawing.Size(120, 20);
            this.text_NetID.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 20);
            this.label6.TabIndex = 22;
            this.label6.Text = "Калібровка частоти:";
            // 
            // text_Freq
            // 
            this.text_Freq.Location = new System.Drawing.Point(200, 50);
            this.text_Freq.Name = "text_Freq";
            this.text_Freq.Size = new System.Drawing.Size(120, 20);
            this.text_Freq.TabIndex = 23;
            this.text_Freq.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 20);
            this.label7.TabIndex = 24;
            this.label7.Text = "Частотний канал:";
            // 
            // combo_RFChannel
            // 
            this.combo_RFChannel.Location = new System.Drawing.Point(200, 80);
            this.combo_RFChannel.Name = "combo_RFChannel";
            this.combo_RFChannel.Size = new System.Drawing.Size(120, 21);
            this.combo_RFChannel.TabIndex = 25;
            this.combo_RFChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_RFChannel.FormattingEnabled = true;
            this.combo_RFChannel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 20);
            this.label8.TabIndex = 26;
            this.label8.Text = "Режим каналу:";
            // 
            // combo_ChMode
            // 
            this.combo_ChMode.Location = new System.Drawing.Point(200, 110);
            this.combo_ChMode.Name = "combo_ChMode";
            this.combo_ChMode.Size = new System.Drawing.Size(120, 21);
            this.combo_ChMode.TabIndex = 27;
            this.combo_ChMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_ChMode.FormattingEnabled = true;
            this.combo_ChMode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.combo_ChMode.SelectedIndexChanged += new System.EventHandler(this.combo_ChMode_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 143);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(180, 20);
            this.label15.TabIndex = 28;
            this.label15.Text = "Адреса RL:";
            // 
            // text_Addr
            // 
            this.text_Addr.Location = new System.Drawing.Point(200, 140);
            this.text_Addr.Name = "text_Addr";
            this.text_Addr.Size = new System.Drawing.Size(120, 20);
            this.text_Addr.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 173);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(180, 20);
            this.label16.TabIndex = 30;
            this.label16.Text = "Зміщення адрес сповіщувачів:";
            // 
            // text_EndPAddrOffset
            // 
            this.text_EndPAddrOffset.Location = new System.Drawing.Point(200, 170);
            this.text_EndPAddrOffset.Name = "text_EndPAddrOffset";
            this.text_EndPAddrOffset.Size = new System.Drawing.Size(120, 20);
            this.text_EndPAddrOffset.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 203);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 20);
            this.label17.TabIndex = 32;
            this.label17.Text = "Період опитування, с:";
            // 
            // text_EndP_SniffPeriod
            // 
            this.text_EndP_SniffPeriod.Location = new System.Drawing.Point(200, 200);
            this.text_EndP_SniffPeriod.Name = "text_EndP_SniffPeriod";
            this.text_EndP_SniffPeriod.Size = new System.Drawing.Size(120, 20);
            this.text_EndP_SniffPeriod.TabIndex = 33;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 233);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(180, 20);
            this.label22.TabIndex = 34;
            this.label22.Text = "Час втрати зв'язку, с:";
            // 
            // textEndp_LossDefTime
            // 
            this.textEndp_LossDefTime.Location = new System.Drawing.Point(200, 230);
            this.textEndp_LossDefTime.Name = "textEndp_LossDefTime";
            this.textEndp_LossDefTime.Size = new System.Drawing.Size(120, 20);
            this.textEndp_LossDefTime.TabIndex = 35;
            // 
            // buttonGenNetID
            // 
            this.buttonGenNetID.Location = new System.Drawing.Point(330, 18);
            this.buttonGenNetID.Name = "buttonGenNetID";
            this.buttonGenNetID.Size = new System.Drawing.Size(150, 24);
            this.buttonGenNetID.TabIndex = 36;
            this.buttonGenNetID.Text = "Новий NetID";
            this.buttonGenNetID.Click += new System.EventHandler(this.buttonGenNetID_Click);
            this.buttonGenNetID.UseVisualStyleBackColor = true;
            // 
            // buttonRLCTestFreq
            // 
            this.buttonRLCTestFreq.Location = new System.Drawing.Point(330, 48);
            this.buttonRLCTestFreq.Name = "buttonRLCTestFreq";
            this.buttonRLCTestFreq.Size = new System.Drawing.Size(150, 24);
            this.buttonRLCTestFreq.TabIndex = 37;
            this.buttonRLCTestFreq.Text = "Тестова частота";
            this.buttonRLCTestFreq.Click += new System.EventHandler(this.buttonRLCTestFreq_Click);
            this.buttonRLCTestFreq.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxGroupEnable);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.checkBoxSendToSniffer);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.checkBoxEndPResetDisabled);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.checkBoxEndAlarmExtracted);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.checkBoxRLFireRouting);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Location = new System.Drawing.Point(6, 312);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 170);
            this.groupBox5.TabIndex = 38;
            this.groupBox5.Text = "Функції";
            this.groupBox5.TabStop = false;
            // 
            // checkBoxGroupEnable
            // 
            this.checkBoxGroupEnable.Location = new System.Drawing.Point(10, 22);
            this.checkBoxGroupEnable.Name = "checkBoxGroupEnable";
            this.checkBoxGroupEnable.Size = new System.Drawing.Size(20, 20);
            this.checkBoxGroupEnable.TabIndex = 39;
            this.checkBoxGroupEnable.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(35, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(400, 20);
            this.label18.TabIndex = 40;
            this.label18.Text = "Групи сповіщувачів";
            // 
            // checkBoxSendToSniffer
            // 
            this.checkBoxSendToSniffer.Location = new System.Drawing.Point(10, 50);
            this.checkBoxSendToSniffer.Name = "checkBoxSendToSniffer";
            this.checkBoxSendToSniffer.Size = new System.Drawing.Size(20, 20);
            this.checkBoxSendToSniffer.TabIndex = 41;
            this.checkBoxSendToSniffer.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(35, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "Передача подій у сніфер";
            // 
            // checkBoxEndPResetDisabled
            // 
            this.checkBoxEndPResetDisabled.Location = new System.Drawing.Point(10, 78);
            this.checkBoxEndPResetDisabled.Name = "checkBoxEndPResetDisabled";
            this.checkBoxEndPResetDisabled.Size = new System.Drawing.Size(20, 20);
            this.checkBoxEndPResetDisabled.TabIndex = 43;
            this.checkBoxEndPResetDisabled.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(35, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(400, 20);
            this.label19.TabIndex = 44;
            this.label19.Text = "Заборона скидання сповіщувачів";
            // 
            // checkBoxEndAlarmExtracted
            // 
            this.checkBoxEndAlarmExtracted.Location = new System.Drawing.Point(10, 106);
            this.checkBoxEndAlarmExtracted.Name = "checkBoxEndAlarmExtracted";
            this.checkBoxEndAlarmExtracted.Size = new System.Drawing.Size(20, 20);
            this.checkBoxEndAlarmExtracted.TabIndex = 45;
            this.checkBoxEndAlarmExtracted.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(35, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(400, 20);
            this.label21.TabIndex = 46;
            this.label21.Text = "Тривога при знятті з бази";
            // 
            // checkBoxRLFireRouting
            // 
            this.checkBoxRLFireRouting.Location = new System.Drawing.Point(10, 134);
            this.checkBoxRLFireRouting.Name = "checkBoxRLFireRouting";
            this.checkBoxRLFireRouting.Size = new System.Drawing.Size(20, 20);
            this.checkBoxRLFireRouting.TabIndex = 47;
            this.checkBoxRLFireRouting.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(35, 136);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(400, 20);
            this.label20.TabIndex = 48;
            this.label20.Text = "Маршрутизація пожежі";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.buttonRLC_Read);
            this.groupBox6.Controls.Add(this.buttonRLC_Write);
            this.groupBox6.Controls.Add(this.buttonRL_HWReset);
            this.groupBox6.Location = new System.Drawing.Point(490, 312);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(490, 60);
            this.groupBox6.TabIndex = 49;
            this.groupBox6.Text = "";
            this.groupBox6.TabStop = false;
            // 
            // buttonRLC_Read
            // 
            this.buttonRLC_Read.Location = new System.Drawing.Point(10, 20);
            this.buttonRLC_Read.Name = "buttonRLC_Read";
            this.buttonRLC_Read.Size = new System.Drawing.Size(150, 28);
            this.buttonRLC_Read.TabIndex = 50;
            this.buttonRLC_Read.Text = "Прочитати";
            this.buttonRLC_Read.Click += new System.EventHandler(this.buttonRLC_Read_Click);
            this.buttonRLC_Read.UseVisualStyleBackColor = true;
            // 
            // buttonRLC_Write
            // 
            this.buttonRLC_Write.Location = new System.Drawing.Point(170, 20);
            this.buttonRLC_Write.Name = "buttonRLC_Write";
            this.buttonRLC_Write.Size = new System.Drawing.Size(150, 28);
            this.buttonRLC_Write.TabIndex = 51;
            this.buttonRLC_Write.Text = "Записати";
            this.buttonRLC_Write.Click += new System.EventHandler(this.buttonRLC_Write_Click);
            this.buttonRLC_Write.UseVisualStyleBackColor = true;
            // 
            // buttonRL_HWReset
            // 
            this.buttonRL_HWReset.Location = new System.Drawing.Point(330, 20);
            this.buttonRL_HWReset.Name = "buttonRL_HWReset";
            this.buttonRL_HWReset.Size = new System.Drawing.Size(150, 28);
            this.buttonRL_HWReset.TabIndex = 52;
            this.buttonRL_HWReset.Text = "Апаратний скид RL";
            this.buttonRL_HWReset.Click += new System.EventHandler(this.buttonRL_HWReset_Click);
            this.buttonRL_HWReset.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxComPortLogEnable);
            this.groupBox4.Controls.Add(this.buttonClearLogCOM);
            this.groupBox4.Controls.Add(this.text_Log);
            this.groupBox4.Location = new System.Drawing.Point(490, 378);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(490, 180);
            this.groupBox4.TabIndex = 53;
            this.groupBox4.Text = "Лог обміну по COM";
            this.groupBox4.TabStop = false;
            // 
            // checkBoxComPortLogEnable
            // 
            this.checkBoxComPortLogEnable.Location = new System.Drawing.Point(10, 18);
            this.checkBoxComPortLogEnable.Name = "checkBoxComPortLogEnable";
            this.checkBoxComPortLogEnable.Size = new System.Drawing.Size(200, 22);
            this.checkBoxComPortLogEnable.TabIndex = 54;
            this.checkBoxComPortLogEnable.Text = "Вести лог";
            this.checkBoxComPortLogEnable.UseVisualStyleBackColor = true;
            // 
            // buttonClearLogCOM
            // 
            this.buttonClearLogCOM.Location = new System.Drawing.Point(380, 15);
            this.buttonClearLogCOM.Name = "buttonClearLogCOM";
            this.buttonClearLogCOM.Size = new System.Drawing.Size(100, 24);
            this.buttonClearLogCOM.TabIndex = 55;
            this.buttonClearLogCOM.Text = "Очистити";
            this.buttonClearLogCOM.Click += new System.EventHandler(this.buttonClearLogCOM_Click);
            this.buttonClearLogCOM.UseVisualStyleBackColor = true;
            // 
            // text_Log
            // 
            this.text_Log.Location = new System.Drawing.Point(10, 45);
            this.text_Log.Name = "text_Log";
            this.text_Log.Size = new System.Drawing.Size(470, 125);
            this.text_Log.TabIndex = 56;
            this.text_Log.Multiline = true;
            this.text_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Location = new System.Drawing.Point(6, 488);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 70);
            this.panel1.TabIndex = 57;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 24);
            this.button2.TabIndex = 58;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // tabPageEndPs
            // 
            this.tabPageEndPs.Controls.Add(this.gridDetectors);
            this.tabPageEndPs.Controls.Add(this.groupBoxDetButtons);
            this.tabPageEndPs.Location = new System.Drawing.Point(4, 22);
            this.tabPageEndPs.Name = "tabPageEndPs";
            this.tabPageEndPs.Size = new System.Drawing.Size(992, 563);
            this.tabPageEndPs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEndPs.Text = "Сповіщувачі";
            this.tabPageEndPs.UseVisualStyleBackColor = true;
            // 
            // gridDetectors
            // 
            this.gridDetectors.AllowUserToAddRows = false;
            this.gridDetectors.AllowUserToDeleteRows = false;
            this.gridDetectors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDetectors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDetectors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.detActive,
            this.detIcon,
            this.detAddr,
            this.detDevName,
            this.detVersion,
            this.detID,
            this.detGroup,
            this.detObjName,
            this.detState,
            this.detSmoke,
            this.detTemp,
            this.detDrift,
            this.detRSSIFromRL,
            this.detRSSIToRL,
            this.detRFQuality,
            this.detLossCounter});
            this.gridDetectors.Location = new System.Drawing.Point(6, 6);
            this.gridDetectors.Name = "gridDetectors";
            this.gridDetectors.Size = new System.Drawing.Size(760, 551);
            this.gridDetectors.TabIndex = 59;
            this.gridDetectors.ReadOnly = true;
            this.gridDetectors.RowHeadersVisible = false;
            this.gridDetectors.ContextMenuStrip = this.endpContextMenu;
            this.gridDetectors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDetectors.MultiSelect = true;
            // 
            // detActive
            // 
            this.detActive.HeaderText = "";
            this.detActive.Name = "detActive";
            this.detActive.ReadOnly = true;
            this.detActive.Width = 25;
            // 
            // detIcon
            // 
            this.detIcon.HeaderText = "";
            this.detIcon.Name = "detIcon";
            this.detIcon.ReadOnly = true;
            this.detIcon.Width = 25;
            // 
            // detAddr
            // 
            this.detAddr.HeaderText = "Адреса";
            this.detAddr.Name = "detAddr";
            this.detAddr.ReadOnly = true;
            this.detAddr.Width = 50;
            // 
            // detDevName
            // 
            this.detDevName.HeaderText = "Тип";
            this.detDevName.Name = "detDevName";
            this.detDevName.ReadOnly = true;
            this.detDevName.Width = 80;
            // 
            // detVersion
            // 
            this.detVersion.HeaderText = "Версія";
            this.detVersion.Name = "detVersion";
            this.detVersion.ReadOnly = true;
            this.detVersion.Width = 55;
            // 
            // detID
            // 
            this.detID.HeaderText = "ID";
            this.detID.Name = "detID";
            this.detID.ReadOnly = true;
            this.detID.Width = 70;
            // 
            // detGroup
            // 
            this.detGroup.HeaderText = "Група";
            this.detGroup.Name = "detGroup";
            this.detGroup.ReadOnly = true;
            this.detGroup.Width = 50;
            // 
            // detObjName
            // 
            this.detObjName.HeaderText = "Об'єкт";
            this.detObjName.Name = "detObjName";
            this.detObjName.ReadOnly = true;
            this.detObjName.Width = 120;
            // 
            // detState
            // 
            this.detState.HeaderText = "Стан";
            this.detState.Name = "detState";
            this.detState.ReadOnly = true;
            this.detState.Width = 150;
            // 
            // detSmoke
            // 
            this.detSmoke.HeaderText = "Дим, %";
            this.detSmoke.Name = "detSmoke";
            this.detSmoke.ReadOnly = true;
            this.detSmoke.Width = 55;
            // 
            // detTemp
            // 
            this.detTemp.HeaderText = "Темп., °C";
            this.detTemp.Name = "detTemp";
            this.detTemp.ReadOnly = true;
            this.detTemp.Width = 60;
            // 
            // detDrift
            // 
            this.detDrift.HeaderText = "Дрейф, %";
            this.detDrift.Name = "detDrift";
            this.detDrift.ReadOnly = true;
            this.detDrift.Width = 60;
            // 
            // detRSSIFromRL
            // 
            this.detRSSIFromRL.HeaderText = "RSSI від RL";
            this.detRSSIFromRL.Name = "detRSSIFromRL";
            this.detRSSIFromRL.ReadOnly = true;
            this.detRSSIFromRL.Visible = false;
            this.detRSSIFromRL.Width = 75;
            // 
            // detRSSIToRL
            // 
            this.detRSSIToRL.HeaderText = "RSSI до RL";
            this.detRSSIToRL.Name = "detRSSIToRL";
            this.detRSSIToRL.ReadOnly = true;
            this.detRSSIToRL.Visible = false;
            this.detRSSIToRL.Width = 75;
            // 
            // detRFQuality
            // 
            this.detRFQuality.HeaderText = "Якість зв'язку";
            this.detRFQuality.Name = "detRFQuality";
            this.detRFQuality.ReadOnly = true;
            this.detRFQuality.Visible = false;
            this.detRFQuality.Width = 75;
            // 
            // detLossCounter
            // 
            this.detLossCounter.HeaderText = "Втрати зв'язку";
            this.detLossCounter.Name = "detLossCounter";
            this.detLossCounter.ReadOnly = true;
            this.detLossCounter.Visible = false;
            this.detLossCounter.Width = 75;
            // 
            // groupBoxDetButtons
            // 
            this.groupBoxDetButtons.Controls.Add(this.buttonDetRead);
            this.groupBoxDetButtons.Controls.Add(this.buttonDetWrite);
            this.groupBoxDetButtons.Controls.Add(this.buttonShowAllDet);
            this.groupBoxDetButtons.Controls.Add(this.buttonHideAllDet);
            this.groupBoxDetButtons.Controls.Add(this.buttonHighlightSelectedEndps);
            this.groupBoxDetButtons.Controls.Add(this.buttonDetectorsDeleteSelected);
            this.groupBoxDetButtons.Controls.Add(this.buttonDetectorsDeleteAll);
            this.groupBoxDetButtons.Controls.Add(this.buttonDetectorsDeleteLost);
            this.groupBoxDetButtons.Controls.Add(this.groupBox1);
            this.groupBoxDetButtons.Controls.Add(this.groupBoxDetViewOptions);
            this.groupBoxDetButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDetButtons.Location = new System.Drawing.Point(772, 6);
            this.groupBoxDetButtons.Name = "groupBoxDetButtons";
            this.groupBoxDetButtons.Size = new System.Drawing.Size(212, 551);
            this.groupBoxDetButtons.TabIndex = 60;
            this.groupBoxDetButtons.Text = "Сповіщувачі";
            this.groupBoxDetButtons.TabStop = false;
            // 
            // buttonDetRead
            // 
            this.buttonDetRead.Location = new System.Drawing.Point(10, 20);
            this.buttonDetRead.Name = "buttonDetRead";
            this.buttonDetRead.Size = new System.Drawing.Size(192, 28);
            this.buttonDetRead.TabIndex = 61;
            this.buttonDetRead.Text = "Прочитати";
            this.buttonDetRead.Click += new System.EventHandler(this.buttonDetRead_Click);
            this.buttonDetRead.UseVisualStyleBackColor = true;
            // 
            // buttonDetWrite
            // 
            this.buttonDetWrite.Location = new System.Drawing.Point(10, 52);
            this.buttonDetWrite.Name = "buttonDetWrite";
            this.buttonDetWrite.Size = new System.Drawing.Size(192, 28);
            this.buttonDetWrite.TabIndex = 62;
            this.buttonDetWrite.Text = "Записати";
            this.buttonDetWrite.Click += new System.EventHandler(this.buttonDetWrite_Click);
            this.buttonDetWrite.UseVisualStyleBackColor = true;
            // 
            // buttonShowAllDet
            // 
            this.buttonShowAllDet.Location = new System.Drawing.Point(10, 84);
            this.buttonShowAllDet.Name = "buttonShowAllDet";
            this.buttonShowAllDet.Size = new System.Drawing.Size(192, 28);
            this.buttonShowAllDet.TabIndex = 63;
            this.buttonShowAllDet.Text = "Підсвітити всі";
            this.buttonShowAllDet.Click += new System.EventHandler(this.buttonShowAllDet_Click);
            this.buttonShowAllDet.UseVisualStyleBackColor = true;
            // 
            // buttonHideAllDet
            // 
            this.buttonHideAllDet.Location = new System.Drawing.Point(10, 116);
            this.buttonHideAllDet.Name = "buttonHideAllDet";
            this.buttonHideAllDet.Size = new System.Drawing.Size(192, 28);
            this.buttonHideAllDet.TabIndex = 64;
            this.buttonHideAllDet.Text = "Зняти підсвітку з усіх";
            this.buttonHideAllDet.Click += new System.EventHandler(this.buttonHideAllDet_Click);
            this.buttonHideAllDet.UseVisualStyleBackColor = true;
            // 
            // buttonHighlightSelectedEndps
            // 
            this.buttonHighlightSelectedEndps.Location = new System.Drawing.Point(10, 148);
            this.buttonHighlightSelectedEndps.Name = "buttonHighlightSelectedEndps";
            this.buttonHighlightSelectedEndps.Size = new System.Drawing.Size(192, 28);
            this.buttonHighlightSelectedEndps.TabIndex = 65;
            this.buttonHighlightSelectedEndps.Text = "Підсвітити виділені";
            this.buttonHighlightSelectedEndps.Click += new System.EventHandler(this.buttonHighlightSelectedEndps_Click);
            this.buttonHighlightSelectedEndps.UseVisualStyleBackColor = true;
            // 
            // buttonDetectorsDeleteSelected
            // 
            this.buttonDetectorsDeleteSelected.Location = new System.Drawing.Point(10, 180);
            this.buttonDetectorsDeleteSelected.Name = "buttonDetectorsDeleteSelected";
            this.buttonDetectorsDeleteSelected.Size = new System.Drawing.Size(192, 28);
            this.buttonDetectorsDeleteSelected.TabIndex = 66;
            this.buttonDetectorsDeleteSelected.Text = "Видалити виділені";
            this.buttonDetectorsDeleteSelected.Click += new System.EventHandler(this.buttonDetectorsDeleteSelected_Click);
            this.buttonDetectorsDeleteSelected.UseVisualStyleBackColor = true;
            // 
            // buttonDetectorsDeleteAll
            // 
            this.buttonDetectorsDeleteAll.Location = new System.Drawing.Point(10, 212);
            this.buttonDetectorsDeleteAll.Name = "buttonDetectorsDeleteAll";
            this.buttonDetectorsDeleteAll.Size = new System.Drawing.Size(192, 28);
            this.buttonDetectorsDeleteAll.TabIndex = 67;
            this.buttonDetectorsDeleteAll.Text = "Видалити всі";
            this.buttonDetectorsDeleteAll.Click += new System.EventHandler(this.buttonDetectorsDeleteAll_Click);
            this.buttonDetectorsDeleteAll.UseVisualStyleBackColor = true;
            // 
            // buttonDetectorsDeleteLost
            // 
            this.buttonDetectorsDeleteLost.Location = new System.Drawing.Point(10, 244);
            this.buttonDetectorsDeleteLost.Name = "buttonDetectorsDeleteLost";
            this.buttonDetectorsDeleteLost.Size = new System.Drawing.Size(192, 28);
            this.buttonDetectorsDeleteLost.TabIndex = 68;
            this.buttonDetectorsDeleteLost.Text = "Видалити втрачені";
            this.buttonDetectorsDeleteLost.Click += new System.EventHandler(this.buttonDetectorsDeleteLost_Click);
            this.buttonDetectorsDeleteLost.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonDetectorsLoadVars);
            this.groupBox1.Controls.Add(this.buttonDetectorsLoadState);
            this.groupBox1.Location = new System.Drawing.Point(10, 280);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 90);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.Text = "Значення";
            this.groupBox1.TabStop = false;
            // 
            // buttonDetectorsLoadVars
            // 
            this.buttonDetectorsLoadVars.Location = new System.Drawing.Point(10, 20);
            this.buttonDetectorsLoadVars.Name = "buttonDetectorsLoadVars";
            this.buttonDetectorsLoadVars.Size = new System.Drawing.Size(172, 28);
            this.buttonDetectorsLoadVars.TabIndex = 70;
            this.buttonDetectorsLoadVars.Text = "Завантажити значення";
            this.buttonDetectorsLoadVars.Click += new System.EventHandler(this.buttonDetectorsLoadVars_Click);
            this.buttonDetectorsLoadVars.UseVisualStyleBackColor = true;
            // 
            // buttonDetectorsLoadState
            // 
            this.buttonDetectorsLoadState.Location = new System.Drawing.Point(10, 52);
            this.buttonDetectorsLoadState.Name = "buttonDetectorsLoadState";
            this.buttonDetectorsLoadState.Size = new System.Drawing.Size(172, 28);
            this.buttonDetectorsLoadState.TabIndex = 71;
            this.buttonDetectorsLoadState.Text = "Завантажити стан";
            this.buttonDetectorsLoadState.Click += new System.EventHandler(this.buttonDetectorsReLoadState_Click);
            this.buttonDetectorsLoadState.UseVisualStyleBackColor = true;
            // 
            // groupBoxDetViewOptions
            // 
            this.groupBoxDetViewOptions.Controls.Add(this.radioButtonDetShowVars);
            this.groupBoxDetViewOptions.Controls.Add(this.radioButtonDetShowRSSI);
            this.groupBoxDetViewOptions.Controls.Add(this.radioButtonDetShowRFQuality);
            this.groupBoxDetViewOptions.Location = new System.Drawing.Point(10, 376);
            this.groupBoxDetViewOptions.Name = "groupBoxDetViewOptions";
            this.groupBoxDetViewOptions.Size = new System.Drawing.Size(192, 100);
            this.groupBoxDetViewOptions.TabIndex = 72;
            this.groupBoxDetViewOptions.Text = "Показати";
            this.groupBoxDetViewOptions.TabStop = false;
            // 
            // radioButtonDetShowVars
            // 
            this.radioButtonDetShowVars.Checked = true;
            this.radioButtonDetShowVars.Location = new System.Drawing.Point(10, 20);
            this.radioButtonDetShowVars.Name = "radioButtonDetShowVars";
            this.radioButtonDetShowVars.Size = new System.Drawing.Size(172, 22);
            this.radioButtonDetShowVars.TabIndex = 73;
            this.radioButtonDetShowVars.Text = "Значення";
            this.radioButtonDetShowVars.TabStop = true;
            this.radioButtonDetShowVars.UseVisualStyleBackColor = true;
            this.radioButtonDetShowVars.CheckedChanged += new System.EventHandler(this.radioButtonDetShowVars_CheckedChanged);
            // 
            // radioButtonDetShowRSSI
            // 
            this.radioButtonDetShowRSSI.Location = new System.Drawing.Point(10, 45);
            this.radioButtonDetShowRSSI.Name = "radioButtonDetShowRSSI";
            this.radioButtonDetShowRSSI.Size = new System.Drawing.Size(172, 22);
            this.radioButtonDetShowRSSI.TabIndex = 74;
            this.radioButtonDetShowRSSI.Text = "RSSI";
            this.radioButtonDetShowRSSI.UseVisualStyleBackColor = true;
            this.radioButtonDetShowRSSI.CheckedChanged += new System.EventHandler(this.radioButtonDetShowRSSI_CheckedChanged);
            // 
            // radioButtonDetShowRFQuality
            // 
            this.radioButtonDetShowRFQuality.Location = new System.Drawing.Point(10, 70);
            this.radioButtonDetShowRFQuality.Name = "radioButtonDetShowRFQuality";
            this.radioButtonDetShowRFQuality.Size = new System.Drawing.Size(172, 22);
            this.radioButtonDetShowRFQuality.TabIndex = 75;
            this.radioButtonDetShowRFQuality.Text = "Якість зв'язку";
            this.radioButtonDetShowRFQuality.UseVisualStyleBackColor = true;
            this.radioButtonDetShowRFQuality.CheckedChanged += new System.EventHandler(this.radioButtonDetShowRSSI_CheckedChanged);
            // 
            // tabPageCounters
            // 
            this.tabPageCounters.Controls.Add(this.gridCounters);
            this.tabPageCounters.Controls.Add(this.groupBoxCounters);
            this.tabPageCounters.Location = new System.Drawing.Point(4, 22);
            this.tabPageCounters.Name = "tabPageCounters";
            this.tabPageCounters.Size = new System.Drawing.Size(992, 563);
            this.tabPageCounters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCounters.Text = "Лічильники";
            this.tabPageCounters.UseVisualStyleBackColor = true;
            // 
            // gridCounters
            // 
            this.gridCounters.AllowUserToAddRows = false;
            this.gridCounters.AllowUserToDeleteRows = false;
            this.gridCounters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCounters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCounters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cnAddr,
            this.cnDevName,
            this.cnObjName,
            this.cnFire,
            this.cnFireTime,
            this.cnAlarm,
            this.cnAlarmTime,
            this.cnLost,
            this.cnLostTime,
            this.cnTest,
            this.cnTestTime,
            this.cnTotalTime});
            this.gridCounters.Location = new System.Drawing.Point(6, 6);
            this.gridCounters.Name = "gridCounters";
            this.gridCounters.Size = new System.Drawing.Size(760, 551);
            this.gridCounters.TabIndex = 76;
            this.gridCounters.ReadOnly = true;
            this.gridCounters.RowHeadersVisible = false;
            // 
            // cnAddr
            // 
            this.cnAddr.HeaderText = "Адреса";
            this.cnAddr.Name = "cnAddr";
            this.cnAddr.ReadOnly = true;
            this.cnAddr.Width = 50;
            // 
            // cnDevName
            // 
            this.cnDevName.HeaderText = "Тип";
            this.cnDevName.Name = "cnDevName";
            this.cnDevName.ReadOnly = true;
            this.cnDevName.Width = 80;
            // 
            // cnObjName
            // 
            this.cnObjName.HeaderText = "Об'єкт";
            this.cnObjName.Name = "cnObjName";
            this.cnObjName.ReadOnly = true;
            this.cnObjName.Width = 110;
            // 
            // cnFire
            // 
            this.cnFire.HeaderText = "Пожежа";
            this.cnFire.Name = "cnFire";
            this.cnFire.ReadOnly = true;
            this.cnFire.Width = 55;
            // 
            // cnFireTime
            // 
            this.cnFireTime.HeaderText = "Час пожежі";
            this.cnFireTime.Name = "cnFireTime";
            this.cnFireTime.ReadOnly = true;
            this.cnFireTime.Width = 90;
            // 
            // cnAlarm
            // 
            this.cnAlarm.HeaderText = "Тривога";
            this.cnAlarm.Name = "cnAlarm";
            this.cnAlarm.ReadOnly = true;
            this.cnAlarm.Width = 55;
            // 
            // cnAlarmTime
            // 
            this.cnAlarmTime.HeaderText = "Час тривоги";
            this.cnAlarmTime.Name = "cnAlarmTime";
            this.cnAlarmTime.ReadOnly = true;
            this.cnAlarmTime.Width = 90;
            // 
            // cnLost
            // 
            this.cnLost.HeaderText = "Втрата";
            this.cnLost.Name = "cnLost";
            this.cnLost.ReadOnly = true;
            this.cnLost.Width = 55;
            // 
            // cnLostTime
            // 
            this.cnLostTime.HeaderText = "Час втрати";
            this.cnLostTime.Name = "cnLostTime";
            this.cnLostTime.ReadOnly = true;
            this.cnLostTime.Width = 90;
            // 
            // cnTest
            // 
            this.cnTest.HeaderText = "Тест";
            this.cnTest.Name = "cnTest";
            this.cnTest.ReadOnly = true;
            this.cnTest.Width = 55;
            // 
            // cnTestTime
            // 
            this.cnTestTime.HeaderText = "Час тесту";
            this.cnTestTime.Name = "cnTestTime";
            this.cnTestTime.ReadOnly = true;
            this.cnTestTime.Width = 90;
            // 
            // cnTotalTime
            // 
            this.cnTotalTime.HeaderText = "Загальний час";
            this.cnTotalTime.Name = "cnTotalTime";
            this.cnTotalTime.ReadOnly = true;
            this.cnTotalTime.Width = 100;
            // 
            // groupBoxCounters
            // 
            this.groupBoxCounters.Controls.Add(this.buttonDetGetCounters);
            this.groupBoxCounters.Controls.Add(this.buttonGridClear);
            this.groupBoxCounters.Controls.Add(this.buttonGridToXLS);
            this.groupBoxCounters.Location = new System.Drawing.Point(772, 6);
            this.groupBoxCounters.Name = "groupBoxCounters";
            this.groupBoxCounters.Size = new System.Drawing.Size(212, 130);
            this.groupBoxCounters.TabIndex = 77;
            this.groupBoxCounters.Text = "Лічильники";
            this.groupBoxCounters.TabStop = false;
            this.groupBoxCounters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // buttonDetGetCounters
            // 
            this.buttonDetGetCounters.Location = new System.Drawing.Point(10, 20);
            this.buttonDetGetCounters.Name = "buttonDetGetCounters";
            this.buttonDetGetCounters.Size = new System.Drawing.Size(192, 28);
            this.buttonDetGetCounters.TabIndex = 78;
            this.buttonDetGetCounters.Text = "Запросити лічильники";
            this.buttonDetGetCounters.Click += new System.EventHandler(this.buttonDetGetCounters_Click);
            this.buttonDetGetCounters.UseVisualStyleBackColor = true;
            // 
            // buttonGridClear
            // 
            this.buttonGridClear.Location = new System.Drawing.Point(10, 55);
            this.buttonGridClear.Name = "buttonGridClear";
            this.buttonGridClear.Size = new System.Drawing.Size(192, 28);
            this.buttonGridClear.TabIndex = 79;
            this.buttonGridClear.Text = "Очистити";
            this.buttonGridClear.Click += new System.EventHandler(this.buttonGridClear_Click);
            this.buttonGridClear.UseVisualStyleBackColor = true;
            // 
            // buttonGridToXLS
            // 
            this.buttonGridToXLS.Location = new System.Drawing.Point(10, 90);
            this.buttonGridToXLS.Name = "buttonGridToXLS";
            this.buttonGridToXLS.Size = new System.Drawing.Size(192, 28);
            this.buttonGridToXLS.TabIndex = 80;
            this.buttonGridToXLS.Text = "Експорт в Excel";
            this.buttonGridToXLS.Click += new System.EventHandler(this.buttonGridToXLS_Click);
            this.buttonGridToXLS.UseVisualStyleBackColor = true;
            // 
            // tabPageEventSniffer
            // 
            this.tabPageEventSniffer.Controls.Add(this.textSniff);
            this.tabPageEventSniffer.Controls.Add(this.buttonTextSniffClear);
            this.tabPageEventSniffer.Controls.Add(this.checkBoxSniffRSSIEnable);
            this.tabPageEventSniffer.Controls.Add(this.panel2);
            this.tabPageEventSniffer.Location = new System.Drawing.Point(4, 22);
            this.tabPageEventSniffer.Name = "tabPageEventSniffer";
            this.tabPageEventSniffer.Size = new System.Drawing.Size(992, 563);
            this.tabPageEventSniffer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEventSniffer.Text = "Сніфер подій";
            this.tabPageEventSniffer.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolSniffer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(986, 28);
            this.panel2.TabIndex = 81;
            // 
            // toolSniffer
            // 
            this.toolSniffer.BackColor = System.Drawing.Color.Gainsboro;
            this.toolSniffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolSniffer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator5,
            this.ButtonSniffOn,
            this.toolStripSeparator4});
            this.toolSniffer.Location = new System.Drawing.Point(0, 0);
            this.toolSniffer.Name = "toolSniffer";
            this.toolSniffer.Size = new System.Drawing.Size(986, 28);
            this.toolSniffer.TabIndex = 82;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "Сніфер подій RL";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // ButtonSniffOn
            // 
            this.ButtonSniffOn.CheckOnClick = true;
            this.ButtonSniffOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonSniffOn.Name = "ButtonSniffOn";
            this.ButtonSniffOn.Text = "Sniff On";
            this.ButtonSniffOn.Click += new System.EventHandler(this.ButtonSniffOn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // textSniff
            // 
            this.textSniff.Location = new System.Drawing.Point(6, 36);
            this.textSniff.Name = "textSniff";
            this.textSniff.Size = new System.Drawing.Size(760, 521);
            this.textSniff.TabIndex = 83;
            this.textSniff.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.textSniff.Multiline = true;
            this.textSniff.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // buttonTextSniffClear
            // 
            this.buttonTextSniffClear.Location = new System.Drawing.Point(772, 36);
            this.buttonTextSniffClear.Name = "buttonTextSniffClear";
            this.buttonTextSniffClear.Size = new System.Drawing.Size(150, 28);
            this.buttonTextSniffClear.TabIndex = 84;
            this.buttonTextSniffClear.Text = "Очистити";
            this.buttonTextSniffClear.Click += new System.EventHandler(this.buttonTextSniffClear_Click);
            this.buttonTextSniffClear.UseVisualStyleBackColor = true;
            // 
            // checkBoxSniffRSSIEnable
            // 
            this.checkBoxSniffRSSIEnable.Location = new System.Drawing.Point(772, 72);
            this.checkBoxSniffRSSIEnable.Name = "checkBoxSniffRSSIEnable";
            this.checkBoxSniffRSSIEnable.Size = new System.Drawing.Size(200, 22);
            this.checkBoxSniffRSSIEnable.TabIndex = 85;
            this.checkBoxSniffRSSIEnable.Text = "RSSI/LQI/Att";
            this.checkBoxSniffRSSIEnable.UseVisualStyleBackColor = true;
            // 
            // tabPageRLCalibration
            // 
            this.tabPageRLCalibration.Controls.Add(this.groupBox10);
            this.tabPageRLCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabPageRLCalibration.Name = "tabPageRLCalibration";
            this.tabPageRLCalibration.Size = new System.Drawing.Size(992, 563);
            this.tabPageRLCalibration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRLCalibration.Text = "Калібровка";
            this.tabPageRLCalibration.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label46);
            this.groupBox10.Controls.Add(this.textBoxFreq_M);
            this.groupBox10.Controls.Add(this.label50);
            this.groupBox10.Controls.Add(this.textBoxFreq_K);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.label51);
            this.groupBox10.Controls.Add(this.label49);
            this.groupBox10.Controls.Add(this.textBoxFreq_New);
            this.groupBox10.Controls.Add(this.buttonChangeFreqCalibr);
            this.groupBox10.Controls.Add(this.buttonRF_CalibrFreq);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(480, 170);
            this.groupBox10.TabIndex = 86;
            this.groupBox10.Text = "Калібровка частоти";
            this.groupBox10.TabStop = false;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 28);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(180, 20);
            this.label46.TabIndex = 87;
            this.label46.Text = "Виміряна частота:";
            // 
            // textBoxFreq_M
            // 
            this.textBoxFreq_M.Location = new System.Drawing.Point(200, 25);
            this.textBoxFreq_M.Name = "textBoxFreq_M";
            this.textBoxFreq_M.Size = new System.Drawing.Size(50, 20);
            this.textBoxFreq_M.TabIndex = 88;
            this.textBoxFreq_M.Text = "868";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(255, 28);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 20);
            this.label50.TabIndex = 89;
            this.label50.Text = "МГц";
            // 
            // textBoxFreq_K
            // 
            this.textBoxFreq_K.Location = new System.Drawing.Point(295, 25);
            this.textBoxFreq_K.Name = "textBoxFreq_K";
            this.textBoxFreq_K.Size = new System.Drawing.Size(50, 20);
            this.textBoxFreq_K.TabIndex = 90;
            this.textBoxFreq_K.Text = "100";
            this.textBoxFreq_K.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFreq_K_KeyDown);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(350, 28);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(35, 20);
            this.label48.TabIndex = 91;
            this.label48.Text = "кГц";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(200, 50);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(270, 20);
            this.label51.TabIndex = 92;
            this.label51.Text = "(Enter - розрахувати)";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(10, 78);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(180, 20);
            this.label49.TabIndex = 93;
            this.label49.Text = "Нове калібровочне значення:";
            // 
            // textBoxFreq_New
            // 
            this.textBoxFreq_New.Location = new System.Drawing.Point(200, 75);
            this.textBoxFreq_New.Name = "textBoxFreq_New";
            this.textBoxFreq_New.Size = new System.Drawing.Size(100, 20);
            this.textBoxFreq_New.TabIndex = 94;
            // 
            // buttonChangeFreqCalibr
            // 
            this.buttonChangeFreqCalibr.Location = new System.Drawing.Point(10, 120);
            this.buttonChangeFreqCalibr.Name = "buttonChangeFreqCalibr";
            this.buttonChangeFreqCalibr.Size = new System.Drawing.Size(200, 28);
            this.buttonChangeFreqCalibr.TabIndex = 95;
            this.buttonChangeFreqCalibr.Text = "Змінити калібровку";
            this.buttonChangeFreqCalibr.Click += new System.EventHandler(this.buttonChangeFreq_Click);
            this.buttonChangeFreqCalibr.UseVisualStyleBackColor = true;
            // 
            // buttonRF_CalibrFreq
            // 
            this.buttonRF_CalibrFreq.Location = new System.Drawing.Point(220, 120);
            this.buttonRF_CalibrFreq.Name = "buttonRF_CalibrFreq";
            this.buttonRF_CalibrFreq.Size = new System.Drawing.Size(200, 28);
            this.buttonRF_CalibrFreq.TabIndex = 96;
            this.buttonRF_CalibrFreq.Text = "Тестова частота";
            this.buttonRF_CalibrFreq.Click += new System.EventHandler(this.buttonRF_CalibrFreq_Click);
            this.buttonRF_CalibrFreq.UseVisualStyleBackColor = true;
            // 
            // tabPageEndPAdd
            // 
            this.tabPageEndPAdd.Controls.Add(this.gridEndp);
            this.tabPageEndPAdd.Controls.Add(this.buttonDevelopLoadVarsEndP);
            this.tabPageEndPAdd.Location = new System.Drawing.Point(4, 22);
            this.tabPageEndPAdd.Name = "tabPageEndPAdd";
            this.tabPageEndPAdd.Size = new System.Drawing.Size(992, 563);
            this.tabPageEndPAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEndPAdd.Text = "Параметри сповіщувачів";
            this.tabPageEndPAdd.UseVisualStyleBackColor = true;
            // 
            // gridEndp
            // 
            this.gridEndp.AllowUserToAddRows = false;
            this.gridEndp.AllowUserToDeleteRows = false;
            this.gridEndp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEndp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEndp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.endpAddr,
            this.endpType,
            this.endpID,
            this.endpDevName,
            this.endpLossCount,
            this.endpNormLevel,
            this.endpFireLevel,
            this.endpDriftLevel,
            this.endpCurLevel,
            this.endpDriftFactor,
            this.endpVbat,
            this.endpRbat,
            this.endpTempC});
            this.gridEndp.Location = new System.Drawing.Point(6, 6);
            this.gridEndp.Name = "gridEndp";
            this.gridEndp.Size = new System.Drawing.Size(800, 551);
            this.gridEndp.TabIndex = 97;
            this.gridEndp.ReadOnly = true;
            this.gridEndp.RowHeadersVisible = false;
            // 
            // endpAddr
            // 
            this.endpAddr.HeaderText = "Адреса";
            this.endpAddr.Name = "endpAddr";
            this.endpAddr.ReadOnly = true;
            this.endpAddr.Width = 50;
            // 
            // endpType
            // 
            this.endpType.HeaderText = "Тип";
            this.endpType.Name = "endpType";
            this.endpType.ReadOnly = true;
            this.endpType.Width = 45;
            // 
            // endpID
            // 
            this.endpID.HeaderText = "ID";
            this.endpID.Name = "endpID";
            this.endpID.ReadOnly = true;
            this.endpID.Width = 80;
            // 
            // endpDevName
            // 
            this.endpDevName.HeaderText = "Назва";
            this.endpDevName.Name = "endpDevName";
            this.endpDevName.ReadOnly = true;
            this.endpDevName.Width = 80;
            // 
            // endpLossCount
            // 
            this.endpLossCount.HeaderText = "Втрати";
            this.endpLossCount.Name = "endpLossCount";
            this.endpLossCount.ReadOnly = true;
            this.endpLossCount.Width = 55;
            // 
            // endpNormLevel
            // 
            this.endpNormLevel.HeaderText = "Норма";
            this.endpNormLevel.Name = "endpNormLevel";
            this.endpNormLevel.ReadOnly = true;
            this.endpNormLevel.Width = 55;
            // 
            // endpFireLevel
            // 
            this.endpFireLevel.HeaderText = "Пожежа";
            this.endpFireLevel.Name = "endpFireLevel";
            this.endpFireLevel.ReadOnly = true;
            this.endpFireLevel.Width = 55;
            // 
            // endpDriftLevel
            // 
            this.endpDriftLevel.HeaderText = "Дрейф";
            this.endpDriftLevel.Name = "endpDriftLevel";
            this.endpDriftLevel.ReadOnly = true;
            this.endpDriftLevel.Width = 55;
            // 
            // endpCurLevel
            // 
            this.endpCurLevel.HeaderText = "Поточний";
            this.endpCurLevel.Name = "endpCurLevel";
            this.endpCurLevel.ReadOnly = true;
            this.endpCurLevel.Width = 60;
            // 
            // endpDriftFactor
            // 
            this.endpDriftFactor.HeaderText = "Компенс.";
            this.endpDriftFactor.Name = "endpDriftFactor";
            this.endpDriftFactor.ReadOnly = true;
            this.endpDriftFactor.Width = 60;
            // 
            // endpVbat
            // 
            this.endpVbat.HeaderText = "Vbat";
            this.endpVbat.Name = "endpVbat";
            this.endpVbat.ReadOnly = true;
            this.endpVbat.Width = 50;
            // 
            // endpRbat
            // 
            this.endpRbat.HeaderText = "Rbat";
            this.endpRbat.Name = "endpRbat";
            this.endpRbat.ReadOnly = true;
            this.endpRbat.Width = 50;
            // 
            // endpTempC
            // 
            this.endpTempC.HeaderText = "Темп.";
            this.endpTempC.Name = "endpTempC";
            this.endpTempC.ReadOnly = true;
            this.endpTempC.Width = 50;
            // 
            // buttonDevelopLoadVarsEndP
            // 
            this.buttonDevelopLoadVarsEndP.Location = new System.Drawing.Point(812, 6);
            this.buttonDevelopLoadVarsEndP.Name = "buttonDevelopLoadVarsEndP";
            this.buttonDevelopLoadVarsEndP.Size = new System.Drawing.Size(172, 28);
            this.buttonDevelopLoadVarsEndP.TabIndex = 98;
            this.buttonDevelopLoadVarsEndP.Text = "Завантажити значення";
            this.buttonDevelopLoadVarsEndP.Click += new System.EventHandler(this.buttonDevelopLoadVarsEndP_Click);
            this.buttonDevelopLoadVarsEndP.UseVisualStyleBackColor = true;
            this.buttonDevelopLoadVarsEndP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // endpContextMenu
            // 
            this.endpContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.endpMenuItemObjNameText,
            this.endpMenuItemSetObjName,
            this.toolStripSeparator8,
            this.comboBoxGroup,
            this.endpMenuItemSetGroup,
            this.toolStripSeparator14,
            this.endpMenuItemJoinStart,
            this.toolStripSeparator9,
            this.endpMenuItemDisableEndPs,
            this.endpMenuItemEnableEndPs,
            this.toolStripSeparator15});
            this.endpContextMenu.Name = "endpContextMenu";
            this.endpContextMenu.Size = new System.Drawing.Size(260, 220);
            this.endpContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.endpContextMenu_Opening);
            // 
            // endpMenuItemObjNameText
            // 
            this.endpMenuItemObjNameText.Name = "endpMenuItemObjNameText";
            this.endpMenuItemObjNameText.Size = new System.Drawing.Size(180, 23);
            this.endpMenuItemObjNameText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endpMenuItemObjNameText_KeyPress);
            // 
            // endpMenuItemSetObjName
            // 
            this.endpMenuItemSetObjName.Name = "endpMenuItemSetObjName";
            this.endpMenuItemSetObjName.Text = "Встановити назву об'єкту";
            this.endpMenuItemSetObjName.Click += new System.EventHandler(this.endpMenuItemSetObjName_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.Items.AddRange(new object[] {
            "Без групи",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(120, 23);
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // endpMenuItemSetGroup
            // 
            this.endpMenuItemSetGroup.Name = "endpMenuItemSetGroup";
            this.endpMenuItemSetGroup.Text = "Встановити групу";
            this.endpMenuItemSetGroup.Click += new System.EventHandler(this.endpMenuItemSetGroup_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // endpMenuItemJoinStart
            // 
            this.endpMenuItemJoinStart.Name = "endpMenuItemJoinStart";
            this.endpMenuItemJoinStart.Text = "Прив'язати новий сповіщувач";
            this.endpMenuItemJoinStart.Click += new System.EventHandler(this.endpMenuItemJoinStart_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // endpMenuItemDisableEndPs
            // 
            this.endpMenuItemDisableEndPs.Name = "endpMenuItemDisableEndPs";
            this.endpMenuItemDisableEndPs.Text = "Відключити сповіщувач";
            this.endpMenuItemDisableEndPs.Click += new System.EventHandler(this.endpMenuItemDisableEndPs_Click);
            // 
            // endpMenuItemEnableEndPs
            // 
            this.endpMenuItemEnableEndPs.Name = "endpMenuItemEnableEndPs";
            this.endpMenuItemEnableEndPs.Text = "Включити сповіщувач";
            this.endpMenuItemEnableEndPs.Click += new System.EventHandler(this.endpMenuItemEnableEndPs_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RLC Configurator";
            this.endpContextMenu.ResumeLayout(false);
            this.endpContextMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEndp)).EndInit();
            this.tabPageEndPAdd.ResumeLayout(false);
            this.tabPageEndPAdd.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPageRLCalibration.ResumeLayout(false);
            this.tabPageRLCalibration.PerformLayout();
            this.toolSniffer.ResumeLayout(false);
            this.toolSniffer.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageEventSniffer.ResumeLayout(false);
            this.tabPageEventSniffer.PerformLayout();
            this.groupBoxCounters.ResumeLayout(false);
            this.groupBoxCounters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCounters)).EndInit();
            this.tabPageCounters.ResumeLayout(false);
            this.tabPageCounters.PerformLayout();
            this.groupBoxDetViewOptions.ResumeLayout(false);
            this.groupBoxDetViewOptions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDetButtons.ResumeLayout(false);
            this.groupBoxDetButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetectors)).EndInit();
            this.tabPageEndPs.ResumeLayout(false);
            this.tabPageEndPs.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageRL.ResumeLayout(false);
            this.tabPageRL.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
