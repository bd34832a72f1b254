/*
 * Fills the form once from the adapter's current settings, then on Apply builds one netsh
 * "interface ip set address" command and shows the text that CommonFunctions.SendCommand returns.
 * In static mode all three fields are checked before any command is built, so bad input sends
 * nothing.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Sets the adapter's IPv4 address through netsh: by DHCP, or a static address, subnet mask
    /// and gateway.
    /// </summary>
    public partial class ConfigureAdapterWizaard : Form
    {
        private string AdapterName;

        /// <summary>
        /// Address, subnet and gateway must be non-null, since each is shown through ToString.
        /// </summary>
        public ConfigureAdapterWizaard(int adapterIndex, string adapterName, string adapterInfo, IPAddress address, IPAddress subnet, IPAddress gateway, bool dhcpEnabled)
        {
            InitializeComponent();

            AdapterName = adapterName;
            lblAdapter.Text = "Adapter: " + adapterName + "\r\n" + adapterInfo;
            // Exactly one radio button starts checked, matching the adapter's current DHCP state.
            rbDHCP.Checked = dhcpEnabled;
            rbStatic.Checked = !dhcpEnabled;
            txtAddress.Text = address.ToString();
            txtSubnet.Text = subnet.ToString();
            txtGateway.Text = gateway.ToString();
        }

        private static bool IsIPv4(string text, out IPAddress address)
        {
            return IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetwork;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The quotes keep a name with spaces as one argument, such as name="Ethernet 2".
            string command = "interface ip set address name=\"" + AdapterName + "\" ";
            if (rbDHCP.Checked)
            {
                command += "dhcp";
            }
            else
            {
                IPAddress address, subnet, gateway;
                // The checks short-circuit, so the first bad field stops the rest. TryParse also
                // accepts IPv6 text, which the family test rejects.
                if (!IsIPv4(txtAddress.Text, out address) || !IsIPv4(txtSubnet.Text, out subnet) || !IsIPv4(txtGateway.Text, out gateway))
                {
                    txtAnswer.Text = "The IP address, subnet mask and gateway must each be an IPv4 address, such as 10.9.9.1. Nothing was changed.";
                    return;
                }
                command += "static " + address + " " + subnet;
                // A gateway of 0.0.0.0 means the adapter has none, and netsh is given no gateway.
                if (!gateway.Equals(IPAddress.Any))
                { command += " " + gateway; }
            }
            CommonFunctions cf = new CommonFunctions();
            txtAnswer.Text = cf.SendCommand("Adapter Configuration", command);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
