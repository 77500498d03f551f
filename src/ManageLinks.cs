/*
 * Loads link-type definitions from a sectioned text config into a DataTable keyed by link type,
 * answers lookups about those types, and launches the configured program when a link of a known
 * type is clicked. The constructor builds the columns and then reads a single config file,
 * preferring the one beside the executable over the one in the user's application-data folder.
 * Parsing yields one row per section, each with a LinkStart prefix made of the type plus "://",
 * and the query methods and LinkClicked find rows by that type or prefix. LinkClicked splits the
 * clicked link into host, port and path, fills them into the row's program template, optionally
 * opens an SMB connection with chosen credentials, and starts the process, reporting failures as
 * exceptions.
 */
using NessusFilter.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;


namespace NessusFilter
{   
    /// <summary>
    /// Holds the link table for one instance; the constructor fills it and the query methods only
    /// read it, while LinkClicked can also update currentLogin and currentPassword.
    /// </summary>
    class ManageLinks
    {
        /// <summary>
        /// Name of the folder under the roaming application-data directory where the fallback
        /// config file is looked for.
        /// </summary>
        string userAppNessusViewerSubDirectoryName = Properties.Settings.Default.UserApplicationSubdirectory;
        /// <summary>
        /// File name of the config, searched for both beside the executable and in the user folder.
        /// </summary>
        string config_GenerateLinksFileName = Properties.Settings.Default.GenerateLinks_ConfigFileName;
        /// <summary>
        /// Held in an array so it can be passed to the String.Split overload that splits on whole
        /// strings; every "[section]" starts a new link definition.
        /// </summary>
        string[] sectionDelimiterString = { "[section]" };
        /// <summary>
        /// Only the first "=" in a line separates key from value, so values may themselves contain
        /// "=".
        /// </summary>
        string optionValueSeparatorString = "=";
        /// <summary>
        /// Set only when the user enters credentials in the dialog during LinkClicked; otherwise
        /// left empty.
        /// </summary>
        public string currentLogin = "";
        public string currentPassword = "";
        /// <summary>
        /// One row per link type, keyed by LinkType, so a later section with the same type replaces
        /// an earlier one.
        /// </summary>
        public DataTable links_dTable = new DataTable();
        /// <summary>
        /// Added after LinkType by AddDataTableColumns; each becomes a string column whose cells
        /// start as DBNull, which ToString turns into an empty string in the length checks below.
        /// </summary>
        string[] links_dTable_columnsName = {   "LinkStart",
                                                "LinkProgramToExec",
                                                "LinkProgramToExecSchema",
                                                "LinkPluginIDConditions",
                                                "LinkParsePluginOutput",
                                                "LinkPortConditions",
                                                "LinkServiceConditions",
                                                "LinkPluginNameConditions",
                                                "LinkInsertBefore",
                                                "LinkInsertAfter",
                                                "LinkProgramToExecArgumentsBeforeLink",
                                                "LinkPortUseWhenExec",
                                                "LinkUseWindowsStyle",
                                                "LinkRowID",
                                                "LinkConnectToHostWithSmbCredentials"};


