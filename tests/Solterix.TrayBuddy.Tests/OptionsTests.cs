/*
 * Tests the autostart item in the tray icon's options menu. The constructor makes a new temporary
 * folder the current folder, builds a fresh MainForm and finds the options and autostart items by
 * name. Dispose releases the form and then restores the folder that was current before the test.
 * One test edits the launch script that a click wrote and expects the menu to show autostart as
 * off without rewriting the file. The other blocks the script path and counts the message boxes
 * that appear.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Solterix.TrayBuddy.App;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    /// <summary>
    /// Mono's Startup folder is an empty string, so the launch script is written into the current
    /// folder; each test runs in a folder of its own.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// Read when the instance is built, before the constructor changes the folder, so Dispose
        /// can restore the process-wide current folder for the tests that follow.
        /// </summary>
        private readonly string startDir = Directory.GetCurrentDirectory();
        private readonly MainForm mainForm;
        private readonly ToolStripMenuItem options, autostart;

        public OptionsTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every test instance gets a
            // folder of its own.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            mainForm = new MainForm();
            options = (ToolStripMenuItem)mainForm.TrayIcon.ContextMenuStrip.Items["optionsToolStripMenuItem"];
            autostart = (ToolStripMenuItem)options.DropDownItems["autostartToolStripMenuItem"];
        }

        public void Dispose()
        {
            mainForm.TrayIcon.Visible = false;
            mainForm.NotesManager.StopSchedulars();
            mainForm.Dispose();
            Directory.SetCurrentDirectory(startDir);
        }

        [Fact]
        public void OpeningOptionsShowsAnEditedScriptAsOffAndKeepsIt()
        {
            autostart.PerformClick();
            Assert.True(File.Exists("LaunchTrayBuddy.bat"));
            File.AppendAllText("LaunchTrayBuddy.bat", "\r\nrem added by the user");

            // Opening the menu and then its options drop-down is the step under test; afterwards
            // the edited script must read as off and still end with the user's line.
            mainForm.TrayIcon.ContextMenuStrip.Show(0, 0);
            options.ShowDropDown();
            mainForm.TrayIcon.ContextMenuStrip.Close();

            Assert.False(autostart.Checked);
            Assert.EndsWith("rem added by the user", File.ReadAllText("LaunchTrayBuddy.bat"));
        }

        [Fact]
        public void AScriptThatCannotBeWrittenLeavesAutostartOffAfterOneMessage()
        {
            // A folder with the script's name makes any attempt to write the file fail.
            Directory.CreateDirectory("LaunchTrayBuddy.bat");
            int messages = 0;
            // With System.Windows.Forms imported, Timer is the Forms timer, whose Tick only runs
            // while a message loop pumps, such as the modal dialog's loop inside PerformClick; it
            // checks every 100 ms.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only one modal form is closed and counted per tick, so a second message box
                    // would be counted on a later tick and make the count 2.
                    if (form.Modal)
                    {
                        messages++;
                        form.Close();
                        break;
                    }
                }
            };
            closer.Start();

            autostart.PerformClick();
            // Disposing the timer stops it, so no later dialog is counted.
            closer.Dispose();

            Assert.False(autostart.Checked);
            Assert.Equal(1, messages);
        }
    }
}
