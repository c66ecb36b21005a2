/*
 * Handles the main window's station and detector actions and mirrors the shared rlc model into the
 * grids. Every exchange goes through RLC_SendPacket as a byte array whose first byte is the
 * command code. An accepted reply echoes that code with bit 0x80 set, carries status 0 in byte 1
 * and sometimes a wait in seconds in byte 2. Read handlers fetch the joined list, then each joined
 * slot by 1-based address, then repaint through DetectorsRefresh or CountersRefresh. Write
 * handlers send only slots flagged fChanged and then save. Commands the station relays to
 * detectors end in a modal countdown from StartWaitWindow.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static RLC_Configurator.RLC_class;

namespace RLC_Configurator
{
    public partial class MainForm : Form
    {
        // ------------------------------------------------------------------------
        // Update all values of all detectors on the "DetectorList" Page
        // ------------------------------------------------------------------------
        private void DetectorsRefresh()
        {
            // Each slot i is painted into row i of two grids at once. gridDetectors gets identity,
            // state, readings and RF figures, and gridEndp gets raw levels and battery values.
            // Rows are indexed directly and never added, so both grids must already hold at least
            // DETECTORS_MAX rows.
            DataGridViewRow row;
            DataGridViewRow row_2;

            // Every slot is rewritten on each call, so the grids always show the whole
            // rlc.Detectors array rather than only the slots that changed.
            for (int i = 0; i < DETECTORS_MAX; i++)
            {
                row = gridDetectors.Rows[i];
                row_2 = gridEndp.Rows[i];
                // The image the row showed until now is released before a new one is set.
                (row.Cells["detIcon"].Value as IDisposable)?.Dispose();

                // A Type of zero marks an empty slot, and the else branch blanks every cell of
                // both rows. DetectorsClear relies on this to empty the grids after it zeroes all
                // types.
                if (rlc.Detectors[i].Type > 0)
                {
                    // A disabled detector shows disable.png, loaded from the working directory on every
                    // refresh, and a missing file makes Image.FromFile throw. Other statuses get a
                    // 1×1 bitmap rather than null, which would show the image column's
                    // placeholder.
                    if (rlc.Detectors[i].ConfStatus == (byte)Detector_class.CONFIG_STATUS.ENDP_CONF_STATUS_CONF_DISABLED)
                        row.Cells["detIcon"].Value = Image.FromFile("disable.png");
                    else
                        row.Cells["detIcon"].Value = new Bitmap(1, 1);

                    row.Cells["detActive"].Value = rlc.Detectors[i].fExist;
                    // A group number of 0 shows as an empty cell; for example, Fire2FromGroupNo 3
                    // shows "3".
                    row.Cells["detGroup"].Value = (rlc.Detectors[i].Fire2FromGroupNo > 0) ? rlc.Detectors[i].Fire2FromGroupNo.ToString() : "";
                    row.Cells["detVersion"].Value = rlc.Detectors[i].GetVersionString();
                    // The ID is shown here as uppercase hex without padding, so 255 becomes "FF".
                    // gridEndp below gets the raw number instead.
                    row.Cells["detID"].Value = rlc.Detectors[i].ID.ToString("X");
                    row.Cells["detDevName"].Value = rlc.Detectors[i].DevName;
                    row.Cells["detObjName"].Value = rlc.Detectors[i].ObjName;
                    row.Cells["detState"].Value = rlc.Detectors[i].GetStateString();

                    // Smoke, temperature and drift are shown only when CurLevel is above zero. A
                    // zero level blanks the three cells rather than showing whatever the getters
                    // return.
                    if (rlc.Detectors[i].CurLevel > 0)
                    {
                        row.Cells["detSmoke"].Value = rlc.Detectors[i].GetSmokePercent();
                        row.Cells["detTemp"].Value = rlc.Detectors[i].TempC;
                        row.Cells["detDrift"].Value = rlc.Detectors[i].GetDriftPercent();
                    }
                    else
                    {
                        row.Cells["detSmoke"].Value = "";
                        row.Cells["detTemp"].Value = "";
                        row.Cells["detDrift"].Value = "";
                    }

                    // gridEndp receives unformatted numbers for type, ID and levels, while the
                    // battery columns take the strings from GetVbatString and GetRbatString.
                    row_2.Cells["endpType"].Value = rlc.Detectors[i].Type;
                    row_2.Cells["endpID"].Value = rlc.Detectors[i].ID;
                    row_2.Cells["endpDevName"].Value = rlc.Detectors[i].DevName;

                    row_2.Cells["endpLossCount"].Value = rlc.Detectors[i].LossCounter;
                    row_2.Cells["endpNormLevel"].Value = rlc.Detectors[i].NormLevel;
                    row_2.Cells["endpFireLevel"].Value = rlc.Detectors[i].FireLevel;
                    row_2.Cells["endpDriftLevel"].Value = rlc.Detectors[i].DriftLevel;
                    row_2.Cells["endpCurLevel"].Value = rlc.Detectors[i].CurLevel;
                    row_2.Cells["endpDriftFactor"].Value = rlc.Detectors[i].DriftFactor;
                    row_2.Cells["endpVbat"].Value = rlc.Detectors[i].GetVbatString();
                    row_2.Cells["endpRbat"].Value = rlc.Detectors[i].GetRbatString();

                    row.Cells["detRSSIFromRL"].Value = rlc.Detectors[i].RSSI_FromRL.ToString();
                    row.Cells["detRSSIToRL"].Value = rlc.Detectors[i].RSSI_ToRL.ToString();
                    row.Cells["detLossCounter"].Value = rlc.Detectors[i].LossCounter;

                    int qual;
                    // A negative quality is treated as having no figure, and the cell is blanked.
                    // Otherwise the cell is tinted by band: 0–2 pink, 3–5 yellow, 6 and above
                    // green. For example, 4 turns LightYellow.
                    qual = rlc.Detectors[i].GetRFQuality();
                    if (qual < 0)
                    {
                        row.Cells["detRFQuality"].Value = "";
                        // Cell styles persist between refreshes, so the RSSI cell's back colour is
                        // copied over to undo a tint left by an earlier call when the quality was
                        // known.
                        row.Cells["detRFQuality"].Style.BackColor = row.Cells["detRSSIToRL"].Style.BackColor;
                    }
                    else
                    {
                        row.Cells["detRFQuality"].Value = qual.ToString();
                        if (qual <= 2)
                            row.Cells["detRFQuality"].Style.BackColor = Color.LightPink;
                        else if (qual <= 5)
                            row.Cells["detRFQuality"].Style.BackColor = Color.LightYellow;
                        else
                            row.Cells["detRFQuality"].Style.BackColor = Color.LightGreen;
                    }
                }
                else
                {
                    row.Cells["detIcon"].Value = new Bitmap(1, 1);
                    row.Cells["detActive"].Value = false;
                    row.Cells["detGroup"].Value = "";
                    row.Cells["detVersion"].Value = "";
                    row.Cells["detID"].Value = "";
                    row.Cells["detDevName"].Value = "";
                    row.Cells["detObjName"].Value = "";
                    row.Cells["detState"].Value = "";
                    row.Cells["detSmoke"].Value = "";
                    row.Cells["detTemp"].Value = "";
                    row.Cells["detDrift"].Value = "";

                    row_2.Cells["endpType"].Value = "";
                    row_2.Cells["endpID"].Value = "";
                    row_2.Cells["endpDevName"].Value = "";

                    row_2.Cells["endpLossCount"].Value = "";
                    row_2.Cells["endpNormLevel"].Value = "";
                    row_2.Cells["endpFireLevel"].Value = "";
                    row_2.Cells["endpDriftLevel"].Value = "";
                    row_2.Cells["endpCurLevel"].Value = "";
                    row_2.Cells["endpDriftFactor"].Value = "";
                    row_2.Cells["endpVbat"].Value = "";
                    row_2.Cells["endpRbat"].Value = "";

                    row.Cells["detRSSIFromRL"].Value = "";
                    row.Cells["detRSSIToRL"].Value = "";
                    row.Cells["detLossCounter"].Value = "";
                    row.Cells["detRFQuality"].Value = "";
                    // As above, copying the RSSI cell's colour clears any quality tint left by a
                    // detector that earlier occupied this slot.
                    row.Cells["detRFQuality"].Style.BackColor = row.Cells["detRSSIToRL"].Style.BackColor;
                }
            }
        }

        private String ConvertSecToString(UInt32 sec)
        {
            // TimeSpan.Days counts whole days without a cap. So 90061 seconds gives 1 day, 1 h, 1
            // min and 1 s, formatted as "1 дн. 1:1:1", with no zero padding of hours, minutes or
            // seconds.
            TimeSpan t = TimeSpan.FromSeconds(sec);
            return string.Format("{0} дн. {1}:{2}:{3}",
                                t.Days, t.Hours, t.Minutes, t.Seconds);
        }

        // ------------------------------------------------------------------------
        // Update all values of all detectors on the "Counters" Page
        // ------------------------------------------------------------------------
        private void CountersRefresh()
        {
            // Only gridCounters is written. Counts and times come from rlc.Counters[i], but names
            // and the presence test come from rlc.Detectors[i], so a slot's counters stay hidden
            // whenever its detector Type is zero, whatever Counters holds.
            DataGridViewRow row;

            for (int i = 0; i < DETECTORS_MAX; i++)
            {
                row = gridCounters.Rows[i];
                if (rlc.Detectors[i].Type > 0)
                {
                    // The displayed address is 1-based, matching the address byte that the
                    // detector commands in this class put on the wire.
                    row.Cells["cnAddr"].Value = i + 1;
                    row.Cells["cnDevName"].Value = rlc.Detectors[i].DevName;
                    row.Cells["cnObjName"].Value = rlc.Detectors[i].ObjName;
                    row.Cells["cnFire"].Value = rlc.Counters[i].FireCounter;
                    row.Cells["cnAlarm"].Value = rlc.Counters[i].AlarmCounter;
                    row.Cells["cnTest"].Value = rlc.Counters[i].TestCounter;
                    row.Cells["cnLost"].Value = rlc.Counters[i].LostCounter;

                    UInt32 time;
                    time = rlc.Counters[i].FireTime;
                    // A zero time shows as a plain "0" rather than "0 дн. 0:0:0"; any positive
                    // value goes through ConvertSecToString.
                    row.Cells["cnFireTime"].Value = (time > 0) ? ConvertSecToString(time) : "0";

                    time = rlc.Counters[i].AlarmTime;
                    row.Cells["cnAlarmTime"].Value = (time > 0) ? ConvertSecToString(time) : "0";

                    time = rlc.Counters[i].TestTime;
                    row.Cells["cnTestTime"].Value = (time > 0) ? ConvertSecToString(time) : "0";

                    time = rlc.Counters[i].LostTime;
                    row.Cells["cnLostTime"].Value = (time > 0) ? ConvertSecToString(time) : "0";

                    time = rlc.Counters[i].TotalTime;
                    row.Cells["cnTotalTime"].Value = (time > 0) ? ConvertSecToString(time) : "0";
                }
                else
                {
                    row.Cells["cnAddr"].Value = "";
                    row.Cells["cnDevName"].Value = "";
                    row.Cells["cnObjName"].Value = "";
                    row.Cells["cnFire"].Value = "";
                    row.Cells["cnAlarm"].Value = "";
                    row.Cells["cnTest"].Value = "";
                    row.Cells["cnLost"].Value = "";
                    row.Cells["cnFireTime"].Value = "";
                    row.Cells["cnAlarmTime"].Value = "";
                    row.Cells["cnTestTime"].Value = "";
                    row.Cells["cnLostTime"].Value = "";
                    row.Cells["cnTotalTime"].Value = "";
                }
            }
        }

        // ------------------------------------------------------------------------
        // Clear all values of all detectors and update on the "DetectorList" Page
        // ------------------------------------------------------------------------
        private void DetectorsClear()
        {
            // Only Type is reset and the other detector fields keep their values. The refresh
            // still treats Type zero as empty, so both grids come out blank.
            for (int i = 0; i < DETECTORS_MAX; i++)
            {
                rlc.Detectors[i].Type = 0;
            }
            DetectorsRefresh();
        }

        // ------------------------------------------------------------------------
        private void CountersClear()
        {
            // Each slot gets a fresh Counters_class instance in place of the old object, and then
            // the counters grid is repainted.
            for (int i = 0; i < DETECTORS_MAX; i++)
            {
                rlc.Counters[i] = new Counters_class();
            }
            CountersRefresh();
        }

        // ------------------------------------------------------------------------
        private void buttonRLC_Read_Click(object sender, EventArgs e)
        {
            byte[] bytes_to_sending;
            byte[] bytes_received;

            // Both buttons stay disabled for the whole exchange so a second click cannot start an
            // overlapping request. They are enabled again after the result or the error box.
            buttonRLC_Read.Enabled = false;
            buttonRLC_Write.Enabled = false;

            // The request is just the command byte. The reply goes whole to RLC_DescParseAndShow,
            // and this handler checks only that some reply arrived.
            bytes_to_sending = new byte[] { Q_UART_GET_DESC };

            bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

            try
            {
                if (bytes_received != null)
                {
                    RLC_DescParseAndShow(bytes_received);
                }
                else
                {
                    // A null reply is turned into an exception so that the single catch below
                    // shows the error box, the same pattern the other handlers here use.
                    throw new Exception("Помилка читання параметрів RL.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            buttonRLC_Read.Enabled = true;
            buttonRLC_Write.Enabled = true;
            // writeAllToRLCMenuItem is switched on at the end of a read attempt.
            writeAllToRLCMenuItem.Enabled = true;
        }

        // ------------------------------------------------------------------------
        private void buttonRLC_Write_Click(object sender, EventArgs e)
        {
            byte[] bytes_to_sending;
            byte[] bytes_received;

            buttonRLC_Read.Enabled = false;
            buttonRLC_Write.Enabled = false;

            // A NetID of zero is taken to mean the parameters have not been read, and writing is
            // refused. The early return must enable both buttons itself, because it skips the end
            // of the method.
            if (rlc.NetID == 0)
            {
                MessageBox.Show("Параметри не були прочитані!", "УВАГА!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                buttonRLC_Read.Enabled = true;
                buttonRLC_Write.Enabled = true;
                return;
            }


            // Byte 0 of the buffer from RLC_PrepareParamsToSend is overwritten below with the
            // command code, after the optional pause.
            bytes_to_sending = RLC_PrepareParamsToSend();

            // When the RF channel flag is set and at least one detector is valid, a 20-second
            // modal countdown runs before the parameters are sent. The flag is cleared first, so
            // the pause happens once per change. With no valid detector the flag stays set and the
            // write goes ahead at once.
            if (fRF_ChannelWasChanged && rlc.DetectorsGetValidCount() > 0)
            {
                fRF_ChannelWasChanged = false;

                timeBackward = 20; /* default pause 20sec*/
                timerBack.Enabled = true;
                MessageBox.Show("Частотний канал був змінений при наявності приєднаних сповіщувачів.\r\n Для синхронізації потрібно витримати паузу 20 сек до наступної операції", "УВАГА!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                formWait.labelSec.Text = timeBackward.ToString() + "sec";
                // ShowDialog blocks this handler until formWait closes, so the write below starts
                // only after the countdown dialog has gone.
                formWait.ShowDialog();
            }

            bytes_to_sending[0] = Q_UART_SET_PARAMS;

            // A parameter write is given 1500 here, where the simple queries in this class use
            // 200.
            bytes_received = RLC_SendPacket(bytes_to_sending, true, 1500);

            try
            {
                if (bytes_received != null)
                {
                    // A good reply echoes the command code with bit 0x80 set and has status 0 in
                    // byte 1; a command byte 0x05, for example, must be answered with 0x85, 0x00.
                    // A wrong echo, a one-byte reply or a non-zero status gives error #002, and no
                    // reply gives #001.
                    if ((bytes_received[0] != (Q_UART_SET_PARAMS | 0x80)) || (bytes_received.Length < 2) || (bytes_received[1] != 0))
                    {
                        throw new Exception("Помилка при записі #002");
                    }
                }
                else
                {
                    throw new Exception("Помилка при записі #001");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            buttonRLC_Read.Enabled = true;
            buttonRLC_Write.Enabled = true;
        }

        /// <summary>
        /// Derives a new calibration word from the entered frequency and the current word shown in
        /// text_Freq. The offset is M×1000 + K − 868100, and each unit lowers the word by 8. For
        /// example, text_Freq "0x8000" with M 868 and K 300 gives an offset of 200, so 0x8000 −
        /// 1600 = 0x79C0. Non-numeric text, or a text_Freq shorter than two characters, throws, and
        /// the caller catches it.
        /// </summary>
        private UInt16 CalculateNewFreq()
        {
            int deltaFreq;
            UInt16 cur_value;

            deltaFreq = Convert.ToInt32(textBoxFreq_M.Text) * 1000 + Convert.ToInt32(textBoxFreq_K.Text) - 868100;

            // Substring(2) drops the two-character "0x" prefix this class writes, and the rest is
            // parsed as hex.
            cur_value = Convert.ToUInt16(text_Freq.Text.Substring(2), 16);

            // A current word within 0x7000..0x8B00 is used as the base; anything outside that
            // range is first replaced by 0x8333. For example, 0x9000 with an offset of 200 gives
            // 0x8333 − 1600 = 0x7CF3.
            if ((cur_value >= 0x7000) && (cur_value <= 0x8B00))//Do obr4eta4a smisnennya detector
            {
                // The cast wraps a negative offset, so a frequency below the reference raises the
                // word. An offset of −100 gives (UInt16)(−800) = 64736, and subtracting that
                // modulo 65536 adds 800.
                cur_value -= (UInt16)(deltaFreq * 8);
            }
            else
            {
                cur_value = 0x8333;
                cur_value -= (UInt16)(deltaFreq * 8);
            }

            return cur_value;

        }
        //-------------------------------------------------------------------------------
        private void textBoxFreq_K_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in textBoxFreq_K computes the word and shows it in textBoxFreq_New
            // as "0x" plus four uppercase hex digits, such as 0x79C0. Nothing is sent to the
            // station at this step.
            if (e.KeyCode == Keys.Return)
            {
                // The same NetID guard as the parameter write applies before anything is
                // calculated.
                if (rlc.NetID == 0)
                {
                    MessageBox.Show("Потрібно прочитати параметри RLC!", "УВАГА!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                try
                {
                    UInt16 new_value = CalculateNewFreq();

                    textBoxFreq_New.Text = ("0x" + new_value.ToString("X4"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the word held in textBoxFreq_New, so the usual order is Return in textBoxFreq_K to
        /// compute it, then this button. The NetID guard and a non-empty textbox are both required.
        /// </summary>
        private void buttonChangeFreq_Click(object sender, EventArgs e)
        {
            UInt16 new_freq;
            byte[] bytes_to_sending = new byte[3];
            byte[] bytes_received;

            if (rlc.NetID == 0)
            {
                MessageBox.Show("Потрібно прочитати параметри RLC!", "УВАГА!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (textBoxFreq_New.Text == "")
            {
                MessageBox.Show("Нове калібровочне значення не вказане!", "УВАГА!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Convert.ToUInt16 with base 16 accepts the "0x" prefix. Text that is not hex, or is
            // above 0xFFFF, is reported and nothing is sent.
            try
            {
                new_freq = Convert.ToUInt16(textBoxFreq_New.Text, 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bytes_to_sending[0] = Q_UART_RLC_RF_CALIBR_SET;
            // The 16-bit word goes little-endian, low byte first, so 0x79C0 is sent as 0xC0 then
            // 0x79.
            bytes_to_sending[1] = (byte)(new_freq);
            bytes_to_sending[2] = (byte)(new_freq >> 8);

            bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

            try
            {
                if (bytes_received != null)
                {
                    if ((bytes_received[0] != (Q_UART_RLC_RF_CALIBR_SET | 0x80)) || (bytes_received.Length < 2) || (bytes_received[1] != 0))
                    {
                        throw new Exception("Помилка при записі RF Freq_CALIBR.");
                    }
                }
                else
                {
                    throw new Exception("Помилка при записі RF Freq_CALIBR. Немає відповіді від RL.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On any failure the method returns before text_Freq and rf_Freq are touched, so
                // both keep their previous values.
                return;
            }
            /* Store new .Calibr_Freq and update parameters */
            text_Freq.Text = textBoxFreq_New.Text;
            // text_Freq, updated just above, is the base that CalculateNewFreq reads, so the next
            // Return in textBoxFreq_K works from the word just written.
            rlc.rf_Freq = new_freq;

        }

        // -------------------------------------------------------------------------
        private void ButtonSniffOn_Click(object sender, EventArgs e)
        {
            byte[] bytes_to_sending;
            byte[] bytes_received;

            // When switching on, logging is enabled in the station first, and serial1 is opened
            // only after status 0 comes back. Each failure path unticks the button so its state
            // matches what happened.
            if (ButtonSniffOn.Checked)
            {
                bytes_to_sending = new byte[] { Q_UART_LOGGING_ENABLE };
                bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);
                if (bytes_received != null)
                {
                    // A reply without a status, or any non-zero status, leaves logging off and
                    // unticks the button.
                    if (bytes_received.Length < 2 || bytes_received[1] != 0)
                    {
                        ButtonSniffOn.Checked = false;
                        return;
                    }

                    try
                    {
                        serial1.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ButtonSniffOn.Checked = false;
                        return;
                    }
                    // timer1 and the YellowGreen tool colour are switched on only once serial1 has
                    // opened.
                    timer1.Enabled = true;
                    toolSniffer.BackColor = Color.YellowGreen;
                }
                else
                {
                    MessageBox.Show("Device don't answer!", "Fault!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ButtonSniffOn.Checked = false;
                }
            }
            else
            {
                // Switching off stops timer1 and closes serial1 before the disable command is
                // sent, and does so whether or not the station answers. Only a null reply is
                // reported.
                timer1.Enabled = false;
                serial1.Close();
                toolSniffer.BackColor = Color.Gainsboro;
                bytes_to_sending = new byte[] { Q_UART_LOGGING_DISABLE };
                bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);
                if (bytes_received != null)
                {
                    Byte status = (bytes_received.Length > 1) ? bytes_received[1] : (Byte)1;
                }
                else
                {
                    MessageBox.Show("Device don't answer!", "Fault!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonTextSniffClear_Click(object sender, EventArgs e)
        {
            textSniff.Clear();
        }

        // -------------------------------------------------------------------------
        private void buttonRF_CalibrFreq_Click(object sender, EventArgs e)
        {
            byte[] bytes_to_sending;

            bytes_to_sending = new byte[] { Q_UART_RF_TEST_FREQ };

            // The return value is discarded, so nothing about the reply is checked or reported.
            RLC_SendPacket(bytes_to_sending, false, 200);
        }

        // -------------------------------------------------------------------------
        private void buttonRLCTestFreq_Click(object sender, EventArgs e)
        {
            // Passing nulls does no harm, because buttonRF_CalibrFreq_Click reads neither sender
            // nor e.
            buttonRF_CalibrFreq_Click(null, null);
        }

        // -------------------------------------------------------------------------
        private void buttonDetRead_Click(object sender, EventArgs e)
        {
            // The read runs in a set order: the joined list, then a clear of the model, then one
            // parameter request per joined slot, then one states request, then a repaint. Any null
            // or rejected reply throws and cancels everything after it.
            groupBoxDetButtons.Enabled = false;

            byte[] bytes_to_sending;
            byte[] bytes_received = null;
            try
            {
                // Send command to get the list of detectors, joined with RLC
                bytes_to_sending = new byte[] { Q_UART_GET_DET_LIST };

                bytes_received = RLC_SendPacket(bytes_to_sending, true, 400);

                // RLC_DetListParse fills det_Joined by slot index and returns the count. A count
                // of zero skips the per-detector loop, but the states request still runs.
                bool[] det_Joined = new bool[DETECTORS_MAX];

                int DetsCount = 0;
                // Parse all detectors and their parameters
                if (bytes_received != null)
                {
                    DetsCount = RLC_DetListParse(bytes_received, ref det_Joined);
                }
                else
                {
                    throw new Exception("Помилка читання з RL списку сповіщувачів. Перевірте наявність зєднання з RL.");
                }

                // The clear comes before the per-detector reads, so slots no longer joined end up
                // empty. It also repaints, so an error later leaves the grid blank, because the
                // final DetectorsRefresh is then skipped.
                DetectorsClear();

                if (DetsCount > 0)
                {
                    bytes_to_sending = new byte[2];
                    bytes_to_sending[0] = Q_UART_GET_DET_N;

                    for (int i = 0; i < DETECTORS_MAX; i++)
                    {
                        // Addresses on the wire are 1-based, so slot i is requested as i + 1 and
                        // slot 0 goes out as address 1. A packet is sent only for joined slots.
                        bytes_to_sending[1] = (Byte)(i + 1);

                        if (det_Joined[i])
                        {
                            bytes_received = RLC_SendPacket(bytes_to_sending, true, 400);

                            if (bytes_received != null)
                            {
                                // A non-zero result from Det_N_ParamsParse counts as a bad reply
                                // for that address and stops the whole read.
                                if (Det_N_ParamsParse(bytes_received) != 0)
                                {
                                    throw new Exception("Помилка у відповіді на команду читання з RL параметрів сповіщувача №" + (i + 1).ToString());
                                }
                            }
                            else
                            {
                                throw new Exception("Немає відповіді від RL з параметрами сповіщувача №" + (i + 1).ToString());
                            }
                        }
                    }
                }
                // Send command to update states and signal levels for all detectors
                bytes_to_sending = new byte[] { Q_UART_GET_DET_STATES };

                bytes_received = RLC_SendPacket(bytes_to_sending, true, 400);

                RLC_DetectorsStatesParse(bytes_received);

                // The repaint runs after the states are parsed, so the state, level and RF columns
                // show the latest values.
                DetectorsRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            groupBoxDetButtons.Enabled = true;
            writeAllDetectorsToRLCMenuItem.Enabled = true;
        }

        // -------------------------------------------------------------------------
        private void buttonDetWrite_Click(object sender, EventArgs e)
        {
            byte[] bytes_to_sending = null;
            byte[] bytes_received = null;

            groupBoxDetButtons.Enabled = false;
            try
            {
                /* Send params of the changed detectors only */
                for (int i = 0; i < DETECTORS_MAX; i++)
                {
                    // Only slots flagged fChanged are sent. The flag is cleared once the station
                    // accepts the write with status 0.
                    if (rlc.Detectors[i].fChanged)
                    {
                        // Det_N_PrepareParamsToSend builds the whole packet for slot i, and the
                        // reply below is expected to echo Q_UART_SET_DET_N with bit 0x80.
                        bytes_to_sending = Det_N_PrepareParamsToSend(i);
                        bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

                        if (bytes_received != null)
                        {
                            if ((bytes_received[0] != (Q_UART_SET_DET_N | 0x80)) || (bytes_received.Length < 2) || (bytes_received[1] != 0))
                            {
                                // A rejection stops the loop. Slots already accepted have fChanged
                                // cleared and later ones keep it, so running the write again
                                // resends only what was not accepted. The save command is skipped
                                // in that case.
                                throw new Exception("Помилка запису сповіщувачів в RLC #003. RL не прийняв параметри сповіщувача №" + (i + 1).ToString());
                            }
                            rlc.Detectors[i].fChanged = false;
                        }
                        else
                        {
                            throw new Exception("Помилка запису сповіщувачів в RLC #001. Немає відповіді від RL.");
                        }
                    }
                }
                // Saving to flash all changes
                bytes_to_sending = new byte[] { Q_UART_SAVE_DET };
                // The save runs only after every flagged slot was accepted, with the longer 1500
                // wait. Its reply goes through Det_N_ParamsParse, and the result is not checked
                // here.
                bytes_received = RLC_SendPacket(bytes_to_sending, true, 1500);
                if (bytes_received != null)
                {
                    Det_N_ParamsParse(bytes_received);
                }
                else
                {
                    throw new Exception("Помилка запису сповіщувачів в RLC #002. Немає відповіді від RL.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            groupBoxDetButtons.Enabled = true;
        }

        // -------------------------------------------------------------------------
        private void saveAllRLCConfigDataToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save_RLC_ToBin();
        }

        // -------------------------------------------------------------------------
        private void loadAllRLCConfigDataFromFileMenuItem_Click(object sender, EventArgs e)
        {
            // The steps run in order: the file is loaded and the station fields repainted, then
            // the detector variables are reset and every slot is flagged changed. As a result the
            // next detector write sends all slots, not only those edited by hand.
            Load_RLC_FromBin();
            RLC_Refresh();

            // We don't know the correct real count of detectors, so we renew all definitions
            rlc.DetectorsClearVariables();
            rlc.AllDetectorsSetChanged();
            DetectorsRefresh();

            // Both write menu items are enabled, so the loaded data can be written without a read
            // from the station first.
            writeAllToRLCMenuItem.Enabled = true;
            writeAllDetectorsToRLCMenuItem.Enabled = true;
        }

        // -------------------------------------------------------------------------
        private int SendSimpleCommandToRLC(byte[] command, bool fShowTips)
        {
            // Returns the seconds the station reports it needs to pass the command on, read from
            // reply byte 2, or 0 for a two-byte reply. A missing or rejected reply returns 0, so
            // callers then start a zero-second wait.
            int timeout = -1;
            byte[] bytes_received;

            // command[0] is the code the reply must echo with bit 0x80; any further bytes, such as
            // a detector address, go out unchanged.
            bytes_received = RLC_SendPacket(command, true, 200);

            try
            {
                if (bytes_received != null)
                {
                    if ((bytes_received[0] != (command[0] | 0x80)) || (bytes_received.Length < 2) || (bytes_received[1] != 0))
                    {
                        throw new Exception("Помилка при виконанні команди. Відповідь від RL не відповідає формату.");
                    }
                }
                else
                {
                    throw new Exception("Помилка при виконанні команди. Немає відповіді від RL.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            // For example, a reply of 0x85, 0x00, 0x0A yields 10 seconds.
            timeout = (bytes_received.Length > 2) ? bytes_received[2] : 0;

            // With fShowTips set, waits over 4 seconds are announced in an info box; waits of 4 or
            // less pass without one.
            if ((timeout > 4) && fShowTips)
                MessageBox.Show("Команда буде надіслана сповіщувачу(ам) на протязі " + (timeout).ToString() + " сек.", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return timeout;
        }

        // -------------------------------------------------------------------------
        private void StartWaitWindow(string txt, int timeout)
        {
            // timeBackward and timerBack are set before ShowDialog, because that modal call blocks
            // this method until formWait closes. The label starts at, for example, "10sec" for a
            // timeout of 10.
            timeBackward = timeout;
            timerBack.Enabled = true;
            formWait.labelSec.Text = timeBackward.ToString() + "sec";
            // A null text clears labelInfo, so a message from an earlier wait is not left on the
            // shared formWait.
            if (txt != null) formWait.labelInfo.Text = txt;
            else formWait.labelInfo.Text = "";
            formWait.ShowDialog();
        }

        // -------------------------------------------------------------------------
        private void buttonShowAllDet_Click(object sender, EventArgs e)
        {
            // Show and hide both refuse to send when the model holds no valid detector, for
            // example before any detector read.
            if (rlc.DetectorsGetValidCount() == 0)
            {
                MessageBox.Show("Список приєднаних сповіщувачів пустий!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            byte[] bytes_to_sending = { Q_UART_SHOW_JOINED_ENDP };
            int timeout = SendSimpleCommandToRLC(bytes_to_sending, false);

            // The wait runs even when the command failed, as a 0-second countdown, because
            // SendSimpleCommandToRLC returns 0 in that case.
            StartWaitWindow("Була відіслана команда на підсвітку приєднаних сповіщувачів.\r\nДо наступної операції потрібно витримати паузу " + timeout.ToString() + "сек.", timeout);
        }

        // -------------------------------------------------------------------------
        private void buttonHideAllDet_Click(object sender, EventArgs e)
        {
            if (rlc.DetectorsGetValidCount() == 0)
            {
                MessageBox.Show("Список приєднаних сповіщувачів пустий!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            byte[] bytes_to_sending = { Q_UART_HIDE_JOINED_ENDP };
            int timeout = SendSimpleCommandToRLC(bytes_to_sending, false);

            StartWaitWindow("Була відіслана команда на зняття підсвітки приєднаних сповіщувачів.\r\nДо наступної операції потрібно витримати паузу " + timeout.ToString() + "сек.", timeout);
        }

        // -------------------------------------------------------------------------
        private void buttonDetGetCounters_Click(object sender, EventArgs e)
        {
            if (rlc.DetectorsGetValidCount() == 0)
            {
                MessageBox.Show("Список приєднаних сповіщувачів пустий!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            byte[] bytes_to_sending = { Q_UART_DET_GET_COUNTERS };
            // One second is added to the reported relay time before waiting, so a reply of 6 waits
            // 7 s. A failed command still waits 1 s.
            int timeout = SendSimpleCommandToRLC(bytes_to_sending, false) + 1;

            StartWaitWindow("Інформацію про значення лічильників буде обновлено через " + timeout.ToString() + "сек.", timeout);
            // Read all counters
            buttonGetCountersValues_Click(null, null);
        }

        // -------------------------------------------------------------------------
        private void buttonGetCountersValues_Click(object sender, EventArgs e)
        {
            // Follows the same sequence as buttonDetRead, but clears and fills rlc.Counters and
            // repaints only the counters grid. A failure after CountersClear leaves the grid
            // blank, because CountersClear has already repainted it.
            groupBoxCounters.Enabled = false;
            byte[] bytes_to_sending;
            byte[] bytes_received = null;
            try
            {
                // Send command to get the list of detectors, joined with RLC
                bytes_to_sending = new byte[] { Q_UART_GET_DET_LIST };

                bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

                bool[] det_Joined = new bool[DETECTORS_MAX];

                int DetsCount = 0;
                // Parse all detectors and their parameters
                if (bytes_received != null)
                {
                    DetsCount = RLC_DetListParse(bytes_received, ref det_Joined);
                }
                else
                {
                    throw new Exception("Помилка читання з RL списку сповіщувачів.");
                }

                CountersClear();

                if (DetsCount > 0)
                {
                    bytes_to_sending = new byte[2];
                    bytes_to_sending[0] = Q_UART_GET_COUNTERS_DET_N;

                    for (int i = 0; i < DETECTORS_MAX; i++)
                    {
                        // Slot i is addressed as i + 1, as in the detector read.
                        bytes_to_sending[1] = (Byte)(i + 1);

                        if (det_Joined[i])
                        {
                            bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

                            if (bytes_received != null)
                            {
                                // A non-zero parse result counts as a bad reply for that address
                                // and stops the loop.
                                if (Det_N_CountersParse(bytes_received) != 0)
                                {
                                    throw new Exception("Помилка у відповіді на команду читання з RL лічильників сповіщувача №" + (i + 1).ToString());
                                }
                            }
                            else
                            {
                                throw new Exception("Немає відповіді від RLC з лічильниками сповіщувача №" + (i + 1).ToString());
                            }
                        }
                    }
                }
                CountersRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            groupBoxCounters.Enabled = true;
        }

        // -------------------------------------------------------------------------
        private void buttonGetDiagnosticValues_Click(object sender, EventArgs e)
        {
            // Uses the same list-then-per-slot pattern, but nothing is cleared first, so slots
            // that were not asked keep their earlier values. Both grids are repainted at the end.
            groupBoxDetButtons.Enabled = false;

            byte[] bytes_to_sending;
            byte[] bytes_received = null;
            try
            {
                // Send command to get the list of detectors, joined with RLC
                bytes_to_sending = new byte[] { Q_UART_GET_DET_LIST };

                bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

                bool[] det_Joined = new bool[DETECTORS_MAX];

                int DetsCount = 0;
                // Parse all detectors and their parameters
                if (bytes_received != null)
                {
                    DetsCount = RLC_DetListParse(bytes_received, ref det_Joined);
                }
                else
                {
                    throw new Exception("Помилка читання з RL списку сповіщувачів.");
                }

                if (DetsCount > 0)
                {
                    bytes_to_sending = new byte[2];
                    bytes_to_sending[0] = Q_UART_GET_DIAGNOSTIC_DET_N;

                    for (int i = 0; i < DETECTORS_MAX; i++)
                    {
                        bytes_to_sending[1] = (Byte)(i + 1);

                        if (det_Joined[i])
                        {
                            bytes_received = RLC_SendPacket(bytes_to_sending, true, 200);

                            if (bytes_received != null)
                            {
                                if (Det_N_DiagnosticValuesParse(bytes_received) != 0)
                                {
                                    throw new Exception("Помилка у відповіді на команду діагностики сповіщувача №" + (i + 1).ToString());
                                }
                            }
                            else
                            {
                                throw new Exception("Немає відповіді від RL з інформацією від сповіщувача №" + (i + 1).ToString());
                            }
                        }
                    }
                }
                DetectorsRefresh();
                CountersRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            groupBoxDetButtons.Enabled = true;
        }

        // -------------------------------------------------------------------------
        private void SendCommandToSingleDetector(byte command)
        {
            // Exactly one selected row is required. detAddr holds the 1-based address, so slot
            // addr − 1 is checked; address 5, for example, checks rlc.Detectors[4].
            if (gridDetectors.SelectedRows.Count == 1)
            {
                int addr = Convert.ToInt16(gridDetectors.SelectedRows[0].Cells["detAddr"].Value.ToString());
                if (rlc.Detectors[addr - 1].Type != 0)
                {
                    // The packet is the command byte followed by the address, and the relay time
                    // from the reply sets the length of the wait window.
                    byte[] bytes_to_sending = { command, (Byte)addr };
                    int timeout = SendSimpleCommandToRLC(bytes_to_sending, false);
                    StartWaitWindow("Була відіслана команда сповіщувачу (Addr = " + addr.ToString() + ").\r\nДо наступної операції потрібно витримати паузу " + timeout.ToString() + "сек.", timeout);
                }
                else
                {
                    MessageBox.Show("Сповіщувача з виділеною адресою не існує!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Для виконання цієї команди необхідно виділити тільки один сповіщувач!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // -------------------------------------------------------------------------
        private void SendCommandToSelectedDetectors(byte command, string warning)
        {
            int sel_rows_count = 0;
            int addr = 0;
            // cmd_mask doubles as the packet: byte 0 will hold the command, and byte n is 1 when
            // address n is selected, which makes it DETECTORS_MAX + 1 bytes long. Selecting
            // addresses 3 and 5 sets bytes 3 and 5, and all others stay 0.
            byte[] cmd_mask = new byte[RLC_class.DETECTORS_MAX + 1];
            Array.Clear(cmd_mask, 0, cmd_mask.Length);

            if (gridDetectors.SelectedRows.Count >= 1)
            {
                // Process all selected rows in the grid
                for (int i = 0; i < gridDetectors.SelectedRows.Count; i++)
                {
                    addr = Convert.ToInt16(gridDetectors.SelectedRows[i].Cells["detAddr"].Value.ToString());
                    // Selected rows whose slot is empty are skipped; if none are left, a warning
                    // is shown and nothing is sent.
                    if ((rlc.Detectors[addr - 1].Type) > 0)
                    {
                        sel_rows_count++;
                        cmd_mask[addr] = 1;
                    }

                }
                if (sel_rows_count == 0)
                {
                    MessageBox.Show("Не виділено ні одного дійсного сповіщувача!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Confirmation is asked only for a non-empty warning, and any answer but Yes
                // cancels the command.
                if ((warning != null) && (warning != ""))
                {
                    if (MessageBox.Show(warning, "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            else
            {
                // With no selection the method returns without any message.
                return;
            }
            // if selected sel_rows_count detectors
            int timeout = 4;// timeout in sec. by default
            cmd_mask[0] = command;
            try
            {
                byte[] bytes_received = RLC_SendPacket(cmd_mask, true, timeout * 1000);
                if (bytes_received != null)
                {
                    if ((bytes_received[0] != (cmd_mask[0] | 0x80)) || (bytes_received.Length < 2))
                    {
                        throw new Exception("Помилка при виконанні команди. Відповідь від RL не відповідає формату.");
                    }
                    // Reply byte 2, where present, replaces the default with the wait time the
                    // station reports.
                    if (bytes_received.Length > 2)
                        timeout = bytes_received[2];
                    // Status 0 starts a plain wait, and 2 still waits but shows a missing-sync
                    // message. Status 1 or any other value is shown as an error with its code, and
                    // no wait follows.
                    switch (bytes_received[1])
                    {
                        case 0: StartWaitWindow(null, timeout); break;
                        case 1: throw new Exception("Команда не може бути виконана!\r\n ErrorCode: " + bytes_received[1] + "  ");
                        case 2: StartWaitWindow("Відсутня синхронізація базової станції зі всіма сповіщувачами!", timeout); break;
                        default: throw new Exception("Команда не може бути виконана! \r\n ErrorCode: " + bytes_received[1] + "  ");
                    }
                }
                else
                {
                    throw new Exception("Помилка при виконанні команди. Немає відповіді від RL.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // -------------------------------------------------------------------------
        private void endpMenuItemLightON_Click(object sender, EventArgs e)
        {
            // An empty warning skips the confirmation, so the highlight command is sent straight
            // away; the switch-off item below behaves the same.
            SendCommandToSelectedDetectors(Q_UART_HIGHLIGHT_ENDPS, "");
        }

        // -------------------------------------------------------------------------
        private void endpMenuItemLightOFF_Click(object sender, EventArgs e)
        {
            SendCommandToSelectedDetectors(Q_UART_UNHIGHLIGHT_ENDPS, "");
        }

        // -------------------------------------------------------------------------
        private void endpMenuItemSetObjName_Click(object sender, EventArgs e)
        {
            String objName_new = endpMenuItemObjNameText.Text;
            int addr = 0;

            // Names are cut to NAME_LEN − 1 characters, and at exactly that length Substring
            // returns the same text. The trimmed text is written back to the menu box so the user
            // sees what will be stored.
            if (objName_new.Length >= Detector_class.NAME_LEN - 1)
            {
                objName_new = objName_new.Substring(0, Detector_class.NAME_LEN - 1);
            }
            endpMenuItemObjNameText.Text = objName_new;

            foreach (DataGridViewRow dgRow in gridDetectors.SelectedRows)
            {
                // Rows with a null device name are skipped entirely. Rows with an empty name keep
                // their grid cell unchanged but still get the model updated and flagged.
                if (dgRow.Cells["detDevName"].Value != null)
                {
                    if (dgRow.Cells["detDevName"].Value.ToString() != "")
                    {
                        dgRow.Cells["detObjName"].Value = endpMenuItemObjNameText.Text;
                    }
                    // detAddr is 1-based, so one is subtracted to index rlc.Detectors.
                    addr = Convert.ToInt16(dgRow.Cells["detAddr"].Value) - 1;
                    rlc.Detectors[addr].ObjName = objName_new;
                    // fChanged makes the next buttonDetWrite send this slot; until then the new
                    // name exists only in the local model.
                    rlc.Detectors[addr].fChanged = true;
                }
            }

        }
    }
}
