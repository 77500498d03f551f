/*
 * Loads an OWASP ZAP XML report into the report-item DataTable, one row per instance of each alert
 * on each site. isZapXMLFile checks that the root element is OWASPZAPReport. LoadXMLFile then
 * walks site, alerts, alert and instance nodes with cloned XPathNavigators and carries each
 * alert's fields down to its instance rows. Progress goes out through NmapParsingEvent as a share
 * of sites done, and a handler can set its ref flag to cancel, which ends the load with an
 * exception. AddRowToHostStatisticsTable fills per-host columns, and GetSmbSharesFromNmapOutput
 * pulls accessible shares out of nmap smb-enum-shares text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.XPath;

namespace NessusFilter
{
    class ZapParser
    {
        /// <summary>
        /// Raised with a percentage from 0 to 100 and a ref flag. A handler that sets the flag to
        /// true makes LoadXMLFile stop and throw.
        /// </summary>
        public event NmapParsingHandler NmapParsingEvent;
        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);

        String PluginID = "140000";
        String PluginName = "ZAP Proxy scan";

        /// <summary>
        /// The only column names for which AddRowToHostStatisticsTable will create a new host row.
        /// </summary>
        string[] hostsStatistics_columnsName = new string[] {
        "hostOS",
        "hostOpenPorts",
        "hostNumberOfOpenPorts",
        "hostNumberOfCriticalVulns",
        "hostNumberOfPluginsUsedForHost"};

        public ZapParser()
        {

        }

        /// <summary>
        /// Sets one column for hostIP in the statistics table. Rows.Contains and Find search by the
        /// table's primary key, so the table needs one keyed on the IP. An existing host is updated
        /// for any column name, while a new host row is added only when the column is in
        /// hostsStatistics_columnsName. Returns 0 when a value was stored, and -1 for an empty IP
        /// or a disallowed column on a new host.
        /// </summary>
        private int AddRowToHostStatisticsTable(DataTable stats_table, string hostIP, string columnToAdd, string valueToAdd)
        {
            if (hostIP.Length <= 0)
                return -1;

            if (stats_table.Rows.Contains(hostIP))
                stats_table.Rows.Find(hostIP)[columnToAdd] = valueToAdd;

            else
            {
                DataRow reportItemRow = stats_table.NewRow();
                reportItemRow["HostIP"] = hostIP;

                if (hostsStatistics_columnsName.Contains(columnToAdd))
                {
                    reportItemRow[columnToAdd] = valueToAdd;
                    stats_table.Rows.Add(reportItemRow);
                }
                else
                    return -1;
            }

            return 0;
        }

        /// <summary>
        /// Parses the file with DTDs ignored and no resolver set, and returns true only when the
        /// root element is OWASPZAPReport. Any parse error is logged and gives false.
        /// </summary>
        public Boolean isZapXMLFile(String XMLFilePath)
        {
            try
            {
                XPathDocument xpathdoc;
                using (XmlReader xmlReader = XmlReader.Create(XMLFilePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    xpathdoc = new XPathDocument(xmlReader);
                XPathNavigator navigator = xpathdoc.CreateNavigator();

                navigator.MoveToRoot();
                if (!navigator.MoveToChild("OWASPZAPReport", ""))
                    return false;

                return true;
            }
            catch (Exception exc) { Console.WriteLine(exc.ToString()); }

            return false;
        }

        public void LoadXMLFile(
            string XMLFilePath, 
            System.Data.DataTable dTableReportItem,
            System.Data.DataTable hostsStatistics_table, 
            BackgroundWorker worker,
            List<string> options)
        {
            // curHost counts sites visited and totalHosts the site elements found, giving progress
            // 100*curHost/totalHosts. previous_percentage keeps the last value sent, so each value
            // is reported once.
            int totalHosts = 0;
            int curHost = 0;
            int previous_percentage = 0;
            try
            {
                XPathDocument xpathdoc;
                using (XmlReader xmlReader = XmlReader.Create(XMLFilePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    xpathdoc = new XPathDocument(xmlReader);
                XPathNavigator navigator = xpathdoc.CreateNavigator();

                // Progress is reported only when both a worker and a handler are present, and 0 is
                // sent before any node is read.
                if (worker != null && NmapParsingEvent != null)
                {
                    bool bCancel = false;
                    previous_percentage = 0;
                    NmapParsingEvent(this, previous_percentage, ref bCancel);
                }

                navigator.MoveToRoot();
                navigator.MoveToChild("OWASPZAPReport", "");

                if (navigator.HasChildren)
                {
                    // //site counts site elements anywhere in the document. It sets only the
                    // progress total, while the loop below walks the report root's children in
                    // order.
                    XPathNodeIterator hosts = navigator.Select("//site");

                    if (hosts.Count > 0)
                        totalHosts = hosts.Count;

                    //  First site
                    //      <site name="http://172.16.50.90:80" host="172.16.50.90" port="80" ssl="false">
                    //          <alerts>
                    //              <alert>
                    //                  <pluginid>10020</pluginid>
                    //                  <alert>X-Frame-Options Header Not Set</alert>
                    //                  <name>X-Frame-Options Header Not Set</name>
                    //                  <riskcode>2</riskcode>
                    //                  <confidence>2</confidence>
                    //                  <riskdesc>Medium (Medium)</riskdesc>
                    //                  <desc>X-Frame-Options header is not included in the HTTP response to protect against &apos;ClickJacking&apos; attacks.</desc>
                    //                  <instances>
                    //                      <instance>
                    //                          <uri>http://172.16.50.90/</uri>
                    //                          <param/>
                    //                      </instance>
                    navigator.MoveToFirstChild();

                    do
                    {
                        curHost += 1;
                        string siteName = navigator.GetAttribute("name", "");
                        string ip = navigator.GetAttribute("host", "");
                        string port = navigator.GetAttribute("port", "");
                        String ssl = navigator.GetAttribute("ssl", "");

                        // The clones leave the site navigator where it is, so MoveToNext at the
                        // bottom still steps to the next site; the same holds for navigatorInside
                        // against navigator_alert.
                        XPathNavigator navigator_alert = navigator.Clone();
                        navigator_alert.MoveToFirstChild();

                        // A site whose first child has no children, such as an empty alerts
                        // element, writes no rows.
                        if (navigator_alert.HasChildren)
                        {
                            navigator_alert.MoveToFirstChild();

                            do
                            {
                                XPathNavigator navigatorInside = navigator_alert.Clone();
                                navigatorInside.MoveToFirstChild();

                                // Each alert starts from the site's IP, its name attribute as host
                                // name and its port. The OS is always N/A for ZAP rows.
                                String currentHostIp = ip;
                                String currentHostName = siteName;
                                String currentHostPort = port;
                                String currentHostOs = "N/A";
                                String currentPluginId = "";
                                String currentPluginName = "";
                                String currentPluginOutput = "";
                                String currentPluginSeverity = "";
                                // ZAP writes the solution after the instances, where the rows are written.
                                String currentPluginSolution = navigator_alert.SelectSingleNode("solution")?.Value ?? "";
                                ArrayList currentPortsOopenPortsArrayList = new ArrayList();

                                // The fields of an alert are read in document order; a row is
                                // written at "instances", so only fields coming before it, such as
                                // name and desc, reach that row; the solution is read above.
                                do
                                {
                                    // <pluginid>10020</pluginid>
                                    if (navigatorInside.Name.Equals("pluginid"))
                                    {
                                        // The element's text, such as 10020, is stored as PluginID
                                        // for every instance row of this alert.
                                        currentPluginId = navigatorInside.Value.ToString();

                                        XPathNavigator navigatorPort = navigatorInside.CreateNavigator();
                                        if (navigatorPort.GetAttribute("state", "").StartsWith("up"))
                                        {
                                            string reason = navigatorPort.GetAttribute("reason", "");
                                        }
                                    }

                                    // <alert>X-Frame-Options Header Not Set</alert>
                                    if (navigatorInside.Name.Equals("alert"))
                                    {
                                    }

                                    // <name>X-Frame-Options Header Not Set</name>
                                    if (navigatorInside.Name.Equals("name"))
                                    {
                                        currentPluginName = navigatorInside.Value.ToString();
                                    }

                                    // <riskcode>2</riskcode>
                                    if (navigatorInside.Name.Equals("riskcode"))
                                    {
                                        // The riskcode text is stored unchanged as severity, for
                                        // example '2' for the Medium alert shown above.
                                        currentPluginSeverity = navigatorInside.Value.ToString();
                                    }

                                    // <confidence>2</confidence>
                                    if (navigatorInside.Name.Equals("confidence"))
                                    {
                                    }

                                    // <riskdesc>Medium (Medium)</riskdesc>
                                    if (navigatorInside.Name.Equals("riskdesc"))
                                    {
                                        String riskd = navigatorInside.Value.ToString();
                                    }

                                    // <desc>X-Frame-Options header is not included in the HTTP response to protect against &apos;ClickJacking&apos; attacks.</desc>
                                    if (navigatorInside.Name.Equals("desc"))
                                    {
                                        // desc fills the description column; plugin_output is
                                        // built per instance from its uri instead.
                                        currentPluginOutput = navigatorInside.Value.ToString();
                                    }

                                    // <instances>
                                    //      <instance>
                                    //          <uri>http://172.16.50.90/</uri>
                                    //          <param />
                                    //      </instance>
                                    if (navigatorInside.Name.Equals("instances"))
                                    {

                                        // Each instance child writes its own row. An alert with
                                        // three instances therefore yields three rows that share
                                        // ID, name, severity, description and solution but differ
                                        // in plugin_output.
                                        XPathNavigator navigatorInstance = navigatorInside.Clone();
                                        if (navigatorInstance.MoveToFirstChild())
                                        {
                                            do
                                            {
                                                XPathNavigator navigatorInstanceInside = navigatorInstance.Clone();
                                                // A new builder for each instance, so plugin_output
                                                // holds only this instance's uri lines.
                                                StringBuilder currentPluginOutput_StringBuilder = new StringBuilder();

                                                // <instance>
                                                //      <uri>http://172.16.50.90/</uri>
                                                //      <param />
                                                
                                                if (navigatorInstanceInside.MoveToFirstChild())
                                                {
                                                    do
                                                    {
                                                        // <uri>http://172.16.50.90/</uri>
                                                        if (navigatorInstanceInside.Name.Equals("uri"))
                                                        {
                                                            currentPluginOutput_StringBuilder.AppendLine(navigatorInstanceInside.Value.ToString());
                                                        }

                                                        if (navigatorInstanceInside.Name.Equals("param"))
                                                        {
                                                        }
                                                    }
                                                    while (navigatorInstanceInside.MoveToNext());

                                                }

                                                
                                                // Service is always web. The row takes the values
                                                // read so far for this alert together with the
                                                // solution read ahead above.
                                                DataRow reportItemRow = dTableReportItem.NewRow();
                                                reportItemRow["HostIP"] = currentHostIp;
                                                reportItemRow["Port"] = currentHostPort;
                                                reportItemRow["HostName"] = currentHostName;
                                                reportItemRow["operating-system"] = currentHostOs;
                                                reportItemRow["PluginID"] = currentPluginId;
                                                reportItemRow["PluginName"] = currentPluginName;
                                                reportItemRow["description"] = currentPluginOutput;
                                                reportItemRow["severity"] = currentPluginSeverity;
                                                reportItemRow["plugin_output"] = currentPluginOutput_StringBuilder.ToString();
                                                reportItemRow["solution"] = currentPluginSolution;
                                                reportItemRow["Service"] = "web";

                                                // IndexOf looks up this new row object, which is not
                                                // yet in the table, so every instance adds a row
                                                // even when another row has the same values.
                                                if (dTableReportItem.Rows.IndexOf(reportItemRow) < 0)
                                                    dTableReportItem.Rows.Add(reportItemRow);

                                            }
                                            while (navigatorInstance.MoveToNext());
                                        }
                                    }

                                    // <count>3</count>
                                    if (navigatorInside.Name.Equals("count"))
                                    {
                                    }

                                    // <solution>Ensure that the most restrictive security policy that meets the requirementsis used by checking the Content-Security-Policy HTTP header which also specifies which policies should be restricted. </solution>
                                    if (navigatorInside.Name.Equals("solution"))
                                    {
                                        // Stores the text of the solution element again. Rows for
                                        // this alert were written earlier at instances, and they
                                        // hold the value read ahead from the first solution
                                        // element.
                                        currentPluginSolution = navigatorInside.Value.ToString();
                                    }

                                    // <otherinfo>The X-XSS-Protection HTTP header is not set and allows the browser to bypass content-sniffing simply by checking suspect content for file-like tags. Modern browsers try to sniff the mime time from the content rather than trusting the Content-Type header returned.</otherinfo>
                                    if (navigatorInside.Name.Equals("otherinfo"))
                                    {
                                    }

                                    // <reference>https://developer.mozilla.org/en-US/docs/Web/Security/CSP/Introducing_Content_Security_Policy https://www.owasp.org/index.php/Content_Security_Policy_Cheat_Sheethttps://www.owasp.org/index.php/HTTP_Strict_Transport_Security_Cheat_Sheetwww.html5rocks.com/en/tutorials/security/content-security-policy https://developer.mozilla.org/en-US/docs/HTTP/X-Frame-Options</reference>
                                    if (navigatorInside.Name.Equals("reference"))
                                    {
                                    }

                                    // <cweid>15</cweid>
                                    if (navigatorInside.Name.Equals("cweid"))
                                    {
                                    }
                                    
                                    // Runs after every field of every alert, but reports only when
                                    // the integer percentage rises. Example: with 3 sites, the
                                    // second site gives 100*2/3 = 66, sent once; the third gives
                                    // 100, sent as 99, which leaves 100 for the end of the load.
                                    if (worker != null && NmapParsingEvent != null && totalHosts > 0)
                                    {
                                        bool bCancel = false;
                                        int current_percentage = 100 * curHost / totalHosts;

                                        if (current_percentage > previous_percentage)
                                        {
                                            if (current_percentage < 100)
                                                previous_percentage = current_percentage;
                                            else
                                                previous_percentage = 99;

                                            NmapParsingEvent(this, previous_percentage, ref bCancel);
                                        }

                                        // A handler that set bCancel stops the walk. The catch
                                        // below turns this throw into 'Loading aborted by user -
                                        // File not completely loaded'.
                                        if (bCancel == true)
                                            throw new Exception("Loading aborted by user");
                                    }
                                }
                                while (navigatorInside.MoveToNext());
                            }

                            while (navigator_alert.MoveToNext());
                        }

                    }
                    while (navigator.MoveToNext());
                }


                // The final 100 is sent once all sites are done, followed by a half-second pause
                // before the method returns.
                if (worker != null && NmapParsingEvent != null && totalHosts > 0)
                {
                    bool bCancel = false;
                    NmapParsingEvent(this, 100, ref bCancel);
                    Thread.Sleep(500);
                }
            }
            catch (Exception exc)
            {
                // Every exception leaves this method as a new Exception carrying one of these
                // messages, with the original not attached. An XmlException with this exact text,
                // raised when the file does not begin with XML markup, becomes 'Not an xml file
                // exception'.
                if (exc.Message.ToString().Equals("Data at the root level is invalid. Line 1, position 1."))
                {
                    throw new Exception("Not an xml file exception");
                }

                // This message text passes through unchanged under a new Exception.
                if (exc.Message.ToString().Equals("Not an nmap file exception"))
                {
                    throw new Exception("Not an nmap file exception");
                }

                // The first two tests throw, so this if/else sees only other messages. A user
                // cancel maps to its own message, and anything else maps to 'File not completely
                // loaded'.
                if (exc.Message.ToString().Equals("Loading aborted by user"))
                {
                    throw new Exception("Loading aborted by user - File not completely loaded");
                }

                else
                {
                    throw new Exception("File not completely loaded");
                }
            }
        }

        public ArrayList GetSmbSharesFromNmapOutput(
            string hostIP, 
            string nmapOutput)
        {
            ArrayList nmapSmbShares = new ArrayList();

            // Host script results:
            // | smb-enum-shares: 
            // |   account_used: guest
            // |   \\10.0.1.102\ADMIN$: 
            // |     Type: STYPE_DISKTREE_HIDDEN
            // |     Comment: Remote Admin
            // |     Current user access: <none>
            // |   \\10.0.1.102\C$: 
            // |     Type: STYPE_DISKTREE_HIDDEN
            // |     Comment: Default share
            // |     Current user access: <none>
            // |   \\10.0.1.102\Foobar: 
            // |     Type: STYPE_DISKTREE
            // |     Current user access: <none>
            // |_  \\10.0.1.102\IPC$: STYPE_IPC_HIDDEN

            // Create line separator: Windows and OSX
            char[] sep = { '\r', '\n' };

            // Split nmapOutput into lines
            string[] lines = nmapOutput.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on both CR and LF with empty entries removed handles CRLF and LF endings
            // alike. Empty input gives no lines and an empty list.
            string sharePath = "";
            string shareAccessType = "";
            string sharePathShareAccess = "";

            for (var i = 0; i < lines.Length; i++)
            {
                // Matches lines that begin with two spaces followed by any character except '+'.
                // This covers both share header lines and their more deeply indented detail lines.
                bool isShareNameLine = Regex.IsMatch(lines[i], @"^  [^+](.*?)$");
                bool isShareNameLine2 = false;

                if (isShareNameLine)
                {
                    // A header line has exactly two leading spaces, so its third character is not
                    // a space. Before the new share starts, the share collected so far is flushed.
                    if ((isShareNameLine && lines[i].Length > 2 && !lines[i].Substring(2).StartsWith(" ")))
                    {
                        // New share found
                        if (sharePathShareAccess.Length > 0 && !shareAccessType.Contains("<none>") && !shareAccessType.Contains("<not a file share>"))
                        {
                            // Example: for hostIP H, the header '  \\SRV\data:' followed by the
                            // detail '    Current user access: READ' gives 'H/\\SRV\data: (READ)'.
                            // A share with no Current user line has empty access and is stored
                            // ending in ' ()'.
                            string sharePath_sharePathShareAccess = sharePathShareAccess + " (" + shareAccessType.Trim() + ")";
                            if (!nmapSmbShares.Contains(sharePath_sharePathShareAccess))
                                nmapSmbShares.Add(sharePath_sharePathShareAccess);
                        }

                        isShareNameLine2 = true;
                        // Keeps the text after the two spaces, trailing colon included, as the
                        // share path.
                        sharePath = lines[i].Substring(2);
                        shareAccessType = "";
                        sharePathShareAccess = hostIP + "/" + sharePath;
                    }
                }

                if (isShareNameLine && !isShareNameLine2)
                {
                    // Only detail lines with four leading spaces and 'Current user' set the
                    // access, taking the text after the last colon. Type and Comment lines are
                    // ignored.
                    if (lines[i].StartsWith("    Current user"))
                    {
                        shareAccessType = lines[i].Substring(lines[i].LastIndexOf(":") + 1);
                    }
                }

                // Last line
                if (i == (lines.Length - 1))
                {
                    // New share found
                    if (sharePathShareAccess.Length > 0 && !shareAccessType.Contains("<none>") && !shareAccessType.Contains("<not a file share>"))
                    {
                        // The final share has no header after it, so it is flushed on the last
                        // line under the same rules. When that last line is itself a header, the
                        // new share is flushed with empty access.
                        string sharePath_sharePathShareAccess = sharePathShareAccess + " (" + shareAccessType.Trim() + ")";
                        if (!nmapSmbShares.Contains(sharePath_sharePathShareAccess))
                            nmapSmbShares.Add(sharePath_sharePathShareAccess);
                    }
                }
            }

            return nmapSmbShares;
        }

    }

}
