/*
 * Gathers static utilities shared by the program. They cover control and status of the LMANService
 * and IpLogImzalayici Windows services, MD5 and HMAC-MD5 hashing, hex conversion, the first disk's
 * serial, a UDP port check, lookup of the signing service's folders through its registry ImagePath
 * and ini file, and archiving of signed files into zips. Service actions mostly shell out to sc or
 * taskkill in a hidden window, wait for the command to exit, and then poll through
 * ServiceController. Many methods catch their own exceptions and report them through LogIt, which
 * appends to ServerLog.txt beside the executable under a mutex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using IniParser;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Diagnostics;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Threading;
using System.Management;

namespace LMANHelper
{
    public static class Helper
    {
        public static bool isStarted = false;


        /// <summary>
        /// Gives false rather than throwing when the service is not installed, because
        /// isServiceRunning checks installation first.
        /// </summary>
        public static bool IsLmanServiceRunning
        {
            get
            {
                return isServiceRunning("LMANService");
            }
        }
        public static bool IsIpLogImzalayiciRunning
        {
            get
            {
                return isServiceRunning("IpLogImzalayici");
            }
        }
        public static bool IsLMANServiceInstalled
        {
            get
            {
                return isServiceInstalled("LMANService");
            }
            set
            {
                value = isServiceInstalled("LMANService");
            }
        }
        /// <summary>
        /// Unlike the Is...Running properties, this does not check installation, so reading it for
        /// a service that is not installed throws from ServiceController.
        /// </summary>
        public static ServiceControllerStatus LMANServiceStatus
        {
            get
            {
                return getServiceStatus("LMANService");
            }
            set
            {
                value = getServiceStatus("LMANService");
            }
        }
        public static ServiceControllerStatus IpLogImzalayiciServiceStatus
        {
            get
            {
                return getServiceStatus("IpLogImzalayici");
            }
            set
            {
                value = getServiceStatus("IpLogImzalayici");
            }
        }
        /// <summary>
        /// Holds three brand names, each also a key in the default ConfigParameters.BrandList.
        /// </summary>
        public static readonly List<string> BrandList = new List<string> { "Draytek", "Xentino", "Sundray", };

        public static string GetHDD()
        {
            try
            {
                // Only the first disk's serial is returned; on error an empty string is returned.
                ManagementObjectSearcher objCIM = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                ManagementObjectCollection diskHCollection = objCIM.Get();
                string Disk_No = "";
                foreach (var one in diskHCollection)
                {
                    // A disk with no SerialNumber value makes ToString throw, and the catch turns
                    // that into "".
                    Disk_No = one["SerialNumber"].ToString(); 
                    break;
                }
                return Disk_No.Trim();

            }
            catch (Exception)
            {
                return "";
            }

        }
        public static void ExecuteClientConnect()
        {
            // Custom service commands must be in 128–255.
            ExecuteCommandOnService(200);
        }
        public static void ExecuteClientDisconnect()
        {
            // Each of the three client commands is a distinct custom code that LMANService
            // receives: connect 200, heartbeat 201, disconnect 202.
            ExecuteCommandOnService(202);
        }
        public static void ExecuteHeartBeat()
        {
            ExecuteCommandOnService(201);
        }
        /// <summary>
        /// Stop waits for Stopped (up to 30 seconds) before start is issued, so the start does not
        /// race the shutdown.
        /// </summary>
        public static void RestartLMANService()
        {
            stopService("LMANService");
            startService("LMANService");
        }

        /// <summary>
        /// The list index equals the syslog severity code, e.g. 0 is Emergency and 3 is Error.
        /// </summary>
        public static readonly List<string> Severity = new List<string>
        {
          "Emergency",
          "Alert",
          "Critical",
          "Error",
          "Warning",
          "Notice",
          "Informational",
          "Debug"
        };

        /// <summary>
        /// The list index equals the syslog facility code 0–23, e.g. 16 is local0; codes 4 and 10
        /// share the same text.
        /// </summary>
        public static readonly List<string> Facility = new List<string>
        {
          "kernel messages",
          "user-level messages",
          "mail system",
          "system daemons",
          "security/authorization messages",
          "messages generated internally by syslogd",
          "line printer subsystem",
          "network news subsystem",
          "UUCP subsystem",
          "clock daemon",
          "security/authorization messages",
          "FTP daemon",
          "NTP subsystem",
          "log audit",
          "log alert",
          "clock daemon (note 2)",
          "local use 0  (local0)",
          "local use 1  (local1)",
           "local use 2  (local2)",
          "local use 3  (local3)",
          "local use 4  (local4)",
          "local use 5  (local5)",
          "local use 6  (local6)",
          "local use 7  (local7)"
        };

        /// <summary>
        /// Turns bytes into hex text through SoapHexBinary; GetStringToBytes parses that text back,
        /// which is how Security stores AES keys as strings.
        /// </summary>
        public static string GetBytesToString(byte[] value)
        {
            return new SoapHexBinary(value).ToString();
        }

        /// <summary>
        /// Joins fixed text with four numbers derived from i: for i = 3 the inserted values are 9,
        /// 5, 6 and 6.
        /// </summary>
        public static string GetText(int i)
        {
            return string.Format("78{0}4a{1}dfasdf{2}df6a5s{3}dfasdf",
              i * i, i + i - 1, i + i, i + i);
        }

        /// <summary>
        /// Reads the signing service's ImagePath from HKLM and drops its last 11 characters; the
        /// result is "" when the service key is missing.
        /// </summary>
        public static string GetIPLogMainPath()
        {
            try
            {
                string result = "";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\IpLogImzalayici"))
                {
                    if (key != null)
                    {
                        // A service key without an ImagePath value makes ToString throw, and the
                        // catch then returns "".
                        String path = key.GetValue("ImagePath").ToString();
                        if (!String.IsNullOrWhiteSpace(path))
                        {
                            result = path.Remove(path.Length - 11);

                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogIt(ex.ToString());
                // On error the result is empty, as when the service is not registered.
                return "";
            }

        }
        /// <summary>
        /// Finds the same folder as GetIPLogMainPath, then reads StorageFolder from the [Settings]
        /// section of ipLogImzalayici.ini there; a missing key, file or setting yields "".
        /// </summary>
        public static string GetIPLogDataPath()
        {
            try
            {
                string result = "";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\IpLogImzalayici"))
                {
                    if (key != null)
                    {
                        String path = key.GetValue("ImagePath").ToString();
                        if (!String.IsNullOrWhiteSpace(path))
                        {
                            path = path.Remove(path.Length - 11);
                            var parser = new FileIniDataParser();
                            var iniDatas = parser.ReadFile(path + "ipLogImzalayici.ini");
                            var datapath = iniDatas["Settings"]["StorageFolder"];
                            if (!string.IsNullOrWhiteSpace(datapath))
                            {
                                result = datapath;
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogIt(ex.ToString());

                return "";
            }

        }

        public static void killService(string processName)
        {
            // Does nothing if no process has that name.
            var process = Process.GetProcessesByName(processName).FirstOrDefault();
            if (process != null)
                Interaction.Shell("taskkill /f /pid " + process.Id.ToString(), AppWinStyle.Hide, true, -1);
        }

        /// <summary>
        /// Zips the signed .txt and .imza files for the day of lastHour into a new
        /// Archive_ddMMyyyyHHmm.zip under DestinationPath\yyyy\MM\dd, then deletes the originals.
        /// </summary>
        public static void Archiver(DateTime lastHour)
        {
            try
            {
                var srcPath = GetIPLogMainPath() + "\\signed_files\\" + lastHour.ToString("ddMMyyyy");
                // Collapses the doubled separators that appear when the main path already ends in
                // a backslash.
                srcPath = srcPath.Replace(@"\\", @"\");
                var zipFileName = "Archive_" + lastHour.ToString("ddMMyyyyHHmm") + ".zip";
                var dstPath = Configurations.con.DestinationPath + "\\" + lastHour.ToString("yyyy") + "\\" + lastHour.ToString("MM") + "\\" + lastHour.ToString("dd");

                // CreateDirectory makes every missing level of the year, month and day path.
                if (!Directory.Exists(dstPath))
                {
                    Directory.CreateDirectory(dstPath);
                }
                List<string> filePaths = new List<string>();

                // Throws if the day folder does not exist, so the catch logs it and nothing is
                // archived; EndsWith is case-sensitive, so ".TXT" files are left out.
                var files = Directory.GetFiles(srcPath).Where(s => s.EndsWith(".txt") || s.EndsWith(".imza")).ToArray();
                if (files != null && files.Length > 0)
                    filePaths.AddRange(files);
                if(filePaths.Count>0)
                {
                    // Create mode fails if a zip of that name already exists, e.g. a second run
                    // for the same minute, and then no files are deleted.
                    using (ZipArchive archive = ZipFile.Open(dstPath + @"\" + zipFileName, ZipArchiveMode.Create))
                    {
                        foreach (string path in filePaths)
                        {
                            archive.CreateEntryFromFile(path, Path.GetFileName(path), CompressionLevel.Optimal);
                        }
                    }

                    // Deletion starts only after the archive is disposed, so a file is removed
                    // only after the zip has been written.
                    foreach (string path in filePaths)
                    {

                        // Clearing attributes such as read-only lets Delete succeed; a file whose
                        // attributes are not exactly Normal afterwards is kept.
                        File.SetAttributes(path, FileAttributes.Normal);
                        Thread.Sleep(30);
                        if (File.Exists(path) && File.GetAttributes(path) == FileAttributes.Normal)
                            File.Delete(path);
                    }
                }
               



            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }


        }


        public static void ManuelTimeStamp()
        {
            // Sends custom control code 129 to the signing service through sc and waits for sc to
            // exit.
            Interaction.Shell("sc control IPLogImzalayici 129", AppWinStyle.Hide, true, -1);
        }

        /// <summary>
        /// The mutex keeps lines from concurrent threads from interleaving; it is unnamed, so it
        /// does not coordinate separate processes.
        /// </summary>
        public static void LogIt(string str)
        {
            string wholeStr = "";
            wholeStr += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff : ");
            wholeStr += (str + Environment.NewLine);
            mut.WaitOne();
            try
            {
                File.AppendAllText(Configurations.AppMainPath + "\\ServerLog.txt", wholeStr);
            }
            finally
            {
                mut.ReleaseMutex();
            }

        }
        /// <summary>
        /// Like LogIt(string), but prefixes the message with the assembly-qualified type name of
        /// obj; a null obj throws before the mutex is taken.
        /// </summary>
        public static void LogIt(Object obj, string str)
        {
            string wholeStr = "";
            wholeStr += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff : ");
            wholeStr += (obj.GetType().AssemblyQualifiedName + str + Environment.NewLine);
            mut.WaitOne();
            try
            {
                File.AppendAllText(Configurations.AppMainPath + "\\ServerLog.txt", wholeStr);
            }
            finally
            {
                mut.ReleaseMutex();
            }
        }



        /// <summary>
        /// Parses hex text such as "0A1B" into the bytes 0x0A and 0x1B; text that is not valid hex
        /// throws.
        /// </summary>
        public static byte[] GetStringToBytes(string value)
        {
            SoapHexBinary shb = SoapHexBinary.Parse(value);
            return shb.Value;
        }
        /// <summary>
        /// Returns true if a UDP socket could be bound to the port, meaning the port was free, and
        /// releases the socket at once; returns false after logging if binding failed, e.g. because
        /// another socket holds the port.
        /// </summary>
        public static bool CheckPortBind(int portNumber)
        {
            var result = false;
            try
            {
                var udpclient = new UdpClient(portNumber);
                if (udpclient.Client.IsBound)
                {
                    udpclient.Close();
                }
                result = true;


            }
            catch (Exception ex)
            {
                LogIt(ex.ToString());
                result = false;
            }

            return result;
        }
        public static string GetMd5Hash(string input)
        {
            // The input is read as UTF-8, and the result is always 32 lowercase hex characters.
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

       /// <summary>
       /// Static field initializers run before any Helper method is called, so LogIt can use this
       /// field despite its position in the class.
       /// </summary>
       static readonly Mutex mut = new Mutex();


        public static void RecordLMANServiceToSystem(string path)
        {
            // sc requires the space after each "key=" option; the binary is LMANService.exe in the
            // folder containing path, and the service starts automatically at boot.
            Interaction.Shell("sc create LMANService Binpath= \"" + Path.GetDirectoryName(path) + "\\LMANService.exe\" Displayname= \"LMANService\" start= auto", AppWinStyle.Hide, true, -1);
            Interaction.Shell("sc Description LMANService \"Calvenex LMAN Log Yönetimi Yazılımı - www.calvenex.com\"", AppWinStyle.Hide, true, -1);
        }
        public static void killIPLogImzalayici()
        {
            try
            {
                // Kills by image name, pausing 100 ms between the two taskkill calls; Shell
                // failures are logged.
                Interaction.Shell("taskkill /f /im service.exe", AppWinStyle.Hide, true, -1);
                Thread.Sleep(100);
                Interaction.Shell("taskkill /f /im client.exe", AppWinStyle.Hide, true, -1);

            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }
        }
        public static void deleteService(string serviceName)
        {
            Interaction.Shell("sc delete " + QuoteServiceName(serviceName), AppWinStyle.Hide, true, -1);

        }
        public static void startIpLogImzaClient()
        {
            try
            {
                Process prc = new Process();
                // Drops the last 4 characters of the configured data folder and appends
                // client.exe, e.g. C:\App\data becomes C:\App\client.exe.
                int indx = Configurations.con.TIBApplicationLogFolderPath.Length - 4;
                prc.StartInfo.FileName = Configurations.con.TIBApplicationLogFolderPath.Remove(indx) + "client.exe";
                prc.Start();
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }
        }
        public static void startService(string serviceName)
        {
            Interaction.Shell("sc start " + QuoteServiceName(serviceName), AppWinStyle.Hide, true, -1);
            // The wait ends after 30 seconds even if the service has not started.
            waitForServiceStatus(ServiceControllerStatus.Running, serviceName);
        }
        public static void stopService(string serviceName)
        {
            // The wait ends after 30 seconds even if the service has not stopped.
            Interaction.Shell("sc stop " + QuoteServiceName(serviceName), AppWinStyle.Hide, true, -1);
            waitForServiceStatus(ServiceControllerStatus.Stopped, serviceName);
        }

        /// <summary>
        /// Trims the name, strips embedded double quotes and wraps the result in quotes, e.g. `
        /// My"Svc ` becomes "MySvc".
        /// </summary>
        private static string QuoteServiceName(string serviceName)
        {
            return "\"" + serviceName.Trim().Replace("\"", "") + "\"";
        }


        /// <summary>
        /// Refresh makes Status current; reading Status for a service that is not installed throws
        /// InvalidOperationException.
        /// </summary>
        private static ServiceControllerStatus getServiceStatus(string serviceName)
        {
            using (ServiceController sc = new ServiceController(serviceName))
            {
                sc.Refresh();
                return sc.Status;
            }
        }

        /// <summary>
        /// Only the timeout is caught; other ServiceController errors, such as an unknown service
        /// name, reach the caller.
        /// </summary>
        private static void waitForServiceStatus(ServiceControllerStatus status, string serviceName)
        {
            try
            {
                using (ServiceController sc = new ServiceController(serviceName))
                    sc.WaitForStatus(status, TimeSpan.FromSeconds(30));
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                LogIt(ex.ToString());
            }
        }

        /// <summary>
        /// Sends a custom control code to LMANService; if the service is not running or rejects the
        /// code, the error is logged.
        /// </summary>
        private static void ExecuteCommandOnService(int command)
        {
            try
            {
                using (ServiceController ctl = new ServiceController("LMANService"))
                {
                    ctl.ExecuteCommand(command);

                }
            }
            catch (Exception ex)
            {
                LogIt(ex.ToString());

            }
        }

        /// <summary>
        /// Checks every installed service for an exact, case-sensitive match against the trimmed
        /// name.
        /// </summary>
        private static bool isServiceInstalled(string serviceName)
        {
            if (ServiceController.GetServices()
                  .FirstOrDefault(s => s.ServiceName == serviceName.Trim()) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static bool isServiceRunning(string serviceName)
        {
            bool result = false;
            // Checking installation first means a missing service gives false instead of an
            // exception.
            if (isServiceInstalled(serviceName))
            {
                ServiceController sc = new ServiceController(serviceName);
                sc.Refresh();
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                sc.Dispose();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Computes HMAC-MD5 of text, keyed with the UTF-8 bytes of key, and returns it as
        /// lowercase hex; a null text or key throws.
        /// </summary>
        public static string Hash(string text, string key)
        {
            HMACMD5 cryptographer = new HMACMD5(Encoding.UTF8.GetBytes(key));
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            byte[] HashBytes = cryptographer.ComputeHash(textBytes);
            string hash = string.Empty;
            foreach (byte b in HashBytes)
            {
                hash += b.ToString("x2");
            }
            return hash;
        }
        public static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(input);
            // The comparison ignores case, so an uppercase hex hash from elsewhere still matches.
            if (StringComparer.OrdinalIgnoreCase.Compare(hashOfInput, hash) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts only hex digits in either case, so separators such as ':' or '-' are rejected.
        /// </summary>
        public static bool CheckMACAddressChar(char key)
        {
            var AllowableChars = new List<char> { 'a', 'A', 'b', 'B', 'c', 'C', 'd', 'D', 'e', 'E', 'f', 'F', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };
            if (AllowableChars.Contains(key)) { return true; }
            return false;

        }


    }
}
