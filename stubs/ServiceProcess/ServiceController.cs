// Stand-in for the Windows service manager's client (System.ServiceProcess.ServiceController) on
// non-Windows builds, with only the members LMANHelper.Helper calls. It reads the services that
// stubs/bin/sc registers and starts, kept in one state folder: $LMAN_SC_STATE, else /tmp/lman-sc.
// Per service NAME: NAME.binpath (registered), NAME.pid (process started by "sc start") and
// NAME.commands (custom commands handed to the running service, one number a line).
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4,
    }

    public class ServiceController : IDisposable
    {
        public static string StateFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("LMAN_SC_STATE");
                return string.IsNullOrEmpty(folder) ? "/tmp/lman-sc" : folder;
            }
        }

        /// <summary>The name matches a registered service without regard to case, as on Windows.</summary>
        public ServiceController(string name)
        {
            ServiceName = Registered().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) ?? name;
            Refresh();
        }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status { get; private set; }

        public static ServiceController[] GetServices()
        {
            return Registered().Select(n => new ServiceController(n)).ToArray();
        }

        private static string[] Registered()
        {
            if (!Directory.Exists(StateFolder))
                return new string[0];
            return Directory.GetFiles(StateFolder, "*.binpath").Select(Path.GetFileNameWithoutExtension).ToArray();
        }

        public void Refresh()
        {
            Status = ProcessLives(ReadPid()) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
                Refresh();
            }
        }

        public void ExecuteCommand(int command)
        {
            Refresh();
            if (Status != ServiceControllerStatus.Running)
                throw new InvalidOperationException("Cannot control " + ServiceName + " service on computer '.'.");
            File.AppendAllText(Path.Combine(StateFolder, ServiceName + ".commands"), command + "\n");
        }

        public void Dispose()
        {
        }

        private int ReadPid()
        {
            string pidFile = Path.Combine(StateFolder, ServiceName + ".pid");
            int pid;
            if (File.Exists(pidFile) && int.TryParse(File.ReadAllText(pidFile).Trim(), out pid))
                return pid;
            return 0;
        }

        private static bool ProcessLives(int pid)
        {
            if (pid <= 0)
                return false;
            try
            {
                // Field 3 of /proc/PID/stat is the state; a zombie (Z) has ended.
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                return fields[0] != "Z";
            }
            catch (IOException)
            {
                return false;
            }
        }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }
}
