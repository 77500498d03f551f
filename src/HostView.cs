using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Shows the findings of one host with a summary of its risks, names, patches and ports.
    /// </summary>
    public partial class HostView : Form
    {
        // Same coefficients as listOfIPAndRiskcustomToolStripMenuItem_Click in MainView.3.cs.
        const int RISK_CRITICAL_COEF = 100;
        const int RISK_HIGH_COEF = 50;
        const int RISK_MEDIUM_COEF = 30;
        const int RISK_LOW_COEF = 20;
        const int RISK_NONE_COEF = 5;

        public int riskCriticalCount;
        public int riskHighCount;
        public int riskMediumCount;
        public int riskLowCount;
        public int riskNoneCount;
        public int customRiskCount;
        public string HostNamesListPossible = "";
        public string HostOSPossible = "";
        public string missingWindowsPatches_string = "";
        public string openPortsIdentified_string = "";

        private DataTable hostTable;

        public HostView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the view with a copy of the rows of table whose HostIP is ip.
        /// </summary>
        public void SetDataTable(DataTable table, string ip)
        {
            SetDataTable(table, ip, "", "");
        }

        /// <summary>
        /// Fills the view with a copy of the rows of table whose HostIP is ip; hostName and os are
        /// only shown in the summary.
        /// </summary>
        public void SetDataTable(DataTable table, string ip, string hostName, string os)
        {
            hostTable = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                if (row["HostIP"].ToString() == ip)
                {
                    hostTable.ImportRow(row);
                }
            }
            IEnumerable<DataRow> rows = hostTable.AsEnumerable();

            riskCriticalCount = rows.Count(r => r["risk_factor"].ToString() == "Critical");
            riskHighCount = rows.Count(r => r["risk_factor"].ToString() == "High");
            riskMediumCount = rows.Count(r => r["risk_factor"].ToString() == "Medium");
            riskLowCount = rows.Count(r => r["risk_factor"].ToString() == "Low");
            riskNoneCount = rows.Count(r => r["risk_factor"].ToString() == "None");
            customRiskCount = riskCriticalCount * RISK_CRITICAL_COEF + riskHighCount * RISK_HIGH_COEF + riskMediumCount * RISK_MEDIUM_COEF + riskLowCount * RISK_LOW_COEF + riskNoneCount * RISK_NONE_COEF;

            HostNamesListPossible = joinDistinctLines(rows, "HostName");
            HostOSPossible = joinDistinctLines(rows, "operating-system");
            // Bulletin ids are taken as generatePatchList does: plugin names starting with "MS0" or
            // "MS1", cut to their first 8 characters ("MS08-067: ..." gives "MS08-067").
            missingWindowsPatches_string = String.Join(",", rows.Select(r => r["pluginName"].ToString())
                .Where(s => s.StartsWith("MS0", StringComparison.Ordinal) || s.StartsWith("MS1", StringComparison.Ordinal))
                .Select(s => s.Length > 8 ? s.Substring(0, 8) : s).Distinct());
            openPortsIdentified_string = String.Join(",", rows.Select(r => r["Port"].ToString().Trim()).Where(s => s.Length > 0 && s != "0").Distinct());

            this.Text = ip;
            StringBuilder summary = new StringBuilder();
            summary.AppendLine("IP: " + ip);
            if (!String.IsNullOrEmpty(hostName))
            {
                summary.AppendLine("Host name: " + hostName);
            }
            if (!String.IsNullOrEmpty(os))
            {
                summary.AppendLine("Operating system: " + os);
            }
            summary.AppendLine("Host names identified: " + HostNamesListPossible);
            summary.AppendLine("Possible OS: " + HostOSPossible);
            summary.AppendLine("Custom criticality: " + customRiskCount);
            summary.AppendLine("Critical: " + riskCriticalCount + "  High: " + riskHighCount + "  Medium: " + riskMediumCount + "  Low: " + riskLowCount + "  None: " + riskNoneCount);
            summary.AppendLine("Missing patches: " + missingWindowsPatches_string);
            summary.AppendLine("Open ports: " + openPortsIdentified_string);
            textBox_HostSummary.Text = summary.ToString();
            dataGridView_HostItems.DataSource = hostTable;
        }

        /// <summary>
        /// Joins with ", " the distinct non-empty lines of a column. A value can hold several
        /// lines (an OS report lists one guess per line), so each line counts as its own value.
        /// </summary>
        private static string joinDistinctLines(IEnumerable<DataRow> rows, string column)
        {
            return String.Join(", ", rows
                .SelectMany(r => r[column].ToString().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(s => s.Trim()).Where(s => s.Length > 0).Distinct());
        }
    }
}
