/*
 * Holds one display row for a discovered device: its ID, MAC, IP and info text, plus the type and
 * IP of the adapter it was seen on. Ping and BOOTP packet counts are kept as strings.
 */
using System.Windows;
using System.Management;

namespace Smooth_Stepper_Config_App
{
    class SmoothStepperData
    {
        public int ID { get; set; }
        public string SmoothStepperMAC { get; set; }
        public string SmoothStepperIP { get; set; }
        public string SmoothStepperInfo { get; set; }
        public string AdapterType { get; set; }
        public string AdapterIP { get; set; }
        public string SuccessfulPings { get; set; }
        public string BootP_Rxd { get; set; }

        /// <summary>
        /// Stores each argument as given, with no parsing or validation; the numeric counts arrive
        /// already formatted as strings.
        /// </summary>
        public SmoothStepperData(int smoothStepperID, string mac, string IP, string smoothStepperInfo, string adapterType, string adapterIP, string numberOfPingsReturned, string numberOfBootpPackets)
        {
            ID = smoothStepperID;
            SmoothStepperMAC = mac;
            SmoothStepperIP = IP;
            SmoothStepperInfo = smoothStepperInfo;
            AdapterIP = adapterIP;
            AdapterType = adapterType;
            SuccessfulPings = numberOfPingsReturned;
            BootP_Rxd = numberOfBootpPackets;
        }


    }
}
