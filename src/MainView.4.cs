/*
 * Builds text reports from the rows visible in dataview_results and shows them in TextView
 * windows. The reports are a per-host risk table, web links with a batch helper, plugin names
 * grouped by risk factor (as a list or as pipe-separated lines), and per-service host:port checks.
 * An HTML chart report is written to disk along with its script libraries. Most reports take a
 * ToTable snapshot of the view, skip rows whose HostIP is null, and deduplicate with Distinct on
 * anonymous types. They then group the rows into dictionaries and lists and join the text with a
 * StringBuilder. Other handlers pass menu clicks to log-parsing routines, or load Nmap reports
 * with parser options that are added only for that call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Media;
using NessusFilter;

namespace NessusFilter
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Shows a per-host risk summary table. An exception is shown in a message.
        /// </summary>
        private void eststToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try { 
            // ToTable copies only the rows the view currently exposes, so the host list follows
            // the active filter. Rows with a null HostIP are dropped before ToString, which would
            // otherwise throw on them.
            var distinctIPList = dataview_results.ToTable().AsEnumerable()
                .Where(p => p.Field<String>("HostIP") != null)
                .Select(p => p.Field<String>("HostIP").ToString()).Distinct();

                StringBuilder sb_risksByIP = new StringBuilder();
                // The header is pipe-separated with nine columns. Each host line appended below
                // must keep the same column order for the table to line up.
                sb_risksByIP.AppendLine("IP|Custom Criticality | Critical Risk Count|High Risk Count|Medium Risk Count|Low Risk Count|None Risk Count|Missing patches|Opened Ports List");
                // ToArray runs the query once, so the loop does not re-enumerate the snapshot on
                // each step.
                foreach (String thisIP in distinctIPList.Distinct().ToArray() )
                {
                    // A new HostView is created for each host and given dTableReportItem rather
                    // than the filtered view. The count fields read next are whatever that object
                    // holds after SetDataTable, so this call must come before they are read.
                    HostView hostView = new HostView();
                    hostView.SetDataTable(dTableReportItem, thisIP, "", "");
                    
                    sb_risksByIP.AppendLine(thisIP + "|" + hostView.customRiskCount + "|" + hostView.riskCriticalCount +"|"+ hostView.riskHighCount + "|" + hostView.riskMediumCount + "|" + hostView.riskLowCount + "|" + hostView.riskNoneCount + "|" + hostView.missingWindowsPatches_string?.ToString()  + "|" + hostView.openPortsIdentified_string );
                    hostView = null;
                    
                }
                // All host lines go into one TextView, shown through ShowTextView once the loop
                // has finished.
                TextView textView = new TextView();
                textView.SetTextViewText(sb_risksByIP.ToString());
                ShowTextView(textView);
            }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Builds web links for hosts with a "www" service, headed by a helper batch script. Errors
        /// are shown in a message.
        /// </summary>
        private void generateLinksquickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try { 
                // Only rows whose Service is exactly "www" qualify. Distinct compares anonymous
                // types by every property, so a repeated HostIP and Port pair is kept once. A row
                // with a null Port throws at ToString and ends in the catch below.
                var distinctPortsList = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") !=null && p.Field<String>("Service") == "www")
                        .Select(p => new { HostIP =p.Field<string>("HostIP").ToString() , Port= p.Field<string>("Port").ToString() } ).Distinct();

                StringBuilder combine_RiskHostIpPort_SB = new StringBuilder();
                // Maps each IP to its ports in first-seen order. The inner Contains check keeps
                // each port once per IP, and the dictionary keeps the hosts in insertion order for
                // the output.
                Dictionary<String, List<String>> ips_and_Ports_dic = new Dictionary<string, List<string>>();
                foreach (var item in distinctPortsList)
                {
                    string ip = item.HostIP;
                    string port = item.Port;
                    // Only IP values that contain a dot are kept, so values without a dot produce
                    // no link.
                    if (ip.Contains('.'))
                    {
                        if (ips_and_Ports_dic.ContainsKey(ip))
                        {
                            if (!ips_and_Ports_dic[ip].Contains(port))
                            {
                                ips_and_Ports_dic[ip].Add(port);
                            }
                        }
                        else
                        {
                            ips_and_Ports_dic.Add(ip, new List<string>() { port });
                        }
                    }
                }

                TextView textView_openplugin = new TextView();
                textView_openplugin.SetTextViewTitle("Links : ");

                // The header is a Windows batch script. It reads input.txt line by line, echoes
                // each line, starts it and pauses, so the links printed below can be pasted into
                // that file. The doubled percent signs are the batch-file form of a loop variable.
                combine_RiskHostIpPort_SB.AppendLine("Batch script to open urls:");
                combine_RiskHostIpPort_SB.AppendLine("@echo off");
                combine_RiskHostIpPort_SB.AppendLine("for /f \"tokens=*\" %%a in (input.txt) do (");
                combine_RiskHostIpPort_SB.AppendLine("  echo %%a");
                combine_RiskHostIpPort_SB.AppendLine("  start %%a");
                combine_RiskHostIpPort_SB.AppendLine("  pause");
                combine_RiskHostIpPort_SB.AppendLine(")");
                combine_RiskHostIpPort_SB.AppendLine("pause");
                combine_RiskHostIpPort_SB.AppendLine(" ");

                foreach (KeyValuePair<string, List<string>> kvp in ips_and_Ports_dic)
                {
                    foreach (String port in kvp.Value)
                    {
                        if (port == "443")
                        {
                            combine_RiskHostIpPort_SB.AppendLine("https://" + kvp.Key);
                        }
                        else if (port == "80")
                        {
                            combine_RiskHostIpPort_SB.AppendLine("http://" + kvp.Key);
                        }
                        else
                        {
                            combine_RiskHostIpPort_SB.AppendLine("http://" + kvp.Key + ":" + port);
                        }
                    }
                }
                textView_openplugin.SetTextViewText(combine_RiskHostIpPort_SB.ToString()); ShowTextView(textView_openplugin);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// Lists plugin names under each risk factor, each followed by the number of distinct hosts
        /// it was reported on, and shows the result in a TextView.
        /// </summary>
        private void Do_listOfUniqPluginNamesByCriticality_TXT()
        {
            try { 
                // Distinct() on HostIP, plugin, risk and severity together means a plugin reported
                // several times on the same host counts once. An empty pluginName, risk_factor or
                // severity (rows of other reports) reads as "".
                var distinctPluginNameList = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null)
                        .Select(p => new {HostIP=p.Field<string>("HostIP").ToString(), PluginName=p["pluginName"].ToString(), RiskFactor=p["risk_factor"].ToString(), Severity=p["severity"].ToString() } ).Distinct();

                StringBuilder combine_RiskPluginNameIP_SB = new StringBuilder();

                List<string> ips_List = new List<string>();
                Dictionary<String, List<String>> plugin_and_ips_dic = new Dictionary<string, List<string>>();
                Dictionary<string, List<string>> plugin_and_severity_dic = new Dictionary<string, List<string>>();


                // One list per risk factor holds plugin names without duplicates, in first-seen
                // order. A row whose risk_factor matches none of the five cases falls through the
                // switch and appears in no section, but its plugin still enters
                // plugin_and_ips_dic.
                List<string> plugins_Critical_List = new List<string>();
                List<string> plugins_High_List = new List<string>();
                List<string> plugins_Medium_List = new List<string>();
                List<string> plugins_Low_List = new List<string>();
                List<string> plugins_None_List = new List<string>();
                

                 foreach (var item in distinctPluginNameList)
                {
                    string hostIP = item.HostIP;
                    string pluginName = item.PluginName;
                    string risk = item.RiskFactor;
                    string severity = item.Severity;

                    switch (risk)
                    {
                        case "Critical":
                            if(!plugins_Critical_List.Contains(pluginName))
                            plugins_Critical_List.Add(pluginName);
                            break;
                        case "High":
                            if(!plugins_High_List.Contains(pluginName))
                            plugins_High_List.Add(pluginName);
                            break;
                        case "Medium":
                            if(!plugins_Medium_List.Contains(pluginName))
                            plugins_Medium_List.Add(pluginName);
                            break;
                        case "Low":
                            if(!plugins_Low_List.Contains(pluginName))
                            plugins_Low_List.Add(pluginName);
                            break;
                        case "None":
                            if (!plugins_None_List.Contains(pluginName))
                                plugins_None_List.Add(pluginName);
                            break;
                    }
                    

                    // Keys plugin names to the distinct hosts that reported them, and that list's
                    // Count is the number printed in brackets. The key is the name alone, so a
                    // plugin seen under two risk factors shares one host list and shows the same
                    // count in both sections.
                    if (plugin_and_ips_dic.ContainsKey(pluginName))
                    {
                        if (!plugin_and_ips_dic[pluginName].Contains(hostIP))
                        {
                            plugin_and_ips_dic[pluginName].Add(hostIP);
                        }
                    }
                    else
                    {
                        List<String> arrCached = new List<string>();
                        arrCached.Add(hostIP);
                        plugin_and_ips_dic.Add(pluginName, arrCached);
                    }
                    
                }

                TextView textView = new TextView();
                textView.SetTextViewTitle("Severity and plugin names");

                combine_RiskPluginNameIP_SB.AppendLine("List of plugin names by Risk factor");
                combine_RiskPluginNameIP_SB.AppendLine("");

                // Sections print in the fixed order Critical, High, Medium, Low, None, each
                // followed by its lines. For example, a plugin found on three hosts prints "-
                // PluginA (3)".
                combine_RiskPluginNameIP_SB.AppendLine("Critical Risk Plugins Names");
                foreach (String pluginName in plugins_Critical_List)
                {
                    // Each name in the risk lists was added to plugin_and_ips_dic in the same loop
                    // pass, so this indexer always finds its key.
                    combine_RiskPluginNameIP_SB.AppendLine("- " + pluginName + " (" + plugin_and_ips_dic[pluginName].Count().ToString() + ")");
                }
                combine_RiskPluginNameIP_SB.AppendLine("");
                combine_RiskPluginNameIP_SB.AppendLine("High Risk Plugins Names");
                foreach (String pluginName in plugins_High_List)
                {
                    combine_RiskPluginNameIP_SB.AppendLine("- " + pluginName + " (" + plugin_and_ips_dic[pluginName].Count().ToString() + ")");
                }
                combine_RiskPluginNameIP_SB.AppendLine("");
                combine_RiskPluginNameIP_SB.AppendLine("Medium Risk Plugins Names");
                foreach (String pluginName in plugins_Medium_List)
                {
                    combine_RiskPluginNameIP_SB.AppendLine("- " + pluginName + " (" + plugin_and_ips_dic[pluginName].Count().ToString() + ")");
                }
                combine_RiskPluginNameIP_SB.AppendLine("");
                combine_RiskPluginNameIP_SB.AppendLine("Low Risk Plugins Names");
                foreach (String pluginName in plugins_Low_List)
                {
                    combine_RiskPluginNameIP_SB.AppendLine("- " + pluginName + " (" + plugin_and_ips_dic[pluginName].Count().ToString() + ")");
                }
                combine_RiskPluginNameIP_SB.AppendLine("");
                combine_RiskPluginNameIP_SB.AppendLine("None Risk Plugins Names");
                foreach (String pluginName in plugins_None_List)
                {
                    combine_RiskPluginNameIP_SB.AppendLine("- " + pluginName + " (" + plugin_and_ips_dic[pluginName].Count().ToString() + ")");
                }

                textView.SetTextViewText(combine_RiskPluginNameIP_SB.ToString()); ShowTextView(textView);

            }
            catch (Exception ex)
            {
                // On failure, a TextView with the same title and fixed error text is opened
                // directly. It is registered in textViewFormsArray and linked back to this form
                // through parentMainView before Show, instead of going through ShowTextView.
                TextView textView = new TextView();
                textView.SetTextViewTitle("Severity and plugin names");
                textView.SetTextViewText("Erreur");
                textViewFormsArray.Add(textView);
                textView.parentMainView = this;
                textView.Show();
            }
        }

        private void listOfUniqPluginNamesByCriticalityToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Groups plugins exactly as Do_listOfUniqPluginNamesByCriticality_TXT does. The output
        /// differs: one pipe-separated line per plugin with its risk, name, host count and the
        /// hosts joined by semicolons.
        /// </summary>
        private void listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var distinctPluginNameList = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null)
                        .Select(p => new { HostIP = p.Field<string>("HostIP").ToString(), PluginName = p["pluginName"].ToString(), RiskFactor = p["risk_factor"].ToString(), Severity = p["severity"].ToString() }).Distinct();

                StringBuilder combine_RiskPluginNameIP_SB = new StringBuilder();
                List<string> ips_List = new List<string>();
                List<string> vulnerabilities_List = new List<string>();
                Dictionary<String, List<String>> ips_By_Vuln_Dic = new Dictionary<string, List<string>>();
                Dictionary<string, List<string>> plugin_and_severity_dic = new Dictionary<string, List<string>>();


                List<string> plugins_Critical_List = new List<string>();
                List<string> plugins_High_List = new List<string>();
                List<string> plugins_Medium_List = new List<string>();
                List<string> plugins_Low_List = new List<string>();
                List<string> plugins_None_List = new List<string>();


                foreach (var item in distinctPluginNameList)
                {
                    string hostIP = item.HostIP;
                    string pluginName = item.PluginName;
                    string risk = item.RiskFactor;
                    string severity = item.Severity;

                    switch (risk)
                    {
                        case "Critical":
                            if (!plugins_Critical_List.Contains(pluginName))
                                plugins_Critical_List.Add(pluginName);
                            break;
                        case "High":
                            if (!plugins_High_List.Contains(pluginName))
                                plugins_High_List.Add(pluginName);
                            break;
                        case "Medium":
                            if (!plugins_Medium_List.Contains(pluginName))
                                plugins_Medium_List.Add(pluginName);
                            break;
                        case "Low":
                            if (!plugins_Low_List.Contains(pluginName))
                                plugins_Low_List.Add(pluginName);
                            break;
                        case "None":
                            if (!plugins_None_List.Contains(pluginName))
                                plugins_None_List.Add(pluginName);
                            break;
                    }


                    // As in the text list, hosts are keyed by plugin name only and kept in
                    // first-seen order, so the joined IP list follows the order of the rows in the
                    // view.
                    if (ips_By_Vuln_Dic.ContainsKey(pluginName))
                    {
                        if (!ips_By_Vuln_Dic[pluginName].Contains(hostIP))
                        {
                            ips_By_Vuln_Dic[pluginName].Add(hostIP);
                        }
                    }
                    else
                    {
                        List<String> arrCached = new List<string>();
                        arrCached.Add(hostIP);
                        ips_By_Vuln_Dic.Add(pluginName, arrCached);
                    }

                }

                StringBuilder StrBld = new StringBuilder();
                TextView textView = new TextView();
                textView.SetTextViewTitle("Severity and plugin names and ip list (CSV formatting)");
                StrBld.AppendLine("critcality | pluginname | count of ip for plugin name | list of ip by ; ");
                foreach (String pluginName in plugins_Critical_List)
                {
                    StrBld.AppendLine("Critical" + "|" + pluginName + "|" + ips_By_Vuln_Dic[pluginName].Count().ToString() + "|" + string.Join(";", ips_By_Vuln_Dic[pluginName].ToArray()));
                }
                foreach (String pluginName in plugins_High_List)
                {
                    StrBld.AppendLine("High" + "|" + pluginName + "|" + ips_By_Vuln_Dic[pluginName].Count().ToString() + "|" + string.Join(";", ips_By_Vuln_Dic[pluginName].ToArray()));
                }
                foreach (String pluginName in plugins_Medium_List)
                {
                    StrBld.AppendLine("Medium" + "|" + pluginName + "|" + ips_By_Vuln_Dic[pluginName].Count().ToString() + "|" + string.Join(";", ips_By_Vuln_Dic[pluginName].ToArray()));
                }
                foreach (String pluginName in plugins_Low_List)
                {
                    StrBld.AppendLine("Low" + "|" + pluginName + "|" + ips_By_Vuln_Dic[pluginName].Count().ToString() + "|" + string.Join(";", ips_By_Vuln_Dic[pluginName].ToArray()));
                }
                foreach (String pluginName in plugins_None_List)
                {
                    StrBld.AppendLine("None" + "|" + pluginName + "|" + ips_By_Vuln_Dic[pluginName].Count().ToString() + "|" + string.Join(";", ips_By_Vuln_Dic[pluginName].ToArray()));
                }

                textView.SetTextViewText(StrBld.ToString()); ShowTextView(textView);

        }
        catch (Exception ex)        { MessageBox.Show(ex.Message); }
        }

        private void openRobocopyFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openRobocopyLogfile();

        }

        private void parseOpenVPNLogsInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void parseOpenVPNLogsInDirectoryToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            openOpenvpnlogsfile();
        }

        /// <summary>
        /// Counts result rows per risk factor and embeds them as chart data in an HTML template
        /// resource. It then asks where to save, and writes the page plus a lib folder of CSS and
        /// JavaScript files beside it.
        /// </summary>
        private void reportHTML()
        {
            TextView textView_openplugin = new TextView();
            try
            {
                // Each count is the number of rows in the view with that risk_factor, not the
                // number of distinct hosts, because Select and ToArray do not change the count.
                // Every line takes its own ToTable snapshot.
                var countNone = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("risk_factor") == "None").Select(p => p["HostIP"].ToString()).ToArray().Count();
                var countLow = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("risk_factor") == "Low").Select(p => p["HostIP"].ToString()).ToArray().Count();
                var countMedium = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("risk_factor") == "Medium").Select(p => p["HostIP"].ToString()).ToArray().Count();
                var countHigh = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("risk_factor") == "High").Select(p => p["HostIP"].ToString()).ToArray().Count();
                var countCritical = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("risk_factor") == "Critical").Select(p => p["HostIP"].ToString()).ToArray().Count();


                StringBuilder sBuilder_data3 = new StringBuilder();
                textView_openplugin.SetTextViewTitle("Json for nvd3");

                String thisScanName = "current Scan";

                // Builds a JSON array of five series, one per risk factor, each with a single
                // point whose x is the scan label and y is the count. The None count is shown
                // under the key "Information". For example, 4 High rows give {"x":"current
                // Scan","y":4} in the High series.
                sBuilder_data3.Append("[");
                sBuilder_data3.AppendLine("{\"key\": \"Information\", \"color\": \"rgb(174, 199, 232)\", \"nonStackable\":false, \"values\": [{\"x\":\"" + thisScanName + "\",\"y\":" + countNone.ToString() + "}]}");
                sBuilder_data3.AppendLine(",{\"key\": \"Low\", \"color\": \"blue\", \"nonStackable\":false, \"values\": [{\"x\":\"" + thisScanName + "\",\"y\":" + countLow.ToString() + "}]}");
                sBuilder_data3.AppendLine(",{\"key\": \"Medium\", \"color\": \"orange\", \"nonStackable\":false, \"values\": [{\"x\":\"" + thisScanName + "\",\"y\":" + countMedium.ToString() + "}]}");
                sBuilder_data3.AppendLine(",{\"key\": \"High\", \"color\": \"red\", \"nonStackable\":false, \"values\": [{\"x\":\"" + thisScanName + "\",\"y\":" + countHigh.ToString() + "}]}");
                sBuilder_data3.Append(",{\"key\": \"Critical\", \"color\": \"black\", \"nonStackable\":false, \"values\": [{\"x\":\"" + thisScanName + "\",\"y\":" + countCritical.ToString() + "}]}");
                sBuilder_data3.Append("]");


                // The placeholder marker in the template is replaced with a JavaScript statement
                // that defines data3. If the template lacks that exact marker, Replace returns it
                // unchanged.
                String reportHTML = NessusFilter.Properties.Resources.nvd3_html_template.Replace("#-- REPLACE data3 here --#", "var data3 = " + sBuilder_data3.ToString() + ";");
                // directoryPath starts as lastDirectoryPath and is replaced by the chosen file's
                // folder when the dialog is accepted. fileName becomes the full chosen path.
                string directoryPath = lastDirectoryPath;
                string fileName = "NessieViewer-report.html";

                SaveFileDialog saveFileDialog_forReport = new SaveFileDialog();
                saveFileDialog_forReport.FileName = fileName;
                // If the dialog is cancelled, nothing is written.
                if (saveFileDialog_forReport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    directoryPath = System.IO.Path.GetDirectoryName(saveFileDialog_forReport.FileName);
                    fileName = saveFileDialog_forReport.FileName;

                }
                else
                {
                    return;
                }
                // The scripts go in a lib subfolder of the report's folder, so the page and lib
                // must stay together. CreateDirectory runs only when the folder is missing.
                String nv_outputpath = directoryPath + "\\lib\\";
                if (!System.IO.Directory.Exists(nv_outputpath))
                {
                    System.IO.Directory.CreateDirectory(nv_outputpath);
                }
                Console.WriteLine("directory of report : " + lastDirectoryPath);
                try
                {
                    // Write failures are shown to the user.
                    System.IO.File.WriteAllText(nv_outputpath + "nv.d3.min.css", NessusFilter.Properties.Resources.nvd3css);
                    System.IO.File.WriteAllText(nv_outputpath + "d3.js", NessusFilter.Properties.Resources.d3js);
                    System.IO.File.WriteAllText(nv_outputpath + "nv.d3.min.js", NessusFilter.Properties.Resources.nvd3js);
                    System.IO.File.WriteAllText(nv_outputpath + "stream_layers.js", NessusFilter.Properties.Resources.stream_layersjs);
                    // The HTML page is written last, after its four library files. If a write
                    // throws partway, the files already written stay in place and the message is
                    // shown.
                    System.IO.File.WriteAllText(fileName, reportHTML);
                    Console.WriteLine("Report generated : " + fileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
     
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

    }

        private void hTMLReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void parseEventLogsFromDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log_chooseEventLogDirectory();
        }

        /// <summary>
        /// Lets the user pick one or more .evtx or .evt files and, on OK, passes the chosen paths
        /// on. Exceptions are shown with ToString, so the message includes the stack trace.
        /// </summary>
        private void log_chooseEventLogDirectory()
        {
            try
            {
                OpenFileDialog openFileDlg_eventlogs = new OpenFileDialog();
                // One description and pattern pair covers both extensions.
                openFileDlg_eventlogs.Filter = "Windows Event X/Windows EVT|*.evtx;*.evt";
                openFileDlg_eventlogs.FilterIndex = 2;
                openFileDlg_eventlogs.RestoreDirectory = true;

                openFileDlg_eventlogs.Multiselect = true;

                if (openFileDlg_eventlogs.ShowDialog() == DialogResult.OK)
                {
                    log_EVTXuseDirectory(openFileDlg_eventlogs.FileNames);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only the folder of the first selected file is used. LoadFiles receives that folder and
        /// the pattern "*.evt*", so the exact selection does not reach the parser. allfiles[0]
        /// needs at least one entry, which an accepted dialog supplies.
        /// </summary>
        private void log_EVTXuseDirectory(string[] allfiles)
        {
            StringBuilder openplugin_SB = new StringBuilder();
            StringBuilder debug_SB2 = new StringBuilder();

            string dir = System.IO.Path.GetDirectoryName(allfiles[0]);
            WindowsEventParser windowsEventParser = new WindowsEventParser();
            windowsEventParser.LoadFiles(dir, "*.evt*");
        }

        private int log_openWindowsEventFile(string windowsEventFilepath)
        {

            string windowsEventDirectoryPath = System.IO.Path.GetDirectoryName(windowsEventFilepath);

            return 0;
        }

        private void localSecurityEventsLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the log name "SECURITY" to the parser for the local machine's events.
            WindowsEventParser windowsEventParser = new WindowsEventParser();
            windowsEventParser.showLocalSecurityEvents("SECURITY");
        }

        private void parseWindowsEventLogInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log_chooseEventLogDirectory();

        }

        
        private void parseOpenVPNLogsInDirectoryToolStripMenuItem_Click_2(object sender, EventArgs e)
        {
            openOpenvpnlogsfile();
        }

        private void openNmapAsPingScanwithoutresetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both options are added only for the duration of the load and removed afterwards, so
            // later loads use the usual settings. There is no finally block, so an exception from
            // the load leaves them in parser_options.
            this.parser_options.Add("load_all_ip_up");
            this.parser_options.Add("do_not_load_if_reason_is_reset");
            openNessusOrNmapReport_multiselect();
            this.parser_options.Remove("load_all_ip_up");
            this.parser_options.Remove("do_not_load_if_reason_is_reset");
        }

        private void testsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {

        }

        private void generateFileWithAllCurrentOutputsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the distinct values of the plugin_output column.
            showListOfDistinctItems("plugin_output");

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects host:port pairs for a service, matched by service name prefix or by its known
        /// ports. It builds a section with a banner, the caller's header text, the stored how-to
        /// text and the pair list. It either shows that text and returns null, or returns the text.
        /// </summary>
        string checkService_genericFunction(string serviceToCheck, String outputTextviewTitle, bool option_addSpecificKnowonPorts, string option_specificHeaderString, string option_otherSpecific, bool option_autoShowResults)
        {
            try
            {
                String knownPortList = "";
                // service_and_KnwonPort_list maps a service name to a comma-separated port string,
                // so "22,2222" becomes "22" and "2222". With no entry, "-1,-2" is used instead,
                // which leaves matching to the Service prefix unless a Port value is literally -1
                // or -2.
                if (!service_and_KnwonPort_list.TryGetValue(serviceToCheck, out knownPortList)) { knownPortList = "-1,-2"; }
                List<String> numlist = new List<String>();
                // A null value stored in the dictionary leaves numlist empty, so only the Service
                // prefix test applies.
                if (knownPortList != null)
                {
                    foreach (String knownPortString in knownPortList.Split(','))
                    {
                        numlist.Add(knownPortString);
                    }
                }

                // A row qualifies when Service starts with the service name (so "http" also
                // matches "https") or when Port is in numlist. Ports are compared as strings, so
                // "22" matches but "022" does not. A null Service throws in StartsWith and ends in
                // the catch.
                var distinctPortsList = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null && (p.Field<String>("Service").StartsWith(serviceToCheck) || numlist.Contains(p.Field<String>("Port").ToString())))
                    .Select(p => new { HostIP = p.Field<string>("HostIP").ToString(), Port = p.Field<string>("Port").ToString() }).Distinct();



                StringBuilder combine_RiskHostIpPort_SB = new StringBuilder();
                Dictionary<String, List<String>> ips_and_Ports_dic = new Dictionary<string, List<string>>();
                foreach (var item in distinctPortsList)
                {
                    string ip = item.HostIP;
                    string port = item.Port;
                    // As in the links report, only IPs that contain a dot are listed.
                    if (ip.Contains('.'))
                    {
                        if (ips_and_Ports_dic.ContainsKey(ip))
                        {
                            if (!ips_and_Ports_dic[ip].Contains(port))
                            {
                                ips_and_Ports_dic[ip].Add(port);
                            }

                        }
                        else
                        {
                            ips_and_Ports_dic.Add(ip, new List<string>() { port });
                        }
                    }
                }

                TextView textView_openplugin = new TextView();
                textView_openplugin.SetTextViewTitle(outputTextviewTitle);



                combine_RiskHostIpPort_SB.AppendLine("\r\n\r\n");
                combine_RiskHostIpPort_SB.AppendLine("===== Checks for " + serviceToCheck + "  =======");



                // option_specificHeaderString is appended as given, and a null value adds only a
                // line break.
                combine_RiskHostIpPort_SB.AppendLine(option_specificHeaderString);

                String serviceHowToTest = "";
                // If the service has no how-to entry, TryGetValue sets serviceHowToTest to null
                // and the next AppendLine writes only a line break.
                this.service_and_howToTest.TryGetValue(serviceToCheck, out serviceHowToTest);

                combine_RiskHostIpPort_SB.AppendLine(serviceHowToTest);
                serviceHowToTest = null;
                combine_RiskHostIpPort_SB.AppendLine("\r\n\r\n");
                combine_RiskHostIpPort_SB.AppendLine("===============================================");

                combine_RiskHostIpPort_SB.AppendLine("List of identified IP with " + serviceToCheck);
                combine_RiskHostIpPort_SB.AppendLine("===============================================");
                foreach (KeyValuePair<string, List<string>> kvp in ips_and_Ports_dic)
                {
                    foreach (String port in kvp.Value)
                    {
                        combine_RiskHostIpPort_SB.AppendLine(kvp.Key + ":" + port);
                    }
                }


                // With auto-show, the text goes to a TextView and null is returned. Callers that
                // need the text must pass false.
                if (option_autoShowResults)
                {
                    textView_openplugin.SetTextViewText(combine_RiskHostIpPort_SB.ToString()); ShowTextView(textView_openplugin);
                    return null;
                }
                else {
                    return combine_RiskHostIpPort_SB.ToString();
                }

            }
            catch (Exception ex)
            {
                // Any exception gives a fixed message and a null return. The return value alone
                // therefore does not separate a failure from an auto-shown result.
                System.Windows.Forms.MessageBox.Show("ERROR - No list generated");
                return null;
            }
        }
    }
}
