namespace AutoMate
{
    partial class DlgAlertConfig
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
            this.lblHeading = new System.Windows.Forms.Label();
            this.rbTrayAlert = new System.Windows.Forms.RadioButton();
            this.lblTrayAlert = new System.Windows.Forms.Label();
            this.rbDesktopAlert = new System.Windows.Forms.RadioButton();
            this.lblDesktopAlert = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(12, 15);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(199, 13);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Show the alert for this rule as:";
            // 
            // rbTrayAlert
            // 
            this.rbTrayAlert.AutoSize = true;
            this.rbTrayAlert.Location = new System.Drawing.Point(20, 40);
            this.rbTrayAlert.Name = "rbTrayAlert";
            this.rbTrayAlert.Size = new System.Drawing.Size(69, 17);
            this.rbTrayAlert.TabIndex = 1;
            this.rbTrayAlert.TabStop = true;
            this.rbTrayAlert.Text = "Tray alert";
            this.rbTrayAlert.UseVisualStyleBackColor = true;
            // 
            // lblTrayAlert
            // 
            this.lblTrayAlert.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblTrayAlert.Location = new System.Drawing.Point(37, 60);
            this.lblTrayAlert.Name = "lblTrayAlert";
            this.lblTrayAlert.Size = new System.Drawing.Size(300, 30);
            this.lblTrayAlert.TabIndex = 2;
            this.lblTrayAlert.Text = "One notice after the rule has run, with the rule name, the number of messages and the alert text.";
            // 
            // rbDesktopAlert
            // 
            this.rbDesktopAlert.AutoSize = true;
            this.rbDesktopAlert.Location = new System.Drawing.Point(20, 98);
            this.rbDesktopAlert.Name = "rbDesktopAlert";
            this.rbDesktopAlert.Size = new System.Drawing.Size(86, 17);
            this.rbDesktopAlert.TabIndex = 3;
            this.rbDesktopAlert.TabStop = true;
            this.rbDesktopAlert.Text = "Desktop alert";
            this.rbDesktopAlert.UseVisualStyleBackColor = true;
            // 
            // lblDesktopAlert
            // 
            this.lblDesktopAlert.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDesktopAlert.Location = new System.Drawing.Point(37, 118);
            this.lblDesktopAlert.Name = "lblDesktopAlert";
            this.lblDesktopAlert.Size = new System.Drawing.Size(300, 30);
            this.lblDesktopAlert.TabIndex = 4;
            this.lblDesktopAlert.Text = "A window on the desktop for each message, showing its sender and subject.";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(181, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgAlertConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDesktopAlert);
            this.Controls.Add(this.rbDesktopAlert);
            this.Controls.Add(this.lblTrayAlert);
            this.Controls.Add(this.rbTrayAlert);
            this.Controls.Add(this.lblHeading);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAlertConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert Options";
            this.Load += new System.EventHandler(this.DlgAlertConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.RadioButton rbTrayAlert;
        private System.Windows.Forms.Label lblTrayAlert;
        private System.Windows.Forms.RadioButton rbDesktopAlert;
        private System.Windows.Forms.Label lblDesktopAlert;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
