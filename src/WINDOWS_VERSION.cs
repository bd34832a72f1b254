/*
 * Enumerates Windows release groups, PRE_XP (0) through W10, plus UNKNOWN.
 */
using NetFwTypeLib;


namespace Smooth_Stepper_Config_App
{
    public enum WINDOWS_VERSION
    { PRE_XP = 0, XP, VISTA_OR_SERVER_2008, W7_OR_SERVER_2008_R2, W8_0_OR_SERVER_2012, W8_1_OR_SERVER_2012_R2, W10, UNKNOWN };
}
