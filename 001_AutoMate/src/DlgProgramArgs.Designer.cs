namespace AutoMate
{
    partial class DlgProgramArgs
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
            this.lblArgs = new System.Windows.Forms.Label();
            this.txtArgs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkEmailArgs = new System.Windows.Forms.CheckBox();
            this.lblSepChar = new System.Windows.Forms.Label();
            this.txtSepChar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblArgs
            // 
            this.lblArgs.AutoSize = true;
            this.lblArgs.Location = new System.Drawing.Point(12, 15);
            this.lblArgs.Name = "lblArgs";
            this.lblArgs.Size = new System.Drawing.Size(146, 13);
            this.lblArgs.TabIndex = 0;
            this.lblArgs.Text = "Command line arguments:";
            // 
            // txtArgs
            // 
            this.txtArgs.Border.Class = "TextBoxBorder";
            this.txtArgs.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtArgs.Location = new System.Drawing.Point(15, 33);
            this.txtArgs.Name = "txtArgs";
            this.txtArgs.Size = new System.Drawing.Size(400, 20);
            this.txtArgs.TabIndex = 1;
            this.txtArgs.WatermarkText = "arguments passed to the program";
            // 
            // chkEmailArgs
            // 
            this.chkEmailArgs.AutoSize = true;
            this.chkEmailArgs.Location = new System.Drawing.Point(15, 65);
            this.chkEmailArgs.Name = "chkEmailArgs";
            this.chkEmailArgs.Size = new System.Drawing.Size(330, 17);
            this.chkEmailArgs.TabIndex = 2;
            this.chkEmailArgs.Text = "Add the sender address of each message the rule acted on";
            this.chkEmailArgs.UseVisualStyleBackColor = true;
            this.chkEmailArgs.CheckedChanged += new System.EventHandler(this.chkEmailArgs_CheckedChanged);
            // 
            // lblSepChar
            // 
            this.lblSepChar.AutoSize = true;
            this.lblSepChar.Location = new System.Drawing.Point(32, 92);
            this.lblSepChar.Name = "lblSepChar";
            this.lblSepChar.Size = new System.Drawing.Size(160, 13);
            this.lblSepChar.TabIndex = 3;
            this.lblSepChar.Text = "Separator after each address:";
            // 
            // txtSepChar
            // 
            this.txtSepChar.Border.Class = "TextBoxBorder";
            this.txtSepChar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSepChar.Location = new System.Drawing.Point(200, 89);
            this.txtSepChar.MaxLength = 5;
            this.txtSepChar.Name = "txtSepChar";
            this.txtSepChar.Size = new System.Drawing.Size(50, 20);
            this.txtSepChar.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(259, 125);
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
            this.btnCancel.Location = new System.Drawing.Point(340, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgProgramArgs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 160);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSepChar);
            this.Controls.Add(this.lblSepChar);
            this.Controls.Add(this.chkEmailArgs);
            this.Controls.Add(this.txtArgs);
            this.Controls.Add(this.lblArgs);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgProgramArgs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Arguments";
            this.Load += new System.EventHandler(this.DlgProgramArgs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblArgs;
        private DevComponents.DotNetBar.Controls.TextBoxX txtArgs;
        private System.Windows.Forms.CheckBox chkEmailArgs;
        private System.Windows.Forms.Label lblSepChar;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSepChar;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
