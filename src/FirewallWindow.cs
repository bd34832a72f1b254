namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Shows netsh's listing of this program's Firewall rules in a DetailsWindow.
    /// </summary>
    public class FirewallWindow : DetailsWindow
    {
        public FirewallWindow() : base("Firewall Details", GetFirewallRules())
        {
        }

        /// <summary>
        /// XP's netsh lists allowed programs; Vista and later list the rules by their name.
        /// </summary>
        private static string GetFirewallRules()
        {
            CommonFunctions cf = new CommonFunctions();
            if (cf.GetWindowsVersion() == WINDOWS_VERSION.XP)
                return cf.SendCommand("Firewall Details", "firewall show allowedprogram");
            return cf.SendCommand("Firewall Details", "advfirewall firewall show rule name=\"Oblalin NCU Application\"");
        }
    }
}
