/*
 * Reads three kinds of text output (robocopy logs, a listing of SMB users and groups, and host
 * lines from a packet-capture dump) and appends one DataRow per item to a table the caller
 * supplies. Each method writes into the same scan-result columns, reusing them for other data such
 * as dates and file sizes, so the table must already have those columns. The methods share no
 * state; each reads its file line by line and catches its own exceptions, leaving any rows added
 * before a failure in the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;


using NessusFilter.Properties;

namespace NessusFilter
{
    class RobocopyParser
    {


        public RobocopyParser()
        {
          
            
        }


       
        /// <summary>
        /// Parse a robocopy file and fill the datatable passed in parameter
        /// </summary>
        /// <param name="filePath">Robocopy file path</param>
        /// <param name="dTableReportItem">Datatable to fill</param>
        public void RobocopyOutputParser(string filePath, DataTable dTableReportItem)
        {

            try
            {
                // A missing file is not an error: the method returns with the table unchanged.
                if (!File.Exists(filePath))
                {
                    return;
                }
              
                using (StreamReader sr = new StreamReader(filePath))
                {
                    String line = "";


                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        // New directory lines are caught here first and add nothing, so only
                        // new-file lines produce rows.
                        if (line.Contains("New Dir"))
                        {
                        }
                        else if (line.Contains("New File") || line.Contains("Nouveau fichier"))
                        {

                            // For a line such as '  New File  2048  2015/03/07 12:34:56
                            // C:\data\a.txt' the groups give size '2048  ' (the lazy tail keeps
                            // the gap, hence the Trim calls below), date '2015/03/07', time
                            // '12:34:56' and path 'C:\data\a.txt', which starts at the first word
                            // character after the time.
                            Regex regex = new Regex("^.*?New File.*?(?<size>[0-9]+.*?)(?<modificationDate>[0-9]+/[0-9][0-9]/[0-9][0-9]) .*?(?<modificationTime>[0-9][0-9]:[0-9][0-9]:[0-9][0-9]).+?(?<path>\\w.*)$");

                            // With ^ and $ and no Multiline option, a single line yields at most
                            // one match.
                            MatchCollection matches = regex.Matches(line);

                            // In case of a french robocopy logs line file was recorded with another string
                            if (matches.Count <= 0)
                            {
                                // Same pattern with the French label, tried only when the English
                                // one finds nothing.
                                Regex regex2 = new Regex("^.*?Nouveau fichier.*?(?<size>[0-9]+.*?)(?<modificationDate>[0-9]+/[0-9][0-9]/[0-9][0-9]) .*?(?<modificationTime>[0-9][0-9]:[0-9][0-9]:[0-9][0-9]).+?(?<path>\\w.*)$");

                                
                                matches = regex2.Matches(line);
                            }
                          
                            foreach (Match match in matches)
                            {
                                DataRow row = dTableReportItem.NewRow();

                                // We reconstruct the good write date from the ' modificationDate '
                                string rawModificationDate = match.Groups["modificationDate"].ToString().Trim();
                                string modificationDate = "";    
                                string modificationMonth = "";
                                string modificationDay = "";

                                // Only a date of at least ten characters is reordered:
                                // '2015/03/07' gives pluginID '07/03/2015'; a shorter date is
                                // stored as matched.
                                if (rawModificationDate.Length >= 10)
                                {
                                    // Robocopy writes dates as year/month/day
                                    modificationDate = rawModificationDate.Substring(0, 4);
                                    modificationMonth = rawModificationDate.Substring(5, 2);
                                    modificationDay = rawModificationDate.Substring(8, 2);

                                    row["pluginID"] = modificationDay + "/" + modificationMonth+ "/" +modificationDate;
                                }
                                else
                                {
                                    row["pluginID"] = match.Groups["modificationDate"].ToString().Trim();
                                }


                                row["plugin_output"] = match.Groups["path"].Value.Trim();

                                // Keep only the file/directory name and not the entire path
                                row["pluginName"] = Path.GetFileName(match.Groups["path"].Value.Trim());

                                // Add the entire date  in Host columns
                                row["HostIP"] = match.Groups["modificationDate"].Value.Trim() + " " + match.Groups["modificationTime"].Value.Trim();

                                // Keep in raw format the file/directory size inf the port column
                                row["Port"] = match.Groups["size"].Value.Trim();

                                // Convert the size in Kbytes and show it if it's possible
                                int intValue = 0;

                                // A whole byte count is divided by 1024, so '2048' shows as '2
                                // Ko'; a size that is not a whole number, such as one with a unit
                                // suffix, fails TryParse and the raw text is copied from Port.
                                if (Int32.TryParse(match.Groups["size"].Value.Trim(), out intValue))
                                {
                                  
                                    row["Service"] = ((float)(((float)intValue) / 1024)).ToString() + " Ko";
                                }
                                else
                                {
                                    row["Service"] = row["Port"];
                                }


                                row["HostName"] = "N/A";
                                row["description"] = "N/A";

                                // If a column is missing, an assignment above throws before this
                                // Add, so the row is dropped and the catch below ends parsing of
                                // the file.
                                dTableReportItem.Rows.Add(row);
                            }
                        }

                        line = "";
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }


        }



        /// <summary>
        /// Turns a listing of SMB users and groups into one row per entry. Header lines set the
        /// host IP and the Service suffix, which stay in effect for every following entry until the
        /// next header; each '+ name:' or '+ Group:' line opens a row, and '++ ' lines append to
        /// it.
        /// </summary>
        public void Dump_GetWindows2_Output_after_parsing(string filePath, DataTable dTableReportItem)
        {


            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                
                using (StreamReader sr = new StreamReader(filePath))
                {
                    String line = "";
                    // Holds the entry still being built; it reaches the table only when the next
                    // entry starts or the file ends.
                    DataRow row = null;
                    // Until a header with a parsable address is seen, rows get 'N/A' as HostIP.
                    string actualIP = "N/A";
                    string methodUsed = "";

                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        // Match IP address server from lines such as:
                        // Users on \\10.0.0.15:
                        // Get Groups on \\10.0.0.15
                        if (line.StartsWith("Users on \\\\") || line.StartsWith("Get Groups on \\\\"))
                        {

                            // If we found last the debut address and last "\\"
                            // We proceed replacing
                            if (line.Contains(':') && line.Contains('\\') 
                                && line.LastIndexOf(':') > line.IndexOf('\\') + 2)
                            {
                                actualIP = line.Remove(
                                    line.LastIndexOf(':')).Remove(0, line.IndexOf('\\') + 2);
                            }
                            
                            if (line.StartsWith("Users on \\\\"))
                            {
                                methodUsed = "-Users";
                            }
                            if (line.StartsWith("Get Groups on \\\\"))
                            {
                                methodUsed = "-Groups";
                            }
                        }

                        // If the line start with '+ name:' That mean we are in a new user
                        // Or a new group
                        if (line.TrimStart(new char[] { '\t' }).StartsWith("+ name:") ||
                            line.TrimStart(new char[] { '\t' }).StartsWith("+ Group:"))
                        {
                          
                            if (row != null)
                            {
                                dTableReportItem.Rows.Add(row);
                                row = null;
                            }



                            row = dTableReportItem.NewRow();

                            // We are in a new user line
                            // Store the good IP address
                          
                            row["pluginID"] = "007";
                            row["HostIP"] = actualIP;
                            row["Service"] = "GetWindows2" + methodUsed;
                            row["Port"] = "smb";
                            // Leading tabs are removed so the stored name and output start at the
                            // '+' marker.
                            row["pluginName"] = line.TrimStart(new char[] { '\t' });
                            row["plugin_output"] = line.TrimStart(new char[] { '\t' });


                        }
                        else if (line.TrimStart(new char[] { '\t' }).StartsWith("++ "))
                        {
                            // Requires an open row: a '++ ' line before any entry line leaves row
                            // null, and the resulting exception ends parsing through the catch
                            // below, keeping only rows already added.
                            row["plugin_output"] = row["plugin_output"] + "\r\n" + line.TrimStart(new char[] { '\t' });
                        }

                        line = "";
                    }

                    // The last entry has no following entry line to flush it, so it is added here.
                    if (row != null)
                    {
                       
                        dTableReportItem.Rows.Add(row);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }


        }

        /// <summary>
        /// Collects the text after each 'Host:' line, then adds one row per distinct value. Unlike
        /// the other methods it does not check that the file exists; a missing file or any other
        /// exception is swallowed by the empty catch, leaving the rows added so far.
        /// </summary>
        public void parsePcapFile(string filePath, DataTable dataTableToFill)
        {
            
            List<string> allIPandPort = new List<string>();
            string host = "";
            
            try
            {
                // Read file from xml-pcap-parse recorded
                using (StreamReader sr = new StreamReader(filePath))
                {
                    while ((host = sr.ReadLine()) != null)
                    {
                        if (host.StartsWith("Host:"))
                        {
                            allIPandPort.Add(host.Substring("Host:".Length));
                        }
                    }
                }


                // Reading finishes before any row is added, so a read failure adds no rows;
                // Distinct drops repeated host lines.
                foreach (string s in allIPandPort.Distinct())
                {
                    string ip = "";
                    string port = "N/A"; // if port is not given we show it

                    if (s.Contains(':'))
                    {
                        ip = s.Remove(s.IndexOf(':'));
                        port = s.Substring(s.IndexOf(':') + 1);
                    }
                    else
                    {
                        ip = s;
                    }

                    // FILL DATATABLE
                    DataRow rowPcap = dataTableToFill.NewRow();
                    rowPcap["HostIP"] = ip;
                    rowPcap["Port"] = port;
                    rowPcap["pluginID"] = "002";
                    rowPcap["pluginName"] = "pcap-parser (" + Path.GetFileName(filePath) + ")";


                    dataTableToFill.Rows.Add(rowPcap);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
