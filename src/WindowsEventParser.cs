/*
 * Hands Windows event logs to an external batch script in the "modules" folder under the current
 * working directory, passing the input, an output folder and the LogParser executable path, and
 * blocks until the script exits. isWindowsEventFile gates on extension and on the executable being
 * present. LoadFile covers one file, LoadFiles a directory with a file pattern, and
 * showLocalSecurityEvents the local security log through a second script. The scripts write their
 * output to disk, so no rows are added to the tables passed in, and exceptions are only written to
 * the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace NessusFilter
{
    class WindowsEventParser
    {
        String pluginID_start = "900000";
        String pluginName = "Windows Events Log";

        /// <summary>
        /// Default install location, replaced by the path given to the one-argument constructor.
        /// </summary>
        String logParserBinaryPath = "C:\\Program Files (x86)\\Log Parser 2.2\\LogParser.exe";

        public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);
        public event NmapParsingHandler NmapParsingEvent;

        public WindowsEventParser()
        {
        }

        public WindowsEventParser(string logparserFullPath)
        {
            this.logParserBinaryPath = logparserFullPath;
        }

        /// <summary>
        /// Both checks must pass: EndsWith is case-sensitive here, so "sec.EVTX" returns false, and
        /// a valid file still returns false when the executable is not at logParserBinaryPath.
        /// </summary>
        public bool isWindowsEventFile(string filePath) {
            if (filePath.EndsWith(".evt") || filePath.EndsWith(".evtx"))
            {
                if (File.Exists(logParserBinaryPath)) return true;
            }
            return false;
        }

        public void LoadLocalEventLog(String eventLogType, DataTable dTableReportItem, DataTable hostsStatistics_table, BackgroundWorker worker, List<String> options){

        }

        /// <summary>
        /// Only filePath is forwarded; the tables, worker and options are not passed on.
        /// </summary>
        public void LoadFile(String filePath, DataTable dTableReportItem, DataTable hostsStatistics_table, BackgroundWorker worker, List<String> options)
        {
            LoadFile(filePath);
        }

        public void LoadFile(string filePath)
        {
            try
            {
                // A missing file ends the method here, but an exception from the check is only
                // logged and execution continues to the script launch.
                if (!File.Exists(filePath)) return;

            } catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }
            // Resolved against the current working directory rather than the program's location;
            // if the script is absent the method returns without any message.
            string EXEFilePath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.CurrentDirectory, "modules"), "extract_securityEvents_with_logparser.bat");

            if (File.Exists(EXEFilePath))
            {
                try
                {
                    Process proc = new Process();
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    procInfo.FileName = EXEFilePath;
                    // Each argument is quoted to survive spaces. For "C:\logs\sec.evtx" the output
                    // folder is "C:\logs_reportsOutput", a sibling of the log's folder, not inside
                    // it.
                    procInfo.Arguments = "\"" + filePath + "\" \"" + System.IO.Path.GetDirectoryName(filePath) + "_reportsOutput\" \"" + logParserBinaryPath + "\"";
                    proc.StartInfo = procInfo;
                    proc.Start();
                    // Blocks the calling thread until the script and LogParser finish.
                    proc.WaitForExit();
                    proc.Dispose();

                }
                catch (Exception e)
                {
                    Console.WriteLine("Failed to start logparser: {0}", e.ToString());
                }
            }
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
            string EXEFilePath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.CurrentDirectory, "modules"), "extract_securityEvents_with_logparser.bat");

            if (File.Exists(EXEFilePath))
            {
                try
                {
                    Process proc = new Process();
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    procInfo.FileName = EXEFilePath;
                    // The pattern is joined to the directory as one argument, so "C:\logs" with
                    // "*.evtx" gives "C:\logs\*.evtx". A trailing separator changes the output
                    // folder: "C:\logs\" yields "C:\logs\_reportsOutput" inside it.
                    procInfo.Arguments = "\"" + System.IO.Path.Combine(dirPath, filetypesForlogparser) + "\" \"" + dirPath + "_reportsOutput\" \"" + logParserBinaryPath + "\"";
                    proc.StartInfo = procInfo;
                    proc.Start();
                    proc.WaitForExit();
                    proc.Dispose();

                }
                catch (Exception e)
                {
                    Console.WriteLine("Failed to start logparser: {0}", e.ToString());
                }
            }
        }

        public void showLocalSecurityEvents(string eventLogType)
        {
            string EXEFilePath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.CurrentDirectory, "modules"), "extract_securityEvents_with_logparser-localmachine.bat");

            if (File.Exists(EXEFilePath))
            {
                try
                {
                    Process proc = new Process();
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    procInfo.FileName = EXEFilePath;
                    // The log name and the relative output folder are fixed; eventLogType is not
                    // used.
                    procInfo.Arguments = "SECURITY reports_output \"" + logParserBinaryPath + "\"";
                    procInfo.UseShellExecute = true;
                    proc.StartInfo = procInfo;
                    proc.Start();
                    proc.WaitForExit();
                    proc.Dispose();

                }
                catch (Exception e)
                {
                    Console.WriteLine("Failed to start logparser: {0}", e.ToString());
                }
            }
        }


    }

}
