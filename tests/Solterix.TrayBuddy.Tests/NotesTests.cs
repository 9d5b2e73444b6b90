/*
 * Drives the app's notes and reminders through its public members: NotesTests builds a MainForm
 * over a prepared notes folder and checks what loading, renaming and deleting do to files,
 * settings and menus, while SchedularTests check the order and timing of Schedular's events.
 * Settings for a note are written with NoteSettings before the form is made, so the form's loading
 * reads them.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Solterix.TrayBuddy.App;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    /// <summary>
    /// xUnit calls Dispose after each test; Dispose uses mainForm, so every test here must go
    /// through StartWith.
    /// </summary>
    public class NotesTests : IDisposable
    {
        private MainForm mainForm;

        /// <summary>
        /// Starts the app's main form over a notes folder that holds just the given notes, each
        /// with its name as its text.
        /// </summary>
        private MainForm StartWith(params string[] noteNames)
        {
            // Empties the notes folder so notes left by other runs are not loaded. The settings
            // file is not cleared here.
            foreach (string path in Directory.GetFiles(NotesManager.GetNotesDir()))
                File.Delete(path);
            foreach (string name in noteNames)
                File.WriteAllText(NotesManager.GetNotePath(name), "text of " + name);

            // The form loads the folder's notes when built, as the tests read them right after.
            mainForm = new MainForm();
            return mainForm;
        }

        public void Dispose()
        {
            // The icon and note schedulers are shut down while the form still exists, and only
            // then is the form disposed.
            mainForm.TrayIcon.Visible = false;
            mainForm.NotesManager.StopSchedulars();
            mainForm.Dispose();
        }

        [Fact]
        public void InitializeNotesRestoresTextAndHiddenState()
        {
            // Written before the form starts, so loading finds this note hidden.
            NoteSettings settings = new NoteSettings("Hidden one");
            settings.SetHidden(true);
            settings.Close();

            MainForm form = StartWith("Shown one", "Hidden one");

            Note shown = form.NotesManager.Notes["Shown one"];
            Note hidden = form.NotesManager.Notes["Hidden one"];
            // The note's first control shows the text read from its file.
            Assert.Equal("text of Shown one", shown.Controls[0].Text);
            Assert.Equal("text of Hidden one", hidden.Controls[0].Text);
            Assert.True(shown.Visible);
            Assert.False(hidden.Visible);
            Assert.True(form.HiddenNotesMenu.Available);
            // Only the hidden note is listed; the shown one has no entry.
            Assert.Single(form.HiddenNotesMenu.DropDownItems);
            Assert.Equal("Hidden one", form.HiddenNotesMenu.DropDownItems[0].Text);
        }

        [Fact]
        public void RenameAndDeleteTakeTheFileAndSettingsAlong()
        {
            NoteSettings settings = new NoteSettings("Old");
            settings.SetLocked(true);
            settings.Close();
            MainForm form = StartWith("Old");
            Note note = form.NotesManager.Notes["Old"];

            // Rename moves the file, the dictionary key and the note's settings together.
            note.Rename("New");

            Assert.False(File.Exists(NotesManager.GetNotePath("Old")));
            Assert.Equal("text of Old", File.ReadAllText(NotesManager.GetNotePath("New")));
            // The same Note object is re-keyed under the new name rather than replaced.
            Assert.Same(note, form.NotesManager.Notes["New"]);
            Assert.False(form.NotesManager.Notes.ContainsKey("Old"));
            NoteSettings renamed = new NoteSettings("New");
            Assert.True(renamed.GetLocked());
            renamed.Close();

            note.Delete();

            Assert.False(File.Exists(NotesManager.GetNotePath("New")));
            Assert.Empty(form.NotesManager.Notes);
            Assert.True(note.IsDisposed);
            // After Delete, a fresh read of the settings gives locked as false, so the locked
            // value saved under "New" no longer applies.
            NoteSettings deleted = new NoteSettings("New");
            Assert.False(deleted.GetLocked());
            deleted.Close();
        }
    }

    public class SchedularTests
    {
        [Fact]
        public void FutureTimeIsSetThenReachedAndCleared()
        {
            // Each handler appends its event's name, so the string records the order in which
            // events were raised.
            Schedular schedular = new Schedular();
            string raised = "";
            ManualResetEvent cleared = new ManualResetEvent(false);
            schedular.RemindDateTimeSet += delegate { raised += "Set "; };
            schedular.RemindDateTimeReached += delegate { raised += "Reached "; };
            schedular.RemindDateTimeCleared += delegate { raised += "Cleared"; cleared.Set(); };

            schedular.ReminderDateTime = DateTime.Now.AddSeconds(1);
            // Set is raised during the assignment itself; Reached and Cleared come later, so the
            // test waits up to 5 s for Cleared.
            Assert.Equal("Set ", raised);

            Assert.True(cleared.WaitOne(5000));
            Assert.Equal("Set Reached Cleared", raised);
            // Once the time is reached and cleared, no reminder time is left.
            Assert.Null(schedular.ReminderDateTime);
        }

        [Fact]
        public void TimeSetTwiceIsReachedOnce()
        {
            Schedular schedular = new Schedular();
            int reached = 0;
            // A handler that takes a moment, as one that shows the note does.
            schedular.RemindDateTimeReached += delegate { Interlocked.Increment(ref reached); Thread.Sleep(300); };

            // Both assignments name a time about one second ahead; the 3 s sleep outlasts both,
            // yet only one Reached is counted.
            schedular.ReminderDateTime = DateTime.Now.AddSeconds(1);
            schedular.ReminderDateTime = DateTime.Now.AddSeconds(1);
            Thread.Sleep(3000);
            schedular.Stop();

            Assert.Equal(1, reached);
        }

        [Fact]
        public void PastTimeIsOnlyCleared()
        {
            Schedular schedular = new Schedular();
            string raised = "";
            schedular.RemindDateTimeSet += delegate { raised += "Set "; };
            schedular.RemindDateTimeReached += delegate { raised += "Reached "; };
            schedular.RemindDateTimeCleared += delegate { raised += "Cleared"; };

            // A time already past raises neither Set nor Reached, only Cleared, and does so before
            // the assignment returns.
            schedular.ReminderDateTime = DateTime.Now.AddMinutes(-1);

            Assert.Equal("Cleared", raised);
            Assert.Null(schedular.ReminderDateTime);
        }
    }
}
