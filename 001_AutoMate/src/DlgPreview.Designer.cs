namespace AutoMate
{
    partial class DlgPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPreview));
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnUpdateAddresses = new System.Windows.Forms.Button();
            this.lstItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.position = new RestoreState.RealPosition(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tbtnUpdateAddresses = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnDebug = new System.Windows.Forms.ToolStripButton();
            this.tbtnRunRule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnAddtoSafe = new System.Windows.Forms.ToolStripButton();
            this.tbtbAddToBlocked = new System.Windows.Forms.ToolStripButton();
            this.tbtnNotJunk = new System.Windows.Forms.ToolStripButton();
            this.tbtnIsJunk = new System.Windows.Forms.ToolStripButton();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tbtnAddToContacts = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(209, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "This rule will act on the following messages";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(904, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnUpdateAddresses
            // 
            this.btnUpdateAddresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateAddresses.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUpdateAddresses.Enabled = false;
            this.btnUpdateAddresses.Location = new System.Drawing.Point(228, 7);
            this.btnUpdateAddresses.Name = "btnUpdateAddresses";
            this.btnUpdateAddresses.Size = new System.Drawing.Size(110, 23);
            this.btnUpdateAddresses.TabIndex = 1;
            this.btnUpdateAddresses.Text = "Update Addresses";
            this.btnUpdateAddresses.UseVisualStyleBackColor = true;
            this.btnUpdateAddresses.Click += new System.EventHandler(this.btnUpdateAddresses_Click);
            // 
            // lstItems
            // 
            this.lstItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItems.FullRowSelect = true;
            this.lstItems.HideSelection = false;
            this.lstItems.Location = new System.Drawing.Point(0, 52);
            this.lstItems.Name = "lstItems";
            this.position.SetRestoreColumnsWidth(this.lstItems, true);
            this.lstItems.Size = new System.Drawing.Size(904, 540);
            this.lstItems.SmallImageList = this.imageList;
            this.lstItems.TabIndex = 1;
            this.lstItems.UseCompatibleStateImageBehavior = false;
            this.lstItems.View = System.Windows.Forms.View.Details;
            this.lstItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstItems_ColumnClick);
            this.lstItems.Click += new System.EventHandler(this.lstItems_Click);
            this.lstItems.DoubleClick += new System.EventHandler(this.lstItems_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 81;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "To";
            this.columnHeader2.Width = 73;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Subject";
            this.columnHeader3.Width = 152;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Received";
            this.columnHeader4.Width = 96;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Folder";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Junk Score";
            this.columnHeader6.Width = 124;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "mail_16.bmp");
            // 
            // position
            // 
            this.position.Parent = this;
            this.position.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\RuleTest";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnRefresh,
            this.tbtnUpdateAddresses,
            this.toolStripSeparator1,
            this.tbtnDebug,
            this.tbtnRunRule,
            this.toolStripSeparator2,
            this.tbtnAddtoSafe,
            this.tbtbAddToBlocked,
            this.tbtnAddToContacts,
            this.tbtnNotJunk,
            this.tbtnIsJunk,
            this.tbtnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(904, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbtnRefresh
            // 
            this.tbtnRefresh.Image = global::AutoMate.Properties.Resources.refresh16;
            this.tbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnRefresh.Name = "tbtnRefresh";
            this.tbtnRefresh.Size = new System.Drawing.Size(66, 22);
            this.tbtnRefresh.Text = "Refresh";
            this.tbtnRefresh.Click += new System.EventHandler(this.tbtnRefresh_Click);
            // 
            // tbtnUpdateAddresses
            // 
            this.tbtnUpdateAddresses.Image = global::AutoMate.Properties.Resources.addaddresses16;
            this.tbtnUpdateAddresses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnUpdateAddresses.Name = "tbtnUpdateAddresses";
            this.tbtnUpdateAddresses.Size = new System.Drawing.Size(121, 22);
            this.tbtnUpdateAddresses.Text = "Update Addresses";
            this.tbtnUpdateAddresses.Click += new System.EventHandler(this.tbtnUpdateAddresses_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnDebug
            // 
            this.tbtnDebug.Image = global::AutoMate.Properties.Resources.debugger;
            this.tbtnDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnDebug.Name = "tbtnDebug";
            this.tbtnDebug.Size = new System.Drawing.Size(62, 22);
            this.tbtnDebug.Text = "Debug";
            this.tbtnDebug.Click += new System.EventHandler(this.tbtnDebug_Click);
            // 
            // tbtnRunRule
            // 
            this.tbtnRunRule.Image = global::AutoMate.Properties.Resources.runrule16;
            this.tbtnRunRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnRunRule.Name = "tbtnRunRule";
            this.tbtnRunRule.Size = new System.Drawing.Size(48, 22);
            this.tbtnRunRule.Text = "Run";
            this.tbtnRunRule.Click += new System.EventHandler(this.tbtnRunRule_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnAddtoSafe
            // 
            this.tbtnAddtoSafe.Image = global::AutoMate.Properties.Resources.check16;
            this.tbtnAddtoSafe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnAddtoSafe.Name = "tbtnAddtoSafe";
            this.tbtnAddtoSafe.Size = new System.Drawing.Size(132, 22);
            this.tbtnAddtoSafe.Text = "Add to Safe Senders";
            this.tbtnAddtoSafe.Click += new System.EventHandler(this.tbtnAddtoSafe_Click);
            // 
            // tbtbAddToBlocked
            // 
            this.tbtbAddToBlocked.Image = global::AutoMate.Properties.Resources.block16;
            this.tbtbAddToBlocked.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtbAddToBlocked.Name = "tbtbAddToBlocked";
            this.tbtbAddToBlocked.Size = new System.Drawing.Size(152, 22);
            this.tbtbAddToBlocked.Text = "Add to Blocked Senders";
            this.tbtbAddToBlocked.Click += new System.EventHandler(this.tbtbAddToBlocked_Click);
            // 
            // tbtnNotJunk
            // 
            this.tbtnNotJunk.Image = global::AutoMate.Properties.Resources.notspam16;
            this.tbtnNotJunk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnNotJunk.Name = "tbtnNotJunk";
            this.tbtnNotJunk.Size = new System.Drawing.Size(74, 22);
            this.tbtnNotJunk.Text = "Not Junk";
            this.tbtnNotJunk.Click += new System.EventHandler(this.tbtnNotJunk_Click);
            // 
            // tbtnIsJunk
            // 
            this.tbtnIsJunk.Image = global::AutoMate.Properties.Resources.isspam16;
            this.tbtnIsJunk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnIsJunk.Name = "tbtnIsJunk";
            this.tbtnIsJunk.Size = new System.Drawing.Size(62, 22);
            this.tbtnIsJunk.Text = "Is Junk";
            this.tbtnIsJunk.Click += new System.EventHandler(this.tbtnIsJunk_Click);
            // 
            // tbtnClose
            // 
            this.tbtnClose.Image = global::AutoMate.Properties.Resources.closewindow16;
            this.tbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Size = new System.Drawing.Size(56, 20);
            this.tbtnClose.Text = "Close";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // tbtnAddToContacts
            // 
            this.tbtnAddToContacts.Image = global::AutoMate.Properties.Resources.addtocontacts16;
            this.tbtnAddToContacts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnAddToContacts.Name = "tbtnAddToContacts";
            this.tbtnAddToContacts.Size = new System.Drawing.Size(94, 22);
            this.tbtnAddToContacts.Text = "Add Contact";
            this.tbtnAddToContacts.Click += new System.EventHandler(this.tbtnAddToContacts_Click);
            // 
            // DlgPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 592);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPreview";
            this.position.SetRestoreLocation(this, true);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rule Preview";
            this.Load += new System.EventHandler(this.DlgPreview_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView lstItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList imageList;
        private RestoreState.RealPosition position;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnUpdateAddresses;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbtnRefresh;
        private System.Windows.Forms.ToolStripButton tbtnUpdateAddresses;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnDebug;
        private System.Windows.Forms.ToolStripButton tbtnRunRule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtnAddtoSafe;
        private System.Windows.Forms.ToolStripButton tbtbAddToBlocked;
        private System.Windows.Forms.ToolStripButton tbtnNotJunk;
        private System.Windows.Forms.ToolStripButton tbtnIsJunk;
        private System.Windows.Forms.ToolStripButton tbtnClose;
        private System.Windows.Forms.ToolStripButton tbtnAddToContacts;
    }
}
