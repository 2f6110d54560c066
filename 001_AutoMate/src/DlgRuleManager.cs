/*
 * Runs the rule manager window: a tree of rule groups on the left and a checkable list of the
 * selected group's rules on the right, both filled from the Rules and RuleGroup sqlite business
 * objects. Load only starts a 50 ms one-shot timer, and its tick loads the rule-type texts and
 * builds the tree. Selecting a group node then raises AfterSelect, which calls loadRules to fill
 * the list. Renames, deletes, pastes, quick-run changes and drags to another group are written to
 * the database at once. List order, check states and group order live only in the controls until
 * mnuFileSave_Click writes them. The Enabled state of the save button and the save menu item
 * doubles as the unsaved-changes flag. Most toolbar buttons and menu items forward to one shared
 * handler, and EnableButtons sets the command states from focus and selection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using MyGeneration.dOOdads.sqlite;

using AddinExpress.MSO;


using Quaroro.UI;

namespace AutoMate
{
	public class DlgRuleManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Add-in module passed to the second constructor. It supplies the rule engine context, the
		/// logger, the folder-rule refresh and the options. The parameterless constructor leaves it
		/// null.
		/// </summary>
		private AddinModule _addin;
		/// <summary>
		/// Counter appended to the names of pasted copies. Each cut or copy resets it to 1, and
		/// each copied rule that is pasted increments it.
		/// </summary>
		private int _dupcount;
		/// <summary>
		/// Number used in the "New Group N" names. It is set to 1 at startup and incremented for
		/// each new group.
		/// </summary>
		private int _groupcnt;
		/// <summary>
		/// One-shot timer that defers the initial database load until after the Load event has
		/// returned.
		/// </summary>
		private Timer _startuptimer;
		/// <summary>
		/// Timer that clears the status bar text once setAutoStatus has armed it.
		/// </summary>
		private Timer _statustimer;
		/// <summary>
		/// Index of the last clicked list column, starting at 1. When the list is shown in groups,
		/// loadRules and loadSearchRules read it to choose the grouping key.
		/// </summary>
		private int _sortcolumn = 1;
		/// <summary>
		/// Comparer installed as the list's ListViewItemSorter. ColumnClick sets its column and
		/// direction before calling Sort.
		/// </summary>
		private ListViewColumnSorter _columnSorter;
		/// <summary>
		/// Checked state of the first selected row, captured on click. btnModify_Click puts it back
		/// after the properties dialog closes.
		/// </summary>
		private bool _checkstate;
		/// <summary>
		/// Rule-type short descriptions stored in the order the rows load. The code indexes this
		/// array with rules.RuleType, so row order must line up with the type numbers.
		/// </summary>
		private string[] _ruletypetext;
		/// <summary>
		/// The "ROOT" tree node. Every group node is a child of it, and the group move and save
		/// code index groups through its Nodes.
		/// </summary>
		private TreeNode _root;
		/// <summary>
		/// "SEARCH" node. The first successful search creates it as a top-level sibling of the
		/// root, and later searches reuse it.
		/// </summary>
		private TreeNode _searchNode;
		/// <summary>
		/// Group node currently highlighted or marked during a drag. It is cleared on drop and on
		/// drag leave.
		/// </summary>
		private TreeNode _hoverNode;
		/// <summary>
		/// True while rows are being added, so that lstRules_ItemChecked does not mark the form as
		/// unsaved.
		/// </summary>
		private bool _loading;
		/// <summary>
		/// Group node flagged as the default (Selected) by loadGroups, or the root when no group is
		/// flagged. Paste and new-rule fall back to it when the search node is selected.
		/// </summary>
		private TreeNode _selnode;
		/// <summary>
		/// Rules collection returned by the last search. It is rendered again whenever the search
		/// node is selected or the grouping or sort column changes.
		/// </summary>
		private Rules _searchResults;
		/// <summary>
		/// Rule name read from the database before an in-place edit. AfterLabelEdit skips the
		/// duplicate-name check when the new label equals it.
		/// </summary>
		private string _startRulename;
		/// <summary>
		/// Splitter distance to swap in on the next Show Group Tree toggle. It starts at 0, so the
		/// first toggle collapses the tree panel (Panel1MinSize is 0).
		/// </summary>
		private int _lastSplitterDistance;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip tlsMain;
		private Quaroro.UI.DragAndDropListView lstRules;
		private System.Windows.Forms.ColumnHeader colRuleName;
		private System.Windows.Forms.ColumnHeader colType;
		private System.Windows.Forms.ToolStripButton btnModify;
		private System.Windows.Forms.ToolStripButton btnDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnUp;
		private System.Windows.Forms.ToolStripButton btnDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnPreview;
		private System.Windows.Forms.ToolStripButton btnRun;
		private System.Windows.Forms.ImageList imlRules;
		private System.Windows.Forms.ContextMenuStrip mnuContext;
		private System.Windows.Forms.ToolStripMenuItem mnuModify;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuDelete;
		private System.Windows.Forms.ToolStripSeparator mnuQuickRunSep;
		private System.Windows.Forms.ToolStripMenuItem mnuPreview;
		private System.Windows.Forms.ToolStripMenuItem mnuRun;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton btnHelp;
		private System.Windows.Forms.ColumnHeader colSourceFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckAll;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckNone;
		private System.Windows.Forms.SplitContainer scRuleManager;
		private System.Windows.Forms.TreeView tvwMain;
		private System.Windows.Forms.ContextMenuStrip mnuTree;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeNewGroup;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeNewRule;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeEnableAll;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeEnableNone;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStripMenuItem mnuMainFile;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator mnuFilePrintSep;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		private System.Windows.Forms.ToolStripMenuItem mnuMainEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCut;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuEditPaste;
		private System.Windows.Forms.ToolStripMenuItem mnuMainRun;
		private System.Windows.Forms.ToolStripMenuItem mnuMainHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem mnuEditDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem mnuEditFind;
		private System.Windows.Forms.ToolStripSeparator mnuEditQuickRunSep;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCheckAll;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCheckNone;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem mnuEditSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mnuMainTools;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		private System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem mnuRunAll;
		private System.Windows.Forms.ToolStripMenuItem mnuRunSelected;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem mnuRunTest;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpActivate;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem mnuFilePrintPreview;
		private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewGroup;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewRule;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton btnCut;
		private System.Windows.Forms.ToolStripButton btnCopy;
		private System.Windows.Forms.ToolStripButton btnPaste;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton btnSave;
		private System.Windows.Forms.ToolStripMenuItem mnuEditProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem mnuContextCut;
		private System.Windows.Forms.ToolStripMenuItem mnuContextCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuContextPaste;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpWebsite;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsTemplates;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsSetup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem mnuEditQuickRun;
		private System.Windows.Forms.ToolStripMenuItem mnuEditQuickRunEnable;
		private System.Windows.Forms.ToolStripMenuItem mnuEditQuickRunDisable;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpKB;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpSupport;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpUpdates;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem mnuQuickRun;
		private System.Windows.Forms.ToolStripMenuItem mnuQuickRunEnable;
		private System.Windows.Forms.ToolStripMenuItem mnuQuickRunDisable;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsErrorLog;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuViewGroups;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsSyncFolders;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsOptions;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel sbStatus;
		private System.Windows.Forms.ToolStripMenuItem mnuFileBackup;
		private System.Windows.Forms.ToolStripMenuItem mnuFileRestore;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.ToolStripMenuItem mnuRename;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeRename;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
		private System.Windows.Forms.ToolStripMenuItem mnuEditRename;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripButton btnNewRule;
		private System.Windows.Forms.ToolStripButton btnNewGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuEditDefault;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeDefault;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
		private System.Windows.Forms.ToolStripMenuItem mnuRunStatistics;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeBulkEdit;
		/// <summary>
		/// Component configured in InitializeComponent to save and restore the form location, the
		/// splitter distance and the list column widths under a registry path.
		/// </summary>
		private RestoreState.RealPosition positions;
		private ToolStripMenuItem mnuViewShowInGroups;
    private ColumnHeader colMoveTo;
    private ColumnHeader colQuickRun;
    private ToolStripSeparator toolStripMenuItem26;
		private ToolStripSeparator toolStripMenuItem27;
		private ToolStripMenuItem mnuViewRefresh;
		/// <summary>
		/// Builds the controls and installs the column sorter. The sorter must be in place before
		/// any ColumnClick calls lstRules.Sort.
		/// </summary>
		public DlgRuleManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_columnSorter = new ListViewColumnSorter();
			((ListView)this.lstRules).ListViewItemSorter = _columnSorter;
		}

		/// <summary>
		/// Chains to the parameterless constructor, then casts the module to AddinModule. Passing
		/// any other ADXAddinModule subtype throws InvalidCastException.
		/// </summary>
		public DlgRuleManager(AddinExpress.MSO.ADXAddinModule module):this()
		{
			_addin = (AddinModule)module;
			_dupcount = 1;
		}

		/// <summary>
		/// Disposes the components container, which owns the image list, the context menus and the
		/// position component, before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The tree sits in the fixed Panel1 of the split container and the list
		/// in Panel2. The imlRules indexes double as icons: rows use their RuleType as the image
		/// index, group nodes use 10 and the search node uses 6.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRuleManager));
			this.tlsMain = new System.Windows.Forms.ToolStrip();
			this.btnNewRule = new System.Windows.Forms.ToolStripButton();
			this.btnNewGroup = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.btnModify = new System.Windows.Forms.ToolStripButton();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCut = new System.Windows.Forms.ToolStripButton();
			this.btnCopy = new System.Windows.Forms.ToolStripButton();
			this.btnPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnUp = new System.Windows.Forms.ToolStripButton();
			this.btnDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnPreview = new System.Windows.Forms.ToolStripButton();
			this.btnRun = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnHelp = new System.Windows.Forms.ToolStripButton();
			this.lstRules = new Quaroro.UI.DragAndDropListView();
			this.colRuleName = new System.Windows.Forms.ColumnHeader();
			this.colType = new System.Windows.Forms.ColumnHeader();
			this.colSourceFolder = new System.Windows.Forms.ColumnHeader();
			this.colMoveTo = new System.Windows.Forms.ColumnHeader();
			this.colQuickRun = new System.Windows.Forms.ColumnHeader();
			this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRun = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuContextCut = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContextPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuickRunSep = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQuickRun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuickRunEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuickRunDisable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCheckAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCheckNone = new System.Windows.Forms.ToolStripMenuItem();
			this.imlRules = new System.Windows.Forms.ImageList(this.components);
			this.scRuleManager = new System.Windows.Forms.SplitContainer();
			this.tvwMain = new System.Windows.Forms.TreeView();
			this.mnuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuTreeBulkEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreeNewRule = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeEnableAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreeEnableNone = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewRule = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFilePrintSep = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMainEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditFind = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditQuickRunSep = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditQuickRun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditQuickRunEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditQuickRunDisable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditCheckAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCheckNone = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewGroups = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewShowInGroups = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMainRun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRunAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRunSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRunTest = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRunStatistics = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMainTools = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsTemplates = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsSyncFolders = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsErrorLog = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpActivate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpKB = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.sbStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.positions = new RestoreState.RealPosition(this.components);
			this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.tlsMain.SuspendLayout();
			this.mnuContext.SuspendLayout();
			this.scRuleManager.Panel1.SuspendLayout();
			this.scRuleManager.Panel2.SuspendLayout();
			this.scRuleManager.SuspendLayout();
			this.mnuTree.SuspendLayout();
			this.menuMain.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlsMain
			// 
			this.tlsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnNewRule,
				this.btnNewGroup,
				this.toolStripSeparator4,
				this.btnSave,
				this.btnModify,
				this.btnSearch,
				this.toolStripSeparator5,
				this.btnCut,
				this.btnCopy,
				this.btnPaste,
				this.toolStripSeparator8,
				this.btnDelete,
				this.toolStripSeparator1,
				this.btnUp,
				this.btnDown,
				this.toolStripSeparator2,
				this.btnPreview,
				this.btnRun,
				this.toolStripSeparator6,
				this.btnHelp});
			this.tlsMain.Location = new System.Drawing.Point(0, 24);
			this.tlsMain.Name = "tlsMain";
			this.tlsMain.Size = new System.Drawing.Size(630, 25);
			this.tlsMain.TabIndex = 1;
			this.tlsMain.Text = "toolStrip1";
			// 
			// btnNewRule
			// 
			this.btnNewRule.Image = AutoMate.Properties.Resources.document_plain_new;
			this.btnNewRule.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNewRule.Name = "btnNewRule";
			this.btnNewRule.Size = new System.Drawing.Size(72, 22);
			this.btnNewRule.Text = "New Rule";
			this.btnNewRule.Click += new System.EventHandler(this.btnNewRule_Click);
			// 
			// btnNewGroup
			// 
			this.btnNewGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNewGroup.Image = AutoMate.Properties.Resources.group16x16_24_bit;
			this.btnNewGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNewGroup.Name = "btnNewGroup";
			this.btnNewGroup.Size = new System.Drawing.Size(23, 22);
			this.btnNewGroup.Text = "New Group";
			this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// btnSave
			// 
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSave.Image = AutoMate.Properties.Resources.ToolbarFileSave;
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(23, 22);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnModify
			// 
			this.btnModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnModify.Image = AutoMate.Properties.Resources.ToolbarProperties;
			this.btnModify.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(23, 22);
			this.btnModify.Text = "Properties";
			this.btnModify.ToolTipText = "Properties";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSearch.Image = AutoMate.Properties.Resources.ToolbarFind;
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 22);
			this.btnSearch.Text = "Find";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// btnCut
			// 
			this.btnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCut.Image = AutoMate.Properties.Resources.ToolBarCut;
			this.btnCut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnCut.Name = "btnCut";
			this.btnCut.Size = new System.Drawing.Size(23, 22);
			this.btnCut.Text = "Cut";
			this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCopy.Image = AutoMate.Properties.Resources.ToolbarCopy;
			this.btnCopy.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(23, 22);
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPaste.Image = AutoMate.Properties.Resources.ToolbarPaste;
			this.btnPaste.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(23, 22);
			this.btnPaste.Text = "Paste";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// btnDelete
			// 
			this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDelete.Image = AutoMate.Properties.Resources.ToolbarDelete;
			this.btnDelete.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDelete.Text = "Delete";
			this.btnDelete.ToolTipText = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnUp
			// 
			this.btnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnUp.Image = AutoMate.Properties.Resources.arrow_up_blue;
			this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(23, 22);
			this.btnUp.Text = "Move Up";
			this.btnUp.ToolTipText = "Move Up";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDown.Image = AutoMate.Properties.Resources.arrow_down_blue;
			this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(23, 22);
			this.btnDown.Text = "Move Down";
			this.btnDown.ToolTipText = "Move Down";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnPreview
			// 
			this.btnPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPreview.Image = AutoMate.Properties.Resources.gear_view;
			this.btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(23, 22);
			this.btnPreview.Text = "Test Rule";
			this.btnPreview.ToolTipText = "Test Rule";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnRun
			// 
			this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRun.Image = AutoMate.Properties.Resources.media_play_green;
			this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(23, 22);
			this.btnRun.Text = "Run";
			this.btnRun.ToolTipText = "Run All Rules";
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// btnHelp
			// 
			this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnHelp.Image = AutoMate.Properties.Resources.help2;
			this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(23, 22);
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// lstRules
			// 
			this.lstRules.AllowDrop = true;
			this.lstRules.AllowReorder = true;
			this.lstRules.CheckBoxes = true;
			this.lstRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colRuleName,
				this.colType,
				this.colSourceFolder,
				this.colMoveTo,
				this.colQuickRun});
			this.lstRules.ContextMenuStrip = this.mnuContext;
			this.lstRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstRules.FullRowSelect = true;
			this.lstRules.LabelEdit = true;
			this.lstRules.LineColor = System.Drawing.Color.Red;
			this.lstRules.Location = new System.Drawing.Point(0, 0);
			this.lstRules.Name = "lstRules";
			this.positions.SetRestoreColumnsWidth(this.lstRules, true);
			this.lstRules.Size = new System.Drawing.Size(496, 373);
			this.lstRules.SmallImageList = this.imlRules;
			this.lstRules.TabIndex = 0;
			this.lstRules.UseCompatibleStateImageBehavior = false;
			this.lstRules.View = System.Windows.Forms.View.Details;
			this.lstRules.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstRules_ItemChecked);
			this.lstRules.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstRules_AfterLabelEdit);
			this.lstRules.SelectedIndexChanged += new System.EventHandler(this.lstRules_SelectedIndexChanged);
			this.lstRules.DoubleClick += new System.EventHandler(this.lstRules_DoubleClick);
			this.lstRules.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstRules_DragDrop);
			this.lstRules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstRules_ColumnClick);
			this.lstRules.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstRules_KeyUp);
			this.lstRules.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstRules_BeforeLabelEdit);
			this.lstRules.Click += new System.EventHandler(this.lstRules_Click);
			// 
			// colRuleName
			// 
			this.colRuleName.Text = "Rule Name";
			this.colRuleName.Width = 178;
			// 
			// colType
			// 
			this.colType.Text = "Type";
			this.colType.Width = 97;
			// 
			// colSourceFolder
			// 
			this.colSourceFolder.Text = "Source Folder";
			this.colSourceFolder.Width = 84;
			// 
			// colMoveTo
			// 
			this.colMoveTo.Text = "Move To Folder";
			// 
			// colQuickRun
			// 
			this.colQuickRun.Text = "Quick Run";
			// 
			// mnuContext
			// 
			this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuModify,
				this.toolStripSeparator3,
				this.mnuPreview,
				this.mnuRun,
				this.toolStripSeparator7,
				this.mnuContextCut,
				this.mnuContextCopy,
				this.mnuContextPaste,
				this.toolStripMenuItem19,
				this.mnuDelete,
				this.mnuQuickRunSep,
				this.mnuRename,
				this.toolStripMenuItem5,
				this.mnuQuickRun,
				this.toolStripMenuItem20,
				this.mnuCheckAll,
				this.mnuCheckNone});
			this.mnuContext.Name = "mnuContext";
			this.mnuContext.Size = new System.Drawing.Size(163, 282);
			this.mnuContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContext_Opening);
			// 
			// mnuModify
			// 
			this.mnuModify.Image = AutoMate.Properties.Resources.ToolbarProperties;
			this.mnuModify.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuModify.Name = "mnuModify";
			this.mnuModify.Size = new System.Drawing.Size(162, 22);
			this.mnuModify.Text = "Properties...";
			this.mnuModify.Click += new System.EventHandler(this.mnuModify_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuPreview
			// 
			this.mnuPreview.Image = AutoMate.Properties.Resources.gear_view;
			this.mnuPreview.Name = "mnuPreview";
			this.mnuPreview.Size = new System.Drawing.Size(162, 22);
			this.mnuPreview.Text = "Test Rule";
			this.mnuPreview.ToolTipText = "Test Rule";
			this.mnuPreview.Click += new System.EventHandler(this.mnuPreview_Click);
			// 
			// mnuRun
			// 
			this.mnuRun.Name = "mnuRun";
			this.mnuRun.Size = new System.Drawing.Size(162, 22);
			this.mnuRun.Text = "Run";
			this.mnuRun.Click += new System.EventHandler(this.mnuRun_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuContextCut
			// 
			this.mnuContextCut.Image = AutoMate.Properties.Resources.ToolBarCut;
			this.mnuContextCut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuContextCut.Name = "mnuContextCut";
			this.mnuContextCut.Size = new System.Drawing.Size(162, 22);
			this.mnuContextCut.Text = "Cut";
			this.mnuContextCut.Click += new System.EventHandler(this.mnuContextCut_Click);
			// 
			// mnuContextCopy
			// 
			this.mnuContextCopy.Image = AutoMate.Properties.Resources.ToolbarCopy;
			this.mnuContextCopy.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuContextCopy.Name = "mnuContextCopy";
			this.mnuContextCopy.Size = new System.Drawing.Size(162, 22);
			this.mnuContextCopy.Text = "Copy";
			this.mnuContextCopy.Click += new System.EventHandler(this.mnuContextCopy_Click);
			// 
			// mnuContextPaste
			// 
			this.mnuContextPaste.Image = AutoMate.Properties.Resources.ToolbarPaste;
			this.mnuContextPaste.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuContextPaste.Name = "mnuContextPaste";
			this.mnuContextPaste.Size = new System.Drawing.Size(162, 22);
			this.mnuContextPaste.Text = "Paste";
			this.mnuContextPaste.Click += new System.EventHandler(this.mnuContextPaste_Click);
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Image = AutoMate.Properties.Resources.ToolbarDelete;
			this.mnuDelete.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(162, 22);
			this.mnuDelete.Text = "Delete";
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			// 
			// mnuQuickRunSep
			// 
			this.mnuQuickRunSep.Name = "mnuQuickRunSep";
			this.mnuQuickRunSep.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuRename
			// 
			this.mnuRename.Name = "mnuRename";
			this.mnuRename.Size = new System.Drawing.Size(162, 22);
			this.mnuRename.Text = "Rename";
			this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuQuickRun
			// 
			this.mnuQuickRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuQuickRunEnable,
				this.mnuQuickRunDisable});
			this.mnuQuickRun.Name = "mnuQuickRun";
			this.mnuQuickRun.Size = new System.Drawing.Size(162, 22);
			this.mnuQuickRun.Text = "Quick Run Mode";
			// 
			// mnuQuickRunEnable
			// 
			this.mnuQuickRunEnable.Name = "mnuQuickRunEnable";
			this.mnuQuickRunEnable.Size = new System.Drawing.Size(119, 22);
			this.mnuQuickRunEnable.Text = "Enable";
			this.mnuQuickRunEnable.Click += new System.EventHandler(this.mnuQuickRunEnable_Click);
			// 
			// mnuQuickRunDisable
			// 
			this.mnuQuickRunDisable.Name = "mnuQuickRunDisable";
			this.mnuQuickRunDisable.Size = new System.Drawing.Size(119, 22);
			this.mnuQuickRunDisable.Text = "Disable";
			this.mnuQuickRunDisable.Click += new System.EventHandler(this.mnuQuickRunDisable_Click);
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Size = new System.Drawing.Size(159, 6);
			// 
			// mnuCheckAll
			// 
			this.mnuCheckAll.Image = AutoMate.Properties.Resources.checkall;
			this.mnuCheckAll.Name = "mnuCheckAll";
			this.mnuCheckAll.Size = new System.Drawing.Size(162, 22);
			this.mnuCheckAll.Text = "Check All";
			this.mnuCheckAll.Click += new System.EventHandler(this.mnuCheckAll_Click);
			// 
			// mnuCheckNone
			// 
			this.mnuCheckNone.Image = AutoMate.Properties.Resources.checknone;
			this.mnuCheckNone.Name = "mnuCheckNone";
			this.mnuCheckNone.Size = new System.Drawing.Size(162, 22);
			this.mnuCheckNone.Text = "Check None";
			this.mnuCheckNone.Click += new System.EventHandler(this.mnuCheckNone_Click);
			// 
			// imlRules
			// 
			this.imlRules.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRules.ImageStream")));
			this.imlRules.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRules.Images.SetKeyName(0, "inbox.ico");
			this.imlRules.Images.SetKeyName(1, "sentitems.ico");
			this.imlRules.Images.SetKeyName(2, "sentitems.ico");
			this.imlRules.Images.SetKeyName(3, "reply.ico");
			this.imlRules.Images.SetKeyName(4, "forward.ico");
			this.imlRules.Images.SetKeyName(5, "foldertime.gif");
			this.imlRules.Images.SetKeyName(6, "folder_add.png");
			this.imlRules.Images.SetKeyName(7, "folder_forbidden.png");
			this.imlRules.Images.SetKeyName(8, "calendar.png");
			this.imlRules.Images.SetKeyName(9, "mail_exchange.png");
			this.imlRules.Images.SetKeyName(10, "group.ico");
			// 
			// scRuleManager
			// 
			this.scRuleManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scRuleManager.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scRuleManager.Location = new System.Drawing.Point(0, 49);
			this.scRuleManager.Name = "scRuleManager";
			// 
			// scRuleManager.Panel1
			// 
			this.scRuleManager.Panel1.Controls.Add(this.tvwMain);
			this.scRuleManager.Panel1MinSize = 0;
			// 
			// scRuleManager.Panel2
			// 
			this.scRuleManager.Panel2.Controls.Add(this.lstRules);
			this.scRuleManager.Panel2MinSize = 0;
			this.positions.SetRestoreSplitterDistance(this.scRuleManager, true);
			this.scRuleManager.Size = new System.Drawing.Size(630, 373);
			this.scRuleManager.SplitterDistance = 130;
			this.scRuleManager.TabIndex = 2;
			// 
			// tvwMain
			// 
			this.tvwMain.AllowDrop = true;
			this.tvwMain.ContextMenuStrip = this.mnuTree;
			this.tvwMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwMain.HideSelection = false;
			this.tvwMain.ImageIndex = 0;
			this.tvwMain.ImageList = this.imlRules;
			this.tvwMain.LabelEdit = true;
			this.tvwMain.Location = new System.Drawing.Point(0, 0);
			this.tvwMain.Name = "tvwMain";
			this.tvwMain.SelectedImageIndex = 0;
			this.tvwMain.Size = new System.Drawing.Size(130, 373);
			this.tvwMain.TabIndex = 0;
			this.tvwMain.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tvwMain_GiveFeedback);
			this.tvwMain.DragLeave += new System.EventHandler(this.tvwMain_DragLeave);
			this.tvwMain.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwMain_AfterLabelEdit);
			this.tvwMain.DoubleClick += new System.EventHandler(this.tvwMain_DoubleClick);
			this.tvwMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvwMain_DragDrop);
			this.tvwMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMain_AfterSelect);
			this.tvwMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvwMain_DragEnter);
			this.tvwMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvwMain_KeyUp);
			this.tvwMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwMain_ItemDrag);
			this.tvwMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvwMain_DragOver);
			// 
			// mnuTree
			// 
			this.mnuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTreeBulkEdit,
				this.toolStripMenuItem26,
				this.mnuTreeNewGroup,
				this.mnuTreeNewRule,
				this.toolStripMenuItem1,
				this.mnuTreeDefault,
				this.toolStripMenuItem24,
				this.mnuTreeDelete,
				this.toolStripMenuItem2,
				this.mnuTreeRename,
				this.toolStripMenuItem22,
				this.mnuTreeEnableAll,
				this.mnuTreeEnableNone});
			this.mnuTree.Name = "mnuTree";
			this.mnuTree.Size = new System.Drawing.Size(186, 210);
			// 
			// mnuTreeBulkEdit
			// 
			this.mnuTreeBulkEdit.Image = AutoMate.Properties.Resources.ToolbarProperties;
			this.mnuTreeBulkEdit.Name = "mnuTreeBulkEdit";
			this.mnuTreeBulkEdit.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeBulkEdit.Text = "Edit Properties...";
			this.mnuTreeBulkEdit.Click += new System.EventHandler(this.mnuTreeBulkEdit_Click);
			// 
			// toolStripMenuItem26
			// 
			this.toolStripMenuItem26.Name = "toolStripMenuItem26";
			this.toolStripMenuItem26.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTreeNewGroup
			// 
			this.mnuTreeNewGroup.Name = "mnuTreeNewGroup";
			this.mnuTreeNewGroup.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeNewGroup.Text = "New Group";
			this.mnuTreeNewGroup.Click += new System.EventHandler(this.mnuTreeNewGroup_Click);
			// 
			// mnuTreeNewRule
			// 
			this.mnuTreeNewRule.Name = "mnuTreeNewRule";
			this.mnuTreeNewRule.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeNewRule.Text = "New Rule...";
			this.mnuTreeNewRule.Click += new System.EventHandler(this.mnuTreeNewRule_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTreeDefault
			// 
			this.mnuTreeDefault.Name = "mnuTreeDefault";
			this.mnuTreeDefault.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeDefault.Text = "Set as Default Group";
			this.mnuTreeDefault.Click += new System.EventHandler(this.mnuTreeDefault_Click);
			// 
			// toolStripMenuItem24
			// 
			this.toolStripMenuItem24.Name = "toolStripMenuItem24";
			this.toolStripMenuItem24.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTreeDelete
			// 
			this.mnuTreeDelete.Image = AutoMate.Properties.Resources.ToolbarDelete;
			this.mnuTreeDelete.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuTreeDelete.Name = "mnuTreeDelete";
			this.mnuTreeDelete.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeDelete.Text = "Delete";
			this.mnuTreeDelete.Click += new System.EventHandler(this.mnuTreeDelete_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTreeRename
			// 
			this.mnuTreeRename.Name = "mnuTreeRename";
			this.mnuTreeRename.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeRename.Text = "Rename";
			this.mnuTreeRename.Click += new System.EventHandler(this.mnuTreeRename_Click);
			// 
			// toolStripMenuItem22
			// 
			this.toolStripMenuItem22.Name = "toolStripMenuItem22";
			this.toolStripMenuItem22.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTreeEnableAll
			// 
			this.mnuTreeEnableAll.Image = AutoMate.Properties.Resources.checkall;
			this.mnuTreeEnableAll.Name = "mnuTreeEnableAll";
			this.mnuTreeEnableAll.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeEnableAll.Text = "Enable All";
			this.mnuTreeEnableAll.Click += new System.EventHandler(this.mnuTreeEnableAll_Click);
			// 
			// mnuTreeEnableNone
			// 
			this.mnuTreeEnableNone.Image = AutoMate.Properties.Resources.checknone;
			this.mnuTreeEnableNone.Name = "mnuTreeEnableNone";
			this.mnuTreeEnableNone.Size = new System.Drawing.Size(185, 22);
			this.mnuTreeEnableNone.Text = "Enable None";
			this.mnuTreeEnableNone.Click += new System.EventHandler(this.mnuTreeEnableNone_Click);
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuMainFile,
				this.mnuMainEdit,
				this.mnuView,
				this.mnuMainRun,
				this.mnuMainTools,
				this.mnuMainHelp});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(630, 24);
			this.menuMain.TabIndex = 0;
			this.menuMain.Text = "menuStrip1";
			// 
			// mnuMainFile
			// 
			this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFileNew,
				this.toolStripMenuItem4,
				this.mnuFileSave,
				this.toolStripMenuItem14,
				this.mnuFileBackup,
				this.mnuFileRestore,
				this.mnuFilePrintSep,
				this.mnuFilePrintPreview,
				this.mnuFilePrint,
				this.toolStripMenuItem11,
				this.mnuFileExit});
			this.mnuMainFile.Name = "mnuMainFile";
			this.mnuMainFile.Size = new System.Drawing.Size(35, 20);
			this.mnuMainFile.Text = "File";
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFileNewGroup,
				this.mnuFileNewRule});
			this.mnuFileNew.Name = "mnuFileNew";
			this.mnuFileNew.Size = new System.Drawing.Size(164, 22);
			this.mnuFileNew.Text = "New";
			// 
			// mnuFileNewGroup
			// 
			this.mnuFileNewGroup.Image = AutoMate.Properties.Resources.group16x16_24_bit;
			this.mnuFileNewGroup.Name = "mnuFileNewGroup";
			this.mnuFileNewGroup.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
			this.mnuFileNewGroup.Size = new System.Drawing.Size(157, 22);
			this.mnuFileNewGroup.Text = "Group";
			this.mnuFileNewGroup.Click += new System.EventHandler(this.mnuFileNewGroup_Click);
			// 
			// mnuFileNewRule
			// 
			this.mnuFileNewRule.Image = AutoMate.Properties.Resources.document_plain_new;
			this.mnuFileNewRule.Name = "mnuFileNewRule";
			this.mnuFileNewRule.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.mnuFileNewRule.Size = new System.Drawing.Size(157, 22);
			this.mnuFileNewRule.Text = "Rule...";
			this.mnuFileNewRule.Click += new System.EventHandler(this.mnuFileNewRule_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(161, 6);
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Image = AutoMate.Properties.Resources.ToolbarFileSave;
			this.mnuFileSave.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuFileSave.Name = "mnuFileSave";
			this.mnuFileSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.mnuFileSave.Size = new System.Drawing.Size(164, 22);
			this.mnuFileSave.Text = "Save";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(161, 6);
			// 
			// mnuFileBackup
			// 
			this.mnuFileBackup.Name = "mnuFileBackup";
			this.mnuFileBackup.Size = new System.Drawing.Size(164, 22);
			this.mnuFileBackup.Text = "Backup Rules...";
			this.mnuFileBackup.Click += new System.EventHandler(this.mnuFileBackup_Click);
			// 
			// mnuFileRestore
			// 
			this.mnuFileRestore.Name = "mnuFileRestore";
			this.mnuFileRestore.Size = new System.Drawing.Size(164, 22);
			this.mnuFileRestore.Text = "Restore Rules...";
			this.mnuFileRestore.Click += new System.EventHandler(this.mnuFileRestore_Click);
			// 
			// mnuFilePrintSep
			// 
			this.mnuFilePrintSep.Name = "mnuFilePrintSep";
			this.mnuFilePrintSep.Size = new System.Drawing.Size(161, 6);
			// 
			// mnuFilePrintPreview
			// 
			this.mnuFilePrintPreview.Name = "mnuFilePrintPreview";
			this.mnuFilePrintPreview.Size = new System.Drawing.Size(164, 22);
			this.mnuFilePrintPreview.Text = "Print Preview";
			this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
			// 
			// mnuFilePrint
			// 
			this.mnuFilePrint.Image = AutoMate.Properties.Resources.ToolbarPrint;
			this.mnuFilePrint.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuFilePrint.Name = "mnuFilePrint";
			this.mnuFilePrint.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
			this.mnuFilePrint.Size = new System.Drawing.Size(164, 22);
			this.mnuFilePrint.Text = "Print...";
			this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(161, 6);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.Size = new System.Drawing.Size(164, 22);
			this.mnuFileExit.Text = "Exit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuMainEdit
			// 
			this.mnuMainEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuEditCut,
				this.mnuEditCopy,
				this.mnuEditPaste,
				this.toolStripMenuItem6,
				this.mnuEditDelete,
				this.toolStripMenuItem7,
				this.mnuEditRename,
				this.toolStripMenuItem3,
				this.mnuEditFind,
				this.mnuEditQuickRunSep,
				this.mnuEditQuickRun,
				this.toolStripMenuItem15,
				this.mnuEditCheckAll,
				this.mnuEditCheckNone,
				this.toolStripMenuItem9,
				this.mnuEditSelectAll,
				this.toolStripMenuItem16,
				this.mnuEditDefault,
				this.toolStripMenuItem23,
				this.mnuEditProperties});
			this.mnuMainEdit.Name = "mnuMainEdit";
			this.mnuMainEdit.Size = new System.Drawing.Size(37, 20);
			this.mnuMainEdit.Text = "Edit";
			this.mnuMainEdit.Click += new System.EventHandler(this.mnuMainEdit_Click);
			// 
			// mnuEditCut
			// 
			this.mnuEditCut.Image = AutoMate.Properties.Resources.ToolBarCut;
			this.mnuEditCut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditCut.Name = "mnuEditCut";
			this.mnuEditCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.mnuEditCut.Size = new System.Drawing.Size(185, 22);
			this.mnuEditCut.Text = "Cut";
			this.mnuEditCut.Click += new System.EventHandler(this.mnuEditCut_Click);
			// 
			// mnuEditCopy
			// 
			this.mnuEditCopy.Image = AutoMate.Properties.Resources.ToolbarCopy;
			this.mnuEditCopy.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditCopy.Name = "mnuEditCopy";
			this.mnuEditCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.mnuEditCopy.Size = new System.Drawing.Size(185, 22);
			this.mnuEditCopy.Text = "Copy";
			this.mnuEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
			// 
			// mnuEditPaste
			// 
			this.mnuEditPaste.Image = AutoMate.Properties.Resources.ToolbarPaste;
			this.mnuEditPaste.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditPaste.Name = "mnuEditPaste";
			this.mnuEditPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
			this.mnuEditPaste.Size = new System.Drawing.Size(185, 22);
			this.mnuEditPaste.Text = "Paste";
			this.mnuEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditDelete
			// 
			this.mnuEditDelete.Image = AutoMate.Properties.Resources.ToolbarDelete;
			this.mnuEditDelete.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditDelete.Name = "mnuEditDelete";
			this.mnuEditDelete.Size = new System.Drawing.Size(185, 22);
			this.mnuEditDelete.Text = "Delete";
			this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditRename
			// 
			this.mnuEditRename.Name = "mnuEditRename";
			this.mnuEditRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.mnuEditRename.Size = new System.Drawing.Size(185, 22);
			this.mnuEditRename.Text = "Rename";
			this.mnuEditRename.Click += new System.EventHandler(this.mnuEditRename_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditFind
			// 
			this.mnuEditFind.Image = AutoMate.Properties.Resources.ToolbarFind;
			this.mnuEditFind.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditFind.Name = "mnuEditFind";
			this.mnuEditFind.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
			this.mnuEditFind.Size = new System.Drawing.Size(185, 22);
			this.mnuEditFind.Text = "Find...";
			this.mnuEditFind.Click += new System.EventHandler(this.mnuEditFind_Click);
			// 
			// mnuEditQuickRunSep
			// 
			this.mnuEditQuickRunSep.Name = "mnuEditQuickRunSep";
			this.mnuEditQuickRunSep.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditQuickRun
			// 
			this.mnuEditQuickRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuEditQuickRunEnable,
				this.mnuEditQuickRunDisable});
			this.mnuEditQuickRun.Name = "mnuEditQuickRun";
			this.mnuEditQuickRun.Size = new System.Drawing.Size(185, 22);
			this.mnuEditQuickRun.Text = "Quick Run Mode";
			// 
			// mnuEditQuickRunEnable
			// 
			this.mnuEditQuickRunEnable.Name = "mnuEditQuickRunEnable";
			this.mnuEditQuickRunEnable.Size = new System.Drawing.Size(119, 22);
			this.mnuEditQuickRunEnable.Text = "Enable";
			this.mnuEditQuickRunEnable.Click += new System.EventHandler(this.mnuEditQuickRunEnable_Click);
			// 
			// mnuEditQuickRunDisable
			// 
			this.mnuEditQuickRunDisable.Name = "mnuEditQuickRunDisable";
			this.mnuEditQuickRunDisable.Size = new System.Drawing.Size(119, 22);
			this.mnuEditQuickRunDisable.Text = "Disable";
			this.mnuEditQuickRunDisable.Click += new System.EventHandler(this.mnuEditQuickRunDisable_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditCheckAll
			// 
			this.mnuEditCheckAll.Name = "mnuEditCheckAll";
			this.mnuEditCheckAll.Size = new System.Drawing.Size(185, 22);
			this.mnuEditCheckAll.Text = "Check All";
			this.mnuEditCheckAll.Click += new System.EventHandler(this.mnuEditCheckAll_Click);
			// 
			// mnuEditCheckNone
			// 
			this.mnuEditCheckNone.Name = "mnuEditCheckNone";
			this.mnuEditCheckNone.Size = new System.Drawing.Size(185, 22);
			this.mnuEditCheckNone.Text = "Check None";
			this.mnuEditCheckNone.Click += new System.EventHandler(this.mnuEditCheckNone_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditSelectAll
			// 
			this.mnuEditSelectAll.Name = "mnuEditSelectAll";
			this.mnuEditSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.mnuEditSelectAll.Size = new System.Drawing.Size(185, 22);
			this.mnuEditSelectAll.Text = "Select All";
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditDefault
			// 
			this.mnuEditDefault.Name = "mnuEditDefault";
			this.mnuEditDefault.Size = new System.Drawing.Size(185, 22);
			this.mnuEditDefault.Text = "Set as Default Group";
			this.mnuEditDefault.Click += new System.EventHandler(this.mnuEditDefault_Click);
			// 
			// toolStripMenuItem23
			// 
			this.toolStripMenuItem23.Name = "toolStripMenuItem23";
			this.toolStripMenuItem23.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuEditProperties
			// 
			this.mnuEditProperties.Image = AutoMate.Properties.Resources.ToolbarProperties;
			this.mnuEditProperties.ImageTransparentColor = System.Drawing.Color.Silver;
			this.mnuEditProperties.Name = "mnuEditProperties";
			this.mnuEditProperties.Size = new System.Drawing.Size(185, 22);
			this.mnuEditProperties.Text = "Properties...";
			this.mnuEditProperties.Click += new System.EventHandler(this.mnuEditProperties_Click);
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuViewGroups,
				this.mnuViewShowInGroups,
				this.toolStripMenuItem27,
				this.mnuViewRefresh});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(41, 20);
			this.mnuView.Text = "View";
			// 
			// mnuViewGroups
			// 
			this.mnuViewGroups.Checked = true;
			this.mnuViewGroups.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewGroups.Name = "mnuViewGroups";
			this.mnuViewGroups.Size = new System.Drawing.Size(178, 22);
			this.mnuViewGroups.Text = "Show Group Tree";
			this.mnuViewGroups.Click += new System.EventHandler(this.mnuViewGroups_Click);
			// 
			// mnuViewShowInGroups
			// 
			this.mnuViewShowInGroups.Name = "mnuViewShowInGroups";
			this.mnuViewShowInGroups.Size = new System.Drawing.Size(178, 22);
			this.mnuViewShowInGroups.Text = "Show List in Groups";
			this.mnuViewShowInGroups.Click += new System.EventHandler(this.mnuViewShowInGroups_Click);
			// 
			// mnuMainRun
			// 
			this.mnuMainRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuRunAll,
				this.mnuRunSelected,
				this.toolStripMenuItem13,
				this.mnuRunTest,
				this.toolStripMenuItem25,
				this.mnuRunStatistics});
			this.mnuMainRun.Name = "mnuMainRun";
			this.mnuMainRun.Size = new System.Drawing.Size(38, 20);
			this.mnuMainRun.Text = "Run";
			// 
			// mnuRunAll
			// 
			this.mnuRunAll.Image = AutoMate.Properties.Resources.media_play_green;
			this.mnuRunAll.Name = "mnuRunAll";
			this.mnuRunAll.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuRunAll.Size = new System.Drawing.Size(148, 22);
			this.mnuRunAll.Text = "Run All";
			this.mnuRunAll.Click += new System.EventHandler(this.mnuRunAll_Click);
			// 
			// mnuRunSelected
			// 
			this.mnuRunSelected.Name = "mnuRunSelected";
			this.mnuRunSelected.Size = new System.Drawing.Size(148, 22);
			this.mnuRunSelected.Text = "Run Selected";
			this.mnuRunSelected.Click += new System.EventHandler(this.mnuRunSelected_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(145, 6);
			// 
			// mnuRunTest
			// 
			this.mnuRunTest.Image = AutoMate.Properties.Resources.gear_view;
			this.mnuRunTest.Name = "mnuRunTest";
			this.mnuRunTest.Size = new System.Drawing.Size(148, 22);
			this.mnuRunTest.Text = "Test Rule";
			this.mnuRunTest.Click += new System.EventHandler(this.mnuRunTest_Click);
			// 
			// toolStripMenuItem25
			// 
			this.toolStripMenuItem25.Name = "toolStripMenuItem25";
			this.toolStripMenuItem25.Size = new System.Drawing.Size(145, 6);
			// 
			// mnuRunStatistics
			// 
			this.mnuRunStatistics.Name = "mnuRunStatistics";
			this.mnuRunStatistics.Size = new System.Drawing.Size(148, 22);
			this.mnuRunStatistics.Text = "Statistics...";
			this.mnuRunStatistics.Click += new System.EventHandler(this.mnuRunStatistics_Click);
			// 
			// mnuMainTools
			// 
			this.mnuMainTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuToolsOptions,
				this.toolStripSeparator9,
				this.mnuToolsTemplates,
				this.mnuToolsSetup,
				this.toolStripMenuItem21,
				this.mnuToolsSyncFolders,
				this.toolStripMenuItem8,
				this.mnuToolsErrorLog});
			this.mnuMainTools.Name = "mnuMainTools";
			this.mnuMainTools.Size = new System.Drawing.Size(44, 20);
			this.mnuMainTools.Text = "Tools";
			// 
			// mnuToolsOptions
			// 
			this.mnuToolsOptions.Name = "mnuToolsOptions";
			this.mnuToolsOptions.Size = new System.Drawing.Size(189, 22);
			this.mnuToolsOptions.Text = "Options...";
			this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(186, 6);
			// 
			// mnuToolsTemplates
			// 
			this.mnuToolsTemplates.Name = "mnuToolsTemplates";
			this.mnuToolsTemplates.Size = new System.Drawing.Size(189, 22);
			this.mnuToolsTemplates.Text = "Templates...";
			this.mnuToolsTemplates.Click += new System.EventHandler(this.mnuToolsTemplates_Click);
			// 
			// mnuToolsSetup
			// 
			this.mnuToolsSetup.Name = "mnuToolsSetup";
			this.mnuToolsSetup.Size = new System.Drawing.Size(189, 22);
			this.mnuToolsSetup.Text = "Quick Start Advisor...";
			this.mnuToolsSetup.Click += new System.EventHandler(this.mnuToolsSetup_Click);
			// 
			// toolStripMenuItem21
			// 
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.Size = new System.Drawing.Size(186, 6);
			// 
			// mnuToolsSyncFolders
			// 
			this.mnuToolsSyncFolders.Name = "mnuToolsSyncFolders";
			this.mnuToolsSyncFolders.Size = new System.Drawing.Size(189, 22);
			this.mnuToolsSyncFolders.Text = "Sync Folders...";
			this.mnuToolsSyncFolders.Click += new System.EventHandler(this.mnuToolsSyncFolders_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(186, 6);
			// 
			// mnuToolsErrorLog
			// 
			this.mnuToolsErrorLog.Name = "mnuToolsErrorLog";
			this.mnuToolsErrorLog.Size = new System.Drawing.Size(189, 22);
			this.mnuToolsErrorLog.Text = "Error Log...";
			this.mnuToolsErrorLog.Click += new System.EventHandler(this.mnuToolsErrorLog_Click);
			// 
			// mnuMainHelp
			// 
			this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuHelpContents,
				this.toolStripMenuItem10,
				this.mnuHelpActivate,
				this.toolStripMenuItem12,
				this.mnuHelpWebsite,
				this.mnuHelpKB,
				this.mnuHelpSupport,
				this.toolStripMenuItem18,
				this.mnuHelpUpdates,
				this.toolStripMenuItem17,
				this.mnuHelpAbout});
			this.mnuMainHelp.Name = "mnuMainHelp";
			this.mnuMainHelp.Size = new System.Drawing.Size(40, 20);
			this.mnuMainHelp.Text = "Help";
			// 
			// mnuHelpContents
			// 
			this.mnuHelpContents.Image = AutoMate.Properties.Resources.help2;
			this.mnuHelpContents.Name = "mnuHelpContents";
			this.mnuHelpContents.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpContents.Text = "Help Contents...";
			this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(183, 6);
			// 
			// mnuHelpActivate
			// 
			this.mnuHelpActivate.Name = "mnuHelpActivate";
			this.mnuHelpActivate.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpActivate.Text = "Activate License...";
			this.mnuHelpActivate.Click += new System.EventHandler(this.mnuHelpActivate_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(183, 6);
			// 
			// mnuHelpWebsite
			// 
			this.mnuHelpWebsite.Name = "mnuHelpWebsite";
			this.mnuHelpWebsite.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpWebsite.Text = "Quaroro Website...";
			this.mnuHelpWebsite.Click += new System.EventHandler(this.mnuHelpWebsite_Click);
			// 
			// mnuHelpKB
			// 
			this.mnuHelpKB.Name = "mnuHelpKB";
			this.mnuHelpKB.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpKB.Text = "Knowledgebase...";
			this.mnuHelpKB.Click += new System.EventHandler(this.mnuHelpKB_Click);
			// 
			// mnuHelpSupport
			// 
			this.mnuHelpSupport.Name = "mnuHelpSupport";
			this.mnuHelpSupport.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpSupport.Text = "Support...";
			this.mnuHelpSupport.Click += new System.EventHandler(this.mnuHelpSupport_Click);
			// 
			// toolStripMenuItem18
			// 
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Size = new System.Drawing.Size(183, 6);
			// 
			// mnuHelpUpdates
			// 
			this.mnuHelpUpdates.Name = "mnuHelpUpdates";
			this.mnuHelpUpdates.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpUpdates.Text = "Check for Updates...";
			this.mnuHelpUpdates.Click += new System.EventHandler(this.mnuHelpUpdates_Click);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Size = new System.Drawing.Size(183, 6);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(186, 22);
			this.mnuHelpAbout.Text = "About Auto-Mate...";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.sbStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 422);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(630, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// sbStatus
			// 
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(38, 17);
			this.sbStatus.Text = "Ready";
			// 
			// folderDialog
			// 
			this.folderDialog.Description = "Please select a destination folder to backup your rules to:";
			this.folderDialog.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
			// 
			// positions
			// 
			this.positions.Parent = this;
			this.positions.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 5.0\\RuleManager";
			// 
			// toolStripMenuItem27
			// 
			this.toolStripMenuItem27.Name = "toolStripMenuItem27";
			this.toolStripMenuItem27.Size = new System.Drawing.Size(175, 6);
			// 
			// mnuViewRefresh
			// 
			this.mnuViewRefresh.Name = "mnuViewRefresh";
			this.mnuViewRefresh.Size = new System.Drawing.Size(178, 22);
			this.mnuViewRefresh.Text = "Refresh";
			this.mnuViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// DlgRuleManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(630, 444);
			this.Controls.Add(this.scRuleManager);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.tlsMain);
			this.Controls.Add(this.menuMain);
			this.MainMenuStrip = this.menuMain;
			this.MinimumSize = new System.Drawing.Size(450, 370);
			this.Name = "DlgRuleManager";
			this.positions.SetRestoreLocation(this, true);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Auto-Mate Rule Manager";
			this.Load += new System.EventHandler(this.DlgRuleManager_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgRuleManager_FormClosing);
			this.tlsMain.ResumeLayout(false);
			this.tlsMain.PerformLayout();
			this.mnuContext.ResumeLayout(false);
			this.scRuleManager.Panel1.ResumeLayout(false);
			this.scRuleManager.Panel2.ResumeLayout(false);
			this.scRuleManager.ResumeLayout(false);
			this.mnuTree.ResumeLayout(false);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Creates both timers but does no data work itself. The startup tick fires about 50 ms
		/// later, so the window can show before the database is read.
		/// </summary>
		private void DlgRuleManager_Load(object sender, System.EventArgs e) 
		{
			_statustimer = new Timer();
			_statustimer.Tick += new EventHandler(ServiceStatusTimer);

			_startuptimer = new Timer();
			_startuptimer.Tick += new EventHandler(ServiceStartupTimer);
			_startuptimer.Interval = 50;
			_startuptimer.Enabled = true;
		}

		/// <summary>
		/// Shows the message and arms the status timer so the text is cleared after about 3000 ms.
		/// </summary>
		private void setAutoStatus(string message)
		{
			sbStatus.Text = message;
			_statustimer.Interval = 3000;
			_statustimer.Enabled = true;
		}

		/// <summary>
		/// Stops the timer first so the clear happens once per setAutoStatus call.
		/// </summary>
		private void ServiceStatusTimer(object sender, EventArgs args)
		{
			_statustimer.Enabled = false;
			sbStatus.Text = "";
		}

		/// <summary>
		/// Disables itself on the first tick so the startup load runs only once.
		/// </summary>
		private void ServiceStartupTimer(object sender, EventArgs args)
		{
			Cursor.Current = Cursors.WaitCursor;
			_startuptimer.Enabled = false;

			RuleType ruletypes = new RuleType();

			ruletypes.LoadAll();
			_ruletypetext = new string[ruletypes.RowCount];
			int i=0;
			// The do/while reads the current row before testing MoveNext, so at least one
			// rule-type row is expected. Example: three rows fill indexes 0, 1 and 2.
			do 
			{
				_ruletypetext[i++] = ruletypes.ShortDescription;
			}while(ruletypes.MoveNext());

			// Must run after _ruletypetext is filled. Setting the selected node raises
			// AfterSelect, which calls loadRules, and loadRules indexes that array.
			loadGroups();

			// Starts in the no-unsaved-changes state once the initial list has been built.
			mnuFileSave.Enabled=false;
			btnSave.Enabled=false;

			updatePaste();
			
			_groupcnt = 1;

			Cursor.Current = Cursors.Default;
		}

		private void lstRules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableButtons(sender);
		}

		private void lstRules_DoubleClick(object sender, System.EventArgs e)
		{
			btnModify_Click(sender,e);
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			mnuEditFind_Click(sender,e);
		}

		/// <summary>
		/// Routes Properties by context. With the tree focused on a group node it bulk-edits the
		/// whole group. With several rows selected it goes to mnuEditProperties_Click. With one row
		/// it opens DlgRuleProperties for the rule id kept in the row's Tag.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			if ( tvwMain.Focused )
			{
				if ( tvwMain.SelectedNode != null )
				{
					if ( tvwMain.SelectedNode.Name.StartsWith("GRP") )
					{
						mnuTreeBulkEdit_Click(sender,e);
						return;
					}
				}
			}

			if (lstRules.SelectedItems.Count > 1 )
			{
				this.mnuEditProperties_Click(sender,e);
				return;
			}
			string startsettings="";
			string endsettings="";
			if ( lstRules.SelectedItems.Count > 0 )
			{
				ListViewItem lvi = lstRules.SelectedItems[0];
				if ( lvi != null )
				{
					int pos = lvi.Index;
					// Fingerprint of the row built from name, type text, source, move-to text and
					// image index. It is compared with the same fields from the edited rule to
					// decide whether the row needs rewriting.
					startsettings=lvi.SubItems[0].Text+lvi.SubItems[1].Text+lvi.SubItems[2].Text+lvi.SubItems[3].Text+lvi.ImageIndex.ToString();

					// Show rule properties
					long ruleid = (long)lvi.Tag;

					// Group id 0 and the rule id from the row's Tag are passed in, so the dialog
					// edits an existing rule.
					DlgRuleProperties dlg = new DlgRuleProperties(_addin,0,ruleid,false);
                    		dlg.ShowDialog();

					if ( dlg.Cancelled == false )
					{
						endsettings=dlg.BaseRule.RuleName + _ruletypetext[dlg.BaseRule.RuleType] + dlg.BaseRule.SourceFolderPath +dlg.BaseRule.MoveFolderPath+dlg.BaseRule.RuleType.ToString();
						if (startsettings != endsettings )
						{
							lvi.SubItems[0].Text = dlg.BaseRule.RuleName;
							lvi.SubItems[1].Text = _ruletypetext[dlg.BaseRule.RuleType];
							lvi.SubItems[2].Text = dlg.BaseRule.SourceFolderPath;
                            lvi.SubItems[3].Text = dlg.BaseRule.MoveFolderPath;
							lvi.ImageIndex = dlg.BaseRule.RuleType;
							// Reselects and scrolls to the edited row by its saved index, since
							// the text changes above do not reload the list.
							lstRules.Items[pos].Selected=true;
							lstRules.EnsureVisible(pos);
						}

						// refresh folder events if necessary
						if (dlg.FolderEventsRefresh)
						{
							// Only when the dialog reports a folder-event change does the add-in
							// rebuild its folder rules.
							_addin.updateFolderRules();
						}
					}
					// Assigning Checked raises ItemChecked, which would enable save. The save
					// state is captured before and restored after, so putting back the captured
					// check state does not count as a change.
					bool unsaved = mnuFileSave.Enabled;
					lstRules.Items[pos].Checked = _checkstate;

					mnuFileSave.Enabled=unsaved;
					btnSave.Enabled=unsaved;

					dlg.Dispose();
				}
			}
		}

		private void btnCut_Click(object sender, System.EventArgs e)
		{
			mnuEditCut_Click(sender,e);
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			mnuEditCopy_Click(sender,e);
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			mnuEditPaste_Click(sender,e);
		}

		private void mnuEditDelete_Click(object sender, System.EventArgs e)
		{
			btnDelete_Click(sender, e);
		}

		/// <summary>
		/// With no rows selected, this deletes the selected group node (after its own prompt) and
		/// does nothing on other nodes. Otherwise it confirms, deletes each selected rule row from
		/// the database at once, reloads the group and selects the row just above the first deleted
		/// one.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{      
			TreeNode t = tvwMain.SelectedNode;
			// The group id for the reload comes from the selected tree node's Tag, and is 0 for
			// the root or search node.
			int grpid = System.Convert.ToInt32(t.Tag);

			if (lstRules.SelectedItems.Count == 0)
			{
				if (t.Name.StartsWith("GRP"))
				{
					mnuTreeDelete_Click(sender, e);
				}
				return;			
			}
			
			Cursor.Current = Cursors.WaitCursor;

			DialogResult result;
			result = MessageBox.Show("Are you sure you wish to delete the selected rules?", "Auto-Mate: Warning", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question); 

			if ( result == DialogResult.Yes )
			{
				sbStatus.Text = "Deleting rules...";
				// Lets the status text paint before the delete loop blocks the UI thread.
				Application.DoEvents();

				int pos=0;
				ListViewItem lvi = lstRules.SelectedItems[0];
				if ( lvi != null )
				{
					// Example: if the first selected row is at index 3, row 2 is reselected after
					// the reload. Index 0 gives 0. Rows before the first selected one survive, so
					// the position stays within the reloaded list.
					pos = lvi.Index-1;
					if (pos<0) pos=0;
				}
				bool foldersChanged=false;

				// Go through list and delete all rules
				foreach(ListViewItem lvitem in lstRules.SelectedItems)
				{
					long ruleid = (long)lvitem.Tag;

					// Obtain a Rules collection
					Rules rules = new Rules();
					rules.LoadByPrimaryKey(ruleid);
					// A deleted rule of type 6 sets the flag, so the add-in folder rules are
					// refreshed once after the loop rather than once per rule.
					if (rules.RuleType == 6)
					{
						foldersChanged=true;
					}

					rules.MarkAsDeleted();
					rules.Save();
				}

				loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);
				if ( lstRules.Items.Count > 0 )
				{
					if (pos>=0)
					{
						lstRules.Items[pos].Selected=true;
						lstRules.EnsureVisible(pos);
					}
				}

				// The rows are already gone from the database. Marking unsaved lets a later save
				// renumber SortID for the rules that remain.
				mnuFileSave.Enabled=true;
				btnSave.Enabled=true;

				if (foldersChanged == true)
				{
					_addin.updateFolderRules();
				}
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Moves the selected tree node when the tree holds focus, otherwise the selected list row.
		/// Either way the new order exists only in the controls until save writes SortOrder or
		/// SortID, hence the unsaved flag.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if(tvwMain.ContainsFocus)
			{
				MoveTreeNodeUp();
			}
			else if (this.lstRules.ContainsFocus)
			{
				MoveRowUp();
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if(tvwMain.ContainsFocus)
			{
				MoveTreeNodeDown();
			}
			else if (this.lstRules.ContainsFocus)
			{
				MoveRowDown();
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// Only the first selected row moves, and at least one selection is required. The last row
		/// is left in place. The same ListViewItem object is removed and reinserted one place
		/// lower, so its Tag and check state travel with it.
		/// </summary>
		private void MoveRowDown()
		{
			ListViewItem item = lstRules.SelectedItems[0];
			int x = item.Index;

			if (x==lstRules.Items.Count-1)
			{
				return;
			}
         
			// Remove the item
			lstRules.Items[x].Remove();
         
			// Add the item back into the list one position down
			lstRules.Items.Insert(x+1, item);
         
			// Refresh the ListView
			lstRules.Refresh();
         
			// Give the focus back to the list
			lstRules.Focus();
		}

		/// <summary>
		/// Mirror of MoveRowDown, with index 0 as the no-op bound.
		/// </summary>
		private void MoveRowUp()
		{
			ListViewItem item = lstRules.SelectedItems[0];
			int x = item.Index;

			if (x==0)
			{
				return;
			}
         
			// Remove the item
			lstRules.Items[x].Remove();
         
			// Add the item back into the list one position up
			lstRules.Items.Insert(x-1, item);
         
			// Refresh the ListView
			lstRules.Refresh();
         
			// Give the focus back to the list
			lstRules.Focus();
		}

		/// <summary>
		/// Works on the index within the root's children, so the selected node must be a group
		/// node. A clone is inserted one place up and the original removed. Selecting the clone
		/// raises AfterSelect, which reloads that group's rules.
		/// </summary>
		private void MoveTreeNodeUp()
		{
			TreeNode item = tvwMain.SelectedNode;
			int x = item.Index;

			if (x==0)
			{
				return;
			}

			TreeNode newNode = (TreeNode)item.Clone();

			tvwMain.Nodes[0].Nodes[x].Remove();
			tvwMain.Nodes[0].Nodes.Insert(x-1, newNode);
			tvwMain.SelectedNode=tvwMain.Nodes[0].Nodes[x-1];

			tvwMain.Refresh();
			tvwMain.Focus();
		}

		/// <summary>
		/// Mirror of MoveTreeNodeUp. The upper bound is the last child of the root node.
		/// </summary>
		private void MoveTreeNodeDown()
		{
			TreeNode item = tvwMain.SelectedNode;
			int x = item.Index;

			if (x==tvwMain.Nodes[0].Nodes.Count-1)
			{
				return;
			}

			TreeNode newNode = (TreeNode)item.Clone();

			tvwMain.Nodes[0].Nodes[x].Remove();
			tvwMain.Nodes[0].Nodes.Insert(x+1, newNode);
			tvwMain.SelectedNode=tvwMain.SelectedNode=tvwMain.Nodes[0].Nodes[x+1];

			tvwMain.Refresh();
			tvwMain.Focus();
		}
		/// <summary>
		/// Each Checked assignment also raises ItemChecked. The explicit enabling still marks
		/// unsaved when the list is empty.
		/// </summary>
		private void btnAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=true;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void btnNone_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=false;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}
	
		/// <summary>
		/// Runs the first selected rule as a test and shows what it would act on. Execute gets true
		/// here, while the real run passes false, and DlgPreview then lists the engine's
		/// PreviewItems.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				this.Cursor = Cursors.WaitCursor;

				long ruleid = (long)lvi.Tag;

				// Exec the rule against the source folder
				RuleEngine ruleengine = new RuleEngine(_addin);
				// This first ScanFolder value is replaced in both branches below.
				ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;

				// Obtain a Rules collection
				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);

				// A type 2 rule is executed twice, first with the inbox scan setting and then with
				// the sent-items setting, on the same engine instance.
				if (rules.RuleType == 2)
				{
					// check inbox items
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
					ruleengine.Execute(rules,true);

					// check sent items
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
					ruleengine.Execute(rules,true);
				}
				else
				{
					// any other rule
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
					ruleengine.Execute(rules,true);
				}

				// Launch the preview dialog box;
				DlgPreview dlg = new DlgPreview(_addin);
				dlg.MailItems = ruleengine.PreviewItems;
				dlg.RuleName = rules.RuleName;
				dlg.ShowDialog();
				dlg.Dispose();

				this.Cursor = Cursors.Default;
			}
		}

		private void btnRun_Click(object sender, System.EventArgs e)
		{
			mnuRunAll_Click(sender, e);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			string s = Assembly.GetExecutingAssembly().CodeBase;
			FileInfo thisExe = new System.IO.FileInfo(s.Replace("file:///", string.Empty));
 			System.IO.DirectoryInfo ininstdir = thisExe.Directory;
			string installdir = ininstdir.FullName;

			if ( File.Exists(Path.Combine(installdir,"Auto-Mate.chm")) == true )
			{
				Help.ShowHelp(null, Path.Combine(installdir,"Auto-Mate.chm") );	
			}
			else
			{
				MessageBox.Show("Cannot find the help file. Please contact Quaroro Support","Auto-Mate: Warning", 
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			btnDelete_Click(sender,e);
		}

		private void mnuModify_Click(object sender, System.EventArgs e)
		{
			btnModify_Click(sender,e);
		}

		private void mnuPreview_Click(object sender, System.EventArgs e)
		{
			btnPreview_Click(sender, e);
		}

		/// <summary>
		/// Runs only the selected rows, unlike the toolbar Run button, which runs every rule.
		/// </summary>
		private void mnuRun_Click(object sender, System.EventArgs e)
		{
			mnuRunSelected_Click(sender, e);
		}

		private void mnuCheckAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=true;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void mnuCheckNone_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=false;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// Acts only on group nodes. After confirmation it deletes every rule whose RuleGroupID
		/// matches, then the group row, then the tree node. Util.MakeFirstGroupActive runs before
		/// loadGroups rebuilds the tree, so a default group is chosen again.
		/// </summary>
		private void mnuTreeDelete_Click(object sender, System.EventArgs e)
		{
			TreeNode grp = tvwMain.SelectedNode;   
			if (grp != null)
			{
				if (grp.Name.StartsWith("GRP"))
				{
					DialogResult result;
					result = MessageBox.Show("Are you sure you wish to delete the group and all its rules?", "Auto-Mate: Warning", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question); 

					if ( result == DialogResult.Yes )
					{
						Cursor.Current = Cursors.WaitCursor;
						int grpid = System.Convert.ToInt32(grp.Tag);
	
						// Obtain a Rules collection
						Rules rules = new Rules();
						rules.Where.RuleGroupID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
						rules.Where.RuleGroupID.Value = grpid;

						// Query.Load reports false when the group has no rules, and DeleteAll is
						// then skipped.
						if (rules.Query.Load())
						{
							rules.DeleteAll();
							rules.Save();
						}

						RuleGroup ruleGroup = new RuleGroup();
						ruleGroup.LoadByPrimaryKey(grpid);
						ruleGroup.MarkAsDeleted();
						ruleGroup.Save();

						grp.Remove();

						Util.MakeFirstGroupActive();
						loadGroups();

						Cursor.Current = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Affects only the rows currently shown, which are the selected group's rules. The check
		/// states reach the database on save.
		/// </summary>
		private void mnuTreeEnableAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=true;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void mnuTreeEnableNone_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=false;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void mnuTreeNewGroup_Click(object sender, System.EventArgs e)
		{
			btnNewGroup_Click(sender, e);
		}

		/// <summary>
		/// Creates a rule in the group whose id is in the selected node's Tag, and reloads that
		/// group only if the dialog was not cancelled.
		/// </summary>
		private void mnuTreeNewRule_Click(object sender, System.EventArgs e)
		{
			int grpid = System.Convert.ToInt32(tvwMain.SelectedNode.Tag);

			DlgRuleProperties dlg = new DlgRuleProperties(_addin,grpid,0,false);
			dlg.ShowDialog();

			if ( dlg.Cancelled == false )
			{
				// Trigger the list view
				loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);
			}

			dlg.Dispose();
		}

		/// <summary>
		/// Rebuilds the whole tree under BeginUpdate. Group nodes are named "GRP-" plus their id,
		/// and other handlers test StartsWith("GRP") to tell them from the "ROOT" and "SEARCH"
		/// nodes. The group flagged Selected is shown bold and becomes the node selected at the
		/// end.
		/// </summary>
		private void loadGroups()
		{
			tvwMain.BeginUpdate();

			// Clearing removes every top-level node, including the search node if one had been
			// added.
			tvwMain.Nodes.Clear();

			_root = new TreeNode();
			_root.Name="ROOT";
			_root.Text="Rule Groups";
			// Root Tag 0 means that any handler reading the Tag as a group id gets 0 for the root.
			_root.Tag=0;
			_root.ImageIndex=10;
			_root.SelectedImageIndex=10;
			tvwMain.Nodes.Add(_root);

			RuleGroup ruleGroups = new RuleGroup();
			ruleGroups.Query.AddOrderBy("SortOrder", MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);
			_selnode=_root;

			// LoadAll reports false when there are no groups, leaving only the root, with _selnode
			// pointing at it.
			if (ruleGroups.LoadAll())
			{
				do 
				{
					TreeNode t = new TreeNode();
					t.Name="GRP-"+ruleGroups.RuleGroupID.ToString();
					t.Text=ruleGroups.RuleGroupName;
					// Tag holds the group id as an int. Handlers convert it back, and one unboxes
					// it directly with (int).
					t.Tag=System.Convert.ToInt32(ruleGroups.RuleGroupID);
					t.ImageIndex=10;
					t.SelectedImageIndex=10;
					_root.Nodes.Add(t);

					if (ruleGroups.Selected == true)
					{
						t.NodeFont = new Font(tvwMain.Font,FontStyle.Bold);
						_selnode=t;
					}
				} while (ruleGroups.MoveNext());
			}

			_root.Expand();
			tvwMain.EndUpdate();

			if (tvwMain.Nodes.Count > 0)
			{
				// Done after EndUpdate so that the AfterSelect raised here loads the rules of the
				// default group.
				tvwMain.SelectedNode=_selnode;
			}
		}

		/// <summary>
		/// Clears the rows and list groups, then loads the rules of grpid ordered by SortID. It
		/// adds one five-column row per rule, with RuleType as the image index, RuleID as the Tag
		/// and Active as the check state. Grouping reads the _sortcolumn field rather than the col
		/// argument.
		/// </summary>
		private void loadRules(int grpid, bool showingroups, int col)
		{
			Cursor.Current = Cursors.WaitCursor;
			sbStatus.Text = "Loading rules...";
			Application.DoEvents();

			ListViewItem lvi=null;
			lstRules.BeginUpdate();
			lstRules.Items.Clear();
			lstRules.Groups.Clear();
			lstRules.ShowGroups = showingroups;
			ListViewGroup group=null;

			// Set before any checked row is added and reset in the finally block, so ItemChecked
			// ignores the load even when it fails.
			_loading = true;
			try
			{
                Rules rules = new Rules();
                rules.Where.RuleGroupID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
                rules.Where.RuleGroupID.Value = grpid;
                rules.Query.AddOrderBy("SortID", MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

                if (rules.Query.Load())
				{
					do 
					{
						string quickrun=string.Empty;
						// Types 3 and 4 show "N/A" in the Quick Run column, and every other type
						// shows Yes or No.
						if (rules.RuleType == 3 || rules.RuleType == 4)
						{
							quickrun="N/A";
						}
						else quickrun = (rules.QuickRun==true) ? "Yes": "No";
						// Move-to column text built by Util.AutoCreateFolderName from the path,
						// the auto-create flag and the create mode.
						string movefolur = Util.AutoCreateFolderName(rules.MoveFolderPath, rules.MoveFolderAutoCreate, rules.MoveFolderCreateMode, true);

						if ( showingroups == true )
						{
							// The grouping key depends on the column: 1 uses the type text, 2 the
							// source path, 3 the move-to text and 4 the quick-run text. With
							// column 0 the variable keeps its null start value, so rows go to the
							// list's default group.
							switch(this._sortcolumn)
							{
								case 1:		// Type
									// The key indexer returns null for a missing key, so each
									// distinct value creates one group. Example: rule types A, B,
									// A give two groups, A and B.
									group = lstRules.Groups[_ruletypetext[rules.RuleType]];
									if (group == null )
									{
										group = new ListViewGroup(_ruletypetext[rules.RuleType],_ruletypetext[rules.RuleType]);
										lstRules.Groups.Add(group);
									}
									break;
								case 2:		// Source fdl
									group = lstRules.Groups[rules.SourceFolderPath];
									if (group == null )
									{
										group = new ListViewGroup(rules.SourceFolderPath,rules.SourceFolderPath);
										lstRules.Groups.Add(group);
									}
									break;
								case 3:		// dest fdlr
									group = lstRules.Groups[movefolur];
									if (group == null )
									{
										group = new ListViewGroup(movefolur,movefolur);
										lstRules.Groups.Add(group);
									}
									break;
								case 4:		// Quick run
									group = lstRules.Groups[quickrun];
									if (group == null )
									{
										group = new ListViewGroup(quickrun,quickrun);
										lstRules.Groups.Add(group);
									}
									break;
							}
						}

						if ( showingroups == true )
						{
                            lvi = new ListViewItem(new string[]{rules.RuleName, _ruletypetext[rules.RuleType], rules.SourceFolderPath, movefolur, quickrun}, rules.RuleType, group);
						}
						else
						{
                            lvi = new ListViewItem(new string[]{rules.RuleName, _ruletypetext[rules.RuleType], rules.SourceFolderPath, movefolur, quickrun}, rules.RuleType);
						}

						lvi.Tag = rules.RuleID;
						if (rules.Active == true )
						{
							lvi.Checked = true;
						}
                        
						lstRules.Items.Add(lvi);
					} while (rules.MoveNext());
				}
			}
			catch(Exception ex)
			{
				// Errors propagate as a new Exception carrying only the original message.
				throw new Exception(ex.Message);
			}
			finally
			{
				_loading = false;
			}

			foreach(ColumnHeader column in this.lstRules.Columns)
			{
				// A width of -2 makes WinForms auto-size each column to its heading.
				column.Width = -2;
			}
			lstRules.EndUpdate();

			// The title counts reflect the rows just loaded.
			updateRuleCounts();
			EnableButtons(this.lstRules);
			setAutoStatus("Loading rules...done");

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Renders an already loaded search result the same way loadRules renders a group. The
		/// collection is shown again on every sort or grouping change, so it is rewound before
		/// reading. An empty result just leaves the list cleared.
		/// </summary>
		private void loadSearchRules(Rules rules, bool showingroups, int col)
		{
			Cursor.Current = Cursors.WaitCursor;

			ListViewItem lvi=null;
			lstRules.BeginUpdate();
			lstRules.Items.Clear();
			lstRules.Groups.Clear();
			lstRules.ShowGroups = showingroups;
			ListViewGroup group=null;

			_loading = true;

			if (rules.RowCount > 0)
			{
				rules.Rewind();
				do 
				{
					string quickrun=string.Empty;
					if (rules.RuleType == 3 || rules.RuleType == 4)
					{
						quickrun="N/A";
					}
					else quickrun = (rules.QuickRun==true) ? "Yes": "No";
					string movefolur = Util.AutoCreateFolderName(rules.MoveFolderPath, rules.MoveFolderAutoCreate, rules.MoveFolderCreateMode, true);

					if ( showingroups == true )
					{
						switch(this._sortcolumn)
						{
							case 1:		// Type
								group = lstRules.Groups[_ruletypetext[rules.RuleType]];
								if (group == null )
								{
									group = new ListViewGroup(_ruletypetext[rules.RuleType],_ruletypetext[rules.RuleType]);
									lstRules.Groups.Add(group);
								}
								break;
							case 2:		// Source fdl
								group = lstRules.Groups[rules.SourceFolderPath];
								if (group == null )
								{
									group = new ListViewGroup(rules.SourceFolderPath,rules.SourceFolderPath);
									lstRules.Groups.Add(group);
								}
								break;
							case 3:		// dest fdlr
								group = lstRules.Groups[movefolur];
								if (group == null )
								{
									group = new ListViewGroup(movefolur,movefolur);
									lstRules.Groups.Add(group);
								}
								break;
							case 4:		// Quick run
								group = lstRules.Groups[quickrun];
								if (group == null )
								{
									group = new ListViewGroup(quickrun,quickrun);
									lstRules.Groups.Add(group);
								}
								break;
						}
					}

                    // Always passes group, which stays null when grouping is off, so the rows sit
                    // ungrouped.
                    lvi = new ListViewItem(new string[] { rules.RuleName, _ruletypetext[rules.RuleType], rules.SourceFolderPath, movefolur, quickrun }, rules.RuleType, group);
					lvi.Tag = rules.RuleID;
					if (rules.Active == true )
					{
						lvi.Checked = true;
					}
                    
					lstRules.Items.Add(lvi);
				} while (rules.MoveNext());

				foreach(ColumnHeader column in this.lstRules.Columns)
				{
					column.Width = -2;
				}
			}
			_loading = false;
			lstRules.EndUpdate();

			updateRuleCounts();
			EnableButtons(this.lstRules);

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Example: 12 rows with 5 checked give "Auto-Mate Rule Manager - 12 rules (5 active)". The
		/// counts come from the list, so on the search node they count search results.
		/// </summary>
		private void updateRuleCounts()
		{
			this.Text = "Auto-Mate Rule Manager - " + lstRules.Items.Count.ToString() + " rules (" + lstRules.CheckedItems.Count.ToString() + " active)";
		}

		/// <summary>
		/// Captures the check state before a double-click opens the properties dialog, so
		/// btnModify_Click can put it back afterwards.
		/// </summary>
		private void lstRules_Click(object sender, System.EventArgs e)
		{
			if ( lstRules.SelectedItems.Count > 0 )
			{
				_checkstate = lstRules.SelectedItems[0].Checked; 
			}
		}

		/// <summary>
		/// Reads the stored name from the database rather than the row text, to compare against in
		/// AfterLabelEdit.
		/// </summary>
		private void lstRules_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				long ruleid = (long)lvi.Tag;

				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);

				_startRulename=rules.RuleName;

			}
		}

		/// <summary>
		/// A null label means the edit ended unchanged, and an empty one is refused. A changed name
		/// is checked for an exact RuleName match across all rules, and any hit cancels the edit.
		/// Otherwise the name is saved at once, so renames are not part of the unsaved state.
		/// </summary>
		private void lstRules_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if ( e.Label == null ) 
			{
				e.CancelEdit = true;
				return;
			}

			if ( e.Label.Length == 0 )
			{
				e.CancelEdit = true;
				return;
			}

			ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				// Example: keeping "Spam" as "Spam" skips the lookup, so a rule never collides
				// with its own name.
				if ( e.Label != _startRulename ) 
				{
					Rules check = new Rules();
					check.Where.RuleName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
					check.Where.RuleName.Value = e.Label;
					if (check.Query.Load())
					{
						if ( check.RowCount > 0 )
						{
							MessageBox.Show("This Rule Name already exists. Please choose a unique Rule Name before saving your changes.","Auto-Mate: Warning", 
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							e.CancelEdit = true;
							return;
						}
					}
				}

				long ruleid = (long)lvi.Tag;
				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);
				rules.RuleName = e.Label;
				rules.Save();
			}
		}

		/// <summary>
		/// Only user changes mark the form unsaved. Rows checked while _loading is set are ignored.
		/// </summary>
		private void lstRules_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			if (_loading==true)
				return;

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// Prompts only while save is enabled. Yes saves and lets the close go on, No hides the
		/// window and lets it close, and Cancel or dismissing the box sets e.Cancel.
		/// </summary>
		private void DlgRuleManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if ( mnuFileSave.Enabled == true ) 
			{
				DialogResult result;
				result = MessageBox.Show("You have made changes that have not been saved\nDo you want to save them now?", "Auto-Mate: Warning", 
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); 
		
				switch( result )
				{
					case DialogResult.Yes:
						this.mnuFileSave_Click(sender, e);
						break;
					case DialogResult.No:
						this.Visible=false;
						break;
					default:
						e.Cancel = true;
						break;
				}
			}
		}

		/// <summary>
		/// Clicking the sorted column flips its direction, and clicking another column sorts it
		/// ascending. The column index is stored in _sortcolumn so reloads group by it.
		/// </summary>
		private void lstRules_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Determine if the clicked column is already the column that is 
			// being sorted.
			if (e.Column == _columnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (_columnSorter.Order == SortOrder.Ascending)
				{
					_columnSorter.Order = SortOrder.Descending;
				}
				else
				{
					_columnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				_columnSorter.SortColumn = e.Column;
				_columnSorter.Order = SortOrder.Ascending;
			}

			// Save the current column # for reloading
			_sortcolumn = e.Column;

			// When the list is shown in groups, the rows are rebuilt so the group headers follow
			// the new column. The search node re-renders the stored results, and other nodes
			// reload by their Tag.
			if ( mnuViewShowInGroups.Checked == true )
			{
				// Reload list to sort items in groups
				TreeNode t = tvwMain.SelectedNode;
				if ( t.Name == "SEARCH" )
				{
					if ( _searchResults != null )
					{
						loadSearchRules(_searchResults, this.mnuViewShowInGroups.Checked, this._sortcolumn);
					}
				}
				else
				{
					loadRules(System.Convert.ToInt32(t.Tag), this.mnuViewShowInGroups.Checked, this._sortcolumn);
				}
			}

			// Perform the sort with these new sort options.
			lstRules.Sort();
			// Save writes SortID from the current row order, so a re-sort counts as an unsaved
			// change.
			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// The Delete key goes through the normal delete path, including its confirmation. Ctrl+A
		/// selects every row.
		/// </summary>
		private void lstRules_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Delete)
			{
				this.btnDelete_Click(sender, e);
			}
			else if (e.KeyCode == Keys.A && e.Control == true )
			{
				foreach(ListViewItem item in lstRules.Items)
				{
					item.Selected=true;
				}
			}
		}

		/// <summary>
		/// Dispatches on the exact runtime type of sender, so only a TreeView or a
		/// DragAndDropListView sender changes anything. The tree branch acts only while the tree
		/// has focus and has three cases: root, group node and any other node such as the search
		/// node. The list branch covers an empty list, no selection, one selected row and several.
		/// </summary>
		private void EnableButtons(object sender)
		{
			if (sender.GetType() == typeof(TreeView))
			{
				if (tvwMain.Focused && tvwMain.SelectedNode.Name == "ROOT")
				{
					btnNewGroup.Enabled=true;
					btnNewRule.Enabled=false;

					btnCut.Enabled=false;
					btnCopy.Enabled=false;
					btnPaste.Enabled=false;

					btnModify.Enabled=false;
					btnDelete.Enabled=false;
					btnUp.Enabled=false;
					btnDown.Enabled=false;
					btnPreview.Enabled=false;

					mnuFileNew.Enabled=true;
					mnuFileNewRule.Enabled=false;
					mnuFileNewGroup.Enabled=true;

					mnuEditCopy.Enabled=false;
					mnuEditCut.Enabled=false;
					mnuEditPaste.Enabled=false;
					mnuEditRename.Enabled=false;
					mnuEditDelete.Enabled=false;
					mnuEditDefault.Enabled=false;
					mnuEditProperties.Enabled=false;
					mnuEditQuickRun.Enabled=false;

					mnuModify.Enabled=false;
					mnuPreview.Enabled=false;
					mnuRun.Enabled=false;
					mnuRunStatistics.Enabled=false;
					mnuDelete.Enabled=false;

					mnuCheckAll.Enabled=false;
					mnuCheckNone.Enabled=false;
					mnuTreeBulkEdit.Enabled=false;

					mnuTreeNewRule.Enabled=false;
					mnuTreeDelete.Enabled=false;
					mnuTreeDefault.Enabled=false;
					mnuTreeEnableAll.Enabled=false;
					mnuTreeEnableNone.Enabled=false;
					mnuTreeRename.Enabled=false;
				}
				else if (tvwMain.Focused && tvwMain.SelectedNode.Name.StartsWith("GRP-"))
				{
					btnNewGroup.Enabled=true;
					btnNewRule.Enabled=true;

					btnCut.Enabled=true;
					btnCopy.Enabled=true;

					btnModify.Enabled=true;
					btnDelete.Enabled=true;
					btnUp.Enabled=true;
					btnDown.Enabled=true;
					btnPreview.Enabled=false;

					mnuFileNewGroup.Enabled=true;
					mnuFileNewRule.Enabled=true;
					mnuFileNew.Enabled=true;

					mnuEditDelete.Enabled=true;
					mnuEditQuickRun.Enabled=false;
					// A group's Properties and bulk edit stay off when the group shows no rules,
					// since bulk edit needs at least one row.
					if (lstRules.Items.Count == 0)
					{
						mnuEditProperties.Enabled=false;
						mnuModify.Enabled=false;
						mnuTreeBulkEdit.Enabled=false;
					}
					else
					{
						mnuEditProperties.Enabled=true;
						mnuModify.Enabled=true;
						mnuTreeBulkEdit.Enabled=true;
					}
					mnuPreview.Enabled=false;
					mnuRun.Enabled=false;
					mnuRunStatistics.Enabled=false;
					mnuDelete.Enabled=true;

					mnuCheckAll.Enabled=true;
					mnuCheckNone.Enabled=true;

					mnuTreeNewRule.Enabled=true;
					mnuTreeDelete.Enabled=true;
				}
				else if (tvwMain.Focused)
				{
					btnNewGroup.Enabled=false;
					btnNewRule.Enabled=false;

					btnCut.Enabled=false;
					btnCopy.Enabled=false;

					btnModify.Enabled=false;
					btnDelete.Enabled=false;
					btnUp.Enabled=false;
					btnDown.Enabled=false;
					btnPreview.Enabled=false;

					mnuFileNewGroup.Enabled=false;
					mnuFileNewRule.Enabled=false;
					mnuFileNew.Enabled=false;

					mnuEditDelete.Enabled=false;
					mnuEditQuickRun.Enabled=false;

					mnuEditProperties.Enabled=false;
					mnuModify.Enabled=false;
					mnuTreeBulkEdit.Enabled=false;
					mnuPreview.Enabled=false;
					mnuRun.Enabled=false;
					mnuRunStatistics.Enabled=false;
					mnuDelete.Enabled=false;

					mnuCheckAll.Enabled=false;
					mnuCheckNone.Enabled=false;
					mnuTreeNewRule.Enabled=false;
					mnuTreeDelete.Enabled=false;
				}
			}
			else if (sender.GetType() == typeof(DragAndDropListView))
			{
				if (lstRules.Items.Count == 0)
				{
					btnNewRule.Enabled=true;
					btnModify.Enabled=false;
					btnDelete.Enabled=false;
					btnUp.Enabled=false;
					btnDown.Enabled=false;
					btnPreview.Enabled=false;
					mnuEditProperties.Enabled=false;
					mnuEditQuickRun.Enabled=false;
					mnuRunTest.Enabled=false;
					mnuRunStatistics.Enabled=false;

					mnuModify.Enabled=false;
					mnuTreeBulkEdit.Enabled=false;
					mnuPreview.Enabled=false;
					mnuRun.Enabled=false;
					mnuDelete.Enabled=false;

					mnuCheckAll.Enabled=false;
					mnuCheckNone.Enabled=false;
				}
				else if (lstRules.SelectedItems.Count == 0)
				{
					btnNewRule.Enabled=true;
					btnModify.Enabled=false;
					btnDelete.Enabled=false;
					btnUp.Enabled=false;
					btnDown.Enabled=false;
					btnPreview.Enabled=false;
					mnuEditProperties.Enabled=false;
					mnuEditQuickRun.Enabled=false;
					mnuRunTest.Enabled=false;
					mnuRunStatistics.Enabled=false;
					mnuRunSelected.Enabled=false;

					mnuModify.Enabled=false;
					mnuTreeBulkEdit.Enabled=false;
					mnuPreview.Enabled=false;
					mnuRun.Enabled=false;
					mnuDelete.Enabled=false;

					mnuCheckAll.Enabled=true;
					mnuCheckNone.Enabled=true;
				}
				else if (lstRules.SelectedItems.Count == 1)
				{
					btnNewRule.Enabled=true;
					btnModify.Enabled=true;
					btnDelete.Enabled=true;
					btnUp.Enabled=true;
					btnDown.Enabled=true;
					mnuEditProperties.Enabled=true;
					mnuEditQuickRun.Enabled=true;

					mnuModify.Enabled=true;
					mnuTreeBulkEdit.Enabled=true;
					mnuDelete.Enabled=true;

					mnuCheckAll.Enabled=true;
					mnuCheckNone.Enabled=true;
					mnuRunStatistics.Enabled=true;

					// The image index equals the rule type. Test and run commands are off only for
					// types 3 and 4, the same types whose Quick Run column reads "N/A". Example:
					// type 4 disables Test Rule.
					if ( lstRules.SelectedItems[0].ImageIndex <= 2 || lstRules.SelectedItems[0].ImageIndex >= 5)
					{
						btnPreview.Enabled=true;
						mnuRun.Enabled=true;
						mnuPreview.Enabled=true;
						mnuRunTest.Enabled=true;
						mnuRunSelected.Enabled=true;
					}
					else
					{
						btnPreview.Enabled=false;
						mnuRun.Enabled=false;
						mnuPreview.Enabled=false;
						mnuRunTest.Enabled=false;
						mnuRunSelected.Enabled=false;
					}
				}
				else
				{
					btnNewRule.Enabled=true;
					btnModify.Enabled=true;
					btnDelete.Enabled=true;
					btnUp.Enabled=false;
					btnDown.Enabled=false;
					btnPreview.Enabled=false;

					mnuEditProperties.Enabled=true;
					mnuEditQuickRun.Enabled=true;
					mnuPreview.Enabled=false;
					mnuRunTest.Enabled=false;
					mnuModify.Enabled=true;
					mnuTreeBulkEdit.Enabled=true;
					mnuDelete.Enabled=true;

					mnuCheckAll.Enabled=true;
					mnuCheckNone.Enabled=true;
					mnuRunStatistics.Enabled=false;

					// With several rows selected, run is judged only by the first selected row:
					// allowed for type 2 or lower, or exactly 5.
					if ( lstRules.SelectedItems[0].ImageIndex <= 2 || lstRules.SelectedItems[0].ImageIndex == 5)
					{
						mnuRun.Enabled=true;
						mnuRunSelected.Enabled=true;
					}
					else
					{
						mnuRun.Enabled=false;
						mnuRunSelected.Enabled=false;
					}
				}
			}
		}

		/// <summary>
		/// A group node loads its rules and the search node re-renders the stored results. The root
		/// leaves the list as it was. The command states are then updated for the tree.
		/// </summary>
		private void tvwMain_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if ( e.Node.Name.StartsWith("GRP") )
			{
				TreeNode t = tvwMain.SelectedNode;

				loadRules(System.Convert.ToInt32(t.Tag), this.mnuViewShowInGroups.Checked, this._sortcolumn);
			}
			else if ( e.Node.Name == "SEARCH" )
			{
				if ( _searchResults != null )
				{
					loadSearchRules(_searchResults, this.mnuViewShowInGroups.Checked, this._sortcolumn);
				}
			}
			EnableButtons(sender);
		}

		private void tvwMain_DoubleClick(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Null or empty labels are refused. A group's new name is saved at once, while a new label
		/// on the root or search node is only shown in the tree.
		/// </summary>
		private void tvwMain_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			if ( e.Label == null ) 
			{
				e.CancelEdit = true;
				return;
			}

			if ( e.Label.Length == 0 ) 
			{
				e.CancelEdit = true;
				return;
			}

			if ( tvwMain.SelectedNode.Name.StartsWith("GRP") )
			{
				RuleGroup rulegroup = new RuleGroup();
				rulegroup.LoadByPrimaryKey(System.Convert.ToInt32(tvwMain.SelectedNode.Tag));
				rulegroup.RuleGroupName = e.Label;
				rulegroup.Save();
			}
		}

		/// <summary>
		/// Saves pending changes without asking. FormClosing then sees save disabled and does not
		/// prompt again.
		/// </summary>
		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			if ( this.mnuFileSave.Enabled == true ) 
			{
				this.mnuFileSave_Click(sender,e);
			}
			Close();
		}

		/// <summary>
		/// Writes the orders kept in the controls. Each group gets SortOrder equal to its tree
		/// position plus 1. One counter numbers SortID across all groups in tree order: the
		/// selected group takes its list order and check states, and the other groups keep their
		/// stored SortID order. Example: a selected group with 3 rows gets 1 to 3, and a next group
		/// with 2 rules gets 4 and 5.
		/// </summary>
		private void mnuFileSave_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			sbStatus.Text = "Saving updates...";
			Application.DoEvents();

			Rules rules = null;
			long grpid=0;
			int counter=1;

			RuleGroup grp=null;
			for(int x=0;x<tvwMain.Nodes[0].Nodes.Count;x++)
			{
				// Update rule group order
				grpid = System.Convert.ToInt32(tvwMain.Nodes[0].Nodes[x].Tag);
				grp = new RuleGroup();
				grp.LoadByPrimaryKey(grpid);
				grp.SortOrder=x+1;
				grp.Save();

				// Find selected rule group so we can update sort order
				if (tvwMain.Nodes[0].Nodes[x] == tvwMain.SelectedNode)
				{
					long ruleid=0;
					ListViewItem lvi=null;
					for (int i=0;i<this.lstRules.Items.Count;i++)
					{
						lvi=lstRules.Items[i];
						ruleid = (long)lvi.Tag;
						rules = new Rules();
						rules.LoadByPrimaryKey(ruleid);
						rules.Active=lvi.Checked;
						rules.SortID=counter++;
						rules.Save();
					}
				}
				else
				{
					rules = new Rules();
					rules.Where.RuleGroupID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
					rules.Where.RuleGroupID.Value = grpid;
					rules.Query.AddOrderBy("SortID", MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

					// Query.Load reports false for an empty group, and no rules are renumbered
					// then.
					if (rules.Query.Load())
					{
						do 
						{
							rules.SortID=counter++;
							rules.Save();
						} while (rules.MoveNext());
					}
				}
			}

			// Check states shown in the search results are written back as well.
			if (_searchNode != null && tvwMain.SelectedNode == _searchNode)
			{
				// Only Active is written for search rows. SortID stays as the group loop set it.
				for (int i=0;i<this.lstRules.Items.Count;i++)
				{
					rules = new Rules();
					rules.LoadByPrimaryKey((long)lstRules.Items[i].Tag);
					rules.Active=lstRules.Items[i].Checked;
					rules.Save();
				}
			}

			updateRuleCounts();

			// The add-in refreshes its status, folder rules and quick-run list from the saved data
			// before the unsaved flag is cleared.
			_addin.updateRFStatus();
			_addin.updateFolderRules();
			_addin.InitQuickRunList();

			mnuFileSave.Enabled=false;
			btnSave.Enabled=false;

			setAutoStatus("Saving updates...done");
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The add-in re-reads its options only when the dialog was not cancelled.
		/// </summary>
		private void mnuToolsOptions_Click(object sender, System.EventArgs e)
		{
			DlgOptions dlg = new DlgOptions(_addin);
			dlg.ShowDialog();

			if ( dlg.Cancelled == false )
			{
				// Refresh options
				_addin.InitializeOptions();
			}
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			DlgAbout dlg = new DlgAbout(_addin);
			dlg.ShowDialog();
		}

		private void mnuHelpContents_Click(object sender, System.EventArgs e)
		{
			// Locates the help file the same way btnHelp_Click does.
			string s = Assembly.GetExecutingAssembly().CodeBase;
			FileInfo thisExe = new System.IO.FileInfo(s.Replace("file:///", string.Empty));
 			System.IO.DirectoryInfo ininstdir = thisExe.Directory;
			string installdir = ininstdir.FullName;

			if ( File.Exists(Path.Combine(installdir,"Auto-Mate.chm")) == true )
			{
				Help.ShowHelp(null, Path.Combine(installdir,"Auto-Mate.chm") );	
			}
			else
			{
				MessageBox.Show("Cannot find the help file. Please contact Quaroro Support","Auto-Mate: Warning", 
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void mnuHelpActivate_Click(object sender, System.EventArgs e)
		{
			DlgActivate dlg = new DlgActivate(_addin);
			dlg.ShowDialog();
		}

		/// <summary>
		/// On OK, this creates the search node the first time, selects it and renders the dialog's
		/// results. Selecting the node raises AfterSelect while _searchResults still holds the
		/// previous result (or null). The explicit loadSearchRules below then renders the new one.
		/// </summary>
		private void mnuEditFind_Click(object sender, System.EventArgs e)
		{
			DlgSearch dlg = new DlgSearch(_addin);
			dlg.ShowDialog();
			if (dlg.Cancelled == false)
			{
				sbStatus.Text="Searching...";
				Application.DoEvents();

				if (_searchNode == null)
				{
					_searchNode = new TreeNode();
					_searchNode.Name="SEARCH";
					_searchNode.Text="Search Results";
					_searchNode.Tag = 0;
					_searchNode.ImageIndex=6;
					_searchNode.SelectedImageIndex=6;
					tvwMain.Nodes.Add(_searchNode);
				}

				tvwMain.SelectedNode = _searchNode;
				_searchNode.EnsureVisible();
				_searchResults=dlg.SearchResults;

				loadSearchRules(_searchResults, this.mnuViewShowInGroups.Checked, this._sortcolumn);
				setAutoStatus("Searching...done");
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Runs the selected rules for real. It does nothing with no selection or while the add-in
		/// reports rules already executing. The RulesExecuting flag is set for the run and cleared
		/// in finally. A false return from Execute stops the remaining rules.
		/// </summary>
		private void mnuRunSelected_Click(object sender, System.EventArgs e)
		{
			if ( this.lstRules.SelectedItems.Count == 0 )
			{
				return;
			}

			if ( _addin.RulesExecuting )
			{
				return;
			}
			_addin.Logger.Debug("Running rules from Rule Manager...");

			_addin.RulesExecuting = true;

			RuleEngine ruleengine=null;

			// Pinned progress popup, shown again for each rule while the loop runs.
			PopupNotifier pop = new PopupNotifier();
			pop.AnimationDelay=1;
			pop.OpacityMax=.9;
			pop.ShowDelay=2000;
			pop.Image=_addin.imlPopup.Images[1];
			pop.BodyColor = Color.AliceBlue;
			pop.BorderColor = Color.Blue;
			pop.TitleColor = Color.Blue;
			pop.HeaderColor = Color.Blue;
			pop.TitleText = "Auto-Mate";
			pop.HoldPinned = true;
			pop.ContentText = "Rules running...";

			try
			{
				// Exec the rules
				ruleengine = new RuleEngine(_addin);

				int cnt=1;
				foreach(ListViewItem lvi in lstRules.SelectedItems)
				{
					long ruleid = (long)lvi.Tag;
					Rules rules = new Rules();
					rules.LoadByPrimaryKey(ruleid);

					pop.PopupQuick(0);
					// Lets the popup and the window repaint between rules, since the loop runs on
					// the UI thread.
					Application.DoEvents();

					cnt++;

					// A type 2 rule runs twice, with the inbox scan setting and then the
					// sent-items scan setting, and a failure in either pass stops the loop.
					if (rules.RuleType == 2)
					{
						// check inbox items
						ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
						if (ruleengine.Execute(rules,false) == false)
						{
							break;
						}

						// check sent items
						ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
						if (ruleengine.Execute(rules,false) == false)
						{
							break;
						}
					}
					else
					{
						// any other rule
						ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
						if (ruleengine.Execute(rules,false) == false)
						{
							break;
						}
					}
				}

				pop.HoldPinned = false;

				//Alert user of messages
				int alertcnt=1;
				// One popup per alert, each given its position number 1, 2, 3 and so on, so they
				// do not overlap.
				foreach (AlertItem alerts in ruleengine.AlertMessages)
				{
					pop = new PopupNotifier();
					pop.AnimationDelay=10;
					pop.OpacityMax=.9;
					pop.ShowDelay=5000;
					pop.Image=_addin.imlPopup.Images[0];
					pop.BodyColor = Color.AliceBlue;
					pop.BorderColor = Color.Blue;
					pop.TitleColor = Color.Blue;
					pop.HeaderColor = Color.Blue;
					pop.TitleText = alerts.RuleName;
					pop.ContentText = "Messages: "+alerts.MessageCount+"\r\n"+alerts.CustomMessage;
					pop.Popup(alertcnt);

					alertcnt++;
				}

				// Check for Alert Messages
				if ( _addin.AlertWin != null )
				{
					// The desktop alert window is shown only when it exists and holds alerts,
					// minimized or normal according to the options.
					if ( _addin.AlertWin.AlertCount > 0 )
					{
						if (_addin.Options.DeskTopAlertsMinimized)
						{
							_addin.AlertWin.WindowState = FormWindowState.Minimized;
						}
						else
						{
							_addin.AlertWin.WindowState = FormWindowState.Normal;
						}
						_addin.AlertWin.Show();
					}
				}
			}
			catch(Exception ex)
			{
				// Failures are logged rather than shown, and the finally block still clears
				// RulesExecuting.
				_addin.Logger.Error("ExecuteRules: "+ex.Message);
			}
			finally
			{
				// By this point pop may refer to the last alert popup rather than the progress
				// popup.
				pop.HoldPinned = false;
				_addin.RulesExecuting = false;
			}
		}

		/// <summary>
		/// Same test run as btnPreview_Click: the first selected rule is executed with true and
		/// DlgPreview shows the result.
		/// </summary>
		private void mnuRunTest_Click(object sender, System.EventArgs e)
		{
            ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				this.Cursor = Cursors.WaitCursor;

				long ruleid = (long)lvi.Tag;

				// Exec the rule against the source folder
				RuleEngine ruleengine = new RuleEngine(_addin);
				ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;

				// Obtain a Rules collection
				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);

				if (rules.RuleType == 2)
				{
					// check inbox items
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
					ruleengine.Execute(rules,true);

					// check sent items
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
					ruleengine.Execute(rules,true);
				}
				else
				{
					// any other rule
					ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
					ruleengine.Execute(rules,true);
				}

				// Launch the preview dialog box;
				DlgPreview dlg = new DlgPreview(_addin);
				dlg.MailItems = ruleengine.PreviewItems;
				dlg.RuleName = rules.RuleName;
				dlg.ShowDialog();
				dlg.Dispose();

				this.Cursor = Cursors.Default;
			}

		}

		private void mnuFileNewGroup_Click(object sender, System.EventArgs e)
		{
			btnNewGroup_Click(sender, e);
		}

		private void mnuFileNewRule_Click(object sender, System.EventArgs e)
		{
			btnNewRule_Click(sender, e);
		}

		/// <summary>
		/// Passes the selected rule ids as a comma-separated list. Example: Tags 4, 9 and 12 give
		/// "4,9,12", and no selection gives an empty string.
		/// </summary>
		private void mnuFilePrint_Click(object sender, System.EventArgs e)
		{
			string s="";
			foreach(ListViewItem lvi in this.lstRules.SelectedItems)
			{
				s=s+lvi.Tag.ToString()+",";
			}
			if (s.Length > 0)
			{
				s=s.Remove(s.Length-1);
			}
			DlgPrint dlg = new DlgPrint(false, s);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Differs from mnuFilePrint_Click only in the first DlgPrint argument.
		/// </summary>
		private void mnuFilePrintPreview_Click(object sender, System.EventArgs e)
		{
			string s="";
			foreach(ListViewItem lvi in this.lstRules.SelectedItems)
			{
				s=s+lvi.Tag.ToString()+",";
			}
			if (s.Length > 0)
			{
				s=s.Remove(s.Length-1);
			}
			DlgPrint dlg = new DlgPrint(true, s);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Refreshes the paste state each time the context menu opens, since the clipboard can
		/// change outside this window.
		/// </summary>
		private void mnuContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			updatePaste();
		}

		private void mnuContextCut_Click(object sender, EventArgs e)
		{
			mnuEditCut_Click(sender, e);
		}

		private void mnuContextCopy_Click(object sender, EventArgs e)
		{
			mnuEditCopy_Click(sender, e);
		}

		private void mnuContextPaste_Click(object sender, EventArgs e)
		{
			mnuEditPaste_Click(sender, e);
		}

		/// <summary>
		/// Puts the selected rule ids on the clipboard with the cut action. Nothing is removed now;
		/// the paste later moves the rules by changing their group.
		/// </summary>
		private void mnuEditCut_Click(object sender, EventArgs e)
		{
			ClipObject clipobj = new ClipObject();
			foreach(ListViewItem lvi in this.lstRules.SelectedItems)
			{
				clipobj.RuleList.Add((long)lvi.Tag);
			}
			clipobj.ClipType=ClipObject.ClipActionType.coCutAction;
			clipobj.CopyToClipboard();

			// A new clipboard batch restarts copy numbering at 1.
			_dupcount = 1;
			updatePaste();
			setAutoStatus("Item(s) copied to clipboard");
		}

		/// <summary>
		/// Same as cut but with the copy action, so the paste will duplicate the rules instead of
		/// moving them.
		/// </summary>
		private void mnuEditCopy_Click(object sender, EventArgs e)
		{
			ClipObject clipobj = new ClipObject();
			foreach(ListViewItem lvi in this.lstRules.SelectedItems)
			{
				clipobj.RuleList.Add((long)lvi.Tag);
			}
			clipobj.ClipType=ClipObject.ClipActionType.coCopyAction;
			clipobj.CopyToClipboard();

			_dupcount = 1;
			updatePaste();
			setAutoStatus("Item(s) copied to clipboard");
		}

		/// <summary>
		/// Reads a ClipObject stored under its type's full name and returns when none is present.
		/// The search node redirects to the default group, and any other non-group target ends the
		/// paste. Cut rules get the target group id. Copied rules are cloned into the group and
		/// renamed. The clipboard is left as it is, so the same batch can be pasted again.
		/// </summary>
		private void mnuEditPaste_Click(object sender, EventArgs e)
		{
			ClipObject clipobj = null;
			IDataObject iData = Clipboard.GetDataObject();
			string fmt = typeof(ClipObject).FullName;

			// Determine if the datatype is the right type.
			if(iData.GetDataPresent(fmt))
			{
				// Yes it is, so take the clip object
				clipobj = iData.GetData(fmt) as ClipObject;
			}
			if (clipobj == null)
			{
				return;
			}

			// Are we cutting or copying
			ClipObject.ClipActionType clipaction = clipobj.ClipType;
			// If focus is on search give focus back to selected group
			if (tvwMain.SelectedNode.Name == "SEARCH")
			{
				// Selecting _selnode raises AfterSelect, so the default group is shown before the
				// paste lands there.
				tvwMain.SelectedNode = _selnode;
			}
			if (tvwMain.SelectedNode.Name.StartsWith("GRP") == false)
			{
				return;
			}
			int grpid = System.Convert.ToInt32(tvwMain.SelectedNode.Tag);
			bool foldersChanged=false;

			foreach(object ruleid in clipobj.RuleList)
			{
				long rid = (long)ruleid;

				if ( clipaction == ClipObject.ClipActionType.coCutAction )
				{
					// Update the group id
					Rules rules = new Rules();
					rules.LoadByPrimaryKey(rid);
					rules.RuleGroupID=grpid;
					rules.Save();
				}
				else if ( clipaction == ClipObject.ClipActionType.coCopyAction )
				{
					// Copy the rule
					Rules rules = null;
					rules = new Rules();
					rules.LoadByPrimaryKey(rid);
					// After CloneCurrentRow comes Save. The next step looks up the highest RuleID
					// to find the row this produced, then sets its name.
					rules.CloneCurrentRow();
					// Example: pasting a copy of "Spam" twice gives "Spam copy (1)" and then "Spam
					// copy (2)", because only cut or copy resets the counter.
					string rulename = rules.RuleName + " copy ("+ _dupcount.ToString()+")";
					rules.RuleGroupID=grpid;
					// A pasted copy of type 6 sets the flag, so the add-in folder rules are
					// refreshed once after the loop.
					if (rules.RuleType == 6)
					{
						foldersChanged=true;
					}
					rules.Save();

					// Get new rule id and set new name
					rules = new Rules();
					rules.Query.Top=1;
					rules.Query.AddOrderBy("RuleID", MyGeneration.dOOdads.sqlite.WhereParameter.Dir.DESC);
					rules.LoadAll();

					long newruleid=0;

					if ( rules.RowCount > 0 )
					{
						newruleid = rules.RuleID;

						rules = new Rules();
						rules.LoadByPrimaryKey(newruleid);
						rules.RuleName = rulename;
						rules.Save();
					}

					_dupcount++;

				}
			}

			// The target group is reloaded to show the moved or copied rules.
			TreeNode t = tvwMain.SelectedNode;
			loadRules(System.Convert.ToInt32(t.Tag), this.mnuViewShowInGroups.Checked, this._sortcolumn);
			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;

			if (foldersChanged == true)
			{
				_addin.updateFolderRules();
			}
		}

		private void mnuMainEdit_Click(object sender, EventArgs e)
		{
			updatePaste();
		}

		/// <summary>
		/// Inserts a group named "New Group N" with SortOrder 0, which sorts it ahead of groups
		/// numbered from 1 by save. Util.MakeGroupActive makes it the default, so loadGroups
		/// selects it. If the tree is hidden, the Show Group Tree toggle brings it back.
		/// </summary>
		private void btnNewGroup_Click(object sender, EventArgs e)
		{
			RuleGroup rulegroup = new RuleGroup();
			rulegroup.AddNew();
			rulegroup.RuleGroupName = "New Group " + _groupcnt.ToString();
			_groupcnt++;
			rulegroup.SortOrder=0;
			rulegroup.Save();
			Util.MakeGroupActive((int)rulegroup.RuleGroupID);
			loadGroups();

			if (this.mnuViewGroups.Checked == false)
			{
				this.mnuViewGroups_Click(sender, e);
			}
		}

		/// <summary>
		/// The search node falls back to the default group. The root passes group id 0. The list
		/// reloads only when the dialog was not cancelled.
		/// </summary>
		private void btnNewRule_Click(object sender, EventArgs e)
		{
			// If focus is on search give focus back to selected group
			if (tvwMain.SelectedNode.Name == "SEARCH")
			{
				tvwMain.SelectedNode = _selnode;
			}
			int grpid = System.Convert.ToInt32(tvwMain.SelectedNode.Tag);
			DlgRuleProperties dlg = new DlgRuleProperties(_addin,grpid,0,false);
			dlg.ShowDialog();

			if ( dlg.Cancelled == false )
			{
				// Trigger the list view
				loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);
			}

			dlg.Dispose();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			mnuFileSave_Click(sender, e);
		}

		/// <summary>
		/// For several rows, all of them must have the same type text in column 1. Their ids are
		/// joined with commas and the trailing comma removed, then DlgBulkEdit opens. Example: ids
		/// 3, 7 and 8 give "3,7,8". The group reloads by the selected node's Tag when the dialog is
		/// confirmed. A single row goes to btnModify_Click.
		/// </summary>
		private void mnuEditProperties_Click(object sender, EventArgs e)
		{
			if ( lstRules.SelectedItems.Count > 1 )
			{
				// multi properties
				TreeNode t = tvwMain.SelectedNode;
				int grpid = System.Convert.ToInt32(t.Tag);

				string ruleids = string.Empty;
				int count=0;
				string grdrules = lstRules.SelectedItems[0].SubItems[1].Text;
				foreach (ListViewItem lvi in lstRules.SelectedItems)
				{
					if (lvi.SubItems[1].Text != grdrules)
					{
						count++;
					}
					ruleids = ruleids+lvi.Tag.ToString()+",";
				}
				if (count > 0)
				{
					MessageBox.Show("Cannot apply bulk property updates to different type rules. Please select only rules with the same type.","Auto-Mate: Warning", 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				ruleids=ruleids.Remove(ruleids.Length-1);

				DlgBulkEdit dlg = new DlgBulkEdit(_addin, ruleids);
				dlg.ShowDialog();

				if ( dlg.Cancelled == false )
				{
					// Trigger the list view
					loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);
				}

				dlg.Dispose();
			}
			else 
			{
				this.btnModify_Click(sender,e);
			}
		}

		private void mnuHelpWebsite_Click(object sender, EventArgs e)
		{
			// Opens the web page by starting a Process whose file name is the link, which the
			// shell hands to the default handler.
			System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = "http://www.quaroro.example";
			proc.Start();
		}

		/// <summary>
		/// Running every rule is left to the add-in, with no selection checks here.
		/// </summary>
		private void mnuRunAll_Click(object sender, EventArgs e)
		{
			_addin.Logger.Debug("Running rules from Rule Manager...");
			_addin.RunAllRules();
		}

		private void mnuToolsTemplates_Click(object sender, EventArgs e)
		{
			DlgTemplates2 dlg = new DlgTemplates2(DlgTemplates2.ReplyDialogType.FullMode, 0);
			dlg.ShowDialog();
		}

		private void mnuHelpKB_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = "http://www.quaroro.example/kb";
			proc.Start();
		}

		private void mnuHelpSupport_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = "http://www.quaroro.example/support";
			proc.Start();
		}

		/// <summary>
		/// The prompt shows only while its warning is not disabled, and choosing to disable stores
		/// that through Warning. When it is skipped, the check below reads Cancelled from the
		/// unshown dialog's initial state. If update.exe is found in the install folder it is
		/// started and this window is hidden.
		/// </summary>
		private void mnuHelpUpdates_Click(object sender, EventArgs e)
		{
			Warning warn = new Warning("WarnUpdatesOff");
			DlgCustomPrompt dlg = new DlgCustomPrompt();
			if (warn.IsDisabled() == false)
			{
				dlg.Topic = "Get updates for your software online.";
				dlg.Message = "Auto-Mate will check for updates online. If you choose to apply the updates, Outlook will be closed in order for the updates to succeed.\r\n\r\nOK to Proceed?";
				dlg.ShowDialog();

				if ( dlg.DisableWarning == true )
				{
					warn.Disable();
				}
			}

			if ( dlg.Cancelled == false )
			{
				string s = Assembly.GetExecutingAssembly().CodeBase;
				FileInfo thisExe = new System.IO.FileInfo(s.Replace("file:///", string.Empty));
 				System.IO.DirectoryInfo ininstdir = thisExe.Directory;
				string installdir = ininstdir.FullName;

                if (File.Exists(Path.Combine(installdir, "update.exe")) == true)
				{
					System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = Path.Combine(installdir, "update.exe");
					proc.Start();
					this.Visible=false;
				}
				else
				{
					MessageBox.Show("Cannot find the updater program. Please contact Quaroro Support","Auto-Mate: Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// The tree is rebuilt only when the wizard reports it was not cancelled.
		/// </summary>
		private void mnuToolsSetup_Click(object sender, EventArgs e)
		{
			DlgSetupWizard dlg = new DlgSetupWizard(_addin);
			dlg.ShowDialog();

			if ( dlg.Cancelled == false )
			{
				loadGroups();
			}

			dlg.Dispose();
		}

		private void mnuEditQuickRunEnable_Click(object sender, EventArgs e)
		{
			setQuickRun(true);
		}

		private void mnuEditQuickRunDisable_Click(object sender, EventArgs e)
		{
			setQuickRun(false);
		}

		private void mnuQuickRunEnable_Click(object sender, EventArgs e)
		{
			setQuickRun(true);
		}

		private void mnuQuickRunDisable_Click(object sender, EventArgs e)
		{
			setQuickRun(false);
		}

		/// <summary>
		/// Writes QuickRun for each selected rule to the database at once, then reloads the group
		/// from the selected node's Tag. At least one selected row is required. Only a first-row
		/// position above 0 is reselected after the reload.
		/// </summary>
		private void setQuickRun(bool value)
		{
			Cursor.Current = Cursors.WaitCursor;
			TreeNode t = tvwMain.SelectedNode;
			int grpid = System.Convert.ToInt32(t.Tag);

			// remember 1st row and set focus back when done
			int pos=0;
			ListViewItem lvi1 = lstRules.SelectedItems[0];
			if ( lvi1 != null )
			{
				pos = lvi1.Index;
			}

			foreach(ListViewItem lvi in this.lstRules.SelectedItems)
			{
				long ruleid = (long)lvi.Tag;

				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);
				rules.QuickRun=value;
				rules.Save();
			}

			loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;

			if (pos>0)
			{
				lstRules.Items[pos].Selected=true;
				lstRules.EnsureVisible(pos);
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// check for clipboard contents
		/// </summary>
		private void updatePaste()
		{
			// The three paste commands are enabled only when the clipboard holds data in the
			// ClipObject format, the same test mnuEditPaste_Click applies.
			IDataObject iData = Clipboard.GetDataObject();
			string fmt = typeof(ClipObject).FullName;

			// Determine if the datatype is the right type.
			if(iData.GetDataPresent(fmt))
			{
				mnuEditPaste.Enabled=true;
				mnuContextPaste.Enabled=true;
				btnPaste.Enabled=true;
			}
			else
			{
				mnuEditPaste.Enabled=false;
				mnuContextPaste.Enabled=false;
				btnPaste.Enabled=false;
			}
		}

		private void mnuToolsErrorLog_Click(object sender, EventArgs e)
		{
			DlgErrorLog dlg = new DlgErrorLog(_addin);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Swaps the current splitter distance with the stored one. Example: at 130 the first
		/// toggle moves it to 0 and stores 130, and the next toggle restores 130 and stores 0.
		/// </summary>
		private void mnuViewGroups_Click(object sender, System.EventArgs e)
		{
			mnuViewGroups.Checked = !mnuViewGroups.Checked;
			int dist = scRuleManager.SplitterDistance;
			scRuleManager.SplitterDistance = _lastSplitterDistance;
			_lastSplitterDistance = dist;
		}

		/// <summary>
		/// The selected node's Tag is unboxed directly as an int and the list reloaded, but only
		/// when the dialog reports it ran correctly.
		/// </summary>
		private void mnuToolsSyncFolders_Click(object sender, EventArgs e)
		{
			DlgSyncFolders dlg = new DlgSyncFolders(_addin);
			dlg.ShowDialog();
			if (dlg.CorrectExecuted == true)
			{
				// reload rules
				TreeNode t = this.tvwMain.SelectedNode;
				this.loadRules((int)t.Tag,this.mnuViewShowInGroups.Checked,this._sortcolumn);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Copies the database file from the add-in install folder into the chosen folder,
		/// overwriting any file of that name. The copy runs whenever SelectedPath is non-empty
		/// after the dialog closes.
		/// </summary>
		private void mnuFileBackup_Click(object sender, EventArgs e)
		{
			folderDialog.ShowDialog();
			if (folderDialog.SelectedPath.Length > 0)
			{
				// copy db3 to selected path
				File.Copy(Path.Combine(_addin.InstallDir,"auto-mate.db3"), Path.Combine(folderDialog.SelectedPath,"auto-mate.db3"),true);
				MessageBox.Show("Rules saved", "Auto-Mate: Information", 
					MessageBoxButtons.OK, MessageBoxIcon.Information); 
			}
		}

		/// <summary>
		/// The tree is rebuilt after a restore that was not cancelled.
		/// </summary>
		private void mnuFileRestore_Click(object sender, EventArgs e)
		{
			DlgRestore dlg = new DlgRestore(_addin);
			dlg.ShowDialog();
			if ( dlg.Cancelled == false )
			{
				loadGroups();
			}

			dlg.Dispose();
		}

		/// <summary>
		/// The Delete key deletes only group nodes, through the usual confirmation.
		/// </summary>
		private void tvwMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Delete)
			{
				TreeNode grp = tvwMain.SelectedNode;   
				if (grp != null)
				{
					if (grp.Name.StartsWith("GRP"))
					{
						this.mnuTreeDelete_Click(sender, e);
					}
				}
			}
		}

		private void mnuEditCheckAll_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=true;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		private void mnuEditCheckNone_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem item in lstRules.Items)
			{
				item.Checked=false;
			}

			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// Starts in-place editing of the node. tvwMain_AfterLabelEdit stores the name for group
		/// nodes.
		/// </summary>
		private void mnuTreeRename_Click(object sender, EventArgs e)
		{
			TreeNode node = tvwMain.SelectedNode;
			if (node != null)
			{
				node.BeginEdit();
			}
		}

		private void mnuRename_Click(object sender, EventArgs e)
		{
 			ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				// edit in place
				lvi.BeginEdit();
			}
		}

		/// <summary>
		/// With no rows selected, rename goes to the tree node, otherwise to the first selected
		/// row.
		/// </summary>
		private void mnuEditRename_Click(object sender, EventArgs e)
		{
			if ( lstRules.SelectedItems.Count == 0 )
			{
				mnuTreeRename_Click(sender, e);
				return;
			}

			mnuRename_Click(sender, e);
		}

		private void mnuTreeDefault_Click(object sender, EventArgs e)
		{
			mnuEditDefault_Click(sender, e);
		}

		/// <summary>
		/// Flags only the selected group node as Selected and clears the flag on the others, while
		/// also storing each group's SortOrder from its tree position. With the root or search node
		/// selected, no group keeps the flag. loadGroups then shows the new default in bold.
		/// </summary>
		private void mnuEditDefault_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			sbStatus.Text = "Setting default group...";
			Application.DoEvents();

			long grpid=0;
			RuleGroup grp=null;
			for(int x=0;x<tvwMain.Nodes[0].Nodes.Count;x++)
			{
				// Update rule group order
				grpid = System.Convert.ToInt32(tvwMain.Nodes[0].Nodes[x].Tag);
				grp = new RuleGroup();
				grp.LoadByPrimaryKey(grpid);
				if (tvwMain.Nodes[0].Nodes[x].IsSelected == true)
					grp.Selected=true;
				else grp.Selected=false;
				grp.SortOrder=x+1;
				grp.Save();
			}

			loadGroups();

			setAutoStatus("Setting default group...done");
			Cursor.Current = Cursors.Default;
		}

		private void tvwMain_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Allows move drops on the tree for any incoming data.
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Clears the hover node and repaints, erasing the marker drawn straight onto the tree.
		/// </summary>
		private void tvwMain_DragLeave(object sender, EventArgs e)
		{
			if( _hoverNode != null)
			{    
				_hoverNode=null;
			}
			tvwMain.Invalidate();
		}

		/// <summary>
		/// While moving, the default drag cursors are turned off and the tree shows the normal
		/// arrow.
		/// </summary>
		private void tvwMain_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			if(e.Effect == DragDropEffects.Move)
			{
				e.UseDefaultCursors = false;
				tvwMain.Cursor = Cursors.Default;
			}
			else
				e.UseDefaultCursors = true;
		}

		/// <summary>
		/// Rows dragged from the list go to tvwMain_DragOverListItem for highlighting. For group
		/// drags, a red line with arrowheads is drawn through CreateGraphics: below the last group
		/// when nothing is under the pointer, or above the hovered group, matching where DragDrop
		/// inserts. Non-group nodes return early.
		/// </summary>
		private void tvwMain_DragOver(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent(typeof(DragAndDropListView.DragItemData).ToString()) == true )
			{
				tvwMain_DragOverListItem(sender,e);
				return;
			}

			// Drag node
			if(tvwMain.Nodes.Count > 0)
			{
				Point pt = tvwMain.PointToClient(new Point(e.X, e.Y));
				TreeNode n = tvwMain.GetNodeAt(pt);

				checkForTreeScroll(pt);

				Graphics g = tvwMain.CreateGraphics();

				// get the node underneath the mouse:
				if(n == null)
				{
					// must be under the nodes, so set it to the last one
					e.Effect = DragDropEffects.Move;

					if(_hoverNode != null)
					{    
						_hoverNode=null;
						tvwMain.Invalidate();
					}

					// Needs at least one group. Example: with 3 groups this is _root.Nodes[2].
					n = _root.Nodes[_root.Nodes.Count-1];
					g.DrawLine(new Pen(Color.Red, 2), 
						new Point(n.Bounds.X, n.Bounds.Y + n.Bounds.Height),
						new Point(n.Bounds.X + tvwMain.Bounds.Width, n.Bounds.Y + n.Bounds.Height));
					Brush b = new SolidBrush(Color.Red);
					g.FillPolygon(b, new Point[] {
						new Point(n.Bounds.X, n.Bounds.Y + n.Bounds.Height - 5),
						new Point(n.Bounds.X + 5, n.Bounds.Y + n.Bounds.Height),
						new Point(n.Bounds.X, n.Bounds.Y + n.Bounds.Height + 5)});
					b = new SolidBrush(Color.Red);
					g.FillPolygon(b, new Point[] {
						new Point(tvwMain.Bounds.Width - 4, n.Bounds.Y + n.Bounds.Height - 5),
						new Point(tvwMain.Bounds.Width - 9, n.Bounds.Y + n.Bounds.Height),
						new Point(tvwMain.Bounds.Width - 4, n.Bounds.Y + n.Bounds.Height + 5)});
					return;
				}

				// only allow drag and drop on groups
				if (n.Name.StartsWith("GRP") == false)
					return;

				// Repaints when the hovered group changes or none was set, to remove the previous
				// marker.
				if(_hoverNode != null && _hoverNode != n || _hoverNode== null)
				{
					tvwMain.Invalidate();
				}
     
				_hoverNode = n;
				g.DrawLine(new Pen(Color.Red, 2), new Point(n.Bounds.X, n.Bounds.Y), new Point(n.Bounds.X + tvwMain.Bounds.Width, n.Bounds.Y));
				Brush b1 = new SolidBrush(Color.Red);
				g.FillPolygon(b1, new Point[] {
					new Point(n.Bounds.X, n.Bounds.Y -5),
					new Point(n.Bounds.X + 5, n.Bounds.Y),
					new Point(n.Bounds.X, n.Bounds.Y + 5)});
				b1 = new SolidBrush(Color.Red);
				g.FillPolygon(b1, new Point[] {
					new Point(tvwMain.Bounds.Width-4, n.Bounds.Y -5),
					new Point(tvwMain.Bounds.Width-9, n.Bounds.Y),
					new Point(tvwMain.Bounds.Width-4, n.Bounds.Y + 5)});
			}
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Marks the group under the pointer with the system highlight colours and resets the
		/// previous one to white on black, so only one group looks highlighted.
		/// </summary>
		private void tvwMain_DragOverListItem(object sender, DragEventArgs e)
		{
			Point pt = tvwMain.PointToClient(new Point(e.X, e.Y));

			checkForTreeScroll(pt);

			TreeNode n = tvwMain.GetNodeAt(pt);
			if (n != null)
			{
				if (n.Name.StartsWith("GRP") == true)
				{
					if(_hoverNode == null)
					{
						n.BackColor = SystemPens.Highlight.Color;
						n.ForeColor = SystemPens.HighlightText.Color;
						_hoverNode = n;
					}
					else if(_hoverNode != n)
					{
						_hoverNode.BackColor = Color.White;
						_hoverNode.ForeColor = Color.Black;
						n.BackColor = SystemPens.Highlight.Color;
						n.ForeColor = SystemPens.HighlightText.Color;
						_hoverNode = n;
					}
				}
			}
		}

		/// <summary>
		/// distTop is the distance from the bottom edge. Example with height 200: y 150 gives 50,
		/// so the next node is scrolled into view. y 50 gives 150, so the previous node is scrolled
		/// into view. y 100 matches neither case.
		/// </summary>
		private void checkForTreeScroll(Point pt)
		{
			int distTop = tvwMain.Height - pt.Y;
			if (distTop < (tvwMain.Height/2) && distTop > 0)
			{
				TreeNode tmpNode = tvwMain.GetNodeAt(pt.X, pt.Y);
				if (tmpNode != null)
				{
					if (tmpNode.NextVisibleNode != null)
					{
						tmpNode.NextVisibleNode.EnsureVisible();
					}
				}
			}
			if (distTop > (tvwMain.Height/2) && distTop < tvwMain.Height)
			{
				TreeNode tmpNode = tvwMain.GetNodeAt(pt.X, pt.Y);
				if (tmpNode != null && tmpNode.PrevVisibleNode != null)
				{
					tmpNode.PrevVisibleNode.EnsureVisible();
				}
			}
		}

		private void tvwMain_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Starts the drag with the TreeNode itself as data, which DragDrop reads back under
			// the "System.Windows.Forms.TreeNode" format.
			DoDragDrop(e.Item, DragDropEffects.Move);
		}

		/// <summary>
		/// Dropping rows onto a group node saves the group id of every dragged rule at once, clears
		/// the highlight and selects the group, which loads it. Dropping a group node inserts a
		/// clone before the node under the pointer, or at the end, removes the original and marks
		/// unsaved, since group order is stored only by save.
		/// </summary>
		private void tvwMain_DragDrop(object sender, DragEventArgs e)
		{
			Point pt;
			TreeNode n;

			// Dragging rules to group
			if (e.Data.GetDataPresent(typeof(DragAndDropListView.DragItemData).ToString(),false) == true)
			{
				// Dragging rules
				pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
				n = ((TreeView)sender).GetNodeAt(pt);
				DragAndDropListView.DragItemData objData;

				objData = (DragAndDropListView.DragItemData)e.Data.GetData(typeof(DragAndDropListView.DragItemData).ToString());

				// update the rules with the new group
				bool validTarget = (n != null && n.Name.StartsWith("GRP"));
				// Runs only for a group target and walks the dragged items from last to first.
				for (int i=objData.DragItems.Count-1;validTarget && i>=0;i--)
				{
					ListViewItem item = (ListViewItem)objData.DragItems[i];
					int ruleid=System.Convert.ToInt32(item.Tag);

					Rules rule = new Rules();
					rule.LoadByPrimaryKey(ruleid);
					rule.RuleGroupID=System.Convert.ToInt32(n.Tag);
					rule.Save();
				}

				if (_hoverNode != null)
				{
					_hoverNode.BackColor = Color.White;
					_hoverNode.ForeColor = Color.Black;
				}
				if( _hoverNode != null)
				{    
					_hoverNode=null;
				}
				tvwMain.Invalidate();

				if (validTarget)
				{
					tvwMain.SelectedNode = n;
				}
			}
			else if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode",false) == true)
			{
				// Dragging Groups
				pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
				n = ((TreeView)sender).GetNodeAt(pt);
				TreeNode NewNode;
				TreeNode DropNode;

				// insert a clone of the dragged node
				DropNode = (TreeNode) (e.Data.GetData("System.Windows.Forms.TreeNode"));
				NewNode = (TreeNode) DropNode.Clone();

				if (n == null)
				{
					// insert at the bottom
					_root.Nodes.Add(NewNode);
				}
				else
				{
					_root.Nodes.Insert(n.Index, NewNode);
				}
				DropNode.Remove();

				if( _hoverNode != null)
				{    
					_hoverNode=null;
				}
				tvwMain.Invalidate();

				tvwMain.SelectedNode = NewNode;

				mnuFileSave.Enabled=true;
				btnSave.Enabled=true;
			}
		}

		/// <summary>
		/// Reordering rows by drag changes only the display order, which save writes as SortID.
		/// </summary>
		private void lstRules_DragDrop(object sender, DragEventArgs e)
		{
			mnuFileSave.Enabled=true;
			btnSave.Enabled=true;
		}

		/// <summary>
		/// Opens statistics for the rule in the first selected row.
		/// </summary>
		private void mnuRunStatistics_Click(object sender, EventArgs e)
		{
			ListViewItem lvi = lstRules.SelectedItems[0];
			if ( lvi != null )
			{
				long ruleid = (long)lvi.Tag;

				// Obtain a Rules collection
				Rules rules = new Rules();
				rules.LoadByPrimaryKey(ruleid);

				DlgStats dlg = new DlgStats(rules);
				dlg.ShowDialog();
				dlg.Dispose();
			}
		}

		/// <summary>
		/// Bulk-edits every row shown, not just the selection. It needs at least one row and the
		/// same type text in column 1 on every row. Example: rows with ids 3, 7 and 8 give "3,7,8".
		/// The group reloads by the selected node's Tag after a confirmed edit.
		/// </summary>
		private void mnuTreeBulkEdit_Click(object sender, EventArgs e)
		{
			// Can only do bulk edit in all rules in group have the same type
			// This ensures similar options apply to all rules in group

			TreeNode t = tvwMain.SelectedNode;
			int grpid = System.Convert.ToInt32(t.Tag);

			if (lstRules.Items.Count == 0)
			{
				return;
			}

			string ruleids = string.Empty;
			int count=0;
			string grdrules = lstRules.Items[0].SubItems[1].Text;
			foreach (ListViewItem lvi in lstRules.Items)
			{
				if (lvi.SubItems[1].Text != grdrules)
				{
					count++;
				}
				ruleids = ruleids+lvi.Tag.ToString()+",";
			}
			if (count > 0)
			{
				MessageBox.Show("Cannot apply bulk property updates to different type rules. All rules in this group must be of the same type.","Auto-Mate: Warning", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			ruleids=ruleids.Remove(ruleids.Length-1);
			DlgBulkEdit dlg = new DlgBulkEdit(_addin, ruleids);
			dlg.ShowDialog();

			if ( dlg.Cancelled == false )
			{
				// Trigger the list view
				loadRules(grpid, this.mnuViewShowInGroups.Checked, _sortcolumn);
			}

			dlg.Dispose();
		}

		/// <summary>
		/// Flips grouping, then re-renders the group or the search results. With the root selected,
		/// the list is left as it was.
		/// </summary>
		private void mnuViewShowInGroups_Click(object sender, EventArgs e)
		{
			mnuViewShowInGroups.Checked = ! mnuViewShowInGroups.Checked;

			TreeNode t = tvwMain.SelectedNode;

			if ( t.Name.StartsWith("GRP") )
			{
				loadRules(System.Convert.ToInt32(t.Tag),this.mnuViewShowInGroups.Checked,this._sortcolumn);
			}
			else if ( t.Name == "SEARCH" )
			{
				if ( _searchResults != null )
				{	
					loadSearchRules(_searchResults,this.mnuViewShowInGroups.Checked,this._sortcolumn);
				}
			}
		}

		private void mnuViewRefresh_Click(object sender, EventArgs e)
		{
			// Reloads by the selected node's Tag. The root and search nodes carry 0, so for them
			// the rules with group id 0 are loaded.
			TreeNode t = tvwMain.SelectedNode;
			loadRules(System.Convert.ToInt32(t.Tag),this.mnuViewShowInGroups.Checked,this._sortcolumn);			
		}

	}
}
