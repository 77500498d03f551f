/*
 * Reads CrackMapExec console output and turns recognised lines into rows of a report-item
 * DataTable that the caller passes in. isCrackmapExecTextFile scans a file for a CME or SMB prefix
 * followed by a run of spaces and returns true at the first such line. loadTextFile reads the file
 * line by line and splits each matching line with a regular expression into IP, port, host name
 * and result text. A section kind carries over from earlier lines, so the lines after a users,
 * shares or sessions marker get that plugin name. Errors are written to the console and not
 * thrown, so a caller cannot tell a partial load from a full one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace NessusFilter
{
    /// <summary>
    /// Keeps no per-file state in fields: every value used while parsing lives in locals of the
    /// load methods, so one instance can read several files in turn.
    /// </summary>
    class CrackmapexecParser
    {
        public event NmapParsingHandler NmapParsingEvent;
        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);

        String pluginID_start = "800000";
        String pluginName = "Crackmapexec Windows Scanner";

        public CrackmapexecParser()
        {

        }

        /// <summary>
        /// Returns true at the first line containing CME or SMB followed by a run of spaces. A
        /// missing file, an empty file, a file with neither pattern or any read error gives false.
        /// Contains is used, so the prefix may sit anywhere in a line, while loadTextFile handles
        /// only lines that start with it.
        /// </summary>
        public Boolean isCrackmapExecTextFile(String filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                    return false;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    String line = "";
                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        if (line.Contains("CME          "))
                            return true;

                        if (line.Contains("SMB        "))
                            return true;
                    }
                }
            }
            catch (Exception e)
            { }

            return false;
        }

        public void loadXMLFile(
            string filePath,
            System.Data.DataTable dTableReportItem,
            System.Data.DataTable hostsStatistics_table,
            BackgroundWorker worker,
            List<string> options)
        {

        }

        public void loadTextFile(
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
                    String line = "";
                    // These locals outlive a single line. Each matching line overwrites IP, host,
                    // port and output, while service and plugin ID never change, so every row gets
                    // service cifs and plugin ID 9999999.
                    String currentIp = "";
                    String currentHostName = "";
                    String currentPort = "";
                    String currentServiceName = "cifs";
                    String currentPluginName = "CrackMapExec - Windows scan";
                    String currentPluginID = "9999999";
                    String currentPluginOutput = "";
                    StringBuilder currentPluginFullOutput = new StringBuilder();

                    // texttype carries over from line to line. A marker such as '[+] Dumping
                    // users' switches it, and it stays until a line with '[*] ' or another marker
                    // changes it, so the lines listed under a marker inherit that marker's plugin
                    // name.
                    string texttype = "raw";

                    String currentValue = "";

                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        // The CME form of the output; the CME must be at the very start of the
                        // line, unlike the Contains test in isCrackmapExecTextFile.
                        if (line.StartsWith("CME"))
                        {
                            try
                            {

                                // http://stackoverflow.com/questions/13163713/how-do-i-use-groups-in-a-regex-to-extract-information
                                String re1 = "CME +(.*?):(.*?) +(.*?) +(.*)";	// IP Address + Port + Hostname + Results

                                // Group 1 takes the text up to the first colon, group 2 the text
                                // up to the first run of spaces, group 3 the next word up to a
                                // space, and group 4 the rest. Example: 'CME', spaces, 'IP:445',
                                // spaces, 'HOST1', two spaces, '[*] Windows 10' gives IP 'IP',
                                // port '445', host 'HOST1' and output '[*] Windows 10'. A line
                                // that does not fit gives no match and no row.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    currentIp = match.Groups[1].Value;
                                    currentHostName = match.Groups[3].Value;
                                    currentPort = match.Groups[2].Value;

                                    currentPluginOutput = match.Groups[4].Value;

                                    // The four tests run in this order, and each can overwrite the
                                    // one before. A line holding both '[*] ' and a later marker
                                    // ends up with the marker's kind. A line matching none keeps
                                    // the kind from the line before.
                                    if (currentPluginOutput.Contains("[*] "))
                                        texttype = "raw";

                                    if (currentPluginOutput.Contains("[+] Dumping users"))
                                        texttype = "users";

                                    if (currentPluginOutput.Contains("[+] Enumerating shares"))
                                        texttype = "shares";

                                    if (currentPluginOutput.Contains("[+] Enumerating active sessions"))
                                        texttype = "sessions";

                                    // Only the plugin name depends on the kind. The output is
                                    // reset from group 4 right after, so in this branch
                                    // plugin_output is the result text without the IP, port and
                                    // host prefix.
                                    switch (texttype)
                                    {
                                        case "raw":
                                            currentPluginName = "CrackMapExec - Windows scan";
                                            currentPluginOutput = currentPluginOutput;
                                            break;

                                        case "users":
                                            currentPluginName = "CrackMapExec - Users";
                                            currentPluginOutput = currentPluginOutput;
                                            break;

                                        case "shares":
                                            currentPluginName = "CrackMapExec - Shares";
                                            currentPluginOutput = currentPluginOutput;
                                            break;

                                        case "sessions":
                                            currentPluginName = "CrackMapExec - Sessions";
                                            currentPluginOutput = currentPluginOutput;
                                            break;
                                    }

                                    currentPluginOutput = match.Groups[4].Value;

                                    // The kind's name goes into both description and pluginName.
                                    // solution, risk_factor and severity stay empty strings, so
                                    // the target table must have every column written here.
                                    DataRow reportItemRow = dTableReportItem.NewRow();
                                    reportItemRow["HostIP"] = currentIp;
                                    reportItemRow["HostName"] = currentHostName;
                                    reportItemRow["Port"] = currentPort;
                                    reportItemRow["Service"] = currentServiceName;
                                    reportItemRow["description"] = currentPluginName;
                                    reportItemRow["solution"] = "";
                                    reportItemRow["risk_factor"] = "";
                                    reportItemRow["severity"] = "";
                                    reportItemRow["PluginID"] = currentPluginID;
                                    reportItemRow["pluginName"] = currentPluginName;
                                    reportItemRow["plugin_output"] = currentPluginOutput;

                                    // A row is kept only when it has a plugin name and an IP other
                                    // than empty or N/A. IndexOf looks for this row object, which
                                    // NewRow has not put into the table, so the test passes, and
                                    // repeated identical lines each add their own row.
                                    if (reportItemRow["pluginName"].ToString().Length > 0 &&
                                        !currentIp.Equals("") &&
                                        !currentIp.Equals("N/A") &&
                                        !currentIp.Equals("") &&
                                        dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                                        dTableReportItem.Rows.Add(reportItemRow);
                                }

                                Console.WriteLine();
                                // continue moves on to the next line whenever the block above
                                // finishes without an exception. The print-only block below is
                                // therefore reached only when that block threw.
                                continue;
                            }

                            catch (Exception exc)
                            {
                                // Logs the error and falls through to the print-only parse below
                                // instead of ending the file.
                                Console.WriteLine(exc.ToString());
                            }

                            try
                            {
                                // http://stackoverflow.com/questions/13163713/how-do-i-use-groups-in-a-regex-to-extract-information
                                String re1 = "(.*?):(.*?) (.*?)";

                                // Writes the matched pieces to the console only; it adds no rows
                                // to the table.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    Console.WriteLine("IP: {0}", match.Groups[1].Value);
                                    Console.WriteLine("Port: {0}", match.Groups[2].Value);
                                    Console.WriteLine("Hostname_and_rawresult: {0}", match.Groups[3].Value);

                                    Console.WriteLine();
                                }

                                Console.WriteLine();
                            }
                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                            }
                        }

                        // The SMB form of the output. A line starting with CME never reaches this
                        // test unless its first block threw, because of the continue above.
                        if (line.StartsWith("SMB"))
                        {
                            try
                            {
                                String re1 = "SMB         (.*?) +?(445) +(.*?) +(.*)";	// IP Address + Port + Hostname + Results

                                // The pattern needs SMB, a fixed run of spaces and the literal
                                // port 445, so a line for any other port gives no match and no
                                // row, and group 2 is always '445'. Group 1 is the IP up to the
                                // spaces before 445, group 3 the host word and group 4 the rest of
                                // the line.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    currentIp = match.Groups[1].Value;
                                    currentHostName = match.Groups[3].Value;
                                    currentPort = match.Groups[2].Value;

                                    currentPluginOutput = match.Groups[4].Value;

                                    if (currentPluginOutput.Contains("[*] "))
                                        texttype = "raw";

                                    if (currentPluginOutput.Contains("[+] Dumping users"))
                                        texttype = "users";

                                    // Unlike the CME branch, this branch also treats '[+]
                                    // Enumerated shares' as the start of a shares section.
                                    if (currentPluginOutput.Contains("[+] Enumerating shares") || currentPluginOutput.Contains("[+] Enumerated shares"))
                                        texttype = "shares";

                                    if (currentPluginOutput.Contains("[+] Enumerating active sessions"))
                                        texttype = "sessions";

                                    switch (texttype)
                                    {
                                        case "raw":
                                            currentPluginName = "CrackMapExec - Windows scan";
                                            currentPluginOutput = line;
                                            break;

                                        case "users":
                                            currentPluginName = "CrackMapExec - Users";
                                            currentPluginOutput = line;
                                            break;

                                        case "shares":
                                            currentPluginName = "CrackMapExec - Shares";
                                            currentPluginOutput = line;
                                            break;

                                        case "sessions":
                                            currentPluginName = "CrackMapExec - Sessions";
                                            currentPluginOutput = line;
                                            break;
                                    }

                                    // Here plugin_output is the whole input line, SMB prefix, IP
                                    // and host included, unlike the CME branch, which keeps only
                                    // the result text.
                                    currentPluginOutput = line;

                                    DataRow reportItemRow = dTableReportItem.NewRow();
                                    reportItemRow["HostIP"] = currentIp;
                                    reportItemRow["HostName"] = currentHostName;
                                    reportItemRow["Port"] = currentPort;
                                    reportItemRow["Service"] = currentServiceName;
                                    reportItemRow["description"] = currentPluginName;
                                    reportItemRow["solution"] = "";
                                    reportItemRow["risk_factor"] = "";
                                    reportItemRow["severity"] = "";
                                    reportItemRow["PluginID"] = currentPluginID;
                                    reportItemRow["pluginName"] = currentPluginName;
                                    reportItemRow["plugin_output"] = currentPluginOutput;

                                    // Same filter as the CME branch: a non-empty plugin name and
                                    // an IP other than empty or N/A. Each match adds a new row
                                    // object.
                                    if (reportItemRow["pluginName"].ToString().Length > 0 &&
                                        !currentIp.Equals("") &&
                                        !currentIp.Equals("N/A") &&
                                        !currentIp.Equals("") &&
                                        dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                                        dTableReportItem.Rows.Add(reportItemRow);
                                }

                                Console.WriteLine();
                                // As in the CME branch, a successful parse ends the work on this
                                // line, so the console-only block below runs only after an
                                // exception.
                                continue;
                            }

                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                            }

                            try
                            {
                                // http://stackoverflow.com/questions/13163713/how-do-i-use-groups-in-a-regex-to-extract-information
                                String re1 = "CME          (.*?):(.*?) (.*?)";

                                // Console output only; nothing is added to the table.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    Console.WriteLine("IP: {0}", match.Groups[1].Value);
                                    Console.WriteLine("Port: {0}", match.Groups[2].Value);
                                    Console.WriteLine("Hostname_and_rawresult: {0}", match.Groups[3].Value);

                                    Console.WriteLine();
                                }

                                Console.WriteLine();
                            }
                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Parses only lines that start with CME, using the same regular expression and row filter
        /// as the CME branch of loadTextFile, but with no section tracking. Every row gets plugin
        /// name 'CrackMapExec - Windows scan', plugin ID 9999999 and service cifs. Lines in the SMB
        /// form are skipped.
        /// </summary>
        public void loadTextFile_v10_ok(string filePath, System.Data.DataTable dTableReportItem, System.Data.DataTable hostsStatistics_table, BackgroundWorker worker,List<string> options)
        {
            try
            {
                if (!File.Exists(filePath))
                    return;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    String line = "";
                    String currentIp = "";
                    String currentHostName = "";
                    String currentPort = "";
                    String currentServiceName = "cifs";
                    String currentPluginName = "CrackMapExec - Windows scan";
                    String currentPluginID = "9999999";
                    String currentPluginOutput = "";
                    StringBuilder currentPluginFullOutput = new StringBuilder();

                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        if (line.StartsWith("CME"))
                        {
                            try
                            {

                                // http://stackoverflow.com/questions/13163713/how-do-i-use-groups-in-a-regex-to-extract-information
                                String re1 = "CME +(.*?):(.*?) +(.*?) +(.*)";	// IP Address + Port + Hostname + Results

                                // Groups split the line as in loadTextFile. Group 4, the text
                                // after the host word, becomes plugin_output.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    currentIp = match.Groups[1].Value;
                                    currentHostName = match.Groups[3].Value;
                                    currentPort = match.Groups[2].Value;

                                    currentPluginOutput = match.Groups[4].Value;

                                    DataRow reportItemRow = dTableReportItem.NewRow();
                                    reportItemRow["HostIP"] = currentIp;
                                    reportItemRow["HostName"] = currentHostName;
                                    reportItemRow["Port"] = currentPort;
                                    reportItemRow["Service"] = currentServiceName;
                                    reportItemRow["description"] = "CurrentPluginName";
                                    reportItemRow["solution"] = "";
                                    reportItemRow["risk_factor"] = "";
                                    reportItemRow["severity"] = "";
                                    reportItemRow["PluginID"] = currentPluginID;
                                    reportItemRow["pluginName"] = currentPluginName;
                                    reportItemRow["plugin_output"] = currentPluginOutput;

                                    // Kept only with a plugin name and an IP other than empty or
                                    // N/A. Because the new row is not yet in the table, each match
                                    // adds a row even when its values repeat.
                                    if (reportItemRow["pluginName"].ToString().Length > 0 &&
                                        !currentIp.Equals("") &&
                                        !currentIp.Equals("N/A") &&
                                        !currentIp.Equals("") &&
                                        dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                                        dTableReportItem.Rows.Add(reportItemRow);
                                }

                                Console.WriteLine();
                                // Skips the print-only block below unless the block above threw.
                                continue;
                            }

                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                            }

                            try
                            {
                                // http://stackoverflow.com/questions/13163713/how-do-i-use-groups-in-a-regex-to-extract-information
                                String re1 = "CME          (.*?):(.*?) (.*?)";

                                // Writes to the console only; no rows come from this block.
                                foreach (Match match in Regex.Matches(line, re1))
                                {
                                    Console.WriteLine("IP: {0}", match.Groups[1].Value);
                                    Console.WriteLine("Port: {0}", match.Groups[2].Value);
                                    Console.WriteLine("Hostname_and_rawresult: {0}", match.Groups[3].Value);

                                    Console.WriteLine();
                                }

                                Console.WriteLine();
                            }
                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                            }
                        }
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
