namespace NessusFilter
{
    partial class MainView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parsePluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openViewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openNessusNmapReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openNmapAsPingScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openNmapAsPingScanwithoutresetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openAllReportInDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bigTextFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsEventLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox bigTextFiles_inputString;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_BIGFILE;
        private System.Windows.Forms.ToolStripMenuItem selectBigTextFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importDumpFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openAllTextFilesInDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importGetwindows2UsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPcapFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importRobocopyLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parseOpenVPNLogsInDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCSVFindOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parseEventLogsFromDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem localSecurityEventsLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeTableToCSVFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem deletePluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doNotLoadPluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox deletePlugins_toolStripTextBox;
        private System.Windows.Forms.ToolStripMenuItem deletePluginsFromAFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox doNotLoadPlugins_TextBox;
        private System.Windows.Forms.ToolStripMenuItem doNotLoadPluginsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interestingFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem officeFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem musicFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encryptedFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executableFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem removeKnownSharesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getCurrentIpListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getCurrentPortListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getCurrentPortserviceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateservicesListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateOpenPortsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getAllOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uniqueIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfUniqueIPWithPortsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generatePatchListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfUniqPluginNamesByCriticalityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hTMLReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem numberOfIPBy24NetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfIPBy24NetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOf24SubnetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfUniqPluginNamesByCriticalityToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfIPAndRiskcustomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eststToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateRiskierIPListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateHTMLReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkHTTPsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkORACLEDataseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkMSSQLDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkMYSQLDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkWindowsSharesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkAllServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkAllServicesmultipleViewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem generateListOfKnownPortsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateLinksquickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateSmbLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateHttpLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateFtpLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateNfsLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateTelnetLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateSshLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateOtherLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem generateAllLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateAllLinksToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem generateLinksDynamicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateAllPossibleLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noParserConfiguredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createLinksConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parsePluginsConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTextBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regexpWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importXmlFileInDatagridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enumOpenedSharesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllTextViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllHostViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllOpenFormsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noOpenedViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noOpenedTextViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpENToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpFRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutNessusViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHostViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openPluginOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllPluginsOutputsForThisHostToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllPluginsOutputsForThisPluginNameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showAllPluginsOutputsForThisPluginIDToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ConvertToLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem filterThisPluginIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisPluginNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterThisHostNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openThisToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton1_ClearTable;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ContextMenuStrip RightClickOnDataTable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_PluginOutput;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.SplitContainer splitContainer_Grid;
        private System.Windows.Forms.Panel panel_Filters;
        private NessusFilter.MainView.MyDataGridView dataGridView1;
        private System.Windows.Forms.Panel panel_HostInfo;
        private System.Windows.Forms.TextBox textBox_HostInfo;
        private System.Windows.Forms.TextBox textBox_HostName;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SplitContainer splitContainer_Details;
        private System.Windows.Forms.RichTextBox richTextBox_NessusDescription;
        private System.Windows.Forms.RichTextBox richTextBox_NessusPluginOutput;
        private System.ComponentModel.BackgroundWorker backgroundWorker_ProgressBar_Nessus;
        private System.ComponentModel.BackgroundWorker backgroundWorker_ProgressBar_Nmap;
        private System.Windows.Forms.Label label_filterPluginID;
        private System.Windows.Forms.TextBox filterPluginID_textBox;
        private System.Windows.Forms.Label label_filterPlugin;
        private System.Windows.Forms.TextBox filterPlugin_textBox;
        private System.Windows.Forms.Label label_filterHost;
        private System.Windows.Forms.TextBox filterHost_textBox;
        private System.Windows.Forms.Label label_filterPort;
        private System.Windows.Forms.TextBox filterPort_textBox;
        private System.Windows.Forms.Label label_filterService;
        private System.Windows.Forms.TextBox filterService_textBox;
        private System.Windows.Forms.Label label_filterOS;
        private System.Windows.Forms.TextBox filterOS_textBox;
        private System.Windows.Forms.Label label_filterHostName;
        private System.Windows.Forms.TextBox filterHostName_textBox;
        private System.Windows.Forms.Label label_filterPluginOutput;
        private System.Windows.Forms.TextBox filterPluginOutput_textBox;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.RightClickOnDataTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_PluginOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.splitContainer_Grid = new System.Windows.Forms.SplitContainer();
            this.panel_Filters = new System.Windows.Forms.Panel();
            this.dataGridView1 = new NessusFilter.MainView.MyDataGridView();
            this.panel_HostInfo = new System.Windows.Forms.Panel();
            this.textBox_HostInfo = new System.Windows.Forms.TextBox();
            this.textBox_HostName = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitContainer_Details = new System.Windows.Forms.SplitContainer();
            this.richTextBox_NessusDescription = new System.Windows.Forms.RichTextBox();
            this.richTextBox_NessusPluginOutput = new System.Windows.Forms.RichTextBox();
            this.backgroundWorker_ProgressBar_Nessus = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_ProgressBar_Nmap = new System.ComponentModel.BackgroundWorker();
            this.label_filterPluginID = new System.Windows.Forms.Label();
            this.filterPluginID_textBox = new System.Windows.Forms.TextBox();
            this.label_filterPlugin = new System.Windows.Forms.Label();
            this.filterPlugin_textBox = new System.Windows.Forms.TextBox();
            this.label_filterHost = new System.Windows.Forms.Label();
            this.filterHost_textBox = new System.Windows.Forms.TextBox();
            this.label_filterPort = new System.Windows.Forms.Label();
            this.filterPort_textBox = new System.Windows.Forms.TextBox();
            this.label_filterService = new System.Windows.Forms.Label();
            this.filterService_textBox = new System.Windows.Forms.TextBox();
            this.label_filterOS = new System.Windows.Forms.Label();
            this.filterOS_textBox = new System.Windows.Forms.TextBox();
            this.label_filterHostName = new System.Windows.Forms.Label();
            this.filterHostName_textBox = new System.Windows.Forms.TextBox();
            this.label_filterPluginOutput = new System.Windows.Forms.Label();
            this.filterPluginOutput_textBox = new System.Windows.Forms.TextBox();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parsePluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openViewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openNessusNmapReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openNmapAsPingScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openNmapAsPingScanwithoutresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAllReportInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bigTextFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsEventLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bigTextFiles_inputString = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBox_BIGFILE = new System.Windows.Forms.ToolStripComboBox();
            this.selectBigTextFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDumpFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAllTextFilesInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importGetwindows2UsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPcapFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRobocopyLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCSVFindOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parseEventLogsFromDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localSecurityEventsLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeTableToCSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deletePluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotLoadPluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePlugins_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.deletePluginsFromAFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotLoadPlugins_TextBox = new System.Windows.Forms.ToolStripTextBox();
            this.doNotLoadPluginsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interestingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officeFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.musicFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptedFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executableFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeKnownSharesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getCurrentIpListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getCurrentPortListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getCurrentPortserviceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateservicesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateOpenPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getAllOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uniqueIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfUniqueIPWithPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatePatchListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numberOfIPBy24NetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfIPBy24NetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOf24SubnetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfIPAndRiskcustomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eststToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateRiskierIPListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateHTMLReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkHTTPsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkORACLEDataseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkMSSQLDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkMYSQLDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkWindowsSharesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllServicesmultipleViewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.generateListOfKnownPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateLinksquickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateSmbLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateHttpLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateFtpLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateNfsLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateTelnetLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateSshLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateOtherLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.generateAllLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAllLinksToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.generateLinksDynamicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAllPossibleLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noParserConfiguredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createLinksConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parsePluginsConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTextBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regexpWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importXmlFileInDatagridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enumOpenedSharesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllTextViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllHostViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllOpenFormsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noOpenedViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noOpenedTextViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpENToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpFRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutNessusViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHostViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPluginOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllPluginsOutputsForThisHostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertToLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.filterThisPluginIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisPluginNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterThisHostNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openThisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1_ClearTable = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.RightClickOnDataTable.SuspendLayout();
            this.contextMenuStrip_PluginOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Grid)).BeginInit();
            this.splitContainer_Grid.Panel1.SuspendLayout();
            this.splitContainer_Grid.Panel2.SuspendLayout();
            this.splitContainer_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Details)).BeginInit();
            this.splitContainer_Details.Panel1.SuspendLayout();
            this.splitContainer_Details.Panel2.SuspendLayout();
            this.splitContainer_Details.SuspendLayout();
            this.panel_Filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel_HostInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.tableToolStripMenuItem,
            this.filtersToolStripMenuItem,
            this.listsToolStripMenuItem,
            this.checksToolStripMenuItem,
            this.generateLinksToolStripMenuItem,
            this.parsePluginsToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.openViewsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openNessusNmapReportToolStripMenuItem,
            this.openNmapAsPingScanToolStripMenuItem,
            this.openNmapAsPingScanwithoutresetToolStripMenuItem,
            this.openAllReportInDirectoryToolStripMenuItem,
            this.loadFromClipboardToolStripMenuItem,
            this.bigTextFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.windowsEventLogsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openNessusNmapReportToolStripMenuItem
            // 
            this.openNessusNmapReportToolStripMenuItem.Name = "openNessusNmapReportToolStripMenuItem";
            this.openNessusNmapReportToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openNessusNmapReportToolStripMenuItem.Text = "&Open reports...";
            this.openNessusNmapReportToolStripMenuItem.Click += new System.EventHandler(this.openNessusNmapReportToolStripMenuItem_Click);
            // 
            // openNmapAsPingScanToolStripMenuItem
            // 
            this.openNmapAsPingScanToolStripMenuItem.Name = "openNmapAsPingScanToolStripMenuItem";
            this.openNmapAsPingScanToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openNmapAsPingScanToolStripMenuItem.Text = "Open Nmap reports as ping scan...";
            this.openNmapAsPingScanToolStripMenuItem.Click += new System.EventHandler(this.openNmapAsPingScanToolStripMenuItem_Click);
            // 
            // openNmapAsPingScanwithoutresetToolStripMenuItem
            // 
            this.openNmapAsPingScanwithoutresetToolStripMenuItem.Name = "openNmapAsPingScanwithoutresetToolStripMenuItem";
            this.openNmapAsPingScanwithoutresetToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openNmapAsPingScanwithoutresetToolStripMenuItem.Text = "Open Nmap reports as ping scan, without \'reset\' hosts...";
            this.openNmapAsPingScanwithoutresetToolStripMenuItem.Click += new System.EventHandler(this.openNmapAsPingScanwithoutresetToolStripMenuItem_Click);
            // 
            // openAllReportInDirectoryToolStripMenuItem
            // 
            this.openAllReportInDirectoryToolStripMenuItem.Name = "openAllReportInDirectoryToolStripMenuItem";
            this.openAllReportInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openAllReportInDirectoryToolStripMenuItem.Text = "Open all reports of a folder...";
            this.openAllReportInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openAllReportInDirectoryToolStripMenuItem_Click);
            // 
            // loadFromClipboardToolStripMenuItem
            // 
            this.loadFromClipboardToolStripMenuItem.Name = "loadFromClipboardToolStripMenuItem";
            this.loadFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.loadFromClipboardToolStripMenuItem.Text = "Load report from clipboard";
            this.loadFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.loadFromClipboardToolStripMenuItem_Click_1);
            // 
            // bigTextFilesToolStripMenuItem
            // 
            this.bigTextFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bigTextFiles_inputString,
            this.toolStripComboBox_BIGFILE,
            this.selectBigTextFilesToolStripMenuItem});
            this.bigTextFilesToolStripMenuItem.Name = "bigTextFilesToolStripMenuItem";
            this.bigTextFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.bigTextFilesToolStripMenuItem.Text = "Open big text files";
            // 
            // bigTextFiles_inputString
            // 
            this.bigTextFiles_inputString.ToolTipText = "Text to search in the files";
            this.bigTextFiles_inputString.Name = "bigTextFiles_inputString";
            this.bigTextFiles_inputString.Size = new System.Drawing.Size(200, 23);
            // 
            // toolStripComboBox_BIGFILE
            // 
            this.toolStripComboBox_BIGFILE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_BIGFILE.Items.AddRange(new object[] {
            "Contains",
            "Regexp"});
            this.toolStripComboBox_BIGFILE.Name = "toolStripComboBox_BIGFILE";
            this.toolStripComboBox_BIGFILE.Size = new System.Drawing.Size(200, 23);
            // 
            // selectBigTextFilesToolStripMenuItem
            // 
            this.selectBigTextFilesToolStripMenuItem.Name = "selectBigTextFilesToolStripMenuItem";
            this.selectBigTextFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.selectBigTextFilesToolStripMenuItem.Text = "Select .txt / .log files...";
            this.selectBigTextFilesToolStripMenuItem.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(297, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDumpFileToolStripMenuItem,
            this.openAllTextFilesInDirectoryToolStripMenuItem,
            this.importGetwindows2UsersToolStripMenuItem,
            this.importPcapFileToolStripMenuItem,
            this.importRobocopyLogsToolStripMenuItem,
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem,
            this.openCSVFindOutputToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // importDumpFileToolStripMenuItem
            // 
            this.importDumpFileToolStripMenuItem.Name = "importDumpFileToolStripMenuItem";
            this.importDumpFileToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importDumpFileToolStripMenuItem.Text = "Dump file...";
            this.importDumpFileToolStripMenuItem.Click += new System.EventHandler(this.importDumpFileToolStripMenuItem_Click);
            // 
            // openAllTextFilesInDirectoryToolStripMenuItem
            // 
            this.openAllTextFilesInDirectoryToolStripMenuItem.Name = "openAllTextFilesInDirectoryToolStripMenuItem";
            this.openAllTextFilesInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openAllTextFilesInDirectoryToolStripMenuItem.Text = "All text files of a folder...";
            this.openAllTextFilesInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openAllTextFilesInDirectoryToolStripMenuItem_Click);
            // 
            // importGetwindows2UsersToolStripMenuItem
            // 
            this.importGetwindows2UsersToolStripMenuItem.Name = "importGetwindows2UsersToolStripMenuItem";
            this.importGetwindows2UsersToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importGetwindows2UsersToolStripMenuItem.Text = "GetWindows2 users...";
            this.importGetwindows2UsersToolStripMenuItem.Click += new System.EventHandler(this.importGetwindows2UsersToolStripMenuItem_Click);
            // 
            // importPcapFileToolStripMenuItem
            // 
            this.importPcapFileToolStripMenuItem.Name = "importPcapFileToolStripMenuItem";
            this.importPcapFileToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importPcapFileToolStripMenuItem.Text = "Pcap host list...";
            this.importPcapFileToolStripMenuItem.Click += new System.EventHandler(this.importPcapFileToolStripMenuItem_Click);
            // 
            // importRobocopyLogsToolStripMenuItem
            // 
            this.importRobocopyLogsToolStripMenuItem.Name = "importRobocopyLogsToolStripMenuItem";
            this.importRobocopyLogsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importRobocopyLogsToolStripMenuItem.Text = "Robocopy log...";
            this.importRobocopyLogsToolStripMenuItem.Click += new System.EventHandler(this.importRobocopyLogsToolStripMenuItem_Click);
            // 
            // parseOpenVPNLogsInDirectoryToolStripMenuItem
            // 
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem.Name = "parseOpenVPNLogsInDirectoryToolStripMenuItem";
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem.Text = "OpenVPN log...";
            this.parseOpenVPNLogsInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.parseOpenVPNLogsInDirectoryToolStripMenuItem_Click_1);
            // 
            // openCSVFindOutputToolStripMenuItem
            // 
            this.openCSVFindOutputToolStripMenuItem.Name = "openCSVFindOutputToolStripMenuItem";
            this.openCSVFindOutputToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.openCSVFindOutputToolStripMenuItem.Text = "CSV find output...";
            this.openCSVFindOutputToolStripMenuItem.Click += new System.EventHandler(this.openCSVFindOutputToolStripMenuItem_Click);
            // 
            // windowsEventLogsToolStripMenuItem
            // 
            this.windowsEventLogsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parseEventLogsFromDirectoryToolStripMenuItem,
            this.localSecurityEventsLogsToolStripMenuItem});
            this.windowsEventLogsToolStripMenuItem.Name = "windowsEventLogsToolStripMenuItem";
            this.windowsEventLogsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.windowsEventLogsToolStripMenuItem.Text = "Windows event logs";
            // 
            // parseEventLogsFromDirectoryToolStripMenuItem
            // 
            this.parseEventLogsFromDirectoryToolStripMenuItem.Name = "parseEventLogsFromDirectoryToolStripMenuItem";
            this.parseEventLogsFromDirectoryToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.parseEventLogsFromDirectoryToolStripMenuItem.Text = "Event log files of a folder...";
            this.parseEventLogsFromDirectoryToolStripMenuItem.Click += new System.EventHandler(this.parseEventLogsFromDirectoryToolStripMenuItem_Click);
            // 
            // localSecurityEventsLogsToolStripMenuItem
            // 
            this.localSecurityEventsLogsToolStripMenuItem.Name = "localSecurityEventsLogsToolStripMenuItem";
            this.localSecurityEventsLogsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.localSecurityEventsLogsToolStripMenuItem.Text = "Local security events";
            this.localSecurityEventsLogsToolStripMenuItem.Click += new System.EventHandler(this.localSecurityEventsLogsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(297, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tableToolStripMenuItem
            // 
            this.tableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearTableToolStripMenuItem,
            this.saveTableToolStripMenuItem,
            this.loadTableToolStripMenuItem,
            this.writeTableToCSVFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.deletePluginsToolStripMenuItem,
            this.doNotLoadPluginsToolStripMenuItem});
            this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
            this.tableToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.tableToolStripMenuItem.Text = "Table";
            // 
            // clearTableToolStripMenuItem
            // 
            this.clearTableToolStripMenuItem.Name = "clearTableToolStripMenuItem";
            this.clearTableToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.clearTableToolStripMenuItem.Text = "Clear table";
            this.clearTableToolStripMenuItem.Click += new System.EventHandler(this.clearTableToolStripMenuItem_Click);
            // 
            // saveTableToolStripMenuItem
            // 
            this.saveTableToolStripMenuItem.Name = "saveTableToolStripMenuItem";
            this.saveTableToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.saveTableToolStripMenuItem.Text = "Save filtered table (.nxml)...";
            this.saveTableToolStripMenuItem.Click += new System.EventHandler(this.saveTableToolStripMenuItem_Click);
            // 
            // loadTableToolStripMenuItem
            // 
            this.loadTableToolStripMenuItem.Name = "loadTableToolStripMenuItem";
            this.loadTableToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.loadTableToolStripMenuItem.Text = "Load table (.nxml)...";
            this.loadTableToolStripMenuItem.Click += new System.EventHandler(this.loadTableToolStripMenuItem_Click);
            // 
            // writeTableToCSVFileToolStripMenuItem
            // 
            this.writeTableToCSVFileToolStripMenuItem.Name = "writeTableToCSVFileToolStripMenuItem";
            this.writeTableToCSVFileToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.writeTableToCSVFileToolStripMenuItem.Text = "Write table to CSV file";
            this.writeTableToCSVFileToolStripMenuItem.Click += new System.EventHandler(this.writeTableToCSVFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(297, 6);
            // 
            // deletePluginsToolStripMenuItem
            // 
            this.deletePluginsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deletePlugins_toolStripTextBox,
            this.deletePluginsFromAFileToolStripMenuItem});
            this.deletePluginsToolStripMenuItem.Name = "deletePluginsToolStripMenuItem";
            this.deletePluginsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.deletePluginsToolStripMenuItem.Text = "Delete plugin IDs (comma separated, then Enter)";
            // 
            // deletePlugins_toolStripTextBox
            // 
            this.deletePlugins_toolStripTextBox.ToolTipText = "Plugin IDs to delete from the table";
            this.deletePlugins_toolStripTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.deletePlugins_toolStripTextBox_KeyUp);
            this.deletePlugins_toolStripTextBox.Name = "deletePlugins_toolStripTextBox";
            this.deletePlugins_toolStripTextBox.Size = new System.Drawing.Size(200, 23);
            // 
            // deletePluginsFromAFileToolStripMenuItem
            // 
            this.deletePluginsFromAFileToolStripMenuItem.Name = "deletePluginsFromAFileToolStripMenuItem";
            this.deletePluginsFromAFileToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.deletePluginsFromAFileToolStripMenuItem.Text = "Delete plugin IDs listed in a file...";
            this.deletePluginsFromAFileToolStripMenuItem.Click += new System.EventHandler(this.deletePluginsFromAFileToolStripMenuItem_Click);
            // 
            // doNotLoadPluginsToolStripMenuItem
            // 
            this.doNotLoadPluginsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doNotLoadPlugins_TextBox,
            this.doNotLoadPluginsFromFileToolStripMenuItem});
            this.doNotLoadPluginsToolStripMenuItem.Name = "doNotLoadPluginsToolStripMenuItem";
            this.doNotLoadPluginsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.doNotLoadPluginsToolStripMenuItem.Text = "Plugin IDs not to load (comma separated, then Enter)";
            // 
            // doNotLoadPlugins_TextBox
            // 
            this.doNotLoadPlugins_TextBox.ToolTipText = "Plugin IDs that the next Nessus loads skip";
            this.doNotLoadPlugins_TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doNotLoadPlugins_TextBox_KeyUp);
            this.doNotLoadPlugins_TextBox.Name = "doNotLoadPlugins_TextBox";
            this.doNotLoadPlugins_TextBox.Size = new System.Drawing.Size(200, 23);
            // 
            // doNotLoadPluginsFromFileToolStripMenuItem
            // 
            this.doNotLoadPluginsFromFileToolStripMenuItem.Name = "doNotLoadPluginsFromFileToolStripMenuItem";
            this.doNotLoadPluginsFromFileToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.doNotLoadPluginsFromFileToolStripMenuItem.Text = "Plugin IDs not to load, from a file...";
            this.doNotLoadPluginsFromFileToolStripMenuItem.Click += new System.EventHandler(this.doNotLoadPluginsFromFileToolStripMenuItem_Click);
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interestingFilesToolStripMenuItem,
            this.officeFilesToolStripMenuItem,
            this.imageFilesToolStripMenuItem,
            this.videoFilesToolStripMenuItem,
            this.musicFilesToolStripMenuItem,
            this.encryptedFilesToolStripMenuItem,
            this.backupFilesToolStripMenuItem,
            this.executableFilesToolStripMenuItem,
            this.toolStripSeparator4,
            this.removeKnownSharesToolStripMenuItem});
            this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
            this.filtersToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.filtersToolStripMenuItem.Text = "Filters";
            // 
            // interestingFilesToolStripMenuItem
            // 
            this.interestingFilesToolStripMenuItem.Name = "interestingFilesToolStripMenuItem";
            this.interestingFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.interestingFilesToolStripMenuItem.Text = "Interesting files";
            this.interestingFilesToolStripMenuItem.Click += new System.EventHandler(this.interestingFilesToolStripMenuItem_Click);
            // 
            // officeFilesToolStripMenuItem
            // 
            this.officeFilesToolStripMenuItem.Name = "officeFilesToolStripMenuItem";
            this.officeFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.officeFilesToolStripMenuItem.Text = "Office files";
            this.officeFilesToolStripMenuItem.Click += new System.EventHandler(this.officeFilesToolStripMenuItem_Click);
            // 
            // imageFilesToolStripMenuItem
            // 
            this.imageFilesToolStripMenuItem.Name = "imageFilesToolStripMenuItem";
            this.imageFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.imageFilesToolStripMenuItem.Text = "Image files";
            this.imageFilesToolStripMenuItem.Click += new System.EventHandler(this.imageFilesToolStripMenuItem_Click);
            // 
            // videoFilesToolStripMenuItem
            // 
            this.videoFilesToolStripMenuItem.Name = "videoFilesToolStripMenuItem";
            this.videoFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.videoFilesToolStripMenuItem.Text = "Video files";
            this.videoFilesToolStripMenuItem.Click += new System.EventHandler(this.videoFilesToolStripMenuItem_Click);
            // 
            // musicFilesToolStripMenuItem
            // 
            this.musicFilesToolStripMenuItem.Name = "musicFilesToolStripMenuItem";
            this.musicFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.musicFilesToolStripMenuItem.Text = "Music files";
            this.musicFilesToolStripMenuItem.Click += new System.EventHandler(this.musicFilesToolStripMenuItem_Click);
            // 
            // encryptedFilesToolStripMenuItem
            // 
            this.encryptedFilesToolStripMenuItem.Name = "encryptedFilesToolStripMenuItem";
            this.encryptedFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.encryptedFilesToolStripMenuItem.Text = "Encrypted files";
            this.encryptedFilesToolStripMenuItem.Click += new System.EventHandler(this.encryptedFilesToolStripMenuItem_Click);
            // 
            // backupFilesToolStripMenuItem
            // 
            this.backupFilesToolStripMenuItem.Name = "backupFilesToolStripMenuItem";
            this.backupFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.backupFilesToolStripMenuItem.Text = "Backup files";
            this.backupFilesToolStripMenuItem.Click += new System.EventHandler(this.backupFilesToolStripMenuItem_Click);
            // 
            // executableFilesToolStripMenuItem
            // 
            this.executableFilesToolStripMenuItem.Name = "executableFilesToolStripMenuItem";
            this.executableFilesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.executableFilesToolStripMenuItem.Text = "Executable files";
            this.executableFilesToolStripMenuItem.Click += new System.EventHandler(this.executableFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(297, 6);
            // 
            // removeKnownSharesToolStripMenuItem
            // 
            this.removeKnownSharesToolStripMenuItem.Name = "removeKnownSharesToolStripMenuItem";
            this.removeKnownSharesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.removeKnownSharesToolStripMenuItem.Text = "Remove known shares";
            this.removeKnownSharesToolStripMenuItem.Click += new System.EventHandler(this.removeKnownSharesToolStripMenuItem_Click);
            // 
            // listsToolStripMenuItem
            // 
            this.listsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getCurrentIpListToolStripMenuItem,
            this.getCurrentPortListToolStripMenuItem,
            this.getCurrentPortserviceListToolStripMenuItem,
            this.generateservicesListToolStripMenuItem,
            this.generateOpenPortsToolStripMenuItem,
            this.getAllOutputToolStripMenuItem,
            this.uniqueIPToolStripMenuItem,
            this.listOfUniqueIPWithPortsToolStripMenuItem,
            this.generatePatchListToolStripMenuItem,
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem,
            this.listStatsToolStripMenuItem,
            this.hTMLReportToolStripMenuItem});
            this.listsToolStripMenuItem.Name = "listsToolStripMenuItem";
            this.listsToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.listsToolStripMenuItem.Text = "Lists";
            // 
            // getCurrentIpListToolStripMenuItem
            // 
            this.getCurrentIpListToolStripMenuItem.Name = "getCurrentIpListToolStripMenuItem";
            this.getCurrentIpListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.getCurrentIpListToolStripMenuItem.Text = "Unique IPs";
            this.getCurrentIpListToolStripMenuItem.Click += new System.EventHandler(this.getCurrentIpListToolStripMenuItem_Click);
            // 
            // getCurrentPortListToolStripMenuItem
            // 
            this.getCurrentPortListToolStripMenuItem.Name = "getCurrentPortListToolStripMenuItem";
            this.getCurrentPortListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.getCurrentPortListToolStripMenuItem.Text = "Unique ports";
            this.getCurrentPortListToolStripMenuItem.Click += new System.EventHandler(this.getCurrentPortListToolStripMenuItem_Click);
            // 
            // getCurrentPortserviceListToolStripMenuItem
            // 
            this.getCurrentPortserviceListToolStripMenuItem.Name = "getCurrentPortserviceListToolStripMenuItem";
            this.getCurrentPortserviceListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.getCurrentPortserviceListToolStripMenuItem.Text = "Unique port:service";
            this.getCurrentPortserviceListToolStripMenuItem.Click += new System.EventHandler(this.getCurrentPortserviceListToolStripMenuItem_Click);
            // 
            // generateservicesListToolStripMenuItem
            // 
            this.generateservicesListToolStripMenuItem.Name = "generateservicesListToolStripMenuItem";
            this.generateservicesListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateservicesListToolStripMenuItem.Text = "Unique services";
            this.generateservicesListToolStripMenuItem.Click += new System.EventHandler(this.generateservicesListToolStripMenuItem_Click);
            // 
            // generateOpenPortsToolStripMenuItem
            // 
            this.generateOpenPortsToolStripMenuItem.Name = "generateOpenPortsToolStripMenuItem";
            this.generateOpenPortsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateOpenPortsToolStripMenuItem.Text = "Open ports by host";
            this.generateOpenPortsToolStripMenuItem.Click += new System.EventHandler(this.generateOpenPortsToolStripMenuItem_Click);
            // 
            // getAllOutputToolStripMenuItem
            // 
            this.getAllOutputToolStripMenuItem.Name = "getAllOutputToolStripMenuItem";
            this.getAllOutputToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.getAllOutputToolStripMenuItem.Text = "All plugin outputs";
            this.getAllOutputToolStripMenuItem.Click += new System.EventHandler(this.getAllOutputToolStripMenuItem_Click);
            // 
            // uniqueIPToolStripMenuItem
            // 
            this.uniqueIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.numberOfIPBy24NetworkToolStripMenuItem,
            this.listOfIPBy24NetworkToolStripMenuItem,
            this.listOf24SubnetsToolStripMenuItem});
            this.uniqueIPToolStripMenuItem.Name = "uniqueIPToolStripMenuItem";
            this.uniqueIPToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.uniqueIPToolStripMenuItem.Text = "Subnets (/24)";
            this.uniqueIPToolStripMenuItem.Click += new System.EventHandler(this.uniqueIPToolStripMenuItem_Click);
            // 
            // numberOfIPBy24NetworkToolStripMenuItem
            // 
            this.numberOfIPBy24NetworkToolStripMenuItem.Name = "numberOfIPBy24NetworkToolStripMenuItem";
            this.numberOfIPBy24NetworkToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.numberOfIPBy24NetworkToolStripMenuItem.Text = "Number of IPs by subnet";
            this.numberOfIPBy24NetworkToolStripMenuItem.Click += new System.EventHandler(this.numberOfIPBy24NetworkToolStripMenuItem_Click);
            // 
            // listOfIPBy24NetworkToolStripMenuItem
            // 
            this.listOfIPBy24NetworkToolStripMenuItem.Name = "listOfIPBy24NetworkToolStripMenuItem";
            this.listOfIPBy24NetworkToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOfIPBy24NetworkToolStripMenuItem.Text = "IPs by subnet";
            this.listOfIPBy24NetworkToolStripMenuItem.Click += new System.EventHandler(this.listOfIPBy24NetworkToolStripMenuItem_Click);
            // 
            // listOf24SubnetsToolStripMenuItem
            // 
            this.listOf24SubnetsToolStripMenuItem.Name = "listOf24SubnetsToolStripMenuItem";
            this.listOf24SubnetsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOf24SubnetsToolStripMenuItem.Text = "List of subnets";
            this.listOf24SubnetsToolStripMenuItem.Click += new System.EventHandler(this.listOf24SubnetsToolStripMenuItem_Click);
            // 
            // listOfUniqueIPWithPortsToolStripMenuItem
            // 
            this.listOfUniqueIPWithPortsToolStripMenuItem.Name = "listOfUniqueIPWithPortsToolStripMenuItem";
            this.listOfUniqueIPWithPortsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOfUniqueIPWithPortsToolStripMenuItem.Text = "IPs with their ports";
            this.listOfUniqueIPWithPortsToolStripMenuItem.Click += new System.EventHandler(this.listOfUniqueIPWithPortsToolStripMenuItem_Click);
            // 
            // generatePatchListToolStripMenuItem
            // 
            this.generatePatchListToolStripMenuItem.Name = "generatePatchListToolStripMenuItem";
            this.generatePatchListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generatePatchListToolStripMenuItem.Text = "Missing patches by host";
            this.generatePatchListToolStripMenuItem.Click += new System.EventHandler(this.generatePatchListToolStripMenuItem_Click);
            // 
            // listOfUniqPluginNamesByCriticalityToolStripMenuItem
            // 
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1,
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem});
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem.Name = "listOfUniqPluginNamesByCriticalityToolStripMenuItem";
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem.Text = "Plugin names by criticality";
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem.Click += new System.EventHandler(this.listOfUniqPluginNamesByCriticalityToolStripMenuItem_Click);
            // 
            // listOfUniqPluginNamesByCriticalityToolStripMenuItem1
            // 
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1.Name = "listOfUniqPluginNamesByCriticalityToolStripMenuItem1";
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1.Size = new System.Drawing.Size(300, 22);
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1.Text = "Text";
            this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1.Click += new System.EventHandler(this.listOfUniqPluginNamesByCriticalityToolStripMenuItem1_Click);
            // 
            // listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem
            // 
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem.Name = "listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem";
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem.Text = "CSV, with the IP list";
            this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem.Click += new System.EventHandler(this.listOfPluginNamesAndIpListByCriticalityCSVToolStripMenuItem_Click);
            // 
            // listStatsToolStripMenuItem
            // 
            this.listStatsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listOfIPAndRiskcustomToolStripMenuItem,
            this.eststToolStripMenuItem,
            this.generateRiskierIPListToolStripMenuItem});
            this.listStatsToolStripMenuItem.Name = "listStatsToolStripMenuItem";
            this.listStatsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listStatsToolStripMenuItem.Text = "Risk by host";
            this.listStatsToolStripMenuItem.Click += new System.EventHandler(this.listStatsToolStripMenuItem_Click);
            // 
            // listOfIPAndRiskcustomToolStripMenuItem
            // 
            this.listOfIPAndRiskcustomToolStripMenuItem.Name = "listOfIPAndRiskcustomToolStripMenuItem";
            this.listOfIPAndRiskcustomToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.listOfIPAndRiskcustomToolStripMenuItem.Text = "Custom criticality, host names and OS by IP";
            this.listOfIPAndRiskcustomToolStripMenuItem.Click += new System.EventHandler(this.listOfIPAndRiskcustomToolStripMenuItem_Click);
            // 
            // eststToolStripMenuItem
            // 
            this.eststToolStripMenuItem.Name = "eststToolStripMenuItem";
            this.eststToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.eststToolStripMenuItem.Text = "Risk counts, patches and ports by IP";
            this.eststToolStripMenuItem.Click += new System.EventHandler(this.eststToolStripMenuItem_Click);
            // 
            // generateRiskierIPListToolStripMenuItem
            // 
            this.generateRiskierIPListToolStripMenuItem.Name = "generateRiskierIPListToolStripMenuItem";
            this.generateRiskierIPListToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateRiskierIPListToolStripMenuItem.Text = "Riskier IP list";
            this.generateRiskierIPListToolStripMenuItem.Click += new System.EventHandler(this.generateRiskierIPListToolStripMenuItem_Click_1);
            // 
            // hTMLReportToolStripMenuItem
            // 
            this.hTMLReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateHTMLReportToolStripMenuItem});
            this.hTMLReportToolStripMenuItem.Name = "hTMLReportToolStripMenuItem";
            this.hTMLReportToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.hTMLReportToolStripMenuItem.Text = "HTML report";
            this.hTMLReportToolStripMenuItem.Click += new System.EventHandler(this.hTMLReportToolStripMenuItem_Click);
            // 
            // generateHTMLReportToolStripMenuItem
            // 
            this.generateHTMLReportToolStripMenuItem.Name = "generateHTMLReportToolStripMenuItem";
            this.generateHTMLReportToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateHTMLReportToolStripMenuItem.Text = "Generate HTML report...";
            this.generateHTMLReportToolStripMenuItem.Click += new System.EventHandler(this.generateHTMLReportToolStripMenuItem_Click);
            // 
            // checksToolStripMenuItem
            // 
            this.checksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkHTTPsToolStripMenuItem,
            this.checkORACLEDataseToolStripMenuItem,
            this.checkMSSQLDatabaseToolStripMenuItem,
            this.checkMYSQLDatabaseToolStripMenuItem,
            this.checkWindowsSharesToolStripMenuItem,
            this.checkAllServicesToolStripMenuItem,
            this.checkAllServicesmultipleViewsToolStripMenuItem,
            this.toolStripSeparator5,
            this.generateListOfKnownPortsToolStripMenuItem,
            this.generateLinksquickToolStripMenuItem});
            this.checksToolStripMenuItem.Name = "checksToolStripMenuItem";
            this.checksToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.checksToolStripMenuItem.Text = "Checks";
            // 
            // checkHTTPsToolStripMenuItem
            // 
            this.checkHTTPsToolStripMenuItem.Name = "checkHTTPsToolStripMenuItem";
            this.checkHTTPsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkHTTPsToolStripMenuItem.Text = "HTTP(s) services";
            this.checkHTTPsToolStripMenuItem.Click += new System.EventHandler(this.checkHTTPsToolStripMenuItem_Click);
            // 
            // checkORACLEDataseToolStripMenuItem
            // 
            this.checkORACLEDataseToolStripMenuItem.Name = "checkORACLEDataseToolStripMenuItem";
            this.checkORACLEDataseToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkORACLEDataseToolStripMenuItem.Text = "Oracle databases";
            this.checkORACLEDataseToolStripMenuItem.Click += new System.EventHandler(this.checkORACLEDataseToolStripMenuItem_Click);
            // 
            // checkMSSQLDatabaseToolStripMenuItem
            // 
            this.checkMSSQLDatabaseToolStripMenuItem.Name = "checkMSSQLDatabaseToolStripMenuItem";
            this.checkMSSQLDatabaseToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkMSSQLDatabaseToolStripMenuItem.Text = "MSSQL databases";
            this.checkMSSQLDatabaseToolStripMenuItem.Click += new System.EventHandler(this.checkMSSQLDatabaseToolStripMenuItem_Click);
            // 
            // checkMYSQLDatabaseToolStripMenuItem
            // 
            this.checkMYSQLDatabaseToolStripMenuItem.Name = "checkMYSQLDatabaseToolStripMenuItem";
            this.checkMYSQLDatabaseToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkMYSQLDatabaseToolStripMenuItem.Text = "MySQL databases";
            this.checkMYSQLDatabaseToolStripMenuItem.Click += new System.EventHandler(this.checkMYSQLDatabaseToolStripMenuItem_Click);
            // 
            // checkWindowsSharesToolStripMenuItem
            // 
            this.checkWindowsSharesToolStripMenuItem.Name = "checkWindowsSharesToolStripMenuItem";
            this.checkWindowsSharesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkWindowsSharesToolStripMenuItem.Text = "Windows shares";
            this.checkWindowsSharesToolStripMenuItem.Click += new System.EventHandler(this.checkWindowsSharesToolStripMenuItem_Click);
            // 
            // checkAllServicesToolStripMenuItem
            // 
            this.checkAllServicesToolStripMenuItem.Name = "checkAllServicesToolStripMenuItem";
            this.checkAllServicesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkAllServicesToolStripMenuItem.Text = "All services, in one view";
            this.checkAllServicesToolStripMenuItem.Click += new System.EventHandler(this.checkAllServicesToolStripMenuItem_Click);
            // 
            // checkAllServicesmultipleViewsToolStripMenuItem
            // 
            this.checkAllServicesmultipleViewsToolStripMenuItem.Name = "checkAllServicesmultipleViewsToolStripMenuItem";
            this.checkAllServicesmultipleViewsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checkAllServicesmultipleViewsToolStripMenuItem.Text = "All services, one view each";
            this.checkAllServicesmultipleViewsToolStripMenuItem.Click += new System.EventHandler(this.checkAllServicesmultipleViewsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(297, 6);
            // 
            // generateListOfKnownPortsToolStripMenuItem
            // 
            this.generateListOfKnownPortsToolStripMenuItem.Name = "generateListOfKnownPortsToolStripMenuItem";
            this.generateListOfKnownPortsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateListOfKnownPortsToolStripMenuItem.Text = "Known ports by service";
            this.generateListOfKnownPortsToolStripMenuItem.Click += new System.EventHandler(this.generateListOfKnownPortsToolStripMenuItem_Click);
            // 
            // generateLinksquickToolStripMenuItem
            // 
            this.generateLinksquickToolStripMenuItem.Name = "generateLinksquickToolStripMenuItem";
            this.generateLinksquickToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateLinksquickToolStripMenuItem.Text = "Quick web links";
            this.generateLinksquickToolStripMenuItem.Click += new System.EventHandler(this.generateLinksquickToolStripMenuItem_Click);
            // 
            // generateLinksToolStripMenuItem
            // 
            this.generateLinksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateSmbLinksToolStripMenuItem,
            this.generateHttpLinksToolStripMenuItem,
            this.generateFtpLinksToolStripMenuItem,
            this.generateNfsLinksToolStripMenuItem,
            this.generateTelnetLinksToolStripMenuItem,
            this.generateSshLinksToolStripMenuItem,
            this.generateOtherLinksToolStripMenuItem,
            this.toolStripSeparator6,
            this.generateAllLinksToolStripMenuItem,
            this.generateAllLinksToolStripMenuItem1,
            this.generateLinksDynamicToolStripMenuItem});
            this.generateLinksToolStripMenuItem.Name = "generateLinksToolStripMenuItem";
            this.generateLinksToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.generateLinksToolStripMenuItem.Text = "Links";
            this.generateLinksToolStripMenuItem.Click += new System.EventHandler(this.generateLinksToolStripMenuItem_Click);
            // 
            // generateSmbLinksToolStripMenuItem
            // 
            this.generateSmbLinksToolStripMenuItem.Name = "generateSmbLinksToolStripMenuItem";
            this.generateSmbLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateSmbLinksToolStripMenuItem.Text = "SMB links";
            this.generateSmbLinksToolStripMenuItem.Click += new System.EventHandler(this.generateSmbLinksToolStripMenuItem_Click);
            // 
            // generateHttpLinksToolStripMenuItem
            // 
            this.generateHttpLinksToolStripMenuItem.Name = "generateHttpLinksToolStripMenuItem";
            this.generateHttpLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateHttpLinksToolStripMenuItem.Text = "HTTP links";
            this.generateHttpLinksToolStripMenuItem.Click += new System.EventHandler(this.generateHttpLinksToolStripMenuItem_Click);
            // 
            // generateFtpLinksToolStripMenuItem
            // 
            this.generateFtpLinksToolStripMenuItem.Name = "generateFtpLinksToolStripMenuItem";
            this.generateFtpLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateFtpLinksToolStripMenuItem.Text = "FTP links";
            this.generateFtpLinksToolStripMenuItem.Click += new System.EventHandler(this.generateFtpLinksToolStripMenuItem_Click);
            // 
            // generateNfsLinksToolStripMenuItem
            // 
            this.generateNfsLinksToolStripMenuItem.Name = "generateNfsLinksToolStripMenuItem";
            this.generateNfsLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateNfsLinksToolStripMenuItem.Text = "NFS links";
            this.generateNfsLinksToolStripMenuItem.Click += new System.EventHandler(this.generateNfsLinksToolStripMenuItem_Click);
            // 
            // generateTelnetLinksToolStripMenuItem
            // 
            this.generateTelnetLinksToolStripMenuItem.Name = "generateTelnetLinksToolStripMenuItem";
            this.generateTelnetLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateTelnetLinksToolStripMenuItem.Text = "Telnet links";
            this.generateTelnetLinksToolStripMenuItem.Click += new System.EventHandler(this.generateTelnetLinksToolStripMenuItem_Click);
            // 
            // generateSshLinksToolStripMenuItem
            // 
            this.generateSshLinksToolStripMenuItem.Name = "generateSshLinksToolStripMenuItem";
            this.generateSshLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateSshLinksToolStripMenuItem.Text = "SSH links";
            this.generateSshLinksToolStripMenuItem.Click += new System.EventHandler(this.generateSshLinksToolStripMenuItem_Click);
            // 
            // generateOtherLinksToolStripMenuItem
            // 
            this.generateOtherLinksToolStripMenuItem.Name = "generateOtherLinksToolStripMenuItem";
            this.generateOtherLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateOtherLinksToolStripMenuItem.Text = "Other links";
            this.generateOtherLinksToolStripMenuItem.Click += new System.EventHandler(this.generateOtherLinksToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(297, 6);
            // 
            // generateAllLinksToolStripMenuItem
            // 
            this.generateAllLinksToolStripMenuItem.Name = "generateAllLinksToolStripMenuItem";
            this.generateAllLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateAllLinksToolStripMenuItem.Text = "All links";
            this.generateAllLinksToolStripMenuItem.Click += new System.EventHandler(this.generateAllLinksToolStripMenuItem_Click);
            // 
            // generateAllLinksToolStripMenuItem1
            // 
            this.generateAllLinksToolStripMenuItem1.Name = "generateAllLinksToolStripMenuItem1";
            this.generateAllLinksToolStripMenuItem1.Size = new System.Drawing.Size(300, 22);
            this.generateAllLinksToolStripMenuItem1.Text = "All configured link types";
            this.generateAllLinksToolStripMenuItem1.Click += new System.EventHandler(this.generateAllLinksToolStripMenuItem1_Click);
            // 
            // generateLinksDynamicToolStripMenuItem
            // 
            this.generateLinksDynamicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateAllPossibleLinksToolStripMenuItem});
            this.generateLinksDynamicToolStripMenuItem.Name = "generateLinksDynamicToolStripMenuItem";
            this.generateLinksDynamicToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateLinksDynamicToolStripMenuItem.Text = "Links by configured type";
            this.generateLinksDynamicToolStripMenuItem.DropDownOpened += new System.EventHandler(this.generateLinksDynamicToolStripMenuItem_DropDownOpened);
            // 
            // generateAllPossibleLinksToolStripMenuItem
            // 
            this.generateAllPossibleLinksToolStripMenuItem.Name = "generateAllPossibleLinksToolStripMenuItem";
            this.generateAllPossibleLinksToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.generateAllPossibleLinksToolStripMenuItem.Text = "No link type configured";
            this.generateAllPossibleLinksToolStripMenuItem.Click += new System.EventHandler(this.generateAllPossibleLinksToolStripMenuItem_Click);
            // 
            // parsePluginsToolStripMenuItem
            // 
            this.parsePluginsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noParserConfiguredToolStripMenuItem});
            this.parsePluginsToolStripMenuItem.Name = "parsePluginsToolStripMenuItem";
            this.parsePluginsToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.parsePluginsToolStripMenuItem.Text = "Parse plugins";
            this.parsePluginsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.parsePluginsToolStripMenuItem_DropDownOpening);
            // 
            // noParserConfiguredToolStripMenuItem
            // 
            this.noParserConfiguredToolStripMenuItem.Name = "noParserConfiguredToolStripMenuItem";
            this.noParserConfiguredToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.noParserConfiguredToolStripMenuItem.Text = "No parser configured";
            this.noParserConfiguredToolStripMenuItem.Click += new System.EventHandler(this.noParserConfiguredToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createLinksConfigurationToolStripMenuItem,
            this.parsePluginsConfigurationToolStripMenuItem,
            this.setOptionsToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // createLinksConfigurationToolStripMenuItem
            // 
            this.createLinksConfigurationToolStripMenuItem.Name = "createLinksConfigurationToolStripMenuItem";
            this.createLinksConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.createLinksConfigurationToolStripMenuItem.Text = "Edit links configuration";
            this.createLinksConfigurationToolStripMenuItem.Click += new System.EventHandler(this.createLinksConfigurationToolStripMenuItem_Click);
            // 
            // parsePluginsConfigurationToolStripMenuItem
            // 
            this.parsePluginsConfigurationToolStripMenuItem.Name = "parsePluginsConfigurationToolStripMenuItem";
            this.parsePluginsConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.parsePluginsConfigurationToolStripMenuItem.Text = "Edit plugins parser configuration";
            this.parsePluginsConfigurationToolStripMenuItem.Click += new System.EventHandler(this.parsePluginsConfigurationToolStripMenuItem_Click);
            // 
            // setOptionsToolStripMenuItem
            // 
            this.setOptionsToolStripMenuItem.Name = "setOptionsToolStripMenuItem";
            this.setOptionsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.setOptionsToolStripMenuItem.Text = "Options...";
            this.setOptionsToolStripMenuItem.Click += new System.EventHandler(this.setOptionsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTextBoxToolStripMenuItem,
            this.regexpWindowToolStripMenuItem,
            this.importXmlFileInDatagridToolStripMenuItem,
            this.enumOpenedSharesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // newTextBoxToolStripMenuItem
            // 
            this.newTextBoxToolStripMenuItem.Name = "newTextBoxToolStripMenuItem";
            this.newTextBoxToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.newTextBoxToolStripMenuItem.Text = "New text view";
            this.newTextBoxToolStripMenuItem.Click += new System.EventHandler(this.newTextBoxToolStripMenuItem_Click);
            // 
            // regexpWindowToolStripMenuItem
            // 
            this.regexpWindowToolStripMenuItem.Name = "regexpWindowToolStripMenuItem";
            this.regexpWindowToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.regexpWindowToolStripMenuItem.Text = "Regexp window";
            this.regexpWindowToolStripMenuItem.Click += new System.EventHandler(this.regexpWindowToolStripMenuItem_Click);
            // 
            // importXmlFileInDatagridToolStripMenuItem
            // 
            this.importXmlFileInDatagridToolStripMenuItem.Name = "importXmlFileInDatagridToolStripMenuItem";
            this.importXmlFileInDatagridToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.importXmlFileInDatagridToolStripMenuItem.Text = "Display an XML file...";
            this.importXmlFileInDatagridToolStripMenuItem.Click += new System.EventHandler(this.importXmlFileInDatagridToolStripMenuItem_Click);
            // 
            // enumOpenedSharesToolStripMenuItem
            // 
            this.enumOpenedSharesToolStripMenuItem.Name = "enumOpenedSharesToolStripMenuItem";
            this.enumOpenedSharesToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.enumOpenedSharesToolStripMenuItem.Text = "Opened shares of this computer";
            this.enumOpenedSharesToolStripMenuItem.Click += new System.EventHandler(this.enumOpenedSharesToolStripMenuItem_Click);
            // 
            // openViewsToolStripMenuItem
            // 
            this.openViewsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchViewToolStripMenuItem,
            this.closeAllTextViewToolStripMenuItem,
            this.closeAllHostViewToolStripMenuItem,
            this.closeAllOpenFormsToolStripMenuItem});
            this.openViewsToolStripMenuItem.Name = "openViewsToolStripMenuItem";
            this.openViewsToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.openViewsToolStripMenuItem.Text = "Views";
            this.openViewsToolStripMenuItem.Click += new System.EventHandler(this.openViewsToolStripMenuItem_Click);
            // 
            // switchViewToolStripMenuItem
            // 
            this.switchViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noOpenedViewToolStripMenuItem});
            this.switchViewToolStripMenuItem.Name = "switchViewToolStripMenuItem";
            this.switchViewToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.switchViewToolStripMenuItem.Text = "Switch view";
            this.switchViewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.switchViewToolStripMenuItem_DropDownOpening);
            // 
            // noOpenedViewToolStripMenuItem
            // 
            this.noOpenedViewToolStripMenuItem.Name = "noOpenedViewToolStripMenuItem";
            this.noOpenedViewToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.noOpenedViewToolStripMenuItem.Text = "No opened view";
            // 
            // closeAllTextViewToolStripMenuItem
            // 
            this.closeAllTextViewToolStripMenuItem.Name = "closeAllTextViewToolStripMenuItem";
            this.closeAllTextViewToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.closeAllTextViewToolStripMenuItem.Text = "Close all text views";
            this.closeAllTextViewToolStripMenuItem.Click += new System.EventHandler(this.closeAllTextViewToolStripMenuItem_Click);
            // 
            // closeAllHostViewToolStripMenuItem
            // 
            this.closeAllHostViewToolStripMenuItem.Name = "closeAllHostViewToolStripMenuItem";
            this.closeAllHostViewToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.closeAllHostViewToolStripMenuItem.Text = "Close all host views";
            this.closeAllHostViewToolStripMenuItem.Click += new System.EventHandler(this.closeAllHostViewToolStripMenuItem_Click);
            // 
            // closeAllOpenFormsToolStripMenuItem
            // 
            this.closeAllOpenFormsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noOpenedTextViewToolStripMenuItem});
            this.closeAllOpenFormsToolStripMenuItem.Name = "closeAllOpenFormsToolStripMenuItem";
            this.closeAllOpenFormsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.closeAllOpenFormsToolStripMenuItem.Text = "Close all views";
            this.closeAllOpenFormsToolStripMenuItem.Click += new System.EventHandler(this.closeAllOpenFormsToolStripMenuItem_Click);
            this.closeAllOpenFormsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.closeAllOpenFormsToolStripMenuItem_DropDownOpening);
            // 
            // noOpenedTextViewToolStripMenuItem
            // 
            this.noOpenedTextViewToolStripMenuItem.Name = "noOpenedTextViewToolStripMenuItem";
            this.noOpenedTextViewToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.noOpenedTextViewToolStripMenuItem.Text = "No opened text view";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpENToolStripMenuItem,
            this.helpFRToolStripMenuItem,
            this.aboutNessusViewerToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpENToolStripMenuItem
            // 
            this.helpENToolStripMenuItem.Name = "helpENToolStripMenuItem";
            this.helpENToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.helpENToolStripMenuItem.Text = "Help (EN)";
            this.helpENToolStripMenuItem.Click += new System.EventHandler(this.helpENToolStripMenuItem_Click);
            // 
            // helpFRToolStripMenuItem
            // 
            this.helpFRToolStripMenuItem.Name = "helpFRToolStripMenuItem";
            this.helpFRToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.helpFRToolStripMenuItem.Text = "Aide (FR)";
            this.helpFRToolStripMenuItem.Click += new System.EventHandler(this.helpFRToolStripMenuItem_Click);
            // 
            // aboutNessusViewerToolStripMenuItem
            // 
            this.aboutNessusViewerToolStripMenuItem.Name = "aboutNessusViewerToolStripMenuItem";
            this.aboutNessusViewerToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.aboutNessusViewerToolStripMenuItem.Text = "About Nessie Viewer";
            this.aboutNessusViewerToolStripMenuItem.Click += new System.EventHandler(this.aboutNessusViewerToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton1_ClearTable});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1184, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(80, 22);
            this.toolStripButton1.Text = "Open reports";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton1_ClearTable
            // 
            this.toolStripButton1_ClearTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1_ClearTable.Name = "toolStripButton1_ClearTable";
            this.toolStripButton1_ClearTable.Size = new System.Drawing.Size(80, 22);
            this.toolStripButton1_ClearTable.Text = "Clear table";
            this.toolStripButton1_ClearTable.Click += new System.EventHandler(this.toolStripButton1_ClearTable_Click);
            // 
            // RightClickOnDataTable
            // 
            this.RightClickOnDataTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openHostViewToolStripMenuItem,
            this.openPluginOutputToolStripMenuItem,
            this.showAllPluginsOutputsForThisHostToolStripMenuItem,
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1,
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1,
            this.ConvertToLinksToolStripMenuItem,
            this.toolStripSeparator7,
            this.filterThisPluginIDToolStripMenuItem,
            this.filterThisPluginNameToolStripMenuItem,
            this.filterThisIPToolStripMenuItem,
            this.filterThisPortToolStripMenuItem,
            this.filterThisServiceToolStripMenuItem,
            this.filterThisOSToolStripMenuItem,
            this.filterThisHostNameToolStripMenuItem});
            this.RightClickOnDataTable.Name = "RightClickOnDataTable";
            this.RightClickOnDataTable.Size = new System.Drawing.Size(261, 318);
            // 
            // openHostViewToolStripMenuItem
            // 
            this.openHostViewToolStripMenuItem.Name = "openHostViewToolStripMenuItem";
            this.openHostViewToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.openHostViewToolStripMenuItem.Text = "Open host view";
            this.openHostViewToolStripMenuItem.Click += new System.EventHandler(this.openHostViewToolStripMenuItem_Click);
            // 
            // openPluginOutputToolStripMenuItem
            // 
            this.openPluginOutputToolStripMenuItem.Name = "openPluginOutputToolStripMenuItem";
            this.openPluginOutputToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.openPluginOutputToolStripMenuItem.Text = "Open plugin output";
            this.openPluginOutputToolStripMenuItem.Click += new System.EventHandler(this.openPluginOutputToolStripMenuItem_Click);
            // 
            // showAllPluginsOutputsForThisHostToolStripMenuItem
            // 
            this.showAllPluginsOutputsForThisHostToolStripMenuItem.Name = "showAllPluginsOutputsForThisHostToolStripMenuItem";
            this.showAllPluginsOutputsForThisHostToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.showAllPluginsOutputsForThisHostToolStripMenuItem.Text = "All outputs for this host";
            this.showAllPluginsOutputsForThisHostToolStripMenuItem.Click += new System.EventHandler(this.showAllPluginsOutputsForThisHostToolStripMenuItem_Click);
            // 
            // showAllPluginsOutputsForThisPluginNameToolStripMenuItem1
            // 
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1.Name = "showAllPluginsOutputsForThisPluginNameToolStripMenuItem1";
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1.Text = "All outputs for this plugin name";
            this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1.Click += new System.EventHandler(this.showAllPluginsOutputsForThisPluginNameToolStripMenuItem1_Click);
            // 
            // showAllPluginsOutputsForThisPluginIDToolStripMenuItem1
            // 
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1.Name = "showAllPluginsOutputsForThisPluginIDToolStripMenuItem1";
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1.Text = "All outputs for this plugin ID";
            this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1.Click += new System.EventHandler(this.showAllPluginsOutputsForThisPluginIDToolStripMenuItem1_Click);
            // 
            // ConvertToLinksToolStripMenuItem
            // 
            this.ConvertToLinksToolStripMenuItem.Name = "ConvertToLinksToolStripMenuItem";
            this.ConvertToLinksToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.ConvertToLinksToolStripMenuItem.Text = "SMB shares of the output as links";
            this.ConvertToLinksToolStripMenuItem.Click += new System.EventHandler(this.ConvertToLinksToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(257, 6);
            // 
            // filterThisPluginIDToolStripMenuItem
            // 
            this.filterThisPluginIDToolStripMenuItem.Name = "filterThisPluginIDToolStripMenuItem";
            this.filterThisPluginIDToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisPluginIDToolStripMenuItem.Text = "Filter this plugin ID";
            this.filterThisPluginIDToolStripMenuItem.Click += new System.EventHandler(this.filterThisPluginIDToolStripMenuItem_Click);
            // 
            // filterThisPluginNameToolStripMenuItem
            // 
            this.filterThisPluginNameToolStripMenuItem.Name = "filterThisPluginNameToolStripMenuItem";
            this.filterThisPluginNameToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisPluginNameToolStripMenuItem.Text = "Filter this plugin name";
            this.filterThisPluginNameToolStripMenuItem.Click += new System.EventHandler(this.filterThisPluginNameToolStripMenuItem_Click);
            // 
            // filterThisIPToolStripMenuItem
            // 
            this.filterThisIPToolStripMenuItem.Name = "filterThisIPToolStripMenuItem";
            this.filterThisIPToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisIPToolStripMenuItem.Text = "Filter this IP";
            this.filterThisIPToolStripMenuItem.Click += new System.EventHandler(this.filterThisIPToolStripMenuItem_Click);
            // 
            // filterThisPortToolStripMenuItem
            // 
            this.filterThisPortToolStripMenuItem.Name = "filterThisPortToolStripMenuItem";
            this.filterThisPortToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisPortToolStripMenuItem.Text = "Filter this port";
            this.filterThisPortToolStripMenuItem.Click += new System.EventHandler(this.filterThisPortToolStripMenuItem_Click);
            // 
            // filterThisServiceToolStripMenuItem
            // 
            this.filterThisServiceToolStripMenuItem.Name = "filterThisServiceToolStripMenuItem";
            this.filterThisServiceToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisServiceToolStripMenuItem.Text = "Filter this service";
            this.filterThisServiceToolStripMenuItem.Click += new System.EventHandler(this.filterThisServiceToolStripMenuItem_Click);
            // 
            // filterThisOSToolStripMenuItem
            // 
            this.filterThisOSToolStripMenuItem.Name = "filterThisOSToolStripMenuItem";
            this.filterThisOSToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisOSToolStripMenuItem.Text = "Filter this OS";
            this.filterThisOSToolStripMenuItem.Click += new System.EventHandler(this.filterThisOSToolStripMenuItem_Click);
            // 
            // filterThisHostNameToolStripMenuItem
            // 
            this.filterThisHostNameToolStripMenuItem.Name = "filterThisHostNameToolStripMenuItem";
            this.filterThisHostNameToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.filterThisHostNameToolStripMenuItem.Text = "Filter this host name";
            this.filterThisHostNameToolStripMenuItem.Click += new System.EventHandler(this.filterThisHostNameToolStripMenuItem_Click);
            // 
            // contextMenuStrip_PluginOutput
            // 
            this.contextMenuStrip_PluginOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openThisToolStripMenuItem});
            this.contextMenuStrip_PluginOutput.Name = "contextMenuStrip_PluginOutput";
            this.contextMenuStrip_PluginOutput.Size = new System.Drawing.Size(201, 26);
            // 
            // openThisToolStripMenuItem
            // 
            this.openThisToolStripMenuItem.Name = "openThisToolStripMenuItem";
            this.openThisToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.openThisToolStripMenuItem.Text = "Open in a text view";
            this.openThisToolStripMenuItem.Click += new System.EventHandler(this.openThisToolStripMenuItem_Click);
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 49);
            this.splitContainer_Main.Name = "splitContainer_Main";
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.checkedListBox1);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_Grid);
            this.splitContainer_Main.Size = new System.Drawing.Size(1184, 712);
            this.splitContainer_Main.SplitterDistance = 170;
            this.splitContainer_Main.TabIndex = 2;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(170, 712);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // splitContainer_Grid
            // 
            this.splitContainer_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Grid.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Grid.Name = "splitContainer_Grid";
            this.splitContainer_Grid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Grid.Panel1
            // 
            this.splitContainer_Grid.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer_Grid.Panel1.Controls.Add(this.panel_Filters);
            // 
            // splitContainer_Grid.Panel2
            // 
            this.splitContainer_Grid.Panel2.Controls.Add(this.splitContainer_Details);
            this.splitContainer_Grid.Panel2.Controls.Add(this.panel_HostInfo);
            this.splitContainer_Grid.Size = new System.Drawing.Size(1010, 712);
            this.splitContainer_Grid.SplitterDistance = 460;
            this.splitContainer_Grid.TabIndex = 0;
            // 
            // panel_Filters
            // 
            this.panel_Filters.Controls.Add(this.filterPluginID_textBox);
            this.panel_Filters.Controls.Add(this.label_filterPluginID);
            this.panel_Filters.Controls.Add(this.filterPlugin_textBox);
            this.panel_Filters.Controls.Add(this.label_filterPlugin);
            this.panel_Filters.Controls.Add(this.filterHost_textBox);
            this.panel_Filters.Controls.Add(this.label_filterHost);
            this.panel_Filters.Controls.Add(this.filterPort_textBox);
            this.panel_Filters.Controls.Add(this.label_filterPort);
            this.panel_Filters.Controls.Add(this.filterService_textBox);
            this.panel_Filters.Controls.Add(this.label_filterService);
            this.panel_Filters.Controls.Add(this.filterOS_textBox);
            this.panel_Filters.Controls.Add(this.label_filterOS);
            this.panel_Filters.Controls.Add(this.filterHostName_textBox);
            this.panel_Filters.Controls.Add(this.label_filterHostName);
            this.panel_Filters.Controls.Add(this.filterPluginOutput_textBox);
            this.panel_Filters.Controls.Add(this.label_filterPluginOutput);
            this.panel_Filters.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Filters.Location = new System.Drawing.Point(0, 0);
            this.panel_Filters.Name = "panel_Filters";
            this.panel_Filters.Size = new System.Drawing.Size(1010, 42);
            this.panel_Filters.TabIndex = 0;
            // 
            // label_filterPluginID
            // 
            this.label_filterPluginID.AutoSize = true;
            this.label_filterPluginID.Location = new System.Drawing.Point(3, 2);
            this.label_filterPluginID.Name = "label_filterPluginID";
            this.label_filterPluginID.Size = new System.Drawing.Size(60, 13);
            this.label_filterPluginID.TabIndex = 0;
            this.label_filterPluginID.Text = "Plugin ID";
            // 
            // filterPluginID_textBox
            // 
            this.filterPluginID_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterPluginID_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterPluginID_textBox.Location = new System.Drawing.Point(3, 17);
            this.filterPluginID_textBox.Name = "filterPluginID_textBox";
            this.filterPluginID_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterPluginID_textBox.TabIndex = 1;
            this.filterPluginID_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterPlugin
            // 
            this.label_filterPlugin.AutoSize = true;
            this.label_filterPlugin.Location = new System.Drawing.Point(128, 2);
            this.label_filterPlugin.Name = "label_filterPlugin";
            this.label_filterPlugin.Size = new System.Drawing.Size(60, 13);
            this.label_filterPlugin.TabIndex = 2;
            this.label_filterPlugin.Text = "Plugin name";
            // 
            // filterPlugin_textBox
            // 
            this.filterPlugin_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterPlugin_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterPlugin_textBox.Location = new System.Drawing.Point(128, 17);
            this.filterPlugin_textBox.Name = "filterPlugin_textBox";
            this.filterPlugin_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterPlugin_textBox.TabIndex = 3;
            this.filterPlugin_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterHost
            // 
            this.label_filterHost.AutoSize = true;
            this.label_filterHost.Location = new System.Drawing.Point(253, 2);
            this.label_filterHost.Name = "label_filterHost";
            this.label_filterHost.Size = new System.Drawing.Size(60, 13);
            this.label_filterHost.TabIndex = 4;
            this.label_filterHost.Text = "Host IP";
            // 
            // filterHost_textBox
            // 
            this.filterHost_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterHost_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterHost_textBox.Location = new System.Drawing.Point(253, 17);
            this.filterHost_textBox.Name = "filterHost_textBox";
            this.filterHost_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterHost_textBox.TabIndex = 5;
            this.filterHost_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterPort
            // 
            this.label_filterPort.AutoSize = true;
            this.label_filterPort.Location = new System.Drawing.Point(378, 2);
            this.label_filterPort.Name = "label_filterPort";
            this.label_filterPort.Size = new System.Drawing.Size(60, 13);
            this.label_filterPort.TabIndex = 6;
            this.label_filterPort.Text = "Port";
            // 
            // filterPort_textBox
            // 
            this.filterPort_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterPort_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterPort_textBox.Location = new System.Drawing.Point(378, 17);
            this.filterPort_textBox.Name = "filterPort_textBox";
            this.filterPort_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterPort_textBox.TabIndex = 7;
            this.filterPort_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterService
            // 
            this.label_filterService.AutoSize = true;
            this.label_filterService.Location = new System.Drawing.Point(503, 2);
            this.label_filterService.Name = "label_filterService";
            this.label_filterService.Size = new System.Drawing.Size(60, 13);
            this.label_filterService.TabIndex = 8;
            this.label_filterService.Text = "Service";
            // 
            // filterService_textBox
            // 
            this.filterService_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterService_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterService_textBox.Location = new System.Drawing.Point(503, 17);
            this.filterService_textBox.Name = "filterService_textBox";
            this.filterService_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterService_textBox.TabIndex = 9;
            this.filterService_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterOS
            // 
            this.label_filterOS.AutoSize = true;
            this.label_filterOS.Location = new System.Drawing.Point(628, 2);
            this.label_filterOS.Name = "label_filterOS";
            this.label_filterOS.Size = new System.Drawing.Size(60, 13);
            this.label_filterOS.TabIndex = 10;
            this.label_filterOS.Text = "Operating system";
            // 
            // filterOS_textBox
            // 
            this.filterOS_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterOS_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterOS_textBox.Location = new System.Drawing.Point(628, 17);
            this.filterOS_textBox.Name = "filterOS_textBox";
            this.filterOS_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterOS_textBox.TabIndex = 11;
            this.filterOS_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterHostName
            // 
            this.label_filterHostName.AutoSize = true;
            this.label_filterHostName.Location = new System.Drawing.Point(753, 2);
            this.label_filterHostName.Name = "label_filterHostName";
            this.label_filterHostName.Size = new System.Drawing.Size(60, 13);
            this.label_filterHostName.TabIndex = 12;
            this.label_filterHostName.Text = "Host name";
            // 
            // filterHostName_textBox
            // 
            this.filterHostName_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterHostName_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterHostName_textBox.Location = new System.Drawing.Point(753, 17);
            this.filterHostName_textBox.Name = "filterHostName_textBox";
            this.filterHostName_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterHostName_textBox.TabIndex = 13;
            this.filterHostName_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // label_filterPluginOutput
            // 
            this.label_filterPluginOutput.AutoSize = true;
            this.label_filterPluginOutput.Location = new System.Drawing.Point(878, 2);
            this.label_filterPluginOutput.Name = "label_filterPluginOutput";
            this.label_filterPluginOutput.Size = new System.Drawing.Size(60, 13);
            this.label_filterPluginOutput.TabIndex = 14;
            this.label_filterPluginOutput.Text = "Plugin output";
            // 
            // filterPluginOutput_textBox
            // 
            this.filterPluginOutput_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterPluginOutput_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.filterPluginOutput_textBox.Location = new System.Drawing.Point(878, 17);
            this.filterPluginOutput_textBox.Name = "filterPluginOutput_textBox";
            this.filterPluginOutput_textBox.Size = new System.Drawing.Size(120, 20);
            this.filterPluginOutput_textBox.TabIndex = 15;
            this.filterPluginOutput_textBox.TextChanged += new System.EventHandler(this.filter_textBox_TextChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1010, 418);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserAddedRow);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // panel_HostInfo
            // 
            this.panel_HostInfo.Controls.Add(this.textBox1);
            this.panel_HostInfo.Controls.Add(this.textBox_HostName);
            this.panel_HostInfo.Controls.Add(this.textBox_HostInfo);
            this.panel_HostInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_HostInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_HostInfo.Name = "panel_HostInfo";
            this.panel_HostInfo.Size = new System.Drawing.Size(1010, 26);
            this.panel_HostInfo.TabIndex = 0;
            // 
            // textBox_HostInfo
            // 
            this.textBox_HostInfo.Location = new System.Drawing.Point(3, 3);
            this.textBox_HostInfo.Name = "textBox_HostInfo";
            this.textBox_HostInfo.ReadOnly = true;
            this.textBox_HostInfo.Size = new System.Drawing.Size(300, 20);
            this.textBox_HostInfo.TabIndex = 0;
            // 
            // textBox_HostName
            // 
            this.textBox_HostName.Location = new System.Drawing.Point(306, 3);
            this.textBox_HostName.Name = "textBox_HostName";
            this.textBox_HostName.ReadOnly = true;
            this.textBox_HostName.Size = new System.Drawing.Size(300, 20);
            this.textBox_HostName.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(609, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(398, 20);
            this.textBox1.TabIndex = 2;
            // 
            // splitContainer_Details
            // 
            this.splitContainer_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Details.Location = new System.Drawing.Point(0, 26);
            this.splitContainer_Details.Name = "splitContainer_Details";
            // 
            // splitContainer_Details.Panel1
            // 
            this.splitContainer_Details.Panel1.Controls.Add(this.richTextBox_NessusDescription);
            // 
            // splitContainer_Details.Panel2
            // 
            this.splitContainer_Details.Panel2.Controls.Add(this.richTextBox_NessusPluginOutput);
            this.splitContainer_Details.Size = new System.Drawing.Size(1010, 222);
            this.splitContainer_Details.SplitterDistance = 500;
            this.splitContainer_Details.TabIndex = 1;
            // 
            // richTextBox_NessusDescription
            // 
            this.richTextBox_NessusDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_NessusDescription.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_NessusDescription.Name = "richTextBox_NessusDescription";
            this.richTextBox_NessusDescription.ReadOnly = true;
            this.richTextBox_NessusDescription.Size = new System.Drawing.Size(500, 222);
            this.richTextBox_NessusDescription.TabIndex = 0;
            this.richTextBox_NessusDescription.Text = "";
            this.richTextBox_NessusDescription.DoubleClick += new System.EventHandler(this.richTextBox_NessusDescription_DoubleClick);
            // 
            // richTextBox_NessusPluginOutput
            // 
            this.richTextBox_NessusPluginOutput.ContextMenuStrip = this.contextMenuStrip_PluginOutput;
            this.richTextBox_NessusPluginOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_NessusPluginOutput.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_NessusPluginOutput.Name = "richTextBox_NessusPluginOutput";
            this.richTextBox_NessusPluginOutput.Size = new System.Drawing.Size(506, 222);
            this.richTextBox_NessusPluginOutput.TabIndex = 0;
            this.richTextBox_NessusPluginOutput.Text = "";
            this.richTextBox_NessusPluginOutput.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_richTextBox_NessusPluginOutput_MouseUp);
            // 
            // backgroundWorker_ProgressBar_Nessus
            // 
            this.backgroundWorker_ProgressBar_Nessus.WorkerReportsProgress = true;
            this.backgroundWorker_ProgressBar_Nessus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_ProgressBar_Nessus_DoWork);
            this.backgroundWorker_ProgressBar_Nessus.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressBar_Nessus_ProgressChanged);
            this.backgroundWorker_ProgressBar_Nessus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_ProgressBar_Nessus_RunWorkerCompleted);
            // 
            // backgroundWorker_ProgressBar_Nmap
            // 
            this.backgroundWorker_ProgressBar_Nmap.WorkerReportsProgress = true;
            this.backgroundWorker_ProgressBar_Nmap.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_ProgressBar_Nmap_DoWork);
            this.backgroundWorker_ProgressBar_Nmap.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressBar_Nmap_ProgressChanged);
            this.backgroundWorker_ProgressBar_Nmap.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_ProgressBar_Nmap_RunWorkerCompleted);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.splitContainer_Main);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainView";
            this.Text = "Nessie Viewer";
            this.Load += new System.EventHandler(this.MainView_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.RightClickOnDataTable.ResumeLayout(false);
            this.contextMenuStrip_PluginOutput.ResumeLayout(false);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.splitContainer_Grid.Panel1.ResumeLayout(false);
            this.splitContainer_Grid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Grid)).EndInit();
            this.splitContainer_Grid.ResumeLayout(false);
            this.splitContainer_Details.Panel1.ResumeLayout(false);
            this.splitContainer_Details.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Details)).EndInit();
            this.splitContainer_Details.ResumeLayout(false);
            this.panel_Filters.ResumeLayout(false);
            this.panel_Filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel_HostInfo.ResumeLayout(false);
            this.panel_HostInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
