/*
 * Shows a fixed product title and a translated version line that ends with
 * Application.ProductVersion; the window title is translated too.
 */
using System.Windows.Forms;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.MenuForms.About
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Text = MLangHelper.GetTranslate("AboutForm_Text");
            versionLabel.Text = MLangHelper.GetTranslate("AboutForm_version") + " " + Application.ProductVersion;
        }
    }
}
