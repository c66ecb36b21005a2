/*
 * Main window of a configurator that talks to an RLC device over one shared SerialPort, serial1,
 * and keeps the device model in rlc, an RLC_class that can be loaded from or saved to a binary
 * file. The protocol codes are held as readonly bytes: Q_COMMAND frames for the raw ping, Q_UART_
 * codes for packets passed to RLC_SendPacket, and RF and event codes grouped in a region. The port
 * combo box handler and the port search both set serial1's settings, and the search tries every
 * port name in turn until one answers a ping. The constructor lists the ports, configures the
 * first one, and then adds one row per entry of rlc.Detectors to each of three grids, so row i of
 * each grid lines up with Detectors[i]. Timer ticks poll incoming data only while the sniffer
 * button is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;


namespace RLC_Configurator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Built at the end of the constructor with this form passed in, so it is null while
        /// InitializeComponent and the port setup run.
        /// </summary>
        public FormWait formWait;
        /// <summary>
        /// First byte of the two-byte frame that RL_COM_Ping writes; the second byte is one of the
        /// COMMAND_ values below.
        /// </summary>
        readonly private byte Q_COMMAND = 0x01;

        readonly private byte Q_GET_MEM = 0x02;
        readonly private byte Q_SET_MEM_WORD = 0x03;
        readonly private byte Q_SET_MEM_ALL = 0x04;
        readonly private byte Q_GET_PARAM = 0x05;



        /// <summary>
        /// Values sent as the second byte after Q_COMMAND; RL_COM_Ping sends COMMAND_RL2_COM_TEST
        /// (0x28).
        /// </summary>
        readonly private byte COMMAND_RESET = 0x01;
        readonly private byte COMMAND_DIAGN = 0x02;
        readonly private byte COMMAND_PROGRAM_ON = 0x03;
        readonly private byte COMMAND_PROGRAM_OFF = 0x04;
        readonly private byte COMMAND_GET_DELTA = 0x05;
        readonly private byte COMMAND_DELTA_SEND_OFF = 0x06;
        readonly private byte COMMAND_CALIBR_10 = 0x07;
        readonly private byte COMMAND_FLASH_LED = 0x08;
        readonly private byte COMMAND_CLEAR_FAULTS = 0x09;
        readonly private byte COMMAND_CALIBR_00 = 0x0A;
        readonly private byte COMMAND_GET_RSSI = 0x0B;
        readonly private byte COMMAND_ASD_PING = 0x10;
        readonly private byte COMMAND_RL2_COM_TEST = 0x28;


        /// <summary>
        /// A separate code range starting at 0x30; COMM_TEST (0x54) lies outside the consecutive
        /// run 0x30 to 0x34.
        /// </summary>
        readonly private byte COMM_PING = 0x30;
        readonly private byte COMM_GET_DESC = 0x31;
        readonly private byte COMM_SET_DEV_PARAMS = 0x32;
        readonly private byte COMM_GET_ENDP_PARAMS = 0x33;
        readonly private byte COMM_SET_ENDP_PARAMS = 0x34;
        readonly private byte COMM_TEST = 0x54;


        /// <summary>
        /// Two-byte start-of-packet marker that opens a framed packet on the serial line.
        /// </summary>
        readonly private byte[] SOP = { 0xCB, 0xCE };
        readonly private byte[] CRLF = { (byte)13, (byte)10 };
        /// <summary>
        /// Declared const so it can size the RxBuf, rx and payload field initializers, which each
        /// hold 256 bytes.
        /// </summary>
        private const int RX_BUF_LEN = 256;

        /// <summary>
        /// First byte of a packet handed to RLC_SendPacket; a reply echoes the code with bit 7 set,
        /// so a ping of 31 is answered with 31 | 0x80 = 0x9F, as the port search checks.
        /// </summary>
        readonly private byte Q_UART_RLC_SET_CONFIG_MODE = 9;
        readonly private byte Q_UART_RLC_CLR_CONFIG_MODE = 10;
        readonly private byte Q_UART_LOGGING_ENABLE = 11;
        readonly private byte Q_UART_LOGGING_DISABLE = 12;
        readonly private byte Q_UART_LOG_ITEM = 13;
        readonly private byte Q_UART_GET_DESC = 14;
        readonly private byte Q_UART_GET_DET_LIST = 15;
        readonly private byte Q_UART_GET_DET_N = 16;
        readonly private byte Q_UART_SET_PARAMS = 17;
        readonly private byte Q_UART_SET_PARAM_N = 18;
        readonly private byte Q_UART_SET_DET_N = 19;
        readonly private byte Q_UART_SAVE_DET = 20;
        readonly private byte Q_UART_SPD_DELTA = 21;
        readonly private byte Q_UART_PACKET_SNIFF_ENABLE = 23;
        readonly private byte Q_UART_PACKET_SNIFF_DISABLE = 24;
        readonly private byte Q_UART_PACKET_SNIFF_ITEM = 25;
        readonly private byte Q_UART_RLC_PING = 31;
        readonly private byte Q_UART_RF_TEST_FREQ = 32;
        readonly private byte Q_UART_SHOW_JOINED_ENDP = 33;
        readonly private byte Q_UART_HIDE_JOINED_ENDP = 34;
        readonly private byte Q_UART_DET_GET_COUNTERS = 35;
        readonly private byte Q_UART_GET_COUNTERS_DET_N = 36;
        readonly private byte Q_UART_GET_DIAGNOSTIC_DET_N = 37;
        readonly private byte Q_UART_SHOW_JOINED_ENDP_N = 38;
        readonly private byte Q_UART_HIDE_JOINED_ENDP_N = 39;
        readonly private byte Q_UART_GET_DET_DIAGNOSTIC = 40;
        readonly private byte Q_UART_GET_DET_STATES = 41;
        readonly private byte Q_UART_JOIN_ENDP_START = 48;
        readonly private byte Q_UART_DELETE_ENDPS = 49;
        readonly private byte Q_UART_DELETE_ENDPS_ALL = 50;
        readonly private byte Q_UART_DELETE_ENDPS_LOST = 51;
        readonly private byte Q_UART_DET_GET_RSSI = 52;
        readonly private byte Q_UART_DET_GET_RSSI_VALUES = 53;
        readonly private byte Q_UART_RLC_RF_CALIBR_GET = 54;
        readonly private byte Q_UART_RLC_RF_CALIBR_SET = 55;
        readonly private byte Q_UART_HIGHLIGHT_ENDPS = 64;
        readonly private byte Q_UART_UNHIGHLIGHT_ENDPS = 65;
        readonly private byte Q_UART_JOINED_ENDP_ADDR = 66;
        readonly private byte Q_UART_RL_FIRE_RESET = 67;
        readonly private byte Q_UART_RL_HW_RESET = 68;
        readonly private byte Q_UART_DET_GET_LOSS_COUNTERS = 69;



        /// <summary>
        /// These are ASCII digit characters, so MODE_NORM is the byte 0x33, not the number 3.
        /// </summary>
        readonly private byte MODE_RF_CONFIG = (byte)'1';
        readonly private byte MODE_STARTING = (byte)'2';
        readonly private byte MODE_NORM = (byte)'3';
        readonly private byte MODE_PREFIRE = (byte)'4';
        readonly private byte MODE_FIRE = (byte)'5';

        /// <summary>
        /// Set to true only by a successful port search; a later search that finds nothing leaves
        /// it true.
        /// </summary>
        private bool RL_COM_Found = false;

        /// <summary>
        /// Adds the Win32 extended style WS_EX_COMPOSITED (0x02000000), which paints the form and
        /// its child controls double-buffered and reduces flicker when many grid cells are updated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        int time = 1;
        int temp = 0;

        Random rand = new Random();
        /// <summary>
        /// Load_RLC_FromBin swaps this reference for a newly deserialized object, so code must read
        /// the field again rather than keep the old instance.
        /// </summary>
        public RLC_class rlc = new RLC_class();
        /// <summary>
        /// Receive buffer of RX_BUF_LEN bytes, with RxBufInd as its fill position.
        /// </summary>
        private byte[] RxBuf = new byte[RX_BUF_LEN];
        int RxBufInd = 0;
        int test_id = 1;
        
        private byte[] rx = new byte[RX_BUF_LEN];
        private byte[] payload = new byte[RX_BUF_LEN];

        int packets = 0;
        int ind = 0;
        int data_len = 0;
        int payload_ind = 0;
        int payload_len = 0;
        byte[] ret_buf;

        byte b;

        Boolean f_start = false;
        // Set while the byte before is the first copy of a doubled SOP value.
        Boolean f_esc = false;

        #region

        /// <summary>
        /// Each _RET code is its request code plus one: 0x04 and 0x05, 0x0D and 0x0E, 0x0F and
        /// 0x10.
        /// </summary>
        private const Byte RF_Q_BEACON = 0x04;
        private const Byte RF_Q_BEACON_RET = 0x05;
        private const Byte RF_Q_EVENT = 0x0D;
        private const Byte RF_Q_EVENT_RET = 0x0E;
        private const Byte RF_Q_PING = 0x0F;
        private const Byte RF_Q_PING_RET = 0x10;

        /// <summary>
        /// Packet types in the 0x70 range; the RLC_EVENT_ values below (0x01 to 0x03) are separate
        /// sub-codes.
        /// </summary>
        private const Byte RLC_EVENT = 0x70;
        private const Byte RLC_DEBUG_EVENT = 0x71;
        private const Byte RLC_RX_INTERRUPT = 0x72;

        private const Byte RLC_EVENT_ENDP_LOST = 0x01;
        private const Byte RLC_EVENT_START_CYCLE = 0x02;
        private const Byte RLC_EVENT_RX_PACKET_INT = 0x03;
        #endregion

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolTip toolTip1;
        private ToolStrip toolStrip1;
        private ToolStripComboBox toolStripComboBoxCOMPorts;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private Timer timer1;
        private TabControl tabControlMain;
        private ToolStripButton toolStripButtonCOMSearch;
        private ToolStripSeparator toolStripSeparator3;
        private Timer timerSec;
        private TabPage tabPageRL;
        private GroupBox groupBox3;
        private ComboBox combo_RFChannel;
        private Button buttonRLCTestFreq;
        private Button buttonGenNetID;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox text_NetID;
        private TextBox text_Freq;
        private GroupBox groupBox2;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox text_SWVersion;
        private TextBox text_DateProd;
        private TextBox text_ID;
        private ComboBox combo_ChMode;
        private Label label8;
        private Button buttonRLC_Write;
        private Button buttonRLC_Read;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel1;
        private Label label11;
        private Label label10;
        private TextBox text_DevName;
        private TextBox text_HWVersion;
        private Label label12;
        private TextBox text_Type;
        private GroupBox groupBox4;
        private TextBox text_Log;
        private Button buttonClearLogCOM;
        private Label label13;
        private TextBox text_ObjectName;
        private Button button2;
        private Label label14;
        private TextBox text_ProdControl;
        private Panel panel1;
        private Label label9;
        private TextBox text_LastChangeTime;
        private Label label16;
        private Label label15;
        private TabPage tabPageRLCalibration;
        private GroupBox groupBox10;
        private Button buttonChangeFreqCalibr;
        private Label label46;
        private TextBox textBoxFreq_K;
        private TextBox textBoxFreq_New;
        private TextBox textBoxFreq_M;
        private Label label49;
        private Button buttonRF_CalibrFreq;
        private Label label51;
        private Label label48;
        private Label label50;
        private Label label17;
        private TextBox text_EndP_SniffPeriod;
        private TabPage tabPageEndPs;
        private Button buttonDetRead;
        private DataGridView gridDetectors;
        private Button buttonShowAllDet;
        private TabPage tabPageEndPAdd;
        private TextBox text_EndPAddrOffset;
        private TextBox text_Addr;
        private DataGridView gridEndp;
        private Button buttonHideAllDet;
        private ToolStripMenuItem RLCMenuItem;
        private ToolStripMenuItem readAllFromRLCMenuItem;
        private ToolStripMenuItem writeAllToRLCMenuItem;
        private ToolStripMenuItem loadAllRLCConfigDataFromFileMenuItem;
        private ToolStripMenuItem saveAllRLCConfigDataToFileMenuItem;
        private GroupBox groupBoxDetButtons;
        private Button buttonDetWrite;
        private TabPage tabPageCounters;
        private Button buttonDetGetCounters;
        private DataGridView gridCounters;
        private Button buttonGridClear;
        private Button buttonGridToXLS;
        private Timer timerLong;
        private ContextMenuStrip endpContextMenu;
        private ToolStripTextBox endpMenuItemObjNameText;
        private ToolStripMenuItem endpMenuItemSetObjName;
        private ToolStripSeparator toolStripSeparator8;
        private Timer timerBack;
        private GroupBox groupBoxCounters;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem detectorsMenuItem;
        private ToolStripMenuItem readAllDetectorsFromRLCMenuItem;
        private ToolStripMenuItem writeAllDetectorsToRLCMenuItem;
        private ToolStripMenuItem connectionToolStripMenuItem;
        private ToolStripMenuItem searchRLCMenuItem;
        private GroupBox groupBox1;
        private Button buttonDetectorsLoadVars;
        private Button buttonDetectorsLoadState;
        private Button buttonDetectorsDeleteAll;
        private ToolStripMenuItem endpMenuItemJoinStart;
        private ToolStripSeparator toolStripSeparator9;
        private GroupBox groupBoxDetViewOptions;
        private RadioButton radioButtonDetShowRSSI;
        private RadioButton radioButtonDetShowVars;
        private Button buttonDetectorsDeleteLost;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem menuItemRLC_SetNormMode;
        private ToolStripMenuItem menuItemRLC_SetConfigMode;
        private Timer timer2;
        private TabPage tabPageEventSniffer;
        private Panel panel2;
        private ToolStrip toolSniffer;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton ButtonSniffOn;
        private ToolStripSeparator toolStripSeparator4;
        private TextBox textSniff;
        private Button buttonTextSniffClear;
        private ToolStripComboBox comboBoxGroup;
        private ToolStripMenuItem endpMenuItemSetGroup;
        private ToolStripSeparator toolStripSeparator14;
        private CheckBox checkBoxSendToSniffer;
        private CheckBox checkBoxGroupEnable;
        private Label label18;
        private Label label1;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem endpMenuItemDisableEndPs;
        private ToolStripMenuItem endpMenuItemEnableEndPs;
        private CheckBox checkBoxEndPResetDisabled;
        private Label label19;
        private CheckBox checkBoxRLFireRouting;
        private Label label20;
        private CheckBox checkBoxEndAlarmExtracted;
        private Label label21;
        private CheckBox checkBoxComPortLogEnable;
        private CheckBox checkBoxSniffRSSIEnable;
        /// <summary>
        /// The single port used by every send, ping and search in this class; its PortName is
        /// changed repeatedly during a search.
        /// </summary>
        public SerialPort serial1;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private Button buttonDetectorsDeleteSelected;
        private Button buttonHighlightSelectedEndps;
        private DataGridViewTextBoxColumn cnAddr;
        private DataGridViewTextBoxColumn cnDevName;
        private DataGridViewTextBoxColumn cnObjName;
        private DataGridViewTextBoxColumn cnFire;
        private DataGridViewTextBoxColumn cnFireTime;
        private DataGridViewTextBoxColumn cnAlarm;
        private DataGridViewTextBoxColumn cnAlarmTime;
        private DataGridViewTextBoxColumn cnLost;
        private DataGridViewTextBoxColumn cnLostTime;
        private DataGridViewTextBoxColumn cnTest;
        private DataGridViewTextBoxColumn cnTestTime;
        private DataGridViewTextBoxColumn cnTotalTime;
        private Button buttonDevelopLoadVarsEndP;
        private Label label22;
        private TextBox textEndp_LossDefTime;
        private DataGridViewTextBoxColumn endpAddr;
        private DataGridViewTextBoxColumn endpType;
        private DataGridViewTextBoxColumn endpID;
        private DataGridViewTextBoxColumn endpDevName;
        private DataGridViewTextBoxColumn endpLossCount;
        private DataGridViewTextBoxColumn endpNormLevel;
        private DataGridViewTextBoxColumn endpFireLevel;
        private DataGridViewTextBoxColumn endpDriftLevel;
        private DataGridViewTextBoxColumn endpCurLevel;
        private DataGridViewTextBoxColumn endpDriftFactor;
        private DataGridViewTextBoxColumn endpVbat;
        private DataGridViewTextBoxColumn endpRbat;
        private DataGridViewTextBoxColumn endpTempC;
        private RadioButton radioButtonDetShowRFQuality;
        private Button buttonRL_HWReset;
        private DataGridViewCheckBoxColumn detActive;
        private DataGridViewImageColumn detIcon;
        private DataGridViewTextBoxColumn detAddr;
        private DataGridViewTextBoxColumn detDevName;
        private DataGridViewTextBoxColumn detVersion;
        private DataGridViewTextBoxColumn detID;
        private DataGridViewTextBoxColumn detGroup;
        private DataGridViewTextBoxColumn detObjName;
        private DataGridViewTextBoxColumn detState;
        private DataGridViewTextBoxColumn detSmoke;
        private DataGridViewTextBoxColumn detTemp;
        private DataGridViewTextBoxColumn detDrift;
        private DataGridViewTextBoxColumn detRSSIFromRL;
        private DataGridViewTextBoxColumn detRSSIToRL;
        private DataGridViewTextBoxColumn detRFQuality;
        private DataGridViewTextBoxColumn detLossCounter;
        
        /// <summary>
        /// InitializeComponent must run first, because every control and serial1 used below is
        /// still null before it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Fills the combo with whatever port names the system reports at start-up; the list is
            // not refreshed later unless the search button is pressed.
            toolStripComboBoxCOMPorts.Items.AddRange(SerialPort.GetPortNames());
            
            if (toolStripComboBoxCOMPorts.Items.Count > 0)
            {
                toolStripComboBoxCOMPorts.SelectedIndex = 0;
                // Calls the handler directly so serial1 gets its baud rate, stop bits and parity
                // even when no change event fires; the handler never reads sender or e, so passing
                // null is harmless.
                toolStripComboBoxCOMPorts_SelectedIndexChanged(null, null);           
            }
            else
            {
                // With no ports present, serial1 is given a placeholder name and only the read
                // timeout, so baud rate and framing keep their defaults.
                serial1.PortName = "NONE";
                serial1.ReadTimeout = 100;
            }


            #region grid_dev_init

            // Row i shows the 1-based address i + 1, so Detectors[0] appears as "1"; the row count
            // is fixed here from rlc.Detectors.Length.
            for (int i = 0; i < rlc.Detectors.Length; i++)
            {
                gridEndp.Rows.Add();
                gridEndp["endpAddr", i].Value = (i+1).ToString();
                }


            // gridDetectors and gridCounters get exactly the same number of rows as gridEndp,
            // keeping row i in all three grids tied to detector i.
            for (int i = 0; i < rlc.Detectors.Length; i++)
            {
                gridDetectors.Rows.Add();
                gridDetectors["detAddr", i].Value = (i+1).ToString();
                gridCounters.Rows.Add();
            }

            #endregion

            // Created before DetectorsRefresh runs, so the refresh can use it.
            formWait = new FormWait(this);
            DetectorsRefresh();
        }

        private int sniff_packet_counter = 0;
        private bool fRF_ChannelWasChanged = false;
        private int timeBackward = 0;

        /// <summary>
        /// Shows the chart cursor position, in seconds, as a tooltip near the mouse, and sets temp
        /// to 4.
        /// </summary>
        private void chart1_CursorPositionChanging(object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
        {
            int x, y;

            temp = 4;
            string newtext = e.NewPosition.ToString() + " sec";
            Point p = Control.MousePosition;


            // Converts the screen mouse position into offsets from the form's top-left corner, and
            // the + 24 drops the tip below the pointer; for example, a mouse at (500, 300) on a
            // form at (100, 50) gives (400, 274).
            x = p.X - this.Location.X;
            y = p.Y - this.Location.Y + 24;


            toolTip1.Show(newtext, this, x, y);
        }

        /// <summary>
        /// Lets the user pick a .bin file and replaces rlc with the RLC_class deserialized from it;
        /// a cancelled dialog leaves rlc untouched.
        /// </summary>
        private void Load_RLC_FromBin()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "bin files (*.bin)|*.bin";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder limits deserialization to the model types listed in RLC_BinBinder;
                // any other type makes Deserialize throw, and this method does not catch that
                // exception.
                formatter.Binder = new RLC_BinBinder();

                using (System.IO.Stream openFileStream = System.IO.File.OpenRead(openFileDialog1.FileName))
                {
                    rlc = (RLC_class)formatter.Deserialize(openFileStream);
                }
                // Clears the detector readings and states that were stored with the file, so
                // values from the time the file was saved are not shown as current.
                rlc.DetectorsClearVariables();
                rlc.DetectorsClearState();
            }
        }

        // A configuration file holds an RLC_class with its detectors and counters. Any other type
        // the file names is refused before an object of it is made.
        sealed class RLC_BinBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// The array types are listed as well because the serialized graph names
            /// Detector_class[] and Counters_class[] as types of their own, and the load would fail
            /// without them.
            /// </summary>
            static readonly Type[] types = { typeof(RLC_class), typeof(Detector_class), typeof(Counters_class), typeof(Detector_class[]), typeof(Counters_class[]) };

            /// <summary>
            /// A match needs both the full type name and the simple assembly name;
            /// AssemblyName.Name drops the version, culture and key parts, so a file from another
            /// build of the same assembly still binds.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in types)
                    if (type.FullName == typeName && new System.Reflection.AssemblyName(assemblyName).Name == type.Assembly.GetName().Name)
                        return type;
                // Throwing here aborts the whole Deserialize call in Load_RLC_FromBin before any
                // object of the refused type exists.
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }

        /// <summary>
        /// Writes the whole rlc object, including current detector readings and states, which
        /// Load_RLC_FromBin clears again on load.
        /// </summary>
        private void Save_RLC_ToBin()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "bin files (*.bin)|*.bin";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // FileMode.Create truncates an existing file of the same name, and FileShare.None
                // keeps other processes from opening it while it is being written.
                using (System.IO.FileStream saveFileStream = new System.IO.FileStream(saveFileDialog1.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                {
                    formatter.Serialize(saveFileStream, rlc);
                }
            }

        }
        
        
      /// <summary>
      /// Points serial1 at the selected port and sets its framing, but does not open it; the status
      /// text is reset because a new port is not yet known to answer.
      /// </summary>
      private void toolStripComboBoxCOMPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The port is closed first because SerialPort refuses to change PortName while it
                // is open.
                if (serial1.IsOpen)
                {
                    serial1.Close();
                }

                serial1.PortName = (string) toolStripComboBoxCOMPorts.SelectedItem;
                serial1.BaudRate = 115200;
                serial1.Handshake = System.IO.Ports.Handshake.None;
                // The settings are 115200 baud, two stop bits, no parity and no handshake; data
                // bits are not set here and keep their current value.
                serial1.StopBits = System.IO.Ports.StopBits.Two;
                serial1.Parity = System.IO.Ports.Parity.None;
                serial1.ReadTimeout = 100;
                statusLabel1.Text = "RL isn't connected";

            }
            catch (Exception)
            {
            }
        }
        

        /// <summary>
        /// Raw ping: opens the port with its current settings, writes 0x01 0x28, discards two reply
        /// bytes and succeeds only if the third byte is 0xC2.
        /// </summary>
        private Boolean RL_COM_Ping(string port_name)
        {
            Boolean fRes = false;
            try
            {
                serial1.PortName = port_name;
                serial1.ReadTimeout = 100;

                serial1.Open();
                byte[] txBuffPing = { Q_COMMAND, COMMAND_RL2_COM_TEST };
                serial1.Write(txBuffPing, 0, 2);  
                // Each ReadByte waits at most 100 ms; a timeout throws, which is caught, so a
                // silent or short reply leaves fRes false.
                serial1.ReadByte();
                serial1.ReadByte();
                if (serial1.ReadByte() == 0xc2)
                {
                    fRes=true;
                }
            }
            catch (Exception)
            {
            }
            // Runs on every path, including when Open failed, so the port is always left closed
            // after a ping.
            serial1.Close();
            return fRes;
        }
        //Ищем RLC среди всех портов
        private void toolStripButtonCOMSearch_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the port list so newly plugged adapters appear; the index i found below is
            // reused as the combo index because both lists come from GetPortNames.
            toolStripComboBoxCOMPorts.Items.Clear();
            toolStripComboBoxCOMPorts.Items.AddRange(SerialPort.GetPortNames());
            if (toolStripComboBoxCOMPorts.Items.Count > 0)
                toolStripComboBoxCOMPorts.SelectedIndex = 0;

            string[] port_list = SerialPort.GetPortNames();
            int count = port_list.Length;
            // Closed before the loop, because PortName cannot be changed on an open port.
            serial1.Close();
            if (count == 0)
                return;

            // The baud rate is not set in this method, so every port is tried at the rate serial1
            // already has.
            serial1.Handshake = System.IO.Ports.Handshake.None;
            serial1.StopBits = System.IO.Ports.StopBits.Two;
            serial1.Parity = System.IO.Ports.Parity.None;
            serial1.ReadTimeout = 100;
            // The ping packet is just the one code byte, 31.
            byte[] tx_buf = {Q_UART_RLC_PING};
            bool fFound = false;

            for (int i = 0; i < count; i++)
            {
                serial1.PortName = port_list[i];
                byte[] rx_buf = RLC_SendPacket (tx_buf, true, 100);
                // A port counts as found only if the reply has at least 3 bytes and begins with
                // 0x9F (31 | 0x80); the loop stops at the first such port, so any later matching
                // port is never tried.
                if ((rx_buf != null) && (rx_buf.Length >= 3) && (rx_buf[0] == (byte)(Q_UART_RLC_PING | 0x80)))
                {
                    toolStripComboBoxCOMPorts.SelectedIndex = i;
                    fFound = true;
                    break;
                }
            }

            // On failure the combo text goes back to black; on success it turns green and the
            // status line names the port.
            if (!fFound)
            {
                MessageBox.Show("RLC not found! \r\nCheck the connection.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripComboBoxCOMPorts.ForeColor = Color.Black;
                statusLabel1.Text = "RL isn't connected";
            }
            else
            {
                RL_COM_Found = true;
                toolStripComboBoxCOMPorts.ForeColor = Color.Green;
                statusLabel1.Text = "RL connected to " + serial1.PortName;
            }
        }

        /// <summary>
        /// Builds a fixed-length, zero-padded field from a string in the Windows-1251 code page;
        /// "AB" with len 4 gives 41 42 00 00, and a longer string is cut to len bytes with no
        /// terminating zero.
        /// </summary>
        private  byte[] getBytesFromString(string str, int len)
        {
            byte[] byte_str = new byte[len];
            for (int i = 0; i < len; i++)
            {
                byte_str[i] = 0x00;
            }

            // Each character becomes exactly one byte in this single-byte code page, so len counts
            // characters as well as bytes.
            byte[] winarray = Encoding.GetEncoding(1251).GetBytes(str);

            int size = winarray.Length;
            if (size > len) size = len;
            for (int i = 0; i < size; i++)
            {
                byte_str[i] = winarray[i];
            }
            return byte_str;
        }

        /// <summary>
        /// Parses "HH:MM" into two bytes by reading characters 0 to 1 and 3 to 4 and skipping the
        /// separator at index 2; "08:30" gives {8, 30}, and a null or empty string gives {0, 0}.
        /// </summary>
        private byte[] getTimeFromString(string str)
        {
            byte[] byte_str = new byte[2];

            for (int i = 0; i < 2; i++)
            {
                byte_str[i] = 0x00;
            }

            if ((str == null) || str.Equals("")) return byte_str;

            // A non-empty string shorter than 5 characters makes Substring throw, non-digit text
            // makes Convert.ToByte throw FormatException, and a value above 255 throws
            // OverflowException.
            string data = str.Substring(0, 2);
            byte_str[0] = Convert.ToByte(data);

            data = str.Substring(3, 2);
            byte_str[1] = Convert.ToByte(data);

            return byte_str;
        }

        /// <summary>
        /// Writes a single byte; serial1 must already be open, otherwise SerialPort.Write throws.
        /// </summary>
        private void COM_SendByte(byte b)
        {
            byte[] txBuff = { b };
            serial1.Write(txBuff, 0, 1);
        }
        
        
        /// <summary>
        /// Stops the polling timer, closes the port and unlocks the port controls so another port
        /// can be chosen or searched for.
        /// </summary>
        private void buttonRFDisable_Click(object sender, EventArgs e)
        {

            toolStripComboBoxCOMPorts.Enabled = true;
            toolStripButtonCOMSearch.Enabled = true;
            timer1.Stop();
            if (serial1.IsOpen) { serial1.Close(); }
        }
                
        /// <summary>
        /// Polls received data on each tick, but only while the sniffer toggle button is checked.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ButtonSniffOn.Checked)
                RLC_InputProcessing(1);
        }

        private void timerSec_Tick(object sender, EventArgs e)
        {

        }

        private void buttonGridClear_Click(object sender, EventArgs e)
        {
            CountersClear();
        }
        
        /// <summary>
        /// Opens a visible Excel instance through Office interop, so Excel must be installed; it
        /// copies gridCounters into a new workbook, saves it as "MyExport" in the current directory
        /// and quits Excel.
        /// </summary>
        private void ExportToExcel()
        {
            string path = System.IO.Path.Combine(System.Environment.CurrentDirectory, "MyExport");
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application() { Visible = true };
            excel.Workbooks.Add();
            // ActiveSheet comes back untyped, so it is cast to Worksheet to get typed access to
            // Cells and Columns.
            dynamic activeWorksheetDynamic = excel.ActiveSheet;
            var activeWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)activeWorksheetDynamic;

            for (int j = 0; j < gridCounters.Columns.Count; j++)
            {
                // Row 1 holds the column headers, and Excel cells are 1-based, so grid cell
                // (column j, row i) goes to sheet cell (i + 2, j + 1); grid cell (0, 0) lands in
                // A2.
                activeWorksheet.Cells[1, j + 1] = gridCounters.Columns[j].HeaderText;
                for (int i = 0; i < gridCounters.Rows.Count; i++)
                {
                    activeWorksheet.Cells[i + 2, j + 1] = gridCounters[j, i].Value;
                }
            }
            activeWorksheet.Columns.AutoFit();
            activeWorksheet.SaveAs(path);
            excel.Quit();

        }
        private void buttonGridToXLS_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        /// <summary>
        /// Adds a blank row with its "Con" flag set to false, moves the current cell to that row,
        /// and then clears the selection so the new row is not shown as selected.
        /// </summary>
        private void buttonAddSPD10R_Click(object sender, EventArgs e)
        {
            gridEndp.Rows.Add();
            gridEndp["Con", gridEndp.RowCount - 1].Value = false;
            gridEndp.CurrentCell = gridEndp.Rows[gridEndp.Rows.Count - 1].Cells[0];
            gridEndp.ClearSelection();
        }
        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored; a click in the "ArtNet" column
        /// toggles that row's "Con" flag.
        /// </summary>
        private void gridSPD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == gridEndp.Columns["ArtNet"].Index)
            {
                string comm_str = "";
                // The cast needs "Con" to hold a bool, as rows added by buttonAddSPD10R_Click do;
                // the label then offers the opposite action, "disconnect" in red once the row is
                // connected and "connect" in green once it is not.
                if ((bool)gridEndp["Con", e.RowIndex].Value == false)
                {
                    gridEndp["Con", e.RowIndex].Value = true;
                    comm_str = "Від'єднати..";
                    gridEndp["ArtNet", e.RowIndex].Style.ForeColor = Color.Red;
                }

                else
                {
                    gridEndp["Con", e.RowIndex].Value = false;
                    comm_str = "Під'єднати..";
                    gridEndp["ArtNet", e.RowIndex].Style.ForeColor = Color.Green;
                }

                gridEndp["ArtNet", e.RowIndex].Value = comm_str;
            }

        }
        
        private void buttonDevSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Formats each byte as two lowercase hex digits followed by a space, so {0x0A, 0xFF} gives
        /// "0a ff " with a trailing space; the length * 2 capacity is only a starting size, and a
        /// null array throws at array.Length.
        /// </summary>
        public static string ByteArrayToString(byte[] array)
        {
            StringBuilder hex = new StringBuilder(array.Length * 2);

            foreach (byte b in array)
            {
                hex.AppendFormat("{0:x2} ", b);
            }
            return hex.ToString();
        }


    }
}
