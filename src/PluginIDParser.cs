using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;


namespace NessusFilter
{
    /// <summary>
    /// Loads link rules from the regex config file into a table and turns scan plugin output into
    /// links by filling each rule's Result template with regex groups, %ip% and %port%.
    /// </summary>
    class PluginIDParser
    {

        // Config file section and option delimiters
        string[] sectionDelimiterString = new string[] { "[section]" };
        string optionValueSeparatorString = "=";

        string userAppNessusViewerSubDirectoryName = Properties.Settings.Default.UserApplicationSubdirectory;
        string config_PluginsParserRegexpFileName = Properties.Settings.Default.PluginsParserRegexp_ConfigFileName;
       
        DataTable pluginIDParser_dTable = new DataTable();
        
        // All plugin ID of all lines of each sections in "PluginsParserRegexp.ini"
        List<string> allPluginsIDConditions = new List<string>();
        string[] links_dTable_columnsName = { "Title", "LinkType", "PluginIDConditions", "PluginIDRegexpParser", "ResultLink", "ApplyRegexOnAllText", "ApplyRegexSingleline", "MultipleMatchesAllowedOnSameText", "PluginIDtest" };

        // All plugin from Nessus + other(e.g: EyeWitness)
        string allPluginIDByComma = "*,*";


        #region Constructors
        /// <summary>
        ///  Will Go to NessieViewer installation path to take "PluginsParserRegexp.ini"
        ///  Or
        ///  Will try to take "PluginsParserRegexp.ini" from 
        ///  C:\Users\UserName\AppData\Roaming\NessieViewer
        ///  
        /// </summary>
        public PluginIDParser()
        {
            // Columns must exist before rows are read from the config file.
            AddDataTableColumns();

            
            // Try to read config file in NessieViewer install path folder
            string configFilePath = Path.Combine(Application.StartupPath, 
                config_PluginsParserRegexpFileName);
          
            // The install folder file wins; the per-user application data file is read only when
            // the install folder has none.
            if (File.Exists(configFilePath))
            {
                if (File.Exists(configFilePath))
                {
                    AddRowsFromFile(configFilePath);
                }
            }
            else
            {
                // Try to read config file in application data
                configFilePath = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        userAppNessusViewerSubDirectoryName),
                     config_PluginsParserRegexpFileName);
                if (File.Exists(configFilePath))
                {
                    AddRowsFromFile(configFilePath);
                }
            }

