using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>
    /// Faults of src/ that these tests found, each as the case that fails today. They are skipped
    /// until src/ is mended; remove Skip to run one.
    /// </summary>
    public class SrcBugTests
    {
        const string Skip = "src fault, reported; fails until mended";

        [Fact(Skip = Skip)]
        public void DirbusterText_TheLastSectionBecomesARowToo()
        {
            DataTable rows = TS.Findings();
            new DirbusterParser().LoadTextFile(TS.Sample("dirbuster-report.log"), rows, null, null, new List<string>());
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => r["plugin_output"].ToString().Contains("/index.php"));
        }

        [Fact(Skip = Skip)]
        public void DirbusterXml_TheFirstResultIsKept()
        {
            DataTable rows = TS.Findings();
            new DirbusterParser().loadDirbusterXMLFile(TS.Sample("DirBuster-Report-10.0.0.12-80.xml"), rows, null, null, new List<string>());
            Assert.StartsWith("/ (200)", rows.Rows[0]["plugin_output"].ToString());
        }

        [Fact(Skip = Skip)]
        public void DirbusterReports_TheTitleNamesTheFile()
        {
            using (Session s = new Session())
            {
                s.Load(TS.Sample("DirBuster-Report-10.0.0.12-80.xml"), TS.Sample("dirbuster-report.log"));
                Assert.Contains(" | DirBuster-Report-10.0.0.12-80.xml", s.Mv.Text);
                Assert.Contains(" | dirbuster-report.log", s.Mv.Text);
            }
        }

        [Fact(Skip = Skip)]
        public void Zap_EachSiteKeepsItsHostAndPort_AndTheSolutionIsKept()
        {
            string zap = File.ReadAllText(TS.Sample("zap.xml"));
            int start = zap.IndexOf("<site"), end = zap.IndexOf("</site>") + "</site>".Length;
            string twoSites = zap.Insert(end, zap.Substring(start, end - start).Replace("10.0.0.7", "10.0.0.77").Replace("8080", "9090"));
            DataTable rows = TS.Findings();
            new ZapParser().LoadXMLFile(TS.Write(TS.TempDir(), "two-sites.xml", twoSites), rows, null, null, new List<string>());

            Assert.Equal(new[] { "10.0.0.7:8080", "10.0.0.7:8080", "10.0.0.77:9090", "10.0.0.77:9090" }, rows.Rows.Cast<DataRow>().Select(r => r["HostIP"] + ":" + r["Port"]));
            Assert.Equal("Set the X-Frame-Options header.", rows.Rows[0]["solution"]);
        }

        [Fact(Skip = Skip)]
        public void CancellingAnNmapLoad_DoesNotStartItAgain()
        {
            StringBuilder report = new StringBuilder("<?xml version=\"1.0\"?>\n<nmaprun scanner=\"nmap\" args=\"nmap\">\n");
            for (int i = 0; i < 5000; i++)
                report.Append("<host><status state=\"up\" reason=\"syn-ack\"/><address addr=\"10." + i / 250 + "." + i % 250 + ".1\" addrtype=\"ipv4\"/><ports><port protocol=\"tcp\" portid=\"80\"><state state=\"open\"/><service name=\"http\"/></port></ports></host>\n");
            report.Append("</nmaprun>\n");
            string path = TS.Write(TS.TempDir(), "big-nmap.xml", report.ToString());
            using (Session s = new Session())
            {
                bool cancelled = false;
                s.OnDialog = form => { if (form is ProgressBar && !cancelled) { cancelled = true; form.Close(); } };
                s.Load(path);
                Assert.Equal(new[] { "File not completely loaded - Bad file type ?\n", "One or more files have not been loaded: \nbig-nmap.xml. " }, s.TakeMessages());
            }
        }

        [Theory(Skip = Skip)]
        [InlineData("cme-output.csv", "cme.txt", "9999999")]
        [InlineData("cme-output.csv", "cme.log", "9999999")]
        [InlineData("dirbuster-report.log", "dirbuster.txt", "50000")]
        public void TextReports_TheContentPicksTheParser_WhateverTheExtension(string sample, string name, string pluginID)
        {
            string file = Path.Combine(TS.TempDir(), name);
            File.Copy(TS.Sample(sample), file);
            using (Session s = new Session())
            {
                s.Load(file);
                Assert.Contains(pluginID, s.Column("pluginID"));
            }
        }

    }
}
