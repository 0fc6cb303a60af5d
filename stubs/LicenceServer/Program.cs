// Stand-in for the licence server: answers every request with a refusal (HTTP 403). It listens
// on the address given as its argument, else on LMAN.exe.config's LicenceServerAddress beside it.
using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace LicenceServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LMAN.exe.config") },
                ConfigurationUserLevel.None).AppSettings.Settings["LicenceServerAddress"].Value;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Console.WriteLine("LicenceServer: refusing every request on " + address);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine("LicenceServer: refused " + context.Request.HttpMethod + " " + context.Request.Url);
                context.Response.StatusCode = 403;
                context.Response.Close();
            }
        }
    }
}
