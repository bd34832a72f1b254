/*
 * Drives the ARP reset, Winsock reset and About dialogs through their designer fields. The reset
 * tests click the button, compare the lines added to the netsh log and expect "Ok." in the answer
 * box. The About test compares the version label with the assembly's own version.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    public class AdvancedAndHelpTests
    {
        [Fact]
        public void ArpResetSendsTheCommandOfTheWindowsVersion()
        {
            // XP uses the arpcache command; W10 takes the other branch, which deletes the IPv4
            // neighbors instead.
            foreach (var expected in new[] { (WINDOWS_VERSION.XP, "interface ip delete arpcache"), (WINDOWS_VERSION.W10, "interface ipv4 delete neighbors") })
            {
                // Each version gets its own dialog, since the constructor fixes the version.
                using (frmResetARP form = new frmResetARP(expected.Item1))
                {
                    form.Show();
                    Assert.Equal(new[] { expected.Item2 }, LinesAddedBy(NetshLog, () => Field<Button>(form, "btnResetARP").PerformClick()));
                    Assert.Contains("Ok.", Field<TextBox>(form, "txtAnswer").Text);
                }
            }
        }

        [Fact]
        public void WinsockResetSendsWinsockResetAndShowsTheAnswer()
        {
            using (frmResetWinsock form = new frmResetWinsock())
            {
                form.Show();
                Assert.Equal(new[] { "winsock reset" }, LinesAddedBy(NetshLog, () => Field<Button>(form, "btnResetWinsock").PerformClick()));
                Assert.Contains("Ok.", Field<TextBox>(form, "txtAnswer").Text);
            }
        }

        [Fact]
        public void AboutShowsTheAssemblysVersion()
        {
            using (frmAboutBox form = new frmAboutBox())
            {
                // The label shows the form assembly's version after "Version ", so the expected
                // text is built the same way.
                string version = Assembly.GetAssembly(typeof(frmAboutBox)).GetName().Version.ToString();
                Assert.Equal("Version " + version, Field<Label>(form, "lblVersion").Text);
            }
        }
    }
}
