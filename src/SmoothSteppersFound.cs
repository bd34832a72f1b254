using System.Windows;
using System.Management;

namespace Smooth_Stepper_Config_App
{
    public class SmoothSteppersFound
    {
        private int smoothSteppersFound = 0;

        public int GetNumberOfSmoothSteppersFound()
        {
            return smoothSteppersFound;
        }
        /// <summary>
        /// IDs start at 1; the pre-increment means the first call after a reset returns 1, and the
        /// count afterwards equals the last ID handed out.
        /// </summary>
        public int NewSmoothSteppersFound()
        {
            // Pass back back a new ID and increment the counter for the next call:
            return (++smoothSteppersFound);
        }
        public void ResetSmoothSteppersFound()
        {
            smoothSteppersFound = 0;
        }
    }
}
