/*
 * Drives MatchcodeEditorForm and its dialogs and checks both what the window shows and what
 * reaches the matchcode database. Each test gets its own settings from Ui.Settings, opens the
 * editor with Open or OpenFull, and works its grid through Set, DoubleClick, Cell and Column by
 * the column indexes below. While the form is open, edits land in the copy in TempFolder, so E5 to
 * E9 read that copy back through Saved. The settings' DataPath holds the changes only once OK is
 * clicked (E18, E20), and Cancel leaves it unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuadeVik;
using TalriRex;
using Xunit;
using ZensaNo;
using Version = TalriRex.MatchUPSettings.eMatchUPVersion;

namespace MatchcodeEditor.Tests
{
    /// <summary>The Matchcode Editor's jobs (shared/JOBS.md E1-E20), on a copy of the shipped database.</summary>
    public class EditorTests
    {
        /// <summary>
        /// These are indexes of the dgMatchcode columns. Rule1 is the first rule's check column and
        /// Rule1 + 1 the second, so each further rule takes the next column.
        /// </summary>
        const int DataType = 0, Label = 1, Size = 2, Start = 3, Fuzzy = 4, Distance = 5, ShortEmpty = 6, Swap = 7, Rule1 = 8;
        /// <summary>
        /// Names of matchcodes in the shipped database. PERSON has five components and two rules
        /// (E8), ADDRESS has three (E9), and the unlicensed list lacks NAMES (E2).
        /// </summary>
        const string ADDRESS = "Address", PERSON = "Address, Last Name, First Name", NAMES = "Name, Company Fuzzy";

        static MatchcodeEditorForm Open(MatchUPSettings settings_, string matchcode_ = "")
        {
            // The checks for the database, the lock file and the copy run when the form is shown,
            // not when it is built: E3 and E4 call Show themselves so the error boxes can be
            // answered. An empty matchcode_ opens ADDRESS (E1).
            MatchcodeEditorForm form = new MatchcodeEditorForm(settings_, matchcode_);
            form.Show();
            Ui.Pump();
            return form;
        }

        static MatchcodeEditorForm OpenFull(string matchcode_)
        {
            return Open(Ui.Settings(Version.Full), matchcode_);
        }

        static DataGridView Grid(Form form_)
        {
            return Ui.Get<DataGridView>(form_, "dgMatchcode");
        }

        /// <summary>Puts a value into a cell, as choosing it in the grid does.</summary>
        static void Set(Form form_, int row_, int column_, object value_)
        {
            // Grid rows here are 0-based, while Component counts from 1, so grid row 1 is
            // component 2 throughout the tests.
            DataGridView grid = Grid(form_);
            grid.CurrentCell = grid.Rows[row_].Cells[column_];
            grid.Rows[row_].Cells[column_].Value = value_;
            Ui.Pump();
        }

        static void DoubleClick(Form form_, int row_, int column_)
        {
            DataGridView grid = Grid(form_);
            grid.CurrentCell = grid.Rows[row_].Cells[column_];
            // DataGridViewCellEventArgs takes the column before the row, the reverse of this
            // method's parameters.
            Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(column_, row_));
        }

        static object Cell(Form form_, int row_, int column_)
        {
            return Grid(form_).Rows[row_].Cells[column_].Value;
        }

        static string[] Column(Form form_, int column_)
        {
            // Convert.ToString turns a null cell into "". Every row is returned, including the
            // last row that reads "[Select Data Type]", which holds no component.
            return Grid(form_).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column_].Value)).ToArray();
        }

        static string[] Listed(Form form_, string name_)
        {
            Control list = Ui.Get<Control>(form_, name_);
            // Any control other than a ComboBox is cast to ListBox, so another kind of control
            // throws InvalidCastException.
            return (list is ComboBox ? ((ComboBox)list).Items.Cast<object>() : ((ListBox)list).Items.Cast<object>()).Select(o => o.ToString()).ToArray();
        }

        /// <summary>The component (1-based) of the matchcode that the editor holds.</summary>
        static mdMatchcodeComponent Component(MatchcodeEditorForm form_, int item_)
        {
            // Reads the editor's own matchcode object rather than the grid, so a test can check
            // that a grid edit reached the data (E10 to E15).
            return ((mdMatchcode)Ui.Field(form_, "Matchcode")).GetMatchcodeItem(item_);
        }

        /// <summary>The matchcode as saved in the database of that folder, null when it isn't there.</summary>
        static mdMatchcode Saved(string folder_, string name_)
        {
            // A new mdMatchcode is made on each call, so it reads the file as it is on disk at
            // that moment, not what the form holds in memory. The status of InitializeDataFiles is
            // not checked here.
            mdMatchcode matchcode = new mdMatchcode();
            matchcode.SetPathToMatchUpFiles(folder_);
            matchcode.InitializeDataFiles();
            return matchcode.FindMatchcode(name_) == 0 ? null : matchcode;
        }

        static string TempFolder(MatchUPSettings settings_)
        {
            // Working folder of the open editor: E1 finds both the database copy and MCEditor.lck
            // there.
            return Path.Combine(settings_.DataPath, "TempMC");
        }

        static MDBalloonTip Balloon(Form form_)
        {
            // The balloon field is declared on the MDForm base class, so it is looked up on that
            // type and not on the form's own type.
            return (MDBalloonTip)Ui.Field(form_, "Balloon", typeof(MDForm));
        }

        /// <summary>
        /// After opening, the copy and the lock file must exist, all five matchcodes must be listed
        /// and the grid must show the four components plus the row for adding one.
        /// </summary>
        [Fact]
        public void E1_OpensTheNamedMatchcodeFromACopyOfTheDatabase()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, "Address, Last Name"))
            {
                Assert.True(File.Exists(Path.Combine(TempFolder(settings), "mdMatchUp.mc")));
                Assert.True(File.Exists(Path.Combine(TempFolder(settings), "MCEditor.lck")));
                Assert.Equal(5, Listed(form, "cbMatchcode").Length);
                Assert.Equal("Address, Last Name", Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                Assert.Equal(new[] { "ZIP5", "Last Name", "Street Number", "Street Name", "[Select Data Type]" }, Column(form, DataType));
                Assert.Equal("Matches people with the same last name at the same street address.", Ui.Get<TextBox>(form, "edMCDesc").Text);
                Assert.Equal(2, Ui.Get<NumericUpDown>(form, "edNGram").Value);
                Assert.Equal(new[] { "1: ZIP5 + Last Name + Street Number + Street Name" }, Listed(form, "lbRules"));
                Assert.Equal("Matchcode Editor Version: 1.0.0 [stub-1.0]", Ui.Get<Label>(form, "stVersion").Text);
            }
            // With no name passed, the editor selects ADDRESS.
            using (MatchcodeEditorForm form = Open(Ui.Settings(Version.Full)))
            {
                Assert.Equal(ADDRESS, Ui.Get<ComboBox>(form, "cbMatchcode").Text);
            }
        }

        /// <summary>
        /// Without a license only four matchcodes are listed, every editing button is hidden and
        /// Cancel turns into Close.
        /// </summary>
        [Fact]
        public void E2_UnlicensedEditorShowsTheCommunityMatchcodesReadOnly()
        {
            using (MatchcodeEditorForm form = Open(Ui.Settings(Version.NoLicense)))
            {
                Assert.Equal(new[] { ADDRESS, "Address, Last Name", PERSON, "General (40)" }, Listed(form, "cbMatchcode"));
                foreach (string button in new[] { "bnMCCreate", "bnMCRemove", "bnMCCopy", "bnMCRename", "bnSwap", "cmdOk" })
                    Assert.False(Ui.Get<Button>(form, button).Visible, button);
                Assert.Equal("Close", Ui.Get<Button>(form, "cmdCancel").Text);
                LinkLabel upgrade = Ui.Get<LinkLabel>(form, "lkMCTitleReadOnly");
                Assert.True(upgrade.Visible);
                Assert.Contains("The NoLicense version of MatchUp does not allow you to edit Matchcodes", upgrade.Text);
                Assert.Equal("www.calmeren.com", upgrade.Text.Substring(upgrade.Links[0].Start, upgrade.Links[0].Length));
                // A row that is read-only must not open the size dialog on a double click, so the
                // count of open forms stays the same.
                Assert.True(Grid(form).Rows[0].ReadOnly);

                int forms = Application.OpenForms.Count;
                DoubleClick(form, 1, Size);
                Ui.Pump();
                Assert.Equal(forms, Application.OpenForms.Count);
            }
        }

        [Fact]
        public void E3_MissingDatabaseIsLookedForOrTheEditorCloses()
        {
            // A new, uniquely named folder under the temp path keeps this test apart from the
            // shared data folder.
            MatchUPSettings settings = Ui.Settings(Version.Full, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mc-tests", Guid.NewGuid().ToString("N"))).FullName);
            string empty = Path.Combine(settings.DataPath, "mdMatchUp.mc");
            // An empty file is not a loadable XML document, so the editor cannot read its
            // database.
            File.WriteAllText(empty, "");
            MatchcodeEditorForm form = new MatchcodeEditorForm(settings, "");
            // Answering No closes the form with Cancel, and the assert below shows that the
            // unreadable file is deleted as well.
            Ui.Answer(() => { form.Show(); Ui.Pump(); }, Ui.Box("Cannot Locate Matchcode Database", "No"));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.False(form.Visible);
            Assert.False(File.Exists(empty));

            string found = Ui.NewDataFolder();
            form = new MatchcodeEditorForm(settings, "");
            // Answering Yes shows an Open dialog. Typing a path into its file name box and
            // clicking Open must point settings.DataPath at that folder and keep the editor open.
            Ui.Answer(() => { form.Show(); Ui.Pump(); },
                Ui.Box("Cannot Locate Matchcode Database", "Yes"),
                Ui.When(f => f.Text == "Open", f =>
                {
                    f.Controls.OfType<ComboBox>().Single(c => c.Text == "mdMatchUp.mc").Text = Path.Combine(found, "mdMatchUp.mc");
                    Ui.ClickText(f, "Open");
                }));
            Ui.Pump();
            Assert.Equal(found, settings.DataPath);
            Assert.True(form.Visible);
            Assert.Equal(ADDRESS, Ui.Get<ComboBox>(form, "cbMatchcode").Text);
            form.Dispose();
        }

        [Fact]
        public void E4_EditorInUseElsewhereCloses()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            Directory.CreateDirectory(TempFolder(settings));
            // With FileShare.None the lock file cannot be opened a second time, so the editor
            // treats itself as already running and closes with Cancel.
            using (new FileStream(Path.Combine(TempFolder(settings), "MCEditor.lck"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                MatchcodeEditorForm form = new MatchcodeEditorForm(settings, "");
                Ui.Answer(() => { form.Show(); Ui.Pump(); }, Ui.Box("Matchcode Editor Already in Use", "OK"));
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.False(form.Visible);
            }
            // A copy of the database that can't be written over is not edited in its place.
            using (new FileStream(Path.Combine(TempFolder(settings), "mdMatchUp.mc"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                MatchcodeEditorForm form = new MatchcodeEditorForm(settings, "");
                Ui.Answer(() => { form.Show(); Ui.Pump(); }, Ui.Box("Cannot Copy Matchcode Database", "OK"));
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// Unchecking rule 1 on row 0 of General (40) leaves that matchcode with no rules.
        /// Switching away then shows the warning, yet the switch still happens.
        /// </summary>
        [Fact]
        public void E5_ChoosingAnotherMatchcodeSavesThePreviousOneAndWarnsOfNoRules()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, "General (40)"))
            {
                Set(form, 0, Rule1, false);
                Assert.Empty(Listed(form, "lbRules"));
                Ui.Answer(() => Ui.Get<ComboBox>(form, "cbMatchcode").SelectedIndex = 0, Ui.Box("Invalid Matchcode", "OK"));
                Assert.Equal(new[] { "ZIP5", "Street Number", "Street Name", "[Select Data Type]" }, Column(form, DataType));
                // The previous matchcode must already be saved in the copy, with a combination of
                // 0 on its first component, meaning it is in no rule.
                Assert.Equal(0, (int)Saved(TempFolder(settings), "General (40)").GetMatchcodeItem(1).GetCombination());
            }
        }

        /// <summary>
        /// The name box is answered three times. A blank name is refused; "address, last NAME" is
        /// refused as a duplicate, so the name check ignores case; " Home " is accepted after
        /// trimming.
        /// </summary>
        [Fact]
        public void E6_CreateAsksForANewUniqueName()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                Action<Form, string> name = (f, text) => { Ui.Get<TextBox>(f, "edName").Text = text; Ui.Click(f, "cmdOk"); };
                Ui.Answer(() => Ui.Click(form, "bnMCCreate"),
                    Ui.When(f => f is MatchcodeNameForm, f => name(f, " ")),
                    Ui.Box("Matchcode Name not Specified", "OK"),
                    Ui.When(f => f is MatchcodeNameForm, f => name(f, "address, last NAME")),
                    Ui.Box("Duplicate Matchcode Name", "OK"),
                    Ui.When(f => f is MatchcodeNameForm, f => name(f, " Home ")));
                Assert.Equal("Home", Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                Assert.Contains("Home", Listed(form, "cbMatchcode"));
                // A new matchcode starts with no components, only the row for adding one, and is
                // written to the copy right away.
                Assert.Equal(new[] { "[Select Data Type]" }, Column(form, DataType));
                Assert.NotNull(Saved(TempFolder(settings), "Home"));
            }
        }

        [Fact]
        public void E7_RemoveTakesTheMatchcodeOutAfterYes()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, "General (40)"))
            {
                // No keeps the matchcode. Yes removes it from the list and from the copy, and
                // selects ADDRESS.
                Ui.Answer(() => Ui.Click(form, "bnMCRemove"), Ui.Box("Remove Matchcode", "No"));
                Assert.Contains("General (40)", Listed(form, "cbMatchcode"));
                Ui.Answer(() => Ui.Click(form, "bnMCRemove"), Ui.Box("Remove Matchcode", "Yes"));
                Assert.DoesNotContain("General (40)", Listed(form, "cbMatchcode"));
                Assert.Equal(ADDRESS, Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                Assert.Null(Saved(TempFolder(settings), "General (40)"));
            }
        }

        [Fact]
        public void E8_CopyMakesANamedCopyWithAllComponents()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, PERSON))
            {
                string offered = null, prompt = null;
                // The name dialog is accepted with its offered text, so the copy is named "Copy of
                // " plus the source name.
                Ui.Answer(() => Ui.Click(form, "bnMCCopy"), Ui.When(f => f is MatchcodeNameForm, f =>
                {
                    offered = Ui.Get<TextBox>(f, "edName").Text;
                    prompt = Ui.Get<Label>(f, "stName").Text;
                    Ui.Click(f, "cmdOk");
                }));
                Assert.Equal("Copy of " + PERSON, offered);
                Assert.Equal("Name of new Matchcode:", prompt);
                Assert.Equal(offered, Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                // The copy keeps all five components and both rules, in the grid and in the saved
                // database.
                Assert.Equal(new[] { "ZIP5", "Last Name", "First Name", "Street Number", "Street Name", "[Select Data Type]" }, Column(form, DataType));
                Assert.Equal(2, Listed(form, "lbRules").Length);
                Assert.Equal(5, Saved(TempFolder(settings), offered).GetMatchcodeItemCount());
            }
        }

        [Fact]
        public void E9_RenameGivesTheMatchcodeANewName()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                string prompt = null;
                // Renaming must drop the old name from the list and the copy, keep the three
                // components under the new name, and change what GetMatchcodeName returns.
                Ui.Answer(() => Ui.Click(form, "bnMCRename"), Ui.When(f => f is MatchcodeNameForm, f =>
                {
                    prompt = Ui.Get<Label>(f, "stName").Text;
                    Ui.Get<TextBox>(f, "edName").Text = "Street Address";
                    Ui.Click(f, "cmdOk");
                }));
                Assert.Equal("Rename \"" + ADDRESS + "\" to:", prompt);
                Assert.Equal("Street Address", Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                Assert.DoesNotContain(ADDRESS, Listed(form, "cbMatchcode"));
                Assert.Null(Saved(TempFolder(settings), ADDRESS));
                Assert.Equal(3, Saved(TempFolder(settings), "Street Address").GetMatchcodeItemCount());
                Assert.Equal("Street Address", form.GetMatchcodeName());
            }
        }

        [Fact]
        public void E10_ComponentsAreAddedInTheLastRowAndRemoved()
        {
            using (MatchcodeEditorForm form = OpenFull(ADDRESS))
            {
                // Row 3 is ADDRESS's row for adding a component, because ADDRESS has three.
                // Choosing City there makes City component 4 and adds a new empty row below.
                Set(form, 3, DataType, "City");
                Assert.Equal(new[] { "ZIP5", "Street Number", "Street Name", "City", "[Select Data Type]" }, Column(form, DataType));
                // A row that holds a component offers "[Remove Component]" as the first item of
                // its type list.
                Assert.Equal("[Remove Component]", ((DataGridViewComboBoxCell)Grid(form).Rows[3].Cells[DataType]).Items[0]);
                Assert.Equal(mdMatchcodeComponent.MatchcodeComponentType.City, Component(form, 4).GetComponentType());

                // Removing row 1 (Street Number) moves Street Name up from component 3 to
                // component 2 and leaves three components.
                Set(form, 1, DataType, "[Remove Component]");
                Assert.Equal(new[] { "ZIP5", "Street Name", "City", "[Select Data Type]" }, Column(form, DataType));
                Assert.Equal(3, ((mdMatchcode)Ui.Field(form, "Matchcode")).GetMatchcodeItemCount());
                Assert.Equal(mdMatchcodeComponent.MatchcodeComponentType.StreetName, Component(form, 2).GetComponentType());
            }
        }

        [Fact]
        public void E11_EditsUpdateTheMatchcodeAndOutOfRangeValuesArePutRightWithABalloon()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                // Row 1 of PERSON is Last Name, which is component 2.
                Set(form, 1, Label, "surname");
                Assert.Equal("surname", Component(form, 2).GetLabel());

                // Accurate Near needs a distance of at least 1. The cell and the component are
                // both raised to 1, and a balloon says so.
                Set(form, 1, Fuzzy, "Accurate Near");
                Assert.Equal(1.0, Cell(form, 1, Distance));
                Assert.Equal(1.0, Component(form, 2).GetNearDbl());
                Assert.Equal("Accurate Near must be at least distance 1, it has been changed to 1.", Balloon(form).Text);
                Assert.NotNull(Ui.Field(Balloon(form), "Tip"));

                // Ticking the second rule's column on row 2 (First Name) changes the rule list.
                // Both rules name the fuzzy algorithm of every component set to something other
                // than exact.
                Set(form, 2, Rule1 + 1, true);
                Assert.Equal(new[] { "1: ZIP5 + Last Name (Accurate Near) + First Name + Street Number",
                                     "2: ZIP5 + Last Name (Accurate Near) + First Name + Street Number + Street Name (Accurate Near)" }, Listed(form, "lbRules"));

                // A left click in the grid closes the balloon.
                MDBalloonTip balloon = Balloon(form);
                // The click has to be a real mouse click at a screen point, so the grid's cell
                // rectangle is turned into screen coordinates. An outside process moves the
                // pointer and clicks, which needs a display and that tool to be present.
                System.Drawing.Rectangle cell = Grid(form).RectangleToScreen(Grid(form).GetCellDisplayRectangle(Label, 0, true));
                System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} click 1", cell.X + 5, cell.Y + 5)).WaitForExit();
                // The wait gives the click time to arrive before the balloon is checked.
                Ui.Pump(300);
                Assert.Null(Ui.Field(balloon, "Tip"));
            }
        }

        [Fact]
        public void E11_DistanceCellStepsWithinTheAlgorithmsRange()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                DataGridView grid = Grid(form);
                // Row 4 is Street Name, component 5, which uses Accurate Near. Editing its
                // distance cell gives a NumericUpDown limited to 1 to 4.
                grid.CurrentCell = grid.Rows[4].Cells[Distance];
                grid.BeginEdit(true);
                NumericUpDown editor = (NumericUpDown)grid.EditingControl;
                Assert.Equal(1, editor.Minimum);
                Assert.Equal(4, editor.Maximum);
                // Five steps up from any starting value of 1 or more go past 4. NumericUpDown
                // stops at its Maximum, so the stored distance is 4.
                for (int i = 0; i < 5; i++)
                    editor.UpButton();
                grid.EndEdit();
                Ui.Pump();
                Assert.Equal(4.0, Component(form, 5).GetNearDbl());
            }
        }

        [Fact]
        public void E11_ComponentValidationPutsEachSettingRight()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                // Last Name's size can be at most 30, so "99" becomes "30".
                Set(form, 1, Size, "99");
                Assert.Equal("Last Name must be at most size 30, it has been changed to 30.", Balloon(form).Text);
                Assert.Equal("30", Cell(form, 1, Size));

                // Word count, a word start, the Initial match and Soundex are set first so that
                // changing the type to State must reset each of them. All five messages end up in
                // one balloon, with a blank line between each.
                Set(form, 1, Size, "8, 2 Words");
                Set(form, 1, Start, "Word 2");
                Set(form, 1, ShortEmpty, "Initial");
                Set(form, 1, Fuzzy, "Soundex");
                Set(form, 1, DataType, "State");
                Assert.Equal("State must be size 2, it has been changed.\n\n" +
                             "State cannot use 'Maximum Word Count', the setting has been removed.\n\n" +
                             "State must start at 'Left', it has been changed.\n\n" +
                             "State can not be used with Soundex, it has been changed to Exact.\n\n" +
                             "State cannot use certain Short/Empty settings, the settings have been removed.", Balloon(form).Text);
                Assert.Equal(new object[] { "State", "2", "Left", "Exact", "None" }, new[] { DataType, Size, Start, Fuzzy, ShortEmpty }.Select(c => Cell(form, 1, c)));
                mdMatchcodeComponent state = Component(form, 2);
                Assert.Equal(new object[] { 2, 0, mdMatchcodeComponent.MatchcodeStart.Left, mdMatchcodeComponent.MatchcodeFuzzy.Exact, mdMatchcodeComponent.MatchcodeFieldMatch.NoFieldMatch },
                             new object[] { state.GetSize(), state.GetWordCount(), state.GetStart(), state.GetFuzzy(), state.GetFieldMatch() });
                // Once the type is State, its fuzzy list offers only Exact.
                Assert.Equal(new object[] { "Exact" }, ((DataGridViewComboBoxCell)Grid(form).Rows[1].Cells[Fuzzy]).Items.Cast<object>());

                Set(form, 1, Fuzzy, "Exact");
                // Row 2 is First Name, component 3. Jaro-Winkler takes distances from 50 to 100,
                // so the lower bound is applied when the algorithm is chosen and 150 is cut to
                // 100.
                Set(form, 2, Fuzzy, "Jaro-Winkler");
                Assert.Equal("Jaro-Winkler must be at least distance 50, it has been changed to 50.", Balloon(form).Text);
                Set(form, 2, Distance, "150");
                Assert.Equal("Jaro-Winkler must be at most distance 100, it has been changed to 100.", Balloon(form).Text);
                Assert.Equal(100.0, Component(form, 3).GetNearDbl());
            }
        }

        [Fact]
        public void E12_SizeDialogChangesSizeAndWordCount()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                // ZIP5 has a fixed size, so a double click shows a balloon instead of the size
                // dialog.
                DoubleClick(form, 0, Size);
                Assert.Equal("You cannot change the size of a ZIP5.", Balloon(form).Text);

                decimal shown = 0;
                // The dialog opens with Last Name's current size of 8. Size 12 with a limit of 2
                // words shows as "12, 2 Words" and sets both values on component 2.
                Ui.Answer(() => DoubleClick(form, 1, Size), Ui.When(f => f is MatchcodeSizeForm, f =>
                {
                    shown = Ui.Get<NumericUpDown>(f, "edSize").Value;
                    Ui.Get<NumericUpDown>(f, "edSize").Value = 12;
                    Ui.Get<CheckBox>(f, "cbMaxWords").Checked = true;
                    Ui.Get<NumericUpDown>(f, "edMaxWords").Value = 2;
                    Ui.Click(f, "cmdOk");
                }));
                Assert.Equal(8, shown);
                Assert.Equal("12, 2 Words", Cell(form, 1, Size));
                Assert.Equal(new[] { 12, 2 }, new[] { Component(form, 2).GetSize(), Component(form, 2).GetWordCount() });

                // Cancel drops the size typed into the dialog, so the cell and the component keep
                // 12.
                Ui.Answer(() => DoubleClick(form, 1, Size), Ui.When(f => f is MatchcodeSizeForm, f =>
                {
                    Ui.Get<NumericUpDown>(f, "edSize").Value = 20;
                    Ui.Click(f, "cmdCancel");
                }));
                Assert.Equal("12, 2 Words", Cell(form, 1, Size));
                Assert.Equal(12, Component(form, 2).GetSize());
            }
        }

        [Fact]
        public void E13_StartDialogChangesTheStart()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                bool shown = false;
                // The start dialog opens with Left checked. Choosing a position of 3 shows
                // "Position 3" and stores StartAtPos with position 3.
                Ui.Answer(() => DoubleClick(form, 1, Start), Ui.When(f => f is MatchcodeStartForm, f =>
                {
                    shown = Ui.Get<RadioButton>(f, "rbLeft").Checked;
                    Ui.Get<RadioButton>(f, "rbPosition").PerformClick();
                    Ui.Get<NumericUpDown>(f, "edPosition").Value = 3;
                    Ui.Click(f, "cmdOk");
                }));
                Assert.True(shown);
                Assert.Equal("Position 3", Cell(form, 1, Start));
                Assert.Equal(mdMatchcodeComponent.MatchcodeStart.StartAtPos, Component(form, 2).GetStart());
                Assert.Equal(3, Component(form, 2).GetStartPos());
            }
        }

        [Fact]
        public void E14_ShortEmptyDialogChangesTheFieldMatch()
        {
            using (MatchcodeEditorForm form = OpenFull(PERSON))
            {
                bool shown = false;
                // First Name already has Initial checked. Adding Both Fields stores both flags
                // together and lists them in the cell in that order.
                Ui.Answer(() => DoubleClick(form, 2, ShortEmpty), Ui.When(f => f is MatchcodeFieldMatchForm, f =>
                {
                    shown = Ui.Get<CheckBox>(f, "cbInitial").Checked;
                    Ui.Get<CheckBox>(f, "cbBothFields").Checked = true;
                    Ui.Click(f, "cmdOk");
                }));
                Assert.True(shown);
                Assert.Equal("Both Fields, Initial", Cell(form, 2, ShortEmpty));
                Assert.Equal(mdMatchcodeComponent.MatchcodeFieldMatch.BothBlankMatch | mdMatchcodeComponent.MatchcodeFieldMatch.InitialMatch, Component(form, 3).GetFieldMatch());
            }
        }

        [Fact]
        public void E15_SwapDialogSetsCompletePairsOnly()
        {
            using (MatchcodeEditorForm form = OpenFull(NAMES))
            {
                string[] balloons = new string[2];
                int[] pairA = new int[2];
                // Pair A starts with index 1 in both lists. OK is pressed three times: first with
                // only 1B set, then with 2B at 2, both of which are refused with a balloon whose
                // title is recorded, and last with 2B at 3 and the full-match option, which is
                // accepted.
                Ui.Answer(() => Ui.Click(form, "bnSwap"), Ui.When(f => f is MatchcodeSwapForm, f =>
                {
                    Func<MDBalloonTip> balloon = () => (MDBalloonTip)Ui.Field(f, "Balloon", typeof(MDForm));
                    pairA = new[] { Ui.Get<ComboBox>(f, "cbComponent1A").SelectedIndex, Ui.Get<ComboBox>(f, "cbComponent2A").SelectedIndex };
                    Ui.Get<ComboBox>(f, "cbComponent1B").SelectedIndex = 3;
                    Ui.Click(f, "cmdOk");
                    balloons[0] = balloon().Title;
                    Ui.Get<ComboBox>(f, "cbComponent2B").SelectedIndex = 2;
                    Ui.Click(f, "cmdOk");
                    balloons[1] = balloon().Title;
                    Ui.Get<ComboBox>(f, "cbComponent2B").SelectedIndex = 3;
                    Ui.Get<RadioButton>(f, "rbFullMatchB").Checked = true;
                    Ui.Click(f, "cmdOk");
                }));
                Assert.Equal(new[] { 1, 1 }, pairA);
                Assert.Equal(new[] { "No Component Specified", "Same Component Specified" }, balloons);
                // After the dialog closes, the Swap column shows pair A and pair B (Both) on the
                // first four rows. Component 4 carries both the SwapB and BothB flags.
                Assert.Equal(new[] { "A", "A", "B (Both)", "B (Both)", "None" }, Column(form, Swap));
                Assert.Equal(mdMatchcodeComponent.MatchcodeSwap.SwapB | mdMatchcodeComponent.MatchcodeSwap.BothB, Component(form, 4).GetSwap());
            }
        }

        [Fact]
        public void E16_DraggingARowReordersTheComponents()
        {
            using (MatchcodeEditorForm form = OpenFull(ADDRESS))
            {
                DataGridView grid = Grid(form);
                // Cell rectangles are in grid coordinates, which is what MouseEventArgs needs.
                // DragEventArgs needs screen coordinates, so the drop point is converted.
                System.Drawing.Rectangle from = grid.GetCellDisplayRectangle(Label, 0, true), to = grid.GetCellDisplayRectangle(Label, 1, true);
                Ui.Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X + 5, from.Y + 5, 0));
                System.Drawing.Point drop = grid.PointToScreen(new System.Drawing.Point(to.X + 5, to.Y + 5));
                // Dropping row 0 onto row 1 swaps ZIP5 and Street Number in the grid and in the
                // matchcode.
                Ui.Raise(grid, "OnDragDrop", new DragEventArgs(new DataObject(grid.Rows[0]), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(new[] { "Street Number", "ZIP5", "Street Name", "[Select Data Type]" }, Column(form, DataType));
                Assert.Equal(mdMatchcodeComponent.MatchcodeComponentType.Zip5, Component(form, 2).GetComponentType());
            }
        }

        [Fact]
        public void E17_EvaluateShowsTheRatingAndARowsLinkIsOpened()
        {
            using (MatchcodeEditorForm form = OpenFull(ADDRESS))
            {
                string status = null;
                // In the evaluation window, the status label is recorded, row 2 is selected and
                // clicked, and the window is closed. The message box that the row's link leads to
                // is then closed.
                Ui.Answer(() => Ui.Click(form, "btnEvaluateMatchcode"),
                    Ui.When(f => f is EvaluateOptForm, f =>
                    {
                        status = Ui.Get<Label>(f, "stMatchcodeStatus").Text;
                        ListView rows = Ui.Get<ListView>(f, "lvStatusInfo");
                        rows.Items[2].Selected = true;
                        Ui.Raise(rows, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        Ui.Get<Button>(f, "btnClose").PerformClick();
                    }),
                    // Mono hands no address to a browser: the row's error path tells so.
                    Ui.When(f => f.GetType().DeclaringType == typeof(MessageBox), f => f.Close()));
                Assert.Equal("Optimized Matchcode:", status);
            }
        }

        [Fact]
        public void E18_OkSavesTheDatabaseAndTheWindowPosition()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            string settingsFile = Path.Combine(settings.DataPath, "settings.xml");
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                // Changing a label and moving the window before OK must write the label to the
                // database in DataPath. HasMatchcodeChanged must then report the change.
                Set(form, 0, Label, "zip");
                form.Location = new System.Drawing.Point(40, 30);
                Ui.Click(form, "cmdOk");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.HasMatchcodeChanged());
            }
            Assert.Equal("zip", Saved(settings.DataPath, ADDRESS).GetMatchcodeItem(1).GetLabel());

            // The window position is checked through a settings file. Saving and loading it must
            // keep DataPath and give another form the position the editor had.
            settings.Save(settingsFile);
            MatchUPSettings loaded = new MatchUPSettings();
            loaded.Load(settingsFile);
            Assert.Equal(settings.DataPath, loaded.DataPath);
            using (Form other = new Form())
            {
                loaded.SetWindowPos(other, MatchUPSettings.eForms.MatchcodeEditor);
                Assert.Equal(new System.Drawing.Point(40, 30), other.Location);
            }

            // Opening again and pressing OK with no edits must report no change.
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                Ui.Click(form, "cmdOk");
                Assert.False(form.HasMatchcodeChanged());
            }
        }

        [Fact]
        public void E18_CancelAsksAndDiscardsTheChanges()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                Set(form, 0, Label, "zip");
                // Cancel after an edit asks first. No keeps the form open; Yes closes it with
                // Cancel, and the label in DataPath stays empty.
                Ui.Answer(() => Ui.Click(form, "cmdCancel"), Ui.Box("Exit Matchcode Editor", "No"));
                Assert.True(form.Visible);
                Ui.Answer(() => Ui.Click(form, "cmdCancel"), Ui.Box("Exit Matchcode Editor", "Yes"));
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.False(form.Visible);
            }
            Assert.Equal("", Saved(settings.DataPath, ADDRESS).GetMatchcodeItem(1).GetLabel());
        }

        [Fact]
        public void E19_HelpButtonsOpenTheEditorsHelpPage()
        {
            // The help address is a non-public static property of a resource class, so it is read
            // through reflection.
            Type helpUrls = typeof(MatchcodeEditorForm).Assembly.GetType("TalriRex.Resources.MDHelpUrlsLoc");
            Assert.Equal("http://wiki.calmeren.com/index.php?title=MatchUp_Matchcode_Editor", helpUrls.GetProperty("MatchUpMatchcodeEditorHtm", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
            // Mono hands no address to a browser, so each Help button's attempt ends in Win32Exception.
            Action<Form> help = f =>
            {
                f.Show();
                Assert.Throws<System.ComponentModel.Win32Exception>(() => Ui.Click(f, "cmdHelp"));
                f.Dispose();
            };
            // The editor, a name dialog and a swap dialog are each shown, have Help clicked and
            // are then disposed.
            using (MatchcodeEditorForm form = OpenFull(NAMES))
            {
                help(form);
                help(new MatchcodeNameForm(MatchcodeNameForm.eNameMode.NewMatchcode, "", new System.Collections.Generic.List<string>(), true));
                help(new MatchcodeSwapForm((mdMatchcode)Ui.Field(form, "Matchcode")));
            }
        }

        [Fact]
        public void E20_DescriptionAndNGramAreSavedWithTheMatchcode()
        {
            MatchUPSettings settings = Ui.Settings(Version.Full);
            using (MatchcodeEditorForm form = Open(settings, ADDRESS))
            {
                // Leave is raised by hand after each edit. The test relies on it so that the
                // description and n-gram values reach the matchcode before OK saves it.
                Ui.Get<TextBox>(form, "edMCDesc").Text = "Same place";
                Ui.Raise(Ui.Get<TextBox>(form, "edMCDesc"), "OnLeave", EventArgs.Empty);
                Ui.Get<NumericUpDown>(form, "edNGram").Value = 4;
                Ui.Raise(Ui.Get<NumericUpDown>(form, "edNGram"), "OnLeave", EventArgs.Empty);
                Ui.Click(form, "cmdOk");
            }
            mdMatchcode saved = Saved(settings.DataPath, ADDRESS);
            Assert.Equal("Same place", saved.GetDescription());
            Assert.Equal(4, saved.GetNGram());
        }
    }
}
