/*
 * Loads plain-text dump files into a DataTable supplied by the caller, turning each line, or each
 * line that matches a search term, into a row in the report columns. The main loader filters lines
 * by a literal substring or a regular expression taken from an options list. It takes the host
 * name from the text before the first colon, and the IP from the first dotted quad in the line or
 * else in the file name. It reports progress through NmapParsingEvent, whose handler may cancel
 * the load. An unfiltered loader, a user and group listing parser and a capture summary parser
 * complete the class, and none of them keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.ComponentModel;

namespace NessusFilter
{
    class DumpParser
    {
        /// <summary>
        /// The subscriber receives the sender and a percentage, and can set bCancel to true to stop
        /// the load. DumpOutputParser_0 then throws, and its own catch reports the exception.
        /// </summary>
        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);
        public event NmapParsingHandler NmapParsingEvent;
        string pluginID_start = "4300000";
        string pluginName = "Dump Parser";

        public DumpParser()
        {

        }

        /// <summary>
        /// Returns true for any path without opening the file.
        /// </summary>
        public bool isDumpParserFile(string filepath)
        {
            return true;
        }


        /// <summary>
        /// options[0], when present, is the search term. options[1] switches to regular expressions
        /// when its text contains "Regexp". An empty or missing term loads every line. Rows are
        /// added as they are built, so after a cancel or a read error the rows already added stay.
        /// The worker argument only gates progress reporting by being non-null.
        /// </summary>
        public void DumpOutputParser_0(string filePath, DataTable dTableReportItem, DataTable hostsStatistics_table, BackgroundWorker worker, List<string> options)
        {

            try
            {
                if (!File.Exists(filePath)) return;

                String contains_keyword = "";
                bool isRegexp = false;

                if (options.Count() > 0) {
                    contains_keyword = options.ElementAt(0);
                }
                if (options.Count() > 1 && options.ElementAt(1).ToString().Contains("Regexp")) {
                    isRegexp = true;
                }


                // This is a fixed denominator, not the file's line count. No progress event fires
                // until ten million rows have been added, and each further ten million rows raises
                // the value by one point.
                int iNumberOfLine = 1000000000;
                int i = 0;
                int lastpercentage = 0;

                // try to retrieve the IP from the filename
                string pathString = Path.GetFileName(filePath);
                string matchedIPfromFilename = "";
                try {
                    Regex r_ip = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");
                    // Matches(...)[0] throws when the file name holds no dotted quad. The catch
                    // turns that into an empty fallback, which is used for lines that carry no
                    // address of their own.
                    matchedIPfromFilename = r_ip.Matches(pathString)[0].ToString();
                }
                catch (Exception e) {
                    matchedIPfromFilename = "";
                }



                if (contains_keyword.Length > 0) {
                    bool match = false;
                    // The pattern is compiled once per call. An invalid pattern throws here, the
                    // outer catch prints it, and no row is added, not even the not-found row.
                    Regex rx = isRegexp ? new Regex(contains_keyword) : null;

                    using (StreamReader sr = new StreamReader(filePath))
                    {
                        string dumpLine = "";
                        while (sr.Peek() >= 0)
                        {
                            dumpLine = sr.ReadLine();


                            if (isRegexp) {
                                try {
                                    // Only the first match counts. A line with no match throws on
                                    // the index and is treated as a miss, and so is a line whose
                                    // first match is zero-length.
                                    if (rx.Matches(dumpLine)[0].Length > 0) {
                                        match = true;
                                    }
                                }
                                catch (Exception e) {
                                    match = false;
                                }

                            } else {
                                // String.Contains compares ordinally and is case-sensitive.
                                if (dumpLine.Contains(contains_keyword)) {
                                    match = true;
                                }
                            }

                            


                            if (match) {
                                match = false; //reset
                                DataRow newRow = dTableReportItem.NewRow();
                                newRow["plugin_output"] = dumpLine;


                                //HostName
                                if (dumpLine.Contains(':')) {
                                    // HostName is everything before the first colon, and a line
                                    // without a colon gets an empty name.
                                    newRow["HostName"] = dumpLine.Substring(0, dumpLine.IndexOf(':'));
                                }
                                else {
                                    newRow["HostName"] = "";
                                }

                                //HostIP
                                try {

                                    // Addresses are found by shape only, so octets up to 999 pass.
                                    // The first one in the line wins; otherwise the file-name
                                    // address is used.
                                    Regex r = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");

                                    MatchCollection m = r.Matches(dumpLine);
                                    if (m.Count > 0) {
                                        newRow["HostIP"] = m[0].ToString();
                                    }
                                    else {
                                        newRow["HostIP"] = matchedIPfromFilename;
                                    }

                                }
                                catch (Exception e) {
                                    Console.WriteLine(e.ToString());
                                    newRow["HostIP"] = matchedIPfromFilename;
                                }

                                newRow["pluginName"] = pathString;
                                newRow["pluginID"] = "001";
                                newRow["description"] = "";

                                // Service records the search term and Port records the mode, so
                                // rows from different searches stay apart.
                                newRow["Service"] = contains_keyword;
                                if (isRegexp) {
                                    newRow["Port"] = "Regexp";
                                } else {
                                    newRow["Port"] = "Contains";
                                }

                                dTableReportItem.Rows.Add(newRow);

                                dumpLine = "";
                                // In this branch i counts matching lines only. It drives both the
                                // progress value and the not-found row below.
                                i++;
                            }

                            // The event fires only when the percentage rises, and the value is
                            // capped at 99. A cancel throws, the outer catch prints it, and the
                            // method returns normally.
                            if (worker != null && NmapParsingEvent != null && iNumberOfLine > 0)
                            {
                                bool bCancel = false;
                                int cpt = 100 * i / iNumberOfLine;
                                if (cpt > lastpercentage)
                                {
                                    if (cpt < 100)
                                    {
                                        lastpercentage = cpt;
                                    }
                                    else
                                    {
                                        lastpercentage = 99;
                                    }

                                    NmapParsingEvent(this, lastpercentage, ref bCancel);
                                }
                                if (bCancel)
                                {
                                    throw new Exception("Loading aborted by user");
                                }
                            }
                        }
                    }
                }
                else {
                    // Without a term, every line becomes a row under the same host name and IP
                    // rules, with Port and Service left empty.
                    using (StreamReader sr = new StreamReader(filePath))
                    {
                        string dumpLine = "";
                        while (sr.Peek() >= 0)
                        {
                            dumpLine = sr.ReadLine();


                            DataRow newRow = dTableReportItem.NewRow();
                            newRow["plugin_output"] = dumpLine;


                            //HostName
                            if (dumpLine.Contains(':')) {
                                newRow["HostName"] = dumpLine.Substring(0, dumpLine.IndexOf(':'));
                            }
                            else {
                                newRow["HostName"] = "";
                            }

                            //HostIP
                            try {

                                Regex r = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");

                                MatchCollection m = r.Matches(dumpLine);
                                if (m.Count > 0) {
                                    newRow["HostIP"] = m[0].ToString();
                                }
                                else {
                                    newRow["HostIP"] = matchedIPfromFilename;
                                }
                                
                            }
                            catch (Exception e) {
                                Console.WriteLine(e.ToString());
                                newRow["HostIP"] = matchedIPfromFilename;
                            }

                            newRow["pluginName"] = pathString;
                            newRow["pluginID"] = "001";
                            newRow["Port"] = "";
                            newRow["Service"] = "";
                            newRow["description"] = "";

                            dTableReportItem.Rows.Add(newRow);

                            dumpLine = "";
                            // Here i counts every line, so it stays zero only for an empty file.
                            i++;

                            if (worker != null && NmapParsingEvent != null && iNumberOfLine > 0)
                            {
                                bool bCancel = false;
                                int cpt = 100 * i / iNumberOfLine;
                                if (cpt > lastpercentage)
                                {
                                    if (cpt < 100)
                                    {
                                        lastpercentage = cpt;
                                    }
                                    else
                                    {
                                        lastpercentage = 99;
                                    }

                                    NmapParsingEvent(this, lastpercentage, ref bCancel);
                                }
                                if (bCancel)
                                {
                                    throw new Exception("Loading aborted by user");
                                }
                            }
                        }
                    }
                }

                


                // When no row was added, one placeholder row records the file name, the term and
                // the mode, with HostIP "Not found". The mode is written as "String" here, whereas
                // matching rows use "Contains".
                if (i <= 0) {
                    DataRow newRow = dTableReportItem.NewRow();
                    newRow["pluginName"] = pathString;

                    if (isRegexp) {
                        newRow["HostIP"] = "Not found";
                        newRow["Port"] = "Regexp";
                        newRow["Service"] = contains_keyword;
                    }
                    else {
                        newRow["HostIP"] = "Not found";
                        newRow["Port"] = "String";
                        newRow["Service"] = contains_keyword;
                    }
                    
                    
                    newRow["pluginID"] = "001";
                    newRow["description"] = "";
                    dTableReportItem.Rows.Add(newRow);
                }

            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }


        }

        /// <summary>
        /// Adds one row per line with no filtering, address lookup or progress. HostName is the
        /// text before the first colon or "N/A", and the other descriptive columns are "N/A". A
        /// missing file returns without change, and any error is printed to the console.
        /// </summary>
        public void DumpOutputParser(string filePath, DataTable dTableReportItem)
        {
            try
            {
                if (!File.Exists(filePath)) return;

                using (StreamReader sr = new StreamReader(filePath))
                {

                    string dumpLine = "";
                    while (sr.Peek() >= 0)
                    {
                        dumpLine = sr.ReadLine();

                        DataRow newRow = dTableReportItem.NewRow();
                        newRow["plugin_output"] = dumpLine;


                        //HostName
                        if (dumpLine.Contains(':')) {
                            newRow["HostName"] = dumpLine.Substring(0, dumpLine.IndexOf(':'));
                        }
                        else {
                            newRow["HostName"] = "N/A";
                        }
                        
                        newRow["HostIP"] = "N/A";
                        
                        newRow["pluginName"] = Path.GetFileName(filePath);
                        newRow["pluginID"] = "001";

                        newRow["Port"] = "N/A";
                        newRow["Service"] = "N/A";
                        newRow["description"] = "N/A";

                        dTableReportItem.Rows.Add(newRow);

                        dumpLine = "";
                    }

                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }


        }

        /// <summary>
        /// Behaves the same as the method of this name in CSVFindParser. Each "+ name:" or "+
        /// Group:" entry is held as a pending row until the next entry or the end of the file, so
        /// that "++ " detail lines can be appended to plugin_output with CRLF.
        /// </summary>
        public void Dump_GetWindows2_Output_after_parsing(string filePath, DataTable dTableReportItem) {
            try {
                if (!File.Exists(filePath)) return;

                using (StreamReader sr = new StreamReader(filePath))
                {
                
                    string csvFindLine = "";
                    DataRow newRow = null; // Add new Row for each Group or User if different computer
                    string curIP = "N/A";
                    string processName = "";

                    while (sr.Peek() >= 0) {
                        csvFindLine = sr.ReadLine();

                        // identify process Type
                        if (csvFindLine.StartsWith("Users on \\\\") || csvFindLine.StartsWith("Get Groups on \\\\")) {
                            // identify IP if exists
                            if (csvFindLine.Contains(':') && csvFindLine.Contains('\\') && csvFindLine.LastIndexOf(':') > csvFindLine.IndexOf('\\') + 2) {
                                // The host is the text between the backslashes and the last colon,
                                // so "Get Groups on \\SRV01:" gives "SRV01". It applies to later
                                // entries until another header replaces it.
                                curIP = csvFindLine.Remove(csvFindLine.LastIndexOf(':')).Remove(0, csvFindLine.IndexOf('\\') + 2);
                                
                            }

                            if (csvFindLine.StartsWith("Users on \\\\")) {
                                processName = "-Users";
                            }
                            if (csvFindLine.StartsWith("Get Groups on \\\\")) {
                                processName = "-Groups";
                            }
                        }


                        if (csvFindLine.TrimStart('\t').StartsWith("+ name:") || csvFindLine.TrimStart('\t').StartsWith("+ Group:")) {
                            if (newRow != null) {
                                dTableReportItem.Rows.Add(newRow);
                                newRow = null;
                            }

                            newRow = dTableReportItem.NewRow();

                            newRow["pluginID"] = "007";
                            newRow["HostIP"] = curIP;
                            newRow["Service"] = "GetWindows2" + processName;
                            newRow["Port"] = "smb";

                            newRow["pluginName"] = csvFindLine.TrimStart('\t');
                            newRow["plugin_output"] = csvFindLine.TrimStart('\t');
                        }
                        else if (csvFindLine.TrimStart('\t').StartsWith("++ ")) {
                            // Appends the detail line to the row opened by the latest entry line.
                            // Before any entry line, newRow is null, the access throws and the
                            // outer catch ends parsing.
                            newRow["plugin_output"] = newRow["plugin_output"]?.ToString() + "\r\n" + csvFindLine.TrimStart('\t');
                        }

                        csvFindLine = "";
                    }
                    // Flushes the final entry.
                    if (newRow != null) {
                        dTableReportItem.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception e) {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
        }
        /// <summary>
        /// Gathers the untrimmed text after each "Host:" prefix, then adds one row per distinct
        /// string, split at its first colon into host and port. The port is "N/A" when there is no
        /// colon. Rows are built only after the whole file is read, and any exception, including a
        /// missing file, is swallowed silently.
        /// </summary>
        public void parsePcapFile(string filePath, DataTable dataTableToFill)
        {
            List<string> liPortIP = new List<string>();

            try
            {
                string strFileLine = "";
                using (StreamReader SR = new StreamReader(filePath))
                {
                    while ((strFileLine = SR.ReadLine()) != null)
                    {
                        if (strFileLine.StartsWith("Host:"))
                        {
                            liPortIP.Add(strFileLine.Substring("Host:".Length));
                        }
                    }
                }

                foreach (string strPortIP in liPortIP.Distinct())
                {
                    string strIP = "";
                    string strPort = "N/A";

                    if (strPortIP.Contains(':'))
                    {
                        strIP = strPortIP.Remove(strPortIP.IndexOf(':'));
                        strPort = strPortIP.Substring(strPortIP.IndexOf(':') + 1);
                    }
                    else
                    {
                        strIP = strPortIP;
                    }

                    DataRow newRow = dataTableToFill.NewRow();

                    newRow["HostIP"] = strIP;
                    newRow["Port"] = strPort;
                    newRow["pluginID"] = "002";
                    newRow["pluginName"] = "pcap-parser (" + Path.GetFileName(filePath) + ")";

                    dataTableToFill.Rows.Add(newRow);
                }
            }
            catch (Exception e)
            {
            }
        }


    }
}
