using System.Windows.Forms;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// Borderless window with the product's name, shown by MainForm while it starts.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MainForm shows the splash from a thread with no message loop; what is waiting for it is
        /// handled here, so that it gets painted.
        /// </summary>
        public override void Refresh()
        {
            Application.DoEvents();
            base.Refresh();
        }
    }
}
