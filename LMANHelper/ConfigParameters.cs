/*
 * Holds every setting of the program as one object that Configurations serializes to JSON,
 * protects, writes to LMANServer.config and reads back; the nested IPAndPort describes one network
 * endpoint, such as the UI server, the UI client or a device to listen to.
 */
using System.Collections.Generic;

namespace LMANHelper
{
    public class ConfigParameters
    {
        /// <summary>
        /// Json.NET runs this constructor before it fills properties, so a config whose JSON lacks
        /// Email or Hash keeps these placeholder values.
        /// </summary>
        public ConfigParameters()
        {
            this.Email = "email";
            this.Hash = "hash";
        }
        public class IPAndPort
        {
            public string ServerName { get; set; }
            public string ServerDescription { get; set; }
            public string IPAddress { get; set; }
            public int Port { get; set; }
            public string MACAddress { get; set; }
            public string ServerBrand { get; set; } //P.Draytek,Ricon,Xentino,Secpoint,Billion,Sundray
            public string ServerBrandModel { get; set; }


        }
        /// <summary>
        /// This is null after construction; the defaults in Configurations set it to an empty list.
        /// </summary>
        public List<IPAndPort> SourcesToListen { get; set; }
        public IPAndPort UIServer { get; set; }
        public IPAndPort UIClient { get; set; }
        public string TimeStampLogFilePath { get; set; }
        public string TimeStampLogFilePattern { get; set; }
        public int TimeStampMaxLineCountForFile { get; set; }
        public string TIBApplicationLogFolderPath { get; set; }
        public string DatabaseFileName { get; set; }
        /// <summary>
        /// Holds the base64 AES ciphertext from Security.EncryptStr, not the plain password.
        /// </summary>
        public string Password { get; set; }
        public string Language { get; set; }
        public int SyslogServerPort { get; set; }
        public int ArchiverTime { get; set; }
        public string DestinationPath { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string Key { get; set; }
        public string Hash { get; set; }
        public string Validated { get; set; }
        public string ExpriceDate { get; set; }
        public string Total { get; set; }
        public string Use { get; set; }
        /// <summary>
        /// Maps a brand name to the names of its models, with one list per brand key.
        /// </summary>
        public Dictionary<string, List<string>> BrandList { get; set; }
        public string BrandUpdateDate { get; set; }
        public string AppStatus { get; set; }
        public bool StartupStatus { get; set; }
    }
}
