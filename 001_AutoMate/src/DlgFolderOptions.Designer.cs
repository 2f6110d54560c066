namespace AutoMate
{
    partial class DlgFolderOptions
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbEnableAutoCreate = new System.Windows.Forms.CheckBox();
            this.tvwPreview = new System.Windows.Forms.TreeView();
            this.grpFormatL1 = new System.Windows.Forms.GroupBox();
            this.txtUserDefined1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbNaming2 = new System.Windows.Forms.ComboBox();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbUnderscore = new System.Windows.Forms.RadioButton();
            this.rbDash = new System.Windows.Forms.RadioButton();
            this.rbSpace = new System.Windows.Forms.RadioButton();
            this.lblSepText = new System.Windows.Forms.Label();
            this.cmbNaming1 = new System.Windows.Forms.ComboBox();
            this.cmbL2Naming2 = new System.Windows.Forms.ComboBox();
            this.rbL2None = new System.Windows.Forms.RadioButton();
            this.rbL2Underscore = new System.Windows.Forms.RadioButton();
            this.rbL2Dash = new System.Windows.Forms.RadioButton();
            this.rbL2Space = new System.Windows.Forms.RadioButton();
            this.lblSepText2 = new System.Windows.Forms.Label();
            this.cmbL2Naming1 = new System.Windows.Forms.ComboBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPreview = new System.Windows.Forms.Label();
            this.grpFormatL2 = new System.Windows.Forms.GroupBox();
            this.txtUserDefined2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.grpFormatL1.SuspendLayout();
            this.grpFormatL2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 479);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 479);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbEnableAutoCreate
            // 
            this.cbEnableAutoCreate.AutoSize = true;
            this.cbEnableAutoCreate.Location = new System.Drawing.Point(12, 12);
            this.cbEnableAutoCreate.Name = "cbEnableAutoCreate";
            this.cbEnableAutoCreate.Size = new System.Drawing.Size(257, 17);
            this.cbEnableAutoCreate.TabIndex = 7;
            this.cbEnableAutoCreate.Text = "Automatically create a new folder below this level";
            this.cbEnableAutoCreate.UseVisualStyleBackColor = true;
            this.cbEnableAutoCreate.CheckedChanged += new System.EventHandler(this.cbEnableAutoCreate_CheckedChanged);
            // 
            // tvwPreview
            // 
            this.tvwPreview.Location = new System.Drawing.Point(10, 388);
            this.tvwPreview.Name = "tvwPreview";
            this.tvwPreview.Size = new System.Drawing.Size(378, 74);
            this.tvwPreview.TabIndex = 0;
            // 
            // grpFormatL1
            // 
            this.grpFormatL1.Controls.Add(this.txtUserDefined1);
            this.grpFormatL1.Controls.Add(this.label1);
            this.grpFormatL1.Controls.Add(this.cmbNaming2);
            this.grpFormatL1.Controls.Add(this.rbNone);
            this.grpFormatL1.Controls.Add(this.rbUnderscore);
            this.grpFormatL1.Controls.Add(this.rbDash);
            this.grpFormatL1.Controls.Add(this.rbSpace);
            this.grpFormatL1.Controls.Add(this.lblSepText);
            this.grpFormatL1.Controls.Add(this.cmbNaming1);
            this.grpFormatL1.Location = new System.Drawing.Point(12, 67);
            this.grpFormatL1.Name = "grpFormatL1";
            this.grpFormatL1.Size = new System.Drawing.Size(380, 140);
            this.grpFormatL1.TabIndex = 19;
            this.grpFormatL1.TabStop = false;
            this.grpFormatL1.Text = "Naming Format - Level 1";
            // 
            // txtUserDefined1
            // 
            // 
            // 
            // 
            this.txtUserDefined1.Border.Class = "TextBoxBorder";
            this.txtUserDefined1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserDefined1.Location = new System.Drawing.Point(16, 71);
            this.txtUserDefined1.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserDefined1.Name = "txtUserDefined1";
            this.txtUserDefined1.PreventEnterBeep = true;
            this.txtUserDefined1.Size = new System.Drawing.Size(173, 20);
            this.txtUserDefined1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "User Defined Text:";
            // 
            // cmbNaming2
            // 
            this.cmbNaming2.DropDownHeight = 150;
            this.cmbNaming2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNaming2.FormattingEnabled = true;
            this.cmbNaming2.IntegralHeight = false;
            this.cmbNaming2.Location = new System.Drawing.Point(199, 23);
            this.cmbNaming2.Name = "cmbNaming2";
            this.cmbNaming2.Size = new System.Drawing.Size(175, 21);
            this.cmbNaming2.TabIndex = 2;
            this.cmbNaming2.SelectedIndexChanged += new System.EventHandler(this.cmbNaming2_SelectedIndexChanged);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(16, 115);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(49, 17);
            this.rbNone.TabIndex = 4;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "none";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbNone_CheckedChanged);
            // 
            // rbUnderscore
            // 
            this.rbUnderscore.AutoSize = true;
            this.rbUnderscore.Location = new System.Drawing.Point(186, 115);
            this.rbUnderscore.Name = "rbUnderscore";
            this.rbUnderscore.Size = new System.Drawing.Size(78, 17);
            this.rbUnderscore.TabIndex = 7;
            this.rbUnderscore.Text = "underscore";
            this.rbUnderscore.UseVisualStyleBackColor = true;
            this.rbUnderscore.CheckedChanged += new System.EventHandler(this.rbUnderscore_CheckedChanged);
            // 
            // rbDash
            // 
            this.rbDash.AutoSize = true;
            this.rbDash.Location = new System.Drawing.Point(132, 115);
            this.rbDash.Name = "rbDash";
            this.rbDash.Size = new System.Drawing.Size(48, 17);
            this.rbDash.TabIndex = 6;
            this.rbDash.Text = "dash";
            this.rbDash.UseVisualStyleBackColor = true;
            this.rbDash.CheckedChanged += new System.EventHandler(this.rbDash_CheckedChanged);
            // 
            // rbSpace
            // 
            this.rbSpace.AutoSize = true;
            this.rbSpace.Location = new System.Drawing.Point(72, 115);
            this.rbSpace.Name = "rbSpace";
            this.rbSpace.Size = new System.Drawing.Size(54, 17);
            this.rbSpace.TabIndex = 5;
            this.rbSpace.Text = "space";
            this.rbSpace.UseVisualStyleBackColor = true;
            this.rbSpace.CheckedChanged += new System.EventHandler(this.rbSpace_CheckedChanged);
            // 
            // lblSepText
            // 
            this.lblSepText.AutoSize = true;
            this.lblSepText.Location = new System.Drawing.Point(16, 97);
            this.lblSepText.Name = "lblSepText";
            this.lblSepText.Size = new System.Drawing.Size(102, 13);
            this.lblSepText.TabIndex = 3;
            this.lblSepText.Text = "Separate fields with:";
            // 
            // cmbNaming1
            // 
            this.cmbNaming1.DropDownHeight = 150;
            this.cmbNaming1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNaming1.FormattingEnabled = true;
            this.cmbNaming1.IntegralHeight = false;
            this.cmbNaming1.Location = new System.Drawing.Point(16, 23);
            this.cmbNaming1.Name = "cmbNaming1";
            this.cmbNaming1.Size = new System.Drawing.Size(177, 21);
            this.cmbNaming1.TabIndex = 1;
            this.cmbNaming1.SelectedIndexChanged += new System.EventHandler(this.cmbNaming1_SelectedIndexChanged);
            // 
            // cmbL2Naming2
            // 
            this.cmbL2Naming2.DropDownHeight = 150;
            this.cmbL2Naming2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbL2Naming2.FormattingEnabled = true;
            this.cmbL2Naming2.IntegralHeight = false;
            this.cmbL2Naming2.Location = new System.Drawing.Point(201, 19);
            this.cmbL2Naming2.Name = "cmbL2Naming2";
            this.cmbL2Naming2.Size = new System.Drawing.Size(175, 21);
            this.cmbL2Naming2.TabIndex = 11;
            this.cmbL2Naming2.SelectedIndexChanged += new System.EventHandler(this.cmbL2Naming2_SelectedIndexChanged);
            // 
            // rbL2None
            // 
            this.rbL2None.AutoSize = true;
            this.rbL2None.Checked = true;
            this.rbL2None.Location = new System.Drawing.Point(18, 112);
            this.rbL2None.Name = "rbL2None";
            this.rbL2None.Size = new System.Drawing.Size(49, 17);
            this.rbL2None.TabIndex = 13;
            this.rbL2None.TabStop = true;
            this.rbL2None.Text = "none";
            this.rbL2None.UseVisualStyleBackColor = true;
            this.rbL2None.CheckedChanged += new System.EventHandler(this.rbL2None_CheckedChanged);
            // 
            // rbL2Underscore
            // 
            this.rbL2Underscore.AutoSize = true;
            this.rbL2Underscore.Location = new System.Drawing.Point(188, 112);
            this.rbL2Underscore.Name = "rbL2Underscore";
            this.rbL2Underscore.Size = new System.Drawing.Size(78, 17);
            this.rbL2Underscore.TabIndex = 16;
            this.rbL2Underscore.Text = "underscore";
            this.rbL2Underscore.UseVisualStyleBackColor = true;
            this.rbL2Underscore.CheckedChanged += new System.EventHandler(this.rbL2Underscore_CheckedChanged);
            // 
            // rbL2Dash
            // 
            this.rbL2Dash.AutoSize = true;
            this.rbL2Dash.Location = new System.Drawing.Point(134, 112);
            this.rbL2Dash.Name = "rbL2Dash";
            this.rbL2Dash.Size = new System.Drawing.Size(48, 17);
            this.rbL2Dash.TabIndex = 15;
            this.rbL2Dash.Text = "dash";
            this.rbL2Dash.UseVisualStyleBackColor = true;
            this.rbL2Dash.CheckedChanged += new System.EventHandler(this.rbL2Dash_CheckedChanged);
            // 
            // rbL2Space
            // 
            this.rbL2Space.AutoSize = true;
            this.rbL2Space.Location = new System.Drawing.Point(74, 112);
            this.rbL2Space.Name = "rbL2Space";
            this.rbL2Space.Size = new System.Drawing.Size(54, 17);
            this.rbL2Space.TabIndex = 14;
            this.rbL2Space.Text = "space";
            this.rbL2Space.UseVisualStyleBackColor = true;
            this.rbL2Space.CheckedChanged += new System.EventHandler(this.rbL2Space_CheckedChanged);
            // 
            // lblSepText2
            // 
            this.lblSepText2.AutoSize = true;
            this.lblSepText2.Location = new System.Drawing.Point(18, 94);
            this.lblSepText2.Name = "lblSepText2";
            this.lblSepText2.Size = new System.Drawing.Size(102, 13);
            this.lblSepText2.TabIndex = 12;
            this.lblSepText2.Text = "Separate fields with:";
            // 
            // cmbL2Naming1
            // 
            this.cmbL2Naming1.DropDownHeight = 150;
            this.cmbL2Naming1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbL2Naming1.FormattingEnabled = true;
            this.cmbL2Naming1.IntegralHeight = false;
            this.cmbL2Naming1.Location = new System.Drawing.Point(18, 19);
            this.cmbL2Naming1.Name = "cmbL2Naming1";
            this.cmbL2Naming1.Size = new System.Drawing.Size(177, 21);
            this.cmbL2Naming1.TabIndex = 10;
            this.cmbL2Naming1.SelectedIndexChanged += new System.EventHandler(this.cmbL2Naming1_SelectedIndexChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(9, 35);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(377, 31);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Select any combination of these fields that are extracted from the message acted" +
    " upon to form up to 2 levels of folder structure";
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new System.Drawing.Point(8, 373);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(48, 13);
            this.lblPreview.TabIndex = 8;
            this.lblPreview.Text = "Preview:";
            // 
            // grpFormatL2
            // 
            this.grpFormatL2.Controls.Add(this.txtUserDefined2);
            this.grpFormatL2.Controls.Add(this.label2);
            this.grpFormatL2.Controls.Add(this.cmbL2Naming1);
            this.grpFormatL2.Controls.Add(this.lblSepText2);
            this.grpFormatL2.Controls.Add(this.rbL2Space);
            this.grpFormatL2.Controls.Add(this.cmbL2Naming2);
            this.grpFormatL2.Controls.Add(this.rbL2Dash);
            this.grpFormatL2.Controls.Add(this.rbL2Underscore);
            this.grpFormatL2.Controls.Add(this.rbL2None);
            this.grpFormatL2.Location = new System.Drawing.Point(10, 223);
            this.grpFormatL2.Name = "grpFormatL2";
            this.grpFormatL2.Size = new System.Drawing.Size(380, 140);
            this.grpFormatL2.TabIndex = 21;
            this.grpFormatL2.TabStop = false;
            this.grpFormatL2.Text = "Naming Format - Level 2";
            // 
            // txtUserDefined2
            // 
            // 
            // 
            // 
            this.txtUserDefined2.Border.Class = "TextBoxBorder";
            this.txtUserDefined2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserDefined2.Location = new System.Drawing.Point(14, 66);
            this.txtUserDefined2.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserDefined2.Name = "txtUserDefined2";
            this.txtUserDefined2.PreventEnterBeep = true;
            this.txtUserDefined2.Size = new System.Drawing.Size(173, 20);
            this.txtUserDefined2.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "User Defined Text:";
            // 
            // DlgFolderOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(407, 510);
            this.Controls.Add(this.grpFormatL2);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grpFormatL1);
            this.Controls.Add(this.cbEnableAutoCreate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tvwPreview);
            this.Controls.Add(this.lblPreview);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFolderOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Folder Options";
            this.Load += new System.EventHandler(this.DlgFolderOptions_Load);
            this.grpFormatL1.ResumeLayout(false);
            this.grpFormatL1.PerformLayout();
            this.grpFormatL2.ResumeLayout(false);
            this.grpFormatL2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbEnableAutoCreate;
        private System.Windows.Forms.TreeView tvwPreview;
        private System.Windows.Forms.GroupBox grpFormatL1;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cmbNaming2;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbUnderscore;
        private System.Windows.Forms.RadioButton rbDash;
        private System.Windows.Forms.RadioButton rbSpace;
        private System.Windows.Forms.Label lblSepText;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.ComboBox cmbNaming1;
        private System.Windows.Forms.ComboBox cmbL2Naming2;
        private System.Windows.Forms.RadioButton rbL2None;
        private System.Windows.Forms.RadioButton rbL2Underscore;
        private System.Windows.Forms.RadioButton rbL2Dash;
        private System.Windows.Forms.RadioButton rbL2Space;
        private System.Windows.Forms.Label lblSepText2;
        private System.Windows.Forms.ComboBox cmbL2Naming1;
        private System.Windows.Forms.GroupBox grpFormatL2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserDefined1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserDefined2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
