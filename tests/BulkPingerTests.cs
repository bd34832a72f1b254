/*
 * Runs BulkPinger against the test network and checks that it lists only boards and stops on
 * EndPinger. The sweep covers the adapter's subnet. A board that answers gets one entry in each
 * parallel list, and its ping count keeps rising until the pinger is ended. The arp helper reads
 * the system ARP table to tell when the sweep has reached a host.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    public class BulkPingerTests
    {
        [Fact]
        public void SweepListsTheBoardBehindPc0AndCountsItsPingsUntilEnded()
        {
            SmoothSteppersFound counter = new SmoothSteppersFound();
            BulkPinger pinger = new BulkPinger();
            pinger.StartBulkPing(counter, "10.77.0.1", "255.255.255.248", "Ethernet");
            try
            {
                Assert.True(WaitFor(() => pinger.SmoothStepperMac.Count > 0));
                Assert.Equal(new[] { "E8:E7:70:00:00:07" }, pinger.SmoothStepperMac);
                Assert.Equal(new[] { "10.77.0.2" }, pinger.SmoothStepperIP);
                Assert.Equal(new[] { counter.GetNumberOfSmoothSteppersFound() }, pinger.SmoothStepperID);
                // A ping carries no name, so the board's name entry is an empty string.
                Assert.Equal(new[] { "" }, pinger.SmoothStepperName);
                Assert.Equal(new[] { "Ethernet" }, pinger.SmoothStepperAdapterType);
                Assert.Equal(new[] { "10.77.0.1" }, pinger.SmoothStepperAdapterIP);
                // A count above 1 shows the pinger keeps pinging a board it has listed.
                Assert.True(WaitFor(() => pinger.SmoothStepperPingsReturned[0] > 1));
            }
            finally
            {
                pinger.EndPinger();
            }
            // Two snapshots taken 1.5 s apart after EndPinger must match: the count has stopped,
            // and the board is still listed once.
            Thread.Sleep(1500);
            int pings = pinger.SmoothStepperPingsReturned[0];
            Thread.Sleep(1500);
            Assert.Equal(pings, pinger.SmoothStepperPingsReturned[0]);
            Assert.Single(pinger.SmoothStepperMac);
        }

        [Fact]
        public void HostThatIsNotABoardIsNotListed()
        {
            BulkPinger pinger = new BulkPinger();
            pinger.StartBulkPing(new SmoothSteppersFound(), "10.77.0.9", "255.255.255.248", "Ethernet");
            try
            {
                // The sweep has reached the host once arp knows its MAC.
                Assert.True(WaitFor(() => Arp("10.77.0.10").Contains("02:00:00:00:00:0a")));
                // Gives the pinger time to record the host, if it were going to.
                Thread.Sleep(1500);
                Assert.Empty(pinger.SmoothStepperMac);
            }
            finally
            {
                pinger.EndPinger();
            }
        }

        [Fact]
        public void AdapterWithoutAnAddressIsRefused()
        {
            // An empty address can't be parsed; ThrowsAny also accepts subclasses of
            // FormatException.
            Assert.ThrowsAny<FormatException>(() => new BulkPinger().StartBulkPing(new SmoothSteppersFound(), "", "0.0.0.0", "Unknown"));
        }

        private static string Arp(string address)
        {
            // Redirecting standard output needs UseShellExecute off; the output is read to its end
            // before the process is disposed.
            ProcessStartInfo info = new ProcessStartInfo("arp", "-an " + address) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process arp = Process.Start(info))
            {
                return arp.StandardOutput.ReadToEnd();
            }
        }
    }
}
