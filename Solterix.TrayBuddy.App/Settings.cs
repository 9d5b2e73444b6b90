using System;
using System.IO;

using Solterix.Shared.XML;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// Base of the settings classes: one open handle on the settings file, with the "Notes" section
    /// ready in notesSec. Every instance reads the file when made and writes all of it on Save, so
    /// instances are kept open only as long as they are used.
    /// </summary>
    class Settings
    {
        protected XMLFile file;

        protected XMLFileSection notesSec;

        internal Settings()
        {
            string path = Path.Combine(GetAppDataPath(), "Settings.xml");

            // Shared for reading and writing, so a second instance can open and save the file while
            // the first is still open.
            file = new XMLFile(path, File.Exists(path), FileAccess.ReadWrite, FileShare.ReadWrite);

            notesSec = GetSettingSection(file.Root, "Notes");
        }

        /// <summary>
        /// Creates the folder on first use, so callers never see a missing directory.
        /// </summary>
        internal static string GetAppDataPath()
        {
            string appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solterix", "TrayBuddy");

            if (!Directory.Exists(appDataPath))
                Directory.CreateDirectory(appDataPath);

            return appDataPath;
        }

        /// <summary>
        /// Returns the first subsection of the given name, creating it when there is none.
        /// </summary>
        protected XMLFileSection GetSettingSection(XMLFileSection parent, string name)
        {
            XMLFileSection sec = FindSettingSection(parent, name);

            if (sec == null)
                sec = parent.CreateSubSection(name);

            return sec;
        }

        /// <summary>
        /// Reads a property of the first subsection of the given name; when either is missing the
        /// default is returned as Convert.ToString gives it, so a null default gives "".
        /// </summary>
        protected string GetSettingValue(XMLFileSection parent, string sectionName, string propertyName, object defaultValue)
        {
            XMLFileSection sec = FindSettingSection(parent, sectionName);

            if (sec == null || !sec.PropertyExists(propertyName))
                return Convert.ToString(defaultValue);

            return sec.GetProperty(propertyName).Value;
        }

        private static XMLFileSection FindSettingSection(XMLFileSection parent, string name)
        {
            foreach (XMLFileSection sec in parent.GetSubSections())
            {
                if (sec.Name == name)
                    return sec;
            }

            return null;
        }

        internal void Save()
        {
            file.Save();
        }

        internal void Close()
        {
            file.Close();
        }
    }
}
