namespace AutoMate
{
    partial class DlgExtractText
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
            this.labelX1 = new System.Windows.Forms.Label();
            this.rbSubject = new System.Windows.Forms.RadioButton();
            this.rbBody = new System.Windows.Forms.RadioButton();
            this.rbHeader = new System.Windows.Forms.RadioButton();
            this.labelX2 = new System.Windows.Forms.Label();
            this.labelX3 = new System.Windows.Forms.Label();
            this.txtEndChars = new System.Windows.Forms.TextBox();
            this.chkToUpper = new System.Windows.Forms.CheckBox();
            this.chkTrimEnd = new System.Windows.Forms.CheckBox();
            this.chkTrimStart = new System.Windows.Forms.CheckBox();
            this.chkToLower = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMessageSubject = new System.Windows.Forms.Label();
            this.btnViewSelected = new DevComponents.DotNetBar.ButtonX();
            this.btnTest = new DevComponents.DotNetBar.ButtonX();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.btnSelectMessage = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.labelX6 = new System.Windows.Forms.Label();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbToChars = new System.Windows.Forms.RadioButton();
            this.rbToEOL = new System.Windows.Forms.RadioButton();
            this.rbToWhite = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labelX4 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.updOccurrence = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updOccurrence)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(12, 66);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(93, 13);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Extract Text From:";
            // 
            // rbSubject
            // 
            this.rbSubject.AutoSize = true;
            this.rbSubject.BackColor = System.Drawing.Color.Transparent;
            this.rbSubject.Checked = true;
            this.rbSubject.Location = new System.Drawing.Point(109, 66);
            this.rbSubject.Name = "rbSubject";
            this.rbSubject.Size = new System.Drawing.Size(61, 17);
            this.rbSubject.TabIndex = 4;
            this.rbSubject.TabStop = true;
            this.rbSubject.Text = "Subject";
            this.rbSubject.UseVisualStyleBackColor = false;
            // 
            // rbBody
            // 
            this.rbBody.AutoSize = true;
            this.rbBody.BackColor = System.Drawing.Color.Transparent;
            this.rbBody.Location = new System.Drawing.Point(177, 66);
            this.rbBody.Name = "rbBody";
            this.rbBody.Size = new System.Drawing.Size(49, 17);
            this.rbBody.TabIndex = 5;
            this.rbBody.Text = "Body";
            this.rbBody.UseVisualStyleBackColor = false;
            // 
            // rbHeader
            // 
            this.rbHeader.AutoSize = true;
            this.rbHeader.BackColor = System.Drawing.Color.Transparent;
            this.rbHeader.Location = new System.Drawing.Point(234, 66);
            this.rbHeader.Name = "rbHeader";
            this.rbHeader.Size = new System.Drawing.Size(60, 17);
            this.rbHeader.TabIndex = 16;
            this.rbHeader.Text = "Header";
            this.rbHeader.UseVisualStyleBackColor = false;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(12, 91);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(62, 13);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "Search For:";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(12, 117);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(86, 13);
            this.labelX3.TabIndex = 9;
            this.labelX3.Text = "Occurrence No.:";
            // 
            // txtEndChars
            // 
            this.txtEndChars.Location = new System.Drawing.Point(20, 91);
            this.txtEndChars.Name = "txtEndChars";
            this.txtEndChars.Size = new System.Drawing.Size(151, 20);
            this.txtEndChars.TabIndex = 3;
            // 
            // chkToUpper
            // 
            this.chkToUpper.AutoSize = true;
            this.chkToUpper.Location = new System.Drawing.Point(8, 61);
            this.chkToUpper.Name = "chkToUpper";
            this.chkToUpper.Size = new System.Drawing.Size(139, 17);
            this.chkToUpper.TabIndex = 2;
            this.chkToUpper.Text = "Make text all uppercase";
            // 
            // chkTrimEnd
            // 
            this.chkTrimEnd.AutoSize = true;
            this.chkTrimEnd.Location = new System.Drawing.Point(8, 40);
            this.chkTrimEnd.Name = "chkTrimEnd";
            this.chkTrimEnd.Size = new System.Drawing.Size(136, 17);
            this.chkTrimEnd.TabIndex = 1;
            this.chkTrimEnd.Text = "Remove trailing spaces";
            // 
            // chkTrimStart
            // 
            this.chkTrimStart.AutoSize = true;
            this.chkTrimStart.Location = new System.Drawing.Point(8, 19);
            this.chkTrimStart.Name = "chkTrimStart";
            this.chkTrimStart.Size = new System.Drawing.Size(140, 17);
            this.chkTrimStart.TabIndex = 0;
            this.chkTrimStart.Text = "Remove leading spaces";
            // 
            // chkToLower
            // 
            this.chkToLower.AutoSize = true;
            this.chkToLower.Location = new System.Drawing.Point(8, 82);
            this.chkToLower.Name = "chkToLower";
            this.chkToLower.Size = new System.Drawing.Size(137, 17);
            this.chkToLower.TabIndex = 3;
            this.chkToLower.Text = "Make text all lowercase";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMessageSubject);
            this.groupBox1.Controls.Add(this.btnViewSelected);
            this.groupBox1.Controls.Add(this.btnTest);
            this.groupBox1.Controls.Add(this.txtPreview);
            this.groupBox1.Controls.Add(this.btnSelectMessage);
            this.groupBox1.Location = new System.Drawing.Point(12, 289);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 134);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview/Test";
            // 
            // lblMessageSubject
            // 
            this.lblMessageSubject.Location = new System.Drawing.Point(20, 48);
            this.lblMessageSubject.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblMessageSubject.Name = "lblMessageSubject";
            this.lblMessageSubject.Size = new System.Drawing.Size(365, 24);
            this.lblMessageSubject.TabIndex = 4;
            this.lblMessageSubject.Text = "[No Message Selected]";
            // 
            // btnViewSelected
            // 
            this.btnViewSelected.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnViewSelected.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnViewSelected.Enabled = false;
            this.btnViewSelected.Location = new System.Drawing.Point(131, 19);
            this.btnViewSelected.Name = "btnViewSelected";
            this.btnViewSelected.Size = new System.Drawing.Size(95, 23);
            this.btnViewSelected.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnViewSelected.TabIndex = 1;
            this.btnViewSelected.Text = "View Message";
            this.btnViewSelected.Click += new System.EventHandler(this.btnViewSelected_Click);
            // 
            // btnTest
            // 
            this.btnTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTest.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnTest.Enabled = false;
            this.btnTest.Location = new System.Drawing.Point(232, 19);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(95, 23);
            this.btnTest.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Test Extract";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // txtPreview
            // 
            this.txtPreview.Location = new System.Drawing.Point(20, 78);
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new System.Drawing.Size(367, 42);
            this.txtPreview.TabIndex = 3;
            // 
            // btnSelectMessage
            // 
            this.btnSelectMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectMessage.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnSelectMessage.Location = new System.Drawing.Point(20, 19);
            this.btnSelectMessage.Name = "btnSelectMessage";
            this.btnSelectMessage.Size = new System.Drawing.Size(105, 23);
            this.btnSelectMessage.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnSelectMessage.TabIndex = 0;
            this.btnSelectMessage.Text = "Select Message...";
            this.btnSelectMessage.Click += new System.EventHandler(this.btnSelectMessage_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnOK.Location = new System.Drawing.Point(91, 429);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 23);
            this.btnOK.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 23);
            this.btnCancel.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(12, 5);
            this.labelX6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(271, 13);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "This extracted text will be available to use in rule actions";
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point(326, 94);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(81, 17);
            this.chkIgnoreCase.TabIndex = 8;
            this.chkIgnoreCase.Text = "ignore case";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbToChars);
            this.groupBox2.Controls.Add(this.rbToEOL);
            this.groupBox2.Controls.Add(this.rbToWhite);
            this.groupBox2.Controls.Add(this.txtEndChars);
            this.groupBox2.Location = new System.Drawing.Point(12, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(182, 124);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Extract Text to...";
            // 
            // rbToChars
            // 
            this.rbToChars.AutoSize = true;
            this.rbToChars.BackColor = System.Drawing.Color.Transparent;
            this.rbToChars.Location = new System.Drawing.Point(6, 70);
            this.rbToChars.Name = "rbToChars";
            this.rbToChars.Size = new System.Drawing.Size(82, 17);
            this.rbToChars.TabIndex = 2;
            this.rbToChars.Text = "Character(s)";
            this.rbToChars.UseVisualStyleBackColor = false;
            // 
            // rbToEOL
            // 
            this.rbToEOL.AutoSize = true;
            this.rbToEOL.BackColor = System.Drawing.Color.Transparent;
            this.rbToEOL.Location = new System.Drawing.Point(6, 49);
            this.rbToEOL.Name = "rbToEOL";
            this.rbToEOL.Size = new System.Drawing.Size(79, 17);
            this.rbToEOL.TabIndex = 1;
            this.rbToEOL.Text = "End of Line";
            this.rbToEOL.UseVisualStyleBackColor = false;
            // 
            // rbToWhite
            // 
            this.rbToWhite.AutoSize = true;
            this.rbToWhite.BackColor = System.Drawing.Color.Transparent;
            this.rbToWhite.Checked = true;
            this.rbToWhite.Location = new System.Drawing.Point(6, 28);
            this.rbToWhite.Name = "rbToWhite";
            this.rbToWhite.Size = new System.Drawing.Size(82, 17);
            this.rbToWhite.TabIndex = 0;
            this.rbToWhite.TabStop = true;
            this.rbToWhite.Text = "Whitespace";
            this.rbToWhite.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkTrimStart);
            this.groupBox3.Controls.Add(this.chkTrimEnd);
            this.groupBox3.Controls.Add(this.chkToUpper);
            this.groupBox3.Controls.Add(this.chkToLower);
            this.groupBox3.Location = new System.Drawing.Point(205, 157);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 124);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Adjustments";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(53, 33);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(345, 20);
            this.txtName.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(12, 33);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(38, 13);
            this.labelX4.TabIndex = 1;
            this.labelX4.Text = "Name:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(112, 91);
            this.txtSearch.MaxLength = 40;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(209, 20);
            this.txtSearch.TabIndex = 7;
            // 
            // updOccurrence
            // 
            this.updOccurrence.Location = new System.Drawing.Point(112, 117);
            this.updOccurrence.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updOccurrence.Name = "updOccurrence";
            this.updOccurrence.Size = new System.Drawing.Size(53, 20);
            this.updOccurrence.TabIndex = 10;
            this.updOccurrence.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnApply.Location = new System.Drawing.Point(170, 429);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(73, 23);
            this.btnApply.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnApply.TabIndex = 17;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // DlgExtractText
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 455);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.rbHeader);
            this.Controls.Add(this.updOccurrence);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkIgnoreCase);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.rbBody);
            this.Controls.Add(this.rbSubject);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgExtractText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Extract Text";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgExtractText_FormClosing);
            this.Load += new System.EventHandler(this.DlgExtractText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updOccurrence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.RadioButton rbSubject;
        private System.Windows.Forms.RadioButton rbBody;
        private System.Windows.Forms.RadioButton rbHeader;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.Label labelX3;
        private System.Windows.Forms.TextBox txtEndChars;
        private System.Windows.Forms.CheckBox chkToUpper;
        private System.Windows.Forms.CheckBox chkTrimEnd;
        private System.Windows.Forms.CheckBox chkTrimStart;
        private System.Windows.Forms.CheckBox chkToLower;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btnSelectMessage;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.Label labelX6;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.TextBox txtPreview;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbToChars;
        private System.Windows.Forms.RadioButton rbToEOL;
        private System.Windows.Forms.RadioButton rbToWhite;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labelX4;
        private DevComponents.DotNetBar.ButtonX btnTest;
        private DevComponents.DotNetBar.ButtonX btnViewSelected;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.NumericUpDown updOccurrence;
        private System.Windows.Forms.Label lblMessageSubject;
        private DevComponents.DotNetBar.ButtonX btnApply;
    }
}
