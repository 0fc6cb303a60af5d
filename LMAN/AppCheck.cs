using LMANHelper;
using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace LMAN
{
    /// <summary>
    /// Talks to the licence server named by the LicenceServerAddress setting (LMAN.exe.config).
    /// Each request posts a ConfigParameters object as JSON to one path of the server and reads
    /// a ConfigParameters object back; a refusal (an HTTP error status) or an unreachable server
    /// throws WebException and changes nothing.
    /// </summary>
    public static class AppCheck
    {
        static readonly Security sec = new Security();

        public static ConfigParameters Ask(string path, ConfigParameters request)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string answer = client.UploadString(ConfigurationManager.AppSettings["LicenceServerAddress"] + path, Configurations.SerializeToJson(request));
                return Configurations.DeserializeFromString(answer);
            }
        }

        /// <summary>
        /// The stored licence, decrypted; the constructor's placeholders stay as they are.
        /// </summary>
        static ConfigParameters StoredLicence()
        {
            ConfigParameters con = Configurations.con;
            ConfigParameters licence = new ConfigParameters { Name = sec.DecryptStr(con.Name), Company = sec.DecryptStr(con.Company), Key = sec.DecryptStr(con.Key) };
            if (con.Email != licence.Email)
                licence.Email = sec.DecryptStr(con.Email);
            if (con.Hash != licence.Hash)
                licence.Hash = sec.DecryptStr(con.Hash);
            return licence;
        }

        /// <summary>
        /// Asks the server to confirm the stored licence; SimpleBoard.check is true only when it
        /// answers with AppStatus "1".
        /// </summary>
        public static void AppCheckAll()
        {
            try
            {
                SimpleBoard.check = Ask("check", StoredLicence()).AppStatus == "1";
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
                SimpleBoard.check = false;
            }
        }

        /// <summary>
        /// Stores the licence's expiry date, total and use as the server gives them.
        /// </summary>
        public static void InfoCheck()
        {
            try
            {
                ConfigParameters answer = Ask("info", StoredLicence());
                Configurations.con.ExpriceDate = sec.EncryptStr(answer.ExpriceDate);
                Configurations.con.Total = sec.EncryptStr(answer.Total);
                Configurations.con.Use = sec.EncryptStr(answer.Use);
                Configurations.SaveConfigParametersToFile();
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the brand list and its date as the server gives them.
        /// </summary>
        public static void BrandCheck()
        {
            try
            {
                ConfigParameters answer = Ask("brands", StoredLicence());
                Configurations.con.BrandList = answer.BrandList;
                Configurations.con.BrandUpdateDate = answer.BrandUpdateDate;
                Configurations.SaveConfigParametersToFile();
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }
        }
    }
}
