namespace AutoMate
{
    partial class DlgFlagOptions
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
            this.lblDueDate = new System.Windows.Forms.Label();
            this.numDueDateValue = new System.Windows.Forms.NumericUpDown();
            this.cmbDueDateUnits = new System.Windows.Forms.ComboBox();
            this.lblAfterReceived = new System.Windows.Forms.Label();
            this.chkAddReminder = new System.Windows.Forms.CheckBox();
            this.dtpReminderTime = new System.Windows.Forms.DateTimePicker();
            this.lblReminderDay = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDateValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Location = new System.Drawing.Point(12, 20);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(56, 13);
            this.lblDueDate.TabIndex = 0;
            this.lblDueDate.Text = "Due date:";
            // 
            // numDueDateValue
            // 
            this.numDueDateValue.Location = new System.Drawing.Point(100, 17);
            this.numDueDateValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numDueDateValue.Name = "numDueDateValue";
            this.numDueDateValue.Size = new System.Drawing.Size(60, 20);
            this.numDueDateValue.TabIndex = 1;
            this.numDueDateValue.ValueChanged += new System.EventHandler(this.numDueDateValue_ValueChanged);
            // 
            // cmbDueDateUnits
            // 
            this.cmbDueDateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDueDateUnits.FormattingEnabled = true;
            this.cmbDueDateUnits.Items.AddRange(new object[] {
            "Minutes",
            "Hours",
            "Days"});
            this.cmbDueDateUnits.Location = new System.Drawing.Point(166, 16);
            this.cmbDueDateUnits.Name = "cmbDueDateUnits";
            this.cmbDueDateUnits.Size = new System.Drawing.Size(80, 21);
            this.cmbDueDateUnits.TabIndex = 2;
            // 
            // lblAfterReceived
            // 
            this.lblAfterReceived.AutoSize = true;
            this.lblAfterReceived.Location = new System.Drawing.Point(252, 20);
            this.lblAfterReceived.Name = "lblAfterReceived";
            this.lblAfterReceived.Size = new System.Drawing.Size(143, 13);
            this.lblAfterReceived.TabIndex = 3;
            this.lblAfterReceived.Text = "after the message arrives";
            // 
            // chkAddReminder
            // 
            this.chkAddReminder.AutoSize = true;
            this.chkAddReminder.Location = new System.Drawing.Point(15, 55);
            this.chkAddReminder.Name = "chkAddReminder";
            this.chkAddReminder.Size = new System.Drawing.Size(87, 17);
            this.chkAddReminder.TabIndex = 4;
            this.chkAddReminder.Text = "Reminder at";
            this.chkAddReminder.UseVisualStyleBackColor = true;
            this.chkAddReminder.CheckedChanged += new System.EventHandler(this.chkAddReminder_CheckedChanged);
            // 
            // dtpReminderTime
            // 
            this.dtpReminderTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpReminderTime.Location = new System.Drawing.Point(100, 53);
            this.dtpReminderTime.Name = "dtpReminderTime";
            this.dtpReminderTime.ShowUpDown = true;
            this.dtpReminderTime.Size = new System.Drawing.Size(100, 20);
            this.dtpReminderTime.TabIndex = 5;
            // 
            // lblReminderDay
            // 
            this.lblReminderDay.AutoSize = true;
            this.lblReminderDay.Location = new System.Drawing.Point(206, 56);
            this.lblReminderDay.Name = "lblReminderDay";
            this.lblReminderDay.Size = new System.Drawing.Size(96, 13);
            this.lblReminderDay.TabIndex = 6;
            this.lblReminderDay.Text = "on the due date";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(231, 95);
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
            this.btnCancel.Location = new System.Drawing.Point(312, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgFlagOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblReminderDay);
            this.Controls.Add(this.dtpReminderTime);
            this.Controls.Add(this.chkAddReminder);
            this.Controls.Add(this.lblAfterReceived);
            this.Controls.Add(this.cmbDueDateUnits);
            this.Controls.Add(this.numDueDateValue);
            this.Controls.Add(this.lblDueDate);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFlagOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flag Options";
            this.Load += new System.EventHandler(this.DlgFlagOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDueDateValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.NumericUpDown numDueDateValue;
        private System.Windows.Forms.ComboBox cmbDueDateUnits;
        private System.Windows.Forms.Label lblAfterReceived;
        private System.Windows.Forms.CheckBox chkAddReminder;
        private System.Windows.Forms.DateTimePicker dtpReminderTime;
        private System.Windows.Forms.Label lblReminderDay;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
