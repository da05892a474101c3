using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TalriRex
{
    /// <summary>
    /// The Matchcode Editor's settings: the folder of the matchcode database and the window
    /// positions, kept in an XML settings file.
    /// </summary>
    public class MatchUPSettings : QuadeVik.MDSSISSettings
    {
        public enum eMatchUPVersion { NoLicense, Community, Lite, Full }

        public enum eForms { MatchcodeEditor }

        public string DataPath = "";

        /// <summary>
        /// The licensed edition. Nothing in the program raises it, loads it or saves it.
        /// </summary>
        public eMatchUPVersion MatchUPVersion = eMatchUPVersion.NoLicense;

        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        public void SetWindowPos(Form form_, eForms which_)
        {
            SetWindowPos(form_, WindowPositions[(int)which_]);
        }

        public void SaveWindowPos(Form form_, eForms which_)
        {
            SaveWindowPos(form_, ref WindowPositions[(int)which_]);
        }

        public void Load(string fileName_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName_);
            }
            catch
            {
                // no settings saved yet: keep the defaults
                return;
            }
            DataPath = GetXmlProperty(xmlDoc.DocumentElement, "DataPath", DataPath);
            LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc.DocumentElement);
        }

        public void Save(string fileName_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement section = xmlDoc.CreateElement("MatchUPSettings");
            xmlDoc.AppendChild(section);
            SetXmlProperty(xmlDoc, section, "DataPath", DataPath);
            SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName_));
            xmlDoc.Save(fileName_);
        }
    }
}
