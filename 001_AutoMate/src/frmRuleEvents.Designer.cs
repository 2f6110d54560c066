namespace AutoMate
{
    partial class frmRuleEvents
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleEvents));
            this.position = new RestoreState.RealPosition(this.components);
            this.pnlHeading = new DevComponents.DotNetBar.PanelEx();
            this.pnlTaskPane = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataGridView = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.btnEventDetails = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnLocate = new DevComponents.DotNetBar.ButtonItem();
            this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.btnExport = new DevComponents.DotNetBar.ButtonItem();
            this.btnViewReport = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearAll = new DevComponents.DotNetBar.ButtonItem();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.pnlTaskPane.SuspendLayout();
            this.SuspendLayout();
            // 
            // position
            // 
            this.position.Parent = this;
            this.position.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\RuleEvents";
            // 
            // pnlHeading
            // 
            this.pnlHeading.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlHeading.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeading.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeading.Location = new System.Drawing.Point(3, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(168, 32);
            this.pnlHeading.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlHeading.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlHeading.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlHeading.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlHeading.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlHeading.Style.GradientAngle = 90;
            this.pnlHeading.Style.MarginLeft = 4;
            this.pnlHeading.TabIndex = 17;
            this.pnlHeading.Text = "Tasks";
            // 
            // pnlTaskPane
            // 
            this.pnlTaskPane.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTaskPane.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTaskPane.Controls.Add(this.itemPanel1);
            this.pnlTaskPane.Controls.Add(this.pnlHeading);
            this.pnlTaskPane.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlTaskPane.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTaskPane.Location = new System.Drawing.Point(638, 0);
            this.pnlTaskPane.Name = "pnlTaskPane";
            this.pnlTaskPane.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlTaskPane.Size = new System.Drawing.Size(171, 469);
            this.pnlTaskPane.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTaskPane.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTaskPane.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlTaskPane.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlTaskPane.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlTaskPane.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTaskPane.Style.GradientAngle = 90;
            this.pnlTaskPane.TabIndex = 18;
            this.pnlTaskPane.Text = "panelEx2";
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.itemPanel1.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemPanel1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEventDetails,
            this.btnDelete,
            this.btnLocate,
            this.btnSearch,
            this.btnExport,
            this.btnViewReport,
            this.btnClearAll,
            this.btnRefresh});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanel1.Location = new System.Drawing.Point(3, 32);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(168, 437);
            this.itemPanel1.TabIndex = 18;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // dataGridView
            // 
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dataGridView.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.PrimaryGrid.AllowEdit = false;
            this.dataGridView.PrimaryGrid.EnableColumnFiltering = true;
            this.dataGridView.PrimaryGrid.EnableFiltering = true;
            this.dataGridView.PrimaryGrid.EnableRowFiltering = true;
            this.dataGridView.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dataGridView.Size = new System.Drawing.Size(638, 469);
            this.dataGridView.TabIndex = 19;
            this.dataGridView.Text = "superGridControl1";
            this.dataGridView.DataBindingComplete += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridDataBindingCompleteEventArgs>(this.dataGridView_DataBindingComplete);
            this.dataGridView.DataFilteringComplete += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridDataFilteringCompleteEventArgs>(this.dataGridView_DataFilteringComplete);
            this.dataGridView.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(this.dataGridView_RowClick);
            this.dataGridView.RowDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs>(this.dataGridView_RowDoubleClick);
            // 
            // btnEventDetails
            // 
            this.btnEventDetails.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEventDetails.Image = global::AutoMate.Properties.Resources.editprops;
            this.btnEventDetails.Name = "btnEventDetails";
            this.btnEventDetails.Text = "Event Details...";
            this.btnEventDetails.Click += new System.EventHandler(this.btnEventDetails_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDelete.Image = global::AutoMate.Properties.Resources.delete16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLocate
            // 
            this.btnLocate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLocate.Image = global::AutoMate.Properties.Resources.locatemessage16;
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Text = "Locate Message";
            this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSearch.Image = global::AutoMate.Properties.Resources.advancedfind16;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Advanced Search...";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExport.Image = global::AutoMate.Properties.Resources.excel16;
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "Export to Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnViewReport
            // 
            this.btnViewReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnViewReport.Image = global::AutoMate.Properties.Resources.eventreport16;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Text = "View Report";
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClearAll.Image = global::AutoMate.Properties.Resources.clearevents16;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Text = "Clear Events";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRefresh.Image = global::AutoMate.Properties.Resources.refresh16;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh this view";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // frmRuleEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 469);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.pnlTaskPane);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuleEvents";
            this.position.SetRestoreLocation(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto-Mate Rule Events";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRuleEvents_FormClosing);
            this.Load += new System.EventHandler(this.frmRuleEvents_Load);
            this.pnlTaskPane.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RestoreState.RealPosition position;
        private DevComponents.DotNetBar.PanelEx pnlHeading;
        private DevComponents.DotNetBar.PanelEx pnlTaskPane;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ButtonItem btnClearAll;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        private DevComponents.DotNetBar.ButtonItem btnEventDetails;
        private DevComponents.DotNetBar.ButtonItem btnLocate;
        private DevComponents.DotNetBar.ButtonItem btnExport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dataGridView;
        private DevComponents.DotNetBar.ButtonItem btnViewReport;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
    }
}
