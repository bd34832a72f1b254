using System;
using System.Windows.Forms;

namespace Smooth_Stepper_Config_App
{
    public partial class frmConfigureFirewall : Form
    {
        private WINDOWS_VERSION WindowsVersion = WINDOWS_VERSION.UNKNOWN;

        public frmConfigureFirewall(WINDOWS_VERSION WinVer)
        {
            InitializeComponent();
            WindowsVersion = WinVer;
        }

        /// <summary>
        /// Step A: opens the UDP and TCP ports for this program.
        /// </summary>
        private void btnStepA_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            cf.AddFirewallExceptionForThisApplication();
            txtAnswer.Text = "The Firewall rules for this program were sent to netsh; 'Firewall Details' lists them.";
        }

        /// <summary>
        /// XP's netsh has no advfirewall context, so it resets the older firewall.
        /// </summary>
        private void resetFirewallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            if (WindowsVersion == WINDOWS_VERSION.XP)
            { txtAnswer.Text = cf.SendCommand("Reset Windows Firewall to Default", "firewall reset"); }
            else
            { txtAnswer.Text = cf.SendCommand("Reset Windows Firewall to Default", "advfirewall reset"); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
