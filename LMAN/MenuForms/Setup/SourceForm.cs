/*
 * Lists the syslog sources held in the shared configuration and lets the user add, edit or remove
 * them before saving. The constructor loads the configuration file and fills one row per entry, so
 * row N of the list view and entry N of SourcesToListen describe the same source. Every add and
 * remove below changes both at the same index to keep that pairing. Changes stay in configParams
 * until Save writes them out and restarts the service; closing with Save still enabled rereads the
 * file instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LMAN.MenuForms.Setup.LAN.ServerRecords;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System.Threading.Tasks;
using static LMANHelper.ConfigParameters;

namespace LMAN.MenuForms.Setup
{
    public partial class SourceForm : Form
    {
        /// <summary>
        /// Working copy of the configuration that the handlers edit; the constructor replaces it
        /// with Configurations.con.
        /// </summary>
        private ConfigParameters configParams = new ConfigParameters();
        private ListViewItem selectedSource;

        public SourceForm()
        {
            InitializeComponent();
            Configurations.ReadConfigParametersFromFile();
            configParams = Configurations.con;
            // Rows are appended in list order. Count is taken before Add, so Items[count] is the
            // new row. After the name, the subitems follow the column order: description, IP,
            // port, MAC, brand, model.
            foreach (IPAndPort item in configParams.SourcesToListen)
            {
                int count = sourceListView.Items.Count;
                sourceListView.Items.Add(item.ServerName);
                sourceListView.Items[count].SubItems.Add(item.ServerDescription);
                sourceListView.Items[count].SubItems.Add(item.IPAddress);
                sourceListView.Items[count].SubItems.Add(item.Port.ToString());
                sourceListView.Items[count].SubItems.Add(item.MACAddress);
                sourceListView.Items[count].SubItems.Add(item.ServerBrand);
                sourceListView.Items[count].SubItems.Add(item.ServerBrandModel);
            }
            this.Text = MLangHelper.GetTranslate("SourceForm_Text");
            syslogSourceLabel.Text = MLangHelper.GetTranslate("SourceForm_syslogSourceLabel");
            addNewSourceButton.Text = MLangHelper.GetTranslate("SourceForm_addNewSourceButton");
            editSelectedSourceButton.Text = MLangHelper.GetTranslate("SourceForm_editSelectedSourceButton");
            removeSelectedSourceButton.Text = MLangHelper.GetTranslate("SourceForm_removeSelectedSourceButton");
            sourceListView.Columns[0].Text = MLangHelper.GetTranslate("SourceForm_listColumn1");
            sourceListView.Columns[1].Text = MLangHelper.GetTranslate("SourceForm_listColumn2");
            sourceListView.Columns[2].Text = MLangHelper.GetTranslate("SourceForm_listColumn3");
            sourceListView.Columns[3].Text = MLangHelper.GetTranslate("SourceForm_listColumn4");
            sourceListView.Columns[4].Text = MLangHelper.GetTranslate("SourceForm_listColumn5");
            sourceListView.Columns[5].Text = MLangHelper.GetTranslate("SourceForm_listColumn6");
            sourceListView.Columns[6].Text = MLangHelper.GetTranslate("SourceForm_listColumn7");
            saveButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
        }

        /// <summary>
        /// Save is disabled first so the closing handler does not reread the file and discard what
        /// was just written. The edited sources then become the shared configuration and are
        /// written to disk. The service is restarted before SaveButtonClicked listeners are told,
        /// with null event arguments.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            saveButton.Enabled = false;
            Configurations.con = configParams;
            Configurations.SaveConfigParametersToFile();
            Helper.RestartLMANService();
            SaveButtonClicked?.Invoke(this, null);
            MessageBox.Show(MLangHelper.GetTranslate("SourceFormSourceSaveMessage"), MLangHelper.GetTranslate("SourceFormSourceSaveMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Asks for confirmation naming the selected row, then removes the same index from the list
        /// view and from SourcesToListen; any exception is logged rather than shown.
        /// </summary>
        private void removeSelectedSourceButton_Click(object sender, EventArgs e)
        {
            string msg = MLangHelper.GetTranslate("SourceForm_removeQuestion") + Environment.NewLine + sourceListView.SelectedItems[0].Text;
            if (MessageBox.Show(this, msg, MLangHelper.GetTranslate("Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                try
                {
                    int selectedIndex = sourceListView.SelectedItems[0].Index;
                    sourceListView.Items.RemoveAt(selectedIndex);
                    configParams.SourcesToListen.RemoveAt(selectedIndex);
                    saveButton.Enabled = true;
                    removeSelectedSourceButton.Enabled = false;
                }
                catch (Exception ex)
                {
                    Helper.LogIt(MLangHelper.GetTranslate("UnknownError") + ex.ToString());
                }
            }
        }

        /// <summary>
        /// With MultiSelect off, moving the selection raises a deselect for the old row and a
        /// select for the new one, so Edit and Remove end up enabled only while a row is selected.
        /// </summary>
        private void sourceListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                selectedSource = e.Item;
                removeSelectedSourceButton.Enabled = true;
                editSelectedSourceButton.Enabled = true;
            }
            else
            {
                removeSelectedSourceButton.Enabled = false;
                editSelectedSourceButton.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the selected row's cell texts, name first and then the other columns in order, to
        /// the edit dialog with the working configuration. Its remove and add events are wired to
        /// the handlers here, so its changes reach both the list and configParams.
        /// </summary>
        private void editSelectedSourceButton_Click(object sender, EventArgs e)
        {
            List<string> serverInfo = new List<string>();
            foreach (ListViewItem.ListViewSubItem item in sourceListView.SelectedItems[0].SubItems)
                serverInfo.Add(item.Text);
            EditSelectedSourceForm editForm = new EditSelectedSourceForm(serverInfo, ref configParams);
            editForm.RemoveSelected += EditSelectedSourceForm_RemoveSelected;
            editForm.AddNewSourceEvent += Add_AddNewSourceEventHandler;
            editForm.ShowDialog();
        }

        /// <summary>
        /// The index is read before the row is removed, because the removed row no longer counts as
        /// selected afterwards.
        /// </summary>
        private void EditSelectedSourceForm_RemoveSelected(object sender, EventArgs e)
        {
            configParams.SourcesToListen.RemoveAt(sourceListView.SelectedIndices[0]);
            sourceListView.SelectedItems[0].Remove();
        }

        private void addNewSourceButton_Click(object sender, EventArgs e)
        {
            // The limit is checked on the shared configuration: with 10 or more sources an error
            // is shown and logged, and no dialog opens.
            if (Configurations.con.SourcesToListen.Count >= 10)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("SourceForm_maximumSourceCount"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("SourceForm_maximumSourceCount"));
                return;
            }
            else
            {
                AddNewSourceForm an = new AddNewSourceForm();
                an.AddNewSourceEvent += Add_AddNewSourceEventHandler;
                an.ShowDialog();
            }
        }

        /// <summary>
        /// Expects seven strings in column order: name, description, IP, port, MAC, brand, model.
        /// The row and a new IPAndPort entry are appended at the end of both lists, keeping their
        /// indexes aligned. Int32.Parse turns a port such as "514" into 514 and throws on text that
        /// is not an integer.
        /// </summary>
        private void Add_AddNewSourceEventHandler(object sender, string[] str)
        {
            int count = sourceListView.Items.Count;
            sourceListView.Items.Add(str[0]);
            sourceListView.Items[count].SubItems.Add(str[1]);
            sourceListView.Items[count].SubItems.Add(str[2]);
            sourceListView.Items[count].SubItems.Add(str[3]);
            sourceListView.Items[count].SubItems.Add(str[4]);
            sourceListView.Items[count].SubItems.Add(str[5]);
            sourceListView.Items[count].SubItems.Add(str[6]);
            IPAndPort tmpAddr = new IPAndPort();
            tmpAddr.ServerName = str[0];
            tmpAddr.ServerDescription = str[1];
            tmpAddr.IPAddress = str[2];
            tmpAddr.Port = Int32.Parse(str[3]);
            tmpAddr.MACAddress = str[4];
            tmpAddr.ServerBrand = str[5];
            tmpAddr.ServerBrandModel = str[6];
            configParams.SourcesToListen.Add(tmpAddr);
            saveButton.Enabled = true;
        }

        private void SourceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save is still enabled when edits were not saved; reading the file drops them from
            // the shared configuration.
            if (saveButton.Enabled)
                Configurations.ReadConfigParametersFromFile();
            // The brand check runs on a background task and is not awaited, so the form closes
            // without waiting for it.
            Task.Factory.StartNew(() =>
            {
                AppCheck.BrandCheck();
            });
        }

        public event EventHandler SaveButtonClicked;
    }
}
