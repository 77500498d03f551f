using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Runs a regular expression on a text and lists its matches.
    /// </summary>
    public partial class OutputParserWindow : Form
    {
        public OutputParserWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes one line per match. When the expression has groups, the line holds the values
        /// of the groups separated by " | " instead of the whole match.
        /// </summary>
        private void buttonParse_Click(object sender, EventArgs e)
        {
            Regex regex;
            try
            {
                regex = new Regex(textBox_Regex.Text);
            }
            catch (ArgumentException ex)
            {
                textBox_Results.Text = "Invalid regular expression: " + ex.Message;
                return;
            }
            MatchCollection matches = regex.Matches(textBox_Text.Text);
            if (matches.Count == 0)
            {
                textBox_Results.Text = "No match";
                return;
            }
            StringBuilder results = new StringBuilder();
            foreach (Match match in matches)
            {
                if (match.Groups.Count > 1)
                {
                    string[] groupValues = new string[match.Groups.Count - 1];
                    for (int i = 1; i < match.Groups.Count; i++)
                    {
                        groupValues[i - 1] = match.Groups[i].Value;
                    }
                    results.Append(String.Join(" | ", groupValues));
                }
                else
                {
                    results.Append(match.Value);
                }
                // TextBox breaks lines only on "\r\n".
                results.Append("\r\n");
            }
            textBox_Results.Text = results.ToString();
        }
    }
}
