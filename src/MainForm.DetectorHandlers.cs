/*
 * Handles the detector grid and its menus on the main form: joining a detector to a free address,
 * deleting all, lost or selected detectors, enabling, disabling and grouping them, and reading
 * diagnostics, RSSI and states from the controller. The controller requests share one pattern: a
 * byte array with the command code in byte 0, sent through RLC_SendPacket. A valid reply starts
 * with that code with bit 7 set, and its second byte is an error code. Each grid row is tied to
 * the model through its 1-based "detAddr" cell, which indexes rlc.Detectors at address minus one.
 * Edits set fChanged on the detector, and the grid is redrawn with DetectorsRefresh or reloaded
 * with buttonDetRead_Click. Waits for the controller go through StartWaitWindow, which timerBack
 * counts down.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;


namespace RLC_Configurator
{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Runs when the detector context menu opens and fills it from the single selected row. It
      /// copies the object name into the menu text box and puts the row's address in the join
      /// item's caption only when that address is free. With zero or several rows selected, the
      /// caption has no address.
      /// </summary>
      private void endpContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
      {

         if(gridDetectors.SelectedRows.Count == 1)  // Открываем только если выделен единственный сповещатель
         {
            DataGridViewRow row = gridDetectors.SelectedRows[0];

            // A null name cell leaves the text box with whatever text it already held.
            if (row.Cells["detObjName"].Value != null)
            {
               String DescrObj = (string)row.Cells["detObjName"].Value;
               endpMenuItemObjNameText.Text = DescrObj;
            }

            // Grid addresses start at 1 and the model array starts at 0, so address 5 maps to
            // rlc.Detectors[4].
            int nAddr = Convert.ToInt16(row.Cells["detAddr"].Value.ToString());
            // Type 0 marks a free address, which is the only case where
            // endpMenuItemJoinStart_Click will start a join.
            if(rlc.Detectors[nAddr-1].Type == 0)
            {
               endpMenuItemJoinStart.Text = "Прив'язати новий сповіщувач (Addr = " + nAddr.ToString() + ")";
            }
            else
            {
               endpMenuItemJoinStart.Text = "Прив'язати новий сповіщувач";
            }
         }
         else
         {
            endpMenuItemJoinStart.Text = "Прив'язати новий сповіщувач";
         }
       
         // The group combo is reset to index 0 each time the menu opens. endpMenuItemSetGroup
         // treats index 0 as removing the group.
         comboBoxGroup.SelectedIndex = 0;
      }


      /// <summary>
      /// Pressing Enter (character code 13) in the name box applies the name through the same
      /// handler the menu item uses. Marking the key as handled stops the text box from processing
      /// it further, and the menu is then closed.
      /// </summary>
      private void endpMenuItemObjNameText_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            endpMenuItemSetObjName_Click(null, null);
            e.Handled = true;
            endpContextMenu.Close();
         }
      }

      /// <summary>
      /// Asks for confirmation, then sets a new random NetID. Random.Next() returns a non-negative
      /// int, so the value cast to uint always stays below 0x80000000. It is shown in hex with a
      /// "0x" prefix, for example 0x1A2B3C4D.
      /// </summary>
      private void buttonGenNetID_Click(object sender, EventArgs e)
      {
         if(MessageBox.Show("Ви дійсно бажаєте змінити поле NetID?","Увага!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
         {
            uint new_NetID = (uint)rand.Next ();
            rlc.NetID = new_NetID;
            text_NetID.Text = "0x"+rlc.NetID.ToString ("X"); 
         }

      }

      /// <summary>
      /// Drives the wait window opened by StartWaitWindow.
      /// </summary>
      private void timerBack_Tick(object sender, EventArgs e)
      {
         // Each tick counts down one unit, and the label shows the remainder in seconds. At zero
         // or below (a zero-second wait) the timer stops and the window closes.
         timeBackward--;
         if( timeBackward <= 0)
         {
            timerBack.Enabled = false;
            formWait.Close();
            return;
         }
         else  if (serial1.IsOpen)
         {
            // Three or more bytes waiting on an open serial1 end the wait before the countdown
            // runs out. The join handler uses this to close its window as soon as the controller's
            // notification arrives.
            if (serial1.BytesToRead >= 3)
            {
               timerBack.Enabled = false;
               formWait.Close();
               return;
            }
         }
         formWait.labelSec.Text = timeBackward.ToString ()+"sec";
 
      }




      private void toolStripMenuItemExit_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Reads the controller settings first and then the detector table. Both write menu items are
      /// then enabled whatever the result of either read.
      /// </summary>
      private void readAllFromRLCMenuItem_Click(object sender, EventArgs e)
      {
         buttonRLC_Read_Click(null, null);
         buttonDetRead_Click(null, null);
         writeAllToRLCMenuItem.Enabled = true;
         writeAllDetectorsToRLCMenuItem.Enabled = true;

      }

      /// <summary>
      /// Writes the controller settings before the detector table, in the same order the read-all
      /// handler uses.
      /// </summary>
      private void writeAllToRLCMenuItem_Click(object sender, EventArgs e)
      {
         buttonRLC_Write_Click(null, null);
         buttonDetWrite_Click(null, null);
      }

      private void readAllDetectorsFromRLCMenuItem_Click(object sender, EventArgs e)
      {
         buttonDetRead_Click(null, null);
         writeAllDetectorsToRLCMenuItem.Enabled = true;
      }

      private void searchRLCMenuItem_Click(object sender, EventArgs e)
      {
         toolStripButtonCOMSearch_Click(null, null);
      }


      /// <summary>
      /// The radio buttons choose the request. Diagnostic variables are read in one branch and RSSI
      /// with loss counters in the other. An empty detector list stops the handler before anything
      /// is sent.
      /// </summary>
      private void buttonDetectorsLoadVars_Click(object sender, EventArgs e)
      {
         int timeDelayed;
         byte[] TxPacket;

         if(rlc.DetectorsGetValidCount() == 0)
         {
            MessageBox.Show("Список приєднаних сповіщувачів пустий!","Увага!",MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
         }

         if(radioButtonDetShowVars.Checked)
         {
            TxPacket = new byte[1];
            TxPacket[0] = Q_UART_GET_DET_DIAGNOSTIC;
            timeDelayed = SendSimpleCommandToRLC(TxPacket, false);
            // A return value of -1 from SendSimpleCommandToRLC ends the handler with no wait
            // window and no read.
            if(timeDelayed == -1)
            {
               return;
            }
            // SendSimpleCommandToRLC returns the number of seconds the controller needs, or 0 on
            // failure. For example, a reply of 5 gives a 7-second wait before the diagnostic
            // values are read.
            timeDelayed = timeDelayed + 2;  // Добавить 2 сек. зазора

            // The diagnostic values are requested as soon as StartWaitWindow returns.
            StartWaitWindow("Була відіслана команда діагностики сповіщувачів.\r\nДо наступної операції потрібно витримати паузу " + timeDelayed.ToString()+"сек.", timeDelayed);

            buttonGetDiagnosticValues_Click(null, null);
         }
         else
         {
            TxPacket = new byte[1];
            TxPacket[0] = Q_UART_DET_GET_RSSI;
            timeDelayed = SendSimpleCommandToRLC (TxPacket, false); 
            if(timeDelayed == -1)
            {
               return;
            }
            timeDelayed = timeDelayed + 2;  // Добавить 2 сек. зазора
            StartWaitWindow ("Була відіслана команда діагностики сповіщувачів.\r\nДо наступної операції потрібно витримати паузу " + timeDelayed.ToString () + "сек.", timeDelayed);
            // The detector buttons are disabled for the whole RSSI exchange and re-enabled after
            // the grid refresh.
            groupBoxDetButtons.Enabled = false;
            // Получить взвешенные значения RSSI сповещателей от RL
            TxPacket[0] = Q_UART_DET_GET_RSSI_VALUES;
            // The one-byte packet is reused, and only its command byte is overwritten for each
            // follow-up request. The reply goes straight to its parser.
            byte[] result = RLC_SendPacket (TxPacket, true, 200);
            RLC_DetectorsRSSIValuesParse(result);
            // Запросить LossCounter'y
            TxPacket[0] = Q_UART_DET_GET_LOSS_COUNTERS;
            result = RLC_SendPacket (TxPacket, true, 200);
            RLC_DetectorsLossCountersParse(result);


            // Redraws the grid only after both the RSSI values and the loss counters have been
            // parsed into the model.
            DetectorsRefresh ();
            groupBoxDetButtons.Enabled = true;
         }
      }

      /// <summary>
      /// Requests the current state of every detector, parses the reply into the model and redraws
      /// the grid. The buttons stay disabled while this runs.
      /// </summary>
      private void buttonDetectorsReLoadState_Click(object sender, EventArgs e)
      {
         if(rlc.DetectorsGetValidCount() == 0)
         {
            MessageBox.Show("Список приєднаних сповіщувачів пустий!","Увага!",MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
         }

         groupBoxDetButtons.Enabled = false;
         byte[] TxPacket = new byte[1];
         TxPacket[0] = Q_UART_GET_DET_STATES;
         byte[] result = RLC_SendPacket(TxPacket, true, 200);
         RLC_DetectorsStatesParse(result);

         DetectorsRefresh();
         groupBoxDetButtons.Enabled = true;
      }

      /// <summary>
      /// Starts a join at one selected free address. The controller first acknowledges the request.
      /// This handler then opens the port itself and waits up to 10 seconds for a join
      /// notification. If a detector joined, it reads that detector's parameters into the model.
      /// </summary>
      private void endpMenuItemJoinStart_Click(object sender, EventArgs e)
      {

         if(gridDetectors.SelectedRows.Count == 1)  // Открываем только если выделен единственный сповещатель
         {
            int nAddr = Convert.ToInt16(gridDetectors.SelectedRows[0].Cells["detAddr"].Value.ToString());

            if(rlc.Detectors[nAddr-1].Type == 0)
            {
               // The request is the command byte followed by the target address as one byte.
               byte[] TxPacket = new byte[2];
               TxPacket[0] = Q_UART_JOIN_ENDP_START;
               TxPacket[1] = (byte)nAddr;
               byte[] result = RLC_SendPacket(TxPacket, true, 200);
               if (result != null)
               {
                  // For a command byte c, the acknowledgement must start with c | 0x80 and hold at
                  // least two bytes.
                  if ((result[0] != (TxPacket[0] | 0x80)) || (result.Length < 2))
                  {
                     MessageBox.Show("Помилка при виконанні команди. Відповідь від RL не відповідає формату.", "Помилка!"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return;
                  }
                  // A nonzero second byte is the controller's error code, shown as two digits, for
                  // example 03.
                  if (result[1] != 0)
                  {
                     MessageBox.Show("Помилка при виконанні команди.\r\n RL повернув ErrorCode: " + result[1].ToString("D2") + ".", "Помилка!"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return;
                  }
               }
               else
               {
                  MessageBox.Show("Немає відповіді від RL.", "Помилка!"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
               }

               // Успешно отправили запрос к RL на присоединение.
               int sec_delay = 10;
               // SerialPort.ReadTimeout is in milliseconds. The port is opened before the wait
               // window starts so that timerBack, which checks serial1.IsOpen, can close the
               // window as soon as reply bytes arrive.
               serial1.ReadTimeout = 200;
               serial1.Open();
               // Waits up to 10 seconds. The window's three-byte early exit matches the shortest
               // notification accepted below.
               StartWaitWindow (null, sec_delay);
               // Необходимо подождать присоединения новых сповещателей
               result = RLC_ReadPacket();
               // Only one packet is read, and the port is closed straight after it.
               serial1.Close();

               try
               {
                  if (result != null)
                  {
                     // The notification must start with Q_UART_JOINED_ENDP_ADDR and hold at least
                     // three bytes. A bad or missing notification is reported through the catch
                     // block below.
                     if ((result[0] != Q_UART_JOINED_ENDP_ADDR) || (result.Length < 3))
                     {
                        throw (new Exception("Помилка при виконанні команди. Відповідь від RL не відповідає формату."));
                     }
                  }
                  else
                  {
                     throw (new Exception("Немає відповіді від RL."));
                  }

                  // A second byte of 0 means a detector joined. The two-byte packet is then reused
                  // to request that address's parameters. Any other value ends the handler with no
                  // message.
                  if (result[1] == 0)
                  {
                     // Присоединили новый сповещатель - считаем его параметры.
                     TxPacket[0] = Q_UART_GET_DET_N;
                     TxPacket[1] = (byte)nAddr;
                     result = RLC_SendPacket(TxPacket, true, 200);
                     if (result != null)
                     {
                        Det_N_ParamsParse (result);
                        DetectorsRefresh ();
                     }
                  }
               }
               catch (Exception ex)
               {
                  MessageBox.Show(ex.Message, "Помилка!"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
            }
            else
            {
               MessageBox.Show("Для привязки нового сповіщувача необхідно виділити вільну адресу!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
               return;
            }
         }
         else
         {
            MessageBox.Show("Для привязки нового сповіщувача необхідно виділити тільки одну вільну адресу!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
         }
      }

      private void endpMenuItemDelete_Click(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// After confirmation, asks the controller to delete every detector. The request gets a
      /// timeout of sec_delay * 1000, and the wait window opens after the reply, before the reply
      /// is checked. Any format error or missing reply is shown from the catch block. Otherwise the
      /// whole detector table is read again.
      /// </summary>
      private void buttonDetectorsDeleteAll_Click(object sender, EventArgs e)
      {
         if(MessageBox.Show("Ви дійсно бажаєте видалити всі сповіщувачі?","Увага!",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            int sec_delay = 4;
            byte[] TxPacket = new byte[1];
            TxPacket[0] = Q_UART_DELETE_ENDPS_ALL;             // Запрос на удаление всех адресованных сповещателей
            try
            {
               byte[] result = RLC_SendPacket(TxPacket, true, sec_delay * 1000);
               StartWaitWindow(null, sec_delay);
               if (result != null)
               {
                  if ((result[0] != (TxPacket[0] | 0x80)) || (result.Length < 2))
                  {
                     throw (new Exception("Помилка при виконанні команди. Відповідь від RL не відповідає формату."));
                  }
               }
               else
               {
                  throw (new Exception("Немає відповіді від RL."));
               }
               // Повторно считываем все установки (адреса 1..255)
               buttonDetRead_Click(null, null);
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message, "Помилка!"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
      }

      /// <summary>
      /// Same flow as deleting all detectors, but the command asks the controller to remove only
      /// lost detectors, and the table is then read again.
      /// </summary>
      private void buttonDetectorsDeleteLost_Click(object sender, EventArgs e)
      {
         if(MessageBox.Show("Ви дійсно бажаєте видалити всі втрачені сповіщувачі?","Увага!",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            int sec_delay = 4;
            byte[] TxPacket = new byte[1];
            TxPacket[0] = Q_UART_DELETE_ENDPS_LOST;            // Запрос на удаление всех адресованных и потерянных сповещателей
            try
            {
               byte[] result = RLC_SendPacket(TxPacket, true, sec_delay * 1000);
               StartWaitWindow(null, sec_delay);
               if (result != null)
               {
                  if ((result[0] != (TxPacket[0] | 0x80)) || (result.Length < 2))
                  {
                     throw (new Exception("Помилка при виконанні команди. Відповідь від RL не відповідає формату."));
                  }
               }
               else
               {
                  throw (new Exception("Немає відповіді від RL."));
               }
               // Повторно считываем все установки (адреса 1..255)
               buttonDetRead_Click(null, null);
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message, "Помилка!"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
      }

      /// <summary>
      /// Shows the grid columns for the checked view. RSSI shows the two RSSI columns, variables
      /// shows smoke, temperature and drift, and RF quality shows quality and the loss counter.
      /// Each branch hides the other views' columns, and with no button checked the columns stay as
      /// they are.
      /// </summary>
      private void radioButtonDetShowRSSI_CheckedChanged(object sender, EventArgs e)
      {
         if(radioButtonDetShowRSSI.Checked == true)
         {
            gridDetectors.Columns["detSmoke"].Visible = false;
            gridDetectors.Columns["detTemp"].Visible = false;
            gridDetectors.Columns["detDrift"].Visible = false;
            gridDetectors.Columns["detRFQuality"].Visible = false;
            gridDetectors.Columns["detLossCounter"].Visible = false;
            gridDetectors.Columns["detRSSIFromRL"].Visible = true;
            gridDetectors.Columns["detRSSIToRL"].Visible = true;
         }
         else
         {
            if(radioButtonDetShowVars.Checked == true)
            {
               gridDetectors.Columns["detSmoke"].Visible = true;
               gridDetectors.Columns["detTemp"].Visible = true;
               gridDetectors.Columns["detDrift"].Visible = true;
               gridDetectors.Columns["detRSSIFromRL"].Visible = false;
               gridDetectors.Columns["detRSSIToRL"].Visible = false;
               gridDetectors.Columns["detRFQuality"].Visible = false;
               gridDetectors.Columns["detLossCounter"].Visible = false;
            }
            else
            {
               if(radioButtonDetShowRFQuality.Checked == true)
               {
                  gridDetectors.Columns["detRFQuality"].Visible = true;
                  gridDetectors.Columns["detLossCounter"].Visible = true;
                  gridDetectors.Columns["detSmoke"].Visible = false;
                  gridDetectors.Columns["detTemp"].Visible = false;
                  gridDetectors.Columns["detDrift"].Visible = false;
                  gridDetectors.Columns["detRSSIFromRL"].Visible = false;
                  gridDetectors.Columns["detRSSIToRL"].Visible = false;
               }

            }
         }
 
      }

      private void radioButtonDetShowVars_CheckedChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Sends the command that clears configuration mode. The reply is not examined.
      /// </summary>
      private void menuItemRLC_SetNormMode_Click(object sender, EventArgs e)
      {
         byte[] TxPacket = new byte[1];
         TxPacket[0] = Q_UART_RLC_CLR_CONFIG_MODE;
         RLC_SendPacket(TxPacket, true, 200);
      }

      /// <summary>
      /// Sends the command that sets configuration mode. The reply is not examined.
      /// </summary>
      private void menuItemRLC_SetConfigMode_Click(object sender, EventArgs e)
      {
         byte[] TxPacket = new byte[1];
         TxPacket[0] = Q_UART_RLC_SET_CONFIG_MODE;
         RLC_SendPacket(TxPacket, true, 200);
      }

      private void timer2_Tick(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Applies the group chosen in comboBoxGroup to every selected row. Index 0 gives group 0;
      /// any other index parses the item text as a byte, so an item "7" gives 7.
      /// </summary>
      private void endpMenuItemSetGroup_Click(object sender, EventArgs e)
      {
         // Если номер группы = 0, то группу удаляем
         byte new_GroupNo = 0;
         if(comboBoxGroup.SelectedIndex != 0)
         {
            new_GroupNo = Convert.ToByte(comboBoxGroup.SelectedItem.ToString ());
         }

         int row_i = 0;

         foreach (DataGridViewRow row in gridDetectors.SelectedRows)
         {
            // Rows with a null device-name cell are skipped entirely. Rows with an empty name
            // still update the model, but their grid cell is left unchanged.
            if (row.Cells["detDevName"].Value != null)
            {
               if (row.Cells["detDevName"].Value.ToString() != "")
               {
                  if(new_GroupNo > 0)
                  {
                     row.Cells["detGroup"].Value = new_GroupNo; 
                  }
                  else
                  {
                     // Group 0 is shown as an empty cell rather than a zero.
                     row.Cells["detGroup"].Value = "";            // Удаляем группу
                  }
               }
               
               // Converts the 1-based grid address to the 0-based model index before storing the
               // group and marking the detector changed.
               row_i = Convert.ToInt16(row.Cells["detAddr"].Value)-1;
               rlc.Detectors[row_i].Fire2FromGroupNo = new_GroupNo;
               rlc.Detectors[row_i].fChanged = true;
            }

         }

      }

      /// <summary>
      /// Sets the selected detector's status to disabled in the model only. Nothing is sent to the
      /// controller here. Type 3 cannot be disabled, which the message calls a manual detector, and
      /// type 0 is a free address.
      /// </summary>
      private void endpMenuItemDisableEndPs_Click(object sender, EventArgs e)
      {
         if(gridDetectors.SelectedRows.Count == 1)
         {
            int nAddr = Convert.ToInt16(gridDetectors.SelectedRows[0].Cells["detAddr"].Value.ToString());
            if(rlc.Detectors[nAddr-1].Type != 0 && rlc.Detectors[nAddr-1].Type != 3)
            {
               // fChanged flags the disabled detector as modified.
               rlc.Detectors[nAddr - 1].ConfStatus = (byte)Detector_class.CONFIG_STATUS.ENDP_CONF_STATUS_CONF_DISABLED;
               rlc.Detectors[nAddr - 1].fChanged = true;
               DetectorsRefresh();
            }
            else
            {
               if(rlc.Detectors[nAddr - 1].Type == 3)
               {
                  MessageBox.Show("Неможливо відключити ручний сповіщувач!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
               }
               else
               {
                  MessageBox.Show("Сповіщувача з виділеною адресою не існує!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
               }
            }
         }
         else
         {
            MessageBox.Show("Для виконання цієї команди необхідно виділити тільки один сповіщувач!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
         }

      }

      /// <summary>
      /// Sets the selected detector's status to enabled in the model and redraws the grid. Only a
      /// free address, type 0, is refused.
      /// </summary>
      private void endpMenuItemEnableEndPs_Click(object sender, EventArgs e)
      {
         if(gridDetectors.SelectedRows.Count == 1)
         {
            int nAddr = Convert.ToInt16(gridDetectors.SelectedRows[0].Cells["detAddr"].Value.ToString());
            if(rlc.Detectors[nAddr-1].Type != 0)
            {
               // Any occupied address may be enabled again, including a manual one.
               rlc.Detectors[nAddr-1].ConfStatus = (byte)Detector_class.CONFIG_STATUS.ENDP_CONF_STATUS_ENABLED;
               rlc.Detectors[nAddr-1].fChanged = true;
               DetectorsRefresh();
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

      private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Builds a deletion mask of DETECTORS_MAX + 1 bytes. Byte 0 holds the command, and byte n is
      /// set to 1 for each selected address n that holds a detector. For example, selecting
      /// addresses 3 and 10 sets TxPacket[3] and TxPacket[10]. Free addresses in the selection are
      /// left at 0.
      /// </summary>
      private void buttonDetectorsDeleteSelected_Click(object sender, EventArgs e)
      {
         // Сформировать список сповещателей
         int rows_selected = 0;
         int deviceAddr = 0;
         byte[] TxPacket = new byte[RLC_class.DETECTORS_MAX+1];
         Array.Clear(TxPacket, 0, TxPacket.Length);
         if (gridDetectors.SelectedRows.Count >= 1)
         {
            for (int i = 0; i < gridDetectors.SelectedRows.Count; i++)
            {
               deviceAddr = Convert.ToInt16 (gridDetectors.SelectedRows[i].Cells["detAddr"].Value.ToString ());
               if(rlc.Detectors[deviceAddr-1].Type > 0)
               {
                  rows_selected++;
                  TxPacket[deviceAddr] = 1;
               }
            }

            if (MessageBox.Show ("Ви дійсно бажаєте видалити виділені сповіщувачі?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
               int sec_delay = 4;
               TxPacket[0] = Q_UART_DELETE_ENDPS;           // Запрос на удаление выборочных сповещателей
               try
               {
                  // Uses the same timeout, wait window, reply check and full re-read as the
                  // delete-all handler.
                  byte[] result = RLC_SendPacket(TxPacket, true, sec_delay * 1000);
                  StartWaitWindow (null, sec_delay);
                  if (result != null)
                  {
                     if ((result[0] != (TxPacket[0] | 0x80)) || (result.Length < 2))
                     {
                        throw (new Exception ("Помилка при виконанні команди. Відповідь від RL не відповідає формату."));
                     }
                  }
                  else
                  {
                     throw (new Exception ("Немає відповіді від RL."));
                  }
                  // Повторно считываем все установки (адреса 1..255)
                  buttonDetRead_Click (null, null);
               }
               catch (Exception ex)
               {
                  MessageBox.Show (ex.Message, "Помилка!"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
            }
         }
      }

      /// <summary>
      /// Sends the highlight command to the selected detectors through the shared helper, with an
      /// empty string as its second argument.
      /// </summary>
      private void buttonHighlightSelectedEndps_Click(object sender, EventArgs e)
      {
         SendCommandToSelectedDetectors(Q_UART_HIGHLIGHT_ENDPS, "");
      }

      /// <summary>
      /// Does the same as the diagnostic-variables branch of buttonDetectorsLoadVars_Click, without
      /// checking the radio buttons. It sends the diagnostic command, waits the returned seconds
      /// plus 2, then reads the values.
      /// </summary>
      private void buttonDevelopLoadVarsEndP_Click(object sender, EventArgs e)
      {
         int timeDelayed;
         byte[] TxPacket;

         if (rlc.DetectorsGetValidCount() == 0)
         {
            MessageBox.Show("Список приєднаних сповіщувачів пустий!", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
         }


         TxPacket = new byte[1];
         TxPacket[0] = Q_UART_GET_DET_DIAGNOSTIC;
         timeDelayed = SendSimpleCommandToRLC(TxPacket, false);
         if (timeDelayed == -1)
         {
            return;
         }
         timeDelayed = timeDelayed + 2;  // Добавить 2 сек. зазора

         StartWaitWindow("Була відіслана команда діагностики сповіщувачів.\r\nДо наступної операції потрібно витримати паузу " + timeDelayed.ToString() + "сек.", timeDelayed);

         buttonGetDiagnosticValues_Click(null, null);
      }

      /// <summary>
      /// Sends the hardware reset command to the controller. It passes false as the second argument
      /// to RLC_SendPacket, where the other requests here pass true.
      /// </summary>
      private void buttonRL_HWReset_Click(object sender, EventArgs e)
      {
         byte[] TxPacket = new byte[1];
         TxPacket[0] = Q_UART_RL_HW_RESET;
         RLC_SendPacket(TxPacket, false, 200);
      }

      private void combo_ChMode_SelectedIndexChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Disposes the form's component container only when called with disposing set to true, then
      /// lets the base Form release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
