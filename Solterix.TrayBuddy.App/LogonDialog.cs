using System.Windows.Forms;

namespace Solterix.Shared.WinForms
{
    /// <summary>
    /// Asks for the logon of a local administrator; the password is masked.
    /// </summary>
    public partial class LogonDialog : Form
    {
        public LogonDialog()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return txtUserName.Text; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }
    }
}
