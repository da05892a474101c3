/*
 * Keeps an application's user settings in memory and moves them to and from XML. It holds window
 * placements that are checked against the current screen layout, most-recent-first lists of
 * configuration files and DSN sources capped at five, and uncapped lists of filters and of
 * search/replace or table-based expressions. Each list is a plain array that is null until the
 * first add and after the last remove, and every add or remove builds a new array, so an index
 * from GetSelectedMenuPos matches the array position the Remove methods expect. The Save methods
 * append child elements to a caller-supplied section through SetXmlProperty. The Load methods read
 * them back with the GetXmlProperty overloads, which return defaults instead of throwing, and User
 * Id and Password values inside connection strings go through MDEncryption on save and back on
 * load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace QuadeVik
{
    // ==========================================================================================
    // ==========================================================================================
    public class MDSSISSettings
    {
        /// <summary>
        /// Caps the recently used configuration files and DSN sources, both when adding and when
        /// loading; filters and regular expressions have no cap.
        /// </summary>
        protected const int MAX_RECENT_ENTRIES = 5;

        /// <summary>
        /// One recently used data source; AddDSNSource treats two entries as the same only when all
        /// three strings match, ignoring case.
        /// </summary>
        public struct DSNSource
        {
            public string ConnectionString;
            public string Table;
            public string Setup;

            public DSNSource(string connectionString_, string table_, string setup_)
            {
                ConnectionString = connectionString_;
                Table = table_;
                Setup = setup_;
            }
        }

        /// <summary>
        /// Most recent first; null before the first add or after the last remove, but an empty
        /// array after loading a section that holds no entries.
        /// </summary>
        public string[] CfgFiles;
        public DSNSource[] DSNSources;

        protected bool ScreenGeometryChanged = true;

        /// <summary>
        /// Shared by all instances; SaveRegularExpressions writes it into GlobalSettings and
        /// LoadRegularExpressions reads it back, keeping the current value when the stored one is
        /// missing or is not a boolean.
        /// </summary>
        public static bool RegularExpressionIgnoreCase = true;

        /// <summary>
        /// Win32 call behind the public two-argument GetTempFileName; with a unique value of zero
        /// the system picks an unused name and creates the empty file.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetTempFileName(string path_, string prefix_, uint unique_, [Out] StringBuilder fileName_);

        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        private string CalculateScreenGeometry()
        {
            // Builds a fingerprint of the monitor layout, one [top,left,bottom,right] group per
            // screen from its working area, which leaves out taskbars. One 1920x1080 screen with a
            // 40-pixel taskbar at the bottom gives "[0,0,1040,1920]", and moving the taskbar or
            // adding a screen changes the string.
            string sGeometry = "";

            // ----------------------------------
            // how many screens you are using?
            // ----------------------------------
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                sGeometry += String.Format("[{0},{1},{2},{3}]",
                    Screen.AllScreens[i].WorkingArea.Top,
                    Screen.AllScreens[i].WorkingArea.Left,
                    Screen.AllScreens[i].WorkingArea.Bottom,
                    Screen.AllScreens[i].WorkingArea.Right
                    );
            }

            return sGeometry;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool SaveWindowPositions(Rectangle[] positions_, String[] labels_, XmlDocument xmlDoc_, XmlElement section_)
        {
            // ---------------------------------
            // create parent element
            // ---------------------------------
            try 
            {
                // All windows go under one WindowPositions element, so LoadWindowPositions finds
                // them with a single tag lookup together with the saved screen geometry.
                XmlElement element = xmlDoc_.CreateElement("WindowPositions");

                // -----------------------------------------
                // save current screen geometry
                // -----------------------------------------
                SetXmlProperty(xmlDoc_, element, "ScreenGeometry", CalculateScreenGeometry());

                // -----------------------------------------
                // save window current window positions
                // -----------------------------------------
                for (int i = 0; i < positions_.Length; i++)
                {
                    // Each rectangle becomes an element named by the matching label, with text
                    // "X,Y,Width,Height" such as "100,50,800,600". labels_ must be at least as
                    // long as positions_, and a label that is not a valid element name is skipped
                    // because SetXmlProperty swallows the error.
                    SetXmlProperty(xmlDoc_, element, labels_[i], String.Format("{0},{1},{2},{3}",
                        positions_[i].X,
                        positions_[i].Y,
                        positions_[i].Width,
                        positions_[i].Height
                        ));
                }

                // -----------------------------------------
                // attach parent element to the root
                // -----------------------------------------
                section_.AppendChild(element);

            }
            catch
            {
                // Reached when the parent element cannot be created or appended, or when labels_
                // is shorter than positions_; the parent is appended only after the loop, so
                // nothing reaches the section in that case.
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool LoadWindowPositions(ref Rectangle[] positions_, String[] labels_, XmlElement section_)
        {
            XmlElement child;

            // --------------------------------------------
            // get the windows positions section
            // --------------------------------------------
            try
            {
                // When no saved element is found, the caller's rectangles stay as they are, either
                // through this catch or because the geometry check below cannot match.
                child = (XmlElement)section_.GetElementsByTagName("WindowPositions")[0];
            }
            catch
            {
                // probably the first time ever for this application on this computer, 
                // just return (using current window positions)
                return true;
            }

            // --------------------------------------------
            // check current screen geometry 
            // --------------------------------------------
            if (CalculateScreenGeometry() != GetXmlProperty(child, "ScreenGeometry", ""))
            {
                // Saved positions are used only when the monitor layout equals the one recorded at
                // save time, so windows are not put back onto an area that no longer exists. The
                // method still reports success.
                return true;
            }

            // Each label is read on its own. A missing element or text without four integers
            // leaves that rectangle as it was, but if parsing fails after X or Y, the fields
            // already parsed keep their new values.
            for (int i = 0; i < positions_.Length; i++)
            {
                try
                {
                    String[] xyzw = GetXmlProperty(child, labels_[i], "").Split(',');
                    positions_[i].X = int.Parse(xyzw[0]);
                    positions_[i].Y = int.Parse(xyzw[1]);
                    positions_[i].Width = int.Parse(xyzw[2]);
                    positions_[i].Height = int.Parse(xyzw[3]);
                }
                catch
                {
                    // ignore errors
                }
            }

            // Returns true on every path, so a caller cannot tell whether any position was
            // restored.
            return true;
        }
        // ----------------------------------------------------------------------------------------
        // Sets form position.
        // If the form position is 0,0, the form will be positioned in approximately a middle of the
        // primary screen.
        // ----------------------------------------------------------------------------------------
        public void SetWindowPos(System.Windows.Forms.Form form_, Rectangle position_)
        {
            // All four fields zero marks a position that was never saved. Centring uses the full
            // primary monitor size: an 800x600 form on a 1920x1080 monitor lands at (560, 240).
            // Only the location is applied here, never the saved width or height.
            if (position_.Top == 0 && position_.Left == 0 && position_.Width == 0 && position_.Height == 0)
            {
                form_.Location = new System.Drawing.Point(System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width / 2 - form_.Width / 2,
                    System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height / 2 - form_.Height / 2);
            }
            else
            {
                form_.Location = new System.Drawing.Point(position_.Left, position_.Top);
            }

            // Manual start position makes Windows Forms honour Location when the form is shown,
            // instead of its own default placement.
            form_.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        }
        // ----------------------------------------------------------------------------------------
        // Stores the current window position of the form.
        // ----------------------------------------------------------------------------------------
        public void SaveWindowPos(System.Windows.Forms.Form form_, ref Rectangle position_)
        {
            // Captures the full bounds, so the rectangle can be written by SaveWindowPositions and
            // later passed back to SetWindowPos.
            position_.X = form_.Left;
            position_.Y = form_.Top;
            position_.Width = form_.Width;
            position_.Height = form_.Height;
        }
        // ========================================================================================
        // File open/close menus
        // ========================================================================================
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void AddCfgFile(String cfgFile_)
        {
            if (CfgFiles == null)
            {
                CfgFiles = new string[1];
                CfgFiles[0] = cfgFile_;
            }
            else
            {
                String[] cfgFiles;
                int i;

                // Case-sensitive comparison with each stored path; i ends at the index of the
                // match, or at Length when there is none.
                for (i = 0; i < CfgFiles.Length; i++)
                {
                    if (String.Compare(CfgFiles[i], cfgFile_) == 0) break;
                }

                // A new file goes to the front. When five are already held, the copy takes only
                // the first four, so the oldest (last) entry is dropped.
                if (i >= CfgFiles.Length)
                {
                    // new file
                    cfgFiles = new string[Math.Min(CfgFiles.Length + 1, MAX_RECENT_ENTRIES)];
                    cfgFiles[0] = cfgFile_;
                    Array.Copy(CfgFiles, 0, cfgFiles, 1, Math.Min(CfgFiles.Length, MAX_RECENT_ENTRIES - 1));
                    CfgFiles = cfgFiles;
                }
                else if (i > 0)
                {
                    // existing file - move to the top
                    cfgFiles = new string[CfgFiles.Length];
                    // Moves an existing file from index i to the front. Entries 0..i-1 shift down
                    // one slot and entries after i stay where they are, so re-adding c to [a,b,c]
                    // gives [c,a,b]. When i is 0 the list is already in order and is left
                    // unchanged.
                    cfgFiles[0] = cfgFile_;
                    Array.Copy(CfgFiles, 0, cfgFiles, 1, i);
                    Array.Copy(CfgFiles, i + 1, cfgFiles, i + 1, CfgFiles.Length - i - 1);
                    CfgFiles = cfgFiles;
                }
            }
        }
        /// <summary>
        /// CfgFiles must be non-null and pos_ a valid index. Removing the only entry sets the list
        /// back to null whatever pos_ is. Removing index 1 from [a,b,c] copies a, then copies c
        /// into slot 1, giving [a,c].
        /// </summary>
        public void RemoveCfgFile(int pos_)
        {
            if (CfgFiles.Length == 1)
            {
                CfgFiles = null;
                return;
            }

            String[] cfgFiles = new string[CfgFiles.Length - 1];
            if (pos_ > 0)
            {
                Array.Copy(CfgFiles, 0, cfgFiles, 0, pos_);
            }
            if (pos_ < CfgFiles.Length - 1)
            {
                Array.Copy(CfgFiles, pos_ + 1, cfgFiles, pos_, CfgFiles.Length - pos_ - 1);
            }

            CfgFiles = cfgFiles;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void UpdateRecentlyUsedCfgFileMenu(ToolStripMenuItem parentMenuItem_, EventHandler eventHandler_)
        {
            // The menu is rebuilt from scratch each time and stays disabled unless at least one
            // file exists. Items are added in list order, so a clicked item's index from
            // GetSelectedMenuPos is its CfgFiles index; every item shares the one handler, which
            // tells them apart by sender.
            parentMenuItem_.DropDownItems.Clear();
            parentMenuItem_.Enabled = false;

            if (CfgFiles != null)
            {
                for (int i = 0; i < CfgFiles.Length; i++)
                {
                    parentMenuItem_.Enabled = true;
                    parentMenuItem_.DropDownItems.Add(CfgFiles[i]).Click += new System.EventHandler(eventHandler_);
                }
            }
        }
        // ========================================================================================
        // MARK: Save/Load to/from XML
        // ========================================================================================
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool SaveRecentlyUsedCfgFiles(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement section_)
        {
            // Each path becomes its own RecentCfgFile element directly under the section, in
            // most-recent-first order, which LoadRecentlyUsedCfgFiles reads back in document
            // order.
            if (CfgFiles != null)
            {
                for (int i = 0; i < CfgFiles.Length; i++)
                {
                    SetXmlProperty(xmlDoc_, section_, "RecentCfgFile" , CfgFiles[i]);
                }
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool LoadRecentlyUsedCfgFiles(System.Xml.XmlElement section_)
        {
            try
            {
                XmlNodeList elements = section_.GetElementsByTagName("RecentCfgFile");
                // GetElementsByTagName searches all descendants of the section, not only its
                // direct children. Entries past the fifth are ignored, and a section with none
                // gives an empty array rather than null.
                CfgFiles = new string[Math.Min(elements.Count, MAX_RECENT_ENTRIES)];
                for (int i = 0; i < elements.Count && i < MAX_RECENT_ENTRIES; i++)
                {
                    CfgFiles[i] = elements[i].InnerText;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void AddDSNSource(String connection_, String table_, String setup_)
        {
            if (DSNSources == null)
            {
                DSNSources = new DSNSource[1];
                DSNSources[0] = new DSNSource(connection_, table_, setup_);
            }
            else
            {
                DSNSource[] dsnSources;
                int i;

                for (i = 0; i < DSNSources.Length; i++)
                {
                    // Unlike configuration files, sources are compared ignoring case. When a match
                    // above index 0 is moved to the top, it is rebuilt from the strings passed in,
                    // so their casing replaces the stored one.
                    if (String.Compare(DSNSources[i].ConnectionString, connection_, true) == 0 &&
                        String.Compare(DSNSources[i].Table, table_, true) == 0 &&
                        String.Compare(DSNSources[i].Setup, setup_, true) == 0) break;
                }

                // Same front insertion and five-entry cap as AddCfgFile, with the same move-to-top
                // for an existing entry.
                if (i >= DSNSources.Length)
                {
                    // new source
                    dsnSources = new DSNSource[Math.Min(DSNSources.Length + 1, MAX_RECENT_ENTRIES)];
                    dsnSources[0] = new DSNSource(connection_, table_, setup_);
                    Array.Copy(DSNSources, 0, dsnSources, 1, Math.Min(DSNSources.Length, MAX_RECENT_ENTRIES - 1));
                    DSNSources = dsnSources;
                }
                else if (i > 0)
                {
                    // existing source - move to the top
                    dsnSources = new DSNSource[DSNSources.Length];
                    dsnSources[0] = new DSNSource(connection_, table_, setup_);
                    Array.Copy(DSNSources, 0, dsnSources, 1, i);
                    Array.Copy(DSNSources, i + 1, dsnSources, i + 1, DSNSources.Length - i - 1);
                    DSNSources = dsnSources;
                }
            }
        }
        /// <summary>
        /// Same contract as RemoveCfgFile: DSNSources must be non-null and pos_ in range, and
        /// removing the last entry leaves null.
        /// </summary>
        public void RemoveDSNSource(int pos_)
        {
            if (DSNSources.Length == 1)
            {
                DSNSources = null;
                return;
            }

            DSNSource[] dsnSources = new DSNSource[DSNSources.Length - 1];
            if (pos_ > 0)
            {
                Array.Copy(DSNSources, 0, dsnSources, 0, pos_);
            }
            if (pos_ < DSNSources.Length - 1)
            {
                Array.Copy(DSNSources, pos_ + 1, dsnSources, pos_, DSNSources.Length - pos_ - 1);
            }

            DSNSources = dsnSources;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void UpdateRecentlyUsedDSNSourcesMenu(ToolStripMenuItem parentMenuItem_, EventHandler eventHandler_)
        {
            parentMenuItem_.DropDownItems.Clear();
            parentMenuItem_.Enabled = false;

            if (DSNSources != null)
            {
                for (int i = 0; i < DSNSources.Length; i++)
                {
                    parentMenuItem_.Enabled = true;
                    // The item text shows only table and setup, so sources that differ only in
                    // connection string look the same in the menu; the item index still maps to
                    // the DSNSources index.
                    parentMenuItem_.DropDownItems.Add(String.Format("Table: {0} Setup: {1}", DSNSources[i].Table, DSNSources[i].Setup)).Click += new System.EventHandler(eventHandler_);
                }
            }
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool SaveRecentlyUsedDSNSources(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement section_)
        {
            // -------------------------------------
            // create a new element with attributes
            // -------------------------------------
            try
            {
                if (DSNSources != null)
                {
                    for (int i = 0; i < DSNSources.Length; i++)
                    {
                        XmlElement member = xmlDoc_.CreateElement("RecentDSNSource");
 
                        // Only the User Id and Password values inside the connection string are
                        // encrypted; the rest of that string, Table and Setup are stored as plain
                        // text.
                        SetXmlProperty(xmlDoc_, member, "ConnectionString", EncryptUserAndPassword(DSNSources[i].ConnectionString));
                        SetXmlProperty(xmlDoc_, member, "Table", DSNSources[i].Table);
                        SetXmlProperty(xmlDoc_, member, "Setup", DSNSources[i].Setup);

                        // -------------------------------------
                        // attach it to the root
                        // -------------------------------------
                        section_.AppendChild(member);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool LoadRecentlyUsedDSNSources(System.Xml.XmlElement section_)
        {
            try
            {
                String connection, table, setup;
                XmlNodeList elements = section_.GetElementsByTagName("RecentDSNSource");
                // Reads at most five sources. A missing child becomes an empty string, and the
                // connection string goes through DecryptUserAndPassword to undo the step taken at
                // save time.
                DSNSources = new DSNSource[Math.Min(elements.Count, MAX_RECENT_ENTRIES)];
                for (int i = 0; i < elements.Count && i < MAX_RECENT_ENTRIES; i++)
                {
                    connection = GetXmlProperty((XmlElement)elements[i], "ConnectionString", "");
                    table = GetXmlProperty((XmlElement)elements[i], "Table", "");
                    setup = GetXmlProperty((XmlElement)elements[i], "Setup", "");

                    DSNSources[i] = new DSNSource(DecryptUserAndPassword(connection), table, setup);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ============================================================================================
        // MARK: User and password encryption
        // ============================================================================================
        // ---------------------------------------------
        // ---------------------------------------------
        public static string EncryptUserAndPassword(String connection_)
        {
            // Runs two passes, first over every User Id value and then over every Password value,
            // each rewritten by its evaluator. Keys match in any case and must come at the start
            // or after a semicolon, and the value runs lazily to the next semicolon or the end. In
            // "Server=s;User Id=u;Password=p" the first pass matches ";User Id=u;" with group 3 =
            // "u".
            return Regex.Replace(
                Regex.Replace(connection_, 
                    "(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)", 
                    new MatchEvaluator(EncryptUserEvaluator), 
                    RegexOptions.IgnoreCase),
                    "(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)", 
                new MatchEvaluator(EncryptPasswordEvaluator), 
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        private static string EncryptUserEvaluator(Match match_)
        {
            // Applies the same pattern again to the matched text alone and rebuilds it from the
            // leading separator, the key and the trailing delimiter around the encrypted value, so
            // the separators are kept as they were.
            return Regex.Replace(
                match_.Value,
                "(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)",
                "${1}${2}" + MDEncryption.EncryptString(match_.Groups[3].Value) + "${4}",
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        private static string EncryptPasswordEvaluator(Match match_)
        {
            // Password version of EncryptUserEvaluator, rebuilding the match the same way.
            return Regex.Replace(
                match_.Value,
                "(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)",
                "${1}${2}" + MDEncryption.EncryptString(match_.Groups[3].Value) + "${4}",
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public static string DecryptUserAndPassword(String connection_)
        {
            // Same two patterns in the same order as EncryptUserAndPassword, but with the
            // decrypting evaluators.
            return Regex.Replace(
                Regex.Replace(connection_,
                    "(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)",
                    new MatchEvaluator(DecryptUserEvaluator),
                    RegexOptions.IgnoreCase),
                    "(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)",
                new MatchEvaluator(DecryptPasswordEvaluator),
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        private static string DecryptUserEvaluator(Match match_)
        {
            // The decrypted text is placed inside a replacement pattern, where $ starts a group
            // reference. Doubling each $ makes it literal, so a value such as "pa$1" comes back as
            // typed and is not replaced by group 1.
            return Regex.Replace(
                match_.Value,
                "(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)",
                "${1}${2}" + MDEncryption.DecryptString(match_.Groups[3].Value).Replace("$", "$$") + "${4}",
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        private static string DecryptPasswordEvaluator(Match match_)
        {
            // Same $ escaping as DecryptUserEvaluator, for the Password value.
            return Regex.Replace(
                match_.Value,
                "(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)",
                "${1}${2}" + MDEncryption.DecryptString(match_.Groups[3].Value).Replace("$", "$$") + "${4}",
                RegexOptions.IgnoreCase);
        }
        // ----------------------------------------------------------------------------------------
        // Returns the position of the clicked item in the drop down menu, -1 if not found.
        // ----------------------------------------------------------------------------------------
        public int GetSelectedMenuPos(object sender_, ToolStripMenuItem parentMenuItem_)
        {
            // Compares sender_ by reference with each drop-down item, so it must be the clicked
            // item itself. The index matches the array the menu was built from, because the Update
            // methods add one item per array entry in order.
            for (int i = 0; i < parentMenuItem_.DropDownItems.Count; i++)
            {
                if (sender_ == parentMenuItem_.DropDownItems[i])
                {
                    return i;
                }
            }

            return -1;
        }
        // ========================================================================================
        // MARK: Filters
        // ========================================================================================
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public struct Filter
        {
            public String Name;
            public String Expression;

            public Filter(String name_, String expression_)
            {
                Name = name_;
                Expression = expression_;
            }
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public Filter[] Filters;
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void AddFilter(String name_, String expression_)
        {
            if (Filters == null)
            {
                // first
                Filters = new Filter[1];
                Filters[0] = new Filter(name_, expression_);
            }
            else
            {
                // Filters are appended at the end with no duplicate check and no cap, unlike the
                // recently used lists.
                Filter[] filters = new Filter[Filters.Length + 1];
                Array.Copy(Filters, filters, Filters.Length);
                filters[Filters.Length] = new Filter(name_, expression_);
                Filters = filters;
            }
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void RemoveFilter(int pos_)
        {
            // Same contract as RemoveCfgFile: Filters must be non-null and pos_ in range.
            if (Filters.Length == 1)
            {
                Filters = null;
                return;
            }

            Filter[] filters = new Filter[Filters.Length - 1];
            if (pos_ > 0)
            {
                Array.Copy(Filters, 0, filters, 0, pos_);
            }
            if (pos_ < Filters.Length - 1)
            {
                Array.Copy(Filters, pos_ + 1, filters, pos_, Filters.Length - pos_ - 1);
            }

            Filters = filters;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool SaveFilters(XmlDocument xmlDoc_, XmlElement section_)
        {
            // -------------------------------------
            // create a new element with attributes
            // -------------------------------------
            try
            {
                if (Filters != null)
                {
                    for (int i = 0; i < Filters.Length; i++)
                    {
                        // Each filter becomes a Filter element with Name and Expression children,
                        // appended in array order.
                        XmlElement member = xmlDoc_.CreateElement("Filter");
                        SetXmlProperty(xmlDoc_, member, "Name", Filters[i].Name);
                        SetXmlProperty(xmlDoc_, member, "Expression", Filters[i].Expression);

                        // -------------------------------------
                        // attach it to the root
                        // -------------------------------------
                        section_.AppendChild(member);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool LoadFilters(XmlElement section_)
        {
            try
            {
                String name, expression;
                XmlNodeList elements = section_.GetElementsByTagName("Filter");
                // Reads every Filter element below the section with no cap; missing children
                // become empty strings, and a section without filters gives an empty array.
                Filters = new Filter[elements.Count];
                for (int i = 0; i < elements.Count; i++)
                {
                    name = GetXmlProperty((XmlElement)elements[i], "Name", "");
                    expression = GetXmlProperty((XmlElement)elements[i], "Expression", "");

                    Filters[i] = new Filter(name, expression);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ========================================================================================
        // RegularExpressions
        // ========================================================================================
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public class RegularExpression
        {
            public string Name = "";

            public enum eType
            {
                /// <summary>
                /// Members are written by name with Type.ToString and read back with Enum.Parse, so
                /// renaming a member makes stored rules of that type load as Expression.
                /// </summary>
                Table = 0,
                Expression
            }

            /// <summary>
            /// Only the pair of fields that matches Type carries meaning: Connection and Table for
            /// Table, Search and Replace for Expression.
            /// </summary>
            public eType Type = eType.Expression;
            
            // Table
            public String Connection = "";
            public String Table = "";

            // Regular Expresssion
            public String Search = "";
            public String Replace = "";

            public RegularExpression()
            {
                Name = "";
                Type = eType.Expression;
                Connection = "";
                Table = "";
                Search = "";
                Replace = "";
            }

            /// <summary>
            /// var1_ and var2_ mean connection and table for a Table rule, and search and replace
            /// otherwise; the other pair keeps its empty defaults.
            /// </summary>
            public RegularExpression(string name_, eType type_, String var1_, String var2_)
            {
                Name = name_;
                Type = type_;
                if (Type == eType.Table)
                {
                    Connection = var1_;
                    Table = var2_;
                }
                else
                {
                    Search = var1_;
                    Replace = var2_;
                }
            }

            /// <summary>
            /// Takes a type name and two strings in the order SaveString writes them, decrypting
            /// the connection of a Table rule. Name is not set here and stays empty. An unknown
            /// type name is swallowed, leaving an Expression rule with empty search and replace.
            /// </summary>
            public RegularExpression(String type_, String var1_, String var2_)
            {
                try
                {
                    Type = (eType)Enum.Parse(typeof(eType), type_);
                    if (Type == eType.Table)
                    {
                        Connection = MDSSISSettings.DecryptUserAndPassword(var1_);
                        Table = var2_;
                    }
                    else
                    {
                        Search = var1_;
                        Replace = var2_;
                    }
                }
                catch
                {
                }
            }

            public string SaveString()
            {
                // Produces "Type,first,second", with User Id and Password in a Table rule's
                // connection encrypted. An Expression rule whose search and replace are both empty
                // gives an empty string.
                if (Type == eType.Table)
                {
                    return String.Format("{0},{1},{2}", Type.ToString(), MDSSISSettings.EncryptUserAndPassword(Connection), Table);
                }

                if (Search != "" || Replace != "")
                {
                    return String.Format("{0},{1},{2}", Type.ToString(), Search, Replace);
                }

                return "";
            }

            public String ShowSearchString()
            {
                // A Table rule shows its table name in the search column and nothing in the
                // replace column (see ShowReplaceString).
                if (Type == eType.Table)
                {
                    return String.Format("TABLE: {0}", Table);
                }

                return Search;
            }

            public String ShowReplaceString()
            {
                if (Type == eType.Table)
                {
                    return "";  
                }

                return Replace;
            }
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public RegularExpression[] RegularExpressions;
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void AddRegularExpression(RegularExpression value_)
        {
            if (RegularExpressions == null)
            {                
                // first
                RegularExpressions = new RegularExpression[1];
                RegularExpressions[0] = new RegularExpression();
            } 
            else
            {
                // insert a new line
                RegularExpression[] regularExpressions = new RegularExpression[RegularExpressions.Length + 1];
                Array.Copy(RegularExpressions, regularExpressions, RegularExpressions.Length);
                regularExpressions[RegularExpressions.Length] = new RegularExpression();
                RegularExpressions = regularExpressions;
            }

            // The placeholder built above is overwritten here. value_ is stored by reference, so
            // later changes to the caller's object show in the list.
            RegularExpressions[RegularExpressions.Length - 1] = value_;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public void RemoveRegularExpression(int pos_)
        {
            // Same contract as RemoveCfgFile: RegularExpressions must be non-null and pos_ in
            // range.
            if (RegularExpressions.Length == 1)
            {
                RegularExpressions = null;
                return;
            }

            RegularExpression[] regularExpressions = new RegularExpression[RegularExpressions.Length - 1];
            if (pos_ > 0)
            {
                Array.Copy(RegularExpressions, 0, regularExpressions, 0, pos_);
            }
            if (pos_ < RegularExpressions.Length - 1)
            {
                Array.Copy(RegularExpressions, pos_ + 1, regularExpressions, pos_, RegularExpressions.Length - pos_ - 1);
            }

            RegularExpressions = regularExpressions;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool SaveRegularExpressions(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement section_)
        {
            try
            {
                // -------------------------------------
                // create a new element with attributes
                // -------------------------------------
                XmlElement member = xmlDoc_.CreateElement("GlobalSettings");
                // bool.ToString writes "True" or "False", which Boolean.TryParse in the bool
                // GetXmlProperty overload reads back in any case.
                SetXmlProperty(xmlDoc_, member, "IgnoreCase", RegularExpressionIgnoreCase.ToString());
                // -------------------------------------
                // attach it to the root
                // -------------------------------------
                section_.AppendChild(member);

                if (RegularExpressions != null)
                {
                    for (int i = 0; i < RegularExpressions.Length; i++)
                    {
                        // -------------------------------------
                        // create a new element with attributes
                        // -------------------------------------
                        member = xmlDoc_.CreateElement("RegularExpression");
                        // Each rule becomes a RegularExpression element holding Name and Type,
                        // then either Connection and Table or Search and Replace, depending on
                        // Type.
                        SetXmlProperty(xmlDoc_, member, "Name", RegularExpressions[i].Name);
                        SetXmlProperty(xmlDoc_, member, "Type", RegularExpressions[i].Type.ToString());
                        if (RegularExpressions[i].Type == RegularExpression.eType.Table)
                        {
                            // Same User Id/Password encryption as for DSN sources;
                            // LoadRegularExpressions decrypts it again.
                            SetXmlProperty(xmlDoc_, member, "Connection", EncryptUserAndPassword(RegularExpressions[i].Connection));
                            SetXmlProperty(xmlDoc_, member, "Table", RegularExpressions[i].Table);
                        }
                        else
                        {
                            SetXmlProperty(xmlDoc_, member, "Search", RegularExpressions[i].Search);
                            SetXmlProperty(xmlDoc_, member, "Replace", RegularExpressions[i].Replace);
                        }

                        // -------------------------------------
                        // attach it to the root
                        // -------------------------------------
                        section_.AppendChild(member);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected bool LoadRegularExpressions(XmlElement section_)
        {
            string var1, var2, name;
            RegularExpression.eType type;
            try
            {
                // The global IgnoreCase flag is read in its own try, so a missing GlobalSettings
                // element does not stop the rules from loading.
                XmlElement element = (XmlElement)section_.GetElementsByTagName("GlobalSettings")[0];
                // A missing or unreadable value keeps the current setting.
                RegularExpressionIgnoreCase = GetXmlProperty(element, "IgnoreCase", RegularExpressionIgnoreCase);
            }
            catch
            {
                // ignore, use the current value
            }

            try
            {
                XmlNodeList elements = section_.GetElementsByTagName("RegularExpression");
                // Replaces the whole list, with an empty array when the section holds no rules; no
                // cap applies.
                RegularExpressions = new RegularExpression[elements.Count];
                for (int i = 0; i < elements.Count; i++)
                {
                    name = GetXmlProperty((XmlElement)elements[i], "Name", "");
                    // A missing or unknown Type falls back to Expression, so such an entry is read
                    // as a search/replace pair.
                    type = (RegularExpression.eType)GetXmlProperty((XmlElement)elements[i], "Type", typeof(RegularExpression.eType), (int)RegularExpression.eType.Expression);
                    if (type == RegularExpression.eType.Table)
                    {
                        // Decrypted here because the four-argument constructor stores its strings
                        // as given, unlike the three-string constructor, which decrypts by itself.
                        var1 = DecryptUserAndPassword(GetXmlProperty((XmlElement)elements[i], "Connection", ""));
                        var2 = GetXmlProperty((XmlElement)elements[i], "Table", "");
                    }
                    else
                    {
                        var1 = GetXmlProperty((XmlElement)elements[i], "Search", "");
                        var2 = GetXmlProperty((XmlElement)elements[i], "Replace", "");
                    }

                    RegularExpressions[i] = new RegularExpression(name, type, var1, var2);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected void SetXmlProperty(XmlDocument xmlDoc_, XmlElement section_, String label_, String value_)
        {
            // Each property is a child element whose text is the value. Any failure, such as a
            // label that is not a valid XML name, is swallowed and appends nothing, and the
            // getters then return their default.
            try
            {
                // -----------------------------------------
                // create an element
                // -----------------------------------------
                XmlElement attribute = xmlDoc_.CreateElement(label_);
                attribute.InnerText = value_;
                section_.AppendChild(attribute);
            }
            catch
            {
            }
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected String GetXmlProperty(XmlElement section_, String label_, String defaultValue_)
        {
            try
            {
                // Takes the first element with that tag anywhere below section_, in document
                // order; a null section or no match ends in the default.
                return ((XmlElement)section_.GetElementsByTagName(label_)[0]).InnerText;
            }
            catch
            {
                // just return the default value
            }

            return defaultValue_;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected int GetXmlProperty(XmlElement section_, String label_, System.Type enumerator_, int defaultValue_)
        {
            try
            {
                // Missing text becomes "", which Enum.Parse rejects, so the default is returned.
                // Enum.Parse matches names case-sensitively and also accepts a numeric string such
                // as "0".
                String value = GetXmlProperty(section_, label_, "");
                return (int)Enum.Parse(enumerator_, value);
            }
            catch
            {
                // just return the default value
            }

            return defaultValue_;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected int GetXmlProperty(XmlElement section_, String label_, int defaultValue_)
        {
            try
            {
                // Int32.Parse rejects empty, non-numeric or out-of-range text such as
                // "3000000000", and the default is returned.
                String value = GetXmlProperty(section_, label_, "");

                return Int32.Parse(value);
            }
            catch
            {
                // just return the default value
            }

            return defaultValue_;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        protected Boolean GetXmlProperty(XmlElement section_, String label_, bool defaultValue_)
        {
            Boolean result;
            // No try is needed here: the string overload already turns any failure into "", which
            // TryParse rejects, so the default is returned.
            String value = GetXmlProperty(section_, label_, "");
            if (Boolean.TryParse(value, out result))
            {
                return result;
            }

            return defaultValue_;
        }
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        public static String GetTempFileName(String path_, String prefix_)
        {
            // 260 characters is the Windows MAX_PATH buffer size the Win32 call writes into; with
            // unique 0 it creates the file on disk, and the full path is returned.
            StringBuilder fileName = new StringBuilder(260);
            GetTempFileName(path_, prefix_, 0, fileName);

            return fileName.ToString();
        }
    }
}
