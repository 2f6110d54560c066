namespace AutoMate
{
    partial class DlgCounters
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
            this.lblCounter1 = new System.Windows.Forms.Label();
            this.numCounter1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter1)).BeginInit();
            this.lblCounter2 = new System.Windows.Forms.Label();
            this.numCounter2 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter2)).BeginInit();
            this.lblCounter3 = new System.Windows.Forms.Label();
            this.numCounter3 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter3)).BeginInit();
            this.lblCounter4 = new System.Windows.Forms.Label();
            this.numCounter4 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter4)).BeginInit();
            this.lblCounter5 = new System.Windows.Forms.Label();
            this.numCounter5 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter5)).BeginInit();
            this.btnReset = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblCounter1
            // 
            this.lblCounter1.AutoSize = true;
            this.lblCounter1.Location = new System.Drawing.Point(12, 18);
            this.lblCounter1.Name = "lblCounter1";
            this.lblCounter1.Size = new System.Drawing.Size(53, 13);
            this.lblCounter1.TabIndex = 0;
            this.lblCounter1.Text = "Counter 1:";
            // 
            // numCounter1
            // 
            this.numCounter1.Location = new System.Drawing.Point(90, 15);
            this.numCounter1.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numCounter1.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numCounter1.Name = "numCounter1";
            this.numCounter1.Size = new System.Drawing.Size(120, 20);
            this.numCounter1.TabIndex = 1;
            // 
            // lblCounter2
            // 
            this.lblCounter2.AutoSize = true;
            this.lblCounter2.Location = new System.Drawing.Point(12, 46);
            this.lblCounter2.Name = "lblCounter2";
            this.lblCounter2.Size = new System.Drawing.Size(53, 13);
            this.lblCounter2.TabIndex = 2;
            this.lblCounter2.Text = "Counter 2:";
            // 
            // numCounter2
            // 
            this.numCounter2.Location = new System.Drawing.Point(90, 43);
            this.numCounter2.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numCounter2.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numCounter2.Name = "numCounter2";
            this.numCounter2.Size = new System.Drawing.Size(120, 20);
            this.numCounter2.TabIndex = 3;
            // 
            // lblCounter3
            // 
            this.lblCounter3.AutoSize = true;
            this.lblCounter3.Location = new System.Drawing.Point(12, 74);
            this.lblCounter3.Name = "lblCounter3";
            this.lblCounter3.Size = new System.Drawing.Size(53, 13);
            this.lblCounter3.TabIndex = 4;
            this.lblCounter3.Text = "Counter 3:";
            // 
            // numCounter3
            // 
            this.numCounter3.Location = new System.Drawing.Point(90, 71);
            this.numCounter3.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numCounter3.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numCounter3.Name = "numCounter3";
            this.numCounter3.Size = new System.Drawing.Size(120, 20);
            this.numCounter3.TabIndex = 5;
            // 
            // lblCounter4
            // 
            this.lblCounter4.AutoSize = true;
            this.lblCounter4.Location = new System.Drawing.Point(12, 102);
            this.lblCounter4.Name = "lblCounter4";
            this.lblCounter4.Size = new System.Drawing.Size(53, 13);
            this.lblCounter4.TabIndex = 6;
            this.lblCounter4.Text = "Counter 4:";
            // 
            // numCounter4
            // 
            this.numCounter4.Location = new System.Drawing.Point(90, 99);
            this.numCounter4.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numCounter4.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numCounter4.Name = "numCounter4";
            this.numCounter4.Size = new System.Drawing.Size(120, 20);
            this.numCounter4.TabIndex = 7;
            // 
            // lblCounter5
            // 
            this.lblCounter5.AutoSize = true;
            this.lblCounter5.Location = new System.Drawing.Point(12, 130);
            this.lblCounter5.Name = "lblCounter5";
            this.lblCounter5.Size = new System.Drawing.Size(53, 13);
            this.lblCounter5.TabIndex = 8;
            this.lblCounter5.Text = "Counter 5:";
            // 
            // numCounter5
            // 
            this.numCounter5.Location = new System.Drawing.Point(90, 127);
            this.numCounter5.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numCounter5.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numCounter5.Name = "numCounter5";
            this.numCounter5.Size = new System.Drawing.Size(120, 20);
            this.numCounter5.TabIndex = 9;
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReset.Location = new System.Drawing.Point(12, 160);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(135, 160);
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
            this.btnCancel.Location = new System.Drawing.Point(216, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DlgCounters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(303, 195);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.numCounter1);
            this.Controls.Add(this.lblCounter1);
            this.Controls.Add(this.numCounter2);
            this.Controls.Add(this.lblCounter2);
            this.Controls.Add(this.numCounter3);
            this.Controls.Add(this.lblCounter3);
            this.Controls.Add(this.numCounter4);
            this.Controls.Add(this.lblCounter4);
            this.Controls.Add(this.numCounter5);
            this.Controls.Add(this.lblCounter5);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCounters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Counters";
            this.Load += new System.EventHandler(this.DlgCounters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numCounter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCounter1;
        private System.Windows.Forms.NumericUpDown numCounter1;
        private System.Windows.Forms.Label lblCounter2;
        private System.Windows.Forms.NumericUpDown numCounter2;
        private System.Windows.Forms.Label lblCounter3;
        private System.Windows.Forms.NumericUpDown numCounter3;
        private System.Windows.Forms.Label lblCounter4;
        private System.Windows.Forms.NumericUpDown numCounter4;
        private System.Windows.Forms.Label lblCounter5;
        private System.Windows.Forms.NumericUpDown numCounter5;
        private DevComponents.DotNetBar.ButtonX btnReset;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
