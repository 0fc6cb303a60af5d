/*
 * Blank form; the constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace LMAN.MenuForms.LMANService
{
    public partial class ServiceStatusForm : Form
    {
        public ServiceStatusForm()
        {
            InitializeComponent();
        }
    }
}
