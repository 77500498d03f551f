/*
 * Tests of the grid's menus after the sample scan is loaded into a fresh Session: filtering,
 * detail panes, host views, text lists and service checks. Most handlers write their result into a
 * new text view, which the tests read through LastText or count through TextViews; other effects
 * are checked through named fields of MainView. Each test creates and disposes its own Session, so
 * filters and views never carry over from one test to the next.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>Jobs 7 to 11 of JOBS.md: working on the loaded rows (Samples/scan.nessus, 8 findings on 3 hosts).</summary>
    public class GridJobTests
    {
        /// <summary>
        /// Removes carriage returns before splitting, so either line ending gives the same lines,
        /// and drops empty lines.
        /// </summary>
        static string[] Lines(string text) => text.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// The caller owns the returned Session. Each caller here disposes it through using.
        /// </summary>
        static Session Loaded()
        {
            Session s = new Session();
            s.Load(TS.Sample("scan.nessus"));
            return s;
        }

        [Fact]
        public void Job07_FilterTheGrid_TypedTermsRightClickAndColumnList()
        {
            using (Session s = Loaded())
            {
                s.Field<TextBox>("filterHost_textBox").Text = "192.168.56.*";
                // The 192.168.56.* pattern is expected to keep five of the eight rows.
                Assert.Equal(5, s.View.Count);

                s.Select("Port", "3306");
                // The right-click filter copies the selected row's port 3306 into the port box.
                // Together with the host filter still set, that leaves only plugin 10719.
                s.Click("filterThisPortToolStripMenuItem_Click");
                Assert.Equal("3306", s.Field<TextBox>("filterPort_textBox").Text);
                Assert.Equal(new[] { "10719" }, s.Column("pluginID"));

                CheckedListBox columns = s.Field<CheckedListBox>("checkedListBox1");
                // Unchecking description in the column list hides that column alone, and
                // plugin_output stays visible.
                columns.SetItemChecked(columns.Items.IndexOf("description"), false);
                Assert.False(s.Grid.Columns["description"].Visible);
                Assert.True(s.Grid.Columns["plugin_output"].Visible);
            }
        }

        [Fact]
        public void Job08_RowDetails_PanesAndOutputViewsFollowTheCurrentRow()
        {
            using (Session s = Loaded())
            {
                s.Select("pluginID", "10395");
                // Selecting plugin 10395 fills the host, name, description and output panes from
                // that row. The host line has the form ip:port (service).
                Assert.Equal("192.168.56.10:445 (cifs)", s.Field<TextBox>("textBox_HostInfo").Text);
                Assert.Equal("srv1.corp.local", s.Field<TextBox>("textBox_HostName").Text);
                Assert.StartsWith("By connecting to the remote host", s.Field<RichTextBox>("richTextBox_NessusDescription").Text);
                Assert.Contains("  - ADMIN$", s.Field<RichTextBox>("richTextBox_NessusPluginOutput").Text);

                s.Click("openPluginOutputToolStripMenuItem_Click");
                Assert.Contains("  - ADMIN$", s.LastText);
                // The output view opened from the row is expected to carry that row's host IP.
                Assert.Equal("192.168.56.10", s.TextViews.Last().hostIP);

                s.Click("richTextBox_NessusDescription_DoubleClick");
                Assert.StartsWith("By connecting to the remote host", s.LastText);

                s.Select("pluginID", "10396");
                s.Click("ConvertToLinksToolStripMenuItem_Click");
                Assert.Contains("smb://10.1.2.3/backup (readable,writable)", s.Field<RichTextBox>("richTextBox_NessusPluginOutput").Lines);
            }
        }

        /// <summary>
        /// Row 10719 is on 192.168.56.20. The host handler lists both of that host's findings,
        /// while the plugin name and plugin ID handlers list the single matching finding.
        /// </summary>
        [Theory]
        [InlineData("showAllPluginsOutputsForThisHostToolStripMenuItem_Click", "192.168.56.20 - SSH Weak Algorithms Supported,192.168.56.20 - MySQL Server Detection")]
        [InlineData("showAllPluginsOutputsForThisPluginNameToolStripMenuItem1_Click", "192.168.56.20 - MySQL Server Detection")]
        [InlineData("showAllPluginsOutputsForThisPluginIDToolStripMenuItem1_Click", "192.168.56.20 - MySQL Server Detection")]
        public void Job08_AllOutputsForTheCurrentRowsHostPluginNameOrID(string handler, string expectedHeaders)
        {
            using (Session s = Loaded())
            {
                s.Select("pluginID", "10719");
                s.Click(handler);
                // Keeps only lines starting with 192. or 10., which in these outputs are the ip -
                // plugin name headers, one per finding.
                Assert.Equal(expectedHeaders, string.Join(",", Lines(s.LastText).Where(l => l.StartsWith("192.") || l.StartsWith("10."))));
            }
        }

        [Fact]
        public void Job09_HostView_AndRiskByHostLists()
        {
            using (Session s = Loaded())
            {
                s.Select("HostIP", "192.168.56.10");
                s.Click("openHostViewToolStripMenuItem_Click");
                HostView host = (HostView)s.Field<ArrayList>("hostViewFormsArray")[0];
                Assert.Equal("192.168.56.10", host.Text);
                Assert.Equal(new[] { 1, 0, 0, 0, 2 }, new[] { host.riskCriticalCount, host.riskHighCount, host.riskMediumCount, host.riskLowCount, host.riskNoneCount });
                Assert.Contains("Host name: srv1.corp.local", TS.Get<TextBox>(host, "textBox_HostSummary").Text);

                // IP | custom criticality (100 + 2 * 5) | risk counts | patches | ports
                s.Click("eststToolStripMenuItem_Click");
                // Each line is pipe separated with the IP first. The custom list below adds host
                // name and operating system after the IP and keeps the rest.
                Assert.Contains("192.168.56.10|110|1|0|0|0|2|MS09-001|445,80", s.LastText.Split('\n'));
                s.Click("listOfIPAndRiskcustomToolStripMenuItem_Click");
                Assert.Contains("192.168.56.10|srv1.corp.local|Microsoft Windows Server 2008 R2|110|1|0|0|0|2|MS09-001|445,80", s.LastText.Split('\n'));
            }
        }

        [Theory]
        [InlineData("getCurrentIpListToolStripMenuItem_Click", "192.168.56.10\n192.168.56.20\n")]
        [InlineData("getCurrentPortListToolStripMenuItem_Click", "445\n80\n22\n3306\n")]
        [InlineData("getCurrentPortserviceListToolStripMenuItem_Click", "445:cifs\n80:www\n22:ssh\n3306:mysql\n")]
        [InlineData("generateservicesListToolStripMenuItem_Click", "cifs\nmysql\nssh\nwww\n")]
        [InlineData("generateOpenPortsToolStripMenuItem_Click", "192.168.56.10 (2) | 445,80\n192.168.56.20 (2) | 22,3306\n")]
        [InlineData("getAllOutputToolStripMenuItem_Click", "Vulnerable.\n")]
        [InlineData("numberOfIPBy24NetworkToolStripMenuItem_Click", "<List of subnets /24>|<number of IP in the subnet>\n192.168.56.0/24|2\n")]
        [InlineData("listOfIPBy24NetworkToolStripMenuItem_Click", "192.168.56.0/24|2|192.168.56.10;192.168.56.20\n")]
        [InlineData("listOf24SubnetsToolStripMenuItem_Click", "192.168.56.0/24\n")]
        [InlineData("listOfUniqueIPWithPortsToolStripMenuItem_Click", "192.168.56.10|2|445;80\n192.168.56.20|2|22;3306\n")]
        [InlineData("generatePatchListToolStripMenuItem_Click", "192.168.56.10 | MS09-001")]
        [InlineData("listOfUniqPluginNamesByCriticalityToolStripMenuItem1_Click", "Critical Risk Plugins Names\n- MS09-001: Microsoft Windows SMB Vulnerabilities Remote Code Execution (1)\n")]
        [InlineData("listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem_Click", "None|Microsoft Windows SMB Shares Enumeration|1|192.168.56.10\n")]
        [InlineData("generateRiskierIPListToolStripMenuItem_Click_1", "192.168.56.10\n192.168.56.20")]
        public void Job10_ListsFromTheFilteredRows(string handler, string expected)
        {
            using (Session s = Loaded())
            {
                s.Field<TextBox>("filterHost_textBox").Text = "!10.1.2.3";
                s.Click(handler);

                // Contains instead of Equal, so text a handler writes around the list does not
                // fail the check.
                Assert.Contains(expected, s.LastText);
                Assert.DoesNotContain("10.1.2.3", s.LastText);
                Assert.DoesNotContain("1521", s.LastText);
                // Matched ignoring case, so any casing of oracle in the output fails the test.
                Assert.DoesNotContain("oracle", s.LastText, StringComparison.OrdinalIgnoreCase);
            }
        }

        [Theory]
        [InlineData("listOfUniqPluginNamesByCriticalityToolStripMenuItem1_Click", "Critical Risk Plugins Names\n- MS09-001: Microsoft Windows SMB Vulnerabilities Remote Code Execution (1)\n")]
        [InlineData("listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem_Click", "Critical|MS09-001: Microsoft Windows SMB Vulnerabilities Remote Code Execution|1|192.168.56.10\n")]
        public void Job10_PluginNamesByCriticality_BesideRowsWithoutRisk(string handler, string expected)
        {
            using (Session s = Loaded())
            {
                // The Nmap report is loaded after the scan. The criticality lists are still
                // expected to name the critical Nessus plugin with count 1 and its IP.
                s.Load(TS.Sample("nmap.xml"));
                s.Click(handler);
                Assert.Contains(expected, s.LastText);
            }
        }

        [Theory]
        [InlineData("checkHTTPsToolStripMenuItem_Click")]
        [InlineData("generateLinksquickToolStripMenuItem_Click")]
        public void Job11_WebLinks_OnlyPort443IsLeftOffTheUrl(string handler)
        {
            // One host with www on 8443 and on 443. The expected output keeps the port for 8443
            // with http and leaves it off for 443 with https.
            string report = TS.Write(TS.TempDir(), "web.nessus", "<?xml version=\"1.0\" ?><NessusClientData_v2><Report name=\"web\"><ReportHost name=\"10.0.0.5\">"
                + "<ReportItem port=\"8443\" svc_name=\"www\" severity=\"0\" pluginID=\"10107\" pluginName=\"HTTP\"><plugin_output>x</plugin_output></ReportItem>"
                + "<ReportItem port=\"443\" svc_name=\"www\" severity=\"0\" pluginID=\"10107\" pluginName=\"HTTP\"><plugin_output>x</plugin_output></ReportItem>"
                + "</ReportHost></Report></NessusClientData_v2>");
            using (Session s = new Session())
            {
                s.Load(report);
                s.Click(handler);
                Assert.Contains("\nhttp://10.0.0.5:8443\nhttps://10.0.0.5\n", s.LastText);
            }
        }

        /// <summary>
        /// views is the total number of text views the handler is expected to open, and the
        /// expected text is looked for in the last one. For example, the Windows shares check opens
        /// four and the multiple-views service check six.
        /// </summary>
        [Theory]
        [InlineData("checkHTTPsToolStripMenuItem_Click", 2, "\nhttp://192.168.56.10\n")]
        [InlineData("checkORACLEDataseToolStripMenuItem_Click", 1, "\n10.1.2.3:1521\n")]
        [InlineData("checkMSSQLDatabaseToolStripMenuItem_Click", 1, "\n10.1.2.3:1433\n")]
        [InlineData("checkMYSQLDatabaseToolStripMenuItem_Click", 1, "\n192.168.56.20:3306\n")]
        [InlineData("checkWindowsSharesToolStripMenuItem_Click", 4, "List of identified IP with microsoft-ds\n===============================================\n192.168.56.10:445\n10.1.2.3:445\n")]
        [InlineData("checkAllServicesToolStripMenuItem_Click", 1, "List of identified IP with ssh\n===============================================\n192.168.56.20:22\n")]
        [InlineData("checkAllServicesmultipleViewsToolStripMenuItem_Click", 6, "List of identified IP with mssql\n===============================================\n10.1.2.3:1433\n")]
        [InlineData("generateListOfKnownPortsToolStripMenuItem_Click", 1, "============= Service: mysql ==================\n3306\n")]
        [InlineData("generateLinksquickToolStripMenuItem_Click", 1, "\nhttp://192.168.56.10\n")]
        public void Job11_ServiceChecks(string handler, int views, string expected)
        {
            using (Session s = Loaded())
            {
                s.Click(handler);

                // An exact count, so a handler that opens one view more or fewer fails.
                Assert.Equal(views, s.TextViews.Count);
                Assert.Contains(expected, s.LastText);
            }
        }
    }
}
