namespace AutoMate
{
    partial class DlgModifyCounters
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
            this.lblCounter1 = new System.Windows.Forms.Label();
            this.cmbCounter1 = new System.Windows.Forms.ComboBox();
            this.lblCounter2 = new System.Windows.Forms.Label();
            this.cmbCounter2 = new System.Windows.Forms.ComboBox();
            this.lblCounter3 = new System.Windows.Forms.Label();
            this.cmbCounter3 = new System.Windows.Forms.ComboBox();
            this.lblCounter4 = new System.Windows.Forms.Label();
            this.cmbCounter4 = new System.Windows.Forms.ComboBox();
            this.lblCounter5 = new System.Windows.Forms.Label();
            this.cmbCounter5 = new System.Windows.Forms.ComboBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(12, 9);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(171, 13);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "When the rule acts on a message:";
            // 
            // lblCounter1
            // 
            this.lblCounter1.AutoSize = true;
            this.lblCounter1.Location = new System.Drawing.Point(15, 31);
            this.lblCounter1.Name = "lblCounter1";
            this.lblCounter1.Size = new System.Drawing.Size(53, 13);
            this.lblCounter1.TabIndex = 1;
            this.lblCounter1.Text = "Counter 1";
            // 
            // cmbCounter1
            // 
            this.cmbCounter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter1.FormattingEnabled = true;
            this.cmbCounter1.Items.AddRange(new object[] {
            "No change",
            "Add one (+1)",
            "Subtract one (-1)",
            "Clear (set to 0)"});
            this.cmbCounter1.Location = new System.Drawing.Point(85, 28);
            this.cmbCounter1.Name = "cmbCounter1";
            this.cmbCounter1.Size = new System.Drawing.Size(150, 21);
            this.cmbCounter1.TabIndex = 2;
            // 
            // lblCounter2
            // 
            this.lblCounter2.AutoSize = true;
            this.lblCounter2.Location = new System.Drawing.Point(15, 59);
            this.lblCounter2.Name = "lblCounter2";
            this.lblCounter2.Size = new System.Drawing.Size(53, 13);
            this.lblCounter2.TabIndex = 3;
            this.lblCounter2.Text = "Counter 2";
            // 
            // cmbCounter2
            // 
            this.cmbCounter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter2.FormattingEnabled = true;
            this.cmbCounter2.Items.AddRange(new object[] {
            "No change",
            "Add one (+1)",
            "Subtract one (-1)",
            "Clear (set to 0)"});
            this.cmbCounter2.Location = new System.Drawing.Point(85, 56);
            this.cmbCounter2.Name = "cmbCounter2";
            this.cmbCounter2.Size = new System.Drawing.Size(150, 21);
            this.cmbCounter2.TabIndex = 4;
            // 
            // lblCounter3
            // 
            this.lblCounter3.AutoSize = true;
            this.lblCounter3.Location = new System.Drawing.Point(15, 87);
            this.lblCounter3.Name = "lblCounter3";
            this.lblCounter3.Size = new System.Drawing.Size(53, 13);
            this.lblCounter3.TabIndex = 5;
            this.lblCounter3.Text = "Counter 3";
            // 
            // cmbCounter3
            // 
            this.cmbCounter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter3.FormattingEnabled = true;
            this.cmbCounter3.Items.AddRange(new object[] {
            "No change",
            "Add one (+1)",
            "Subtract one (-1)",
            "Clear (set to 0)"});
            this.cmbCounter3.Location = new System.Drawing.Point(85, 84);
            this.cmbCounter3.Name = "cmbCounter3";
            this.cmbCounter3.Size = new System.Drawing.Size(150, 21);
            this.cmbCounter3.TabIndex = 6;
            // 
            // lblCounter4
            // 
            this.lblCounter4.AutoSize = true;
            this.lblCounter4.Location = new System.Drawing.Point(15, 115);
            this.lblCounter4.Name = "lblCounter4";
            this.lblCounter4.Size = new System.Drawing.Size(53, 13);
            this.lblCounter4.TabIndex = 7;
            this.lblCounter4.Text = "Counter 4";
            // 
            // cmbCounter4
            // 
            this.cmbCounter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter4.FormattingEnabled = true;
            this.cmbCounter4.Items.AddRange(new object[] {
            "No change",
            "Add one (+1)",
            "Subtract one (-1)",
            "Clear (set to 0)"});
            this.cmbCounter4.Location = new System.Drawing.Point(85, 112);
            this.cmbCounter4.Name = "cmbCounter4";
            this.cmbCounter4.Size = new System.Drawing.Size(150, 21);
            this.cmbCounter4.TabIndex = 8;
            // 
            // lblCounter5
            // 
            this.lblCounter5.AutoSize = true;
            this.lblCounter5.Location = new System.Drawing.Point(15, 143);
            this.lblCounter5.Name = "lblCounter5";
            this.lblCounter5.Size = new System.Drawing.Size(53, 13);
            this.lblCounter5.TabIndex = 9;
            this.lblCounter5.Text = "Counter 5";
            // 
            // cmbCounter5
            // 
            this.cmbCounter5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter5.FormattingEnabled = true;
            this.cmbCounter5.Items.AddRange(new object[] {
            "No change",
            "Add one (+1)",
            "Subtract one (-1)",
            "Clear (set to 0)"});
            this.cmbCounter5.Location = new System.Drawing.Point(85, 140);
            this.cmbCounter5.Name = "cmbCounter5";
            this.cmbCounter5.Size = new System.Drawing.Size(150, 21);
            this.cmbCounter5.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(79, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgModifyCounters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 213);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCounter1);
            this.Controls.Add(this.lblCounter1);
            this.Controls.Add(this.cmbCounter2);
            this.Controls.Add(this.lblCounter2);
            this.Controls.Add(this.cmbCounter3);
            this.Controls.Add(this.lblCounter3);
            this.Controls.Add(this.cmbCounter4);
            this.Controls.Add(this.lblCounter4);
            this.Controls.Add(this.cmbCounter5);
            this.Controls.Add(this.lblCounter5);
            this.Controls.Add(this.lblHeading);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgModifyCounters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Counters";
            this.Load += new System.EventHandler(this.DlgModifyCounters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblCounter1;
        private System.Windows.Forms.ComboBox cmbCounter1;
        private System.Windows.Forms.Label lblCounter2;
        private System.Windows.Forms.ComboBox cmbCounter2;
        private System.Windows.Forms.Label lblCounter3;
        private System.Windows.Forms.ComboBox cmbCounter3;
        private System.Windows.Forms.Label lblCounter4;
        private System.Windows.Forms.ComboBox cmbCounter4;
        private System.Windows.Forms.Label lblCounter5;
        private System.Windows.Forms.ComboBox cmbCounter5;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
