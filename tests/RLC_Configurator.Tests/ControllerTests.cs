using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RLC_Configurator.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void SearchSelectsTheAnsweringPort()
        {
            using (var rig = new Rig(4))
            {
                rig.Menu("toolStripButtonCOMSearch");
                Assert.Equal(Rig.Link, ((ToolStripComboBox)rig.Item("toolStripComboBoxCOMPorts")).SelectedItem);
                Assert.Equal("RL connected to " + Rig.Link, rig.Item("statusLabel1").Text);
                Assert.Empty(rig.Boxes);
            }
        }

        [Fact]
        public void ReadShowsTheControllerParameters()
        {
            using (var rig = new Rig(4))
            {
                rig.Click("buttonRLC_Read");
                Assert.Empty(rig.Boxes);
                Assert.Equal("0x1A2B3C4D", rig.Get<TextBox>("text_NetID").Text);
                Assert.Equal("v1.00 (build 2)", rig.Get<TextBox>("text_SWVersion").Text);
                Assert.Equal("v1.00", rig.Get<TextBox>("text_HWVersion").Text);
                Assert.Equal("300", rig.Get<TextBox>("textEndp_LossDefTime").Text);
                Assert.Equal("0x8333", rig.Get<TextBox>("text_Freq").Text);
                Assert.Equal(1, rig.Get<ComboBox>("combo_RFChannel").SelectedIndex);
            }
        }
    }
}
