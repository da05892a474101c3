// Stand-in for the maker's native matchcode library: the list of matchcodes in the database
// file mdMatchUp.mc (this stand-in's own plain XML format), and the reading and writing of it.
using System;
using System.IO;
using System.Xml;

namespace QuadeVik
{
    public class mdMatchcodeList
    {
        public enum ProgramStatus { ErrorNone, ErrorDataFileNotFound, ErrorDataFileInvalid }

        public const string FILE_NAME = "mdMatchUp.mc";

        private string Path = "";
        private XmlDocument Database;

        public void SetPathToMatchUpFiles(string path_)
        {
            Path = path_ ?? "";
        }

        public ProgramStatus InitializeDataFiles()
        {
            ProgramStatus status;
            Database = Read(Path, out status);
            return status;
        }

        public int GetMatchcodeCount()
        {
            return Database == null ? 0 : Database.DocumentElement.ChildNodes.Count;
        }

        public string GetMatchcodeName(int index_)
        {
            return ((XmlElement)Database.DocumentElement.ChildNodes[index_]).GetAttribute("Name");
        }

        public void Dispose()
        {
            Database = null;
        }

        internal static string FileName(string path_)
        {
            return System.IO.Path.Combine(path_, FILE_NAME);
        }

        internal static XmlDocument Read(string path_, out ProgramStatus status_)
        {
            XmlDocument database = new XmlDocument();
            status_ = ProgramStatus.ErrorDataFileNotFound;
            if (!File.Exists(FileName(path_)))
                return null;
            try
            {
                database.Load(FileName(path_));
            }
            catch (XmlException)
            {
                status_ = ProgramStatus.ErrorDataFileInvalid;
                return null;
            }
            status_ = ProgramStatus.ErrorNone;
            return database;
        }
    }
}
