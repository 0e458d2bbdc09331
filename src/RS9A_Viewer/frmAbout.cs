using System;
using System.Windows.Forms;

namespace RS9A_Viewer
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // frmMain hid itself before showing this box, so its owner is shown again here.
            this.Owner.Visible = true;
        }
    }
}
