/*
 * Builds a title and one block of aligned "label : value" lines for a single board and passes both
 * to DetailsWindow's constructor, which shows them.
 */
using System;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Shows everything known of one SmoothStepper found by BOOTP in a DetailsWindow.
    /// </summary>
    public class DetailsWindowSmoothStepper : DetailsWindow
    {
        /// <summary>
        /// The options bytes are shown as spaced hex pairs; for example {0x35, 0x01} becomes "35
        /// 01". The packet count arrives already as text.
        /// </summary>
        public DetailsWindowSmoothStepper(int id, string mac, string ip, string name, string adapterType, string adapterIP, string bootpPackets, byte[] options)
            : base("Details for SmoothStepper " + mac,
                  "ID ....................... : " + id + "\r\n" +
                  "MAC Address .............. : " + mac + "\r\n" +
                  "IP Address ............... : " + ip + "\r\n" +
                  "Name ..................... : " + name + "\r\n" +
                  "Adapter Type ............. : " + adapterType + "\r\n" +
                  "Adapter IP ............... : " + adapterIP + "\r\n" +
                  "BOOTP Packets Received ... : " + bootpPackets + "\r\n" +
                  "BOOTP Options ............ : " + BitConverter.ToString(options).Replace("-", " ") + "\r\n")
        {
        }
    }
}
