/*
 * Runs the PC side of a framed serial protocol with the RL device. Each frame starts with the two
 * SOP bytes and a length byte, followed by payload bytes in which SOP values are doubled, and ends
 * with two CRC bytes. RLC_SendPacket builds a frame through ProtocolConvertData, opens serial1 for
 * one exchange and can wait for a reply through the blocking RLC_ReadPacket. RLC_InputProcessing
 * decodes the same frames across calls, using form fields, and hands log items to
 * RLC_LogPacketParser for the sniff box. Reply parsers check that the first byte echoes the
 * request code with bit 7 set, then unpack little-endian fields into the shared rlc object. The
 * Prepare methods do the reverse from the controls, and RLC_Refresh copies rlc back into them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Linq;

using System.Windows.Forms.DataVisualization.Charting;


namespace RLC_Configurator
    {
    public partial class MainForm : Form
        {
        //
        // Read rl response line
        //
        byte[] RLC_ReadPacket()
            {

            // Used to stamp the log line. It is reset when the header is accepted, so it marks the
            // start of the frame rather than the start of the call.
            DateTime GetTime = DateTime.Now;

            // raw_buff keeps every byte as it arrived, including the start pair and escape
            // doubles, for the log dump and for looking back one byte; rx_buf keeps only the
            // decoded bytes.
            byte[] raw_buff = new byte[RX_BUF_LEN];
            int raw_ind = 0;

            // Taken from the header's length byte: the number of raw bytes that follow it,
            // counting escape doubles and CRC bytes.
            int data_len = 0;
            byte[] rx_buf = new byte[RX_BUF_LEN];
            int rx_buf_len = 0;
            int payload_len;

            byte[] ret_buff = null;

            byte b;

            // False while hunting for a header; true once the start pair and the length byte have
            // been seen.
            bool f_start = false;
            // Set while the byte before is the first copy of a doubled SOP value.
            bool f_esc = false;

            try
                {
                while (true)
                    {
                    b = (byte)serial1.ReadByte();

                    raw_buff[raw_ind++] = b;

                    // Only a frame in progress can get here, because the header hunt never holds
                    // more than three bytes. The partial frame is dropped and null is returned.
                    if (raw_ind >= raw_buff.Length)
                        {
                        // Overflow
                        return null;
                        }

                    if (!f_start)
                        {
                        // The header is judged only once three bytes are held: the two start bytes
                        // and the length.
                        if (raw_ind == 3)
                            {
                            if (raw_buff[0] == SOP[0] && raw_buff[1] == SOP[1])
                                {
                                data_len = b;
                                f_start = true;
                                f_esc = false;
                                rx_buf_len = 0;
                                GetTime = DateTime.Now;
                                }
                            else
                                {
                                // Slides the window by one byte. For example, X, SOP[0], SOP[1]
                                // becomes SOP[0], SOP[1], and the next byte read is taken as the
                                // length.
                                Array.Copy(raw_buff, 1, raw_buff, 0, raw_ind);
                                raw_ind--;
                                }
                            }
                        }
                    else
                        {
                        // Inside a frame every SOP[0] or SOP[1] data byte arrives twice. The first
                        // copy is dropped, and the second is stored because the byte before it
                        // is a first copy of the same value.
                        if (b == SOP[0])
                            {
                            if (f_esc && raw_buff[raw_ind - 2] == SOP[0])
                                {
                                rx_buf[rx_buf_len++] = b;
                                f_esc = false;
                                }
                            else
                                {
                                // A lone first copy stores nothing yet. If the next byte is SOP[1]
                                // instead of a second copy, the pair is treated as a new header
                                // below.
                                f_esc = true;
                                }
                            }
                        else if (b == SOP[1])
                            {
                            if (f_esc && raw_buff[raw_ind - 2] == SOP[1])
                                {
                                rx_buf[rx_buf_len++] = b;
                                f_esc = false;
                                }
                            else if (f_esc && raw_buff[raw_ind - 2] == SOP[0])
                                {
                                // An undoubled SOP[0] followed by SOP[1] can only be a new header.
                                // The partial frame is dropped, the window is seeded with the
                                // start pair, and the next byte becomes the new length; rx_buf_len
                                // is cleared when that header is accepted.
                                f_start = false;
                                raw_buff[0] = SOP[0];
                                raw_buff[1] = SOP[1];
                                raw_ind = 2;
                                }
                            else
                                {
                                f_esc = true;
                                }
                            }
                        else
                            {
                            rx_buf[rx_buf_len++] = b;
                            }

                        // raw_ind - 3 counts the raw bytes after the length byte. Example: with
                        // length 4 and no doubles, the frame ends at raw_ind 7 with 4 decoded
                        // bytes. With length 0, the first byte after the header already ends the
                        // frame.
                        if (raw_ind - 3 >= data_len)
                            {
                            byte[] full_log_packet = new byte[raw_ind];
                            Array.Copy(raw_buff, full_log_packet, raw_ind);

                            // The last two decoded bytes are the CRC and are dropped, so the
                            // result holds only the payload.
                            payload_len = rx_buf_len - 2;
                            ret_buff = new byte[payload_len];
                            Array.Copy(rx_buf, ret_buff, payload_len);

                            // The dump is the raw frame (start pair, escapes and CRC) stamped with
                            // the time the header was accepted.
                            if (checkBoxComPortLogEnable.Checked)
                                {
                                text_Log.Text += "[" +
                                    GetTime.Hour.ToString("D2") + ":" + 
                                    GetTime.Minute.ToString("D2") + ":" +
                                    GetTime.Second.ToString("D2") + "." + 
                                    GetTime.Millisecond.ToString("D3") + "] RL->";

                                text_Log.Text += ByteArrayToString(full_log_packet);
                                text_Log.Text += "\r\n";
                                text_Log.SelectionStart = text_Log.Text.Length;
                                text_Log.ScrollToCaret();
                                }


                            break;
                            }
                        }
                    }
                }
            catch
                {
                // A read timeout (each ReadByte waits up to serial1.ReadTimeout) or a port error
                // lands here. No whole frame arrived, so there is no reply.
                return null;
                }

            // Null after a timeout, port error or overflow; otherwise the payload of the first
            // complete frame.
            return ret_buff;
            }


        /// <summary>
        /// Same framing as RLC_ReadPacket, but the state (rx, ind, f_start, data_len, payload,
        /// payload_ind) lives in fields, so a frame may span several calls. Each call only drains
        /// bytes already waiting and never blocks. ParserInd 1 sends finished payloads to
        /// RLC_LogPacketParser, 2 to RLC_PacketSniffParser; any other value only logs them.
        /// </summary>
        void RLC_InputProcessing(int ParserInd)
            {
            // Starts as the call time and is replaced when a header is found in this call. A frame
            // whose header arrived in an earlier call is therefore stamped with this call's start
            // time.
            DateTime GetTime = DateTime.Now;

            try
                {               
                // Only bytes already buffered are read, so ReadByte does not wait. The loop stops
                // when the port buffer is empty, even in the middle of a frame, and the fields
                // carry the frame to the next call.
                while (serial1.BytesToRead > 0)
                    {
                    b = (byte)serial1.ReadByte();

                    rx[ind++] = b;

                    // The partial frame is discarded. Bytes still waiting stay in the port buffer
                    // for the next call.
                    if (ind >= rx.Length)
                        {
                        // Overflow
                        f_start = false;
                        ind = 0;
                        break;
                        }


                    if (!f_start)
                        {
                        if (ind == 3)
                            {
                            if (rx[0] == SOP[0] && rx[1] == SOP[1])
                                {
                                data_len = b;
                                f_start = true;
                                f_esc = false;
                                payload_ind = 0;
                                GetTime = DateTime.Now;
                                }
                            else
                                {
                                // Slides the header window by one byte, as RLC_ReadPacket does.
                                Array.Copy(rx, 1, rx, 0, ind);
                                ind--;
                                }
                            }
                        }
                    else
                        {
                        if (b == SOP[0])
                            {
                            if (f_esc && rx[ind - 2] == SOP[0])
                                {
                                payload[payload_ind++] = b;
                                f_esc = false;
                                }
                            else
                                {
                                f_esc = true;
                                }
                            }
                        else if (b == SOP[1])
                            {
                            if (f_esc && rx[ind - 2] == SOP[1])
                                {
                                payload[payload_ind++] = b;
                                f_esc = false;
                                }
                            else if (f_esc && rx[ind - 2] == SOP[0])
                                {
                                // A new start pair: the partial frame is abandoned.
                                f_start = false;
                                rx[0] = SOP[0];
                                rx[1] = SOP[1];
                                ind = 2;
                                }
                            else
                                {
                                f_esc = true;
                                }
                            }
                        else
                            {
                            payload[payload_ind++] = b;
                            }

                        // Same end test as RLC_ReadPacket: the raw bytes after the length byte
                        // have reached the header's count.
                        if (ind - 3 >= data_len)
                            {
                            byte[] full_packet = new byte[ind];
                            Array.Copy(rx, full_packet, ind);

                            // Drops the two CRC bytes from the decoded bytes.
                            payload_len = payload_ind - 2;
                            ret_buf = new byte[payload_len];
                            Array.Copy(payload, ret_buf, payload_len);

                            if (checkBoxComPortLogEnable.Checked)
                                {
                                text_Log.Text += "[" +
                                    GetTime.Hour.ToString("D2") + ":" + 
                                    GetTime.Minute.ToString("D2") + ":" + 
                                    GetTime.Second.ToString("D2") + "." + 
                                    GetTime.Millisecond.ToString("D3") + "] RL->";

                                text_Log.Text += ByteArrayToString(full_packet);
                                text_Log.Text += "\r\n";
                                text_Log.SelectionStart = text_Log.Text.Length;
                                text_Log.ScrollToCaret();
                                }

                            // The state is cleared before the parser runs, so the next byte starts
                            // a new header hunt.
                            ind = 0;
                            f_start = false;

                            // The parser runs inside this try. An exception it throws ends the
                            // loop through the catch below, and unread bytes are left for the next
                            // call.
                            if (ParserInd == 1)
                                RLC_LogPacketParser(GetTime, ret_buf);
                            else if (ParserInd == 2)
                                RLC_PacketSniffParser(GetTime, ret_buf);
                            }
                        }
                    }
                }
            catch
                {
                // Any failure drops the partial frame; decoding resumes only at the next start
                // pair.
                ind = 0;
                f_start = false;
                }
            }




        //
        // Parse log packet and show it
        //
        void RLC_LogPacketParser(DateTime time, byte[] data)
            {
            // Only log items are shown; any other payload is ignored. The payload needs at least
            // seven bytes, because offsets 4 to 6 are always read.
            if (data[0] != Q_UART_LOG_ITEM)
                return;

            string event_name = "None";

            // The device address is shown as two-digit decimal, so 7 becomes "07".
            string dev_addr = data[1].ToString("D2");

            int  data_len = data.Length;

            string str_rssi   = "";
            string str_lqi    = "";
            string str_attemp = "";

            // The radio quality bytes sit at offsets 7 to 9 and are shown only when the option is
            // on and the payload reaches offset 9. RSSI is signed: 0xC4 prints as -60.
            if (checkBoxSniffRSSIEnable.Checked && data_len >= (10))
                {
                str_rssi    = "RSSI:" + ((sbyte)data[7]).ToString();
                str_lqi     = "LQI:" + (data[8]).ToString();
                str_attemp  = "Att:" + (data[9]).ToString();
                }

            // data[2] selects the event, and data[3] carries a status or sub-code for some events.
            // Beacon replies, ping replies, RLC events and debug events blank the quality fields;
            // beacons, events, pings, receive-interrupt reports and unknown codes keep them.
            switch (data[2])
                {
                case RF_Q_BEACON:              // New SIN sended
                    event_name = "BEACON        ";

                    break;
                case RF_Q_BEACON_RET:              // Responce to beacon
                    // Status 2 has no name of its own and gets the generic error text with its
                    // number.
                    if (data[3] == 0)
                        event_name = "BEACON_RET: Ok";
                    else if (data[3] == 1)
                        event_name = "BEACON_RET: TX TIMEOUT";
                    else if (data[3] == 3)
                        event_name = "BEACON_RET: CARRIER DETECT";
                    else
                        event_name = "BEACON_RET: ERROR = " + data[3].ToString();

                    str_rssi = "";
                    str_lqi = "";
                    str_attemp = "";
                    break;
                case RF_Q_EVENT:              // Event
                    event_name = "EVENT         ";

                    break;
                case RF_Q_PING:              // PING
                    event_name = "PING          ";

                    break;
                case RF_Q_PING_RET:              // PING responce
                    event_name = "PING_RET ";

                    str_rssi = "";
                    str_lqi = "";
                    str_attemp = "";
                    break;

                case RLC_EVENT:              // NET_ADDR_LOST
                    // A sub-code other than the three named ones leaves the name as "None".
                    if (data[3] == RLC_EVENT_ENDP_LOST) event_name = "RLC: ADDR LOST";
                    if (data[3] == RLC_EVENT_START_CYCLE) event_name = "RLC: ----START CYCLE----";
                    if (data[3] == RLC_EVENT_RX_PACKET_INT) event_name = "RLC: RX_INTERRUPT";
                    str_rssi = "";
                    str_lqi = "";
                    str_attemp = "";
                    break;
                case RLC_DEBUG_EVENT:              // RLC Event
                    if (data[3] == 0) event_name = "RLC DEBUG EVENT: RX NO ERROR";
                    if (data[3] == 1) event_name = "RLC DEBUG EVENT: RX ERROR 1";
                    if (data[3] == 2) event_name = "RLC DEBUG EVENT: RX ERROR 2";
                    if (data[3] >= 3) event_name = "RLC DEBUG EVENT: RX ERROR 3+";
                    str_rssi = "";
                    str_lqi = "";
                    str_attemp = "";
                    break;
                case RLC_RX_INTERRUPT:              // Rx interrupt state
                    if (data[3] == 0) event_name = "RLC RX INT: Ok";
                    if (data[3] == 1) event_name = "RLC RX INT: Error: TIMEOUT";
                    if (data[3] == 2) event_name = "RLC RX INT: Error: RXNUMBER  = 0";
                    if (data[3] == 3) event_name = "RLC RX INT: Error: CARRIER DETECT";
                    if (data[3] == 4) event_name = "RLC RX INT: Error: PROTOCOL";
                    if (data[3] == 5) event_name = "RLC RX INT: Error: CRC";
                    if (data[3] == 6) event_name = "RLC RX INT: Error: ENDP_ID";
                    if (data[3] == 7) event_name = "RLC RX INT: Error: NET_ID";
                    // Values above 7 are printed in hex, so 0x11 gives MARCSTATE=11.
                    if (data[3] > 7) event_name  = "RLC RX INT: Error: MARCSTATE=" + data[3].ToString("X");
                    break;

                default:
                    break;
                }

            // Device-side millisecond counter, 24 bits little-endian. Example: bytes 0x10, 0x27,
            // 0x00 give 10000, printed as 010000ms; values above 999999 print with more digits.
            uint ms = (uint)(data[4] + data[5] * 0x100 + data[6] * 0x100 * 0x100);

            // The line opens with the PC time passed in by the caller, followed by the device
            // time, address, event and quality fields.
            string msg = "[" + 
                time.Hour.ToString("D2") + ":" +       
                time.Minute.ToString("D2") + ":" +
                time.Second.ToString("D2") + "." +
                time.Millisecond.ToString("D3") + "]: ";

            msg += ms.ToString("D6") + "ms " +
                   dev_addr + " " +
                   event_name + " " +
                   str_rssi + " " +
                   str_lqi + " " +
                   str_attemp + " ";

            msg += "\r\n";


            textSniff.Text += msg;

            // Moving the caret to the end and scrolling keeps the newest line in view.
            textSniff.SelectionStart = textSniff.Text.Length;
            textSniff.ScrollToCaret();

            }


        // Packets from sniffer parser
        void RLC_PacketSniffParser(DateTime time, byte[] data)
        {
        }


        /// <summary>
        /// Builds the body of an outgoing frame: a length byte at index 0, then the input with
        /// every SOP[0] or SOP[1] byte doubled, then the two CRC bytes low byte first, doubled the
        /// same way. Example: input {A, S}, where S equals SOP[0], gives {len, A, S, S, crcLo,
        /// crcHi} when neither CRC byte is an SOP value.
        /// </summary>
        byte[] ProtocolConvertData(byte[] input)
            {
            // The 128-byte work area must hold one length byte, up to two bytes per input byte and
            // up to four CRC bytes. An input made only of SOP values therefore fits at up to 61
            // bytes: 1 + 122 + 4 = 127.
            byte[] data = new byte[128];

            byte data_byte;
            ushort ProtocolCRC = 0;

            // Index 0 is reserved for the length, which is written last once the count is known.
            int ind = 1;
            for (int i = 0; i < input.Length; i++)
                {
                data_byte = input[i];

                data[ind++] = data_byte;

                if (data_byte == SOP[0] || data_byte == SOP[1])
                    {
                    data[ind++] = data_byte;
                    }
                }

            // CRC
            data_byte = (byte)ProtocolCRC;

            data[ind++] = data_byte;

            if (data_byte == SOP[0] || data_byte == SOP[1])
                {
                data[ind++] = data_byte;
                }

            // CRC
            data_byte = (byte)(ProtocolCRC >> 8);

            data[ind++] = data_byte;
            if (data_byte == SOP[0] || data_byte == SOP[1])
                {
                data[ind++] = data_byte;
                }

            // When neither CRC byte was doubled, ind - 3 equals the escaped input length.
            // RLC_SendPacket overwrites this byte.
            data[0] = (byte)(ind - 3);

            // Trims the work area to the bytes actually used.
            byte[] ret_buf = new byte[ind];
            Array.Copy(data, ret_buf, ind);

            return ret_buf;
            }



        /// <summary>
        /// Sends one framed command and, if asked, waits for the reply, with readTimeout as the
        /// limit for each byte read. Returns the reply payload, or null when no reply was asked
        /// for, none arrived, or any step inside the try threw.
        /// </summary>
        byte[] RLC_SendPacket(byte[] data, bool fWaitResponce, int readTimeout)
            {
            // The port's own timeout is restored before returning.
            int timeout_sav = serial1.ReadTimeout;

            byte[] ret_buf = null;

            data = ProtocolConvertData(data);

            // Two bytes for the start pair ahead of the converted body; the body's first byte
            // lands at buf[2] as the length.
            byte[] buf = new byte[data.Length + 2];

            Array.Copy(SOP, buf, SOP.Length);
            Array.Copy(data, 0, buf, SOP.Length, data.Length);

            // Overwrites the length byte that ProtocolConvertData left at data[0]. The sent value
            // counts every byte after it, including escape doubles and both CRC bytes, which is
            // what the reader's "raw_ind - 3 >= data_len" test expects. Example: a 2-byte
            // command with no SOP values in it or in its CRC gives 4.
            buf[2] = (byte)(data.Length - 1);

            // timer1 is stopped here and is still stopped when this method returns. The port is
            // closed and reopened below, and the sniffer button colour is reset.
            timer1.Enabled = false;

            
                serial1.Close();
                this.toolSniffer.BackColor = Color.Gainsboro;
                

            try
                {
                serial1.ReadTimeout = readTimeout;

                // After the Close above the port is closed, so this opens it.
                if (!serial1.IsOpen)
                    serial1.Open();

                // Stale bytes would otherwise be read as the start of the reply.
                serial1.DiscardInBuffer();
                serial1.Write(buf, 0, buf.Length);

                if (checkBoxComPortLogEnable.Checked)
                    {
                    text_Log.Text += "[" +
                        DateTime.Now.Hour.ToString("D2") + ":" +
                        DateTime.Now.Minute.ToString("D2") + ":" +
                        DateTime.Now.Second.ToString("D2") + "." +
                        DateTime.Now.Millisecond.ToString("D3") + "] PC->";

                    text_Log.Text += ByteArrayToString(buf);
                    text_Log.Text += "\r\n";
                    text_Log.SelectionStart = text_Log.Text.Length;
                    text_Log.ScrollToCaret();
                    }

                // wait response
                if (fWaitResponce)
                    {
                    // Reads from the port opened above with the timeout just set. A null from it
                    // on timeout becomes this method's result.
                    ret_buf = RLC_ReadPacket();
                    }
                }
            catch
                {
                }

            // Runs on success and after any swallowed error, so the port is left closed and the
            // caller's timeout is restored after every exchange.
            serial1.Close();
            serial1.ReadTimeout = timeout_sav;

            return ret_buf;
            }

        #region USER INTERFACE




        /// <summary>
        /// Empties the port log that the read, input and send methods append to.
        /// </summary>
        private void buttonClearLogCOM_Click(object sender, EventArgs e)
            {
            text_Log.Clear();
            }



        /// <summary>
        /// Loads a descriptor reply into rlc through ParamParser and shows it. A parse failure
        /// throws rather than returning a status, and only a successful parse refreshes the
        /// controls.
        /// </summary>
        int RLC_DescParseAndShow(byte[] data)
            {
            // Replies echo the request code with bit 7 set. On a mismatch status 1 is returned
            // and the data is not parsed.
            int status = 0;
            // Check the first byte
            if (data[0] != (Q_UART_GET_DESC | 0x80))
                {
                status = 1;

                MessageBox.Show("Помилка у відповіді від пристрою!",
                    "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
                }


            ParamParser par = new ParamParser();
            if (par.Parse(data, rlc) != 0)
                throw new Exception("Помилка читання параметрів RL.");

            RLC_Refresh();
            return status;
            }



        /// <summary>
        /// Sets one flag per detector slot, true where the reply byte is non-zero, and returns how
        /// many slots are present. On a wrong code or length it returns 0 and leaves list
        /// unchanged. list must hold at least RLC_class.DETECTORS_MAX entries. Example: bytes 0, 1,
        /// 5 for three slots give false, true, true and a count of 2.
        /// </summary>
        int RLC_DetListParse(byte[] data, ref bool[] list)
            {
            int cnt = 0;

            // проверить правильность данных
            if (data[0] != (Q_UART_GET_DET_LIST | 0x80) || data.Length - 1 != RLC_class.DETECTORS_MAX)
                {
                MessageBox.Show("Помилка у відповіді від пристрою!",
                    "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return 0;
                }

            for (int i = 0; i < RLC_class.DETECTORS_MAX; i++)
                {
                if (data[i + 1] == 0)
                    {
                    list[i] = false;
                    }
                else
                    {
                    list[i] = true;
                    cnt++;
                    }
                }

            return cnt;
            }


        /// <summary>
        /// The reply holds the code, then a State byte and a Faults byte for each detector, so its
        /// length is 1 + 2 * DETECTORS_MAX. Any other length shows an error and changes nothing.
        /// </summary>
        void RLC_DetectorsStatesParse(byte[] data)
            {
            // проверить правильность данных
            if (data[0] != (Q_UART_GET_DET_STATES | 0x80) || data.Length - 1 != RLC_class.DETECTORS_MAX * 2)
                {
                MessageBox.Show("Помилка у форматі відповіді від RL!",
                    "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
                }

            int ind = 1;
            for (int i = 0; i < RLC_class.DETECTORS_MAX; i++)
                {
                rlc.Detectors[i].State = data[ind++];
                rlc.Detectors[i].Faults = data[ind++];
                }
            }


        /// <summary>
        /// Same pair layout as the state reply, but each byte is a signed RSSI stored as
        /// RSSI_FromRL then RSSI_ToRL: 0xB0 becomes -80.
        /// </summary>
        void RLC_DetectorsRSSIValuesParse(byte[] data)
            {
            // проверить правильность данных
            if (data[0] != (Q_UART_DET_GET_RSSI_VALUES | 0x80) || data.Length - 1 != RLC_class.DETECTORS_MAX * 2)
                {
                MessageBox.Show("Помилка у форматі відповіді від RL!",
                    "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
                }

            int ind = 1;
            for (int i = 0; i < RLC_class.DETECTORS_MAX; i++)
                {
                rlc.Detectors[i].RSSI_FromRL = (sbyte)data[ind++];
                rlc.Detectors[i].RSSI_ToRL = (sbyte)data[ind++];
                }
            }

        /// <summary>
        /// A null reply, which RLC_SendPacket returns on timeout, is ignored. Otherwise one
        /// loss-counter byte per detector follows the code.
        /// </summary>
        void RLC_DetectorsLossCountersParse(byte[] data)
            {
            if (data == null)
                return;

            // проверить правильность данных
            if (data[0] != (Q_UART_DET_GET_LOSS_COUNTERS | 0x80) || data.Length - 1 != RLC_class.DETECTORS_MAX)
                {
                MessageBox.Show("Помилка у форматі відповіді від RL!",
                    "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
                }

            int ind = 1;
            for (int i = 0; i < RLC_class.DETECTORS_MAX; i++)
                {
                rlc.Detectors[i].LossCounter = data[ind++];
                }
            }

        /// <summary>
        /// Parses one detector's parameter reply into rlc.Detectors. buf[1] is the detector number,
        /// valid from 1 to DETECTORS_MAX. Returns 1 for a wrong code, a reply under 10 bytes or a
        /// bad number, and 0 otherwise. Fields are read up to offset 25 + NAME_LEN, so the reply
        /// must reach that length.
        /// </summary>
        int Det_N_ParamsParse(byte[] buf)
            {
            if (buf[0] != (Q_UART_GET_DET_N | 0x80) || buf.Length < 10 || buf[1] > RLC_class.DETECTORS_MAX || buf[1] == 0)
                return 1;

            // Detector number 1 maps to slot 0.
            int ind = buf[1] - 1;

            // Check device is exist
            uint val = buf[2];

            // A zero configuration status marks the slot as empty: it is replaced with a fresh
            // Detector_class and parsing stops.
            if (val == 0)
                {
                // No device
                rlc.Detectors[ind] = new Detector_class();

                return 0;
                }

            rlc.Detectors[ind].ConfStatus = (byte)val;


            val = buf[3];

            // A zero type also marks the slot as empty; the status stored just above is discarded
            // along with the old object.
            if (val == 0)
                {
                // No device
                rlc.Detectors[ind] = new Detector_class();

                return 0;
                }

            rlc.Detectors[ind].Type = (ushort)val;

            rlc.Detectors[ind].Version = buf[4];

            // 32-bit little-endian: bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678.
            rlc.Detectors[ind].ID = (uint)(buf[5] + (buf[6] << 8) + (buf[7] << 16) + (buf[8] << 24));

            // Day, month and two-digit year, with the time set to noon. A zero day or month makes
            // the DateTime constructor throw.
            rlc.Detectors[ind].DateProd = new DateTime(buf[11] + 2000, buf[10], buf[9], 12, 0, 0);

            rlc.Detectors[ind].CfgReg = (ushort)(buf[12] + (buf[13] << 8));

            // The raw spec block starts at offset 14. The level fields below are decoded from its
            // first eight bytes, and Fire2FromGroupNo from offset 24.
            for (int i = 0; i < Detector_class.SPEC_DATA_LEN; i++)
                {
                rlc.Detectors[ind].NativeSpecData[i] = buf[14 + i];
                }

            rlc.Detectors[ind].Fire2FromGroupNo = buf[14 + 10];

            rlc.Detectors[ind].NormLevel = (ushort)(buf[14] + (buf[15] << 8));

            rlc.Detectors[ind].PreFireLevel = (ushort)(buf[16] + (buf[17] << 8));

            rlc.Detectors[ind].FireLevel = (ushort)(buf[18] + (buf[19] << 8));

            rlc.Detectors[ind].DriftLevel = (ushort)(buf[20] + (buf[21] << 8));

            string dev_name = "";
            // Only types 2, 3 and 4 get a model name; other types get an empty one.
            switch (rlc.Detectors[ind].Type)
                {
                case 2: dev_name = "SPD-10QR"; break;
                case 3: dev_name = "SPR-10R"; break;
                case 4: dev_name = "SPT-10QR"; break;
                }
            rlc.Detectors[ind].DevName = dev_name;

            // The name field starts at offset 26 as zero-padded Windows-1251 text. It must contain
            // a zero byte, because otherwise IndexOf returns -1 and Substring throws.
            string objname = Encoding.GetEncoding(1251).GetString(buf, 14 + 12, Detector_class.NAME_LEN);

            objname = objname.Substring(0, objname.IndexOf('\0'));
            rlc.Detectors[ind].ObjName = objname;

            rlc.Detectors[ind].fExist = true;

            return 0;
            }


        /// <summary>
        /// Parses one detector's counters into rlc.Counters, with the same detector numbering and
        /// return codes as Det_N_ParamsParse. Four 16-bit counts sit at offsets 2 to 9 and five
        /// 32-bit times at offsets 10 to 29, all little-endian, so the reply must reach 30 bytes.
        /// Example: 0x10, 0x27 at offsets 2 and 3 give a TestCounter of 10000.
        /// </summary>
        int Det_N_CountersParse(byte[] buf)
            {
            // Check length and detector number
            if (buf[0] != (Q_UART_GET_COUNTERS_DET_N | 0x80) || buf.Length < 10 || buf[1] > RLC_class.DETECTORS_MAX || buf[1] == 0)
                return 1;

            int ind = buf[1] - 1;

            rlc.Counters[ind].TestCounter = (ushort)(buf[2] + (buf[3] << 8));

            rlc.Counters[ind].FireCounter = (ushort)(buf[4] + (buf[5] << 8));

            rlc.Counters[ind].AlarmCounter = (ushort)(buf[6] + (buf[7] << 8));

            rlc.Counters[ind].LostCounter = (ushort)(buf[8] + (buf[9] << 8));

            rlc.Counters[ind].TestTime = (uint)(buf[10] + (buf[11] << 8) + (buf[12] << 16) + (buf[13] << 24));

            rlc.Counters[ind].FireTime = (uint)(buf[14] + (buf[15] << 8) + (buf[16] << 16) + (buf[17] << 24));

            rlc.Counters[ind].AlarmTime = (uint)(buf[18] + (buf[19] << 8) + (buf[20] << 16) + (buf[21] << 24));

            rlc.Counters[ind].LostTime = (uint)(buf[22] + (buf[23] << 8) + (buf[24] << 16) + (buf[25] << 24));

            rlc.Counters[ind].TotalTime = (uint)(buf[26] + (buf[27] << 8) + (buf[28] << 16) + (buf[29] << 24));

            return 0;
            }

        /// <summary>
        /// Parses one detector's diagnostic reply: State and Faults bytes, then 16-bit
        /// little-endian fields, with the same numbering and return codes as the other per-detector
        /// parsers.
        /// </summary>
        int Det_N_DiagnosticValuesParse(byte[] buf)
            {
            // Check length and detector number
            if (buf[0] != (Q_UART_GET_DIAGNOSTIC_DET_N | 0x80) || buf.Length < 10 || buf[1] > RLC_class.DETECTORS_MAX || buf[1] == 0)
                return 1;

            int ind = buf[1] - 1;

            rlc.Detectors[ind].State = buf[2];

            rlc.Detectors[ind].Faults = buf[3];

            rlc.Detectors[ind].NativeDevFault = (ushort)(buf[4] + (buf[5] << 8));

            rlc.Detectors[ind].Dark = (ushort)(buf[6] + (buf[7] << 8));

            rlc.Detectors[ind].CurLevel = (ushort)(buf[8] + (buf[9] << 8));

            // The cast to short makes this value signed: bytes 0xFE, 0xFF give 65534, stored as
            // -2.
            rlc.Detectors[ind].DriftFactor = (short)(buf[10] + buf[11] * 0x100);

            rlc.Detectors[ind].VBat = (ushort)(buf[12] + (buf[13] << 8));

            rlc.Detectors[ind].VBatLoad = (ushort)(buf[14] + (buf[15] << 8));

            // Only firmware above this version sends the loss counter at offset 28; with older
            // firmware LossCounter keeps its earlier value.
            if (rlc.SW_Version > 25601)
                rlc.Detectors[ind].LossCounter = buf[28];

            return 0;
            }


        /// <summary>
        /// Builds the set-params command from the form and writes each value back into rlc along
        /// the way. Layout: code, NetID (4), channel, channel mode, address, address offset, sniff
        /// period (2), CfgReg default (2), options default (2), feature bits (2), name (NAME_LEN),
        /// PC time (6), loss time (2), all little-endian. That totals 25 + NAME_LEN bytes, which
        /// fills the 41-byte buffer exactly when RLC_class.NAME_LEN is 16.
        /// </summary>
        byte[] RLC_PrepareParamsToSend()
            {
            byte[] buf = new byte[41];

            int pos = 0;

            buf[pos++] = Q_UART_SET_PARAMS;


            // NetID
            rlc.NetID = Convert.ToUInt32(text_NetID.Text.Substring(2), 16);

            buf[pos++] = (byte)rlc.NetID;
            buf[pos++] = (byte)(rlc.NetID >> 8);
            buf[pos++] = (byte)(rlc.NetID >> 16);
            buf[pos++] = (byte)(rlc.NetID >> 24);


            // With no selection the byte keeps the value last read, so every later field stays
            // in place.
            if (combo_RFChannel.SelectedIndex >= 0)
                {
                if (rlc.rf_Channel != combo_RFChannel.SelectedIndex)
                    {
                    // Set only when the chosen channel differs from the one held in rlc; this
                    // method never clears it.
                    fRF_ChannelWasChanged = true;
                    }
                rlc.rf_Channel = (byte)combo_RFChannel.SelectedIndex;
                }
            buf[pos++] = rlc.rf_Channel;

            if (combo_ChMode.SelectedIndex >= 0)
                {
                rlc.ChType = (byte)combo_ChMode.SelectedIndex;
                }
            buf[pos++] = rlc.ChType;


            // Parsed as a byte: above 255 throws OverflowException.
            rlc.rf_Addr = Convert.ToByte(text_Addr.Text);
            buf[pos++] = rlc.rf_Addr;


            // Like the address, these parse as byte and ushort and throw on text that is not a
            // number or is out of range.
            rlc.EndP_AddrOffset = Convert.ToByte(text_EndPAddrOffset.Text);
            buf[pos++] = rlc.EndP_AddrOffset;


            rlc.EndP_Sniff_Period = Convert.ToUInt16(text_EndP_SniffPeriod.Text);
            buf[pos++] = (byte)rlc.EndP_Sniff_Period;
            buf[pos++] = (byte)(rlc.EndP_Sniff_Period >> 8);

            // These defaults are sent from rlc unchanged; no control feeds them here.
            buf[pos++] = (byte)rlc.EndP_CfgRegDefault;
            buf[pos++] = (byte)(rlc.EndP_CfgRegDefault >> 8);

            buf[pos++] = (byte)rlc.EndP_OptionsDefault;
            buf[pos++] = (byte)(rlc.EndP_OptionsDefault >> 8);

            // Controller CfgReg
            if (checkBoxGroupEnable.Checked)
                {
                // Each option box owns one bit, 0 to 4. The AND masks clear only that bit among
                // bits 0 to 15.
                rlc.Feauteres |= 1;
                }
            else
                {
                rlc.Feauteres &= 0xFFFE;
                }


            if (checkBoxSendToSniffer.Checked)
                {
                rlc.Feauteres |= (1 << 1);
                }
            else
                {
                rlc.Feauteres &= 0xFFFD;
                }


            if (checkBoxEndPResetDisabled.Checked)
                {
                rlc.Feauteres |= (1 << 2);
                }
            else
                {
                rlc.Feauteres &= 0xFFFB;
                }

            if (checkBoxEndAlarmExtracted.Checked)
                {
                rlc.Feauteres |= (1 << 3);
                }
            else
                {
                rlc.Feauteres &= 0xFFF7;
                }

            if (checkBoxRLFireRouting.Checked)
                {
                rlc.Feauteres |= (1 << 4);
                }
            else
                {
                rlc.Feauteres &= 0xFFEF;
                }

            // Sent low byte first.
            buf[pos++] = (byte)(rlc.Feauteres);
            buf[pos++] = (byte)(rlc.Feauteres >> 8);

            // Object name
            string objname = "";
            if (text_ObjectName.Text.Length >= RLC_class.NAME_LEN)
                {
                // Names of NAME_LEN or more characters keep NAME_LEN-1 so a zero byte ends the
                // field. Windows-1251 gives one byte per character.
                objname = text_ObjectName.Text.Substring(0, (RLC_class.NAME_LEN - 1));
                
                }
            else
                {
                objname = text_ObjectName.Text;
                }

            byte[] objname_b = Encoding.GetEncoding(1251).GetBytes(objname);

            // Zeros the whole field first, so a shorter name is followed by zero bytes.
            Array.Clear(buf, pos, RLC_class.NAME_LEN);
            Array.Copy(objname_b, 0, buf, pos, objname_b.Length);

            pos += RLC_class.NAME_LEN;

            // System time

            DateTime time = DateTime.Now;
            // The PC clock is sent as seconds, minutes, hour, day, month and year minus 2000.
            buf[pos++] = (byte)time.Second;
            buf[pos++] = (byte)time.Minute;
            buf[pos++] = (byte)time.Hour;

            buf[pos++] = (byte)time.Day;
            buf[pos++] = (byte)(time.Month);
            buf[pos++] = (byte)(time.Year - 2000);

            // Loss Def Time

            try
                {
                // Text that is not a number, or a value outside 100 to 3600, falls back to 280,
                // and the box is reset to show it.
                rlc.Endp_LossDefTime = Convert.ToUInt16(textEndp_LossDefTime.Text);
                }
            catch
                {
                rlc.Endp_LossDefTime = 280;
                textEndp_LossDefTime.Text = "280";
                }

            if (rlc.Endp_LossDefTime < 100 ||
                 rlc.Endp_LossDefTime > 3600)
                {
                rlc.Endp_LossDefTime = 280;
                textEndp_LossDefTime.Text = "280";
                }

            buf[pos++] = (byte)(rlc.Endp_LossDefTime);
            buf[pos++] = (byte)(rlc.Endp_LossDefTime >> 8);


            return buf;
            }



        /// <summary>
        /// Builds the set command for the detector at a zero-based index, sent as index + 1, and
        /// returns null outside 0 to DETECTORS_MAX - 1. From offset 2 on, each field sits at the
        /// same offset Det_N_ParamsParse reads it from.
        /// </summary>
        byte[] Det_N_PrepareParamsToSend(int index)
            {
            if (index >= RLC_class.DETECTORS_MAX || index < 0)
                return null;


            Detector_class det = rlc.Detectors[index];

            byte[] buf = new byte[45];

            buf[0] = Q_UART_SET_DET_N;
            buf[1] = (byte)(index + 1);
            buf[2] = det.ConfStatus;

            buf[3] = (byte)det.Type;
            buf[4] = (byte)det.Version;

            buf[5] = (byte)(det.ID);
            buf[6] = (byte)(det.ID >> 8);
            buf[7] = (byte)(det.ID >> 16);
            buf[8] = (byte)(det.ID >> 24);

            // No time of day is sent; Det_N_ParamsParse rebuilds the date at noon.
            buf[9] = (byte)det.DateProd.Day;
            buf[10] = (byte)det.DateProd.Month;
            buf[11] = (byte)(det.DateProd.Year - 2000);

            buf[12] = (byte)(det.CfgReg);
            buf[13] = (byte)(det.CfgReg >> 8);

            for (int i = 0; i < Detector_class.SPEC_DATA_LEN; i++)
                {
                buf[14 + i] = det.NativeSpecData[i];
                }

            // Written after the spec loop, so this value wins if the loop covered offset 24.
            // Offset 25 is always zero.
            buf[14 + 10] = det.Fire2FromGroupNo;
            buf[14 + 11] = 0;

            // Object Name
            string objname = "";

            // At most NAME_LEN - 1 characters, leaving room for a zero byte.
            if (det.ObjName.Length >= Detector_class.NAME_LEN) objname = det.ObjName.Substring(0, Detector_class.NAME_LEN - 1);
            else objname = det.ObjName;

            byte[] objname_b = Encoding.GetEncoding(1251).GetBytes(objname);

            // The name field starts at offset 26, so its NAME_LEN bytes must fit in the 19 bytes
            // left in the 45-byte buffer.
            Array.Clear(buf, 14 + 12, Detector_class.NAME_LEN);
            Array.Copy(objname_b, 0, buf,  14 + 12, objname_b.Length);


            return buf;
            }



        /// <summary>
        /// Copies rlc into the form controls. RLC_PrepareParamsToSend reads many of the same
        /// controls back, so together the two form the edit round trip.
        /// </summary>
        void RLC_Refresh()
            {
            text_Type.Text = "0x" + rlc.Type.ToString("X4");
            text_ID.Text = "0x" + rlc.ID.ToString("X");

            // The bits above the low byte hold major * 100 + minor, and the low byte holds the
            // build. Example: 0x7E05 gives 0x7E = 126, shown as v1.26 (build 5).
            text_SWVersion.Text = "v" + ((rlc.SW_Version >> 8) / 100).ToString() + "." + ((rlc.SW_Version >> 8) % 100).ToString("D2") + " (build " + (rlc.SW_Version & 0xFF).ToString() + ")";
            // Same scheme as the software version, without a build number.
            text_HWVersion.Text = "v" + ((rlc.HW_Version >> 8) / 100).ToString() + "." + ((rlc.HW_Version >> 8) % 100).ToString("D2");

            DateTime date = rlc.DateProd;
            text_DateProd.Text = date.ToString("dd.MM.yyyy");


            text_DevName.Text = rlc.DevName;


            text_ProdControl.Text = "0x" + rlc.ProdControl.ToString("X4");
            // Written with the "0x" prefix that RLC_PrepareParamsToSend strips before parsing.
            text_NetID.Text = "0x" + rlc.NetID.ToString("X");
            text_Freq.Text = "0x" + rlc.rf_Freq.ToString("X4");

            // rf_Channel and ChType are used directly as list indexes; a value past the last item
            // makes SelectedIndex throw.
            combo_RFChannel.SelectedIndex = rlc.rf_Channel;

            combo_ChMode.SelectedIndex = rlc.ChType;

            text_Addr.Text = rlc.rf_Addr.ToString();

            text_EndPAddrOffset.Text = rlc.EndP_AddrOffset.ToString();

            text_EndP_SniffPeriod.Text = rlc.EndP_Sniff_Period.ToString();

            // Bits 0 to 4 map to the same boxes that RLC_PrepareParamsToSend reads.
            checkBoxGroupEnable.Checked         = (rlc.Feauteres & (1 << 0)) != 0;
            checkBoxSendToSniffer.Checked       = (rlc.Feauteres & (1 << 1)) != 0;
            checkBoxEndPResetDisabled.Checked   = (rlc.Feauteres & (1 << 2)) != 0;
            checkBoxEndAlarmExtracted.Checked   = (rlc.Feauteres & (1 << 3)) != 0;
            checkBoxRLFireRouting.Checked       = (rlc.Feauteres & (1 << 4)) != 0;

            text_ObjectName.Text = rlc.ObjName;

            date = rlc.LastDateChange;
            text_LastChangeTime.Text = date.ToString("dd.MM.yyyy  HH:mm");


            // For firmware above this version the device's loss time is shown and can be edited.
            // Older firmware gets 280 and a disabled box.
            if(rlc.SW_Version > 25601)
                {
                textEndp_LossDefTime.Text = rlc.Endp_LossDefTime.ToString();
                textEndp_LossDefTime.Enabled = true;
                }
            else
                {
                textEndp_LossDefTime.Text = "280";
                rlc.Endp_LossDefTime = 280;
                textEndp_LossDefTime.Enabled = false;
                }

            textEndp_LossDefTime.Text = rlc.Endp_LossDefTime.ToString();

            }

        #endregion
        }
    }
