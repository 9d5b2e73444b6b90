/*
 * Keeps the loaded notes in a dictionary keyed by note name and drives them singly or as a group.
 * Note files are stored as name.note in a Notes folder under the application data path, so a note
 * name and its file name map to each other. InitializeNotes rebuilds the dictionary from those
 * files and applies each note's saved hidden state. New prompts for a unique name and creates a
 * note. The remaining methods forward show, hide, activate, delete, rename and scheduler-stop
 * calls to one note or to every note.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Solterix.Shared.XML;

namespace Solterix.TrayBuddy.App
{
    class NotesManager
    {
        /// <summary>
        /// Keys are note names. New and InitializeNotes add entries with Dictionary.Add, which
        /// throws ArgumentException on a duplicate key.
        /// </summary>
        Dictionary<string, Note> notes;

        internal NotesManager()
        {
            notes = new Dictionary<string, Note>();   
        }

        internal Dictionary<string, Note> Notes
        {
            get { return notes; }
        }

        internal static string GetNotesDir()
        {
            string noteDir = Settings.GetAppDataPath();

            // Combining with a trailing separator keeps the result a folder path. The folder is
            // created when missing, so callers of GetNotePath can rely on it existing.
            noteDir = Path.Combine(noteDir, @"Notes\");

            if (!Directory.Exists(noteDir))
                Directory.CreateDirectory(noteDir);

            return noteDir;
        }

        internal static string GetNotePath(string noteName)
        {
            return Path.Combine(GetNotesDir(), noteName + ".note");
        }

        internal static string GetNoteNameFromPath(string notePath)
        {
            return Path.GetFileNameWithoutExtension(notePath);
        }

        internal void InitializeNotes()
        {
            // Only .note files lying directly in the Notes folder are picked up, and subfolders
            // are ignored.
            string[] notePathes = Directory.GetFiles(GetNotesDir(), "*.note", SearchOption.TopDirectoryOnly);   
            
            //Close all notes
            foreach(string noteName in notes.Keys)
                notes[noteName].Close();

            // The dictionary is replaced after the old notes are closed, so a repeated call starts
            // from an empty set.
            notes = new Dictionary<string, Note>();

            //Initialize notes

            Note cNote;
            NoteSettings noteSettings;
            bool cNoteHidden;

            foreach(string notePath in notePathes)
            {
                cNote = Note.LoadNote(notePath);

                // When LoadNote returns null, that file is skipped, so one note that fails to load
                // does not stop the others.
                if(cNote != null)
                {
                    notes.Add(cNote.NoteName, cNote);

                    // A temporary NoteSettings reads the saved hidden flag and is closed before
                    // the note is shown or hidden.
                    noteSettings = new NoteSettings(cNote.NoteName);
                    cNoteHidden = noteSettings.GetHidden();
                    noteSettings.Close();

                    if (cNoteHidden)
                        cNote.HideNote();
                    else
                        cNote.ShowNote();
                }
            }
        }

        internal void New()
        {
            NoteNameFetcher nnf = new NoteNameFetcher();

            bool showDialog = true;

            // The dialog reopens until a non-empty name that is not already in the dictionary is
            // entered, or until it closes with any result other than OK.
            do
            {
                DialogResult res = nnf.ShowDialog();

                if (res == DialogResult.OK)
                {
                    if(String.IsNullOrEmpty(nnf.NoteName))
                    {
                        MessageBox.Show("Please enter a name for the note.", Application.ProductName);
                    }
                    else if (notes.ContainsKey(nnf.NoteName))
                    {
                        MessageBox.Show("A note by that name already exists. Please enter a different name.", Application.ProductName);
                    }
                    else
                    {
                        Note cNote = new Note();

                        // The note is added under the entered name before its NoteName is set. It
                        // is then saved and shown, and SaveLocation is called only after ShowNote.
                        notes.Add(nnf.NoteName, cNote);

                        cNote.NoteName = nnf.NoteName;
                        cNote.Save();
                        cNote.ShowNote();
                        cNote.SaveLocation();
                        showDialog = false;
                    }
                }
                else
                {
                    showDialog = false;
                }
            }
            while(showDialog);

            // A dialog shown with ShowDialog is not disposed when it closes.
            nnf.Dispose();
        }

        internal void ActivateAll()
        {
            foreach (string noteName in notes.Keys)
            {
                // Only visible notes are activated, so hidden notes are not brought forward.
                if(notes[noteName].Visible)
                    notes[noteName].Activate();
            }
        }

        internal void ShowAll()
        {
            foreach (string noteName in notes.Keys)
            {
                notes[noteName].ShowNote();
            }
        }

        internal void HideAll()
        {
            foreach (string noteName in notes.Keys)
                notes[noteName].HideNote();
        }

        internal void StopSchedulars()
        {
            foreach (string noteName in notes.Keys)
                notes[noteName].StopSchedular();
        }

        internal void ShowNote(string noteName)
        {
            // The single-note methods index the dictionary directly and throw KeyNotFoundException
            // for a name that is not loaded.
            notes[noteName].ShowNote();
        }

        internal void HideNote(string noteName)
        {
            notes[noteName].HideNote();
        }

        internal void DeleteNote(string noteName)
        {
            notes[noteName].DeleteVerbose();
        }

        internal void RenameNote(string noteName)
        {
            notes[noteName].Rename();
        }
    }
}
