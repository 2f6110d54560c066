namespace AutoMate
{
    partial class DlgRuleUpdate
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
            this.lblAddresses = new System.Windows.Forms.Label();
            this.lstAddresses = new System.Windows.Forms.ListView();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.lblRules = new System.Windows.Forms.Label();
            this.lstRules = new System.Windows.Forms.ListView();
            this.colRule = new System.Windows.Forms.ColumnHeader();
            this.colSenders = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblAddresses
            // 
            this.lblAddresses.AutoSize = true;
            this.lblAddresses.Location = new System.Drawing.Point(12, 12);
            this.lblAddresses.Name = "lblAddresses";
            this.lblAddresses.Size = new System.Drawing.Size(185, 13);
            this.lblAddresses.TabIndex = 0;
            this.lblAddresses.Text = "Add these addresses:";
            // 
            // lstAddresses
            // 
            this.lstAddresses.CheckBoxes = true;
            this.lstAddresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddress});
            this.lstAddresses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstAddresses.Location = new System.Drawing.Point(12, 30);
            this.lstAddresses.Name = "lstAddresses";
            this.lstAddresses.Size = new System.Drawing.Size(400, 96);
            this.lstAddresses.TabIndex = 1;
            this.lstAddresses.UseCompatibleStateImageBehavior = false;
            this.lstAddresses.View = System.Windows.Forms.View.Details;
            // 
            // colAddress
            // 
            this.colAddress.Text = "Address";
            this.colAddress.Width = 370;
            // 
            // lblRules
            // 
            this.lblRules.AutoSize = true;
            this.lblRules.Location = new System.Drawing.Point(12, 138);
            this.lblRules.Name = "lblRules";
            this.lblRules.Size = new System.Drawing.Size(205, 13);
            this.lblRules.TabIndex = 2;
            this.lblRules.Text = "To the senders of these rules:";
            // 
            // lstRules
            // 
            this.lstRules.CheckBoxes = true;
            this.lstRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRule,
            this.colSenders});
            this.lstRules.FullRowSelect = true;
            this.lstRules.Location = new System.Drawing.Point(12, 156);
            this.lstRules.Name = "lstRules";
            this.lstRules.Size = new System.Drawing.Size(400, 160);
            this.lstRules.TabIndex = 3;
            this.lstRules.UseCompatibleStateImageBehavior = false;
            this.lstRules.View = System.Windows.Forms.View.Details;
            // 
            // colRule
            // 
            this.colRule.Text = "Rule";
            this.colRule.Width = 190;
            // 
            // colSenders
            // 
            this.colSenders.Text = "Senders";
            this.colSenders.Width = 180;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(256, 328);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgRuleUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 363);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstRules);
            this.Controls.Add(this.lblRules);
            this.Controls.Add(this.lstAddresses);
            this.Controls.Add(this.lblAddresses);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRuleUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Addresses to Rules";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgRuleUpdate_FormClosed);
            this.Load += new System.EventHandler(this.DlgRuleUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAddresses;
        private System.Windows.Forms.ListView lstAddresses;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.Label lblRules;
        private System.Windows.Forms.ListView lstRules;
        private System.Windows.Forms.ColumnHeader colRule;
        private System.Windows.Forms.ColumnHeader colSenders;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
