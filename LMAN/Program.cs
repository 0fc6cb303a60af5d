using System;
using System.Windows.Forms;
using LMANHelper;

namespace LMAN
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // SimpleBoard translates its texts when it is made, so the saved language is read first.
            Configurations.ReadConfigParametersFromFile();
            Application.Run(new SimpleBoard());
        }
    }
}
