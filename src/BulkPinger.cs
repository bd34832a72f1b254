using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Sweeps an adapter's subnet with pings, again and again, and lists every SmoothStepper that
    /// answers. A board with its BOOTP jumper removed sends no BOOTP request, so it is found here.
    /// </summary>
    public class BulkPinger
    {
        // Milliseconds each ping waits for its reply.
        public const int pingTimeout = 100;
        // Shared variables for communicating with parent thread
        private SmoothSteppersFound SmoothStepperCounter;

        /// <summary>
        /// These lists run in parallel: index i in each one describes the same board. The MAC is
        /// added last, so a reader that counts SmoothStepperMac finds the other lists filled.
        /// </summary>
        public List<int> SmoothStepperID = new List<int>();
        public List<string> SmoothStepperMac = new List<string>();
        public List<string> SmoothStepperIP = new List<string>();
        public List<string> SmoothStepperName = new List<string>();
        public List<string> SmoothStepperAdapterType = new List<string>();
        public List<string> SmoothStepperAdapterIP = new List<string>();
        public List<int> SmoothStepperPingsReturned = new List<int>();

        private bool KeepPinging
        {
            get;
            set;
        }

        // A call to this method ends the sweeps once the current ping has returned.
        public void EndPinger()
        {
            KeepPinging = false;
        }

        // A call to this method starts the thread that pings every host address of the adapter's
        // subnet, leaving out the network and broadcast addresses.
        public void StartBulkPing(SmoothSteppersFound SmoothStepperCount, string adapterIP, string subnetMask, string AdapterType)
        {
            // Parse throws on a bad address; the caller catches it.
            uint ip = ToNumber(IPAddress.Parse(adapterIP));
            uint mask = ToNumber(IPAddress.Parse(subnetMask));
            SmoothStepperCounter = SmoothStepperCount;
            KeepPinging = true;

            ThreadStart worker = delegate
            {
                Ping pinger = new Ping();
                while (KeepPinging)
                {
                    for (uint host = (ip & mask) + 1; KeepPinging && host < (ip | ~mask); host++)
                    {
                        IPAddress target = new IPAddress(new byte[] { (byte)(host >> 24), (byte)(host >> 16), (byte)(host >> 8), (byte)host });
                        try
                        {
                            if (pinger.Send(target, pingTimeout).Status != IPStatus.Success)
                                continue;
                            string mac = GetMacFromArpTable(target.ToString());
                            if (!UdpBootpListener.IsSmoothStepperMac(mac))
                                continue;
                            int known = SmoothStepperMac.IndexOf(mac);
                            if (known >= 0)
                            {
                                SmoothStepperPingsReturned[known] = SmoothStepperPingsReturned[known] + 1;
                            }
                            else
                            {
                                SmoothStepperID.Add(SmoothStepperCounter.NewSmoothSteppersFound());
                                SmoothStepperPingsReturned.Add(1);
                                SmoothStepperIP.Add(target.ToString());
                                // No name comes with a ping.
                                SmoothStepperName.Add("");
                                SmoothStepperAdapterIP.Add(adapterIP);
                                SmoothStepperAdapterType.Add(AdapterType);
                                SmoothStepperMac.Add(mac);
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Ping of {0} failed: {1}", target, e.Message);
                        }
                    }
                    Thread.Sleep(500);
                }
            };
            // Create and start the worker thread
            Thread workerThread = new Thread(worker) { IsBackground = true };
            workerThread.Start();
        }

        private static uint ToNumber(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        /// <summary>
        /// Runs "arp -a address" and gives the MAC it prints the way BootpPacket.GetMac writes it,
        /// such as "E8:E7:70:00:00:07", or "" when the table has none. Windows prints
        /// e8-e7-70-00-00-07 and Linux e8:e7:70:00:00:07.
        /// </summary>
        private static string GetMacFromArpTable(string address)
        {
            ProcessStartInfo arpStartInfo = new ProcessStartInfo("arp", "-a " + address);
            arpStartInfo.UseShellExecute = false;
            arpStartInfo.RedirectStandardOutput = true;
            arpStartInfo.CreateNoWindow = true;
            using (Process arp = Process.Start(arpStartInfo))
            {
                string answer = arp.StandardOutput.ReadToEnd();
                arp.WaitForExit();
                return Regex.Match(answer, "([0-9A-Fa-f]{2}[:-]){5}[0-9A-Fa-f]{2}").Value.Replace("-", ":").ToUpper();
            }
        }
    }
}