        /// <summary>
        /// Columns must exist before any row is parsed. Only one config file is read: if a file
        /// exists beside the executable, the user copy is ignored entirely; if neither exists, the
        /// table stays empty and every lookup returns its empty result.
        /// </summary>
        public ManageLinks() {
            AddDataTableColumns();
            string sharedFolder_ConfigFile_Path = Path.Combine(System.Windows.Forms.Application.StartupPath, config_GenerateLinksFileName);
            if (File.Exists(sharedFolder_ConfigFile_Path))
            {
                if (File.Exists(sharedFolder_ConfigFile_Path)){ AddRowsFromFile(sharedFolder_ConfigFile_Path); }
            }
            else {
                // Fallback location is <ApplicationData>\<subdirectory>\<config file name>.
                string userAppDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), userAppNessusViewerSubDirectoryName);          
                string userAppDir_ConfigFile_Path = Path.Combine(userAppDir, config_GenerateLinksFileName);                
                if (File.Exists(userAppDir_ConfigFile_Path))
                {
                    AddRowsFromFile(userAppDir_ConfigFile_Path);
                }
            }
        }

        /// <summary>
        /// LinkType is the primary key, so the table rejects a second row with the same type, and
        /// Rows.Find and Rows.Contains can look rows up by it; the other columns use the DataTable
        /// default string type.
        /// </summary>
        void AddDataTableColumns() {
            DataColumn linkType_DColumn = new DataColumn();
            linkType_DColumn.DataType = System.Type.GetType("System.String");
            linkType_DColumn.ColumnName = "LinkType";
            links_dTable.Columns.Add(linkType_DColumn);

            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = linkType_DColumn;
            links_dTable.PrimaryKey = PrimaryKeyColumns;

            foreach (string column in links_dTable_columnsName) { 
                links_dTable.Columns.Add(column.ToString());
            } 
        }

        /// <summary>
        /// A section is the text between "[section]" markers and is skipped when its first
        /// character is "#", so the "#" must follow the marker directly, with no newline in
        /// between. Within a section, lines whose trimmed text starts with "//" are ignored, and
        /// lines without "=" or with an unrecognised key are dropped silently. Any exception is
        /// written to the console and stops parsing, and rows already added are kept.
        /// </summary>
        void AddRowsFromFile(string filePath)
        {
            char[] options_delimiter = { '\r', '\n' };
            try
            {
                if (File.Exists(filePath))
                {
                    // Non-empty text before the first marker is treated as a section too.
                    string[] sections = File.ReadAllText(filePath).Split(sectionDelimiterString, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string section in sections) //Links
                    {
                        if (!section.StartsWith("#"))
                        {
                            DataRow dRow = links_dTable.NewRow();                                                        
                            // Splitting on both \r and \n with empty entries removed handles
                            // Windows and Unix line endings alike.
                            foreach (string option in section.Split(options_delimiter, StringSplitOptions.RemoveEmptyEntries)) //LinkProperties
                            {
                                if (!option.Trim().StartsWith("//"))
                                {
                                    string optionKey = "";
                                    string optionValue = "";
                                    if (option.Contains(optionValueSeparatorString))
                                    {
                                        // Example: "  Link Type = ssh " gives key "Link Type" and
                                        // value "ssh"; keys are then matched case-sensitively
                                        // against the labels below.
                                        optionKey = option.Remove(option.IndexOf(optionValueSeparatorString));
                                        optionKey = optionKey.Trim();
                                        optionValue = option.Substring(option.IndexOf(optionValueSeparatorString) + 1);
                                        optionValue = optionValue.Trim();

                                        switch (optionKey)
                                        {
                                            case "Link Type":
                                                dRow["LinkType"] = optionValue;
                                                break;
                                            case "Program to execute when link clicked":
                                                // Stored as a template; LinkClicked later fills
                                                // %ip%, %port% and %link% into it.
                                                dRow["LinkProgramToExecSchema"] = optionValue;
                                                break;
                                            case "Port conditions":
                                                dRow["LinkPortConditions"] = optionValue;
                                                break;
                                            case "Service conditions":
                                                dRow["LinkServiceConditions"] = optionValue;
                                                break;
                                            case "Plugin name conditions":
                                                dRow["LinkPluginNameConditions"] = optionValue;
                                                break;
                                            case "Plugin ID conditions":
                                                dRow["LinkPluginIDConditions"] = optionValue;
                                                break;
                                            case "Parse plugin output style":
                                                dRow["LinkParsePluginOutput"] = optionValue;
                                                break;
                                            case "Use Windows Style Link":
                                                dRow["LinkUseWindowsStyle"] = optionValue;
                                                break;
                                            case "Connect to host before opening the link":
                                                dRow["LinkConnectToHostWithSmbCredentials"] = optionValue;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                } //End of skip comment loop                                
                            } //End of links/options                                                                                        
                            if (dRow["LinkType"].ToString().Length > 0)
                            {
                                dRow["LinkStart"] = dRow["LinkType"]?.ToString() + "://";
                            }
                            // A section without a Link Type line is discarded.
                            if (dRow["LinkType"].ToString().Length > 0 && dRow["LinkStart"].ToString().Length > 0)
                            {                                
                                // Rows are matched by primary key, so the last section for a type
                                // wins; the old row is removed before the new one is added to keep
                                // the key unique.
                                if (!links_dTable.Rows.Contains(dRow["LinkType"]))
                                {
                                    links_dTable.Rows.Add(dRow);
                                }
                                else
                                {   //Replace existent LinkType row with new row of same LinkType
                                    DataRow dRow_toReplace = links_dTable.Rows.Find(dRow["LinkType"]);
                                    links_dTable.Rows.Remove(dRow_toReplace);
                                    links_dTable.Rows.Add(dRow);
                                }
                            }
                        } //End of skip link section loop
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }                       
        }

        /// <summary>
        /// Returns the stored link types as strings, in table order.
        /// </summary>
        public ArrayList GetAllLinkTypes() {
            ArrayList linkTypesDTable = new ArrayList();
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkType"].ToString().Length > 0)
                {
                    linkTypesDTable.Add(dRow["LinkType"].ToString());
                }
            }
            return linkTypesDTable;
        }
        public ArrayList GetAllLinkStart()
        {
            ArrayList linkTypesDTable = new ArrayList();
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkStart"].ToString().Length > 0)
                {
                    linkTypesDTable.Add(dRow["LinkStart"].ToString());
                }
            }
            return linkTypesDTable;
        }

        /// <summary>
        /// Exact, case-sensitive match on LinkType; an unknown type gives an empty string.
        /// </summary>
        public string GetLinkStart(string linkType)
        {
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkType"].ToString().Equals(linkType))
                {
                    return dRow["LinkStart"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// True only when the row's option is exactly the lowercase text "true"; "True", any other
        /// value, a missing option or an unknown type all give false.
        /// </summary>
        public bool GetShouldConnectWithSMBCredBeforeOpeningLink(string linkType)
        {
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkType"].ToString().Equals(linkType))
                {
                    if (dRow["LinkConnectToHostWithSmbCredentials"].ToString().Equals("true"))
                    {   //Only connects smb to host if field in config file for link is true.
                        return true;
                    }
                    else return false;
                }
            }
            return false;
        }

        /// <summary>
        /// conditionColumn must be one of the table's column names, or the row indexer throws. The
        /// stored text is split on commas without trimming, so "22, 80" yields "22" and " 80";
        /// empty pieces, as in "22,,80", are dropped. An unknown type or an unset option gives an
        /// empty list.
        /// </summary>
        public ArrayList GetLinkConditions(string linkType, string conditionColumn)
        {   //conditionColumn is ex: "LinkPluginIDConditions"
            ArrayList conditions = new ArrayList();
            string conditionsString = "";
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkType"].ToString().Equals(linkType) && dRow[conditionColumn].ToString().Length > 0)
                {
                    conditionsString = dRow[conditionColumn].ToString();
                }
            }
            foreach (string condition in conditionsString.Split(new char[] { ',' }))
            {
                if (condition.Length > 0)
                {
                    conditions.Add(condition);
                }
            }
            return conditions;
        }

        /// <summary>
        /// Returns the stored parse style for the type, or an empty string when the type is unknown
        /// or the option was not set.
        /// </summary>
        public string GetParsePluginOutput(string linkType)
        {
            foreach (DataRow dRow in links_dTable.Rows)
            {
                if (dRow["LinkType"].ToString().Equals(linkType))
                {
                    if (dRow["LinkParsePluginOutput"].ToString().Length > 0)
                    {
                        return dRow["LinkParsePluginOutput"].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns 1 for an empty link and 0 otherwise, including when no configured prefix
        /// matches, in which case nothing is started; failures surface as exceptions. A null link
        /// throws before the try block and is not wrapped. login and password are used for the SMB
        /// connection only when neither b_useLocalUser nor b_askForLogin is set.
        /// </summary>
        public int LinkClicked(string link, string login, string password, bool b_useLocalUser, bool b_askForLogin)
        {
            if (link.Length <= 0)
            {
                return 1;
            }
            link = link.Trim();
            string linkStart = link;
            string programToExecute = "";
            // UseShellExecute starts false and is switched on only when the program path in the
            // template is quoted.
            ProcessStartInfo jumpProgramToUse = new ProcessStartInfo();
            jumpProgramToUse.UseShellExecute = false;
            
            try
            {
                foreach (DataRow dRow in links_dTable.Rows)
                {
                    if ((linkStart.Remove(linkStart.IndexOf("://") + 3).Equals(dRow["LinkStart"].ToString())))
                    {
                        string ip = link.Substring(dRow["LinkStart"].ToString().Length);
                        string port = "";
                        string pathOfLink ="";
                        if (ip.Contains(":"))
                        {
                            string withoutIP = ip;
                            ip = ip.Remove(ip.IndexOf(":"));
                            if (withoutIP.Length > withoutIP.LastIndexOf(":"))
                            {
                                port = withoutIP.Substring(withoutIP.IndexOf(":") + 1);
                            }
                            if (port.Contains("/"))
                            {
                                pathOfLink = port.Substring(port.IndexOf("/"));
                                port = port.Remove(port.IndexOf("/"));
                            }
                        }                    
                        string conf_schemaOfProgramToExecute = dRow["LinkProgramToExecSchema"].ToString();
                        if (conf_schemaOfProgramToExecute.ToString().Length > 0)
                        {
                            programToExecute = conf_schemaOfProgramToExecute.ToString().Replace("%ip%", ip);
                            programToExecute = programToExecute.Replace("%port%", port);                        
                            // pathOfLink starts with "/" from the split above, so only that
                            // character is dropped: "/dir/file" becomes "dir/file", while a bare
                            // "/" or no path replaces %link% with nothing.
                            if (pathOfLink.Length > 1)
                            {   //Assume the first character is always '/'. If pathOfLink.Length>1 then we have to remove index 0 AND last index of link.string else, just remove last index.
                                programToExecute = programToExecute.Replace("%link%", pathOfLink.Substring(1));
                            }
                            else programToExecute = programToExecute.Replace("%link%", "");
                        }
                        if (programToExecute.Length > 0)
                        {
                            string jumpProgram = "";
                            string jumpProgramParameters = "";
                            if (programToExecute.Length > 0 && !programToExecute.Equals("Default"))
                            {
                                int indexOfSecondQuotationMarks = programToExecute.LastIndexOf("\"");
                                // Quoted form: the first character is a quote, the last quote in
                                // the text is taken as the closing one, and at least one character
                                // must follow it. For "\"My Tool\" -x 1" the program is "My Tool"
                                // and the parameters are "-x 1"; quotes inside the parameters
                                // would move the split point to the last of them.
                                if (programToExecute.StartsWith("\"") && programToExecute.Substring(programToExecute.IndexOf("\"") + 1).Contains("\"") && indexOfSecondQuotationMarks + 1 < programToExecute.Length)
                                {
                                    jumpProgram = programToExecute.Substring(programToExecute.IndexOf("\"") + 1).Remove(indexOfSecondQuotationMarks - 1).Trim();
                                    jumpProgramParameters = programToExecute.Substring(programToExecute.IndexOf("\"")).Substring(indexOfSecondQuotationMarks + 1).Trim();
                                    jumpProgramToUse.UseShellExecute = true;
                                }
                                else if (programToExecute.Contains(' ') && programToExecute.Length > programToExecute.IndexOf(' '))
                                {
                                    // Unquoted form: the program is the text before the first
                                    // space and the parameters are the rest. A template with
                                    // neither a leading quote nor a space leaves jumpProgram empty
                                    // and ends in the "No program found" exception, unless it is
                                    // "Default".
                                    jumpProgram = programToExecute.Remove(programToExecute.IndexOf(' ')).Trim();
                                    jumpProgramParameters = programToExecute.Substring(programToExecute.IndexOf(' ') + 1).Trim();
                                }
                            }                        
                            // Only programToExecute and the parameters get backslashes; the
                            // already split jumpProgram keeps its slashes.
                            if (dRow["LinkUseWindowsStyle"].ToString().Equals("true"))
                            {   //If WindowsStyle True then we use windows style to program path
                                programToExecute = programToExecute.Trim().Replace("/", @"\");
                                jumpProgramParameters = jumpProgramParameters.Trim().Replace("/", @"\");
                            }
                            if (jumpProgram.Length > 0 || programToExecute.Trim().Equals("Default"))
                            {
                                if (programToExecute.Trim().Equals("Default"))
                                {   //It means that the user wants the file(based on the extension) to be opened by default program when the link is clicked
                                    // Hands the whole trimmed clicked link, not the filled
                                    // template, to Process.Start.
                                    Process.Start(linkStart.Trim());
                                }
                                else
                                {
                                    jumpProgramToUse.FileName = jumpProgram;                                                                
                                    if (jumpProgramParameters.Length <= 0)
                                    {
                                        // With no parameters, the whole link is passed as the
                                        // argument.
                                        jumpProgramToUse.Arguments = linkStart.Trim();
                                    }
                                    else jumpProgramToUse.Arguments = jumpProgramParameters;
                                    // The share target given to ConnectToSmbLink is
                                    // jumpProgramParameters, not the Arguments set above.
                                    if (dRow["LinkConnectToHostWithSmbCredentials"].ToString().Equals("true"))
                                    {
                                        // Any value other than 0 from the connection step or from
                                        // the dialog branch blocks the launch and throws.
                                        int ManageLinksReturnValue = 0;
                                        NetworkShare netShare = new NetworkShare();
                                        if (b_useLocalUser) { ManageLinksReturnValue = netShare.ConnectToSmbLink(jumpProgramParameters, null, null); }
                                        else if (b_askForLogin)
                                        {
                                            GetCredentials newCredentialsForm = new GetCredentials();
                                            List<string> log_pass = new List<string>();                                        
                                            // Modal dialog; cancelling it or getting fewer than
                                            // two entries back counts as failure, and entered
                                            // values are kept in currentLogin and currentPassword
                                            // on this instance.
                                            newCredentialsForm.ShowDialog();
                                            if (newCredentialsForm.isOkClicked)
                                            {
                                                newCredentialsForm.GetLoginAndPassword(log_pass);
                                                if (log_pass != null && log_pass.Count >= 2)
                                                {
                                                    currentLogin = log_pass[0];
                                                    currentPassword = log_pass[1];
                                                    ManageLinksReturnValue = netShare.ConnectToSmbLink(jumpProgramParameters, currentLogin, currentPassword);
                                                }
                                                else 
                                                {
                                                    Console.WriteLine("Empty list");
                                                    ManageLinksReturnValue = 1;
                                                }
                                            }
                                            else 
                                            {
                                                Console.WriteLine("No connection made");
                                                ManageLinksReturnValue = 1;
                                            }
                                        }
                                        else { ManageLinksReturnValue = netShare.ConnectToSmbLink(jumpProgramParameters, login, password); }
                                        if (ManageLinksReturnValue == 0)
                                        {
                                            Process.Start(jumpProgramToUse);
                                        }
                                        else
                                        {
                                            // Caught by the outer handler and rethrown with the
                                            // link appended.
                                            throw new Exception("Failed to open share");
                                        }
                                    }
                                    else
                                    {                                    
                                        Process.Start(jumpProgramToUse);
                                    }                                
                                }
                            }
                            else
                            {
                                // Reached when the template produced no program name and is not
                                // "Default"; a row with an empty template never gets here, because
                                // programToExecute stays empty and nothing is started.
                                throw new Exception("No program found Exception");
                            }
                        }
                    }                
                }
            }
            catch (Exception ex)
            {
                // Every exception from the try block, including the two thrown above, is replaced
                // by a new Exception whose message holds the original's full text and the link;
                // the original is not attached as InnerException.
                throw new Exception(ex.ToString() + " - Failed to open link <" + linkStart);
            }
            return 0;
        }
    }
}
