using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace NessusFilter
{
    /// <summary>
    /// Loads an XML file into a DataSet and shows one of its tables at a time.
    /// </summary>
    public partial class DisplayXML : Form
    {
        private DataSet xmlDataSet;

        public DisplayXML()
        {
            InitializeComponent();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Xml.ShowDialog() == DialogResult.OK)
            {
                loadXmlFile(openFileDialog_Xml.FileName);
            }
        }

        /// <summary>
        /// Reads the file into a DataSet, lists its tables and shows the first one. On failure the
        /// view is emptied and the error is shown in the status label.
        /// </summary>
        internal void loadXmlFile(string path)
        {
            xmlDataSet = null;
            comboBox_Tables.Items.Clear();
            dataGridView_Xml.DataSource = null;
            DataSet dataSet = new DataSet();
            try
            {
                dataSet.ReadXml(path);
            }
            catch (XmlException ex)
            {
                label_Status.Text = "Not a valid XML file: " + ex.Message;
                return;
            }
            catch (Exception ex)
            {
                // Well-formed XML can still fail to map to tables (for example the same element
                // nested under two parents), and the file itself can fail to open.
                label_Status.Text = "Could not load the file: " + ex.Message;
                return;
            }
            xmlDataSet = dataSet;
            foreach (DataTable table in xmlDataSet.Tables)
            {
                comboBox_Tables.Items.Add(table.TableName);
            }
            label_Status.Text = Path.GetFileName(path) + ": " + xmlDataSet.Tables.Count + " table(s)";
            if (comboBox_Tables.Items.Count > 0)
            {
                comboBox_Tables.SelectedIndex = 0;
            }
        }

        private void comboBox_Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (xmlDataSet != null && comboBox_Tables.SelectedIndex >= 0)
            {
                dataGridView_Xml.DataSource = xmlDataSet.Tables[comboBox_Tables.SelectedIndex];
            }
        }
    }
}
