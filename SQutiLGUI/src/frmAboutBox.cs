/*
 * Shows the program version and the licence state that Licensing.licenceStatus reports for the
 * email, licence and activation code kept in the user settings.
 */
using System;
using System.Windows.Forms;
using SQutiLib;
using SQutiLGUI.Properties;

namespace SQutiLGUI
{
    public partial class frmAboutBox : Form
    {
        public frmAboutBox()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
            LicenceState licence = Licensing.licenceStatus(new AppSettings(Settings.Default.Email, Settings.Default.Licence, Settings.Default.ActivationCode));
            lblLicence.Text = "Licence: " + licence.validationResult;
        }
    }
}
