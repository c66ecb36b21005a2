/*
 * Checks that a form started without a device shows DETECTORS_MAX rows in each of its three grids,
 * numbered from 1, and that the Exit item disposes the form.
 */
using Xunit;

namespace RLC_Configurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsNumberedRowsForEverySlot()
        {
            using (var rig = new Rig())
            {
                foreach (var grid in new[] { "gridDetectors", "gridEndp", "gridCounters" })
                    Assert.Equal(RLC_class.DETECTORS_MAX, rig.Get<System.Windows.Forms.DataGridView>(grid).Rows.Count);
                for (int i = 0; i < RLC_class.DETECTORS_MAX; i++)
                {
                    Assert.Equal((i + 1).ToString(), rig.Cell("gridDetectors", "detAddr", i));
                    Assert.Equal((i + 1).ToString(), rig.Cell("gridEndp", "endpAddr", i));
                }
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (var rig = new Rig())
            {
                rig.Menu("toolStripMenuItemExit");
                // Exit disposes the form rather than only hiding it.
                Assert.True(rig.Form.IsDisposed);
            }
        }
    }
}
