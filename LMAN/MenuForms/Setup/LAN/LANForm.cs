/*
 * Shows and edits the two management port numbers and lists the machine's network details, all
 * backed by the shared Configurations store. The constructor loads the stored settings into the
 * port boxes. Typing in either box enables Save. SaveActions validates each changed port with
 * CheckPortIfValid, writes it to the config file, restarts the service and closes the form.
 * LANForm_Load fills the read-only network fields from the first suitable network interface.
 */
using System;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace LMAN.MenuForms.Setup.LAN
{
    public partial class LANForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by Configurations.con, so edits made here are what gets
        /// saved back to the file.
        /// </summary>
        ConfigParameters configParams = new ConfigParameters();
        public LANForm()
        {
            InitializeComponent();
            Configurations.ReadConfigParametersFromFile();
            configParams = Configurations.con;
            portNumberText.Text = configParams.UIClient.Port.ToString();
            serverPortNumberText.Text = configParams.UIServer.Port.ToString();
            // Setting the two port boxes above raises TextChanged, which turns Save on, so it is
            // turned off again here until the user actually edits a box.
            saveButton.Enabled = false;
            Text = MLangHelper.GetTranslate("LANForm_Text");
            saveButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
            managementClientPortLabel.Text = MLangHelper.GetTranslate("LANForm_managementClientPortLabel");
            managementServerPortLabel.Text = MLangHelper.GetTranslate("LANForm_managementServerPortLabel");
            computerNameLabel.Text = MLangHelper.GetTranslate("LANForm_computerNameLabel");
            ipAddressLabel.Text = MLangHelper.GetTranslate("LANForm_ipAddressLabel");
            networkMaskLabel.Text = MLangHelper.GetTranslate("LANForm_networkMaskLabel");
            gatewayLabel.Text = MLangHelper.GetTranslate("LANForm_gatewayLabel");
            macAddressLabel.Text = MLangHelper.GetTranslate("LANForm_macAddressLabel");
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Turned off at once so a second click cannot start another save. Every failure path
            // that should allow a retry turns it back on.
            saveButton.Enabled = false;
            SaveActions();
        }

        /// <summary>
        /// Both boxes are parsed before anything is saved. A non-numeric value in either box throws
        /// to the catch below, so neither port is stored. The client port is handled first. When
        /// both ports change, the client port is already saved when the server port is checked. For
        /// example, with both boxes set to 5001, the client check passes, 5001 is stored as the
        /// client port, and the server check then rejects 5001 as taken.
        /// </summary>
        private void SaveActions()
        {
            int portNumber = 0;
            try
            {
                portNumber = Int32.Parse(portNumberText.Text.Trim());
                int serverPortNumber = Int32.Parse(serverPortNumberText.Text.Trim());

                if (portNumber != configParams.UIClient.Port)
                {
                    // The trimmed text is parsed again inside the check so it can show its own
                    // error message. Only the port range and conflicts with other stored ports can
                    // fail it here.
                    if (CheckPortIfValid(true, portNumberText.Text.Trim()))
                    {
                        configParams.UIClient.Port = portNumber;
                        saveButton.Enabled = false;
                        Configurations.con = configParams;
                        Configurations.SaveConfigParametersToFile();
                        // A changed server port is saved by the step below, which then restarts the
                        // service and closes the form once for both.
                        if (serverPortNumber == configParams.UIServer.Port)
                        {
                            statusLabel.Text = MLangHelper.GetTranslate("LANForm_serverRestarting");
                            statusLabel.Refresh();
                            Refresh();
                            Helper.RestartLMANService();
                            Close();
                        }
                    }
                    else
                    {
                        // A rejected client port leaves the stored value as it was. Execution
                        // still goes on to the server port step.
                        saveButton.Enabled = true;
                    }
                }

                // A client step that saved and closed leaves the server port unchanged, so nothing
                // more happens here.
                portNumber = serverPortNumber;

                // Compared with the stored server port, so an unchanged server box skips
                // validation, saving and the restart.
                if (portNumber != configParams.UIServer.Port)
                {
                    if (CheckPortIfValid(false, serverPortNumberText.Text.Trim()))
                    {
                        configParams.UIServer.Port = portNumber;
                        saveButton.Enabled = false;
                        Configurations.con = configParams;
                        Configurations.SaveConfigParametersToFile();
                        statusLabel.Text = MLangHelper.GetTranslate("LANForm_serverRestarting");
                        statusLabel.Refresh();
                        Refresh();
                        Helper.RestartLMANService();
                        Close();
                    }
                    else
                    {
                        saveButton.Enabled = true;
                    }
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_invalidPortNumber"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(ec.ToString());
                portNumberText.Text = configParams.UIClient.Port.ToString();
                serverPortNumberText.Text = configParams.UIServer.Port.ToString();
                saveButton.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true only when the text parses, the port differs from the other stored
        /// management port and from every SourcesToListen port, and lies in 1..65535. Each failing
        /// check shows a message box and logs it before returning false. The checks read
        /// Configurations.con rather than the boxes, so they compare against saved values only.
        /// </summary>
        private bool CheckPortIfValid(bool isClient, string portString)
        {
            int port = 0;
            if (!Int32.TryParse(portString, out port))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_invalidPortNumber"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("LANForm_invalidPortNumber"));
                return false;
            }

            if (isClient)
            {
                // A client port may not reuse the stored server port. The else branch enforces the
                // same rule the other way round.
                if (Configurations.con.UIServer.Port == port)
                {
                    MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_portUsingService"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate("LANForm_portUsingService"));
                    return false;
                }
            }
            else
            {
                if (Configurations.con.UIClient.Port == port)
                {
                    MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_portUsingClient"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate("LANForm_portUsingClient"));
                    return false;
                }
            }
            
            foreach (ConfigParameters.IPAndPort item in Configurations.con.SourcesToListen)
            {
                if (item.Port == port)
                {
                    MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_portUsingClient"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate("LANForm_portUsingClient"));
                    return false;
                }
            }

            // The range test runs after the conflict tests, so an out-of-range value that also
            // matches a stored port gets the "in use" message instead.
            if (port > 0 && port < 65536)
            {
                return true;
            }
            else
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("LANForm_invalidPortNumber"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("LANForm_invalidPortNumber"));
                return false;
            }
        }

        private void portNumberText_TextChanged(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void serverPortNumberText_TextChanged(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }
        
        /// <summary>
        /// Uses only the first interface that is Up or Testing and is not loopback, tunnel or
        /// Unknown. The break stops the search there even when that interface has no IPv4 address,
        /// so those boxes stay empty.
        /// </summary>
        private void LANForm_Load(object sender, EventArgs e)
        {
            try
            {
                string computerNameString = "";
                string ipString = "";
                string maskString = "";
                string gatewayString = "";
                string macString = "";
                computerNameString = Dns.GetHostName();

                foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((item.OperationalStatus == OperationalStatus.Testing) ||
                        (item.OperationalStatus == OperationalStatus.Up))
                    {
                        if ((item.NetworkInterfaceType != NetworkInterfaceType.Loopback) &&
                            (item.NetworkInterfaceType != NetworkInterfaceType.Tunnel) &&
                            (item.NetworkInterfaceType != NetworkInterfaceType.Unknown))
                        {
                            foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                            {
                                // Only IPv4 addresses are taken. If an interface has several, each
                                // one overwrites the previous, so the last one listed is shown
                                // with its mask.
                                if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    ipString = ip.Address.ToString();
                                    maskString = ip.IPv4Mask.ToString();
                                }
                            }
                            // Takes the first gateway listed, whatever its address family. With no
                            // gateway the box stays empty.
                            GatewayIPAddressInformation gateway = item.GetIPProperties().GatewayAddresses.FirstOrDefault();
                            if (gateway != null)
                            {
                                gatewayString = gateway.Address.ToString();
                            }

                            // PhysicalAddress.ToString gives the hex digits with no separators.
                            macString = item.GetPhysicalAddress().ToString();
                            break;
                        }
                    }
                }
                // All boxes are filled only after the search ends. An exception during the search
                // leaves every box empty and is only logged.
                computerNameText.Text = computerNameString;
                ipAddressText.Text = ipString;
                networkMaskText.Text = maskString;
                gatewayText.Text = gatewayString;
                macAddressText.Text = macString;
            }
            catch (Exception ex)
            {
                Helper.LogIt(MLangHelper.GetTranslate("UnknownError") + ex.ToString());
                Helper.LogIt(ex.ToString());
            }
        }
    }
}
