/*
 * Checks three ways reports reach MainView's loader, each run through a Session. A file path or
 * clipboard text goes into the loader through the toolbar button and the clipboard menu item. A
 * file that no parser takes is reported in a single message box while the other files still load.
 * Closing the progress window stops a long load. Each test reads the result from Session.Table or
 * the filtered view, and takes its message boxes with TakeMessages, since Session.Dispose fails
 * the test on any left untaken.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>The other ways into openReportsFromPaths, and its error paths.</summary>
    public class LoadingTests
    {
        [Fact]
        public void ToolbarButtonAndClipboard_LoadTheReport()
        {
            using (Session s = new Session())
            {
                // The toolbar handler opens a file dialog that the Session responder fills from
                // FileAnswers, so the path must be queued before the click.
                s.FileAnswers.Enqueue(TS.Sample("scan.nessus"));
                s.Click("toolStripButton1_Click");
                Assert.Equal(8, s.Table.Rows.Count);

                Clipboard.SetText(File.ReadAllText(TS.Sample("nmap.xml")));
                s.Click("loadFromClipboardToolStripMenuItem_Click_1");
                // 130000 is the pluginID the Nmap parser gives its port rows, so finding it in the
                // view shows the clipboard text went through the Nmap loader.
                Assert.Contains("130000", s.Column("pluginID"));
                Assert.False(File.Exists("clipboard.xml"));
            }
        }

        [Fact]
        public void AFileNoLoaderTakes_IsListedAsNotLoaded_TheOthersLoad()
        {
            using (Session s = new Session())
            {
                // The unreadable file comes first, so the message names it by file name alone and
                // the Nessus sample after it still adds its 8 rows.
                s.Load(TS.Write(TS.TempDir(), "report.pdf", "%PDF-1.4"), TS.Sample("scan.nessus"));

                Assert.Equal(new[] { "One or more files have not been loaded: \nreport.pdf. " }, s.TakeMessages());
                Assert.Equal(8, s.Table.Rows.Count);
            }
        }

        /// <summary>
        /// Closing the progress window while the worker parses a large Nessus report sets it to
        /// Cancelling; the parser's next progress event stops the load, which is reported.
        /// </summary>
        [Fact]
        public void ClosingTheProgressWindow_CancelsTheLoad()
        {
            // With 5000 hosts the parse lasts long enough for the 50 ms responder to close the
            // window first; host i maps to 10.(i/250).(i%250).1, so i = 251 gives 10.1.1.1.
            const int hosts = 5000;
            StringBuilder report = new StringBuilder("<?xml version=\"1.0\" ?>\n<NessusClientData_v2>\n<Report name=\"big\">\n");
            for (int i = 0; i < hosts; i++)
                report.Append("<ReportHost name=\"10." + i / 250 + "." + i % 250 + ".1\"><ReportItem port=\"80\" svc_name=\"www\" severity=\"0\" pluginID=\"10107\" pluginName=\"HTTP\"><agent>all</agent><plugin_output>x</plugin_output></ReportItem></ReportHost>\n");
            report.Append("</Report>\n</NessusClientData_v2>\n");
            string path = TS.Write(TS.TempDir(), "big.nessus", report.ToString());

            using (Session s = new Session())
            {
                // Setting OnDialog is what makes the responder act on ProgressBar forms at all.
                s.OnDialog = form => { if (form is ProgressBar) form.Close(); };
                s.Load(path);

                Assert.Equal(new[] { "File not completely loaded - Bad file type ?\n", "One or more files have not been loaded: \nbig.nessus. " }, s.TakeMessages());
                // Any count below the full host count is accepted, because the rows parsed before
                // the cancel can stay.
                Assert.InRange(s.Table.Rows.Count, 0, hosts - 1);
                // Once the load has ended, the progress window field is cleared.
                Assert.Null(s.Field<ProgressBar>("_pg"));
            }
        }
    }
}
