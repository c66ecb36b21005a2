/*
 * Covers the detector tab: reading the joined detectors into gridDetectors, editing them through
 * the grid's context menu, deleting them, highlighting them, and showing measured values in
 * switchable column sets. Grid row r stands for detector address r + 1, so row 5 is the "Addr = 6"
 * slot. Device lines pile up over a test, so a count of "set detector" lines includes every write
 * made so far.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RLC_Configurator.Tests
{
    public class DetectorTests
    {
        /// <summary>
        /// Opens the detector tab and reads; the returned Rig is not disposed here, so callers wrap
        /// it in using to end the device process.
        /// </summary>
        static Rig ReadDetectors(int detectors = 4)
        {
            var rig = new Rig(detectors);
            rig.Tab("tabPageEndPs");
            rig.Click("buttonDetRead");
            return rig;
        }

        [Fact]
        public void ReadFillsTheJoinedRows()
        {
            using (var rig = ReadDetectors())
            {
                Assert.Empty(rig.Boxes);
                // With four joined detectors rows 0–3 are filled and row 4 is empty, because Cell
                // turns a null value into "".
                Assert.Equal(new[] { "SPD-10QR", "SPR-10R", "SPT-10QR", "SPD-10QR", "" }, Enumerable.Range(0, 5).Select(i => rig.Cell("gridDetectors", "detDevName", i)));
                Assert.Equal("v1.05", rig.Cell("gridDetectors", "detVersion", 0));
                Assert.Equal("100111", rig.Cell("gridDetectors", "detID", 0));
                Assert.Equal("Room 2", rig.Cell("gridDetectors", "detObjName", 1));
                Assert.Equal("Норма", rig.Cell("gridDetectors", "detState", 0));
                // The fourth detector is reported by the device with its link lost.
                Assert.Equal("Втрата зв'язку", rig.Cell("gridDetectors", "detState", 3));
                // A successful read enables the write-all-detectors item.
                Assert.True(rig.Item("writeAllDetectorsToRLCMenuItem").Enabled);
            }
        }

        [Fact]
        public void ReadAllDetectorsFromTheMenuFillsTheRows()
        {
            using (var rig = new Rig(2))
            {
                rig.Menu("readAllDetectorsFromRLCMenuItem");
                Assert.Equal("SPR-10R", rig.Cell("gridDetectors", "detDevName", 1));
                Assert.True(rig.Item("writeAllDetectorsToRLCMenuItem").Enabled);
            }
        }

        [Fact]
        public void ContextMenuEditsAreWrittenAndReadBack()
        {
            using (var rig = ReadDetectors())
            {
                var menu = rig.Get<DataGridView>("gridDetectors").ContextMenuStrip;
                rig.Select(5);
                // The menu is opened only to check the join item's text, which names the selected
                // free row's address (row 5 gives 6); DoEvents lets the opening handlers run.
                menu.Show(rig.Form, new Point(10, 10));
                Application.DoEvents();
                Assert.Equal("Прив'язати новий сповіщувач (Addr = 6)", rig.Item("endpMenuItemJoinStart").Text);
                menu.Close();

                rig.Select(0);
                var name = (ToolStripTextBox)rig.Item("endpMenuItemObjNameText");
                name.Text = "Кухня";
                rig.Menu("endpMenuItemSetObjName");
                rig.Select(2);
                name.Text = "Вхід";
                // Enter in the name box applies the name just as the set-name item does;
                // Control.OnKeyPress is protected, so it is called through reflection.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(name.TextBox, new object[] { new KeyPressEventArgs('\r') });
                rig.Select(1);
                ((ToolStripComboBox)rig.Item("comboBoxGroup")).SelectedIndex = 3;
                rig.Menu("endpMenuItemSetGroup");
                // Only row 0's name is checked here; the other edits are checked through device
                // lines after the write.
                Assert.Equal("Кухня", rig.Cell("gridDetectors", "detObjName", 0));

                // Row 1 is still selected and holds the manual SPR-10R, so disabling it is refused
                // with the first box.
                rig.Menu("endpMenuItemDisableEndPs");
                // Row 9 is an empty slot, so both disable and enable are refused with the same
                // box.
                rig.Select(9);
                rig.Menu("endpMenuItemDisableEndPs");
                rig.Menu("endpMenuItemEnableEndPs");
                Assert.Equal(new[] { "Неможливо відключити ручний сповіщувач!", "Сповіщувача з виділеною адресою не існує!", "Сповіщувача з виділеною адресою не існує!" }, rig.Boxes);
                rig.Select(0);
                rig.Menu("endpMenuItemDisableEndPs");
                // After the disable, row 0's icon cell holds a 16-pixel-wide image.
                Assert.Equal(16, ((Image)rig.Get<DataGridView>("gridDetectors")["detIcon", 0].Value).Width);

                // Detector 1 is sent with status 1 because it is disabled, and the other two with
                // status 2.
                rig.Click("buttonDetWrite");
                Assert.True(rig.DeviceSaid("set detector 1: status 1, group 0, name Кухня"));
                Assert.True(rig.DeviceSaid("set detector 2: status 2, group 3, name Room 2"));
                Assert.True(rig.DeviceSaid("set detector 3: status 2, group 0, name Вхід"));
                Assert.True(rig.DeviceSaid("save detectors"));
                // Exactly three set lines so far proves that the untouched fourth detector was not
                // written.
                Assert.Equal(3, rig.DeviceLines.Count(l => l.StartsWith("set detector")));

                // Row 0 is still selected; enabling it and writing all sends status 2 for detector
                // 1.
                rig.Menu("endpMenuItemEnableEndPs");
                rig.Menu("writeAllDetectorsToRLCMenuItem");
                Assert.True(rig.DeviceSaid("set detector 1: status 2, group 0, name Кухня"));

                // Reading back shows that the device kept the edits, and the box count stays at
                // the three refusals.
                rig.Click("buttonDetRead");
                Assert.Equal("Кухня", rig.Cell("gridDetectors", "detObjName", 0));
                Assert.Equal("3", rig.Cell("gridDetectors", "detGroup", 1));
                Assert.Equal("Вхід", rig.Cell("gridDetectors", "detObjName", 2));
                Assert.Equal(3, rig.Boxes.Count);
            }
        }

        [Fact]
        public void JoinFillsAFreeAddress()
        {
            using (var rig = ReadDetectors())
            {
                // Row 0 holds a joined detector, so a join there is refused.
                rig.Select(0);
                rig.Menu("endpMenuItemJoinStart");
                Assert.Equal("Для привязки нового сповіщувача необхідно виділити вільну адресу!", rig.Boxes.Single());

                rig.Select(5);
                // On the free row 5 the device joins a new detector into address 6 without another
                // box.
                rig.Menu("endpMenuItemJoinStart");
                Assert.Single(rig.Boxes);
                Assert.Equal("SPT-10QR", rig.Cell("gridDetectors", "detDevName", 5));
                Assert.Equal("Room 6", rig.Cell("gridDetectors", "detObjName", 5));
            }
        }

        [Fact]
        public void DeleteSelectedLostAndAll()
        {
            using (var rig = ReadDetectors())
            {
                rig.Select(0);
                // Deleting the selected row 0 empties only that row.
                rig.Click("buttonDetectorsDeleteSelected");
                Assert.Equal(new[] { "", "SPR-10R" }, new[] { 0, 1 }.Select(i => rig.Cell("gridDetectors", "detDevName", i)));
                // Deleting the lost detectors clears row 3 (address 4) and keeps row 2.
                rig.Click("buttonDetectorsDeleteLost");
                Assert.Equal(new[] { "SPT-10QR", "" }, new[] { 2, 3 }.Select(i => rig.Cell("gridDetectors", "detDevName", i)));
                rig.Click("buttonDetectorsDeleteAll");
                Assert.All(Enumerable.Range(0, 4), i => Assert.Equal("", rig.Cell("gridDetectors", "detDevName", i)));
                // Each of the three delete actions raises one box, answered with the rig's default
                // Yes, and the deletions go ahead.
                Assert.Equal(3, rig.Boxes.Count);
            }
        }

        [Fact]
        public void HighlightShowsInTheStateText()
        {
            using (var rig = new Rig(3))
            {
                rig.Tab("tabPageEndPs");
                // Before any read the list is empty, so show-all is refused.
                rig.Click("buttonShowAllDet");
                Assert.Equal("Список приєднаних сповіщувачів пустий!", rig.Boxes.Single());
                rig.Click("buttonDetRead");

                // Nothing lit: the controller's reply carries no wait time.
                rig.Click("buttonHideAllDet");
                Assert.True(rig.DeviceSaid("highlight off 0 detectors"));

                rig.Click("buttonShowAllDet");
                rig.Click("buttonDetectorsLoadState");
                // Loading the state adds the highlight note to the state text of each lit
                // detector.
                Assert.Equal("Норма, включ. підсвітка", rig.Cell("gridDetectors", "detState", 0));
                rig.Click("buttonHideAllDet");
                rig.Click("buttonDetectorsLoadState");
                Assert.Equal("Норма", rig.Cell("gridDetectors", "detState", 0));
                rig.Select(1);
                // Highlighting the selection lights only row 1.
                rig.Click("buttonHighlightSelectedEndps");
                rig.Click("buttonDetectorsLoadState");
                Assert.Equal(new[] { "Норма", "Норма, включ. підсвітка" }, new[] { 0, 1 }.Select(i => rig.Cell("gridDetectors", "detState", i)));
                // Only the box from the early refused show-all remains.
                Assert.Single(rig.Boxes);
            }
        }

        [Fact]
        public void ValuesFillEachView()
        {
            using (var rig = ReadDetectors())
            {
                var grid = rig.Get<DataGridView>("gridDetectors");
                rig.Click("buttonDetectorsLoadVars");
                // The values view is the default: smoke columns are shown and RSSI columns hidden.
                Assert.Equal(new[] { "8", "6" }, new[] { "detSmoke", "detDrift" }.Select(c => rig.Cell("gridDetectors", c, 0)));
                // The manual detector has no smoke levels: no percentages.
                Assert.Equal(new[] { "", "" }, new[] { "detSmoke", "detDrift" }.Select(c => rig.Cell("gridDetectors", c, 1)));
                Assert.True(grid.Columns["detSmoke"].Visible);
                Assert.False(grid.Columns["detRSSIFromRL"].Visible);

                // Checking a radio button switches the visible columns at once, without a reload.
                rig.Get<RadioButton>("radioButtonDetShowRSSI").Checked = true;
                Assert.False(grid.Columns["detSmoke"].Visible);
                Assert.True(grid.Columns["detRSSIToRL"].Visible);
                // The RSSI columns fill only after another load.
                rig.Click("buttonDetectorsLoadVars");
                Assert.Equal(new[] { "-57", "-58" }, new[] { "detRSSIFromRL", "detRSSIToRL" }.Select(c => rig.Cell("gridDetectors", c, 0)));
                Assert.Equal("3", rig.Cell("gridDetectors", "detLossCounter", 0));

                rig.Get<RadioButton>("radioButtonDetShowRFQuality").Checked = true;
                Assert.True(grid.Columns["detRFQuality"].Visible);
                Assert.False(grid.Columns["detRSSIToRL"].Visible);
                // Quality (RSSI + 90) / 6 for slots 1..3 is 5, 2 and 8: the yellow, pink and green bands.
                Assert.Equal(new[] { "5", "2", "8" }, Enumerable.Range(0, 3).Select(i => rig.Cell("gridDetectors", "detRFQuality", i)));
                // Each quality band gives its cell a different background colour.
                Assert.Equal(new[] { Color.LightYellow, Color.LightPink, Color.LightGreen }, Enumerable.Range(0, 3).Select(i => grid["detRFQuality", i].Style.BackColor));

                rig.Get<RadioButton>("radioButtonDetShowVars").Checked = true;
                Assert.True(grid.Columns["detSmoke"].Visible);
                Assert.False(grid.Columns["detRFQuality"].Visible);

                rig.Tab("tabPageEndPAdd");
                // The extended tab fills row 0 of gridEndp for detector 1.
                rig.Click("buttonDevelopLoadVarsEndP");
                Assert.Equal(new[] { "100", "200", "110", "2.99", "0.71" }, new[] { "endpNormLevel", "endpFireLevel", "endpCurLevel", "endpVbat", "endpRbat" }.Select(c => rig.Cell("gridEndp", c, 0)));
                Assert.Empty(rig.Boxes);

                // A slot emptied since keeps none of its values.
                rig.Tab("tabPageEndPs");
                rig.Select(0);
                rig.Click("buttonDetectorsDeleteSelected");
                // Deleting row 0 clears its loss counter and quality in gridDetectors, and its
                // level in gridEndp.
                Assert.Equal(new[] { "", "", "" }, new[] { rig.Cell("gridDetectors", "detLossCounter", 0), rig.Cell("gridDetectors", "detRFQuality", 0), rig.Cell("gridEndp", "endpCurLevel", 0) });
                // The quality cell loses its band colour and matches the neighbouring RSSI cell
                // again.
                Assert.Equal(grid["detRSSIToRL", 0].Style.BackColor, grid["detRFQuality", 0].Style.BackColor);
            }
        }
    }
}
