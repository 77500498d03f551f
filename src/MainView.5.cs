/*
 * Menu handlers on the main form that turn the currently filtered scan results into text views.
 * Most handlers pass a service name and title to checkService_genericFunction: those passing true
 * as the last argument ignore its return value, while those passing false append the returned text
 * into one combined TextView. The HTTP handler also matches rows against the known web ports in
 * service_and_KnwonPort_list and writes them out as URLs. The clipboard import saves the text to a
 * file so openReportsFromPaths can load it, then deletes that file.
 */
using System.Data;
using System.Linq;

namespace NessusFilter {
	public partial class MainView : System.Windows.Forms.Form {
		private void checkHTTPsToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Shows the rows tagged "www" on their own first; the URL list below is built
			// separately.
			checkService_genericFunction("www", "List of HTTP(s) services generated from service = 'www(?)'", true, "", "", true);

			try {
				string knownPorts_allwebServers = "";
				// When "www" has no known-port entry, "-1,-2" is used instead, so no real port
				// string matches and only the Service column selects rows.
				if (!service_and_KnwonPort_list.TryGetValue("www", out knownPorts_allwebServers)) {
					knownPorts_allwebServers = "-1,-2";
				}

				System.Collections.Generic.List<string> numlist = new System.Collections.Generic.List<string>();
				if (knownPorts_allwebServers != null) {
					foreach (string i in knownPorts_allwebServers.Split(',')) {
						numlist.Add("" + i);
					}
				}

				// A row qualifies if its Service is "www" or its Port is in numlist; for example,
				// an "ssh" row on port "8080" qualifies when "8080" is a known web port. Distinct
				// on the anonymous type drops repeated (HostIP, Port) pairs.
				var allHTTPsrvers = dataview_results.ToTable().AsEnumerable().Where(p => p.Field<string>("HostIP") != null && (p.Field<string>("Service") == "www" || numlist.Contains(p.Field<string>("Port").ToString()))).Select(p => new { HostIP = p.Field<string>("HostIP").ToString(), Port = p.Field<string>("Port").ToString() }).Distinct();

				System.Text.StringBuilder tb = new System.Text.StringBuilder();
				// Maps each host to its ports in first-seen order; the Contains check below keeps
				// each port once per host.
				System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> ports_byIp_http_s = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();

				foreach (var result in allHTTPsrvers) {
					string ip_http_s = result.HostIP;
					string port_http_s = result.Port;

					// Only host values containing a dot are kept, so entries without one are left
					// out of the URL list.
					if (ip_http_s.Contains('.')) {
						if (ports_byIp_http_s.ContainsKey(ip_http_s)) {
							if (!ports_byIp_http_s[ip_http_s].Contains(port_http_s)) {
								// take distinct ports!
								ports_byIp_http_s[ip_http_s].Add(port_http_s);
							}
						} else {
							ports_byIp_http_s.Add(ip_http_s, new System.Collections.Generic.List<string> { port_http_s });
						}
					}
				}

				TextView tv_http_s = new TextView();
				tv_http_s.SetTextViewTitle("HTTP(s) links identified: ");

				// generate basic batch file 
				tb.AppendLine("Batch script to open urls:");
				// The loop reads one URL per line from input.txt, echoes it and opens it with
				// start, pausing after each; the URL lines appended below have that one-per-line
				// shape.
				tb.AppendLine("@echo off");
				tb.AppendLine("for /f \"tokens=*\" %%a in (input.txt) do (");
				tb.AppendLine("  echo %%a");
				tb.AppendLine("  start %%a");
				tb.AppendLine("  pause"); // comnet if you do not want to pass manually each url - press any button after each ip:port
				tb.AppendLine(")");
				tb.AppendLine("pause");
				tb.AppendLine(" ");

				foreach (var ipport in ports_byIp_http_s) {
					// for each ip 
					foreach (var port in ipport.Value) {
						// take the ports
						if (port == "443") {
							tb.AppendLine("https://" + ipport.Key);
						} else if (port == "80") {
							// Ports 443 and 80 are the defaults and are left off the URL; every
							// other port is written out after a colon.
							tb.AppendLine("http://" + ipport.Key);
						} else {
							tb.AppendLine("http://" + ipport.Key + ":" + port);
						}
					}
				}

				tv_http_s.SetTextViewText(tb.ToString());
				ShowTextView(tv_http_s);
			} catch (System.Exception ex) {
				// Any failure while building the list is shown in a message box instead of
				// propagating.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		private void checkORACLEDataseToolStripMenuItem_Click(object sender, System.EventArgs e) {
			checkService_genericFunction("oracle_tnslsnr", "List of Oracle Database listener generated from service = 'oracle_tnslsnr(?)'", true, "", "", true);
		}

		private void checkMSSQLDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e) {
			System.Text.StringBuilder tb = new System.Text.StringBuilder();
			// Rows may be tagged "mssql" or "ms-sql", so both listings are concatenated into one
			// view.
			tb.Append(checkService_genericFunction("mssql", "List of MSSQL Database listener generated from service = 'mssql(?)'", true, "", "", false));
			tb.Append(checkService_genericFunction("ms-sql", "List of MSSQL Database listener generated from service = 'ms-sql(?)'", true, "", "", false));
			TextView tv_mssql = new TextView();
			tv_mssql.SetTextViewTitle("All links identified: ");
			tv_mssql.SetTextViewText(tb.ToString());
			ShowTextView(tv_mssql);
		}

