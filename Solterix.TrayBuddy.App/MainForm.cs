/*
 * Runs a hidden, minimized form that exists only as a tray icon, and its context menu drives
 * notes, autorun scanning, the Windows autorun option and a startup launch script. The constructor
 * starts the splash thread and creates the NotesManager. It then publishes this instance as
 * CurrentForm before restoring notes. The AutorunScanner is created last. Scanning starts only on
 * Load, when LoadSettings applies the saved auto scan flag. Exit stops the scanner and the note
 * schedulers before the form closes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Solterix.Shared.WinForms;
using Solterix.TrayBuddy.Elevated;

namespace Solterix.TrayBuddy.App
{
    public partial class MainForm : Form
    {
        private NotesManager nmanager;
        /// <summary>
        /// Holds the most recently constructed MainForm and is exposed as CurrentForm; it is
        /// assigned before InitializeNotes runs, so that call can already reach this form.
        /// </summary>
        private static MainForm mainForm;
        /// <summary>
        /// Assigned after InitializeNotes, so the AutorunScanner property returns null while notes
        /// are being restored.
        /// </summary>
        private AutorunScanner ascanner;

        #region Constructors

        public MainForm()
        {
            InitializeComponent();

            //Show splash screen
            Thread thread = new Thread(new ThreadStart(ShowSplash));
            // The splash runs on its own thread, so construction and note restoring continue while
            // it is visible.
            thread.Start();

            //Initialize the notes
            nmanager = new NotesManager();

            //Set the main form.
            mainForm = this;

            //Restore the notes.
            nmanager.InitializeNotes();

            //Autorun Scanner.
            ascanner = new AutorunScanner();
        }

        /// <summary>
        /// Shows the splash for 1000 ms on the calling thread; that thread runs no message loop, so
        /// the Refresh calls are what paint the splash.
        /// </summary>
        private void ShowSplash()
        {
            Splash splashscreen =  new Splash();
            splashscreen.Show();
            splashscreen.Refresh();
            Thread.Sleep(1000);
            splashscreen.Close();
            splashscreen.Refresh();
        }

        #endregion

        #region Properties

        internal AutorunScanner AutorunScanner
        {
            get { return ascanner; }
        }

        internal ToolStripMenuItem HiddenNotesMenu
        {
            get { return hiddenToolStripMenuItem; }
        }

        internal NotifyIcon TrayIcon
        {
            get { return niNotify; }
        }

        internal NotesManager NotesManager
        {
            get { return nmanager; }
        }

        internal static MainForm CurrentForm
        {
            get { return mainForm; }
        }

        #endregion

        #region Methods

        internal void About()
        {
            AboutBox aboutbox = new AboutBox();
            // Modal: blocks the calling thread until the user closes the box.
            aboutbox.ShowDialog();
        }

        /// <summary>
        /// Reads the saved auto scan flag and applies it through SetAutoScan, which also starts or
        /// stops monitoring and writes the flag back. On Windows Vista the Windows autorun submenu
        /// is hidden. Any exception, including one from SetAutoScan, is shown in a message box, and
        /// the settings object is closed in finally if it was created.
        /// </summary>
        private void LoadSettings()
        {
            ApplicationSettings appsettings = null;

            try
            {
                appsettings = new ApplicationSettings();

                //Auto Scan
                this.SetAutoScan(appsettings.GetAutoScan());

                OS os = new OS();

                if (os.Type == OS.OSTypes.WindowsVista)
                {
                    windowsAutorunOptionToolStripMenuItem.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loading application settings failed due to the following exception:\n"+ex.Message, Application.ProductName);
            }
            finally
            {
                if (appsettings != null)
                {
                    appsettings.Close();
                }
            }
        }

        /// <summary>
        /// On No nothing changes; on Yes monitoring and the note schedulers are stopped first, so
        /// no scan or scheduled work starts while the form closes.
        /// </summary>
        private void Exit()
        {
            DialogResult choice = MessageBox.Show("Are you sure that you want to exit?", Application.ProductName, MessageBoxButtons.YesNo);

            if (choice == DialogResult.Yes)
            {
                this.ascanner.StopMonitoring();
                nmanager.StopSchedulars();
                // The tray icon is taken away first; left to the finalizer, Mono's NotifyIcon can
                // keep the process from ending.
                this.niNotify.Visible = false;
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the menu check, the scanner state and the stored setting in agreement. Turning on
        /// also starts a scan of the drives right away. Exceptions here are not caught, so they
        /// reach the caller; from LoadSettings they end up in its message box.
        /// </summary>
        private void SetAutoScan(bool monitor)
        {
            autoScanToolStripMenuItem.Checked = monitor;
            
            if (monitor)
            {
                this.ascanner.StartMonitoring();

                this.ascanner.BeginScanDrives();
            }
            else
            {
                this.ascanner.StopMonitoring();
            }

            //Set autoscan option in the application settings
            ApplicationSettings appsettings = new ApplicationSettings();
            appsettings.SetAutoScan(monitor);
            appsettings.Close();
        }

        /// <summary>
        /// The label names the action a click would take: Disable when the option is currently on,
        /// Enable when it is off. If the query throws, the label falls back to Disable.
        /// </summary>
        private void CheckWindowsAutorunStatus()
        {
            try
            {
                if (this.ascanner.IsWindowsAutorunOptionEnabled())
                {
                    windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Disable";
                }
                else
                {
                    windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Enable";
                }
            }
            catch (Exception)
            {
                windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Disable";
            }
        }

        /// <summary>
        /// The current label text picks the direction: Enable turns the option on and relabels to
        /// Disable, and any other text turns it off and relabels to Enable. The change happens only
        /// when Impersonate returns something other than NotLocal. On NotLocal nothing changes and
        /// no message is shown.
        /// </summary>
        private void SetWindowsAutorunStatus()
        {
            Impersonator imp = new Impersonator();
            try
            {
                Impersonator.ImpersonationResults retcode = imp.Impersonate();

                if (retcode != Impersonator.ImpersonationResults.NotLocal)
                {
                    if (windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text.Equals("Enable"))
                    {
                        this.ascanner.SetWindowsAutorunOption(true);
                        windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Disable";
                    }
                    else
                    {
                        this.ascanner.SetWindowsAutorunOption(false);
                        windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Enable";
                    }

                    // Impersonation is undone before the modal message box, so the dialog does not
                    // run as the impersonated user.
                    imp.UndoImpersonation();
                    MessageBox.Show("Windows autorun status was set successfully.", Application.ProductName);
                }
            }
            catch (Exception ex)
            {
                // A failed change must not leave this thread running as the impersonated user.
                imp.UndoImpersonation();
                MessageBox.Show("Failed to set Windows autorun status due to exception:\n" + ex.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// The item is checked only when the script exists and its whole text equals
        /// GetAutostartCommand exactly. A script holding another executable path, for example after
        /// the program was moved, reads as unchecked. On an exception the check state is left as it
        /// was.
        /// </summary>
        private void GetAutostartStatus()
        {
            string startuppath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
            startuppath = Path.Combine(startuppath, "LaunchTrayBuddy.bat");

            try
            {
                if (File.Exists(startuppath))
                {
                    string data = File.ReadAllText(startuppath);

                    if (data.Equals(GetAutostartCommand()))
                    {
                        autostartToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        autostartToolStripMenuItem.Checked = false;
                    }
                }
                else
                {
                    autostartToolStripMenuItem.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to get autostart status due to following exception:\n" + ex.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Writes or deletes LaunchTrayBuddy.bat in the current user's Startup folder. On failure
        /// the check is set back, because CheckOnClick had already toggled it before this ran.
        /// </summary>
        private void SetAutostartStatus(bool enabled)
        {
            string startuppath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
            startuppath = Path.Combine(startuppath, "LaunchTrayBuddy.bat");

            if (enabled)
            {
                //Create launch script.
                FileStream fstream = null;
                try
                {
                    fstream = new FileStream(startuppath, FileMode.Create, FileAccess.Write, FileShare.None);
                    StreamWriter sw = new StreamWriter(fstream);
                    sw.Write(GetAutostartCommand());
                    sw.Close();
                    fstream.Close();
                }
                catch (Exception ex)
                {
                    this.autostartToolStripMenuItem.Checked = false;
                    MessageBox.Show("Failed to set autostart status due to following exception:\n" + ex.Message, Application.ProductName);
                    if (fstream != null)
                    {
                        fstream.Close();
                    }
                }
            }
            else
            {
                //Remove launch script.
                try
                {
                    // Attributes are reset first because File.Delete throws on a read-only file.
                    // If the script is already missing, SetAttributes throws, so the check returns
                    // to on and an error is shown.
                    File.SetAttributes(startuppath, FileAttributes.Normal);
                    File.Delete(startuppath);
                }
                catch (Exception ex)
                {
                    this.autostartToolStripMenuItem.Checked = true;
                    MessageBox.Show("Failed to set autostart status due to following exception:\n" + ex.Message, Application.ProductName);
                }
            }
        }

        private string GetAutostartCommand()
        {
            // For an executable at C:\Apps\TrayBuddy.exe this yields start /B ""
            // "C:\Apps\TrayBuddy.exe". The empty quoted argument is taken by start as the window
            // title, so the quoted path is run as the program.
            return "start /B \"\" \"" + Application.ExecutablePath + "\"";
        }

        #endregion

        #region Event Handlers

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.LoadSettings();
        }

        private void niNotify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon brings every note forward.
            nmanager.ActivateAll();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nmanager.New();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.About();
        }

        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nmanager.ShowAll();
        }

        private void hideAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nmanager.HideAll();
        }

        /// <summary>
        /// Because CheckOnClick is set, Checked has already toggled when this runs.
        /// </summary>
        private void autoScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetAutoScan(autoScanToolStripMenuItem.Checked);
        }

       
        #endregion

        private void scanAllDrivesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts a drive scan on demand, whatever the auto scan setting is.
            this.ascanner.BeginScanDrivesVerbose();
        }

        private void windowsAutorunOptionToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Queried each time the submenu opens, so the label follows changes made outside this
            // program.
            this.CheckWindowsAutorunStatus();
        }

        private void windowsAutorunOptionEnabledDisabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetWindowsAutorunStatus();
        }

        /// <summary>
        /// Checked set in code by SetAutostartStatus or GetAutostartStatus does not run this. Because
        /// CheckOnClick is set, Checked has already toggled when it runs.
        /// </summary>
        private void autostartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAutostartStatus(autostartToolStripMenuItem.Checked);
        }

        private void optionsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Re-read on every opening, so the check mirrors the script on disk rather than the
            // last click.
            this.GetAutostartStatus();
        }
    }
}
