using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;

namespace NessusFilter
{
    /// <summary>
    /// Loads the results of an OpenVAS (Greenbone) XML report into the findings table, one row
    /// per report/results/result element.
    /// </summary>
    class OpenvasParser
    {
        public OpenvasParser()
        {
        }

        /// <summary>
        /// Appends one row per result to dTableReportItem. The host statistics table, the worker
        /// and the options are not used. A file that is not XML throws, and the caller reports it.
        /// </summary>
        public void LoadXMLFile(String filePath, DataTable dTableReportItem, DataTable hostsStatistics_table, BackgroundWorker worker, List<string> options)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);

            // Only results directly under <results> are findings. A result nested in a
            // <detection> element is a reference to another result, not a finding.
            foreach (XmlNode result in doc.SelectNodes("//results/result"))
            {
                XmlNode host = result.SelectSingleNode("host");
                XmlNode nvt = result.SelectSingleNode("nvt");

                // The host address is the first text node of <host>, before child elements such
                // as <asset> and <hostname>.
                String host_ip = "";
                if (host != null)
                {
                    foreach (XmlNode child in host.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Text)
                        {
                            host_ip = child.Value.Trim();
                            break;
                        }
                    }
                }

                // "80/tcp" gives port "80" and service "tcp". OpenVAS does not name the service,
                // so the transport protocol is used. "general/tcp" and other non-numeric ports
                // give port "0".
                String portText = NodeText(result, "port");
                String port = portText;
                String service = "";
                if (portText.Contains("/"))
                {
                    port = portText.Remove(portText.IndexOf("/"));
                    service = portText.Substring(portText.IndexOf("/") + 1);
                }
                int portNumber;
                if (!int.TryParse(port, out portNumber))
                    port = "0";

                // The program's risk lists know Critical, High, Medium, Low and None, so Log,
                // Debug and any other threat become None.
                String risk_factor = NodeText(result, "threat");
                if (risk_factor != "Critical" && risk_factor != "High" && risk_factor != "Medium" && risk_factor != "Low")
                    risk_factor = "None";

                // Tags are "key=value" pairs separated by '|', e.g. "summary=...|solution=...".
                String synopsis = "";
                String solution = "";
                foreach (String tag in NodeText(nvt, "tags").Split('|'))
                {
                    if (tag.StartsWith("summary="))
                        synopsis = tag.Substring("summary=".Length);
                    else if (tag.StartsWith("solution="))
                        solution = tag.Substring("solution=".Length);
                }

                List<String> cves = new List<String>();
                if (nvt != null)
                {
                    foreach (XmlNode reference in nvt.SelectNodes("refs/ref[@type='cve']"))
                    {
                        cves.Add(reference.Attributes["id"].Value);
                    }
                }

                String description = NodeText(result, "description");

                DataRow row = dTableReportItem.NewRow();
                row["pluginID"] = (nvt != null && nvt.Attributes["oid"] != null) ? nvt.Attributes["oid"].Value : "";
                row["pluginName"] = NodeText(result, "name");
                row["HostIP"] = host_ip;
                row["HostName"] = NodeText(host, "hostname");
                row["Port"] = port;
                row["Service"] = service;
                row["risk_factor"] = risk_factor;
                row["severity"] = NodeText(result, "severity");
                row["cvss_base_score"] = NodeText(nvt, "cvss_base");
                row["cve"] = String.Join(",", cves);
                row["synopsis"] = synopsis;
                row["solution"] = solution;
                row["description"] = description;
                row["plugin_output"] = description;

                if (dTableReportItem.Rows.IndexOf(row) < 0)
                    dTableReportItem.Rows.Add(row);
            }
        }

        // Text of the named child element, or "" when the parent or the child is missing.
        private static String NodeText(XmlNode parent, String childName)
        {
            if (parent == null)
                return "";
            XmlNode child = parent.SelectSingleNode(childName);
            return child != null ? child.InnerText.Trim() : "";
        }
    }
}
