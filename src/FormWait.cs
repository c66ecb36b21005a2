using System;
using System.Windows.Forms;

namespace RLC_Configurator
{
    // The modal wait window: MainForm sets the labels and closes it when its countdown ends.
    public partial class FormWait : Form
    {
        private MainForm mainForm;

        public FormWait(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }
    }
}
