using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using TalriRex;
using TalriRex.Resources;
using QuadeVik;
using Process = System.Diagnostics.Process;

namespace ZensaNo
{
    /// <summary>
    /// Edits matchcodes in a working copy of the database under DataPath/TempMC. Every change goes
    /// to that copy, and only OK copies it back over the file in DataPath, so Cancel leaves that
    /// file as it was. A lock file in the working folder admits one editor at a time.
    /// </summary>
    public class MatchcodeEditorForm : MDForm
    {
        [SuppressUnmanagedCodeSecurity]
        private class UserUnmanaged
        {
            [DllImport("user32")]
            private static extern short GetKeyState(int vKey_);

            public static bool IsKeyDown(Keys vKey_)
            {
                // GetKeyState sets the high bit of its result (1 << 15) while the key is held
                // down.
                return (GetKeyState((int)vKey_) & (1 << 15)) != 0;
            }
        }

        /// <summary>
        /// Values double as grid column indexes, so this order must match the columns added in
        /// InitializeComponent. Combo1 through Combo16 are consecutive, which lets Combo1 + i
        /// address the column of rule i + 1.
        /// </summary>
        private enum eComponentGridColumns
        {
            DataType,
            Label,
            Size,
            Start,
            Fuzzy,
            Distance,
            ShortEmpty,
            Swap,
            Combo1,
            Combo2,
            Combo3,
            Combo4,
            Combo5,
            Combo6,
            Combo7,
            Combo8,
            Combo9,
            Combo10,
            Combo11,
            Combo12,
            Combo13,
            Combo14,
            Combo15,
            Combo16
        }

        /// <summary>
        /// Names a non-Full edition may see; PopulateMatchcodeList matches them by exact,
        /// case-sensitive string.
        /// </summary>
        private static readonly string[] AllowedCommunityEditionMCs = new string[]
                                                                          {
                                                                              "Address",
                                                                              "Address, Last Name",
                                                                              "Address, Last Name, First Name",
                                                                              "Apt Address",
                                                                              "Apt Address, Last Name",
                                                                              "Apt Address, Last Name, First Name",
                                                                              "Address, Fuzzy Last Name",
                                                                              "International Address",
                                                                              "General (40)",
                                                                          };

        /// <summary>
        /// Used the same way as the list above, for the Lite edition.
        /// </summary>
        private static readonly string[] AllowedLiteEditionMCs = new string[]
                                                                     {
                                                                         "Address",
                                                                         "Address, Last Name",
                                                                         "Address, Last Name, First Name",
                                                                         "Address, Last Name, Gender",
                                                                         "Address, Company",
                                                                         "Address, Company AND Last Name",
                                                                         "Address, Company AND Last Name, First Name",
                                                                         "Address, Company OR Last Name",
                                                                         "Address, Company OR Last Name, First Name",
                                                                         "Apt Address",
                                                                         "Apt Address, Last Name",
                                                                         "Apt Address, Last Name, First Name",
                                                                         "International Address",
                                                                         "United Kingdom Address",
                                                                         "Address, Fuzzy Last Name, Init First Name",
                                                                         "Address, Fuzzy Last Name, Nickname",
                                                                         "Address, Fuzzy Last Name",
                                                                         "Name, Address, Proximity Match",
                                                                         "General (40)",
                                                                     };

        /// <summary>
        /// First item of the data type list on the trailing empty row. Once a row holds a
        /// component, its first item becomes REMOVE_COMPONENT, and choosing that deletes the row.
        /// </summary>
        private const string EMPTY_COMPONENT = "[Select Data Type]";
        private const string REMOVE_COMPONENT = "[Remove Component]";
        /// <summary>
        /// Header of the first unused combination column. Checking a box in it turns it into a
        /// numbered rule and reveals the next column with this header.
        /// </summary>
        private const string EMPTY_COMBINATION = "*";

        public const string MATCHCODE = "Matchcode";
        public const string PRODUCT = "MatchUp";
        public const string MCFILE_NAME = "mdMatchUp.mc";
        public const string TEMP_DIR = "TempMC";
        public const string LOCK_FILE = "MCEditor.lck";
        public const string UPGRADE_LINK = "www.calmeren.com";

        private MatchUPSettings Settings;
        /// <summary>
        /// The matchcode being edited, reloaded from the working file on every selection change. It
        /// is null between Create, Remove or Copy and the reload that follows them.
        /// </summary>
        private mdMatchcode Matchcode;
        /// <summary>
        /// Snapshot of EditMatchcode taken before any edit, compared field by field in cmdOk_Click.
        /// </summary>
        private mdMatchcode OriginalMatchcode;
        /// <summary>
        /// Name passed on the command line. It is cleared when the working file doesn't hold it,
        /// which turns off the change check.
        /// </summary>
        private string EditMatchcode = "";
        /// <summary>
        /// Name of the matchcode currently in Matchcode; a selection change saves Matchcode only
        /// when the new name differs from this.
        /// </summary>
        private string LastMatchcode = "";
        private bool EditMatchcodeChanged;
        private mdMatchcodeComponent.ComponentCountryType MatchcodeCountry = mdMatchcodeComponent.ComponentCountryType.Domestic;
        private string MCPath = "";
        private System.IO.FileStream MCSemaphore;
        /// <summary>
        /// Set while rows are rebuilt, so cell value changes made by code don't run the edit logic
        /// in dgMatchcode_CellValueChanged.
        /// </summary>
        private bool BuildingGrid;
        /// <summary>
        /// Tick count at which the last balloon was shown; OnCloseBalloonTip keeps grid balloons
        /// open for 5000 ms from here.
        /// </summary>
        private long BalloonStarted;
        /// <summary>
        /// When false, every data type is offered whatever its country, and every matchcode counts
        /// as Domestic.
        /// </summary>
        private bool AllowGlobal = true;
        private Timer BalloonTimer = new Timer();
        private Rectangle dragFromRect;
        private int dragFromIndex;

        public MatchcodeEditorForm(MatchUPSettings settings_, string editMatchcode_)
        {
            Settings = settings_;
            EditMatchcode = editMatchcode_;
            BalloonTimer.Tick += BalloonTimerEvent;

            SetQuadeVikResourceAssembly(typeof(QuadeVikLoc));

            ShowInTaskbar = true;
            InitializeComponent();
        }

        public bool HasMatchcodeChanged()
        {
            return EditMatchcodeChanged;
        }

        public string GetMatchcodeName()
        {
            return EditMatchcode;
        }

        /// <summary>
        /// A null result means no restriction, and PopulateMatchcodeList then lists every
        /// matchcode. NoLicense gets the Community list.
        /// </summary>
        public static string[] GetAllowedMatchcodes(MatchUPSettings.eMatchUPVersion version)
        {
            switch (version)
            {
                case MatchUPSettings.eMatchUPVersion.NoLicense:
                case MatchUPSettings.eMatchUPVersion.Community:
                    return AllowedCommunityEditionMCs;
                case MatchUPSettings.eMatchUPVersion.Lite:
                    return AllowedLiteEditionMCs;
            }
            return null;
        }

