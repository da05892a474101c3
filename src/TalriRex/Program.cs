/*
 * Starts the editor with settings read from a file under the user's application data folder, and
 * writes them back to that file once the editor window has closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZensaNo;

[assembly: AssemblyBuildNumber("1.0.0")]

namespace TalriRex
{
    static class Program
    {
        /// <summary>
        /// Starts the Matchcode Editor on the matchcode named in the first argument, if any.
        /// </summary>
        [STAThread]
        static void Main(string[] args_)
        {
            string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MatchUP", "MatchUPSettings.xml");
            MatchUPSettings settings = new MatchUPSettings();
            // This is set before Load so that it stays the data path when no settings file can be
            // read.
            settings.DataPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Data");
            settings.Load(settingsFile);

            Application.EnableVisualStyles();
            Application.Run(new MatchcodeEditorForm(settings, args_.Length > 0 ? args_[0] : ""));
            settings.Save(settingsFile);
        }
    }
}
