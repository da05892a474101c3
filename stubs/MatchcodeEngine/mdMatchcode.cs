// Stand-in for the maker's native matchcode library: one matchcode of the database file, held in
// memory until Save, which reads the file again and writes it with this matchcode added,
// replaced, renamed or removed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace QuadeVik
{
    public class mdMatchcode
    {
        private string Path = "";
        private mdMatchcodeList.ProgramStatus Status = mdMatchcodeList.ProgramStatus.ErrorDataFileNotFound;
        private XmlDocument Database;
        private string SavedName;   // name in the file, null when new
        private string Name;
        private string Description = "";
        private int NGram = 2;
        private bool Deleted;
        private List<mdMatchcodeComponent> Items = new List<mdMatchcodeComponent>();

        public void SetPathToMatchUpFiles(string path_)
        {
            Path = path_ ?? "";
        }

        public mdMatchcodeList.ProgramStatus InitializeDataFiles()
        {
            Database = mdMatchcodeList.Read(Path, out Status);
            return Status;
        }

        public string GetInitializeErrorString()
        {
            switch (Status)
            {
                case mdMatchcodeList.ProgramStatus.ErrorNone:
                    return Name == null ? "Matchcode not found" : "";
                case mdMatchcodeList.ProgramStatus.ErrorDataFileInvalid:
                    return string.Format("{0} is not a valid matchcode database", mdMatchcodeList.FileName(Path));
                default:
                    return string.Format("{0} not found", mdMatchcodeList.FileName(Path));
            }
        }

        /// <summary>Loads the named matchcode; returns its 1-based position in the file, 0 when there is none.</summary>
        public int FindMatchcode(string name_)
        {
            XmlElement element = Find(Database, name_);
            if (element == null)
                return 0;
            SavedName = Name = element.GetAttribute("Name");
            Description = element.GetAttribute("Description");
            NGram = int.Parse(element.GetAttribute("NGram"));
            Items = element.ChildNodes.Cast<XmlElement>().Select(ReadComponent).ToList();
            Deleted = false;
            return Database.DocumentElement.ChildNodes.Cast<XmlNode>().ToList().IndexOf(element) + 1;
        }

        public void CreateNewMatchcode(string name_)
        {
            SavedName = null;
            Name = name_;
            Description = "";
            Items.Clear();
            Deleted = false;
        }

        public void RenameMatchcode(string name_)
        {
            Name = name_;
        }

        public void DeleteMatchcode()
        {
            Deleted = true;
        }

        public void Save()
        {
            mdMatchcodeList.ProgramStatus status;
            XmlDocument database = mdMatchcodeList.Read(Path, out status);
            if (database == null || Name == null)
                return;
            XmlElement old = SavedName == null ? null : Find(database, SavedName);
            if (Deleted)
            {
                if (old != null)
                    database.DocumentElement.RemoveChild(old);
                SavedName = null;
            }
            else
            {
                XmlElement element = Write(database);
                if (old != null)
                    database.DocumentElement.ReplaceChild(element, old);
                else
                    database.DocumentElement.AppendChild(element);
                SavedName = Name;
            }
            database.Save(mdMatchcodeList.FileName(Path));
            Database = database;
        }

        public string GetDescription() { return Description; }
        public void SetDescription(string description_) { Description = description_ ?? ""; }
        public int GetNGram() { return NGram; }
        public void SetNGram(int nGram_) { NGram = nGram_; }

        public int GetMatchcodeItemCount() { return Items.Count; }
        public mdMatchcodeComponent GetMatchcodeItem(int index_) { return Items[index_ - 1].Copy(); }
        public void ChangeMatchcodeItem(int index_, mdMatchcodeComponent component_) { Items[index_ - 1] = component_.Copy(); }
        public void AddMatchcodeItem(mdMatchcodeComponent component_) { Items.Add(component_.Copy()); }
        public void InsertMatchcodeItem(int index_, mdMatchcodeComponent component_) { Items.Insert(index_ - 1, component_.Copy()); }
        public void DeleteMatchcodeItem(int index_) { Items.RemoveAt(index_ - 1); }

        /// <summary>The highest rule number that any component is in.</summary>
        public int GetMaximumCombinations()
        {
            int rules = Items.Aggregate(0, (all, c) => all | (int)c.Combination);
            int max = 0;
            while ((rules >> max) != 0)
                max++;
            return max;
        }

        /// <summary>The components in the rule (1-based), "" when none is.</summary>
        public string GetRuleDescription(int rule_, int reserved_)
        {
            return string.Join(" + ", Items.Where(c => ((int)c.Combination & (1 << (rule_ - 1))) != 0)
                .Select(c => c.Fuzzy == mdMatchcodeComponent.MatchcodeFuzzy.Exact ? c.GetComponentDescription(0)
                                 : string.Format("{0} ({1})", c.GetComponentDescription(0), c.GetFuzzyDescription(0))));
        }

        public void Dispose()
        {
            Database = null;
        }

        private static XmlElement Find(XmlDocument database_, string name_)
        {
            return database_ == null ? null : database_.DocumentElement.ChildNodes.Cast<XmlElement>().FirstOrDefault(e => e.GetAttribute("Name") == name_);
        }

        private static mdMatchcodeComponent ReadComponent(XmlElement element_)
        {
            Func<string, string> a = element_.GetAttribute;
            return new mdMatchcodeComponent
            {
                Type = Parse<mdMatchcodeComponent.MatchcodeComponentType>(a("Type")),
                Label = a("Label"),
                Size = int.Parse(a("Size")),
                WordCount = int.Parse(a("WordCount")),
                Start = Parse<mdMatchcodeComponent.MatchcodeStart>(a("Start")),
                StartPos = int.Parse(a("StartPos")),
                Fuzzy = Parse<mdMatchcodeComponent.MatchcodeFuzzy>(a("Fuzzy")),
                Near = double.Parse(a("Near"), CultureInfo.InvariantCulture),
                FieldMatch = Parse<mdMatchcodeComponent.MatchcodeFieldMatch>(a("FieldMatch")),
                Swap = Parse<mdMatchcodeComponent.MatchcodeSwap>(a("Swap")),
                Combination = (mdMatchcodeComponent.MatchcodeCombination)int.Parse(a("Rules")),
            };
        }

        private XmlElement Write(XmlDocument database_)
        {
            XmlElement element = database_.CreateElement("Matchcode");
            element.SetAttribute("Name", Name);
            element.SetAttribute("Description", Description);
            element.SetAttribute("NGram", NGram.ToString());
            foreach (mdMatchcodeComponent c in Items)
            {
                XmlElement item = database_.CreateElement("Component");
                item.SetAttribute("Type", c.Type.ToString());
                item.SetAttribute("Label", c.Label);
                item.SetAttribute("Size", c.Size.ToString());
                item.SetAttribute("WordCount", c.WordCount.ToString());
                item.SetAttribute("Start", c.Start.ToString());
                item.SetAttribute("StartPos", c.StartPos.ToString());
                item.SetAttribute("Fuzzy", c.Fuzzy.ToString());
                item.SetAttribute("Near", c.Near.ToString(CultureInfo.InvariantCulture));
                item.SetAttribute("FieldMatch", c.FieldMatch.ToString());
                item.SetAttribute("Swap", c.Swap.ToString());
                item.SetAttribute("Rules", ((int)c.Combination).ToString());
                element.AppendChild(item);
            }
            return element;
        }

        private static T Parse<T>(string value_)
        {
            return (T)Enum.Parse(typeof(T), value_);
        }
    }
}
