/*
 * Drives the tool menus of a MainView through a Session: link generation, plugin parsing, the
 * configuration editors, plugin deletion, saving and loading the table, CSV and HTML export, text
 * views, options, network shares, event logs, view switching, and the XML and regexp windows. Most
 * tests start from Loaded, which has scan.nessus in the table, and read results from the text view
 * each command opens. Some steps change state shared across tests: the per-run user configuration
 * files, SMB connections, and the working directory. Each of those tests restores that state in a
 * finally block, which keeps the tests independent since they run one at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>Jobs 12 to 23 of JOBS.md, with the shipped configuration (config.np, config_regexp.np).</summary>
    public class ToolJobTests
    {
        /// <summary>
        /// The session comes back undisposed, so the caller must dispose it with using to close its
        /// windows and check its messages.
        /// </summary>
        static Session Loaded()
        {
            Session s = new Session();
            s.Load(TS.Sample("scan.nessus"));
            return s;
        }

        /// <summary>
        /// Removing CR and empty lines lets texts compare line by line whatever their line endings
        /// and trailing newline.
        /// </summary>
        static string[] Lines(string text) => text.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>The distinct values of the "key = value" lines of a data file shipped beside the program.</summary>
        static string[] Shipped(string file, string key) =>
            File.ReadAllLines(Path.Combine(TS.Out, file)).Where(l => l.StartsWith(key + " =")).Select(l => l.Substring(l.IndexOf('=') + 1).Trim()).Distinct().ToArray();

        [Fact]
        public void Job12_GenerateLinks_ByType_FromTheDynamicMenu_AndClickOne()
        {
            using (Session s = Loaded())
            {
                s.Click("generateHttpLinksToolStripMenuItem_Click");
                // Only one host of the sample has port 80, so it gives the single http link.
                Assert.Equal(new[] { "http://192.168.56.10:80" }, Lines(s.LastText));

                ToolStripMenuItem menu = s.Field<ToolStripMenuItem>("generateLinksDynamicToolStripMenuItem");
                s.Click("generateLinksDynamicToolStripMenuItem_DropDownOpened");
                // The dynamic menu has one item per distinct Link Type of the shipped config.np,
                // in file order, so editing that file changes this expectation.
                Assert.Equal(Shipped("config.np", "Link Type").Select(t => "Generate links - " + t), menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Generate links - ssh").PerformClick();
                Assert.Equal(new[] { "ssh://192.168.56.20:22" }, Lines(s.LastText));

                // SMB links come from the ports and from the share lists of the plugin outputs.
                s.Click("generateSmbLinksToolStripMenuItem_Click");
                TextView links = s.TextViews.Last();
                // The SMB link list starts with a warning line before the links.
                Assert.StartsWith("### Warning - All SMB sessions with corresponding host will be closed", TS.Text(links));
                Assert.Contains("smb://10.1.2.3:445", Lines(TS.Text(links)));
                Assert.Contains("smb://192.168.56.10/ADMIN$", Lines(TS.Text(links)));

                // config.np opens a session on the host before running its program; the mpr.dll
                // stand-in records it (whether the program is installed or not).
                Func<string[]> sessions = () => new EnumOpenedNetworkRessources().DoEnumOpenedShares().Where(n => n.Contains("10.1.2.3")).ToArray();
                Assert.Empty(sessions());
                // The handler is called directly with the link text, as the text box would call it
                // on a click.
                TS.Call(links, "TextView_txbox_LinkClicked", null, new LinkClickedEventArgs("smb://10.1.2.3:445"));
                // The link opens asynchronously, and the status bar shows "Opening link" until it
                // is done; WaitFor pumps messages meanwhile so that completion can run.
                TS.WaitFor(() => !links.statusBarText.StartsWith("Opening link"));
                // Exactly one session to the host must exist, and it is deleted so later tests
                // start without it.
                string opened = Assert.Single(sessions());
                new NetworkShare().DeleteSMBConnection(opened);
            }
        }

        [Fact]
        public void Job12_GenerateLinks_AStyledTypeLinksTheSharesOfThePluginOutput()
        {
            // With a single section whose type is share, bound to plugin 10396 with smb output
            // parsing, the dynamic menu has exactly one item.
            ConfigTests.WithConfig("config.np", "[section]\nLink Type = share\nPlugin ID conditions = 10396\nParse plugin output style = smb\n", () =>
            {
                using (Session s = Loaded())
                {
                    s.Click("generateLinksDynamicToolStripMenuItem_DropDownOpened");
                    s.Field<ToolStripMenuItem>("generateLinksDynamicToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single().PerformClick();
                    // Each share in the plugin output gives one link, with the port after the
                    // share and the access rights in parentheses.
                    Assert.Equal(new[] { "share://10.1.2.3/public:445 (readable)", "share://10.1.2.3/backup:445 (readable,writable)" }, Lines(s.LastText));
                }
            });
        }

        [Fact]
        public void Job12_SmbLink_CancelsOnlyTheSessionsOfItsOwnHost()
        {
            NetworkShare share = new NetworkShare();
            string[] links = { @"\\10.0.0.12\c$", @"\\10.0.0.150\data", @"\\10.0.0.1\c$" };
            try
            {
                foreach (string link in links)
                    Assert.Equal(0, share.ConnectToSmbLink(link, null, null));
                // All three sessions are still listed, in the order they were opened.
                Assert.Equal(links, new EnumOpenedNetworkRessources().DoEnumOpenedShares().Where(n => n.StartsWith(@"\\10.0.0.1")));
            }
            finally
            {
                // All three connections are deleted even when an assertion fails, so no session
                // outlives the test.
                foreach (string link in links)
                    share.DeleteSMBConnection(link);
            }
        }

        [Fact]
        public void Job13_ParsePlugins_TitlesFromTheConfigurationAndTheirResults()
        {
            using (Session s = Loaded())
            {
                ToolStripMenuItem menu = s.Field<ToolStripMenuItem>("parsePluginsToolStripMenuItem");
                s.Click("parsePluginsToolStripMenuItem_DropDownOpening");
                // The menu lists the distinct Title values of the shipped config_regexp.np, in
                // file order.
                Assert.Equal(Shipped("config_regexp.np", "Title"), menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // The indexer looks an item up by its Name, so each item is named after its title.
                menu.DropDownItems["SMB shares"].PerformClick();
                Assert.Equal(new[] { "smb://192.168.56.10/ADMIN$", "smb://192.168.56.10/C$", "smb://192.168.56.10/IPC$", "smb://192.168.56.10/public", "smb://10.1.2.3/public (readable)", "smb://10.1.2.3/backup (readable,writable)" }, Lines(s.LastText));
                // The view's title gives the parser's title and the count of its result lines, six
                // here.
                Assert.Equal("SMB shares parser  (6)", s.TextViews.Last().Text);
            }
        }

        [Fact]
        public void Job14_EditTheConfigurationFiles_InATextView()
        {
            // This is the per-run user copy; its text is kept so it can be written back
            // afterwards.
            string links = Path.Combine(TS.UserConfigDir, "config.np");
            string shipped = File.ReadAllText(links);
            using (Session s = new Session())
            {
                s.Click("parsePluginsConfigurationToolStripMenuItem_Click");
                Assert.Equal(Path.Combine(TS.UserConfigDir, "config_regexp.np"), s.TextViews.Last().Text);
                // The user copy was made from the shipped file when the run started, so the two
                // have the same lines.
                Assert.Equal(Lines(File.ReadAllText(Path.Combine(TS.Out, "config_regexp.np"))), Lines(s.LastText));

                s.Click("createLinksConfigurationToolStripMenuItem_Click");
                TextView editor = s.TextViews.Last();
                Assert.Equal(links, editor.Text);
                Assert.Equal(Lines(shipped), Lines(TS.Text(editor)));
                try
                {
                    // The appended section adds an rdp link type, and saving from the editor
                    // writes it to the user copy, where ManageLinks then finds it.
                    TS.Get<RichTextBox>(editor, "TextView_txbox").AppendText("\n[section]\nLink Type = rdp\nPort conditions = 3389\n");
                    TS.Click(editor, "saveToolStripMenuItem_Click");
                    Assert.Contains("rdp", new ManageLinks().GetAllLinkTypes().Cast<string>());
                }
                finally
                {
                    // Writing back the shipped text keeps the rdp type out of later tests, such as
                    // the one that compares the dynamic menu with the shipped file.
                    File.WriteAllText(links, shipped);
                }
            }
        }

        [Fact]
        public void Job15_DeletePluginIDs_FromTheBoxAndFromAFile()
        {
            using (Session s = Loaded())
            {
                s.Field<ToolStripTextBox>("deletePlugins_toolStripTextBox").Text = "10395,10107";
                // Pressing Return in the box deletes every plugin ID listed in it, separated by
                // commas.
                TS.Call(s.Mv, "deletePlugins_toolStripTextBox_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "35362", "90317", "10719", "22073", "10396", "10144" }, s.Column("pluginID"));

                // The ID file may separate IDs with newlines or commas, and the IDs it lists are
                // removed from what is left.
                s.FileAnswers.Enqueue(TS.Write(TS.TempDir(), "ids.txt", "90317\n10719,22073\n"));
                s.Click("deletePluginsFromAFileToolStripMenuItem_Click");
                Assert.Equal(new[] { "35362", "10396", "10144" }, s.Column("pluginID"));
            }
        }

        [Fact]
        public void Job16_SaveTheFilteredTable_LoadItBack_WriteCsv_Clear()
        {
            string dir = TS.TempDir();
            string saved = Path.Combine(dir, "saved.nxml");
            string csv = Path.Combine(dir, "table.csv");
            using (Session s = Loaded())
            {
                // Setting the host filter first means the saved file holds only that host's rows,
                // which the second session loads back.
                s.Field<TextBox>("filterHost_textBox").Text = "10.1.2.3";
                s.FileAnswers.Enqueue(saved);
                s.Click("saveTableToolStripMenuItem_Click");
                Assert.Equal(new[] { "File saved" }, s.TakeMessages());

                // The menu writes to the fixed path c:\tmp\a.csv, under Mono a c:/tmp folder of the
                // working directory, missing (reported): this is the writer it calls, on its table.
                s.Table.Rows[0]["solution"] = "Apply \"MS09-001\", then reboot.";
                s.Mv.CreateCSVFile(s.Table, csv);
                List<List<string>> written = ReadCsv(File.ReadAllText(csv));
                // The header record holds the column names in columnsName order.
                Assert.Equal(new NessusParser().columnsName, written[0]);
                // Each following record must equal its row's values as strings, in table order.
                Assert.Equal(s.Table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString())), written.Skip(1));
                s.Click("writeTableToCSVFileToolStripMenuItem_Click");
                // Exactly one message box appears, whatever its text.
                Assert.Single(s.TakeMessages());

                // The clear command asks for confirmation, and answering Yes lets it proceed.
                s.MessageAnswer = "Yes";
                s.Click("clearTableToolStripMenuItem_Click");
                Assert.Equal(new[] { "This will clear the entire list and search filters. Do you want to proceed ?" }, s.TakeMessages());
                Assert.Equal(0, s.Table.Rows.Count);
                // Clearing also resets the window title and empties the filter boxes.
                Assert.Equal("Nessie Viewer", s.Mv.Text);
                Assert.Equal("", s.Field<TextBox>("filterHost_textBox").Text);
            }
            using (Session s = new Session())
            {
                s.FileAnswers.Enqueue(saved);
                s.Click("loadTableToolStripMenuItem_Click");
                // The second session loads the saved file, which holds only the three filtered
                // rows.
                Assert.Equal(new[] { "22073", "10396", "10144" }, s.Column("pluginID"));
                Assert.Equal("Microsoft Windows Server 2012", s.Column("operating-system")[0]);
                s.Click("generateOpenPortsToolStripMenuItem_Click");
                // The line reads "host (count of ports) | ports separated by commas".
                Assert.Equal("10.1.2.3 (3) | 1433,1521,445", Lines(s.LastText).Single());
            }
        }

        /// <summary>The records of a CSV text whose quoted fields may hold commas, line breaks and doubled quotes.</summary>
        static List<List<string>> ReadCsv(string text)
        {
            // Inside a quoted field, a doubled quote adds one quote; a lone quote toggles quoting;
            // outside quotes, a comma ends a field and a newline ends both the field and the
            // record. For example, a,"b ""c"", d" followed by a newline gives the fields a and b
            // "c", d. A last record without a trailing newline is not returned.
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            string field = "";
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (quoted && text[i] == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    field += text[++i];
                else if (text[i] == '"')
                    quoted = !quoted;
                else if (quoted || (text[i] != ',' && text[i] != '\n'))
                    field += text[i];
                else
                {
                    record.Add(field);
                    field = "";
                    if (text[i] == '\n')
                    {
                        records.Add(record);
                        record = new List<string>();
                    }
                }
            }
            return records;
        }

        [Fact]
        public void Job17_HtmlReport_PageAndLibFolderWrittenWhereChosen()
        {
            string dir = TS.TempDir();
            using (Session s = Loaded())
            {
                // The save dialog gets the page path, and the lib folder is written into the same
                // folder.
                s.FileAnswers.Enqueue(Path.Combine(dir, "report.html"));
                s.Click("generateHTMLReportToolStripMenuItem_Click");
            }
            // The page is read after the session is disposed, once the report has been written.
            string page = File.ReadAllText(Path.Combine(dir, "report.html"));
            Assert.DoesNotContain("#-- REPLACE data3 here --#", page);
            // The data3 placeholder is replaced by one series per risk level, whose y value counts
            // findings of that level: 4 Information and 1 Critical here.
            Assert.Contains("var data3 = [{\"key\": \"Information\", \"color\": \"rgb(174, 199, 232)\", \"nonStackable\":false, \"values\": [{\"x\":\"current Scan\",\"y\":4}]}", page);
            Assert.Contains("{\"key\": \"Critical\", \"color\": \"black\", \"nonStackable\":false, \"values\": [{\"x\":\"current Scan\",\"y\":1}]}];", page);
            var libs = new[] { ("nv.d3.min.css", Properties.Resources.nvd3css), ("d3.js", Properties.Resources.d3js), ("nv.d3.min.js", Properties.Resources.nvd3js), ("stream_layers.js", Properties.Resources.stream_layersjs) };
            foreach (var (name, content) in libs)
            {
                Assert.Contains("\"lib/" + name + "\"", page);
                // Each library file under lib/ must equal its embedded resource, and the page must
                // refer to it by its relative path.
                Assert.Equal(content, File.ReadAllText(Path.Combine(dir, "lib", name)));
            }
            // This checks the version string of the embedded d3 library.
            Assert.Contains("version: \"3.5.17\"", Properties.Resources.d3js);
        }

        [Fact]
        public void Job18_TextView_OpenRemoveDuplicatesSaveAs()
        {
            string dir = TS.TempDir();
            // The text has a duplicate "b" line, so removing duplicates can be seen.
            string source = TS.Write(dir, "notes.txt", "b\na\nb\n");
            string target = Path.Combine(dir, "unique.txt");
            using (Session s = new Session())
            {
                s.Click("newTextBoxToolStripMenuItem_Click");
                TextView view = s.TextViews.Single();
                s.FileAnswers.Enqueue(source);
                TS.Click(view, "loadToolStripMenuItem_Click");
                TS.Click(view, "removeDuplicateLinesToolStripMenuItem_Click");
                s.FileAnswers.Enqueue(target);
                TS.Click(view, "saveAsToolStripMenuItem_Click");

                // The first occurrence of each line is kept in its original order, which gives b
                // then a.
                Assert.Equal(new[] { "b", "a" }, File.ReadAllLines(target));
                // After Save As, the view's title becomes the new file path.
                Assert.Equal(target, view.Text);
            }
        }

        [Fact]
        public void Job19_OptionsAboutAndHelp()
        {
            string about = null;
            using (Session s = Loaded())
            {
                // The options window is filled in and confirmed through its OK button, while the
                // about window only has its version text read before it is closed.
                s.OnDialog = form =>
                {
                    if (form is OptionsView)
                    {
                        TS.Get<TextBox>(form, "textBox_Login").Text = "bob";
                        TS.Get<RadioButton>(form, "radioButton_NullSession").Checked = true;
                        TS.Get<TextBox>(form, "textBox_Separator").Text = ";";
                        TS.Get<Button>(form, "buttonOK").PerformClick();
                    }
                    else if (form is AboutView)
                    {
                        about = TS.Get<Label>(form, "label_Version").Text;
                        form.Close();
                    }
                };
                s.Click("setOptionsToolStripMenuItem_Click");
                Assert.Equal("bob", s.Mv.SMBuserLoginOption);
                Assert.True(s.Mv.SMBuseNullSession_b);
                // Checking the null-session radio button unchecks the local-user one.
                Assert.False(s.Mv.SMBuseLocalUser_b);
                s.Click("generatePatchListToolStripMenuItem_Click");
                // The separator set in the options joins host and patch, with a space on each
                // side.
                Assert.Equal("192.168.56.10 ; MS09-001", s.LastText);

                s.Click("aboutNessusViewerToolStripMenuItem_Click");
                Assert.StartsWith("Version ", about);

                // Help opens the readme beside the executable, which under the test host is the
                // SDK's folder; the shipped readmes are beside NessusFilter.exe.
                s.Click("helpENToolStripMenuItem_Click");
                Assert.Equal(Path.Combine(Application.StartupPath, "readme_EN.txt"), s.TextViews.Last().Text);
                s.Click("helpFRToolStripMenuItem_Click");
                Assert.Equal(Path.Combine(Application.StartupPath, "readme_FR.txt"), s.TextViews.Last().Text);
            }
            // The shipped readmes beside the test output start with the program name.
            Assert.StartsWith("Nessie Viewer", File.ReadAllText(Path.Combine(TS.Out, "readme_EN.txt")));
            Assert.StartsWith("Nessie Viewer", File.ReadAllText(Path.Combine(TS.Out, "readme_FR.txt")));
        }

        [Fact]
        public void Job20_OpenedShares_ListsTheConnectedShares()
        {
            // The connection is made before the session starts, so the list the menu shows
            // includes it.
            Assert.Equal(0, new NetworkShare().ConnectToSmbLink(@"\\10.9.8.7\data", null, null));
            try
            {
                using (Session s = new Session())
                {
                    s.Click("enumOpenedSharesToolStripMenuItem_Click");
                    // The list window is looked up among all open forms by its title.
                    TextView list = Application.OpenForms.OfType<TextView>().Single(v => v.Text == "List of opened shares on local computer");
                    Assert.Contains(@"\\10.9.8.7\data", Lines(TS.Text(list)));
                }
            }
            finally
            {
                // The connection is deleted even on failure, so later share tests do not see it.
                new NetworkShare().DeleteSMBConnection(@"\\10.9.8.7\data");
            }
        }

        [Fact]
        public void Job21_WindowsEventLogs_WithoutTheScriptsNothingRuns()
        {
            // The scripts are looked up in modules\ of the working directory: an empty one here.
            string dir = TS.TempDir();
            // An empty .evtx file is enough here, since no script runs on it.
            string log = TS.Write(dir, "Security.evtx", "");
            string cwd = Environment.CurrentDirectory;
            // The working directory is process-wide, so it is set back in finally before other
            // tests run.
            Environment.CurrentDirectory = dir;
            try
            {
                using (Session s = new Session())
                {
                    s.FileAnswers.Enqueue(log);
                    s.Click("parseEventLogsFromDirectoryToolStripMenuItem_Click");
                    s.Click("localSecurityEventsLogsToolStripMenuItem_Click");
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            // Neither command wrote anything into the folder, and no output folder was made beside
            // it.
            Assert.Equal(new[] { "Security.evtx" }, Directory.GetFileSystemEntries(dir).Select(Path.GetFileName));
            Assert.False(Directory.Exists(dir + "_reportsOutput"));

            // The shipped scripts take (input, output folder, LogParser path), as the code passes them.
            foreach (string script in new[] { "extract_securityEvents_with_logparser.bat", "extract_securityEvents_with_logparser-localmachine.bat" })
            {
                string text = File.ReadAllText(Path.Combine(TS.Out, "modules", script));
                // The scripts read the input path, the output folder and the LogParser path as
                // arguments 1, 2 and 3.
                Assert.Contains("\"%~3\" -i:EVT -o:CSV", text);
                Assert.Contains("%~2", text);
                Assert.Contains("%~1", text);
            }
        }

        [Fact]
        public void Job22_Views_SwitchAndClose()
        {
            using (Session s = Loaded())
            {
                // Making this row current gives the host view its host.
                s.Select("HostIP", "192.168.56.20");
                s.Click("newTextBoxToolStripMenuItem_Click");
                // This opens a second text view holding the unique HostIP list.
                s.Click("getCurrentIpListToolStripMenuItem_Click");
                s.Click("openHostViewToolStripMenuItem_Click");
                TextView[] texts = s.TextViews.ToArray();
                HostView host = (HostView)s.Field<ArrayList>("hostViewFormsArray")[0];

                ToolStripMenuItem menu = s.Field<ToolStripMenuItem>("switchViewToolStripMenuItem");
                s.Click("switchViewToolStripMenuItem_DropDownOpening");
                // Items are numbered by position, with the text views first and the host views
                // after them, each shown with its title.
                Assert.Equal(new[] { "0 - Text View - Text View", "1 - Text View - List of unique HostIP", "2 - 192.168.56.20" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // The third item switches to the host view.
                menu.DropDownItems[2].PerformClick();

                // One view closed from the "Close all views" list leaves the lists.
                ToolStripMenuItem closeMenu = s.Field<ToolStripMenuItem>("closeAllOpenFormsToolStripMenuItem");
                s.Click("closeAllOpenFormsToolStripMenuItem_DropDownOpening");
                // Closing one text view from this list disposes it, and the switch list below is
                // renumbered without it.
                closeMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "TextView - List of unique HostIP").PerformClick();
                Assert.True(texts[1].IsDisposed);
                s.Click("switchViewToolStripMenuItem_DropDownOpening");
                Assert.Equal(new[] { "0 - Text View - Text View", "1 - 192.168.56.20" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                s.Click("closeAllTextViewToolStripMenuItem_Click");
                Assert.All(texts, v => Assert.True(v.IsDisposed));
                // Closing all text views leaves the host view open.
                Assert.False(host.IsDisposed);
                s.Click("closeAllHostViewToolStripMenuItem_Click");
                Assert.True(host.IsDisposed);
                s.Click("switchViewToolStripMenuItem_DropDownOpening");
                Assert.Equal("No opened view", menu.DropDownItems.Cast<ToolStripItem>().Single().Text);
                s.Click("closeAllOpenFormsToolStripMenuItem_DropDownOpening");
                // With no views left, each menu shows a single placeholder item.
                Assert.Equal("No opened text view", closeMenu.DropDownItems.Cast<ToolStripItem>().Single().Text);

                s.Click("newTextBoxToolStripMenuItem_Click");
                TextView last = s.TextViews.Single();
                // Close all also disposes a text view opened after the earlier closes.
                s.Click("closeAllOpenFormsToolStripMenuItem_Click");
                Assert.True(last.IsDisposed);
            }
        }

        [Fact]
        public void Job23_DisplayXml_RegexpWindow_Exit()
        {
            using (Session s = new Session())
            {
                // The XML window is not modal, so it is found among the open forms instead of
                // going through the responder.
                s.Click("importXmlFileInDatagridToolStripMenuItem_Click");
                DisplayXML xml = Application.OpenForms.OfType<DisplayXML>().Single();
                s.FileAnswers.Enqueue(TS.Sample("nmap.xml"));
                TS.Click(xml, "buttonOpen_Click");
                // The status gives the file name and the number of tables read.
                Assert.Matches(@"^nmap\.xml: \d+ table\(s\)$", TS.Get<Label>(xml, "label_Status").Text);
                // The grid shows the table named nmaprun.
                Assert.Equal("nmaprun", ((DataTable)TS.Get<DataGridView>(xml, "dataGridView_Xml").DataSource).TableName);

                s.Click("regexpWindowToolStripMenuItem_Click");
                OutputParserWindow regexp = Application.OpenForms.OfType<OutputParserWindow>().Single();
                TS.Get<TextBox>(regexp, "textBox_Text").Text = "ip=10.0.0.1 port=80\nip=10.0.0.2 port=22";
                TS.Get<TextBox>(regexp, "textBox_Regex").Text = @"ip=(\S+) port=(\d+)";
                TS.Click(regexp, "buttonParse_Click");
                // Each match gives its groups joined with " | ", followed by CRLF.
                Assert.Equal("10.0.0.1 | 80\r\n10.0.0.2 | 22\r\n", TS.Get<TextBox>(regexp, "textBox_Results").Text);

                IntPtr handle = s.Mv.Handle;
                s.Click("exitToolStripMenuItem_Click");
                // The exit command disposes the main window.
                Assert.True(s.Mv.IsDisposed);
            }
        }
    }
}
