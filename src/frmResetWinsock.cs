/*
 * Dialog that, on its button, has CommonFunctions.SendCommand run netsh with "winsock reset" and
 * shows the returned text in the read-only answer box.
 */
using System;
using System.Windows.Forms;

namespace Smooth_Stepper_Config_App
{
    public partial class frmResetWinsock : Form
    {
        public frmResetWinsock()
        {
            InitializeComponent();
        }

        private void btnResetWinsock_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            txtAnswer.Text = cf.SendCommand("Reset Winsock", "winsock reset");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
