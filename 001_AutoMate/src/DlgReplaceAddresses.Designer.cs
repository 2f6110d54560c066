namespace AutoMate
{
    partial class DlgReplaceAddresses
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The context is owned by this form: it goes with the form, not on closing, which Mono
            // raises before the Click of a button whose DialogResult is set (the second Replace).
            if (disposing) _context.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelX1 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.chkFrom = new System.Windows.Forms.CheckBox();
            this.chkTo = new System.Windows.Forms.CheckBox();
            this.chkCc = new System.Windows.Forms.CheckBox();
            this.chkForward = new System.Windows.Forms.CheckBox();
            this.chkSendTo = new System.Windows.Forms.CheckBox();
            this.chkExFrom = new System.Windows.Forms.CheckBox();
            this.chkExTo = new System.Windows.Forms.CheckBox();
            this.chkExCc = new System.Windows.Forms.CheckBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnFindAddress = new System.Windows.Forms.Button();
            this.btnReplaceAddress = new System.Windows.Forms.Button();
            this.labelX3 = new System.Windows.Forms.Label();
            this.chkBcc = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(13, 16);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 13);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Find address:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(13, 40);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(412, 20);
            this.txtFind.TabIndex = 1;
            // 
            // txtReplace
            // 
            this.txtReplace.Location = new System.Drawing.Point(13, 97);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(412, 20);
            this.txtReplace.TabIndex = 4;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(13, 71);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(112, 13);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Replace with address:";
            // 
            // chkFrom
            // 
            this.chkFrom.AutoSize = true;
            this.chkFrom.Checked = true;
            this.chkFrom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFrom.Location = new System.Drawing.Point(13, 160);
            this.chkFrom.Name = "chkFrom";
            this.chkFrom.Size = new System.Drawing.Size(49, 17);
            this.chkFrom.TabIndex = 5;
            this.chkFrom.Text = "From";
            // 
            // chkTo
            // 
            this.chkTo.AutoSize = true;
            this.chkTo.Checked = true;
            this.chkTo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTo.Location = new System.Drawing.Point(152, 160);
            this.chkTo.Name = "chkTo";
            this.chkTo.Size = new System.Drawing.Size(39, 17);
            this.chkTo.TabIndex = 6;
            this.chkTo.Text = "To";
            // 
            // chkCc
            // 
            this.chkCc.AutoSize = true;
            this.chkCc.Checked = true;
            this.chkCc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCc.Location = new System.Drawing.Point(278, 160);
            this.chkCc.Name = "chkCc";
            this.chkCc.Size = new System.Drawing.Size(39, 17);
            this.chkCc.TabIndex = 7;
            this.chkCc.Text = "Cc";
            // 
            // chkForward
            // 
            this.chkForward.AutoSize = true;
            this.chkForward.Checked = true;
            this.chkForward.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkForward.Location = new System.Drawing.Point(152, 195);
            this.chkForward.Name = "chkForward";
            this.chkForward.Size = new System.Drawing.Size(64, 17);
            this.chkForward.TabIndex = 8;
            this.chkForward.Text = "Forward";
            // 
            // chkSendTo
            // 
            this.chkSendTo.AutoSize = true;
            this.chkSendTo.Checked = true;
            this.chkSendTo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendTo.Location = new System.Drawing.Point(13, 195);
            this.chkSendTo.Name = "chkSendTo";
            this.chkSendTo.Size = new System.Drawing.Size(67, 17);
            this.chkSendTo.TabIndex = 9;
            this.chkSendTo.Text = "Send To";
            // 
            // chkExFrom
            // 
            this.chkExFrom.AutoSize = true;
            this.chkExFrom.Checked = true;
            this.chkExFrom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExFrom.Location = new System.Drawing.Point(13, 230);
            this.chkExFrom.Name = "chkExFrom";
            this.chkExFrom.Size = new System.Drawing.Size(94, 17);
            this.chkExFrom.TabIndex = 10;
            this.chkExFrom.Text = "Except If From";
            // 
            // chkExTo
            // 
            this.chkExTo.AutoSize = true;
            this.chkExTo.Checked = true;
            this.chkExTo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExTo.Location = new System.Drawing.Point(152, 230);
            this.chkExTo.Name = "chkExTo";
            this.chkExTo.Size = new System.Drawing.Size(84, 17);
            this.chkExTo.TabIndex = 11;
            this.chkExTo.Text = "Except If To";
            // 
            // chkExCc
            // 
            this.chkExCc.AutoSize = true;
            this.chkExCc.Checked = true;
            this.chkExCc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExCc.Location = new System.Drawing.Point(278, 230);
            this.chkExCc.Name = "chkExCc";
            this.chkExCc.Size = new System.Drawing.Size(84, 17);
            this.chkExCc.TabIndex = 12;
            this.chkExCc.Text = "Except If Cc";
            // 
            // btnReplace
            // 
            this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReplace.Location = new System.Drawing.Point(157, 306);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(75, 35);
            this.btnReplace.TabIndex = 13;
            this.btnReplace.Text = "Replace";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(238, 306);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 35);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(13, 262);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(444, 33);
            this.lblStatus.TabIndex = 17;
            // 
            // btnFindAddress
            // 
            this.btnFindAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFindAddress.Location = new System.Drawing.Point(431, 42);
            this.btnFindAddress.Name = "btnFindAddress";
            this.btnFindAddress.Size = new System.Drawing.Size(26, 24);
            this.btnFindAddress.TabIndex = 18;
            this.btnFindAddress.Text = "...";
            this.btnFindAddress.Click += new System.EventHandler(this.btnFindAddress_Click);
            // 
            // btnReplaceAddress
            // 
            this.btnReplaceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReplaceAddress.Location = new System.Drawing.Point(431, 99);
            this.btnReplaceAddress.Name = "btnReplaceAddress";
            this.btnReplaceAddress.Size = new System.Drawing.Size(26, 24);
            this.btnReplaceAddress.TabIndex = 19;
            this.btnReplaceAddress.Text = "...";
            this.btnReplaceAddress.Click += new System.EventHandler(this.btnReplaceAddress_Click);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(13, 137);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(46, 13);
            this.labelX3.TabIndex = 20;
            this.labelX3.Text = "In fields:";
            // 
            // chkBcc
            // 
            this.chkBcc.AutoSize = true;
            this.chkBcc.Checked = true;
            this.chkBcc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBcc.Location = new System.Drawing.Point(401, 160);
            this.chkBcc.Name = "chkBcc";
            this.chkBcc.Size = new System.Drawing.Size(45, 17);
            this.chkBcc.TabIndex = 21;
            this.chkBcc.Text = "Bcc";
            // 
            // DlgReplaceAddresses
            // 
            this.AcceptButton = this.btnReplace;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(471, 353);
            this.Controls.Add(this.chkBcc);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnReplaceAddress);
            this.Controls.Add(this.btnFindAddress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.chkExCc);
            this.Controls.Add(this.chkExTo);
            this.Controls.Add(this.chkExFrom);
            this.Controls.Add(this.chkSendTo);
            this.Controls.Add(this.chkForward);
            this.Controls.Add(this.chkCc);
            this.Controls.Add(this.chkTo);
            this.Controls.Add(this.chkFrom);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgReplaceAddresses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace Addresses";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.CheckBox chkFrom;
        private System.Windows.Forms.CheckBox chkTo;
        private System.Windows.Forms.CheckBox chkCc;
        private System.Windows.Forms.CheckBox chkForward;
        private System.Windows.Forms.CheckBox chkSendTo;
        private System.Windows.Forms.CheckBox chkExFrom;
        private System.Windows.Forms.CheckBox chkExTo;
        private System.Windows.Forms.CheckBox chkExCc;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnFindAddress;
        private System.Windows.Forms.Button btnReplaceAddress;
        private System.Windows.Forms.Label labelX3;
        private System.Windows.Forms.CheckBox chkBcc;
    }
}
