/*
 * Lets the user pick one ping target, keeps those choices in the application settings, and
 * launches the ping in a Windows command console. The constructor loads the saved checkbox states
 * and addresses into the controls, and btnOK_Click writes them back. The five MouseClick handlers
 * keep exactly one target checkbox ticked. btnPing_Click reads that choice, checks the typed
 * address, and builds the arguments for CMD.exe. The adapter address passed in by the caller is
 * shown in a read-only box and used as the ping source address.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

namespace Smooth_Stepper_Config_App
{
    public partial class frmPing : Form
    {
        /// <summary>
        /// Supplied by the caller and never changed here. It must not be null, since the
        /// constructor and btnPing_Click call ToString on it.
        /// </summary>
        IPAddress AdapterIpAddress;
        /// <summary>
        /// Decides whether btnPing_Click adds the "-S" source-address option; only
        /// WINDOWS_VERSION.XP leaves it out.
        /// </summary>
        private WINDOWS_VERSION WindowsVersion = WINDOWS_VERSION.UNKNOWN;

        public frmPing(IPAddress useAdapterIpAddress, WINDOWS_VERSION WinVer)
        {
            // Must run before the settings are copied in, because it creates the controls being
            // filled.
            InitializeComponent();

            this.Text = "Ping Window";
            AdapterIpAddress = useAdapterIpAddress;
            WindowsVersion = WinVer;

            // Load Settings:
            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckAdapterItself)
            { checkBoxPingAdapterItself.Checked = true; }
            else
            { checkBoxPingAdapterItself.Checked = false; }

            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckIP)
            { checkBoxPingIP.Checked = true; }
            else
            { checkBoxPingIP.Checked = false; }

            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckLoopback)
            { checkBoxPingLoopback.Checked = true; }
            else
            { checkBoxPingLoopback.Checked = false; }

            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckUrl)
            { checkBoxPingURL.Checked = true; }
            else
            { checkBoxPingURL.Checked = false; }

            // The PingCloseConsole setting is stored from and loaded into the Continuous Ping
            // checkbox.
            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingCloseConsole)
            { checkBoxContinousPing.Checked = true; }
            else
            { checkBoxContinousPing.Checked = false; }

            if (Smooth_Stepper_Config_App.Properties.Settings.Default.PingEssIp)
            { checkPingEssIp.Checked = true; }
            else
            { checkPingEssIp.Checked = false; }

            txtIP.Text = Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringIP;
            txtURL.Text = Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringURL;
            txtLoopback.Text = Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringLoopback;
            // The adapter box is filled from the constructor argument, not from settings, and
            // btnOK_Click does not save it.
            txtAdapterItself.Text = AdapterIpAddress.ToString();
        }

        /// <summary>
        /// Returns false as soon as a character is neither a letter, a digit, nor one of period,
        /// hyphen, colon, underscore, percent or space; a null or empty string returns true.
        /// </summary>
        private static bool IsSafePingTarget(string target)
        {
            if (target == null)
            { return true; }

            foreach (char c in target)
            {
                if (!(char.IsLetterOrDigit(c) || ".-:_% ".IndexOf(c) >= 0))
                { return false; }
            }
            return true;
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            // The argument string starts as "/C" or "/K", continues with "color 70 & ping", and
            // then gets the target, any source option and any continuous flag appended.
            string cmdprompt = "";

            string pingTarget;
            // Only the text box that the command will use is checked. The adapter and ESS boxes
            // are read-only, so they get an empty string, which always passes.
            if (checkBoxPingIP.Checked)
            { pingTarget = txtIP.Text; }
            else if (checkBoxPingURL.Checked)
            { pingTarget = txtURL.Text; }
            else if (checkBoxPingAdapterItself.Checked || checkPingEssIp.Checked)
            { pingTarget = ""; }
            else
            { pingTarget = txtLoopback.Text; }

            if (!IsSafePingTarget(pingTarget))
            {
                MessageBox.Show("The address to ping contains characters that are not allowed.");
                return;
            }

            // "/C" closes the console when ping finishes; "/K" keeps it open, which the continuous
            // mode needs to stay visible.
            if (!(checkBoxContinousPing.Checked))
            { cmdprompt = "/C color 70 & ping "; }
            else
            { cmdprompt = "/K color 70 & ping "; }

            // The checkboxes are tested in the same order as above, so the address that was
            // checked is the one used here.
            if (WindowsVersion == WINDOWS_VERSION.XP)
            {
                if (checkBoxPingIP.Checked)
                { cmdprompt += txtIP.Text; }
                else if (checkBoxPingURL.Checked)
                { cmdprompt += txtURL.Text; }
                else if (checkBoxPingAdapterItself.Checked)
                { cmdprompt += AdapterIpAddress.ToString(); }
                else if (checkPingEssIp.Checked)
                { cmdprompt += txtDefaultIpESS.Text; }
                else
                { cmdprompt += txtLoopback.Text; }
            }
            else
            {
                if (checkBoxPingIP.Checked)
                { cmdprompt += txtIP.Text + " -S " + AdapterIpAddress.ToString() + " "; }
                else if (checkBoxPingURL.Checked)
                { cmdprompt += txtURL.Text + " -S " + AdapterIpAddress.ToString() + " "; }
                else if (checkBoxPingAdapterItself.Checked)
                { cmdprompt += AdapterIpAddress.ToString() + " -S " + AdapterIpAddress.ToString() + " "; }
                else if (checkPingEssIp.Checked)
                { cmdprompt += txtDefaultIpESS.Text + " -S " + AdapterIpAddress.ToString() + " "; }
                else
                { cmdprompt += txtLoopback.Text; }
            }

            if (checkBoxContinousPing.Checked)
            {
                // The "/t" flag makes ping repeat until it is stopped in the console window.
                cmdprompt += " /t ";
            }

            // Starts the console and returns at once; nothing here waits for it or reads its
            // output.
            System.Diagnostics.Process.Start("CMD.exe", cmdprompt);
        }

        /// <summary>
        /// Wired to MouseClick, which fires after the click has already toggled the box.
        /// Re-checking it means a click on a ticked box cannot leave no target chosen. Setting
        /// CheckState in code does not raise MouseClick, so the handlers do not call each other.
        /// </summary>
        private void checkBoxPingURL_CheckedChanged(object sender, EventArgs e)
        {
            if (!(checkBoxPingURL.Checked))
            { checkBoxPingURL.Checked = true; }

            checkBoxPingIP.CheckState = CheckState.Unchecked;
            checkBoxPingLoopback.CheckState = CheckState.Unchecked;
            checkBoxPingAdapterItself.CheckState = CheckState.Unchecked;
            checkPingEssIp.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Same radio-style rule as the URL handler: this box ends up checked and the other four
        /// targets are cleared.
        /// </summary>
        private void checkBoxPingIP_CheckedChanged(object sender, EventArgs e)
        {
            if (!(checkBoxPingIP.Checked))
            { checkBoxPingIP.Checked = true; }

            checkBoxPingURL.CheckState = CheckState.Unchecked;
            checkBoxPingLoopback.CheckState = CheckState.Unchecked;
            checkBoxPingAdapterItself.CheckState = CheckState.Unchecked;
            checkPingEssIp.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Makes the loopback address the only selected target.
        /// </summary>
        private void checkBoxPingLoopback_CheckedChanged(object sender, EventArgs e)
        {
            if (!(checkBoxPingLoopback.Checked))
            { checkBoxPingLoopback.Checked = true; }

            checkBoxPingURL.CheckState = CheckState.Unchecked;
            checkBoxPingIP.CheckState = CheckState.Unchecked;
            checkBoxPingAdapterItself.CheckState = CheckState.Unchecked;
            checkPingEssIp.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Makes the adapter's own address the only selected target.
        /// </summary>
        private void checkBoxPingAdapterItself_CheckedChanged(object sender, EventArgs e)
        {
            if (!(checkBoxPingAdapterItself.Checked))
            { checkBoxPingAdapterItself.Checked = true; }

            checkBoxPingIP.CheckState = CheckState.Unchecked;
            checkBoxPingURL.CheckState = CheckState.Unchecked;
            checkBoxPingLoopback.CheckState = CheckState.Unchecked;
            checkPingEssIp.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Makes the fixed ESS address shown in txtDefaultIpESS the only selected target.
        /// </summary>
        private void checkPingEssIp_CheckedChanged(object sender, EventArgs e)
        {
            if (!(checkPingEssIp.Checked))
            { checkPingEssIp.Checked = true; }

            checkBoxPingIP.CheckState = CheckState.Unchecked;
            checkBoxPingURL.CheckState = CheckState.Unchecked;
            checkBoxPingLoopback.CheckState = CheckState.Unchecked;
            checkBoxPingAdapterItself.CheckState = CheckState.Unchecked;

        }

        /// <summary>
        /// Copies every checkbox and editable address into the settings and persists them with
        /// Save. The form stays open afterwards.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Save Setting Changes (if any were made):
            if (checkBoxPingAdapterItself.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckAdapterItself = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckAdapterItself = false; }

            if (checkBoxPingIP.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckIP = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckIP = false; }

            if (checkBoxPingURL.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckUrl = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckUrl = false; }

            if (checkBoxPingLoopback.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckLoopback = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckLoopback = false; }

            if (checkBoxPingAdapterItself.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckAdapterItself = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCheckAdapterItself = false; }

            if (checkBoxContinousPing.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCloseConsole = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingCloseConsole = false; }

            if (checkPingEssIp.Checked)
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingEssIp = true; }
            else
            { Smooth_Stepper_Config_App.Properties.Settings.Default.PingEssIp = false; }

            Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringIP = txtIP.Text;
            Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringURL = txtURL.Text;
            Smooth_Stepper_Config_App.Properties.Settings.Default.PingAddressStringLoopback = txtLoopback.Text;

            // Without this call the values above last only for the current run.
            Smooth_Stepper_Config_App.Properties.Settings.Default.Save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the cancel result for callers using ShowDialog before closing; any unsaved
            // edits are discarded.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
