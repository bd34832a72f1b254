/*
 * Checks the firewall dialog for XP and for a later version. Step A first sends a delete for the
 * application's exceptions, then adds one rule on XP or four on later versions, which the netsh
 * state file keeps. RemoveFirewallExceptionForThisApplication must take them all out again, and
 * the reset menu item sends the reset command of that version.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    public class FirewallTests
    {
        [Theory]
        [InlineData(WINDOWS_VERSION.XP, "firewall delete allowedprogram", 1, "firewall reset")]
        [InlineData(WINDOWS_VERSION.W10, "advfirewall firewall delete rule name=Oblalin NCU Application", 4, "advfirewall reset")]
        public void StepAOpensThePortsExitRemovesThemAndResetFitsTheVersion(WINDOWS_VERSION version, string delete, int rules, string reset)
        {
            // The rules must name this assembly's file; in the state file "program=" plus the path
            // plus a tab matches only the whole path.
            string program = Assembly.GetAssembly(typeof(CommonFunctions)).Location;
            // CommonFunctions keeps its own static version, apart from the one passed to the
            // dialog, so it is set to the same value.
            SetWindowsVersion(version);
            try
            {
                using (frmConfigureFirewall form = new frmConfigureFirewall(version))
                {
                    form.Show();
                    string[] sent = LinesAddedBy(NetshLog, () => Field<Button>(form, "btnStepA").PerformClick());
                    // The first line sent is the delete; each line after it adds a rule.
                    Assert.StartsWith(delete, sent[0]);
                    Assert.Equal(rules, sent.Length - 1);

                    // Read from the netsh state, so the rules are checked as kept, not only as
                    // sent.
                    string[] kept = Read(NetshState).Split('\n').Where(rule => rule.Contains("name=Oblalin NCU Application")).ToArray();
                    Assert.Equal(rules, kept.Length);
                    Assert.Contains(kept, rule => rule.Contains("program=" + program + "\t"));
                    if (rules == 4)
                    {
                        Assert.Equal(2, kept.Count(rule => rule.Contains("protocol=udp")));
                        Assert.Equal(2, kept.Count(rule => rule.Contains("protocol=tcp")));
                    }

                    // Called on a new instance, not through the dialog.
                    new CommonFunctions().RemoveFirewallExceptionForThisApplication();
                    Assert.DoesNotContain("name=Oblalin NCU Application", Read(NetshState));

                    Assert.Equal(new[] { reset }, LinesAddedBy(NetshLog, () => Field<ToolStripMenuItem>(form, "resetFirewallToolStripMenuItem").PerformClick()));
                    Assert.Contains("Ok.", Field<TextBox>(form, "txtAnswer").Text);
                }
            }
            finally
            {
                // Puts the static version back so later tests don't run as this version.
                SetWindowsVersion(WINDOWS_VERSION.UNKNOWN);
            }
        }
    }
}