            // Rebuilds the plugin ID list that the parse methods check before doing any work, so
            // it must run after the rules are loaded.
            GetAllParsablePluginsID();
         }


        /// <summary>
         ///  Will Go to NessieViewer installation path to take "PluginsParserRegexp.ini"
         ///  Or
         ///  Will try to take "PluginsParserRegexp.ini" from 
         ///  C:\Users\UserName\AppData\Roaming\NessieViewer
        /// </summary>
        /// <param name="allExistingPluginsID">All plugins ID with comma
        ///('*' in  'Plugin ID')</param>
        public PluginIDParser(string allExistingPluginsID)
        {
            AddDataTableColumns();

            // Set before loading so that "Plugin ID = *" rules expand to this list.
            allPluginIDByComma = allExistingPluginsID;
            // Try to read config file in NessieViewer install path folder
            string configFilePath = Path.Combine(Application.StartupPath, 
                config_PluginsParserRegexpFileName);
          
            if (File.Exists(configFilePath))
            {
                if (File.Exists(configFilePath))
                {
                    AddRowsFromFile(configFilePath);
                }
            }
            else
            {
                // Try to read config file in application data
                configFilePath = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        userAppNessusViewerSubDirectoryName),
                     config_PluginsParserRegexpFileName);
                if (File.Exists(configFilePath))
                {
                    AddRowsFromFile(configFilePath);
                }
            }
    
            GetAllParsablePluginsID();
        }
        #endregion


        #region Methods


        private void AddDataTableColumns()
        {
            foreach (string columnName in links_dTable_columnsName)
            {
                if (!this.pluginIDParser_dTable.Columns.Contains(columnName))
                {
                  this.pluginIDParser_dTable.Columns.Add(columnName.ToString());  
                }
                
            }
        }

        /// <summary>
        /// Add all lines  in file to datatable.
        /// </summary>
        /// <param name="filePath"></param>
        private void AddRowsFromFile(string filePath)
        {
            char[] newLines = new char[] { '\r', '\n' };

            try
            {
                // Add all lines of the config file
                if (File.Exists(filePath))
                {
                    string rawConfigFileContent = File.ReadAllText(filePath);

                    // Clear rows before add all rows from file
                    pluginIDParser_dTable.Rows.Clear();

                    // We foreach each regexp links parsing section.
                    string[] configFileLines = rawConfigFileContent.Split(sectionDelimiterString,
                       StringSplitOptions.RemoveEmptyEntries);

                    // We foreach each section of config file.
                    foreach (string line in configFileLines)
                    {
                        // Don't read sections starting with '#'
                        if (line.StartsWith("#"))
                        {
                            // do nothing
                        }
                        else
                        {
                            DataRow row = pluginIDParser_dTable.NewRow();

                            // Split config options line.
                            string[] optionsLines = line.Split(newLines,
                                StringSplitOptions.RemoveEmptyEntries);

                            // Foreach line config file and set our personnal value
                            foreach (string options in optionsLines)
                            {
                                // Don't read commented line
                                if (!options.StartsWith("//"))
                                {
                                    string optionString = "";
                                    string valueString = "";

                                    // Only the first '=' splits, so values such as regexes or URLs
                                    // may hold further '=' signs.
                                    if(options.Contains(optionValueSeparatorString))
                                    {
                                        optionString = options.Remove(options.IndexOf(optionValueSeparatorString));
                                        optionString=optionString.Trim();
                                        valueString = options.Substring(options.IndexOf(optionValueSeparatorString) + 1);
                                        valueString = valueString.Trim();

                                        switch (optionString)
                                        {
                                            case "Plugin ID test":
                                                row["PluginIDtest"] = valueString;
                                                break;

                                            case "Plugin ID":
                                                // Supporting asterisk char
                                                // This means that it concern all plugin ids
                                                if(valueString=="*")
                                                {
                                                    row["PluginIDConditions"] = allPluginIDByComma;
                                                }
                                                else
                                                {
                                                    row["PluginIDConditions"] = valueString;
                                                }
                                                break;

                                            case "Regex":
                                                row["PluginIDRegexpParser"] = valueString;
                                                break;

                                            case "ApplyRegexOnAllText":
                                                row["ApplyRegexOnAllText"] = valueString;
                                                break;

                                            case "ApplyRegexSingleline":
                                                row["ApplyRegexSingleline"] = valueString;
                                                break;

                                            case "Result":
                                                row["ResultLink"] = valueString;
                                                break;

                                            case "Title":
                                                row["Title"] = valueString;
                                                break;

                                            case "MultipleMatchesAllowedOnSameText":
                                                row["MultipleMatchesAllowedOnSameText"] = valueString;
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                            }



                            // In some cases 'LinkType' is not given by user with 'Result'
                            // We do it manually
                            if (row["ResultLink"].ToString().Length > 0 
                                && row["ResultLink"].ToString().Contains("://")
                                && (row["ResultLink"].ToString().IndexOf("://") + 3) < row["ResultLink"].ToString().Length)
                            {
                                row["LinkType"] = row["ResultLink"].ToString().Remove(row["ResultLink"].ToString().IndexOf("://") + 3);
                            }

                            // Sections without Title, Plugin ID, Regex or Result are dropped.
                            if (row["Title"].ToString().Length>0 &&
                                row["PluginIDConditions"].ToString().Length>0 &&
                                row["PluginIDRegexpParser"].ToString().Length>0 &&
                                row["ResultLink"].ToString().Length>0 )
                            {
                                
                                // We check if there is no same row
                                if (pluginIDParser_dTable.Rows.IndexOf(row) < 0)
                                {
                                    // Add the row in our datatable
                                    pluginIDParser_dTable.Rows.Add(row);
                                }
                                
                                pluginIDParser_dTable.AcceptChanges();
                            }
                            
                        }
                    }

               

                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }





        /// <summary>
        /// Retrieve all Plugins Title we can parse
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllTitles()
        {
            List<string> allTitles = new List<string>();

            IEnumerable<string> ie = pluginIDParser_dTable.AsEnumerable().
                Where(p => p.Field<object>("Title") != null).
                Select(p => p.Field<object>("Title").ToString()).Distinct();

            if (ie != null)
            {
                allTitles.AddRange(ie.ToArray());
            }

            return allTitles;
        }


        /// <summary>
        /// Retrieve all Plugins ID supported for a specified title
        /// </summary>
        /// <param name="title"></param>
        public List<string> GetAllParsablePluginsIDFromTitle(string title)
        {
            List<string> allPluginID = new List<string>();

            IEnumerable<string> ie = pluginIDParser_dTable.AsEnumerable().
                Where(p => p.Field<object>("Title") != null && p.Field<object>("Title").ToString().Equals(title)).
                Select(p => p.Field<object>("PluginIDConditions").ToString()).Distinct();
            
            if (ie != null)
            {
                foreach (string s in ie.ToArray())
                {
                    foreach (string pluginID in s.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (!allPluginID.Contains(pluginID))
                        {
                            allPluginID.Add(pluginID);
                        }
                    }
                }
            }

            return allPluginID;
        }

        /// <summary>
        /// Retrieve all titles supported for especified pluginID
        /// </summary>
        /// <param name="pluginID"></param>
        public List<string> GetTitlesFromPluginID(string pluginID)
        {
            List<string> allTitles = new List<string>();

            // The ID list is split, so "10" matches only an exact entry.
            IEnumerable<string> ie = pluginIDParser_dTable.AsEnumerable().
                Where(p => p.Field<object>("PluginIDConditions").ToString().Split(new char[]{','}).Contains(pluginID) &&
                        p.Field<object>("Title") != null).
                Select(p => p.Field<object>("Title").ToString()).Distinct();

            if (ie != null)
            {
                allTitles.AddRange(ie.ToArray());
            }

            return allTitles;
        }

        /// <summary>
        /// Get all plugins ID from 'Plugin ID' column
        /// Separate with comma for multiple use
        ///</summary>
        /// <returns></returns>
        public List<string> GetAllParsablePluginsID()
        {
            allPluginsIDConditions.Clear();
         
            foreach (DataRow row in pluginIDParser_dTable.Rows)
            {
               
                foreach (string id in ((DataRow)row)["PluginIDConditions"].ToString().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                {
                    if( id.Length>0 && !allPluginsIDConditions.Contains(id))
                    {
                        allPluginsIDConditions.Add(id);
                    }
                }
            }

            return allPluginsIDConditions;
        }


        /// <summary>
        ///  Parsing pluginID content with the regexps of the given title
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="pluginID"></param>
        /// <param name="pluginOutput"></param>
        /// <returns></returns>
        public List<string> ParserPluginsIDWithRegexpFromTitleAndPluginID(string title, string ip, string port,
            string pluginID, string pluginOutput)
        {
            List<string> allLinks = new List<string>();

            ManageLinks manageLinks = new ManageLinks();
            manageLinks.GetAllLinkStart();

            // Exit function if plugin hasn't able to parse by Regex
            if (!allPluginsIDConditions.Contains(pluginID))
                return null;


            foreach (DataRow row in pluginIDParser_dTable.Rows)
            {
                // We find in every row of configfile if pluginID repsent in the file
                // We find every row if the title match the actual vulnerability title
                if (row["PluginIDConditions"].ToString().Split(',').Contains(pluginID) && 
                    row["Title"].ToString().Equals(title))
                {
                    try
                    {
                        // We apply regexp and get matches
                        ArrayList allMatches = new ArrayList();
                        
                        // Apply regex on all text, newlines characters are not matched by whildcard
                        if (row["ApplyRegexOnAllText"].ToString().Equals("true"))
                        {
                            allMatches = parsePluginOutputWithRegexpAppliedOnAllText(pluginOutput, row["PluginIDRegexpParser"].ToString());

                        }
                        // Apply regex on all text, newlines characters are matched by whilecard(singleline option)
                        else if (row["ApplyRegexSingleline"].ToString().Equals("true"))
                        {

                            allMatches = parsePluginOutputWithRegexpSingleLineOption(pluginOutput, row["PluginIDRegexpParser"].ToString());

                        }
                        // Apply same regex on the same text many times
                        // Useful for SMB sid parsing for example
                        else if (row["MultipleMatchesAllowedOnSameText"].ToString().Equals("true"))
                        {

                            allMatches = parsePluginOutputWithRegexpMultipleMatchesAllowedOnSameText(pluginOutput, row["PluginIDRegexpParser"].ToString());

                        }
                        else // By default
                        {
                            allMatches = parsePluginOutputWithRegexp(pluginOutput, row["PluginIDRegexpParser"].ToString());
                        }


                        // We build url with $n
                        List<string> allOfOneSortOfLinks = MakeLinksFromMultipleMatches("", ip, port, row["ResultLink"].ToString(), allMatches);

                        if (allOfOneSortOfLinks != null && allOfOneSortOfLinks.Count > 0)
                        {
                            allLinks.AddRange(allOfOneSortOfLinks.Distinct().ToArray());
                        }
                        
                    }
                    catch (Exception e)
                    {
                        // Rethrowing this way resets the stack trace; a bad regex surfaces as an
                        // Exception with the message "Bad regex".
                        throw e;
                    }
                }
            }

            return allLinks;
        }

        /// <summary>
        /// Parsing for Nessus Scan a file and transform all detected vulnerabilities 
        /// into website directories, files, or a specific attack
        /// </summary>
        /// <param name="linkTypeToMake">Requested link type</param>
        /// <param name="ip">Scan result host ipv4 or hostname</param>
        /// <param name="port">Scan result port </param>
        /// <param name="pluginID">Scan result plugin ID</param>
        /// <param name="pluginOutput">Scan result plugin output </param>
        /// <returns></returns>
        public List<string> ParserPluginsIDWithRegexp(string linkTypeToMake, string ip, string port, string pluginID, string pluginOutput)
        {
            List<string> allLinks = new List<string>();

            ManageLinks manageLinks = new ManageLinks();
           manageLinks.GetAllLinkStart();

            // Exit function if plugin hasn't able to parse by Regex
            if (!allPluginsIDConditions.Contains(pluginID))
                return null;


            foreach (DataRow row in pluginIDParser_dTable.Rows)
            {
                // We find on every row of configfile if pluginID parsed represent in the file of something in config
                if (row["PluginIDConditions"].ToString().Split(',').Contains(pluginID))
                {

                    // We apply regexp and get matches
                    ArrayList allMatches = new ArrayList();
                    allMatches = parsePluginOutputWithRegexp(pluginOutput, row["PluginIDRegexpParser"].ToString());

                    // We build url with $n
                    List<string> allOfOneSortOfLinks = MakeLinksFromMultipleMatches(
                        "", ip, 
                        port, row["ResultLink"].ToString(), 
                        allMatches);

                    if (allOfOneSortOfLinks != null && allOfOneSortOfLinks.Count > 0)
                    {
                        allLinks.AddRange(allOfOneSortOfLinks.Distinct().ToArray());
                    }
                }
            }

            return allLinks;
        }

    
        /// <summary>
        /// Parsing auto for each link defined on config file
        /// </summary>
        /// <param name="linkTypeToMake"> Link type wanted by user</param>
        /// <param name="ip">IP from Scan result</param>
        /// <param name="port">Port detailed  from PluginID section of a scan result</param>
        /// <param name="pluginID">Scan result plugin ID</param>
        /// <param name="pluginOutput">Scan result plugin output </param>
        /// <returns></returns>
        public List<string> GetLinksFromPluginIDOutput(string linkTypeToMake, string ip, string port,
           string pluginID, string pluginOutput)
        {
            List<string> allLinks = new List<string>();


            ManageLinks manageLinks = new ManageLinks();
            ArrayList allLinkTypeUsable = manageLinks.GetAllLinkStart();

            // Exit function if plugin hasn't able to parse by Regex
            if (!allPluginsIDConditions.Contains(pluginID))
                return null;


            foreach (DataRow row in pluginIDParser_dTable.Rows)
            {
                // We find on every row of configfile if pluginID parsed represent in the file of something in config
                // We find every row if the link type is the type wanted
                if (row["PluginIDConditions"].ToString().Split(',').Contains(pluginID) &&
                    row["LinkType"].ToString().Equals(linkTypeToMake) &&
                    allLinkTypeUsable.Contains(row["LinkType"].ToString()))

                {

                    // We Apply regexp
                    ArrayList allMatches = new ArrayList();
                    allMatches = parsePluginOutputWithRegexp(pluginOutput, row["PluginIDRegexpParser"].ToString());

                    // We build url with $n
                    List<string> allOfOneSortOfLinks = MakeLinksFromMultipleMatches(row["LinkType"].ToString(),
                        ip, port, row["ResultLink"].ToString(), allMatches);

                    if (allOfOneSortOfLinks != null && allOfOneSortOfLinks.Count > 0)
                    {
                        allLinks.AddRange(allOfOneSortOfLinks.Distinct().ToArray());
                    }
                }
            }

            return allLinks;
        }

        /// <summary>
        /// Builds one link per match and drops duplicates while keeping the first-seen order.
        /// </summary>
        private List<string> MakeLinksFromMultipleMatches(string linkType, string ip,
            string port, string resultLink, ArrayList listsOfMatches)
        {
            List<string> allMatches = new List<string>();
            string link = "";

            // Foreach Pattern group found by Regex
            // Specific link start for url can be built (http or https) with http or could be https:// (https)
            foreach (Match match in listsOfMatches)
            {
                link = resultLink;



                // Replace ip and port
                link = link.Replace("%ip%", ip).Replace("%port%", port);

                // Groups are replaced from the highest number down, so "$10" is replaced before
                // "$1" could take its first digits.
                for (int i = match.Groups.Count - 1; i >= 0; i--)
                {
                    link = link.Replace("$" + i.ToString(),
                        match.Groups[i].ToString());
                }

                if (!allMatches.Contains(link))
                {
                    allMatches.Add(link);
                }
                link = "";
            }
            return allMatches;
        }

        /// <summary>
        /// The regex is tried on each non-empty line and only the first match per line is kept.
        /// </summary>
        private ArrayList parsePluginOutputWithRegexp(string  pluginOutput, string regexToApplyOnEachLine)
        {

            ArrayList allMatches = new ArrayList();


            char[] newLines = new char[] { '\r', '\n' };

            try
            {
                foreach (string pluginOutputLine in pluginOutput.Split(newLines, StringSplitOptions.RemoveEmptyEntries))
                {
                    Match match = Regex.Match(pluginOutputLine, regexToApplyOnEachLine);
                    if (match.Success)
                    {
                        allMatches.Add(match);
                    }
                }
            }
            catch (Exception)
            {
                // Regex syntax errors and timeouts are reported only as "Bad regex", without the
                // pattern.
                throw new Exception("Bad regex");
            }

            return allMatches;
        }

        /// <summary>
        /// Apply regular espression once on the whole text.
        /// </summary>
        /// <param name="pluginOutput"></param>
        /// <param name="regexToApplyOnAllText"></param>
        /// <returns></returns>
        private ArrayList parsePluginOutputWithRegexpAppliedOnAllText(string pluginOutput, string regexToApplyOnAllText)
        {

            ArrayList allMatches = new ArrayList();

            try
            {
                Match match = Regex.Match(pluginOutput, regexToApplyOnAllText);
                if (match.Success)
                {
                    allMatches.Add(match);
                }
            }
            catch (Exception)
            {
                throw new Exception("Bad regex");
            }

            return allMatches;
        }




        private ArrayList parsePluginOutputWithRegexpSingleLineOption(string pluginOutput, string regexToApplyOnAllText)
        {
            ArrayList allMatches = new ArrayList();

            try
            {
                // Singleline lets '.' also match newlines, so one match can span several lines.
                Match match = Regex.Match(pluginOutput, regexToApplyOnAllText, RegexOptions.Singleline);
               
                if (match.Success)
                {
                    allMatches.Add(match);
                }
            }
            catch (Exception)
            {
                throw new Exception("Bad regex");
            }

            return allMatches;
        }

        private ArrayList parsePluginOutputWithRegexpMultipleMatchesAllowedOnSameText(string pluginOutput, string regexToApplyOnAllText)
        {
            ArrayList allMatches = new ArrayList();

            try
            {
                // Every non-overlapping match in the whole output is kept, giving one link per
                // match.
                MatchCollection matches = Regex.Matches(pluginOutput, regexToApplyOnAllText);
                
                foreach (Match match in matches)
                {
                    if (match.Success)
                    {
                        allMatches.Add(match);
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("Bad regex");
            }

            return allMatches;
        }
        #endregion
    }
}
