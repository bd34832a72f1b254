/*
 * Checks the adapter scan with only virtual adapters shown. The constructor runs before each test
 * and sets the filters, so every test starts from the same settings. The first test scans twice to
 * show that the lists are rebuilt rather than added to, and that the BOOTP list stays as long as
 * the name list.
 */
using Smooth_Stepper_Config_App.Properties;
using Xunit;

namespace Smooth_Stepper_Config_App.Tests
{
    /// <summary>
    /// Mono describes only adapters without an address (see DESIGN.md), so the filters leave the
    /// test network's tun device Virtual7 alone.
    /// </summary>
    public class NetworkInerfacesTests
    {
        public NetworkInerfacesTests()
        {
            // Hides Ethernet and loopback adapters and shows virtual ones, which leaves Virtual7
            // as the only adapter listed.
            Settings.Default.NetworkAdapterShowEthernet = false;
            Settings.Default.NetworkAdapterShowLoopback = false;
            Settings.Default.NetworkAdapterShowVirtual = true;
        }

        [Fact]
        public void EveryListHoldsOneEntryPerAdapterAfterEachScan()
        {
            NetworkInerfaces adapters = new NetworkInerfaces();
            // A second scan on the same object must not double the entries.
            for (int scan = 0; scan < 2; scan++)
            {
                Assert.Equal(NetworkInerfaces.DETECTION.INTERFACES_FOUND, adapters.DetectNetworkInterfaces());
                Assert.Equal(new[] { "Virtual7" }, adapters.InterfaceName);
                // Virtual7 has no address, so its subnet reads 0.0.0.0.
                Assert.Equal(new[] { "0.0.0.0" }, adapters.InterfaceSubnet);
                Assert.Equal(adapters.InterfaceName.Count, adapters.ScanForBootp.Count);
            }
        }

        [Fact]
        public void HidingVirtualAdaptersHidesVirtual7()
        {
            // With virtual adapters hidden no adapter is left, so the scan reports
            // NO_INTERFACES_FOUND and leaves an empty list.
            Settings.Default.NetworkAdapterShowVirtual = false;
            NetworkInerfaces adapters = new NetworkInerfaces();
            Assert.Equal(NetworkInerfaces.DETECTION.NO_INTERFACES_FOUND, adapters.DetectNetworkInterfaces());
            Assert.Empty(adapters.InterfaceName);
        }
    }
}
