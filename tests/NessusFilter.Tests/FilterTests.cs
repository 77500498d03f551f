/*
 * Tests that drive MainView through a Session. Each one loads the sample Nessus scan, sets filter
 * boxes or clicks menu handlers, and compares the pluginID or pluginName column of the rows left
 * in view. Expected lists are compared in order. The do-not-load test must set its list before the
 * load, while the other tests set filters after it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>MainView.doFilter's terms, the filter presets and the Nessus "do not load" list.</summary>
    public class FilterTests
    {
        /// <summary>
        /// Each boxes string holds one or more box=text pairs separated by |, and every pair is
        /// typed into its box before the column is read. The last row, with only blank and lone !
        /// terms, expects all eight plugin IDs, the same as no filter at all.
        /// </summary>
        [Theory]
        [InlineData("filterHost_textBox=192.168.56.20, 10.1.2.3", "90317,10719,22073,10396,10144")]  // comma: any term
        [InlineData("filterPlugin_textBox=microsoft*detection", "10144")]                             // '*': any run, case aside
        [InlineData("filterService_textBox=!cifs", "10107,90317,10719,22073,10144")]                 // '!': excluded
        [InlineData("filterPluginOutput_textBox=version,!5.5.1", "22073")]                           // plain and '!' in one box
        [InlineData("filterHost_textBox=192.168.56.*|filterService_textBox=cifs", "35362,10395")]    // every box must pass
        [InlineData("filterOS_textBox= , !", "35362,10395,10107,90317,10719,22073,10396,10144")]     // empty terms and a lone '!' ignored
        public void Filter_BoxTerms(string boxes, string expectedPluginIDs)
        {
            using (Session s = new Session())
            {
                s.Load(TS.Sample("scan.nessus"));
                foreach (string box in boxes.Split('|'))
                    s.Field<TextBox>(box.Remove(box.IndexOf('='))).Text = box.Substring(box.IndexOf('=') + 1);

                Assert.Equal(expectedPluginIDs, string.Join(",", s.Column("pluginID")));
            }
        }

        [Fact]
        public void RobocopyImport_PresetFiltersKeepItsRowsOnly_AndRenameTheHeaders()
        {
            using (Session s = new Session())
            {
                s.Load(TS.Sample("scan.nessus"));
                s.FileAnswers.Enqueue(TS.Sample("robocopy.log"));
                s.Click("importRobocopyLogsToolStripMenuItem_Click");

                // The import is expected to fill the port, plugin ID and host boxes with wildcard
                // patterns, so that only its own rows stay in view. Those rows carry the date
                // values shown in pluginID.
                Assert.Equal("*g,*m,*", s.Field<TextBox>("filterPort_textBox").Text);
                Assert.Equal("***/*****", s.Field<TextBox>("filterPluginID_textBox").Text);
                Assert.Equal("**", s.Field<TextBox>("filterHost_textBox").Text);
                Assert.Equal(new[] { "07/03/2015", "06/03/2015", "05/03/2015" }, s.Column("pluginID"));
                // After the import, the Port header is expected to read Port, then a newline, then
                // Size.
                Assert.Equal("Port\nSize", s.Grid.Columns["Port"].HeaderText);
            }
        }

        [Fact]
        public void Presets_FileTypesAndKnownShares_FillThePluginOutputBox()
        {
            using (Session s = new Session())
            {
                s.Load(TS.Sample("scan.nessus"));
                // Of the eight Nessus rows, the known-shares preset is expected to hide only
                // 10395.
                s.Click("removeKnownSharesToolStripMenuItem_Click");
                Assert.Equal(new[] { "35362", "10107", "90317", "10719", "22073", "10396", "10144" }, s.Column("pluginID"));

                s.FileAnswers.Enqueue(TS.Sample("csvfind.csv"));
                s.Click("openCSVFindOutputToolStripMenuItem_Click");
                // After the CSV find import, the office-files preset keeps two files, and the
                // interesting-files preset then narrows them to passwords.xlsx.
                s.Click("officeFilesToolStripMenuItem_Click");
                Assert.Equal(new[] { "passwords.xlsx", "budget.ods" }, s.Column("pluginName"));
                s.Click("interestingFilesToolStripMenuItem_Click");
                Assert.Equal(new[] { "passwords.xlsx" }, s.Column("pluginName"));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoNotLoad_TheListedPluginIDsAreSkippedByTheNextNessusLoad(bool fromFile)
        {
            using (Session s = new Session())
            {
                // The skip list comes either from a file, whose IDs may be split across lines and
                // commas, or from the tool strip box confirmed with Return through its KeyUp
                // handler. Either way it must be set before the Nessus load, and both ways should
                // drop 10395, 10107 and 22073 from the eight rows.
                if (fromFile)
                {
                    s.FileAnswers.Enqueue(TS.Write(TS.TempDir(), "skip.txt", "10395\n10107,22073\n"));
                    s.Click("doNotLoadPluginsFromFileToolStripMenuItem_Click");
                }
                else
                {
                    s.Field<ToolStripTextBox>("doNotLoadPlugins_TextBox").Text = "10395,10107,22073";
                    TS.Call(s.Mv, "doNotLoadPlugins_TextBox_KeyUp", null, new KeyEventArgs(Keys.Return));
                }
                s.Load(TS.Sample("scan.nessus"));

                Assert.Equal(new[] { "35362", "90317", "10719", "10396", "10144" }, s.Column("pluginID"));
            }
        }
    }
}
