using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

// The tests share the settings, the stand-ins' files and one X display: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Smooth_Stepper_Config_App.Tests
{
    static class Helpers
    {
        public static readonly string NetshLog = Environment.GetEnvironmentVariable("NETSH_LOG") ?? "/tmp/sst-netsh.log";
        public static readonly string NetshState = Environment.GetEnvironmentVariable("NETSH_STATE") ?? "/tmp/sst-netsh.state";
        public static readonly string CmdLog = Environment.GetEnvironmentVariable("CMD_LOG") ?? "/tmp/sst-cmd.log";

        /// <summary>A form's designer field, such as its buttons and text boxes.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static string Read(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        /// <summary>Runs action and gives the lines it added to the file at path.</summary>
        public static string[] LinesAddedBy(string path, Action action)
        {
            int before = Read(path).Length;
            action();
            return Read(path).Substring(before).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            for (int waited = 0; !condition(); waited += 50)
            {
                if (waited > milliseconds) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Stands in for a Windows host: sets the version that DetermineWindowsVersion keeps.</summary>
        public static void SetWindowsVersion(WINDOWS_VERSION version)
        {
            typeof(CommonFunctions).GetField("WindowsVersion", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, version);
        }
    }
}
