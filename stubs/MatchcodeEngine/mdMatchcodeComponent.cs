// Stand-in for the maker's native matchcode library: one component of a matchcode. A small table
// of component types and of fuzzy algorithms answers every question about what a component allows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuadeVik
{
    public class mdMatchcodeComponent
    {
        public enum MatchcodeComponentType
        {
            General, Prefix, FirstName, MiddleName, LastName, Gender, Company, StreetNumber, StreetName,
            City, State, Zip5, Country, Phone, Email, Address, Locality, PostalCode, Proximity, Numeric, Date
        }

        [Flags] public enum ComponentCountryType { Domestic = 1, Global = 2 }

        public enum MatchcodeFuzzy { Exact, Soundex, Phonetex, Containment, FastNear, AccurateNear, JaroWinkler, NGram, Dice, Jaccard }

        public enum MatchcodeNearType { NearNone, NearInt, NearFloat }

        [Flags] public enum MatchcodeStart { Left = 1, Right = 2, StartAtPos = 4, StartAtWord = 8 }

        [Flags] public enum MatchcodeFieldMatch { NoFieldMatch = 0, BothBlankMatch = 1, OneBlankMatch = 2, InitialMatch = 4 }

        [Flags]
        public enum MatchcodeSwap
        {
            NoSwap = 0,
            SwapA = 0x1, SwapB = 0x2, SwapC = 0x4, SwapD = 0x8, SwapE = 0x10, SwapF = 0x20, SwapG = 0x40, SwapH = 0x80,
            BothA = 0x100, BothB = 0x200, BothC = 0x400, BothD = 0x800, BothE = 0x1000, BothF = 0x2000, BothG = 0x4000, BothH = 0x8000
        }

        [Flags]
        public enum MatchcodeCombination
        {
            Rule1 = 0x1, Rule2 = 0x2, Rule3 = 0x4, Rule4 = 0x8, Rule5 = 0x10, Rule6 = 0x20, Rule7 = 0x40, Rule8 = 0x80,
            Rule9 = 0x100, Rule10 = 0x200, Rule11 = 0x400, Rule12 = 0x800, Rule13 = 0x1000, Rule14 = 0x2000, Rule15 = 0x4000, Rule16 = 0x8000
        }

        [Flags] private enum Changeable { None = 0, Size = 1, WordCount = 2, Start = 4, Fuzzy = 8 }

        private class TypeInfo
        {
            public string Name; public ComponentCountryType Country; public int MinSize, MaxSize;
            public Changeable Change; public MatchcodeFuzzy[] Fuzzies; public MatchcodeFieldMatch FieldMatches;
            public MatchcodeStart Starts { get { return (Change & Changeable.Start) != 0 ? MatchcodeStart.Left | MatchcodeStart.Right | MatchcodeStart.StartAtPos | MatchcodeStart.StartAtWord : MatchcodeStart.Left; } }
        }

        private class FuzzyInfo
        {
            public string Name; public MatchcodeNearType Near; public double Min, Max;
        }

        private const ComponentCountryType Both = ComponentCountryType.Domestic | ComponentCountryType.Global;
        private const Changeable Text = Changeable.Size | Changeable.WordCount | Changeable.Start | Changeable.Fuzzy;
        private const MatchcodeFieldMatch Blanks = MatchcodeFieldMatch.BothBlankMatch | MatchcodeFieldMatch.OneBlankMatch;
        private const MatchcodeFieldMatch Names = Blanks | MatchcodeFieldMatch.InitialMatch;
        private static readonly MatchcodeFuzzy[] AllFuzzy = (MatchcodeFuzzy[])Enum.GetValues(typeof(MatchcodeFuzzy));
        private static readonly MatchcodeFuzzy[] ExactOnly = { MatchcodeFuzzy.Exact };
        private static readonly MatchcodeFuzzy[] NearOnly = { MatchcodeFuzzy.Exact, MatchcodeFuzzy.FastNear, MatchcodeFuzzy.AccurateNear };

        private static TypeInfo T(string name_, ComponentCountryType country_, int min_, int max_, Changeable change_, MatchcodeFuzzy[] fuzzies_, MatchcodeFieldMatch fieldMatches_)
        {
            return new TypeInfo { Name = name_, Country = country_, MinSize = min_, MaxSize = max_, Change = change_, Fuzzies = fuzzies_, FieldMatches = fieldMatches_ };
        }

        // Indexed by MatchcodeComponentType.
        private static readonly TypeInfo[] Types =
        {
            T("General", Both, 1, 60, Text, AllFuzzy, Blanks),
            T("Prefix", Both, 1, 10, Text, ExactOnly, Blanks),
            T("First Name", Both, 1, 20, Text, AllFuzzy, Names),
            T("Middle Name", Both, 1, 20, Text, AllFuzzy, Names),
            T("Last Name", Both, 1, 30, Text, AllFuzzy, Names),
            T("Gender", Both, 1, 1, Changeable.None, ExactOnly, Blanks),
            T("Company", Both, 1, 40, Text, AllFuzzy, Blanks),
            T("Street Number", ComponentCountryType.Domestic, 1, 10, Changeable.Size | Changeable.Start, NearOnly, Blanks),
            T("Street Name", ComponentCountryType.Domestic, 1, 30, Text, AllFuzzy, Blanks),
            T("City", ComponentCountryType.Domestic, 1, 28, Text, AllFuzzy, Blanks),
            T("State", ComponentCountryType.Domestic, 2, 2, Changeable.None, ExactOnly, Blanks),
            T("ZIP5", ComponentCountryType.Domestic, 5, 5, Changeable.None, ExactOnly, MatchcodeFieldMatch.BothBlankMatch),
            T("Country", ComponentCountryType.Global, 2, 2, Changeable.None, ExactOnly, Blanks),
            T("Phone", Both, 7, 10, Changeable.Size | Changeable.Start, NearOnly, Blanks),
            T("E-mail", Both, 1, 60, Changeable.Size | Changeable.Fuzzy, AllFuzzy, Blanks),
            T("Address", ComponentCountryType.Global, 1, 60, Text, AllFuzzy, Blanks),
            T("Locality", ComponentCountryType.Global, 1, 40, Text, AllFuzzy, Blanks),
            T("Postal Code", ComponentCountryType.Global, 1, 10, Changeable.Size | Changeable.Start, ExactOnly, Blanks),
            T("Proximity", Both, 10, 10, Changeable.None, ExactOnly, MatchcodeFieldMatch.NoFieldMatch),
            T("Numeric", Both, 1, 20, Changeable.Size, ExactOnly, MatchcodeFieldMatch.BothBlankMatch),
            T("Date", Both, 8, 8, Changeable.None, ExactOnly, MatchcodeFieldMatch.BothBlankMatch),
        };

        // Indexed by MatchcodeFuzzy.
        private static readonly FuzzyInfo[] Fuzzies =
        {
            new FuzzyInfo { Name = "Exact", Near = MatchcodeNearType.NearNone },
            new FuzzyInfo { Name = "Soundex", Near = MatchcodeNearType.NearNone },
            new FuzzyInfo { Name = "Phonetex", Near = MatchcodeNearType.NearNone },
            new FuzzyInfo { Name = "Containment", Near = MatchcodeNearType.NearNone },
            new FuzzyInfo { Name = "Fast Near", Near = MatchcodeNearType.NearInt, Min = 1, Max = 4 },
            new FuzzyInfo { Name = "Accurate Near", Near = MatchcodeNearType.NearInt, Min = 1, Max = 4 },
            new FuzzyInfo { Name = "Jaro-Winkler", Near = MatchcodeNearType.NearInt, Min = 50, Max = 100 },
            new FuzzyInfo { Name = "N-Gram", Near = MatchcodeNearType.NearInt, Min = 50, Max = 100 },
            new FuzzyInfo { Name = "Dice", Near = MatchcodeNearType.NearFloat, Min = 0, Max = 1 },
            new FuzzyInfo { Name = "Jaccard", Near = MatchcodeNearType.NearFloat, Min = 0, Max = 1 },
        };

        private static readonly string[] FieldMatchNames = { "Both Fields", "One Field", "Initial" };
        private const string NONE = "None";

        internal MatchcodeComponentType Type = MatchcodeComponentType.General;
        internal string Label = "";
        internal int Size = 10, WordCount, StartPos;
        internal MatchcodeStart Start = MatchcodeStart.Left;
        internal MatchcodeFuzzy Fuzzy = MatchcodeFuzzy.Exact;
        internal double Near;
        internal MatchcodeFieldMatch FieldMatch;
        internal MatchcodeSwap Swap;
        internal MatchcodeCombination Combination;

        private TypeInfo Info { get { return Types[(int)Type]; } }

        internal mdMatchcodeComponent Copy()
        {
            return (mdMatchcodeComponent)MemberwiseClone();
        }

        public void Dispose()
        {
        }

        // ---- Component type ----
        public string GetComponentTypeEnum() { return string.Join(",", Enumerable.Range(0, Types.Length)); }
        public ComponentCountryType GetComponentCountryTypeFromEnum(MatchcodeComponentType type_) { return Types[(int)type_].Country; }
        public string GetComponentDescriptionFromEnum(MatchcodeComponentType type_) { return Types[(int)type_].Name; }
        public string GetComponentDescription(int reserved_) { return Info.Name; }
        public MatchcodeComponentType ParseComponentDescription(string description_)
        {
            int i = Array.FindIndex(Types, t => t.Name == description_);
            return i >= 0 ? (MatchcodeComponentType)i : Type;
        }
        public MatchcodeComponentType GetComponentType() { return Type; }
        public void SetComponentType(MatchcodeComponentType type_) { Type = type_; }
        public int CanChangeComponentType() { return 1; }

        // ---- Label ----
        public string GetLabel() { return Label; }
        public void SetLabel(string label_) { Label = label_ ?? ""; }
        public int CanChangeLabel() { return 1; }

        // ---- Size and word count: "10", or "10, 2 Words" ----
        public int GetSize() { return Size; }
        public void SetSize(int size_) { Size = size_; }
        public int GetWordCount() { return WordCount; }
        public void SetWordCount(int wordCount_) { WordCount = wordCount_; }
        public int GetSizeMinimum() { return Info.MinSize; }
        public int GetSizeMaximum() { return Info.MaxSize; }
        public int CanChangeSize() { return (Info.Change & Changeable.Size) != 0 ? 1 : 0; }
        public int CanChangeWordCount() { return (Info.Change & Changeable.WordCount) != 0 ? 1 : 0; }
        public string GetSizeDescription() { return WordCount > 0 ? string.Format("{0}, {1} Words", Size, WordCount) : Size.ToString(); }
        public int ParseSizeDescription(string description_) { return NumberAt(description_, 0); }
        public int ParseWordCountDescription(string description_) { return NumberAt(description_, 1); }

        // ---- Start: "Left", "Right", "Position 3", "Word 2" ----
        public MatchcodeStart GetStart() { return Start; }
        public void SetStart(MatchcodeStart start_) { Start = start_; }
        public int GetStartPos() { return StartPos; }
        public void SetStartPos(int startPos_) { StartPos = startPos_; }
        public MatchcodeStart GetAllowedStarts() { return Info.Starts; }
        public int CanChangeStart() { return (Info.Change & Changeable.Start) != 0 ? 1 : 0; }
        public string GetStartDescription()
        {
            if (Start == MatchcodeStart.StartAtPos) return "Position " + StartPos;
            if (Start == MatchcodeStart.StartAtWord) return "Word " + StartPos;
            return Start.ToString();
        }
        public MatchcodeStart ParseStartDescription(string description_)
        {
            if (description_.StartsWith("Position")) return MatchcodeStart.StartAtPos;
            if (description_.StartsWith("Word")) return MatchcodeStart.StartAtWord;
            return description_ == "Right" ? MatchcodeStart.Right : MatchcodeStart.Left;
        }
        public int ParseStartPosDescription(string description_) { return NumberAt(description_, 0); }

        // ---- Fuzzy algorithm and its distance ----
        public string GetFuzzyEnum() { return string.Join(",", Enumerable.Range(0, Fuzzies.Length)); }
        public string GetFuzzyDescriptionFromEnum(MatchcodeFuzzy fuzzy_) { return Fuzzies[(int)fuzzy_].Name; }
        public string GetFuzzyDescription(int reserved_) { return Fuzzies[(int)Fuzzy].Name; }
        public MatchcodeFuzzy ParseFuzzyDescription(string description_)
        {
            int i = Array.FindIndex(Fuzzies, f => f.Name == description_);
            return i >= 0 ? (MatchcodeFuzzy)i : MatchcodeFuzzy.Exact;
        }
        public MatchcodeFuzzy GetFuzzy() { return Fuzzy; }
        public void SetFuzzy(MatchcodeFuzzy fuzzy_) { Fuzzy = fuzzy_; }
        public int IsAllowedFuzzy(MatchcodeFuzzy fuzzy_) { return Array.IndexOf(Info.Fuzzies, fuzzy_) >= 0 ? 1 : 0; }
        public int CanChangeFuzzy() { return (Info.Change & Changeable.Fuzzy) != 0 && Info.Fuzzies.Length > 1 ? 1 : 0; }
        public MatchcodeNearType GetFuzzyNearType() { return Fuzzies[(int)Fuzzy].Near; }
        public double GetNearMinimum() { return Fuzzies[(int)Fuzzy].Min; }
        public double GetNearMaximum() { return Fuzzies[(int)Fuzzy].Max; }
        public double GetNearDbl() { return Near; }
        public void SetNearDbl(double near_) { Near = near_; }
        public double ParseNearDescription(string description_)
        {
            double near;
            return double.TryParse(description_, NumberStyles.Float, CultureInfo.CurrentCulture, out near) ? near : 0;
        }

        // ---- Short/Empty field matching: "None", "Both Fields", "One Field", "Initial", joined by ", " ----
        public MatchcodeFieldMatch GetFieldMatch() { return FieldMatch; }
        public void SetFieldMatch(MatchcodeFieldMatch fieldMatch_) { FieldMatch = fieldMatch_; }
        public MatchcodeFieldMatch GetAllowedFieldMatches() { return Info.FieldMatches; }
        public string GetFieldMatchDescription()
        {
            IEnumerable<string> names = FieldMatchNames.Where((n, i) => ((int)FieldMatch & (1 << i)) != 0);
            return FieldMatch == MatchcodeFieldMatch.NoFieldMatch ? NONE : string.Join(", ", names);
        }
        public MatchcodeFieldMatch ParseFieldMatchDescription(string description_)
        {
            int result = 0;
            foreach (string name in description_.Split(','))
            {
                int i = Array.IndexOf(FieldMatchNames, name.Trim());
                if (i >= 0) result |= 1 << i;
            }
            return (MatchcodeFieldMatch)result;
        }

        // ---- Swap pairs: "None", or the pairs this component is in, e.g. "A, C (Both)" ----
        public MatchcodeSwap GetSwap() { return Swap; }
        public void SetSwap(MatchcodeSwap swap_) { Swap = swap_; }
        public string GetSwapDescription()
        {
            List<string> pairs = new List<string>();
            for (int i = 0; i < 8; i++)
            {
                if (((int)Swap & (1 << i)) != 0)
                    pairs.Add(((char)('A' + i)) + (((int)Swap & (0x100 << i)) != 0 ? " (Both)" : ""));
            }
            return pairs.Count == 0 ? NONE : string.Join(", ", pairs);
        }

        // ---- Rules ----
        public MatchcodeCombination GetCombination() { return Combination; }
        public void SetCombination(MatchcodeCombination combination_) { Combination = combination_; }

        /// <summary>The n-th whole number in the text (0-based), or 0.</summary>
        private static int NumberAt(string text_, int n_)
        {
            string[] numbers = System.Text.RegularExpressions.Regex.Matches(text_ ?? "", @"\d+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value).ToArray();
            return n_ < numbers.Length ? int.Parse(numbers[n_]) : 0;
        }
    }
}
