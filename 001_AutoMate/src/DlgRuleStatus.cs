/*
 * Shows a small progress dialog while rules run. Callers set the maximum, push status text and
 * values through SetProgress, and poll Cancelled, which the Cancel button sets before hiding and
 * disposing the form.
 */
using System;
using DevComponents.DotNetBar;

namespace AutoMate
{
    public class DlgRuleStatus : OfficeForm
    {
        private bool _cancelled;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progress;

        /// <summary>
        /// Write-only; it has the same effect as SetProgressMax.
        /// </summary>
        public int ProgressMax
        {
            set { progress.Maximum = value; }
        }

        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public DlgRuleStatus()
        {
            InitializeComponent();
            _cancelled = false;
        }
        /// <summary>
        /// Values above Maximum are clamped, so with Maximum 100 a val of 150 shows a full bar;
        /// values are not checked against Minimum.
        /// </summary>
        public void SetProgress(string status,int val)
        {
            lblStatus.Text = status;
            if (val > progress.Maximum)
            {
                progress.Value = progress.Maximum;
            }
            else
            {
                progress.Value = val;
            }
        }
        public void SetProgressMax(int val)
        {
            progress.Maximum = val;
        }
        public void SetStyle(System.Windows.Forms.ProgressBarStyle val)
        {
            progress.Style = val;
        }
        /// <summary>
        /// The flag is set before the form is hidden and disposed, so a caller polling Cancelled
        /// still reads true afterwards.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Visible = false;
            Dispose();
        }
        // REQUIRED FOR WINDOWS FORM DESIGNER
        #region Windows Form Designer generated methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(446, 49);
            this.lblStatus.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(370, 66);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 35);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 68);
            this.progress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(350, 31);
            this.progress.TabIndex = 3;
            // 
            // DlgRuleStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(465, 114);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progress);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRuleStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Executing Auto-Mate Rules...";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
