/*
 * Edits stored reply templates and lets a caller pick one. The constructor opens a data context.
 * Load fills the Outlook account list and the template combo. Changing the combo selection loads
 * that template's bodies, subject, account, omit flag and attachment paths into the controls. Save
 * writes the controls back, replaces the template's attachment rows and reloads the list. Select,
 * Clear Selection and Close only hide the form, so the caller reads TemplateId and Cancelled
 * afterwards. _state records whether the controls hold a new, unsaved template or an existing one.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMate.Properties;
using DataModel;
using DevComponents.DotNetBar;
using Outlook = Microsoft.Office.Interop.Outlook;

#endregion

namespace AutoMate
{
	public class DlgTemplates : OfficeForm
	{
		/// <summary>
		/// Update means _template is a row already tracked by _context; New means cbbNew_Click
		/// created it and Save must add it.
		/// </summary>
		private enum MessageState
		{
			Update = 0,
			New = 1,
		}

		/// <summary>
		/// FullMode hides Select and Clear Selection for plain editing; SelectionMode lets the
		/// caller pick a template.
		/// </summary>
		public enum ReplyDialogType
		{
			FullMode,
			SelectionMode,
		}

		private Template _template;
		/// <summary>
		/// _firstload skips the unsaved-changes prompt on the first combo selection. In FullMode
		/// that selection happens during Load while _state is already New.
		/// </summary>
		private bool _cancelled, _firstload;
		/// <summary>
		/// Serves as both input and output: it is the template to preselect and the id handed back
		/// through TemplateId. Zero means no template.
		/// </summary>
		private int _templateid;
		private string _templatename;
		private MessageState _state = MessageState.Update;
		private readonly ImageList _smallImageList = new ImageList();
		private IconListManager _iconListManager;
		private Timer _statustimer;
		private ReplyDialogType _type;
		private AddinModule _addin;
		/// <summary>
		/// A single context serves the form's whole lifetime. _template is tracked by it, so edits
		/// reach the store through SaveChanges.
		/// </summary>
		private Entities _context;

		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton cbbNew;
		private ToolStripButton cbbSave;
		private ToolStripButton cbbDelete;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton cbbSelect;
		private ToolStripButton cbbClose;
		private CheckBox chkOmitOriginal;
		private Label label1;
		private ImageList imageList;
		private Button btnAttach;
		private ListView lstFiles;
		private ContextMenuStrip mnuAttachments;
		private ToolStripMenuItem mnuAttachmentsOpen;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuAttachmentsDelete;
		private Panel panel3;
		private System.Windows.Forms.TabControl tabControl;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TextBox txtBody;
		private TextBox txtSubject;
		private Label label2;
		private ComboBox cmbTemplateName;
		private Pavonis.Html.Editor.HtmlEditorControl htmlEditor;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel lblStatus;
		private RestoreState.RealPosition positions;
		private ToolStripButton cbbDeselect;
		private ComboBox cmbAccount;
		private Label label3;
		private LinkLabel lnkMergeFields;

		public DlgTemplates()
		{
			InitializeComponent();

			_smallImageList.ColorDepth = ColorDepth.Depth32Bit;
			_smallImageList.ImageSize = new System.Drawing.Size(16, 16);
			_iconListManager = new IconListManager(_smallImageList, IconReader.IconSize.Small);

			lstFiles.SmallImageList = _smallImageList;

			_firstload = true;
			_addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
			// The context is built from the add-in's CS value and disposed in
			// DlgTemplates_FormClosing.
			_context = Entities.Create(_addin.CS);
		}

		public DlgTemplates(ReplyDialogType type, int templateid) : this()
		{
			_type = type;
			_templateid = templateid;

			// FullMode starts on a blank new template. loadTemplates later replaces it with the
			// first entry when _templateid is 0, or with the matching entry otherwise.
			if (_type == ReplyDialogType.FullMode)
			{
				cbbSelect.Visible = false;
				cbbDeselect.Visible = false;
				cbbNew_Click(null, null);
			}
			else
				if (templateid > 0) cbbDeselect.Enabled = true;
				else cbbDeselect.Enabled = false;
		}

		#region Control Events
		private void DlgTemplates_Load(object sender, EventArgs e)
		{
			// The timer must exist before setAutoStatus runs. Accounts are filled with no
			// selection first; selecting a template refills them with its stored account.
			_statustimer = new Timer();
			_statustimer.Tick += ServiceStatusTimer;
			loadAccounts("");
			lblStatus.Text = "Loading templates...";
			loadTemplates();
			setAutoStatus("Loading templates......done");
		}

		private void DlgTemplates_FormClosing(object sender, FormClosingEventArgs e)
		{
			_context.Dispose();
		}

		/// <summary>
		/// Shows the message and starts the timer; ServiceStatusTimer stops it after 3000 ms and
		/// clears the label, so it fires once per call.
		/// </summary>
		private void setAutoStatus(string message)
		{
			lblStatus.Text = message;
			_statustimer.Interval = 3 * 1000;
			_statustimer.Enabled = true;
		}

		private void ServiceStatusTimer(object sender, EventArgs e)
		{
			_statustimer.Enabled = false;
			lblStatus.Text = "";
		}

		/// <summary>
		/// Hides instead of closing, so the caller can still read Cancelled and TemplateId.
		/// </summary>
		private void cbbClose_Click(object sender, EventArgs e)
		{
			_cancelled = true;
			this.Visible = false;
		}

		/// <summary>
		/// Replaces _template with a new entity that the context does not track yet. Delete and
		/// Select are disabled because nothing is saved.
		/// </summary>
		private void cbbNew_Click(object sender, System.EventArgs e)
		{
			_template = new Template();

			_template.HtmlBody = "";
			_template.TextBody = "";
			_template.Subject = "";
			cmbTemplateName.Text = "";
			txtSubject.Text = "";
			htmlEditor.BodyHtml = "";
			txtBody.Text = "";
			lstFiles.Items.Clear();

			cbbDelete.Enabled = false;
			cbbSelect.Enabled = false;

			_state = MessageState.New;
		}

		private void cbbSave_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			lblStatus.Text = "Saving template...";

			// An empty name stops Save before any write.
			if (cmbTemplateName.Text.Length == 0)
			{
				MessageBoxEx.Show("Please supply a Template Name before saving.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The name lookup runs only in New state; in Update state the name is written without
			// a lookup.
			if (_state == MessageState.New)
			{
				// Verify name uniqueness

				if (_context.Templates.Any(t => t.TemplateName == cmbTemplateName.Text))
				{
					MessageBoxEx.Show("A reply template with this name already exists.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			_template.TemplateName = cmbTemplateName.Text;
			_template.HtmlBody = htmlEditor.BodyHtml;
			_template.TextBody = txtBody.Text;
			_template.Subject = txtSubject.Text;
			_template.OmitOriginal = chkOmitOriginal.Checked;
			// Choosing the blank first account entry stores an empty string.
			_template.SendAccount = (string)cmbAccount.SelectedItem;

			if (_state == MessageState.New)
			{
				_context.Templates.Add(_template);
			}

			// Saving first gives a new template its TemplateID before the attachment rows below
			// reference it.
			_context.SaveChanges();

			// Save attachments

			_templateid = _template.TemplateID;

			// Remove old attachments

			var attachments = _context.TmplAttachments.Where(t => t.TemplateID == _template.TemplateID);
			// All stored rows for the template are deleted and recreated from lstFiles, so the
			// list is the only source. For example, 2 stored rows and 3 listed files end as 3 new
			// rows.
			if (attachments .Count() > 0)
			{
				foreach (TmplAttachment attachment in attachments)
				{
					_context.TmplAttachments.Remove(attachment);
				}
				
				_context.SaveChanges();
			}

			// Add new attachemnts

			foreach (ListViewItem item in lstFiles.Items)
			{
				// The item's Tag holds the full path; its text shows only the file name.
				TmplAttachment attachment = new TmplAttachment();

				attachment.TemplateID = _template.TemplateID;
				attachment.FilePath = (string)item.Tag;

				_context.TmplAttachments.Add(attachment);
				_context.SaveChanges();
			}

			// Update controls

			_state = MessageState.Update;
			// After saving, loadTemplates reselects this template through _templateid.
			cbbSelect.Enabled = true;
			cbbDelete.Enabled = true;

			// Rebuild list

			loadTemplates();

			setAutoStatus("Saving template......done");
			Cursor.Current = Cursors.Default;
		}

		private void cbbDelete_Click(object sender, System.EventArgs e)
		{
			// Only saved templates can be deleted; a New one has no row.
			if (_state == MessageState.Update)
			{
				if (MessageBoxEx.Show("Are you sure you wish to delete the selected template?",
					"Auto-Mate: Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					lblStatus.Text = "Deleting template...";
					_context.Templates.Remove(_template);
					_context.SaveChanges();
					// With the id reset, loadTemplates shows the first entry in FullMode or starts
					// a new template in SelectionMode.
					_templateid = 0;
					loadTemplates();
					setAutoStatus("Deleting template...done");
				}
			}
		}

		/// <summary>
		/// Returns whatever _templateid holds, set by the last combo selection or save.
		/// </summary>
		private void cbbSelect_Click(object sender, System.EventArgs e)
		{
			_cancelled = false;
			this.Visible = false;
		}

		/// <summary>
		/// Returns id 0 with Cancelled false, which lets the caller tell this apart from Close.
		/// </summary>
		private void cbbDeselect_Click(object sender, EventArgs e)
		{
			_templateid = 0;
			_cancelled = false;
			this.Visible = false;
		}
		#endregion

		#region Public Properties
		public int TemplateId
		{
			get { return _templateid; }
			set { _templateid = value; }
		}

		/// <summary>
		/// Set only when a template is loaded from the combo, not by Save.
		/// </summary>
		public string TemplateName => _templatename;

		public bool Cancelled
		{
			get { return _cancelled; }
			set { _cancelled = value; }
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Rebuilds the combo from TemplateType 0 templates sorted by name, then picks what to
		/// show. For example, _templateid 7 selects that entry; 0 in FullMode selects the first; 0
		/// in SelectionMode, or an empty list, starts a new template.
		/// </summary>
		private void loadTemplates()
		{
			Cursor.Current = Cursors.WaitCursor;

			cmbTemplateName.Items.Clear();
			try
			{
				var templates = _context.Templates.OrderBy(t => t.TemplateName);

				if (templates.Count() > 0)
				{
					// Add templates for type = 0 reply templates

					foreach (Template t in templates)
						if (t.TemplateType == 0)
							cmbTemplateName.Items.Add(new CBWrapper(t.TemplateName, t.TemplateID));
				}

				if (cmbTemplateName.Items.Count > 0)
				{
					// Load existing template

					if (_templateid != 0)
					{
						CBWrapper.SelectDropdownItem(cmbTemplateName, _templateid);
					}
					else if (_type == ReplyDialogType.FullMode)
					{
						cmbTemplateName.SelectedIndex = 0;
					}
					else
						cbbNew_Click(null, null);
				}
				else if (cmbTemplateName.Items.Count == 0)
				{
					// Fire new template

					cbbNew_Click(null, null);
				}
			}
			catch (Exception ex)
			{
				// Any failure is raised again as a plain Exception with the original message;
				// finally restores the cursor either way.
				throw new Exception(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The picker opens in the Personal folder. The file only joins the list; it is stored on
		/// the next Save.
		/// </summary>
		private void btnAttach_Click(object sender, System.EventArgs e)
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			var dlg = new OpenFileDialog
			{
				FileName = "*.*", DefaultExt = "", Filter = "All Files|*.*", InitialDirectory = folder, Title = "Attach File"
			};
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// AddFileIcon adds the file's icon to _smallImageList, which lstFiles uses, and
				// returns the index given to the item.
				ListViewItem item = new ListViewItem(Path.GetFileName(dlg.FileName), _iconListManager.AddFileIcon(dlg.FileName));

				item.Tag = dlg.FileName;

				lstFiles.Items.Add(item);
			}
		}

		private void lstFiles_DoubleClick(object sender, System.EventArgs e)
		{
			mnuAttachmentsOpen_Click(sender, e);
		}

		/// <summary>
		/// Starts the stored path with the shell's associated program. MultiSelect is off, so at
		/// most one item is selected.
		/// </summary>
		private void mnuAttachmentsOpen_Click(object sender, System.EventArgs e)
		{
			if (lstFiles.SelectedItems.Count == 0) return;

			string file = (string)lstFiles.SelectedItems[0].Tag;

			Process objproc = new Process();
			objproc.StartInfo.FileName = file;
			objproc.Start();
		}

		/// <summary>
		/// Removes the item from the list only; its row goes on the next Save.
		/// </summary>
		private void mnuAttachmentsDelete_Click(object sender, System.EventArgs e)
		{
			if (lstFiles.SelectedItems.Count == 0) return;

			lstFiles.SelectedItems[0].Remove();
		}

		/// <summary>
		/// The id is read before the prompt. Answering No leaves the controls on the unsaved new
		/// template.
		/// </summary>
		private void cmbTemplateName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_templateid = CBWrapper.GetSelectedValue(cmbTemplateName);
			if (_state == MessageState.New && _firstload == false)
				if (MessageBoxEx.Show("Your new template has not been saved\n\nContinue and loose changes?",
					"Auto-Mate: Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.No) return;

			// Loads the entity with the selected id; its fields then fill the controls.
			_template = _context.Templates.SingleOrDefault(t => t.TemplateID == _templateid);

			htmlEditor.BodyHtml = _template.HtmlBody;
			txtBody.Text = _template.TextBody;
			txtSubject.Text = _template.Subject;
			// Refills the account list and selects the template's stored send account.
			loadAccounts(_template.SendAccount);
			chkOmitOriginal.Checked = _template.OmitOriginal;

			_templatename = cmbTemplateName.Text;

			cbbSelect.Enabled = true;

			// Attachments

			lstFiles.Items.Clear();

			// Rebuilds the attachment list from the stored paths.
			var attachments = from t in _context.TmplAttachments where t.TemplateID == _template.TemplateID select t;
			if (attachments.Count() > 0)
				foreach (TmplAttachment attachment in attachments)
				{
					ListViewItem item = new ListViewItem(Path.GetFileName(attachment.FilePath), _iconListManager.AddFileIcon(attachment.FilePath));

					item.Tag = attachment.FilePath;

					lstFiles.Items.Add(item);
				}

			// Update controls

			_state = MessageState.Update;
			cbbDelete.Enabled = true;
			// From now on, switching away from an unsaved new template prompts.
			_firstload = false;
		}

		/// <summary>
		/// The empty first entry means no specific account. Every Outlook MAPI account except
		/// olOtherAccount is listed by display name. Exceptions are swallowed, leaving the combo as
		/// far as it was filled.
		/// </summary>
		private void loadAccounts(string accountname)
		{
			try
			{
				AddinModule addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
				// Add account entries

				cmbAccount.Items.Clear();
				cmbAccount.Items.Add("");

				foreach (Outlook.Account account in addin.OutlookApp.GetNamespace("MAPI").Accounts)
				{
					if (account.AccountType != Outlook.OlAccountType.olOtherAccount)
						cmbAccount.Items.Add(account.DisplayName);
				}

				// The count is at least 1 here because of the empty entry.
				if (cmbAccount.Items.Count > 0)
				{
					cmbAccount.SelectedItem = accountname;
				}
			}
			catch (Exception)
			{
			}
		}

		private void lnkMergeFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shown modally and disposed when closed.
			using (DlgMergeFields dlg = new DlgMergeFields())
			{
				dlg.ShowDialog();
			}
		}

		#endregion

		#region AADM  Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created components, such as the image list and context menu.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTemplates));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.cbbNew = new System.Windows.Forms.ToolStripButton();
			this.cbbSave = new System.Windows.Forms.ToolStripButton();
			this.cbbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cbbSelect = new System.Windows.Forms.ToolStripButton();
			this.cbbDeselect = new System.Windows.Forms.ToolStripButton();
			this.cbbClose = new System.Windows.Forms.ToolStripButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnAttach = new System.Windows.Forms.Button();
			this.lstFiles = new System.Windows.Forms.ListView();
			this.mnuAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuAttachmentsOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuAttachmentsDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.chkOmitOriginal = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.htmlEditor = new Pavonis.Html.Editor.HtmlEditorControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.txtBody = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lnkMergeFields = new System.Windows.Forms.LinkLabel();
			this.cmbAccount = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbTemplateName = new System.Windows.Forms.ComboBox();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.positions = new RestoreState.RealPosition(this.components);
			this.toolStrip1.SuspendLayout();
			this.mnuAttachments.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.cbbNew,
						this.cbbSave,
						this.cbbDelete,
						this.toolStripSeparator1,
						this.cbbSelect,
						this.cbbDeselect,
						this.cbbClose});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(712, 31);
			this.toolStrip1.TabIndex = 0;
			// 
			// cbbNew
			// 
			this.cbbNew.Image = Resources.document_new;
			this.cbbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cbbNew.Name = "cbbNew";
			this.cbbNew.Size = new System.Drawing.Size(59, 28);
			this.cbbNew.Text = "New";
			this.cbbNew.Click += new System.EventHandler(this.cbbNew_Click);
			// 
			// cbbSave
			// 
			this.cbbSave.Image = Resources.ToolbarFileSave;
			this.cbbSave.ImageTransparentColor = System.Drawing.Color.Silver;
			this.cbbSave.Name = "cbbSave";
			this.cbbSave.Size = new System.Drawing.Size(59, 28);
			this.cbbSave.Text = "Save";
			this.cbbSave.Click += new System.EventHandler(this.cbbSave_Click);
			// 
			// cbbDelete
			// 
			this.cbbDelete.Image = Resources.ToolbarDelete;
			this.cbbDelete.ImageTransparentColor = System.Drawing.Color.Silver;
			this.cbbDelete.Name = "cbbDelete";
			this.cbbDelete.Size = new System.Drawing.Size(68, 28);
			this.cbbDelete.Text = "Delete";
			this.cbbDelete.Click += new System.EventHandler(this.cbbDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// cbbSelect
			// 
			this.cbbSelect.Image = Resources.check;
			this.cbbSelect.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.cbbSelect.Name = "cbbSelect";
			this.cbbSelect.Size = new System.Drawing.Size(66, 28);
			this.cbbSelect.Text = "Select";
			this.cbbSelect.Click += new System.EventHandler(this.cbbSelect_Click);
			// 
			// cbbDeselect
			// 
			this.cbbDeselect.Image = Resources.forbidden;
			this.cbbDeselect.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.cbbDeselect.Name = "cbbDeselect";
			this.cbbDeselect.Size = new System.Drawing.Size(113, 28);
			this.cbbDeselect.Text = "Clear Selection";
			this.cbbDeselect.Click += new System.EventHandler(this.cbbDeselect_Click);
			// 
			// cbbClose
			// 
			this.cbbClose.Image = Resources.close_16;
			this.cbbClose.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.cbbClose.Name = "cbbClose";
			this.cbbClose.Size = new System.Drawing.Size(64, 28);
			this.cbbClose.Text = "Close";
			this.cbbClose.Click += new System.EventHandler(this.cbbClose_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "template.gif");
			// 
			// btnAttach
			// 
			this.btnAttach.Location = new System.Drawing.Point(15, 64);
			this.btnAttach.Name = "btnAttach";
			this.btnAttach.Size = new System.Drawing.Size(82, 23);
			this.btnAttach.TabIndex = 4;
			this.btnAttach.Text = "Attach File...";
			this.btnAttach.UseVisualStyleBackColor = true;
			this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
			// 
			// lstFiles
			// 
			this.lstFiles.ContextMenuStrip = this.mnuAttachments;
			this.lstFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstFiles.HideSelection = false;
			this.lstFiles.Location = new System.Drawing.Point(123, 64);
			this.lstFiles.MultiSelect = false;
			this.lstFiles.Name = "lstFiles";
			this.lstFiles.Size = new System.Drawing.Size(418, 50);
			this.lstFiles.TabIndex = 5;
			this.lstFiles.UseCompatibleStateImageBehavior = false;
			this.lstFiles.View = System.Windows.Forms.View.List;
			this.lstFiles.DoubleClick += new System.EventHandler(this.lstFiles_DoubleClick);
			// 
			// mnuAttachments
			// 
			this.mnuAttachments.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.mnuAttachments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.mnuAttachmentsOpen,
						this.toolStripMenuItem1,
						this.mnuAttachmentsDelete});
			this.mnuAttachments.Name = "mnuAttachments";
			this.mnuAttachments.Size = new System.Drawing.Size(113, 54);
			// 
			// mnuAttachmentsOpen
			// 
			this.mnuAttachmentsOpen.Name = "mnuAttachmentsOpen";
			this.mnuAttachmentsOpen.Size = new System.Drawing.Size(112, 22);
			this.mnuAttachmentsOpen.Text = "Open...";
			this.mnuAttachmentsOpen.Click += new System.EventHandler(this.mnuAttachmentsOpen_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(109, 6);
			// 
			// mnuAttachmentsDelete
			// 
			this.mnuAttachmentsDelete.Name = "mnuAttachmentsDelete";
			this.mnuAttachmentsDelete.Size = new System.Drawing.Size(112, 22);
			this.mnuAttachmentsDelete.Text = "Delete";
			this.mnuAttachmentsDelete.Click += new System.EventHandler(this.mnuAttachmentsDelete_Click);
			// 
			// chkOmitOriginal
			// 
			this.chkOmitOriginal.AutoSize = true;
			this.chkOmitOriginal.Location = new System.Drawing.Point(123, 120);
			this.chkOmitOriginal.Name = "chkOmitOriginal";
			this.chkOmitOriginal.Size = new System.Drawing.Size(281, 17);
			this.chkOmitOriginal.TabIndex = 6;
			this.chkOmitOriginal.Text = "when replying with this template, omit original message";
			this.chkOmitOriginal.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Template Name:";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 214);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(712, 388);
			this.tabControl.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.htmlEditor);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(704, 362);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "HTML";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// htmlEditor
			// 
			this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlEditor.InnerText = null;
			this.htmlEditor.Location = new System.Drawing.Point(3, 3);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.Size = new System.Drawing.Size(698, 356);
			this.htmlEditor.TabIndex = 0;
			this.htmlEditor.ToolbarDock = System.Windows.Forms.DockStyle.Top;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.txtBody);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(704, 374);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Plain Text";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// txtBody
			// 
			this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBody.Location = new System.Drawing.Point(3, 3);
			this.txtBody.Multiline = true;
			this.txtBody.Name = "txtBody";
			this.txtBody.Size = new System.Drawing.Size(698, 368);
			this.txtBody.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lnkMergeFields);
			this.panel3.Controls.Add(this.cmbAccount);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.cmbTemplateName);
			this.panel3.Controls.Add(this.txtSubject);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.btnAttach);
			this.panel3.Controls.Add(this.lstFiles);
			this.panel3.Controls.Add(this.chkOmitOriginal);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 31);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(712, 183);
			this.panel3.TabIndex = 1;
			// 
			// lnkMergeFields
			// 
			this.lnkMergeFields.AutoSize = true;
			this.lnkMergeFields.Location = new System.Drawing.Point(603, 13);
			this.lnkMergeFields.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lnkMergeFields.Name = "lnkMergeFields";
			this.lnkMergeFields.Size = new System.Drawing.Size(93, 13);
			this.lnkMergeFields.TabIndex = 9;
			this.lnkMergeFields.TabStop = true;
			this.lnkMergeFields.Text = "View Merge Fields";
			this.lnkMergeFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMergeFields_LinkClicked);
			// 
			// cmbAccount
			// 
			this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccount.FormattingEnabled = true;
			this.cmbAccount.Location = new System.Drawing.Point(123, 145);
			this.cmbAccount.Name = "cmbAccount";
			this.cmbAccount.Size = new System.Drawing.Size(418, 21);
			this.cmbAccount.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 148);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Send Using Account:";
			// 
			// cmbTemplateName
			// 
			this.cmbTemplateName.FormattingEnabled = true;
			this.cmbTemplateName.Location = new System.Drawing.Point(123, 11);
			this.cmbTemplateName.Name = "cmbTemplateName";
			this.cmbTemplateName.Size = new System.Drawing.Size(418, 21);
			this.cmbTemplateName.TabIndex = 1;
			this.cmbTemplateName.SelectedIndexChanged += new System.EventHandler(this.cmbTemplateName_SelectedIndexChanged);
			// 
			// txtSubject
			// 
			this.txtSubject.Location = new System.Drawing.Point(123, 38);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(418, 20);
			this.txtSubject.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(108, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Subject for Compose:";
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.lblStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 602);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(712, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(39, 17);
			this.lblStatus.Text = "Ready";
			// 
			// positions
			// 
			this.positions.Parent = this;
			this.positions.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\Templates";
			// 
			// DlgTemplates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(712, 624);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(548, 444);
			this.Name = "DlgTemplates";
			this.positions.SetRestoreLocation(this, true);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Templates";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgTemplates_FormClosing);
			this.Load += new System.EventHandler(this.DlgTemplates_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.mnuAttachments.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
