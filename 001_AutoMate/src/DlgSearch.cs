/*
 * Collects rule search criteria from text boxes, turns each non-empty box into a substring filter
 * on a Rules query, loads the matching rules and hides the dialog. The caller reads SearchResults
 * and Cancelled once the dialog is hidden. Cancelled is reset to true on every showing, and only a
 * successful Find clears it, so any other way of closing reads as cancelled. Find needs the
 * constructor that takes the add-in module, because that constructor creates the Rules object the
 * search writes into.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMate
{
	public class DlgSearch : Form
	{
        private bool _cancelled;
        private AddinModule _addin;
        private Interop.Outlook._Application _olApp;
        private Rules _rules;
        private string[] _ruletypetext;
		private IContainer components;
		private Panel pnlCriteria;
		private Button btnFind;
		private Button btnCancel;
		private Label label3;
		private Label label2;
		private TextBox txtMoveFolder;
		private TextBox txtCopyFolder;
		private TextBox txtSourceFolder;
		private Label lblSrcFolder;
		private Label lblCc;
		private TextBox txtCc;
		private Label lblTo;
		private TextBox txtTo;
		private Label lblFromTo;
		private TextBox txtFrom;
		private Label label1;
		private ImageList imlRules;
		private PictureBox pictureBox1;
		private Label lblRuleName;
		private TextBox txtRuleName;

        public Rules SearchResults
        {
            get { return _rules; }
        }

        /// <summary>
        /// Set to true on every showing and by Cancel; only a completed Find sets it to false.
        /// </summary>
        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public DlgSearch()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Builds the layout first, then takes the Outlook application from the module and creates
        /// the empty Rules that Find fills and SearchResults returns.
        /// </summary>
        public DlgSearch(AddinExpress.MSO.ADXAddinModule module)
            : this()
        {
            _addin = (AddinModule)module;
            _olApp = _addin.OutlookApp;
            _rules = new Rules();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Each showing starts as cancelled until Find completes.
            if (Visible)
                Cancelled = true;
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Hides instead of closing, so the form and its state stay available to the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;
            Visible = false;
        }

        /// <summary>
        /// Copies each RuleType row's short description into _ruletypetext, in the order LoadAll
        /// returns the rows. The do-while reads the current row before calling MoveNext, so the
        /// first row is stored before the cursor advances.
        /// </summary>
        private void DlgSearch_Load(object sender, EventArgs e)
        {
            RuleType ruletype = new RuleType();
            ruletype.LoadAll();
            _ruletypetext = new string[ruletype.RowCount];
            int i = 0;
            do
            {
                _ruletypetext[i++] = ruletype.ShortDescription;
            } while(ruletype.MoveNext());
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool addAnd = false;
            try
            {
                // Every non-empty box adds a LIKE filter with % on both sides, so "smith" matches
                // any value containing smith. Any % or _ typed by the user passes straight into
                // the pattern.
                if (txtRuleName.Text.Length > 0)
                {
                    _rules.Where.RuleName.Value = "%" + txtRuleName.Text + "%";
                    _rules.Where.RuleName.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtFrom.Text.Length > 0)
                {
                    // addAnd records whether an earlier filter was set, and only then is And put
                    // on this one, so the first filter gets no conjunction. For example, with only
                    // From and Cc filled, From gets no conjunction and Cc is joined with And.
                    if (addAnd)
                        _rules.Where.FromAddress.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.FromAddress.Value = "%" + txtFrom.Text + "%";
                    _rules.Where.FromAddress.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtTo.Text.Length > 0)
                {
                    if (addAnd)
                        _rules.Where.ToAddress.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.ToAddress.Value = "%" + txtTo.Text + "%";
                    _rules.Where.ToAddress.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtCc.Text.Length > 0)
                {
                    if (addAnd)
                        _rules.Where.CcAddress.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.CcAddress.Value = "%" + txtCc.Text + "%";
                    _rules.Where.CcAddress.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtSourceFolder.Text.Length > 0)
                {
                    if (addAnd)
                        _rules.Where.SourceFolderPath.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.SourceFolderPath.Value = "%" + txtSourceFolder.Text + "%";
                    _rules.Where.SourceFolderPath.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtCopyFolder.Text.Length > 0)
                {
                    if (addAnd)
                        _rules.Where.CopyFolderPath.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.CopyFolderPath.Value = "%" + txtCopyFolder.Text + "%";
                    _rules.Where.CopyFolderPath.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                if (txtMoveFolder.Text.Length > 0)
                {
                    if (addAnd)
                        _rules.Where.MoveFolderPath.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                    _rules.Where.MoveFolderPath.Value = "%" + txtMoveFolder.Text + "%";
                    _rules.Where.MoveFolderPath.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Like;
                    addAnd = true;
                }
                // The rule type filter is added on every search, with And, and uses NotIn to leave
                // out rule type value 99.
                _rules.Where.RuleType.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
                _rules.Where.RuleType.Value = 99;
                _rules.Where.RuleType.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.NotIn;
                // Runs the built where clause and loads the matching rows into _rules.
                _rules.Query.Load();
            }
            catch (Exception ex)
            {
                // Only the message is carried on, and Cancelled stays true because the lines below
                // are skipped.
                throw new Exception(ex.Message);
            }

            // Reached only after the load succeeds, so the caller sees Cancelled false only when
            // results exist.
            Cancelled = false;
            Visible = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Disposes the components container, which owns the image list, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Find is the AcceptButton, so Enter starts a search. The Cancel button also carries
		/// DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSearch));
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMoveFolder = new System.Windows.Forms.TextBox();
            this.txtCopyFolder = new System.Windows.Forms.TextBox();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.lblSrcFolder = new System.Windows.Forms.Label();
            this.lblCc = new System.Windows.Forms.Label();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imlRules = new System.Windows.Forms.ImageList(this.components);
            this.lblRuleName = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.pnlCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.Controls.Add(this.lblRuleName);
            this.pnlCriteria.Controls.Add(this.txtRuleName);
            this.pnlCriteria.Controls.Add(this.pictureBox1);
            this.pnlCriteria.Controls.Add(this.label3);
            this.pnlCriteria.Controls.Add(this.label2);
            this.pnlCriteria.Controls.Add(this.txtMoveFolder);
            this.pnlCriteria.Controls.Add(this.txtCopyFolder);
            this.pnlCriteria.Controls.Add(this.txtSourceFolder);
            this.pnlCriteria.Controls.Add(this.lblSrcFolder);
            this.pnlCriteria.Controls.Add(this.lblCc);
            this.pnlCriteria.Controls.Add(this.txtCc);
            this.pnlCriteria.Controls.Add(this.lblTo);
            this.pnlCriteria.Controls.Add(this.txtTo);
            this.pnlCriteria.Controls.Add(this.lblFromTo);
            this.pnlCriteria.Controls.Add(this.txtFrom);
            this.pnlCriteria.Controls.Add(this.label1);
            this.pnlCriteria.Location = new System.Drawing.Point(7, 4);
            this.pnlCriteria.Name = "pnlCriteria";
            this.pnlCriteria.Size = new System.Drawing.Size(362, 223);
            this.pnlCriteria.TabIndex = 67;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AutoMate.Properties.Resources.search32x32;
            this.pictureBox1.Location = new System.Drawing.Point(12, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 85;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 84;
            this.label3.Text = "Move To Folder:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "Copy To Folder:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoveFolder
            // 
            this.txtMoveFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtMoveFolder.Location = new System.Drawing.Point(109, 196);
            this.txtMoveFolder.Name = "txtMoveFolder";
            this.txtMoveFolder.Size = new System.Drawing.Size(237, 20);
            this.txtMoveFolder.TabIndex = 81;
            // 
            // txtCopyFolder
            // 
            this.txtCopyFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtCopyFolder.Location = new System.Drawing.Point(109, 170);
            this.txtCopyFolder.Name = "txtCopyFolder";
            this.txtCopyFolder.Size = new System.Drawing.Size(237, 20);
            this.txtCopyFolder.TabIndex = 79;
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtSourceFolder.Location = new System.Drawing.Point(109, 144);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new System.Drawing.Size(237, 20);
            this.txtSourceFolder.TabIndex = 77;
            // 
            // lblSrcFolder
            // 
            this.lblSrcFolder.AutoSize = true;
            this.lblSrcFolder.Location = new System.Drawing.Point(17, 147);
            this.lblSrcFolder.Name = "lblSrcFolder";
            this.lblSrcFolder.Size = new System.Drawing.Size(76, 13);
            this.lblSrcFolder.TabIndex = 76;
            this.lblSrcFolder.Text = "Source Folder:";
            this.lblSrcFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(17, 122);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(64, 13);
            this.lblCc.TabIndex = 73;
            this.lblCc.Text = "Cc Address:";
            this.lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCc
            // 
            this.txtCc.BackColor = System.Drawing.SystemColors.Window;
            this.txtCc.Location = new System.Drawing.Point(109, 118);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(237, 20);
            this.txtCc.TabIndex = 74;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(18, 96);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(64, 13);
            this.lblTo.TabIndex = 70;
            this.lblTo.Text = "To Address:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTo
            // 
            this.txtTo.BackColor = System.Drawing.SystemColors.Window;
            this.txtTo.Location = new System.Drawing.Point(109, 92);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(237, 20);
            this.txtTo.TabIndex = 71;
            // 
            // lblFromTo
            // 
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Location = new System.Drawing.Point(18, 70);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(74, 13);
            this.lblFromTo.TabIndex = 67;
            this.lblFromTo.Text = "From Address:";
            this.lblFromTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFrom
            // 
            this.txtFrom.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrom.Location = new System.Drawing.Point(109, 66);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(238, 20);
            this.txtFrom.TabIndex = 68;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Find rules that meet the following search criteria:";
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(113, 233);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 55;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(194, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.imlRules.Images.SetKeyName(6, "group.ico");
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Location = new System.Drawing.Point(18, 44);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(63, 13);
            this.lblRuleName.TabIndex = 86;
            this.lblRuleName.Text = "Rule Name:";
            this.lblRuleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRuleName
            // 
            this.txtRuleName.BackColor = System.Drawing.SystemColors.Window;
            this.txtRuleName.Location = new System.Drawing.Point(109, 40);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(238, 20);
            this.txtRuleName.TabIndex = 87;
            // 
            // DlgSearch
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 264);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlCriteria);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            this.Load += new System.EventHandler(this.DlgSearch_Load);
            this.pnlCriteria.ResumeLayout(false);
            this.pnlCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}

	}
}
