namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// MainWindow creates one of these and calls nothing on it yet.
    /// </summary>
    public class UdpMagicWakeupPacket
    {
    }
}
