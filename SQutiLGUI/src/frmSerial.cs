using System;
using System.Windows.Forms;
using SQutiLGUI.Properties;

namespace SQutiLGUI
{
    /// <summary>
    /// Enters the licence keys. OK stores them in the user settings, where checkLicence reads them.
    /// </summary>
    public partial class frmSerial : Form
    {
        public frmSerial()
        {
            InitializeComponent();
            txtEmail.Text = Settings.Default.Email;
            txtLicence.Text = Settings.Default.Licence;
            txtActivationCode.Text = Settings.Default.ActivationCode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.Email = txtEmail.Text;
            Settings.Default.Licence = txtLicence.Text;
            Settings.Default.ActivationCode = txtActivationCode.Text;
            Settings.Default.Save();
        }
    }
}
