namespace AutoMate
{
    partial class DlgPrintOptions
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
            this.chkNoMessageBody = new System.Windows.Forms.CheckBox();
            this.chkPrintAttachments = new System.Windows.Forms.CheckBox();
            this.grpAttachments = new System.Windows.Forms.GroupBox();
            this.rbAllAttachments = new System.Windows.Forms.RadioButton();
            this.rbExtensions = new System.Windows.Forms.RadioButton();
            this.txtExtensions = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbSpecific = new System.Windows.Forms.RadioButton();
            this.txtSpecific = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpAttachments.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkNoMessageBody
            // 
            this.chkNoMessageBody.AutoSize = true;
            this.chkNoMessageBody.Location = new System.Drawing.Point(15, 15);
            this.chkNoMessageBody.Name = "chkNoMessageBody";
            this.chkNoMessageBody.Size = new System.Drawing.Size(170, 17);
            this.chkNoMessageBody.TabIndex = 0;
            this.chkNoMessageBody.Text = "Do not print the message itself";
            this.chkNoMessageBody.UseVisualStyleBackColor = true;
            // 
            // chkPrintAttachments
            // 
            this.chkPrintAttachments.AutoSize = true;
            this.chkPrintAttachments.Location = new System.Drawing.Point(15, 40);
            this.chkPrintAttachments.Name = "chkPrintAttachments";
            this.chkPrintAttachments.Size = new System.Drawing.Size(108, 17);
            this.chkPrintAttachments.TabIndex = 1;
            this.chkPrintAttachments.Text = "Print attachments";
            this.chkPrintAttachments.UseVisualStyleBackColor = true;
            this.chkPrintAttachments.CheckedChanged += new System.EventHandler(this.chkPrintAttachments_CheckedChanged);
            // 
            // grpAttachments
            // 
            this.grpAttachments.Controls.Add(this.rbAllAttachments);
            this.grpAttachments.Controls.Add(this.rbExtensions);
            this.grpAttachments.Controls.Add(this.txtExtensions);
            this.grpAttachments.Controls.Add(this.rbSpecific);
            this.grpAttachments.Controls.Add(this.txtSpecific);
            this.grpAttachments.Location = new System.Drawing.Point(15, 63);
            this.grpAttachments.Name = "grpAttachments";
            this.grpAttachments.Size = new System.Drawing.Size(400, 125);
            this.grpAttachments.TabIndex = 2;
            this.grpAttachments.TabStop = false;
            this.grpAttachments.Text = "Attachments to print";
            // 
            // rbAllAttachments
            // 
            this.rbAllAttachments.AutoSize = true;
            this.rbAllAttachments.Location = new System.Drawing.Point(12, 22);
            this.rbAllAttachments.Name = "rbAllAttachments";
            this.rbAllAttachments.Size = new System.Drawing.Size(96, 17);
            this.rbAllAttachments.TabIndex = 0;
            this.rbAllAttachments.TabStop = true;
            this.rbAllAttachments.Text = "All attachments";
            this.rbAllAttachments.UseVisualStyleBackColor = true;
            this.rbAllAttachments.CheckedChanged += new System.EventHandler(this.rbScope_CheckedChanged);
            // 
            // rbExtensions
            // 
            this.rbExtensions.AutoSize = true;
            this.rbExtensions.Location = new System.Drawing.Point(12, 47);
            this.rbExtensions.Name = "rbExtensions";
            this.rbExtensions.Size = new System.Drawing.Size(133, 17);
            this.rbExtensions.TabIndex = 1;
            this.rbExtensions.TabStop = true;
            this.rbExtensions.Text = "With these extensions:";
            this.rbExtensions.UseVisualStyleBackColor = true;
            this.rbExtensions.CheckedChanged += new System.EventHandler(this.rbScope_CheckedChanged);
            // 
            // txtExtensions
            // 
            this.txtExtensions.Border.Class = "TextBoxBorder";
            this.txtExtensions.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtExtensions.Location = new System.Drawing.Point(185, 46);
            this.txtExtensions.Name = "txtExtensions";
            this.txtExtensions.Size = new System.Drawing.Size(200, 20);
            this.txtExtensions.TabIndex = 2;
            this.txtExtensions.WatermarkText = "for example: PDF DOC XLS";
            // 
            // rbSpecific
            // 
            this.rbSpecific.AutoSize = true;
            this.rbSpecific.Location = new System.Drawing.Point(12, 84);
            this.rbSpecific.Name = "rbSpecific";
            this.rbSpecific.Size = new System.Drawing.Size(121, 17);
            this.rbSpecific.TabIndex = 3;
            this.rbSpecific.TabStop = true;
            this.rbSpecific.Text = "Only the file named:";
            this.rbSpecific.UseVisualStyleBackColor = true;
            this.rbSpecific.CheckedChanged += new System.EventHandler(this.rbScope_CheckedChanged);
            // 
            // txtSpecific
            // 
            this.txtSpecific.Border.Class = "TextBoxBorder";
            this.txtSpecific.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecific.Location = new System.Drawing.Point(185, 83);
            this.txtSpecific.Name = "txtSpecific";
            this.txtSpecific.Size = new System.Drawing.Size(200, 20);
            this.txtSpecific.TabIndex = 4;
            this.txtSpecific.WatermarkText = "for example: invoice.pdf";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(259, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(340, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgPrintOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 235);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpAttachments);
            this.Controls.Add(this.chkPrintAttachments);
            this.Controls.Add(this.chkNoMessageBody);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Options";
            this.Load += new System.EventHandler(this.DlgPrintOptions_Load);
            this.grpAttachments.ResumeLayout(false);
            this.grpAttachments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkNoMessageBody;
        private System.Windows.Forms.CheckBox chkPrintAttachments;
        private System.Windows.Forms.GroupBox grpAttachments;
        private System.Windows.Forms.RadioButton rbAllAttachments;
        private System.Windows.Forms.RadioButton rbExtensions;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExtensions;
        private System.Windows.Forms.RadioButton rbSpecific;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSpecific;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
