using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Solterix.TrayBuddy.Elevated
{
    /// <summary>
    /// Finds autorun.inf files at the roots of the drives and offers to delete them, watches for
    /// new drives, and reads and sets Windows' own autorun policy.
    /// </summary>
    class AutorunScanner
    {
        const string ExplorerPoliciesKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        const string NoDriveTypeAutoRun = "NoDriveTypeAutoRun";

        // Autorun is off for every drive type.
        const int AllDriveTypes = 0xFF;

        SynchronizationContext uiContext;

        System.Windows.Forms.Timer monitorTimer;

        List<string> knownDrives;

        internal AutorunScanner()
        {
            // Made on the UI thread: the scans run on threads of their own and hand what they show
            // back to it.
            uiContext = SynchronizationContext.Current;

            monitorTimer = new System.Windows.Forms.Timer();
            monitorTimer.Interval = 2000;
            monitorTimer.Tick += new EventHandler(monitorTimer_Tick);
        }

        #region Scanning

        /// <summary>
        /// Asks about every autorun.inf found and says nothing when there is none.
        /// </summary>
        internal void BeginScanDrives()
        {
            this.BeginScan(DriveInfo.GetDrives(), false);
        }

        /// <summary>
        /// The same, and it also says so when no autorun.inf was found.
        /// </summary>
        internal void BeginScanDrivesVerbose()
        {
            this.BeginScan(DriveInfo.GetDrives(), true);
        }

        private void BeginScan(DriveInfo[] drives, bool verbose)
        {
            Thread thread = new Thread(delegate() { this.ScanDrives(drives, verbose); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void ScanDrives(DriveInfo[] drives, bool verbose)
        {
            bool found = false;

            foreach (DriveInfo drive in drives)
            {
                string autorun = FindAutorun(drive);

                if (autorun == null)
                    continue;

                found = true;

                DialogResult choice = this.ShowMessage("An autorun.inf file was found on drive " + drive.Name + ".\nDo you want to delete it?", MessageBoxButtons.YesNo);

                if (choice == DialogResult.Yes)
                {
                    try
                    {
                        DeleteAutorun(autorun);
                    }
                    catch (Exception ex)
                    {
                        this.ShowMessage("Deleting " + autorun + " failed due to the following exception:\n" + ex.Message, MessageBoxButtons.OK);
                    }
                }
            }

            if (verbose && !found)
            {
                this.ShowMessage("No autorun.inf file was found on any drive.", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the path of the autorun.inf at the drive's root, or null when the drive is not
        /// ready or has none.
        /// </summary>
        internal static string FindAutorun(DriveInfo drive)
        {
            if (!drive.IsReady)
                return null;

            string autorun = Path.Combine(drive.RootDirectory.FullName, "autorun.inf");

            return (File.Exists(autorun) ? autorun : null);
        }

        /// <summary>
        /// Attributes are reset first so a read-only or hidden file can still be deleted.
        /// </summary>
        internal static void DeleteAutorun(string autorun)
        {
            File.SetAttributes(autorun, FileAttributes.Normal);
            File.Delete(autorun);
        }

        private DialogResult ShowMessage(string text, MessageBoxButtons buttons)
        {
            DialogResult result = DialogResult.None;

            uiContext.Send(delegate { result = MessageBox.Show(text, Application.ProductName, buttons); }, null);

            return result;
        }

        #endregion

        #region Monitoring

        /// <summary>
        /// While on, every drive that becomes ready is scanned as BeginScanDrives does.
        /// </summary>
        internal void StartMonitoring()
        {
            this.knownDrives = GetReadyDriveNames();
            this.monitorTimer.Start();
        }

        internal void StopMonitoring()
        {
            this.monitorTimer.Stop();
        }

        private static List<string> GetReadyDriveNames()
        {
            List<string> names = new List<string>();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady)
                    names.Add(drive.Name);
            }

            return names;
        }

        private void monitorTimer_Tick(object sender, EventArgs e)
        {
            List<string> readyDrives = GetReadyDriveNames();
            List<DriveInfo> newDrives = new List<DriveInfo>();

            foreach (string name in readyDrives)
            {
                if (!this.knownDrives.Contains(name))
                    newDrives.Add(new DriveInfo(name));
            }

            this.knownDrives = readyDrives;

            if (newDrives.Count > 0)
                this.BeginScan(newDrives.ToArray(), false);
        }

        #endregion

        #region Windows Autorun Option

        /// <summary>
        /// Autorun is on unless NoDriveTypeAutoRun turns it off for every drive type.
        /// </summary>
        internal bool IsWindowsAutorunOptionEnabled()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(ExplorerPoliciesKey);

            if (key == null)
                return true;

            object value = key.GetValue(NoDriveTypeAutoRun);
            key.Close();

            return !(value is int && (int)value == AllDriveTypes);
        }

        /// <summary>
        /// Disabling turns autorun off for every drive type; enabling removes the value, so that
        /// Windows' default applies.
        /// </summary>
        internal void SetWindowsAutorunOption(bool enabled)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(ExplorerPoliciesKey);

            if (enabled)
                key.DeleteValue(NoDriveTypeAutoRun, false);
            else
                key.SetValue(NoDriveTypeAutoRun, AllDriveTypes, RegistryValueKind.DWord);

            key.Close();
        }

        #endregion
    }
}
