/*
 * Tests the QuadeVik helper library through the program's own forms and settings types. Two nested
 * subclasses give the tests access to protected helpers. HelperForm covers balloon tips, localized
 * strings and combo filling. Settings round-trips recent files, DSN sources, filters, regular
 * expressions and window positions through one XmlDocument. Message box tests run each Show call
 * inside Ui.Answer, whose timer finds the modal box and clicks a button while the calling thread
 * stays blocked in Show. Static library state such as RegularExpressionIgnoreCase is set back at
 * the end, and parallel test runs are turned off assembly-wide in Ui.cs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using QuadeVik;
using Xunit;
using ZensaNo;

namespace MatchcodeEditor.Tests
{
    /// <summary>The QuadeVik library's jobs (shared/JOBS.md L1-L8) and the rules they rest on.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// Resolved by name from the assembly that holds MatchcodeEditorForm, then handed to the
        /// library so its boxes and forms get their button captions; L7 expects key msgButton4 to
        /// give "Yes".
        /// </summary>
        static readonly Type QuadeVikLoc = typeof(MatchcodeEditorForm).Assembly.GetType("TalriRex.Resources.QuadeVikLoc");

        /// <summary>An MDForm with a text box, as a form of the program uses its helpers.</summary>
        class HelperForm : MDForm
        {
            /// <summary>
            /// The values are the tags that PopulateEnumComboBoxFromResource stores on each item.
            /// L7 expects the captions "OK" and "Yes", and finds tag 4 at index 1.
            /// </summary>
            public enum Captions { Button1 = 1, Button4 = 4 }

            /// <summary>
            /// Added to Controls in the constructor so that moving it or leaving it raises events
            /// on a shown form, which is what closes a balloon.
            /// </summary>
            public TextBox Box = new TextBox();

            public HelperForm()
            {
                Controls.Add(Box);
            }

            /// <summary>
            /// Exposes the protected Balloon so L2 can see it become null once the balloon is
            /// closed.
            /// </summary>
            public MDBalloonTip CurrentBalloon { get { return Balloon; } }

            public void Populate(ComboBox comboBox_)
            {
                // "msg" is the resource-key prefix put before each enum name, so Button4 is looked
                // up as "msgButton4".
                PopulateEnumComboBoxFromResource(comboBox_, typeof(Captions), "msg");
            }
        }

        /// <summary>MDSSISSettings saved to and loaded from XML through its own helpers.</summary>
        class Settings : MDSSISSettings
        {
            /// <summary>
            /// Index-matched with Positions: Labels[0] names the rectangle in Positions[0] in the
            /// XML.
            /// </summary>
            public static readonly string[] Labels = { "Main", "Other" };

            /// <summary>
            /// Starts as two Rectangle.Empty values, which is also what loading gives back when the
            /// saved screen geometry no longer matches.
            /// </summary>
            public Rectangle[] Positions = new Rectangle[2];

            public XmlDocument Save()
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement section = xmlDoc.CreateElement("Settings");
                xmlDoc.AppendChild(section);
                // Every section writes under the single root element, and Load reads them all back
                // from DocumentElement, which is that same element.
                SaveWindowPositions(Positions, Labels, xmlDoc, section);
                SaveRecentlyUsedCfgFiles(xmlDoc, section);
                SaveRecentlyUsedDSNSources(xmlDoc, section);
                SaveFilters(xmlDoc, section);
                SaveRegularExpressions(xmlDoc, section);
                return xmlDoc;
            }

            public static Settings Load(XmlDocument xmlDoc_)
            {
                Settings settings = new Settings();
                // Passed by ref so the library can replace the array. L3 shows a changed
                // ScreenGeometry value leaves Positions[0] as Rectangle.Empty.
                settings.LoadWindowPositions(ref settings.Positions, Labels, xmlDoc_.DocumentElement);
                settings.LoadRecentlyUsedCfgFiles(xmlDoc_.DocumentElement);
                settings.LoadRecentlyUsedDSNSources(xmlDoc_.DocumentElement);
                settings.LoadFilters(xmlDoc_.DocumentElement);
                settings.LoadRegularExpressions(xmlDoc_.DocumentElement);
                return settings;
            }
        }

        static MDMessageBox OpenBox()
        {
            // Picks the most recently opened MDMessageBox; Last throws InvalidOperationException
            // if no box is open.
            return (MDMessageBox)Application.OpenForms.Cast<Form>().Last(f => f is MDMessageBox);
        }

        /// <summary>Shows a box, notes its visible buttons and clicks the one at index click_.</summary>
        static DialogResult Answer(Func<DialogResult> show_, int click_, out string[] buttons_)
        {
            DialogResult result = DialogResult.None;
            string[] buttons = null;
            // show_ runs on this thread and blocks in the modal box. The lambda runs from the
            // box's own message loop, and result is filled through the closure when Show returns.
            Ui.Answer(() => result = show_(), Ui.When(f => f is MDMessageBox, f =>
            {
                // Hidden buttons are dropped before indexing, so click_ counts visible buttons
                // only. For YesNo, index 1 is "No" even though it sits in a different named
                // button.
                buttons = new[] { "cmdButton1", "cmdButton2", "cmdButton3" }.Select(n => Ui.Get<Button>(f, n)).Where(b => b.Visible).Select(b => b.Text).ToArray();
                Ui.ClickText(f, buttons[click_]);
            }));
            // If no box matched, Ui.Answer has already failed its empty-queue assertion, so this
            // line is not reached with buttons still null.
            buttons_ = buttons;
            return result;
        }

        /// <summary>
        /// Each row shows the box once per button and clicks the i-th. For YesNoCancel with i = 2
        /// it clicks "Cancel" and expects DialogResult.Cancel, while every pass expects the joined
        /// captions "Yes,No,Cancel".
        /// </summary>
        [Theory]
        [InlineData(MessageBoxButtons.OK, "OK", new[] { DialogResult.OK })]
        [InlineData(MessageBoxButtons.OKCancel, "OK,Cancel", new[] { DialogResult.OK, DialogResult.Cancel })]
        [InlineData(MessageBoxButtons.RetryCancel, "Retry,Cancel", new[] { DialogResult.Retry, DialogResult.Cancel })]
        [InlineData(MessageBoxButtons.YesNo, "Yes,No", new[] { DialogResult.Yes, DialogResult.No })]
        [InlineData(MessageBoxButtons.YesNoCancel, "Yes,No,Cancel", new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel })]
        [InlineData(MessageBoxButtons.AbortRetryIgnore, "Abort,Retry,Ignore", new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore })]
        public void L1_MessageBoxButtonSetsHaveTheirCaptionsAndResults(MessageBoxButtons set_, string captions_, DialogResult[] results_)
        {
            // Set before every Show so the box's button captions resolve through QuadeVikLoc.
            new HelperForm().SetQuadeVikResourceAssembly(QuadeVikLoc);
            for (int i = 0; i < results_.Length; i++)
            {
                string[] buttons;
                Assert.Equal(results_[i], Answer(() => MDMessageBox.Show("Text", "Caption", set_), i, out buttons));
                Assert.Equal(captions_, string.Join(",", buttons));
            }
        }

        [Fact]
        public void L1_MessageBoxOverloadsShowTextCaptionIconAndNoLongerShow()
        {
            new HelperForm().SetQuadeVikResourceAssembly(QuadeVikLoc);
            string[] buttons;
            // The one- and two-argument overloads both show a single OK button, at visible index
            // 0.
            Assert.Equal(DialogResult.OK, Answer(() => MDMessageBox.Show("Text"), 0, out buttons));
            Assert.Equal(DialogResult.OK, Answer(() => MDMessageBox.Show("Text", "Caption"), 0, out buttons));

            // Index 0 records the call with the Question icon, index 1 the call without an icon.
            bool[] iconShown = new bool[2];
            int[] messageLeft = new int[2];
            bool noLongerShow = true, boxShown = false;
            // noLongerShow goes in by ref as true. The checkbox is then visible, the answer ticks
            // it, and the value comes back true.
            Ui.Answer(() => MDMessageBox.Show("A message", "Caption", MessageBoxButtons.OK, MessageBoxIcon.Question, ref noLongerShow), Ui.When(f => f is MDMessageBox, f =>
            {
                iconShown[0] = Ui.Get<PictureBox>(f, "pbIcon").Visible;
                messageLeft[0] = Ui.Get<Label>(f, "stMessage").Left;
                boxShown = Ui.Get<CheckBox>(f, "cbNoLongerShow").Visible;
                Ui.Get<CheckBox>(f, "cbNoLongerShow").Checked = true;
                Ui.ClickText(f, "OK");
            }));
            Assert.True(noLongerShow);
            Assert.True(boxShown);

            // Passed in as false, the checkbox stays hidden and nothing ticks it, so the value is
            // still false afterwards.
            noLongerShow = false;
            Ui.Answer(() => MDMessageBox.Show("A message", "Caption", MessageBoxButtons.OK, ref noLongerShow), Ui.When(f => f is MDMessageBox, f =>
            {
                iconShown[1] = Ui.Get<PictureBox>(f, "pbIcon").Visible;
                messageLeft[1] = Ui.Get<Label>(f, "stMessage").Left;
                boxShown = Ui.Get<CheckBox>(f, "cbNoLongerShow").Visible;
                Ui.ClickText(f, "OK");
            }));
            Assert.False(noLongerShow);
            Assert.False(boxShown);
            Assert.Equal(new[] { true, false }, iconShown);
            // The message label sits at 56 beside a visible icon and moves to 12 when the icon is
            // hidden.
            Assert.Equal(new[] { 56, 12 }, messageLeft);
        }

        [Fact]
        public void L2_BalloonOnAControlClosesWhenTheControlMovesOrIsLeft()
        {
            using (HelperForm form = new HelperForm())
            {
                // Shown first so the form and text box have window handles before the balloon is
                // attached.
                form.Show();
                form.ShowBalloon(form.Box, "Title", "Text");
                // Lets the balloon appear so its Tip field is set before the close checks.
                Ui.Pump();
                Assert.Equal("Title", form.CurrentBalloon.Title);
                Assert.NotNull(Ui.Field(form.CurrentBalloon, "Tip"));
                // The balloon closes at once when its control moves: CurrentBalloon is null with
                // no pump in between.
                form.Box.Left += 10;
                Assert.Null(form.CurrentBalloon);

                form.ShowBalloon(form.Box, "Title", "Text");
                // Calls the protected OnMouseLeave directly, just as a real pointer leaving the
                // box would raise it.
                Ui.Raise(form.Box, "OnMouseLeave", EventArgs.Empty);
                Assert.Null(form.CurrentBalloon);

                // A second control shows that closing follows whichever control the balloon was
                // shown on, not only Box.
                TextBox other = new TextBox();
                form.Controls.Add(other);
                form.ShowBalloon(other, "Title", "Text");
                other.Left += 10;
                Assert.Null(form.CurrentBalloon);
            }
        }

        [Fact]
        public void L3_RecentConfigFilesKeepTheFiveMostRecentFirst()
        {
            Settings settings = new Settings();
            foreach (string file in new[] { "a", "b", "c", "d", "e", "f" })
                settings.AddCfgFile(file);
            // Capped at five, newest first: adding "f" pushes "a" out.
            Assert.Equal(new[] { "f", "e", "d", "c", "b" }, settings.CfgFiles);
            settings.AddCfgFile("c");
            // Re-adding "c" moves it to the front without a duplicate, keeping the order of the
            // others.
            Assert.Equal(new[] { "c", "f", "e", "d", "b" }, settings.CfgFiles);
            // The argument is a list index: index 1 of c,f,e,d,b is "f".
            settings.RemoveCfgFile(1);
            Assert.Equal(new[] { "c", "e", "d", "b" }, settings.CfgFiles);

            ToolStripMenuItem menu = new ToolStripMenuItem();
            settings.UpdateRecentlyUsedCfgFileMenu(menu, delegate { });
            Assert.True(menu.Enabled);
            Assert.Equal(settings.CfgFiles, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // Returns the sender's index among the drop-down items, or -1 for an object that is
            // not one of them.
            Assert.Equal(2, settings.GetSelectedMenuPos(menu.DropDownItems[2], menu));
            Assert.Equal(-1, settings.GetSelectedMenuPos(new object(), menu));

            Assert.Equal(settings.CfgFiles, Settings.Load(settings.Save()).CfgFiles);
            for (int i = 0; i < 4; i++)
                settings.RemoveCfgFile(0);
            // Once the last entry is removed, the list is null rather than empty, and the rebuilt
            // menu is disabled.
            Assert.Null(settings.CfgFiles);
            settings.UpdateRecentlyUsedCfgFileMenu(menu, delegate { });
            Assert.False(menu.Enabled);
        }

        [Fact]
        public void L3_DsnSourcesAreSavedWithUserAndPasswordEncrypted()
        {
            const string CONNECTION = "SERVER=DB;USER ID=SA;PASSWORD=SECRET";
            Settings settings = new Settings();
            settings.AddDSNSource(CONNECTION.ToLower(), "Customers", "Setup1");
            settings.AddDSNSource("Server=db2", "Orders", "Setup2");
            // Replaces the first entry, whose connection, table and setup differ from it only in
            // case, and puts it in front of "Orders".
            settings.AddDSNSource(CONNECTION, "CUSTOMERS", "setup1");
            Assert.Equal(new[] { "CUSTOMERS", "Orders" }, settings.DSNSources.Select(s => s.Table));

            ToolStripMenuItem menu = new ToolStripMenuItem();
            settings.UpdateRecentlyUsedDSNSourcesMenu(menu, delegate { });
            // Menu captions are built as "Table: <table> Setup: <setup>" from the newest entry
            // first.
            Assert.Equal("Table: CUSTOMERS Setup: setup1", menu.DropDownItems[0].Text);

            XmlDocument saved = settings.Save();
            // The user id and password are stored encrypted while the rest of the connection
            // string stays as written; Load decrypts them back to the exact original.
            string stored = saved.GetElementsByTagName("ConnectionString")[0].InnerText;
            Assert.DoesNotContain("SECRET", stored);
            Assert.DoesNotContain("=SA;", stored);
            Assert.StartsWith("SERVER=DB;USER ID=", stored);
            Assert.Equal(CONNECTION, Settings.Load(saved).DSNSources[0].ConnectionString);
            // Values containing '$', including "$$", survive an encrypt and decrypt round trip
            // unchanged.
            Assert.Equal("User Id=a$1;Password=$$b$2", MDSSISSettings.DecryptUserAndPassword(MDSSISSettings.EncryptUserAndPassword("User Id=a$1;Password=$$b$2")));

            // Index 0 is the newest entry, CUSTOMERS, so only the second source is left.
            settings.RemoveDSNSource(0);
            Assert.Equal("Server=db2", settings.DSNSources.Single().ConnectionString);
        }

        [Fact]
        public void L3_FiltersAndRegularExpressionsAreSavedAndLoaded()
        {
            Settings settings = new Settings();
            settings.AddFilter("Recent", "Date > 2020");
            settings.AddFilter("Old", "Date < 2000");
            // Filters are appended in order, so index 0 is "Recent" and only "Old" remains.
            settings.RemoveFilter(0);
            settings.AddRegularExpression(new MDSSISSettings.RegularExpression("Zip", MDSSISSettings.RegularExpression.eType.Expression, @"\d{5}", "#"));
            settings.AddRegularExpression(new MDSSISSettings.RegularExpression("Lookup", MDSSISSettings.RegularExpression.eType.Table, "Server=db;Password=pw", "Words"));
            // The flag is static. It is false when saved and true before loading, so the false
            // read back afterwards must come from the XML; it is set back to true at the end.
            MDSSISSettings.RegularExpressionIgnoreCase = false;
            XmlDocument saved = settings.Save();
            MDSSISSettings.RegularExpressionIgnoreCase = true;

            Settings loaded = Settings.Load(saved);
            Assert.False(MDSSISSettings.RegularExpressionIgnoreCase);
            Assert.Equal(new[] { "Old:Date < 2000" }, loaded.Filters.Select(f => f.Name + ":" + f.Expression));
            // Expression entries show their pattern, while Table entries show "TABLE: " plus the
            // table name.
            Assert.Equal(new[] { @"\d{5}", "TABLE: Words" }, loaded.RegularExpressions.Select(r => r.ShowSearchString()));
            Assert.Equal("Server=db;Password=pw", loaded.RegularExpressions[1].Connection);
            // SaveString joins the type name, the search string and the fourth constructor
            // argument with commas.
            Assert.Equal("Expression," + @"\d{5}" + ",#", loaded.RegularExpressions[0].SaveString());
            MDSSISSettings.RegularExpressionIgnoreCase = true;
        }

        [Fact]
        public void L3_WindowPositionsAreKeptWhileTheScreenIsTheSame()
        {
            Settings settings = new Settings();
            settings.Positions[0] = new Rectangle(10, 20, 300, 200);
            XmlDocument saved = settings.Save();
            Assert.Equal(new Rectangle(10, 20, 300, 200), Settings.Load(saved).Positions[0]);

            // Any geometry that differs from the current screen makes Load drop the saved
            // rectangles.
            saved.GetElementsByTagName("ScreenGeometry")[0].InnerText = "[0,0,1,1]";
            Assert.Equal(Rectangle.Empty, Settings.Load(saved).Positions[0]);

            using (Form form = new Form())
            {
                // Moves the form to the rectangle's location and sets StartPosition to Manual, so
                // WinForms keeps that location when the form is shown.
                settings.SetWindowPos(form, settings.Positions[0]);
                Assert.Equal(new Point(10, 20), form.Location);
                Assert.Equal(FormStartPosition.Manual, form.StartPosition);
            }
        }

        [Fact]
        public void L3_TempFileNameCreatesANewFile()
        {
            // A new folder named by a GUID, so files from earlier runs cannot collide.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mc-tests", Guid.NewGuid().ToString("N"))).FullName;
            // Two calls in a row must give distinct names and create both files on disk. Only
            // "mce", the first three letters of the prefix, is checked.
            string first = MDSSISSettings.GetTempFileName(folder, "mcedit"), second = MDSSISSettings.GetTempFileName(folder, "mcedit");
            Assert.NotEqual(first, second);
            Assert.True(File.Exists(first) && File.Exists(second));
            Assert.Equal(folder, Path.GetDirectoryName(first));
            Assert.StartsWith("mce", Path.GetFileName(first));
        }

        [Fact]
        public void L4_EncryptionRoundTrips()
        {
            // A non-ASCII letter checks that the round trip keeps characters beyond ASCII.
            string secret = MDEncryption.EncryptString("p\u00e4ssword");
            Assert.NotEqual("p\u00e4ssword", secret);
            Assert.Equal("p\u00e4ssword", MDEncryption.DecryptString(secret));
            // Input that is not valid base64 decrypts to an empty string instead of throwing.
            Assert.Equal("", MDEncryption.DecryptString("not base64!"));
        }

        [Fact]
        public void L5_IniReaderReadsAndWritesAnIniFile()
        {
            string file = Path.Combine(Ui.NewDataFolder(), "settings.ini");
            // Spaces around '=', a blank line and a second section check the parser's tolerance.
            File.WriteAllText(file, "[Main]\nCount = 7\nRatio=2.5\nOn=true\nMode=Expression\n\n[Other]\nName=x\n");
            MDIniReader ini = new MDIniReader(file);
            Assert.Equal(new[] { "Main", "Other" }, ini.GetSectionNames());
            // Section lookup ignores case: "main" selects [Main].
            Assert.True(ini.SelectSection("main"));
            Assert.Equal(7, ini.GetInt("Count", 0));
            Assert.Equal(2.5, ini.GetDouble("Ratio", 0));
            Assert.True(ini.GetBool("On", false));
            // GetEnumeration parses the value by enum name and returns it as an int.
            Assert.Equal((int)MDSSISSettings.RegularExpression.eType.Expression, ini.GetEnumeration("Mode", typeof(MDSSISSettings.RegularExpression.eType), 0));
            Assert.Equal("none", ini.GetString("Missing", "none"));

            // SetString replaces an existing key and adds a missing one in the selected section.
            ini.SetString("Count", "8");
            ini.SetString("Added", "new");
            Assert.Equal(8, ini.GetInt("Count", 0));
            Assert.Equal("new", ini.GetString("Added", ""));
            Assert.True(ini.DeleteKey("Ratio"));
            // After DeleteKey, the default passed in is returned.
            Assert.Equal(-1.0, ini.GetDouble("Ratio", -1));

            Assert.False(ini.SelectSection("New"));
            // A failed SelectSection still leaves "New" as the target, so SetString creates that
            // section.
            ini.SetString("Key", "value");
            Assert.True(ini.SelectSection("New"));
            // DeleteSection removes only the selected section; Main, Other and Other's keys stay.
            Assert.True(ini.DeleteSection());
            Assert.Equal(new[] { "Main", "Other" }, ini.GetSectionNames());
            Assert.True(ini.SelectSection("Other"));
            Assert.Equal("x", ini.GetString("Name", ""));
        }

        [Fact]
        public void L6_StringCases()
        {
            // Words break at case changes. A run of capitals stays one word until the capital that
            // starts a lowercase word, and each word is capitalized.
            Assert.Equal("XML File Name", MDStringUtility.ToProperCase("XMLFileName"));
            Assert.Equal("My Data", MDStringUtility.ToProperCase("myData"));
            Assert.Equal("A", MDStringUtility.ToProperCase("a"));
            // Spaces, even doubled ones, are dropped and each word capitalized; empty input gives
            // empty output.
            Assert.Equal("DataSource", MDStringUtility.ToPascalCase("data  source"));
            Assert.Equal("", MDStringUtility.ToPascalCase(""));
        }

        [Fact]
        public void L7_TagItemsAndLocalizedStrings()
        {
            MDStringTagItem[] items = { new MDStringTagItem("One", 1), new MDStringTagItem("Four", 4) };
            // FindItem returns the index of the item with that tag, or -1. It works on arrays and
            // on ListBox and ComboBox item collections.
            Assert.Equal(1, MDStringTagItem.FindItem(items, 4));
            Assert.Equal(-1, MDStringTagItem.FindItem(items, 2));
            ListBox list = new ListBox();
            list.Items.AddRange(items);
            Assert.Equal(0, MDStringTagItem.FindItem(list.Items, 1));

            using (HelperForm form = new HelperForm())
            {
                // The form's own resource assembly, used by GetLocalizedString and Populate, is
                // set here rather than the library-wide one.
                form.SetResourceAssembly(QuadeVikLoc);
                Assert.Equal("Yes", form.GetLocalizedString("msgButton4"));
                ComboBox combo = new ComboBox();
                form.Populate(combo);
                Assert.Equal(new[] { "OK", "Yes" }, combo.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(1, MDStringTagItem.FindItem(combo.Items, 4));
            }
        }

        [Fact]
        public void L8_FormsAndTabsPaintTheirGradients()
        {
            using (HelperForm form = new HelperForm())
            {
                MDTabControl tabs = new MDTabControl();
                MDTabPage page = new MDTabPage();
                tabs.Controls.Add(page);
                tabs.Dock = DockStyle.Fill;
                form.Controls.Add(tabs);
                form.Show();
                Ui.Pump();
                // The page is rendered off-screen after Show and Pump have laid it out at its
                // docked size.
                using (Bitmap image = new Bitmap(page.Width, page.Height))
                {
                    page.DrawToBitmap(image, new Rectangle(0, 0, page.Width, page.Height));
                    // Samples are taken at the horizontal middle, one pixel from the top and two
                    // from the bottom, inside the page's edge.
                    Color top = image.GetPixel(page.Width / 2, 1), bottom = image.GetPixel(page.Width / 2, page.Height - 2);
                    // The top is blue-tinted, with blue 55 to 70 above red, while the bottom is
                    // near white; the bottom colour is the failure message.
                    Assert.InRange(top.B - top.R, 55, 70);
                    Assert.True(bottom.R > 240 && bottom.G > 240, bottom.ToString());
                }
            }
        }

        /// <summary>
        /// Each component is a string of five dot-separated T/F flags. In the third case, image 1
        /// marks the columns where the first component has F, and the status is Sub Optimal.
        /// </summary>
        [Theory]
        [InlineData(new[] { "T.T.T.T.T", "T.T.T.T.T" }, "Optimized Matchcode:", new[] { 0, 0, 0, 0, 0 }, "No component is a part of a swap pair.")]
        [InlineData(new[] { "T.T.T.T.T", "T.F.T.T.T", "F.T.T.F.T" }, "Warning Matchcode:", new[] { 0, 1, 0, 1, 0 }, "At least one component's fuzzy properties is set as non-exact.")]
        [InlineData(new[] { "F.T.T.T.F", "T.F.F.F.F" }, "Sub Optimal Matchcode:", new[] { 1, 0, 0, 0, 1 }, "First component is not set for all used combinations.")]
        public void EvaluationRatesTheFirstComponentThenTheRest(string[] components_, string status_, int[] images_, string text_)
        {
            // The form rates the list when it is built, so its label and rows can be read with no
            // further calls.
            using (EvaluateOptForm form = new EvaluateOptForm(new List<string>(components_)))
            {
                Assert.Equal(status_, Ui.Get<Label>(form, "stMatchcodeStatus").Text);
                ListView rows = Ui.Get<ListView>(form, "lvStatusInfo");
                Assert.Equal(images_, rows.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                // Row texts begin with a space, so the expected text is prefixed with one before
                // matching.
                Assert.Contains(" " + text_, rows.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}
