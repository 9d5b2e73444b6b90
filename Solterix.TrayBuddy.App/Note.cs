using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// A sticky note: a small window with one text box. The text lives in the note's file, the
    /// window's state in NoteSettings under the note's name. The note's menu opens on the text box
    /// and on the margin around it (Mono's text box keeps a menu of its own).
    /// </summary>
    partial class Note : Form
    {
        string noteName;

        Schedular schedular;

        SynchronizationContext uiContext;

        #region Constructors

        internal Note()
        {
            InitializeComponent();

            schedular = new Schedular();
            schedular.RemindDateTimeSet += new EventHandler(schedular_RemindDateTimeSet);
            schedular.RemindDateTimeReached += new EventHandler(schedular_RemindDateTimeReached);
            schedular.RemindDateTimeCleared += new EventHandler(schedular_RemindDateTimeCleared);

            // Made on the UI thread: what the Schedular raises on its own thread is handed back to it.
            uiContext = SynchronizationContext.Current;
        }

        #endregion

        #region Properties

        internal string NoteName
        {
            get { return noteName; }

            set
            {
                noteName = value;
                this.Text = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the file can't be read.
        /// </summary>
        internal static Note LoadNote(string notePath)
        {
            string text;

            try
            {
                text = File.ReadAllText(notePath);
            }
            catch (Exception)
            {
                return null;
            }

            Note note = new Note();

            // The name is set first, so that the text, saved as it is set, goes to this note's file.
            note.NoteName = NotesManager.GetNoteNameFromPath(notePath);
            note.txtNote.Text = text;
            note.ApplySettings();

            return note;
        }

        private void ApplySettings()
        {
            NoteSettings settings = new NoteSettings(this.NoteName);

            Point? location = settings.GetLocation();
            if (location != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = location.Value;
            }

            Size? size = settings.GetSize();
            if (size != null)
                this.Size = size.Value;

            this.ShowInTaskbar = settings.GetShowInTaskbar();
            this.showInTaskbarToolStripMenuItem.Checked = this.ShowInTaskbar;
            this.txtNote.ReadOnly = settings.GetLocked();
            this.lockedToolStripMenuItem.Checked = this.txtNote.ReadOnly;
            this.TopMost = settings.GetAlwaysOnTop();
            this.alwaysOnTopToolStripMenuItem.Checked = this.TopMost;
            this.SetOpacity(settings.GetOpacity());

            DateTime? reminder = settings.GetReminder();

            // Closed before the reminder is set: the Schedular's events store it through
            // NoteSettings of their own.
            settings.Close();

            if (reminder != null)
                this.schedular.ReminderDateTime = reminder;
        }

        /// <summary>
        /// Opacity is in percent; the item of the same percentage is checked.
        /// </summary>
        private void SetOpacity(double opacity)
        {
            this.Opacity = opacity / 100;

            foreach (ToolStripMenuItem item in opacityToolStripMenuItem.DropDownItems)
                item.Checked = (item.Text == opacity + "%");
        }

        internal void Save()
        {
            File.WriteAllText(NotesManager.GetNotePath(this.NoteName), this.txtNote.Text);
        }

        /// <summary>
        /// Stores where the window is: its location and its size.
        /// </summary>
        internal void SaveLocation()
        {
            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetLocation(this.Location);
            settings.SetSize(this.Size);
            settings.Close();
        }

        internal void ShowNote()
        {
            this.Show();

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetHidden(false);
            settings.Close();

            ToolStripMenuItem hiddenMenu = MainForm.CurrentForm.HiddenNotesMenu;
            hiddenMenu.DropDownItems.RemoveByKey(this.NoteName);
            hiddenMenu.Visible = (hiddenMenu.DropDownItems.Count > 0);
        }

        /// <summary>
        /// The note is listed once in the Hidden submenu, however often it is hidden.
        /// </summary>
        internal void HideNote()
        {
            this.Hide();

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetHidden(true);
            settings.Close();

            ToolStripMenuItem hiddenMenu = MainForm.CurrentForm.HiddenNotesMenu;
            if (!hiddenMenu.DropDownItems.ContainsKey(this.NoteName))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(this.NoteName);
                item.Name = this.NoteName;
                item.Click += new EventHandler(hiddenNoteToolStripMenuItem_Click);
                hiddenMenu.DropDownItems.Add(item);
            }
            hiddenMenu.Visible = true;
        }

        internal void StopSchedular()
        {
            schedular.Stop();
        }

        internal void DeleteVerbose()
        {
            DialogResult choice = MessageBox.Show("Are you sure that you want to delete the note '" + this.NoteName + "'?", Application.ProductName, MessageBoxButtons.YesNo);

            if (choice == DialogResult.Yes)
                this.Delete();
        }

        /// <summary>
        /// Removes the note's file and settings and takes it out of the NotesManager before the
        /// window closes, so closing doesn't only hide it.
        /// </summary>
        internal void Delete()
        {
            this.StopSchedular();

            File.Delete(NotesManager.GetNotePath(this.NoteName));

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.Delete();
            settings.Close();

            MainForm.CurrentForm.NotesManager.Notes.Remove(this.NoteName);
            this.Close();
        }

        /// <summary>
        /// Asks again until a new unique name is given or the dialog is cancelled, as
        /// NotesManager.New does.
        /// </summary>
        internal void Rename()
        {
            NoteNameFetcher nnf = new NoteNameFetcher();

            while (nnf.ShowDialog() == DialogResult.OK)
            {
                if (String.IsNullOrEmpty(nnf.NoteName))
                {
                    MessageBox.Show("Please enter a name for the note.", Application.ProductName);
                }
                else if (MainForm.CurrentForm.NotesManager.Notes.ContainsKey(nnf.NoteName))
                {
                    MessageBox.Show("A note by that name already exists. Please enter a different name.", Application.ProductName);
                }
                else
                {
                    this.Rename(nnf.NoteName);
                    return;
                }
            }
        }

        /// <summary>
        /// The file, the settings and the NotesManager's key all follow the new name.
        /// </summary>
        internal void Rename(string newName)
        {
            File.Move(NotesManager.GetNotePath(this.NoteName), NotesManager.GetNotePath(newName));

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.Rename(newName);
            settings.Close();

            MainForm.CurrentForm.NotesManager.Notes.Remove(this.NoteName);
            MainForm.CurrentForm.NotesManager.Notes.Add(newName, this);
            this.NoteName = newName;
        }

        #endregion

        #region Event Handlers

        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Moves and sizes made while the note is hidden or loading are not the user's and are not
        /// stored.
        /// </summary>
        private void Note_BoundsChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                this.SaveLocation();
        }

        /// <summary>
        /// Closing the window only hides the note; a deleted note is no longer in the
        /// NotesManager and closes.
        /// </summary>
        private void Note_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && MainForm.CurrentForm.NotesManager.Notes.ContainsValue(this))
            {
                e.Cancel = true;
                MainForm.CurrentForm.NotesManager.HideNote(this.NoteName);
            }
        }

        private void hiddenNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.CurrentForm.NotesManager.ShowNote(this.NoteName);
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.CurrentForm.NotesManager.HideNote(this.NoteName);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.CurrentForm.NotesManager.RenameNote(this.NoteName);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.CurrentForm.NotesManager.DeleteNote(this.NoteName);
        }

        private void showInTaskbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowInTaskbar = showInTaskbarToolStripMenuItem.Checked;

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetShowInTaskbar(this.ShowInTaskbar);
            settings.Close();
        }

        private void lockedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.ReadOnly = lockedToolStripMenuItem.Checked;

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetLocked(this.txtNote.ReadOnly);
            settings.Close();
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TopMost = alwaysOnTopToolStripMenuItem.Checked;

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetAlwaysOnTop(this.TopMost);
            settings.Close();
        }

        /// <summary>
        /// Shared by the percentage items; each one's text is its percentage.
        /// </summary>
        private void opacityPercentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double opacity = Convert.ToDouble(((ToolStripMenuItem)sender).Text.TrimEnd('%'));

            this.SetOpacity(opacity);

            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetOpacity(opacity);
            settings.Close();
        }

        private void setReminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReminderDialog dialog = new ReminderDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
                this.schedular.ReminderDateTime = dialog.ReminderDateTime;
        }

        private void clearReminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.schedular.ReminderDateTime = null;
        }

        private void schedular_RemindDateTimeSet(object sender, EventArgs e)
        {
            NoteSettings settings = new NoteSettings(this.NoteName);
            settings.SetReminder(this.schedular.ReminderDateTime);
            settings.Close();
        }

        /// <summary>
        /// Comes on the Schedular's thread and is handed to the UI thread.
        /// </summary>
        private void schedular_RemindDateTimeReached(object sender, EventArgs e)
        {
            uiContext.Post(delegate
            {
                MainForm.CurrentForm.NotesManager.ShowNote(this.NoteName);
                MainForm.CurrentForm.TrayIcon.ShowBalloonTip(10000, Application.ProductName, "Reminder: " + this.NoteName, ToolTipIcon.Info);
            }, null);
        }

        /// <summary>
        /// Comes on the Schedular's thread once a reminder has fired, and on the UI thread when it
        /// is cleared or set to a past time; either way it is stored on the UI thread.
        /// </summary>
        private void schedular_RemindDateTimeCleared(object sender, EventArgs e)
        {
            uiContext.Post(delegate
            {
                NoteSettings settings = new NoteSettings(this.NoteName);
                settings.SetReminder(null);
                settings.Close();
            }, null);
        }

        #endregion
    }
}
