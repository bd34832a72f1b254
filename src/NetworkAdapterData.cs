/*
 * Holds one display row describing a network adapter: its ID, name, type, status, received byte
 * count, IPv4 address and extra info. A DHCP flag is turned into readable text in the constructor.
 */
using System;
using System.Windows;
using System.Management;

namespace Smooth_Stepper_Config_App
{
    class NetworkAdapterData
    {
        public int ID { get; set; }
        public string AdapterName { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string BytesRX { get; set; }
        public string Mode { get; set; }
        public string AdapterIP { get; set; }
        public string AdapterInfo { get; set; }

        public NetworkAdapterData(int adapterID, string adapterType, string adapterStatus, string bytesRx, bool adapterMode, string adapterName, string ipv4, string adapterInfo)
        {
            ID = adapterID;
            AdapterName = adapterName;
            Type = adapterType;
            Status = adapterStatus;

            // The boolean is not stored; only the text "DHCP" or "Static" is kept, so callers read
            // the mode as a string.
            if (adapterMode)
            {
                Mode = "DHCP";
            }
            else
            {
                Mode = "Static";
            }
            BytesRX = bytesRx;
            AdapterInfo = adapterInfo;
            AdapterIP = ipv4;
        }
    }
}
