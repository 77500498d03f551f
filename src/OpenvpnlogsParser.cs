using System;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

namespace NessusFilter
{
    /// <summary>
    /// Turns each line of a VPN log into a row of the report-item table, keeping the row shape the
    /// scan viewer expects.
    /// </summary>
    class OpenvpnlogsParser
    {

        public OpenvpnlogsParser()
        {
        }

        public void LoadFiles(string dirPath, string filetypesForlogparser)
        {
            try
            {
                if (!Directory.Exists(dirPath)) return;

            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read directory (not existing): {0}", e.ToString());
            }

        }

        public void OpenvpnlogsOutputParser(string filePath, DataTable dTableReportItem)
        {
            try
            {
                // A missing file adds no rows, and any read error is written to the console, so a
                // bad file never reaches the caller.
                if (!File.Exists(filePath)) return;

                using (StreamReader sr = new StreamReader(filePath))
                {

                    String Line = "";

                    while (sr.Peek() >= 0)
                    {
                        Line = sr.ReadLine();

                        // Every group but the last is lazy and ends at a run of spaces (syslog
                        // pads days 1-9 with a second one), so the first five tokens fill month,
                        // day, time, device and message ID, and the rest of the line becomes the
                        // description. A line with fewer than five tokens gives no match and adds
                        // no row.
                        Regex regex_accesTime = new Regex(@"^(?<accessMonth>.*?) +(?<accessDay>.*?) +(?<accessTime>.*?) +(?<device>.*?) +(?<messageID>.*?) +(?<messageDescription>.*)$");

                        MatchCollection Matches_accesTime = regex_accesTime.Matches(Line);

                        foreach (Match match in Matches_accesTime)
                        {
                            DataRow addedRow = dTableReportItem.NewRow();

                            // The year is fixed in the text, so "Mar 5 10:01:02" is stored as
                            // "2018-Mar-5-10:01:02" in the HostIP column.
                            addedRow["HostIP"] = "2018-" + match.Groups["accessMonth"].ToString().Trim() + "-" + match.Groups["accessDay"].ToString().Trim() + "-" + match.Groups["accessTime"].ToString().Trim();
                            addedRow["pluginName"] = match.Groups["messageID"].Value.Trim();
                            addedRow["plugin_output"] = match.Groups["messageDescription"].Value.Trim();
                            addedRow["HostName"] = "N/A";
                            addedRow["description"] = "N/A";

                            dTableReportItem.Rows.Add(addedRow);
                        }

                        Line = "";
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
        }





    }

}
