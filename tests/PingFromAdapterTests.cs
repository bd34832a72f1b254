/*
 * Checks that the ping dialog starts a console ping from the chosen adapter and that OK saves the
 * edited address.
 */
using System.Net;
using System.Windows.Forms;
using Smooth_Stepper_Config_App.Properties;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    public class PingFromAdapterTests
    {
        [Fact]
        public void StartPingingRunsThePingConsoleAndSaveSettingsKeepsTheAddress()
        {
            Settings.Default.PingCheckIP = true;
            Settings.Default.PingCloseConsole = false;
            Settings.Default.PingAddressStringIP = "10.77.0.2";
            using (frmPing form = new frmPing(IPAddress.Parse("10.77.0.1"), WINDOWS_VERSION.W10))
            {
                form.Show();
                Field<Button>(form, "btnPing").PerformClick();
                // Waits on the cmd log because the ping runs in a separate process; -S sets the
                // adapter as the source. If the wait times out, the log is shown.
                Assert.True(WaitFor(() => Read(CmdLog).Contains("/C color 70 & ping 10.77.0.2 -S 10.77.0.1")), Read(CmdLog));

                Field<TextBox>(form, "txtIP").Text = "10.77.0.10";
                Field<Button>(form, "btnOK").PerformClick();
            }
            // Reload rereads the stored settings, so the checks see what OK saved and not only the
            // values in memory.
            Settings.Default.Reload();
            Assert.Equal("10.77.0.10", Settings.Default.PingAddressStringIP);
            Assert.True(Settings.Default.PingCheckIP);
        }
    }
}
