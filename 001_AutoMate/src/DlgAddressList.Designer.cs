namespace AutoMate
{

    partial class DlgAddressList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddressList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlAddresses = new System.Windows.Forms.Panel();
            this.lstAddresses = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnAB = new DevComponents.DotNetBar.ButtonX();
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.realPosition1 = new RestoreState.RealPosition(this.components);
            this.lstAddressLists = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cbbNew = new System.Windows.Forms.ToolStripButton();
            this.cbbDelete = new System.Windows.Forms.ToolStripButton();
            this.cbbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.pnlAddresses.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mnuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbbNew,
            this.cbbDelete,
            this.toolStripSeparator1,
            this.cbbSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(353, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // pnlAddresses
            // 
            this.pnlAddresses.Controls.Add(this.lstAddresses);
            this.pnlAddresses.Controls.Add(this.pnlButtons);
            this.pnlAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddresses.Location = new System.Drawing.Point(0, 179);
            this.pnlAddresses.Name = "pnlAddresses";
            this.pnlAddresses.Size = new System.Drawing.Size(353, 292);
            this.pnlAddresses.TabIndex = 2;
            // 
            // lstAddresses
            // 
            this.lstAddresses.Border.Class = "ListViewBorder";
            this.lstAddresses.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstAddresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lstAddresses.DisabledBackColor = System.Drawing.Color.Empty;
            this.lstAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAddresses.FullRowSelect = true;
            this.lstAddresses.HideSelection = false;
            this.lstAddresses.LabelEdit = true;
            this.lstAddresses.Location = new System.Drawing.Point(0, 45);
            this.lstAddresses.Name = "lstAddresses";
            this.lstAddresses.Size = new System.Drawing.Size(353, 247);
            this.lstAddresses.SmallImageList = this.imlAddresses;
            this.lstAddresses.TabIndex = 6;
            this.lstAddresses.UseCompatibleStateImageBehavior = false;
            this.lstAddresses.View = System.Windows.Forms.View.Details;
            this.lstAddresses.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstAddresses_AfterLabelEdit);
            this.lstAddresses.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstAddresses_BeforeLabelEdit);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "List Name";
            this.columnHeader2.Width = 197;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnDomain);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnAB);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(353, 45);
            this.pnlButtons.TabIndex = 5;
            // 
            // btnDomain
            // 
            this.btnDomain.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDomain.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDomain.Enabled = false;
            this.btnDomain.Location = new System.Drawing.Point(93, 12);
            this.btnDomain.Name = "btnDomain";
            this.btnDomain.Size = new System.Drawing.Size(84, 23);
            this.btnDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDomain.TabIndex = 5;
            this.btnDomain.Text = "New Domain";
            this.btnDomain.Click += new System.EventHandler(this.btnDomain_Click);
            // 
            // btnNew
            // 
            this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(3, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(84, 23);
            this.btnNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "New Address";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(264, 12);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAB
            // 
            this.btnAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAB.Enabled = false;
            this.btnAB.Location = new System.Drawing.Point(183, 12);
            this.btnAB.Name = "btnAB";
            this.btnAB.Size = new System.Drawing.Size(75, 23);
            this.btnAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAB.TabIndex = 4;
            this.btnAB.Text = "Addressbook";
            this.btnAB.Click += new System.EventHandler(this.btnAB_Click);
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRename,
            this.toolStripMenuItem1,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.toolStripMenuItem2,
            this.mnuDelete});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new System.Drawing.Size(118, 126);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Size = new System.Drawing.Size(117, 22);
            this.mnuRename.Text = "Rename";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(114, 6);
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(117, 22);
            this.mnuCut.Text = "Cut";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(117, 22);
            this.mnuCopy.Text = "Copy";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(117, 22);
            this.mnuPaste.Text = "Paste";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(114, 6);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(117, 22);
            this.mnuDelete.Text = "Delete";
            // 
            // imlAddresses
            // 
            this.imlAddresses.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlAddresses.ImageStream")));
            this.imlAddresses.TransparentColor = System.Drawing.Color.Transparent;
            this.imlAddresses.Images.SetKeyName(0, "user3.png");
            this.imlAddresses.Images.SetKeyName(1, "warning.png");
            this.imlAddresses.Images.SetKeyName(2, "info16.png");
            this.imlAddresses.Images.SetKeyName(3, "text_16.png");
            this.imlAddresses.Images.SetKeyName(4, "list.png");
            this.imlAddresses.Images.SetKeyName(5, "userexternal16.png");
            this.imlAddresses.Images.SetKeyName(6, "userinternal16.png");
            this.imlAddresses.Images.SetKeyName(7, "delete16.png");
            // 
            // realPosition1
            // 
            this.realPosition1.Parent = null;
            this.realPosition1.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\RuleProperties";
            // 
            // lstAddressLists
            // 
            this.lstAddressLists.Border.Class = "ListViewBorder";
            this.lstAddressLists.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstAddressLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstAddressLists.DisabledBackColor = System.Drawing.Color.Empty;
            this.lstAddressLists.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstAddressLists.HideSelection = false;
            this.lstAddressLists.LabelEdit = true;
            this.lstAddressLists.Location = new System.Drawing.Point(0, 25);
            this.lstAddressLists.MultiSelect = false;
            this.lstAddressLists.Name = "lstAddressLists";
            this.lstAddressLists.Size = new System.Drawing.Size(353, 154);
            this.lstAddressLists.SmallImageList = this.imlAddresses;
            this.lstAddressLists.TabIndex = 4;
            this.lstAddressLists.UseCompatibleStateImageBehavior = false;
            this.lstAddressLists.View = System.Windows.Forms.View.Details;
            this.lstAddressLists.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstAddressLists_AfterLabelEdit);
            this.lstAddressLists.SelectedIndexChanged += new System.EventHandler(this.lstAddressLists_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "List Name";
            this.columnHeader1.Width = 277;
            // 
            // cbbNew
            // 
            this.cbbNew.Image = global::AutoMate.Properties.Resources.addaddresses16;
            this.cbbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cbbNew.Name = "cbbNew";
            this.cbbNew.Size = new System.Drawing.Size(72, 22);
            this.cbbNew.Text = "New List";
            this.cbbNew.Click += new System.EventHandler(this.cbbNew_Click);
            // 
            // cbbDelete
            // 
            this.cbbDelete.Enabled = false;
            this.cbbDelete.Image = global::AutoMate.Properties.Resources.delete16;
            this.cbbDelete.ImageTransparentColor = System.Drawing.Color.Silver;
            this.cbbDelete.Name = "cbbDelete";
            this.cbbDelete.Size = new System.Drawing.Size(60, 22);
            this.cbbDelete.Text = "Delete";
            this.cbbDelete.Click += new System.EventHandler(this.cbbDelete_Click);
            // 
            // cbbSelect
            // 
            this.cbbSelect.Enabled = false;
            this.cbbSelect.Image = global::AutoMate.Properties.Resources.selectallitems16;
            this.cbbSelect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cbbSelect.Name = "cbbSelect";
            this.cbbSelect.Size = new System.Drawing.Size(58, 22);
            this.cbbSelect.Text = "Select";
            this.cbbSelect.Click += new System.EventHandler(this.cbbSelect_Click);
            // 
            // DlgAddressList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 471);
            this.Controls.Add(this.pnlAddresses);
            this.Controls.Add(this.lstAddressLists);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DlgAddressList";
            this.realPosition1.SetRestoreLocation(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Lists";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgAddressList_FormClosing);
            this.Load += new System.EventHandler(this.DlgAddressList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlAddresses.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mnuContext.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton cbbNew;
        private System.Windows.Forms.ToolStripButton cbbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cbbSelect;
        private System.Windows.Forms.Panel pnlAddresses;
        private DevComponents.DotNetBar.ButtonX btnAB;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private RestoreState.RealPosition realPosition1;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ImageList imlAddresses;
        private System.Windows.Forms.Panel pnlButtons;
        private DevComponents.DotNetBar.Controls.ListViewEx lstAddressLists;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.Controls.ListViewEx lstAddresses;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.ButtonX btnDomain;
    }
}
