namespace AutoMate
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AddinExpress.MSO;
	
	/// <summary>
	///   Add-in Express COM Add-in Module
	/// </summary>
	[GuidAttribute("FA99BB07-D676-4E99-B6E2-A9AA8BC6FFB0"), ProgId("Auto-Mate.AddinModule")]
	public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
	{
		// required by Visual C# 2010 Designer
		private System.ComponentModel.IContainer components;
		
		// Visual C# 2010 Designer method: do not modify its content with the code editor!
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
			this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
			this.tmrEvents = new System.Windows.Forms.Timer(this.components);
			this.tmrReceive = new System.Windows.Forms.Timer(this.components);
			this.tmrSend = new System.Windows.Forms.Timer(this.components);
			this.tmrCron = new System.Windows.Forms.Timer(this.components);
			this.imlPopup = new System.Windows.Forms.ImageList(this.components);
			this.imlMain = new System.Windows.Forms.ImageList(this.components);
			this.adxRibbonTabMain = new AddinExpress.MSO.ADXRibbonTab(this.components);
			this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbsRuleManager = new AddinExpress.MSO.ADXRibbonSplitButton(this.components);
			this.rbmRuleManager = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbtShowRuleManager = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.imlRibbon16 = new System.Windows.Forms.ImageList(this.components);
			this.adxRibbonMenuSeparator5 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbtBackup = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbtRestore = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator3 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbtPrint = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbtEvents = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator4 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbtOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator6 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbtHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.imlRibbon32 = new System.Windows.Forms.ImageList(this.components);
			this.rbbAddRule = new AddinExpress.MSO.ADXRibbonSplitButton(this.components);
			this.rbmNewRule = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbmRuleFileToFolder = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmRuleFileAfterRead = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbFileAfterReply = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbFileAfterForward = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator1 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbmSelectedMessage = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator13 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbmArchiveRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmJunkRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator2 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbmReduceStorage = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmRemoveDuplicates = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmRespondToMeeting = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmTrackReply = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator11 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rbmCustomRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmFavorites = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbbUpdateRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroup4 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbmRunRule = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbbRunAll = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbPause = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroupActions = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.btnSplitSnooze = new AddinExpress.MSO.ADXRibbonSplitButton(this.components);
			this.btmSnooze = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbm15min = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm1hour = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm2hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm4hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm8hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm1day = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm2days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm3days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm4days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm5days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm1week = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm2weeks = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbm1month = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroupReports = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbbEvents = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbReports = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbErrorLog = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonTabRead = new AddinExpress.MSO.ADXRibbonTab(this.components);
			this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbmQuickFile = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbbInspSnooze = new AddinExpress.MSO.ADXRibbonSplitButton(this.components);
			this.adxRibbonMenu2 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rbmInsp15min = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp1hour = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp2hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp4hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp8hours = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp1day = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp2days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp3days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp4days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp5days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmInsp1week = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroupInsp1Click = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbbInspAction1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspAction2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspAction3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroup3 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbbInspFolderRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspFileAfterRead = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspFileAfterReply = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspFileAfterForward = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbInspArchiveRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroup6 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbbInspAddAddresses = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroup7 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbbIsSPAM = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbbNotJunk = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.imlActions = new System.Windows.Forms.ImageList(this.components);
			this.adxRibbonContextMenu = new AddinExpress.MSO.ADXRibbonContextMenu(this.components);
			this.mnuRCtxSep1 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.mnuRCtxAM = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.mnuRCtxNewFolderRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxNewCustomRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSep2 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.mnuRCtxAddAddresses = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSep3 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.mnuRCtxSnooze = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.mnuRCtxSnooze1Hr = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze2Hr = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze4Hr = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze8Hr = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze1Day = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze2Days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze3Days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze4Days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze5Days = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze1Wk = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze2Wk = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuRCtxSnooze1Mn = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.mnuContextRun = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tmrActivity = new System.Windows.Forms.Timer(this.components);
			this.tmrRuleScheduler = new System.Windows.Forms.Timer(this.components);
			this.adxRibbonTabCompact = new AddinExpress.MSO.ADXRibbonTab(this.components);
			this.adxRibbonGroupAM = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.adxrbtRuleManager = new AddinExpress.MSO.ADXRibbonSplitButton(this.components);
			this.adxRibbonMenuAM = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rmbRuleManager = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator7 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rmbFileToFolder = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbFileAfterReading = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbFileAfterReplying = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbFileAfterForwarding = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator12 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbSelectedMessage = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator15 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbArchiveOldMail = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator16 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbReduceMailboxStorage = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbReduceDuplicates = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbRespondToMeetings = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rbmCompactTrackReply = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator14 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbCustomRule = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbAddAddresses = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator8 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbRunAllRules = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbRunRule = new AddinExpress.MSO.ADXRibbonMenu(this.components);
			this.rmbPauseRules = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator9 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbEvents = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbReports = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.rmbErrorLog = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator17 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonMenuSeparator10 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
			this.rmbHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxRibbonGroup1Click = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.adxrbtExpAction1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxrbtExpAction2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.adxrbtExpAction3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.tmrQueue = new System.Windows.Forms.Timer(this.components);
			this.adxRibbonTabCompose = new AddinExpress.MSO.ADXRibbonTab(this.components);
			this.adxRibbonGroup5 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.rbtTrackReply = new AddinExpress.MSO.ADXRibbonButton(this.components);
			// 
			// adxOutlookEvents
			// 
			this.adxOutlookEvents.ItemSend += new AddinExpress.MSO.ADXOlItemSend_EventHandler(this.adxOutlookEvents_ItemSend);
			this.adxOutlookEvents.NewMail += new System.EventHandler(this.adxOutlookEvents_NewMail);
			this.adxOutlookEvents.Startup += new System.EventHandler(this.adxOutlookEvents_Startup);
			this.adxOutlookEvents.Quit += new System.EventHandler(this.adxOutlookEvents_Quit);
			this.adxOutlookEvents.NewInspector += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_NewInspector);
			this.adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
			this.adxOutlookEvents.InspectorClose += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorClose);
			this.adxOutlookEvents.ExplorerActivate += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerActivate);
			this.adxOutlookEvents.ExplorerClose += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerClose);
			this.adxOutlookEvents.ExplorerBeforeFolderSwitch += new AddinExpress.MSO.ADXOlExplorerBeforeFolderSwitch_EventHandler(this.adxOutlookEvents_ExplorerBeforeFolderSwitch);
			this.adxOutlookEvents.ExplorerDeactivate += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerDeactivate);
			this.adxOutlookEvents.ExplorerSelectionChange += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerSelectionChange);
			this.adxOutlookEvents.ExplorerInlineResponse += new AddinExpress.MSO.ADXOlExplorerInlineResponse_EventHandler(this.adxOutlookEvents_ExplorerInlineResponse);
			// 
			// tmrEvents
			// 
			this.tmrEvents.Interval = 10000;
			this.tmrEvents.Tick += new System.EventHandler(this.tmrEvents_Tick);
			// 
			// tmrReceive
			// 
			this.tmrReceive.Interval = 10000;
			this.tmrReceive.Tick += new System.EventHandler(this.tmrReceive_Tick);
			// 
			// tmrSend
			// 
			this.tmrSend.Interval = 10000;
			this.tmrSend.Tick += new System.EventHandler(this.tmrSend_Tick);
			// 
			// tmrCron
			// 
			this.tmrCron.Interval = 10000;
			this.tmrCron.Tick += new System.EventHandler(this.tmrCron_Tick);
			// 
			// imlPopup
			// 
			this.imlPopup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlPopup.ImageStream")));
			this.imlPopup.TransparentColor = System.Drawing.Color.Transparent;
			this.imlPopup.Images.SetKeyName(0, "inbox.ico");
			this.imlPopup.Images.SetKeyName(1, "gears.ico");
			this.imlPopup.Images.SetKeyName(2, "gear_run32.png");
			this.imlPopup.Images.SetKeyName(3, "gear_pause32.png");
			this.imlPopup.Images.SetKeyName(4, "gears_run32.png");
			this.imlPopup.Images.SetKeyName(5, "document_new32.png");
			this.imlPopup.Images.SetKeyName(6, "document_add32.png");
			this.imlPopup.Images.SetKeyName(7, "snooze32.gif");
			this.imlPopup.Images.SetKeyName(8, "options.png");
			this.imlPopup.Images.SetKeyName(9, "text_rich_marked.png");
			this.imlPopup.Images.SetKeyName(10, "folder_into.png");
			this.imlPopup.Images.SetKeyName(11, "gear_view32.png");
			this.imlPopup.Images.SetKeyName(12, "businessman_add_32.png");
			this.imlPopup.Images.SetKeyName(13, "groupsave_32.png");
			this.imlPopup.Images.SetKeyName(14, "contact_32.png");
			this.imlPopup.Images.SetKeyName(15, "folder-open.png");
			this.imlPopup.Images.SetKeyName(16, "MailForward.png");
			this.imlPopup.Images.SetKeyName(17, "MailReply.png");
			this.imlPopup.Images.SetKeyName(18, "mail_mark_read.png");
			this.imlPopup.Images.SetKeyName(19, "unreadmail.png");
			this.imlPopup.Images.SetKeyName(20, "favorits.png");
			this.imlPopup.Images.SetKeyName(21, "template-icon32.png");
			this.imlPopup.Images.SetKeyName(22, "rulemanager32.png");
			this.imlPopup.Images.SetKeyName(23, "Rules-icon.png");
			this.imlPopup.Images.SetKeyName(24, "gear_new.png");
			this.imlPopup.Images.SetKeyName(25, "Zzz-icon.png");
			this.imlPopup.Images.SetKeyName(26, "archive-icon.png");
			this.imlPopup.Images.SetKeyName(27, "");
			this.imlPopup.Images.SetKeyName(28, "");
			this.imlPopup.Images.SetKeyName(29, "");
			this.imlPopup.Images.SetKeyName(30, "clock-settings.png");
			this.imlPopup.Images.SetKeyName(31, "reports2-32x32.png");
			this.imlPopup.Images.SetKeyName(32, "scroll_error.png");
			this.imlPopup.Images.SetKeyName(33, "Mail-spam-icon.png");
			this.imlPopup.Images.SetKeyName(34, "Mail-verified-icon.png");
			this.imlPopup.Images.SetKeyName(35, "trackreply.png");
			this.imlPopup.Images.SetKeyName(36, "sleep-mode.png");
			this.imlPopup.Images.SetKeyName(37, "report.png");
			this.imlPopup.Images.SetKeyName(38, "log2.png");
			this.imlPopup.Images.SetKeyName(39, "rulemanager.png");
			this.imlPopup.Images.SetKeyName(40, "fast-forward.png");
			this.imlPopup.Images.SetKeyName(41, "play-button.png");
			this.imlPopup.Images.SetKeyName(42, "pause-button.png");
			this.imlPopup.Images.SetKeyName(43, "add-group1.png");
			this.imlPopup.Images.SetKeyName(44, "add-file.png");
			this.imlPopup.Images.SetKeyName(45, "events.png");
			this.imlPopup.Images.SetKeyName(46, "templatenew.png");
			this.imlPopup.Images.SetKeyName(47, "checklist.png");
			this.imlPopup.Images.SetKeyName(48, "add.png");
			this.imlPopup.Images.SetKeyName(49, "play-button.png");
			this.imlPopup.Images.SetKeyName(50, "pause.png");
			// 
			// imlMain
			// 
			this.imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMain.ImageStream")));
			this.imlMain.TransparentColor = System.Drawing.Color.Transparent;
			this.imlMain.Images.SetKeyName(0, "main.bmp");
			this.imlMain.Images.SetKeyName(1, "snooze.bmp");
			this.imlMain.Images.SetKeyName(2, "pause_16.bmp");
			this.imlMain.Images.SetKeyName(3, "play_16.bmp");
			this.imlMain.Images.SetKeyName(4, "businessman_add_16.bmp");
			this.imlMain.Images.SetKeyName(5, "play2_16.bmp");
			this.imlMain.Images.SetKeyName(6, "pause2_16.bmp");
			this.imlMain.Images.SetKeyName(7, "gear_run.png");
			// 
			// adxRibbonTabMain
			// 
			this.adxRibbonTabMain.Caption = "Auto-Mate";
			this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroup1);
			this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroup4);
			this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupActions);
			this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupReports);
			this.adxRibbonTabMain.Id = "adxRibbonTab_07e21a2d35d141b6b5925eb96229b704";
			this.adxRibbonTabMain.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// adxRibbonGroup1
			// 
			this.adxRibbonGroup1.Caption = "Rules";
			this.adxRibbonGroup1.Controls.Add(this.rbsRuleManager);
			this.adxRibbonGroup1.Controls.Add(this.rbbAddRule);
			this.adxRibbonGroup1.Controls.Add(this.rbmFavorites);
			this.adxRibbonGroup1.Controls.Add(this.rbbUpdateRule);
			this.adxRibbonGroup1.Id = "adxRibbonGroup_29a1cc4e48e441098218be5cbd7d5b0d";
			this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbsRuleManager
			// 
			this.rbsRuleManager.Caption = "Rule Manager";
			this.rbsRuleManager.Controls.Add(this.rbmRuleManager);
			this.rbsRuleManager.Id = "adxRibbonSplitButton_5834928c10e04a13b73471c548000893";
			this.rbsRuleManager.Image = 8;
			this.rbsRuleManager.ImageList = this.imlRibbon32;
			this.rbsRuleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbsRuleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbsRuleManager.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbsRuleManager.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbsRuleManager_OnClick);
			// 
			// rbmRuleManager
			// 
			this.rbmRuleManager.Caption = "Rule Manager";
			this.rbmRuleManager.Controls.Add(this.rbtShowRuleManager);
			this.rbmRuleManager.Controls.Add(this.adxRibbonMenuSeparator5);
			this.rbmRuleManager.Controls.Add(this.rbtBackup);
			this.rbmRuleManager.Controls.Add(this.rbtRestore);
			this.rbmRuleManager.Controls.Add(this.adxRibbonMenuSeparator3);
			this.rbmRuleManager.Controls.Add(this.rbtPrint);
			this.rbmRuleManager.Controls.Add(this.rbtEvents);
			this.rbmRuleManager.Controls.Add(this.adxRibbonMenuSeparator4);
			this.rbmRuleManager.Controls.Add(this.rbtOptions);
			this.rbmRuleManager.Controls.Add(this.adxRibbonMenuSeparator6);
			this.rbmRuleManager.Controls.Add(this.rbtHelp);
			this.rbmRuleManager.Id = "adxRibbonMenu_22a15bd408d349529472f36fa52213d1";
			this.rbmRuleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRuleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbtShowRuleManager
			// 
			this.rbtShowRuleManager.Caption = "Show Rule Manager";
			this.rbtShowRuleManager.Id = "adxRibbonButton_0a533157e52b414eb1af7742ec72d886";
			this.rbtShowRuleManager.Image = 13;
			this.rbtShowRuleManager.ImageList = this.imlRibbon16;
			this.rbtShowRuleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtShowRuleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtShowRuleManager.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtShowRuleManager_OnClick);
			// 
			// imlRibbon16
			// 
			this.imlRibbon16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRibbon16.ImageStream")));
			this.imlRibbon16.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRibbon16.Images.SetKeyName(0, "blank-check-box.png");
			this.imlRibbon16.Images.SetKeyName(1, "checkbox.png");
			this.imlRibbon16.Images.SetKeyName(2, "copy.png");
			this.imlRibbon16.Images.SetKeyName(3, "cut.png");
			this.imlRibbon16.Images.SetKeyName(4, "delete-selection.png");
			this.imlRibbon16.Images.SetKeyName(5, "down-arrow.png");
			this.imlRibbon16.Images.SetKeyName(6, "paste.png");
			this.imlRibbon16.Images.SetKeyName(7, "quickaction16.png");
			this.imlRibbon16.Images.SetKeyName(8, "select-all.png");
			this.imlRibbon16.Images.SetKeyName(9, "up-arrow.png");
			this.imlRibbon16.Images.SetKeyName(10, "helpq.png");
			this.imlRibbon16.Images.SetKeyName(11, "events16.png");
			this.imlRibbon16.Images.SetKeyName(12, "print16.png");
			this.imlRibbon16.Images.SetKeyName(13, "roundabout16.png");
			this.imlRibbon16.Images.SetKeyName(14, "settings16.png");
			this.imlRibbon16.Images.SetKeyName(15, "savefile16.png");
			this.imlRibbon16.Images.SetKeyName(16, "loadfile16.png");
			this.imlRibbon16.Images.SetKeyName(17, "scriptadd16.png");
			this.imlRibbon16.Images.SetKeyName(18, "scriptedit16.png");
			this.imlRibbon16.Images.SetKeyName(19, "addaddresses16.png");
			this.imlRibbon16.Images.SetKeyName(20, "pauserules16.png");
			this.imlRibbon16.Images.SetKeyName(21, "editprops.png");
			this.imlRibbon16.Images.SetKeyName(22, "runallrules16.png");
			this.imlRibbon16.Images.SetKeyName(23, "runrule16.png");
			// 
			// adxRibbonMenuSeparator5
			// 
			this.adxRibbonMenuSeparator5.Id = "adxRibbonMenuSeparator_6f86ae98b1b744d5a34a0b2956392435";
			this.adxRibbonMenuSeparator5.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbtBackup
			// 
			this.rbtBackup.Caption = "Backup Rules...";
			this.rbtBackup.Id = "adxRibbonButton_2ed19069a565485195c458e42b4bbf52";
			this.rbtBackup.Image = 15;
			this.rbtBackup.ImageList = this.imlRibbon16;
			this.rbtBackup.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtBackup.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtBackup.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtBackup_OnClick);
			// 
			// rbtRestore
			// 
			this.rbtRestore.Caption = "Restore Rules...";
			this.rbtRestore.Id = "adxRibbonButton_f5596f6f7d9d4335b8a4d97e401d8609";
			this.rbtRestore.Image = 16;
			this.rbtRestore.ImageList = this.imlRibbon16;
			this.rbtRestore.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtRestore.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtRestore.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtRestore_OnClick);
			// 
			// adxRibbonMenuSeparator3
			// 
			this.adxRibbonMenuSeparator3.Id = "adxRibbonMenuSeparator_992d20faeeb24880b849552f32bd6ff9";
			this.adxRibbonMenuSeparator3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbtPrint
			// 
			this.rbtPrint.Caption = "Print...";
			this.rbtPrint.Id = "adxRibbonButton_37dad811becf4bb1bca13136edea4a24";
			this.rbtPrint.Image = 12;
			this.rbtPrint.ImageList = this.imlRibbon16;
			this.rbtPrint.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtPrint.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtPrint.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtPrint_OnClick);
			// 
			// rbtEvents
			// 
			this.rbtEvents.Caption = "Rule Events...";
			this.rbtEvents.Id = "adxRibbonButton_e684f6cff469448f8b1a0f06ab8140d6";
			this.rbtEvents.Image = 11;
			this.rbtEvents.ImageList = this.imlRibbon16;
			this.rbtEvents.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtEvents.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtEvents.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtEvents_OnClick);
			// 
			// adxRibbonMenuSeparator4
			// 
			this.adxRibbonMenuSeparator4.Id = "adxRibbonMenuSeparator_d50b6fc869a9483bac8b85469174d7ea";
			this.adxRibbonMenuSeparator4.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbtOptions
			// 
			this.rbtOptions.Caption = "Options...";
			this.rbtOptions.Id = "adxRibbonButton_20d237d93ec14e9f8777e8c6f5dbdd23";
			this.rbtOptions.Image = 21;
			this.rbtOptions.ImageList = this.imlRibbon16;
			this.rbtOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtOptions_OnClick);
			// 
			// adxRibbonMenuSeparator6
			// 
			this.adxRibbonMenuSeparator6.Id = "adxRibbonMenuSeparator_386f942399af458aabd84c97dbae83be";
			this.adxRibbonMenuSeparator6.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbtHelp
			// 
			this.rbtHelp.Caption = "Help...";
			this.rbtHelp.Id = "adxRibbonButton_22d6effb09dc4c0e813bad8c8dd0eca8";
			this.rbtHelp.Image = 10;
			this.rbtHelp.ImageList = this.imlRibbon16;
			this.rbtHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbtHelp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtHelp_OnClick);
			// 
			// imlRibbon32
			// 
			this.imlRibbon32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRibbon32.ImageStream")));
			this.imlRibbon32.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRibbon32.Images.SetKeyName(0, "bin.png");
			this.imlRibbon32.Images.SetKeyName(1, "checklist.png");
			this.imlRibbon32.Images.SetKeyName(2, "edit32.png");
			this.imlRibbon32.Images.SetKeyName(3, "fileforward32.png");
			this.imlRibbon32.Images.SetKeyName(4, "errorlog32.png");
			this.imlRibbon32.Images.SetKeyName(5, "pause.png");
			this.imlRibbon32.Images.SetKeyName(6, "runallrules32.png");
			this.imlRibbon32.Images.SetKeyName(7, "filereply32.png");
			this.imlRibbon32.Images.SetKeyName(8, "roundabout32.png");
			this.imlRibbon32.Images.SetKeyName(9, "template.png");
			this.imlRibbon32.Images.SetKeyName(10, "add-group1.png");
			this.imlRibbon32.Images.SetKeyName(11, "report2.png");
			this.imlRibbon32.Images.SetKeyName(12, "sleep-mode.png");
			this.imlRibbon32.Images.SetKeyName(13, "filetofolder32.png");
			this.imlRibbon32.Images.SetKeyName(14, "archivemail32.png");
			this.imlRibbon32.Images.SetKeyName(15, "fileread32.png");
			this.imlRibbon32.Images.SetKeyName(16, "counters.png");
			this.imlRibbon32.Images.SetKeyName(17, "templatenew.png");
			this.imlRibbon32.Images.SetKeyName(18, "notspam32.png");
			this.imlRibbon32.Images.SetKeyName(19, "isspam32.png");
			this.imlRibbon32.Images.SetKeyName(20, "quickfile32.png");
			this.imlRibbon32.Images.SetKeyName(21, "report32.png");
			this.imlRibbon32.Images.SetKeyName(22, "errorlog.png");
			this.imlRibbon32.Images.SetKeyName(23, "snoozebell32.png");
			this.imlRibbon32.Images.SetKeyName(24, "rulemanager32.png");
			this.imlRibbon32.Images.SetKeyName(25, "runall32.png");
			this.imlRibbon32.Images.SetKeyName(26, "dream32.png");
			this.imlRibbon32.Images.SetKeyName(27, "scriptadd32.png");
			this.imlRibbon32.Images.SetKeyName(28, "fromtemplate32.png");
			this.imlRibbon32.Images.SetKeyName(29, "addaddresses32.png");
			this.imlRibbon32.Images.SetKeyName(30, "eventlist32.png");
			this.imlRibbon32.Images.SetKeyName(31, "pauserules32.png");
			this.imlRibbon32.Images.SetKeyName(32, "trackreplies32.png");
			// 
			// rbbAddRule
			// 
			this.rbbAddRule.Caption = "New Rule";
			this.rbbAddRule.Controls.Add(this.rbmNewRule);
			this.rbbAddRule.Id = "adxRibbonSplitButton_29ad44ae26e44bb0a1af479a3edbc785";
			this.rbbAddRule.Image = 27;
			this.rbbAddRule.ImageList = this.imlRibbon32;
			this.rbbAddRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbAddRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbAddRule.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbAddRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbAddRule_OnClick);
			// 
			// rbmNewRule
			// 
			this.rbmNewRule.Caption = "New Rule";
			this.rbmNewRule.Controls.Add(this.rbmRuleFileToFolder);
			this.rbmNewRule.Controls.Add(this.rbmRuleFileAfterRead);
			this.rbmNewRule.Controls.Add(this.rbbFileAfterReply);
			this.rbmNewRule.Controls.Add(this.rbbFileAfterForward);
			this.rbmNewRule.Controls.Add(this.adxRibbonMenuSeparator1);
			this.rbmNewRule.Controls.Add(this.rbmSelectedMessage);
			this.rbmNewRule.Controls.Add(this.adxRibbonMenuSeparator13);
			this.rbmNewRule.Controls.Add(this.rbmArchiveRule);
			this.rbmNewRule.Controls.Add(this.rbmJunkRule);
			this.rbmNewRule.Controls.Add(this.adxRibbonMenuSeparator2);
			this.rbmNewRule.Controls.Add(this.rbmReduceStorage);
			this.rbmNewRule.Controls.Add(this.rbmRemoveDuplicates);
			this.rbmNewRule.Controls.Add(this.rbmRespondToMeeting);
			this.rbmNewRule.Controls.Add(this.rbmTrackReply);
			this.rbmNewRule.Controls.Add(this.adxRibbonMenuSeparator11);
			this.rbmNewRule.Controls.Add(this.rbmCustomRule);
			this.rbmNewRule.Id = "adxRibbonMenu_99c00bc3137a4693bce1c22bf5bb66c8";
			this.rbmNewRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmNewRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmRuleFileToFolder
			// 
			this.rbmRuleFileToFolder.Caption = "File To Folder...";
			this.rbmRuleFileToFolder.Id = "adxRibbonButton_a06e0cbcd55f4ca18e531e568cdc292f";
			this.rbmRuleFileToFolder.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRuleFileToFolder.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmRuleFileToFolder.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmRuleFileToFolder_OnClick);
			// 
			// rbmRuleFileAfterRead
			// 
			this.rbmRuleFileAfterRead.Caption = "File After Reading...";
			this.rbmRuleFileAfterRead.Id = "adxRibbonButton_da9f69a02aa04e5bab665a57677070c3";
			this.rbmRuleFileAfterRead.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRuleFileAfterRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmRuleFileAfterRead.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmRuleFileAfterRead_OnClick);
			// 
			// rbbFileAfterReply
			// 
			this.rbbFileAfterReply.Caption = "File After Replying...";
			this.rbbFileAfterReply.Id = "adxRibbonButton_777ae40769c144bea9dce73b5b2ecea0";
			this.rbbFileAfterReply.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbFileAfterReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbFileAfterReply.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbFileAfterReply_OnClick);
			// 
			// rbbFileAfterForward
			// 
			this.rbbFileAfterForward.Caption = "File after Forwarding...";
			this.rbbFileAfterForward.Id = "adxRibbonButton_4d9a1c231f0940ccb84a3fa2d1e679ad";
			this.rbbFileAfterForward.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbFileAfterForward.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbFileAfterForward.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbFileAfterForward_OnClick);
			// 
			// adxRibbonMenuSeparator1
			// 
			this.adxRibbonMenuSeparator1.Id = "adxRibbonMenuSeparator_559bb1c2d344492c944d4e71ead4d724";
			this.adxRibbonMenuSeparator1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmSelectedMessage
			// 
			this.rbmSelectedMessage.Caption = "File Selected Message/Conversation";
			this.rbmSelectedMessage.Id = "adxRibbonButton_f5a1135569b843d8b592e960188aa188";
			this.rbmSelectedMessage.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmSelectedMessage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmSelectedMessage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmSelectedMessage_OnClick);
			// 
			// adxRibbonMenuSeparator13
			// 
			this.adxRibbonMenuSeparator13.Id = "adxRibbonMenuSeparator_baf7ce9b29624a54b37b44d7c7987c85";
			this.adxRibbonMenuSeparator13.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmArchiveRule
			// 
			this.rbmArchiveRule.Caption = "Archive Old Mail...";
			this.rbmArchiveRule.Id = "adxRibbonButton_e0a0b5916d1240358467eee4ce8bfc53";
			this.rbmArchiveRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmArchiveRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmArchiveRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmArchiveRule_OnClick);
			// 
			// rbmJunkRule
			// 
			this.rbmJunkRule.Caption = "Remove Junk Mail...";
			this.rbmJunkRule.Id = "adxRibbonButton_39551d7d6a5f40cf8ab8cbab9f0b5215";
			this.rbmJunkRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmJunkRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmJunkRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmJunkRule_OnClick);
			// 
			// adxRibbonMenuSeparator2
			// 
			this.adxRibbonMenuSeparator2.Id = "adxRibbonMenuSeparator_db541b5ba4cb448dac2dde2b21cede8f";
			this.adxRibbonMenuSeparator2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmReduceStorage
			// 
			this.rbmReduceStorage.Caption = "Reduce Mailbox Storage...";
			this.rbmReduceStorage.Id = "adxRibbonButton_ac396d3954f14dc68b90f8257de91ba0";
			this.rbmReduceStorage.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmReduceStorage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmReduceStorage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmReduceStorage_OnClick);
			// 
			// rbmRemoveDuplicates
			// 
			this.rbmRemoveDuplicates.Caption = "Remove Duplicates...";
			this.rbmRemoveDuplicates.Id = "adxRibbonButton_954ead779d504c10bdc128fec8379310";
			this.rbmRemoveDuplicates.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRemoveDuplicates.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmRemoveDuplicates.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmRemoveDuplicates_OnClick);
			// 
			// rbmRespondToMeeting
			// 
			this.rbmRespondToMeeting.Caption = "Respond To Meeting...";
			this.rbmRespondToMeeting.Id = "adxRibbonButton_e0094b0b228a4d68a5ba0fce1ab31c2e";
			this.rbmRespondToMeeting.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRespondToMeeting.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmRespondToMeeting.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmRespondToMeeting_OnClick);
			// 
			// rbmTrackReply
			// 
			this.rbmTrackReply.Caption = "Track Reply...";
			this.rbmTrackReply.Id = "adxRibbonButton_4384bd38a34e417a974b6cb7603296c4";
			this.rbmTrackReply.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmTrackReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmTrackReply.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmTrackReply_OnClick);
			// 
			// adxRibbonMenuSeparator11
			// 
			this.adxRibbonMenuSeparator11.Id = "adxRibbonMenuSeparator_ad0faf7c9a62423996ed78b4dd80cfbc";
			this.adxRibbonMenuSeparator11.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmCustomRule
			// 
			this.rbmCustomRule.Caption = "Custom Rule...";
			this.rbmCustomRule.Id = "adxRibbonButton_b124e281932d4336a9eea39088ff9523";
			this.rbmCustomRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmCustomRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmCustomRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmCustomRule_OnClick);
			// 
			// rbmFavorites
			// 
			this.rbmFavorites.Caption = "New From Template";
			this.rbmFavorites.Dynamic = true;
			this.rbmFavorites.Id = "adxRibbonMenu_dec77f17480c48149c88590e09dd5b24";
			this.rbmFavorites.Image = 28;
			this.rbmFavorites.ImageList = this.imlRibbon32;
			this.rbmFavorites.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmFavorites.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmFavorites.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbmFavorites.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rbmFavorites_OnCreate);
			// 
			// rbbUpdateRule
			// 
			this.rbbUpdateRule.Caption = "Add Addresses to Rules";
			this.rbbUpdateRule.Id = "adxRibbonButton_65bb25cc3ea54f2fafe519796bd12e81";
			this.rbbUpdateRule.Image = 29;
			this.rbbUpdateRule.ImageList = this.imlRibbon32;
			this.rbbUpdateRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbUpdateRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbUpdateRule.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbUpdateRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbUpdateRule_OnClick);
			// 
			// adxRibbonGroup4
			// 
			this.adxRibbonGroup4.Caption = "Execution";
			this.adxRibbonGroup4.Controls.Add(this.rbmRunRule);
			this.adxRibbonGroup4.Controls.Add(this.rbbRunAll);
			this.adxRibbonGroup4.Controls.Add(this.rbbPause);
			this.adxRibbonGroup4.Id = "adxRibbonGroup_71ae418d65714f42abc498c8acbcbf94";
			this.adxRibbonGroup4.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup4.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbmRunRule
			// 
			this.rbmRunRule.Caption = "Run Rule";
			this.rbmRunRule.Dynamic = true;
			this.rbmRunRule.Id = "adxRibbonMenu_1cbfc4d20d564a6a93bd651a1ca9cb71";
			this.rbmRunRule.Image = 6;
			this.rbmRunRule.ImageList = this.imlRibbon32;
			this.rbmRunRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmRunRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmRunRule.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbmRunRule.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rbmRunRule_OnCreate);
			// 
			// rbbRunAll
			// 
			this.rbbRunAll.Caption = "Run All";
			this.rbbRunAll.Id = "adxRibbonButton_0d74fbfb81e94a69bcabaf44d71dd915";
			this.rbbRunAll.Image = 25;
			this.rbbRunAll.ImageList = this.imlRibbon32;
			this.rbbRunAll.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbRunAll.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbRunAll.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbRunAll.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbRunAll_OnClick);
			// 
			// rbbPause
			// 
			this.rbbPause.Caption = "Pause";
			this.rbbPause.Id = "adxRibbonButton_42a11d9a1afe499cb49cd2f8c1be8330";
			this.rbbPause.Image = 31;
			this.rbbPause.ImageList = this.imlRibbon32;
			this.rbbPause.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbPause.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbPause.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbPause.ToggleButton = true;
			this.rbbPause.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbPause_OnClick);
			// 
			// adxRibbonGroupActions
			// 
			this.adxRibbonGroupActions.Caption = "Actions";
			this.adxRibbonGroupActions.Controls.Add(this.btnSplitSnooze);
			this.adxRibbonGroupActions.Id = "adxRibbonGroup_bffe2285024340c9b57cd1e96764c1c4";
			this.adxRibbonGroupActions.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroupActions.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// btnSplitSnooze
			// 
			this.btnSplitSnooze.Caption = "Snooze";
			this.btnSplitSnooze.Controls.Add(this.btmSnooze);
			this.btnSplitSnooze.Id = "adxRibbonSplitButton_bb3b4185741c4ce9ad2b7d75c312cb3f";
			this.btnSplitSnooze.Image = 26;
			this.btnSplitSnooze.ImageList = this.imlRibbon32;
			this.btnSplitSnooze.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.btnSplitSnooze.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.btnSplitSnooze.ScreenTip = "Snooze messages";
			this.btnSplitSnooze.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.btnSplitSnooze.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnSplitSnooze_OnClick);
			// 
			// btmSnooze
			// 
			this.btmSnooze.Caption = "Snooze";
			this.btmSnooze.Controls.Add(this.rbm15min);
			this.btmSnooze.Controls.Add(this.rbm1hour);
			this.btmSnooze.Controls.Add(this.rbm2hours);
			this.btmSnooze.Controls.Add(this.rbm4hours);
			this.btmSnooze.Controls.Add(this.rbm8hours);
			this.btmSnooze.Controls.Add(this.rbm1day);
			this.btmSnooze.Controls.Add(this.rbm2days);
			this.btmSnooze.Controls.Add(this.rbm3days);
			this.btmSnooze.Controls.Add(this.rbm4days);
			this.btmSnooze.Controls.Add(this.rbm5days);
			this.btmSnooze.Controls.Add(this.rbm1week);
			this.btmSnooze.Controls.Add(this.rbm2weeks);
			this.btmSnooze.Controls.Add(this.rbm1month);
			this.btmSnooze.Id = "adxRibbonMenu_9557f14c11334e46b6b30aa43c5f50f4";
			this.btmSnooze.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.btmSnooze.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbm15min
			// 
			this.rbm15min.Caption = "15 Min";
			this.rbm15min.Id = "adxRibbonButton_75e34ebb540b4e83935a2fffda772d4b";
			this.rbm15min.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm15min.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm15min.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm15min_OnClick);
			// 
			// rbm1hour
			// 
			this.rbm1hour.Caption = "1 Hour";
			this.rbm1hour.Id = "adxRibbonButton_29cc92005826417194ceebe96a67ffb8";
			this.rbm1hour.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm1hour.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm1hour.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm1hour_OnClick);
			// 
			// rbm2hours
			// 
			this.rbm2hours.Caption = "2 Hours";
			this.rbm2hours.Id = "adxRibbonButton_804755fa90ac43b09983e9b382b0d2ec";
			this.rbm2hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm2hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm2hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm2hours_OnClick);
			// 
			// rbm4hours
			// 
			this.rbm4hours.Caption = "4 Hours";
			this.rbm4hours.Id = "adxRibbonButton_50977d06369545779a5577c5e0fbafd0";
			this.rbm4hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm4hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm4hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm4hours_OnClick);
			// 
			// rbm8hours
			// 
			this.rbm8hours.Caption = "8 Hours";
			this.rbm8hours.Id = "adxRibbonButton_5c8875c0374d4e26b1b5a836cc0e55da";
			this.rbm8hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm8hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm8hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm8hours_OnClick);
			// 
			// rbm1day
			// 
			this.rbm1day.Caption = "1 Day";
			this.rbm1day.Id = "adxRibbonButton_9ef1208b1b52465e88bd65976f78c369";
			this.rbm1day.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm1day.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm1day.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm1day_OnClick);
			// 
			// rbm2days
			// 
			this.rbm2days.Caption = "2 Days";
			this.rbm2days.Id = "adxRibbonButton_4d3dfa2c7d8e4100bb0341d865727498";
			this.rbm2days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm2days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm2days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm2days_OnClick);
			// 
			// rbm3days
			// 
			this.rbm3days.Caption = "3 Days";
			this.rbm3days.Id = "adxRibbonButton_31ee14a25ec8427ba51788ae4448eb95";
			this.rbm3days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm3days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm3days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm3days_OnClick);
			// 
			// rbm4days
			// 
			this.rbm4days.Caption = "4 Days";
			this.rbm4days.Id = "adxRibbonButton_c3399ea49012469d80856828faabde61";
			this.rbm4days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm4days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm4days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm4days_OnClick);
			// 
			// rbm5days
			// 
			this.rbm5days.Caption = "5 Days";
			this.rbm5days.Id = "adxRibbonButton_1bfb9c39e7644802ba55a621ab91e2e3";
			this.rbm5days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm5days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm5days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm5days_OnClick);
			// 
			// rbm1week
			// 
			this.rbm1week.Caption = "1 Week";
			this.rbm1week.Id = "adxRibbonButton_4a6dccd185814879aea6529d0b74ca66";
			this.rbm1week.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm1week.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm1week.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm1week_OnClick);
			// 
			// rbm2weeks
			// 
			this.rbm2weeks.Caption = "2 Weeks";
			this.rbm2weeks.Id = "adxRibbonButton_7aebcde2ad0d4d609c02b149d008d084";
			this.rbm2weeks.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm2weeks.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm2weeks.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm2weeks_OnClick);
			// 
			// rbm1month
			// 
			this.rbm1month.Caption = "1 Month";
			this.rbm1month.Id = "adxRibbonButton_aa5f113861b245ea9212ac96aba736cd";
			this.rbm1month.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbm1month.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbm1month.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbm1month_OnClick);
			// 
			// adxRibbonGroupReports
			// 
			this.adxRibbonGroupReports.Caption = "Reporting";
			this.adxRibbonGroupReports.Controls.Add(this.rbbEvents);
			this.adxRibbonGroupReports.Controls.Add(this.rbbReports);
			this.adxRibbonGroupReports.Controls.Add(this.rbbErrorLog);
			this.adxRibbonGroupReports.Id = "adxRibbonGroup_c5bb0abd17fd41e5bacd9cad7344995c";
			this.adxRibbonGroupReports.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroupReports.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rbbEvents
			// 
			this.rbbEvents.Caption = "Rule Events";
			this.rbbEvents.Id = "adxRibbonButton_2b142277b464473ba77de599ecaf266a";
			this.rbbEvents.Image = 30;
			this.rbbEvents.ImageList = this.imlRibbon32;
			this.rbbEvents.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbEvents.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbEvents.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbEvents.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbEvents_OnClick);
			// 
			// rbbReports
			// 
			this.rbbReports.Caption = "Reports";
			this.rbbReports.Id = "adxRibbonButton_a7b87c2e3040412f99ab2914a2c2d4ba";
			this.rbbReports.Image = 21;
			this.rbbReports.ImageList = this.imlRibbon32;
			this.rbbReports.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbReports.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbReports.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbReports.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbReports_OnClick);
			// 
			// rbbErrorLog
			// 
			this.rbbErrorLog.Caption = "Error Log";
			this.rbbErrorLog.Id = "adxRibbonButton_6ed73d765a2741f8a2de95c25b21fef3";
			this.rbbErrorLog.Image = 4;
			this.rbbErrorLog.ImageList = this.imlRibbon32;
			this.rbbErrorLog.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbErrorLog.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbbErrorLog.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbErrorLog.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbErrorLog_OnClick);
			// 
			// adxRibbonTabRead
			// 
			this.adxRibbonTabRead.Caption = "Auto-Mate";
			this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup2);
			this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroupInsp1Click);
			this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup3);
			this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup6);
			this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup7);
			this.adxRibbonTabRead.Id = "adxRibbonTab_643aaac76a194d4384f1864bcc77801d";
			this.adxRibbonTabRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// adxRibbonGroup2
			// 
			this.adxRibbonGroup2.Caption = "Actions";
			this.adxRibbonGroup2.Controls.Add(this.rbmQuickFile);
			this.adxRibbonGroup2.Controls.Add(this.rbbInspSnooze);
			this.adxRibbonGroup2.Id = "adxRibbonGroup_a66341bf733146758d52f0c163525a7f";
			this.adxRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbmQuickFile
			// 
			this.rbmQuickFile.Caption = "Quick File";
			this.rbmQuickFile.Dynamic = true;
			this.rbmQuickFile.Id = "adxRibbonMenu_baafdb23e1364abd94be0d811d0ae498";
			this.rbmQuickFile.Image = 20;
			this.rbmQuickFile.ImageList = this.imlRibbon32;
			this.rbmQuickFile.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmQuickFile.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmQuickFile.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbmQuickFile.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rbmQuickFile_OnCreate);
			// 
			// rbbInspSnooze
			// 
			this.rbbInspSnooze.Caption = "Snooze";
			this.rbbInspSnooze.Controls.Add(this.adxRibbonMenu2);
			this.rbbInspSnooze.Id = "adxRibbonSplitButton_0b36345ac1014ae8a1259527c6292a06";
			this.rbbInspSnooze.Image = 26;
			this.rbbInspSnooze.ImageList = this.imlRibbon32;
			this.rbbInspSnooze.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspSnooze.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspSnooze.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspSnooze.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspSnooze_OnClick);
			// 
			// adxRibbonMenu2
			// 
			this.adxRibbonMenu2.Caption = "adxRibbonMenu2";
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp15min);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp1hour);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp2hours);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp4hours);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp8hours);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp1day);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp2days);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp3days);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp4days);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp5days);
			this.adxRibbonMenu2.Controls.Add(this.rbmInsp1week);
			this.adxRibbonMenu2.Id = "adxRibbonMenu_d7471d3d90554dd88bc6efb35fcdb9e5";
			this.adxRibbonMenu2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonMenu2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbmInsp15min
			// 
			this.rbmInsp15min.Caption = "15 Min";
			this.rbmInsp15min.Id = "adxRibbonButton_3a53444ebdea4f01a27ad1ae4a205afb";
			this.rbmInsp15min.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp15min.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp15min.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp15min_OnClick);
			// 
			// rbmInsp1hour
			// 
			this.rbmInsp1hour.Caption = "1 Hour";
			this.rbmInsp1hour.Id = "adxRibbonButton_fb58447a82b14a1c9bf78fb8ebd83ded";
			this.rbmInsp1hour.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp1hour.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp1hour.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp1hour_OnClick);
			// 
			// rbmInsp2hours
			// 
			this.rbmInsp2hours.Caption = "2 Hours";
			this.rbmInsp2hours.Id = "adxRibbonButton_0308317d720d45f0827d7feeb9176fd5";
			this.rbmInsp2hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp2hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp2hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp2hours_OnClick);
			// 
			// rbmInsp4hours
			// 
			this.rbmInsp4hours.Caption = "4 Hours";
			this.rbmInsp4hours.Id = "adxRibbonButton_50918bed25054e2d9bad7206db32422f";
			this.rbmInsp4hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp4hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp4hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp4hours_OnClick);
			// 
			// rbmInsp8hours
			// 
			this.rbmInsp8hours.Caption = "8 Hours";
			this.rbmInsp8hours.Id = "adxRibbonButton_49f5a2894e6a47a2a24912ed8aa4767a";
			this.rbmInsp8hours.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp8hours.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp8hours.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp8hours_OnClick);
			// 
			// rbmInsp1day
			// 
			this.rbmInsp1day.Caption = "1 Day";
			this.rbmInsp1day.Id = "adxRibbonButton_1dce1b3dc1dc40ba993a280ff835431b";
			this.rbmInsp1day.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp1day.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp1day.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp1day_OnClick);
			// 
			// rbmInsp2days
			// 
			this.rbmInsp2days.Caption = "2 Days";
			this.rbmInsp2days.Id = "adxRibbonButton_2bc8b391aa454a3ebb85dae181997626";
			this.rbmInsp2days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp2days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp2days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp2days_OnClick);
			// 
			// rbmInsp3days
			// 
			this.rbmInsp3days.Caption = "3 Days";
			this.rbmInsp3days.Id = "adxRibbonButton_2ef2d64caba941fb8c5b04f70ec8f290";
			this.rbmInsp3days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp3days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp3days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp3days_OnClick);
			// 
			// rbmInsp4days
			// 
			this.rbmInsp4days.Caption = "4 Days";
			this.rbmInsp4days.Id = "adxRibbonButton_ca529c3ed53048fe85fc945d9b1f9b3d";
			this.rbmInsp4days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp4days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp4days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp4days_OnClick);
			// 
			// rbmInsp5days
			// 
			this.rbmInsp5days.Caption = "5 Days";
			this.rbmInsp5days.Id = "adxRibbonButton_f1dc2d537cda4cf688673cd04a297bcb";
			this.rbmInsp5days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp5days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp5days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp5days_OnClick);
			// 
			// rbmInsp1week
			// 
			this.rbmInsp1week.Caption = "1 Week";
			this.rbmInsp1week.Id = "adxRibbonButton_0ed0253dfbe84f828f40453f15f64f18";
			this.rbmInsp1week.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmInsp1week.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbmInsp1week.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmInsp1week_OnClick);
			// 
			// adxRibbonGroupInsp1Click
			// 
			this.adxRibbonGroupInsp1Click.Caption = "One Click";
			this.adxRibbonGroupInsp1Click.Controls.Add(this.rbbInspAction1);
			this.adxRibbonGroupInsp1Click.Controls.Add(this.rbbInspAction2);
			this.adxRibbonGroupInsp1Click.Controls.Add(this.rbbInspAction3);
			this.adxRibbonGroupInsp1Click.Id = "adxRibbonGroup_65aaf682e44b413cad05a4576dfc570f";
			this.adxRibbonGroupInsp1Click.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroupInsp1Click.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbbInspAction1
			// 
			this.rbbInspAction1.Caption = "Action 1";
			this.rbbInspAction1.Id = "adxRibbonButton_37cf3bb873374c67806cc19026402fa0";
			this.rbbInspAction1.Image = 7;
			this.rbbInspAction1.ImageList = this.imlRibbon16;
			this.rbbInspAction1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspAction1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspAction1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspAction1_OnClick);
			// 
			// rbbInspAction2
			// 
			this.rbbInspAction2.Caption = "Action 2";
			this.rbbInspAction2.Id = "adxRibbonButton_220523688af14c8aac7e5a07ec9c089f";
			this.rbbInspAction2.Image = 7;
			this.rbbInspAction2.ImageList = this.imlRibbon16;
			this.rbbInspAction2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspAction2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspAction2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspAction2_OnClick);
			// 
			// rbbInspAction3
			// 
			this.rbbInspAction3.Caption = "Action 3";
			this.rbbInspAction3.Id = "adxRibbonButton_59765ba8589741a5b19aede578e51d4c";
			this.rbbInspAction3.Image = 7;
			this.rbbInspAction3.ImageList = this.imlRibbon16;
			this.rbbInspAction3.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspAction3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspAction3.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspAction3_OnClick);
			// 
			// adxRibbonGroup3
			// 
			this.adxRibbonGroup3.Caption = "Create Rules From Message";
			this.adxRibbonGroup3.Controls.Add(this.rbbInspFolderRule);
			this.adxRibbonGroup3.Controls.Add(this.rbbInspFileAfterRead);
			this.adxRibbonGroup3.Controls.Add(this.rbbInspFileAfterReply);
			this.adxRibbonGroup3.Controls.Add(this.rbbInspFileAfterForward);
			this.adxRibbonGroup3.Controls.Add(this.rbbInspArchiveRule);
			this.adxRibbonGroup3.Id = "adxRibbonGroup_986ec813e7b043c89f733ebf6b1ac8bd";
			this.adxRibbonGroup3.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbbInspFolderRule
			// 
			this.rbbInspFolderRule.Caption = "File To Folder";
			this.rbbInspFolderRule.Id = "adxRibbonButton_ba1ac099213e4b438e9341ee42326433";
			this.rbbInspFolderRule.Image = 13;
			this.rbbInspFolderRule.ImageList = this.imlRibbon32;
			this.rbbInspFolderRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspFolderRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspFolderRule.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspFolderRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspFolderRule_OnClick);
			// 
			// rbbInspFileAfterRead
			// 
			this.rbbInspFileAfterRead.Caption = "File After Reading";
			this.rbbInspFileAfterRead.Id = "adxRibbonButton_28a70981505e4f8ab6e13b4047467d4a";
			this.rbbInspFileAfterRead.Image = 15;
			this.rbbInspFileAfterRead.ImageList = this.imlRibbon32;
			this.rbbInspFileAfterRead.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspFileAfterRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspFileAfterRead.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspFileAfterRead.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspFileAfterRead_OnClick);
			// 
			// rbbInspFileAfterReply
			// 
			this.rbbInspFileAfterReply.Caption = "File After Replying";
			this.rbbInspFileAfterReply.Id = "adxRibbonButton_61d5a5d3025f4747aaa5a3a555e94de8";
			this.rbbInspFileAfterReply.Image = 7;
			this.rbbInspFileAfterReply.ImageList = this.imlRibbon32;
			this.rbbInspFileAfterReply.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspFileAfterReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspFileAfterReply.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspFileAfterReply.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspFileAfterReply_OnClick);
			// 
			// rbbInspFileAfterForward
			// 
			this.rbbInspFileAfterForward.Caption = "File After Forwarding";
			this.rbbInspFileAfterForward.Id = "adxRibbonButton_19baef94bf99474d93ae008636319df4";
			this.rbbInspFileAfterForward.Image = 3;
			this.rbbInspFileAfterForward.ImageList = this.imlRibbon32;
			this.rbbInspFileAfterForward.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspFileAfterForward.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspFileAfterForward.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspFileAfterForward.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspFileAfterForward_OnClick);
			// 
			// rbbInspArchiveRule
			// 
			this.rbbInspArchiveRule.Caption = "Archive Message";
			this.rbbInspArchiveRule.Id = "adxRibbonButton_d8b7e0cb5b974241a2fa2ab3174dab97";
			this.rbbInspArchiveRule.Image = 14;
			this.rbbInspArchiveRule.ImageList = this.imlRibbon32;
			this.rbbInspArchiveRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspArchiveRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspArchiveRule.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspArchiveRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspArchiveRule_OnClick);
			// 
			// adxRibbonGroup6
			// 
			this.adxRibbonGroup6.Caption = "Manage Rules";
			this.adxRibbonGroup6.Controls.Add(this.rbbInspAddAddresses);
			this.adxRibbonGroup6.Id = "adxRibbonGroup_7f73b5f7bf9442be85d6c76c88ecb5c5";
			this.adxRibbonGroup6.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup6.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbbInspAddAddresses
			// 
			this.rbbInspAddAddresses.Caption = "Add addresses to rules";
			this.rbbInspAddAddresses.Id = "adxRibbonButton_cb86392ec1e64904bc9d21dc29ef7133";
			this.rbbInspAddAddresses.Image = 29;
			this.rbbInspAddAddresses.ImageList = this.imlRibbon32;
			this.rbbInspAddAddresses.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbInspAddAddresses.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbInspAddAddresses.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbInspAddAddresses.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbInspAddAddresses_OnClick);
			// 
			// adxRibbonGroup7
			// 
			this.adxRibbonGroup7.Caption = "Junk Mail";
			this.adxRibbonGroup7.Controls.Add(this.rbbIsSPAM);
			this.adxRibbonGroup7.Controls.Add(this.rbbNotJunk);
			this.adxRibbonGroup7.Id = "adxRibbonGroup_31f45e5652b148859e6690bf503b5f40";
			this.adxRibbonGroup7.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup7.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			// 
			// rbbIsSPAM
			// 
			this.rbbIsSPAM.Caption = "Is Junk";
			this.rbbIsSPAM.Id = "adxRibbonButton_54537cfb8be647c4a7f06d4fcbbb8ce9";
			this.rbbIsSPAM.Image = 19;
			this.rbbIsSPAM.ImageList = this.imlRibbon32;
			this.rbbIsSPAM.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbIsSPAM.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbIsSPAM.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbIsSPAM.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbIsSPAM_OnClick);
			// 
			// rbbNotJunk
			// 
			this.rbbNotJunk.Caption = "Not Junk";
			this.rbbNotJunk.Id = "adxRibbonButton_c510a3d792844c79bd00a4865cc7c20a";
			this.rbbNotJunk.Image = 18;
			this.rbbNotJunk.ImageList = this.imlRibbon32;
			this.rbbNotJunk.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbbNotJunk.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
			this.rbbNotJunk.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbbNotJunk.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbNotJunk_OnClick);
			// 
			// imlActions
			// 
			this.imlActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlActions.ImageStream")));
			this.imlActions.TransparentColor = System.Drawing.Color.Transparent;
			this.imlActions.Images.SetKeyName(0, "number1.png");
			this.imlActions.Images.SetKeyName(1, "number2.png");
			this.imlActions.Images.SetKeyName(2, "number3.png");
			this.imlActions.Images.SetKeyName(3, "cog-go-icon.png");
			this.imlActions.Images.SetKeyName(4, "play16.png");
			// 
			// adxRibbonContextMenu
			// 
			this.adxRibbonContextMenu.ContextMenuNames.AddRange(new string[] {
			"Outlook.Explorer.ContextMenuMailItem",
			"Outlook.Explorer.ContextMenuNoteItem"});
			this.adxRibbonContextMenu.Controls.Add(this.mnuRCtxSep1);
			this.adxRibbonContextMenu.Controls.Add(this.mnuRCtxAM);
			this.adxRibbonContextMenu.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxSep1
			// 
			this.mnuRCtxSep1.Id = "adxRibbonMenuSeparator_007338a8909e415dabd21928702d7eeb";
			this.mnuRCtxSep1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxAM
			// 
			this.mnuRCtxAM.Caption = "Auto-Mate";
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxNewFolderRule);
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxNewCustomRule);
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxSep2);
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxAddAddresses);
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxSep3);
			this.mnuRCtxAM.Controls.Add(this.mnuRCtxSnooze);
			this.mnuRCtxAM.Controls.Add(this.mnuContextRun);
			this.mnuRCtxAM.Id = "adxRibbonMenu_fa9417c160b7464c98d5d7add6598deb";
			this.mnuRCtxAM.Image = 7;
			this.mnuRCtxAM.ImageList = this.imlMain;
			this.mnuRCtxAM.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxAM.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxNewFolderRule
			// 
			this.mnuRCtxNewFolderRule.Caption = "New File to Folder Rule...";
			this.mnuRCtxNewFolderRule.Id = "adxRibbonButton_af630bcae84a40de9b53de09e5910d0e";
			this.mnuRCtxNewFolderRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxNewFolderRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxNewFolderRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxNewFolderRule_OnClick);
			// 
			// mnuRCtxNewCustomRule
			// 
			this.mnuRCtxNewCustomRule.Caption = "New Custom Rule...";
			this.mnuRCtxNewCustomRule.Id = "adxRibbonButton_af0278e1c80b423686aee588ab92353c";
			this.mnuRCtxNewCustomRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxNewCustomRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxNewCustomRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxNewCustomRule_OnClick);
			// 
			// mnuRCtxSep2
			// 
			this.mnuRCtxSep2.Id = "adxRibbonMenuSeparator_cace3555727b4520934694f6e8d28d02";
			this.mnuRCtxSep2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxAddAddresses
			// 
			this.mnuRCtxAddAddresses.Caption = "Add Addresses to Rule...";
			this.mnuRCtxAddAddresses.Id = "adxRibbonButton_ab31b61650ab43e09d30ae0f1a848834";
			this.mnuRCtxAddAddresses.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxAddAddresses.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxAddAddresses.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxAddAddresses_OnClick);
			// 
			// mnuRCtxSep3
			// 
			this.mnuRCtxSep3.Id = "adxRibbonMenuSeparator_5bb5274dc4f34a2d9702e70f02721ecf";
			this.mnuRCtxSep3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxSnooze
			// 
			this.mnuRCtxSnooze.Caption = "Snooze";
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze1Hr);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze2Hr);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze4Hr);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze8Hr);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze1Day);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze2Days);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze3Days);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze4Days);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze5Days);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze1Wk);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze2Wk);
			this.mnuRCtxSnooze.Controls.Add(this.mnuRCtxSnooze1Mn);
			this.mnuRCtxSnooze.Id = "adxRibbonMenu_878e84de1c8b48bd909d25531452d415";
			this.mnuRCtxSnooze.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// mnuRCtxSnooze1Hr
			// 
			this.mnuRCtxSnooze1Hr.Caption = "1 Hour";
			this.mnuRCtxSnooze1Hr.Id = "adxRibbonButton_2cb86c9aaeb7456a838d5603a1d8fe62";
			this.mnuRCtxSnooze1Hr.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze1Hr.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze1Hr.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze1Hr_OnClick);
			// 
			// mnuRCtxSnooze2Hr
			// 
			this.mnuRCtxSnooze2Hr.Caption = "2 Hours";
			this.mnuRCtxSnooze2Hr.Id = "adxRibbonButton_f4d059c3fb9a49dd9c906ace038f066a";
			this.mnuRCtxSnooze2Hr.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze2Hr.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze2Hr.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze2Hr_OnClick);
			// 
			// mnuRCtxSnooze4Hr
			// 
			this.mnuRCtxSnooze4Hr.Caption = "4 Hours";
			this.mnuRCtxSnooze4Hr.Id = "adxRibbonButton_d23aeee764c64ef58dd8d6121ab86207";
			this.mnuRCtxSnooze4Hr.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze4Hr.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze4Hr.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze4Hr_OnClick);
			// 
			// mnuRCtxSnooze8Hr
			// 
			this.mnuRCtxSnooze8Hr.Caption = "8 Hours";
			this.mnuRCtxSnooze8Hr.Id = "adxRibbonButton_94abcdc4171f405492f6aaeeb2af6fdb";
			this.mnuRCtxSnooze8Hr.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze8Hr.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze8Hr.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze8Hr_OnClick);
			// 
			// mnuRCtxSnooze1Day
			// 
			this.mnuRCtxSnooze1Day.Caption = "1 Day";
			this.mnuRCtxSnooze1Day.Id = "adxRibbonButton_a1fbaf9f662e49e599798effa3c430cb";
			this.mnuRCtxSnooze1Day.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze1Day.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze1Day.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze1Day_OnClick);
			// 
			// mnuRCtxSnooze2Days
			// 
			this.mnuRCtxSnooze2Days.Caption = "2 Days";
			this.mnuRCtxSnooze2Days.Id = "adxRibbonButton_ccf619a7c93b44f7bf9c8728cf685619";
			this.mnuRCtxSnooze2Days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze2Days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze2Days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze2Days_OnClick);
			// 
			// mnuRCtxSnooze3Days
			// 
			this.mnuRCtxSnooze3Days.Caption = "3 Days";
			this.mnuRCtxSnooze3Days.Id = "adxRibbonButton_d017402c968445228e824c38cc019727";
			this.mnuRCtxSnooze3Days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze3Days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze3Days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze3Days_OnClick);
			// 
			// mnuRCtxSnooze4Days
			// 
			this.mnuRCtxSnooze4Days.Caption = "4 Days";
			this.mnuRCtxSnooze4Days.Id = "adxRibbonButton_6272e4fe474d4d9e940f6dd2efffaa49";
			this.mnuRCtxSnooze4Days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze4Days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze4Days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze4Days_OnClick);
			// 
			// mnuRCtxSnooze5Days
			// 
			this.mnuRCtxSnooze5Days.Caption = "5 Days";
			this.mnuRCtxSnooze5Days.Id = "adxRibbonButton_1cd280fe52424bcda5ee3b726e019666";
			this.mnuRCtxSnooze5Days.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze5Days.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze5Days.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze5Days_OnClick);
			// 
			// mnuRCtxSnooze1Wk
			// 
			this.mnuRCtxSnooze1Wk.Caption = "1 Week";
			this.mnuRCtxSnooze1Wk.Id = "adxRibbonButton_0cbda9e53e0f42d7bd1fdfd87c791174";
			this.mnuRCtxSnooze1Wk.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze1Wk.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze1Wk.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze1Wk_OnClick);
			// 
			// mnuRCtxSnooze2Wk
			// 
			this.mnuRCtxSnooze2Wk.Caption = "2 Weeks";
			this.mnuRCtxSnooze2Wk.Id = "adxRibbonButton_2a863ab0ae4947a5971f174c2b20bfda";
			this.mnuRCtxSnooze2Wk.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze2Wk.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze2Wk.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze2Wk_OnClick);
			// 
			// mnuRCtxSnooze1Mn
			// 
			this.mnuRCtxSnooze1Mn.Caption = "1 Month";
			this.mnuRCtxSnooze1Mn.Id = "adxRibbonButton_6fda9a1a3a114008a5b2eba443d226d7";
			this.mnuRCtxSnooze1Mn.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuRCtxSnooze1Mn.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuRCtxSnooze1Mn.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.mnuRCtxSnooze1Mn_OnClick);
			// 
			// mnuContextRun
			// 
			this.mnuContextRun.Caption = "Run";
			this.mnuContextRun.Dynamic = true;
			this.mnuContextRun.Id = "adxRibbonMenu_85602ffc2af6485e830780dc0018a35d";
			this.mnuContextRun.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mnuContextRun.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.mnuContextRun.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuContextRun_OnCreate);
			// 
			// folderDialog
			// 
			this.folderDialog.Description = "Please select a destination folder to backup your rules to:";
			// 
			// tmrActivity
			// 
			this.tmrActivity.Interval = 10000;
			this.tmrActivity.Tick += new System.EventHandler(this.tmrActivity_Tick);
			// 
			// adxRibbonTabCompact
			// 
			this.adxRibbonTabCompact.Caption = "AM Compact";
			this.adxRibbonTabCompact.Controls.Add(this.adxRibbonGroupAM);
			this.adxRibbonTabCompact.Controls.Add(this.adxRibbonGroup1Click);
			this.adxRibbonTabCompact.Id = "adxRibbonTab_3f762a950f404a2a93cd2d7d39f0ff76";
			this.adxRibbonTabCompact.IdMso = "TabMail";
			this.adxRibbonTabCompact.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// adxRibbonGroupAM
			// 
			this.adxRibbonGroupAM.Caption = "Auto-Mate";
			this.adxRibbonGroupAM.Controls.Add(this.adxrbtRuleManager);
			this.adxRibbonGroupAM.Id = "adxRibbonGroup_1506b401831f436ea1aff63126987dae";
			this.adxRibbonGroupAM.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroupAM.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// adxrbtRuleManager
			// 
			this.adxrbtRuleManager.Caption = "Rules";
			this.adxrbtRuleManager.Controls.Add(this.adxRibbonMenuAM);
			this.adxrbtRuleManager.Id = "adxRibbonSplitButton_0ed9caccd39c4cc9abf54012951836c5";
			this.adxrbtRuleManager.Image = 8;
			this.adxrbtRuleManager.ImageList = this.imlRibbon32;
			this.adxrbtRuleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxrbtRuleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.adxrbtRuleManager.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.adxrbtRuleManager.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxrbtRuleManager_OnClick);
			// 
			// adxRibbonMenuAM
			// 
			this.adxRibbonMenuAM.Caption = "Auto-Mate";
			this.adxRibbonMenuAM.Controls.Add(this.rmbRuleManager);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenuSeparator7);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenu1);
			this.adxRibbonMenuAM.Controls.Add(this.rmbAddAddresses);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenuSeparator8);
			this.adxRibbonMenuAM.Controls.Add(this.rmbRunAllRules);
			this.adxRibbonMenuAM.Controls.Add(this.rmbRunRule);
			this.adxRibbonMenuAM.Controls.Add(this.rmbPauseRules);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenuSeparator9);
			this.adxRibbonMenuAM.Controls.Add(this.rmbEvents);
			this.adxRibbonMenuAM.Controls.Add(this.rmbReports);
			this.adxRibbonMenuAM.Controls.Add(this.rmbErrorLog);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenuSeparator17);
			this.adxRibbonMenuAM.Controls.Add(this.rmbOptions);
			this.adxRibbonMenuAM.Controls.Add(this.adxRibbonMenuSeparator10);
			this.adxRibbonMenuAM.Controls.Add(this.rmbHelp);
			this.adxRibbonMenuAM.Id = "adxRibbonMenu_0e794f324ebb46bbb50c2de8dc74f80f";
			this.adxRibbonMenuAM.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonMenuAM.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbRuleManager
			// 
			this.rmbRuleManager.Caption = "Rule Manager...";
			this.rmbRuleManager.Id = "adxRibbonButton_552263f3429b498cb2cc2ab41f743e28";
			this.rmbRuleManager.Image = 13;
			this.rmbRuleManager.ImageList = this.imlRibbon16;
			this.rmbRuleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbRuleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbRuleManager.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbRuleManager_OnClick);
			// 
			// adxRibbonMenuSeparator7
			// 
			this.adxRibbonMenuSeparator7.Id = "adxRibbonMenuSeparator_551416c1802e4d8d87e03be978ed50d8";
			this.adxRibbonMenuSeparator7.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// adxRibbonMenu1
			// 
			this.adxRibbonMenu1.Caption = "New Rule";
			this.adxRibbonMenu1.Controls.Add(this.rmbFileToFolder);
			this.adxRibbonMenu1.Controls.Add(this.rmbFileAfterReading);
			this.adxRibbonMenu1.Controls.Add(this.rmbFileAfterReplying);
			this.adxRibbonMenu1.Controls.Add(this.rmbFileAfterForwarding);
			this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator12);
			this.adxRibbonMenu1.Controls.Add(this.rmbSelectedMessage);
			this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator15);
			this.adxRibbonMenu1.Controls.Add(this.rmbArchiveOldMail);
			this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator16);
			this.adxRibbonMenu1.Controls.Add(this.rmbReduceMailboxStorage);
			this.adxRibbonMenu1.Controls.Add(this.rmbReduceDuplicates);
			this.adxRibbonMenu1.Controls.Add(this.rmbRespondToMeetings);
			this.adxRibbonMenu1.Controls.Add(this.rbmCompactTrackReply);
			this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator14);
			this.adxRibbonMenu1.Controls.Add(this.rmbCustomRule);
			this.adxRibbonMenu1.Id = "adxRibbonMenu_940218233e4347d4afacfbf76ffcc1ed";
			this.adxRibbonMenu1.Image = 17;
			this.adxRibbonMenu1.ImageList = this.imlRibbon16;
			this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbFileToFolder
			// 
			this.rmbFileToFolder.Caption = "File to Folder...";
			this.rmbFileToFolder.Id = "adxRibbonButton_5ba37df80c614357a0c93180f287c98d";
			this.rmbFileToFolder.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbFileToFolder.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbFileToFolder.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbFileToFolder_OnClick);
			// 
			// rmbFileAfterReading
			// 
			this.rmbFileAfterReading.Caption = "File After Reading...";
			this.rmbFileAfterReading.Id = "adxRibbonButton_ace3e3bba8be4953b0f9199e94e242f4";
			this.rmbFileAfterReading.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbFileAfterReading.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbFileAfterReading.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbFileAfterReading_OnClick);
			// 
			// rmbFileAfterReplying
			// 
			this.rmbFileAfterReplying.Caption = "File After Replying...";
			this.rmbFileAfterReplying.Id = "adxRibbonButton_054cddefa6224ccca213532a2e3f78cd";
			this.rmbFileAfterReplying.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbFileAfterReplying.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbFileAfterReplying.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbFileAfterReplying_OnClick);
			// 
			// rmbFileAfterForwarding
			// 
			this.rmbFileAfterForwarding.Caption = "File After Forwarding...";
			this.rmbFileAfterForwarding.Id = "adxRibbonButton_602d1e5787ba4021978ce92ba367707d";
			this.rmbFileAfterForwarding.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbFileAfterForwarding.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbFileAfterForwarding.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbFileAfterForwarding_OnClick);
			// 
			// adxRibbonMenuSeparator12
			// 
			this.adxRibbonMenuSeparator12.Id = "adxRibbonMenuSeparator_26580d03e9f94578a31d0567d20dbd93";
			this.adxRibbonMenuSeparator12.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbSelectedMessage
			// 
			this.rmbSelectedMessage.Caption = "File Selected Message/Conversation";
			this.rmbSelectedMessage.Id = "adxRibbonButton_f67d598d5e6f40c7a1d9fb2e50c3204b";
			this.rmbSelectedMessage.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbSelectedMessage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbSelectedMessage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmSelectedMessage_OnClick);
			// 
			// adxRibbonMenuSeparator15
			// 
			this.adxRibbonMenuSeparator15.Id = "adxRibbonMenuSeparator_c3e7d51302d14dc6ae2a5f005cb204fd";
			this.adxRibbonMenuSeparator15.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbArchiveOldMail
			// 
			this.rmbArchiveOldMail.Caption = "Archive Old Mail...";
			this.rmbArchiveOldMail.Id = "adxRibbonButton_3dfd3830b6e049c19384dd78a886fe31";
			this.rmbArchiveOldMail.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbArchiveOldMail.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbArchiveOldMail.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbArchiveOldMail_OnClick);
			// 
			// adxRibbonMenuSeparator16
			// 
			this.adxRibbonMenuSeparator16.Id = "adxRibbonMenuSeparator_56ccd5e4d6f54970aeb8f291e797e44e";
			this.adxRibbonMenuSeparator16.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbReduceMailboxStorage
			// 
			this.rmbReduceMailboxStorage.Caption = "Reduce Mailbox Storage...";
			this.rmbReduceMailboxStorage.Id = "adxRibbonButton_1becf512450d487f88cab2d808834a16";
			this.rmbReduceMailboxStorage.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbReduceMailboxStorage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbReduceMailboxStorage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbReduceMailboxStorage_OnClick);
			// 
			// rmbReduceDuplicates
			// 
			this.rmbReduceDuplicates.Caption = "Remove Duplicates...";
			this.rmbReduceDuplicates.Id = "adxRibbonButton_d3e876ffb6984c9f88c2e44365bc15fb";
			this.rmbReduceDuplicates.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbReduceDuplicates.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbReduceDuplicates.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbReduceDuplicates_OnClick);
			// 
			// rmbRespondToMeetings
			// 
			this.rmbRespondToMeetings.Caption = "Respond to Meetings...";
			this.rmbRespondToMeetings.Id = "adxRibbonButton_d1fe1e7231144cc98d175d8aaacca2f0";
			this.rmbRespondToMeetings.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbRespondToMeetings.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbRespondToMeetings.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbRespondToMeetings_OnClick);
			// 
			// rbmCompactTrackReply
			// 
			this.rbmCompactTrackReply.Caption = "Track Reply...";
			this.rbmCompactTrackReply.Id = "adxRibbonButton_27ae460042a94deda9baaff5c9787a49";
			this.rbmCompactTrackReply.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbmCompactTrackReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rbmCompactTrackReply.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbmCompactTrackReply_OnClick);
			// 
			// adxRibbonMenuSeparator14
			// 
			this.adxRibbonMenuSeparator14.Id = "adxRibbonMenuSeparator_d67d24af6b924aa2a568f01bf94a74b2";
			this.adxRibbonMenuSeparator14.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbCustomRule
			// 
			this.rmbCustomRule.Caption = "Custom Rule...";
			this.rmbCustomRule.Id = "adxRibbonButton_8609d84292ac4f2db0c96d61bb021b6d";
			this.rmbCustomRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbCustomRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbCustomRule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbCustomRule_OnClick);
			// 
			// rmbAddAddresses
			// 
			this.rmbAddAddresses.Caption = "Add Addresses to Rule...";
			this.rmbAddAddresses.Id = "adxRibbonButton_ffb71789ad994f94a787f3c40fa4f656";
			this.rmbAddAddresses.Image = 19;
			this.rmbAddAddresses.ImageList = this.imlRibbon16;
			this.rmbAddAddresses.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbAddAddresses.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbAddAddresses.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbAddAddresses_OnClick);
			// 
			// adxRibbonMenuSeparator8
			// 
			this.adxRibbonMenuSeparator8.Id = "adxRibbonMenuSeparator_1e4a8588119b444791a7f95219db7019";
			this.adxRibbonMenuSeparator8.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbRunAllRules
			// 
			this.rmbRunAllRules.Caption = "Run All Rules";
			this.rmbRunAllRules.Id = "adxRibbonButton_5d29317dc2fb4df1b483c9fee5287ca8";
			this.rmbRunAllRules.Image = 22;
			this.rmbRunAllRules.ImageList = this.imlRibbon16;
			this.rmbRunAllRules.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbRunAllRules.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbRunAllRules.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbRunAllRules_OnClick);
			// 
			// rmbRunRule
			// 
			this.rmbRunRule.Caption = "Run Rule";
			this.rmbRunRule.Dynamic = true;
			this.rmbRunRule.Id = "adxRibbonMenu_715482830c28479897077761090fee5a";
			this.rmbRunRule.Image = 23;
			this.rmbRunRule.ImageList = this.imlRibbon16;
			this.rmbRunRule.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbRunRule.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbRunRule.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rmbRunRule_OnCreate);
			// 
			// rmbPauseRules
			// 
			this.rmbPauseRules.Caption = "Pause Rules";
			this.rmbPauseRules.Id = "adxRibbonButton_4e667a5f9a5d49e395605477ec5309bd";
			this.rmbPauseRules.Image = 20;
			this.rmbPauseRules.ImageList = this.imlRibbon16;
			this.rmbPauseRules.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbPauseRules.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbPauseRules.ToggleButton = true;
			this.rmbPauseRules.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbPauseRules_OnClick);
			// 
			// adxRibbonMenuSeparator9
			// 
			this.adxRibbonMenuSeparator9.Id = "adxRibbonMenuSeparator_1298c0758e6640c78ae1006b30c14202";
			this.adxRibbonMenuSeparator9.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbEvents
			// 
			this.rmbEvents.Caption = "Rule Events";
			this.rmbEvents.Id = "adxRibbonButton_37f4813c47814ff988e4b00504d10676";
			this.rmbEvents.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbEvents.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbEvents.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbEvents_OnClick);
			// 
			// rmbReports
			// 
			this.rmbReports.Caption = "Reports";
			this.rmbReports.Id = "adxRibbonButton_7a88ffc415da418b9e4373eaa347c58b";
			this.rmbReports.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbReports.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbReports.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbReports_OnClick);
			// 
			// rmbErrorLog
			// 
			this.rmbErrorLog.Caption = "Error Log";
			this.rmbErrorLog.Id = "adxRibbonButton_2ba8779b065c4dc18d7166fa96c12c5a";
			this.rmbErrorLog.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbErrorLog.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbErrorLog.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbErrorLog_OnClick);
			// 
			// adxRibbonMenuSeparator17
			// 
			this.adxRibbonMenuSeparator17.Id = "adxRibbonMenuSeparator_085f1c8ed91f4710855db87cb22b1f2f";
			this.adxRibbonMenuSeparator17.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbOptions
			// 
			this.rmbOptions.Caption = "Options...";
			this.rmbOptions.Id = "adxRibbonButton_9bb7128408f4485e8ebef867b9f683aa";
			this.rmbOptions.Image = 21;
			this.rmbOptions.ImageList = this.imlRibbon16;
			this.rmbOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbOptions_OnClick);
			// 
			// adxRibbonMenuSeparator10
			// 
			this.adxRibbonMenuSeparator10.Id = "adxRibbonMenuSeparator_50629081bf3f49a8b97a03800e0fbc09";
			this.adxRibbonMenuSeparator10.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// rmbHelp
			// 
			this.rmbHelp.Caption = "Help...";
			this.rmbHelp.Id = "adxRibbonButton_c0ab0e677b8940f7a8fd04eac22e0341";
			this.rmbHelp.Image = 10;
			this.rmbHelp.ImageList = this.imlRibbon16;
			this.rmbHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rmbHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.rmbHelp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rmbHelp_OnClick);
			// 
			// adxRibbonGroup1Click
			// 
			this.adxRibbonGroup1Click.Caption = "1-click actions";
			this.adxRibbonGroup1Click.Controls.Add(this.adxrbtExpAction1);
			this.adxRibbonGroup1Click.Controls.Add(this.adxrbtExpAction2);
			this.adxRibbonGroup1Click.Controls.Add(this.adxrbtExpAction3);
			this.adxRibbonGroup1Click.Id = "adxRibbonGroup_24b9a1f6d1cf496b8c8476b24ad0ffee";
			this.adxRibbonGroup1Click.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup1Click.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			// 
			// adxrbtExpAction1
			// 
			this.adxrbtExpAction1.Caption = "Action 1";
			this.adxrbtExpAction1.Id = "adxRibbonButton_df40c5126191479e905692a386759d2c";
			this.adxrbtExpAction1.Image = 7;
			this.adxrbtExpAction1.ImageList = this.imlRibbon16;
			this.adxrbtExpAction1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxrbtExpAction1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.adxrbtExpAction1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxrbtExpAction1_OnClick);
			// 
			// adxrbtExpAction2
			// 
			this.adxrbtExpAction2.Caption = "Action 2";
			this.adxrbtExpAction2.Id = "adxRibbonButton_fee543b2ff394cfbab05761db81868eb";
			this.adxrbtExpAction2.Image = 7;
			this.adxrbtExpAction2.ImageList = this.imlRibbon16;
			this.adxrbtExpAction2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxrbtExpAction2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.adxrbtExpAction2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxrbtExpAction2_OnClick);
			// 
			// adxrbtExpAction3
			// 
			this.adxrbtExpAction3.Caption = "Action 3";
			this.adxrbtExpAction3.Id = "adxRibbonButton_0072763bb0eb4dc1890451ae780fee8b";
			this.adxrbtExpAction3.Image = 7;
			this.adxrbtExpAction3.ImageList = this.imlRibbon16;
			this.adxrbtExpAction3.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxrbtExpAction3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
			this.adxrbtExpAction3.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxrbtExpAction3_OnClick);
			// 
			// tmrQueue
			// 
			this.tmrQueue.Interval = 10000;
			this.tmrQueue.Tick += new System.EventHandler(this.tmrQueue_Tick);
			// 
			// adxRibbonTabCompose
			// 
			this.adxRibbonTabCompose.Caption = "adxRibbonTab1";
			this.adxRibbonTabCompose.Controls.Add(this.adxRibbonGroup5);
			this.adxRibbonTabCompose.Id = "adxRibbonTab_8f82eb8264ca4e498a39372804f19d16";
			this.adxRibbonTabCompose.IdMso = "TabNewMailMessage";
			this.adxRibbonTabCompose.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
			// 
			// adxRibbonGroup5
			// 
			this.adxRibbonGroup5.Caption = "Auto-Mate";
			this.adxRibbonGroup5.Controls.Add(this.rbtTrackReply);
			this.adxRibbonGroup5.Id = "adxRibbonGroup_6e38e75b59754c3ab86c19119f922a9e";
			this.adxRibbonGroup5.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxRibbonGroup5.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
			// 
			// rbtTrackReply
			// 
			this.rbtTrackReply.Caption = "Track Reply";
			this.rbtTrackReply.Id = "adxRibbonButton_75610c36543e4f62aca40e0ef98f808c";
			this.rbtTrackReply.Image = 32;
			this.rbtTrackReply.ImageList = this.imlRibbon32;
			this.rbtTrackReply.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.rbtTrackReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
			this.rbtTrackReply.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.rbtTrackReply.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtTrackReply_OnClick);
			// 
			// AddinModule
			// 
			this.AddinName = "Auto-Mate Pro";
			this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
			this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);

		}
	}
}
