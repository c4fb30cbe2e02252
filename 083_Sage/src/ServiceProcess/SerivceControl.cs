/*
 * Declares a static set of service operations, each keyed by service name alone: install,
 * uninstall and reinstall, which take a description, startup mode, account, password, executable
 * path, arguments and prerequisite services; plus start, stop, restart, pause, continue and
 * changes of startup mode. Install and Reinstall take identical parameter lists, and no state is
 * kept between calls.
 */
#nullable enable


namespace Sage.ServiceProcess
{
    public static class SerivceControl
    {
        public enum StartupMode { Automatic, Manual, Delayed, Disabled };

        public static void Install(string serviceName, string description, StartupMode mode, string account, string password, string executablePath, string[] arguments, string[] prerequisiteServices)
        {

        }

        public static void Uninstall(string serviceName)
        {

        }

        public static void Reinstall(string serviceName, string description, StartupMode mode, string account, string password, string executablePath, string[] arguments, string[] prerequisiteServices)
        {

        }

        public static bool IsServiceInstalled(string serviceName)
        {
            return false;
        }

        public static void SetStartupMode(string serviceName, StartupMode mode)
        {


        }

        public static void Start(string serviceName)
        {

        }

        public static void Stop(string serviceName)
        {

        }

        public static void Restart(string serviceName)
        {

        }

        public static void Pause(string serviceName)
        {

        }

        public static void Continue(string serviceName)
        {

        }
    }
}
