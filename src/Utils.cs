using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Web;

namespace NessusFilter
{
    class Utils
    {
        /// <summary>
        /// Open PluginIDParser UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void regexpWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OutputParserWindow pluginIDRegexpWindow = new OutputParserWindow();
            pluginIDRegexpWindow.Show();
        }
        
      

        /// <summary>
        /// Create new file report with datas
        /// </summary>
        /// <param name="dt">Datatable who contain our files datas</param>
        /// <param name="filePath">New created text file path</param>
        public void WriteDatatableToTextFile(DataTable dt, String filePath)
        {
            // Declared outside the loops because the last column is written after each loop, using
            // the index the loop left behind.
            int i = 0;
            StreamWriter fileExport = null;
            try
            {
                //Create of recreate existing file
                fileExport = new StreamWriter(filePath, false);

                // Columns are separated by " | " with no trailing separator; a table with no
                // columns throws on the Columns[0] write after the loop.
                for (i = 0; i < dt.Columns.Count - 1; i++)
                {
                    fileExport.Write(dt.Columns[i].ColumnName + " | ");
                }

                fileExport.Write(dt.Columns[i].ColumnName);

                fileExport.WriteLine();

                foreach (DataRow row in dt.Rows)
                {
                    Object[] array = row.ItemArray;

                    for (i = 0; i < array.Length - 1; i++)
                    {
                        fileExport.Write(array[i].ToString() + " | ");
                    }

                    fileExport.Write(array[i].ToString());

                    fileExport.WriteLine();
                }

                // On an exception the catch closes the writer; part of the file may already be
                // written.
                fileExport.Close();
            }
            catch (Exception export)
            {
                fileExport?.Close();
                MessageBox.Show("Invalid Operation : \n" + export.ToString(), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
