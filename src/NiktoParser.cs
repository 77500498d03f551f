/*
 * Reads a Nikto XML scan report and turns it into rows of a report DataTable. isNiktoXMLFile is a
 * quick text check for the niktoscan opening tag. LoadXMLFile strips the DOCTYPE and niktoscan
 * opening tags with regular expressions, then walks what is left as an XML fragment. It keeps the
 * current host from scandetails and builds up each finding's text from its child elements until
 * the item's end tag writes a row. Progress goes out through NmapParsingEvent, whose handler can
 * ask to stop through its ref flag. LoadXMLFile_bak runs the same cleanup but only prints what it
 * reads to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace NessusFilter
{
	class NiktoParser
	{
		/// <summary>
		/// The handler receives the sender, a progress percentage from 0 to 100, and a flag it can
		/// set to true to ask LoadXMLFile to stop.
		/// </summary>
		public delegate void NmapParsingHandler(object sender, int i, ref bool bCancel);
		public event NmapParsingHandler NmapParsingEvent = null;
		private String pluginID_start = "300000";
		private String pluginName = "Nikto Vulnerability Scan";

		public NiktoParser()
		{
		}

	    // Checks if the XML file contains a Nikto report from which the issues can be loaded
	    public bool isNiktoXMLFile(String XMLFilePath)
	    {
	        // The whole file is read as text, so a missing or unreadable path throws here rather
	        // than returning false; the test is a plain substring match, not an XML parse.
	        string fileAsString = File.ReadAllText(XMLFilePath);

	        if (fileAsString.Contains(@"<niktoscan hoststest="))
	            return true;
	        return false;
	    }


		/// <summary>
		/// Appends one row per Nikto item to dTableReportItem, which must already have the HostIP,
		/// Port, Service, HostName, description, solution, risk_factor, severity, PluginID,
		/// pluginName and plugin_output columns. Errors are written to the console instead of being
		/// thrown to the caller. Progress events fire only when both worker and a NmapParsingEvent
		/// handler are present.
		/// </summary>
		public void LoadXMLFile(String filePath, DataTable dTableReportItem, DataTable hostsStatistics_table, BackgroundWorker worker, List<string> options)
		{
            try
            {
                // A missing file returns at once, before any progress event is raised.
                if (!System.IO.File.Exists(filePath))
                    return;
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to read file: {0}", e.ToString());
            }


            // This is a fixed estimate, not a count taken from the file. With 10, the third item
            // reports 30 percent, and from the tenth item on, progress holds at 99 until the final
            // 100 after the loop.
            int reportItemsCount = 10; //Number of XML Elements. Used for progress bar !
			int readReportItemsCount = 0;
			int progress = 0;

			try
			{
                string fileContents = File.ReadAllText(filePath);

                // Add Mandatory parameters to Nikto file content to enable Document to be read as XML !
                int nxmlstart = fileContents.IndexOf("<!DOCTYPE niktoscan SYSTEM \"/var/lib/nikto/docs/nikto.dtd\">");
                int nxmlend = fileContents.IndexOf("nxmlversion=\"1.2\">") + "nxmlversion=\"1.2\">".Length;

                // remove DTD, since we cannot access external DTD and it is not necessary to read report
                if (nxmlstart >= 0 && nxmlend > nxmlstart)
                    fileContents.Remove(nxmlstart, nxmlend - nxmlstart);

                // The non-greedy patterns stop at the first closing angle bracket, so only the
                // DOCTYPE declaration and the niktoscan opening tag with its attributes are
                // removed.
                String cleanedFileContents = Regex.Replace(Regex.Replace(fileContents, @"<!DOCTYPE niktoscan.*?>", ""), @"<niktoscan.*?>", "");

                // XML Settings to enable Document Fragments to be read !
                XmlReaderSettings settings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept content that no longer has a single
                // root start tag once the niktoscan opening tag is gone.
                settings.ConformanceLevel = ConformanceLevel.Fragment;				

				// These values live across loop passes. The host fields are set for each
				// scandetails, while the finding fields build up over an item's children and are
				// reset after each row is written.
				String host_ip = "N/A";			// HOST IP Address
				String port = "N/A";            // Port Number
				String service = "www";				// Service running on port
                String fqdname = "";                // FQ DName of host server
                String plugin_output = "";			// Plugin output. This is nikto message.
                String risk_factor = "N/A";			// Risk Factors
                String description = "";			// Nikto description
                String severity = "N/A";				// Risk Numbers
				String pluginID = "30000";		// nikto Plugin ID
				String solution = "";				// Recommended solution

				using (XmlReader reader = XmlReader.Create(new StringReader(cleanedFileContents), settings))
				{
					while (reader.Read())
					{
						try
						{
							// reader.Name matches both start and end tags, and the attribute-count
							// tests below depend on that to tell them apart.
							switch (reader.Name)
                            {
							    case "scandetails":
                                    Console.WriteLine("ScanDetails : " + reader.GetAttribute("targetip") + "-" + reader.GetAttribute("targethostname") + "-" + reader.GetAttribute("targetport") + "-" + reader.GetAttribute("targetbanner") + "-" + reader.GetAttribute("starttime") + "-"
                                                                           + reader.GetAttribute("sitename") + "-" + reader.GetAttribute("siteip") + "-" + reader.GetAttribute("hostheader") + "-" + reader.GetAttribute("errors") + "-" + reader.GetAttribute("checks"));
                                    // The start tag carries the target attributes, but the end tag
                                    // has none. Leaving a scandetails block therefore resets host,
                                    // port and name to N/A, and the host check then rejects later
                                    // items until the next scandetails.
                                    if (reader.AttributeCount > 0)
                                    {
                                        host_ip = reader.GetAttribute("targetip");
                                        fqdname = reader.GetAttribute("targethostname");
                                        port = reader.GetAttribute("targetport");
                                    }
                                    else
                                    {                                      
                                        host_ip = "N/A";
                                        port = "N/A";
                                        fqdname = "N/A";
                                    }                                        
    							    break;

							    case "item":
                                    Console.WriteLine("Item : " + reader.GetAttribute("id") + "-" + reader.GetAttribute("osvdbid") + "-" + reader.GetAttribute("osvdblink") + "-" + reader.GetAttribute("method"));
                                    // On an item's start tag, its id is stored and the OSVDB link
                                    // and HTTP method are appended. The matching end tag has no
                                    // attributes, so it takes the else branch and writes the row.
                                    if (reader.AttributeCount > 0)
                                    {
                                        pluginID = reader.GetAttribute("id"); // "id"
                                        solution = solution + "OSVDB link: " + reader.GetAttribute("osvdblink") + System.Environment.NewLine;
        								String Method = reader.GetAttribute("method");
                                        plugin_output = plugin_output + "Method: " + Method + System.Environment.NewLine;
                                    }
                                    else
                                    {
                                        // add Nikto description and detail as part of the report information
                                        DataRow row2 = dTableReportItem.NewRow();
                                        row2["HostIP"] = host_ip;
                                        row2["Port"] = port;
                                        row2["Service"] = service;
                                        row2["HostName"] = fqdname;
                                        // The gathered description text is used twice: with a
                                        // "Nikto - " prefix as the description, and unchanged as
                                        // the plugin name.
                                        row2["description"] = "Nikto - " + description;
                                        row2["solution"] = solution;
                                        row2["risk_factor"] = risk_factor;
                                        row2["severity"] = severity;
                                        row2["PluginID"] = pluginID;
                                        row2["pluginName"] = description;
                                        row2["plugin_output"] = plugin_output;

                                        // A row is added only when the ID does not contain the
                                        // #ID# marker and a host IP is known. A rejected item's
                                        // gathered text is still cleared by the reset below.
                                        if (!pluginID.Contains("#ID#") && !host_ip.Equals("N/A") && !host_ip.Equals("") && dTableReportItem.Rows.IndexOf(row2) < 0)
                                            dTableReportItem.Rows.Add(row2);
                                        row2 = null;

                                        // reset attribute values 
                                        pluginID = "30000";
                                        // Only the finding fields are reset; host_ip, port and
                                        // fqdname carry over to the next item in the same
                                        // scandetails.
                                        service = "www";
                                        description = "";
                                        risk_factor = "N/A";
                                        plugin_output = "";
                                        severity = "N/A";
                                        solution = "";

                                        //do events
                                        readReportItemsCount++;
                                        if (worker != null && NmapParsingEvent != null)
                                        {
                                            if (reportItemsCount > 0)
                                            {
                                                bool canceled = false;
                                                // This is an integer percentage of the fixed
                                                // estimate; for example, 4 items read out of 10
                                                // gives 40. An event is raised only when this value
                                                // is greater than the last one reported.
                                                int newProgress = ((100 * readReportItemsCount) / reportItemsCount);

                                                if (newProgress > progress)
                                                {
                                                    // The cap at 99 keeps 100 for after the whole file
                                                    // is read. Past the estimate, each further item
                                                    // sends 99 again, because the raw value (for example
                                                    // 110 for the eleventh item) is still greater than
                                                    // 99.
                                                    if (newProgress < 100)
                                                        progress = newProgress;
                                                    else
                                                        progress = 99;

                                                    NmapParsingEvent(this, progress, ref canceled);
                                                }

                                                // A handler asks for an abort by setting canceled to
                                                // true, and that request is signalled by throwing.
                                                if (canceled)
                                                    throw new Exception("Loading aborted by user");

                                            }
                                        }
                                    }

								    break;
							
							    case "description":
                                    // ReadString returns the element's text content; the length
                                    // check means an empty element adds nothing to the
                                    // description.
                                    String tmpStr = reader.ReadString();
                                    if (tmpStr.Length > 0)
                                        description = description + tmpStr;
								    break;

            				    case "uri":
                                    // Each URI, name link and IP link is appended on its own
                                    // labelled line, so an item with several of them keeps all of
                                    // them in plugin_output.
                                    String tmpStr1 = reader.ReadString();
                                    if (tmpStr1.Length > 0)
                                        plugin_output = plugin_output + System.Environment.NewLine + "URI:" + tmpStr1 + System.Environment.NewLine;
                                    
                                    break;

                                case "namelink":
                                    String tmpStr2 = reader.ReadString();
                                    if (tmpStr2.Length > 0)
                                        plugin_output = plugin_output + System.Environment.NewLine + "Namelink:" + tmpStr2 + System.Environment.NewLine;
                                    break;

							    case "iplink":
                                    String tmpStr3 = reader.ReadString();
                                    if (tmpStr3.Length > 0)
                                        plugin_output = plugin_output + System.Environment.NewLine + "Iplink :" + tmpStr3 + System.Environment.NewLine;
                                    break;
							
							    default:
								    break;

							}
						}
						catch (Exception e2)
						{
							// A failure on one node is printed, and the loop goes on to the next
							// node.
							Console.WriteLine(e2);
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
			}

			//do events
			if (worker != null && NmapParsingEvent != null && reportItemsCount > 0)
			{
				bool canceled2 = false;
				// The final 100 percent is sent once parsing ends, whether or not any rows were
				// added, and a half-second pause follows it.
				NmapParsingEvent(this, 100, ref canceled2);
				Thread.Sleep(500);
			}

			return;
		}


		/// <summary>
		/// A diagnostic variant that applies the same text cleanup and prints each recognized
		/// element's attributes or text to the console. It writes no rows and returns false on
		/// every path.
		/// </summary>
		public bool LoadXMLFile_bak(String XMLFilePath)
		{
			/*
			 * This method was added to handle raw files Nikto XML output files.
			 * The Nikto parser had some issues reading the files. Added method to debug the file for issues.
			 * */
			try
			{
				String fileContents = File.ReadAllText(XMLFilePath);
				int nxmlstart = fileContents.IndexOf("<!DOCTYPE niktoscan SYSTEM \"/var/lib/nikto/docs/nikto.dtd\">");
				int nxmlend = fileContents.IndexOf("nxmlversion=\"1.2\">") + "nxmlversion=\"1.2\">".Length;
				if (nxmlstart >= 0 && nxmlend > nxmlstart)
					fileContents.Remove(nxmlstart, nxmlend - nxmlstart);

                // The same two non-greedy replacements as in LoadXMLFile remove the DOCTYPE and
                // the niktoscan opening tag before fragment parsing.
                String cleanedFileContents = Regex.Replace(Regex.Replace(fileContents, @"<!DOCTYPE niktoscan.*?>", ""), @"<niktoscan.*?>", "");

				XmlReaderSettings settings = new XmlReaderSettings();
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				using (XmlReader reader = XmlReader.Create(new StringReader(cleanedFileContents), settings))
				{
					while (reader.Read())
					{
						try
						{
							switch (reader.Name)
							{
                                case "scandetails":
                                    // Only the start tag's attributes print values; an end tag
                                    // prints empty fields joined by dashes.
                                    Console.WriteLine("ScanDetails : " + reader.GetAttribute("targetip") + "-" + reader.GetAttribute("targethostname") + "-" + reader.GetAttribute("targetport") + "-" + reader.GetAttribute("targetbanner") + "-" + reader.GetAttribute("starttime") + "-"
                                                                       + reader.GetAttribute("sitename") + "-" + reader.GetAttribute("siteip") + "-" + reader.GetAttribute("hostheader") + "-" + reader.GetAttribute("errors") + "-" + reader.GetAttribute("checks"));
                                    break;

                                case "item":
                                    Console.WriteLine("Item : " + reader.GetAttribute("id") + "-" + reader.GetAttribute("osvdbid") + "-" + reader.GetAttribute("osvdblink") + "-" + reader.GetAttribute("method"));
                                    break;

                                case "description":
                                    Console.WriteLine("Description : " + reader.ReadString());
                                    break;

                                case "url":
                                    Console.WriteLine("uri : " + reader.ReadString());
                                    break;

                                case "namelink":
                                    Console.WriteLine("namelink : " + reader.ReadString());
                                    break;

                                case "iplink":
                                    Console.WriteLine("iplink : " + reader.ReadString());
                                    break;
								default:
									break;

							}
						}
						catch (Exception e2)
						{
							Console.WriteLine(e2);
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
			}
			return false;
		}

    }
}
