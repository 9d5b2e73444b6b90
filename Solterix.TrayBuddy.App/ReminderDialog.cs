using System;
using System.Windows.Forms;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// Asks for the date and time of a note's reminder.
    /// </summary>
    partial class ReminderDialog : Form
    {
        internal ReminderDialog()
        {
            InitializeComponent();
        }

        internal DateTime ReminderDateTime
        {
            get { return dtpReminder.Value; }
        }
    }
}
