using System;

using Solterix.Shared.XML;

namespace Solterix.TrayBuddy.App
{
    /// <summary>
    /// Application-wide options, kept in an "Application" section beside the notes' settings.
    /// </summary>
    class ApplicationSettings: Settings
    {
        XMLFileSection appSec;

        internal ApplicationSettings()
        {
            appSec = GetSettingSection(file.Root, "Application");
        }

        internal void SetAutoScan(bool val)
        {
            XMLFileSection sec = GetSettingSection(appSec, "AutoScan");

            sec.SetPropertyValue("Value", Convert.ToString(val));

            Save();
        }

        /// <summary>
        /// Auto scan is off when nothing is stored.
        /// </summary>
        internal bool GetAutoScan()
        {
            string autoScanStr = GetSettingValue(appSec, "AutoScan", "Value", false);

            return Convert.ToBoolean(autoScanStr);
        }
    }
}
