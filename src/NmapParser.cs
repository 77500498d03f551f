/*
 * Reads Nmap XML scan output into a report DataTable and a per-host statistics DataTable, and also
 * turns SMB share script text into share entries. LoadNmapXMLFile walks each host element child by
 * child. Along the way it collects the IPv4 address, PTR host name, OS guess, status and reason,
 * and writes one row per open port, per port script and per host script, plus an optional 'up' row
 * for a host that has no row yet. Host script ids become numeric plugin ids through a dictionary
 * filled in the constructor and extended at load time from a counter. Both the dictionary and the
 * counter live on the instance, so ids stay stable across loads with one parser. Progress and
 * cancellation go through NmapParsingEvent, and every failure is rethrown as an exception with a
 * fixed message.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;

namespace NessusFilter
{
    /// <summary>
    /// Holds the script-to-plugin-id map and the id counter as instance state, so one instance can
    /// load several files and still give a script id seen before the same plugin id.
    /// </summary>
    class NmapParser
    {
        /// <summary>
        /// Progress callback: i is a percentage from 0 to 100. A handler sets bCancel to true to
        /// ask the load to stop; the flag is acted on only after the per-host reports.
        /// </summary>
        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);
        /// <summary>
        /// Raised only when a BackgroundWorker is passed to LoadNmapXMLFile; with no subscriber,
        /// nothing is reported and the load cannot be cancelled.
        /// </summary>
        public event NmapParsingHandler NmapParsingEvent;

        private string nmapPluginID = "130000"; // use for the last report item entry for each host in IP up only(used to report IP without open port)
        private string nmapPluginName = "Nmap port scan";
        /// <summary>
        /// Last plugin id handed out to a host script id missing from the dictionary. It is
        /// incremented before use, so the first generated id is 130601, above the fixed 130001 to
        /// 130132 range and above the 130000 used for port rows.
        /// </summary>
        private int nmapScriptCurrentPluginID = 130600;
        /// <summary>
        /// Columns that AddRowToHostStatisticsTable accepts when it must create a new row; updates
        /// to an existing row are not checked against this list.
        /// </summary>
        private string[] hostsStatistics_columnsName = { "hostOS", "hostOpenPorts", "hostNumberOfOpenPorts", "hostNumberOfCriticalVulns", "hostNumberOfPluginsUsedForHost" };
        /// <summary>
        /// Maps an Nmap script id to the plugin id string written on host script rows; prefilled by
        /// the constructor and extended during loading.
        /// </summary>
        private Dictionary<string, string> nmapPluginsID_dict = new Dictionary<string, string>();

        /// <summary>
        /// Fills the script id map once per instance; filling it a second time would throw, because
        /// Dictionary.Add rejects keys already present.
        /// </summary>
        public NmapParser()
        {
            FillNmapPluginsIDDictionnary();
        }

        /// <summary>
        /// Open an Xml file and determine if is an Nmap file ( check keyword <nmaprun scanner="nmap")
        /// </summary>
        /// <param name="XMLFilePath"></param>
        /// <returns></returns>
        public bool isNmapXMLFile(string XMLFilePath)
        {
            // Reads the whole file into memory and looks for this exact text, double quotes
            // included. A tag with single quotes, or with another attribute before scanner, does
            // not match, and a missing file raises the usual File.ReadAllText exception.
            if (System.IO.File.ReadAllText(XMLFilePath).Contains(@"<nmaprun scanner=""nmap"""))
                return true;

            return false;
        }

        /// <summary>
        /// Sets one statistics cell for a host, keyed by IP through Rows.Contains and Rows.Find,
        /// which need a primary key on the IP column. Returns -1 for an empty IP, or for a column
        /// outside hostsStatistics_columnsName when the row does not exist yet; in that case no row
        /// is created. Returns 0 after an update or insert.
        /// </summary>
        private int AddRowToHostStatisticsTable(DataTable stats_table, string hostIP, string columnToAdd, string valueToAdd)
        {
            if (hostIP.Length <= 0)
                return -1;

            // Find row
            if (stats_table.Rows.Contains(hostIP))
            {
                // Existing rows are updated in place, so repeated calls for the same host and
                // column keep only the last value.
                stats_table.Rows.Find(hostIP)[columnToAdd] = valueToAdd;
            }
            else
            {
                // Create row
                DataRow newRow = stats_table.NewRow();
                newRow["HostIP"] = hostIP;
                // Only a listed column can start a new row, and the row joins the table only after
                // its first cell is set.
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
        /// Load the nmap file into the dataTable
        /// </summary>
        /// <param name="nmapFile"></param>
        /// <param name="dTableReportItem"></param>
        /// <param name="worker"></param>
        /// <param name="options"></param>
        public void LoadNmapXMLFile(
                string nmapFile, DataTable dTableReportItem,
                DataTable hostsStatistics_table,
                BackgroundWorker worker,
                List<string> options
            )
        {

            // iMaxCount is the number of host elements, iCountRefreshForm counts host elements
            // reached so far, and iNewProgressPercent is the last percentage sent, so reports only
            // ever go up.
            int iMaxCount = 0;
            int iCountRefreshForm = 0;
            int iNewProgressPercent = 0;

            // Every failure inside this block, including the format and cancel checks thrown
            // below, is caught at the end and rethrown as a new exception carrying one of four
            // fixed messages.
            try
            {

                #region handlingWorkerProgressBar

                // The reader ignores DTD declarations and has no resolver, so no external DTD or
                // entity is fetched. The whole document is then held in memory as an
                // XPathDocument.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XPathDocument doc;
                using (XmlReader reader = XmlReader.Create(nmapFile, readerSettings))
                {
                    doc = new XPathDocument(reader);
                }
                    XPathNavigator nav = doc.CreateNavigator();
                    // Reports 0 percent before parsing starts; the bCancel value returned by this
                    // call is not read.
                    if (worker != null && NmapParsingEvent != null)
                    {
                        bool bCancel = false;
                        iNewProgressPercent = 0;
                        NmapParsingEvent(this, iNewProgressPercent, ref bCancel);
                    }
                    
                   
                    nav.MoveToRoot();
                    // The document element must be nmaprun with no namespace. Otherwise the
                    // message thrown here is recognised by the catch block and rethrown unchanged.
                    if (!nav.MoveToChild("nmaprun", ""))
                        throw new Exception("Not an nmap file exception");

                    if (nav.HasChildren)
                    {
                        // HANDLE WORKER PROGRESS BAR
                        XPathNodeIterator all_nmaprun_host = nav.Select("//nmaprun/host");
                        if (all_nmaprun_host.Count > 0)
                            iMaxCount = all_nmaprun_host.Count;


                        // Walks the direct children of nmaprun in document order; children other
                        // than host are passed over without effect.
                        nav.MoveToFirstChild();
                        do
                        {
                            // The counter goes up before the host is parsed, so the percentage
                            // reported for a host already includes it.
                            if (nav.Name.Equals("host"))
                                iCountRefreshForm++;

                            #endregion

                            if (nav.Name.Equals("host"))
                            {
                                // A clone is walked so that nav stays on the host element and
                                // nav.MoveToNext then continues with the host's next sibling.
                                XPathNavigator hostNav = nav.Clone();
                                if (hostNav.HasChildren)
                                {
                                    hostNav.MoveToFirstChild();
                                    string strHostIP = "";
                                    string strHostName = "";
                                    string strHostOs = "";
                                    string strHostStatus = "";
                                    string strReason = "";
                                    // Becomes true after the host's children are read if any
                                    // report row already has this IP, whether from this host, an
                                    // earlier host or an earlier file. The optional 'up' row is
                                    // only added while it is false.
                                    bool bIPToLoadIsEmpty = false;
                                    // Port ids of open ports, in document order, used to build the
                                    // statistics cells.
                                    ArrayList arrayPort = new ArrayList();
                                    // Each pass handles one child of the host, then rebuilds the
                                    // statistics and may report progress. Those last steps
                                    // therefore run once per child element rather than once per
                                    // host.
                                    do
                                    {
                                        if (hostNav.Name.Equals("status"))
                                        {
                                            // Only an 'up' state records the reason, which later
                                            // drives the 'reset' exclusion and the Service text of
                                            // the up row.
                                            strHostStatus = hostNav.GetAttribute("state", ""); // up/down
                                            if (strHostStatus.StartsWith("up"))
                                                strReason = hostNav.GetAttribute("reason", "");
                                        }
                                        if (hostNav.Name.Equals("address"))
                                        {
                                            // Only the IPv4 address is kept. A host with no IPv4
                                            // address leaves strHostIP empty, so its statistics
                                            // calls return -1 and it gets no up row. Rows written
                                            // before the address child is reached carry an empty
                                            // IP.
                                            if (hostNav.GetAttribute("addrtype", "").Equals("ipv4"))
                                            {
                                                strHostIP = hostNav.GetAttribute("addr", "").ToString();
                                            }
                                        }

                                        // Comma-separated open ports, rebuilt from arrayPort near
                                        // the end of each pass.
                                        string strHostStatus1;
                                        if (hostNav.Name.Equals("hostnames") && hostNav.HasChildren)
                                        {
                                            XPathNavigator hostnamesNav = hostNav.Clone();
                                            // Only the first hostname child is examined; if it is
                                            // not of type PTR, the host name stays empty even when
                                            // a later one is PTR.
                                            hostnamesNav.MoveToFirstChild();
                                            if 
                                                (hostnamesNav.Name.Equals("hostname")
                                                    && hostnamesNav.GetAttribute("type", "").ToString().Equals("PTR")
                                                )
                                            {
                                                   strHostName = hostnamesNav.GetAttribute("name", "");
                                            }
                                        }
                                        if (hostNav.Name.Equals("os"))
                                        {
                                            XPathNavigator osNav = hostNav.Clone();
                                            if (osNav.HasChildren)
                                            {
                                                osNav.MoveToFirstChild();
                                                do
                                                {
                                                    // Nmap lists the osmatch elements best first, so the
                                                    // first one is kept.
                                                    if (osNav.Name.Equals("osmatch"))
                                                    {
                                                        strHostOs = osNav.GetAttribute("name", "");
                                                        break;
                                                    }
                                                }
                                                while (osNav.MoveToNext());
                                            }
                                        }
                                        // Each open port yields one row with plugin id
                                        // nmapPluginID. Each script under any port, open or not,
                                        // yields one row holding the script output.
                                        if (hostNav.Name.Equals("ports"))
                                        {
                                            XPathNavigator portsNav = hostNav.Clone();
                                            if (portsNav.HasChildren)
                                            {
                                                portsNav.MoveToFirstChild();
                                                do
                                                {
                                                    if (portsNav.Name.Equals("port") && portsNav.HasChildren)
                                                    {
                                                        XPathNavigator portNav = portsNav.Clone();
                                                        portNav.MoveToFirstChild();

                                                        // Protocol and port id come from the port element
                                                        // itself, while state, service and script come from
                                                        // its children through portNav.
                                                        string strPortProtocol = portsNav.GetAttribute("protocol", "");

                                                        string strPort = portsNav.GetAttribute("portid", "");
                                                        // Stays empty unless a state child says exactly
                                                        // 'open'. A closed or filtered port therefore adds
                                                        // no port row and nothing to arrayPort, though its
                                                        // scripts still produce rows.
                                                        string strPortState = "";
                                                        string strPortService = "";
                                                        string strPortServiceVersion = "";
                                                        string strPortServiceProduct = "";
                                                        string strPortServiceExtraInfo = "";
                                                        string strPortOsType = "";
                                                        do
                                                        {
                                                            // Each service child overwrites these fields, so the
                                                            // last one read wins. The label built later joins
                                                            // name, version and extra info.
                                                            if (portNav.Name.Equals("service"))
                                                            {
                                                                strPortService = portNav.GetAttribute("name", "");
                                                                strPortServiceProduct = portNav.GetAttribute("product", "");
                                                                strPortServiceVersion = portNav.GetAttribute("version", "");
                                                                strPortServiceExtraInfo = portNav.GetAttribute("extrainfo", "");
                                                                strPortOsType = portNav.GetAttribute("ostype", "");
                                                            }
                                                            // Only the literal state 'open' counts; a combined
                                                            // state such as 'open|filtered' does not.
                                                            if (portNav.Name.Equals("state") && portNav.GetAttribute("state", "").Equals("open"))
                                                                strPortState = "open";

                                                            // Script report here
                                                            if (portNav.Name.Equals("script"))
                                                            {
                                                                // A script row is written as soon as its child is
                                                                // met, so its Service column reflects only a service
                                                                // child seen earlier under the same port, and is
                                                                // 'N/A' otherwise. Scripts with an empty id or
                                                                // output are skipped.
                                                                string scriptID = portNav.GetAttribute("id", "");
                                                                string scriptOutput = portNav.GetAttribute("output", "");
                                                                if (scriptID.Length > 0 && scriptOutput.Length > 0)
                                                                {
                                                                    DataRow newRow = dTableReportItem.NewRow();
                                                                    newRow["HostIP"] = strHostIP;
                                                                    newRow["HostName"] = strHostName;
                                                                    newRow["Port"] = strPort;
                                                                    newRow["pluginID"] = "13";
                                                                    newRow["pluginName"] = scriptID;
                                                                    newRow["plugin_output"] = scriptOutput;
                                                                    if (strHostOs.Length > 0)
                                                                        newRow["operating-system"] = strHostOs;
                                                                    if (strPortService.Length > 0)
                                                                        newRow["Service"] = strPortService;
                                                                    else
                                                                        newRow["Service"] = "N/A";

                                                                    if (dTableReportItem.Rows.IndexOf(newRow) < 0)
                                                                        dTableReportItem.Rows.Add(newRow);
                                                                }
                                                            }
                                                        }
                                                        while (portNav.MoveToNext());

                                                        // Checked after all children of the port are read,
                                                        // so state and service are known whatever their
                                                        // order.
                                                        if (strPortState.Equals("open"))
                                                        {
                                                            // Add the port to the ArrayList for the next To fill the host Statistics Table
                                                            arrayPort.Add(strPort);
                                                            DataRow newRow = dTableReportItem.NewRow();

                                                            newRow["PluginID"] = nmapPluginID;
                                                            newRow["PluginName"] = nmapPluginName;
                                                            newRow["HostIP"] = strHostIP;
                                                            newRow["Port"] = strPort;
                                                            newRow["HostName"] = strHostName;
                                                            // Merges the port's ostype into the host OS unless
                                                            // it is already contained. For example, 'Linux
                                                            // 2.6.32' with ostype 'Linux' stays unchanged, while
                                                            // ostype 'Windows' gives 'Linux 2.6.32/Windows'. The
                                                            // merged value persists for later ports, host
                                                            // scripts and statistics. With no ostype the row's
                                                            // OS is left unset here and filled after the host is
                                                            // read.
                                                            if (strHostOs.Length > 0)
                                                            {
                                                                if (strPortOsType.Length > 0)
                                                                {
                                                                    if (!strHostOs.Contains(strPortOsType))
                                                                        strHostOs = strHostOs + "/" + strPortOsType;
                                                                    newRow["operating-system"] = strHostOs;
                                                                }
                                                            }
                                                            else if (strPortOsType.Length > 0)
                                                            {
                                                                strHostOs = strPortOsType;
                                                                newRow["operating-system"] = strHostOs;
                                                            }

                                                            // Joins name, version and extra info with slashes.
                                                            // For example, 'ssh', '5.3' and 'protocol 2.0' give
                                                            // 'ssh/5.3/protocol 2.0'. A port with no service
                                                            // name gets 'N/A' even when a version is present.
                                                            if (strPortService.Length > 0)
                                                            {
                                                                if (strPortServiceVersion.Length > 0)
                                                                    strPortService = strPortService + "/" + strPortServiceVersion;
                                                                if (strPortServiceExtraInfo.Length > 0)
                                                                    strPortService = strPortService + "/" + strPortServiceExtraInfo;
                                                                newRow["Service"] = strPortService;
                                                            }
                                                            else
                                                                newRow["Service"] = "N/A";

                                                            if (dTableReportItem.Rows.IndexOf(newRow) < 0)
                                                                dTableReportItem.Rows.Add(newRow);
                                                        }
                                                    }
                                                }
                                                while (portsNav.MoveToNext());
                                            }
                                        }
                                        // Each script under hostscript becomes one row, whose
                                        // plugin id comes from the script id map.
                                        if (hostNav.Name.Equals("hostscript"))
                                        {
                                            XPathNavigator hostscriptNav = hostNav.Clone();
                                            if (hostscriptNav.HasChildren)
                                            {
                                                hostscriptNav.MoveToFirstChild();
                                                do
                                                {
                                                    if (hostscriptNav.Name.Equals("script"))
                                                    {
                                                        DataRow newRow = dTableReportItem.NewRow();

                                                        // Just use for smb-security-mode and file-share
                                                        string strScriptID = hostscriptNav.GetAttribute("id", "");
                                                        // Host scripts are not tied to a port, so port and
                                                        // service default to 'N/A'. Script ids starting with
                                                        // 'smb-', plus 'smbv2-enabled' and 'nbstat', are
                                                        // placed on 445/microsoft-ds.
                                                        string strScriptPort = "N/A";
                                                        string strScriptService = "N/A";
                                                        if (
                                                                strScriptID.StartsWith("smb-" )
                                                             || strScriptID.Equals("smbv2-enabled")
                                                             || strScriptID.Equals("nbstat")
                                                            )
                                                        {
                                                            strScriptPort = "445";
                                                            strScriptService = "microsoft-ds";
                                                        }

                                                        string hostPluginID = hostscriptNav.GetAttribute("id", "");
                                                        string currentPluginID = "";
                                                        // A known script id reuses its fixed id. An unknown
                                                        // id takes the next counter value and is stored, so
                                                        // the same unknown script on later hosts or later
                                                        // files shares that id. For example, the first two
                                                        // unknown ids become 130601 and 130602.
                                                        if (nmapPluginsID_dict.TryGetValue(hostPluginID, out currentPluginID))
                                                        {
                                                            newRow["PluginID"] = currentPluginID;
                                                        }
                                                        else
                                                        {
                                                            nmapScriptCurrentPluginID += 1;
                                                            nmapPluginsID_dict.Add(hostPluginID, nmapScriptCurrentPluginID.ToString());
                                                            newRow["PluginID"] = nmapScriptCurrentPluginID.ToString();
                                                        }

                                                        newRow["PluginName"] = hostPluginID;
                                                        newRow["HostIP"] = strHostIP;
                                                        newRow["Port"] = strScriptPort;
                                                        newRow["Service"] = strScriptService;
                                                        // HostName and operating-system are only set when
                                                        // known and stay empty otherwise; a missing OS may
                                                        // be filled once the host has been read.
                                                        if (strHostName.Length > 0)
                                                            newRow["HostName"] = strHostName;
                                                        if (strHostOs.Length > 0)
                                                            newRow["operating-system"] = strHostOs;

                                                        // The output text is stored unchanged; an absent
                                                        // output attribute gives an empty string.
                                                        newRow["plugin_output"] = hostscriptNav.GetAttribute("output", "");

                                                        if (dTableReportItem.Rows.IndexOf(newRow) < 0)
                                                            dTableReportItem.Rows.Add(newRow);
                                                    }
                                                }
                                                while (hostscriptNav.MoveToNext());
                                            }
                                        }
                                        strHostStatus1 = "";
                                        // For example, arrayPort ['22','80','443'] gives
                                        // '22,80,443'. Empty and '0' entries are left out of the
                                        // string but still count in arrayPort.Count below.
                                        foreach (string s in arrayPort)
                                        {
                                            if (s.Length > 0 && !s.Equals("0"))
                                            {
                                                if (strHostStatus1.Length <= 0)
                                                {
                                                    strHostStatus1 = s;
                                                }
                                                else
                                                {
                                                    strHostStatus1 = strHostStatus1 + "," + s;
                                                }
                                            }
                                        }

                                        // Without a statistics table these cells are skipped.
                                        // Otherwise three cells are written for the host, each
                                        // pass overwriting the previous pass's values.
                                        if (hostsStatistics_table != null)
                                        {
                                            AddRowToHostStatisticsTable(hostsStatistics_table, strHostIP, "hostOpenPorts", strHostStatus1.ToString());
                                            AddRowToHostStatisticsTable(hostsStatistics_table, strHostIP, "hostNumberOfOpenPorts", arrayPort.Count.ToString());
                                            AddRowToHostStatisticsTable(hostsStatistics_table, strHostIP, "hostOS", strHostOs);
                                        }

                                        #region handlingWorkerProgressBar

                                        // Progress is sent only when the percentage rises, so the
                                        // several passes for one host report at most once. For
                                        // example, the third of eight hosts gives 300 / 8 = 37.
                                        if (worker != null && NmapParsingEvent != null && iMaxCount > 0)
                                        {
                                            bool bCancel = false;

                                            int iNewPercent1 = (100 * iCountRefreshForm) / iMaxCount;
                                            if (iNewPercent1 > iNewProgressPercent)
                                            {
                                                // Values of 100 or more are held at 99, so 100 is
                                                // only sent once the whole file has been read.
                                                if (iNewPercent1 < 100)
                                                    iNewProgressPercent = iNewPercent1;
                                                else
                                                    iNewProgressPercent = 99;
                                                NmapParsingEvent(this, iNewProgressPercent, ref bCancel);
                                            }
                                            // A handler that set bCancel stops the load here, and
                                            // the catch block turns this into 'Loading aborted by
                                            // user - File not completely loaded'. Rows already
                                            // added stay in the tables.
                                            if (bCancel)
                                                throw new Exception("Loading aborted by user");
                                        }
                                        #endregion

                                    }
                                    while (hostNav.MoveToNext());

                                    // DB REPARATION CHECK IF THE IP WE WANT TO ADD TO THE DATABASE IS UP BUT DONT HAVE ANY OPEN PORT
                                    foreach (DataRow row in dTableReportItem.Rows)
                                    {
                                        // Scans every report row, not only this file's, so an IP
                                        // loaded from an earlier file also counts as present.
                                        if (row["HostIP"].Equals(strHostIP))
                                        {
                                            bIPToLoadIsEmpty = true;
                                        }
                                        // Fills operating-system on this host's rows that lack it,
                                        // such as port rows written before the OS was known or
                                        // without an ostype. ToString on a DBNull cell gives an
                                        // empty string, so unset cells are caught too.
                                        if (strHostOs.Length > 0 && row["operating-system"].ToString().Length <= 0 && row["HostIP"].Equals(strHostIP))
                                        {
                                            row["operating-system"] = strHostOs;
                                        }
                                    }

                                    // Only add it if is not empty, and is up else just ignored
                                    if (options.Contains("load_all_ip_up"))
                                    {
                                        // Special case - if an IP is up but not port are open then the reason is RESET, we exclude it

                                        if (options.Contains("do_not_load_if_reason_is_reset"))
                                        {
                                            // With both options set, the up row is skipped when
                                            // the reason is 'reset'. Otherwise it is added as in
                                            // the branch below, except that Service becomes
                                            // 'Reason: ' followed by the reason even when the
                                            // reason is empty.
                                            if (
                                                    !(
                                                        strReason.Length > 0
                                                        && strReason.Equals("reset")
                                                    )
                                                    && (!bIPToLoadIsEmpty
                                                    && strHostIP.Length > 0 && strHostStatus.Equals("up"))
                                                )
                                            {
                                                DataRow newRow = dTableReportItem.NewRow();

                                                newRow["Service"] = "Reason: " + strReason;

                                                newRow["PluginID"] = nmapPluginID;
                                                newRow["PluginName"] = nmapPluginName;
                                                newRow["HostIP"] = strHostIP;
                                                // The port value 'up' marks a row that exists only
                                                // because the host answered and had no other row.
                                                newRow["Port"] = "up";
                                                newRow["HostName"] = strHostName;
                                                newRow["operating-system"] = strHostOs;
                                                if (dTableReportItem.Rows.IndexOf(newRow) < 0)
                                                    dTableReportItem.Rows.Add(newRow);
                                            }
                                        }
                                        else if (!bIPToLoadIsEmpty && strHostIP.Length > 0 && strHostStatus.Equals("up"))
                                        {
                                            DataRow newRow = dTableReportItem.NewRow();
                                            newRow["PluginID"] = nmapPluginID;
                                            newRow["PluginName"] = nmapPluginName;
                                            newRow["HostIP"] = strHostIP;
                                            newRow["Port"] = "up";
                                            newRow["HostName"] = strHostName;
                                            newRow["operating-system"] = strHostOs;
                                            // Service stays empty when no reason was recorded.
                                            if (strReason.Length > 0)
                                            {
                                                newRow["Service"] = "Reason: " + strReason;
                                            }
                                            if (dTableReportItem.Rows.IndexOf(newRow) < 0)
                                                dTableReportItem.Rows.Add(newRow);
                                        }
                                    }

                                    //clearing up variable for the next host
                                    strHostIP = "";
                                    strHostName = "";
                                    strHostOs = "";
                                    strHostStatus = "";
                                    strReason = "";
                                    bIPToLoadIsEmpty = false;
                                }
                            }
                        }
                        while (nav.MoveToNext());

                    }

                    // After a complete read, 100 percent is sent and the thread pauses one second
                    // before returning.
                    if (worker != null && NmapParsingEvent != null && iMaxCount > 0)
                    {

                        bool bCancel = false;
                        NmapParsingEvent(this, 100, ref bCancel);
                        System.Threading.Thread.Sleep(1000);
                    }
            }
            catch (Exception e)
            {
                // Errors are sorted by exact message text. The XmlException for non-XML content at
                // the very start becomes 'Not an xml file exception', and the two custom messages
                // are rethrown with their own or extended text. Anything else, including XML
                // errors further into the file, becomes 'File not completely loaded'. The original
                // exception is not attached to any of these.
                if
                    (e.Message.ToString()
                        .Equals("Data at the root level is invalid. Line 1, position 1.")
                    )
                {
                    throw
                        new Exception("Not an xml file exception");
                }
                else if
                    (e.Message.ToString()
                        .Equals("Not an nmap file exception")
                    )
                {
                    throw
                        new Exception("Not an nmap file exception");
                }
                else if
                    (e.Message.ToString()
                        .Equals("Loading aborted by user")
                    )
                {
                    throw
                        new Exception("Loading aborted by user - File not completely loaded");
                }
                else
                {
                    // For other failures, progress is still driven to 100 before the exception is
                    // raised, so a listener sees the load end.
                    if (worker != null && NmapParsingEvent != null && iMaxCount > 0)
                    {
                        bool bCancel = false;
                        NmapParsingEvent(this, 100, ref bCancel);
                        System.Threading.Thread.Sleep(1000);
                    }
                    Console.WriteLine("File not completely loaded !! ");
                    throw
                        new Exception("File not completely loaded");
                }
            }
        }

        public ArrayList GetSmbSharesFromNmapOutput(string hostIP, string nmapOutput)
        {
            ArrayList arrayShares = new ArrayList();
            /*
             Host script results:
  smb-enum-shares: 
    account_used: 
    Admin$
      Type: STYPE_DISKTREE_HIDDEN
      Comment: Admin partagé distant
      Users: 2
      Max Users: <unlimited>
      Path: C:\WINDOWS
      Current user access: READ/WRITE
    C$
      Type: STYPE_DISKTREE_HIDDEN
      Comment: Partage par défaut
      Users: 1
      Max Users: <unlimited>
      Path: C:\
      Current user access: No access
    IPC$
      Type: STYPE_IPC_HIDDEN
      Comment: IPC distant
      Users: 2
      Max Users: <unlimited>
      Path: C:\WINDOWS\TEMP
      Current user access: READ/WRITE
    Partage
      Type: STYPE_DISKTREE
      Comment: 
      Users: 1
      Max Users: <unlimited>
      Path: C:\
      Current user: No access
      */
            char[] myChar = { '\r', '\n' };
            // Splitting on both CR and LF with empty entries removed handles CRLF and LF endings
            // alike and skips blank lines.
            string[] arrayNmapOutputLine = nmapOutput.Split(myChar, StringSplitOptions.RemoveEmptyEntries);
            string strShareName = "";
            string strCurrentUserAccess = "";
            string strShareNameFormated = "";
            for (int i = 0; i < arrayNmapOutputLine.Length; i++)
            {
                bool isShareName = false;
                // The pattern needs two leading spaces and a third character other than '+', and
                // the StartsWith check rejects a space there, so more deeply indented detail lines
                // never start a share.
                if (Regex.IsMatch(arrayNmapOutputLine[i], "^  [^+](.*?)$") && arrayNmapOutputLine[i].Length > 2 && !arrayNmapOutputLine[i].Substring(2).StartsWith(" "))
                {
                    // Before moving to a new share, the previous one is flushed with the access
                    // found for it.
                    if (strShareNameFormated.Length > 0 && !strCurrentUserAccess.Contains("<none>") && !strCurrentUserAccess.Contains("<not a file share>"))
                    {
                        string shareToAdd = strShareNameFormated + " (" + strCurrentUserAccess.Trim() + ")";
                        if (!arrayShares.Contains(shareToAdd))
                            arrayShares.Add(shareToAdd);
                    }

                    isShareName = true;
                    // The name is everything after the two spaces. The access is cleared, so a
                    // share without a 'Current user' line is emitted with empty parentheses.
                    strShareName = arrayNmapOutputLine[i].Substring(2);
                    strCurrentUserAccess = "";
                    strShareNameFormated = hostIP + "/" + strShareName;
                }
                if (Regex.IsMatch(arrayNmapOutputLine[i], "^  [^+](.*?)$") && !isShareName)
                {
                    // Only a detail line starting with four spaces and 'Current user' is read. For
                    // example, 'Current user access: READ/WRITE' gives 'READ/WRITE' from the text
                    // after the last colon, once trimmed.
                    if (arrayNmapOutputLine[i].StartsWith("    Current user"))
                    {
                        
                        strCurrentUserAccess = arrayNmapOutputLine[i].Substring(arrayNmapOutputLine[i].LastIndexOf(":")+1);
                    }
                }
                if (i == (arrayNmapOutputLine.Length - 1) && strShareNameFormated.Length > 0 && !strCurrentUserAccess.Contains("<none>") && !strCurrentUserAccess.Contains("<not a file share>"))
                {
                    string shareToAdd = strShareNameFormated + " (" + strCurrentUserAccess.Trim() + ")";
                    if (!arrayShares.Contains(shareToAdd))
                        arrayShares.Add(shareToAdd);
                }
            }
            // Returns an empty list when no line qualifies as a share name.
            return arrayShares;
        }

        /// <summary>
        /// Update the Dictionnary containing the Nmap plugins ID for each nmap script, which is also used for 
        /// avoiding duplicate entries when we are loading an XML report
        /// </summary>
        private void FillNmapPluginsIDDictionnary()
        {
            //NASL NP plugins
            nmapPluginsID_dict.Add("afp-brute", "130001");
            // Fixed ids run consecutively from 130001 up to 130132. Keys must be unique, since
            // Dictionary.Add throws on a repeated key. Fixed ids stay apart from the ids generated
            // while loading only as long as they remain below 130601.
            nmapPluginsID_dict.Add("afp-path-vuln", "130002");
            nmapPluginsID_dict.Add("afp-serverinfo", "130003");
            nmapPluginsID_dict.Add("afp-showmount", "130004");
            nmapPluginsID_dict.Add("asn-query", "130005");
            nmapPluginsID_dict.Add("auth-owners", "130006");
            nmapPluginsID_dict.Add("auth-spoof", "130007");
            nmapPluginsID_dict.Add("banner", "130008");
            nmapPluginsID_dict.Add("citrix-brute-xml", "130009");
            nmapPluginsID_dict.Add("citrix-enum-apps-xml", "130010");
            nmapPluginsID_dict.Add("citrix-enum-apps", "130011");
            nmapPluginsID_dict.Add("citrix-enum-servers-xml", "130012");
            nmapPluginsID_dict.Add("citrix-enum-servers", "130013");
            nmapPluginsID_dict.Add("couchdb-databases", "130014");
            nmapPluginsID_dict.Add("couchdb-stats", "130015");
            nmapPluginsID_dict.Add("daap-get-library", "130016");
            nmapPluginsID_dict.Add("daytime", "130017");
            nmapPluginsID_dict.Add("db2-brute", "130018");
            nmapPluginsID_dict.Add("db2-das-info", "130019");
            nmapPluginsID_dict.Add("db2-info", "130020");
            nmapPluginsID_dict.Add("dhcp-discover", "130021");
            nmapPluginsID_dict.Add("dns-cache-snoop", "130022");
            nmapPluginsID_dict.Add("dns-fuzz", "130023");
            nmapPluginsID_dict.Add("dns-random-srcport", "130024");
            nmapPluginsID_dict.Add("dns-random-txid", "130025");
            nmapPluginsID_dict.Add("dns-recursion", "130026");
            nmapPluginsID_dict.Add("dns-service-discovery", "130027");
            nmapPluginsID_dict.Add("dns-zone-transfer", "130028");
            nmapPluginsID_dict.Add("finger", "130029");
            nmapPluginsID_dict.Add("ftp-anon", "130030");
            nmapPluginsID_dict.Add("ftp-bounce", "130031");
            nmapPluginsID_dict.Add("ftp-brute", "130032");
            nmapPluginsID_dict.Add("ftp-libopie", "130033");
            nmapPluginsID_dict.Add("html-title", "130034");
            nmapPluginsID_dict.Add("http-auth", "130035");
            nmapPluginsID_dict.Add("http-date", "130036");
            nmapPluginsID_dict.Add("http-enum", "130037");
            nmapPluginsID_dict.Add("http-favicon", "130038");
            nmapPluginsID_dict.Add("http-headers", "130039");
            nmapPluginsID_dict.Add("http-iis-webdav-vuln", "130040");
            nmapPluginsID_dict.Add("http-malware-host", "130041");
            nmapPluginsID_dict.Add("http-methods", "130042");
            nmapPluginsID_dict.Add("http-open-proxy", "130043");
            nmapPluginsID_dict.Add("http-passwd", "130044");
            nmapPluginsID_dict.Add("http-php-version", "130045");
            nmapPluginsID_dict.Add("http-trace", "130046");
            nmapPluginsID_dict.Add("http-userdir-enum", "130047");
            nmapPluginsID_dict.Add("http-vmware-path-vuln", "130048");
            nmapPluginsID_dict.Add("iax2-version", "130049");
            nmapPluginsID_dict.Add("imap-capabilities", "130050");
            nmapPluginsID_dict.Add("ipidseq", "130051");
            nmapPluginsID_dict.Add("irc-info", "130052");
            nmapPluginsID_dict.Add("irc-unrealircd-backdoor", "130053");
            nmapPluginsID_dict.Add("jdwp-version", "130054");
            nmapPluginsID_dict.Add("ldap-brute", "130055");
            nmapPluginsID_dict.Add("ldap-rootdse", "130056");
            nmapPluginsID_dict.Add("ldap-search", "130057");
            nmapPluginsID_dict.Add("lexmark-config", "130058");
            nmapPluginsID_dict.Add("mongodb-databases", "130059");
            nmapPluginsID_dict.Add("mongodb-info", "130060");
            nmapPluginsID_dict.Add("ms-sql-brute", "130061");
            nmapPluginsID_dict.Add("ms-sql-config", "130062");
            nmapPluginsID_dict.Add("ms-sql-empty-password", "130063");
            nmapPluginsID_dict.Add("ms-sql-hasdbaccess", "130064");
            nmapPluginsID_dict.Add("ms-sql-info", "130065");
            nmapPluginsID_dict.Add("ms-sql-query", "130066");
            nmapPluginsID_dict.Add("ms-sql-tables", "130067");
            nmapPluginsID_dict.Add("ms-sql-xp-cmdshell", "130068");
            nmapPluginsID_dict.Add("mysql-brute", "130069");
            nmapPluginsID_dict.Add("mysql-databases", "130070");
            nmapPluginsID_dict.Add("mysql-empty-password", "130071");
            nmapPluginsID_dict.Add("mysql-info", "130072");
            nmapPluginsID_dict.Add("mysql-users", "130073");
            nmapPluginsID_dict.Add("mysql-variables", "130074");
            nmapPluginsID_dict.Add("nbstat", "130075");
            nmapPluginsID_dict.Add("nfs-ls", "130076");
            nmapPluginsID_dict.Add("nfs-showmount", "130077");
            nmapPluginsID_dict.Add("nfs-statfs", "130078");
            nmapPluginsID_dict.Add("ntp-info", "130079");
            nmapPluginsID_dict.Add("ntp-monlist", "130080");
            nmapPluginsID_dict.Add("oracle-sid-brute", "130081");
            nmapPluginsID_dict.Add("p2p-conficker", "130082");
            nmapPluginsID_dict.Add("pgsql-brute", "130083");
            nmapPluginsID_dict.Add("pjl-ready-message", "130084");
            nmapPluginsID_dict.Add("pop3-brute", "130085");
            nmapPluginsID_dict.Add("pop3-capabilities", "130086");
            nmapPluginsID_dict.Add("pptp-version", "130087");
            nmapPluginsID_dict.Add("qscan", "130088");
            nmapPluginsID_dict.Add("realvnc-auth-bypass", "130089");
            nmapPluginsID_dict.Add("robots.txt", "130090");
            nmapPluginsID_dict.Add("rpcinfo", "130091");
            nmapPluginsID_dict.Add("script.db", "130092");
            nmapPluginsID_dict.Add("skypev2-version", "130093");
            nmapPluginsID_dict.Add("smb-brute", "130094");
            nmapPluginsID_dict.Add("smb-check-vulns", "130095");
            nmapPluginsID_dict.Add("smb-enum-domains", "130096");
            nmapPluginsID_dict.Add("smb-enum-groups", "130097");
            nmapPluginsID_dict.Add("smb-enum-processes", "130098");
            nmapPluginsID_dict.Add("smb-enum-sessions", "130099");
            nmapPluginsID_dict.Add("smb-enum-shares", "130100");
            nmapPluginsID_dict.Add("smb-enum-users", "130101");
            nmapPluginsID_dict.Add("smb-os-discovery", "130102");
            nmapPluginsID_dict.Add("smb-psexec", "130103");
            nmapPluginsID_dict.Add("smb-security-mode", "130104");
            nmapPluginsID_dict.Add("smb-server-stats", "130105");
            nmapPluginsID_dict.Add("smb-system-info", "130106");
            nmapPluginsID_dict.Add("smbv2-enabled", "130107");
            nmapPluginsID_dict.Add("smtp-commands", "130108");
            nmapPluginsID_dict.Add("smtp-enum-users", "130109");
            nmapPluginsID_dict.Add("smtp-open-relay", "130110");
            nmapPluginsID_dict.Add("smtp-strangeport", "130111");
            nmapPluginsID_dict.Add("sniffer-detect", "130112");
            nmapPluginsID_dict.Add("snmp-brute", "130113");
            nmapPluginsID_dict.Add("snmp-interfaces", "130114");
            nmapPluginsID_dict.Add("snmp-netstat", "130115");
            nmapPluginsID_dict.Add("snmp-processes", "130116");
            nmapPluginsID_dict.Add("snmp-sysdescr", "130117");
            nmapPluginsID_dict.Add("snmp-win32-services", "130118");
            nmapPluginsID_dict.Add("snmp-win32-shares", "130119");
            nmapPluginsID_dict.Add("snmp-win32-software", "130120");
            nmapPluginsID_dict.Add("snmp-win32-users", "130121");
            nmapPluginsID_dict.Add("socks-open-proxy", "130122");
            nmapPluginsID_dict.Add("sql-injection", "130123");
            nmapPluginsID_dict.Add("ssh-hostkey", "130124");
            nmapPluginsID_dict.Add("sshv1", "130125");
            nmapPluginsID_dict.Add("ssl-cert", "130126");
            nmapPluginsID_dict.Add("ssl-enum-ciphers", "130127");
            nmapPluginsID_dict.Add("sslv2", "130128");
            nmapPluginsID_dict.Add("telnet-brute", "130129");
            nmapPluginsID_dict.Add("upnp-info", "130130");
            nmapPluginsID_dict.Add("whois", "130131");
            nmapPluginsID_dict.Add("x11-access", "130132");
        }
    }
}
