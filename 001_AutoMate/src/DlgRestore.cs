/*
 * Runs a four-page wizard that copies rules from a chosen SQLite rules database of version 3.x to
 * 6.x into the database the data objects use by default. Leaving the start page runs the
 * loadvNrules method that matches the version. It passes the file to a Util upgrade routine,
 * checks the stored DBVersion prefix, and fills lstRules with one checked item per rule, tagged
 * with its source RuleID. Showing the finish page runs the matching restorevNrules method. For
 * each checked item it reloads the rule from the file, applies the duplicate option, maps the
 * group by name, saves the rule and a RuleCounters row, and advances the progress bar. Both steps
 * branch on cmbVersion.Text. They stay in step because the list is rebuilt every time the start
 * page is left.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MyGeneration.dOOdads.sqlite;
using Microsoft.Win32;
using System.IO;

namespace AutoMate
{
	/// <summary>
	/// Modal restore dialog. Source rows are read through objects whose ConnectionString points at
	/// txtInputFile.Text. Destination objects such as Rules, RuleGroup and RuleCounters are created
	/// without a ConnectionString, so they use the data layer's default connection.
	/// </summary>
	public class DlgRestore : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer component container. Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Gui.Wizard.Wizard wizard1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private Gui.Wizard.WizardPage wpgRules;
		private Gui.Wizard.Header header2;
		private Gui.Wizard.WizardPage wpgStart;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtInputFile;
		private System.Windows.Forms.Label label1;
		private Gui.Wizard.Header header1;
		/// <summary>
		/// Holds one item per listed rule. Column 0 is the rule name and column 1 the group or
		/// category. Checked marks the rule for restore, and Tag holds the source RuleID that the
		/// restore methods unbox as a long.
		/// </summary>
		private ListView lstRules;
		private System.Windows.Forms.ComboBox cmbVersion;
		private System.Windows.Forms.Label label2;
		private Gui.Wizard.WizardPage wpgFinish;
		private Gui.Wizard.Header header4;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ProgressBar progress;
		private Gui.Wizard.WizardPage wpgOptions;
		/// <summary>
		/// Default choice in the designer: an existing destination rule with the same name is
		/// deleted before the restored copy is saved.
		/// </summary>
		private System.Windows.Forms.RadioButton rbReplaceDuplicates;
		private Gui.Wizard.Header header3;
		/// <summary>
		/// When checked, a rule whose name already exists in the destination is skipped and nothing
		/// is written for it.
		/// </summary>
		private System.Windows.Forms.RadioButton rbNoDuplicates;
		private System.Windows.Forms.GroupBox groupBox1;

		// pointer back to the addin class
		private AddinModule _addin;

		// has the user cancelled out of the dialog?
		private bool _cancelled = false;
		private System.Windows.Forms.LinkLabel lnkCheckNone;
		private System.Windows.Forms.LinkLabel lnkCheckAll;
		/// <summary>
		/// Starts empty and is set to "Rules restored" when any restore method finishes its loop.
		/// </summary>
		private System.Windows.Forms.Label lblStatus;

		/// <summary>
		/// Standard form disposal. The designer container is disposed first, then the base form
		/// releases the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wizard1 = new Gui.Wizard.Wizard();
			this.wpgFinish = new Gui.Wizard.WizardPage();
			this.lblStatus = new System.Windows.Forms.Label();
			this.progress = new System.Windows.Forms.ProgressBar();
			this.header4 = new Gui.Wizard.Header();
			this.wpgOptions = new Gui.Wizard.WizardPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbNoDuplicates = new System.Windows.Forms.RadioButton();
			this.rbReplaceDuplicates = new System.Windows.Forms.RadioButton();
			this.header3 = new Gui.Wizard.Header();
			this.wpgRules = new Gui.Wizard.WizardPage();
			this.lnkCheckNone = new System.Windows.Forms.LinkLabel();
			this.lnkCheckAll = new System.Windows.Forms.LinkLabel();
			this.lstRules = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.header2 = new Gui.Wizard.Header();
			this.wpgStart = new Gui.Wizard.WizardPage();
			this.cmbVersion = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtInputFile = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.header1 = new Gui.Wizard.Header();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.wizard1.SuspendLayout();
			this.wpgFinish.SuspendLayout();
			this.wpgOptions.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.wpgRules.SuspendLayout();
			this.wpgStart.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard1
			// 
			this.wizard1.Controls.Add(this.wpgStart);
			this.wizard1.Controls.Add(this.wpgRules);
			this.wizard1.Controls.Add(this.wpgOptions);
			this.wizard1.Controls.Add(this.wpgFinish);
			this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
																		this.wpgStart,
																		this.wpgRules,
																		this.wpgOptions,
																		this.wpgFinish});
			this.wizard1.Size = new System.Drawing.Size(488, 375);
			this.wizard1.TabIndex = 0;
			// 
			// wpgFinish
			// 
			this.wpgFinish.Controls.Add(this.lblStatus);
			this.wpgFinish.Controls.Add(this.progress);
			this.wpgFinish.Controls.Add(this.header4);
			this.wpgFinish.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpgFinish.IsFinishPage = false;
			this.wpgFinish.Location = new System.Drawing.Point(0, 0);
			this.wpgFinish.Name = "wpgFinish";
			this.wpgFinish.Size = new System.Drawing.Size(488, 327);
			this.wpgFinish.TabIndex = 4;
			this.wpgFinish.ShowFromNext += new System.EventHandler(this.wpgFinish_ShowFromNext);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(53, 171);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 13);
			this.lblStatus.TabIndex = 5;
			// 
			// progress
			// 
			this.progress.Location = new System.Drawing.Point(56, 130);
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(372, 15);
			this.progress.TabIndex = 4;
			// 
			// header4
			// 
			this.header4.BackColor = System.Drawing.SystemColors.Control;
			this.header4.CausesValidation = false;
			this.header4.Description = "Your rules are being restored";
			this.header4.Dock = System.Windows.Forms.DockStyle.Top;
			this.header4.Image = ((System.Drawing.Image)(AutoMate.Properties.Resources.data_replace));
			this.header4.Location = new System.Drawing.Point(0, 0);
			this.header4.Name = "header4";
			this.header4.Size = new System.Drawing.Size(488, 64);
			this.header4.TabIndex = 1;
			this.header4.Title = "Restoring Rules";
			// 
			// wpgOptions
			// 
			this.wpgOptions.Controls.Add(this.groupBox1);
			this.wpgOptions.Controls.Add(this.header3);
			this.wpgOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpgOptions.IsFinishPage = false;
			this.wpgOptions.Location = new System.Drawing.Point(0, 0);
			this.wpgOptions.Name = "wpgOptions";
			this.wpgOptions.Size = new System.Drawing.Size(488, 327);
			this.wpgOptions.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbNoDuplicates);
			this.groupBox1.Controls.Add(this.rbReplaceDuplicates);
			this.groupBox1.Location = new System.Drawing.Point(32, 83);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 86);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Duplicate settings";
			// 
			// rbNoDuplicates
			// 
			this.rbNoDuplicates.AutoSize = true;
			this.rbNoDuplicates.Location = new System.Drawing.Point(19, 52);
			this.rbNoDuplicates.Name = "rbNoDuplicates";
			this.rbNoDuplicates.Size = new System.Drawing.Size(146, 17);
			this.rbNoDuplicates.TabIndex = 1;
			this.rbNoDuplicates.Text = "Do not restore duplicates";
			this.rbNoDuplicates.UseVisualStyleBackColor = true;
			// 
			// rbReplaceDuplicates
			// 
			this.rbReplaceDuplicates.AutoSize = true;
			this.rbReplaceDuplicates.Checked = true;
			this.rbReplaceDuplicates.Location = new System.Drawing.Point(19, 29);
			this.rbReplaceDuplicates.Name = "rbReplaceDuplicates";
			this.rbReplaceDuplicates.Size = new System.Drawing.Size(135, 17);
			this.rbReplaceDuplicates.TabIndex = 2;
			this.rbReplaceDuplicates.TabStop = true;
			this.rbReplaceDuplicates.Text = "Replace duplicate rules";
			this.rbReplaceDuplicates.UseVisualStyleBackColor = true;
			// 
			// header3
			// 
			this.header3.BackColor = System.Drawing.SystemColors.Control;
			this.header3.CausesValidation = false;
			this.header3.Description = "Configure options for the restoral process.";
			this.header3.Dock = System.Windows.Forms.DockStyle.Top;
			this.header3.Image = ((System.Drawing.Image)(AutoMate.Properties.Resources.data_replace));
			this.header3.Location = new System.Drawing.Point(0, 0);
			this.header3.Name = "header3";
			this.header3.Size = new System.Drawing.Size(488, 64);
			this.header3.TabIndex = 0;
			this.header3.Title = "Options";
			// 
			// wpgRules
			// 
			this.wpgRules.Controls.Add(this.lnkCheckNone);
			this.wpgRules.Controls.Add(this.lnkCheckAll);
			this.wpgRules.Controls.Add(this.lstRules);
			this.wpgRules.Controls.Add(this.header2);
			this.wpgRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpgRules.IsFinishPage = false;
			this.wpgRules.Location = new System.Drawing.Point(0, 0);
			this.wpgRules.Name = "wpgRules";
			this.wpgRules.Size = new System.Drawing.Size(488, 327);
			this.wpgRules.TabIndex = 2;
			// 
			// lnkCheckNone
			// 
			this.lnkCheckNone.AutoSize = true;
			this.lnkCheckNone.Location = new System.Drawing.Point(411, 311);
			this.lnkCheckNone.Name = "lnkCheckNone";
			this.lnkCheckNone.Size = new System.Drawing.Size(64, 13);
			this.lnkCheckNone.TabIndex = 11;
			this.lnkCheckNone.TabStop = true;
			this.lnkCheckNone.Text = "Check None";
			this.lnkCheckNone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckNone_LinkClicked);
			// 
			// lnkCheckAll
			// 
			this.lnkCheckAll.AutoSize = true;
			this.lnkCheckAll.Location = new System.Drawing.Point(355, 311);
			this.lnkCheckAll.Name = "lnkCheckAll";
			this.lnkCheckAll.Size = new System.Drawing.Size(50, 13);
			this.lnkCheckAll.TabIndex = 10;
			this.lnkCheckAll.TabStop = true;
			this.lnkCheckAll.Text = "Check All";
			this.lnkCheckAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckAll_LinkClicked);
			// 
			// lstRules
			// 
			this.lstRules.CheckBoxes = true;
			this.lstRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnHeader1,
																					   this.columnHeader2});
			this.lstRules.FullRowSelect = true;
			this.lstRules.Location = new System.Drawing.Point(12, 77);
			this.lstRules.Name = "lstRules";
			this.lstRules.Size = new System.Drawing.Size(463, 229);
			this.lstRules.TabIndex = 9;
			this.lstRules.UseCompatibleStateImageBehavior = false;
			this.lstRules.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Rule Name";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Group Name";
			// 
			// header2
			// 
			this.header2.BackColor = System.Drawing.SystemColors.Control;
			this.header2.CausesValidation = false;
			this.header2.Description = "The following is a list of rules found.";
			this.header2.Dock = System.Windows.Forms.DockStyle.Top;
			this.header2.Image = ((System.Drawing.Image)(AutoMate.Properties.Resources.data_replace));
			this.header2.Location = new System.Drawing.Point(0, 0);
			this.header2.Name = "header2";
			this.header2.Size = new System.Drawing.Size(488, 64);
			this.header2.TabIndex = 0;
			this.header2.Title = "Rules";
			// 
			// wpgStart
			// 
			this.wpgStart.Controls.Add(this.cmbVersion);
			this.wpgStart.Controls.Add(this.label2);
			this.wpgStart.Controls.Add(this.btnBrowse);
			this.wpgStart.Controls.Add(this.txtInputFile);
			this.wpgStart.Controls.Add(this.label1);
			this.wpgStart.Controls.Add(this.header1);
			this.wpgStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpgStart.IsFinishPage = false;
			this.wpgStart.Location = new System.Drawing.Point(0, 0);
			this.wpgStart.Name = "wpgStart";
			this.wpgStart.Size = new System.Drawing.Size(488, 327);
			this.wpgStart.TabIndex = 1;
			this.wpgStart.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpgStart_CloseFromNext);
			// 
			// cmbVersion
			// 
			this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVersion.FormattingEnabled = true;
			this.cmbVersion.Location = new System.Drawing.Point(21, 164);
			this.cmbVersion.Name = "cmbVersion";
			this.cmbVersion.Size = new System.Drawing.Size(121, 21);
			this.cmbVersion.TabIndex = 7;
			this.cmbVersion.SelectedIndexChanged += new System.EventHandler(this.cmbVersion_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 148);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Version:";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(390, 116);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtInputFile
			// 
			this.txtInputFile.Location = new System.Drawing.Point(21, 116);
			this.txtInputFile.Name = "txtInputFile";
			this.txtInputFile.Size = new System.Drawing.Size(363, 21);
			this.txtInputFile.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Database File to Restore:";
			// 
			// header1
			// 
			this.header1.BackColor = System.Drawing.SystemColors.Control;
			this.header1.CausesValidation = false;
			this.header1.Description = "Locate the Auto-Mate compatible Rules file to import. You can restore rules from" +
				" a v5.x, v4.x or a v3.x database.";
			this.header1.Dock = System.Windows.Forms.DockStyle.Top;
			this.header1.Image = ((System.Drawing.Image)(AutoMate.Properties.Resources.data_replace));
			this.header1.Location = new System.Drawing.Point(0, 0);
			this.header1.Name = "header1";
			this.header1.Size = new System.Drawing.Size(488, 64);
			this.header1.TabIndex = 0;
			this.header1.Title = "Choose File";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// DlgRestore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 375);
			this.Controls.Add(this.wizard1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRestore";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Restore Database";
			this.wizard1.ResumeLayout(false);
			this.wpgFinish.ResumeLayout(false);
			this.wpgFinish.PerformLayout();
			this.wpgOptions.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.wpgRules.ResumeLayout(false);
			this.wpgRules.PerformLayout();
			this.wpgStart.ResumeLayout(false);
			this.wpgStart.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the controls and fills the version list. Nothing is read from disk until the
		/// start page is left.
		/// </summary>
		public DlgRestore()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Item order makes index 0 "Ver 6.x", so that is the default. These exact strings are
			// compared literally in wpgStart_CloseFromNext and wpgFinish_ShowFromNext, so renaming
			// one here breaks the dispatch.
			cmbVersion.Items.Add("Ver 6.x");
			cmbVersion.Items.Add("Ver 5.x");
			cmbVersion.Items.Add("Ver 4.x");
			cmbVersion.Items.Add("Ver 3.x");
			cmbVersion.SelectedIndex = 0;
		}

		/// <summary>
		/// The restore methods use _addin for logging, folder-path lookup and folder-rule refresh.
		/// A dialog built with the parameterless constructor leaves it null.
		/// </summary>
		public DlgRestore(AddinModule addin) : this()
		{
			_addin = addin;
		}

		/// <summary>
		/// Has the user cancelled the current operation
		/// </summary>
		public bool Cancelled
		{
			// Reports the flag that only wizard1_CloseFromCancel sets. It stays false otherwise.
			get
			{
				return _cancelled;
			}
		}

		/// <summary>
		/// Shows a fresh open-file dialog preset to auto-mate.db3. The relative path and directory
		/// resolve against the process's current directory.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fo = new OpenFileDialog();
			fo.FileName = ".\\auto-mate.db3";
			fo.DefaultExt = "xml";
			fo.Filter = "DB3 file|*.db3|XML file|*.xml";
			fo.InitialDirectory = ".\\";
			fo.Title = "Restore Rules";
			DialogResult response = fo.ShowDialog();
			// Only an OK result replaces the path. Cancelling keeps whatever was typed or chosen
			// before.
			if(response == DialogResult.OK)
			{
				txtInputFile.Text = fo.FileName;
			}
		}

		/// <summary>
		/// Runs when Next is pressed on the start page. Assigning e.Page = wpgStart keeps the
		/// wizard on the start page, which is how every failure here stops the transition.
		/// </summary>
		private void wpgStart_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
			// An empty path is rejected before any database work. A non-empty but wrong path is
			// left to the load methods to report.
			if( txtInputFile.Text.Length == 0 )
			{
				MessageBox.Show( "Please select a database file to restore from before proceeding.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				e.Page = this.wpgStart ;
				return;
			}
			// Resets the second column caption each time, because the 6.x branch renames it to
			// "Category".
			this.lstRules.Columns[1].Text = "Group";
			// Clears earlier results so that going Back and Next again does not list rules twice.
			this.lstRules.Items.Clear();
			// Picks the loader by the combo's display text. A text matching none of the four
			// leaves the list empty and still lets the wizard advance.
			if( this.cmbVersion.Text == "Ver 3.x" )
			{
				if( !loadv3rules() )
				{
					e.Page = this.wpgStart ;
					return;
				}
			}
			else if( this.cmbVersion.Text == "Ver 4.x" )
			{
				if( !loadv4rules() )
				{
					e.Page = this.wpgStart ;
					return;
				}
			}
			else if( this.cmbVersion.Text == "Ver 5.x" )
			{
				if( !loadv5rules() )
				{
					e.Page = this.wpgStart ;
					return;
				}
			}
			else if( this.cmbVersion.Text == "Ver 6.x" )
			{
				this.lstRules.Columns[1].Text = "Category";
				if( !loadv6rules() )
				{
					e.Page = this.wpgStart ;
				}
			}
		}

		/// <summary>
		/// Reports success without opening the file or touching the list.
		/// </summary>
		private bool loadv2rules()
		{
			return true;
		}

		/// <summary>
		/// Reports success without opening the file or touching the list.
		/// </summary>
		private bool loadv1rules()
		{
			return true;
		}

		/// <summary>
		/// Loads a 3.x file in three guarded phases: upgrade, version check, then listing. The
		/// first two return false on any failure; the listing phase shows its error but still
		/// returns true.
		/// </summary>
		private bool loadv3rules()
		{
			// The wait cursor is restored in each finally block, so it is reset even when a phase
			// returns early.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// A false result and an exception both produce the same message and return false.
				// Either way the user stays on the start page.
				if( !Util.UpgradeV3Database( this.txtInputFile.Text ) )
				{
					MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 3.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 3.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			try
			{
				// First, check to make sure this is the correct database version.
				Options3 o = new Options3();
				// SQLite connection to the chosen file. New=False means the file is expected to
				// exist already.
				o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
				// The version check runs only when an options row with key 1 exists. A file with
				// no such row skips the check and goes on to listing.
				if( o.LoadByPrimaryKey( 1 ) )
				{
					// Prefix test on the stored version string: "3.1" passes, while "4.0" or "31"
					// fail and "31" would pass as well, since only the first character is
					// compared.
					if( !o.DBVersion.StartsWith("3" ) )
					{
						MessageBox.Show( "This does not appear to be a version 3.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return false;
					}
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "An error has occurred reading the rules. This may not be a version 3.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			// From here errors only show a message. The method still returns true, so the wizard
			// advances with whatever items were added before the failure.
			try
			{
				ListViewItem lvi = null;
				Rules3 rules = new Rules3();
				rules.ConnectionString = "Data Source="+this.txtInputFile.Text +";New=False;Compress=True;Synchronous=Off";
				// Sorting by SortID makes the list order match the rules' stored order.
				rules.Query.AddOrderBy("SortID",MyGeneration.dOOdads.sqlitev3.WhereParameter.Dir.ASC);
				// LoadAll false means no rows were returned. The list stays empty and the method
				// still returns true.
				if( rules.LoadAll() )
				{
					// A do/while fits because LoadAll leaves the object on its first row, and
					// MoveNext returns false after the last one.
					do
					{
						// Rows with RuleType 9 are not listed and so cannot be restored.
						if( rules.RuleType != 9 )
						{
							// 3.x rules get no group lookup here, so the second column always
							// shows "N/A".
							lvi = new ListViewItem(new string[] {rules.RuleName, "N/A"});
							lvi.Checked = true;
							// The source RuleID is kept on the item so the restore step can reload
							// the full row from the file.
							lvi.Tag = rules.RuleID;
							lstRules.Items.Add( lvi );
						}
					}while( rules.MoveNext() );
				}
			}
			catch( Exception ex ) 
			{
				MessageBox.Show( "An error has occurred importing rules: "+ ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			// A width of -2 makes WinForms size each column to fit the wider of its header and its
			// contents.
			foreach(ColumnHeader ch in this.lstRules.Columns )
			{
				ch.Width = -2;
			}
			return true;
		}

		/// <summary>
		/// Same three phases as loadv3rules with the 4.x types. It also looks up each rule's group
		/// name in the file.
		/// </summary>
		private bool loadv4rules()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if( !Util.UpgradeV4Database( this.txtInputFile.Text ) )
				{
					MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 4.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 4.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			try
			{
				// First, check to make sure this is the correct database version.
				Options4 o = new Options4();
				o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
				if( o.LoadByPrimaryKey( 1 ) )
				{
					if( !o.DBVersion.StartsWith("4" ) )
					{
						MessageBox.Show( "This does not appear to be a version 4.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return false;
					}
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "An error has occurred reading the rules. This may not be a version 4.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			try
			{
				ListViewItem lvi = null;
				Rules4 rules = new Rules4();
				rules.ConnectionString = "Data Source="+this.txtInputFile.Text +";New=False;Compress=True;Synchronous=Off";
				rules.Query.AddOrderBy("SortID",MyGeneration.dOOdads.sqlitev4.WhereParameter.Dir.ASC);
				if( rules.LoadAll() )
				{
					do
					{
						if( rules.RuleType != 9 )
						{
							// Loads the group from the same file once per listed rule, using a
							// fresh object each time.
							RuleGroup4 o = new RuleGroup4();
							o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
							if( o.LoadByPrimaryKey( rules.RuleGroupID ) )
							{
								lvi = new ListViewItem(new string[] {rules.RuleName, o.RuleGroupName });
							}
							else
							{
								// A group ID with no matching row is still listed, labelled
								// "[UNKNOWN]".
								lvi = new ListViewItem(new string[] {rules.RuleName, "[UNKNOWN]" });
							}
							lvi.Tag = rules.RuleID;
							lvi.Checked = true;
							lstRules.Items.Add( lvi );
						}
					}while( rules.MoveNext() );
				}
			}
			catch( Exception ex ) 
			{
				MessageBox.Show( "An error has occurred importing rules: "+ ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			foreach(ColumnHeader ch in this.lstRules.Columns )
			{
				ch.Width = -2;
			}
			return true;
		}

		/// <summary>
		/// Same flow as loadv4rules for 5.x files. Listing excludes RuleType 99 instead of 9, and
		/// groups are read with the RuleGroup type.
		/// </summary>
		private bool loadv5rules()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if( !Util.UpgradeV5Database( this.txtInputFile.Text ) )
				{
					MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 5.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "Cannot apply upgrades to the database. This may not be a version 5.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			try
			{
				// First, check to make sure this is the correct database version.
				Options5 o = new Options5();
				o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
				if( o.LoadByPrimaryKey( 1 ) )
				{
					if( !o.DBVersion.StartsWith("5" ) )
					{
						MessageBox.Show( "This does not appear to be a version 5.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return false;
					}
				}
			}
			catch( Exception ) 
			{
				MessageBox.Show( "An error has occurred reading the rules. This may not be a version 5.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			try
			{
				ListViewItem lvi = null;
				Rules5 rules = new Rules5();
				rules.ConnectionString = "Data Source="+this.txtInputFile.Text +";New=False;Compress=True;Synchronous=Off";
				rules.Query.AddOrderBy("SortID",MyGeneration.dOOdads.sqlitev5.WhereParameter.Dir.ASC);
				if( rules.LoadAll() )
				{
					do
					{
						if( rules.RuleType != 99 )
						{
							// RuleGroup is pointed at the input file here, so the lookup reads the
							// source group table and not the destination.
							RuleGroup o = new RuleGroup();
							o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
							if( o.LoadByPrimaryKey( rules.RuleGroupID ) )
							{
								lvi = new ListViewItem(new string[] {rules.RuleName, o.RuleGroupName });
							}
							else
							{
								lvi = new ListViewItem(new string[] {rules.RuleName, "[UNKNOWN]" });
							}
							lvi.Tag = rules.RuleID;
							lvi.Checked = true;
							lstRules.Items.Add( lvi );
						}
					}while( rules.MoveNext() );
				}
			}
			catch( Exception ex ) 
			{
				MessageBox.Show( "An error has occurred importing rules: "+ ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			foreach(ColumnHeader ch in this.lstRules.Columns )
			{
				ch.Width = -2;
			}
			return true;
		}

		/// <summary>
		/// Loads a 6.x file. The upgrade call sits outside any try, so an exception from it leaves
		/// this method without a message and without the cursor reset below.
		/// </summary>
		private bool loadv6rules()
		{
			Cursor.Current = Cursors.WaitCursor;
			if( !Util.UpgradeV6Database( this.txtInputFile.Text ) )
			{
				MessageBox.Show( "Cannot apply upgrades to the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Version check and listing share one try. A version mismatch returns false, while
			// listing errors show a message and fall through to return true.
			try
			{
				Options o = new Options();
				o.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
				if( o.LoadByPrimaryKey( 1 ) )
				{
					if( !o.DBVersion.StartsWith("6" ) )
					{
						MessageBox.Show( "This does not appear to be a version 6.x database.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return false;
					}
				}
				ListViewItem lvi = null;
				Rules rules = new Rules();
				rules.ConnectionString = "Data Source="+this.txtInputFile.Text +";New=False;Compress=True;Synchronous=Off";
				rules.Query.AddOrderBy("SortID",WhereParameter.Dir.ASC);
				if( rules.LoadAll() )
				{
					do
					{
						// As in 5.x, RuleType 99 rows are not listed.
						if( rules.RuleType != 99 )
						{
							RuleGroup rg = new RuleGroup();
							rg.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
							// The group is read from the input file, and "[UNKNOWN]" is shown when
							// its ID has no row.
							if( rg.LoadByPrimaryKey( rules.RuleGroupID ) )
							{
								lvi = new ListViewItem(new string[] {rules.RuleName, rg.RuleGroupName });
							}
							else
							{
								lvi = new ListViewItem(new string[] {rules.RuleName, "[UNKNOWN]" });
							}
							lvi.Tag = rules.RuleID;
							lvi.Checked = true;
							lstRules.Items.Add( lvi );
						}
					}while( rules.MoveNext() );
				}
			}
			catch( Exception ex ) 
			{
				MessageBox.Show( "An error has occurred importing rules: "+ ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			foreach(ColumnHeader ch in this.lstRules.Columns )
			{
				ch.Width = -2;
			}
			return true;
		}

		/// <summary>
		/// Runs when the finish page is shown from Next and performs the restore on the UI thread.
		/// </summary>
		private void wpgFinish_ShowFromNext(object sender, System.EventArgs e)
		{
			// The 6.x test is a separate if. The chain that follows is still evaluated, but none
			// of its strings equal "Ver 6.x", so only one restore runs.
			if( this.cmbVersion.Text == "Ver 6.x" )
			{
				restorev6rules();
			}
			if( this.cmbVersion.Text == "Ver 5.x" )
			{
				restorev5rules();
			}
			else if( this.cmbVersion.Text == "Ver 4.x" )
			{
				restorev4rules();
			}
			else if( this.cmbVersion.Text == "Ver 3.x" )
			{
				restorev3rules();
			}
		}

		/// <summary>
		/// Restores 6.x rules by copying each selected source row whole through XML. Only the group
		/// ID is remapped into the destination.
		/// </summary>
		private void restorev6rules()
		{
			int i=0;
			// The bar is sized so that successive restored items set 0, 1, … Count-1. With 3
			// checked items Maximum is 2 and the values are 0, 1 and 2. With none, Max(0, -1)
			// gives 0.
			this.progress.Maximum = Math.Max( 0, lstRules.CheckedItems.Count - 1 );
			this.progress.Value = 0;
			// Lets the finish page paint before the loop blocks the UI thread.
			System.Windows.Forms.Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			RuleGroup  ng = null;
			bool syncfolders = false;
			// Each iteration has its own try, so one bad rule is logged and the rest are still
			// attempted.
			foreach(ListViewItem l in lstRules.CheckedItems)
			{
				// First, let's see if it exists, and delete it if we have to:
				try
				{

					Rules rule = new Rules();
					rule.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
					// Unboxing needs the Tag to hold a boxed long. Any other boxed type throws
					// here, and the catch below logs it.
					long ruleid = (long)l.Tag;
					// A RuleID no longer found in the file is skipped without logging and without
					// advancing the progress bar.
					if( rule.LoadByPrimaryKey( ruleid ) )
					{
						// Duplicates are matched by exact rule name in the destination, not by ID.
						bool exists = ruleExists( rule.RuleName );
						// skip the rule if it exists and we aren't replacing duplicates
						if( exists && this.rbNoDuplicates.Checked ) continue;

						// delete the rule if it exists and we are replacing duplicates
						if( exists && this.rbReplaceDuplicates.Checked ) deleteRule( rule.RuleName );

						// Now, convert the dataset to xml, create a new dataset, and insert it.
						string xml = rule.ToXml( XmlWriteMode.WriteSchema );
						// FromXml rebuilds the serialized row, schema included, inside a
						// destination Rules object. Its group ID is then overwritten below before
						// saving.
						Rules newrule = new Rules();
						newrule.FromXml( xml );
						// Now that we have a new rule, check to see if the group exists, create it if it doesn't
						RuleGroup rg = new RuleGroup();
						rg.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
						rg.LoadByPrimaryKey( rule.RuleGroupID );
						// Looks in the destination for a group with the source group's name, so
						// groups are matched by name and not by ID.
						RuleGroup rg2 = new RuleGroup();
						rg2.Where.RuleGroupName.Value = rg.RuleGroupName;
						rg2.Where.RuleGroupName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
						rg2.Query.Load();
						// No match: a new group is saved first so its generated ID can be assigned
						// to the rule.
						if( rg2.RowCount == 0 )
						{
							ng = new RuleGroup();
							ng.AddNew();
							ng.RuleGroupName = rg.RuleGroupName;
							ng.Save();
							// The group ID is narrowed to int, the type the rule's RuleGroupID
							// takes.
							newrule.RuleGroupID = (int)ng.RuleGroupID;
						}
						else
						{
							newrule.RuleGroupID = (int)rg2.RuleGroupID;
						}
						// RuleType 6 rules set a flag that triggers _addin.updateFolderRules.
						if( newrule.RuleType == 6 ) syncfolders = true;
						newrule.Save();
						// The counter row is added after the rule's Save, so that newrule.RuleID
						// holds the ID the destination assigned.
						RuleCounters rc = new RuleCounters();
						rc.AddNew();
						rc.RuleID = newrule.RuleID;
						rc.Save();
						// Post-increment: the first restored rule sets 0, matching the Maximum of
						// Count-1.
						this.progress.Value = i++;
					}
				}
				catch( Exception ex )
				{
					// Failures are logged with the method name prefixed, and the loop moves on to
					// the next item.
					_addin.Logger.Error( "restorev6rules: " + ex.Message );
				}
				// Once the flag is set it stays true, so this runs after that item and after every
				// later item that reaches this line. Items skipped with continue do not reach it.
				if( syncfolders ) _addin.updateFolderRules();
			}
			Cursor.Current = Cursors.Default;
			this.lblStatus.Text = "Rules restored";
		}

		/// <summary>
		/// Restores 5.x rules into the current schema by copying fields one at a time. It converts
		/// the ModifySubject encoding and sets PrintNoMessageBody explicitly.
		/// </summary>
		private void restorev5rules()
		{
			int i=0;
			this.progress.Maximum = Math.Max( 0, lstRules.CheckedItems.Count - 1 );
			this.progress.Value = 0;
			System.Windows.Forms.Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			RuleGroup  ng = null;
			bool syncfolders = false;
			foreach(ListViewItem l in lstRules.CheckedItems)
			{
				// First, let's see if it exists, and delete it if we have to:
				try
				{

					Rules5 rule = new Rules5();
					rule.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
					long ruleid = (long)l.Tag;
					if( rule.LoadByPrimaryKey( ruleid ) )
					{
						bool exists = ruleExists( rule.RuleName );
						// skip the rule if it exists and we aren't replacing duplicates
						if( exists && this.rbNoDuplicates.Checked ) continue;

						// delete the rule if it exists and we are replacing duplicates
						if( exists && this.rbReplaceDuplicates.Checked ) deleteRule( rule.RuleName );

						// Now that we have a new rule, check to see if the group exists, create it if it doesn't
						Rules newrule = new Rules();
						// AddNew starts an empty destination row. Any field not assigned below
						// keeps whatever value AddNew gives it.
						newrule.AddNew();
						// The source group is read from the input file with the 5.x group type,
						// then matched by name in the destination.
						RuleGroup5 rg = new RuleGroup5();
						rg.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
						rg.LoadByPrimaryKey( rule.RuleGroupID );
						RuleGroup rg2 = new RuleGroup();
						rg2.Where.RuleGroupName.Value = rg.RuleGroupName;
						rg2.Where.RuleGroupName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
						rg2.Query.Load();
						if( rg2.RowCount == 0 )
						{
							ng = new RuleGroup();
							ng.AddNew();
							ng.RuleGroupName = rg.RuleGroupName;
							ng.Save();
							newrule.RuleGroupID = (int)ng.RuleGroupID;
						}
						else
						{
							newrule.RuleGroupID = (int)rg2.RuleGroupID;
						}
						// Now, set the values of all fields
						newrule.RuleName = rule.RuleName;
						newrule.Active = rule.Active;
						newrule.RuleType = rule.RuleType;
						newrule.ProcessNewerOnly = rule.ProcessNewerOnly;
						newrule.SortID = rule.SortID;
						newrule.SourceFolderPath = rule.SourceFolderPath;
						newrule.SrcEntryID = rule.SrcEntryID;
						newrule.SrcStoreID = rule.SrcStoreID;
						newrule.FromAddress = rule.FromAddress;
						newrule.ToAddress = rule.ToAddress;
						newrule.SubjectClause = rule.SubjectClause;
						newrule.Subject = rule.Subject;
						newrule.MessageClause = rule.MessageClause;
						newrule.Message = rule.Message;
						newrule.CategoryClause = rule.CategoryClause;
						newrule.Category = rule.Category;
						newrule.Importance = rule.Importance;
						newrule.Status = rule.Status;
						newrule.FlagStatus = rule.FlagStatus;
						newrule.LastVerb = rule.LastVerb;
						newrule.MsgAgeID = rule.MsgAgeID;
						newrule.AttachmentStatus = rule.AttachmentStatus;
						newrule.MessageSizeEnable = rule.MessageSizeEnable;
						newrule.MessageSize = rule.MessageSize;
						newrule.StatusActionEnable = rule.StatusActionEnable;
						newrule.StatusAction = rule.StatusAction;
						newrule.FlagStatusActionEnable = rule.FlagStatusActionEnable;
						newrule.FlagStatusAction = rule.FlagStatusAction;
						newrule.ImportanceActionEnable = rule.ImportanceActionEnable;
						newrule.ImportanceAction = rule.ImportanceAction;
						newrule.ModifyCategoryEnable = rule.ModifyCategoryEnable;
						newrule.ModifyCategoryType = rule.ModifyCategoryType;
						newrule.ModifyCategory = rule.ModifyCategory;
						newrule.ModifySubjectEnable = rule.ModifySubjectEnable;
						// we need to convert the modify subject type here
						if( rule.ModifySubjectType == 1 )
						{
							// ModifySubjectType 1 appends the marker after the text, so "Done"
							// becomes "Done<SUBJECT>".
							newrule.ModifySubject = rule.ModifySubject + "<SUBJECT>";
						}
						else if( rule.ModifySubjectType == 2 )
						{
							// ModifySubjectType 2 puts the marker first, so "FW: " becomes
							// "<SUBJECT>FW: ".
							newrule.ModifySubject = "<SUBJECT>" + rule.ModifySubject;
						}
						else if( rule.ModifySubjectType == 3 )
						{
							newrule.ModifySubject = rule.ModifySubject;
						}
						else
						{
							// Type 3 and any other value keep the text unchanged, with no marker
							// added.
							newrule.ModifySubject = rule.ModifySubject;
						}
						newrule.ForwardEnable = rule.ForwardEnable;
						newrule.ForwardAddress = rule.ForwardAddress;
						newrule.ReplyActionEnable = rule.ReplyActionEnable;
						newrule.ReplyAction = rule.ReplyAction;
						newrule.ReplyTemplateID = rule.ReplyTemplateID;
						newrule.ExportActionEnable = rule.ExportActionEnable;
						newrule.ExportType = rule.ExportType;
						newrule.ExportFolder = rule.ExportFolder;
						newrule.AttachmentActionEnable = rule.AttachmentActionEnable;
						newrule.AttachmentAction = rule.AttachmentAction;
						newrule.AttachmentFolder = rule.AttachmentFolder;
						newrule.PrintAction = rule.PrintAction;
						newrule.CopyAction = rule.CopyAction;
						newrule.CopyFolderPath = rule.CopyFolderPath;
						newrule.EntryIDCopy = rule.EntryIDCopy;
						newrule.StoreIDCopy = rule.StoreIDCopy;
						newrule.MoveAction = rule.MoveAction;
						newrule.MoveFolderPath = rule.MoveFolderPath;
						newrule.EntryIDMove = rule.EntryIDMove;
						newrule.StoreIDMove = rule.StoreIDMove;
						newrule.AlertAction = rule.AlertAction;
						newrule.AlertMessage = rule.AlertMessage;
						newrule.SoundAction = rule.SoundAction;
						newrule.SoundFile = rule.SoundFile;
						newrule.RuleRunMode = rule.RuleRunMode;
						newrule.RuleDayMon = rule.RuleDayMon;
						newrule.RuleDayTue = rule.RuleDayTue;
						newrule.RuleDayWed = rule.RuleDayWed;
						newrule.RuleDayThu = rule.RuleDayThu;
						newrule.RuleDayFri = rule.RuleDayFri;
						newrule.RuleDaySat = rule.RuleDaySat;
						newrule.RuleDaySun = rule.RuleDaySun;
						newrule.RuleTimeFrom = rule.RuleTimeFrom;
						newrule.RuleTimeTo = rule.RuleTimeTo;
						newrule.CcAddress = rule.CcAddress;
						newrule.HeaderClause = rule.HeaderClause;
						newrule.Header = rule.Header;
						newrule.DeleteAction = rule.DeleteAction;
						newrule.DeleteType = rule.DeleteType;
						newrule.AccountID = rule.AccountID;
						newrule.AccountName = rule.AccountName;
						newrule.MessageTypes = rule.MessageTypes;
						newrule.MessageTypeIds = rule.MessageTypeIds;
						newrule.CustomAgeDays = rule.CustomAgeDays;
						newrule.RunOnceHour = rule.RunOnceHour;
						newrule.RunOnceMinute = rule.RunOnceMinute;
						newrule.RunOnceMeridian = rule.RunOnceMeridian;
						newrule.QuickRun = rule.QuickRun;
						newrule.ExceptIfFrom = rule.ExceptIfFrom;
						newrule.ExceptIfTo = rule.ExceptIfTo;
						newrule.ExceptIfCc = rule.ExceptIfCc;
						newrule.ExceptIfSubject = rule.ExceptIfSubject;
						newrule.ExceptIfMessage = rule.ExceptIfMessage;
						newrule.ExceptIfCategory = rule.ExceptIfCategory;
						newrule.ExceptIfHeader = rule.ExceptIfHeader;
						newrule.ExceptIfImportance = rule.ExceptIfImportance;
						newrule.ExceptIfFlagStatus = rule.ExceptIfFlagStatus;
						newrule.ExceptIfFromEnable = rule.ExceptIfFromEnable;
						newrule.ExceptIfToEnable = rule.ExceptIfToEnable;
						newrule.ExceptIfCcEnable = rule.ExceptIfCcEnable;
						newrule.ExceptIfSubjectEnable = rule.ExceptIfSubjectEnable;
						newrule.ExceptIfMessageEnable = rule.ExceptIfMessageEnable;
						newrule.ExceptIfCategoryEnable = rule.ExceptIfCategoryEnable;
						newrule.ExceptIfHeaderEnable = rule.ExceptIfHeaderEnable;
						newrule.ExceptIfImportanceEnable = rule.ExceptIfImportanceEnable;
						newrule.ExceptIfFlagStatusEnable = rule.ExceptIfFlagStatusEnable;
						newrule.SetFlagTo = rule.SetFlagTo;
						newrule.FlagDueDateValue = rule.FlagDueDateValue;
						newrule.FlagDueDateUnits = rule.FlagDueDateUnits;
						newrule.FlagAddReminder = rule.FlagAddReminder;
						newrule.FlagReminderTime = rule.FlagReminderTime;
						newrule.MoveFolderAutoCreate = rule.MoveFolderAutoCreate;
						newrule.MoveFolderCreateMode = rule.MoveFolderCreateMode;
						newrule.CopyFolderAutoCreate = rule.CopyFolderAutoCreate;
						newrule.CopyFolderCreateMode = rule.CopyFolderCreateMode;
						newrule.SentOnBehalf = rule.SentOnBehalf;
						newrule.AlertType = rule.AlertType;
						newrule.ExceptIfInAddressbook = rule.ExceptIfInAddressbook;
						newrule.ExceptIfNotInAddressbook = rule.ExceptIfNotInAddressbook;
						newrule.ExceptIfInSafeSenders = rule.ExceptIfInSafeSenders;
						newrule.ExceptIfNotInSafeSenders = rule.ExceptIfNotInSafeSenders;
						newrule.ExceptIfDomainInSafeSenders = rule.ExceptIfDomainInSafeSenders;
						newrule.ExceptIfDomainNotInSafeSenders = rule.ExceptIfDomainNotInSafeSenders;
						newrule.ExceptIfInBlockedSenders = rule.ExceptIfInBlockedSenders;
						newrule.ExceptIfNotInBlockedSenders = rule.ExceptIfNotInBlockedSenders;
						newrule.ExceptIfDomainInBlockedSenders = rule.ExceptIfDomainInBlockedSenders;
						newrule.ExceptIfDomainNotInBlockedSenders = rule.ExceptIfDomainNotInBlockedSenders;
						newrule.RecurseSubFolders = rule.RecurseSubFolders;
						newrule.RunProgramEnable = rule.RunProgramEnable;
						newrule.RunProgramName = rule.RunProgramName;
						newrule.RunProgramArgs = rule.RunProgramArgs;
						newrule.RunProgramAddAddresses = rule.RunProgramAddAddresses;
						newrule.RunProgramEmailSep = rule.RunProgramEmailSep;
						newrule.ReplyTemplateID = rule.ReplyTemplateID;
						newrule.ForwardTemplateID = rule.ForwardTemplateID;
						newrule.ComposeTemplateID = rule.ComposeTemplateID;
						newrule.SendMessageEnable = rule.SendMessageEnable;
						newrule.SendMessageTo = rule.SendMessageTo;
						newrule.SendMessageCc = rule.SendMessageCc;
						newrule.SendMessageBcc = rule.SendMessageBcc;
						newrule.PrintAttachments = rule.PrintAttachments;
						newrule.PrintAttachmentScope = rule.PrintAttachmentScope;
						newrule.PrintAttachmentExt = rule.PrintAttachmentExt;
						newrule.PrintAttachmentSpecific = rule.PrintAttachmentSpecific;
						// Not read from the source. Every rule restored from 5.x gets false.
						newrule.PrintNoMessageBody = false;
						newrule.StopProcessingAction = rule.StopProcessingAction;
						newrule.PropertyMatchType = rule.PropertyMatchType;
						newrule.DupSenderName = rule.DupSenderName;
						newrule.DupSendTime = rule.DupSendTime;
						newrule.DupReceiveTime = rule.DupReceiveTime;
						newrule.DupSubject = rule.DupSubject;
						newrule.DupMessageBody = rule.DupMessageBody;
						newrule.DupRecipients = rule.DupRecipients;
						newrule.DupMessageID = rule.DupMessageID;
						newrule.DupAttachments = rule.DupAttachments;
						newrule.FromDate = rule.FromDate;
						newrule.ToDate = rule.ToDate;
						newrule.Save();
						if( newrule.RuleType == 6 ) syncfolders = true;
						newrule.Save();
						RuleCounters rc = new RuleCounters();
						rc.AddNew();
						rc.RuleID = newrule.RuleID;
						rc.Save();
						// Post-increment again: the first restored item sets 0.
						this.progress.Value = i++;
					}
				}
				catch( Exception ex )
				{
					_addin.Logger.Error( "restorev5rules: " + ex.Message );
				}
				// Once set, the flag causes a folder-rule refresh after each later item that
				// reaches this line.
				if( syncfolders ) _addin.updateFolderRules();
			}
			Cursor.Current = Cursors.Default;
			this.lblStatus.Text = "Rules restored";
		}

		/// <summary>
		/// Restores 4.x rules like restorev5rules. ProcessNewerOnly is forced to false, ReplyID is
		/// copied, and no fields after AlertType are set.
		/// </summary>
		private void restorev4rules()
		{
			int i=0;
			this.progress.Maximum = Math.Max( 0, lstRules.CheckedItems.Count - 1 );
			this.progress.Value = 0;
			System.Windows.Forms.Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			RuleGroup  ng = null;
			bool syncfolders = false;
			foreach(ListViewItem l in lstRules.CheckedItems)
			{
				// First, let's see if it exists, and delete it if we have to:
				try
				{

					Rules4 rule = new Rules4();
					rule.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
					long ruleid = (long)l.Tag;
					if( rule.LoadByPrimaryKey( ruleid ) )
					{
						bool exists = ruleExists( rule.RuleName );
						// skip the rule if it exists and we aren't replacing duplicates
						if( exists && this.rbNoDuplicates.Checked ) continue;

						// delete the rule if it exists and we are replacing duplicates
						if( exists && this.rbReplaceDuplicates.Checked ) deleteRule( rule.RuleName );

						// Now that we have a new rule, check to see if the group exists, create it if it doesn't
						Rules newrule = new Rules();
						newrule.AddNew();
						RuleGroup4 rg = new RuleGroup4();
						rg.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
						rg.LoadByPrimaryKey( rule.RuleGroupID );
						RuleGroup rg2 = new RuleGroup();
						rg2.Where.RuleGroupName.Value = rg.RuleGroupName;
						rg2.Where.RuleGroupName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
						rg2.Query.Load();
						if( rg2.RowCount == 0 )
						{
							ng = new RuleGroup();
							ng.AddNew();
							ng.RuleGroupName = rg.RuleGroupName;
							ng.Save();
							newrule.RuleGroupID = (int)ng.RuleGroupID;
						}
						else
						{
							newrule.RuleGroupID = (int)rg2.RuleGroupID;
						}
						// Now, set the values of all fields
						newrule.RuleName = rule.RuleName;
						newrule.Active = rule.Active;
						newrule.RuleType = rule.RuleType;
						// 4.x rows supply no value for this field, so it is always false.
						newrule.ProcessNewerOnly = false; // new rule in V5
						newrule.SortID = rule.SortID;
						newrule.SourceFolderPath = rule.SourceFolderPath;
						newrule.SrcEntryID = rule.SrcEntryID;
						newrule.SrcStoreID = rule.SrcStoreID;
						newrule.FromAddress = rule.FromAddress;
						newrule.ToAddress = rule.ToAddress;
						newrule.SubjectClause = rule.SubjectClause;
						newrule.Subject = rule.Subject;
						newrule.MessageClause = rule.MessageClause;
						newrule.Message = rule.Message;
						newrule.CategoryClause = rule.CategoryClause;
						newrule.Category = rule.Category;
						newrule.Importance = rule.Importance;
						newrule.Status = rule.Status;
						newrule.FlagStatus = rule.FlagStatus;
						newrule.LastVerb = rule.LastVerb;
						newrule.MsgAgeID = rule.MsgAgeID;
						newrule.AttachmentStatus = rule.AttachmentStatus;
						newrule.MessageSizeEnable = rule.MessageSizeEnable;
						newrule.MessageSize = rule.MessageSize;
						newrule.StatusActionEnable = rule.StatusActionEnable;
						newrule.StatusAction = rule.StatusAction;
						newrule.FlagStatusActionEnable = rule.FlagStatusActionEnable;
						newrule.FlagStatusAction = rule.FlagStatusAction;
						newrule.ImportanceActionEnable = rule.ImportanceActionEnable;
						newrule.ImportanceAction = rule.ImportanceAction;
						newrule.ModifyCategoryEnable = rule.ModifyCategoryEnable;
						newrule.ModifyCategoryType = rule.ModifyCategoryType;
						newrule.ModifyCategory = rule.ModifyCategory;
						newrule.ModifySubjectEnable = rule.ModifySubjectEnable;
						// we need to convert the modify subject type here
						if( rule.ModifySubjectType == 1 )
						{
							// Type 1 becomes text followed by the marker: "Done" becomes
							// "Done<SUBJECT>".
							newrule.ModifySubject = rule.ModifySubject + "<SUBJECT>";
						}
						else if( rule.ModifySubjectType == 2 )
						{
							// Type 2 becomes the marker followed by the text.
							newrule.ModifySubject = "<SUBJECT>" + rule.ModifySubject;
						}
						else if( rule.ModifySubjectType == 3 )
						{
							// Type 3 copies the text. With no else branch, any other type leaves
							// ModifySubject as AddNew left it.
							newrule.ModifySubject = rule.ModifySubject;
						}
						newrule.ForwardEnable = rule.ForwardEnable;
						newrule.ForwardAddress = rule.ForwardAddress;
						newrule.ReplyActionEnable = rule.ReplyActionEnable;
						newrule.ReplyAction = rule.ReplyAction;
						newrule.ReplyID = rule.ReplyID;
						newrule.ExportActionEnable = rule.ExportActionEnable;
						newrule.ExportType = rule.ExportType;
						newrule.ExportFolder = rule.ExportFolder;
						newrule.AttachmentActionEnable = rule.AttachmentActionEnable;
						newrule.AttachmentAction = rule.AttachmentAction;
						newrule.AttachmentFolder = rule.AttachmentFolder;
						newrule.PrintAction = rule.PrintAction;
						newrule.CopyAction = rule.CopyAction;
						newrule.CopyFolderPath = rule.CopyFolderPath;
						newrule.EntryIDCopy = rule.EntryIDCopy;
						newrule.StoreIDCopy = rule.StoreIDCopy;
						newrule.MoveAction = rule.MoveAction;
						newrule.MoveFolderPath = rule.MoveFolderPath;
						newrule.EntryIDMove = rule.EntryIDMove;
						newrule.StoreIDMove = rule.StoreIDMove;
						newrule.AlertAction = rule.AlertAction;
						newrule.AlertMessage = rule.AlertMessage;
						newrule.SoundAction = rule.SoundAction;
						newrule.SoundFile = rule.SoundFile;
						newrule.RuleRunMode = rule.RuleRunMode;
						newrule.RuleDayMon = rule.RuleDayMon;
						newrule.RuleDayTue = rule.RuleDayTue;
						newrule.RuleDayWed = rule.RuleDayWed;
						newrule.RuleDayThu = rule.RuleDayThu;
						newrule.RuleDayFri = rule.RuleDayFri;
						newrule.RuleDaySat = rule.RuleDaySat;
						newrule.RuleDaySun = rule.RuleDaySun;
						newrule.RuleTimeFrom = rule.RuleTimeFrom;
						newrule.RuleTimeTo = rule.RuleTimeTo;
						newrule.CcAddress = rule.CcAddress;
						newrule.HeaderClause = rule.HeaderClause;
						newrule.Header = rule.Header;
						newrule.DeleteAction = rule.DeleteAction;
						newrule.DeleteType = rule.DeleteType;
						newrule.AccountID = rule.AccountID;
						newrule.AccountName = rule.AccountName;
						newrule.MessageTypes = rule.MessageTypes;
						newrule.MessageTypeIds = rule.MessageTypeIds;
						newrule.CustomAgeDays = rule.CustomAgeDays;
						newrule.RunOnceHour = rule.RunOnceHour;
						newrule.RunOnceMinute = rule.RunOnceMinute;
						newrule.RunOnceMeridian = rule.RunOnceMeridian;
						newrule.QuickRun = rule.QuickRun;
						newrule.ExceptIfFrom = rule.ExceptIfFrom;
						newrule.ExceptIfTo = rule.ExceptIfTo;
						newrule.ExceptIfCc = rule.ExceptIfCc;
						newrule.ExceptIfSubject = rule.ExceptIfSubject;
						newrule.ExceptIfMessage = rule.ExceptIfMessage;
						newrule.ExceptIfCategory = rule.ExceptIfCategory;
						newrule.ExceptIfHeader = rule.ExceptIfHeader;
						newrule.ExceptIfImportance = rule.ExceptIfImportance;
						newrule.ExceptIfFlagStatus = rule.ExceptIfFlagStatus;
						newrule.ExceptIfFromEnable = rule.ExceptIfFromEnable;
						newrule.ExceptIfToEnable = rule.ExceptIfToEnable;
						newrule.ExceptIfCcEnable = rule.ExceptIfCcEnable;
						newrule.ExceptIfSubjectEnable = rule.ExceptIfSubjectEnable;
						newrule.ExceptIfMessageEnable = rule.ExceptIfMessageEnable;
						newrule.ExceptIfCategoryEnable = rule.ExceptIfCategoryEnable;
						newrule.ExceptIfHeaderEnable = rule.ExceptIfHeaderEnable;
						newrule.ExceptIfImportanceEnable = rule.ExceptIfImportanceEnable;
						newrule.ExceptIfFlagStatusEnable = rule.ExceptIfFlagStatusEnable;
						newrule.SetFlagTo = rule.SetFlagTo;
						newrule.FlagDueDateValue = rule.FlagDueDateValue;
						newrule.FlagDueDateUnits = rule.FlagDueDateUnits;
						newrule.FlagAddReminder = rule.FlagAddReminder;
						newrule.FlagReminderTime = rule.FlagReminderTime;
						newrule.MoveFolderAutoCreate = rule.MoveFolderAutoCreate;
						newrule.MoveFolderCreateMode = rule.MoveFolderCreateMode;
						newrule.CopyFolderAutoCreate = rule.CopyFolderAutoCreate;
						newrule.CopyFolderCreateMode = rule.CopyFolderCreateMode;
						newrule.SentOnBehalf = rule.SentOnBehalf;
						newrule.AlertType = rule.AlertType;
						if( newrule.RuleType == 6 ) syncfolders = true;
						newrule.Save();
						RuleCounters rc = new RuleCounters();
						rc.AddNew();
						rc.RuleID = newrule.RuleID;
						rc.Save();
						this.progress.Value = i++;
					}
				}
				catch( Exception ex )
				{
					_addin.Logger.Error( "restorev4rules: " + ex.Message );
				}
				if( syncfolders ) _addin.updateFolderRules();
			}
			Cursor.Current = Cursors.Default;
			this.lblStatus.Text = "Rules restored";
		}

		/// <summary>
		/// Restores 3.x rules without looking up groups. Folder paths are rebuilt through the
		/// add-in from the stored entry and store IDs instead of being copied.
		/// </summary>
		private void restorev3rules()
		{
			Cursor.Current = Cursors.WaitCursor;
			int i=0;
			// Same sizing as the other restore methods: with 4 checked items Maximum is 3.
			this.progress.Maximum = Math.Max( 0, lstRules.CheckedItems.Count - 1 );
			this.progress.Value = 0;
			System.Windows.Forms.Application.DoEvents();
			foreach(ListViewItem l in lstRules.CheckedItems)
			{
				// First, let's see if it exists, and delete it if we have to:
				try
				{

					Rules3 rule31 = new Rules3();
					rule31.ConnectionString = "Data Source="+txtInputFile.Text+";New=False;Compress=True;Synchronous=Off";
					long ruleid = (long)l.Tag;
					if( rule31.LoadByPrimaryKey( ruleid ) )
					{
						bool exists = ruleExists( rule31.RuleName );
						// skip the rule if it exists and we aren't replacing duplicates
						if( exists && this.rbNoDuplicates.Checked ) continue;

						// delete the rule if it exists and we are replacing duplicates
						if( exists && this.rbReplaceDuplicates.Checked ) deleteRule( rule31.RuleName );

						Rules newrule = new Rules();
						// Now, set the values of all fields
						newrule.AddNew();
						// Every rule restored from 3.x is given group ID 0.
						newrule.RuleGroupID = 0;
						newrule.RuleName = rule31.RuleName;
						newrule.Active = rule31.Active;
						newrule.RuleType = rule31.RuleType;
						newrule.ProcessNewerOnly = false; // new rule in V5
						newrule.SortID = rule31.SortID;
						newrule.SrcEntryID = rule31.SrcEntryID;
						newrule.SrcStoreID = rule31.SrcStoreID;
						// The source folder path is computed from the two IDs just copied, so
						// those assignments must come first.
						newrule.SourceFolderPath = _addin.GetFolderPath( newrule.SrcEntryID, newrule.SrcStoreID );
						newrule.FromAddress = rule31.FromAddress;
						newrule.ToAddress = rule31.ToAddress;
						newrule.SubjectClause = rule31.SubjectClause;
						newrule.Subject = rule31.Subject;
						newrule.MessageClause = rule31.MessageClause;
						newrule.Message = rule31.Message;
						newrule.CategoryClause = rule31.CategoryClause;
						newrule.Category = rule31.Category;
						newrule.Importance = rule31.Importance;
						newrule.Status = rule31.Status;
						newrule.FlagStatus = rule31.FlagStatus;
						newrule.LastVerb = rule31.LastVerb;
						newrule.MsgAgeID = rule31.MsgAgeID;
						newrule.AttachmentStatus = rule31.AttachmentStatus;
						newrule.MessageSizeEnable = rule31.MessageSizeEnable;
						newrule.MessageSize = rule31.MessageSize;
						newrule.StatusActionEnable = rule31.StatusActionEnable;
						newrule.StatusAction = rule31.StatusAction;
						newrule.FlagStatusActionEnable = rule31.FlagStatusActionEnable;
						newrule.FlagStatusAction = rule31.FlagStatusAction;
						newrule.ImportanceActionEnable = rule31.ImportanceActionEnable;
						newrule.ImportanceAction = rule31.ImportanceAction;
						newrule.ModifyCategoryEnable = rule31.ModifyCategoryEnable;
						newrule.ModifyCategoryType = rule31.ModifyCategoryType;
						newrule.ModifyCategory = rule31.ModifyCategory;
						newrule.ModifySubjectEnable = rule31.ModifySubjectEnable;
						// we need to convert the modify subject type here
						if( rule31.ModifySubjectType == 1 )
						{
							newrule.ModifySubject = rule31.ModifySubject + "<SUBJECT>";
						}
						else if( rule31.ModifySubjectType == 2 )
						{
							newrule.ModifySubject = "<SUBJECT>" + rule31.ModifySubject;
						}
						else if( rule31.ModifySubjectType == 3 )
						{
							newrule.ModifySubject = rule31.ModifySubject;
						}
						newrule.ForwardEnable = rule31.ForwardEnable;
						newrule.ForwardAddress = rule31.ForwardAddress;
						newrule.ReplyActionEnable = rule31.ReplyActionEnable;
						newrule.ReplyAction = rule31.ReplyAction;
						newrule.ReplyID = rule31.ReplyID;
						newrule.ExportActionEnable = rule31.ExportActionEnable;
						newrule.ExportType = rule31.ExportType;
						newrule.ExportFolder = rule31.ExportFolder;
						newrule.AttachmentActionEnable = rule31.AttachmentActionEnable;
						newrule.AttachmentAction = rule31.AttachmentAction;
						newrule.AttachmentFolder = rule31.AttachmentFolder;
						newrule.PrintAction = rule31.PrintAction;
						newrule.CopyAction = rule31.CopyAction;
						newrule.EntryIDCopy = rule31.EntryIDCopy;
						newrule.StoreIDCopy = rule31.StoreIDCopy;
						// The copy-target path is derived from the copy entry and store IDs set on
						// the two lines above.
						newrule.CopyFolderPath = _addin.GetFolderPath( newrule.EntryIDCopy, newrule.StoreIDCopy );
						newrule.MoveAction = rule31.MoveAction;
						newrule.EntryIDMove = rule31.EntryIDMove;
						newrule.StoreIDMove = rule31.StoreIDMove;
						// The move-target path is derived the same way, from the move IDs.
						newrule.MoveFolderPath = _addin.GetFolderPath( newrule.EntryIDMove, newrule.StoreIDMove );
						newrule.AlertAction = rule31.AlertAction;
						newrule.AlertMessage = rule31.AlertMessage;
						newrule.SoundAction = rule31.SoundAction;
						newrule.SoundFile = rule31.SoundFile;
						newrule.RuleRunMode = rule31.RuleRunMode;
						newrule.RuleDayMon = rule31.RuleDayMon;
						newrule.RuleDayTue = rule31.RuleDayTue;
						newrule.RuleDayWed = rule31.RuleDayWed;
						newrule.RuleDayThu = rule31.RuleDayThu;
						newrule.RuleDayFri = rule31.RuleDayFri;
						newrule.RuleDaySat = rule31.RuleDaySat;
						newrule.RuleDaySun = rule31.RuleDaySun;
						newrule.RuleTimeFrom = rule31.RuleTimeFrom;
						newrule.RuleTimeTo = rule31.RuleTimeTo;
						newrule.CcAddress = rule31.CcAddress;
						newrule.HeaderClause = rule31.HeaderClause;
						newrule.Header = rule31.Header;
						newrule.DeleteAction = rule31.DeleteAction;
						newrule.DeleteType = rule31.DeleteType;
						// Only one Save here, with no RuleType 6 check, so restoring from 3.x
						// never triggers a folder-rule refresh.
						newrule.Save();
						RuleCounters rc = new RuleCounters();
						rc.AddNew();
						rc.RuleID = newrule.RuleID;
						rc.Save();
						this.progress.Value = i++;
						// Pumps messages after each rule so the progress bar repaints during the
						// loop.
						System.Windows.Forms.Application.DoEvents();
					}
				}
				catch( Exception ex )
				{
					_addin.Logger.Error( "restorev3rules: " + ex.Message );
				}
			}
			Cursor.Current = Cursors.Default;
			this.lblStatus.Text = "Rules restored";
		}

		/// <summary>
		/// Records that the wizard was cancelled, which the Cancelled property then reports.
		/// </summary>
		private void wizard1_CloseFromCancel(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this._cancelled = true;
		}

		/// <summary>
		/// Removes a rule with this exact name from the destination, along with its counter row
		/// when one exists. Returns false when no rule with that name is found.
		/// </summary>
		private bool deleteRule( string rulename )
		{
			Rules rule = new Rules();
			rule.Where.RuleName.Value = rulename;
			rule.Where.RuleName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
			// Loads every row in the default database whose name equals the argument.
			rule.Query.Load();
			if( rule.RowCount == 0 )
			{
				return false;
			}
			// The deletion is written only by rule.Save below, after the counters have been
			// handled.
			rule.MarkAsDeleted();
			RuleCounters rc = new RuleCounters();
			// Counter rows are found by the ID of the current rule row loaded above.
			rc.Where.RuleID.Value = rule.RuleID;
			rc.Where.RuleID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
			rc.Query.Load();
			// With no counter row only the rule is deleted, and the method still returns true.
			if( rc.RowCount > 0 )
			{
				rc.MarkAsDeleted();
				rc.Save();
			}
			// The counter rows are saved before the rule row.
			rule.Save();
			return true;
		}

		/// <summary>
		/// Returns true when at least one destination rule has exactly this name. The match is
		/// equality, not a pattern.
		/// </summary>
		private bool ruleExists( string rulename )
		{
			Rules rules = new Rules();
			rules.Where.RuleName.Value = rulename;
			rules.Where.RuleName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
			rules.Query.Load();
			if( rules.RowCount > 0 )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Does nothing. The chosen version is only read when pages change.
		/// </summary>
		private void cmbVersion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Checks every listed rule. restorevNrules later iterates CheckedItems, so this selects
		/// every listed rule for restore.
		/// </summary>
		private void lnkCheckAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			foreach( ListViewItem l in this.lstRules.Items )
			{
				l.Checked = true;
			}
		}

		/// <summary>
		/// Unchecks every item. Restoring then iterates an empty CheckedItems, saves nothing, and
		/// still shows "Rules restored".
		/// </summary>
		private void lnkCheckNone_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			foreach( ListViewItem l in this.lstRules.Items )
			{
				l.Checked = false;
			}
		}
	}
}
