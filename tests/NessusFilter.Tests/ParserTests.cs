/*
 * Sends each file under Samples/ straight to its parser, with no MainView, and checks the parser's
 * detection method in both directions and the fields it fills. Each test builds an empty findings
 * table with TS.Findings and, where the parser takes one, a host statistics table from Stats. It
 * then calls the load method and compares rows either by column name or by position through
 * ItemArray.Take(n). The positional checks follow the column order of NessusParser.columnsName, so
 * reordering those columns breaks them. The parsers get null as their fourth argument. Apart from
 * the Nessus parser and the Dump test, they also get an empty option list; the Dump test passes a
 * search text and a mode in that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>Each parser's detection and the fields it fills, on the small samples of Samples/.</summary>
    public class ParserTests
    {
        /// <summary>A host statistics table keyed by HostIP, as MainView makes it.</summary>
        static DataTable Stats()
        {
            // HostIP is the primary key, so a test can look a host up with Rows.Find; the other
            // columns come from hostsStatistics_columnsName, in that order.
            DataTable table = new DataTable();
            table.PrimaryKey = new[] { table.Columns.Add("HostIP") };
            foreach (string column in new NessusParser().hostsStatistics_columnsName)
                table.Columns.Add(column);
            return table;
        }

        /// <summary>
        /// Single throws when no row matches or when several do, so each lookup also asserts that
        /// the value is unique in that column.
        /// </summary>
        static DataRow Row(DataTable table, string column, string value) => table.Rows.Cast<DataRow>().Single(r => r[column].ToString() == value);

        /// <summary>
        /// ToString turns DBNull into "", so a cell the parser left empty compares equal to an
        /// empty string.
        /// </summary>
        static string[] Values(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();

        [Fact]
        public void Nessus_HostPropertiesAndItemChildrenFillTheRow()
        {
            NessusParser parser = new NessusParser();
            // Detection is checked both ways: the parser accepts its own sample and rejects a
            // sample of another format.
            Assert.True(parser.IsANessusXMLReport(TS.Sample("scan.nessus")));
            Assert.False(parser.IsANessusXMLReport(TS.Sample("nmap.xml")));

            DataTable rows = TS.Findings(), stats = Stats();
            parser.LoadNessusV2File_Streaming(TS.Sample("scan.nessus"), rows, stats, null, null);

            // The sample's items give 8 rows, the same count the loading tests expect from this
            // file.
            Assert.Equal(8, rows.Rows.Count);
            DataRow shares = Row(rows, "pluginID", "10395");
            // This compares the first nine cells in columnsName order: pluginID, pluginName,
            // HostIP, Port, Service, operating system, HostName, risk factor, and a ninth cell
            // that is 0 here.
            Assert.Equal(new object[] { "10395", "Microsoft Windows SMB Shares Enumeration", "192.168.56.10", "445", "cifs", "Microsoft Windows Server 2008 R2", "srv1.corp.local", "None", "0" }, shares.ItemArray.Take(9));
            Assert.StartsWith("By connecting to the remote host", shares["description"].ToString());
            // The plugin output keeps its original leading spaces, so "  - ADMIN$" matches only if
            // the text is stored untrimmed.
            Assert.Contains("  - ADMIN$", shares["plugin_output"].ToString());
            Assert.Equal("Apply the patches.", Row(rows, "pluginID", "35362")["solution"]);
            // Whatever child comes first in its ReportItem fills its column too.
            Assert.Equal(new[] { "", "Medium" }, new[] { Row(rows, "pluginID", "90317")["HostName"].ToString(), Row(rows, "pluginID", "90317")["risk_factor"] });
            // A host property also lands in the statistics table, on the row keyed by the host's
            // address.
            Assert.Equal("Linux Kernel 3.10", stats.Rows.Find("192.168.56.20")["hostOS"]);
        }

        [Fact]
        public void Nmap_OpenPortsScriptsAndHostScripts()
        {
            NmapParser parser = new NmapParser();
            Assert.True(parser.isNmapXMLFile(TS.Sample("nmap.xml")));
            Assert.False(parser.isNmapXMLFile(TS.Sample("zap.xml")));

            DataTable rows = TS.Findings(), stats = Stats();
            // The Nmap loader takes an option list; it gets an empty one here.
            parser.LoadNmapXMLFile(TS.Sample("nmap.xml"), rows, stats, null, new List<string>());

            // Only 10.0.0.1 has an open port, and its best OS guess is the first osmatch; the closed port and the hosts without ports add no row.
            Assert.Equal(new[] { "10.0.0.1" }, Values(rows, "HostIP").Distinct());
            DataRow port = Row(rows, "pluginID", "130000");
            // Service holds several service values joined by slashes, and HostName comes from the
            // host's hostname entry.
            Assert.Equal(new object[] { "130000", "Nmap port scan", "10.0.0.1", "80", "http/1.18/Ubuntu", "Linux 4.15", "gw.lan" }, port.ItemArray.Take(7));
            // A port script becomes its own row, named after the script, on the port and service
            // it ran against.
            DataRow script = Row(rows, "pluginID", "13");
            Assert.Equal(new[] { "http-title", "80", "http", "Welcome to nginx" }, new[] { script["pluginName"], script["Port"], script["Service"], script["plugin_output"] });
            DataRow hostScript = Row(rows, "pluginName", "smb-os-discovery");
            // A host script has no port of its own in the report, yet its row carries port 445 and
            // the microsoft-ds service.
            Assert.Equal(new[] { "445", "microsoft-ds", "OS: Unix (Samba 4.7.6)" }, new[] { hostScript["Port"], hostScript["Service"], hostScript["plugin_output"] });
            // hostOpenPorts in the statistics table lists only the open port, 80.
            Assert.Equal("80", stats.Rows.Find("10.0.0.1")["hostOpenPorts"]);
        }

        [Fact]
        public void Zap_OneRowPerAlertInstance_OnItsSite_WithItsSolution()
        {
            ZapParser parser = new ZapParser();
            Assert.True(parser.isZapXMLFile(TS.Sample("zap.xml")));
            Assert.False(parser.isZapXMLFile(TS.Sample("nikto.xml")));

            DataTable rows = TS.Findings();
            parser.LoadXMLFile(TS.Sample("zap.xml"), rows, Stats(), null, new List<string>());

            // There is one row per alert instance, in file order, and plugin_output holds that
            // instance's URI; Trim allows for whitespace around the URI.
            Assert.Equal(new[] { "http://10.0.0.7:8080/", "http://10.0.0.7:8080/login", "https://shop.lan:8443/" }, Values(rows, "plugin_output").Select(o => o.Trim()));
            DataRow row = rows.Rows[1];
            // HostName is the site URL without a trailing slash, HostIP and Port come from the
            // site, and in this sample Service is "web" and the operating system is "N/A".
            Assert.Equal(new[] { "10020", "X-Frame-Options Header Not Set", "10.0.0.7", "8080", "web", "N/A", "http://10.0.0.7:8080", "", "2" }, row.ItemArray.Take(9).Select(v => v.ToString()));
            // Description and solution come from the alert and apply to each of its instances.
            Assert.Equal(new[] { "X-Frame-Options header is not included in the HTTP response.", "Set the X-Frame-Options header." }, new[] { row["description"], row["solution"] });
            // The second site's alert gets that site's host, port and name, and its own solution.
            Assert.Equal(new[] { "10035", "10.0.0.6", "8443", "https://shop.lan:8443", "Set the HSTS header." }, new[] { rows.Rows[2]["pluginID"], rows.Rows[2]["HostIP"], rows.Rows[2]["Port"], rows.Rows[2]["HostName"], rows.Rows[2]["solution"] });
        }

        [Fact]
        public void Nikto_OneRowPerItem()
        {
            NiktoParser parser = new NiktoParser();
            Assert.True(parser.isNiktoXMLFile(TS.Sample("nikto.xml")));
            Assert.False(parser.isNiktoXMLFile(TS.Sample("zap.xml")));

            DataTable rows = TS.Findings();
            parser.LoadXMLFile(TS.Sample("nikto.xml"), rows, Stats(), null, new List<string>());

            // The two items give two rows in file order, each keyed by the item's id.
            Assert.Equal(new[] { "999986", "3233" }, Values(rows, "pluginID"));
            DataRow readme = rows.Rows[1];
            // pluginName is the item's description text; HostIP, Port and HostName come from the
            // scanned target.
            Assert.Equal(new[] { "3233", "/icons/README: Apache default file found.", "10.0.0.8", "80", "www", "", "web.lan" }, readme.ItemArray.Take(7).Select(v => v.ToString()));
            // The description repeats the item text with a "Nikto - " prefix.
            Assert.Equal("Nikto - /icons/README: Apache default file found.", readme["description"]);
            // plugin_output gathers several labelled fields of the item, among them its name link
            // and its URI.
            Assert.Contains("Namelink:http://web.lan:80/icons/README", readme["plugin_output"].ToString());
            Assert.Contains("URI:/icons/README", readme["plugin_output"].ToString());
            // The solution begins with an OSVDB link built from the item's id.
            Assert.StartsWith("OSVDB link: http://osvdb.org/3233", readme["solution"].ToString());
        }

        [Fact]
        public void CrackMapExec_SmbAndCmeLines_SectionsNameThePlugin()
        {
            CrackmapexecParser parser = new CrackmapexecParser();
            // The CSV sample is accepted as CrackMapExec output, while the text dump sample is
            // rejected.
            Assert.True(parser.isCrackmapExecTextFile(TS.Sample("cme-output.csv")));
            Assert.False(parser.isCrackmapExecTextFile(TS.Sample("dump-10.0.0.13.txt")));

            DataTable rows = TS.Findings();
            parser.loadTextFile(TS.Sample("cme-output.csv"), rows, Stats(), null, new List<string>());

            // Each row's pluginName is "CrackMapExec - " plus the section in force on its line;
            // stripping the prefix shows the section switching from Windows scan to Shares and
            // back again.
            Assert.Equal(new[] { "Windows scan", "Windows scan", "Shares", "Shares", "Windows scan" }, Values(rows, "pluginName").Select(n => n.Replace("CrackMapExec - ", "")));
            // The fourth row is a share line of the Shares section; it gets pluginID 9999999, port
            // 445, service cifs, and the host name DC01.
            Assert.Equal(new[] { "9999999", "CrackMapExec - Shares", "10.0.0.9", "445", "cifs", "", "DC01" }, rows.Rows[3].ItemArray.Take(7).Select(v => v.ToString()));
            Assert.Equal(new[] { "CrackMapExec - Shares", "CrackMapExec - Windows scan" }, new[] { rows.Rows[3]["description"], rows.Rows[4]["description"] });
            // The share line's own text, column spacing included, ends the plugin output.
            Assert.EndsWith("ADMIN$          READ,WRITE      Remote Admin", rows.Rows[3]["plugin_output"].ToString());
            // After the section switches back, the line's whole raw text becomes the plugin
            // output, and the host name is taken from the line.
            Assert.Equal(new object[] { "10.0.0.10", "445", "WS01", "[*] Windows 10.0 Build 17763 (name:WS01) (domain:corp)" }, new[] { rows.Rows[4]["HostIP"], rows.Rows[4]["Port"], rows.Rows[4]["HostName"], rows.Rows[4]["plugin_output"] });
        }

        [Fact]
        public void DirbusterText_ASectionBecomesARowOnTheUrlsHost()
        {
            DirbusterParser parser = new DirbusterParser();
            Assert.True(parser.isDirbusterTextFile(TS.Sample("dirbuster-report.log")));
            // Another log sample is rejected, so detection does not take every .log text.
            Assert.False(parser.isDirbusterTextFile(TS.Sample("big.log")));

            DataTable rows = TS.Findings();
            parser.LoadTextFile(TS.Sample("dirbuster-report.log"), rows, Stats(), null, new List<string>());

            DataRow found = Row(rows, "pluginName", "Dirs found with a 200 response");
            // pluginID is 50000 for text sections, and HostIP and Port come from the URL's host
            // and port.
            Assert.Equal(new[] { "50000", "Dirs found with a 200 response", "10.0.0.11", "8080", "www" }, found.ItemArray.Take(5).Select(v => v.ToString()));
            // The double slash shows the path being appended to a base URL that already ends in a
            // slash.
            Assert.Contains("http://10.0.0.11:8080//admin/", found["plugin_output"].ToString());
            Assert.Contains("/icons/", Row(rows, "pluginName", "Dirs found with a 403 response")["plugin_output"].ToString());
            // The last section has no header after it.
            Assert.Contains("/index.php", Row(rows, "pluginName", "Files found with a 200 responce")["plugin_output"].ToString());
        }

        [Fact]
        public void DirbusterXml_ResultsGoToOneRowOnTheFileNamesHost()
        {
            DirbusterParser parser = new DirbusterParser();
            // The file name carries the host address that the row ends up with.
            string report = TS.Sample("DirBuster-Report-10.0.0.12-80.xml");
            Assert.True(parser.isDirbusterXMLFile(report));
            // The XML report is not also taken as a Dirbuster text file, so the two detections do
            // not overlap.
            Assert.False(parser.isDirbusterTextFile(report));

            DataTable rows = TS.Findings();
            parser.loadDirbusterXMLFile(report, rows, Stats(), null, new List<string>());

            // Single asserts that every result of the report went into one row.
            DataRow row = rows.Rows.Cast<DataRow>().Single();
            // Port is the literal text "N/A (DirbusterXML)", not the port in the file name, and
            // pluginID is 40000.
            Assert.Equal(new[] { "40000", "Dirbuster Web Scan (XML)", "10.0.0.12", "N/A (DirbusterXML)", "www" }, row.ItemArray.Take(5).Select(v => v.ToString()));
            // Each result is written as "path (status)", starting with the root path.
            Assert.StartsWith("/ (200)", row["plugin_output"].ToString());
            Assert.Contains("/admin/ (403)", row["plugin_output"].ToString());
            Assert.Contains("/index.php (200)", row["plugin_output"].ToString());
        }

        [Theory]
        [InlineData("dump-10.0.0.13.txt", "", "", "10.0.0.14 srv01,10.0.0.13 ,10.0.0.13 ")]  // every line; the address of the line, else of the file name
        [InlineData("big.log", "alice", "Contains", "10.0.0.40 Contains, Contains")]
        [InlineData("big.log", @"user=(bob|carol)", "Regexp", "10.0.0.41 Regexp,10.0.0.42 Regexp")]
        [InlineData("big.log", "nobody", "Contains", "Not found String")]
        public void Dump_EveryLineOrTheMatchingOnes(string sample, string search, string mode, string expected)
        {
            // With no search text the option list is empty and every line is kept; otherwise the
            // list holds the search text first and the mode second.
            List<string> options = search.Length > 0 ? new List<string> { search, mode } : new List<string>();
            DataTable rows = TS.Findings();
            new DumpParser().DumpOutputParser_0(TS.Sample(sample), rows, Stats(), null, options);

            string second = search.Length > 0 ? "Port" : "HostName";
            // With a search that matches nothing, the parser still adds a row.
            Assert.Equal(expected, string.Join(",", rows.Rows.Cast<DataRow>().Select(r => r["HostIP"] + " " + r[second])));
            // Every row's pluginName is the sample's file name, whichever mode is used.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(sample, r["pluginName"]));
        }

        [Fact]
        public void Robocopy_NewFileLines_EnglishAndFrench()
        {
            DataTable rows = TS.Findings();
            // This parser takes only the path and the findings table, with no statistics table or
            // options.
            new RobocopyParser().RobocopyOutputParser(TS.Sample("robocopy.log"), rows);

            // "New Dir" and the header lines add nothing. Date d/m/y in pluginID, raw size in Port,
            // size in Ko in Service when it is a number, path in plugin_output.
            Assert.Equal(new[] { "07/03/2015", "06/03/2015", "05/03/2015" }, Values(rows, "pluginID"));
            // Service is Port divided by 1024 and followed by " Ko", so 2048 gives "2 Ko"; a size
            // that is not a number, like "1.2 m", is copied as it is. The expected "512" case is
            // built with the same float formatting as the parser, so it holds under any culture's
            // decimal separator.
            Assert.Equal(new[] { "2048|2 Ko", "1.2 m|1.2 m", "512|" + (512 / 1024f) + " Ko" }, rows.Rows.Cast<DataRow>().Select(r => r["Port"] + "|" + r["Service"]));
            Assert.Equal(@"srv\share\docs\notes.txt", rows.Rows[2]["plugin_output"]);
            // HostIP holds the same date as pluginID, reordered to year/month/day and followed by
            // the time.
            Assert.Equal("2015/03/05 08:00:00", rows.Rows[2]["HostIP"]);
        }

        [Fact]
        public void OpenVpn_EachLineSplitIntoDateProcessAndMessage_PaddedDaysToo()
        {
            DataTable rows = TS.Findings();
            new OpenvpnlogsParser().OpenvpnlogsOutputParser(TS.Sample("openvpn.log"), rows);

            DataRow second = rows.Rows[1], padded = rows.Rows[2];
            // Each of the three log lines gives one row.
            Assert.Equal(3, rows.Rows.Count);
            Assert.Equal(new object[] { "2018-Mar-15-10:01:05", "ovpn-server[1234]:", "alice/203.0.113.5:51234 MULTI: Learn: 10.8.0.6" }, new[] { second["HostIP"], second["pluginName"], second["plugin_output"] });
            // A day padded to two characters with a space still yields "Mar-5", with no empty
            // field between month and day.
            Assert.Equal(new object[] { "2018-Mar-5-09:00:01", "ovpn-server[1234]:", "bob/198.51.100.7:40000 MULTI: Learn: 10.8.0.10" }, new[] { padded["HostIP"], padded["pluginName"], padded["plugin_output"] });
        }

        [Fact]
        public void CsvFind_SevenFieldLines_ModificationDateAndPath()
        {
            DataTable rows = TS.Findings();
            new CSVFindParser().CSVFindOutputParser(TS.Sample("csvfind.csv"), rows);

            // Only the lines with seven fields add rows, and this sample gives two.
            Assert.Equal(2, rows.Rows.Count);
            DataRow second = rows.Rows[1];
            // pluginID holds the modification date as d/m/y with a two-digit year and a time,
            // HostIP holds the raw timestamp field, and pluginName holds the file name.
            Assert.Equal(new object[] { "05/03/15 08:00:00", "budget.ods", "1425549600", "/srv/share/docs/budget.ods" }, new[] { second["pluginID"], second["pluginName"], second["HostIP"], second["plugin_output"] });
            // The size field, when the line has one, fills Port, and Service in kilobytes.
            Assert.Equal(new object[] { "", "", "2048", "2 Ko" }, new[] { rows.Rows[0]["Port"], rows.Rows[0]["Service"], second["Port"], second["Service"] });
        }

        [Fact]
        public void Pcap_DistinctHostLines_PortAfterTheColon()
        {
            DataTable rows = TS.Findings();
            new DumpParser().parsePcapFile(TS.Sample("pcap-hosts.txt"), rows);

            // Repeated host lines give a single row, and a host line without ":port" gets Port
            // "N/A".
            Assert.Equal(new[] { "10.0.0.20:80", "10.0.0.21:N/A" }, rows.Rows.Cast<DataRow>().Select(r => r["HostIP"] + ":" + r["Port"]));
            // pluginName names the parser and the file name in parentheses.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("pcap-parser (pcap-hosts.txt)", r["pluginName"]));
        }

        [Fact]
        public void GetWindows2_OneRowPerUserOrGroup_WithItsDetailLines()
        {
            DataTable rows = TS.Findings();
            new DumpParser().Dump_GetWindows2_Output_after_parsing(TS.Sample("getwindows2.txt"), rows);

            // Each "+ name:" or "+ Group:" line starts a row, and that header line becomes the
            // row's pluginName.
            Assert.Equal(new[] { "+ name: Administrator", "+ name: Guest", "+ Group: Domain Admins" }, Values(rows, "pluginName"));
            // Service tells whether the row came from the users part or the groups part.
            Assert.Equal(new[] { "GetWindows2-Users", "GetWindows2-Users", "GetWindows2-Groups" }, Values(rows, "Service"));
            // plugin_output is the header line followed by its "++" detail lines, joined with
            // CRLF.
            Assert.Equal("+ name: Administrator\r\n++ comment: Built-in account for administering the computer\r\n++ flags: 0x10201", rows.Rows[0]["plugin_output"]);
            // Every row carries the same host address.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("10.0.0.30", r["HostIP"]));
        }
    }
}
