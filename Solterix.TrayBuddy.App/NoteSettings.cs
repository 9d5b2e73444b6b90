/*
 * Stores per-note window and reminder settings in a shared XML settings file, with one Note
 * subsection per note keyed by its NoteName property. The constructor finds or creates that
 * subsection once, and every later getter and setter works beneath it through helpers inherited
 * from Settings. Each setter writes a named child section and calls Save right away, so each
 * change is saved on its own. Getters turn the stored strings back into typed values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Solterix.Shared.XML;

namespace Solterix.TrayBuddy.App
{
    class NoteSettings: Settings
    {
        string noteName;

        /// <summary>
        /// Subsection holding this note's settings. Every getter and setter reads and writes
        /// beneath it, so it must be resolved before any of them runs, which the constructor does.
        /// </summary>
        XMLFileSection noteSec;

        internal NoteSettings(string noteName)
        {
            this.noteName = noteName;

            // Looks up the Note subsections of notesSec whose NoteName equals noteName. If more
            // than one matches, only the first is used.
            XMLFileSection[] secs = notesSec.GetSubSections("Note", "NoteName", noteName);
            if(secs.Length > 0)
                noteSec = secs[0];
            else
            {
                // With no match, a new Note subsection is created and tagged with the name, so
                // later lookups by that name find it. This constructor makes no Save call itself.
                noteSec = notesSec.CreateSubSection("Note");
                noteSec.SetPropertyValue("NoteName", noteName);
            }
        }

        internal void Delete()
        {
            noteSec.Delete();
            Save();
        }

        internal void Rename(string newName)
        {
            // Only the stored NoteName changes. A NoteSettings created later must be given newName
            // to find this section.
            noteSec.SetPropertyValue("NoteName", newName);
            Save();
        }

        internal void SetLocation(Point location)
        {
            // Coordinates are kept as strings under X and Y in a Location child section of the
            // note.
            XMLFileSection sec = GetSettingSection(noteSec, "Location");

            sec.SetPropertyValue("X", Convert.ToString(location.X));
            sec.SetPropertyValue("Y", Convert.ToString(location.Y));

            Save();
        }

        internal Point? GetLocation()
        {
            string xString = GetSettingValue(noteSec, "Location", "X", null);

            // A missing or empty X or Y gives null rather than a partial point, so callers can
            // tell that no location was saved. A non-numeric value makes Convert.ToInt32 throw
            // FormatException.
            if(String.IsNullOrEmpty(xString)) return null;

            string yString = GetSettingValue(noteSec, "Location", "Y", null);

            if (String.IsNullOrEmpty(yString)) return null;

            return new Point(Convert.ToInt32(xString), Convert.ToInt32(yString));
        }

        internal void SetSize(Size size)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "Size");

            sec.SetPropertyValue("Width", Convert.ToString(size.Width));
            sec.SetPropertyValue("Height", Convert.ToString(size.Height));

            Save();
        }

        internal Size? GetSize()
        {
            string wString = GetSettingValue(noteSec, "Size", "Width", null);

            // As in GetLocation, a missing width or height gives null instead of a partial size.
            if (String.IsNullOrEmpty(wString)) return null;

            string hString = GetSettingValue(noteSec, "Size", "Height", null);

            if (String.IsNullOrEmpty(hString)) return null;

            return new Size(Convert.ToInt32(wString), Convert.ToInt32(hString));
        }

        internal void SetHidden(bool val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "Hidden");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        internal bool GetHidden()
        {
            // Booleans are written with Convert.ToString(bool), giving "True" or "False", which
            // Convert.ToBoolean parses back without regard to case.
            string hiddenStr = GetSettingValue(noteSec, "Hidden", "Value", false);

            return Convert.ToBoolean(hiddenStr);
        }

        internal void SetShowInTaskbar(bool val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "ShowInTaskbar");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        internal bool GetShowInTaskbar()
        {
            string showInTaskbarStr = GetSettingValue(noteSec, "ShowInTaskbar", "Value", false);

            return Convert.ToBoolean(showInTaskbarStr);
        }

        internal void SetLocked(bool val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "Locked");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        internal bool GetLocked()
        {
            string lockedStr = GetSettingValue(noteSec, "Locked", "Value", false);

            return Convert.ToBoolean(lockedStr);
        }

        internal void SetAlwaysOnTop(bool val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "AlwaysOnTop");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        internal bool GetAlwaysOnTop()
        {
            string alwaysOnTopStr = GetSettingValue(noteSec, "AlwaysOnTop", "Value", false);

            return Convert.ToBoolean(alwaysOnTopStr);
        }

        internal void SetOpacity(double val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "Opacity");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        internal double GetOpacity()
        {
            // The last argument here is 100, where the boolean getters pass false and the nullable
            // ones pass null.
            string opacityStr = GetSettingValue(noteSec, "Opacity", "Value", 100);

            return Convert.ToDouble(opacityStr);
        }

        internal void SetReminder(DateTime? val)
        {
            XMLFileSection sec = GetSettingSection(noteSec, "Reminder");

            // Casting to object boxes the nullable. A null reminder becomes a null object, for
            // which Convert.ToString returns an empty string, and a set reminder becomes its
            // DateTime text.
            sec.SetPropertyValue("Value", Convert.ToString((object)val));

            Save();
        }

        internal DateTime? GetReminder()
        {
            string reminderTimeStr = GetSettingValue(noteSec, "Reminder", "Value", null);

            // An empty stored value, which is what SetReminder(null) writes, reads back as no
            // reminder.
            if (String.IsNullOrEmpty(reminderTimeStr)) return null;
            
            return Convert.ToDateTime(reminderTimeStr);
        }
    }
}
