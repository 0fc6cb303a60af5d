using System.Windows.Forms;

namespace LMAN.GUIHelpers
{
    /// <summary>
    /// A rich text box that shows text without letting the user change it.
    /// </summary>
    public class ReadOnlyRichTextBox : RichTextBox
    {
        public ReadOnlyRichTextBox()
        {
            ReadOnly = true;
        }
    }
}
