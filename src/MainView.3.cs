/*
 * Loads scan and log reports of several formats into the form's shared report table, exports that
 * table to CSV, and builds text summaries from what the grid currently shows. Each loader passes
 * dTableReportItem, hostsStatistics_table and the shared parser_options list to a parser. It then
 * wraps the filled table in a new DataView stored in dataview_results, clears the grid's columns,
 * binds the view and calls DoFinishLoading, in that order. Loaders return 0 on success and 1 on
 * failure, and show the error in a message box. The summary handlers read HostIP values through
 * dataview_results.ToTable(), so they see only rows that pass the view's current filter, and they
 * show their text through a TextView handed to ShowTextView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;





namespace NessusFilter
{
    public partial class MainView : Form
    {

        private void filterThisHostNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the column name to applyFilterFromColumnName, which does the filtering; this
            // handler adds nothing of its own.
            applyFilterFromColumnName("HostName");
        }

        private void writeTableToCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export always goes to this fixed path. A failure, such as a missing
                // directory, is shown to the user.
                CreateCSVFile(dTableReportItem, @"c:\tmp\a.csv");
            }
            catch (Exception ex){
                // Only the exception message is shown here, not the full exception text that the
                // loaders below display.
                MessageBox.Show(ex.Message);
            }
        }








        /// <summary>
        /// Values are written in double quotes, with inner quotes doubled, so a field that contains
        /// a comma or a newline keeps its column.
        /// </summary>
        public void CreateCSVFile(DataTable dt, string strFilePath)
        {
            #region Export Grid to CSV
            // Create the CSV file to which grid data will be exported.
            StreamWriter sw = new StreamWriter(strFilePath, false);
            // First we will write the headers.
            int iColCount = dt.Columns.Count;
            // The header line writes each column object's text without quotes, with commas only
            // between columns and no trailing comma; columns A, B and C give A,B,C.
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dt.Columns[i]);
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }
            // Using the writer's own NewLine keeps the header break and the row breaks identical.
            sw.Write(sw.NewLine);

            // Now write all the rows.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    // A DBNull value writes nothing, so it comes out as an empty unquoted field,
                    // while an empty string comes out as two quotes; a row of "a", DBNull and b"c
                    // is written as "a",,"b""c".
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write("\"" + dr[i].ToString().Replace("\"", "\"\"") + "\"");
                    }
                    // This is the same separator rule as the header, so every row has exactly
                    // iColCount - 1 commas whatever its values, and the columns line up with the
                    // header.
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            // Closing flushes buffered text to disk; the writer was opened with append set to
            // false, so an existing file at the path is overwritten, not extended.
            sw.Close();
            #endregion
        }




        void openNmapAsPingScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The option is in the shared list only for the duration of the multi-select open, so
            // parsers reached from that call see load_all_ip_up and later loads that pass
            // parser_options do not.
            parser_options.Add("load_all_ip_up");
            // Everything this call loads is parsed while the option is present.
            openNessusOrNmapReport_multiselect();
            parser_options.Remove("load_all_ip_up");
        }

        void generateRiskierIPListToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ArrayList ipList = new ArrayList();
            // ToTable copies only the rows visible through dataview_results, so the list follows
            // the grid's current filter; rows with a null HostIP are dropped and Distinct keeps
            // each address once, in first-seen order.
            var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("HostIP").ToString()).Distinct();
            ipList.AddRange(ipListResult.ToArray());
            TextView textView = new TextView();
            textView.SetTextViewTitle("Riskier IP list");
            // Addresses are joined with the platform newline, one per line, before the view is
            // shown.
            textView.SetTextViewText(string.Join(Environment.NewLine, ipList.ToArray()));
            ShowTextView(textView);
        }




        /// <summary>
        /// Parses a Windows event file into the shared report and host statistics tables, then
        /// rebinds the grid. Returns 0 after the finishing step, or 1 after showing the full
        /// exception text, including its stack trace.
        /// </summary>
        int loadWindowsEventFile(string filepath)
        {
            try
            {
                WindowsEventParser winevparser = new WindowsEventParser();
                // Parsing finishes before the view is rebuilt, so the new DataView sees the rows
                // the parser produced.
                winevparser.LoadFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                // A fresh DataView replaces dataview_results; the summary handlers below read from
                // this field, so they follow the most recent load and start with no view filter.
                dataview_results = new DataView(dTableReportItem);           
                // Clearing the columns before binding makes the grid build its columns from the
                // new view instead of keeping those from a previous binding.
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                // DoFinishLoading runs only on success; an exception in parsing or binding skips
                // it and falls through to return 1.
                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 1;

        }
        /// <summary>
        /// Same parse, rebind and finish sequence as loadWindowsEventFile, using
        /// OpenvasParser.LoadXMLFile; here the failure return sits inside the catch, giving 0 on
        /// success and 1 on any exception.
        /// </summary>
        int loadOpenvasXMLFile(string filepath)
        {
            try
            {
                OpenvasParser OVparser = new OpenvasParser();
                OVparser.LoadXMLFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return 1;
            }
            }
        /// <summary>
        /// Loads a file through a background worker while a modal progress dialog is shown, then
        /// rebinds the grid. When worker is null, backgroundWorker_ProgressBar_Nmap is used, and
        /// the file path goes in as the worker argument. Returns 1 when either loading error flag
        /// is set after the run, otherwise 0.
        /// </summary>
        int loadNiktoXMLFile(string XMLFileName, BackgroundWorker worker = null)
        {
            int function_return = 0;
            _pg = new ProgressBar();
            _pg.StartPosition = FormStartPosition.CenterScreen;
            // The dialog title shows only the file name, not the full path.
            _pg.SetProgressBarBoxTitle(Path.GetFileName(XMLFileName));

            // The grid is unbound before the worker starts, so it holds no binding while the
            // worker runs.
            dataGridView1.DataSource = null;

            (worker ?? backgroundWorker_ProgressBar_Nmap).RunWorkerAsync(XMLFileName);
            // ShowDialog blocks this method until the progress dialog closes, so the rebinding
            // below runs only afterwards; RunWorkerAsync throws InvalidOperationException if the
            // chosen worker is already busy.
            _pg.ShowDialog();

            // The table is rebound even when loading failed, so any rows read before an error
            // still appear.
            dataview_results = new DataView(dTableReportItem);
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = dataview_results;
            // The title update and DoFinishLoading happen only when the table has rows; an empty
            // result is still bound but leaves the title unchanged.
            if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
            {
                if (!Text.Contains(Path.GetFileName(XMLFileName)))
                {
                    // The name is appended once, after a " | " separator, and only while title
                    // length plus name length stays below maxLengthOfTitleString; with a limit of
                    // 100 and a 9-character name, the title must be under 91 characters.
                    if (Text.Length + Path.GetFileName(XMLFileName).Length < maxLengthOfTitleString)
                    {
                        Text = Text + " | " + Path.GetFileName(XMLFileName);
                    }
                }
                DoFinishLoading();
            }

            // The flags are read after the dialog closes; either nonzero flag shows one generic
            // message and makes the return 1, even though the grid was already rebound.
            if (nmapFileLoadingError != 0 || nessusFileLoadingError != 0)
            {
                MessageBox.Show("File not completely loaded - Bad file type ?\n");
                function_return = 1;
            }
            // Every path through this method reaches this call, and the flags have already been
            // read before it runs.
            clearLoadingVariables();
            return function_return;
        }

        /// <summary>
        /// Same parse, rebind and finish sequence through DirbusterParser's XML entry point;
        /// returns 0 on success, or 1 after showing the exception.
        /// </summary>
        int loadDirbusterXMLFile(string filepath)
        {
            try
            {
                DirbusterParser dirbusterparser = new DirbusterParser();
                dirbusterparser.loadDirbusterXMLFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 1;
        }
        /// <summary>
        /// Text-file variant of the loader above: the same DirbusterParser type with its
        /// LoadTextFile entry point and the same return codes.
        /// </summary>
        int loadDirbusterFile(string filepath)
        {
            try
            {
                DirbusterParser dirbusterparser = new DirbusterParser();
                dirbusterparser.LoadTextFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 1;
        }

        /// <summary>
        /// Parses a text file with CrackmapexecParser into the shared tables and rebinds the grid;
        /// unlike loadNiktoXMLFile it runs on the calling thread with no progress dialog.
        /// </summary>
        int openCrackmapexecTextFile(string filepath)
        {
            try
            {
                CrackmapexecParser crackmapexecparser = new CrackmapexecParser();
                crackmapexecparser.loadTextFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 1;
        }

        /// <summary>
        /// Synchronous counterpart of loadNiktoXMLFile: NiktoParser fills the tables directly on
        /// this thread, no error flags are read, and any exception is shown and returns 1.
        /// </summary>
        int loadNiktoXMLFile_withoutLoadingBar(string filepath)
        {
            try
            {
                NiktoParser nkparser = new NiktoParser();
                nkparser.LoadXMLFile(filepath, dTableReportItem, hostsStatistics_table, null, parser_options);

                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;

                DoFinishLoading();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return 1;
            }
        }

        /// <summary>
        /// Lets the user pick a file, imports it with importCSVFindOutput and, when that succeeds,
        /// rebinds the grid and relabels the column headers.
        /// </summary>
        void openCSVFindOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog_loadNessusFile = new OpenFileDialog();
            openFileDialog_loadNessusFile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 makes "All files" the default choice.
            openFileDialog_loadNessusFile.FilterIndex = 2;
            openFileDialog_loadNessusFile.RestoreDirectory = true;

            if (openFileDialog_loadNessusFile.ShowDialog() == DialogResult.OK)
            {
                // A result of zero or less counts as success here; a positive result skips
                // rebinding and leaves the grid as it was.
                if (importCSVFindOutput(openFileDialog_loadNessusFile.FileName) <= 0)
                {
                    dataview_results = new DataView(dTableReportItem);
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = dataview_results;
                    if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                    {
                        // The title is replaced, not appended to; the length test adds the current
                        // title's length, not the new one's, to the full path length.
                        if (Text.Length + openFileDialog_loadNessusFile.FileName.Length < maxLengthOfTitleString)
                        {
                            // The title shows the full path, not just the file name as
                            // loadNiktoXMLFile does.
                            Text = "Nessie Viewer - " + openFileDialog_loadNessusFile.FileName;
                        }
                        DoFinishLoading();
                        // Headers are set after DoFinishLoading and only for the names listed;
                        // other columns keep their generated headers. The loop casts each column
                        // to DataGridViewTextBoxColumn, so a column of another type would throw
                        // InvalidCastException out of this handler.
                        foreach (DataGridViewTextBoxColumn c in dataGridView1.Columns)
                        {
                            switch (c.Name)
                            {

                                case "pluginID":
                                    // Each two-line header shows the scan field's meaning on its
                                    // first line and a second reading of the same column on the
                                    // next line.
                                    c.HeaderText = "ID\nDate (d/m/y)";
                                    break;

                                case "pluginName":
                                    c.HeaderText = "Plugin Name\nFile Name";
                                    break;

                                case "HostIP":
                                    c.HeaderText = "HostIP\nDate Time (Year / Month / Day  GMT+0)";
                                    break;

                                case "Port":
                                    c.HeaderText = "Port\nSize";
                                    break;

                                case "Service":
                                    c.HeaderText = "Service\nSize (Ko)";
                                    break;

                                // The same name-to-header mapping is repeated in the robocopy and
                                // openvpn handlers below, so a label changed here must be changed
                                // there too to keep the three views consistent.
                                case "operating-system":
                                    c.HeaderText = "OS";
                                    break;

                                case "HostName":
                                    c.HeaderText = "Host Name";
                                    break;

                                case "risk_factor":
                                    c.HeaderText = "Risk Factor";
                                    break;

                                case "exploitability_ease":
                                    c.HeaderText = "Exploitability";
                                    break;

                                case "exploit_available":
                                    c.HeaderText = "Exploit";
                                    break;

                                case "synopsis":
                                    c.HeaderText = "Synopsis";
                                    break;

                                case "description":
                                    c.HeaderText = "Description";
                                    break;

                                case "plugin_output":
                                    c.HeaderText = "Plugin output / Full Path";
                                    break;

                                case "solution":
                                    c.HeaderText = "Solution";
                                    break;

                                case "vuln_publication_date":
                                    c.HeaderText = "Vuln date";
                                    break;

                                case "see_also":
                                    c.HeaderText = "See also";
                                    break;

                                case "cvss_base_score":
                                    c.HeaderText = "CVSS base";
                                    break;

                                case "severity":
                                    c.HeaderText = "Severity";
                                    break;

                                case "cvss_vector":
                                    c.HeaderText = "CVSS Vector";
                                    break;

                                case "cve":
                                    c.HeaderText = "CVE Number";
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pick, import, rebind and relabel sequence as the find-output handler, using
        /// importRobocopyOutput, with preset filter texts added.
        /// </summary>
        void openRobocopyLogfile()
        {
            OpenFileDialog openFileDialog_loadNessusFile = new OpenFileDialog();
            openFileDialog_loadNessusFile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog_loadNessusFile.FilterIndex = 2;
            openFileDialog_loadNessusFile.RestoreDirectory = true;

            if (openFileDialog_loadNessusFile.ShowDialog() == DialogResult.OK)
            {
                // Zero or less counts as success, as in the handler above.
                if (importRobocopyOutput(openFileDialog_loadNessusFile.FileName) <= 0)
                {
                    dataview_results = new DataView(dTableReportItem);
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = dataview_results;
                    if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                    {
                        if (Text.Length + openFileDialog_loadNessusFile.FileName.Length < maxLengthOfTitleString)
                        {
                            Text = "Nessie Viewer - " + openFileDialog_loadNessusFile.FileName;
                        }
                        // The three filter boxes are filled before DoFinishLoading runs, so they
                        // already hold these patterns when it does; they replace whatever the user
                        // had typed.
                        filterPort_textBox.Text= "*g,*m,*";
                        filterPluginID_textBox.Text = "***/*****";
                        filterHost_textBox.Text = "**";

                        DoFinishLoading();
                        // Same header mapping as in the find-output handler.
                        foreach (DataGridViewTextBoxColumn c in dataGridView1.Columns)
                        {
                            switch (c.Name)
                            {

                                case "pluginID":
                                    c.HeaderText = "ID\nDate (d/m/y)";
                                    break;

                                case "pluginName":
                                    c.HeaderText = "Plugin Name\nFile Name";
                                    break;

                                case "HostIP":
                                    c.HeaderText = "HostIP\nDate Time (Year / Month / Day  GMT+0)";
                                    break;

                                case "Port":
                                    c.HeaderText = "Port\nSize";
                                    break;

                                case "Service":
                                    c.HeaderText = "Service\nSize (Ko)";
                                    break;

                                case "operating-system":
                                    c.HeaderText = "OS";
                                    break;

                                case "HostName":
                                    c.HeaderText = "Host Name";
                                    break;

                                case "risk_factor":
                                    c.HeaderText = "Risk Factor";
                                    break;

                                case "exploitability_ease":
                                    c.HeaderText = "Exploitability";
                                    break;

                                case "exploit_available":
                                    c.HeaderText = "Exploit";
                                    break;

                                case "synopsis":
                                    c.HeaderText = "Synopsis";
                                    break;

                                case "description":
                                    c.HeaderText = "Description";
                                    break;

                                case "plugin_output":
                                    c.HeaderText = "Plugin output / Full Path";
                                    break;

                                case "solution":
                                    c.HeaderText = "Solution";
                                    break;

                                case "vuln_publication_date":
                                    c.HeaderText = "Vuln date";
                                    break;

                                case "see_also":
                                    c.HeaderText = "See also";
                                    break;

                                case "cvss_base_score":
                                    c.HeaderText = "CVSS base";
                                    break;

                                case "severity":
                                    c.HeaderText = "Severity";
                                    break;

                                case "cvss_vector":
                                    c.HeaderText = "CVSS Vector";
                                    break;

                                case "cve":
                                    c.HeaderText = "CVE Number";
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence for a file imported by importOpenvpnlogsOutput; the first dialog filter is
        /// csv files, but index 2 still makes All files the default.
        /// </summary>
        void openOpenvpnlogsfile()
        {
            OpenFileDialog openFileDialog_loadNessusFile = new OpenFileDialog();
            openFileDialog_loadNessusFile.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog_loadNessusFile.FilterIndex = 2;
            openFileDialog_loadNessusFile.RestoreDirectory = true;

            if (openFileDialog_loadNessusFile.ShowDialog() == DialogResult.OK)
            {
                // Zero or less counts as success, as in the two handlers above.
                if (importOpenvpnlogsOutput(openFileDialog_loadNessusFile.FileName) <= 0)
                {
                    dataview_results = new DataView(dTableReportItem);
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = dataview_results;
                    if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                    {
                        if (Text.Length + openFileDialog_loadNessusFile.FileName.Length < maxLengthOfTitleString)
                        {
                            Text = "Nessie Viewer - " + openFileDialog_loadNessusFile.FileName;
                        }
                        DoFinishLoading();
                        foreach (DataGridViewTextBoxColumn c in dataGridView1.Columns)
                        {
                            switch (c.Name)
                            {

                                case "pluginID":
                                    c.HeaderText = "ID\nDate (d/m/y)";
                                    break;

                                case "pluginName":
                                    c.HeaderText = "Plugin Name\nFile Name";
                                    break;

                                case "HostIP":
                                    c.HeaderText = "HostIP\nDate Time (Year / Month / Day  GMT+0)";
                                    break;

                                case "Port":
                                    c.HeaderText = "Port\nSize";
                                    break;

                                case "Service":
                                    c.HeaderText = "Service\nSize (Ko)";
                                    break;

                                case "operating-system":
                                    c.HeaderText = "OS";
                                    break;

                                case "HostName":
                                    c.HeaderText = "Host Name";
                                    break;

                                case "risk_factor":
                                    c.HeaderText = "Risk Factor";
                                    break;

                                case "exploitability_ease":
                                    c.HeaderText = "Exploitability";
                                    break;

                                case "exploit_available":
                                    c.HeaderText = "Exploit";
                                    break;

                                case "synopsis":
                                    c.HeaderText = "Synopsis";
                                    break;

                                case "description":
                                    c.HeaderText = "Description";
                                    break;

                                case "plugin_output":
                                    c.HeaderText = "Plugin output / Full Path";
                                    break;

                                case "solution":
                                    c.HeaderText = "Solution";
                                    break;

                                case "vuln_publication_date":
                                    c.HeaderText = "Vuln date";
                                    break;

                                case "see_also":
                                    c.HeaderText = "See also";
                                    break;

                                case "cvss_base_score":
                                    c.HeaderText = "CVSS base";
                                    break;

                                case "severity":
                                    c.HeaderText = "Severity";
                                    break;

                                case "cvss_vector":
                                    c.HeaderText = "CVSS Vector";
                                    break;

                                case "cve":
                                    c.HeaderText = "CVE Number";
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }
        // Menu
        void importRobocopyLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openRobocopyLogfile();
        }
        void getAllOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the distinct values of the plugin_output column through the shared helper.
            showListOfDistinctItems("plugin_output");
        }
        void interestingFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of these handlers only replaces the plugin output filter text with one list
            // joined by commas; they do not apply the filter themselves.
            filterPluginOutput_textBox.Text = String.Join(",", interrestingFiles);
        }
        void officeFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", officeFiles);
        }
        void imageFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", imgFiles);
        }
        void videoFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", videoFiles);
        }
        void musicFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", musicFiles);
        }
        void encryptedFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", encryptedFiles);
        }
        void backupFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", backupFiles);
        }
        void executableFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filterPluginOutput_textBox.Text = String.Join(",", executableFiles);
        }
        void removeKnownSharesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The known share directory list goes into the same box and replaces any extension
            // list set by the handlers above.
            filterPluginOutput_textBox.Text = String.Join(",", knownSharesDirectories);
        }

        /// <summary>
        /// Counts the distinct visible dotted addresses in each /24 subnet and shows one
        /// subnet|count line per subnet.
        /// </summary>
        void numberOfIPBy24NetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //IP list
                var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("HostIP").ToString()).Distinct();

                //Dictionnary // Map<subnet, count>
                StringBuilder sb = new StringBuilder();
                
                Dictionary<string, int> ipDict = new Dictionary<string, int>();
                string currentSubnet = "";
                foreach (string ipResultString in ipListResult.ToArray().Distinct())
                {
                    // Values with no dot are skipped, because LastIndexOf would return -1 and the
                    // Substring call below would throw.
                    if (!ipResultString.Contains('.'))
                    {
                        continue;
                    }
                    currentSubnet = ipResultString.Substring(0, ipResultString.LastIndexOf('.')) + ".0/24";
                    if (ipDict.ContainsKey(currentSubnet))
                    {
                        //Add Result to subnet
                        ipDict[currentSubnet] = ipDict[currentSubnet] + 1;
                    }
                    else
                    {
                        // add first Result to subnetwork
                        ipDict.Add(currentSubnet, 1);
                    }
                }
                //Show in text format the result
                TextView messageBox_detailled = new TextView();
                messageBox_detailled.SetTextViewTitle("List of subnetworks (/24) and number of IP identified on the subnet:");
                // A header line comes first, then one line per subnet.
                sb.AppendLine("<List of subnets /24>|<number of IP in the subnet>");
                foreach (KeyValuePair<string, int> kvp in ipDict)
                {
                    sb.AppendLine(kvp.Key + "|" + kvp.Value.ToString());
                }
                messageBox_detailled.SetTextViewText(sb.ToString());
                ShowTextView(messageBox_detailled);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing HostIP column, is shown as a message instead of a
                // text view.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Groups the distinct visible dotted addresses by /24 subnet and shows each subnet with
        /// its address count and its addresses.
        /// </summary>
        void listOfIPBy24NetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //IP list
                var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("HostIP").ToString()).Distinct();

                //Dictionnary // Map<subnet, IP list>
                StringBuilder sb = new StringBuilder();
                Dictionary<string, List<string>> ipDict = new Dictionary<string, List<string>>();
                string currentSubnet = "";
                foreach (string ipResultString in ipListResult.ToArray().Distinct())
                {
                    if (ipResultString.Contains('.')){
                        // The subnet key is built the same way as in the counting handler above.
                        currentSubnet = ipResultString.Substring(0, ipResultString.LastIndexOf('.')) + ".0/24";
                        if (ipDict.ContainsKey(currentSubnet))
                        {
                            //Add Result to subnet
                            if (!ipDict[currentSubnet].Contains(ipResultString))
                            {
                                ipDict[currentSubnet].Add(ipResultString);
                            }
                        }
                        else
                        {
                            // add first Result to subnetwork
                            ipDict.Add(currentSubnet, new List<string> {ipResultString});
                        }
                    }
                }
                //Show in text format the result
                TextView messageBox_detailled = new TextView();
                messageBox_detailled.SetTextViewTitle("<subnet>|<count of ip>|<IP,IP2,...> - List of subnetworks (/24) and IP list");
                sb.AppendLine("<subnet>|<count of ip>|<IP list in subnet separated by ','>");
                foreach (KeyValuePair<string, List<string>> kvp in ipDict)
                {
                    sb.AppendLine(kvp.Key + "|" + kvp.Value.Count.ToString() + "|" + String.Join(";", kvp.Value.ToArray()));
                }
                messageBox_detailled.SetTextViewText(sb.ToString());
                ShowTextView(messageBox_detailled);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        void uniqueIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lists each /24 subnet once, in order of first appearance; the list and the builder grow
        /// together, so the text holds one line per subnet.
        /// </summary>
        void listOf24SubnetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //IP list
                var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("HostIP").ToString()).Distinct();

                StringBuilder sb = new StringBuilder();
                List<string> ipDict = new List<string>();
                string currentSubnet = "";
                foreach (string ipResultString in ipListResult.ToArray().Distinct())
                {
                    if (!ipResultString.Contains('.'))
                    {
                        continue;
                    }
                    currentSubnet = ipResultString.Substring(0, ipResultString.LastIndexOf('.')) + ".0/24";
                    // List.Contains scans linearly, so the cost grows with the number of subnets
                    // times the number of addresses.
                    if (!ipDict.Contains(currentSubnet))
                    {
                        ipDict.Add(currentSubnet);
                        sb.AppendLine(currentSubnet);
                    }
                }
                //Show in text format the result
                TextView messageBox_detailled = new TextView();
                messageBox_detailled.SetTextViewTitle("List of subnetwork (/24):");
                
                messageBox_detailled.SetTextViewText(sb.ToString());
                ShowTextView(messageBox_detailled);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Maps each visible dotted address to its distinct ports and shows IP|port count|ports.
        /// Distinct on the anonymous type compares HostIP and Port by value, so each pair appears
        /// once; a row with a null Port makes ToString throw, which the catch turns into a message
        /// box with no list.
        /// </summary>
        void listOfUniqueIPWithPortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //IP list
                var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => new { HostIP = p.Field<string>("HostIP").ToString(), Port = p.Field<string>("Port").ToString() }).Distinct();
                //Dictionnary // Map<IP, ports>
                StringBuilder sb = new StringBuilder();
                Dictionary<string, List<string>> ipDict = new Dictionary<string, List<string>>();
                foreach (var ipResult in ipListResult)
                {
                    var ip = ipResult.HostIP;
                    var port = ipResult.Port;
                    // Only the address needs a dot; ports are compared as text, so two spellings
                    // of the same port count as two entries.
                    if (ip.Contains('.'))
                    {
                        if (ipDict.ContainsKey(ip))
                        {
                            if (!ipDict[ip].Contains(port))
                            {
                                ipDict[ip].Add(port);
                            }
                        }
                        else
                        {
                            ipDict.Add(ip, new List<string> { port });
                        }
                    }
                }
                //Show in text format the result
                TextView messageBox_detailled = new TextView();
                messageBox_detailled.SetTextViewTitle("<IP>|<count of ports>|<port1,port2,...> - List of ports by IP");
                sb.AppendLine("<IP>|<count of ports>|<Ports list in subnet separated by ';'>");
                foreach (KeyValuePair<string, List<string>> kvp in ipDict)
                {
                    sb.AppendLine(kvp.Key + "|" + kvp.Value.Count.ToString() + "|" + String.Join(";", kvp.Value.ToArray()));
                }
                messageBox_detailled.SetTextViewText(sb.ToString());
                ShowTextView(messageBox_detailled);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        void listStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        void numberOfEntriesByRiskToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        void tODOToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Scores each visible address from HostView's risk counts and shows one pipe-separated
        /// line per host with names, OS, score, counts, missing patches and open ports.
        /// </summary>
        void listOfIPAndRiskcustomToolStripMenuItem_Click(object sender, EventArgs e)
        {


            try
            {
                //IP list
                var ipListResult = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("HostIP").ToString()).Distinct();

                StringBuilder sb = new StringBuilder();
                //('Critical','High','Medium','Low','None','Informational')

                sb.AppendLine("IP|Hostnames Identified | Possible OS | Custom Criticality | Critical Risk Count|High Risk Count|Medium Risk Count|Low Risk Count|None Risk Count|Missing patches|Opened Ports List");

                // The score is a weighted sum: 1 critical, 2 high, 0 medium, 3 low and 4 none give
                // 100 + 100 + 0 + 60 + 20 = 280; the weights are local, so changing them affects
                // only this report.
                int RISK_CRITICAL_COEF = 100;
                int RISK_HIGH_COEF = 50;
                int RISK_MEDIUM_COEF = 30;
                int RISK_LOW_COEF = 20;
                int RISK_NONE_COEF = 5;

                int riskPowerLevel = 0;

                HostView host;

                foreach (string ipResultString in ipListResult.ToArray().Distinct())
                {
                    host = new HostView();
                    // HostView reads the full dTableReportItem for this address, not the filtered
                    // view, so counts include rows the current filter hides; only the choice of
                    // addresses follows the filter.
                    host.SetDataTable(dTableReportItem, ipResultString);
                    riskPowerLevel = host.riskCriticalCount * RISK_CRITICAL_COEF + host.riskHighCount * RISK_HIGH_COEF + host.riskMediumCount * RISK_MEDIUM_COEF + host.riskLowCount * RISK_LOW_COEF + host.riskNoneCount * RISK_NONE_COEF;
                    // Host names lose only CRLF pairs, while OS text loses every CR and LF
                    // separately; a null missing patches value becomes an empty field.
                    sb.AppendLine(ipResultString.Trim() + '|' + host.HostNamesListPossible.ToString().Trim().Replace("\r\n", String.Empty) + "|" + host.HostOSPossible.ToString().Trim().Replace("\r", String.Empty).Replace("\n", String.Empty) + "|" + riskPowerLevel.ToString() + "|" + host.riskCriticalCount + "|" + host.riskHighCount + "|" + host.riskMediumCount + "|" + host.riskLowCount + "|" + host.riskNoneCount + '|' + (host.missingWindowsPatches_string!=null? host.missingWindowsPatches_string.ToString():String.Empty) + '|' + host.openPortsIdentified_string);
                }
                // Unlike the other summaries, this view gets no title.
                TextView tv = new TextView();
                tv.SetTextViewText(sb.ToString());
                ShowTextView(tv);
            }
            catch (Exception ex)
            {
                // Errors go to the console only, so a failure here shows neither a dialog nor a
                // text view.
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
