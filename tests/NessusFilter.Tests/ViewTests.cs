/*
 * Tests a per-host summary and a text view's operations, checking each result through assertions.
 * HostView gets a findings table built row by row and is checked on its counts, weighted score,
 * names, OS, patches, ports and grid rows for one IP. The TextView tests open a view through a
 * Session, set its text, fire its handlers by name through TS, and compare the text, title, files
 * or status that result. File paths go into the session's FileAnswers queue before a save or load
 * click, and MessageAnswer is set before an action that prompts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>HostView's summary of a host, and the text view's operations.</summary>
    public class ViewTests
    {
        [Fact]
        public void HostView_CountsWeightedRiskNamesPatchesAndPorts()
        {
            DataTable table = TS.Findings();
            // Rows.Add is positional, so the argument order here must follow the column order of
            // the table TS.Findings returns.
            void Add(string ip, string risk, string plugin, string port, string name, string os) =>
                table.Rows.Add(null, plugin, ip, port, null, os, name, risk);
            Add("10.0.0.1", "Critical", "MS17-010: Security Update for SMB Server", "445", "a.lan", "Windows 10\nWindows Server 2016");
            Add("10.0.0.1", "High", "MS08-067: Server Service Crafted RPC", "445", "a.lan", "Windows 10");
            Add("10.0.0.1", "High", "Other", "0", "A-PC", "");
            Add("10.0.0.1", "Medium", "x", "80", "", "");
            Add("10.0.0.1", "Low", "y", "3389", "", "");
            Add("10.0.0.1", "None", "z", "0", "", "");
            Add("10.0.0.1", "None", "MS17-010: again", "445", "", "");
            Add("10.0.0.2", "Critical", "MS09-001: other host", "139", "b.lan", "Linux");

            using (HostView host = new HostView())
            {
                host.SetDataTable(table, "10.0.0.1");

                Assert.Equal("10.0.0.1", host.Text);
                Assert.Equal(new[] { 1, 2, 1, 1, 2 }, new[] { host.riskCriticalCount, host.riskHighCount, host.riskMediumCount, host.riskLowCount, host.riskNoneCount });
                // The weights are 100, 50, 30, 20 and 5 for Critical through None, so 100 + 100 +
                // 30 + 20 + 10 = 260.
                Assert.Equal(100 + 2 * 50 + 30 + 20 + 2 * 5, host.customRiskCount);
                // Names keep the order of first appearance, joined with ", "; the repeated a.lan
                // appears once and empty names are skipped.
                Assert.Equal("a.lan, A-PC", host.HostNamesListPossible);
                // The OS cell holding two lines is split on the newline, and the later plain
                // "Windows 10" is not added again.
                Assert.Equal("Windows 10, Windows Server 2016", host.HostOSPossible);
                // Only the bulletin ID before the colon is kept, so "MS17-010: again" folds into
                // the first MS17-010, and MS09-001 belongs to the other host.
                Assert.Equal("MS17-010,MS08-067", host.missingWindowsPatches_string);
                // Port 0 is left out and the repeated 445 is listed once, in first-seen order.
                Assert.Equal("445,80,3389", host.openPortsIdentified_string);
                // The grid shows all seven findings of the host, including the None rows.
                Assert.Equal(7, ((DataTable)TS.Get<DataGridView>(host, "dataGridView_HostItems").DataSource).Rows.Count);
            }
        }

        /// <summary>
        /// Opens a new view from the main menu handler and takes the last view in the session list,
        /// so it relies on the new view being appended last.
        /// </summary>
        static TextView NewView(Session s, string text)
        {
            s.Click("newTextBoxToolStripMenuItem_Click");
            TextView view = s.TextViews.Last();
            view.SetTextViewText(text);
            return view;
        }

        static RichTextBox Box(TextView view) => TS.Get<RichTextBox>(view, "TextView_txbox");

        /// <summary>
        /// The hash and decode handlers keep the input, add a dashed line and then the result, and
        /// only the CRC32 result ends with a newline. Duplicate removal drops the blank line and
        /// ends each kept line with a newline. The 443 case turns both bare and http forms into
        /// https without the port and leaves :80 lines as they were.
        /// </summary>
        [Theory]
        [InlineData("removeDuplicateLinesToolStripMenuItem_Click", "a\nb\na\n\nb", "a\nb\n")]
        [InlineData("convertTonToolStripMenuItem_Click", "a,b", "a\nb")]
        [InlineData("convertnToToolStripMenuItem_Click", "a\nb", "a,b")]
        [InlineData("concert443ToHttpsToolStripMenuItem_Click", "10.0.0.1:443\nhttp://h:443\nh:80", "https://10.0.0.1\nhttps://h\nh:80\n")]
        [InlineData("md5sumToolStripMenuItem_Click", "abc", "abc\n----------------------------\n900150983cd24fb0d6963f7d28e17f72")]
        [InlineData("base64DecodeToolStripMenuItem_Click", "aGk=", "aGk=\n----------------------------\nhi")]
        [InlineData("cRC32ToolStripMenuItem_Click", "123456789", "123456789\n----------------------------\ncbf43926\n")]
        [InlineData("userPluginToolStripMenuItem_Click", "- data  - ok\n- users  - ok", "http://- data \nhttp://- users  - ok\n")]
        public void TextView_TextOperations(string handler, string text, string expected)
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, text);
                TS.Click(view, handler);
                Assert.Equal(expected, TS.Text(view));
            }
        }

        [Fact]
        public void TextView_AddBeforeAndAfterEachLine()
        {
            using (Session s = new Session())
            {
                // The prefix is applied by its own handler first, then the suffix by a second one;
                // both act on every line and leave a trailing newline.
                TextView view = NewView(s, "a\nb");
                TS.Get<ToolStripTextBox>(view, "textToAddBeforeEachLine").Text = "smb://";
                TS.Click(view, "toolStripMenuItem1_Click");
                TS.Get<ToolStripTextBox>(view, "textToAddAfterEachLine").Text = "/c$";
                TS.Click(view, "addTextBelowAfterEachLineToolStripMenuItem_Click");
                Assert.Equal("smb://a/c$\nsmb://b/c$\n", TS.Text(view));
            }
        }

        [Fact]
        public void TextView_RightClickMenu_OneItemPerEncoderMethod_AppliedToTheSelection()
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, "say hi");
                ContextMenuStrip menu = TS.Get<ContextMenuStrip>(view, "contextMenuStrip_TextView");
                // The items are sorted before comparing, so only the set of names counts, not
                // their order in the menu.
                Assert.Equal(new[] { "Decode_DecodeBase64", "Encode_EncodeBase64", "Hash_HashWithMD5", "Hash_HashWithSHA1", "Sum_CRC32" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));

                // Offset 4 with length 2 selects "hi", so only that part is encoded, and the
                // result is added on a new line below the unchanged text.
                Box(view).Select(4, 2);
                menu.Items["Encode_EncodeBase64"].PerformClick();
                Assert.Equal("say hi\naGk=\n", TS.Text(view));
            }
        }

        [Fact]
        public void TextView_OpenThenSave_WritesTheOpenedFile()
        {
            string dir = TS.TempDir();
            string first = Path.Combine(dir, "first.txt"), opened = TS.Write(dir, "opened.txt", "old\n");
            using (Session s = new Session())
            {
                TextView view = NewView(s, "first");
                s.FileAnswers.Enqueue(first);
                // The first save takes the queued path, so the view now holds first.txt as its
                // file.
                TS.Click(view, "saveToolStripMenuItem_Click");
                s.FileAnswers.Enqueue(opened);
                // Loading must switch the view's file to opened.txt, or the second save would
                // overwrite first.txt.
                TS.Click(view, "loadToolStripMenuItem_Click");
                Box(view).AppendText("new");
                TS.Click(view, "saveToolStripMenuItem_Click");

                Assert.Equal("first", File.ReadAllText(first));
                Assert.Equal("old\nnew", File.ReadAllText(opened));
            }
        }

        [Fact]
        public void TextView_OpenAFileThatCannotBeRead_KeepsTheTextAndShowsTheError()
        {
            string path = TS.Write(TS.TempDir(), "locked.txt", "new");
            using (Session s = new Session())
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                TextView view = NewView(s, "kept");
                view.openFileInTextView(path);
                Assert.Equal("kept", TS.Text(view));
                Assert.Contains("locked.txt", view.statusBarText);
            }
        }

        [Fact]
        public void TextView_LineCountInTitle_TypingKeepsOneCountThenClosingAsksToSave()
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, "a");
                view.SetShowNumberOfLinesInTitle(true);
                Box(view).AppendText("\nb");
                Box(view).AppendText("\nc");
                // The count reads 3 after two appends, and the title carries one "(n lines)" part
                // plus the asterisk that marks unsaved text.
                Assert.Equal("Text View (3 lines)*", view.Text);
                // The "No" answer lets Close finish without a second file prompt, so the only
                // message taken is the save question.
                s.MessageAnswer = "No";
                view.Close();
                Assert.Equal(new[] { "File changed. Do you want to save the file before closing ?" }, s.TakeMessages());
            }
        }

        [Fact]
        public void TextView_SaveAs_KeepsALongLineOfANarrowWrappedViewWhole()
        {
            // Ten 29-character copies joined by nine spaces give a 299-character line, far wider
            // than the 200-pixel view.
            string line = string.Join(" ", Enumerable.Repeat("Port conditions = 80,443,8080", 10));
            string target = Path.Combine(TS.TempDir(), "long.txt");
            using (Session s = new Session())
            {
                TextView view = NewView(s, line);
                view.Width = 200;
                Assert.True(Box(view).WordWrap);
                s.FileAnswers.Enqueue(target);
                TS.Click(view, "saveAsToolStripMenuItem_Click");
                // Word wrap only breaks lines on screen; the saved file must still hold the text
                // as one line.
                Assert.Equal(new[] { line }, File.ReadAllLines(target));
            }
        }

        [Fact]
        public void TextView_ConvertToLinksFromPluginOutput_NessusAndNmapShareLists()
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, "- public  - (readable)\n  data\n    Type: STYPE_DISKTREE\n    Current user access: READ/WRITE\n  IPC$\n    Current user access: <none>\n");
                view.SetTextViewVariables("10.1.2.3", "", "445", "cifs", "", "10396", "", "", "");
                TS.Click(view, "convertToLinksFromPluginOutputToolStripMenuItem_Click");

                // Carriage returns are removed first so the lines compare the same with either
                // line ending.
                string[] lines = TS.Text(view).Replace("\r", "").Split('\n');
                Assert.Contains("smb://10.1.2.3/public (readable)", lines);
                Assert.Contains("smb://10.1.2.3/data (READ/WRITE)", lines);
                Assert.DoesNotContain(lines, l => l.Contains("IPC$") && l.StartsWith("smb://"));
            }
        }

        [Fact]
        public void TextView_Search_FindsTheNextMatchThenSaysNothingIsFound()
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, "one two one");
                TS.Click(view, "searchTextToolStripMenuItem1_Click");
                SearchText search = view.OwnedForms.OfType<SearchText>().Single();
                TS.Get<TextBox>(search, "textBox_Search").Text = "one";

                TS.Click(search, "buttonFindNext_Click");
                Assert.Equal(0, Box(view).SelectionStart);
                TS.Click(search, "buttonFindNext_Click");
                // The second search starts after the first match and finds "one" at offset 8.
                Assert.Equal(8, Box(view).SelectionStart);
                Assert.Equal("one", Box(view).SelectedText);
                TS.Click(search, "buttonFindNext_Click");
                // Searching past the last match does not wrap back to offset 0; the status label
                // says nothing was found.
                Assert.Equal("Text not found", TS.Get<Label>(search, "label_Status").Text);
            }
        }

        [Fact]
        public void TextView_SetHostIPFromTheSelection_AndTheSmbAccount()
        {
            using (Session s = new Session())
            {
                TextView view = NewView(s, "host 10.0.0.9 here");
                Box(view).Select(5, 8);
                TS.Click(view, "setIPToolStripMenuItem_Click");
                Assert.Equal("10.0.0.9", view.hostIP);
                Assert.Equal("10.0.0.9", view.Text);

                ToolStripComboBox account = TS.Get<ToolStripComboBox>(view, "setSMBAccount_toolStripComboBox");
                account.Text = "Use null session";
                TS.Click(view, "setSMBAccount_toolStripComboBox_Validated");
                Assert.Equal("", view.smbUserLogin);
                account.Text = "Use local user";
                TS.Click(view, "setSMBAccount_toolStripComboBox_Validated");
                // A null session leaves an empty login while a local user clears it to null, so
                // the two choices stay distinct.
                Assert.Null(view.smbUserLogin);
            }
        }
    }
}
