namespace AutoMate
{
    partial class DlgItemAdjust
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
            this.lblRuleName = new System.Windows.Forms.Label();
            this.txtRuleName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.txtFolderName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkSameName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Location = new System.Drawing.Point(12, 15);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(63, 13);
            this.lblRuleName.TabIndex = 0;
            this.lblRuleName.Text = "Rule name:";
            // 
            // txtRuleName
            // 
            this.txtRuleName.Border.Class = "TextBoxBorder";
            this.txtRuleName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRuleName.Location = new System.Drawing.Point(95, 12);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(250, 20);
            this.txtRuleName.TabIndex = 1;
            this.txtRuleName.TextChanged += new System.EventHandler(this.txtRuleName_TextChanged);
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(12, 45);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(69, 13);
            this.lblFolderName.TabIndex = 2;
            this.lblFolderName.Text = "Folder name:";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Border.Class = "TextBoxBorder";
            this.txtFolderName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFolderName.Location = new System.Drawing.Point(95, 42);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(250, 20);
            this.txtFolderName.TabIndex = 3;
            // 
            // chkSameName
            // 
            this.chkSameName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSameName.Location = new System.Drawing.Point(95, 68);
            this.chkSameName.Name = "chkSameName";
            this.chkSameName.Size = new System.Drawing.Size(250, 20);
            this.chkSameName.TabIndex = 4;
            this.chkSameName.Text = "Name the folder after the rule";
            this.chkSameName.CheckedChanged += new System.EventHandler(this.chkSameName_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(189, 100);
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
            this.btnCancel.Location = new System.Drawing.Point(270, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgItemAdjust
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 135);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkSameName);
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.lblFolderName);
            this.Controls.Add(this.txtRuleName);
            this.Controls.Add(this.lblRuleName);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgItemAdjust";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adjust Rule and Folder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRuleName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRuleName;
        private System.Windows.Forms.Label lblFolderName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFolderName;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSameName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
