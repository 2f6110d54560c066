namespace AutoMate
{
  partial class DlgReplaceFolders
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
      // Disposed with the form, not on closing (see DlgReplaceAddresses).
      if (disposing) _context.Dispose();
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
      this.txtFind = new System.Windows.Forms.TextBox();
      this.txtReplace = new System.Windows.Forms.TextBox();
      this.labelX2 = new System.Windows.Forms.Label();
      this.chkSourceFolder = new System.Windows.Forms.CheckBox();
      this.chkCopyFolder = new System.Windows.Forms.CheckBox();
      this.chkMoveFolder = new System.Windows.Forms.CheckBox();
      this.btnReplace = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.lblStatus = new System.Windows.Forms.Label();
      this.btnFindFolder = new System.Windows.Forms.Button();
      this.btnReplaceFolder = new System.Windows.Forms.Button();
      this.labelX3 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelX1
      // 
      this.labelX1.AutoSize = true;
      this.labelX1.Location = new System.Drawing.Point(13, 16);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new System.Drawing.Size(83, 21);
      this.labelX1.TabIndex = 0;
      this.labelX1.Text = "Find folder:";
      // 
      // txtFind
      // 
      this.txtFind.Location = new System.Drawing.Point(13, 42);
      this.txtFind.Name = "txtFind";
      this.txtFind.ReadOnly = true;
      this.txtFind.Size = new System.Drawing.Size(348, 26);
      this.txtFind.TabIndex = 1;
      // 
      // txtReplace
      // 
      this.txtReplace.Location = new System.Drawing.Point(13, 97);
      this.txtReplace.Name = "txtReplace";
      this.txtReplace.ReadOnly = true;
      this.txtReplace.Size = new System.Drawing.Size(348, 26);
      this.txtReplace.TabIndex = 4;
      // 
      // labelX2
      // 
      this.labelX2.AutoSize = true;
      this.labelX2.Location = new System.Drawing.Point(13, 73);
      this.labelX2.Name = "labelX2";
      this.labelX2.Size = new System.Drawing.Size(143, 21);
      this.labelX2.TabIndex = 3;
      this.labelX2.Text = "Replace with folder:";
      // 
      // chkSourceFolder
      // 
      this.chkSourceFolder.AutoSize = true;
      this.chkSourceFolder.Location = new System.Drawing.Point(13, 159);
      this.chkSourceFolder.Name = "chkSourceFolder";
      this.chkSourceFolder.Size = new System.Drawing.Size(130, 22);
      this.chkSourceFolder.TabIndex = 5;
      this.chkSourceFolder.Text = "Source Folder";
      // 
      // chkCopyFolder
      // 
      this.chkCopyFolder.AutoSize = true;
      this.chkCopyFolder.Location = new System.Drawing.Point(159, 159);
      this.chkCopyFolder.Name = "chkCopyFolder";
      this.chkCopyFolder.Size = new System.Drawing.Size(84, 22);
      this.chkCopyFolder.TabIndex = 7;
      this.chkCopyFolder.Text = "Copy to";
      // 
      // chkMoveFolder
      // 
      this.chkMoveFolder.AutoSize = true;
      this.chkMoveFolder.Checked = true;
      this.chkMoveFolder.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkMoveFolder.Location = new System.Drawing.Point(269, 159);
      this.chkMoveFolder.Name = "chkMoveFolder";
      this.chkMoveFolder.Size = new System.Drawing.Size(92, 22);
      this.chkMoveFolder.TabIndex = 9;
      this.chkMoveFolder.Text = "Move To";
      // 
      // btnReplace
      // 
      this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnReplace.Location = new System.Drawing.Point(114, 230);
      this.btnReplace.Name = "btnReplace";
      this.btnReplace.Size = new System.Drawing.Size(87, 35);
      this.btnReplace.TabIndex = 13;
      this.btnReplace.Text = "Replace";
      this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
      // 
      // btnClose
      // 
      this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(217, 230);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(84, 35);
      this.btnClose.TabIndex = 14;
      this.btnClose.Text = "Close";
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // lblStatus
      // 
      this.lblStatus.Location = new System.Drawing.Point(13, 194);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(380, 23);
      this.lblStatus.TabIndex = 17;
      // 
      // btnFindFolder
      // 
      this.btnFindFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFindFolder.Location = new System.Drawing.Point(369, 44);
      this.btnFindFolder.Name = "btnFindFolder";
      this.btnFindFolder.Size = new System.Drawing.Size(26, 24);
      this.btnFindFolder.TabIndex = 18;
      this.btnFindFolder.Text = "...";
      this.btnFindFolder.Click += new System.EventHandler(this.btnFindAddress_Click);
      // 
      // btnReplaceFolder
      // 
      this.btnReplaceFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnReplaceFolder.Location = new System.Drawing.Point(369, 99);
      this.btnReplaceFolder.Name = "btnReplaceFolder";
      this.btnReplaceFolder.Size = new System.Drawing.Size(26, 24);
      this.btnReplaceFolder.TabIndex = 19;
      this.btnReplaceFolder.Text = "...";
      this.btnReplaceFolder.Click += new System.EventHandler(this.btnReplaceAddress_Click);
      // 
      // labelX3
      // 
      this.labelX3.AutoSize = true;
      this.labelX3.Location = new System.Drawing.Point(13, 133);
      this.labelX3.Name = "labelX3";
      this.labelX3.Size = new System.Drawing.Size(62, 21);
      this.labelX3.TabIndex = 20;
      this.labelX3.Text = "In fields:";
      // 
      // DlgReplaceFolders
      // 
      this.AcceptButton = this.btnReplace;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(415, 274);
      this.Controls.Add(this.labelX3);
      this.Controls.Add(this.btnReplaceFolder);
      this.Controls.Add(this.btnFindFolder);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnReplace);
      this.Controls.Add(this.chkMoveFolder);
      this.Controls.Add(this.chkCopyFolder);
      this.Controls.Add(this.chkSourceFolder);
      this.Controls.Add(this.txtReplace);
      this.Controls.Add(this.labelX2);
      this.Controls.Add(this.txtFind);
      this.Controls.Add(this.labelX1);
      this.DoubleBuffered = true;
      this.EnableGlass = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgReplaceFolders";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Replace Folders";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelX1;
    private System.Windows.Forms.TextBox txtFind;
    private System.Windows.Forms.TextBox txtReplace;
    private System.Windows.Forms.Label labelX2;
    private System.Windows.Forms.CheckBox chkSourceFolder;
    private System.Windows.Forms.CheckBox chkCopyFolder;
    private System.Windows.Forms.CheckBox chkMoveFolder;
    private System.Windows.Forms.Button btnReplace;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Button btnFindFolder;
    private System.Windows.Forms.Button btnReplaceFolder;
    private System.Windows.Forms.Label labelX3;
  }
}
