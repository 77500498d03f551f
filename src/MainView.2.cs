/*
 * Handles the main form's background file loading, its menus that are built as they open, report
 * import, save and load, and the grid's context-menu actions. The Nmap worker passes the file path
 * through a chain of parser probes that fill dTableReportItem and hostsStatistics_table. Progress
 * and cancellation reach the _pg dialog through np_NmapParsingEvent and ReportProgress, and the
 * completion handlers record errors in flags and close that dialog. Several submenus are cleared
 * and rebuilt each time they open, and each item carries what its click handler needs in its Name
 * or Tag. Imports fill dTableReportItem, rebind dataGridView1 to a new DataView kept in
 * dataview_results and, when rows exist, call DoFinishLoading. The list, parse, save and filter
 * actions then read that filtered view or the grid's current row and show results in TextView
 * windows or filter text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Diagnostics;



namespace NessusFilter
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Runs when the Nessus worker finishes. An exception thrown in its DoWork handler arrives
        /// here as e.Error instead of propagating, so it is recorded in nessusFileLoadingError. The
        /// progress dialog is then marked Done and closed whether or not loading failed.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nessus_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                nessusFileLoadingError = 1;
            }
            _pg.State = ProgressBar.ProgressState.Done;
            _pg.Close();
        }

        /// <summary>
        /// Callback handed to each file parser while the Nmap worker runs. The parser passes a
        /// percentage and a cancel flag by reference. If the user has put the progress dialog into
        /// the Cancelling state, the flag is set to true and handed back to the parser. Otherwise
        /// the percentage is forwarded through ReportProgress, so the bar is updated on the UI
        /// thread.
        /// </summary>
        private void np_NmapParsingEvent(object sender, int percent, ref bool bCancel)
        {
            if (this._pg.State == ProgressBar.ProgressState.Cancelling)
            {
                bCancel = true;
            }
            else
            {
                backgroundWorker_ProgressBar_Nmap.ReportProgress(percent);
            }
        }

        /// <summary>
        /// Runs on a worker thread with the file path in e.Argument and fills dTableReportItem and
        /// hostsStatistics_table through whichever parser accepts the file. Because it is off the
        /// UI thread it does not touch controls; progress reaches the dialog only through
        /// worker.ReportProgress.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nmap_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            // Names ending in .txt or .log skip format detection and go straight to the dump
            // parser. EndsWith is case-sensitive here, so a path such as scan.TXT falls through to
            // the probes below and, if none of them match, still reaches the dump parser at the
            // end.
            if (e.Argument.ToString().EndsWith(".txt") || e.Argument.ToString().EndsWith(".log"))
            {
                DumpParser dp = new DumpParser();
                dp.DumpOutputParser_0(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker, this.parser_options);

            }
            else
            {
                // All four parsers are created before probing so that each can test the file in
                // turn.
                ZapParser zp = new ZapParser();
                NiktoParser np = new NiktoParser();
                CrackmapexecParser cp = new CrackmapexecParser();
                NmapParser nmapParser = new NmapParser();
                // Probes run in a fixed order: ZapParser, NiktoParser, CrackmapexecParser, then
                // NmapParser. The first one that recognises the file parses it, so reordering them
                // changes which parser wins for a file that more than one would accept.
                if (zp.isZapXMLFile(e.Argument.ToString()))
                {
                    // Subscribing np_NmapParsingEvent before loading is what connects this
                    // parser's progress and cancel requests to the dialog; each branch below does
                    // the same for its own parser.
                    zp.NmapParsingEvent += new ZapParser.NmapParsingHandler(np_NmapParsingEvent);
                    zp.LoadXMLFile(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker, this.parser_options);
                }
                else
                {
                    if (np.isNiktoXMLFile(e.Argument.ToString()))
                    {
                        np.NmapParsingEvent += new NiktoParser.NmapParsingHandler(np_NmapParsingEvent);
                        np.LoadXMLFile(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker, parser_options);
                    }
                    else
                    {
                        if (cp.isCrackmapExecTextFile(e.Argument.ToString()))
                        {
                            cp.NmapParsingEvent += new CrackmapexecParser.NmapParsingHandler(np_NmapParsingEvent);
                            cp.loadTextFile(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker, this.parser_options);
                        }
                        else {
                            if (nmapParser.isNmapXMLFile(e.Argument.ToString()))
                            {
                                nmapParser.NmapParsingEvent += new NmapParser.NmapParsingHandler(np_NmapParsingEvent);
                                nmapParser.LoadNmapXMLFile(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker, this.parser_options);
                            }
                            else 
                            {
                                // A file that no probe recognises is handed to the dump parser as
                                // a fallback.
                                DumpParser dp = new DumpParser();
                                dp.DumpOutputParser_0(e.Argument.ToString(), this.dTableReportItem, this.hostsStatistics_table, worker,this.parser_options);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call, so the dialog value can be set
        /// here without any cross-thread access.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nmap_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Process the changed progress event as usual
            _pg.ProgressBarCurrentValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Same completion handling as the Nessus worker, except that failures are recorded in
        /// nmapFileLoadingError.
        /// </summary>
        private void backgroundWorker_ProgressBar_Nmap_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                nmapFileLoadingError = 1;
            }
            _pg.State = ProgressBar.ProgressState.Done;
            _pg.Close();
        }

        #region Others menu items events

        private void openViewsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The submenu is rebuilt from textViewFormsArray every time it opens, so it matches the
        /// views listed at that moment. Each item keeps its TextView in Tag, which the click
        /// handler uses to close that exact window. Views with an empty Name get no item.
        /// </summary>
        private void closeAllOpenFormsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            closeAllOpenFormsToolStripMenuItem.DropDownItems.Clear();
            if (textViewFormsArray.Count > 0)
            {
                foreach (TextView textview in textViewFormsArray)
                {
                    if (textview.Name.Length > 0)
                    {
                        System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                        currentItem.Visible = true;
                        currentItem.Name = (textview.Name) + "MenuItem";
                        currentItem.Size = new System.Drawing.Size(152, 22);
                        currentItem.Text = "TextView - " + textview.Text;
                        currentItem.Tag = textview;
                        currentItem.Click += new System.EventHandler(closeViewFromDynamicCloseAllOpenFormsToolStripMenuItem_Click);
                        this.closeAllOpenFormsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });

                    }
                }

            }
            else
            {
                // An empty submenu would never open again.
                closeAllOpenFormsToolStripMenuItem.DropDownItems.Add(noOpenedTextViewToolStripMenuItem);
            }
        }

        /// <summary>
        /// The Tag set when the menu was built tells which TextView to close.
        /// </summary>
        private void closeViewFromDynamicCloseAllOpenFormsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((TextView)((ToolStripMenuItem)sender).Tag).Close();
        }

        #endregion

       

        #region Switch View  menu items events
        /// <summary>
        /// Lists every focusable, named TextView and then every such HostView. Each item's Name
        /// encodes the form's position in its own array plus its kind, while the visible text uses
        /// one running counter across both lists. For example, with TextViews [A, B not focusable,
        /// C], C gets a Name starting 2-TextView- but the display number 1.
        /// </summary>
        private void switchViewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.switchViewToolStripMenuItem.DropDownItems.Clear();
            int indexCounterForOpenedForm = 0;
            if (textViewFormsArray.Count > 0 || hostViewFormsArray.Count>0)
            {
                if (textViewFormsArray.Count > 0)
                {
                    int textViewIndexCounter = 0;
                    foreach (TextView textview in textViewFormsArray)
                    {
                        if (textview.CanFocus && textview.Name.Length > 0)
                        {
                            System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                            currentItem.Visible = true;
                            currentItem.Name = (textViewIndexCounter.ToString()) + "-" + "TextView" + "-" + (textview.Name) + "MenuItem";
                            currentItem.Size = new System.Drawing.Size(152, 22);
                            currentItem.Text = indexCounterForOpenedForm.ToString() + " - " + "" + "Text View" + " - " + textview.Text;
                            currentItem.Click += new System.EventHandler(this.switchViewFromSwitchViewToolStripMenuItem_Click);
                            this.switchViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });
                            indexCounterForOpenedForm++;
                        }
                        // Incremented outside the if, so skipped forms still use up an index and
                        // the encoded number keeps matching the array slot.
                        textViewIndexCounter++;
                    }
                }
                if (hostViewFormsArray.Count > 0)
                {
                    int hostViewIndexCounter = 0;
                    foreach (HostView host in hostViewFormsArray)
                    {
                        if (host.CanFocus && host.Name.Length > 0)
                        {
                            System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                            currentItem.Visible = true;
                            currentItem.Name = (hostViewIndexCounter.ToString()) + "-" + "HostView" + "-" + (host.Name) + "MenuItem";
                            currentItem.Size = new System.Drawing.Size(152, 22);
                            currentItem.Text = indexCounterForOpenedForm.ToString() + " - " + host.Text;
                            currentItem.Click += new System.EventHandler(this.switchViewFromSwitchViewToolStripMenuItem_Click);
                            this.switchViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });
                            indexCounterForOpenedForm++;
                        }
                        hostViewIndexCounter++;
                    }
                }
            }
            else
            {
                // Placeholder item with no click handler, so the submenu is never left empty.
                System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                currentItem.Visible = true;
                currentItem.Name = "NoViewMenuItem";
                currentItem.Size = new System.Drawing.Size(152, 22);
                currentItem.Text = "No opened view";
                this.switchViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });
            }




        }

        /// <summary>
        /// Decodes the Name built in switchViewToolStripMenuItem_DropDownOpening. The text before
        /// the first hyphen is the array index, and the rest tells which array it indexes. For
        /// 2-HostView-hv1MenuItem, indexValue is 2 and bHostView is true, so the third HostView is
        /// activated. The Count checks keep the index inside the array.
        /// </summary>
        private void switchViewFromSwitchViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sender.ToString();
            String stringName = ((ToolStripMenuItem)sender).Name;
            int indexValue;
            bool bindextest = Int32.TryParse(stringName.Remove(stringName.IndexOf("-")).Trim(), out indexValue);
            bool bTextView = stringName.Substring(stringName.IndexOf("-")).Contains("-TextView-");
            bool bHostView = stringName.Substring(stringName.IndexOf("-")).Contains("-HostView-");
            if (bindextest && bTextView && textViewFormsArray.Count > indexValue)
            {
                ((TextView)textViewFormsArray[indexValue]).Activate();
            }else if(bindextest && bHostView && hostViewFormsArray.Count > indexValue)
            {
                ((HostView)hostViewFormsArray[indexValue]).Activate();
            }
        }


        #endregion



        /// <summary>
        /// Toolbar shortcut that reuses the open-report menu handler, passing a null sender and
        /// null arguments.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            openNessusNmapReportToolStripMenuItem_Click(null, null);
        }

        private void noParserConfiguredToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the submenu from PluginIDParser.GetAllTitles each time it opens. Each item's
        /// Name holds its title, which parsePluginTitleMenuItem_Click reads back to choose the
        /// parser. Blank titles are skipped, and an empty list yields a single No parser found item
        /// with no click handler.
        /// </summary>
        private void parsePluginsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            parsePluginsToolStripMenuItem.DropDownItems.Clear();
            PluginIDParser pp = new PluginIDParser();
            System.Collections.Generic.List<String> listOfPluginsTitle = pp.GetAllTitles();
            if (listOfPluginsTitle.Count > 0)
            {
                foreach (String title in listOfPluginsTitle)
                {
                    if (title.Length > 0)
                    {
                        System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                        currentItem.Visible = true;
                        currentItem.Name = title;
                        currentItem.Text = title;
                        currentItem.Size = new System.Drawing.Size(152, 22);
                        currentItem.Click += new System.EventHandler(this.parsePluginTitleMenuItem_Click);
                        this.parsePluginsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });
                    }
                }
            }
            else
            {
                System.Windows.Forms.ToolStripMenuItem currentItem = new ToolStripMenuItem();
                currentItem.Visible = true;
                currentItem.Name = "NoParserMenuItem";
                currentItem.Size = new System.Drawing.Size(152, 22);
                currentItem.Text = "No parser found";
                this.parsePluginsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { currentItem });
            }
        }

        /// <summary>
        /// Runs the regex parser chosen by title over the filtered rows and shows the unique
        /// results in a new TextView, wrapped in optional header and footer templates.
        /// </summary>
        private void parsePluginTitleMenuItem_Click(object sender, EventArgs e)
        {
            // dataview_results is the filtered view bound to the grid, so only the visible rows
            // are considered.
            if (dataview_results.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Nothing to parse");
                return;
            }
            String selectedTitle = ((ToolStripMenuItem)sender).Name.Trim();
            if (selectedTitle.Length <= 0)
            {
               
                System.Windows.Forms.MessageBox.Show("Bad title");
                return;
            }

            List<String> pluginIDsList;
            // Collects the distinct plugin IDs found in rows that have a HostIP. The comma-joined
            // list seeds PluginIDParser, which then narrows it to the IDs that the chosen title
            // can parse.
            var myArray = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null).Select(p => p.Field<string>("PluginID").ToString()).Distinct();
            PluginIDParser pp = new PluginIDParser(String.Join(",", myArray.ToArray()));
            pluginIDsList= pp.GetAllParsablePluginsIDFromTitle(selectedTitle);

            if (pluginIDsList.Count <=0)
            {
                System.Windows.Forms.MessageBox.Show("No plugin ID to parse");
                return;
            }

            System.Collections.Generic.List<String> listOfParsedOutput = new System.Collections.Generic.List<string>();

            try
            {
                // Each row whose PluginID is in the parsable list is run through the parser once
                // for every ID in that list, using the row's host, port and plugin output. All
                // non-empty results are pooled.
                foreach (System.Data.DataRow row in dataview_results.ToTable().Rows)
                {
                    if (pluginIDsList.Contains(row["PluginID"].ToString().Trim()))
                    {
                        String ipHost = row["HostIP"].ToString().Trim();
                        String port = row["Port"].ToString().Trim();
                        String outputText = row["plugin_output"].ToString();
                        foreach (var pid in pluginIDsList)
                        {
                            System.Collections.Generic.List<String> listResult = pp.ParserPluginsIDWithRegexpFromTitleAndPluginID(selectedTitle,ipHost,port,pid,outputText);
                            if (listResult != null && listResult.Count > 0)
                            {
                                listOfParsedOutput.AddRange(listResult.ToArray());
                            }
                        }
                    }
                }
                // Removes repeated lines, since several rows or IDs can yield the same result.
                listOfParsedOutput = listOfParsedOutput.Distinct().ToList();
                if (listOfParsedOutput.Count > 0)
                {
                    TextView tv1 = new TextView();
                    tv1.setDetectURL(false);

                    tv1.smbUserLogin = this.SMBuserLoginOption;
                    tv1.smbUserPassword = this.SMBuserPasswordOption;
                    tv1.parentMainView = this;
                    // The title carries the count, so 12 unique lines give the chosen title
                    // followed by parser  (12).
                    tv1.Text = selectedTitle + " parser  (" + listOfParsedOutput.Count + ")";
                    StringBuilder sbOutput = new StringBuilder();
                    // The template path is relative, so it is resolved against the process's
                    // current directory rather than the executable's folder. Read errors are
                    // ignored, and the output is then built without a header.
                    if (File.Exists("templates\\header.tmpl"))
                    {
                        try
                        {
                            var tline = File.ReadAllLines("templates\\header.tmpl");
                            foreach (string tl in tline)
                            {
                                sbOutput.AppendLine(tl);
                            }
                        }
                        catch (Exception)
                        { 

                        }
                    }

                    // Null or empty results are dropped so they do not produce blank lines.
                    foreach (String parsedResult in listOfParsedOutput)
                    {
                        if (parsedResult != null && parsedResult.Length > 0)
                        {
                            sbOutput.AppendLine(parsedResult);
                        }
                    }

                    if (File.Exists("templates\\footer.tmpl"))
                    {
                        try
                        {
                            // A spacer line separates the results from the footer template, which
                            // is read with the same error handling as the header.
                            sbOutput.AppendLine(" \r\n ");
                            var tline = File.ReadAllLines("templates\\footer.tmpl");
                            foreach (string tl in tline)
                            {
                                sbOutput.AppendLine(tl);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // doMakeLinksFromText runs after the text is set, and the view is then shown
                    // through ShowTextView.
                    tv1.SetTextViewText(sbOutput.ToString());
                    tv1.doMakeLinksFromText();
                    ShowTextView(tv1);                    
                }
                else
                {
                    if (listOfParsedOutput.Count <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("No links found");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("No corresponding plugins found or bad regex.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during parsing or view creation is shown in a message box, and the
                // handler ends.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// Opens the link configuration file for editing. A copy next to the executable takes
        /// precedence. Otherwise the per-user copy under ApplicationData is used, and its folder
        /// and an empty file are created first if missing.
        /// </summary>
        private void createLinksConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String fileToOpen = Path.Combine(Application.StartupPath, config_GenerateLinksFileName);
            if (File.Exists(fileToOpen))
            {
                TextView tv1 = new TextView();
                tv1.openFileInTextView(fileToOpen);
                tv1.SetTextViewTitle(fileToOpen);
                tv1.setDetectURL(false);
                ShowTextView(tv1);
            }
            else
            {
                String appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appDataDir = Path.Combine(appDataDir, userAppNessusViewerSubDirectoryName);
                if (!Directory.Exists(appDataDir))
                {
                    Directory.CreateDirectory(appDataDir);
                }
                String configFilePath = Path.Combine(appDataDir, config_GenerateLinksFileName);

                if (!File.Exists(configFilePath))
                {
                    // File.Create returns an open FileStream. Disposing it at once releases the
                    // handle so the TextView can open the new empty file.
                    File.Create(configFilePath).Dispose();
                }
                TextView tv1 = new TextView();
                tv1.openFileInTextView(configFilePath);
                tv1.SetTextViewTitle(configFilePath);
                tv1.setDetectURL(false);
                ShowTextView(tv1);
            }
        }

        /// <summary>
        /// Same lookup and creation order as createLinksConfigurationToolStripMenuItem_Click,
        /// applied to the plugin-parser regex file.
        /// </summary>
        private void parsePluginsConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String fileToOpen = Path.Combine(Application.StartupPath, config_PluginsParserRegexpFileName);
            if (File.Exists(fileToOpen))
            {
                TextView tv1 = new TextView();
                tv1.openFileInTextView(fileToOpen);
                tv1.SetTextViewTitle(fileToOpen);
                tv1.setDetectURL(false);
                ShowTextView(tv1);
            }
            else
            {
                String appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appDataDir = Path.Combine(appDataDir, userAppNessusViewerSubDirectoryName);
                if (!Directory.Exists(appDataDir))
                {
                    Directory.CreateDirectory(appDataDir);
                }
                String configFilePath = Path.Combine(appDataDir, config_PluginsParserRegexpFileName);

                if (!File.Exists(configFilePath))
                {
                    File.Create(configFilePath).Dispose();
                }
                TextView tv1 = new TextView();
                tv1.openFileInTextView(configFilePath);
                tv1.SetTextViewTitle(configFilePath);
                tv1.setDetectURL(false);
                ShowTextView(tv1);
            }
        }

        /// <summary>
        /// Duplicate entries from DoEnumOpenedShares are removed before display. This view is
        /// opened with Show directly rather than through ShowTextView.
        /// </summary>
        private void enumOpenedSharesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnumOpenedNetworkRessources eonr = new EnumOpenedNetworkRessources();
            List<String> listOpenedShares = eonr.DoEnumOpenedShares();

            StringBuilder sb = new StringBuilder();
            foreach (string opsh in listOpenedShares.Distinct())
            {
                sb.AppendLine(opsh);
            }
            TextView tv1 = new TextView();
            tv1.SetTextViewTitle("List of opened shares on local computer");
            tv1.SetTextViewText(sb.ToString());
            tv1.Show();
        }

        private void aboutNessusViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutView av = new AboutView();
            // Shown modally, so the main form is blocked until the dialog closes.
            av.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The help file is read from the executable's folder, not the current directory.
        /// </summary>
        private void helpENToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView tv1 = new TextView();
            String fileToOpen = Path.Combine(Application.StartupPath, "readme_EN.txt");
            tv1.openFileInTextView(fileToOpen);
            tv1.SetTextViewTitle(fileToOpen);
            tv1.setDetectURL(false);
            ShowTextView(tv1);
        }

        private void helpFRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView tv1 = new TextView();
            String fileToOpen = Path.Combine(Application.StartupPath, "readme_FR.txt");
            tv1.openFileInTextView(fileToOpen);
            tv1.SetTextViewTitle(fileToOpen);
            tv1.setDetectURL(false);
            ShowTextView(tv1);
        }

        /// <summary>
        /// FilterIndex is 1-based, so 2 preselects All files and any file type can be chosen.
        /// </summary>
        private void importDumpFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // importTextFile returns 0 on every path, so this branch runs after each import. A
                // fresh DataView is needed because importTextFile sets dataview_results to null.
                if (importTextFile(openFileDialog1.FileName) <= 0)
                {
                    dataview_results = new DataView(dTableReportItem);
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = dataview_results;
                    if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                    {
                        // The window title changes only while the current title length plus the
                        // file name length stays under maxLengthOfTitleString. DoFinishLoading
                        // runs only when the table has rows.
                        if (this.Text.Length + openFileDialog1.FileName.Length < maxLengthOfTitleString)
                        {
                            this.Text = "Nessie Viewer - " + openFileDialog1.FileName;
                        }
                        DoFinishLoading();
                        
                    }
                }
            }
        }

        /// <summary>
        /// Uses the chosen file only to find its folder, then sends every file in that folder, not
        /// only .txt files, through importTextFile. An exception ends the loop and is ignored,
        /// leaving the rows already imported in dTableReportItem without rebinding the grid.
        /// </summary>
        private void openAllTextFilesInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String fileFolder = Path.GetDirectoryName(openFileDialog1.FileName);
                StringBuilder stSuccessfullyLoaded = new StringBuilder();
                StringBuilder stNotSuccessfullyLoaded = new StringBuilder();
                try
                {
                    // Directory.GetFiles with only a path lists the top folder, so subfolders are
                    // not imported.
                    foreach (String fileEntry in Directory.GetFiles(fileFolder))
                    {
                        if (importTextFile(fileEntry) <= 0)
                        {
                            stSuccessfullyLoaded.AppendLine(Path.GetFileName(fileEntry));
                        }
                        else
                        {
                            stNotSuccessfullyLoaded.Append(Path.GetFileName(fileEntry) + " | ");
                        }
                    }
                    dataview_results = new DataView(dTableReportItem);
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = dataview_results;
                    if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                    {
                        if (this.Text.Length + stNotSuccessfullyLoaded.Length < maxLengthOfTitleString)
                        {
                            this.Text = "Nessie Viewer - " + stNotSuccessfullyLoaded;
                        }
                        DoFinishLoading();
                    }

                }catch(Exception){

                }

            }
        }

        /// <summary>
        /// Parses a command line output dump file into the report table.
        /// </summary>
        private int importTextFile(String filePath)
        {
            // dataview_results is cleared and the parser fills dTableReportItem. The result is 0
            // in every case, so a caller's <= 0 check always treats the import as successful.
            DumpParser dp = new DumpParser();
            dataview_results = null;
            dp.DumpOutputParser(filePath, dTableReportItem);
            return 0;
        }

        /// <summary>
        /// Same pattern as importTextFile, using RobocopyParser, and it also returns 0 in every
        /// case.
        /// </summary>
        private int importRobocopyOutput(String filePath)
        {
            RobocopyParser dp = new RobocopyParser();
            dataview_results = null;
            dp.RobocopyOutputParser(filePath, dTableReportItem);
            return 0;
        }

        /// <summary>
        /// Same pattern as importTextFile, using OpenvpnlogsParser, and it also returns 0 in every
        /// case.
        /// </summary>
        private int importOpenvpnlogsOutput(String filePath)
        {
            OpenvpnlogsParser dp = new OpenvpnlogsParser();
            dataview_results = null;
            dp.OpenvpnlogsOutputParser(filePath, dTableReportItem);
            return 0;
        }

        /// <summary>
        /// Same pattern as importTextFile, using CSVFindParser, and it also returns 0 in every
        /// case.
        /// </summary>
        private int importCSVFindOutput(String filePath)
        {
            CSVFindParser dp = new CSVFindParser();
            dataview_results = null;
            dp.CSVFindOutputParser(filePath, dTableReportItem);
            return 0;
        }



        /// <summary>
        /// Parses the chosen file with Dump_GetWindows2_Output_after_parsing into dTableReportItem.
        /// It then rebinds the grid, updates the title and finishes loading the same way as
        /// importDumpFileToolStripMenuItem_Click.
        /// </summary>
        private void importGetwindows2UsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DumpParser dp = new DumpParser();

            
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                dataview_results = null;
                dp.Dump_GetWindows2_Output_after_parsing(openFileDialog1.FileName, dTableReportItem);
                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;
                if (dTableReportItem.Rows != null && dTableReportItem.Rows.Count > 0)
                {
                    if (this.Text.Length + openFileDialog1.FileName.Length < maxLengthOfTitleString)
                    {
                        this.Text = "Nessie Viewer - " + openFileDialog1.FileName;
                    }
                    DoFinishLoading();
                }
            }
        }

        private void saveTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveTableToNessieFile();
        }

        /// <summary>
        /// Saves only the rows visible in the grid, because ToTable copies the filtered view rather
        /// than the whole table. The copy is renamed to Table before WriteXml, and the schema is
        /// written with the data so column types come back when the file is loaded.
        /// </summary>
        private void saveTableToNessieFile()
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Nessie xml files (*.nxml) | *.nxml";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    System.Data.DataTable datatableCopy = dataview_results.ToTable();
                    datatableCopy.TableName = "Table";
                    // EndsWith is case-sensitive, so scan is saved as scan.nxml, while scan.NXML
                    // becomes scan.NXML.nxml.
                    if (saveFileDialog1.FileName.EndsWith(".nxml"))
                    {
                        datatableCopy.WriteXml(saveFileDialog1.FileName, XmlWriteMode.WriteSchema);
                    }
                    else
                    {
                        datatableCopy.WriteXml(saveFileDialog1.FileName + ".nxml", XmlWriteMode.WriteSchema);
                    }
                    MessageBox.Show("File saved");
                }
            }catch(Exception){
                MessageBox.Show("Unable to save file");
            }
        }

        private void loadTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadTableFromNessieFile(); 
        }
        
        /// <summary>
        /// Leaves the actual reading to loadTableFromNessieXmlFile. Any exception it throws is
        /// caught here and reported generically.
        /// </summary>
        private void loadTableFromNessieFile()
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Nessie xml files (*.nxml) | *.nxml";
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    loadTableFromNessieXmlFile(openFileDialog1.FileName);
                }

            }catch(Exception){
                MessageBox.Show("Unable to load file");
            }
        }

        /// <summary>
        /// The grid is detached while dp.parsePcapFile fills dTableReportItem, then bound to a new
        /// DataView. Unlike the other imports, DoFinishLoading runs even when the table is empty.
        /// </summary>
        private void importPcapFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.dataGridView1.DataSource = null;
                DumpParser dp = new DumpParser();
                dp.parsePcapFile(openFileDialog1.FileName, this.dTableReportItem);
                dataview_results = new DataView(dTableReportItem);
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataview_results;
                this.DoFinishLoading();
            }
        }

        private void regexpWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OutputParserWindow opw = new OutputParserWindow();
            opw.Show();
        }


        #region Get List of  FROM FILTERED TABLE


        private void getCurrentIpListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showListOfDistinctItems("HostIP");

        }

        private void getCurrentPortListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showListOfDistinctItems("Port");
        }
        
        private void showListOfDistinctItems(String fieldToSearch)
        {
            try
            {
                // Rows whose field is null, which includes DBNull values read through
                // Field<string>, are skipped, and each distinct value is listed once. Any error,
                // such as no report being loaded or a column that is not a string, is swallowed
                // without a message.
                var distinctIP = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>(fieldToSearch) != null).Select(p => p.Field<string>(fieldToSearch).ToString()).Distinct();
                StringBuilder sb = new StringBuilder();
                foreach (String s in distinctIP.ToArray().Distinct())
                {
                    sb.AppendLine(s);
                }
                TextView tv1 = new TextView();
                tv1.SetTextViewTitle("List of unique " + fieldToSearch);
                tv1.SetTextViewText(sb.ToString());
                ShowTextView(tv1);
            }
            catch (Exception) { 
            
            }
        }

        /// <summary>
        /// Builds port or port:service entries from the filtered rows. Empty or N/A ports are
        /// skipped, and an empty or N/A service is left off. Port 443 with Service https gives
        /// 443:https, while Port 80 with Service N/A gives 80. The list ls keeps each entry once in
        /// first-seen order, matching the text in sb.
        /// </summary>
        private void getCurrentPortserviceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> ls = new System.Collections.Generic.List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (System.Data.DataRow row in dataview_results.ToTable().Rows)
            {
                String currPort = row["Port"].ToString();
                String currService =row["Service"].ToString();
                if (currPort.Length >0 && !currPort.Equals("N/A"))
                {
                    String combined = currPort;
                    if (currService.Length >0 && !currService.Equals("N/A"))
                    {
                        combined = combined + ":" +currService;
                    }
                    if (!ls.Contains(combined))
                    {
                        ls.Add(combined);
                        sb.AppendLine(combined);
                    }
                }
            }
            TextView tv1 = new TextView();
            tv1.SetTextViewTitle("List of unique Ports");
            tv1.SetTextViewText(sb.ToString());
            ShowTextView(tv1);
        }

        /// <summary>
        /// Builds the same port:service list and window title as
        /// getCurrentPortserviceListToolStripMenuItem_Click.
        /// </summary>
        private void generateRiskierIPListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> ls = new System.Collections.Generic.List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (System.Data.DataRow row in dataview_results.ToTable().Rows)
            {
                String currPort = row["Port"].ToString();
                String currService = row["Service"].ToString();
                if (currPort.Length > 0 && !currPort.Equals("N/A"))
                {
                    String combined = currPort;
                    if (currService.Length > 0 && !currService.Equals("N/A"))
                    {
                        combined = combined + ":" + currService;
                    }
                    if (!ls.Contains(combined))
                    {
                        ls.Add(combined);
                        sb.AppendLine(combined);
                    }
                }
            }
            TextView tv1 = new TextView();
            tv1.SetTextViewTitle("List of unique Ports");
            tv1.SetTextViewText(sb.ToString());
            ShowTextView(tv1);
        }


        #endregion

        private void importXmlFileInDatagridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a separate DisplayXML window and leaves the report table untouched.
            DisplayXML dxml = new DisplayXML();
            dxml.Show();
        }

        #region Datagrid context menu events

        private void openHostViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openHostView();
        }
        /// <summary>
        /// Passes the full dTableReportItem, not the filtered view, together with the HostIP,
        /// HostName and operating-system values of the grid's current row.
        /// </summary>
        private void openHostView()
        {
            HostView hostView = new HostView();
            hostView.SetDataTable(
                dTableReportItem,
                dataGridView1["HostIP", dataGridView1.CurrentRow.Index].Value.ToString(),
                dataGridView1["HostName", dataGridView1.CurrentRow.Index].Value.ToString(),
                dataGridView1["operating-system", dataGridView1.CurrentRow.Index].Value.ToString()
                );
            ShowHostView(hostView);
        }

        private void openPluginOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openPluginOutputInTextView();
        }

        private void showAllPluginsOutputsForThisHostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showAllPluginsOutputs("HostIP");
        }

        private void showAllPluginsOutputsForThisPluginNameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            showAllPluginsOutputs("pluginName");
        }

        private void showAllPluginsOutputsForThisPluginIDToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            showAllPluginsOutputs("pluginID");
        }

        /// <summary>
        /// Selects rows of the filtered view whose columnToSearch value exactly equals the current
        /// row's value, comparing case-sensitively. For each match it lists the host and plugin
        /// name, then the plugin output between separator lines. Rows with empty plugin_output are
        /// left out.
        /// </summary>
        private void showAllPluginsOutputs(string columnToSearch)
        {
            StringBuilder sbOutput = new StringBuilder();
            String currentField = dataGridView1[columnToSearch, dataGridView1.CurrentRow.Index].Value.ToString();
            try
            {
                foreach (System.Data.DataRow row in dataview_results.ToTable().Rows)
                {
                    if (currentField.Equals(row[columnToSearch].ToString()) && row["plugin_output"].ToString().Length > 0)
                    {
                        sbOutput.AppendLine(row["HostIP"].ToString() + " - " + row["pluginName"].ToString());
                        sbOutput.AppendLine("-------------------------------------------------------------------------------------");
                        sbOutput.AppendLine(row["plugin_output"].ToString());
                        sbOutput.AppendLine("-------------------------------------------------------------------------------------");
                    }
                }
                TextView tv1 = new TextView();
                tv1.SetTextViewTitle("Plugins Outputs for " + columnToSearch + ": " + currentField);
                tv1.SetTextViewText(sbOutput.ToString());
                ShowTextView(tv1);
            }
            catch (Exception) { 
            }
        }


        #region Filtering items

        /// <summary>
        /// Adds the current row's value for columnName to the matching filter text box as a
        /// comma-separated entry. Column names without a box return at once.
        /// </summary>
        private void applyFilterFromColumnName(String columnName)
        {
            try
            {
                System.Windows.Forms.TextBox textBoxFilter = null;

                switch (columnName)
                {
                    case "pluginID":
                        textBoxFilter = filterPluginID_textBox;
                        break;
                    case "pluginName":
                        textBoxFilter = filterPlugin_textBox;
                        break;
                    case "HostIP":
                        textBoxFilter = filterHost_textBox;
                        break;
                    case "Port":
                        textBoxFilter = filterPort_textBox;
                        break;
                    case "Service":
                        textBoxFilter = filterService_textBox;
                        break;
                    case "operating-system":
                        textBoxFilter = filterOS_textBox;
                        break;
                    case "HostName":
                        textBoxFilter = filterHostName_textBox;
                        break;
                    default:
                        return;
                }
                if (textBoxFilter != null)
                {
                    // Value of the clicked row in that column, for example 443 for Port.
                    String currentField = dataGridView1[columnName, dataGridView1.CurrentRow.Index].Value.ToString();
                    // An empty box gets the value alone; otherwise the value is appended after a
                    // comma unless it is already one of the entries.
                    if (textBoxFilter.Text.Length > 0)
                    {
                        // Membership is tested against the comma-separated entries.
                        if (textBoxFilter.Text.Contains(","))
                        {
                            // With several entries, the value is appended only if no entry equals
                            // it exactly, so box 10,20 with value 1 becomes 10,20,1.
                            if (!textBoxFilter.Text.Split(',').Contains(currentField))
                            {
                                textBoxFilter.AppendText("," + currentField);
                            }
                        }
                        else
                        {
                            // A single entry is compared whole, so box 21 with value 2 becomes
                            // 21,2.
                            if (!textBoxFilter.Text.Equals(currentField))
                            {
                                textBoxFilter.AppendText("," + currentField);
                            }
                        }
                        // A last check appends only when the text neither starts with the value
                        // nor contains it after a comma. After the steps above it is usually
                        // already met: 80 plus 443 gives 80,443, which contains ,443, so nothing
                        // more is added.
                        if (!textBoxFilter.Text.StartsWith(currentField) && !textBoxFilter.Text.Contains("," + currentField))
                        {
                            textBoxFilter.AppendText("," + currentField);
                        }
                    }
                    else
                    {
                        textBoxFilter.AppendText(currentField);
                    }
                }

            }
            catch (Exception) {
            
            }
        }

        /// <summary>
        /// Each filter menu item passes the grid column name that the switch in
        /// applyFilterFromColumnName maps to its text box.
        /// </summary>
        private void filterThisPluginIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("pluginID");
        }

        private void filterThisPluginNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("pluginName");
        }

        private void filterThisPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("Port");
        }

        private void filterThisServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("Service");
        }

        private void filterThisOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("operating-system");
        }

        private void filterThisIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applyFilterFromColumnName("HostIP");
        }

        #endregion


        #endregion


    }
}
