using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Smooth_Stepper_Config_App
{
    public class UdpBootpListener
    {
        // Variable for the port we listen to
        public const int listenPort = 67;
        // Shared variables for communicating with parent thread
        private SmoothSteppersFound SmoothStepperCounter;

        /// <summary>
        /// These lists run in parallel: index i in each one describes the same board, so every add
        /// must touch all eight lists.
        /// </summary>
        public List<int> SmoothStepperID = new List<int>();
        public List<string> SmoothStepperMac = new List<string>();
        public List<string> SmoothStepperIP = new List<string>();
        public List<string> SmoothStepperName = new List<string>();
        public List<string> SmoothStepperAdapterType = new List<string>();
        public List<string> SmoothStepperAdapterIP = new List<string>();
        public List<byte[]> SmoothStepperPayload = new List<byte[]>();
        public List<int> SmoothStepperBootpPacketsReceived = new List<int>();

        /// <summary>
        /// Cleared by EndListener, which also closes the socket, so the blocking Receive ends at
        /// once.
        /// </summary>
        private bool KeepUdpListen
        {
            get;
            set;
        }
        public bool UdpSocketOpen
        {
            get;
            set;
        }
        private BootpPacket BootP = new BootpPacket();
        /// <summary>
        /// Reused for every packet; GetMac and GetHostName overwrite them before each use.
        /// </summary>
        private string mac = "";
        private string name = "";
        private UdpClient udpListener;
        /// <summary>
        /// Only addresses starting with one of these two prefixes count as boards; GetMac yields
        /// upper-case hex joined by colons, such as "E8:E7:70:01:02:03", so the literals must keep
        /// that form.
        /// </summary>
        public static bool IsSmoothStepperMac(string mac)
        {
            return (mac.IndexOf("E8:E7:70:") == 0) || (mac.IndexOf("00:50:C2:EA:B") == 0);
        }

        // A call to this method closes the thread
        public void EndListener()
        {
            KeepUdpListen = false;
            // Frees adapter:67 for the next listener at once.
            udpListener?.Close();
        }

        // A call to this method starts the listening thread. The thread listens
        // for UDP packets, from the machines it connects to via ip, and writes
        // console output from the thread.
        public void StartListener(SmoothSteppersFound SmoothStepperCount, IPAddress ip, string AdapterType)
        {
            try
            {
                SmoothStepperCounter = SmoothStepperCount;
                // Local variables, that will be passed to the thread:
                IPEndPoint groupEP = new IPEndPoint(ip, listenPort);
                udpListener = new UdpClient(groupEP);
                KeepUdpListen = true;
                UdpSocketOpen = true;

                // Define a method for the thread to use to do its work
                ThreadStart worker = delegate
                {
                    // Receive blocks; EndListener closes the socket, which ends it with a
                    // SocketException.
                    while (KeepUdpListen)
                    {
                        // Catch an exceptions. Such exceptions are normal when the thread is stopped.
                        try
                        {
                            Console.WriteLine("Waiting for broadcast");
                            byte[] udpReceiveBytes = udpListener.Receive(ref groupEP);

                            // A packet under 300 bytes leaves the parser's fields from the
                            // previous packet, so it is skipped.
                            if (BootP.ProcessPacket(udpReceiveBytes, udpReceiveBytes.Length) != BootpPacket.Responses.OKAY)
                                continue;
                            BootP.GetMac(ref mac);
                            BootP.GetHostName(ref name);

                            
                            if (IsSmoothStepperMac(mac))
                            {
                                Console.WriteLine("\nReceived BOOTP from {0} ({1})\n", name, mac);
                                bool MacFound = false;
                                // A repeat request from a known address only raises its packet
                                // count; name, adapter and options stay as first seen.
                                for (int i = 0; i < SmoothStepperMac.Count; i++)
                                {
                                    if (SmoothStepperMac[i] == mac)
                                    {
                                        MacFound = true;
                                        SmoothStepperBootpPacketsReceived[i] = SmoothStepperBootpPacketsReceived[i]+1;
                                    }
                                }
                                if (!MacFound)
                                {
                                    SmoothStepperID.Add( SmoothStepperCounter.NewSmoothSteppersFound());
                                    SmoothStepperBootpPacketsReceived.Add( 1);
                                    SmoothStepperMac.Add(mac);
                                    // A placeholder address until one is known for the board.
                                    SmoothStepperIP.Add("*.*.*.*");
                                    SmoothStepperName.Add(name);
                                    SmoothStepperAdapterIP.Add(ip.ToString());
                                    SmoothStepperAdapterType.Add(AdapterType); 
                                    // Sized to match the parser's 64-byte options block; anything
                                    // shorter makes GetOptionsPayload return without copying.
                                    byte[] data = new byte[64];
                                    BootP.GetOptionsPayload(ref data, data.Length);
                                    SmoothStepperPayload.Add(data);
                                }
                            }
                            else
                            {
                                Console.WriteLine("\nIgnoring non SmoothStepper BOOTP from {0}\n", mac);
                            }
                        }
                        catch (ThreadInterruptedException)
                        {
                            break;
                        }
                        catch (SocketException)
                        {
                            // A socket error ends the loop, and the socket is then closed below.
                            break;
                        }
                    }
                    udpListener.Close();
                    UdpSocketOpen = false;
                };
                // Create and start the worker thread
                Thread workerThread = new Thread(worker) { IsBackground = true };
                workerThread.Start();
            }
            catch (Exception)
            {
                // Any failure during setup, such as the port being in use, goes to the caller, as
                // no thread starts.
                throw;
            }
        }
    }
}
