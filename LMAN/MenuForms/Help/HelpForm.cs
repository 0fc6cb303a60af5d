/*
 * Shows the translated help text in a read-only box that fills the window; the window title is
 * translated too.
 */
using System.Windows.Forms;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.MenuForms.Help
{
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
            Text = MLangHelper.GetTranslate("HelpForm_Text");
            helpText.Text = MLangHelper.GetTranslate("HelpForm_helpText");
        }
    }
}
