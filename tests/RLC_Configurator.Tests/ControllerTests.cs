/*
 * Drives the real main form through a Rig that is connected on a fixed serial link to a device
 * process, and checks both what the form shows and which lines the device prints. Each test builds
 * its own Rig inside a using block, so the form and the process are torn down even when an
 * assertion fails. Message boxes are closed automatically and their texts pile up in rig.Boxes, so
 * a count of Boxes covers every box raised so far in the test, not only the last action. Device
 * lines are checked with DeviceSaid, which polls for up to three seconds.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RLC_Configurator.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void ChoosingAPortSetsItsLine()
        {
            // Rig(4) starts the device with four joined detectors and selects Rig.Link in the port
            // combo, which is what these assertions depend on.
            using (var rig = new Rig(4))
            {
                Assert.Equal(Rig.Link, rig.Form.serial1.PortName);
                Assert.Equal(115200, rig.Form.serial1.BaudRate);
                Assert.Equal(8, rig.Form.serial1.DataBits);
                Assert.Equal(Parity.None, rig.Form.serial1.Parity);
                Assert.Equal(StopBits.Two, rig.Form.serial1.StopBits);
                // Choosing a port sets up the line but does not report a connection; the status
                // text changes only after a search gets an answer.
                Assert.Equal("RL isn't connected", rig.Item("statusLabel1").Text);
            }
        }

        [Fact]
        public void SearchSelectsTheAnsweringPort()
        {
            using (var rig = new Rig(4))
            {
                // With the device answering on Rig.Link, the search leaves that port selected and
                // raises no box.
                rig.Menu("toolStripButtonCOMSearch");
                Assert.Equal(Rig.Link, ((ToolStripComboBox)rig.Item("toolStripComboBoxCOMPorts")).SelectedItem);
                Assert.Equal("RL connected to " + Rig.Link, rig.Item("statusLabel1").Text);
                Assert.Empty(rig.Boxes);
            }
        }

        [Fact]
        public void SearchWithNoAnswerSaysNotFound()
        {
            // Rig() with no count starts no device process and adds no port, so the search has
            // nothing to reach.
            using (var rig = new Rig())
            {
                rig.Menu("searchRLCMenuItem");
                // Single() also proves that exactly one box was raised.
                Assert.StartsWith("RLC not found!", rig.Boxes.Single());
                Assert.Equal("RL isn't connected", rig.Item("statusLabel1").Text);
            }
        }

        [Fact]
        public void ReadShowsTheControllerParameters()
        {
            using (var rig = new Rig(4))
            {
                // These values are the ones the device process reports for a freshly started
                // controller; the calibration test relies on the same 0x8333 word.
                rig.Click("buttonRLC_Read");
                Assert.Empty(rig.Boxes);
                Assert.Equal("0x1A2B3C4D", rig.Get<TextBox>("text_NetID").Text);
                Assert.Equal("v1.00 (build 2)", rig.Get<TextBox>("text_SWVersion").Text);
                Assert.Equal("v1.00", rig.Get<TextBox>("text_HWVersion").Text);
                Assert.Equal("20.05.2024", rig.Get<TextBox>("text_DateProd").Text);
                Assert.Equal("300", rig.Get<TextBox>("textEndp_LossDefTime").Text);
                Assert.Equal("0x8333", rig.Get<TextBox>("text_Freq").Text);
                Assert.Equal(1, rig.Get<ComboBox>("combo_RFChannel").SelectedIndex);
            }
        }

        [Fact]
        public void WriteSendsTheEditedParameters()
        {
            using (var rig = new Rig(4))
            {
                rig.Click("buttonRLC_Write");
                // A write before any read is refused with a box.
                Assert.Equal("Параметри не були прочитані!", rig.Boxes.Single());

                rig.Click("buttonRLC_Read");
                rig.Get<TextBox>("text_NetID").Text = "0x11223344";
                rig.Get<TextBox>("text_Addr").Text = "7";
                rig.Get<TextBox>("text_ObjectName").Text = "Склад О";
                rig.Get<CheckBox>("checkBoxRLFireRouting").Checked = true;
                rig.Get<TextBox>("textEndp_LossDefTime").Text = "50";
                rig.Click("buttonRLC_Write");
                // The loss time typed as 50 is shown as 280 straight after the write, and 280 is
                // also what reads back below, so the form replaces the entered value during the
                // write.
                Assert.Equal("280", rig.Get<TextBox>("textEndp_LossDefTime").Text);

                // Clearing NetID before the read proves that the value shown afterwards came from
                // the device and not from the box.
                rig.Get<TextBox>("text_NetID").Text = "";
                rig.Click("buttonRLC_Read");
                // Only the box from the refused first write is present; the successful write and
                // the reads add none.
                Assert.Single(rig.Boxes);
                Assert.Equal("0x11223344", rig.Get<TextBox>("text_NetID").Text);
                Assert.Equal("7", rig.Get<TextBox>("text_Addr").Text);
                // The name comes back padded with NUL characters, so they are trimmed before
                // comparing.
                Assert.Equal("Склад О", rig.Get<TextBox>("text_ObjectName").Text.TrimEnd('\0'));
                Assert.True(rig.Get<CheckBox>("checkBoxRLFireRouting").Checked);
                Assert.Equal("280", rig.Get<TextBox>("textEndp_LossDefTime").Text);

                // Adjacent escaped bytes (К О Л О = CA CE CB CE) come back whole; with no channel
                // or mode selected the later fields keep their places.
                rig.Get<TextBox>("text_ObjectName").Text = "КОЛО ЛЛ";
                rig.Get<ComboBox>("combo_RFChannel").SelectedIndex = -1;
                rig.Get<ComboBox>("combo_ChMode").SelectedIndex = -1;
                rig.Click("buttonRLC_Write");
                rig.Click("buttonRLC_Read");
                Assert.Single(rig.Boxes);
                Assert.Equal("КОЛО ЛЛ", rig.Get<TextBox>("text_ObjectName").Text.TrimEnd('\0'));
                // The channel still reads back as index 1, so a write with no channel selected
                // leaves the controller's channel as it was.
                Assert.Equal(1, rig.Get<ComboBox>("combo_RFChannel").SelectedIndex);
                Assert.Equal("7", rig.Get<TextBox>("text_Addr").Text);
            }
        }

        [Fact]
        public void ChangedChannelWithJoinedDetectorsWaitsBeforeWriting()
        {
            // Two joined detectors are enough to make a channel change wait before the write.
            using (var rig = new Rig(2))
            {
                rig.Menu("readAllFromRLCMenuItem");
                rig.Get<ComboBox>("combo_RFChannel").SelectedIndex = 3;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                rig.Click("buttonRLC_Write");
                // The write blocks for roughly 19 to 30 seconds before its box appears, so this
                // test takes at least 19 seconds.
                Assert.InRange(watch.ElapsedMilliseconds, 19000, 30000);
                Assert.StartsWith("Частотний канал був змінений", rig.Boxes.Single());
                // The parameter line shows that channel 3 reached the device after the wait.
                Assert.True(rig.DeviceSaid("set parameters: NetID 0x1A2B3C4D, channel 3, address 1, loss time 300"));
            }
        }

        [Fact]
        public void WriteAllFromTheMenuWritesControllerAndDetectors()
        {
            using (var rig = new Rig(4))
            {
                rig.Menu("readAllFromRLCMenuItem");
                rig.Get<TextBox>("text_NetID").Text = "0x55AA";
                // Row 0 is detector address 1; the context menu items act on the selected rows
                // without the menu being open.
                rig.Select(0);
                ((ToolStripTextBox)rig.Item("endpMenuItemObjNameText")).Text = "Hall";
                rig.Menu("endpMenuItemSetObjName");
                // One menu action writes the controller parameters and then the detectors, and
                // ends with "save detectors".
                rig.Menu("writeAllToRLCMenuItem");
                Assert.Empty(rig.Boxes);
                Assert.True(rig.DeviceSaid("set parameters: NetID 0x55AA, channel 1, address 1, loss time 300"));
                Assert.True(rig.DeviceSaid("set detector 1: status 2, group 0, name Hall"));
                Assert.True(rig.DeviceSaid("save detectors"));
            }
        }

        [Fact]
        public void NewNetIdIsAskedForAndShownInHex()
        {
            using (var rig = new Rig(4))
            {
                rig.Click("buttonRLC_Read");
                // Answer is returned by every box closed from now on; Cancel on the generate
                // prompt leaves the NetID unchanged.
                rig.Answer = DialogResult.Cancel;
                rig.Click("buttonGenNetID");
                Assert.Equal("0x1A2B3C4D", rig.Get<TextBox>("text_NetID").Text);
                rig.Answer = DialogResult.OK;
                rig.Click("buttonGenNetID");
                // One box for each click of the generate button, the cancelled one and the
                // accepted one.
                Assert.Equal(2, rig.Boxes.Count);
                Assert.Matches("^0x[0-9A-F]+$", rig.Get<TextBox>("text_NetID").Text);
                // The generated ID is random, so only its hex form and the fact that it changed
                // are checked.
                Assert.NotEqual("0x1A2B3C4D", rig.Get<TextBox>("text_NetID").Text);
            }
        }

        [Fact]
        public void CalibrationComputesAndWritesTheNewWord()
        {
            using (var rig = new Rig(4))
            {
                rig.Tab("tabPageRLCalibration");
                var kHz = rig.Get<TextBox>("textBoxFreq_K");
                // Pressing Return in the kHz box runs the computation; before any read it raises a
                // box, and the change button raises a second, identical one.
                Rig.Key(kHz, Keys.Return);
                rig.Click("buttonChangeFreqCalibr");
                Assert.Equal(new[] { "Потрібно прочитати параметри RLC!", "Потрібно прочитати параметри RLC!" }, rig.Boxes);

                rig.Tab("tabPageRL");
                rig.Click("buttonRLC_Read");
                rig.Tab("tabPageRLCalibration");
                rig.Click("buttonChangeFreqCalibr");
                // After a read, a change with an empty new-word box is refused.
                Assert.Equal("Нове калібровочне значення не вказане!", rig.Boxes.Last());

                rig.Get<TextBox>("textBoxFreq_M").Text = "868";
                kHz.Text = "120";
                Rig.Key(kHz, Keys.Return);
                // Here 868 MHz plus 120 kHz, on top of the read word 0x8333, gives 0x8293; the
                // change button then copies it into text_Freq and sends it to the device.
                Assert.Equal("0x8293", rig.Get<TextBox>("textBoxFreq_New").Text);
                rig.Click("buttonChangeFreqCalibr");
                Assert.Equal("0x8293", rig.Get<TextBox>("text_Freq").Text);
                Assert.True(rig.DeviceSaid("calibration word 0x8293"));

                // A current word outside 0x7000..0x8B00 is not a base: 0x8333 is.
                rig.Get<TextBox>("textBoxFreq_New").Text = "0x9000";
                rig.Click("buttonChangeFreqCalibr");
                rig.Tab("tabPageRL");
                rig.Click("buttonRLC_Read");
                Assert.Equal("0x9000", rig.Get<TextBox>("text_Freq").Text);
                Rig.Key(kHz, Keys.Return);
                Assert.Equal("0x8293", rig.Get<TextBox>("textBoxFreq_New").Text);
                // Three boxes: the two from before any read and the refused empty word; the 0x9000
                // write and the recompute raise none.
                Assert.Equal(3, rig.Boxes.Count);

                // An empty kHz box and a word that is not hex are reported, not thrown.
                kHz.Text = "";
                Rig.Key(kHz, Keys.Return);
                rig.Get<TextBox>("textBoxFreq_New").Text = "0x82G3";
                rig.Tab("tabPageRLCalibration");
                rig.Click("buttonChangeFreqCalibr");
                // Two more boxes, one for the empty kHz box and one for the word that is not hex,
                // and 0x9000 stays in text_Freq because nothing was written.
                Assert.Equal(5, rig.Boxes.Count);
                Assert.Equal("0x9000", rig.Get<TextBox>("text_Freq").Text);
            }
        }

        [Fact]
        public void TestCarrierModeAndResetReachTheController()
        {
            using (var rig = new Rig(4))
            {
                // Each action should make the device print a line naming the command it received.
                rig.Click("buttonRLCTestFreq");
                Assert.True(rig.DeviceSaid("test carrier"));
                rig.Click("buttonRL_HWReset");
                Assert.True(rig.DeviceSaid("hardware reset"));
                rig.Menu("menuItemRLC_SetConfigMode");
                Assert.True(rig.DeviceSaid("config mode"));
                rig.Menu("menuItemRLC_SetNormMode");
                Assert.True(rig.DeviceSaid("normal mode"));
                rig.Tab("tabPageRLCalibration");
                rig.Click("buttonRF_CalibrFreq");
                // The calibration button reaches the device asynchronously. The count of "test
                // carrier" lines is polled for up to 3 s, because DeviceSaid would already match
                // the first line.
                Rig.WaitFor(() => rig.DeviceLines.Count(l => l == "test carrier") == 2, 3000);
                Assert.Equal(2, rig.DeviceLines.Count(l => l == "test carrier"));
            }
        }
    }
}
