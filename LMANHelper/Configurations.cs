/*
 * Keeps the program's single live ConfigParameters in the static field con and moves it to and
 * from disk. Saving serializes con to JSON, protects the text with Security.EncryptFileString
 * (machine-scoped DPAPI) and overwrites the config file beside the executable. Reading reverses
 * these steps. If the file is missing, a new one is built from defaults, and those defaults also
 * become con. Other code reads and edits con directly, then calls SaveConfigParametersToFile to
 * persist it. The Security instance is created when the type loads, so the AES key and IV are read
 * or generated before any of this runs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace LMANHelper
{
    public static class Configurations
    {

        /// <summary>
        /// The DPAPI methods of this instance protect the whole file; its AES EncryptStr is used
        /// only for the default password.
        /// </summary>
        static Security sec = new Security();
        public readonly static string AppMainPath = AppDomain.CurrentDomain.BaseDirectory;
        public readonly static string ConfigFileNameAndPath = AppMainPath + @"\LMANServer.config";

        /// <summary>
        /// Holds only Email and Hash until ReadConfigParametersFromFile or
        /// CreateConfigurationFileWithDefaultParameters replaces it.
        /// </summary>
        public static ConfigParameters con = new ConfigParameters();

        public static void SaveConfigParametersToFile()
        {
            // Errors from serializing, protecting or writing are logged and not thrown, so the
            // caller cannot tell whether the save happened.
            try
            {
                string serializedData = JsonConvert.SerializeObject(con);
                WriteStreamToFile(sec.EncryptFileString(serializedData), ConfigFileNameAndPath);
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }

        }
        /// <summary>
        /// Replaces con as a whole, so any setting changed in memory before this call is lost.
        /// </summary>
        public static void CreateConfigurationFileWithDefaultParameters()
        {
            try
            {
                // The defaults are assigned to con as well as written to disk.
                string serializedData = JsonConvert.SerializeObject(con = new ConfigParameters
                {
                    SourcesToListen = new List<ConfigParameters.IPAndPort>{

                    },
                    UIClient = new ConfigParameters.IPAndPort
                    {
                        ServerName = "UIClient",
                        ServerDescription = "UIClient",
                        IPAddress = "127.0.0.1",
                        Port = 51114
                    },
                    UIServer = new ConfigParameters.IPAndPort
                    {
                        ServerName = "UIServer",
                        ServerDescription = "UIServer",
                        IPAddress = "127.0.0.1",
                        Port = 51115
                    },
                    TIBApplicationLogFolderPath = Helper.GetIPLogDataPath(),

                    TimeStampLogFilePath = AppMainPath + "\\Logs\\",
                    TimeStampLogFilePattern = "yyyyMMdd_HHmmss",
                    TimeStampMaxLineCountForFile = 10000,
                    DatabaseFileName = "\\LMAN.db",
                    Password = sec.EncryptStr("admin"),
                    Language = MultiLanguageHelper.MLangHelper.GetLang(),
                    SyslogServerPort = 514,
                    ArchiverTime = 60,
                    DestinationPath = AppMainPath + "\\Archives\\",
                    StartupStatus = false,
                    BrandList = new Dictionary<string, List<string>> {
                        { "Billion", new List<string> { "Bipac 4520VA0Z", "Bipac 8200VAZ", "M500-D LTE" } },
                        { "Sundray", new List<string> { "Sundray-NAC" } },
                        { "Draytek", new List<string> { "Vigor LTE 200N",
                            "Vigor 2760 Series",
                            "Vigor 2762 Series",
                            "Vigor 2765 Series",
                            "Vigor 2766 Series",
                            "Vigor 2860 Series",
                            "Vigor 2862 Series",
                            "Vigor 2865 Series",
                            "Vigor 2866 Series",
                            "Vigor 2830 Series",
                            "Vigor 2832 Series",
                            "Vigor 2820 Series",
                            "Vigor 2620 Series",
                            "Vigor 2912 Series",
                            "Vigor 2915 Series",
                            "Vigor 2925 Series",
                            "Vigor 2926 Series",
                            "Vigor 2927 Series",
                            "Vigor 2950 Series",
                            "Vigor 2952 Series",
                            "Vigor 2962 Series",
                            "Vigor 3900 Series",
                            "Vigor 3910 Series",
                            "Vigor 3220 Series",
                            "Vigor 3200 Series"} },
                        { "Ricon", new List<string> { "Supported Model" } },
                        { "Xentino", new List<string> { "HSP500",
                            "MR401 Series",
                            "MR402 Series",
                            "R301M",
                            "A400N",
                        } },
                        { "Secpoint", new List<string> { "Protector", "M500" } }
                    },
                    BrandUpdateDate = DateTime.Now.ToString("yyyy-MM-dd")
                });


                // The file receives DPAPI-protected text, so it can only be read back on this
                // machine.
                WriteStreamToFile(sec.EncryptFileString(serializedData), ConfigFileNameAndPath);




            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }



        }
        /// <summary>
        /// Must run before con is relied on, because until then con holds only the constructor
        /// placeholders.
        /// </summary>
        public static void ReadConfigParametersFromFile()
        {
            if (File.Exists(ConfigFileNameAndPath))
            {
                // ReadFileStream returns "" if reading fails.
                string encrypted = ReadFileStream(ConfigFileNameAndPath);
                string json = sec.DecryptFileString(encrypted);
                // A blank decrypted string leaves con as it was, and the port check below then
                // runs on that object.
                if (!string.IsNullOrEmpty(json))
                {
                    con = JsonConvert.DeserializeObject<ConfigParameters>(json);
                }
                // A stored port of 0, as from JSON written without this field, is set to the
                // standard syslog port 514 and saved back at once.
                if (con.SyslogServerPort == 0)
                {
                    con.SyslogServerPort = 514;
                    SaveConfigParametersToFile();
                }
            }
            else
            {
                CreateConfigurationFileWithDefaultParameters();
            }
        }
        /// <summary>
        /// Overwrites any existing file; a null or empty path is skipped silently, and write errors
        /// are logged.
        /// </summary>
        public static void WriteStreamToFile(string str, string fileNameAndPath)
        {
            if(!string.IsNullOrEmpty(fileNameAndPath))
                try
                {
                    using (StreamWriter sw = new StreamWriter(fileNameAndPath))
                        sw.Write(str);
                }
                catch (Exception ex)
                {
                    Helper.LogIt(ex.ToString());
                }
        }
        /// <summary>
        /// Returns the whole file text, or "" after logging any read error.
        /// </summary>
        static string ReadFileStream(string filePathAndName)
        {
            string content = "";
            try
            {
                using (StreamReader sr = new StreamReader(Configurations.ConfigFileNameAndPath))
                    content = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
               
            }
            return content;
        }

        /// <summary>
        /// These helpers work with plain, unprotected JSON; the single-argument overload serializes
        /// con, while the other leaves con untouched.
        /// </summary>
        public static string SerializeToJson()
        {
            return JsonConvert.SerializeObject(con);
        }

        public static string SerializeToJson(ConfigParameters c)
        {
            return JsonConvert.SerializeObject(c);
        }

        /// <summary>
        /// Produces a separate object and does not assign it to con.
        /// </summary>
        public static ConfigParameters DeserializeFromString(string str)
        {
            return JsonConvert.DeserializeObject<ConfigParameters>(str);
        }



    }

}
