using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuadeVik;
using TalriRex;
using Xunit;
using ZensaNo;

namespace MatchcodeEditor.Tests
{
    public class EditorTests
    {
        static MatchcodeEditorForm Open(MatchUPSettings settings_, string matchcode_ = "")
        {
            MatchcodeEditorForm form = new MatchcodeEditorForm(settings_, matchcode_);
            form.Show();
            Ui.Pump();
            return form;
        }

        [Fact]
        public void OpensTheNamedMatchcodeFromACopyOfTheDatabase()
        {
            MatchUPSettings settings = Ui.Settings(MatchUPSettings.eMatchUPVersion.Full);
            using (MatchcodeEditorForm form = Open(settings, "Address, Last Name"))
            {
                Assert.True(File.Exists(Path.Combine(settings.DataPath, "TempMC", "mdMatchUp.mc")));
                Assert.True(File.Exists(Path.Combine(settings.DataPath, "TempMC", "MCEditor.lck")));
                Assert.Equal(5, Ui.Get<ComboBox>(form, "cbMatchcode").Items.Count);
                Assert.Equal("Address, Last Name", Ui.Get<ComboBox>(form, "cbMatchcode").Text);
                DataGridView grid = Ui.Get<DataGridView>(form, "dgMatchcode");
                Assert.Equal(new[] { "ZIP5", "Last Name", "Street Number", "Street Name", "*" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("Matches people with the same last name at the same street address.", Ui.Get<TextBox>(form, "edMCDesc").Text);
                Assert.Equal("1: ZIP5 + Last Name + Street Number + Street Name", Ui.Get<ListBox>(form, "lbRules").Items[0]);
                Assert.Equal("Matchcode Editor Version: 1.0.0 [stub-1.0]", Ui.Get<Label>(form, "stVersion").Text);
            }
        }
    }
}
