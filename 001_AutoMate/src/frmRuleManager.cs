/*
 * Manages the rule list window's setup and its colour theme. The constructor prepares the list
 * columns and sorter, fills the filter-by combo and a fixed table from action labels to names,
 * takes the running add-in module, and then replays the saved theme. selecttheme feeds the stored
 * theme name, and then any stored custom colour, through AppCommandTheme_Executed. That handler
 * writes the theme name to the options row whose OptionID is 1 and applies a DotNetBar style. The
 * colour picker handlers preview a tint, restore the earlier style if the picker closes with no
 * choice, and save the chosen colour as an ARGB integer. The handlers share _initialTheme,
 * m_ColorSelected and m_BaseStyle. The Load handler only creates the status and startup timers and
 * starts the startup timer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using DataModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro.ColorTables;
using FastReport;
using Timer = System.Windows.Forms.Timer;

// ReSharper disable once CheckNamespace
namespace AutoMate
{
    public partial class frmRuleManager : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Running add-in module, cast from ADXAddinModule.CurrentInstance in the constructor. The
        /// form reads Options, Logger, CS and Paused from it, so it must be set before selecttheme
        /// runs.
        /// </summary>
        private AddinModule _addin;

        // duplicate rule count
        private int _dupcount;
        // status display timer
        private Timer _startuptimer;
        /// <summary>
        /// Created in frmRuleManager_Load with its Tick wired to ServiceStatusTimer; Load does not
        /// enable it.
        /// </summary>
        private System.Windows.Forms.Timer _statustimer;
        // list column sorter
        private ListViewColumnSorter _columnSorter;
        // flag to prevent listview checkstate refresh
        private Boolean _checkstate;
        // list of rule type string
        private String[] _ruletypetext;

        // flag to prevent textchange
        private Boolean _loading;

        // search parameters
        private String _startRulename;

        // service timer
        private Timer _keytimer;

        // flag to prevent AfterCheck events fropm firing
        private Boolean _inhibitAutoCheck;

        // counts for search filter
        private Hashtable _ruletypes;
        private Hashtable _rulecategories;
        private Hashtable _rulesrcfolders;
        private Hashtable _ruledstfolders;
        /// <summary>
        /// Unlike the other tables, this one is filled in the constructor with fixed pairs that map
        /// an action label to a name. Hashtable.Add throws on a repeated key, so each label added
        /// there must be unique.
        /// </summary>
        private Hashtable _ruleactions;

        // report variable
        private Report _report;
        
        // theme has been updated 
        private Boolean _themeupdated;

        /// <summary>
        /// Started on the first line of the constructor, before InitializeComponent, so its elapsed
        /// time includes building the controls.
        /// </summary>
        private Stopwatch _stopWatch;

        /// <summary>
        /// Sort column index; it starts at 1, not 0.
        /// </summary>
        private int _sortcolumn = 1;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rule list; the constructor sets its ListViewItemSorter to _columnSorter.
        /// </summary>
        private Quaroro.UI.DragAndDropListView lstRules;
        private System.Windows.Forms.ColumnHeader colRuleName;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colSourceFolder;
        private System.Windows.Forms.ColumnHeader colMoveTo;
        private System.Windows.Forms.ColumnHeader colQuickRun;
        private System.Windows.Forms.ColumnHeader colGroup;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuContextModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuContextTest;
        private System.Windows.Forms.ToolStripMenuItem mnuContextRun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuContextCut;
        private System.Windows.Forms.ToolStripMenuItem mnuContextCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuContextPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem mnuContextDelete;
        private System.Windows.Forms.ToolStripSeparator mnuQuickRunSep;
        private System.Windows.Forms.ToolStripMenuItem mnuContextRename;
        private System.Windows.Forms.ImageList imlRules;
        private RestoreState.RealPosition position;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.RibbonControl ribbonMain;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar rgpRules;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        /// <summary>
        /// Acts as the command source that selecttheme passes to AppCommandTheme_Executed. Its text
        /// is upper-cased under Metro and title-cased again when the style leaves Metro.
        /// </summary>
        private DevComponents.DotNetBar.ApplicationButton btnApplication;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.RibbonTabItem rbtRules;
        private DevComponents.DotNetBar.RibbonTabItem rbtView;
        private DevComponents.DotNetBar.ButtonItem btnQATSave;
        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.PanelEx pnlSearch;
        private System.Windows.Forms.ComboBox cmbFilterValue;
        /// <summary>
        /// Filled in the constructor with six CBWrapper entries tagged 0 to 5, in the order they
        /// are added.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFilterBy;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFind;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel3;
        private DevComponents.DotNetBar.RibbonTabItem rbtTools;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btmNewFileToFolder;
        private DevComponents.DotNetBar.ButtonItem btmFileAfterReading;
        private DevComponents.DotNetBar.ButtonItem btmFileAfterReplying;
        private DevComponents.DotNetBar.ButtonItem btmFileAfterForwarding;
        private DevComponents.DotNetBar.ButtonItem btnProperties;
        private DevComponents.DotNetBar.ButtonItem btmModifyProperties;
        private DevComponents.DotNetBar.ButtonItem btmModifyBulkUpdates;
        private DevComponents.DotNetBar.ButtonItem btmArchiveOldMail;
        private DevComponents.DotNetBar.ButtonItem btmReduceStorage;
        private DevComponents.DotNetBar.ButtonItem btmRemoveDuplicates;
        private DevComponents.DotNetBar.ButtonItem btmCustomRule;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel5;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel4;
        /// <summary>
        /// Search tab; the constructor hides it along with the tab groups.
        /// </summary>
        private DevComponents.DotNetBar.RibbonTabItem rbtSearch;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer3;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup2;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer4;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem tabHelp;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabInfo;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabData;
        private DevComponents.DotNetBar.ButtonItem btnFileSave;
        private DevComponents.DotNetBar.ButtonItem btnOptions;
        private DevComponents.DotNetBar.ButtonItem btnFileExit;
        private DevComponents.DotNetBar.RibbonBar rgbEdit;
        private DevComponents.DotNetBar.RibbonBar rgpSelect;
        private DevComponents.DotNetBar.RibbonBar rgpTestExecute;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem btnCut;
        private DevComponents.DotNetBar.ButtonItem btnCopy;
        /// <summary>
        /// Paste button; it starts disabled together with mnuContextPaste.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnPaste;
        private DevComponents.DotNetBar.ButtonItem btnTestRule;
        private DevComponents.DotNetBar.ButtonItem btnRun;
        /// <summary>
        /// Its checked state is copied from _addin.Paused in the constructor.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnPause;
        private DevComponents.DotNetBar.ButtonItem btmRunAll;
        private DevComponents.DotNetBar.ButtonItem btmRunSelected;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ButtonItem btnSelectAll;
        private DevComponents.DotNetBar.ButtonItem btnSelectNone;
        private DevComponents.DotNetBar.ButtonItem btnActivateAll;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ButtonItem btnActivateNone;
        private DevComponents.DotNetBar.RibbonBar rgpCategories;
        private DevComponents.DotNetBar.ButtonItem btnCategories;
        private DevComponents.DotNetBar.LabelItem lblStatus;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem btnShowInGroups;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.ButtonItem btnDiagnose;
        private DevComponents.DotNetBar.ButtonItem btnErrorLog;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonItem btnSearchClose;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ButtonItem btnSearchName;
        private DevComponents.DotNetBar.ButtonItem btnSearchFrom;
        private DevComponents.DotNetBar.ButtonItem btnSearchTo;
        private DevComponents.DotNetBar.ButtonItem btnSearchSource;
        private DevComponents.DotNetBar.ButtonItem btnSearchDest;
        private DevComponents.DotNetBar.ButtonItem btnRibbonControl;
        private DevComponents.DotNetBar.ButtonItem btnHelp;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.ButtonItem btnHelpBS;
        private DevComponents.DotNetBar.ButtonItem btnKnowledgebase;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ButtonItem btnSELNENIXLogo;
        private DevComponents.DotNetBar.LabelItem lblBSInfoTitle;
        private DevComponents.DotNetBar.LabelItem lblProductName;
        private DevComponents.DotNetBar.LabelItem lblVersion;
        private DevComponents.DotNetBar.LabelItem labelCopyright;
        private DevComponents.DotNetBar.LabelItem lblProductCode;
        private DevComponents.DotNetBar.LabelItem lblDescription;
        private DevComponents.DotNetBar.LabelItem lblLicenseType;
        private DevComponents.DotNetBar.ItemPanel itemPanel3;
        private DevComponents.DotNetBar.ButtonItem btnBackupRules;
        private DevComponents.DotNetBar.ButtonItem btnRestoreRules;
        private DevComponents.DotNetBar.ButtonItem btnExportToExcel;
        private DevComponents.DotNetBar.ButtonItem btnImportRules;
        private DevComponents.DotNetBar.ButtonItem btnChangeStyle;
        private DevComponents.DotNetBar.ButtonItem btnStyleMetro;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2010Blue;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2010Silver;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2010Black;
        private DevComponents.DotNetBar.ButtonItem btnStyleVS2010;
        private DevComponents.DotNetBar.ButtonItem btnStyleWin7;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2007Blue;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2007Black;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2007Silver;
        private DevComponents.DotNetBar.ButtonItem btnStyleVistaGlass;
        /// <summary>
        /// Custom colour picker; its ExpandChange, ColorPreview and SelectedColorChanged handlers
        /// below drive the tint and save it.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerDropDown buttonStyleCustom;
        private DevComponents.DotNetBar.Command AppCommandTheme;
        private DevComponents.DotNetBar.Command AppCommandGoToUrl;
        private DevComponents.DotNetBar.ButtonItem btnGridlines;
        private DevComponents.DotNetBar.RibbonBar rgpOther;
        private DevComponents.DotNetBar.ButtonItem btnTemplates;
        private DevComponents.DotNetBar.ButtonItem btnCounters;
        private DevComponents.DotNetBar.ButtonX btnResetFilters;
        private System.Windows.Forms.ToolStripMenuItem mnuContextCreateFavorite;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private DevComponents.DotNetBar.ButtonItem btnQuickrunOn;
        private DevComponents.DotNetBar.ButtonItem btnQuickrunOff;
        private DevComponents.DotNetBar.ButtonItem btmFromFavorite;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem btnSetupWizard;
        private DevComponents.DotNetBar.ButtonItem btnWhatsNew;
        private DevComponents.DotNetBar.ButtonItem btnLicensing;
        private DevComponents.DotNetBar.ButtonItem btnUpdates;
        private DevComponents.DotNetBar.ButtonItem btnOnlineVideos;
        private DevComponents.DotNetBar.ButtonItem btnCommunity;
        private DevComponents.DotNetBar.ButtonItem btnSupport;
        private System.Windows.Forms.ColumnHeader colOrder;
        private DevComponents.DotNetBar.RibbonBar rgpOrder;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem btnMoveUp;
        private DevComponents.DotNetBar.ButtonItem btnMoveDown;
        private System.Windows.Forms.ColumnHeader colLastActed;
        private DevComponents.DotNetBar.ButtonItem btnColumns;
        private DevComponents.DotNetBar.ButtonItem btnEvents;
        private DevComponents.DotNetBar.ButtonItem btmEventsAll;
        private DevComponents.DotNetBar.ButtonItem btmEventsForRule;
        private DevComponents.DotNetBar.ButtonItem btnExportToUser;
        private DevComponents.DotNetBar.ButtonItem btnImportFromUser;
        private DevComponents.DotNetBar.ButtonItem btnReplaceAddresses;
        private DevComponents.DotNetBar.ButtonItem btnReplaceFolders;
        private System.Windows.Forms.ColumnHeader colExecutionTime;
        private DevComponents.DotNetBar.ButtonItem btnStyleOffice2016;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem tabPrint;
        private FastReport.Preview.PreviewControl preview;
        private DevComponents.DotNetBar.ButtonItem btnReports;
        private DevComponents.DotNetBar.ButtonItem btmRespondToMeetings;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem btnRuleTemplates;
        private DevComponents.DotNetBar.ButtonItem btnDuplicate;
        private DevComponents.DotNetBar.ButtonItem btnAddressLists;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        private DevComponents.DotNetBar.ButtonItem btnResetDatabase;
        private System.Windows.Forms.LinkLabel lnkTerms;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ButtonItem btmFileMessage;
        private DevComponents.DotNetBar.ButtonItem btnTextExtract;
        private DevComponents.DotNetBar.ButtonItem btmExtract1;
        private DevComponents.DotNetBar.ButtonItem btmExtract2;
        private DevComponents.DotNetBar.ButtonItem btmExtract3;
        private DevComponents.DotNetBar.ButtonItem btmExtract4;
        private DevComponents.DotNetBar.ButtonItem btmExtract5;
        private DevComponents.DotNetBar.Command AppCommandExtract;
        private DevComponents.DotNetBar.ButtonItem btnDebug;
        private DevComponents.DotNetBar.ButtonItem btmTrackReplies;
        private DevComponents.DotNetBar.ButtonItem btmRemoveJunk;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem btnSafeSenders;
        private DevComponents.DotNetBar.ButtonItem btnBlockedSenders;

        /// <summary>
        /// Builds the controls and then sets up columns, sorting, filters, theme and ribbon state.
        /// The steps that use _addin must come after the cast that sets it.
        /// </summary>
        public frmRuleManager()
        {
            _stopWatch = new Stopwatch();
            _stopWatch.Start();

            // Every control access below needs the designer-created controls, so this call must
            // come first.
            InitializeComponent();

            // When reordercolumns returns false, initColumnsInRegistry sets the columns up
            // instead.
            if (!reordercolumns())
            {
                initColumnsInRegistry();
            }

            // Sorting goes through _columnSorter from here on, because the list uses it as its
            // item sorter.
            _columnSorter = new ListViewColumnSorter();
            this.lstRules.ListViewItemSorter = _columnSorter;

            // The key timer gets only its Tick handler here; no interval is set and it is not
            // enabled at this point.
            _keytimer = new Timer();
            _keytimer.Tick += ServiceKeyTimer;

            // Each entry pairs a display text with an integer tag. [None] has tag 0, and the five
            // filter kinds have tags 1 to 5.
            this.cmbFilterBy.Items.Add(new CBWrapper("[None]", 0));
            this.cmbFilterBy.Items.Add(new CBWrapper("Type", 1));
            this.cmbFilterBy.Items.Add(new CBWrapper("Source Folder", 2));
            this.cmbFilterBy.Items.Add(new CBWrapper("Move To Folder", 3));
            this.cmbFilterBy.Items.Add(new CBWrapper("Category", 4));
            this.cmbFilterBy.Items.Add(new CBWrapper("Rule Action", 5));

            // Empty tables that back the search filter; only _ruleactions is filled here.
            _ruletypes = new Hashtable();
            _rulecategories = new Hashtable();
            _rulesrcfolders = new Hashtable();
            _ruledstfolders = new Hashtable();
            _ruleactions = new Hashtable();

            // Each pair maps the label shown for an action to a name string. There are twenty
            // pairs.
            _ruleactions.Add("Set Status", "StatusActionEnable");
            _ruleactions.Add("Copy Message", "CopyAction");
            _ruleactions.Add("Move Message", "MoveAction");
            _ruleactions.Add("Set Flag", "FlagStatusActionEnable");
            _ruleactions.Add("Set Importance", "ImportanceActionEnable");
            _ruleactions.Add("Set Category", "ModifyCategoryEnable");
            _ruleactions.Add("Set Subject", "ModifySubjectEnable");
            _ruleactions.Add("Forward", "ForwardEnable");
            _ruleactions.Add("Reply", "ReplyActionEnable");
            _ruleactions.Add("Export", "ExportActionEnable");
            _ruleactions.Add("Attachement", "AttachmentActionEnable");
            _ruleactions.Add("Print", "PrintAction");
            _ruleactions.Add("Show Alert", "AlertAction");
            _ruleactions.Add("Play Sound", "SoundAction");
            _ruleactions.Add("Open Message", "OpenMessageAction");
            _ruleactions.Add("Delete Message", "DeleteAction");
            _ruleactions.Add("Create Note", "CreateNoteEnable");
            _ruleactions.Add("Run Program", "RunProgramEnable");
            _ruleactions.Add("Send Message", "SendMessageEnable");
            _ruleactions.Add("Stop Processing Other Rules", "StopProcessingAction");

            // Paste starts disabled on both the ribbon and the context menu.
            btnPaste.Enabled = false;
            mnuContextPaste.Enabled = false;

            // The current instance is cast to AddinModule. This must happen before selecttheme and
            // the Paused read, which both go through _addin.
            _addin = (AddinModule) ADXAddinModule.CurrentInstance;

            // Applies the saved theme while _initialTheme is still true, so the saved custom
            // colour is not cleared.
            selecttheme();

            btnPause.Checked = _addin.Paused;

            // Duplicate counter starts at 1, not 0.
            _dupcount = 1;

            // Hiding the search tab and tab groups can leave no tab selected, so the first visible
            // tab is selected again.
            ribbonMain.TabGroupsVisible = false;
            rbtSearch.Visible = false;
            RibbonControl.SelectFirstVisibleRibbonTab();
        }

        /// <summary>
        /// Replays the saved options in two steps. First the theme name is passed as a string
        /// CommandParameter; then, if ThemeCustomColor is not -1, the colour is passed as a Color.
        /// The Color call does not write to the database. The earlier string call leaves the stored
        /// colour alone because _initialTheme is still true on that first pass.
        /// </summary>
        private void selecttheme()
        {

            // Without loaded options there is nothing to replay, so the error is logged and the
            // form keeps its designer style.
            if (_addin.Options == null)
            {
                _addin.Logger.Error("selecttheme error: Cannot load options from the database");
                return;
            }

            try
            {
                // The stored theme must be an eStyle member name. If it is not, Enum.Parse fails
                // inside AppCommandTheme_Executed, which logs the error and saves nothing.
                btnApplication.CommandParameter = _addin.Options.Theme;

                // The EventArgs is passed as null because the handler reads only the sender's
                // CommandParameter.
                this.AppCommandTheme_Executed(btnApplication, null);

                // -1 marks that no custom colour is stored. Any other value is the ARGB integer
                // saved by buttonStyleCustom_SelectedColorChanged.
                if (_addin.Options.ThemeCustomColor != -1)
                {
                    // Color.FromArgb turns the stored ToArgb integer back into a colour. For
                    // example, 0xFF336699 gives alpha 255 and RGB 33, 66, 99 in hex.
                    btnApplication.CommandParameter = Color.FromArgb(_addin.Options.ThemeCustomColor);

                    this.AppCommandTheme_Executed(btnApplication, null);
                }
            }
            catch (Exception ex)
            {
                _addin.Logger.Error("selecttheme error: " + ex.Message);
            }
        }

        /// <summary>
        /// Stays true until a named theme is first applied. While it is true, applying a theme
        /// keeps the stored custom colour, which is what lets the startup replay keep it.
        /// </summary>
        private bool _initialTheme = true;
        /// <summary>
        /// Style captured when the colour picker opens; it is restored if the picker closes without
        /// a colour being chosen.
        /// </summary>
        private eStyle m_BaseStyle = eStyle.Office2010Silver;
        /// <summary>
        /// Set when a colour is saved and cleared each time the picker opens. While it is set, a
        /// closing picker keeps its tint and a newly applied theme keeps the stored custom colour.
        /// </summary>
        private bool m_ColorSelected = false;

        /// <summary>
        /// Opens its own data context on _addin.CS and loads the options row with OptionID 1,
        /// logging and returning if that row is missing. A string parameter selects a whole eStyle
        /// and is saved to the database. A Color parameter only tints the current style in memory.
        /// </summary>
        private void AppCommandTheme_Executed(object sender, EventArgs e)
        {
            DataModel.Entities dm = DataModel.Entities.Create(_addin.CS);

            DataModel.Option option = dm.Options.SingleOrDefault(o => o.OptionID == 1);

            if (option == null)
            {
                _addin.Logger.Error("selecttheme error: Cannot load options from the database");
                return;
            }

            try
            {
                // Any exception in the branches below, including a sender that is not an
                // ICommandSource, is caught and logged at the end.
                var cs = sender as ICommandSource;

                if (cs.CommandParameter is string)
                {
                    // Enum.Parse runs before any option field is assigned. An unknown name
                    // therefore throws with nothing changed or saved.
                    var style = (eStyle)Enum.Parse(typeof(eStyle), cs.CommandParameter.ToString());

                    option.Theme = cs.CommandParameter.ToString();

                    // A theme picked by the user clears the custom colour to -1. Two cases keep
                    // it: the startup replay, and a theme picked after a colour was chosen since
                    // the picker last opened.
                    if (!_initialTheme && !m_ColorSelected)
                        option.ThemeCustomColor = -1;

                    // The theme is saved before it is applied, so it is already persisted even if
                    // applying the style throws.
                    dm.SaveChanges();

                    // Records that theme settings were written during this session.
                    _themeupdated = true;

                    _initialTheme = false;

                    // Metro shows the application button and ribbon tab captions in capitals. For
                    // example, "&Rules" becomes "&RULES".
                    if(style == eStyle.Metro)
                    {
                        btnApplication.Text = btnApplication.Text.ToUpper();

                        // Ribbon items that are not tabs are skipped.
                        foreach (var obj in RibbonControl.Items)
                        {
                            var tab = obj as RibbonTabItem;

                            if (tab == null) continue;

                            tab.Text = tab.Text.ToUpper();
                        }

                        btnApplication.BackstageTabEnabled = true;

                        // Set ribbon tab and botton styles
                        ribbonMain.RibbonStripFont = new System.Drawing.Font("Segoe UI", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                        // The DarkBlue preset is set before the style switches to Metro, so Metro
                        // starts from that palette. selecttheme's second call then replaces it
                        // with any stored custom colour.
                        DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters.DarkBlue;

                        DevComponents.DotNetBar.StyleManager.Style = style;
                    }
                    else
                    {

                        // The current style is tested before ChangeStyle runs, so captions are
                        // title-cased only when leaving Metro. Moving between two non-Metro styles
                        // leaves them unchanged.
                        if (DevComponents.DotNetBar.StyleManager.Style == eStyle.Metro)
                        {
                            // Clearing the strip font lets the ribbon go back to its default font
                            // after the Segoe UI font set for Metro.
                            ribbonMain.RibbonStripFont = null;

                            btnApplication.Text = ToTitleCase(btnApplication.Text);

                            // Reset ribbon tabs

                            foreach (var obj in RibbonControl.Items)
                            {
                                var tab = obj as RibbonTabItem;

                                if (tab == null) continue;

                                tab.Text = ToTitleCase(tab.Text);
                            }

                        }

                        // Color.Empty applies the style with no tint, so any earlier ColorTint is
                        // dropped.
                        DevComponents.DotNetBar.StyleManager.ChangeStyle(style, Color.Empty);
                    }

                }
                else if (cs.CommandParameter is Color)
                {
                    if(DevComponents.DotNetBar.StyleManager.Style == eStyle.Metro)
                    {
                        
                        // Metro colours are generated from a white canvas and the chosen base
                        // colour. Other styles take the colour as a tint instead.
                        DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, (Color)cs.CommandParameter);
                    }
                    else
                    {
                        DevComponents.DotNetBar.StyleManager.ColorTint = (Color)cs.CommandParameter;
                    }
                }
            }
            catch (Exception ex)
            {
                _addin.Logger.Error("AppCommandTheme_Executed error: " + ex.Message);
            }

            // Releases the data context once the try/catch has finished.
            dm.Dispose();

        }

        /// <summary>
        /// Title-cases a caption while keeping its keyboard mnemonic. It removes the ampersand,
        /// lowercases, title-cases, and then reinserts one ampersand at the first one's index. For
        /// example, "RU&amp;LES" has its ampersand at 2 and becomes "RULES", then "Rules", then
        /// "Ru" + "&amp;" + "les", giving "Ru&amp;les". An ampersand at index 0 is placed in front,
        /// so "&amp;RULES" gives "&amp;Rules".
        /// </summary>
        private string ToTitleCase(string text)
        {
            try
            {
                if (text.Contains("&"))
                {
                    // find it
                    int ampChar = text.IndexOf('&');
                    // remove it
                    text = text.Replace("&", "");
                    // make title text
                    text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
                    // add ampersan back
                    if (ampChar > 0)
                        text = text.Substring(0, ampChar) + "&" + text.Substring(ampChar);
                    else
                        text = "&" + text;

                    return text;
                }

                // Captions without an ampersand take the same lowercase-then-title-case path. For
                // example, "VIEW" becomes "View".
                return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
            catch (Exception ex)
            {
                // On failure, such as a null caption, the error is logged and the text is returned
                // as it stood when the exception occurred.
                _addin.Logger.Error("ToTitleCase error: " + ex.Message);
                return text;
            }

            
        }

        /// <summary>
        /// Opening the picker records the current style and clears m_ColorSelected. Closing it
        /// without a saved colour undoes the preview. Under Metro the default colour generator
        /// parameters are restored; for other styles the base style is reapplied with no tint.
        /// </summary>
        private void buttonStyleCustom_ExpandChange(object sender, EventArgs e)
        {
            if (buttonStyleCustom.Expanded)
            {
                m_ColorSelected = false;
                m_BaseStyle = DevComponents.DotNetBar.StyleManager.Style;
            }
            else
            {
                if (!m_ColorSelected)
                {
                    if (DevComponents.DotNetBar.StyleManager.Style == eStyle.Metro)
                    {
                        DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = MetroColorGeneratorParameters.Default;
                        return;
                    }

                    DevComponents.DotNetBar.StyleManager.ChangeStyle(m_BaseStyle, Color.Empty);
                }
            }
        }

        /// <summary>
        /// Live preview while the user hovers colours in the picker. Nothing is saved here, and
        /// closing without a choice is undone by buttonStyleCustom_ExpandChange.
        /// </summary>
        private void buttonStyleCustom_ColorPreview(object sender, DevComponents.DotNetBar.ColorPreviewEventArgs e)
        {
            if (DevComponents.DotNetBar.StyleManager.Style == eStyle.Metro)
            {
                var color2 = e.Color;

                DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = new MetroColorGeneratorParameters(Color.White, color2);
            }
            else
            {
                DevComponents.DotNetBar.StyleManager.ColorTint = e.Color;
            }
        }

        /// <summary>
        /// Saves the picked colour as an ARGB integer in ThemeCustomColor of the options row with
        /// OptionID 1. That is the value selecttheme replays at the next start. If the row is
        /// missing, nothing is saved and m_ColorSelected stays false, so closing the picker reverts
        /// the preview.
        /// </summary>
        private void buttonStyleCustom_SelectedColorChanged(object sender, EventArgs e)
        {
            using (DataModel.Entities dm = DataModel.Entities.Create(_addin.CS))
            {
                DataModel.Option option = dm.Options.SingleOrDefault(o => o.OptionID == 1);

                if (option != null)
                {
                    // Setting this before the picker closes makes buttonStyleCustom_ExpandChange
                    // keep the tint instead of reverting it.
                    m_ColorSelected = true;

                    // Stores the colour as the picker's command parameter, the same Color form
                    // that AppCommandTheme_Executed handles in its colour branch.
                    buttonStyleCustom.CommandParameter = buttonStyleCustom.SelectedColor;

                    option.ThemeCustomColor =  buttonStyleCustom.SelectedColor.ToArgb();

                    dm.SaveChanges();

                    _themeupdated = true;
                }
            }
        }

        /// <summary>
        /// Win32 call that brings the given window to the foreground and activates it; it returns
        /// false when Windows does not do so.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern Boolean SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Timer setup is deferred to Load. Only the startup timer is started here, with a 50 ms
        /// interval. That lets ServiceStartupTimer run shortly after the form begins showing,
        /// rather than inside the constructor.
        /// </summary>
        private void frmRuleManager_Load(object sender, EventArgs e)
        {

            // The status timer is created and its Tick is wired, but it is left disabled here.
            _statustimer = new System.Windows.Forms.Timer();
            _statustimer.Tick += ServiceStatusTimer;

            _startuptimer = new Timer();
            _startuptimer.Tick += ServiceStartupTimer;
            _startuptimer.Interval = 50;
            _startuptimer.Enabled = true;
        }
    }
}
