using System;

namespace NessusFilter
{
    partial class TextView
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripMenuItem setSMBAccountToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TextView;
        private System.Windows.Forms.ToolStripMenuItem setIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToLinksFromPluginOutputToolStripMenuItem;
        private System.Windows.Forms.RichTextBox TextView_txbox;
        private System.Windows.Forms.MenuStrip TextViewmenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setHostIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox smbLogin;
        private System.Windows.Forms.ToolStripTextBox smbPassword;
        private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox hostIP_toolStripTextBox;
        private System.Windows.Forms.ToolStripComboBox setSMBAccount_toolStripComboBox;
        private System.Windows.Forms.ToolStripMenuItem convertToLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateLinesCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip_TextView;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_textviewMessages;
        private System.ComponentModel.BackgroundWorker backgroundWorker_clickLink;
        private System.Windows.Forms.ToolStripMenuItem convertToLinksToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchTextToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeDuplicateLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem convertTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertnToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem additionnalToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem md5sumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sHA1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encodeAllTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem base64EncodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem base64DecodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decodeAllTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hashAllTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRC32ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mD5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sHA1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem base64EncodeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bAse64DecodeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem concert443ToHttpsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripComboBox1;
        private System.Windows.Forms.ToolStripTextBox textToAddBeforeEachLine;
        private System.Windows.Forms.ToolStripMenuItem addAfterEachLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addTextBelowAfterEachLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox textToAddAfterEachLine;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextView));
            this.contextMenuStrip_TextView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToLinksFromPluginOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToLinksToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mD5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sHA1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.base64EncodeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bAse64DecodeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TextView_txbox = new System.Windows.Forms.RichTextBox();
            this.TextViewmenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLinesCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchTextToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeDuplicateLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertnToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.concert443ToHttpsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setHostIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hostIP_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.setSMBAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smbLogin = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smbPassword = new System.Windows.Forms.ToolStripTextBox();
            this.setSMBAccount_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.pluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.additionnalToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.md5sumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sHA1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.base64EncodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.base64DecodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodeAllTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decodeAllTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hashAllTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRC32ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip_TextView = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_textviewMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker_clickLink = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.textToAddBeforeEachLine = new System.Windows.Forms.ToolStripTextBox();
            this.addAfterEachLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTextBelowAfterEachLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToAddAfterEachLine = new System.Windows.Forms.ToolStripTextBox();
            this.contextMenuStrip_TextView.SuspendLayout();
            this.TextViewmenuStrip.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip_TextView.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_TextView
            // 
            this.contextMenuStrip_TextView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setIPToolStripMenuItem,
            this.convertToLinksFromPluginOutputToolStripMenuItem,
            this.convertToLinkToolStripMenuItem,
            this.convertToLinksToolStripMenuItem1,
            this.mD5ToolStripMenuItem,
            this.sHA1ToolStripMenuItem1,
            this.base64EncodeToolStripMenuItem1,
            this.bAse64DecodeToolStripMenuItem1,
            this.toolStripSeparator2});
            this.contextMenuStrip_TextView.Name = "contextMenuStrip1";
            this.contextMenuStrip_TextView.Size = new System.Drawing.Size(277, 186);
            // 
            // setIPToolStripMenuItem
            // 
            this.setIPToolStripMenuItem.Name = "setIPToolStripMenuItem";
            this.setIPToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.setIPToolStripMenuItem.Text = "Set IP";
            this.setIPToolStripMenuItem.Visible = false;
            this.setIPToolStripMenuItem.Click += new System.EventHandler(this.setIPToolStripMenuItem_Click);
            // 
            // convertToLinksFromPluginOutputToolStripMenuItem
            // 
            this.convertToLinksFromPluginOutputToolStripMenuItem.Name = "convertToLinksFromPluginOutputToolStripMenuItem";
            this.convertToLinksFromPluginOutputToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.convertToLinksFromPluginOutputToolStripMenuItem.Text = "Convert text to links from share plugin";
            this.convertToLinksFromPluginOutputToolStripMenuItem.Visible = false;
            this.convertToLinksFromPluginOutputToolStripMenuItem.Click += new System.EventHandler(this.convertToLinksFromPluginOutputToolStripMenuItem_Click);
            // 
            // convertToLinkToolStripMenuItem
            // 
            this.convertToLinkToolStripMenuItem.Name = "convertToLinkToolStripMenuItem";
            this.convertToLinkToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.convertToLinkToolStripMenuItem.Text = "Convert to link";
            this.convertToLinkToolStripMenuItem.Visible = false;
            this.convertToLinkToolStripMenuItem.Click += new System.EventHandler(this.convertToLinkToolStripMenuItem_Click);
            // 
            // convertToLinksToolStripMenuItem1
            // 
            this.convertToLinksToolStripMenuItem1.Name = "convertToLinksToolStripMenuItem1";
            this.convertToLinksToolStripMenuItem1.Size = new System.Drawing.Size(276, 22);
            this.convertToLinksToolStripMenuItem1.Text = "Convert to links";
            this.convertToLinksToolStripMenuItem1.Click += new System.EventHandler(this.convertToLinksToolStripMenuItem1_Click);
            // 
            // mD5ToolStripMenuItem
            // 
            this.mD5ToolStripMenuItem.Name = "mD5ToolStripMenuItem";
            this.mD5ToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.mD5ToolStripMenuItem.Text = "MD5";
            this.mD5ToolStripMenuItem.Click += new System.EventHandler(this.mD5ToolStripMenuItem_Click);
            // 
            // sHA1ToolStripMenuItem1
            // 
            this.sHA1ToolStripMenuItem1.Name = "sHA1ToolStripMenuItem1";
            this.sHA1ToolStripMenuItem1.Size = new System.Drawing.Size(276, 22);
            this.sHA1ToolStripMenuItem1.Text = "SHA1";
            this.sHA1ToolStripMenuItem1.Click += new System.EventHandler(this.sHA1ToolStripMenuItem1_Click);
            // 
            // base64EncodeToolStripMenuItem1
            // 
            this.base64EncodeToolStripMenuItem1.Name = "base64EncodeToolStripMenuItem1";
            this.base64EncodeToolStripMenuItem1.Size = new System.Drawing.Size(276, 22);
            this.base64EncodeToolStripMenuItem1.Text = "Base64 encode";
            this.base64EncodeToolStripMenuItem1.Click += new System.EventHandler(this.base64EncodeToolStripMenuItem1_Click);
            // 
            // bAse64DecodeToolStripMenuItem1
            // 
            this.bAse64DecodeToolStripMenuItem1.Name = "bAse64DecodeToolStripMenuItem1";
            this.bAse64DecodeToolStripMenuItem1.Size = new System.Drawing.Size(276, 22);
            this.bAse64DecodeToolStripMenuItem1.Text = "Base64 decode";
            this.bAse64DecodeToolStripMenuItem1.Click += new System.EventHandler(this.bAse64DecodeToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(273, 6);
            // 
            // TextView_txbox
            // 
            this.TextView_txbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextView_txbox.Location = new System.Drawing.Point(0, 0);
            this.TextView_txbox.Name = "TextView_txbox";
            this.TextView_txbox.Size = new System.Drawing.Size(476, 347);
            this.TextView_txbox.TabIndex = 0;
            this.TextView_txbox.Text = "";
            this.TextView_txbox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.TextView_txbox_LinkClicked);
            this.TextView_txbox.TextChanged += new System.EventHandler(this.TextView_txbox_TextChanged);
            this.TextView_txbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextView_txbox_KeyUp);
            this.TextView_txbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TextView_txbox_MouseUp);
            // 
            // TextViewmenuStrip
            // 
            this.TextViewmenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TextViewmenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.TextViewmenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.editToolStripMenuItem,
            this.pluginsToolStripMenuItem,
            this.additionnalToolsToolStripMenuItem});
            this.TextViewmenuStrip.Location = new System.Drawing.Point(0, 0);
            this.TextViewmenuStrip.Name = "TextViewmenuStrip";
            this.TextViewmenuStrip.Size = new System.Drawing.Size(476, 24);
            this.TextViewmenuStrip.TabIndex = 3;
            this.TextViewmenuStrip.Text = "TextView_menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.loadToolStripMenuItem.Text = "&Open";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.saveAsToolStripMenuItem.Text = "Save &as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wordWrapToolStripMenuItem,
            this.convertToLinksToolStripMenuItem,
            this.updateLinesCountToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.wordWrapToolStripMenuItem.Text = "&Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.wordWrapToolStripMenuItem_Click);
            // 
            // convertToLinksToolStripMenuItem
            // 
            this.convertToLinksToolStripMenuItem.Name = "convertToLinksToolStripMenuItem";
            this.convertToLinksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.convertToLinksToolStripMenuItem.Text = "&Convert text to links";
            this.convertToLinksToolStripMenuItem.Visible = false;
            this.convertToLinksToolStripMenuItem.Click += new System.EventHandler(this.convertToLinksToolStripMenuItem_Click);
            // 
            // updateLinesCountToolStripMenuItem
            // 
            this.updateLinesCountToolStripMenuItem.Name = "updateLinesCountToolStripMenuItem";
            this.updateLinesCountToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.updateLinesCountToolStripMenuItem.Text = "&Update number of lines";
            this.updateLinesCountToolStripMenuItem.ToolTipText = "Count the number of non empty lines";
            this.updateLinesCountToolStripMenuItem.Visible = false;
            this.updateLinesCountToolStripMenuItem.Click += new System.EventHandler(this.updateLinesCountToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchTextToolStripMenuItem1,
            this.removeDuplicateLinesToolStripMenuItem,
            this.convertTextToolStripMenuItem,
            this.toolStripComboBox1,
            this.addAfterEachLineToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // searchTextToolStripMenuItem1
            // 
            this.searchTextToolStripMenuItem1.Name = "searchTextToolStripMenuItem1";
            this.searchTextToolStripMenuItem1.Size = new System.Drawing.Size(196, 22);
            this.searchTextToolStripMenuItem1.Text = "&Search Text";
            this.searchTextToolStripMenuItem1.Click += new System.EventHandler(this.searchTextToolStripMenuItem1_Click);
            // 
            // removeDuplicateLinesToolStripMenuItem
            // 
            this.removeDuplicateLinesToolStripMenuItem.Name = "removeDuplicateLinesToolStripMenuItem";
            this.removeDuplicateLinesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.removeDuplicateLinesToolStripMenuItem.Text = "&Remove duplicate lines";
            this.removeDuplicateLinesToolStripMenuItem.Click += new System.EventHandler(this.removeDuplicateLinesToolStripMenuItem_Click);
            // 
            // convertTextToolStripMenuItem
            // 
            this.convertTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertTonToolStripMenuItem,
            this.convertnToToolStripMenuItem,
            this.concert443ToHttpsToolStripMenuItem});
            this.convertTextToolStripMenuItem.Name = "convertTextToolStripMenuItem";
            this.convertTextToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.convertTextToolStripMenuItem.Text = "&Convert text";
            // 
            // convertTonToolStripMenuItem
            // 
            this.convertTonToolStripMenuItem.Name = "convertTonToolStripMenuItem";
            this.convertTonToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.convertTonToolStripMenuItem.Text = "Convert comma to lines";
            this.convertTonToolStripMenuItem.Click += new System.EventHandler(this.convertTonToolStripMenuItem_Click);
            // 
            // convertnToToolStripMenuItem
            // 
            this.convertnToToolStripMenuItem.Name = "convertnToToolStripMenuItem";
            this.convertnToToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.convertnToToolStripMenuItem.Text = "Convert lines to comma";
            this.convertnToToolStripMenuItem.Click += new System.EventHandler(this.convertnToToolStripMenuItem_Click);
            // 
            // concert443ToHttpsToolStripMenuItem
            // 
            this.concert443ToHttpsToolStripMenuItem.Name = "concert443ToHttpsToolStripMenuItem";
            this.concert443ToHttpsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.concert443ToHttpsToolStripMenuItem.Text = "Convert :443 to https";
            this.concert443ToHttpsToolStripMenuItem.Click += new System.EventHandler(this.concert443ToHttpsToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setHostIPToolStripMenuItem,
            this.setSMBAccountToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Visible = false;
            // 
            // setHostIPToolStripMenuItem
            // 
            this.setHostIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hostIP_toolStripTextBox});
            this.setHostIPToolStripMenuItem.Name = "setHostIPToolStripMenuItem";
            this.setHostIPToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.setHostIPToolStripMenuItem.Text = "&Set Host IP";
            // 
            // hostIP_toolStripTextBox
            // 
            this.hostIP_toolStripTextBox.Name = "hostIP_toolStripTextBox";
            this.hostIP_toolStripTextBox.Size = new System.Drawing.Size(100, 23);
            this.hostIP_toolStripTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.hostIP_toolStripTextBox_KeyUp);
            // 
            // setSMBAccountToolStripMenuItem
            // 
            this.setSMBAccountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginToolStripMenuItem,
            this.smbLogin,
            this.toolStripSeparator1,
            this.passwordToolStripMenuItem,
            this.smbPassword,
            this.setSMBAccount_toolStripComboBox});
            this.setSMBAccountToolStripMenuItem.Name = "setSMBAccountToolStripMenuItem";
            this.setSMBAccountToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.setSMBAccountToolStripMenuItem.Text = "Set SMB &account";
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.loginToolStripMenuItem.Text = "Login";
            // 
            // smbLogin
            // 
            this.smbLogin.Name = "smbLogin";
            this.smbLogin.Size = new System.Drawing.Size(100, 23);
            this.smbLogin.ToolTipText = "Enter login here";
            this.smbLogin.TextChanged += new System.EventHandler(this.smbLogin_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.passwordToolStripMenuItem.Text = "Password";
            // 
            // smbPassword
            // 
            this.smbPassword.Name = "smbPassword";
            this.smbPassword.Size = new System.Drawing.Size(100, 23);
            this.smbPassword.ToolTipText = "Enter password here";
            this.smbPassword.TextChanged += new System.EventHandler(this.smbPassword_TextChanged);
            // 
            // setSMBAccount_toolStripComboBox
            // 
            this.setSMBAccount_toolStripComboBox.Items.AddRange(new object[] {
            "Use local user",
            "Use null session"});
            this.setSMBAccount_toolStripComboBox.Name = "setSMBAccount_toolStripComboBox";
            this.setSMBAccount_toolStripComboBox.Size = new System.Drawing.Size(121, 23);
            this.setSMBAccount_toolStripComboBox.Validated += new System.EventHandler(this.setSMBAccount_toolStripComboBox_Validated);
            // 
            // pluginsToolStripMenuItem
            // 
            this.pluginsToolStripMenuItem.Name = "pluginsToolStripMenuItem";
            this.pluginsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.pluginsToolStripMenuItem.Text = "Plugins";
            this.pluginsToolStripMenuItem.Visible = false;
            // 
            // additionnalToolsToolStripMenuItem
            // 
            this.additionnalToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.md5sumToolStripMenuItem,
            this.sHA1ToolStripMenuItem,
            this.base64EncodeToolStripMenuItem,
            this.base64DecodeToolStripMenuItem,
            this.encodeAllTypesToolStripMenuItem,
            this.decodeAllTypesToolStripMenuItem,
            this.hashAllTypesToolStripMenuItem,
            this.cRC32ToolStripMenuItem});
            this.additionnalToolsToolStripMenuItem.Name = "additionnalToolsToolStripMenuItem";
            this.additionnalToolsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.additionnalToolsToolStripMenuItem.Text = "Hashing tools";
            // 
            // md5sumToolStripMenuItem
            // 
            this.md5sumToolStripMenuItem.Name = "md5sumToolStripMenuItem";
            this.md5sumToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.md5sumToolStripMenuItem.Text = "&md5sum";
            this.md5sumToolStripMenuItem.Click += new System.EventHandler(this.md5sumToolStripMenuItem_Click);
            // 
            // sHA1ToolStripMenuItem
            // 
            this.sHA1ToolStripMenuItem.Name = "sHA1ToolStripMenuItem";
            this.sHA1ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.sHA1ToolStripMenuItem.Text = "&SHA1";
            this.sHA1ToolStripMenuItem.Click += new System.EventHandler(this.sHA1ToolStripMenuItem_Click);
            // 
            // base64EncodeToolStripMenuItem
            // 
            this.base64EncodeToolStripMenuItem.Name = "base64EncodeToolStripMenuItem";
            this.base64EncodeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.base64EncodeToolStripMenuItem.Text = "&Base64 encode";
            this.base64EncodeToolStripMenuItem.Click += new System.EventHandler(this.base64EncodeToolStripMenuItem_Click);
            // 
            // base64DecodeToolStripMenuItem
            // 
            this.base64DecodeToolStripMenuItem.Name = "base64DecodeToolStripMenuItem";
            this.base64DecodeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.base64DecodeToolStripMenuItem.Text = "Base64 &decode";
            this.base64DecodeToolStripMenuItem.Click += new System.EventHandler(this.base64DecodeToolStripMenuItem_Click);
            // 
            // encodeAllTypesToolStripMenuItem
            // 
            this.encodeAllTypesToolStripMenuItem.Name = "encodeAllTypesToolStripMenuItem";
            this.encodeAllTypesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.encodeAllTypesToolStripMenuItem.Text = "Encode All Types";
            this.encodeAllTypesToolStripMenuItem.Click += new System.EventHandler(this.encodeAllTypesToolStripMenuItem_Click);
            // 
            // decodeAllTypesToolStripMenuItem
            // 
            this.decodeAllTypesToolStripMenuItem.Name = "decodeAllTypesToolStripMenuItem";
            this.decodeAllTypesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.decodeAllTypesToolStripMenuItem.Text = "Decode All Types";
            this.decodeAllTypesToolStripMenuItem.Click += new System.EventHandler(this.decodeAllTypesToolStripMenuItem_Click);
            // 
            // hashAllTypesToolStripMenuItem
            // 
            this.hashAllTypesToolStripMenuItem.Name = "hashAllTypesToolStripMenuItem";
            this.hashAllTypesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.hashAllTypesToolStripMenuItem.Text = "Hash all types";
            this.hashAllTypesToolStripMenuItem.Click += new System.EventHandler(this.hashAllTypesToolStripMenuItem_Click);
            // 
            // cRC32ToolStripMenuItem
            // 
            this.cRC32ToolStripMenuItem.Name = "cRC32ToolStripMenuItem";
            this.cRC32ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.cRC32ToolStripMenuItem.Text = "CRC32";
            this.cRC32ToolStripMenuItem.Click += new System.EventHandler(this.cRC32ToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip_TextView);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.TextView_txbox);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(476, 347);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(476, 393);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.TextViewmenuStrip);
            // 
            // statusStrip_TextView
            // 
            this.statusStrip_TextView.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip_TextView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_textviewMessages});
            this.statusStrip_TextView.Location = new System.Drawing.Point(0, 0);
            this.statusStrip_TextView.Name = "statusStrip_TextView";
            this.statusStrip_TextView.Size = new System.Drawing.Size(476, 22);
            this.statusStrip_TextView.TabIndex = 0;
            // 
            // toolStripStatusLabel_textviewMessages
            // 
            this.toolStripStatusLabel_textviewMessages.Name = "toolStripStatusLabel_textviewMessages";
            this.toolStripStatusLabel_textviewMessages.Size = new System.Drawing.Size(0, 17);
            // 
            // backgroundWorker_clickLink
            // 
            this.backgroundWorker_clickLink.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_clickLink_DoWork);
            this.backgroundWorker_clickLink.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_clickLink_RunWorkerCompleted);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.textToAddBeforeEachLine});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(196, 22);
            this.toolStripComboBox1.Text = "Add before each line";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItem1.Text = "Add text below before each line";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // textToAddBeforeEachLine
            // 
            this.textToAddBeforeEachLine.Name = "textToAddBeforeEachLine";
            this.textToAddBeforeEachLine.Size = new System.Drawing.Size(100, 23);
            this.textToAddBeforeEachLine.Text = "http://";
            this.textToAddBeforeEachLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textToAddBeforeEachLine_KeyPress);
            this.textToAddBeforeEachLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textToAddBeforeEachLine_KeyUp);
            // 
            // addAfterEachLineToolStripMenuItem
            // 
            this.addAfterEachLineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTextBelowAfterEachLineToolStripMenuItem,
            this.textToAddAfterEachLine});
            this.addAfterEachLineToolStripMenuItem.Name = "addAfterEachLineToolStripMenuItem";
            this.addAfterEachLineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.addAfterEachLineToolStripMenuItem.Text = "Add after each line";
            // 
            // addTextBelowAfterEachLineToolStripMenuItem
            // 
            this.addTextBelowAfterEachLineToolStripMenuItem.Name = "addTextBelowAfterEachLineToolStripMenuItem";
            this.addTextBelowAfterEachLineToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.addTextBelowAfterEachLineToolStripMenuItem.Text = "Add text below after each line";
            this.addTextBelowAfterEachLineToolStripMenuItem.Click += new System.EventHandler(this.addTextBelowAfterEachLineToolStripMenuItem_Click);
            // 
            // textToAddAfterEachLine
            // 
            this.textToAddAfterEachLine.Name = "textToAddAfterEachLine";
            this.textToAddAfterEachLine.Size = new System.Drawing.Size(100, 23);
            this.textToAddAfterEachLine.Text = ":/share";
            this.textToAddAfterEachLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textToAddAfterEachLine_KeyPress);
            // 
            // TextView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(476, 393);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.TextViewmenuStrip;
            this.Name = "TextView";
            this.Text = "Text View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextView_FormClosing);
            this.Shown += new System.EventHandler(this.TextView_Shown);
            this.contextMenuStrip_TextView.ResumeLayout(false);
            this.TextViewmenuStrip.ResumeLayout(false);
            this.TextViewmenuStrip.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip_TextView.ResumeLayout(false);
            this.statusStrip_TextView.PerformLayout();
            this.ResumeLayout(false);

        }

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        struct CHARFORMAT2_STRUCT
        {
            public uint cbSize;
            public uint dwMask;
            public uint dwEffects;
            public Int32 yHeight;
            public Int32 yOffset;
            public Int32 crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] szFaceName;
            public UInt16 wWeight;
            public UInt16 sSpacing;
            public Int32 crBackColor;
            public Int32 lcid;
            public Int32 dwReserved;
            public Int16 sStyle;
            public Int16 wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        }
    }
}
