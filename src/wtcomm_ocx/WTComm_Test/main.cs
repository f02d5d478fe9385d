namespace WTComm_Test {
    using System;
    using System.Reflection;
    using System.Deployment.Application;
    using System.IO;
    using System.Windows.Forms;

    public partial class MAIN : Form {

        /// <summary>
        /// Holds the 1-based port number last chosen for opening.
        /// </summary>
        private short serialPort = 1;

        public MAIN() {
            InitializeComponent();

            CreateDesktopShortcut();
        }

        private void CreateDesktopShortcut() {
            // If the application is network deployed, copy the shortcut from the 
            // startmenu to the desktop
            if (ApplicationDeployment.IsNetworkDeployed) {
                ApplicationDeployment currentDeploy =
                    ApplicationDeployment.CurrentDeployment;

                // Is this the first run for this version?
                if (currentDeploy.IsFirstRun) {
                    // Get the assembly that contains this method
                    // to be used to get company and description
                    Assembly currentAssembly = Assembly.GetExecutingAssembly();

                    string companyName = string.Empty;
                    string productName = string.Empty;

                    // Get the company attribute custom attribute 
                    // if it is defined, 
                    // which it will be if the Assembly Information has been 
                    // filled out 
                    if (Attribute.IsDefined(currentAssembly, typeof(
                        AssemblyCompanyAttribute))) {
                        AssemblyCompanyAttribute companyAttribute =
                            (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(
                            currentAssembly, typeof(AssemblyCompanyAttribute));
                        companyName = companyAttribute.Company;
                    }

                    // Get the description attribute custom attribute 
                    // if it is defined, 
                    if (Attribute.IsDefined(currentAssembly, typeof(
                        AssemblyDescriptionAttribute))) {
                        AssemblyDescriptionAttribute descriptionAttribute =
                            (AssemblyDescriptionAttribute)Attribute.
                            GetCustomAttribute(currentAssembly,
                            typeof(AssemblyDescriptionAttribute));
                        productName = descriptionAttribute.Description;
                    }

                    // If the attributes were defined
                    if (companyName != string.Empty && productName != string.Empty) {
                        // Build the path to the shortcut on the desktop
                        string desktopPath = string.Empty;

                        desktopPath =
                            Environment.GetFolderPath(
                            System.Environment.SpecialFolder.Desktop) +
                            "\\" + productName + ".appref-ms";

                        // Build the path to the shortcut in the ProgramsMenu
                        string shortcutName = string.Empty;

                        // The start menu shortcut is expected under
                        // Programs\company\product.appref-ms.
                        shortcutName = Environment.GetFolderPath(
                            System.Environment.SpecialFolder.Programs) +
                            "\\" + companyName +
                            "\\" + productName + ".appref-ms";

                        // Overwrites any existing desktop shortcut. File.Copy throws if the start
                        // menu shortcut is not at the built path.
                        System.IO.File.Copy(shortcutName, desktopPath, true);
                    }
                }
            }
        }

        private void MAIN_Load(object sender, EventArgs e) {
            // Initialize defaults...
            lstPort.SelectedIndex = 0;
            // These indices must match the item order in the designer lists; reordering those
            // lists changes the defaults.
            lstBaudRate.SelectedIndex = 3;      // 9600.
            lstDataBits.SelectedIndex = 0;      // 7 bits.
            lstParityBit.SelectedIndex = 2;     // Even.
            lstStopBits.SelectedIndex = 0;      // 1 bit.

            // Explicit default properties.
            axWTComm.CommType = WTComm_OCX.WT_COMMTYPE_ENUM.WT_COMMTYPE_POLLED;
            // Set here so the test form does not rely on the values stored in the control's saved
            // state.
            axWTComm.OpMode = WTComm_OCX.WT_OPMODE_ENUM.WT_OPMODE_CONT;
            axWTComm.SyncRate = WTComm_OCX.WT_SYNCRATE_ENUM.WT_RATE_10HZ;
            axWTComm.WtNotification = WTComm_OCX.WT_NOTIFY_ENUM.WT_NOTIFYONMOTION;
        }

        private void buttonScaleOpen_Click(object sender, EventArgs e) {
            // List index 0 is port 1. With nothing selected the index is -1, giving 0, which the
            // check below rejects.
            this.serialPort = (short)(lstPort.SelectedIndex + 1);

            if (this.serialPort > 0) {
                axWTComm.CommPort = serialPort;
                // With the default selections this builds "9600,E,7,1": the order is baud, parity,
                // data bits, stop bits, taken as the list texts.
                String strSettingString = String.Concat(lstBaudRate.SelectedItem, ",", lstParityBit.SelectedItem, ",", lstDataBits.SelectedItem, ",", lstStopBits.SelectedItem);

                axWTComm.Settings = strSettingString;

                short status = -1; // dummy initialization.
                short errorCode = -1; // dummy initialization.
                errorCode = axWTComm.ScaleOpen(ref status);
                // Only a return of 1 counts as opened; any other code leaves Scale Open enabled so
                // the user can retry.
                if (errorCode == 1) {
                    buttonScaleOpen.Enabled = false;
                    buttonScaleClosed.Enabled = true;
                }
                else {
                    buttonScaleOpen.Enabled = true;
                    buttonScaleClosed.Enabled = false;
                }
            }
        }
        private void buttonScaleClosed_Click(object sender, EventArgs e) {
            short status = 0; // dummy initialization.
            axWTComm.ScaleOpen(ref status);

            lblZero.Visible = false;
            txtWeight.Text = "";
            txtStatus.Text = "";

            buttonScaleOpen.Enabled = true;
            buttonScaleClosed.Enabled = false;
        }

        private void MAIN_FormClosing(object sender, FormClosingEventArgs e) {
            short status = 0; // dummy initialization.
            axWTComm.ScaleOpen(ref status);
        }

        private void axWTComm_OnScaleComm(object sender, EventArgs e) {
            switch (axWTComm.ScaleCommEvent) {
                case (wtConst.wtWTCOMM_EV_WEIGHT): {
                        // The weight is shown with default float formatting, so trailing zeros are
                        // dropped.
                        float fWeight = (float)axWTComm.Wt;
                        txtWeight.Text = fWeight.ToString();
                        short atZero = axWTComm.AtZero;
                        // The control reports at-zero as -1, the COM value for true, so any other
                        // value hides the marker.
                        if (atZero == -1)
                            lblZero.Visible = true;
                        else
                            lblZero.Visible = false;
                    }
                    break;

                case (wtConst.wtWTCOMM_EV_STATUS):
                    break;

                case (wtConst.wtWTCOMM_EV_OFFLINE):
                    txtStatus.Text = "OFFLINE";
                    break;

                case (wtConst.wtWTCOMM_EV_TIMEOUT):
                    txtStatus.Text = "TIMEOUT";
                    break;

                case (wtConst.wtWTCOMM_EV_ERROR):
                    break;
            }
        }

        private void btnZero_Click(object sender, EventArgs e) {
            // Zeroing is sent only while the control reports polled communication as online.
            if (axWTComm.ConnectStatus == wtConst.wtSCALE_ONLINE) {
                axWTComm.ZeroScale();               
            }
        }
    }

    /// <summary>
    /// These values must match the control's connect-status and event enums, since they are
    /// compared with its properties directly.
    /// </summary>
    public static class wtConst {
        // WTCOMM_SCALECONNECT enum
        public const int wtSCALE_OFFLINE = 0; // Scale is not communicating at the moment
        public const int wtSCALE_ONLINE = 1; // Scale is connected via POLLED communications
        // WTCOMM_EV_ENUM enum
        public const int wtWTCOMM_EV_WEIGHT = 1; // Weight received
        public const int wtWTCOMM_EV_STATUS = 2; // Status received
        public const int wtWTCOMM_EV_OFFLINE = 3; // No more responses
        public const int wtWTCOMM_EV_TIMEOUT = 4; // No response to ScaleGetWeight request
        public const int wtWTCOMM_EV_ERROR = 5; // Errors from the scale
    }

    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MAIN());
        }
    }
}
