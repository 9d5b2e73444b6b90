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
    }
}