        /// <summary>
        /// Closing MCSemaphore releases the lock file so another editor can start.
        /// </summary>
        private void MatchcodeEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Matchcode != null)
                Matchcode.Dispose();
            if (OriginalMatchcode != null)
                OriginalMatchcode.Dispose();
            if (MCSemaphore != null)
                MCSemaphore.Close();
        }

        /// <summary>
        /// Steps run in order, and a failure at any of them closes the form with Cancel: set the
        /// texts, find a usable database, copy it to the working folder, take the lock, snapshot
        /// the matchcode to edit, then fill the list.
        /// </summary>
        private void MatchcodeEditorForm_Shown(object sender_, EventArgs e_)
        {
            //	Set the window position & size as it was previously
            Settings.SetWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);
            //
            //	READONLY VERSIONS
            //
            bnMCCreate.Visible
                = bnMCRemove.Visible
                  = bnMCCopy.Visible
                    = bnMCRename.Visible
                      = bnSwap.Visible
                        = edNGram.Enabled
                          = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            //
            //	Set up Matchcode Editor texts
            //
            Text = string.Format("{0} Editor", MATCHCODE);
            stMatchcode.Text = string.Format("{0} Name:", MATCHCODE);
            bnMCCreate.Text = string.Format("Create {0}", MATCHCODE);
            bnMCRemove.Text = string.Format("Remove {0}", MATCHCODE);
            bnMCCopy.Text = string.Format("Copy {0}", MATCHCODE);
            bnMCRename.Text = string.Format("Rename {0}", MATCHCODE);
            //
            //	Logic to handle text updates and visual differences between Full and Lite+/Community editions
            //
            stDescription.Text = string.Format(stDescription.Text, MATCHCODE);
            stDescription.Visible = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            stDescriptionReadOnly.Text = string.Format(stDescriptionReadOnly.Text, MATCHCODE);
            stDescriptionReadOnly.Visible = !(Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            stMCTitle.Text = string.Format(stMCTitle.Text, MATCHCODE);
            stMCTitle.Visible = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            lkMCTitleReadOnly.Text = string.Format(lkMCTitleReadOnly.Text, MATCHCODE, Settings.MatchUPVersion, PRODUCT, UPGRADE_LINK);
            // The link covers the upgrade address inside the formatted text. Its offset is looked
            // up after string.Format so that it matches the final text.
            lkMCTitleReadOnly.Links.Add(new LinkLabel.Link(lkMCTitleReadOnly.Text.IndexOf(UPGRADE_LINK), UPGRADE_LINK.Length));
            lkMCTitleReadOnly.Visible = !(Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            stRules.Text = string.Format(stRules.Text, MATCHCODE);
            cmdOk.Visible = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full) cmdCancel.Text = "Close";
            //
            //	Find & confirm mdMatchUp.mc file.
            //
            while (true)
            {
                // Repeats until the data files initialize from DataPath or the user declines or
                // cancels; each pass tests the folder chosen in the pass before.
                mdMatchcodeList tmpMCList = new mdMatchcodeList();
                tmpMCList.SetPathToMatchUpFiles(Settings.DataPath);
                mdMatchcodeList.ProgramStatus tmpStatus = tmpMCList.InitializeDataFiles();
                tmpMCList.Dispose();

                if (tmpStatus == mdMatchcodeList.ProgramStatus.ErrorNone)
                    break;

                //	Now if there is a zero-length version of the file, delete it so that
                //	the next time the users get the warning it will be a lot simpler.
                if (System.IO.File.Exists(Settings.DataPath + "/" + MCFILE_NAME)
                    && new System.IO.FileInfo(Settings.DataPath + "/" + MCFILE_NAME).Length == 0)
                {
                    System.IO.File.Delete(Settings.DataPath + "/" + MCFILE_NAME);
                }
                if (MDMessageBox.Show(string.Format("Could not locate the {0} database {1}. Would you like to try to locate it?", MATCHCODE, MCFILE_NAME), string.Format("Cannot Locate {0} Database", MATCHCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                OpenFileDialog tmpDialog = new OpenFileDialog();
                // The dialog opens in the parent of DataPath.
                tmpDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Settings.DataPath);
                tmpDialog.FileName = MCFILE_NAME;
                tmpDialog.Filter = string.Format("{0} Database|{1}|All files (*.*)|*.*", MATCHCODE, MCFILE_NAME);
                if (tmpDialog.ShowDialog() == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                // The chosen file's folder becomes DataPath for the next pass and, through
                // Program, for the saved settings.
                Settings.DataPath = System.IO.Path.GetDirectoryName(tmpDialog.FileName);
            }
            //
            //	Create MC directory if doesn't exist.
            //
            if (!System.IO.Directory.Exists(string.Format("{0}/{1}", Settings.DataPath, TEMP_DIR)))
                System.IO.Directory.CreateDirectory(string.Format("{0}/{1}", Settings.DataPath, TEMP_DIR));
            // All reads and writes below use this working folder; DataPath is written again only
            // in cmdOk_Click.
            MCPath = string.Format("{0}/{1}", Settings.DataPath, TEMP_DIR);
            //
            //	Copy from MC to MCEditors area
            //
            string srcFilePath = string.Format("{0}/{1}", Settings.DataPath, MCFILE_NAME);
            string tmpFilePath = string.Format("{0}/{1}", MCPath, MCFILE_NAME);

            try
            {
                // Overwriting replaces any working copy left by an earlier session, so edits
                // always start from the current database.
                System.IO.File.Copy(srcFilePath, tmpFilePath, true);
            }
            catch (Exception e)
            {
                MDMessageBox.Show(string.Format("Unable to copy the {0} database {1} for editing.\n\n{2}", MATCHCODE, MCFILE_NAME, e.Message), string.Format("Cannot Copy {0} Database", MATCHCODE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            //
            //	Semaphore MC directory for use
            //
            try
            {
                // FileShare.None makes a second editor's open of the same file throw while this
                // stream stays open; it is closed only in FormClosed.
                MCSemaphore = new System.IO.FileStream(string.Format("{0}/{1}", MCPath, LOCK_FILE), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (Exception)
            {
                // Holding Shift while the lock fails skips the message and continues without the
                // lock; MCSemaphore then stays null.
                if (!UserUnmanaged.IsKeyDown(System.Windows.Forms.Keys.ShiftKey))
                {
                    MDMessageBox.Show(string.Format("Someone else is currently using the {0} Editor.\n\nOnly one person at a time can edit {0}s.", MATCHCODE), string.Format("{0} Editor Already in Use", MATCHCODE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }
            //
            //	Load OriginalMatchcode if editing
            //	We need to do this so the save can determine if anything has changed
            //
            if (EditMatchcode != "")
            {
                // Loaded from the working copy before any edit, so cmdOk_Click can tell whether it
                // changed. If it isn't found, EditMatchcode is cleared and no comparison is made.
                OriginalMatchcode = new mdMatchcode();
                OriginalMatchcode.SetPathToMatchUpFiles(MCPath);
                if (OriginalMatchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone || OriginalMatchcode.FindMatchcode(EditMatchcode) == 0)
                {
                    OriginalMatchcode.Dispose();
                    OriginalMatchcode = null;
                    EditMatchcode = "";
                }
            }
            //
            //	Populate MatchcodeComboBox
            //
            string tmpDllBuild;
            // The native library's build number, used only in the version label.
            mdHybrid tmpHybrid = new mdHybrid();
            tmpDllBuild = tmpHybrid.GetBuildNumber();
            tmpHybrid.Dispose();

            PopulateMatchcodeList(EditMatchcode);
            //
            //	Setup version string
            //
            AssemblyBuildNumber[] Attribs = (AssemblyBuildNumber[])System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            stVersion.Text = string.Format("{0} Editor Version: {1} [{2}]", MATCHCODE, Attribs[0].BuildNumber, tmpDllBuild);
            stVersion.Visible = true;
        }

        /// <summary>
        /// Rebuilds the name list from the working file, filtered by edition. It selects
        /// matchcode_, or the first entry when matchcode_ is empty; that first-entry path needs at
        /// least one listed name.
        /// </summary>
        private void PopulateMatchcodeList(string matchcode_)
        {
            cbMatchcode.Items.Clear();
            mdMatchcodeList tmpMCList = new mdMatchcodeList();
            tmpMCList.SetPathToMatchUpFiles(MCPath);
            if (tmpMCList.InitializeDataFiles() == mdMatchcodeList.ProgramStatus.ErrorNone)
            {
                string[] tmpValidMcs = GetAllowedMatchcodes(Settings.MatchUPVersion);
                int numEntries = tmpMCList.GetMatchcodeCount();
                for (int i = 0; i < numEntries; ++i)
                {
                    if (tmpValidMcs == null || Array.IndexOf(tmpValidMcs, tmpMCList.GetMatchcodeName(i)) >= 0)
                        cbMatchcode.Items.Add(tmpMCList.GetMatchcodeName(i));
                }
            }
            tmpMCList.Dispose();
            if (matchcode_ != "")
                cbMatchcode.Text = matchcode_;
            else
                cbMatchcode.SelectedIndex = 0;
            // Called directly because assigning the same Text or index raises no
            // SelectedIndexChanged, and the grid must be rebuilt after every repopulation.
            cbMatchcode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Saves the previously loaded matchcode to the working file, then loads the selected one
        /// into a new Matchcode. The grid is rebuilt with one row per component plus a trailing
        /// empty row.
        /// </summary>
        private void cbMatchcode_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            BuildingGrid = true;
            dgMatchcode.Rows.Clear();
            // No save happens when the same name is reselected, or when Create, Remove or Copy has
            // set Matchcode to null after saving it themselves.
            if (LastMatchcode != "" && LastMatchcode != cbMatchcode.Text && Matchcode != null)
            {
                // Only warns; the save goes ahead whatever it returns.
                IsMatchcodeValidWarning(Matchcode);
                Matchcode.Save();
            }
            if (Matchcode != null)
                Matchcode.Dispose();
            Matchcode = new mdMatchcode();
            Matchcode.SetPathToMatchUpFiles(MCPath);
            if (Matchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone || Matchcode.FindMatchcode(cbMatchcode.Text) == 0)
            {
                MDMessageBox.Show(string.Format("Unexpected error in cbMatchcode_SelectedIndexChanged(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw new Exception();
            }

            mdMatchcodeComponent tmpComp;
            int tmpMaxCombos = Matchcode.GetMaximumCombinations();
            int numComps = Matchcode.GetMatchcodeItemCount();
            // With no components the country stays as it was, which keeps the one chosen in the
            // create dialog for a new matchcode.
            if (numComps > 0)
                MatchcodeCountry = GetMatchcodeCountryType(Matchcode);
            edMCDesc.Text = Matchcode.GetDescription();
            edNGram.Value = (decimal)Matchcode.GetNGram();
            for (int i = 1; i <= numComps; ++i)
            {
                // Components are numbered from 1.
                tmpComp = Matchcode.GetMatchcodeItem(i);
                AddComponentRow(tmpComp, tmpMaxCombos, MatchcodeCountry);
                tmpComp.Dispose();
            }
            // A maxCombinations_ of -1 leaves column headers and visibility as the real rows set
            // them.
            AddComponentRow(null, -1, MatchcodeCountry);
            dgMatchcode_CellEnter(null, null);
            // Rows[0] exists even for an empty matchcode, thanks to the trailing row.
            dgMatchcode.CurrentCell = dgMatchcode.Rows[0].Cells[0];
            //
            LastMatchcode = cbMatchcode.Text;
            ListMatchcodeRules();
            BuildingGrid = false;
        }

        /// <summary>
        /// Edits in the text boxes reach Matchcode only on Leave.
        /// </summary>
        private void edMCDesc_Leave(object sender_, EventArgs e_)
        {
            Matchcode.SetDescription(edMCDesc.Text);
        }

        private void edNGram_Leave(object sender_, EventArgs e_)
        {
            // edNGram's designer range is 1 to 10, so the cast never truncates.
            Matchcode.SetNGram((int)edNGram.Value);
        }

        /// <summary>
        /// Builds one grid row with cells in eComponentGridColumns order. A null component_ gives
        /// the trailing empty row with defaults: size "10", start "Left", fuzzy "Exact", no field
        /// match or swap, no rule checked. With a maxCombinations_ of 3, columns 1 to 3 show their
        /// numbers, the fourth shows "*" and columns 5 to 16 are hidden.
        /// </summary>
        private void AddComponentRow(mdMatchcodeComponent component_, int maxCombinations_, mdMatchcodeComponent.ComponentCountryType country)
        {
            int iCol;
            DataGridViewRow tmpRow;

            mdMatchcodeComponent enums = new mdMatchcodeComponent();
            tmpRow = new DataGridViewRow();
            //
            //	Datatype list
            //
            iCol = tmpRow.Cells.Add(new DataGridViewComboBoxCell());
            // Item 0 is always a placeholder; dgMatchcode_CellValueChanged compares against it and
            // replaces it.
            if (component_ != null)
                ((DataGridViewComboBoxCell)tmpRow.Cells[iCol]).Items.Add(REMOVE_COMPONENT);
            else
                ((DataGridViewComboBoxCell)tmpRow.Cells[iCol]).Items.Add(EMPTY_COMPONENT);
            //
            //	Add the data types in the enum that fit the matchcode's country type.
            //
            foreach (string s in enums.GetComponentTypeEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeComponentType tmpType = (mdMatchcodeComponent.MatchcodeComponentType)int.Parse(s);

                // Country types are flags, and a data type is offered when its flags share a bit
                // with the matchcode's.
                if (!AllowGlobal || ((enums.GetComponentCountryTypeFromEnum(tmpType) & country) != 0))
                    ((DataGridViewComboBoxCell)tmpRow.Cells[iCol]).Items.Add(enums.GetComponentDescriptionFromEnum(tmpType));
            }
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetComponentDescription(0) : EMPTY_COMPONENT);
            tmpRow.Cells[iCol].ReadOnly = (component_ != null ? component_.CanChangeComponentType() == 0 : false);
            //
            //	Label
            //
            iCol = tmpRow.Cells.Add(new DataGridViewTextBoxCell());
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetLabel() : "");
            tmpRow.Cells[iCol].ReadOnly = (component_ != null ? component_.CanChangeLabel() == 0 : false);
            ((DataGridViewTextBoxCell)tmpRow.Cells[iCol]).MaxInputLength = 19;
            //
            //	Size
            //
            iCol = tmpRow.Cells.Add(new DataGridViewTextBoxCell());
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetSizeDescription() : "10");
            //
            //	Start
            //
            iCol = tmpRow.Cells.Add(new DataGridViewTextBoxCell());
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetStartDescription() : "Left");
            // Start becomes read-only only when both size and word count are fixed.
            tmpRow.Cells[iCol].ReadOnly = (component_ != null ? (component_.CanChangeSize() == 0 && component_.CanChangeWordCount() == 0) : false);
            //
            //	Fuzzy
            //
            iCol = tmpRow.Cells.Add(new DataGridViewComboBoxCell());
            foreach (string s in enums.GetFuzzyEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeFuzzy tmpType = (mdMatchcodeComponent.MatchcodeFuzzy)int.Parse(s);

                if (component_ == null || component_.IsAllowedFuzzy(tmpType) != 0)
                    ((DataGridViewComboBoxCell)tmpRow.Cells[iCol]).Items.Add(enums.GetFuzzyDescriptionFromEnum(tmpType));
            }
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetFuzzyDescription(0) : "Exact");
            tmpRow.Cells[iCol].ReadOnly = (component_ != null ? (component_.CanChangeFuzzy() == 0) : false);
            //
            //	Distance
            //
            iCol = tmpRow.Cells.Add(new MDDataGridViewNumericUpDownCell());
            ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).DecimalPlaces = (component_ != null && (component_.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearFloat) ? 2 : 0);
            ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).Minimum = (int)(component_ != null ? component_.GetNearMinimum() : 0);
            ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).Maximum = (int)(component_ != null ? component_.GetNearMaximum() : 0);
            ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).ReadOnly = (component_ != null ? (component_.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone) : false);
            if (component_ == null || component_.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone)
                ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).Value = 0;
            else
                ((MDDataGridViewNumericUpDownCell)tmpRow.Cells[iCol]).Value = component_.GetNearDbl();
            //
            //	Short/Empty
            //
            iCol = tmpRow.Cells.Add(new DataGridViewTextBoxCell());
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetFieldMatchDescription() : "None");
            tmpRow.Cells[iCol].ReadOnly = (component_ != null ? (component_.GetAllowedFieldMatches() == mdMatchcodeComponent.MatchcodeFieldMatch.NoFieldMatch) : false);
            //
            //	Swap
            //
            iCol = tmpRow.Cells.Add(new DataGridViewTextBoxCell());
            tmpRow.Cells[iCol].Value = (component_ != null ? component_.GetSwapDescription() : "None");
            //
            //	Combinations
            //
            for (int i = 0; i < 16; ++i)
            {
                iCol = tmpRow.Cells.Add(new DataGridViewCheckBoxCell());
                // Bit i of the combination marks rule i + 1: a combination of 5 (binary 101)
                // checks columns 1 and 3.
                tmpRow.Cells[iCol].Value = (component_ != null ? ((1 << i) & (int)component_.GetCombination()) != 0 : false);
                if (maxCombinations_ >= 0)
                {
                    if (i < maxCombinations_)
                    {
                        dgMatchcode.Columns[iCol].Visible = true;
                        dgMatchcode.Columns[iCol].HeaderText = (i + 1).ToString();
                    }
                    else if (i == maxCombinations_)
                    {
                        dgMatchcode.Columns[iCol].Visible = true;
                        dgMatchcode.Columns[iCol].HeaderText = EMPTY_COMBINATION;
                    }
                    else
                    {
                        dgMatchcode.Columns[iCol].Visible = false;
                        dgMatchcode.Columns[iCol].HeaderText = EMPTY_COMBINATION;
                    }
                }
            }

            // Rows are read-only outside the Full edition.
            tmpRow.ReadOnly = !(Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            dgMatchcode.Rows.Add(tmpRow);
        }

        private void RemoveComponentRow(int pos_)
        {
            dgMatchcode.Rows.RemoveAt(pos_);
        }

        /// <summary>
        /// Reads row pos_ back into a component, corrects settings its type doesn't allow, writes
        /// the corrections to the cells, and refreshes the read-only flags and the fuzzy list.
        /// Existing rows are stored into Matchcode. The trailing row (pos_ at or past the item
        /// count) uses a scratch component and only updates cells. Returns true when nothing had to
        /// be corrected.
        /// </summary>
        private bool ValidateComponent(int pos_)
        {
            mdMatchcodeComponent tmpComp;
            // Rows count from 0, items from 1.
            if (Matchcode.GetMatchcodeItemCount() > pos_)
                tmpComp = Matchcode.GetMatchcodeItem(pos_ + 1);
            else
                tmpComp = new mdMatchcodeComponent();
            // Every cell except Label must hold a value, since ToString on a null value throws
            // NullReferenceException; AddComponentRow fills them all.
            tmpComp.SetComponentType(tmpComp.ParseComponentDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.DataType].Value.ToString()));
            if (dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].Value == null)
                tmpComp.SetLabel("");
            else
                tmpComp.SetLabel(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].Value.ToString().Trim());
            // The Size cell text carries both the size and the maximum word count.
            tmpComp.SetSize(tmpComp.ParseSizeDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value.ToString()));
            tmpComp.SetWordCount(tmpComp.ParseWordCountDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value.ToString()));
            tmpComp.SetStart(tmpComp.ParseStartDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value.ToString()));
            tmpComp.SetStartPos(tmpComp.ParseStartPosDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value.ToString()));
            tmpComp.SetFuzzy(tmpComp.ParseFuzzyDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].Value.ToString()));
            tmpComp.SetNearDbl(tmpComp.ParseNearDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value.ToString()));
            tmpComp.SetFieldMatch(tmpComp.ParseFieldMatchDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.ShortEmpty].Value.ToString()));
            mdMatchcodeComponent.MatchcodeCombination tmpCombo = 0;
            for (int i = 0; i < 16; ++i)
            {
                // Combination cells hold bool, as set in AddComponentRow; the unboxing cast throws
                // for anything else.
                if ((bool)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Combo1 + i].Value)
                    tmpCombo |= (mdMatchcodeComponent.MatchcodeCombination)(1 << i);
            }
            tmpComp.SetCombination(tmpCombo);

            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.DataType].ReadOnly = (tmpComp.CanChangeComponentType() == 0);
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].ReadOnly = (tmpComp.CanChangeLabel() == 0);
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].ReadOnly = (tmpComp.CanChangeFuzzy() == 0);
            // The distance range and decimals are refreshed for the new fuzzy type before the
            // checks below use them.
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].ReadOnly = (tmpComp.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone);
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).DecimalPlaces = (tmpComp.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearFloat ? 2 : 0);
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Minimum = (int)tmpComp.GetNearMinimum();
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Maximum = (int)tmpComp.GetNearMaximum();
            if (tmpComp.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone)
                ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Value = 0;
            else
                ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Value = tmpComp.GetNearDbl();

            int iNumWarnings = 0;
            // Ends on the column of the last check that fired. The balloon points there, while its
            // text lists every correction.
            eComponentGridColumns eRedLine = eComponentGridColumns.DataType;
            string strMessage = "";

            // A fixed size that is out of range resets to the minimum, not the nearest bound:
            // minimum 5, maximum 5 and size 8 give 5. After that, the two range checks below no
            // longer fire.
            if (tmpComp.CanChangeSize() == 0)
            {
                if (tmpComp.GetSizeMinimum() > tmpComp.GetSize() || tmpComp.GetSizeMaximum() < tmpComp.GetSize())
                {
                    ++iNumWarnings;
                    eRedLine = eComponentGridColumns.Size;
                    strMessage += string.Format("{0} must be size {1}, it has been changed.\n\n", tmpComp.GetComponentDescription(0), tmpComp.GetSizeMinimum());
                    tmpComp.SetSize(tmpComp.GetSizeMinimum());
                    dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = tmpComp.GetSizeDescription();
                }
            }
            // Adjustable sizes clamp to the nearest bound: with a range of 2 to 40, size 1 becomes
            // 2 and size 50 becomes 40.
            if (tmpComp.GetSizeMinimum() > tmpComp.GetSize())
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Size;
                strMessage += string.Format("{0} must be at least size {1}, it has been changed.\n\n", tmpComp.GetComponentDescription(0), tmpComp.GetSizeMinimum());
                tmpComp.SetSize(tmpComp.GetSizeMinimum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = tmpComp.GetSizeDescription();
            }
            if (tmpComp.GetSizeMaximum() < tmpComp.GetSize())
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Size;
                strMessage += string.Format("{0} must be at most size {1}, it has been changed to {1}.\n\n", tmpComp.GetComponentDescription(0), tmpComp.GetSizeMaximum());
                tmpComp.SetSize(tmpComp.GetSizeMaximum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = tmpComp.GetSizeDescription();
            }
            if (tmpComp.CanChangeWordCount() == 0 && tmpComp.GetWordCount() > 0)
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Size;
                strMessage += string.Format("{0} cannot use 'Maximum Word Count', the setting has been removed.\n\n", tmpComp.GetComponentDescription(0));
                tmpComp.SetWordCount(0);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = tmpComp.GetSizeDescription();
            }
            if (tmpComp.CanChangeStart() == 0 && tmpComp.GetStart() != mdMatchcodeComponent.MatchcodeStart.Left)
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Start;
                strMessage += string.Format("{0} must start at 'Left', it has been changed.\n\n", tmpComp.GetComponentDescription(0));
                tmpComp.SetStart(mdMatchcodeComponent.MatchcodeStart.Left);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value = tmpComp.GetStartDescription();
            }
            if (tmpComp.IsAllowedFuzzy(tmpComp.GetFuzzy()) == 0)
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Fuzzy;
                strMessage += string.Format("{0} can not be used with {1}, it has been changed to {2}.\n\n", tmpComp.GetComponentDescription(0), tmpComp.GetFuzzyDescription(0), tmpComp.GetFuzzyDescriptionFromEnum(mdMatchcodeComponent.MatchcodeFuzzy.Exact));
                tmpComp.SetFuzzy(mdMatchcodeComponent.MatchcodeFuzzy.Exact);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].Value = tmpComp.GetFuzzyDescription(0);
            }
            // Distance checks apply only to fuzzy types that use a distance. The bound is cast to
            // int before storing, so a fractional bound loses its fraction.
            if (tmpComp.GetFuzzyNearType() != mdMatchcodeComponent.MatchcodeNearType.NearNone && tmpComp.GetNearDbl() < tmpComp.GetNearMinimum())
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Distance;
                strMessage += string.Format("{0} must be at least distance {1}, it has been changed to {1}.\n\n", tmpComp.GetFuzzyDescription(0), tmpComp.GetNearMinimum());
                tmpComp.SetNearDbl((int)tmpComp.GetNearMinimum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value = tmpComp.GetNearDbl().ToString();
            }
            if (tmpComp.GetFuzzyNearType() != mdMatchcodeComponent.MatchcodeNearType.NearNone && tmpComp.GetNearDbl() > tmpComp.GetNearMaximum())
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.Distance;
                strMessage += string.Format("{0} must be at most distance {1}, it has been changed to {1}.\n\n", tmpComp.GetFuzzyDescription(0), tmpComp.GetNearMaximum());
                tmpComp.SetNearDbl((int)tmpComp.GetNearMaximum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value = tmpComp.GetNearDbl().ToString();
            }
            // Drops only the disallowed bits: a field match of 0110 with allowed 0010 keeps 0010.
            if ((tmpComp.GetFieldMatch() & ~tmpComp.GetAllowedFieldMatches()) != 0)
            {
                ++iNumWarnings;
                eRedLine = eComponentGridColumns.ShortEmpty;
                strMessage += string.Format("{0} cannot use certain Short/Empty settings, the settings have been removed.\n\n", tmpComp.GetComponentDescription(0));
                tmpComp.SetFieldMatch(tmpComp.GetFieldMatch() & tmpComp.GetAllowedFieldMatches());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.ShortEmpty].Value = tmpComp.GetFieldMatchDescription();
            }
            ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Items.Clear();
            // The fuzzy list depends on the data type just set, so it is rebuilt, and the value is
            // set again afterwards from the corrected component.
            foreach (string s in tmpComp.GetFuzzyEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeFuzzy tmpType = (mdMatchcodeComponent.MatchcodeFuzzy)int.Parse(s);

                if (tmpComp.IsAllowedFuzzy(tmpType) != 0)
                    ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Items.Add(tmpComp.GetFuzzyDescriptionFromEnum(tmpType));
            }
            ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Value = tmpComp.GetFuzzyDescription(0);
            // The trailing row gets no balloon.
            if (iNumWarnings > 0 && Matchcode.GetMatchcodeItemCount() > pos_)
            {
                // Every message ends with "\n\n", so at least two characters exist whenever a
                // warning fired.
                strMessage = strMessage.Substring(0, strMessage.Length - 2);    // Chop off cr's from end
                DisplayBalloon(pos_, eRedLine, "Warning: Invalid Component Setting", strMessage);
            }
            // Only existing components are stored here. The trailing row's component is added by
            // dgMatchcode_CellValueChanged before it calls this method.
            if (Matchcode.GetMatchcodeItemCount() > pos_)
                Matchcode.ChangeMatchcodeItem(pos_ + 1, tmpComp);

            ListMatchcodeRules();
            tmpComp.Dispose();
            return iNumWarnings == 0;
        }

        /// <summary>
        /// One-shot: the timer stops on its first tick and disposes the balloon 5000 ms after
        /// DisplayBalloon.
        /// </summary>
        private void BalloonTimerEvent(object sender_, EventArgs args_)
        {
            BalloonTimer.Stop();
            if (Balloon != null)
            {
                Balloon.Dispose();
                Balloon = null;
            }
        }

        /// <summary>
        /// Lists rules 1 to 16 as "n: description", skipping rules whose description is empty.
        /// </summary>
        private void ListMatchcodeRules()
        {
            lbRules.Items.Clear();
            string strRule;
            for (int i = 1; i <= 16; ++i)
            {
                strRule = Matchcode.GetRuleDescription(i, 0);
                if (strRule != "")
                    lbRules.Items.Add(string.Format("{0}: {1}", i, strRule));
            }
        }

        /// <summary>
        /// ORs the combinations of all components; a result of 0 means no rule column is checked in
        /// any row. A null matchcode passes. Callers save whatever this returns.
        /// </summary>
        private bool IsMatchcodeValidWarning(mdMatchcode matchcode_)
        {
            if (matchcode_ == null)
                return true;
            mdMatchcodeComponent tmpMC;
            int mcmax = 0;
            for (int i = 1; i <= matchcode_.GetMatchcodeItemCount(); ++i)
            {
                tmpMC = matchcode_.GetMatchcodeItem(i);
                mcmax |= (int)tmpMC.GetCombination();
                tmpMC.Dispose();
            }
            if (mcmax == 0)
            {
                MDMessageBox.Show(string.Format("You haven't specified any rules (columns of X's). You must specify at least one rule in order to create a useful {0}.", MATCHCODE), "Invalid Matchcode", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void dgMatchcode_CellEnter(object sender_, DataGridViewCellEventArgs e_)
        {
        }

        /// <summary>
        /// One click starts editing. The Data Type and Fuzzy columns are combo box columns, so
        /// their editing control is a ComboBox, and its list is opened at once.
        /// </summary>
        private void dgMatchcode_CellMouseClick(object sender_, DataGridViewCellMouseEventArgs e_)
        {
            if (dgMatchcode.CurrentCell != null)
            {
                dgMatchcode.BeginEdit(true);
                if (dgMatchcode.EditingControl != null && (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType || dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Fuzzy))
                    ((ComboBox)dgMatchcode.EditingControl).DroppedDown = true;
            }
        }

        /// <summary>
        /// There are three cases. A data type chosen on the trailing row turns it into a new
        /// component and appends a fresh trailing row. Choosing REMOVE_COMPONENT deletes the row
        /// and its component. Any other change revalidates the row.
        /// </summary>
        private void dgMatchcode_CellValueChanged(object sender_, DataGridViewCellEventArgs e_)
        {
            if (BuildingGrid || dgMatchcode.CurrentRow == null || dgMatchcode.CurrentCell == null)
                return;
            if (dgMatchcode.CurrentRow.Index == dgMatchcode.RowCount - 1 && dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType && dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString() != EMPTY_COMPONENT)
            {
                ((DataGridViewComboBoxCell)dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType]).Items[0] = REMOVE_COMPONENT;
                AddComponentRow(null, -1, MatchcodeCountry);
                mdMatchcodeComponent tmpComp = new mdMatchcodeComponent();
                tmpComp.SetComponentType(tmpComp.ParseComponentDescription(dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString()));
                // Added before ValidateComponent, so that call sees the row as an existing item
                // and stores the full row settings into it.
                Matchcode.AddMatchcodeItem(tmpComp);
                tmpComp.Dispose();
                ValidateComponent(dgMatchcode.CurrentRow.Index);
            }
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType && dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString() == REMOVE_COMPONENT)
            {
                RemoveComponentRow(dgMatchcode.CurrentRow.Index);
                Matchcode.DeleteMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
            }
            else
                ValidateComponent(dgMatchcode.CurrentRow.Index);
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its own error
        /// dialog, for example for a combo value not in its list.
        /// </summary>
        private void dgMatchcode_DataError(object sender_, DataGridViewDataErrorEventArgs e_)
        {
        }

        /// <summary>
        /// Checking a box under "*" numbers that column (Combo4 becomes "4") and shows the next
        /// column as the new "*"; Combo16 has no next column.
        /// </summary>
        private void dgMatchcode_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
        {
            if (dgMatchcode.CurrentCell.ColumnIndex >= (int)eComponentGridColumns.Combo1 && dgMatchcode.Columns[dgMatchcode.CurrentCell.ColumnIndex].HeaderText == EMPTY_COMBINATION)
            {
                int iCol = dgMatchcode.CurrentCell.ColumnIndex;

                dgMatchcode.Columns[iCol].HeaderText = (iCol - (int)eComponentGridColumns.Combo1 + 1).ToString();
                if (iCol + 1 <= (int)eComponentGridColumns.Combo16)
                {
                    dgMatchcode.Columns[iCol + 1].HeaderText = EMPTY_COMBINATION;
                    dgMatchcode.Columns[iCol + 1].Visible = true;
                }
            }
        }

        /// <summary>
        /// Full edition only. Size, Start and Short/Empty open a dialog placed at the cell's screen
        /// position. Distance only explains when it can't be changed, since its own cell editor
        /// handles edits.
        /// </summary>
        private void dgMatchcode_CellDoubleClick(object sender_, DataGridViewCellEventArgs e_)
        {
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
                return; //	Only for Full verison
            if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Size)
            {
                mdMatchcodeComponent tmpComp = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                if (tmpComp.CanChangeSize() == 0)
                {
                    DisplayBalloon(dgMatchcode.CurrentRow.Index, eComponentGridColumns.Size, "Cannot Change Size", string.Format("You cannot change the size of a {0}.", tmpComp.GetComponentDescription(0)));
                    tmpComp.Dispose();
                    return;
                }
                MatchcodeSizeForm tmpForm = new MatchcodeSizeForm(tmpComp.GetSize(), tmpComp.GetWordCount());
                Rectangle tmpPos = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                tmpForm.Location = new Point(tmpPos.Left, tmpPos.Top);
                tmpForm.StartPosition = FormStartPosition.Manual;
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    tmpComp.SetSize(tmpForm.GetSize());
                    tmpComp.SetWordCount(tmpForm.GetMaxWords());
                    // The cell is updated before ValidateComponent, which rebuilds the stored
                    // component from the cell texts; tmpComp itself is never stored.
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.Size].Value = tmpComp.GetSizeDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                tmpComp.Dispose();
            }
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Start)
            {
                mdMatchcodeComponent tmpComp = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                MatchcodeStartForm tmpForm = new MatchcodeStartForm(tmpComp.GetStart(), tmpComp.GetStartPos(), tmpComp.GetAllowedStarts());
                Rectangle tmpPos = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                tmpForm.Location = new Point(tmpPos.Left, tmpPos.Top);
                tmpForm.StartPosition = FormStartPosition.Manual;
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    tmpComp.SetStart(tmpForm.GetStart());
                    tmpComp.SetStartPos(tmpForm.GetStartPos());
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.Start].Value = tmpComp.GetStartDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                tmpComp.Dispose();
            }
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Distance)
            {
                mdMatchcodeComponent tmpComponent = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                mdMatchcodeComponent.MatchcodeNearType tmpNearType = tmpComponent.GetFuzzyNearType();
                tmpComponent.Dispose();
                if (tmpNearType == mdMatchcodeComponent.MatchcodeNearType.NearNone)
                {
                    DisplayBalloon(dgMatchcode.CurrentRow.Index, eComponentGridColumns.Distance, "Cannot Change Distance", "Distance can only be altered for certain Fuzzy Match algorithms, such as \"Accurate Near\", \"Jaro-Winkler\", etc.");
                    return;
                }
            }
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.ShortEmpty)
            {
                mdMatchcodeComponent tmpComp = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                MatchcodeFieldMatchForm tmpForm = new MatchcodeFieldMatchForm(tmpComp.GetFieldMatch(), tmpComp.GetAllowedFieldMatches());
                Rectangle tmpPos = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                tmpForm.Location = new Point(tmpPos.Left, tmpPos.Top);
                tmpForm.StartPosition = FormStartPosition.Manual;
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    tmpComp.SetFieldMatch(tmpForm.GetFieldMatch());
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.ShortEmpty].Value = tmpComp.GetFieldMatchDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                tmpComp.Dispose();
            }
        }

        /// <summary>
        /// Records the row under the pointer and a DragSize box centred on it. A drag starts only
        /// once the pointer leaves the box, so clicks don't start drags. Outside a row the box is
        /// empty and no drag starts.
        /// </summary>
        private void dgMatchcode_MouseDown(object sender_, MouseEventArgs e_)
        {
            dragFromIndex = dgMatchcode.HitTest(e_.X, e_.Y).RowIndex;
            if (dragFromIndex != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragFromRect = new Rectangle(new Point(e_.X - dragSize.Width / 2,
                                                       e_.Y - dragSize.Height / 2), dragSize);
            }
            else
                dragFromRect = Rectangle.Empty;
        }

        private void dgMatchcode_MouseMove(object sender_, MouseEventArgs e_)
        {
            if ((e_.Button & MouseButtons.Left) == MouseButtons.Left && dragFromRect != Rectangle.Empty && !dragFromRect.Contains(e_.X, e_.Y))
            {
                // The dragged row object isn't read on drop; dgMatchcode_DragDrop uses
                // dragFromIndex.
                dgMatchcode.DoDragDrop(dgMatchcode.Rows[dragFromIndex], DragDropEffects.Move);
            }
        }

        private void dgMatchcode_DragOver(object sender_, DragEventArgs e_)
        {
            e_.Effect = DragDropEffects.Move;
        }

        private void dgMatchcode_DragDrop(object sender_, DragEventArgs e_)
        {
            if (e_.Effect == DragDropEffects.Move)
            {
                Point pointClient = dgMatchcode.PointToClient(new Point(e_.X, e_.Y));
                int dragToIndex = dgMatchcode.HitTest(pointClient.X, pointClient.Y).RowIndex;
                int count = Matchcode.GetMatchcodeItemCount();
                // Drags from or onto the trailing row (index equal to count) are ignored.
                if (dragFromIndex < 0 || dragFromIndex >= count || dragToIndex < 0 || dragToIndex >= count)
                    return;
                mdMatchcodeComponent tmpComp;
                if (dragFromIndex < dragToIndex && dragToIndex == count - 1)  // Needed because datagridview doesn't allow insert on last row
                {
                    // Moving down onto the last component deletes it and then appends it: with
                    // three components, moving the first to the last gives 2, 3, 1.
                    tmpComp = Matchcode.GetMatchcodeItem(dragFromIndex + 1);
                    Matchcode.DeleteMatchcodeItem(dragFromIndex + 1);
                    Matchcode.AddMatchcodeItem(tmpComp);
                }
                else
                {
                    tmpComp = Matchcode.GetMatchcodeItem(dragFromIndex + 1);
                    Matchcode.DeleteMatchcodeItem(dragFromIndex + 1);
                    // The target index is applied after the delete. With three components, moving
                    // the first onto the second gives 2, 1, 3, and moving the third onto the first
                    // gives 3, 1, 2.
                    Matchcode.InsertMatchcodeItem(dragToIndex + 1, tmpComp);
                }
                BuildingGrid = true;
                int tmpMaxCombos = Matchcode.GetMaximumCombinations();
                // The grid is rebuilt wholly from Matchcode, with BuildingGrid set so the new
                // cells trigger no edit logic.
                dgMatchcode.Rows.Clear();  // Clears all the datagridview rows
                for (int i = 1; i <= count; i++)
                {
                    tmpComp = Matchcode.GetMatchcodeItem(i);
                    AddComponentRow(tmpComp, tmpMaxCombos, MatchcodeCountry);
                    tmpComp.Dispose();
                }
                AddComponentRow(null, -1, MatchcodeCountry);
                dgMatchcode_CellEnter(null, null);
                ListMatchcodeRules();
                BuildingGrid = false;
            }
        }

        /// <summary>
        /// Balloons on the grid stay until 5000 ms after DisplayBalloon, even when asked to close
        /// sooner; other balloons close at once.
        /// </summary>
        protected override void OnCloseBalloonTip(object sender_, EventArgs e_)
        {
            if (sender_.GetType() != typeof(DataGridView) || Environment.TickCount - BalloonStarted > 5000)
                base.OnCloseBalloonTip(sender_, e_);
        }

        /// <summary>
        /// Names already in use are passed to the name dialog. Saves the current matchcode, creates
        /// and saves the new one, then sets Matchcode to null so the reload from
        /// PopulateMatchcodeList doesn't save it again.
        /// </summary>
        private void bnMCCreate_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
            MatchcodeNameForm tmpForm;
            mdMatchcodeList tmpMCList = new mdMatchcodeList();
            tmpMCList.SetPathToMatchUpFiles(MCPath);

            if (tmpMCList.InitializeDataFiles() == mdMatchcodeList.ProgramStatus.ErrorNone)
            {
                for (int i = 0; i < tmpMCList.GetMatchcodeCount(); ++i)
                    tmpList.Add(tmpMCList.GetMatchcodeName(i));
                tmpForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.NewMatchcode, "", tmpList, AllowGlobal);
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    if (LastMatchcode != "" && Matchcode != null)
                    {
                        IsMatchcodeValidWarning(Matchcode);
                        Matchcode.Save();
                    }
                    if (Matchcode != null)
                        Matchcode.Dispose();
                    Matchcode = new mdMatchcode();
                    Matchcode.SetPathToMatchUpFiles(MCPath);
                    if (Matchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone)
                    {
                        MDMessageBox.Show(string.Format("Unexpected error in bnMCCreate_Click(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        throw new Exception();
                    }
                    string newMC = tmpForm.GetMatchcodeName();
                    Matchcode.CreateNewMatchcode(newMC);
                    Matchcode.Save();
                    Matchcode.Dispose();
                    Matchcode = null;
                    // Set before PopulateMatchcodeList so the new, empty matchcode's data type
                    // lists use the chosen country.
                    MatchcodeCountry = tmpForm.GetCountryType();
                    PopulateMatchcodeList(newMC);
                    BuildingGrid = true;

                    // A new matchcode starts with only the first combination column visible,
                    // headed "*".
                    for (int i = 0; i < 16; ++i)
                    {
                        dgMatchcode.Columns[(int)eComponentGridColumns.Combo1 + i].Visible = (i == 0);
                        dgMatchcode.Columns[(int)eComponentGridColumns.Combo1 + i].HeaderText = EMPTY_COMBINATION;
                    }
                    BuildingGrid = false;
                }
            }
            tmpMCList.Dispose();
        }

        /// <summary>
        /// After the delete, the list is repopulated with no name, which selects its first entry.
        /// </summary>
        private void bnMCRemove_Click(object sender, EventArgs e)
        {
            if (MDMessageBox.Show(string.Format("Remove \"{0}\" from {1} List?", cbMatchcode.Text, MATCHCODE), string.Format("Remove {0}", MATCHCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (LastMatchcode != "" && Matchcode != null)
                {
                    IsMatchcodeValidWarning(Matchcode);
                    Matchcode.Save();
                }
                if (Matchcode != null)
                    Matchcode.Dispose();
                Matchcode = new mdMatchcode();
                Matchcode.SetPathToMatchUpFiles(MCPath);
                if (Matchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone || Matchcode.FindMatchcode(cbMatchcode.Text) == 0)
                {
                    MDMessageBox.Show(string.Format("Unexpected error in bnMCRemove_Click(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    throw new Exception();
                }
                Matchcode.DeleteMatchcode();
                Matchcode.Save();
                Matchcode.Dispose();
                Matchcode = null;
                //
                PopulateMatchcodeList("");
            }
        }

        private void bnMCCopy_Click(object sender, EventArgs e)
        {
            mdMatchcode tmpMC;
            System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
            MatchcodeNameForm tmpForm;
            mdMatchcodeList tmpMCList = new mdMatchcodeList();
            tmpMCList.SetPathToMatchUpFiles(MCPath);

            if (tmpMCList.InitializeDataFiles() == mdMatchcodeList.ProgramStatus.ErrorNone)
            {
                for (int i = 0; i < tmpMCList.GetMatchcodeCount(); ++i)
                    tmpList.Add(tmpMCList.GetMatchcodeName(i));
                tmpForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.CopyMatchcode, string.Format("Copy of {0}", cbMatchcode.Text), tmpList, AllowGlobal);
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    if (LastMatchcode != "" && Matchcode != null)
                    {
                        IsMatchcodeValidWarning(Matchcode);
                        Matchcode.Save();
                    }
                    if (Matchcode != null)
                        Matchcode.Dispose();
                    string newMC = tmpForm.GetMatchcodeName();
                    //Copy from our selected MC, then overwrite existing MC with new copy
                    tmpMC = new mdMatchcode();
                    tmpMC.SetPathToMatchUpFiles(MCPath);
                    if (tmpMC.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone || tmpMC.FindMatchcode(cbMatchcode.Text) == 0)
                    {
                        MDMessageBox.Show(string.Format("Unexpected error in bnMCCopy_Click().copyMatchcode: {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", tmpMC.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        throw new Exception();
                    }
                    // The selected matchcode is read through tmpMC because Matchcode is replaced
                    // by a new instance holding the copy. Only the description and the components
                    // are copied.
                    Matchcode = new mdMatchcode();
                    Matchcode.SetPathToMatchUpFiles(MCPath);
                    if (Matchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone)
                    {
                        MDMessageBox.Show(string.Format("Unexpected error in bnMCCopy_Click().Matchcode: {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        throw new Exception();
                    }
                    Matchcode.CreateNewMatchcode(newMC);
                    Matchcode.SetDescription(tmpMC.GetDescription());
                    for (int i = 1; i <= tmpMC.GetMatchcodeItemCount(); ++i)
                    {
                        mdMatchcodeComponent tmpComp = tmpMC.GetMatchcodeItem(i);
                        Matchcode.AddMatchcodeItem(tmpComp);
                    }
                    tmpMC.Dispose();
                    Matchcode.Save();
                    Matchcode.Dispose();
                    Matchcode = null;
                    //
                    PopulateMatchcodeList(newMC);
                }
            }
            tmpMCList.Dispose();
        }

        private void bnMCRename_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
            MatchcodeNameForm tmpForm;
            mdMatchcodeList tmpMCList = new mdMatchcodeList();
            tmpMCList.SetPathToMatchUpFiles(MCPath);

            if (tmpMCList.InitializeDataFiles() == mdMatchcodeList.ProgramStatus.ErrorNone)
            {
                for (int i = 0; i < tmpMCList.GetMatchcodeCount(); ++i)
                    tmpList.Add(tmpMCList.GetMatchcodeName(i));
                tmpForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.RenameMatchcode, cbMatchcode.Text, tmpList, AllowGlobal);
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    string newMC = tmpForm.GetMatchcodeName();

                    // EditMatchcode follows the rename so cmdOk_Click still finds it for the
                    // change check.
                    if (cbMatchcode.Text == EditMatchcode)
                        EditMatchcode = newMC;
                    Matchcode.RenameMatchcode(newMC);
                    Matchcode.Save();
                    PopulateMatchcodeList(newMC);
                }
            }
            tmpMCList.Dispose();
        }

        private void bnSwap_Click(object sender_, EventArgs e_)
        {
            mdMatchcodeComponent tmpComp;
            // The swap dialog edits Matchcode directly. Afterwards the Swap cell of each component
            // row is refreshed, and the trailing row is left alone.
            MatchcodeSwapForm tmpForm = new MatchcodeSwapForm(Matchcode);
            tmpForm.ShowDialog();
            for (int i = 0; i < Matchcode.GetMatchcodeItemCount(); ++i)
            {
                tmpComp = Matchcode.GetMatchcodeItem(i + 1);
                dgMatchcode.Rows[i].Cells[(int)eComponentGridColumns.Swap].Value = tmpComp.GetSwapDescription();
                tmpComp.Dispose();
            }
        }

        private void lkMCTitleReadOnly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lkMCTitleReadOnly.Links[lkMCTitleReadOnly.Links.IndexOf(e.Link)].Visited = true;
            // Process.Start opens the link text with the shell's default handler.
            Process.Start(lkMCTitleReadOnly.Text.Substring(e.Link.Start, e.Link.Length));
        }

        /// <summary>
        /// Saves the current matchcode and copies the working file back over the one in DataPath.
        /// It then compares the edited matchcode with its snapshot to set EditMatchcodeChanged.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            if (Matchcode != null)
            {
                IsMatchcodeValidWarning(Matchcode);
                Matchcode.Save();
            }
            //
            //	Move MCEDITOR back to MC folder
            //
            string srcFilePath = string.Format("{0}/{1}", MCPath, MCFILE_NAME);
            string tmpFilePath = string.Format("{0}/{1}", Settings.DataPath, MCFILE_NAME);

            // Yes retries the copy, and No returns to the editor with nothing copied. Cancel goes
            // through cmdCancel_Click, which in the Full edition asks again.
            while (true)
            {
                try
                {
                    System.IO.File.Copy(srcFilePath, tmpFilePath, true);
                }
                catch (Exception e)
                {
                    DialogResult tmpResult = MDMessageBox.Show(string.Format("Unable to save changes. Would you like to try again?\n\n{0}", e.Message), "Error Saving Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand);
                    if (tmpResult == DialogResult.No)
                        return;
                    else if (tmpResult == DialogResult.Cancel)
                    {
                        cmdCancel_Click(null, null);
                        return;
                    }
                    continue;
                }
                break;
            }
            //
            //	Check for "Has Matchcode Been Changed"
            //
            if (OriginalMatchcode != null)
            {
                mdMatchcode tmpMatchcode = new mdMatchcode();
                tmpMatchcode.SetPathToMatchUpFiles(MCPath);
                // A matchcode that can no longer be found under EditMatchcode counts as changed.
                if (tmpMatchcode.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.ErrorNone || tmpMatchcode.FindMatchcode(EditMatchcode) == 0)
                {
                    EditMatchcodeChanged = true;
                }
                if (!EditMatchcodeChanged && tmpMatchcode.GetMatchcodeItemCount() != OriginalMatchcode.GetMatchcodeItemCount())
                    EditMatchcodeChanged = true;
                // Stops at the first difference. The description and the N-Gram size aren't part
                // of the comparison.
                for (int i = 1; !EditMatchcodeChanged && i <= tmpMatchcode.GetMatchcodeItemCount(); ++i)
                {
                    mdMatchcodeComponent tmpAC = tmpMatchcode.GetMatchcodeItem(i);
                    mdMatchcodeComponent tmpBC = OriginalMatchcode.GetMatchcodeItem(i);
                    if (tmpAC.GetComponentType() != tmpBC.GetComponentType() || tmpAC.GetLabel() != tmpBC.GetLabel() || tmpAC.GetSize() != tmpBC.GetSize() || tmpAC.GetWordCount() != tmpBC.GetWordCount() || tmpAC.GetStart() != tmpBC.GetStart() || tmpAC.GetStartPos() != tmpBC.GetStartPos() || tmpAC.GetFuzzy() != tmpBC.GetFuzzy() || tmpAC.GetNearDbl() != tmpBC.GetNearDbl() || tmpAC.GetFieldMatch() != tmpBC.GetFieldMatch() || tmpAC.GetSwap() != tmpBC.GetSwap() || tmpAC.GetCombination() != tmpBC.GetCombination())
                    {
                        EditMatchcodeChanged = true;
                    }
                    tmpAC.Dispose();
                    tmpBC.Dispose();
                }
                tmpMatchcode.Dispose();
            }
            //
            //	Remember window size for next time
            //
            Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Only the Full edition can edit, so only it asks for confirmation. Cancel never
            // copies the working file back.
            if (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full && MDMessageBox.Show("Any changes that you have made will be lost.\n\nAre you sure you want to Cancel?", string.Format("Exit {0} Editor", MATCHCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            //
            //	Remember window size for next time
            //
            Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmdHelp_Click(object sender_, EventArgs e_)
        {
            Process.Start(MDHelpUrlsLoc.MatchUpMatchcodeEditorHtm);
        }

        /// <summary>
        /// Domestic when any component is domestic-only (Domestic flag set, Global clear),
        /// otherwise Global. Always Domestic when AllowGlobal is false.
        /// </summary>
        private mdMatchcodeComponent.ComponentCountryType GetMatchcodeCountryType(mdMatchcode matchcode)
        {
            if (AllowGlobal)
            {
                bool hasDomestic = false;
                for (int i = 1; i <= matchcode.GetMatchcodeItemCount(); ++i)
                {
                    mdMatchcodeComponent tmpComponent = matchcode.GetMatchcodeItem(i);
                    mdMatchcodeComponent.ComponentCountryType type = tmpComponent.GetComponentCountryTypeFromEnum(tmpComponent.GetComponentType());
                    if (((type & mdMatchcodeComponent.ComponentCountryType.Domestic) != 0) && ((type & mdMatchcodeComponent.ComponentCountryType.Global) == 0))
                    {
                        hasDomestic = true;
                    }
                    tmpComponent.Dispose();
                }
                return hasDomestic ? mdMatchcodeComponent.ComponentCountryType.Domestic : mdMatchcodeComponent.ComponentCountryType.Global;
            }
            return mdMatchcodeComponent.ComponentCountryType.Domestic;
        }

        private void DisplayBalloon(int row_, eComponentGridColumns col_, string caption_, string msg_)
        {
            // One balloon at a time: any earlier one is disposed first.
            if (Balloon != null)
                Balloon.Dispose();
            ShowBalloon(dgMatchcode, caption_, msg_);

            Rectangle tmpRect = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle((int)col_, row_, true));
            // Relies on ShowBalloon leaving Balloon set. The balloon points at the bottom-right
            // corner of the cell.
            Balloon.SetBalloonPosition(tmpRect.X + tmpRect.Width, tmpRect.Y + tmpRect.Height);
            BalloonStarted = Environment.TickCount;
            // 5000 ms matches the hold time in OnCloseBalloonTip.
            BalloonTimer.Interval = 5000;
            BalloonTimer.Start();
        }

        /// <summary>
        /// Summarises component compNum (1-based; its row is compNum - 1) as five T/F flags joined
        /// by dots, e.g. "T.F.T.T.T". In order, the flags say: all rule columns checked, fuzzy is
        /// Exact, no swap, Short/Empty is None or Both Fields, and the data type is not Proximity,
        /// Numeric or Date.
        /// </summary>
        private string GetComponentStatus(int compNum)
        {
            mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(compNum);

            int maxCombinations = Matchcode.GetMaximumCombinations();
            int iNumCombos = 0;

            // Checkboxes are counted only for component 1. For the others the count stays 0, so
            // their first flag is T only when there are no combinations.
            if (compNum == 1)
            {
                if (maxCombinations == 0 && ((bool)dgMatchcode.Rows[0].Cells[(int)eComponentGridColumns.Combo1].Value == false))
                    iNumCombos++;
                else
                {
                    // Calculate total number of combinations for this component

                    for (int i = 0; i < maxCombinations; ++i)
                    {
                        if ((bool)dgMatchcode.Rows[0].Cells[(int)eComponentGridColumns.Combo1 + i].Value)
                            iNumCombos++;
                    }
                }
            }

            string strDataType = dgMatchcode.Rows[compNum - 1].Cells[(int)eComponentGridColumns.DataType].Value.ToString();
            string strFieldMatch = dgMatchcode.Rows[compNum - 1].Cells[(int)eComponentGridColumns.ShortEmpty].Value.ToString();
            string Result = 
                (iNumCombos == maxCombinations ? "T." : "F.") +
                (!component.GetFuzzyDescription(compNum).Equals("Exact") ? "F." : "T.") +
                (!component.GetSwapDescription().Equals("None") ? "F." : "T.") +
                ((strFieldMatch.Equals("None") || strFieldMatch.Equals("Both Fields")) ? "T." : "F.") +
                (!(strDataType.Equals("Proximity") || strDataType.Equals("Numeric") || strDataType.Equals("Date")) ? "T" : "F");
            component.Dispose();
            return Result;
        }

        private void btnEvaluateMatchcode_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> comps = new System.Collections.Generic.List<string>();
            // Component 1 is added before the loop, so it is evaluated even when the item count is
            // below 1.
            comps.Add(GetComponentStatus(1));
            for (int i = 2; i <= Matchcode.GetMatchcodeItemCount(); ++i)
                comps.Add(GetComponentStatus(i));

            EvaluateOptForm evalForm = new EvaluateOptForm(comps);

            evalForm.Owner = this;
            evalForm.StartPosition = FormStartPosition.CenterParent;
            evalForm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeEditorForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            stDescription = new Label();
            stMatchcode = new Label();
            cbMatchcode = new ComboBox();
            stMCDesc = new Label();
            edMCDesc = new TextBox();
            bnMCCreate = new Button();
            bnMCRemove = new Button();
            bnMCCopy = new Button();
            bnMCRename = new Button();
            stMCTitle = new Label();
            dgMatchcode = new DataGridView();
            dcDataType = new DataGridViewComboBoxColumn();
            dcLabel = new DataGridViewTextBoxColumn();
            dcSize = new DataGridViewTextBoxColumn();
            dcStart = new DataGridViewTextBoxColumn();
            dcFuzzy = new DataGridViewComboBoxColumn();
            dcDistance = new DataGridViewTextBoxColumn();
            dcShortEmpty = new DataGridViewTextBoxColumn();
            dcSwap = new DataGridViewTextBoxColumn();
            dcCombo1 = new DataGridViewCheckBoxColumn();
            dcCombo2 = new DataGridViewCheckBoxColumn();
            dcCombo3 = new DataGridViewCheckBoxColumn();
            dcCombo4 = new DataGridViewCheckBoxColumn();
            dcCombo5 = new DataGridViewCheckBoxColumn();
            dcCombo6 = new DataGridViewCheckBoxColumn();
            dcCombo7 = new DataGridViewCheckBoxColumn();
            dcCombo8 = new DataGridViewCheckBoxColumn();
            dcCombo9 = new DataGridViewCheckBoxColumn();
            dcCombo10 = new DataGridViewCheckBoxColumn();
            dcCombo11 = new DataGridViewCheckBoxColumn();
            dcCombo12 = new DataGridViewCheckBoxColumn();
            dcCombo13 = new DataGridViewCheckBoxColumn();
            dcCombo14 = new DataGridViewCheckBoxColumn();
            dcCombo15 = new DataGridViewCheckBoxColumn();
            dcCombo16 = new DataGridViewCheckBoxColumn();
            bnSwap = new Button();
            cmdCancel = new Button();
            cmdOk = new Button();
            cmdHelp = new Button();
            stVersion = new Label();
            stNGram = new Label();
            edNGram = new NumericUpDown();
            stRules = new Label();
            lbRules = new ListBox();
            stDescriptionReadOnly = new Label();
            lkMCTitleReadOnly = new LinkLabel();
            btnEvaluateMatchcode = new Button();
            ((System.ComponentModel.ISupportInitialize)(dgMatchcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edNGram)).BeginInit();
            this.SuspendLayout();
            //
            //	Description
            //
            stDescription.BackColor = Color.Transparent;
            stDescription.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            stDescription.Location = new Point(13, 13);
            stDescription.Name = "stDescription";
            stDescription.Size = new Size(746, 49);
            stDescription.TabIndex = 0;
            stDescription.Text = resources.GetString("stDescription.Text");
            stDescription.TextAlign = ContentAlignment.MiddleLeft;
            //
            //	Select Matchcode Name
            //
            stMatchcode.BackColor = Color.Transparent;
            stMatchcode.Location = new Point(16, 65);
            stMatchcode.Name = "stMatchcode";
            stMatchcode.Size = new Size(111, 23);
            stMatchcode.TabIndex = 1;
            stMatchcode.Text = "{0} Name:";
            stMatchcode.TextAlign = ContentAlignment.MiddleRight;
            //
            //	ComboBox of Matchcode list
            //
            cbMatchcode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMatchcode.FormattingEnabled = true;
            cbMatchcode.Location = new Point(134, 65);
            cbMatchcode.Name = "cbMatchcode";
            cbMatchcode.Size = new Size(506, 21);
            cbMatchcode.TabIndex = 2;
            cbMatchcode.SelectedIndexChanged += new EventHandler(cbMatchcode_SelectedIndexChanged);
            //
            //	MC Description
            //
            stMCDesc.BackColor = Color.Transparent;
            stMCDesc.Location = new Point(16, 88);
            stMCDesc.Name = "stMCDesc";
            stMCDesc.Size = new Size(111, 23);
            stMCDesc.TabIndex = 3;
            stMCDesc.Text = "Description:";
            stMCDesc.TextAlign = ContentAlignment.MiddleRight;
            //
            //	MC Description
            //
            edMCDesc.Location = new Point(133, 91);
            edMCDesc.Multiline = true;
            edMCDesc.Name = "edMCDesc";
            edMCDesc.Size = new Size(507, 69);
            edMCDesc.TabIndex = 4;
            edMCDesc.Leave += new EventHandler(edMCDesc_Leave);
            //
            //	Create MC button
            //
            bnMCCreate.Location = new Point(647, 65);
            bnMCCreate.Name = "bnMCCreate";
            bnMCCreate.Size = new Size(113, 23);
            bnMCCreate.TabIndex = 5;
            bnMCCreate.Text = "Create {0}";
            bnMCCreate.UseVisualStyleBackColor = true;
            bnMCCreate.Click += new EventHandler(bnMCCreate_Click);
            //
            //	Remove MC button
            //
            bnMCRemove.Location = new Point(647, 89);
            bnMCRemove.Name = "bnMCRemove";
            bnMCRemove.Size = new Size(113, 23);
            bnMCRemove.TabIndex = 6;
            bnMCRemove.Text = "Remove {0}";
            bnMCRemove.UseVisualStyleBackColor = true;
            bnMCRemove.Click += new EventHandler(bnMCRemove_Click);
            //
            //	Copy MC Button
            //
            bnMCCopy.Location = new Point(647, 113);
            bnMCCopy.Name = "bnMCCopy";
            bnMCCopy.Size = new Size(113, 23);
            bnMCCopy.TabIndex = 7;
            bnMCCopy.Text = "Copy {0}";
            bnMCCopy.UseVisualStyleBackColor = true;
            bnMCCopy.Click += new EventHandler(bnMCCopy_Click);
            //
            //	Rename MC button
            //
            bnMCRename.Location = new Point(647, 137);
            bnMCRename.Name = "bnMCRename";
            bnMCRename.Size = new Size(113, 23);
            bnMCRename.TabIndex = 8;
            bnMCRename.Text = "Rename {0}";
            bnMCRename.UseVisualStyleBackColor = true;
            bnMCRename.Click += new EventHandler(bnMCRename_Click);
            //
            //	MC Construction Title
            //
            stMCTitle.BackColor = Color.Transparent;
            stMCTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            stMCTitle.Location = new Point(16, 163);
            stMCTitle.Name = "stMCTitle";
            stMCTitle.Size = new Size(744, 62);
            stMCTitle.TabIndex = 9;
            stMCTitle.Text = resources.GetString("stMCTitle.Text");
            stMCTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            //	MC Edit Grid
            //
            dgMatchcode.AllowDrop = true;
            dgMatchcode.AllowUserToAddRows = false;
            dgMatchcode.AllowUserToDeleteRows = false;
            dgMatchcode.AllowUserToResizeRows = false;
            dgMatchcode.BackgroundColor = Color.LightSlateGray;
            dgMatchcode.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgMatchcode.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgMatchcode.Columns.AddRange(new DataGridViewColumn[]{dcDataType, dcLabel, dcSize, dcStart, dcFuzzy, dcDistance, dcShortEmpty, dcSwap, dcCombo1, dcCombo2, dcCombo3, dcCombo4, dcCombo5, dcCombo6, dcCombo7, dcCombo8, dcCombo9, dcCombo10, dcCombo11, dcCombo12, dcCombo13, dcCombo14, dcCombo15, dcCombo16});
            dgMatchcode.Location = new Point(12, 228);
            dgMatchcode.MultiSelect = false;
            dgMatchcode.Name = "dgMatchcode";
            dgMatchcode.RowHeadersVisible = false;
            dgMatchcode.RowHeadersWidth = 20;
            dgMatchcode.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgMatchcode.Size = new Size(747, 194);
            dgMatchcode.TabIndex = 10;
            dgMatchcode.CellContentClick += new DataGridViewCellEventHandler(dgMatchcode_CellContentClick);
            dgMatchcode.CellDoubleClick += new DataGridViewCellEventHandler(dgMatchcode_CellDoubleClick);
            dgMatchcode.CellEnter += new DataGridViewCellEventHandler(dgMatchcode_CellEnter);
            dgMatchcode.CellMouseClick += new DataGridViewCellMouseEventHandler(dgMatchcode_CellMouseClick);
            dgMatchcode.CellValueChanged += new DataGridViewCellEventHandler(dgMatchcode_CellValueChanged);
            dgMatchcode.DataError += new DataGridViewDataErrorEventHandler(dgMatchcode_DataError);
            dgMatchcode.DragDrop += new DragEventHandler(dgMatchcode_DragDrop);
            dgMatchcode.DragOver += new DragEventHandler(dgMatchcode_DragOver);
            dgMatchcode.MouseDown += new MouseEventHandler(dgMatchcode_MouseDown);
            dgMatchcode.MouseMove += new MouseEventHandler(dgMatchcode_MouseMove);
            //
            //	dcDataType
            //
            dcDataType.HeaderText = "Data Type";
            dcDataType.Name = "dcDataType";
            dcDataType.Width = 130;
            //
            //	dcLabel
            //
            dcLabel.HeaderText = "Label";
            dcLabel.Name = "dcLabel";
            dcLabel.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            //	dcSize
            //
            dcSize.HeaderText = "Size";
            dcSize.Name = "dcSize";
            dcSize.ReadOnly = true;
            dcSize.SortMode = DataGridViewColumnSortMode.NotSortable;
            dcSize.Width = 40;
            //
            //	dcStart
            //
            dcStart.HeaderText = "Start";
            dcStart.Name = "dcStart";
            dcStart.ReadOnly = true;
            dcStart.SortMode = DataGridViewColumnSortMode.NotSortable;
            dcStart.Width = 80;
            //
            //	dcFuzzy
            //
            dcFuzzy.HeaderText = "Fuzzy";
            dcFuzzy.Name = "dcFuzzy";
            //
            //	dcDistance
            //
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dcDistance.DefaultCellStyle = dataGridViewCellStyle1;
            dcDistance.HeaderText = "Dist";
            dcDistance.Name = "dcDistance";
            dcDistance.SortMode = DataGridViewColumnSortMode.NotSortable;
            dcDistance.Width = 50;
            //
            //	dcShortEmpty
            //
            dcShortEmpty.HeaderText = "Short/Empty";
            dcShortEmpty.Name = "dcShortEmpty";
            dcShortEmpty.ReadOnly = true;
            dcShortEmpty.SortMode = DataGridViewColumnSortMode.NotSortable;
            dcShortEmpty.Width = 80;
            //
            //	dcSwap
            //
            dcSwap.HeaderText = "Swap";
            dcSwap.Name = "dcSwap";
            dcSwap.ReadOnly = true;
            dcSwap.SortMode = DataGridViewColumnSortMode.NotSortable;
            dcSwap.Width = 80;
            //
            //	Combination checkboxes
            //
            dcCombo1.HeaderText = "1";
            dcCombo1.Name = "dcCombo1";
            dcCombo1.Width = 20;
            dcCombo2.HeaderText = "2";
            dcCombo2.Name = "dcCombo2";
            dcCombo2.Width = 20;
            dcCombo3.HeaderText = "3";
            dcCombo3.Name = "dcCombo3";
            dcCombo3.Width = 20;
            dcCombo4.HeaderText = "4";
            dcCombo4.Name = "dcCombo4";
            dcCombo4.Width = 20;
            dcCombo5.HeaderText = "5";
            dcCombo5.Name = "dcCombo5";
            dcCombo5.Width = 20;
            dcCombo6.HeaderText = "6";
            dcCombo6.Name = "dcCombo6";
            dcCombo6.Width = 20;
            dcCombo7.HeaderText = "7";
            dcCombo7.Name = "dcCombo7";
            dcCombo7.Width = 20;
            dcCombo8.HeaderText = "8";
            dcCombo8.Name = "dcCombo8";
            dcCombo8.Width = 20;
            dcCombo9.HeaderText = "9";
            dcCombo9.Name = "dcCombo9";
            dcCombo9.Width = 20;
            dcCombo10.HeaderText = "10";
            dcCombo10.Name = "dcCombo10";
            dcCombo10.Width = 20;
            dcCombo11.HeaderText = "11";
            dcCombo11.Name = "dcCombo11";
            dcCombo11.Width = 20;
            dcCombo12.HeaderText = "12";
            dcCombo12.Name = "dcCombo12";
            dcCombo12.Width = 20;
            dcCombo13.HeaderText = "13";
            dcCombo13.Name = "dcCombo13";
            dcCombo13.Width = 20;
            dcCombo14.HeaderText = "14";
            dcCombo14.Name = "dcCombo14";
            dcCombo14.Width = 20;
            dcCombo15.HeaderText = "15";
            dcCombo15.Name = "dcCombo15";
            dcCombo15.Width = 20;
            dcCombo16.HeaderText = "16";
            dcCombo16.Name = "dcCombo16";
            dcCombo16.Width = 20;
            //
            //	Swapping Button
            //
            bnSwap.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bnSwap.ForeColor = SystemColors.ControlText;
            bnSwap.Location = new Point(657, 428);
            bnSwap.Name = "bnSwap";
            bnSwap.Size = new Size(102, 23);
            bnSwap.TabIndex = 13;
            bnSwap.Text = "Swapping...";
            bnSwap.UseVisualStyleBackColor = true;
            bnSwap.Click += new EventHandler(bnSwap_Click);
            //
            //	Cancel Button
            //
            cmdCancel.Location = new Point(604, 602);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 18;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            //
            //	OK Button
            //
            cmdOk.Location = new Point(523, 602);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(75, 23);
            cmdOk.TabIndex = 17;
            cmdOk.Text = "OK";
            cmdOk.UseVisualStyleBackColor = true;
            cmdOk.Click += new EventHandler(cmdOk_Click);
            //
            //	Help Button
            //
            cmdHelp.Location = new Point(685, 602);
            cmdHelp.Name = "cmdHelp";
            cmdHelp.Size = new Size(75, 23);
            cmdHelp.TabIndex = 19;
            cmdHelp.Text = "Help";
            cmdHelp.UseVisualStyleBackColor = true;
            cmdHelp.Click += new EventHandler(cmdHelp_Click);
            //
            //	Version Label
            //
            stVersion.BackColor = Color.Transparent;
            stVersion.Location = new Point(523, 579);
            stVersion.Name = "stVersion";
            stVersion.Size = new Size(237, 20);
            stVersion.TabIndex = 16;
            stVersion.Text = "{0} Editor Version: {1} [{2}]";
            stVersion.TextAlign = ContentAlignment.MiddleRight;
            //
            //	Ngram label
            //
            stNGram.BackColor = Color.Transparent;
            stNGram.Location = new Point(9, 428);
            stNGram.Name = "stNGram";
            stNGram.Size = new Size(478, 23);
            stNGram.TabIndex = 11;
            stNGram.Text = "N-Gram Size (used by N-Gram, Dice, Overlap and Jaccard Fuzzy Match algorithms):";
            stNGram.TextAlign = ContentAlignment.MiddleRight;
            //
            //	Ngram text box
            //
            edNGram.Location = new Point(493, 431);
            edNGram.Maximum = new decimal(new int[]{10, 0, 0, 0});
            edNGram.Minimum = new decimal(new int[]{1, 0, 0, 0});
            edNGram.Name = "edNGram";
            edNGram.Size = new Size(39, 20);
            edNGram.TabIndex = 12;
            edNGram.Value = new decimal(new int[]{1, 0, 0, 0});
            edNGram.Leave += new EventHandler(edNGram_Leave);
            //
            //	Matching Rules Label
            //
            stRules.BackColor = Color.Transparent;
            stRules.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            stRules.Location = new Point(16, 454);
            stRules.Name = "stRules";
            stRules.Size = new Size(743, 23);
            stRules.TabIndex = 14;
            stRules.Text = "Listed below are the matching rules that the selected {0} describes.";
            stRules.TextAlign = ContentAlignment.MiddleLeft;
            //
            //	Matching rules list box
            //
            lbRules.FormattingEnabled = true;
            lbRules.Location = new Point(28, 481);
            lbRules.Name = "lbRules";
            lbRules.ScrollAlwaysVisible = true;
            lbRules.Size = new Size(731, 95);
            lbRules.TabIndex = 15;
            //
            //	Read Only Description
            //
            stDescriptionReadOnly.BackColor = Color.Transparent;
            stDescriptionReadOnly.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            stDescriptionReadOnly.Location = new Point(13, 13);
            stDescriptionReadOnly.Name = "stDescriptionReadOnly";
            stDescriptionReadOnly.Size = new Size(746, 49);
            stDescriptionReadOnly.TabIndex = 20;
            stDescriptionReadOnly.Text = "Select an existing {0} (set of rules which determine if two records should be considered duplicates) from the {0} Name dropdown list.\r\n";
            stDescriptionReadOnly.TextAlign = ContentAlignment.MiddleLeft;
            //
            //	Read Only MC text
            //
            lkMCTitleReadOnly.BackColor = Color.Transparent;
            lkMCTitleReadOnly.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lkMCTitleReadOnly.LinkArea = new LinkArea(0, 0);
            lkMCTitleReadOnly.Location = new Point(28, 174);
            lkMCTitleReadOnly.Name = "lkMCTitleReadOnly";
            lkMCTitleReadOnly.Size = new Size(713, 51);
            lkMCTitleReadOnly.TabIndex = 21;
            lkMCTitleReadOnly.Text = "Below is the list of components the current {0} uses. The {1} version of {2} does not allow you to edit {0}s. Click {3} if you are interested in upgrading to the Full Version.\r\n";
            lkMCTitleReadOnly.LinkClicked += new LinkLabelLinkClickedEventHandler(lkMCTitleReadOnly_LinkClicked);
            //
            //	Evaluate MC
            //
            btnEvaluateMatchcode.Location = new Point(12, 601);
            btnEvaluateMatchcode.Name = "btnEvaluateMatchcode";
            btnEvaluateMatchcode.Size = new Size(151, 23);
            btnEvaluateMatchcode.TabIndex = 22;
            btnEvaluateMatchcode.Text = "Evaluate Matchcode...";
            btnEvaluateMatchcode.UseVisualStyleBackColor = true;
            btnEvaluateMatchcode.Click += new EventHandler(btnEvaluateMatchcode_Click);
            //
            // MatchcodeEditorForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(772, 633);
            Controls.Add(btnEvaluateMatchcode);
            Controls.Add(lkMCTitleReadOnly);
            Controls.Add(stDescriptionReadOnly);
            Controls.Add(lbRules);
            Controls.Add(stRules);
            Controls.Add(edNGram);
            Controls.Add(stNGram);
            Controls.Add(stVersion);
            Controls.Add(cmdHelp);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Controls.Add(bnSwap);
            Controls.Add(dgMatchcode);
            Controls.Add(stMCTitle);
            Controls.Add(bnMCRename);
            Controls.Add(bnMCCopy);
            Controls.Add(bnMCRemove);
            Controls.Add(bnMCCreate);
            Controls.Add(edMCDesc);
            Controls.Add(stMCDesc);
            Controls.Add(cbMatchcode);
            Controls.Add(stMatchcode);
            Controls.Add(stDescription);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MatchcodeEditorForm";
            Text = "{0} Editor";
            FormClosed += new FormClosedEventHandler(MatchcodeEditorForm_FormClosed);
            Shown += new EventHandler(MatchcodeEditorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(dgMatchcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edNGram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Label stDescription;
        private Label stMatchcode;
        private ComboBox cbMatchcode;
        private Label stMCDesc;
        private TextBox edMCDesc;
        private Button bnMCCreate;
        private Button bnMCRemove;
        private Button bnMCCopy;
        private Button bnMCRename;
        private Label stMCTitle;
        private DataGridView dgMatchcode;
        private Button bnSwap;
        private Button cmdCancel;
        private Button cmdOk;
        private Button cmdHelp;
        private Label stVersion;
        private Label stNGram;
        private NumericUpDown edNGram;
        private Label stRules;
        private ListBox lbRules;
        private DataGridViewComboBoxColumn dcDataType;
        private DataGridViewTextBoxColumn dcLabel;
        private DataGridViewTextBoxColumn dcSize;
        private DataGridViewTextBoxColumn dcStart;
        private DataGridViewComboBoxColumn dcFuzzy;
        private DataGridViewTextBoxColumn dcDistance;
        private DataGridViewTextBoxColumn dcShortEmpty;
        private DataGridViewTextBoxColumn dcSwap;
        private DataGridViewCheckBoxColumn dcCombo1;
        private DataGridViewCheckBoxColumn dcCombo2;
        private DataGridViewCheckBoxColumn dcCombo3;
        private DataGridViewCheckBoxColumn dcCombo4;
        private DataGridViewCheckBoxColumn dcCombo5;
        private DataGridViewCheckBoxColumn dcCombo6;
        private DataGridViewCheckBoxColumn dcCombo7;
        private DataGridViewCheckBoxColumn dcCombo8;
        private DataGridViewCheckBoxColumn dcCombo9;
        private DataGridViewCheckBoxColumn dcCombo10;
        private DataGridViewCheckBoxColumn dcCombo11;
        private DataGridViewCheckBoxColumn dcCombo12;
        private DataGridViewCheckBoxColumn dcCombo13;
        private DataGridViewCheckBoxColumn dcCombo14;
        private DataGridViewCheckBoxColumn dcCombo15;
        private DataGridViewCheckBoxColumn dcCombo16;
        private Label stDescriptionReadOnly;
        private LinkLabel lkMCTitleReadOnly;
        private Button btnEvaluateMatchcode;
    }
}
