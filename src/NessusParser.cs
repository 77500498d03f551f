/*
 * Reads Nessus v2 XML scan reports into DataTables that the caller supplies. Each finding becomes
 * a row in a report table, and each host's open ports and OS go into a statistics table keyed by
 * host IP. There are two loaders. LoadNessusV2File builds an XPathDocument of the whole file and
 * walks the hosts with a navigator. LoadNessusV2File_Streaming reads forward with one XmlReader
 * and hands each ReportHost subtree to parseOneHostFromNessusReport. Both keep rows by the same
 * rule, apply the same column filters, raise NessusParsingEvent with rising percentages, and
 * report failures as exceptions whose message text tells callers what went wrong.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

namespace NessusFilter
{
    class NessusParser
    {
        /// <summary>
        /// Filter keys are applied only when they appear in this list, and every other key is
        /// skipped. Both loaders write to all of these column names in the report table, so that
        /// table must define each of them or the row indexer throws.
        /// </summary>
        internal string[] columnsName = {"pluginID",
        "pluginName",
        "HostIP",
        "Port",
        "Service",
        "operating-system",
        "HostName",
        "risk_factor",
        "severity",
        "exploitability_ease",
        "exploit_available",
        "vuln_publication_date",
        "cve",
        "see_also",
        "cvss_base_score",
        "cvss_vector",
        "synopsis",
        "description",
        "solution",
        "plugin_output",
        };


        /// <summary>
        /// AddRowToHostStatisticsTable accepts only these columns when it creates a host's row. The
        /// table also needs a HostIP column, which is set on every new row.
        /// </summary>
        internal string[] hostsStatistics_columnsName = { 
            "hostOS",
            "hostOpenPorts",
            "hostNumberOfOpenPorts",
            "hostNumberOfCriticalVulns",
            "hostNumberOfPluginsUsedForHost"};


        /// <summary>
        /// Raised by either loader only when a worker is passed and a handler is attached. The
        /// handler gets a percentage from 0 to 100 and may set bCancel to true, which stops the
        /// load with a "Loading aborted by user" message.
        /// </summary>
        public event NessusParsingHandler NessusParsingEvent = null;
        public delegate void NessusParsingHandler(object sender, Int32 i, ref Boolean bCancel);



        public NessusParser()
        {
        }

        /// <summary>
        /// Writes one value into the statistics row for hostIP and creates the row if none exists.
        /// It returns -1 for an empty IP, or for an unlisted column on a new row, and 0 otherwise.
        /// Rows.Contains and Rows.Find look up by primary key, so HostIP must be the table's key.
        /// Example: for a new host, the first call creates its row with hostOpenPorts filled in,
        /// and the next two calls find that row and fill hostNumberOfOpenPorts and hostOS.
        /// </summary>
        private int AddRowToHostStatisticsTable(DataTable stats_table, string hostIP, string columnToAdd, string valueToAdd)
        {
            if (hostIP.Length <= 0)
                return -1;
            if (stats_table.Rows.Contains(hostIP))
            {
                // An existing row takes the value in any column the table has, without the list
                // check that new rows get.
                stats_table.Rows.Find(hostIP)[columnToAdd] = valueToAdd;
            }
            else
            {
                // Add new row
                DataRow newRow = stats_table.NewRow();
                newRow["HostIP"] = hostIP;
                // A new row is added only when its first value goes to a listed column, so no row
                // is left holding just an IP.
                if (hostsStatistics_columnsName.Contains(columnToAdd))
                {
                    newRow[columnToAdd] = valueToAdd;
                    stats_table.Rows.Add(newRow);
                }
                else
                {
                    return -1;
                }
            }
            return 0;
        }




        /// <summary>
        /// Method to load the content of a nessus file (v2 format) into a report table
        /// </summary>
        /// <param name="nessusxmlV2FilePath"></param>
        /// <param name="dTableReportItem"></param>
        /// <param name="filtersNotToAdd"></param>
        /// <param name="worker"></param>
        public void LoadNessusV2File(string nessusxmlV2FilePath, DataTable dTableReportItem, DataTable hostsStatistics_table, Dictionary<string, List<string>> filtersNotToAdd, BackgroundWorker worker)
        {

            // Total ReportHost count, used as the progress denominator. It stays 0 when the report
            // has no hosts, and that suppresses all progress events.
            int numberOfHosts = 0;
            int numberOfParsedHosts = 0;
            // Last percentage reported, so each event carries a higher value than the one before.
            int percentDone = 0;
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are skipped, and with no resolver no external entity or schema is fetched
                // while the file is read.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XPathDocument xmlDoc;
                using (XmlReader fileReader = XmlReader.Create(nessusxmlV2FilePath, readerSettings))
                {
                    // The whole file is loaded into memory here, and the file reader is closed as
                    // soon as the document is built.
                    xmlDoc = new XPathDocument(fileReader);
                }
                XPathNavigator xmlNav = xmlDoc.CreateNavigator();

                // Verify the content of the file ?
                if (!xmlNav.InnerXml.StartsWith("<NessusClientData_v2>"))
                {
                    // The serialized content must begin with this exact start tag, so a root
                    // element that carries attributes also fails. The catch block below passes
                    // this message through unchanged.
                    throw new Exception("Not a nessus file exception");
                }

                // Moves from the root to its first child (the NessusClientData_v2 element), then
                // to its Report child. If there is no Report, MoveToChild leaves the navigator
                // where it was, and HasChildren then tests that element instead.
                xmlNav.MoveToRoot();
                xmlNav.MoveToFirstChild(); // Nessusclientdata_v2 node
                xmlNav.MoveToChild("Report", "");

                if (xmlNav.HasChildren)
                {
                    // Count the exact number of '//Report/ReportHost' element
                    // For performance reason, use this number once then ignore the element
                    XPathNodeIterator xIterator = xmlNav.Select("//Report/ReportHost");
                    // Counts ReportHost elements under any Report element in the file, not only
                    // the one the navigator is on.
                    if (xIterator.Count > 0)
                    {
                        numberOfHosts = xIterator.Count;
                    }

                    // Moves to the first child of Report. The loop below treats this node and each
                    // following sibling as a ReportHost.
                    xmlNav.MoveToFirstChild();  // Report Node

                    // for each reportHost
                    do
                    {

                        // Reset for each host. They are filled when HostProperties is met and
                        // copied into every later ReportItem row of the same host, so rows read
                        // before HostProperties get neither value.
                        string hostOS = "";
                        string hostFQDN = "";

                        // Distinct ports reported by plugin 0 for this host, collected for the
                        // statistics table.
                        ArrayList openTCPPorts = new ArrayList();
                        string hostIP = xmlNav.GetAttribute("name", "");
                        // Steps into the host's children, which are HostProperties and the
                        // ReportItem elements.
                        xmlNav.MoveToFirstChild(); // ReportHost node

                        // for each ReportItem and over
                        do
                        {
                            string name = xmlNav.Name;
                            string situation = "";


                            // Any child other than HostProperties is handled as a ReportItem.
                            if (xmlNav.Name.Equals("HostProperties"))
                            {
                                // A clone is walked so that xmlNav stays on HostProperties for the
                                // sibling loop.
                                XPathNavigator xNav = xmlNav.Clone();
                                if (xNav.HasChildren)
                                {
                                    xNav.MoveToFirstChild(); // 'tags' node
                                    do
                                    {
                                        // Each tag child is matched on its name attribute. A later
                                        // tag with the same name overwrites the earlier value.
                                        if (xNav.GetAttribute("name", "").Equals("operating-system"))
                                        {
                                            hostOS = xNav.Value.ToString();
                                        }
                                        if (xNav.GetAttribute("name", "").Equals("host-fqdn"))
                                        {
                                            hostFQDN = xNav.Value.ToString();
                                        }
                                    } while (xNav.MoveToNext());
                                }
                            }
                            else
                            {
                                // XPathNavigator returns an empty string for a missing attribute,
                                // so these columns can hold empty text but never null.
                                situation = xmlNav.GetAttribute("severity", "");

                                string pluginName = xmlNav.GetAttribute("pluginName", "");
                                string pluginID = xmlNav.GetAttribute("pluginID", "");
                                string port = xmlNav.GetAttribute("port", "");
                                string source = xmlNav.GetAttribute("svc_name", "");

                                // Create new row from the report table and fill the first columns
                                DataRow item = dTableReportItem.NewRow();

                                item["HostIP"] = hostIP;
                                item["pluginName"] = pluginName;
                                item["pluginID"] = pluginID;
                                item["severity"] = situation;
                                item["Port"] = port;
                                item["Service"] = source;

                                // Count open TCP ports
                                // Ports opened for each hosts are concatenated to be added to most compromised host report
                                if ((pluginID.Equals("0") && !port.Equals("0")) && !(openTCPPorts.Contains(port)))
                                {
                                    openTCPPorts.Add(port);
                                }

                                if (hostOS.Length > 0)
                                {
                                    item["operating-system"] = hostOS;
                                }
                                if (hostFQDN.Length > 0)
                                {
                                    item["HostName"] = hostFQDN;
                                }

                                // Parse children elements
                                XPathNavigator xReportNav = xmlNav.Clone();
                                // Children are read from a clone so that xmlNav keeps its place
                                // among the host's items. Each known child name is copied into the
                                // column of the same name, and unknown children are ignored.
                                if (xReportNav.HasChildren)
                                {
                                    xReportNav.MoveToFirstChild(); // 'reportitem' children
                                    do
                                    {
                                        if (xReportNav.Name.Equals("description"))
                                        {
                                            item["description"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("cvss_vector"))
                                        {
                                            item["cvss_vector"] = xReportNav.Value;
                                        }
                                        if (xReportNav.Name.Equals("cvss_base_score"))
                                        {
                                            item["cvss_base_score"] = xReportNav.Value;
                                        }
                                        if (xReportNav.Name.Equals("synopsis"))
                                        {
                                            item["synopsis"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("see_also"))
                                        {
                                            item["see_also"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("cve"))
                                        {
                                            item["cve"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("exploitability_ease"))
                                        {
                                            item["exploitability_ease"] = xReportNav.Value;
                                        }
                                        if (xReportNav.Name.Equals("exploit_available"))
                                        {
                                            item["exploit_available"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("solution"))
                                        {
                                            item["solution"] = xReportNav.Value;
                                        }
                                        if (xReportNav.Name.Equals("vuln_publication_date"))
                                        {
                                            item["vuln_publication_date"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("risk_factor"))
                                        {
                                            item["risk_factor"] = xReportNav.Value;
                                        }

                                        if (xReportNav.Name.Equals("plugin_output"))
                                        {
                                            item["plugin_output"] = xReportNav.Value;
                                        }


                                    } while (xReportNav.MoveToNext());
                                }

                                // Add the new row to the table
                                if (!item["pluginID"].ToString().Equals("0") || (item["pluginName"].ToString().Length > 0))
                                {
                                    // Filter to only view the interesting datas
                                    // plugin 0 is used by Nessus to parse general datas on host (OS, Open TCP port...), we do not need to keep this information as vulnerabilities
                                    if (dTableReportItem.Rows.IndexOf(item) < 0)
                                    {
                                        // If this data must not be added by filter
                                        Boolean bCanAdd = true;
                                        // Only rows with a non-zero plugin ID or a non-empty
                                        // plugin name reach this point. A plugin 0 item with no
                                        // name still counts toward open ports but is never stored.
                                        // A row is dropped when a filter key is in columnsName and
                                        // its list is non-empty and contains the row's text for
                                        // that column. Example: the filter {"severity": ["0"]}
                                        // drops every row whose severity attribute was "0".
                                        if (filtersNotToAdd != null)
                                        {
                                            foreach (string column in filtersNotToAdd.Keys)
                                            {
                                                // The columnsName check runs first, so item[column]
                                                // is never read for a key that is not a known
                                                // column.
                                                if (columnsName.Contains(column) && filtersNotToAdd[column].Count > 0 && (filtersNotToAdd[column].Contains(item[column].ToString())))
                                                {
                                                    bCanAdd = false;
                                                }
                                            }
                                        }
                                        if (bCanAdd)
                                            dTableReportItem.Rows.Add(item);
                                    }
                                }

                            } // End if(node is hostProperties)

                        } while (xmlNav.MoveToNext()); // End loop through children reportitems

                        // Joins the ports with commas in the order they were first seen, for
                        // example "80,443". Empty and "0" entries are skipped.
                        string strOpenTCPPorts = "";
                        foreach (string Port in openTCPPorts)
                        {
                            if (Port.Length > 0 && !Port.Equals("0"))
                            {
                                if (strOpenTCPPorts.Length > 0)
                                        strOpenTCPPorts = strOpenTCPPorts + "," + Port;
                                else	
                                        strOpenTCPPorts = Port;
                            }
                        }

                        // Fill host statistics table : HostIP, HostOpenPorts, NumberOfHostOpenPorts, NumberOfHostCriticalVulns, NumberOfPluginUsedForHost
                        if (hostsStatistics_table != null)
                        {
                            // Runs after all of the host's children are read, so the values cover
                            // the whole host. A host IP seen again overwrites the earlier host's
                            // figures.
                            AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostOpenPorts", strOpenTCPPorts.ToString());
                            AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostNumberOfOpenPorts", openTCPPorts.Count.ToString());
                            AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostOS", hostOS);
                        }

                        // Returns from the last child to the ReportHost, so that MoveToNext
                        // advances to the next host.
                        xmlNav.MoveToParent(); // Re-move the cursor to the report children
                        numberOfParsedHosts++;

                        if(worker != null && NessusParsingEvent != null && numberOfHosts > 0)
                        {
                            Boolean cancel = false;
                            // Integer percentage of hosts done. Example: with 3 hosts the events
                            // carry 33, 66 and 100.
                            Int32 percent = 100 * numberOfParsedHosts / numberOfHosts;
                            if (percent > percentDone)
                            {
                                percentDone = percent;
                                NessusParsingEvent(this, percentDone, ref cancel);
                            }
                            // Cancelling aborts through an exception, and rows already added stay
                            // in both tables.
                            if (cancel){
                                throw new Exception("Loading aborted by user");
                            }
                        }

                    } while (xmlNav.MoveToNext()); // End loop through nessus hosts
                } // Is there any report ?

                // A final 100 event is sent even when the last host already reported 100. The
                // calling thread then waits one second.
                if (worker != null && NessusParsingEvent != null && numberOfHosts > 0)
                {
                    Boolean cancel = false;
                    NessusParsingEvent(this, 100, ref cancel);
                    Thread.Sleep(1000);
                }

            } // End TRY

            catch (Exception ex)
            {
                // Callers receive only message text. A file that is not XML at all, a non-Nessus
                // file, a cancel, and any other failure each map to a fixed message, and the
                // original exception is not attached. The first check depends on the exact wording
                // of the XML parser's message.
                if (ex.Message.ToString().Equals("Data at the root level is invalid. Line 1, position 1."))
                {
                    throw new Exception("Not an xml file exception");
                }
                if (ex.Message.ToString().Equals("Not a nessus file exception"))
                {
                    throw new Exception("Not a nessus file exception");
                }
                if (ex.Message.ToString().Equals("Loading aborted by user"))
                {
                    throw new Exception("Loading aborted by user - File not completely loaded");
                }
                throw new Exception("File not completely loaded");
            }

        }



        /// <summary>
        /// Loads the whole file and returns true only if its content starts with the
        /// NessusClientData_v2 start tag. A missing file, an unreadable file or invalid XML is
        /// written to the console and yields false.
        /// </summary>
        public Boolean IsANessusXMLReport(string XMLFilePath)
        {

            // Load the XMLDoc
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XPathDocument xmlDoc;
                using (XmlReader fileReader = XmlReader.Create(XMLFilePath, readerSettings))
                {
                    xmlDoc = new XPathDocument(fileReader);
                }
                XPathNavigator xmlNav = xmlDoc.CreateNavigator();

                // Verify the content of the file ?
                if (xmlNav.InnerXml.StartsWith("<NessusClientData_v2>"))
                {
                    return true;
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Check if the given xml file is a Nessus V2 report.
        /// </summary>
        /// <param name="nessusXmlReader"></param>
        /// <returns></returns>
        public bool IsANessusXMLV2Report(XmlReader nessusXmlReader)
        {

            bool rootIsAnXmlNode = false;

            // Examines at most the first six nodes, and whitespace or comments count toward that
            // limit. A node named "xml" (the XML declaration) must appear before the
            // NessusClientData_v2 element, so a file without a declaration is rejected. Example:
            // declaration, whitespace, then the root element makes three nodes and returns true.
            // On true the reader rests on the root element, and the streaming loader continues
            // from there.
            int nNode = 0;
            // Read in the first nodes only
            while (nessusXmlReader.Read() && (nNode++ < 6))
            {
                // Root node should be <xml>
                if (nessusXmlReader.Name.Equals("xml"))
                {
                    rootIsAnXmlNode = true;
                }

                // Check if a node called Nessusclientdata_v2 is on the top !
                if (rootIsAnXmlNode && nessusXmlReader.Name.Equals("NessusClientData_v2"))
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Parse file using XmlStream reader.
        /// This way, we can quickly parse bigger files.
        /// </summary>
        /// <param name="nessusxmlV2FilePath"></param>
        /// <param name="dTableReportItem"></param>
        /// <param name="filtersNotToAdd"></param>
        /// <param name="worker"></param>
        public void LoadNessusV2File_Streaming(string nessusxmlV2FilePath, DataTable dTableReportItem, DataTable hostsStatistics_table, Dictionary<string, List<string>> filtersNotToAdd, BackgroundWorker worker)
        {

            // Counts hosts parsed without error. Progress in this loader comes from the byte
            // position rather than from a host count.
            int numberOfParsedHosts = 0;
            int percentDone = 0;
            try
            {

                //
                // Using XmlStreamReader.readsubtree() to load node sub-tree and process a more precise subnode on a per-node basis. 
                // Watch for an efficient position in the stream. 
                //

                FileStream nessusStream = new FileStream(nessusxmlV2FilePath, FileMode.Open, FileAccess.Read);
                // Disposing this closes the FileStream on every exit path, including the
                // exceptions thrown below.
                using (Stream streamReader = nessusStream)
                {
                    // One forward-only reader is shared by the format check, the Report search and
                    // every host subtree, so each step starts where the previous one stopped.
                    XmlReader xmlReader = XmlReader.Create(streamReader);

                    // Signal user the loading of the file has started
                    if (worker != null && NessusParsingEvent != null)
                    {
                        Boolean cancel = false;
                        percentDone = 0;
                        // Reports 0 before any reading so that a handler sees loading begin. A
                        // cancel set in response to this event is not checked.
                        NessusParsingEvent(this, percentDone, ref cancel);
                    }

                    // First : Verify the content of the file
                    if (!IsANessusXMLV2Report(xmlReader))
                    {
                        throw new Exception("Not a nessus file exception");
                    }

                    // Second : move to 'report' node and read attributes
                    // reamind : structure of the nessusclient_datav2_xml
                    // nessumclientdata_v2 > report > reporthost > reportitem
                    if (!xmlReader.ReadToDescendant("Report"))
                    {
                        // The search above starts from the root element where the format check
                        // stopped. This exception is raised when no Report element is found below
                        // it.
                        throw new Exception("No report node in file");
                    }
                    String name = xmlReader.GetAttribute("name");


                    // Third : Read nodes until end of file
                    while (xmlReader.Read())
                    {

                        if (worker != null && NessusParsingEvent != null)
                        {
                            Boolean cancel = false;
                            int newPercent = 0;

                            // Position counts the bytes pulled from the file, and it can run ahead
                            // of the node being parsed because the reader buffers. Example: 2,500
                            // of 10,000 bytes gives 25. The length guard avoids a division by zero
                            // on an empty file, and the result is clamped to 100 below.
                            if (streamReader.Length > 0)
                                newPercent = (int)((100 * (streamReader.Position)) / (streamReader.Length));

                            if (newPercent >= 100) { 
                                newPercent = 100; 
                            }

                            if (newPercent > percentDone)
                            {
                                percentDone = newPercent;
                                NessusParsingEvent(this, percentDone, ref cancel);
                            }
                            if (cancel)
                            {
                                throw new Exception("Loading aborted by user");
                            }
                        }

                        // Read only Element node and Endelement node
                        if ((xmlReader.Name != null) && ((xmlReader.NodeType == XmlNodeType.Element) || (xmlReader.NodeType == XmlNodeType.EndElement)))
                        {
                            // If found 'reporthost' node
                            if (xmlReader.Name.Equals("ReportHost"))
                            {
                                // Parse subnode
                                XmlReader mySubTree = xmlReader.ReadSubtree();
                                // Parse the host and add it's reportItems to the database
                                if ((xmlReader.GetAttribute("name") != null) && parseOneHostFromNessusReport(xmlReader.GetAttribute("name"), mySubTree, dTableReportItem, filtersNotToAdd, hostsStatistics_table) == 0)
                                {
                                    // Counted only when the host has a name attribute. The name
                                    // has to be read before the call, because parsing the subtree
                                    // moves the shared reader off the ReportHost start tag.
                                    numberOfParsedHosts++;
                                }
                                // Closing the subtree leaves the outer reader on the host's end
                                // tag, so the next Read moves on to whatever follows the host.
                                mySubTree.Close();
                            }


                        }

                    } // End while nodes

                    // Final 100 event, then the calling thread waits half a second.
                    if (worker != null && NessusParsingEvent != null)
                    {
                        Boolean cancel = false;
                        NessusParsingEvent(this, 100, ref cancel);
                        Thread.Sleep(500);
                    }
                }

            }
            catch (Exception ex)
            {
                // Same message mapping as LoadNessusV2File, with one more case for a missing
                // Report node. For the catch-all message, the original exception is kept as the
                // inner exception.
                if (ex.Message.ToString().Equals("Data at the root level is invalid. Line 1, position 1."))
                {
                    throw new Exception("Not an xml file exception");
                }
                if (ex.Message.ToString().Equals("Not a nessus file exception"))
                {
                    throw new Exception("Not a nessus file exception");
                }
                if (ex.Message.ToString().Equals("Loading aborted by user"))
                {
                    throw new Exception("Loading aborted by user - File not completely loaded");
                }
                if (ex.Message.ToString().Equals("No report node in file"))
                {
                    throw new Exception("No report node in element");
                }

                throw new Exception("File not completely loaded", ex);
            }
        }





        /// <summary>
        /// Parse a host in an individual host's report.
        /// Record each vulnerability as an item in a new record of dTableReportItem DataTable.
        /// </summary>
        /// <param name="hostIP"></param>
        /// <param name="hostReader"></param>
        /// <param name="dTableReportItem"></param>
        /// <param name="filtersNotToAdd"></param>
        /// <param name="hostsStatistics_table"></param>
        /// <returns>0 on success, other on error</returns>
        private int parseOneHostFromNessusReport(string hostIP, XmlReader hostReader, DataTable dTableReportItem, Dictionary<string, List<string>> filtersNotToAdd, DataTable hostsStatistics_table)
        {

            // Reads one ReportHost subtree. HostProperties supplies the OS and host name, each
            // ReportItem becomes a candidate row under the same keep and filter rules as
            // LoadNessusV2File, and the host's plugin 0 ports go to the statistics table. It
            // returns 0 when it finishes, and any failure goes up to the streaming loader, which
            // reports it as an incomplete load.
            try
            {
                string hostFQDN = "";
                string hostOS = "";
                // Ports in first-seen order. Duplicates are kept out here with Contains and again
                // by Distinct below.
                List<string> openTCPPorts = new List<string>();

                // For each node in host
                // !\ These datas : standard_output, plugin_publication_date, plugin_type, plugin_version, script_version won't be parsed.
                //
                while (hostReader.Read())
                {
                    // The first Read lands on the ReportHost element itself, which matches neither
                    // branch.
                    string severity = "";
                    if (hostReader.Name.Equals("HostProperties"))
                    {
                        // A subtree reader keeps the HostProperties scan from reading past its end
                        // tag. Once the scan is exhausted, the host reader sits on that end tag.
                        XmlReader xmlSubTree = hostReader.ReadSubtree();
                        // After this call the subtree is on the HostProperties element itself, so
                        // the loop below starts with its children.
                        xmlSubTree.Read(); // HostProperties     <-- First read positioned the reader into the first child but did not read it
                        while (xmlSubTree.Read())
                        {
                            // Line under is very memory consumming (GetAttribute)

                            if ((xmlSubTree.HasAttributes) && xmlSubTree.GetAttribute("name") != null && xmlSubTree.GetAttribute("name", "").Equals("operating-system"))
                            {
                                // Returns the tag's text and moves the reader past the tag's end.
                                hostOS = xmlSubTree.ReadElementContentAsString();
                            }
                            if ((xmlSubTree.HasAttributes) && xmlSubTree.GetAttribute("name") != null && xmlSubTree.GetAttribute("name", "").Equals("host-fqdn"))
                            {
                                hostFQDN = xmlSubTree.ReadElementContentAsString();
                            }
                        }
                    }
                    else if (hostReader.Name.Equals("ReportItem"))
                    {
                        //  <ReportItem port="443" svc_name="www" severity="1" pluginID="35296" pluginName="SSL Version 2 and 3 Protocol Detection" pluginFamily="General">

                        string port = hostReader.GetAttribute("port", "");
                        // Attributes are read while the reader is still on the ReportItem start
                        // tag, before its subtree is consumed.
                        string source = hostReader.GetAttribute("svc_name", "");
                        severity = hostReader.GetAttribute("severity", "");
                        string pluginName = hostReader.GetAttribute("pluginName", "");
                        string pluginID = hostReader.GetAttribute("pluginID", "");


                        // Create new row from the report table and fill the first columns
                        DataRow item = dTableReportItem.NewRow();

                        item["HostIP"] = hostIP;
                        item["pluginName"] = pluginName;
                        item["pluginID"] = pluginID;
                        item["severity"] = severity;
                        item["Port"] = port;
                        item["Service"] = source;

                        // Same open-port rule as the other loader: a plugin 0 item with a non-zero
                        // port.
                        if( pluginID != null && pluginID.Equals("0") && (!port.Equals("0"))) {
                            if (!(openTCPPorts.Contains(port)))
                                openTCPPorts.Add(port);
                        }

                        if (hostOS.Length > 0)
                        {
                            item["operating-system"] = hostOS;
                        }
                        if (hostFQDN.Length > 0)
                        {
                            item["HostName"] = hostFQDN;
                        }


                        XmlReader xmlReportItemTree = null;
                        // A self-closing ReportItem has no children, so no subtree is opened for
                        // it and the row keeps only its attribute columns.
                        if (hostReader.NodeType == XmlNodeType.Element && !hostReader.IsEmptyElement)
                        {
                            xmlReportItemTree = hostReader.ReadSubtree();
                        }

                        if (xmlReportItemTree != null)
                        {
                            // Moves past the ReportItem start tag, as for HostProperties, so that
                            // the loop sees its first child too.
                            xmlReportItemTree.Read();
                            while (xmlReportItemTree.Read())
                            {
                                string nodeName = null;
                                string nodeValue = null;
                                if ((xmlReportItemTree.NodeType == XmlNodeType.Element) || (xmlReportItemTree.NodeType == XmlNodeType.EndElement))
                                {
                                    if (xmlReportItemTree.Name.Length > 0)
                                    {
                                        nodeName = xmlReportItemTree.Name;
                                        // The name is taken before ReadString, because that call
                                        // collects the element's text and moves the reader.
                                        nodeValue = xmlReportItemTree.ReadString();
                                    }
                                }
                                if ((nodeName != null) && (nodeValue != null))
                                {

                                    string colName = null;
                                    // Maps the known child element names to the columns of the
                                    // same name. Any other element, such as plugin_type, leaves
                                    // colName null and is dropped.
                                    switch (nodeName)
                                    {
                                        case "description":
                                            colName = "description";
                                            break;
                                        case "cvss_vector":
                                            colName = "cvss_vector";
                                            break;
                                        case "cvss_base_score":
                                            colName = "cvss_base_score";
                                            break;
                                        case "synopsis":
                                            colName = "synopsis";
                                            break;
                                        case "see_also":
                                            colName = "see_also";
                                            break;
                                        case "cve":
                                            colName = "cve";
                                            break;
                                        case "exploitability_ease":
                                            colName = "exploitability_ease";
                                            break;
                                        case "exploit_available":
                                            colName = "exploit_available";
                                            break;
                                        case "solution":
                                            colName = "solution";
                                            break;
                                        case "vuln_publication_date":
                                            colName = "vuln_publication_date";
                                            break;
                                        case "risk_factor":
                                            colName = "risk_factor";
                                            break;
                                        case "plugin_output":
                                            colName = "plugin_output";
                                            break;
                                    }
                                    if (colName != null)
                                        item[colName] = nodeValue;
                                }
                                nodeValue = null;
                                nodeName = null;

                            }
                        } //End while childNodes(ReportItem)

                        // Add the new row
                        if (!item["pluginID"].ToString().Equals("0") || (item["pluginName"].ToString().Length > 0))
                        {
                            // Filter to only view the interesting datas
                            // plugin 0 is used by Nessus to parse general datas on host (OS, Open TCP port...), we do not need to keep this information as vulnerabilities
                            if (dTableReportItem.Rows.IndexOf(item) < 0)
                            {
                                // If this data must not be added by filter
                                Boolean bCanAdd = true;
                                // Same drop rule as LoadNessusV2File: one matching filter key is
                                // enough to leave the row out.
                                if (filtersNotToAdd != null)
                                {
                                    foreach (string column in filtersNotToAdd.Keys)
                                    {
                                        if (columnsName.Contains(column) && filtersNotToAdd[column].Count > 0 && (filtersNotToAdd[column].Contains(item[column].ToString())))
                                        {
                                            bCanAdd = false;
                                        }
                                    }
                                }
                                if (bCanAdd)
                                    dTableReportItem.Rows.Add(item);
                            }
                        }

                    } // End While nested nodes

                } // End While HostNodes


                string strOpenTCPPorts = "";

                // Example: plugin 0 items on ports 80, 443 and 80 give "80,443" and a count of 2.
                foreach (string Port in openTCPPorts.Distinct())
                {
                    if (Port.Length > 0 && !Port.Equals("0"))
                    {
                        if (strOpenTCPPorts.Length > 0)
                                strOpenTCPPorts = strOpenTCPPorts + "," + Port;
                        else	
                                strOpenTCPPorts = Port;
                    }
                }

                // Fill host statistics table : HostIP, HostOpenPorts, NumberOfHostOpenPorts, NumberOfHostCriticalVulns, NumberOfPluginUsedForHost
                if (hostsStatistics_table != null)
                {
                    // A host that is already in the statistics table has its three values
                    // overwritten.
                    AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostOpenPorts", strOpenTCPPorts.ToString());
                    AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostNumberOfOpenPorts", openTCPPorts.Distinct().Count().ToString());
                    AddRowToHostStatisticsTable(hostsStatistics_table, hostIP, "hostOS", hostOS);
                }


                return 0;
            }
            catch (Exception ex)
            {
                // Goes up to LoadNessusV2File_Streaming, whose catch-all turns it into "File not
                // completely loaded" with this exception as the inner one.
                throw ex;
            }
        }


        /// <summary>
        /// Return a list of smb shares if any from a nessus individual report output
        /// </summary>
        /// <param name="hostIP"></param>
        /// <param name="nessusOutput"></param>
        /// <returns></returns>
        public ArrayList GetSmbSharesFromNessusOutput(string hostIP, string nessusOutput)
        {
            // Splits the output on CR and LF, dropping empty lines, and keeps only lines of the
            // form "- name  - text".
            ArrayList sharesList = new ArrayList();

            // Split the result per line
            char[] lineSep = { '\r', '\n' };

            string[] nessus_lines = nessusOutput.Split(lineSep, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < nessus_lines.Length; i++)
            {

                // A share line starts with "- ", followed by the name, two spaces, "- " and a
                // description.
                if (Regex.IsMatch(nessus_lines[i], @"^- .*?  - (.*?)$"))
                {
                    // We get a share here
                    string shareLinkName = hostIP + @"/" + nessus_lines[i].Substring(2,nessus_lines[i].LastIndexOf("-") - 4);
                    // A line with no "(" has no properties.
                    string shareProps = nessus_lines[i].Substring(nessus_lines[i].Contains("(") ? nessus_lines[i].LastIndexOf("(") : nessus_lines[i].Length);

                    // Example with hostIP "host": the line "- data  - files (readable)" has its
                    // last dash at index 8, so the name is Substring(2, 4) = "data" and the entry
                    // is "host/data (readable)". A line with no "(" gives empty properties, and
                    // the entry then ends in a space.
                    sharesList.Add(shareLinkName + " " + shareProps);

                }
            }
            return sharesList;
        }



        /// <summary>
        /// Keeps lines starting with "+ /" and prefixes each path with the host. Example: "+
        /// /export" with hostIP "host" gives "host//export", because the path keeps its leading
        /// slash.
        /// </summary>
        public ArrayList GetNfsSharesFromNessusOutput(string hostIP, string nessusOutput)
        {
            ArrayList sharesList = new ArrayList();

            // Split the result per line
            char[] lineSep = { '\r', '\n' };

            string[] nessus_lines = nessusOutput.Split(lineSep, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < nessus_lines.Length; i++)
            {

                if (Regex.IsMatch(nessus_lines[i], @"^[+] /.*"))
                {
                    string shareLinkName = hostIP + @"/" + nessus_lines[i].Substring(2);

                    sharesList.Add(shareLinkName);

                }
            }
            return sharesList;
        }



    }

}
