/*
 * Round-trip tests for settings: values set through one instance and then closed must come back
 * through a new instance. NoteSettings are keyed by note name. Rename must carry a note's values
 * to the new name, and Delete must drop them. ApplicationSettings are checked for the AutoScan
 * flag on a fresh file.
 */
using System;
using System.Drawing;
using System.IO;
using Solterix.TrayBuddy.App;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void NoteSettingsReadBackThroughAFreshInstance()
        {
            // Seconds are included, so the round trip must keep the full time, not just the date.
            DateTime reminder = new DateTime(2030, 5, 6, 7, 8, 9);
            NoteSettings settings = new NoteSettings("Stored");
            settings.SetLocation(new Point(10, 20));
            settings.SetSize(new Size(300, 200));
            settings.SetHidden(true);
            settings.SetOpacity(60);
            settings.SetReminder(reminder);
            settings.SetLocked(true);
            // The checks below read through a separate instance, so they pass only if Close leaves
            // the values where a new instance with the same name finds them.
            settings.Close();

            NoteSettings read = new NoteSettings("Stored");
            Assert.Equal(new Point(10, 20), read.GetLocation());
            Assert.Equal(new Size(300, 200), read.GetSize());
            Assert.True(read.GetHidden());
            Assert.Equal(60, read.GetOpacity());
            Assert.Equal(reminder, read.GetReminder());
            Assert.True(read.GetLocked());
            read.Close();

            // A name never stored gives the defaults: null location, size and reminder, opacity
            // 100 and every flag false.
            NoteSettings unknown = new NoteSettings("Unknown");
            Assert.Null(unknown.GetLocation());
            Assert.Null(unknown.GetSize());
            Assert.Null(unknown.GetReminder());
            Assert.Equal(100, unknown.GetOpacity());
            Assert.False(unknown.GetHidden() || unknown.GetLocked() || unknown.GetAlwaysOnTop() || unknown.GetShowInTaskbar());
            unknown.Close();
        }

        [Fact]
        public void NoteSettingsFollowRenameAndGoWithDelete()
        {
            NoteSettings settings = new NoteSettings("Before");
            settings.SetAlwaysOnTop(true);
            settings.Rename("After");
            settings.Close();

            NoteSettings renamed = new NoteSettings("After");
            Assert.True(renamed.GetAlwaysOnTop());
            renamed.Delete();
            renamed.Close();

            // Both names now read false: Rename left nothing under "Before", and Delete removed
            // what was stored under "After".
            NoteSettings before = new NoteSettings("Before");
            NoteSettings after = new NoteSettings("After");
            Assert.False(before.GetAlwaysOnTop());
            Assert.False(after.GetAlwaysOnTop());
            before.Close();
            after.Close();
        }

        [Fact]
        public void AutoScanIsOffOnANewFileAndStaysOnOnceSet()
        {
            // File.Delete does not throw when the file is missing, so every run starts from a new
            // settings file.
            File.Delete(Path.Combine(Settings.GetAppDataPath(), "Settings.xml"));

            // This instance stays open while another one writes and closes. Closing it afterwards
            // must not undo the stored true, which the reader checks.
            ApplicationSettings open = new ApplicationSettings();
            Assert.False(open.GetAutoScan());

            ApplicationSettings writer = new ApplicationSettings();
            writer.SetAutoScan(true);
            writer.Close();
            open.Close();

            ApplicationSettings reader = new ApplicationSettings();
            Assert.True(reader.GetAutoScan());
            reader.Close();
        }
    }
}
