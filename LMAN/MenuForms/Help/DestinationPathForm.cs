/*
 * Lets the user pick a destination folder and stores it in the shared configuration. The path box
 * is disabled, so the folder comes from the browse dialog. Save rejects an empty path, writes it
 * with a trailing backslash to Configurations.con, persists the file and closes through its own
 * closing handler. On load the label shows the tail of the saved path.
 */
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System;
using System.IO;
using System.Windows.Forms;

namespace LMAN.MenuForms.Help
{
    public partial class DestinationPathForm : Form
    {
        public DestinationPathForm()
        {
            // Controls must exist before TranslateUI writes their Text.
            InitializeComponent();
            TranslateUI();
        }

        private void TranslateUI()
        {
            this.Text = MLangHelper.GetTranslate("Destinationboard_FolderSelected");
            this.folderSelect.Text = MLangHelper.GetTranslate("Destinationboard_FolderSelected");
            this.saveButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
        }

        private void folderSelect_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Cancelling the dialog leaves the previous path in the box.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.pathText.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(pathText.Text))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("Destinationboard_FolderSelectedError"),
                                     MLangHelper.GetTranslate("Destinationboard_FolderErrorBox"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                return;
            }

            // The stored path always ends in a backslash, and it is written to file only after the
            // in-memory value is set.
            Configurations.con.DestinationPath = this.pathText.Text + "\\";
            Configurations.SaveConfigParametersToFile();

            MessageBox.Show(this, MLangHelper.GetTranslate("Destinationboard_FolderSuccesBox"),
                                  MLangHelper.GetTranslate("Success"),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);

            // Calls the closing handler directly with CloseReason.None, the one reason on which
            // that handler closes the form.
            DestinationPathForm_FormClosing(this, new FormClosingEventArgs(CloseReason.None, false));

        }

        private void DestinationPathForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes started by the user arrive with other reasons and pass straight through. The
            // handler is detached before Close so that the FormClosing raised by Close does not
            // run it a second time.
            if (e.CloseReason == CloseReason.None)
            {
                FormClosing -= new FormClosingEventHandler(DestinationPathForm_FormClosing);
                Close();
            }
        }

        private void DestinationPathForm_Load(object sender, EventArgs e)
        {
            DirectoryInfo directory = new DirectoryInfo(Configurations.con.DestinationPath);
            // Shows the last four path segments, e.g. a path ending in \a\b\c\d gives a\b\c\d;
            // missing ancestors add empty text, which leaves leading backslashes.
            pathLabel.Text = directory.Parent?.Parent?.Parent?.Name + "\\" + directory.Parent?.Parent?.Name + "\\" + directory.Parent?.Name + "\\" + directory.Name;
        }
    }
}
