using System;
using System.Windows.Forms;

namespace Smooth_Stepper_Config_App
{
    public partial class frmResetARP : Form
    {
        private WINDOWS_VERSION WindowsVersion = WINDOWS_VERSION.UNKNOWN;

        public frmResetARP(WINDOWS_VERSION WinVer)
        {
            InitializeComponent();
            WindowsVersion = WinVer;
        }

        /// <summary>
        /// Empties the ARP cache, so the PC asks the board for its MAC address again. XP's netsh
        /// has the arpcache command; Vista and later keep the ARP table as the IPv4 neighbors.
        /// </summary>
        private void btnResetARP_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            if (WindowsVersion == WINDOWS_VERSION.XP)
            { txtAnswer.Text = cf.SendCommand("Reset Windows ARP Table", "interface ip delete arpcache"); }
            else
            { txtAnswer.Text = cf.SendCommand("Reset Windows ARP Table", "interface ipv4 delete neighbors"); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
