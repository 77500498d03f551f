/*
 * Imports DirBuster results from either its XML report or its text report into the report-item
 * DataTable. The two check methods look for a marker string in a file. The XML loader then writes
 * a single row per file, with every result path and response code in plugin_output. The text
 * loader writes one row per 'Dirs found' or 'Files found' section. The XML form carries no host,
 * so its IP comes from a dotted quad in the file name, while the text form takes host and port
 * from the last URL line read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace NessusFilter
{

    /*
    /dvwa/dvwa/includes/ (CODE:200|SIZE:1370)
    /dvwa/dvwa/includes/DBMS/ (CODE:200|SIZE:1361)
    */ 

    class DirbusterParser
    {
        public event NmapParsingHandler NmapParsingEvent;
        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);

        String pluginID_start = "300000";
        String pluginName = "Dirbuster Web Scan";

        public DirbusterParser()
        {
        }

        /// <summary>
        /// Reads the whole file into memory and looks for the DirBusterResults tag. There is no try
        /// block here, unlike the text check, so a missing or unreadable file throws to the caller.
        /// </summary>
        public Boolean isDirbusterXMLFile(String filePath)
        {
            if (File.ReadAllText(filePath).Contains("<DirBusterResults>"))
                return true;

            return false;
        }

        /// <summary>
        /// Returns true at the first line containing 'DirBuster ' with its trailing space. A
        /// missing file, a read error or no such line gives false.
        /// </summary>
        public Boolean isDirbusterTextFile(String filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                    return false;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    while (sr.Peek() >= 0)
                    {
                        String line = sr.ReadLine();
                        if (line.Contains("DirBuster "))
                            return true;
                    }
                }
            }
            catch (Exception e)
            { }

            return false;
        }

        /// <summary>
        /// Builds one row for the whole XML file, listing each Result path with its response code
        /// in plugin_output. The host IP comes from the file name, since the parsed XML supplies
        /// none.
        /// </summary>
        public void loadDirbusterXMLFile(
            String filePath,
            System.Data.DataTable dTableReportItem,
            System.Data.DataTable hostsStatistics_table,
            BackgroundWorker worker,
            List<string> options)
        {
            String ip = "";
            String currentPluginId = "";
            try
            {
                if (!File.Exists(filePath))
                    return;
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }

            try
            {
                Regex r = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");
                // Takes the first dotted quad in the file name. With none, indexing [0] throws,
                // which is caught and leaves ip empty. The pattern checks shape only, so each part
                // may be any one to three digits.
                ip = r.Matches(Path.GetFileName(filePath))[0].ToString();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                ip = "";
            }

            // The row from this method always gets plugin ID 40000, port 'N/A (DirbusterXML)' and
            // service www, with risk factor and severity N/A.
            currentPluginId = "40000";
            String currentHostIp = ip;
            String currentHostPort = "N/A (DirbusterXML)";
            String currentHostService = "www";
            String currentHostName = "";
            String currentPluginOutput = "";
            String currentPluginName = pluginName + " (XML)";
            String currentPluginRiskFactor = "N/A";
            String currentPluginSeverity = "N/A";
            String currentPluginSolution = "";
            StringBuilder dirbusterPluginOutput = new StringBuilder();

            try
            {
                string xml = File.ReadAllText(filePath);
                // Removes the XML declaration, with the lazy match stopping at its first '>'. The
                // text is then read with fragment conformance, which also accepts more than one
                // top-level element.
                xml = Regex.Replace(xml, "<.xml.*?>", "");

                System.Xml.XmlReaderSettings xmlReaderSettings = new XmlReaderSettings { ConformanceLevel = System.Xml.ConformanceLevel.Fragment };
                xmlReaderSettings.IgnoreComments = true;
                xmlReaderSettings.IgnoreProcessingInstructions = true;
                xmlReaderSettings.IgnoreWhitespace = true;

                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xml), xmlReaderSettings))
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // XmlReader reports the element name on both start and end tags. A
                            // Result node with attributes adds one 'path (code)' line. One without
                            // attributes, such as an end tag, blanks host IP, port and host name.
                            if (reader.Name == "Result")
                            {
                                String result_type = "";
                                String result_path ="";
                                String result_code = "";

                                if (reader.AttributeCount > 0)
                                {
                                    result_type = reader.GetAttribute("type");
                                    result_path = reader.GetAttribute("path");
                                    result_code = reader.GetAttribute("responseCode");
                                    dirbusterPluginOutput.AppendLine(result_path + " (" + result_code + ")");
                                }
                                else
                                {
                                    currentHostIp = "";
                                    currentHostPort = "";
                                    currentHostName = "";
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Console.WriteLine(exc);
                        }
                    }
                }

                DataRow reportItemRow = dTableReportItem.NewRow();

                // currentHostIp is either the file-name IP or blank, so in both cases HostIP ends
                // up as the file-name IP, which may be empty. Port and HostName, though, keep any
                // blanked values.
                if (currentHostIp.Length > 0)
                    reportItemRow["HostIP"] = currentHostIp;
                else
                    reportItemRow["HostIP"] = ip;

                reportItemRow["Port"] = currentHostPort;
                reportItemRow["Service"] = currentHostService;
                reportItemRow["HostName"] = currentHostName;
                reportItemRow["description"] = "Dirbuster xml - " + currentPluginOutput;
                reportItemRow["solution"] = currentPluginSolution;
                reportItemRow["risk_factor"] = currentPluginRiskFactor;
                reportItemRow["severity"] = currentPluginSeverity;
                reportItemRow["PluginID"] = currentPluginId;
                reportItemRow["pluginName"] = currentPluginName;
                reportItemRow["plugin_output"] = dirbusterPluginOutput.ToString();

                // The ID is fixed at 40000, so the #ID# test always passes. Unlike the text loader
                // there is no IP check, so a file name without an IP still adds a row with an
                // empty HostIP.
                if (!currentPluginId.Contains("#ID#") && dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                    dTableReportItem.Rows.Add(reportItemRow);

                reportItemRow = null;
            }
            catch (Exception exc) { Console.WriteLine(exc.ToString()); }
            return;
        }

        /// <summary>
        /// Reads a DirBuster text report and writes one row per section header. Paths collect in a
        /// StringBuilder until the next header or the end of the file, when AddPendingSection turns
        /// them into a row and starts a new builder.
        /// </summary>
        public void LoadTextFile(
            string filePath,
            System.Data.DataTable dTableReportItem,
            System.Data.DataTable hostsStatistics_table,
            BackgroundWorker worker,
            List<string> options)
        {
            try
            {
                if (!File.Exists(filePath))
                    return;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    // These locals are shared with the local function AddPendingSection, which
                    // reads them and replaces the builder.
                    String line = "";
                    String url = "";
                    String ip = "";
                    String hostname = "";
                    String port = "";
                    String dirbusterServiceType = "";
                    String dirbusterType = "";
                    StringBuilder dirbusterPluginOutput = new StringBuilder();

                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        // URL (http://172.16.50.90/)
                        if (line.StartsWith("http"))
                        {
                            url = line;

                            // http://172.16.50.90/
                            Uri uri = new Uri(url);
                            // new Uri throws on a malformed URL; the outer catch then ends the
                            // whole read, and the section being collected adds no row. Port falls
                            // back to the scheme's default, such as 80 for http, when the URL
                            // names none.
                            hostname = uri.Host;
                            port = uri.Port.ToString();
                        }
                        // Start of a new instance of results
                        else if (line.StartsWith("Dirs found") || line.StartsWith("Files found"))
                        {
                            // Adds the previous section, if any (before the first header the
                            // section has no name and adds no row), and clears the output.
                            AddPendingSection();

                            // Update variable
                            dirbusterType = line.Remove(line.IndexOf(":"));
                        }
                        // Found URL
                        else if (line.StartsWith("/"))
                            dirbusterPluginOutput.Append(dirbusterServiceType + url + "/" + line + "\n");
                    }
                    // The last section has no header after it.
                    AddPendingSection();

                    // Adds the row of the section read so far, and starts the next one.
                    void AddPendingSection()
                    {
                        // The row takes the host and port read most recently, so a URL line that
                        // comes before the next header is applied to the section being closed.
                        DataRow reportItemRow = dTableReportItem.NewRow();
                        // HostIP is the URL's host, which can be a name rather than an IP.
                        ip = hostname;
                        reportItemRow["HostIP"] = ip;
                        reportItemRow["Port"] = port;
                        reportItemRow["Service"] = "www";
                        reportItemRow["HostName"] = hostname;
                        reportItemRow["description"] = "Dirbuster - " + dirbusterType;
                        reportItemRow["solution"] = "";
                        reportItemRow["risk_factor"] = "";
                        reportItemRow["severity"] = "";
                        reportItemRow["PluginID"] = 50000;
                        reportItemRow["pluginName"] = dirbusterType;
                        reportItemRow["plugin_output"] = dirbusterType + "\n" + dirbusterPluginOutput.ToString();

                        // Gives no row for the call made at the first header, where pluginName is
                        // still empty, or when no URL has been read, since hostname is then empty.
                        if (reportItemRow["pluginName"].ToString().Length > 0 &&
                                !ip.Equals("") &&
                                !ip.Equals("N/A") &&
                                !ip.Equals("") &&
                                dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                            dTableReportItem.Rows.Add(reportItemRow);

                        reportItemRow = null;
                        // A fresh builder, so the next section starts with no paths. Rows already
                        // added keep their own output text.
                        dirbusterPluginOutput = new StringBuilder();
                    }
                }
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
        }
    }
}
