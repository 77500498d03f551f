/*
 * Tests that bring data into the grid. They cover starting the built program with a report
 * argument, opening reports of each supported kind, Nmap as a ping scan, whole folders, large text
 * searched by regex, and single-file imports. All but the first run in-process through a Session,
 * with the file path queued in FileAnswers before the click that needs it. The first starts
 * NessusFilter.exe under mono as a separate process and watches for its window title through X11,
 * which reads top-level window names with libX11.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>Jobs 1 to 6 of JOBS.md: getting reports and logs into the grid.</summary>
    public class LoadJobTests
    {
        [Fact]
        public void Job01_Start_LoadsTheReportNamedOnTheCommandLine()
        {
            // The report gets a name of its own, so the window title can only come from this run.
            string report = Path.Combine(TS.TempDir(), "start-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".nessus");
            File.Copy(TS.Sample("scan.nessus"), report);
            string exe = Path.Combine(TS.Out, "NessusFilter.exe");
            // Running mono directly with both paths quoted keeps spaces in them from splitting the
            // arguments.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + report + "\"") { UseShellExecute = false }))
            {
                try
                {
                    // The title names the file only once its rows are in the grid.
                    TS.WaitFor(() => X11.WindowTitles().Contains("Nessie Viewer | " + Path.GetFileName(report)), 60000);
                }
                finally
                {
                    // Kill runs in finally, so the program ends whether the title appeared or the
                    // wait timed out. The using block then disposes the Process object.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void Job02_OpenReports_TheContentPicksTheParser()
        {
            string[] files = { "scan.nessus", "nmap.xml", "zap.xml", "nikto.xml", "cme-output.csv", "DirBuster-Report-10.0.0.12-80.xml", "dirbuster-report.log", "dump-10.0.0.13.txt" };
            using (Session s = new Session())
            {
                // Load takes all eight paths in one call, and their rows share one view.
                s.Load(files.Select(TS.Sample).ToArray());

                // Each parser leaves its own plugin ID on its rows: Nessus, Nmap, ZAP, Nikto,
                // CrackMapExec, Dirbuster XML, Dirbuster text, and the dump parser for plain text.
                string[] rows = s.View.Cast<DataRowView>().Select(r => r["pluginID"] + "@" + r["HostIP"]).ToArray();
                // Each pluginID@HostIP pair is a row expected from one parser. Contains is used
                // because any file may add further rows.
                foreach (string expected in new[] { "35362@192.168.56.10", "130000@10.0.0.1", "10020@10.0.0.7", "999986@10.0.0.8", "9999999@10.0.0.9", "40000@10.0.0.12", "50000@10.0.0.11", "001@10.0.0.14" })
                    Assert.Contains(expected, rows);
                // The window title should name these five files, each after " | ". The other three
                // are not checked there.
                foreach (string name in new[] { "scan.nessus", "nmap.xml", "zap.xml", "nikto.xml", "dump-10.0.0.13.txt" })
                    Assert.Contains(" | " + name, s.Mv.Text);
            }
        }

        [Fact]
        public void Job02_OpenReports_CrackMapExecSavedAsLog_GoesToItsParser()
        {
            string log = Path.Combine(TS.TempDir(), "cme.log");
            // The CrackMapExec sample copied under a .log name is still expected to reach its
            // parser, shown by every row being on port 445 and by a CrackMapExec - Shares plugin
            // name.
            File.Copy(TS.Sample("cme-output.csv"), log);
            using (Session s = new Session())
            {
                s.Load(log);

                Assert.Equal(new[] { "445" }, s.Column("Port").Distinct());
                Assert.Contains("CrackMapExec - Shares", s.Column("pluginName"));
            }
        }

        [Fact]
        public void Job03_NmapAsPingScan_AddsHostsUpWithoutOpenPorts_WithOrWithoutResetOnes()
        {
            // Runs one ping-scan handler on the Nmap sample in a fresh Session. It returns the up
            // hosts as "IP reason" joined by commas and also expects parser_options to be empty
            // afterwards.
            string UpHosts(string handler)
            {
                using (Session s = new Session())
                {
                    s.FileAnswers.Enqueue(TS.Sample("nmap.xml"));
                    s.Click(handler);
                    Assert.Empty(s.Field<List<string>>("parser_options"));
                    return string.Join(",", s.View.Cast<DataRowView>().Where(r => r["Port"].ToString() == "up").Select(r => r["HostIP"] + " " + r["Service"]));
                }
            }

            Assert.Equal("10.0.0.2 Reason: echo-reply,10.0.0.3 Reason: reset", UpHosts("openNmapAsPingScanToolStripMenuItem_Click"));
            Assert.Equal("10.0.0.2 Reason: echo-reply", UpHosts("openNmapAsPingScanwithoutresetToolStripMenuItem_Click"));
        }

        [Fact]
        public void Job04_OpenAllReportsOfAFolder_LoadsItsXmlAndNessusFiles()
        {
            // The folder holds two reports and one text dump. Picking a file in it selects the
            // folder, whose path lands in textBox1. Rows from the Nessus and Nmap files are
            // expected, but not the dump's 001 rows.
            string dir = TS.TempDir();
            foreach (string name in new[] { "scan.nessus", "nmap.xml", "dump-10.0.0.13.txt" })
                File.Copy(TS.Sample(name), Path.Combine(dir, name));
            using (Session s = new Session())
            {
                s.FileAnswers.Enqueue(Path.Combine(dir, "nmap.xml"));
                s.Click("openAllReportInDirectoryToolStripMenuItem_Click");

                Assert.Equal(dir, s.Field<TextBox>("textBox1").Text);
                string[] ids = s.Column("pluginID");
                Assert.Contains("35362", ids);
                Assert.Contains("130000", ids);
                Assert.DoesNotContain("001", ids);
            }
        }

        [Fact]
        public void Job05_BigTextFiles_OnlyTheMatchingLinesBecomeRows()
        {
            using (Session s = new Session())
            {
                s.Field<ToolStripTextBox>("bigTextFiles_inputString").Text = @"FAILED user=\w+";
                s.Field<ToolStripComboBox>("toolStripComboBox_BIGFILE").SelectedIndex = 1;
                s.FileAnswers.Enqueue(TS.Sample("big.log"));
                s.Click("toolStripTextBox1_Click");

                Assert.Equal(new[] { "10.0.0.41", "10.0.0.42" }, s.Column("HostIP"));
                Assert.Equal(new[] { "Regexp", "Regexp" }, s.Column("Port"));

                // The search serves that load only: a text report opened next loads whole.
                s.Load(TS.Sample("dump-10.0.0.13.txt"));
                // The text report loaded after the search gives five rows in the table, so the
                // search did not filter this load.
                Assert.Equal(5, s.Table.Rows.Count);
            }
        }

        /// <summary>
        /// Each row gives a handler, the sample it reads, and the pluginID and HostIP expected on
        /// the first row. Some imports put other data in these columns, such as dates for Robocopy
        /// or an empty pluginID for OpenVPN.
        /// </summary>
        [Theory]
        [InlineData("importDumpFileToolStripMenuItem_Click", "dump-10.0.0.13.txt", "001", "N/A")]
        [InlineData("openAllTextFilesInDirectoryToolStripMenuItem_Click", "dump-10.0.0.13.txt", "001", "N/A")]
        [InlineData("importGetwindows2UsersToolStripMenuItem_Click", "getwindows2.txt", "007", "10.0.0.30")]
        [InlineData("importPcapFileToolStripMenuItem_Click", "pcap-hosts.txt", "002", "10.0.0.20")]
        [InlineData("importRobocopyLogsToolStripMenuItem_Click", "robocopy.log", "07/03/2015", "2015/03/07 10:12:13")]
        [InlineData("parseOpenVPNLogsInDirectoryToolStripMenuItem_Click_1", "openvpn.log", "", "2018-Mar-15-10:01:02")]
        [InlineData("openCSVFindOutputToolStripMenuItem_Click", "csvfind.csv", "06/03/15 09:00:00", "1425636000")]
        public void Job06_Imports_FillTheGridFromTheChosenFile(string handler, string sample, string firstPluginID, string firstHostIP)
        {
            // Alone in its folder, so the folder import reads this file only.
            string file = Path.Combine(TS.TempDir(), sample);
            File.Copy(TS.Sample(sample), file);
            using (Session s = new Session())
            {
                s.FileAnswers.Enqueue(file);
                s.Click(handler);

                Assert.Equal(firstPluginID, s.Column("pluginID")[0]);
                Assert.Equal(firstHostIP, s.Column("HostIP")[0]);
            }
        }
    }

    /// <summary>The titles of the top-level windows on the X display (libX11, which Mono's WinForms uses).</summary>
    static class X11
    {
        /// <summary>
        /// Matches Xlib's error handler signature, so a managed lambda can be passed to
        /// XSetErrorHandler as a function pointer.
        /// </summary>
        delegate int ErrorHandler(IntPtr display, IntPtr error);
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        /// <summary>
        /// The children array returned here belongs to the caller, which must release it with
        /// XFree.
        /// </summary>
        [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] static extern int XFree(IntPtr data);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] static extern IntPtr XSetErrorHandler(IntPtr handler);

        // A window can go away between the listing and the name request; Xlib's default handler
        // would end the process on that error.
        static readonly ErrorHandler ignore = (display, error) => 0;

        public static List<string> WindowTitles()
        {
            List<string> titles = new List<string>();
            // The quiet handler goes in before the display opens and the previous one is restored
            // in finally. The static field keeps the delegate alive while native code may call it.
            IntPtr previous = XSetErrorHandler(Marshal.GetFunctionPointerForDelegate(ignore));
            // A zero name makes Xlib open the display named by the DISPLAY environment variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                // Windows are read only when the query succeeds and returns a child array. out _
                // discards root and parent.
                if (XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count) != 0 && children != IntPtr.Zero)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // The array holds window IDs, one per IntPtr.Size step. Windows whose name
                        // fetch fails or gives no name are skipped.
                        if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out IntPtr name) != 0 && name != IntPtr.Zero)
                        {
                            // The name is copied into a managed string before XFree releases the
                            // native buffer.
                            titles.Add(Marshal.PtrToStringAnsi(name));
                            XFree(name);
                        }
                    }
                    XFree(children);
                }
            }
            finally
            {
                // The display is closed even if the query throws, and only after that is the
                // previous error handler put back.
                XCloseDisplay(display);
                XSetErrorHandler(previous);
            }
            return titles;
        }
    }
}
