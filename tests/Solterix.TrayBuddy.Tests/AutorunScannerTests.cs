/*
 * Covers AutorunScanner on a real, freshly made drive and on the Windows autorun option. The scan
 * test builds, mounts and removes a filesystem image with shell commands, while the option test
 * flips the setting and reads it back.
 */
using System;
using System.Diagnostics;
using System.IO;
using Solterix.TrayBuddy.Elevated;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    /// <summary>
    /// Needs root: the drive is a loop-mounted image, and the autorun policy is in LocalMachine.
    /// </summary>
    public class AutorunScannerTests
    {
        /// <summary>
        /// Runs a command through /bin/sh and waits for it. For a chain joined by &amp;&amp;, a
        /// failing step makes the exit code non-zero and fails the test.
        /// </summary>
        private static void Run(string command)
        {
            Process process = Process.Start("/bin/sh", "-c \"" + command + "\"");
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public void ScanFindsAndDeletesAnAutorunAtADrivesRootOnly()
        {
            string image = Path.GetTempFileName();
            string mount = Path.Combine(Path.GetTempPath(), "tbdrive" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mount);
            // Makes a 4 MiB zeroed image, formats it as ext2 and loop-mounts it on the new folder,
            // whose Guid suffix keeps each run's mount point unique.
            Run("dd if=/dev/zero of=" + image + " bs=1M count=4 status=none && mkfs.ext2 -q -F " + image + " && mount -o loop " + image + " " + mount);
            try
            {
                // Picks out the mounted image among all drives by comparing each drive's name with
                // the mount point.
                DriveInfo drive = Array.Find(DriveInfo.GetDrives(), d => d.Name == mount);
                // An empty new filesystem has no autorun.inf at its root, so the scan gives null.
                Assert.Null(AutorunScanner.FindAutorun(drive));

                File.WriteAllText(Path.Combine(mount, "autorun.inf"), "[autorun]\nopen=virus.exe\n");
                string found = AutorunScanner.FindAutorun(drive);
                // The scan returns the full path of the file at the drive's root, which is then
                // passed straight to DeleteAutorun.
                Assert.Equal(Path.Combine(mount, "autorun.inf"), found);

                AutorunScanner.DeleteAutorun(found);
                Assert.False(File.Exists(found));
            }
            finally
            {
                // Unmounts and removes the folder and image even when an assertion above failed.
                Run("umount " + mount + " && rm -r " + mount + " " + image);
            }
        }

        [Fact]
        public void WindowsAutorunOptionTogglesThePolicy()
        {
            AutorunScanner scanner = new AutorunScanner();

            // Disables, then re-enables, reading the option back after each change, so the policy
            // is left enabled when the test ends.
            scanner.SetWindowsAutorunOption(false);
            Assert.False(scanner.IsWindowsAutorunOptionEnabled());

            scanner.SetWindowsAutorunOption(true);
            Assert.True(scanner.IsWindowsAutorunOptionEnabled());
        }
    }
}