		private void checkMYSQLDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e) {
			checkService_genericFunction("mysql", "List of MYSQL Database listener generated from service = 'mysql(?)'", true, "", "", true);
		}

		private void checkWindowsSharesToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Each of the four calls opens its own view.
			checkService_genericFunction("cifs", "List of windows cifs listener generated from service = 'cifs(?) and 445'", true, "", "", true); // cifs - tag
			checkService_genericFunction("epmap", "List of windows cifs listener generated from service = 'epmap(?) and 135'", true, "", "", true); // epmap - tag
			checkService_genericFunction("smb", "List of windows cifs listener generated from service = 'smb(?) and 139'", true, "", "", true); // smb - tag
			checkService_genericFunction("microsoft-ds", "List of windows cifs listener generated from service = 'microsoft-ds(?) and 445'", true, "", "", true); // ms-ds - tag
		}

		/// <summary>
		/// Collects the distinct Service values from rows that have both HostIP and Service set. It
		/// then either opens one view per service or concatenates every service's returned text
		/// into a single view, in distinct-enumeration order.
		/// </summary>
		private void checkAllServices(bool showResultsInMultipleView) {
			// get all distinct services
			var allServices = dataview_results.ToTable()
				.AsEnumerable()
				.Where(p => p.Field<string>("HostIP") != null && p.Field<string>("Service") != null)
				.Select(p => new {
					service = p.Field<string>("Service").ToString()
				})
				.Distinct();

			if (showResultsInMultipleView) {
				foreach (var s in allServices) {
					// show each seervice in a new window
					checkService_genericFunction(s.service, "List of items generated from service=" + s.service, true, "", "", true);
				}
			} else {
				// show all results in the same window
				System.Text.StringBuilder tb = new System.Text.StringBuilder();
				foreach (var s in allServices) {
					// file all ips and all ports into a big table
					tb.Append(checkService_genericFunction(s.service, "List of items generated from service=" + s.service, true, "", "", false));
				}
				{
					TextView tb_10 = new TextView();
					tb_10.SetTextViewTitle("All links identified: ");
					tb_10.SetTextViewText(tb.ToString());
					ShowTextView(tb_10);
				}
			}
		}

		private void checkAllServicesToolStripMenuItem_Click(object sender, System.EventArgs e) {
			checkAllServices(false);
		}

		private void checkAllServicesmultipleViewsToolStripMenuItem_Click(object sender, System.EventArgs e) {
			checkAllServices(true);
		}

		private void generateListOfKnownPortsToolStripMenuItem_Click(object sender, System.EventArgs e) {
			TextView tv_7 = new TextView();
			tv_7.SetTextViewTitle("List of known ports by services");

			System.Text.StringBuilder tb = new System.Text.StringBuilder();
			tb.AppendLine("");
			// Each value is written as stored, which is the comma-separated port string that the
			// HTTP handler splits.
			foreach (System.Collections.Generic.KeyValuePair<string, string> i in service_and_KnwonPort_list) {
				tb.AppendLine("============= Service: " + i.Key + " ==================");
				tb.AppendLine(i.Value);
				tb.AppendLine("");
			}
			tv_7.SetTextViewText(tb.ToString());
			ShowTextView(tv_7);
		}

		/// <summary>
		/// Entering the box opens the same multi-select file dialog as clicking it.
		/// </summary>
		private void bigTextFiles_inputString_Enter(object sender, System.EventArgs e) {
			openFiles_multiselect_BIGFILES();
		}

		private void toolStripTextBox1_Click(object sender, System.EventArgs e) {
			openFiles_multiselect_BIGFILES();
		}

		private void listCurrentlyFilteredUniqueIPToolStripMenuItem_Click(object sender, System.EventArgs e) {
			showListOfDistinctItems("HostIP");
		}

		private void listOfUniqPluginNamesByCriticalityToolStripMenuItem1_Click(object sender, System.EventArgs e) {
			Do_listOfUniqPluginNamesByCriticality_TXT();
		}

		private void generateHTMLReportToolStripMenuItem_Click(object sender, System.EventArgs e) {
			reportHTML();
		}
		private void loadFromClipboardToolStripMenuItem_Click(object sender, System.EventArgs e) { }

		private void loadFromClipboardToolStripMenuItem_Click_1(object sender, System.EventArgs e) {
			// The relative path resolves against the process's current working directory.
			string absPath = System.IO.Path.GetFullPath("./clipboard.xml");
			try {
				if (System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.UnicodeText)) {
					string clipText = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.UnicodeText);
					// The text goes to disk because openReportsFromPaths takes file paths. The
					// file is removed once loading returns. When the clipboard holds no Unicode
					// text, nothing happens.
					System.IO.File.WriteAllText(absPath, clipText);
					string[] paths = new System.Collections.Generic.List<string>() { absPath }.ToArray();
					openReportsFromPaths(paths);
					System.IO.File.Delete(absPath);
				}
			} catch (System.Exception ex) {
				System.Windows.Forms.MessageBox.Show("Could not load clipboard: " + ex.Message.ToString());
				// The temp file is also removed on failure; File.Delete does not throw when the
				// file was never written.
				System.IO.File.Delete(absPath);
			}
		}

		/// <summary>
		/// Rensa alla resurser som används.
		/// </summary>
		/// <param name="disposing">sant om hanterade resurser ska rensas, annars falskt.</param>
		protected override void Dispose(bool disposing) {
			// Components are released only on explicit disposal, not from a finalizer, while the
			// base cleanup runs in both cases.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
