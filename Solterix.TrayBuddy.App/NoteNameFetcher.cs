using System.Windows.Forms;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// Asks for a note's name; NoteName is the text entered.
    /// </summary>
    partial class NoteNameFetcher : Form
    {
        internal NoteNameFetcher()
        {
            InitializeComponent();
        }

        internal string NoteName
        {
            get { return txtNoteName.Text; }
        }
    }
}
