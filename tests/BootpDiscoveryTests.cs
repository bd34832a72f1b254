/*
 * Plays a board toward the BOOTP listener and checks what it records, and also the packet parser's
 * length checks. Requests go over UDP to the adapter's address on the listener's port. The
 * listener fills parallel lists, one entry per board, with its MAC, name, adapter and ID, and
 * counts repeat requests. A second test shows that after EndListener a new listener on the same
 * address still receives.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static Smooth_Stepper_Config_App.Tests.Helpers;

namespace Smooth_Stepper_Config_App.Tests
{
    /// <summary>
    /// The test plays the board: it sends BOOTP requests to the adapter pc0 (10.77.0.1) on port 67.
    /// </summary>
    public class BootpDiscoveryTests
    {
        private static readonly IPAddress Adapter = IPAddress.Parse("10.77.0.1");

        /// <summary>
        /// Builds a 300-byte request, the shortest length ProcessPacket accepts. The MAC bytes go
        /// at offset 28 and the name at offset 44, where the listener reads them. Bytes from 236 on
        /// form the payload and hold their own index, so any shift would break the payload check.
        /// macPrefix changes only the first MAC byte.
        /// </summary>
        private static byte[] BootpRequest(byte lastMacByte, byte macPrefix = 0xE8)
        {
            byte[] packet = new byte[300];
            packet[0] = 1;
            packet[1] = 1;
            packet[2] = 6;
            new byte[] { macPrefix, 0xE7, 0x70, 0x01, 0x02, lastMacByte }.CopyTo(packet, 28);
            System.Text.Encoding.ASCII.GetBytes("ESS-TEST").CopyTo(packet, 44);
            for (int i = 236; i < 300; i++) packet[i] = (byte)i;
            return packet;
        }

        private static void Send(byte[] packet)
        {
            using (UdpClient board = new UdpClient())
            {
                // A new client per packet, sent to the adapter's own address.
                board.Send(packet, packet.Length, new IPEndPoint(Adapter, UdpBootpListener.listenPort));
            }
        }

        [Fact]
        public void ListenerListsEachBoardOnceAndCountsItsRequests()
        {
            // The listener takes each board's ID from this shared counter.
            SmoothSteppersFound counter = new SmoothSteppersFound();
            UdpBootpListener listener = new UdpBootpListener();
            listener.StartListener(counter, Adapter, "Ethernet");
            try
            {
                // Two requests carry the same MAC and one has a MAC starting with 0x02. The repeat
                // is counted on the first entry, and the 0x02 request adds no entry at all.
                Send(BootpRequest(3));
                Send(BootpRequest(4, macPrefix: 0x02));
                Send(BootpRequest(3));
                // Polls because the listener works on its own thread; the count of 2 is the two
                // requests from the MAC ending 03.
                Assert.True(WaitFor(() => listener.SmoothStepperBootpPacketsReceived.Count == 1 && listener.SmoothStepperBootpPacketsReceived[0] == 2));
                Assert.Equal(new[] { "E8:E7:70:01:02:03" }, listener.SmoothStepperMac);
                Assert.Equal(new[] { "ESS-TEST" }, listener.SmoothStepperName);
                Assert.Equal(new[] { "10.77.0.1" }, listener.SmoothStepperAdapterIP);
                Assert.Equal(new[] { "Ethernet" }, listener.SmoothStepperAdapterType);
                // The board's ID equals the counter's value once the listener has recorded it.
                Assert.Equal(new[] { counter.GetNumberOfSmoothSteppersFound() }, listener.SmoothStepperID);
                // The stored payload is offsets 236 to 299 of the request, 64 bytes.
                Assert.Equal(BootpRequest(3).Skip(236).ToArray(), listener.SmoothStepperPayload[0]);
            }
            finally
            {
                // Ends the listener even when an assertion throws, so the next test can bind the
                // port.
                listener.EndListener();
            }
        }

        [Fact]
        public void NewListenerOnTheSameAddressHearsRequestsAfterEndListener()
        {
            UdpBootpListener first = new UdpBootpListener();
            first.StartListener(new SmoothSteppersFound(), Adapter, "Ethernet");
            // Once it has heard a request, its worker waits in Receive for the next one.
            Send(BootpRequest(4));
            Assert.True(WaitFor(() => first.SmoothStepperMac.Count == 1));
            first.EndListener();
            // Mono binds UDP ports for reuse, so the end of the first socket is checked itself.
            Assert.True(WaitFor(() => !first.UdpSocketOpen, 2000), "the first listener still holds its socket");

            UdpBootpListener second = new UdpBootpListener();
            // Binds the same address and port that the first listener held.
            second.StartListener(new SmoothSteppersFound(), Adapter, "Ethernet");
            try
            {
                Send(BootpRequest(5));
                Assert.True(WaitFor(() => second.SmoothStepperMac.Count == 1), "the second listener heard nothing");
            }
            finally
            {
                second.EndListener();
            }
        }

        [Fact]
        public void PacketParserRefusesShortInput()
        {
            BootpPacket packet = new BootpPacket();
            // 299 bytes are one short of the 300 the parser needs.
            Assert.Equal(BootpPacket.Responses.MESSAGE_TOO_SHORT, packet.ProcessPacket(new byte[299], 299));
            Assert.Equal(BootpPacket.Responses.OKAY, packet.ProcessPacket(BootpRequest(3), 300));
            byte[] options = new byte[64];
            // A length of 63 is refused, and the options buffer is left all zero.
            Assert.Equal(BootpPacket.Responses.LENGTH_TOO_SHORT, packet.GetOptionsPayload(ref options, 63));
            Assert.Equal(new byte[64], options);
        }
    }
}
