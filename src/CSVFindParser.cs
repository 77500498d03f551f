/*
 * Reads line-based text files and appends one DataRow per recognized record to a DataTable
 * supplied by the caller. It reuses the table's report columns (pluginID, HostIP, Port, Service,
 * pluginName, plugin_output and others) to hold the file's own fields. Semicolon-separated file
 * listings give one row per line. User and group listings give one row per entry together with its
 * detail lines. Capture summaries give one row per distinct host and port. Each method opens and
 * closes its own reader and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;

namespace NessusFilter
{
    class CSVFindParser
    {
        public CSVFindParser() {

        }

        /// <summary>
        /// The regex is anchored at both ends, so each line yields at most one row, and a line with
        /// fewer than six semicolons is skipped silently. A missing file returns without touching
        /// the table. Any exception is printed to the console, and rows added before it stay in
        /// place.
        /// </summary>
        public void CSVFindOutputParser(string filePath, DataTable dTableReportItem) {
            try {
                if (!File.Exists(filePath)) return;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    string csvFindLine = "";
                    while (sr.Peek() >= 0) {
                        csvFindLine = sr.ReadLine();

                        // Seven fields, with the size in bytes as an optional field before the
                        // path. The first six are non-greedy and the last is greedy, so a path
                        // that itself contains semicolons stays whole in "path".
                        Regex regAccessModificationCreate = new Regex("^(?<accessTimestamp>.*?);(?<accessDate>.*?);(?<accessTime>.*?);(?<modificationTimestamp>.*?);(?<modificationDate>.*?);(?<modificationTime>.*?);(?:(?<size>[0-9]+);)?(?<path>.*)$");
                        foreach (Match m_AccessModificationCreate in regAccessModificationCreate.Matches(csvFindLine)) {
                            DataRow newRow = dTableReportItem.NewRow();
                            string accessTimestamp = m_AccessModificationCreate.Groups["modificationTimestamp"].Value.Trim();
                            string accessDate = m_AccessModificationCreate.Groups["modificationDate"].ToString().Trim();
                            string s1 = "";
                            string s2 = "";
                            string s3 = "";
                            string accessTime = m_AccessModificationCreate.Groups["modificationTime"].ToString().Trim();

                            // A date of eight or more characters is read as two-character parts at
                            // offsets 0, 3 and 6, and the first two are swapped: "AA/BB/CC" with
                            // time T becomes "BB/AA/CC T". Shorter dates are copied unchanged,
                            // followed by the time.
                            if (accessDate.Length >= 8) {
                                s2 = accessDate.Substring(0, 2);
                                s3 = accessDate.Substring(3, 2);
                                s1 = accessDate.Substring(6, 2);

                                newRow["pluginID"] = s3 + "/" + s2 + "/" + s1 + " " + accessTime; //XX/XX/XX XX:XX:XX
                            }
                            else {
                                newRow["pluginID"] = m_AccessModificationCreate.Groups["modificationDate"].ToString().Trim() + " " + m_AccessModificationCreate.Groups["modificationTime"].ToString().Trim();
                            }

                            // Only the modification fields of the match are read. HostIP receives
                            // the modification timestamp, and pluginID receives the formatted date
                            // built above.
                            newRow["HostIP"] = m_AccessModificationCreate.Groups["modificationTimestamp"].Value.Trim();
                            newRow["plugin_output"] = m_AccessModificationCreate.Groups["path"].Value.Trim();
                            newRow["pluginName"] = System.IO.Path.GetFileName(m_AccessModificationCreate.Groups["path"].Value.Trim());

                            // When the optional size group did not match, its value is empty. Port
                            // then becomes empty, and the TryParse below fails.
                            newRow["Port"] = m_AccessModificationCreate.Groups["size"].Value.Trim();
                            int parsedFileSizeInByte = 0;
                            // Sizes are shown as a float in units of 1024 bytes: 2048 gives "2 Ko"
                            // and 1536 gives "1.5 Ko". A size above Int32.MaxValue does not parse,
                            // so Service gets the raw text.
                            if (Int32.TryParse(m_AccessModificationCreate.Groups["size"].Value.Trim(), out parsedFileSizeInByte)) {
                                newRow["Service"] = (parsedFileSizeInByte / 1024f).ToString() + " Ko";
                            }
                            else {
                                newRow["Service"] = newRow["Port"];
                            }

                            newRow["HostName"] = "N/A";
                            newRow["description"] = "N/A";

                            dTableReportItem.Rows.Add(newRow);
                        }

                        csvFindLine = "";
                    }
                }
            }
            catch (Exception e) {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
        }
        /// <summary>
        /// Builds one row per entry line starting with "+ name:" or "+ Group:" once leading tabs
        /// are removed. The row stays pending until the next entry line or the end of the file, so
        /// "++ " detail lines read in between are appended to it. Header lines set the host and the
        /// Users or Groups label, and every later entry carries these until another header replaces
        /// them.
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
                                // The host is the text after the two backslashes up to the last
                                // colon, so "Users on \\SRV01:" gives "SRV01". A header that fails
                                // the colon test keeps the previous host, which is "N/A" until the
                                // first header.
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
                            // This relies on an entry line having opened a row first. Without one,
                            // newRow is null, the indexer throws and the outer catch ends the
                            // whole parse.
                            newRow["plugin_output"] = newRow["plugin_output"]?.ToString() + "\r\n" + csvFindLine.TrimStart('\t');
                        }

                        csvFindLine = "";
                    }
                    // Adds the final pending entry, which no later entry line would flush.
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
        /// Collects the untrimmed text after every "Host:" prefix and reads the whole file before
        /// adding any row. Distinct drops only exact duplicates. With no existence check, a missing
        /// file or any other exception is swallowed without a message.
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
                        // Splits at the first colon, so "SRV01:445" gives host "SRV01" and port
                        // "445". Text without a colon keeps the port "N/A".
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
    } // end class
} // end namespace
