using System;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;

namespace LMAN
{
    public partial class splash : Form
    {
        public splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the settings into Configurations.con. On a first start the read only creates the
        /// file with its defaults, so it is read once more to load them.
        /// </summary>
        private void splash_Load(object sender, EventArgs e)
        {
            Configurations.ReadConfigParametersFromFile();
            if (String.IsNullOrEmpty(Configurations.con.DatabaseFileName))
            {
                Configurations.ReadConfigParametersFromFile();
            }
            loadingLabel.Text = MLangHelper.GetTranslate("Splash_Loading");
            closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            Close();
        }
    }
}
