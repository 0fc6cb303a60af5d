/*
 * Exercises the shared helper library directly, without opening any window. It covers settings
 * persistence through Configurations and its static con object, translation lookup by the
 * configured language, string encryption, hashing, MAC character checks, UDP port probing, and the
 * IpLogImzalayici path lookup and archiving. Configurations.con is process-wide state, so each
 * test sets or reloads it before relying on it. Where a helper meets a failure such as a taken
 * port or a missing folder, the tests expect no exception; instead they look for the exception's
 * type name in TestEnv.Log().
 */
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using Microsoft.Win32;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void Settings_FirstReadWritesDefaults_ThenRoundTripThroughDpapi()
    {
        // Deleting the file forces the branch where no settings exist yet. Replacing con keeps
        // values from an earlier test out of what gets written.
        File.Delete(Configurations.ConfigFileNameAndPath);
        Configurations.con = new ConfigParameters();
        // With no file, the read is expected to create one holding the defaults: UI client port
        // 51114 and syslog port 514.
        Configurations.ReadConfigParametersFromFile();
        Assert.True(File.Exists(Configurations.ConfigFileNameAndPath));
        Assert.Equal(51114, Configurations.con.UIClient.Port);
        Assert.Equal(514, Configurations.con.SyslogServerPort);
        // The saved text must not contain a plain property name, so the settings are not written
        // as readable text.
        Assert.DoesNotContain("UIClient", File.ReadAllText(Configurations.ConfigFileNameAndPath));

        // This second read takes the decode path on the file just written. It must give back the
        // same defaults, including UI server port 51115 and an empty source list.
        Configurations.ReadConfigParametersFromFile();
        ConfigParameters con = Configurations.con;
        Assert.Equal(51114, con.UIClient.Port);
        Assert.Equal(51115, con.UIServer.Port);
        Assert.Equal(514, con.SyslogServerPort);
        Assert.Empty(con.SourcesToListen);
        // The default password is kept encrypted in the settings and decrypts to admin.
        Assert.Equal("admin", new Security().DecryptStr(con.Password));

        con.SourcesToListen.Add(TestEnv.Source("r1", "10.0.0.1"));
        Configurations.SaveConfigParametersToFile();
        // Nulling con before the read proves the values come from the file and not from the object
        // still in memory.
        Configurations.con = null;
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal("10.0.0.1", Configurations.con.SourcesToListen.Single().IPAddress);
        // Serialising, parsing back and serialising again must give identical JSON, so a round
        // trip loses or changes no setting.
        Assert.Equal(Configurations.SerializeToJson(), Configurations.SerializeToJson(Configurations.DeserializeFromString(Configurations.SerializeToJson())));
    }

    [Fact]
    public void Settings_SyslogPortZeroIsRepairedAndWrittenBack()
    {
        // A syslog port of 0 is saved deliberately so that the read has something to repair.
        TestEnv.Fresh().SyslogServerPort = 0;
        Configurations.SaveConfigParametersToFile();
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal(514, Configurations.con.SyslogServerPort);
        // Clearing con and reading again shows that the repaired 514 was written back to the file,
        // not only applied in memory.
        Configurations.con = null;
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal(514, Configurations.con.SyslogServerPort);
    }

    [Fact]
    public void Translations_TurkishEnglishAndFallbackToEnglish()
    {
        // The language code chooses the table: tr and en have their own entries, while de has
        // none, so its lookup falls back to the English text.
        Configurations.con = new ConfigParameters { Language = "tr" };
        Assert.Equal("Hata", MLangHelper.GetTranslate("Error"));
        Configurations.con.Language = "en";
        Assert.Equal("Error", MLangHelper.GetTranslate("Error"));
        Configurations.con.Language = "de";
        Assert.Equal("Source Name", MLangHelper.GetTranslate("SourceForm_listColumn1"));
    }

    [Fact]
    public void Security_AesValuesDecryptWithTheKeyKeptInTheRegistry()
    {
        // Separate Security instances must agree on the key, so text encrypted by one decrypts
        // through another, non-ASCII letters included.
        string encrypted = new Security().EncryptStr("gizli şifre");
        Assert.NotEqual("gizli şifre", encrypted);
        Assert.Equal("gizli şifre", new Security().DecryptStr(encrypted));
        // For blank input, whitespace-only plain text encrypts to an empty string and null cipher
        // text decrypts to an empty string instead of throwing.
        Assert.Equal("", new Security().EncryptStr(" "));
        Assert.Equal("", new Security().DecryptStr(null));
    }

    [Fact]
    public void Hashes_Md5AndHmacMd5()
    {
        // The MD5 of abc is a well-known test vector, and the lowercase hex form is expected.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Helper.GetMd5Hash("abc"));
        // Verification ignores case, since the uppercase hex still matches. The first argument may
        // be null.
        Assert.True(Helper.VerifyMd5Hash(null, "abc", "900150983CD24FB0D6963F7D28E17F72"));
        Assert.False(Helper.VerifyMd5Hash(null, "abd", "900150983cd24fb0d6963f7d28e17f72"));
        // Hash is keyed HMAC-MD5, and this key and message form a widely used test vector.
        Assert.Equal("80070713463e7749b90c2dc24911e275", Helper.Hash("The quick brown fox jumps over the lazy dog", "key"));
    }

    [Fact]
    public void CheckMACAddressChar_TakesHexDigitsOnly()
    {
        // Only 0-9 and a-f in either case are accepted. Separators such as colon, dash and space
        // are rejected.
        Assert.All("09afAF", c => Assert.True(Helper.CheckMACAddressChar(c)));
        Assert.All("gG:- ", c => Assert.False(Helper.CheckMACAddressChar(c)));
    }

    [Fact]
    public void CheckPortBind_FreePortTrue_TakenPortFalseAndLogged()
    {
        // Mono binds UDP sockets with SO_REUSEADDR, so the port is taken exclusively here.
        using (Socket taken = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
        {
            // Binding port 0 lets the system choose a free port, which is read back so the test
            // knows which port is held.
            taken.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0));
            int port = ((System.Net.IPEndPoint)taken.LocalEndPoint).Port;
            // While the socket holds the port, the check returns false and logs the
            // SocketException.
            Assert.False(Helper.CheckPortBind(port));
            Assert.Contains("SocketException", TestEnv.Log());
            taken.Close();
            // Once the socket is closed, the same port is reported free.
            Assert.True(Helper.CheckPortBind(port));
        }
    }

    /// <summary>
    /// Creates a fresh temporary folder with an ini whose StorageFolder is set. It points the
    /// IpLogImzalayici service's ImagePath in the registry at a program inside that folder, so path
    /// lookups resolve there. The out hour is a fixed time that the archive tests use to build the
    /// day folder and zip names.
    /// </summary>
    static string SignerFolder(out DateTime hour)
    {
        string folder = Path.Combine(Path.GetTempPath(), "signer-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "ipLogImzalayici.ini"), "[Settings]\nStorageFolder=D:\\IpLogData\\\n");
        Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\IpLogImzalayici").SetValue("ImagePath", folder + "/service.exe");
        hour = new DateTime(2024, 3, 7, 14, 0, 0);
        return folder;
    }

    [Fact]
    public void IpLogImzalayiciPaths_FromRegistryAndIni()
    {
        DateTime hour;
        string folder = SignerFolder(out hour);
        // The main path is the folder of the registered program plus a trailing slash. The data
        // path is taken verbatim from the ini.
        Assert.Equal(folder + "/", Helper.GetIPLogMainPath());
        Assert.Equal("D:\\IpLogData\\", Helper.GetIPLogDataPath());
    }

    [Fact]
    public void Archiver_ZipsTheDaysSignedFilesIntoDestinationAndDeletesThem()
    {
        DateTime hour;
        // The day folder under signed_files is named ddMMyyyy from the given hour.
        string day = Path.Combine(SignerFolder(out hour), "signed_files", "07032024");
        Directory.CreateDirectory(day);
        // a.txt and a.imza are expected in the archive. other.log must be left where it is.
        foreach (string name in new[] { "a.txt", "a.imza", "other.log" })
            File.WriteAllText(Path.Combine(day, name), name);
        // DestinationPath ends in a backslash, and the expected zip path trims it off again.
        TestEnv.Fresh().DestinationPath = Path.Combine(Path.GetTempPath(), "archives-" + Guid.NewGuid().ToString("N")) + "\\";

        Helper.Archiver(hour);

        // The zip is expected under year, month and day folders, named Archive_ddMMyyyyHHmm.zip
        // from the given hour.
        string zip = Path.Combine(Configurations.con.DestinationPath.TrimEnd('\\'), "2024", "03", "07", "Archive_070320241400.zip");
        using (ZipArchive archive = ZipFile.OpenRead(zip))
            Assert.Equal(new[] { "a.imza", "a.txt" }, archive.Entries.Select(e => e.Name).OrderBy(n => n));
        // Archived files are removed from the day folder, so only other.log remains.
        Assert.Equal(new[] { "other.log" }, Directory.GetFiles(day).Select(Path.GetFileName));
    }

    [Fact]
    public void Archiver_MissingDayFolderIsLoggedAndNothingArchived()
    {
        DateTime hour;
        SignerFolder(out hour);
        TestEnv.Fresh().DestinationPath = Path.Combine(Path.GetTempPath(), "archives-" + Guid.NewGuid().ToString("N")) + "\\";
        // The log length is taken first so that only entries written by this archiving call are
        // searched.
        int logLength = TestEnv.Log().Length;

        Helper.Archiver(hour);

        Assert.Contains("DirectoryNotFoundException", TestEnv.Log().Substring(logLength));
        // When the day folder is missing, no zip may be created anywhere under the destination.
        Assert.Empty(Directory.GetFiles(Configurations.con.DestinationPath.TrimEnd('\\'), "*.zip", SearchOption.AllDirectories));
    }
}
