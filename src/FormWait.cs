using System;
using System.Windows.Forms;

namespace RLC_Configurator
{
    // The modal wait window: MainForm, which makes it, sets the labels and closes it when its countdown ends.
    public partial class FormWait : Form
    {
        public FormWait(MainForm mainForm)
        {
            InitializeComponent();
        }
    }
}
