/*
 * Tests the counters tab with its export, the event sniffer, the exchange log, and saving and
 * loading the whole configuration through dialogs answered by the Rig. The file tests set
 * rig.FilePath so that CloseBoxes fills in the save and open dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RLC_Configurator.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void CountersAreRequestedClearedAndExported()
        {
            using (var rig = new Rig(2))
            {
                rig.Tab("tabPageCounters");
                rig.Click("buttonDetGetCounters");
                // Counters cannot be requested before the detectors are read.
                Assert.Equal("Список приєднаних сповіщувачів пустий!", rig.Boxes.Single());
                rig.Menu("readAllDetectorsFromRLCMenuItem");

                rig.Click("buttonDetGetCounters");
                Assert.Single(rig.Boxes);
                // Row 1 is address 2; times are shown as days plus hours:minutes:seconds without
                // zero padding.
                Assert.Equal(new[] { "2", "SPR-10R", "1", "0 дн. 0:2:0", "0 дн. 0:1:30" }, new[] { "cnAddr", "cnDevName", "cnAlarm", "cnTestTime", "cnLostTime" }.Select(c => rig.Cell("gridCounters", c, 1)));
                Assert.Equal("1 дн. 1:0:0", rig.Cell("gridCounters", "cnAlarmTime", 1));
                // Only the day-and-hour prefix of the total time is checked; the rest is not
                // asserted.
                Assert.StartsWith("1 дн. 0:0:", rig.Cell("gridCounters", "cnTotalTime", 0));

                string path = Path.Combine(Environment.CurrentDirectory, "MyExport");
                // The export goes to MyExport in the current directory with no dialog; deleting it
                // first proves the export wrote it.
                File.Delete(path);
                rig.Click("buttonGridToXLS");
                var lines = File.ReadAllLines(path);
                Assert.Equal("Адреса\tТип\tОб'єкт\tПожежа\tЧас пожежі", string.Join("\t", lines[0].Split('\t').Take(5)));
                Assert.Equal("2\tSPR-10R\tRoom 2\t0\t0", string.Join("\t", lines[2].Split('\t').Take(5)));
                // A header line plus one line for each slot.
                Assert.Equal(RLC_class.DETECTORS_MAX + 1, lines.Length);

                rig.Click("buttonGridClear");
                // Clearing sets the counters to 0 instead of emptying the cells.
                Assert.Equal(new[] { "0", "0", "0" }, new[] { "cnTest", "cnAlarmTime", "cnTotalTime" }.Select(c => rig.Cell("gridCounters", c, 1)));
            }
        }

        [Fact]
        public void SnifferShowsLogItemsWhileOn()
        {
            using (var rig = new Rig(1))
            {
                rig.Tab("tabPageEventSniffer");
                var text = rig.Get<TextBox>("textSniff");
                rig.Get<CheckBox>("checkBoxSniffRSSIEnable").Checked = true;
                rig.Menu("ButtonSniffOn");
                // Waits up to 5 s for a PING_RET line to appear.
                Rig.WaitFor(() => text.Text.Contains("PING_RET"), 5000);
                Assert.Contains("RLC: ----START CYCLE----", text.Text);
                // RSSI, LQI and Att appear because the RSSI box was ticked before sniffing
                // started.
                Assert.Matches(@"ms 01 PING +RSSI:-51 LQI:41 Att:1", text.Text);

                // A second click on the same item turns sniffing off.
                rig.Menu("ButtonSniffOn");
                Assert.True(rig.DeviceSaid("logging off"));
                string stopped = text.Text;
                // A condition that is never true just pumps events for 1.2 s, so the text would
                // grow if logging were still on.
                Rig.WaitFor(() => false, 1200);
                Assert.Equal(stopped, text.Text);
                rig.Click("buttonTextSniffClear");
                Assert.Equal("", text.Text);
                Assert.Empty(rig.Boxes);
            }
        }

        [Fact]
        public void ExchangeLogKeepsFramesWhileTicked()
        {
            using (var rig = new Rig(1))
            {
                var log = rig.Get<TextBox>("text_Log");
                rig.Click("buttonRLC_Read");
                // With logging unticked, a read leaves the log empty.
                Assert.Equal("", log.Text);
                rig.Get<CheckBox>("checkBoxComPortLogEnable").Checked = true;
                rig.Click("buttonRLC_Read");
                // Each frame line starts with a millisecond time stamp and its direction.
                Assert.Matches(@"^\[\d\d:\d\d:\d\d\.\d{3}\] PC->cb ce 03 0e 00 00 \r\n\[\d\d:\d\d:\d\d\.\d{3}\] RL->cb ce 4c 8e ", log.Text);
                rig.Click("buttonClearLogCOM");
                Assert.Equal("", log.Text);
            }
        }

        [Fact]
        public void ConfigurationIsSavedAndLoadedBack()
        {
            using (var rig = new Rig(2))
            {
                rig.Menu("readAllFromRLCMenuItem");
                // A unique temp path; setting it makes CloseBoxes answer both the save and open
                // dialogs.
                rig.FilePath = Path.Combine(Path.GetTempPath(), "rlc-test-" + Guid.NewGuid().ToString("N") + ".bin");
                rig.Menu("saveAllRLCConfigDataToFileMenuItem");
                Assert.True(File.Exists(rig.FilePath));

                rig.Get<TextBox>("text_ObjectName").Text = "";
                // A fresh RLC_class and disabled items prove that the loaded file restores both
                // the data and the items.
                rig.Form.rlc = new RLC_class();
                rig.Item("writeAllToRLCMenuItem").Enabled = false;
                rig.Item("writeAllDetectorsToRLCMenuItem").Enabled = false;
                rig.Menu("loadAllRLCConfigDataFromFileMenuItem");

                Assert.Equal("Object 1", rig.Get<TextBox>("text_ObjectName").Text.TrimEnd('\0'));
                Assert.Equal("0x1A2B3C4D", rig.Get<TextBox>("text_NetID").Text);
                Assert.Equal("SPR-10R", rig.Cell("gridDetectors", "detDevName", 1));
                // Loading marks every detector as changed so it will be written.
                Assert.All(rig.Form.rlc.Detectors, d => Assert.True(d.fChanged));
                Assert.True(rig.Item("writeAllToRLCMenuItem").Enabled);
                Assert.True(rig.Item("writeAllDetectorsToRLCMenuItem").Enabled);
                Assert.Empty(rig.Boxes);

                // A controller that no longer holds these detectors refuses them: they stay changed.
                rig.Tab("tabPageEndPs");
                // The device drops all its detectors, and reloading the file marks them changed
                // again.
                rig.Click("buttonDetectorsDeleteAll");
                rig.Menu("loadAllRLCConfigDataFromFileMenuItem");
                rig.Menu("writeAllDetectorsToRLCMenuItem");
                Assert.StartsWith("Помилка запису сповіщувачів в RLC #003", rig.Boxes.Last());
                Assert.True(rig.Form.rlc.Detectors[0].fChanged);
                // No save command is sent after a refused detector write.
                Assert.False(rig.DeviceLines.Contains("save detectors"));

                // A .bin file that holds anything but a configuration is not read.
                using (var file = File.Create(rig.FilePath))
                    new BinaryFormatter().Serialize(file, new System.Collections.ArrayList { "Object 1" });
                // The SerializationException escapes the menu handler through PerformClick.
                Assert.Throws<SerializationException>(() => rig.Menu("loadAllRLCConfigDataFromFileMenuItem"));
                // Removed only here, so a failure earlier in the test leaves the temp file behind.
                File.Delete(rig.FilePath);
            }
        }
    }
}
