/*
 * Lists the machine's network adapters and hides the kinds the user's saved show-settings exclude.
 * For each remaining adapter it records the name, type, status, received byte count, first IPv4
 * and IPv6 addresses, IPv4 mask, first gateway, DHCP flag and a long text report.
 * DetectNetworkInterfaces clears the public lists and sends each adapter through a chain of nested
 * filter checks. Each adapter that passes adds one entry per list, with GetIPv4 and GetIPv6
 * picking addresses from its unicast collection. The per-adapter scratch fields are reset before
 * reuse, and each call replaces whatever the lists held before.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Linq;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Collects one entry per network adapter that passes the display filters into parallel public
    /// lists. An index into InterfaceName matches the same adapter in InterfaceType,
    /// InterfaceStatus, InterfaceBytesRX, InterfaceIP4, InterfaceIP6, InterfaceGateway,
    /// InterfaceSubnet, InterfaceDHCP, InterfaceInfo, Details and ScanForBootp.
    /// </summary>
    class NetworkInerfaces
    {
        /// <summary>
        /// NO_INTERFACES_FOUND is 0, so it is also the value a default-initialized DETECTION holds.
        /// </summary>
        public enum DETECTION { NO_INTERFACES_FOUND = 0, ERROR, INTERFACES_FOUND } ;
        /// <summary>
        /// Scratch text rebuilt for each recorded adapter: workerInterface receives its description
        /// and workerDetails accumulates its report before both are appended to InterfaceInfo and
        /// Details.
        /// </summary>
        string workerInterface = "";
        string workerDetails = "";
        int InterfacesTotal;
        /// <summary>
        /// Count of adapters recorded so far in the current call; it supplies the InterfacePosition
        /// values and decides the return value.
        /// </summary>
        int InterfacesAfterFilter;
        /// <summary>
        /// 1-based order of each recorded adapter among those that passed the filters, not its
        /// index in the system's adapter array.
        /// </summary>
        public List<int> InterfacePosition = new List<int>();
        public List<string> InterfaceType = new List<string>();
        public List<string> InterfaceStatus = new List<string>();
        /// <summary>
        /// Bytes received per adapter, taken from its IPv4 statistics and stored as decimal text.
        /// </summary>
        public List<string> InterfaceBytesRX = new List<string>();
        public List<string> InterfaceName = new List<string>();
        /// <summary>
        /// The adapter's Description per adapter, while InterfaceName holds its Name.
        /// </summary>
        public List<string> InterfaceInfo = new List<string>();
        /// <summary>
        /// Text of the first address of that family; empty when the adapter supports the protocol
        /// but has no such address, "----" when it does not support the protocol.
        /// </summary>
        public List<string> InterfaceIP4 = new List<string>();
        public List<string> InterfaceIP6 = new List<string>();
        /// <summary>
        /// One mask per adapter: the mask of its IPv4 address, or 0.0.0.0 when it has none.
        /// </summary>
        public List<string> InterfaceSubnet = new List<string>();
        public List<string> InterfaceGateway = new List<string>();
        public List<string> InterfaceDNS = new List<string>();
        /// <summary>
        /// The IPv4 DHCP setting per adapter; false when it cannot be read.
        /// </summary>
        public List<bool> InterfaceDHCP = new List<bool>();
        /// <summary>
        /// Multi-line report per adapter with CRLF line breaks: the description and its underline,
        /// then dotted label lines.
        /// </summary>
        public List<string> Details = new List<string>();
        /// <summary>
        /// False for loopback and tunnel adapters, true for every other recorded adapter.
        /// </summary>
        public List<bool> ScanForBootp = new List<bool>();
        /// <summary>
        /// Scratch fields that GetIPv4 and GetIPv6 fill through ref; both are reset before each
        /// adapter, so one adapter's address never carries over to the next.
        /// </summary>
        string ip4 = "";
        string ip6 = "";

        /// <summary>
        /// Rebuilds every list from the current adapters and the user's
        /// show-settings. Each adapter must pass every filter level to be recorded. A setting set
        /// to true lets its adapter kind through.
        /// </summary>
        public DETECTION DetectNetworkInterfaces()
        {
            // Clearing every list first keeps them aligned, and it means an early return leaves
            // them empty rather than holding the previous call's results.
            InterfacePosition.Clear();
            InterfaceType.Clear();
            InterfaceStatus.Clear();
            InterfaceBytesRX.Clear();
            InterfaceName.Clear();
            InterfaceInfo.Clear();
            InterfaceIP4.Clear();
            InterfaceIP6.Clear();
            InterfaceSubnet.Clear();
            InterfaceGateway.Clear();
            InterfaceDNS.Clear();
            InterfaceDHCP.Clear();
            Details.Clear();
            ScanForBootp.Clear();

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            // With no adapters the lists stay empty from the clears above.
            if (nics == null || nics.Length < 1)
            {
                return DETECTION.NO_INTERFACES_FOUND;
            }
            InterfacesAfterFilter = 0;
            InterfacesTotal = nics.Length;
            foreach (NetworkInterface adapter in nics)
            {
                // Properties are read for every adapter, including the ones the filters then skip.
                IPInterfaceProperties properties = adapter.GetIPProperties();
                InterfacesTotal++;
                workerDetails = "";
                workerInterface = "";
                // Each nested check hides one adapter kind unless its show-setting is true, and an
                // adapter reaches the recording block only by passing every level.
                if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowLoopback || adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowTunnel || adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    {
                        // Five Ethernet interface types are grouped under the one Ethernet
                        // setting.
                        if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowEthernet || (adapter.NetworkInterfaceType != NetworkInterfaceType.Ethernet &&
                            adapter.NetworkInterfaceType != NetworkInterfaceType.Ethernet3Megabit &&
                            adapter.NetworkInterfaceType != NetworkInterfaceType.FastEthernetFx &&
                            adapter.NetworkInterfaceType != NetworkInterfaceType.FastEthernetT &&
                            adapter.NetworkInterfaceType != NetworkInterfaceType.GigabitEthernet))
                        {
                            // Example: with NetworkAdapterShowWireless false, a Wireless80211
                            // adapter stops at this level and adds nothing to any list.
                            if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowWireless || adapter.NetworkInterfaceType != NetworkInterfaceType.Wireless80211)
                            {
                                // Bluetooth and virtual adapters are recognized by their Name, not
                                // their type, with two case-sensitive checks each. "Bluetooth" and
                                // "bluetooth" are caught, but a name such as "BLUETOOTH" passes.
                                if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowBluetooth || adapter.Name.IndexOf("Bluetooth") == -1)
                                {
                                    if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowBluetooth || adapter.Name.IndexOf("bluetooth") == -1)
                                    {
                                        if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowVirtual || adapter.Name.IndexOf("Virtual") == -1)
                                        {
                                            if (Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowVirtual || adapter.Name.IndexOf("virtual") == -1)
                                            {
                                                // The name is added first, and every other list
                                                // gains its entry further down this block, one per
                                                // adapter.
                                                InterfaceName.Add(adapter.Name);
                                                // Incremented before use, so the first recorded
                                                // adapter gets position 1 at the end of this block.
                                                InterfacesAfterFilter++;
                                                // The Description kept here becomes this adapter's
                                                // InterfaceInfo entry.
                                                workerInterface = adapter.Description;
                                                workerDetails = workerDetails + adapter.Description + "\r\n";
                                                // Underlines the description with one '=' per
                                                // character, so a 20-character description gets 20
                                                // '=' signs.
                                                workerDetails = workerDetails + String.Empty.PadLeft(adapter.Description.Length, '=') + "\r\n";
                                                workerDetails = workerDetails + ("  Adapter ID .............................. : " + adapter.Id + "\r\n");
                                                workerDetails = workerDetails + ("  Interface type .......................... : " + adapter.NetworkInterfaceType + "\r\n");
                                                workerDetails = workerDetails + ("  Physical Address ........................ : " + adapter.GetPhysicalAddress().ToString() + "\r\n");
                                                workerDetails = workerDetails + ("  Operational status ...................... : " + adapter.OperationalStatus + "\r\n");
                                                workerDetails = workerDetails + ("  Receive Only ............................ : " + adapter.IsReceiveOnly + "\r\n");
                                                InterfaceType.Add(adapter.NetworkInterfaceType.ToString());
                                                InterfaceStatus.Add(adapter.OperationalStatus.ToString());
                                                long rx = adapter.GetIPv4Statistics().BytesReceived;
                                                InterfaceBytesRX.Add(rx.ToString());

                                                // Ends up "IPv4", "IPv6", "IPv4 IPv6" or empty,
                                                // depending on which protocols the adapter supports.
                                                string myStrIpVersion = "";
                                                ip4 = "";
                                                ip6 = "";
                                                // Either branch appends exactly one entry, keeping
                                                // InterfaceIP4 aligned with the other lists.
                                                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                                                {
                                                    myStrIpVersion = "IPv4";
                                                    GetIPv4(properties.UnicastAddresses, ref ip4);
                                                    InterfaceIP4.Add(ip4);
                                                }
                                                else
                                                {
                                                    InterfaceIP4.Add("----");
                                                }
                                                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                                                {
                                                    // A space is added only when IPv4 was already named,
                                                    // giving "IPv4 IPv6".
                                                    if (myStrIpVersion.Length > 0)
                                                    {
                                                        myStrIpVersion = myStrIpVersion + " ";
                                                    }
                                                    myStrIpVersion = myStrIpVersion + "IPv6";
                                                    GetIPv6(properties.UnicastAddresses, ref ip6);
                                                    InterfaceIP6.Add(ip6);
                                                }
                                                else
                                                {
                                                    InterfaceIP6.Add("----");
                                                }
                                                workerDetails = workerDetails + ("  IP version .............................. : " + myStrIpVersion + "\r\n");


                                                UnicastIPAddressInformationCollection uniCast = properties.UnicastAddresses;
                                                string subnet = "0.0.0.0";
                                                if (uniCast != null)
                                                {
                                                    // Long date with full day and month names in the
                                                    // current culture, and a 12-hour clock with an AM/PM
                                                    // designator.
                                                    string strDate = "dddd, MMMM dd, yyyy  hh:mm:ss tt";
                                                    foreach (UnicastIPAddressInformation uni in uniCast)
                                                    {
                                                        workerDetails = workerDetails + ("  Unicast Address ......................... : " + uni.Address + "\r\n");
                                                        workerDetails = workerDetails + ("     Prefix Origin ........................ : " + uni.PrefixOrigin + "\r\n");
                                                        workerDetails = workerDetails + ("     Suffix Origin ........................ : " + uni.SuffixOrigin + "\r\n");
                                                        workerDetails = workerDetails + ("     Duplicate Address Detection .......... : " + uni.DuplicateAddressDetectionState + "\r\n");
                                                        // Lifetimes are seconds remaining, so adding them to
                                                        // the current UTC time and converting to local time
                                                        // gives the moment each one runs out. A valid
                                                        // lifetime of 3600 prints a time one hour from now.
                                                        DateTime dt = DateTime.UtcNow + TimeSpan.FromSeconds(uni.AddressValidLifetime);
                                                        dt = dt.ToLocalTime();
                                                        workerDetails = workerDetails + ("     Valid Life Time ...................... : " + dt.ToString(strDate, CultureInfo.CurrentCulture) + "\r\n");
                                                        dt = DateTime.UtcNow + TimeSpan.FromSeconds(uni.AddressPreferredLifetime);
                                                        dt = dt.ToLocalTime();
                                                        workerDetails = workerDetails + ("     Preferred life time .................. : " + dt.ToString(strDate, CultureInfo.CurrentCulture) + "\r\n");
                                                        dt = DateTime.UtcNow + TimeSpan.FromSeconds(uni.DhcpLeaseLifetime);
                                                        dt = dt.ToLocalTime();
                                                        workerDetails = workerDetails + ("     DHCP Leased Life Time ................ : " + dt.ToString(strDate, CultureInfo.CurrentCulture) + "\r\n");

                                                        string mask = uni.IPv4Mask.ToString();
                                                        // The first mask that is not 0.0.0.0 is the
                                                        // IPv4 address's; IPv6 addresses have none.
                                                        if (mask != "0.0.0.0" && subnet == "0.0.0.0")
                                                        {
                                                            subnet = mask;
                                                        }
                                                    }
                                                }
                                                // Exactly one mask is appended per adapter, even
                                                // when the unicast collection is null.
                                                InterfaceSubnet.Add(subnet);
                                                workerDetails = workerDetails + ("  Multicast ............................... : " + adapter.SupportsMulticast + "\r\n");
                                                MulticastIPAddressInformationCollection multiCast = properties.MulticastAddresses;
                                                if (multiCast != null)
                                                {
                                                    foreach (IPAddressInformation multi in multiCast)
                                                    {
                                                        // The address is followed directly by "Transient "
                                                        // or by a single space, then by "DNS Eligible" when
                                                        // that flag is set. A non-transient, DNS-eligible
                                                        // ff02::1 reads "...: ff02::1 DNS Eligible".
                                                        string multiDetails = "  Multicast Address ....................... : " + multi.Address;
                                                        if (multi.IsTransient)
                                                        {
                                                            multiDetails = multiDetails + "Transient ";
                                                        }
                                                        else
                                                        {
                                                            multiDetails = multiDetails + " ";
                                                        }
                                                        if (multi.IsDnsEligible)
                                                        {
                                                            multiDetails = multiDetails + "DNS Eligible";
                                                        }
                                                        else
                                                        {
                                                            multiDetails = multiDetails ?? "";
                                                        }
                                                        workerDetails = workerDetails + multiDetails + "\r\n";
                                                    }
                                                }
                                                IPAddressInformationCollection anyCast = properties.AnycastAddresses;
                                                if (anyCast != null)
                                                {
                                                    foreach (IPAddressInformation any in anyCast)
                                                    {
                                                        // Anycast lines are built the same way as the
                                                        // multicast lines above.
                                                        string anyCast1 = "  Anycast Address ....................... : " + any.Address;
                                                        if (any.IsTransient)
                                                        {
                                                            anyCast1 = anyCast1 + "Transient ";
                                                        }
                                                        else
                                                        {
                                                            anyCast1 = anyCast1 + " ";
                                                        }
                                                        if (any.IsDnsEligible)
                                                        {
                                                            anyCast1 = anyCast1 + "DNS Eligible";
                                                        }
                                                        else
                                                        {
                                                            anyCast1 = anyCast1 ?? "";
                                                        }
                                                        workerDetails = workerDetails + anyCast1 + "\r\n";
                                                    }
                                                }

                                                // Loopback adapters are left out of BOOTP scanning
                                                // and get no DNS suffix, MTU, DNS or DNS-server
                                                // lines in their report.
                                                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                                                {
                                                    ScanForBootp.Add(false);
                                                }
                                                else
                                                {
                                                    // Windows VISTA adds a hidden tunnel network adapter named Microsoft ISATAP Adapter  
                                                    // this tunnel tries to generate Bootp requests, we don't want that                                                    
                                                    // On Windows 10 the adapter is named Teredo Tunneling Pseudo-Interface
                                                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                                                    {
                                                        ScanForBootp.Add(false);
                                                    }
                                                    else
                                                    {
                                                        // Every other recorded adapter is marked for BOOTP
                                                        // scanning.
                                                        ScanForBootp.Add(true);
                                                    }
                                                    workerDetails = workerDetails + ("  DNS suffix .............................. : " + properties.DnsSuffix + "\r\n");

                                                    // MTU is read only when IPv4 is supported, since it
                                                    // comes from the IPv4 properties.
                                                    if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                                                    {
                                                        IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();
                                                        workerDetails = workerDetails + ("  MTU...................................... : " + ipv4.Mtu + "\r\n");
                                                    }
                                                    workerDetails = workerDetails + ("  DNS enabled ............................. : " + properties.IsDnsEnabled + "\r\n");
                                                    workerDetails = workerDetails + ("  Dynamically configured DNS .............. : " + properties.IsDynamicDnsEnabled + "\r\n");
                                                    IPAddressCollection dnsAddresses = properties.DnsAddresses;
                                                    if (dnsAddresses != null)
                                                    {
                                                        foreach (IPAddress dns in dnsAddresses)
                                                        {
                                                            workerDetails = workerDetails + ("  DNS Servers ............................. : " + dns.ToString() + "\r\n");
                                                        }
                                                    }
                                                }

                                                try
                                                {
                                                    InterfaceGateway.Add(adapter.GetIPProperties().GatewayAddresses.FirstOrDefault().Address.ToString());
                                                    workerDetails = workerDetails + ("  Gateway ............................. : " +
                                                                    adapter.GetIPProperties().GatewayAddresses.FirstOrDefault().Address.ToString() + "\r\n");
                                                }
                                                catch
                                                {
                                                    InterfaceGateway.Add("0.0.0.0");
                                                    workerDetails = workerDetails + ("  Gateway ............................. : ----\r\n");
                                                }

                                                try
                                                {
                                                    // A failure while reading the IPv4 properties,
                                                    // including a null result, lands in the catch and
                                                    // records false, so the DHCP list still gets one
                                                    // entry for this adapter.
                                                    InterfaceDHCP.Add(adapter.GetIPProperties().GetIPv4Properties().IsDhcpEnabled);
                                                    workerDetails = workerDetails + ("  DHCP ............................. : " +
                                                                  adapter.GetIPProperties().GetIPv4Properties().IsDhcpEnabled + "\r\n");
                                                }
                                                catch
                                                {
                                                    InterfaceDHCP.Add(false);
                                                    workerDetails = workerDetails + ("  DHCP ............................. : FALSE\r\n");
                                                }

                                                // Example: with loopback hidden and adapters
                                                // Loopback, Ethernet and Wi-Fi in that order,
                                                // Ethernet gets position 1 and Wi-Fi position 2.
                                                InterfacePosition.Add(InterfacesAfterFilter);
                                                // Info and report are appended last, once the report
                                                // text is complete.
                                                InterfaceInfo.Add(workerInterface);
                                                Details.Add(workerDetails);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only recorded adapters count, so a machine whose adapters are all hidden also
            // reports NO_INTERFACES_FOUND.
            if (InterfacesAfterFilter > 0)
            {
                return DETECTION.INTERFACES_FOUND;
            }
            else
            {
                return DETECTION.NO_INTERFACES_FOUND;
            }
        }

        void GetIPv4(UnicastIPAddressInformationCollection uniCast, ref string ip4)
        {
            IPAddress ip = null;

            if (uniCast != null)
            {
                foreach (UnicastIPAddressInformation uni in uniCast)
                {
                    try
                    {
                        // Each address is round-tripped through its text form. A failed parse
                        // skips the entry, and any exception clears ip4 and moves on to the next
                        // entry.
                        if (IPAddress.TryParse(uni.Address.ToString(), out ip))
                        {
                            switch (ip.AddressFamily)
                            {
                                case AddressFamily.InterNetwork:
                                    // IP for network connection (internet, ipv4)
                                    ip4 = ip.ToString();
                                    return;
                                case AddressFamily.InterNetworkV6:
                                    // IP for network connection (internet, ipv6)
                                    ip4 = "";
                                    break;
                                default:
                                    ip4 = "";
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        ip4 = "";
                    }
                }
            }
        }
        void GetIPv6(UnicastIPAddressInformationCollection uniCast, ref string ip6)
        {
            IPAddress ip = null;

            if (uniCast != null)
            {
                foreach (UnicastIPAddressInformation uni in uniCast)
                {
                    try
                    {
                        if (IPAddress.TryParse(uni.Address.ToString(), out ip))
                        {
                            switch (ip.AddressFamily)
                            {
                                case AddressFamily.InterNetwork:
                                    // IP for network connection (internet, ipv4)
                                    ip6 = "";
                                    break;
                                case AddressFamily.InterNetworkV6:
                                    // IP for network connection (internet, ipv6)
                                    ip6 = ip.ToString();
                                    return;
                                default:
                                    ip6 = "";
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        ip6 = "";
                    }
                }
            }
        }
    }
}
