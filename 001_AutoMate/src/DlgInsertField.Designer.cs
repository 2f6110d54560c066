namespace AutoMate
{
    partial class DlgInsertField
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
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFields = new System.Windows.Forms.Label();
            this.lstFields = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnInsert = new DevComponents.DotNetBar.ButtonX();
            this.lblSubjectRemove = new System.Windows.Forms.Label();
            this.txtSubjectRemove = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(12, 12);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(68, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "New subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Border.Class = "TextBoxBorder";
            this.txtSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSubject.Location = new System.Drawing.Point(15, 30);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(420, 20);
            this.txtSubject.TabIndex = 1;
            this.txtSubject.WatermarkText = "for example: [<FROMNAME>] <SUBJECT>";
            // 
            // lblFields
            // 
            this.lblFields.AutoSize = true;
            this.lblFields.Location = new System.Drawing.Point(12, 62);
            this.lblFields.Name = "lblFields";
            this.lblFields.Size = new System.Drawing.Size(236, 13);
            this.lblFields.TabIndex = 2;
            this.lblFields.Text = "Fields replaced when the rule runs:";
            // 
            // lstFields
            // 
            this.lstFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstFields.FullRowSelect = true;
            this.lstFields.HideSelection = false;
            this.lstFields.Location = new System.Drawing.Point(15, 80);
            this.lstFields.MultiSelect = false;
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(339, 200);
            this.lstFields.TabIndex = 3;
            this.lstFields.UseCompatibleStateImageBehavior = false;
            this.lstFields.View = System.Windows.Forms.View.Details;
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_SelectedIndexChanged);
            this.lstFields.DoubleClick += new System.EventHandler(this.lstFields_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Field";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Replaced by";
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsert.Enabled = false;
            this.btnInsert.Location = new System.Drawing.Point(360, 80);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "Insert";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // lblSubjectRemove
            // 
            this.lblSubjectRemove.AutoSize = true;
            this.lblSubjectRemove.Location = new System.Drawing.Point(12, 292);
            this.lblSubjectRemove.Name = "lblSubjectRemove";
            this.lblSubjectRemove.Size = new System.Drawing.Size(188, 13);
            this.lblSubjectRemove.TabIndex = 5;
            this.lblSubjectRemove.Text = "Then remove this text from the subject:";
            // 
            // txtSubjectRemove
            // 
            this.txtSubjectRemove.Border.Class = "TextBoxBorder";
            this.txtSubjectRemove.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSubjectRemove.Location = new System.Drawing.Point(15, 310);
            this.txtSubjectRemove.Name = "txtSubjectRemove";
            this.txtSubjectRemove.Size = new System.Drawing.Size(420, 20);
            this.txtSubjectRemove.TabIndex = 6;
            this.txtSubjectRemove.WatermarkText = "optional, for example: [EXTERNAL]";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(279, 345);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(360, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgInsertField
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 380);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSubjectRemove);
            this.Controls.Add(this.lblSubjectRemove);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.lblFields);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgInsertField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Field";
            this.Load += new System.EventHandler(this.DlgInsertField_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSubject;
        private System.Windows.Forms.Label lblFields;
        private System.Windows.Forms.ListView lstFields;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX btnInsert;
        private System.Windows.Forms.Label lblSubjectRemove;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSubjectRemove;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
