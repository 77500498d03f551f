/*
 * Loads scan reports and tool output into one report table, shows the rows that pass the filter
 * boxes, and builds text summaries and link lists from the shown rows. A file goes through
 * openReportsFromPaths, the big-file loader or a folder load, then to openXMLFileFromFilePath or
 * openTXTCSVLOGFileFromFilePath, which try parser classes in turn and load with the first that
 * matches. DoFinishLoading rebuilds the host list, column list and suggestions and calls doFilter,
 * which copies the passing rows into a separate table that the grid is bound to. Menu handlers
 * read dataview_results, so they act on the shown rows, while deletions act on dTableReportItem
 * and then refilter. TextView and HostView windows are kept in lists so they can be closed
 * together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Linq;
using System.ComponentModel;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace NessusFilter
{
    public partial class MainView : Form
    {
        #region Main part: state, constructor and the shared loading and filtering steps

        /// <summary>
        /// Every loaded row, whatever its source. Once doFilter has run, the grid shows a filtered
        /// copy of this table, not the table itself. Loads and deletions work here and are then
        /// refiltered.
        /// </summary>
        DataTable dTableReportItem = new DataTable();
        /// <summary>
        /// One row per host, keyed by HostIP so a host can't appear twice; the Nessus worker fills
        /// it beside the report table.
        /// </summary>
        DataTable hostsStatistics_table = new DataTable();
        /// <summary>
        /// The view the grid is bound to. It starts on dTableReportItem and, after the first
        /// doFilter, is the default view of the filtered table, so every handler reading it sees
        /// only the shown rows.
        /// </summary>
        DataView dataview_results;
        /// <summary>
        /// Extra instructions for the next load: the two ping-scan flags that persist, and the
        /// big-file search text followed by its mode word, which clearLoadingVariables removes.
        /// </summary>
        List<string> parser_options = new List<string>();
        /// <summary>
        /// Open TextView windows, added by ShowTextView and removed again by each window's own
        /// FormClosed handler.
        /// </summary>
        ArrayList textViewFormsArray = new ArrayList();
        ArrayList hostViewFormsArray = new ArrayList();
        /// <summary>
        /// Progress window of the current load. It is null between loads because
        /// clearLoadingVariables disposes and clears it. np_NessusParsingEvent reads it without a
        /// null check, so it must exist while a Nessus file parses.
        /// </summary>
        ProgressBar _pg;
        int maxLengthOfTitleString = 200;
        /// <summary>
        /// Per-file error counters, set back to zero by clearLoadingVariables.
        /// </summary>
        int nmapFileLoadingError = 0;
        int nessusFileLoadingError = 0;
        /// <summary>
        /// Folder of the last file opened from a list of paths; the report dialogs open there next
        /// time.
        /// </summary>
        string lastDirectoryPath = "";
        /// <summary>
        /// Distinct non-empty host IPs in the order they were loaded, rebuilt by DoFinishLoading.
        /// The patch list walks hosts in this order.
        /// </summary>
        ArrayList IPList = new ArrayList();

        // The "do not load" plugin IDs are kept under the column they are compared with, so the
        // Nessus parser skips them on the next load.
        List<string> pluginsIDNotToAddOnLoadFile = new List<string>();
        /// <summary>
        /// Maps a column name to the values the Nessus parser must not load. The "pluginID" entry
        /// holds the same list object as pluginsIDNotToAddOnLoadFile, so that list is only cleared
        /// and refilled, never replaced, or the parser would stop seeing the edits.
        /// </summary>
        Dictionary<string, List<string>> nessus_DoNotLoadFilters_dict = new Dictionary<string, List<string>>();

        public string separatorOption = "|";
        /// <summary>
        /// Copied into each link window and plugin-output window as it is created. Changing this
        /// field later doesn't reach windows that are already open.
        /// </summary>
        public string SMBuserLoginOption = "";
        public string SMBuserPasswordOption = "";
        public bool SMBuseLocalUser_b = true;
        public bool SMBusesuppliedCredentials_b = false;
        public bool SMBaskForLogin_and_password_b = false;
        public bool SMBuseNullSession_b = false;

        /// <summary>
        /// Configuration file names and the per-user folder name, read once from the application
        /// settings when the form is built.
        /// </summary>
        string config_GenerateLinksFileName = Properties.Settings.Default.GenerateLinks_ConfigFileName;
        string config_PluginsParserRegexpFileName = Properties.Settings.Default.PluginsParserRegexp_ConfigFileName;
        string userAppNessusViewerSubDirectoryName = Properties.Settings.Default.UserApplicationSubdirectory;

        /// <summary>
        /// Maps a service name to its usual ports as one comma-separated string. "ms-sql" and
        /// "mssql" carry the same ports, and so do "cifs" and "smb".
        /// </summary>
        Dictionary<string, string> service_and_KnwonPort_list = new Dictionary<string, string>
        {
            { "www", "80,443,8000,8080,8443,8888" },
            { "oracle_tnslsnr", "1521,1526" },
            { "mssql", "1433,1434" },
            { "ms-sql", "1433,1434" },
            { "mysql", "3306" },
            { "cifs", "139,445" },
            { "epmap", "135" },
            { "smb", "139,445" },
            { "microsoft-ds", "445" }
        };

        /// <summary>
        /// Maps the same service names to a test hint. In a hint, &lt;ip&gt;, &lt;port&gt; and
        /// &lt;url&gt; mark where the target's own values go.
        /// </summary>
        Dictionary<string, string> service_and_howToTest = new Dictionary<string, string>
        {
            { "www", "Browse each URL, then scan it with nikto -h <url> and look for hidden directories." },
            { "oracle_tnslsnr", "Query the listener (tnscmd10g version -h <ip>) and guess the SIDs and default accounts." },
            { "mssql", "Try the sa account and default passwords with a SQL client on <ip>:<port>." },
            { "ms-sql", "Try the sa account and default passwords with a SQL client on <ip>:<port>." },
            { "mysql", "Try root with an empty password: mysql -h <ip> -P <port> -u root" },
            { "cifs", "List the shares with a null session: smbclient -L //<ip> -N" },
            { "epmap", "List the RPC endpoints: rpcdump.py <ip>" },
            { "smb", "List the shares with a null session: smbclient -L //<ip> -N" },
            { "microsoft-ds", "List the shares with a null session: smbclient -L //<ip> -N" }
        };

        // Filter presets: terms for the plugin output box.
        string[] interrestingFiles = { "password", "passwd", "login", "credential", ".kdbx", ".pem", ".key", ".ovpn", ".rdp", "web.config", "unattend.xml", ".ps1", ".vbs" };
        /// <summary>
        /// Like the list above, doFilter matches each entry as a plain substring, so ".doc" also
        /// matches ".docx" and ".ppt" matches ".pptx". The order within an array doesn't matter.
        /// </summary>
        string[] officeFiles = { ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx", ".pdf", ".odt", ".ods", ".rtf" };
        string[] imgFiles = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff", ".svg" };
        string[] videoFiles = { ".avi", ".mp4", ".mkv", ".mov", ".wmv", ".mpg", ".mpeg", ".flv" };
        string[] musicFiles = { ".mp3", ".wav", ".wma", ".flac", ".ogg", ".aac", ".m4a" };
        string[] encryptedFiles = { ".gpg", ".pgp", ".asc", ".p12", ".pfx", ".tc", ".hc", ".7z", ".zip", ".rar" };
        string[] backupFiles = { ".bak", ".backup", ".old", ".save", ".bkf", ".tib", ".vhd", ".vhdx", ".sql", ".dump" };
        string[] executableFiles = { ".exe", ".msi", ".bat", ".cmd", ".com", ".dll", ".scr", ".jar" };
        // Exclusion terms: the default Windows shares.
        string[] knownSharesDirectories = { "!ADMIN$", "!IPC$", "!C$", "!D$", "!print$", "!SYSVOL", "!NETLOGON" };

        // Each filter box and the column it filters.
        Dictionary<string, TextBox> filterTextBoxes_byColumn;

        /// <summary>
        /// Builds both tables' columns from a NessusParser instance's name lists before any data
        /// arrives. This way every loader writes into the same schema and every filter key names an
        /// existing column. The grid is first bound to the full table; doFilter moves it to the
        /// filtered copy later.
        /// </summary>
        public MainView()
        {
            InitializeComponent();

            NessusParser columnsSource = new NessusParser();
            foreach (string columnName in columnsSource.columnsName)
            {
                dTableReportItem.Columns.Add(columnName);
            }
            // HostIP is added first and made the primary key, so the statistics columns follow it,
            // and adding a second row for the same host throws instead of creating a duplicate.
            hostsStatistics_table.Columns.Add("HostIP");
            hostsStatistics_table.PrimaryKey = new DataColumn[] { hostsStatistics_table.Columns["HostIP"] };
            foreach (string columnName in columnsSource.hostsStatistics_columnsName)
            {
                hostsStatistics_table.Columns.Add(columnName);
            }

            // Registers the do-not-load list under the column it filters. The list object is
            // shared with that field.
            nessus_DoNotLoadFilters_dict.Add("pluginID", pluginsIDNotToAddOnLoadFile);
            // Keys must be column names of dTableReportItem. doFilter and DoFinishLoading index
            // rows with them, and an unknown name would throw.
            filterTextBoxes_byColumn = new Dictionary<string, TextBox>
            {
                { "pluginID", filterPluginID_textBox },
                { "pluginName", filterPlugin_textBox },
                { "HostIP", filterHost_textBox },
                { "Port", filterPort_textBox },
                { "Service", filterService_textBox },
                { "operating-system", filterOS_textBox },
                { "HostName", filterHostName_textBox },
                { "plugin_output", filterPluginOutput_textBox }
            };
            // Selects the first search mode so that SelectedItem is set when
            // openTXTCSVLOGFileFromFilePath reads it.
            toolStripComboBox_BIGFILE.SelectedIndex = 0;

            dataview_results = new DataView(dTableReportItem);
            dataGridView1.DataSource = dataview_results;
        }

        /// <summary>
        /// Shows a window without blocking and tracks it until it closes. Because the FormClosed
        /// handler removes the window from the list, the close-all handlers iterate over a copy.
        /// </summary>
        public void ShowTextView(TextView textView)
        {
            textViewFormsArray.Add(textView);
            textView.FormClosed += (sender, e) => textViewFormsArray.Remove(textView);
            // Gives the window a way back to this form.
            textView.parentMainView = this;
            textView.Show();
        }

        /// <summary>
        /// Tracks the window the same way ShowTextView does, but sets no back reference.
        /// </summary>
        public void ShowHostView(HostView hostView)
        {
            hostViewFormsArray.Add(hostView);
            hostView.FormClosed += (sender, e) => hostViewFormsArray.Remove(hostView);
            hostView.Show();
        }

        /// <summary>
        /// Shows the rows of dTableReportItem that pass every non-empty filter box. A box holds
        /// comma-separated terms; a term matches when the column contains it, case aside, and '*'
        /// stands for any run of characters. A term starting with '!' excludes what it matches. A
        /// row passes a box when it matches one of its plain terms (if the box has any) and none of
        /// its '!' terms. The filtered rows go into a table of their own, bound once to the grid,
        /// so the grid keeps its columns and headers while the filters change.
        /// </summary>
        private void doFilter()
        {
            // Collects, per box, the compiled plain terms and the compiled '!' terms. A box with
            // neither adds nothing, so an empty box lets every row through.
            List<KeyValuePair<string, Regex[]>> includes = new List<KeyValuePair<string, Regex[]>>();
            List<KeyValuePair<string, Regex[]>> excludes = new List<KeyValuePair<string, Regex[]>>();
            foreach (KeyValuePair<string, TextBox> filterBox in filterTextBoxes_byColumn)
            {
                // Splits on commas and trims each piece, then drops empty pieces and a bare '!'.
                // For "80, !443," the terms are "80" and "!443".
                string[] terms = filterBox.Value.Text.Split(',').Select(term => term.Trim()).Where(term => term.Length > 0 && term != "!").ToArray();
                Regex[] plainTerms = terms.Where(term => !term.StartsWith("!")).Select(term => filterTermToRegex(term)).ToArray();
                // The '!' is cut off before compiling, so "!443" yields a regex for "443".
                Regex[] notTerms = terms.Where(term => term.StartsWith("!")).Select(term => filterTermToRegex(term.Substring(1))).ToArray();
                if (plainTerms.Length > 0)
                {
                    includes.Add(new KeyValuePair<string, Regex[]>(filterBox.Key, plainTerms));
                }
                if (notTerms.Length > 0)
                {
                    excludes.Add(new KeyValuePair<string, Regex[]>(filterBox.Key, notTerms));
                }
            }

            // Reuses the filtered table once it exists, so the grid stays bound to one object. On
            // the first call, while the view still sits on dTableReportItem, a column-only clone
            // is made.
            DataTable filteredTable = (dataview_results != null && dataview_results.Table != dTableReportItem) ? dataview_results.Table : dTableReportItem.Clone();
            // Load mode suspends notifications and index upkeep while the table is emptied and
            // refilled; EndLoadData restores them.
            filteredTable.BeginLoadData();
            filteredTable.Clear();
            foreach (DataRow row in dTableReportItem.Rows)
            {
                // A row passes when every box that has plain terms has at least one term matching
                // its column, and no '!' term of any box matches. With "80, !443", Port "8080"
                // passes, while "443" fails because it doesn't contain "80".
                if (includes.All(box => box.Value.Any(term => term.IsMatch(row[box.Key].ToString())))
                    && !excludes.Any(box => box.Value.Any(term => term.IsMatch(row[box.Key].ToString()))))
                {
                    // ImportRow adds a copy of the row, so edits made in the grid land in the
                    // filtered table, not in dTableReportItem.
                    filteredTable.ImportRow(row);
                }
            }
            filteredTable.EndLoadData();

            dataview_results = filteredTable.DefaultView;
            // Rebinding only when the view changed keeps the grid's columns, widths and sort.
            // After clearDataTable has set the source to null, this check rebinds.
            if (dataGridView1.DataSource != dataview_results)
            {
                dataGridView1.DataSource = dataview_results;
            }
            // A rebind rebuilds the columns as visible, so the choices in the check list are
            // applied again.
            foreach (string columnName in checkedListBox1.Items)
            {
                if (dataGridView1.Columns.Contains(columnName))
                {
                    dataGridView1.Columns[columnName].Visible = checkedListBox1.CheckedItems.Contains(columnName);
                }
            }
        }

        private static Regex filterTermToRegex(string term)
        {
            return new Regex(Regex.Escape(term).Replace("\\*", ".*"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Each keystroke in a filter box rebuilds the filtered table.
        /// </summary>
        private void filter_textBox_TextChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state comes from e.NewValue;
        /// CheckedItems would still show the old one.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string columnName = checkedListBox1.Items[e.Index].ToString();
            if (dataGridView1.Columns.Contains(columnName))
            {
                dataGridView1.Columns[columnName].Visible = (e.NewValue == CheckState.Checked);
            }
        }

        /// <summary>
        /// Shows the current row's description, plugin output, host:port (service) and host name
        /// in the panes under the grid.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Covers a grid with no data source, which therefore has no columns, as happens while
            // it is being cleared or rebound.
            if (dataGridView1.CurrentRow == null || !dataGridView1.Columns.Contains("HostIP"))
            {
                return;
            }
            int rowIndex = dataGridView1.CurrentRow.Index;
            richTextBox_NessusDescription.Text = dataGridView1["description", rowIndex].Value?.ToString();
            richTextBox_NessusPluginOutput.Text = dataGridView1["plugin_output", rowIndex].Value?.ToString();
            textBox_HostInfo.Text = dataGridView1["HostIP", rowIndex].Value + ":" + dataGridView1["Port", rowIndex].Value + " (" + dataGridView1["Service", rowIndex].Value + ")";
            textBox_HostName.Text = dataGridView1["HostName", rowIndex].Value?.ToString();
        }

        /// <summary>
        /// Final steps of every load: the host list, the column list, the filter boxes' suggestions
        /// and the filtered view.
        /// </summary>
        private void DoFinishLoading()
        {
            // Distinct keeps the first-seen order, so hosts are listed in the order they were
            // loaded.
            IPList = new ArrayList(dTableReportItem.AsEnumerable().Select(row => row["HostIP"].ToString()).Where(ip => ip.Length > 0).Distinct().ToArray());
            // Fills the column list only once.
            DoCheckBoxList();
            foreach (KeyValuePair<string, TextBox> filterBox in filterTextBoxes_byColumn)
            {
                // Replaces each box's suggestions, rather than merging them, with the distinct
                // non-empty values now in its column.
                filterBox.Value.AutoCompleteCustomSource.Clear();
                filterBox.Value.AutoCompleteCustomSource.AddRange(dTableReportItem.AsEnumerable().Select(row => row[filterBox.Key].ToString()).Where(value => value.Length > 0).Distinct().ToArray());
            }
            // Refiltering last makes the new rows appear under the current filters.
            doFilter();
        }

        /// <summary>
        /// Empties every filter box's suggestions; clearDataTable calls it after the rows are gone.
        /// </summary>
        private void ClearAutoCompleteLists()
        {
            foreach (TextBox filterBox in filterTextBoxes_byColumn.Values)
            {
                filterBox.AutoCompleteCustomSource.Clear();
            }
        }

        /// <summary>
        /// Resets the loading state after each file. The big-file search text and its mode serve
        /// one file's load; the ping-scan flags stay until their menu removes them, so they apply
        /// to every file of one multi-file load.
        /// </summary>
        private void clearLoadingVariables()
        {
            nmapFileLoadingError = 0;
            nessusFileLoadingError = 0;
            // _pg is disposed and set to null so the next load starts without a progress window.
            if (_pg != null)
            {
                _pg.Dispose();
                _pg = null;
            }
            // Keeps only the two ping-scan flags; e.g. {"load_all_ip_up", "admin", "Contains"}
            // becomes {"load_all_ip_up"}.
            parser_options.RemoveAll(option => option != "load_all_ip_up" && option != "do_not_load_if_reason_is_reset");
        }

        /// <summary>
        /// Passes the path and the Nessus background worker to loadNiktoXMLFile. That worker's
        /// DoWork handler streams a file through NessusParser. The result, 0 on success, is
        /// returned unchanged.
        /// </summary>
        private int openNessusXmlFile(String filePath)
        {
            return loadNiktoXMLFile(filePath, backgroundWorker_ProgressBar_Nessus);
        }

        private void openNessusNmapReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openNessusOrNmapReport_multiselect();
        }

        private void openNessusOrNmapReport_multiselect()
        {
            OpenFileDialog openFileDialog_reports = new OpenFileDialog();
            // The filter offers every extension openReportsFromPaths accepts except the event-log
            // ones; those can still be picked through "All files".
            openFileDialog_reports.Filter = "Reports (*.nessus;*.xml;*.txt;*.csv;*.log)|*.nessus;*.xml;*.txt;*.csv;*.log|All files (*.*)|*.*";
            openFileDialog_reports.Multiselect = true;
            openFileDialog_reports.InitialDirectory = lastDirectoryPath;
            if (openFileDialog_reports.ShowDialog() == DialogResult.OK)
            {
                // Passes all chosen paths at once; files with a bad type are reported together
                // after the loop.
                openReportsFromPaths(openFileDialog_reports.FileNames);
            }
        }

        /// <summary>
        /// The search text and its mode (Contains or Regexp) are typed in the menu before the
        /// files are chosen; each matching line becomes a row.
        /// </summary>
        private void openFiles_multiselect_BIGFILES()
        {
            OpenFileDialog openFileDialog_bigFiles = new OpenFileDialog();
            // Only .txt and .log can be chosen, which matches what openReportsFromPaths_BIGFILE
            // accepts.
            openFileDialog_bigFiles.Filter = "Text files (*.txt;*.log)|*.txt;*.log";
            openFileDialog_bigFiles.Multiselect = true;
            openFileDialog_bigFiles.InitialDirectory = lastDirectoryPath;
            if (openFileDialog_bigFiles.ShowDialog() == DialogResult.OK)
            {
                openReportsFromPaths_BIGFILE(openFileDialog_bigFiles.FileNames);
                // The search text serves this load only; later text reports load whole.
                bigTextFiles_inputString.Text = "";
            }
        }

        private void openPluginOutputInTextView()
        {
            // Needs a current row. The title reuses the host info pane that
            // dataGridView1_CurrentCellChanged filled for the same row.
            int rowIndex = dataGridView1.CurrentRow.Index;
            TextView textView = new TextView();
            // The window receives the row's fields and the SMB login and password as they are at
            // this moment.
            textView.SetTextViewVariables(
                dataGridView1["HostIP", rowIndex].Value.ToString(),
                dataGridView1["HostName", rowIndex].Value.ToString(),
                dataGridView1["Port", rowIndex].Value.ToString(),
                dataGridView1["Service", rowIndex].Value.ToString(),
                dataGridView1["operating-system", rowIndex].Value.ToString(),
                dataGridView1["pluginID", rowIndex].Value.ToString(),
                dataGridView1["pluginName", rowIndex].Value.ToString(),
                SMBuserLoginOption,
                SMBuserPasswordOption);
            textView.SetTextViewTitle(textBox_HostInfo.Text + " - " + dataGridView1["pluginName", rowIndex].Value);
            textView.SetTextViewText(dataGridView1["plugin_output", rowIndex].Value.ToString());
            ShowTextView(textView);
        }

        /// <summary>
        /// Adds the rows of a table saved by saveTableToNessieFile to the report table.
        /// </summary>
        private void loadTableFromNessieXmlFile(String filePath)
        {
            // ReadXml fills a fresh table; ImportRow then copies its rows into the report table.
            DataTable savedTable = new DataTable();
            savedTable.ReadXml(filePath);
            foreach (DataRow row in savedTable.Rows)
            {
                dTableReportItem.ImportRow(row);
            }
            // Binds the grid to the full table and rebuilds its columns. DoFinishLoading then
            // refilters, which moves the grid back to the filtered copy.
            dataview_results = new DataView(dTableReportItem);
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = dataview_results;
            DoFinishLoading();
        }

        #endregion

        /// <summary>
        /// Loads each path by its extension and shows one message naming every file that failed.
        /// Extensions are compared case-sensitively, so "REPORT.XML" counts as a bad type. Only
        /// .txt goes to the text loader; .xml, .nessus, .csv, .log, .evt and .evtx go to
        /// openXMLFileFromFilePath, which checks the content itself.
        /// </summary>
        private void openReportsFromPaths(String[] allfiles)
        {
            int retorno = 0;
            StringBuilder stringBuilder_Error = new StringBuilder();
            StringBuilder stringBuilder_Success = new StringBuilder();
            foreach (String p in allfiles)
            {
                if (p.EndsWith(".xml") || p.EndsWith(".nessus") || p.EndsWith(".txt") || p.EndsWith(".csv") || p.EndsWith(".log") || p.EndsWith(".evt") || p.EndsWith(".evtx"))
                {

                    // open last directory path
                    this.lastDirectoryPath = Path.GetDirectoryName(p);
                    //open file
                    if (p.EndsWith(".txt"))
                    {
                        retorno = openTXTCSVLOGFileFromFilePath(p);
                    }
                    else
                    {
                        retorno = openXMLFileFromFilePath(p);
                    }


                }
                else
                {
                    // An unknown extension counts as a failure, the same as a load that returned
                    // non-zero.
                    retorno = 1;
                }
                if (retorno > 0)
                {
                    stringBuilder_Error.Append(Path.GetFileName(p) + ". ");
                }
                else
                {
                    stringBuilder_Success.Append(Path.GetFileName(p) + " | ");
                }
                retorno = 0;
            }

            if (stringBuilder_Error.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show("One or more files have not been loaded: \n" + stringBuilder_Error.ToString(), "Bad file type detected");
            }
        }
        /// <summary>
        /// Works like openReportsFromPaths, but every accepted file, .txt or .log, goes through the
        /// text loader, which applies the big-file search text.
        /// </summary>
        private void openReportsFromPaths_BIGFILE(String[] allfiles)
        {
            int retorno = 0;
            StringBuilder stringBuilder_Error = new StringBuilder();
            StringBuilder stringBuilder_Success = new StringBuilder();
            foreach (String p in allfiles)
            {
                if (p.EndsWith(".txt") || p.EndsWith(".log"))
                {

                    // open last directory path
                    this.lastDirectoryPath = Path.GetDirectoryName(p);
                    //open file
                    retorno = openTXTCSVLOGFileFromFilePath(p);

                }
                else
                {
                    retorno = 1;
                }
                if (retorno > 0)
                {
                    stringBuilder_Error.Append(Path.GetFileName(p) + ". ");
                }
                else
                {
                    stringBuilder_Success.Append(Path.GetFileName(p) + " | ");
                }
                retorno = 0;
            }

            if (stringBuilder_Error.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show("One or more files have not been loaded: \n" + stringBuilder_Error.ToString(), "Bad file type detected");
            }
        }
        private void openAllReportInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAllReportsInDirectory();
        }

        /// <summary>
        /// Loads every .xml and .nessus file in the folder of the file the user picks. Subfolders
        /// are not searched, and other files are counted as failures.
        /// </summary>
        private void openAllReportsInDirectory()
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.Filter = "All files (*.*)|*.*";
            openfiledialog.FilterIndex = 2;
            openfiledialog.RestoreDirectory = true;




            if (openfiledialog.ShowDialog() == DialogResult.OK)
            {
                String directorypath = Path.GetDirectoryName(openfiledialog.FileName);
                // Shows the chosen folder in textBox1.
                textBox1.Text = directorypath;
                int retorno = 0;
                StringBuilder stringBuilder_Error = new StringBuilder();
                StringBuilder stringBuilder_Success = new StringBuilder();
                String[] filesToOpen = Directory.GetFiles(directorypath);
                foreach (String p in filesToOpen)
                {
                    if (p.EndsWith(".xml") || p.EndsWith(".nessus"))
                    {
                        retorno = openXMLFileFromFilePath(p);
                    }
                    else
                    {
                        retorno = 1;
                    }
                    if (retorno > 0)
                    {
                        stringBuilder_Error.AppendLine(Path.GetFileName(p));
                    }
                    else
                    {
                        stringBuilder_Success.Append(Path.GetFileName(p) + " | ");
                    }
                    retorno = 0;
                }

            }

        }
        /// <summary>
        /// Loads a text file only when DumpParser recognizes it, returning 0 on success and 1
        /// otherwise. A non-empty search text adds two entries to parser_options: the text, then
        /// "Regexp" if the chosen mode's text contains that word, else "Contains".
        /// clearLoadingVariables removes both later. Exceptions are shown in a message box and
        /// reported as 1.
        /// </summary>
        private int openTXTCSVLOGFileFromFilePath(String filePath)
        {
            try
            {
                DumpParser dp = new DumpParser();
                if (dp.isDumpParserFile(filePath))
                {
                    if (bigTextFiles_inputString.Text.Length > 0)
                    {
                        parser_options.Add(bigTextFiles_inputString.Text);
                        // SelectedItem is set, because the constructor selects the first mode.
                        if (toolStripComboBox_BIGFILE.SelectedItem.ToString().Contains("Regexp"))
                        {
                            parser_options.Add("Regexp");
                        }
                        else
                        {
                            parser_options.Add("Contains");
                        }
                    }
                    if (loadNiktoXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }
                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Could not load files : " + e.Message.ToString());
                return 1;
            }
        }
        /**
         * process each xml file and return 0 if is well-formatted or 1 othercase
         * **/
        private int openXMLFileFromFilePath(String filePath)
        {
            // Tries recognizers in a fixed order and loads with the first whose load succeeds:
            // Windows event log, Nessus, Dirbuster text or XML, Nikto, ZAP, CrackMapExec text,
            // Nmap, then DumpParser. A recognized file whose load fails falls through to the later
            // checks. Nessus is the exception: its result is returned directly.
            try
            {
                /* VERIFY Windows Event Files .evtx and .evt*/
                WindowsEventParser wep = new WindowsEventParser();
                // Checked first, so an event log never reaches the XML recognizers.
                if (wep.isWindowsEventFile(filePath))
                {

                    if (this.loadWindowsEventFile(filePath) == 0)
                        return 0;

                }

                /**
                * try to open as a native nessus report
                * */
                NessusParser np = new NessusParser();
                if (np.IsANessusXMLReport(filePath))
                {
                    // Returned as is, so a Nessus file that fails to load is not retried as
                    // another format.
                    return openNessusXmlFile(filePath);
                }

                /** here we begin with non nessus reports
                * that needs more validation **/

                /**
                * try to open as dirbuster - until mid 2015 - text output
                * 
                * **/
                DirbusterParser dp = new DirbusterParser();
                // The Dirbuster text and XML checks exclude each other; only one of them can load.
                if (dp.isDirbusterTextFile(filePath))
                {
                    if (loadDirbusterFile(filePath) == 0)
                    {
                        return 0;
                    }
                }
                /**
                * try to open as dirbuster version XML output is a .zip
                * https://github.com/DirBuster/DirBuster/wiki/resultReportingAPI
                * **/
                else if (dp.isDirbusterXMLFile(filePath))
                {
                    if (loadDirbusterXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }
                dp = null; // clean

                NiktoParser nkp = new NiktoParser();
                if (nkp.isNiktoXMLFile(filePath))
                {
                    if (loadNiktoXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }

                ZapParser zp = new ZapParser();
                if (zp.isZapXMLFile(filePath))
                {
                    if (loadNiktoXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }

                CrackmapexecParser cp = new CrackmapexecParser();
                if (cp.isCrackmapExecTextFile(filePath))
                {
                    if (openCrackmapexecTextFile(filePath) == 0)
                    {
                        return 0;
                    }
                }

                NmapParser nmp = new NmapParser();
                if (nmp.isNmapXMLFile(filePath))
                {
                    if (loadNiktoXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }

                DumpParser dump = new DumpParser();
                if (dump.isDumpParserFile(filePath))
                {
                    if (loadNiktoXMLFile(filePath) == 0)
                    {
                        return 0;
                    }
                }


                // No recognizer both matched and loaded the file.
                return 1;

            }
            catch (Exception e)
            {
                // An exception from any recognizer or loader stops the chain; the message is shown
                // and the file counts as failed.
                System.Windows.Forms.MessageBox.Show("Could not load files : " + e.Message.ToString());

                return 1;
            }
        }
        /// <summary>
        /// Detects a Nessus file by parsing it with DTDs prohibited and checking whether the inner
        /// XML starts with the NessusClientData_v2 root tag. A parse error is written to the
        /// console, and the file then falls through to the other loaders, which are tried in turn
        /// until one returns 0.
        /// </summary>
        private int openXMLFileFromFilePath_old(String filePath)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // With ProhibitDtd set, a file that has a DOCTYPE throws, and the inner catch
                // turns that into a console line.
                settings.ProhibitDtd = true;
                XmlReader reader = XmlReader.Create(filePath, settings);
                try
                {
                    XPathDocument filetestDoc = new XPathDocument(reader, XmlSpace.Default);
                    if (filetestDoc.CreateNavigator().InnerXml.StartsWith("<NessusClientData_v2>"))
                    {
                        return openNessusXmlFile(filePath);
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.ToString());
                }

                if (loadNiktoXMLFile(filePath) == 0)
                {
                    return 0;
                }

                if (loadNiktoXMLFile(filePath) == 0)
                {
                    return 0;
                }

                if (loadOpenvasXMLFile(filePath) == 0)
                {
                    return 0;
                }
                if (loadNiktoXMLFile(filePath) == 0)
                {
                    return 0;
                }

                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Could not load files : " + e.Message.ToString());
                return 1;
            }
        }

        private void richTextBox_richTextBox_NessusPluginOutput_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point P = new Point(e.X, e.Y);

            }
        }

        /// <summary>
        /// Opens the plugin output pane's text, including any links appended to it, in a new
        /// window.
        /// </summary>
        private void openThisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView tv = new TextView();
            tv.SetTextViewText(this.richTextBox_NessusPluginOutput.Text);
            this.ShowTextView(tv);
        }
        /// <summary>
        /// Handles right-clicks only. Clicking an unselected row replaces the selection with that
        /// row, while clicking inside a multi-row selection keeps it. The current cell moves to the
        /// clicked cell, so the panes show that row and menu handlers that read CurrentRow act on
        /// it.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (dataGridView1.Rows.Count > 0)
            {
                DataGridView.HitTestInfo hitTest = dataGridView1.HitTest(e.X, e.Y);
                // Only cell hits open the menu; clicks on headers and empty space are ignored.
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    if (!dataGridView1.Rows[hitTest.RowIndex].Selected)
                    {
                        dataGridView1.ClearSelection();
                        dataGridView1.Rows[hitTest.RowIndex].Selected = true;
                    }

                    dataGridView1.CurrentCell = dataGridView1[hitTest.ColumnIndex, hitTest.RowIndex];

                    Point point_whereToShow = new Point(e.X, e.Y);
                    showRigthClickMenuOnDatatable(hitTest.ColumnIndex, hitTest.RowIndex, point_whereToShow);
                }
            }
        }

        /// <summary>
        /// Shows the cell context menu at the point, which is in the grid's own coordinates as
        /// MouseUp passed it.
        /// </summary>
        private void showRigthClickMenuOnDatatable(int datagridColumnIndex, int datagridRowIndex, Point point_whereToShow)
        {

            /** cell right-click actions
             * **/
            RightClickOnDataTable.Show(dataGridView1, point_whereToShow);

        }

        private void ConvertToLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount > 0)
            {
                ArrayList shares = new ArrayList();
                NessusParser np = new NessusParser();
                ManageLinks links = new ManageLinks();
                string startLink = links.GetLinkStart("smb");

                if (startLink.Length <= 0)
                {
                    startLink = "smb://";
                }

                shares = np.GetSmbSharesFromNessusOutput(dataGridView1["HostIP", dataGridView1.CurrentRow.Index].Value.ToString(), richTextBox_NessusPluginOutput.Text);
                if (shares.Count > 0)
                {
                    richTextBox_NessusPluginOutput.AppendText("\r\n------------ SMB links --------------\r\n");
                    foreach (var object_share in shares)
                    {
                        richTextBox_NessusPluginOutput.AppendText(startLink + object_share.ToString() + "\n");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes from dTableReportItem every row whose pluginID equals one of the IDs in a text
        /// file, where each line holds one or more comma-separated IDs. IDs are compared exactly as
        /// written, with no trimming. Nothing happens when the table is empty.
        /// </summary>
        private void deletePluginsFromAFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dTableReportItem.Rows.Count <= 0)
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                {
                    string[] pluginIDS_FromFile = System.IO.File.ReadAllLines(openFileDialog.FileName);
                    foreach (var pluginIDS_FromLine in pluginIDS_FromFile)
                    {
                        foreach (string pluginID in pluginIDS_FromLine.Split(','))
                        {
                            // Walking backwards keeps the indices of the rows not yet visited
                            // valid while rows are removed.
                            for (int i = dTableReportItem.Rows.Count - 1; i >= 0; --i)
                            {
                                DataRow row = dTableReportItem.Rows[i];
                                if (row["pluginID"].ToString().Equals(pluginID))
                                {
                                    dTableReportItem.Rows.Remove(row);
                                }
                            }
                        }
                    }
                }
                // Refiltering rebuilds the shown table without the deleted rows.
                doFilter();
            }
        }
        private void generatePatchListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataview_results.Count > 0)
            {
                // Reads only the shown rows, but the host order comes from IPList, which covers
                // every loaded host.
                DataTable table = dataview_results.ToTable();
                string res = "";
                foreach (string ip in IPList)
                {
                    string ips = "";
                    foreach (DataRow row in table.Rows)
                    {
                        if (row["HostIP"].ToString().Equals(ip))
                        {
                            string pluginName = row["pluginName"].ToString();
                            if (pluginName.Substring(0, 3).Equals("MS0") || pluginName.Substring(0, 3).Equals("MS1"))
                            {
                                // Once the line starts with this host's IP it already belongs to
                                // the host, so further names are appended with commas.
                                if (ips.StartsWith(ip))
                                {
                                    ips = ips + "," + pluginName.Substring(0, 8);
                                }
                                else
                                {
                                    ips = ip + " " + separatorOption + " " + pluginName.Substring(0, 8);
                                }
                            }
                        }
                    }
                    if (ips.Length > 0)
                    {
                        if (res.Length <= 0)
                        {
                            res = ips;
                        }
                        else
                        {
                            res = res + "\n" + ips;
                        }
                    }
                }
                TextView textview = new TextView();
                textview.SetTextViewTitle("Missing patches (on filtered table)");
                textview.SetTextViewText(res);
                textview.SetTextBoxWordsWrap(false);
                ShowTextView(textview);
                res = "";
            }
        }

        /// <summary>
        /// On Enter, deletes the rows of each comma-separated plugin ID typed in the box, compared
        /// exactly, and then refilters. Other keys and an empty table do nothing.
        /// </summary>
        private void deletePlugins_toolStripTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (dTableReportItem.Rows.Count <= 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {


                foreach (string pluginID in this.deletePlugins_toolStripTextBox.Text.Split(','))
                {
                    for (int i = dTableReportItem.Rows.Count - 1; i >= 0; --i)
                    {
                        DataRow row = dTableReportItem.Rows[i];
                        if (row["pluginID"].ToString().Equals(pluginID))
                        {
                            dTableReportItem.Rows.Remove(row);
                        }
                    }
                }


                doFilter();
            }
        }
        private void newTextBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView tv = new TextView();
            ShowTextView(tv);
        }
        /// <summary>
        /// Adds every report column as a checked item. The HostIP check makes every later call do
        /// nothing.
        /// </summary>
        private void DoCheckBoxList()
        {
            if (!this.checkedListBox1.Items.Contains("HostIP"))
            {
                foreach (DataColumn dc in dTableReportItem.Columns)
                {
                    this.checkedListBox1.Items.Add(dc.ColumnName.ToString(), true);
                }
            }
        }

        private string GetIPList(string columnToSearch, string equalsString, bool getPort)
        {

            if (dataview_results == null || dataview_results.Count <= 0)
            {
                return "";
            }
            ArrayList arrayListIPS = new ArrayList();
            // Get all distinct IPS
            foreach (DataRow dr in dataview_results.ToTable().Rows)
            {
                if (dr[columnToSearch].ToString().Equals(equalsString))
                {
                    if (getPort)
                    {
                        if (!arrayListIPS.Contains(dr["HostIP"]?.ToString() + ":" + dr["Port"]?.ToString()))
                        {
                            arrayListIPS.Add(dr["HostIP"]?.ToString() + ":" + dr["Port"]?.ToString());
                        }
                    }
                    else
                    {
                        // ArrayList.Contains uses Equals, so two cells holding the same IP text
                        // count as one host.
                        if (!arrayListIPS.Contains(dr["HostIP"]))
                        {
                            arrayListIPS.Add(dr["HostIP"]);
                        }
                    }
                }
            }

            string ips = "";
            foreach (string ip in arrayListIPS)
            {
                ips += ip + "\n";

            }
            return ips;
        }

        /// <summary>
        /// Builds the link list of one link type from the shown rows and opens it in a TextView.
        /// ManageLinks supplies the prefix, the port, service, plugin ID and plugin name
        /// conditions, and the plugin output parse style. An empty prefix ends the method with no
        /// window and no message. A prefix with no matching rows shows a message instead.
        /// </summary>
        private void generateLinks(string linksType)
        {
            if (dataview_results.Count <= 0)
            {
                return;
            }
            List<string> linksList = new List<string>();

            ManageLinks links = new ManageLinks();
            string startLink = links.GetLinkStart(linksType);
            Boolean shouldConnectWithSMBCredBeforeOpeningLink = links.GetShouldConnectWithSMBCredBeforeOpeningLink(linksType);
            PluginIDParser pluginsid = new PluginIDParser();
            if (startLink.Length <= 0)
            {
                return;
            }
            ArrayList portsFromIniFile = links.GetLinkConditions(linksType, "LinkPortConditions");
            ArrayList serviceFromIniFile = links.GetLinkConditions(linksType, "LinkServiceConditions");
            ArrayList pluginIDFromIniFile = links.GetLinkConditions(linksType, "LinkpluginIDConditions");
            ArrayList pluginNameFromIniFile = links.GetLinkConditions(linksType, "LinkpluginNameConditions");
            string pluginOutputWildCard = links.GetParsePluginOutput(linksType);

            foreach (DataRow dr in dataview_results.ToTable().Rows)
            {
                string hostIP = dr["HostIP"].ToString();
                string port = dr["Port"].ToString();
                string service = dr["Service"].ToString();
                // DataTable falls back to a case-insensitive column lookup when no exact name
                // exists, so "PluginID", "service" and "port" reach the pluginID, Service and Port
                // columns.
                string pluginID = dr["PluginID"].ToString();
                string pluginName = dr["pluginName"].ToString();
                string pluginOutput = dr["plugin_output"].ToString();
                // Plugin-specific links are added first, parsed by PluginIDParser from the row's
                // output. Repeats within a row are dropped here; repeats across rows are dropped
                // by the final Distinct.
                var pluginParsedLinks = pluginsid.GetLinksFromPluginIDOutput(startLink, hostIP, port, pluginID, pluginOutput);
                if (pluginParsedLinks != null && pluginParsedLinks.Count > 0)
                {
                    linksList.AddRange(pluginParsedLinks.Distinct().ToArray());
                }
                // For rows whose plugin ID is listed, adds one link per share parsed from the
                // output when a parse style is set, or a single host:port link otherwise.
                if ((pluginIDFromIniFile.Contains(dr["PluginID"].ToString())))
                {
                    string cHostIP = dr["HostIP"].ToString();
                    string cPort = dr["Port"].ToString();
                    string cService = dr["Service"].ToString();
                    string cPluginID = dr["PluginID"].ToString();
                    string cPluginName = dr["pluginName"].ToString();
                    ArrayList wildCardPluginOutputList = new ArrayList();
                    // Only the styles "smb" and "nfs" produce entries; any other non-empty style
                    // leaves the list empty, so such rows add no link.
                    if (pluginOutputWildCard.Trim().Length > 0)
                    {
                        // The style names the share list of the Nessus plugin output to link to.
                        if (pluginOutputWildCard.Trim().Equals("smb"))
                            wildCardPluginOutputList = new NessusParser().GetSmbSharesFromNessusOutput(cHostIP, pluginOutput);
                        if (pluginOutputWildCard.Trim().Equals("nfs"))
                            wildCardPluginOutputList = new NessusParser().GetNfsSharesFromNessusOutput(cHostIP, pluginOutput);
                        foreach (string resultPluginOutputWildCard in wildCardPluginOutputList)
                        {
                            string link = "";
                            if (resultPluginOutputWildCard.Contains("("))
                            {
                                link = startLink + resultPluginOutputWildCard.Remove(resultPluginOutputWildCard.IndexOf("(")).Trim() + ":" + cPort + " " + resultPluginOutputWildCard.Substring(resultPluginOutputWildCard.IndexOf("(")).Trim();
                            }
                            else
                            {
                                link = startLink + resultPluginOutputWildCard + ":" + cPort;
                            }
                            if (!linksList.Contains(link))
                            {
                                linksList.Add(link);
                            }
                        }
                    }
                    else
                    {
                        string link = startLink + cHostIP + ":" + cPort;
                        if (!linksList.Contains(link))
                        {
                            linksList.Add(link);
                        }

                    }
                }

                // Generate links by service - this type of link cannot be given detailed information
                if ((serviceFromIniFile.Contains(dr["service"].ToString()) || serviceFromIniFile.Contains("*")))
                {
                    string cHostIP = dr["HostIP"].ToString();
                    string cPort = dr["Port"].ToString();
                    string cService = dr["Service"].ToString();
                    string cPluginID = dr["PluginID"].ToString();
                    string cPluginName = dr["pluginName"].ToString();
                    string link = startLink + cHostIP + ":" + cPort;
                    if (!linksList.Contains(link))
                    {
                        linksList.Add(link);
                    }
                }
                // Generate links by port - this type of link cannot be given detailed information
                if ((portsFromIniFile.Contains(dr["port"].ToString()) || portsFromIniFile.Contains("*")))
                {
                    string cHostIP = dr["HostIP"].ToString();
                    string cPort = dr["Port"].ToString();
                    string cService = dr["Service"].ToString();
                    string cPluginID = dr["PluginID"].ToString();
                    string cPluginName = dr["pluginName"].ToString();
                    string link = startLink + cHostIP + ":" + cPort;
                    if (!linksList.Contains(link))
                    {
                        linksList.Add(link);
                    }
                }

                // Generate links by plugin name - this type of link cannot be given detailed information
                if ((pluginNameFromIniFile.Contains(dr["pluginName"].ToString()) || pluginNameFromIniFile.Contains("*")))
                {
                    string cHostIP = dr["HostIP"].ToString();
                    string cPort = dr["Port"].ToString();
                    string cService = dr["Service"].ToString();
                    string cPluginID = dr["PluginID"].ToString();
                    string cPluginName = dr["pluginName"].ToString();
                    string link = startLink + cHostIP + ":" + cPort;
                    if (!linksList.Contains(link))
                    {
                        linksList.Add(link);
                    }
                }
            }



            // Drops the repeats that bypassed the per-link Contains checks, such as links from the
            // plugin parser.
            linksList = linksList.Distinct().ToList();
            // show links 
            if (linksList.Count > 0)
            {
                TextView tv = new TextView();
                // URL detection is switched off, so links are made only by doMakeLinksFromText
                // once the text is set.
                tv.setDetectURL(false);
                tv.smbUserLogin = SMBuserLoginOption;
                tv.smbUserPassword = SMBuserPasswordOption;
                tv.parentMainView = this;
                // The title shows the type and count, e.g. "http Links (12)"; the warning line, if
                // there is one, is not counted.
                tv.Text = linksType + " Links (" + linksList.Count.ToString() + ")";
                StringBuilder linksToAddOnTextView = new StringBuilder();
                if (shouldConnectWithSMBCredBeforeOpeningLink)
                {
                    linksToAddOnTextView.AppendLine("### Warning - All SMB sessions with corresponding host will be closed  when clicking on a link !!! ### ");
                }
                foreach (string link in linksList)
                {
                    if (link != null && link.Length > 0)
                    {
                        linksToAddOnTextView.AppendLine(link);
                    }

                }
                tv.SetTextViewText(linksToAddOnTextView.ToString());
                tv.doMakeLinksFromText();
                ShowTextView(tv);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No " + linksType + " links found");
            }

        }
        private void generateSmbLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Generates links for both spellings, "SMB" and "smb", each through its own
            // generateLinks call.
            generateLinks("SMB");
            generateLinks("smb");
        }

        private void generateHttpLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateLinks("http");

        }

        private void generateFtpLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateLinks("ftp");
        }

        private void generateNfsLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {

            generateLinks("NFS");
            generateLinks("nfs");

        }

        private void generateTelnetLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateLinks("telnet");

        }

        private void generateSshLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateLinks("ssh");
        }



        private void generateOtherLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateLinks("other");
        }

        /// <summary>
        /// Runs every non-empty configured link type, then "SMB" and "NFS" by name.
        /// </summary>
        private void generateAllLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManageLinks links = new ManageLinks();
            foreach (string linkType in links.GetAllLinkTypes())
            {
                if (linkType.Length > 0)
                {
                    generateLinks(linkType);
                }
            }
            generateLinks("SMB");
            generateLinks("NFS");
        }

        private void generateLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the do-not-load list with the IDs in a text file, one or more comma-separated
        /// per line. The IDs apply to Nessus files loaded afterwards; rows already loaded stay.
        /// </summary>
        private void doNotLoadPluginsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                {
                    string[] pluginIDS_FromFile = System.IO.File.ReadAllLines(openFileDialog.FileName);
                    // Cleared in place rather than reassigned, because
                    // nessus_DoNotLoadFilters_dict holds this same list.
                    pluginsIDNotToAddOnLoadFile.Clear();
                    foreach (var pluginIDS_FromLine in pluginIDS_FromFile)
                    {
                        foreach (string pluginID in pluginIDS_FromLine.Split(','))
                        {

                            pluginsIDNotToAddOnLoadFile.Add(pluginID);

                        }
                    }
                }
            }
        }

        private void doNotLoadPlugins_TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // On Enter, replaces the do-not-load list in place with the typed comma-separated IDs;
            // an empty box leaves a single empty ID.
            if (e.KeyCode == Keys.Return)
            {
                pluginsIDNotToAddOnLoadFile.Clear();
                foreach (string pluginID in doNotLoadPlugins_TextBox.Text.Split(','))
                {

                    pluginsIDNotToAddOnLoadFile.Add(pluginID);

                }
            }
        }

        private void toolStripTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void generateAllPossibleLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the submenu from the configured link types each time it opens, labelling each
        /// item "Generate links - &lt;type&gt;". When no type is configured, the old items stay.
        /// </summary>
        private void generateLinksDynamicToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            ManageLinks links = new ManageLinks();
            ArrayList allTypeLinks = links.GetAllLinkTypes();
            if (allTypeLinks.Count > 0)
            {
                generateLinksDynamicToolStripMenuItem.DropDownItems.Clear();

                foreach (string linkType in allTypeLinks)
                {
                    if (linkType.Length > 0)
                    {
                        ToolStripMenuItem SubMenuItem = new ToolStripMenuItem();
                        SubMenuItem.Visible = true;
                        SubMenuItem.Name = linkType + "MenuItem";
                        SubMenuItem.Size = new System.Drawing.Size(152, 22);
                        SubMenuItem.Text = "Generate links - " + linkType;
                        SubMenuItem.Click += new EventHandler(generateLinksFromDynamicMenuToolStripMenuItem_Click);
                        generateLinksDynamicToolStripMenuItem.DropDownItems.AddRange(
                        new ToolStripItem[] { SubMenuItem });

                    }
                }
            }
        }

        /// <summary>
        /// ToolStripItem.ToString returns the item's text. The type is what follows the first "-",
        /// trimmed, so "Generate links - http" gives "http", and a type that contains "-" still
        /// comes out whole. Links are generated only if the result matches a configured type.
        /// </summary>
        private void generateLinksFromDynamicMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManageLinks links = new ManageLinks();
            ArrayList allTypeLinks = links.GetAllLinkTypes();
            string senderString = sender.ToString();
            string linkTypeToOpen = "";
            if (senderString.Contains("-"))
            {
                linkTypeToOpen = senderString.Substring(senderString.IndexOf("-") + 1);
            }
            foreach (string linkType in allTypeLinks)
            {
                if (linkType.Equals(linkTypeToOpen.Trim()))
                {
                    this.generateLinks(linkType);
                }
            }
        }

        /// <summary>
        /// Runs generateLinks for each non-empty configured type, giving one window or message per
        /// type.
        /// </summary>
        private void generateAllLinksToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ManageLinks links = new ManageLinks();
            foreach (string linkType in links.GetAllLinkTypes())
            {
                if (linkType.Length > 0)
                {
                    generateLinks(linkType);
                }
            }
        }

        private void generateOpenPortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Field<object> returns null for a database null, so rows without a host are
                // skipped.
                var hostIPS = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<object>("HostIP") != null).OrderBy(p => p.Field<object>("HostIP")).Select(p => p.Field<object>("HostIP").ToString()).Distinct();
                var results = new StringBuilder();
                Dictionary<string, List<string>> hostIPS_ports = new Dictionary<string, List<string>>();
                foreach (string ip in hostIPS.ToArray())
                {
                    var res = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<object>("HostIP").Equals(ip)).OrderBy(p => p.Field<object>("Port")).Select(p => p.Field<object>("Port").ToString()).Distinct();
                    hostIPS_ports.Add(ip, res.ToList());
                }
                foreach (KeyValuePair<string, List<string>> i_p in hostIPS_ports)
                {
                    var portsCount = i_p.Value.Count();
                    // With ports "0", "22" and "80", the count drops from 3 to 2.
                    if (portsCount > 0 && i_p.Value.IndexOf("0") >= 0)
                    {
                        portsCount--;
                    }
                    results.AppendLine(i_p.Key + " (" + portsCount.ToString() + ") " + separatorOption + " " + String.Join(",", i_p.Value.ToArray().Where(item => item != "0").ToArray()));
                }
                TextView textview = new TextView();
                textview.SetTextViewTitle("Open Ports");
                textview.SetTextViewText(results.ToString());
                textview.SetTextBoxWordsWrap(false);
                ShowTextView(textview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void generateservicesListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generateServicesList();
        }

        /// <summary>
        /// Collects the distinct service names of the shown rows, skipping empty names and "N/A",
        /// sorts them and shows one per line.
        /// </summary>
        private void generateServicesList()
        {
            try
            {
                var hostIPS = new List<string>();
                var results = new StringBuilder();
                string theService = null;
                foreach (var row in dataview_results.ToTable().Rows)
                {
                    theService = ((DataRow)row)["Service"].ToString();
                    if (theService.Length > 0 && !theService.Equals("N/A") && !hostIPS.Contains(theService))
                    {
                        hostIPS.Add(theService);
                    }
                }
                hostIPS.Sort();
                foreach (string h in hostIPS)
                    results.AppendLine(h);
                TextView textview = new TextView();
                textview.SetTextViewTitle("List of unique services");
                textview.SetTextViewText(results.ToString());
                ShowTextView(textview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After a Yes, empties the report table, the host list, every filter box, the suggestions,
        /// the panes and the title. Does nothing when the grid has no rows.
        /// </summary>
        private void clearDataTable()
        {
            if (dataGridView1.Rows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show("This will clear the entire list and search filters. Do you want to proceed ?", "Confirm clearing", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (dTableReportItem != null && dTableReportItem.Rows.Count > 0)
                {
                    dTableReportItem.Clear();
                }
                // Unbinding first means the doFilter below sees a changed data source and binds
                // the grid to the now empty filtered table.
                dataGridView1.DataSource = null;
                if (IPList != null && IPList.Count > 0)
                {
                    IPList.Clear();
                }
                foreach (TextBox filterBox in filterTextBoxes_byColumn.Values)
                {
                    filterBox.Text = "";
                }
                // Rebuilds the filtered table from the emptied report table, so no rows linger in
                // the grid.
                doFilter();
                ClearAutoCompleteLists();
                this.richTextBox_NessusDescription.Text = "";
                this.richTextBox_NessusPluginOutput.Text = "";
                this.textBox_HostInfo.Text = "";
                this.textBox_HostName.Text = "";
                this.Text = "Nessie Viewer";
            }
        }
        private void clearTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearDataTable();
        }

        private void toolStripButton1_ClearTable_Click(object sender, EventArgs e)
        {
            clearDataTable();
        }

        private void setOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form passes itself, so the dialog can reach its public option fields; ShowDialog
            // blocks until the dialog closes.
            OptionsView optionsView = new OptionsView(this)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            optionsView.ShowDialog();

        }

        private void dataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            doFilter();
        }

        private void closeAllOpenFormsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Iterates over copies, because each Close runs the FormClosed handler that removes
            // the window from the list; enumerating the list itself while it changes would throw.
            foreach (object textViewForm in textViewFormsArray.ToArray())
            {
                ((TextView)textViewForm).Close();
            }


            foreach (object hostViewForm in hostViewFormsArray.ToArray())
            {
                ((HostView)hostViewForm).Close();
            }

            // A view leaves its list when it closes; a view shown outside ShowTextView is
            // dropped here.
            textViewFormsArray.Clear();
            hostViewFormsArray.Clear();

        }

        /// <summary>
        /// Closes every tracked TextView, iterating over a copy for the same reason.
        /// </summary>
        private void closeAllTextViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (object textViewForm in textViewFormsArray.ToArray())
            {
                ((TextView)textViewForm).Close();
            }
        }

        private void closeAllHostViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (object hostViewForm in hostViewFormsArray.ToArray())
            {
                ((HostView)hostViewForm).Close();
            }
        }



        /// <summary>
        /// Opens the description pane's text in its own window, titled with the current row's host
        /// info.
        /// </summary>
        private void richTextBox_NessusDescription_DoubleClick(object sender, EventArgs e)
        {
            TextView tv = new TextView();
            tv.SetTextViewTitle("Description -" + this.textBox_HostInfo.Text);
            tv.SetTextViewText(this.richTextBox_NessusDescription.Text);
            ShowTextView(tv);
        }

        private void MainView_Load(object sender, EventArgs e)
        {


            this.Visible = true;
            this.BringToFront();
            this.Activate();



            // Index 0 is the program path; every other argument is opened as a report once the
            // form has loaded.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                List<string> myargs = new List<string>(args);
                myargs.RemoveAt(0);
                this.openReportsFromPaths(myargs.ToArray());
            }


        }



        /// <summary>
        /// Progress callback from NessusParser, running on the worker thread. When the progress
        /// window is cancelling, it sets bCancel to signal the parser; otherwise ReportProgress
        /// passes the percent on, and ProgressChanged applies it on the UI thread.
        /// </summary>
        void np_NessusParsingEvent(object sender, int percent, ref bool bCancel)
        {
            if (_pg.State == ProgressBar.ProgressState.Cancelling)
            {
                bCancel = true;
            }
            else
            {
                this.backgroundWorker_ProgressBar_Nessus.ReportProgress(percent);
            }
        }

        /// <summary>
        /// Runs on the worker thread, with the file path in e.Argument. The parser streams the file
        /// into the report and statistics tables together with the do-not-load filters, and raises
        /// NessusParsingEvent to report progress.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nessus_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // do the real work
            NessusParser np = new NessusParser();

            np.NessusParsingEvent += new NessusParser.NessusParsingHandler(this.np_NessusParsingEvent);

            np.LoadNessusV2File_Streaming(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, this.nessus_DoNotLoadFilters_dict, worker);
        }

        /// <summary>
        /// Runs on the thread that started the worker and moves the progress window's value.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nessus_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._pg.ProgressBarCurrentValue = e.ProgressPercentage;
        }
    }
}
