using System;
using System.Data;
using System.IO;

namespace NessusFilter
{
    /// <summary>
    /// Reads the user plugin description files (*.np in the plugins folder) into a table with
    /// one row per file. Each file holds "key = value" lines; the keys pluginFor and
    /// viewer_pluginName fill the columns of the same name.
    /// </summary>
    class GetPlugins
    {
        public DataTable GetPluginsFromDirectory(string dir, string pattern)
        {
            DataTable plugins = new DataTable();
            plugins.Columns.Add("pluginFor");
            plugins.Columns.Add("viewer_pluginName");

            // A missing folder simply means no plugins.
            if (!Directory.Exists(dir))
                return plugins;

            foreach (string file in Directory.GetFiles(dir, pattern))
            {
                DataRow row = plugins.NewRow();
                foreach (string line in File.ReadAllLines(file))
                {
                    string trimmedLine = line.Trim();
                    // Comment lines start with "//" or "#". Only the first '=' splits, so values
                    // may hold further '=' signs.
                    if (trimmedLine.StartsWith("//") || trimmedLine.StartsWith("#") || !trimmedLine.Contains("="))
                        continue;

                    string key = trimmedLine.Remove(trimmedLine.IndexOf('=')).Trim();
                    string value = trimmedLine.Substring(trimmedLine.IndexOf('=') + 1).Trim();
                    // Unknown keys are ignored.
                    if (plugins.Columns.Contains(key))
                    {
                        row[key] = value;
                    }
                }
                plugins.Rows.Add(row);
            }
            return plugins;
        }
    }
}
