/*
 * Shows and edits text in a rich text box, turns lines into clickable links, and appends hash or
 * encoding results of the selection or of the whole text. The constructor builds extra menu items
 * from plugin description files and from the public methods of Encoder. Callers set host and SMB
 * values through SetTextViewVariables and the text through SetTextViewText before the form is
 * shown; the Shown handler then copies those values into the title and the Edit menu boxes. The
 * form caption carries state: a trailing "*" marks unsaved changes and an optional " (N lines)"
 * suffix holds the line count, and the open, save and close paths all read and rewrite it. A link
 * click is handed to a background worker that opens it through ManageLinks with credentials chosen
 * from parentMainView or from this form's own fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;

namespace NessusFilter
{
    public partial class TextView : Form
    {
        /// <summary>
        /// RichEdit character-format bits for the link effect and its mask. Both are 0x20, which is
        /// why the link methods below can put CFE_LINK into dwMask as well as into dwEffects.
        /// </summary>
        const uint CFE_LINK = 0x20;
        const uint CFM_LINK = 0x20;
        /// <summary>
        /// Passed as wParam so the character format applies to the current selection only.
        /// </summary>
        const int SCF_SELECTION = 0x1;
        const int WM_USER = 0x400;
        const int EM_GETCHARFORMAT = WM_USER + 58;
        /// <summary>
        /// RichEdit message ids are offsets from WM_USER; the link methods send EM_SETCHARFORMAT
        /// with a pointer to a marshalled CHARFORMAT2_STRUCT.
        /// </summary>
        const int EM_SETCHARFORMAT = WM_USER + 68;

        /// <summary>
        /// Win32 SendMessage from user32, used to send the character-format message straight to the
        /// rich text box's window handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(
   IntPtr hWnd, // handle to destination window 
   int msg,     // message 
   IntPtr wParam,  // first message parameter 
   IntPtr lParam   // second message parameter 
   );

        /// <summary>
        /// When set, its SMB option flags decide which credentials a clicked link is opened with;
        /// when null, this form's own smbUserLogin and smbUserPassword are used instead.
        /// </summary>
        public MainView parentMainView;
        /// <summary>
        /// Gate for updateLinesCount: false by default, so the caption gets no line count unless
        /// SetShowNumberOfLinesInTitle(true) is called.
        /// </summary>
        private bool showNumberOfLinesInTitle;
        /// <summary>
        /// Filled by SetTextViewVariables, the Edit menu text boxes or the account combo box, which
        /// stores null for "Use local user" and empty strings for "Use null session".
        /// </summary>
        public string smbUserLogin="";
        public string smbUserPassword="";

        /// <summary>
        /// Host and plugin details set by SetTextViewVariables; hostIP, hostPort and hostService
        /// make up the caption in TextView_Shown, and hostIP also limits which shares the SMB
        /// parsers return.
        /// </summary>
        public String hostIP = "";
        public String hostName = "";
        public String hostPort = "";
        public String hostService = "";
        public String hostOS = "";
        public String pluginID = "";
        public String pluginName = "";
        ArrayList userPluginsMenuItems = new ArrayList();
        /// <summary>
        /// Path of the file last opened or saved; while it is empty or the file no longer exists,
        /// Save falls back to a Save dialog.
        /// </summary>
        string currentFileNameSaved = "";

        /// <summary>
        /// InitializeComponent has to run first, since doPlugins and addRightClickItems add items
        /// to the menus it creates.
        /// </summary>
        public TextView()
        {
            InitializeComponent();
            doPlugins();
            addRightClickItems();
        }

        /// <summary>
        /// Clears the context menu that the designer filled and rebuilds it from Encoder's public
        /// methods. Each method named with one of the four prefixes gets an item whose Name and
        /// Text are the method name, and RightClickToolStripMenuItem_Click depends on that to find
        /// the method again.
        /// </summary>
        private void addRightClickItems()
        {
            contextMenuStrip_TextView.Items.Clear();
            Encoder encoder = new Encoder();
            // GetMethods returns the public methods, inherited ones included; the prefix test
            // below keeps only the Encoder tools.
            foreach (MethodInfo methods in encoder.GetType().GetMethods())
            {
                if (methods.Name.StartsWith("Encode_") || methods.Name.StartsWith("Decode_") || methods.Name.StartsWith("Sum") || methods.Name.StartsWith("Hash_"))
                {
                    ToolStripMenuItem ts = new ToolStripMenuItem();
                    ts.Name = methods.Name;
                    ts.Size = new System.Drawing.Size(276, 22);
                    ts.Text = methods.Name;
                    ts.Click += RightClickToolStripMenuItem_Click;
                    contextMenuStrip_TextView.Items.Add(ts);
                }
            }
        }

        /// <summary>
        /// Finds the Encoder method whose name equals the clicked item's text (ToString of a menu
        /// item gives its Text) and runs it on the selected text. The result goes at the end of the
        /// box on a new line, and any exception is written to the console so that nothing is added.
        /// </summary>
        private void RightClickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder outPutBuilder = new StringBuilder();
                Encoder encoder = new Encoder();

                object[] parametersToCall = new object[1];
                parametersToCall[0] = TextView_txbox.SelectedText;

                Type typeToCall = encoder.GetType();
                foreach (MethodInfo methods in typeToCall.GetMethods())
                {
                    if (methods.Name.Equals(sender.ToString()))
                    {
                        // InvokeMember with CreateInstance and no name runs the parameterless
                        // constructor, so every matching method is called on a fresh Encoder.
                        object objectToCall = typeToCall.InvokeMember(null, BindingFlags.DeclaredOnly |
                                                                     BindingFlags.Public |
                                                                     BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                        // The method gets exactly one argument, the selected string, which is
                        // empty when nothing is selected; a method with another signature throws,
                        // and the catch below takes it.
                        object returnValue = typeToCall.InvokeMember(methods.Name,
                                                                      BindingFlags.DeclaredOnly |
                                                                      BindingFlags.Public | BindingFlags.NonPublic |
                                                                      BindingFlags.Instance | BindingFlags.InvokeMethod, null, objectToCall, parametersToCall.ToArray());
                        // Empty results are skipped. A null result throws on ToString, so the
                        // catch logs it and nothing is appended.
                        if (returnValue.ToString().Length > 0)
                        {
                            outPutBuilder.AppendLine(returnValue.ToString());
                        }
                    }
                }

                // The newline comes first so the result starts on a line of its own instead of
                // joining the last line of text.
                TextView_txbox.AppendText("\n");
                TextView_txbox.AppendText(outPutBuilder.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Called from TextView_Shown so that values set after construction appear in the Edit menu
        /// text boxes; empty values leave the boxes as they are.
        /// </summary>
        private void InitializeTextView()
        {
            if (hostIP.Length > 0)
            {
                hostIP_toolStripTextBox.Text = hostIP;
            }
            if (smbUserLogin.Length > 0)
            {
                smbLogin.Text = smbUserLogin;
            }
            if (smbUserPassword.Length > 0)
            {
                smbPassword.Text = smbUserPassword;
            }
        }

        /// <summary>
        /// Selects each occurrence of "test" in turn and colours it red, so the selection is left
        /// on the last match.
        /// </summary>
        void test()
        {
            String s = TextView_txbox.Text;
            Regex re = new Regex("test");
            foreach (Match m in re.Matches(s))
            {
                TextView_txbox.Select(m.Index, m.Length);
                TextView_txbox.SelectionColor = Color.Red;
            }

        }

        /// <summary>
        /// Both convert-to-links handlers call this with false before rebuilding the text with
        /// explicit link formatting.
        /// </summary>
        public void setDetectURL(Boolean detectURL)
        {
            TextView_txbox.DetectUrls = detectURL;
        }

        /// <summary>
        /// Splits the text into non-empty lines, clears the box and writes the lines back one by
        /// one; blank lines are lost. A line starting with any prefix from
        /// ManageLinks.GetAllLinkStart becomes a link, and other lines go back as plain text. The
        /// caret returns to its old character index, which may now fall elsewhere because the text
        /// has changed.
        /// </summary>
        public void doMakeLinksFromText()
        {
            string stringToParse = TextView_txbox.Text;
            char[] stringSeparators = new char[] { '\r', '\n' };
            string[] stringParsed = stringToParse.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

            ManageLinks ml = new ManageLinks();
            ArrayList linkStarts = ml.GetAllLinkStart();

            int TextCursorPosition = TextView_txbox.SelectionStart;
            TextView_txbox.Text = "";
            foreach (string elements in stringParsed)
            {
                bool addLink = false;
                // The loop doesn't stop at the first match, so a line that starts with several
                // listed prefixes is added once for each of them.
                foreach (string links in linkStarts)
                {
                    if (elements.StartsWith(links))
                    {
                        if (elements.Contains("(") && elements.Contains(")") && elements.IndexOf("(") < elements.LastIndexOf(")"))
                        {
                            int pFrom = elements.IndexOf("(");
                            int pTo = elements.LastIndexOf(")");
                            // Remove(pFrom) keeps what comes before the first "("; the text after
                            // the link is taken from that "(" to the end of the line.
                            string link = elements.Remove(pFrom);
                            addLinkOnlyAfterText(link.Trim(), "", elements.Substring(pFrom).Trim());
                            addLink = true;
                        }

                        else
                        {
                            addLinkOnlyAfterText(elements, "", "");
                            addLink = true;
                        }
                    }
                }

                if (addLink == false)
                {
                    // Plain lines end in "\n", while links get a "\r\n" in front from
                    // addLinkOnlyAfterText whenever the box already holds text.
                    TextView_txbox.AppendText(elements + "\n");
                }
            }

            // Restores the caret by index with a zero-length selection, so the view doesn't stay
            // at the last inserted link.
            TextView_txbox.Select(TextCursorPosition, 0);

        }

        private int addLinkAtPosition(String hyperlink, String linkText, int position)
        {

            TextView_txbox.SelectionStart = position;
            TextView_txbox.SelectedRtf = @"{\rtf1\ansi " + linkText + @"\v #" + hyperlink + @"\v0}";
            TextView_txbox.Select(position, linkText.Length + hyperlink.Length + 1);

            uint dwMask = CFE_LINK;
            uint dwEffects = CFE_LINK;

            CHARFORMAT2_STRUCT cF = new CHARFORMAT2_STRUCT();

            // cbSize must be the marshalled size of the struct; dwMask marks the link bit as the
            // only field to change, and dwEffects turns it on.
            cF.cbSize = (UInt32)Marshal.SizeOf(cF);
            cF.dwMask = dwMask;
            cF.dwEffects = dwEffects;

            IntPtr wpar = new IntPtr(SCF_SELECTION);
            // SendMessage takes a pointer, so the struct is copied into CoTaskMem. It can be freed
            // right after the call because SendMessage returns only once the control has handled
            // the message.
            IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cF));

            // fDeleteOld is false because the buffer was just allocated and holds no earlier
            // structure.
            Marshal.StructureToPtr(cF, lpar, false);

            IntPtr res = SendMessage(TextView_txbox.Handle, EM_SETCHARFORMAT, wpar, lpar);
            Marshal.FreeCoTaskMem(lpar);
            // Moves the caret past the inserted span so later appends come after the link.
            TextView_txbox.Select(position + linkText.Length + hyperlink.Length + 1, 0);

            return 0;
        }

        /// <summary>
        /// Like addLinkAtPosition, but the hyperlink text is itself the visible link text with no
        /// hidden part. The formatted selection is one character longer than the hyperlink, and the
        /// caret is left where Select put it. Always returns 0.
        /// </summary>
        private int addLinkOnlyAtPosition(String hyperlink, int position)
        {

            TextView_txbox.SelectionStart = position;
            TextView_txbox.SelectedRtf = @"{\rtf1\ansi " + hyperlink + @"\v0}";
            TextView_txbox.Select(position, hyperlink.Length + 1);

            uint dwMask = CFE_LINK;
            uint dwEffects = CFE_LINK;

            CHARFORMAT2_STRUCT cF = new CHARFORMAT2_STRUCT();

            cF.cbSize = (UInt32)Marshal.SizeOf(cF);
            cF.dwMask = dwMask;
            cF.dwEffects = dwEffects;

            IntPtr wpar = new IntPtr(SCF_SELECTION);
            IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cF));

            Marshal.StructureToPtr(cF, lpar, false);

            IntPtr res = SendMessage(TextView_txbox.Handle, EM_SETCHARFORMAT, wpar, lpar);
            Marshal.FreeCoTaskMem(lpar);

            return 0;
        }

        /// <summary>
        /// Appends a link at the end of the box. Returns 1 and changes nothing when hyperlink is
        /// empty. Otherwise the order is: a line break if the box already has text, then the
        /// optional leading text, the link, and the optional trailing text after a space. The
        /// result of addLinkAtPosition, which is 0, is passed back.
        /// </summary>
        public int addLinkAfterText(String hyperlink, String linkText, String textToAddBeforeLink, String textToAddAfterLink)
        {

            if (hyperlink.Length <= 0)
                return 1;

            // Without this check the first link in an empty box would sit below a blank line.
            if (TextView_txbox.Text.Length > 0)
                TextView_txbox.AppendText("\r\n");

            if (textToAddBeforeLink.Length > 0)
            {
                TextView_txbox.AppendText(textToAddBeforeLink);
            }


            // The link goes in at the current end of the text, after the leading text.
            int position = TextView_txbox.Text.Length;

            int res = addLinkAtPosition(hyperlink, linkText, position);

            if (res == 0 && textToAddAfterLink.Length > 0)
            {
                TextView_txbox.AppendText(" " + textToAddAfterLink);
            }
            return res;
        }

        /// <summary>
        /// Same order of steps as addLinkAfterText, but the visible text is the hyperlink itself;
        /// empty hyperlink returns 1 with no change.
        /// </summary>
        public int addLinkOnlyAfterText(String hyperlink, String textToAddBeforeLink, String textToAddAfterLink)
        {

            if (hyperlink.Length <= 0)
                return 1;

            if (TextView_txbox.Text.Length > 0)
                TextView_txbox.AppendText("\r\n");

            if (textToAddBeforeLink.Length > 0)
            {
                TextView_txbox.AppendText(textToAddBeforeLink);
            }


            int position = TextView_txbox.Text.Length;

            int res = addLinkOnlyAtPosition(hyperlink, position);

            if (res == 0 && textToAddAfterLink.Length > 0)
            {
                TextView_txbox.AppendText(" " + textToAddAfterLink);
            }
            return res;
        }

        /// <summary>
        /// Reads plugin descriptions from "*.np" files in the plugins folder under the application
        /// base directory. Each row whose pluginFor column is exactly "TextView" adds an item
        /// titled by viewer_pluginName to the Plugins menu, which the designer sets invisible.
        /// Every such item is wired to userPluginToolStripMenuItem_Click.
        /// </summary>
        private void doPlugins()
        {
            GetPlugins getPlugins = new GetPlugins();
            string PluginDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            DataTable tbl = getPlugins.GetPluginsFromDirectory(PluginDirectory + "\\plugins", "*.np");
            int i = 0;
            foreach (DataRow row in tbl.Rows)
            {
                if (row["pluginFor"].ToString().Equals("TextView"))
                {
                    ToolStripMenuItem mnu1 = new ToolStripMenuItem();
                    mnu1.Visible = true;
                    mnu1.Name = "userPlugin" + i.ToString();
                    mnu1.Size = new System.Drawing.Size(152, 22);
                    mnu1.Text = row["viewer_pluginName"].ToString();
                    mnu1.Click += new EventHandler(userPluginToolStripMenuItem_Click);
                    pluginsToolStripMenuItem.DropDownItems.AddRange(
                                                                                new System.Windows.Forms.ToolStripItem[] {
																		   mnu1});
                }
            }
        }

        /// <summary>
        /// Whichever plugin item is clicked, this runs the same fixed pattern and settings on the
        /// whole text.
        /// </summary>
        void userPluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doUserPlugin(TextView_txbox.Text, @"^- .*?  - (.*?)$", false, "http://", "/", "-", "a");
        }


        /// <summary>
        /// Rewrites the box so that it holds only the lines that match regexp, each cut down and
        /// given the before prefix. Lines that don't match are dropped, so if none match the box
        /// ends up empty. The useAllLine and after parameters play no part in the result.
        /// </summary>
        void doUserPlugin(string stringToParse, string regexp, bool useAllLine, string before, string after, string stringForIndexOfSubstring, string stringForSizeOfSubstring)
        {
            ArrayList rep = new ArrayList();
            char[] stringSeparators = new char[] { '\r', '\n' };
            string[] stringParsed = stringToParse.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < stringParsed.Length; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(stringParsed[i], regexp))
                {
                    // Keeps the text from the first stringForIndexOfSubstring onward (or from the
                    // line start). Its length is the line length minus the last position of
                    // stringForSizeOfSubstring, at most the rest of the line, and before is put in front.
                    int start = Math.Max(0, stringParsed[i].IndexOf(stringForIndexOfSubstring));
                    string tmp = before + stringParsed[i].Substring(start, Math.Min(stringParsed[i].Length - start, stringParsed[i].Length - stringParsed[i].LastIndexOf(stringForSizeOfSubstring)));
                    rep.Add(tmp);
                }
            }
            // Clear and the appends raise TextChanged, so a visible form is marked as modified.
            TextView_txbox.Clear();
            foreach (string newLines in rep)
            {
                TextView_txbox.AppendText(newLines + "\n");
            }

        }
        /// <summary>
        /// Only stores the values; the caption and Edit menu boxes pick them up in TextView_Shown,
        /// so call this before showing the form.
        /// </summary>
        public void SetTextViewVariables(String chostip, String chostname, String chostport, String chostservice,
                                         String chostos, String cpluginid, String cpluginname, String csmbuser,
                                         String csmbpassword)
        {
            hostIP = chostip;
            hostName = chostname;
            hostPort = chostport;
            hostService = chostservice;
            hostOS = chostos;
            pluginID = cpluginid;
            pluginName = cpluginname;
            smbUserLogin = csmbuser;
            smbUserPassword = csmbpassword;
        }

        public void SetShowNumberOfLinesInTitle(bool b_show)
        {
            showNumberOfLinesInTitle = b_show;
        }
        /// <summary>
        /// Setting Text raises TextChanged, and that handler returns early while the form is
        /// hidden, so text set before Show doesn't add the "*" modified mark.
        /// </summary>
        public void SetTextViewText(String textToShow)
        {
            TextView_txbox.Text = textToShow;
        }

        /// <summary>
        /// Sets the form caption, not the text box, so TextChanged isn't raised for the box.
        /// </summary>
        public void SetTextViewTitle(String tiltle)
        {
            Text = tiltle;

        }

        public void SetTextBoxWordsWrap(Boolean wordsWrap)
        {
            TextView_txbox.WordWrap = wordsWrap;
        }
        
        private void TextView_txbox_LinkClicked(object sender, LinkClickedEventArgs e)
        {

            if (backgroundWorker_clickLink.IsBusy)
            {
                MessageBox.Show("Please wait for previous connection to finish");
                return;
            }
            string linkToopen = e.LinkText.Contains("#") ? e.LinkText.Substring(e.LinkText.IndexOf("#") + 1) : e.LinkText;


            linkToopen = linkToopen.Trim();
            toolStripStatusLabel_textviewMessages.Text = "Opening link: " + linkToopen;

            // The trimmed link becomes e.Argument in DoWork, which runs off the UI thread.
            backgroundWorker_clickLink.RunWorkerAsync(linkToopen);
        }
        /// <summary>
        /// The designer doesn't attach the context menu to the box, so it is shown here by hand on
        /// right mouse-up, at the click point relative to the box.
        /// </summary>
        private void TextView_txbox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                contextMenuStrip_TextView.Show(TextView_txbox, point);
            }
        }

        /// <summary>
        /// The selected text becomes both hostIP and the caption; an empty selection changes
        /// nothing.
        /// </summary>
        private void setIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String s = TextView_txbox.SelectedText;
            if (s.Length > 0)
            {
                hostIP = s;
                Text = s;
            }
        }

        /// <summary>
        /// Builds the caption from host details only when the box is empty and hostIP is set;
        /// hostIP "h", port "445" and service "smb" give "h:445 (smb)". It then fills the menu
        /// boxes, appends the line count if enabled, and syncs the Word Wrap check mark with the
        /// box's actual setting.
        /// </summary>
        private void TextView_Shown(object sender, EventArgs e)
        {

            if (TextView_txbox.Text.Length <= 0 && hostIP.Length > 0)
            {
                Text = hostIP;
                if (hostPort.Length > 0)
                    Text = Text + ":" + hostPort;
                if (hostService.Length > 0)
                    Text = Text + " (" + hostService + ")";
            }

            InitializeTextView();

            // -1 makes updateLinesCount count the lines in the text instead of using a given
            // number.
            updateLinesCount(-1);
            
            if (TextView_txbox.WordWrap)
            {
                wordWrapToolStripMenuItem.Checked = true;
            }
            else
            {
                wordWrapToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// An empty box is ignored, so clearing the field keeps the last login; the same rule
        /// applies to the password below.
        /// </summary>
        private void smbLogin_TextChanged(object sender, EventArgs e)
        {
            if (smbLogin.Text.Length > 0)
            {
                smbUserLogin = smbLogin.Text;
            }
        }

        private void smbPassword_TextChanged(object sender, EventArgs e)
        {
            if (smbPassword.Text.Length > 0)
            {
                smbUserPassword = smbPassword.Text;
            }
        }

        /// <summary>
        /// Runs when the combo box passes validation on losing focus. "Use local user" stores null
        /// for both values, "Use null session" stores empty strings, and any other text leaves them
        /// as they are. DoWork reads these fields only when parentMainView is null.
        /// </summary>
        private void setSMBAccount_toolStripComboBox_Validated(object sender, EventArgs e)
        {
            if (setSMBAccount_toolStripComboBox.Text == "Use local user")
            {
                smbUserLogin = null;
                smbUserPassword = null;
            }
            if (setSMBAccount_toolStripComboBox.Text == "Use null session")
            {
                smbUserLogin = "";
                smbUserPassword = "";
            }
        }

        /// <summary>
        /// Flips the check mark and the box's WordWrap together so the two always agree.
        /// </summary>
        private void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (wordWrapToolStripMenuItem.Checked)
            {
                wordWrapToolStripMenuItem.CheckState = CheckState.Unchecked;
                TextView_txbox.WordWrap = false;
            }
            else
            {
                wordWrapToolStripMenuItem.CheckState = CheckState.Checked;
                TextView_txbox.WordWrap = true;
            }
        }

        /// <summary>
        /// Only the Enter key applies the value. An empty box keeps the previous hostIP, but the
        /// caption is still set to hostIP.
        /// </summary>
        private void hostIP_toolStripTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (hostIP_toolStripTextBox.Text.Length > 0)
                {
                    hostIP = hostIP_toolStripTextBox.Text;
                }
                Text = hostIP;
            }
        }

        private void convertToLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void convertToLinksFromPluginOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrayList ips = new ArrayList();
            ArrayList nmap = new ArrayList();
            NessusParser nessusParser = new NessusParser();
            NmapParser nmapParser = new NmapParser();

            ManageLinks ml = new ManageLinks();

            string linkStart = ml.GetLinkStart("smb");
            if (linkStart.Length <= 0)
                linkStart = "smb://";

            if (hostIP.Length > 0 && TextView_txbox.Text.Length > 0)
            {
                ips = nessusParser.GetSmbSharesFromNessusOutput(hostIP, TextView_txbox.Text);
                nmap = nmapParser.GetSmbSharesFromNmapOutput(hostIP, TextView_txbox.Text);
            }

            if (ips.Count > 0 || nmap.Count > 0)
                TextView_txbox.AppendText("\r\n------------ SMB links --------------\r\n");

            if (ips.Count > 0)
            {

                foreach (object s in ips)
                {
                    TextView_txbox.AppendText(linkStart + s.ToString() + "\n");
                }
            }

            if (nmap.Count > 0)
            {
                TextView_txbox.AppendText("-\n");
                foreach (object s in nmap)
                {
                    TextView_txbox.AppendText(linkStart + s.ToString() + "\n");
                }
            }
        }

        /// <summary>
        /// Same steps as the context-menu item below: turn off URL detection, then rebuild the text
        /// with links.
        /// </summary>
        private void convertToLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDetectURL(false);
            doMakeLinksFromText();
        }


        /// <summary>
        /// Puts " (N lines)" at the end of the caption, or updates it, keeping any trailing "*"
        /// after it. A positive argument is used as the count; 0 or -1 recounts the non-empty
        /// lines. For example, "Text View (3 lines)*" with 5 non-empty lines becomes "Text View (5
        /// lines)*".
        /// </summary>
        void updateLinesCount(int numberOfLines)
        {

            if (!showNumberOfLinesInTitle)
                return;

            char[] stringSeparators = new char[] { '\r', '\n' };
            // A trailing modified marker '*' is kept at the end, after the suffix.
            string marker = Text.EndsWith("*") ? "*" : "";
            // oldTxt is the caption without the "*" marker, so the suffix test below can look at
            // its real end.
            string oldTxt = Text.Substring(0, Text.Length - marker.Length);
            int totalLines = 0;
            if (numberOfLines > 0)
            {
                totalLines = numberOfLines;
            }
            else
            {

                // Splitting on both '\r' and '\n' with empty entries removed counts a CRLF break
                // once and skips blank lines.
                totalLines = TextView_txbox.Text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries).Count();
            }

            // An existing suffix is found from the last "(" together with the " lines)" ending;
            // without this check the caption would gain a second suffix on each update.
            if (oldTxt.Contains("(") && oldTxt.EndsWith(" lines)"))
            {
                int pos = oldTxt.LastIndexOf("(");
                Text = oldTxt.Replace(oldTxt.Substring(pos), "(" + totalLines.ToString() + " lines)") + marker;
            }
            else
            {
                Text = oldTxt + " (" + totalLines.ToString() + " lines)" + marker;
            }

        }

        /// <summary>
        /// Ignored while the form is hidden, so text loaded before Show isn't flagged. The first
        /// visible change adds "*" to the caption and a status message, and every change recounts
        /// lines when counting is on.
        /// </summary>
        private void TextView_txbox_TextChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            String txt = Text;
            if (txt.EndsWith("*") == false)
            {
                SetTextViewTitle(txt + "*");
                toolStripStatusLabel_textviewMessages.Text = "File modified";
            }
            updateLinesCount(-1);

        }

        private void updateLinesCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updateLinesCount(-1);
        }

        private void TextView_txbox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void convertToLinksToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setDetectURL(false);
            doMakeLinksFromText();
        }

        /// <summary>
        /// Lets code outside the form read and set the status bar message.
        /// </summary>
        public string statusBarText
        {
            get => toolStripStatusLabel_textviewMessages.Text;
            set => toolStripStatusLabel_textviewMessages.Text = value;
        }

        /// <summary>
        /// Runs on the worker thread with the link as e.Argument. With a parent view, each SMB
        /// option flag that is set makes its own LinkClicked call, so two set flags open the link
        /// twice. Without a parent, this form's stored login and password are used. Exceptions
        /// reach RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker_clickLink_DoWork(object sender, DoWorkEventArgs e)
        {

            ManageLinks ml = new ManageLinks();


            if (parentMainView != null)
            {
                if (parentMainView.SMBuseLocalUser_b)
                {
                    ml.LinkClicked(e.Argument.ToString(), null, null, true, false);
                }

                if (parentMainView.SMBusesuppliedCredentials_b)
                {
                    ml.LinkClicked(e.Argument.ToString(), parentMainView.SMBuserLoginOption, parentMainView.SMBuserPasswordOption , false, false);
                }

                if (parentMainView.SMBaskForLogin_and_password_b)
                {
                    ml.LinkClicked(e.Argument.ToString(), parentMainView.SMBuserLoginOption, parentMainView.SMBuserPasswordOption, false, true);
                }

                if (parentMainView.SMBuseNullSession_b)
                {
                    ml.LinkClicked(e.Argument.ToString(), "", "", false, false);
                }
            }
            else
            {
                ml.LinkClicked(e.Argument.ToString(), smbUserLogin, smbUserPassword, false, true);
            }
        }

        /// <summary>
        /// Shows the part of the error message after its last '&lt;'; with no '&lt;' LastIndexOf
        /// gives -1, so the whole message is shown.
        /// </summary>
        private void backgroundWorker_clickLink_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                toolStripStatusLabel_textviewMessages.Text = "Failed to open link: " +
                                                             e.Error.Message.Substring(e.Error.Message.LastIndexOf('<') +
                                                                                       1);
                return;
            }
            else
            {
                toolStripStatusLabel_textviewMessages.Text = "Link opened";
            }
        }


        /// <summary>
        /// Case-sensitive search from searchStart up to searchEnd, where -1 means the end of the
        /// text. A hit is selected and its index returned. It returns -1 for empty search text, a
        /// negative start, an end not past the start, or no match.
        /// </summary>
        public int FindText(string searchText, int searchStart, int searchEnd)
        {
            int returnValue = -1;
            // return if search is empty or start is invalid
            if (searchText.Length == 0 || searchStart < 0)
                return returnValue;

            if (searchEnd > searchStart || searchEnd == -1)
            {   // Search only if searchEnd > searchStart
                int pos = TextView_txbox.Find(searchText, searchStart, searchEnd, RichTextBoxFinds.MatchCase);
                if (pos >= 0)
                {
                    TextView_txbox.Select(pos, searchText.Length);
                    returnValue = pos;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Opens a non-modal search dialog, giving it this form, the caret position and the text
        /// length. It is added as an owned form, so it stays in front of this form and closes with
        /// it.
        /// </summary>
        private void searchTextToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SearchText searchDialog;
            searchDialog = new SearchText(this, TextView_txbox.SelectionStart, TextView_txbox.Text.Length);
            if (!OwnedForms.Contains(searchDialog))
            {
                AddOwnedForm(searchDialog);
                searchDialog.StartPosition = FormStartPosition.CenterScreen;
                searchDialog.Show();
            }
        }

        /// <summary>
        /// Keeps the first copy of each line in its original order and drops blank lines; the
        /// comparison is exact and case-sensitive. "a\nb\na\n\nb" becomes "a\nb\n". The count of
        /// kept lines is passed on, so updateLinesCount doesn't need to split the text again.
        /// </summary>
        private void removeDuplicateLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            char[] stringSeparators = new char[] { '\r', '\n' };
            string[] stringParse = TextView_txbox.Text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
            TextView_txbox.Clear();
            ArrayList strList = new ArrayList();
            foreach (string str in stringParse)
            {

                if (strList.Contains(str) == false)
                {
                    strList.Add(str);
                    TextView_txbox.AppendText(str + "\n");

                }
            }

            updateLinesCount(strList.Count);
        }

        /// <summary>
        /// Unlike the Open menu this leaves the caption as it is; if the form is visible, setting
        /// the text raises TextChanged and marks it modified.
        /// </summary>
        public void openFileInTextView(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // Missing files and read errors leave the text and the current file name
                    // unchanged; a read error is shown in the status bar.
                    string fileText = File.ReadAllText(filePath);
                    TextView_txbox.Text = "";
                    TextView_txbox.Text = fileText;
                    currentFileNameSaved = filePath;
                }
            }
            catch (Exception er)
            {
                toolStripStatusLabel_textviewMessages.Text = er.Message.ToString();
            }
        }

        /// <summary>
        /// The file is read line by line and each line is appended with "\n", so CRLF breaks become
        /// LF and the text always ends with a line break. The appends can add "*" and a count to
        /// the caption, but setting the caption to the file path afterwards replaces both.
        /// FilterIndex 2 preselects "All files" because filter indexes start at 1.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = openFileDialog1.OpenFile()) != null)
                {
                    if (myStream.CanRead)
                    {
                        TextView_txbox.Text = "";
                        StreamReader sr = new StreamReader(myStream);
                        string line = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            TextView_txbox.AppendText(line + "\n");
                        }
                        Text = openFileDialog1.FileName;
                        currentFileNameSaved = openFileDialog1.FileName;
                    }
                    myStream.Close();
                }
            }

        }

        /// <summary>
        /// Writes to the current file if it still exists and otherwise asks for a path; cancelling
        /// throws "File not saved", which the catch shows in the status bar. After a save, the
        /// default caption "Text View" is replaced by the path and a trailing "*" is removed, so
        /// "Text View (3 lines)*" becomes "Text View (3 lines)".
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentFileNameSaved.Length > 0 && File.Exists(currentFileNameSaved))
                {
                    String fileName = currentFileNameSaved;
                    File.WriteAllText(fileName, TextView_txbox.Text);
                    currentFileNameSaved = fileName;
                }
                else
                {
                    SaveFileDialog SFD = new SaveFileDialog();
                    SFD.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    SFD.FilterIndex = 2;
                    SFD.RestoreDirectory = true;
                    if (SFD.ShowDialog() == DialogResult.OK)
                    {
                        String fileName = SFD.FileName;
                        File.WriteAllText(fileName, TextView_txbox.Text);
                        currentFileNameSaved = fileName;
                    }
                    else
                    {
                        throw new Exception("File not saved");
                    }
                }
                toolStripStatusLabel_textviewMessages.Text = "File " + currentFileNameSaved + " saved";
                if (Text.Equals("Text View"))
                {
                    Text = currentFileNameSaved;
                }
                if (Text.EndsWith("*"))
                    Text = Text.Remove(Text.Length - 1);
            }
            catch (Exception er)
            {
                toolStripStatusLabel_textviewMessages.Text = er.Message.ToString();
            }
        }


        /// <summary>
        /// Always asks for a path. The caption becomes the path, which also drops any "*" and line
        /// count; cancelling changes nothing.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            SFD.FilterIndex = 2;
            SFD.RestoreDirectory = true;
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                String fileName = SFD.FileName;
                File.WriteAllText(fileName, TextView_txbox.Text);
                currentFileNameSaved = fileName;
                Text = currentFileNameSaved;
                toolStripStatusLabel_textviewMessages.Text = "File " + currentFileNameSaved + " saved";
            }
        }

        /// <summary>
        /// Every comma becomes a newline and surrounding spaces stay, so "a, b" becomes "a\n b".
        /// </summary>
        private void convertTonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView_txbox.Text = TextView_txbox.Text.Replace(",", "\n");
        }

        /// <summary>
        /// Every "\n" becomes a comma, so a trailing break leaves a trailing comma: "a\nb\n"
        /// becomes "a,b,".
        /// </summary>
        private void convertnToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextView_txbox.Text = TextView_txbox.Text.Replace("\n", ",");
        }

        private void toggleColumnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Close raises FormClosing, which may offer to save first.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Offers to save only when the caption ends with "*", then uses the same steps as the Save
        /// menu. e.Cancel is never set, so the form closes whatever the answer or the result of the
        /// save.
        /// </summary>
        private void TextView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Text.EndsWith("*") && MessageBox.Show("File changed. Do you want to save the file before closing ?", "Save dialog", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (currentFileNameSaved.Length > 0 && File.Exists(currentFileNameSaved))
                    {
                        String fileName = currentFileNameSaved;
                        File.WriteAllText(fileName, TextView_txbox.Text);
                        currentFileNameSaved = fileName;
                    }
                    else
                    {
                        SaveFileDialog SFD = new SaveFileDialog();
                        SFD.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                        SFD.FilterIndex = 2;
                        SFD.RestoreDirectory = true;
                        if (SFD.ShowDialog() == DialogResult.OK)
                        {
                            String fileName = SFD.FileName;
                            File.WriteAllText(fileName, TextView_txbox.Text);
                            currentFileNameSaved = fileName;
                        }
                        else
                        {
                            throw new Exception("File not saved");
                        }
                    }
                    toolStripStatusLabel_textviewMessages.Text = "File " + currentFileNameSaved + " saved";
                    if (Text.Equals("Text View"))
                    {
                        Text = currentFileNameSaved;
                    }
                    if (Text.EndsWith("*"))
                        Text = Text.Remove(Text.Length - 1);
                }
                catch (Exception er)
                {
                    toolStripStatusLabel_textviewMessages.Text = er.Message.ToString();
                }

            }
        }

        /// <summary>
        /// Calls every public Encoder method whose name starts with the given prefix on the same
        /// input. Non-empty results are joined one per line. On any exception it logs and returns
        /// an empty string.
        /// </summary>
        private String doAllEncoding(string stringToEncode, string typeOfMemberToCall)
        {
            try
            {
                StringBuilder outPutBuilder = new StringBuilder();
                Encoder encoder = new Encoder();

                object[] parametersToCall = new object[1];
                parametersToCall[0] = stringToEncode;

                Type typeToCall = encoder.GetType();
                foreach (MethodInfo methods in typeToCall.GetMethods())
                {
                    // The prefix is compared with StartsWith, so "Sum_" from the CRC32 item
                    // selects every Encoder method whose name begins that way.
                    if (methods.Name.StartsWith(typeOfMemberToCall))
                    {
                        // Each matching method is called on its own new Encoder, built through its
                        // parameterless constructor.
                        object objectToCall = typeToCall.InvokeMember(null, BindingFlags.DeclaredOnly |
                                                                     BindingFlags.Public |
                                                                     BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                        object returnValue = typeToCall.InvokeMember(methods.Name,
                                                                      BindingFlags.DeclaredOnly |
                                                                      BindingFlags.Public | BindingFlags.NonPublic |
                                                                      BindingFlags.Instance | BindingFlags.InvokeMethod, null, objectToCall, parametersToCall.ToArray());
                        if (returnValue.ToString().Length > 0)
                        {
                            outPutBuilder.AppendLine(returnValue.ToString());
                        }
                    }
                }
                return outPutBuilder.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Runs the tool named by the label on the selection, or on the whole text when nothing is
        /// selected, and reports which in the status bar. Labels must match a case exactly, since
        /// an unknown label returns after only setting the status. A non-empty result is appended
        /// below a dashed separator line; an empty one adds nothing.
        /// </summary>
        private void EncodeText(string encoderType)
        {
            string stringToEncode="";
            string encodedString="";
            Encoder encoder = new Encoder();

            if (TextView_txbox.SelectedText.Length > 0)
            {
                toolStripStatusLabel_textviewMessages.Text = encoderType + " on Selected Text";
                stringToEncode = TextView_txbox.SelectedText;
            }
            else
            {
                toolStripStatusLabel_textviewMessages.Text = encoderType + " on entire text";
                stringToEncode = TextView_txbox.Text;
            }
            switch (encoderType)
            {
                case "MD5":
                    encodedString = encoder.Hash_HashWithMD5(stringToEncode);
                    break;
                case "SHA1":
                    encodedString = encoder.Hash_HashWithSHA1(stringToEncode);
                    break;
                case "Base64 Encode":
                    encodedString = encoder.Encode_EncodeBase64(stringToEncode);
                    break;
                case "Base64 Decode":
                    encodedString = encoder.Decode_DecodeBase64(stringToEncode);
                    break;

                // The "All possible" labels go through reflection, so a new Encoder method with
                // the matching prefix is included without any change to this switch.
                case "All possible Hashes":
                    encodedString = doAllEncoding(stringToEncode, "Hash_");
                    break;
                case "All possible Encoding":
                    encodedString = doAllEncoding(stringToEncode, "Encode_");
                    break;
                case "All possible Decoding":
                    encodedString = doAllEncoding(stringToEncode, "Decode_");
                    break;                
                case "All possible Sum":
                    encodedString = doAllEncoding(stringToEncode, "Sum_");
                    break;
                default:
                    return;
            }            

            if (encodedString.Length > 0)
            {                
                TextView_txbox.AppendText("\n----------------------------\n" + encodedString);
            }
        }

        /// <summary>
        /// These handlers and the context-menu ones below only pass a label; the label has to match
        /// a case in EncodeText's switch.
        /// </summary>
        private void md5sumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("MD5");
        }

        private void sHA1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("SHA1");
        }

        private void base64EncodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("Base64 Encode");
        }

        private void base64DecodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("Base64 Decode");
        }

        private void encodeAllTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            EncodeText("All possible Encoding");
        }
        
        private void decodeAllTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("All possible Decoding");
        }

        private void hashAllTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("All possible Hashes");
        }

        private void cRC32ToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            EncodeText("All possible Sum");
        }

        private void mD5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EncodeText("MD5");
        }

        private void sHA1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EncodeText("SHA1");
        }

        private void base64EncodeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EncodeText("Base64 Encode");
        }

        private void bAse64DecodeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EncodeText("Base64 Decode");
        }

        private void concert443ToHttpsToolStripMenuItem_Click(object sender, EventArgs e)
        {          
            StringBuilder sb = new StringBuilder();
            System.IO.StringReader sr = new System.IO.StringReader(TextView_txbox.Text);            
            string lineCorrected="";
            string line = null;
            while ((line = sr.ReadLine()) != null)
            {
                Console.Write(line);
                lineCorrected = line;
                if (line.EndsWith(":443"))
                {
                    // Replace removes every ":443" in the line, not only the one at the end.
                    lineCorrected = lineCorrected.Replace(":443", "");
                    if (lineCorrected.StartsWith("http://"))
                    {
                        lineCorrected = lineCorrected.Replace("http://", "https://");
                    }
                    else if (!lineCorrected.StartsWith("https://"))
                    {
                        lineCorrected = "https://" + lineCorrected;
                    }
                    sb.AppendLine(lineCorrected);
                }
                else
                    sb.AppendLine(lineCorrected);
            }
            Console.WriteLine("FINISH");
            TextView_txbox.Text = sb.ToString();
        }

        void do_modifyStartOfLines()
        {
            StringBuilder sb = new StringBuilder();
            System.IO.StringReader sr = new System.IO.StringReader(TextView_txbox.Text);
            string line = null;
            while ((line = sr.ReadLine()) != null)
            {
                sb.AppendLine(textToAddBeforeEachLine.Text + line);
            }
            TextView_txbox.Text = sb.ToString();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            do_modifyStartOfLines();
        }


        /// <summary>
        /// Adds the Tools menu text after each line; with the default ":/share", "h" becomes
        /// "h:/share".
        /// </summary>
        void do_modifyEndOfLines()
        {
            StringBuilder sb = new StringBuilder();
            System.IO.StringReader sr = new System.IO.StringReader(TextView_txbox.Text);
            string line = null;
            while ((line = sr.ReadLine()) != null)
            {
                sb.AppendLine(line + textToAddAfterEachLine.Text);
            }
            TextView_txbox.Text = sb.ToString();
        }

        private void addTextBelowAfterEachLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            do_modifyEndOfLines();
        }

        /// <summary>
        /// Pressing Enter (character 13) in the prefix box applies it at once, the same as the menu
        /// item.
        /// </summary>
        private void textToAddBeforeEachLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                do_modifyStartOfLines();
            }
        }

        /// <summary>
        /// Enter in the suffix box likewise applies it straight away.
        /// </summary>
        private void textToAddAfterEachLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                do_modifyEndOfLines();
            }
        }

        private void textToAddBeforeEachLine_KeyUp(object sender, KeyEventArgs e)
        {            
        }


    }
}
