/*
 * Detects the running Windows release once, shows it to the user, and uses it to choose between
 * two netsh command syntaxes for adding or removing inbound firewall rules for the executing
 * program. The detected release is kept in a static field shared by every instance, so
 * DetermineWindowsVersion must run before ShowWindowsVersion or either firewall method; until then
 * the value stays UNKNOWN and the firewall methods only log that they cannot proceed. Each
 * firewall change goes through SendCommand, which starts netsh with redirected output, logs the
 * command and its reply to the console, and swallows any failure.
 */
using System;
using System.Windows;
using System.Management;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Stateless apart from the static WindowsVersion field, so separate instances all see the same
    /// detected release.
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>
        /// Starts as UNKNOWN and is written only by DetermineWindowsVersion; static, so one
        /// detection serves every CommonFunctions instance.
        /// </summary>
        private static WINDOWS_VERSION WindowsVersion = WINDOWS_VERSION.UNKNOWN;
        public WINDOWS_VERSION GetWindowsVersion()
        {
            return WindowsVersion;
        }
        /// <summary>
        /// Classifies Environment.OSVersion in a fixed order: below XP, XP, version 10 or higher,
        /// then the 6.x minor numbers, storing the result instead of returning it.
        /// </summary>
        public void DetermineWindowsVersion()
        {
            // **** Code to determine the windows version from microsoft

            // http://stackoverflow.com/questions/65888/what-is-the-best-way-to-determine-the-windows-version-in-c-sharp
            // http://msdn.microsoft.com/en-us/library/windows/desktop/dn481241(v=vs.85).aspx
            // http://msdn.microsoft.com/en-gb/library/windows/desktop/ms724834(v=vs.85).aspx

            if (!IsWinXPOrHigher())  //...optional programatic check for logging
            {
                // Any non-NT platform also fails the XP check, so it is recorded as PRE_XP rather
                // than UNKNOWN.
                WindowsVersion = WINDOWS_VERSION.PRE_XP;
                return;
            }

            // Reaching this point means NT with version 5.1 or higher; below 6.0 that can only be
            // the XP family, for example 5.1 or 5.2.
            if (!IsWinVistaOrHigher())  //...optional programatic check for logging
            {
                WindowsVersion = WINDOWS_VERSION.XP;
                return;
            }
            // Must come before the minor-number checks, because version 10.0 has Major >= 6 and
            // Minor == 0 and would otherwise be classified as VISTA_OR_SERVER_2008.
            if (IsWin10OrHigher())
            {
                WindowsVersion = WINDOWS_VERSION.W10;
                return;
            }
            // Only NT versions with Major from 6 to 9 reach this point.
            OperatingSystem osInfo = System.Environment.OSVersion;
            if (osInfo.Platform == PlatformID.Win32NT)
            {
                if (osInfo.Version.Major >= 6)
                {
                    // Windows Vista or greater:
                    if (osInfo.Version.Minor == 0)
                    {
                        WindowsVersion = WINDOWS_VERSION.VISTA_OR_SERVER_2008;
                    }
                    else if (osInfo.Version.Minor == 1)
                    {
                        WindowsVersion = WINDOWS_VERSION.W7_OR_SERVER_2008_R2;
                    }
                    else if (osInfo.Version.Minor == 2)
                    {
                        WindowsVersion = WINDOWS_VERSION.W8_0_OR_SERVER_2012;
                    }
                    else if (osInfo.Version.Minor >= 3)
                    {
                        // Catches 6.3 and any higher 6.x minor, so 6.3 maps to the 8.1 / Server
                        // 2012 R2 value.
                        WindowsVersion = WINDOWS_VERSION.W8_1_OR_SERVER_2012_R2;
                    }
                }
            }
            else
                WindowsVersion = WINDOWS_VERSION.UNKNOWN;
        }
        /// <summary>
        /// XP is NT 5.1, so 5.0 returns false and both 5.1 and 6.0 return true.
        /// </summary>
        private static bool IsWinXPOrHigher()
        {
            OperatingSystem os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) &&
                   (os.Version.Major > 5 || (os.Version.Major == 5 && os.Version.Minor >= 1));
        }
        private static bool IsWinVistaOrHigher()
        {
            OperatingSystem os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) &&
                   (os.Version.Major >= 6);  // Vista == version 6.0, XP == 5.1
        }
        private static bool IsWin10OrHigher()
        {
            OperatingSystem os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) &&
                   (os.Version.Major >= 10);
        }
        /// <summary>
        /// Builds a label from the cached value, not a fresh detection, then appends the runtime's
        /// own OSVersion text so the raw version number appears under the label.
        /// </summary>
        public void ShowWindowsVersion()
        {
            string myMessage = "";

            if (WindowsVersion == WINDOWS_VERSION.PRE_XP)
            {
                myMessage = "Windows version earlier than XP...\r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.XP)
            {
                myMessage = "Windows XP\r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.VISTA_OR_SERVER_2008)
            {
                myMessage = "Windows Vista or Server 2008 \r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.W7_OR_SERVER_2008_R2)
            {
                myMessage = "Windows 7 or Server 2008 R2\r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.W8_0_OR_SERVER_2012)
            {
                myMessage = "Windows 8.0 or Server 2012 \r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.W8_1_OR_SERVER_2012_R2)
            {
                myMessage = "Windows 8.1 or Server 2012 R2 \r\n";
            }
            else if (WindowsVersion == WINDOWS_VERSION.W10)
            {
                myMessage = "Windows 10 or greater\r\n";
            }
            else
            {
                // Covers UNKNOWN, including the case where DetermineWindowsVersion was never
                // called.
                myMessage = "Windows version could not be identified...\r\n";
            }

            OperatingSystem osInfo = System.Environment.OSVersion;

            myMessage = myMessage + osInfo.ToString();
            MessageBox.Show(myMessage, "Windows Version", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Replaces this program's firewall entries: it deletes the old entry, then adds new ones
        /// with the netsh syntax for the detected release. PRE_XP and UNKNOWN add nothing, and any
        /// exception is discarded.
        /// </summary>
        public void AddFirewallExceptionForThisApplication()
        {
            string title = "";

            try
            {
                // Get the running programs file path:
                string warp9ncuFilePathForFirewall = Assembly.GetExecutingAssembly().Location;
                // The rule targets the path of the executing assembly, so the rule follows the
                // program's current install location.
                Console.WriteLine("Oblalin NCU path = '" + warp9ncuFilePathForFirewall + "'" + Environment.NewLine);

                // Also true when DetermineWindowsVersion has not run yet.
                if (GetWindowsVersion() == WINDOWS_VERSION.UNKNOWN)
                {
                    Console.WriteLine("Unknown version of Windows... cannot proceed.");
                }
                else if (GetWindowsVersion() == WINDOWS_VERSION.XP)
                {
                    Console.WriteLine("Windows XP, Add Oblalin NCU Firewall exception:\r\n");

                    // First delete any previously added Firewall Exception:
                    title = "Remove old Oblalin NCU Firewall exception";
                    // Deleting first keeps repeated runs from leaving duplicate allowed-program
                    // entries for the same path.
                    SendCommand(title, "firewall delete allowedprogram program=\"" + warp9ncuFilePathForFirewall + "\"  profile=all ");
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine(Environment.NewLine);

                    // Add the new oblalin NCU to the Firewall Exception List:
                    title = "Add Oblalin NCU Firewall exception";
                    SendCommand(title, "firewall add allowedprogram program=\"" + warp9ncuFilePathForFirewall + "\" name=\"Oblalin NCU Application\" mode=enable scope=all profile=all");
                }
                else if ((GetWindowsVersion() == WINDOWS_VERSION.VISTA_OR_SERVER_2008) ||
                        (GetWindowsVersion() == WINDOWS_VERSION.W10) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W7_OR_SERVER_2008_R2) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W8_0_OR_SERVER_2012) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W8_1_OR_SERVER_2012_R2))
                {
                    Console.WriteLine("Windows Vista, 7, 8, 10 or Server, Add Oblalin NCU Firewall exceptions:\r\n" + Environment.NewLine);

                    // First delete any previously added Firewall Exception:
                    title = "Remove old Oblalin NCU Firewall exception";
                    // Deleting by rule name removes every rule with that name, including the
                    // protocol-specific and debugger-host rules added by earlier runs.
                    SendCommand(title, "advfirewall firewall delete rule name=\"Oblalin NCU Application\"");
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine(Environment.NewLine);

                    // Add the new oblalin NCU to the Firewall Exception List:
                    title = "Add Oblalin NCU Firewall exceptions";
                    // Inbound allow rules are per protocol, so one UDP rule and one TCP rule are
                    // added under the same name; that shared name is what the single delete by
                    // name relies on.
                    SendCommand(title, "advfirewall firewall add rule name=\"Oblalin NCU Application\" dir=in  action=allow program=\"" + warp9ncuFilePathForFirewall + "\" enable=yes profile=any protocol=udp interfacetype=any edge=deferuser ");
                    Console.WriteLine(Environment.NewLine);
                    SendCommand(title, "advfirewall firewall add rule name=\"Oblalin NCU Application\" dir=in  action=allow program=\"" + warp9ncuFilePathForFirewall + "\" enable=yes profile=any protocol=tcp interfacetype=any edge=deferuser ");

                    // Need to deal with the Visual Studio debugger process, need to grab everything between .vshost and .exe:
                    // Replace .exe with .vshost.exe
                    warp9ncuFilePathForFirewall = warp9ncuFilePathForFirewall.Replace(".exe", ".vshost.exe");

                    // Add the new oblalin NCU to the Firewall Exception List:
                    title = "Add Oblalin NCU Firewall exceptions";
                    // Replace changes every ".exe" in the path, so C:\app\Tool.exe becomes
                    // C:\app\Tool.vshost.exe. Both rules are added for that path whether or not
                    // the file exists.
                    SendCommand(title, "advfirewall firewall add rule name=\"Oblalin NCU Application\" dir=in  action=allow program=\"" + warp9ncuFilePathForFirewall + "\" enable=yes profile=any protocol=udp interfacetype=any edge=deferuser ");
                    Console.WriteLine(Environment.NewLine);
                    SendCommand(title, "advfirewall firewall add rule name=\"Oblalin NCU Application\" dir=in  action=allow program=\"" + warp9ncuFilePathForFirewall + "\" enable=yes profile=any protocol=tcp interfacetype=any edge=deferuser ");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs only the delete step of AddFirewallExceptionForThisApplication, with the same
        /// release check, so it removes what that method added.
        /// </summary>
        public void RemoveFirewallExceptionForThisApplication()
        {
            string title = "";

            try
            {
                // Get the running programs file path:
                string warp9ncuFilePathForFirewall = Assembly.GetExecutingAssembly().Location;
                Console.WriteLine("Oblalin NCU path = '" + warp9ncuFilePathForFirewall + "'" + Environment.NewLine);

                if (GetWindowsVersion() == WINDOWS_VERSION.UNKNOWN)
                {
                    Console.WriteLine("Unknown version of Windows... cannot proceed.");
                }
                else if (GetWindowsVersion() == WINDOWS_VERSION.XP)
                {
                    Console.WriteLine("Windows XP, Add Oblalin NCU Firewall exception:\r\n");

                    // First delete any previously added Firewall Exception:
                    title = "Remove old Oblalin NCU Firewall exception";
                    SendCommand(title, "firewall delete allowedprogram program=\"" + warp9ncuFilePathForFirewall + "\"  profile=all ");
                }
                else if ((GetWindowsVersion() == WINDOWS_VERSION.VISTA_OR_SERVER_2008) ||
                        (GetWindowsVersion() == WINDOWS_VERSION.W10) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W7_OR_SERVER_2008_R2) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W8_0_OR_SERVER_2012) ||
                         (GetWindowsVersion() == WINDOWS_VERSION.W8_1_OR_SERVER_2012_R2))
                {
                    Console.WriteLine("Windows Vista, 7, 8, 10 or Server, Add Oblalin NCU Firewall exceptions:\r\n" + Environment.NewLine);

                    // First delete any previously added Firewall Exception:
                    title = "Remove old Oblalin NCU Firewall exception";
                    // One delete by name clears the UDP, TCP and .vshost.exe rules together.
                    SendCommand(title, "advfirewall firewall delete rule name=\"Oblalin NCU Application\"");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// netsh needs elevation to change firewall rules. Any failure is swallowed; the caller gets
        /// netsh's answer, or "" when netsh could not be run.
        /// </summary>
        public string SendCommand(string title, string command)
        {
            // Stays empty if the process fails to start or an exception is thrown before output is
            // read.
            string answer = "";
            try
            {
                Process proc = new Process();

                ProcessStartInfo firewallProcessStartInfo = new ProcessStartInfo("netsh", "");
                firewallProcessStartInfo.Arguments = command + " ";
                // Output redirection only works when the shell is not used to launch the process.
                firewallProcessStartInfo.UseShellExecute = false;
                proc.StartInfo = firewallProcessStartInfo;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.Start();
                Console.WriteLine("netsh " + command + "\r\n");
                // Reading all output before WaitForExit keeps netsh from blocking on a full output
                // pipe while this thread waits for it to exit.
                answer = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                proc.Dispose();
                Console.WriteLine(answer);
            }
            catch (Exception)
            {
            }
            return answer;
        }  // End of SendCommand
    }
}
