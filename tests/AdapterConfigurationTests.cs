/*
 * Checks that the adapter wizard turns its fields into one netsh "interface ip set address"
 * command for adapter pc0 when Apply is clicked. Each test opens the wizard, clicks Apply through
 * the designer field, and compares the lines added to the netsh log. The static case also covers
 * the gateway being appended and a bad mask sending nothing.
 */
using System.Net;
using System.Windows.Forms;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    public class AdapterConfigurationTests
    {
        private static ConfigureAdapterWizaard Open(bool dhcpEnabled)
        {
            ConfigureAdapterWizaard form = new ConfigureAdapterWizaard(0, "pc0", "veth", IPAddress.Parse("10.77.0.1"),
                IPAddress.Parse("255.255.255.248"), IPAddress.Any, dhcpEnabled);
            form.Show();
            return form;
        }

        private static string[] Apply(ConfigureAdapterWizaard form)
        {
            // Returns only the lines this one click appended, so earlier entries in the shared log
            // don't count.
            return LinesAddedBy(NetshLog, () => Field<Button>(form, "btnApply").PerformClick());
        }

        [Fact]
        public void StaticAddressIsSetThroughNetsh()
        {
            using (ConfigureAdapterWizaard form = Open(false))
            {
                Assert.Equal(new[] { "interface ip set address name=pc0 static 10.77.0.1 255.255.255.248" }, Apply(form));
                Assert.Contains("Ok.", Field<TextBox>(form, "txtAnswer").Text);

                // A typed gateway is added after the mask as a fourth value.
                Field<TextBox>(form, "txtGateway").Text = "10.77.0.6";
                Assert.Equal(new[] { "interface ip set address name=pc0 static 10.77.0.1 255.255.255.248 10.77.0.6" }, Apply(form));

                // A mask that doesn't parse stops the apply before netsh runs: no line is logged
                // and the answer text mentions IPv4.
                Field<TextBox>(form, "txtSubnet").Text = "not a mask";
                Assert.Empty(Apply(form));
                Assert.Contains("IPv4", Field<TextBox>(form, "txtAnswer").Text);
            }
        }

        [Fact]
        public void DhcpIsSetThroughNetsh()
        {
            using (ConfigureAdapterWizaard form = Open(true))
            {
                Assert.Equal(new[] { "interface ip set address name=pc0 dhcp" }, Apply(form));
            }
        }
    }
}
