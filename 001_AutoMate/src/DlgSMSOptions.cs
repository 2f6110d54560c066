/*
 * Shows a modal dialog for choosing an SMS mobile provider and editing a message text. The caller
 * sets ProviderID and Message before showing it. The Load handler fills the provider list from the
 * SMSProviders table, using an Entities context opened in the constructor, and preselects the
 * stored ID. When OK is pressed with a provider selected, the choice and the text are copied back
 * into the same properties and the dialog closes with DialogResult.OK. The context is disposed as
 * the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using DevComponents.DotNetBar.Controls;
using DataModel;

namespace AutoMate
{
    public class DlgSMSOptions : DevComponents.DotNetBar.OfficeForm
    {
        private AddinModule _addin;
        private Entities _context;
        private int _providerid;
        private string _message;
        private string _gatewayaddress;

        private System.ComponentModel.IContainer components;
        private Label labelX1;
        private ComboTree cmbProvider;
        private Label labelX2;
        private TextBox txtMessage;
        private Button btnCancel;
        private Button btnOK;

        public DlgSMSOptions()
        {
            InitializeComponent();
            // The context is opened here with the add-in's CS value and stays open until
            // FormClosing disposes it.
            _addin = (AddinModule)ADXAddinModule.CurrentInstance;
            _context = Entities.Create(_addin.CS);
        }

        public int ProviderID 
        { 
            get { return _providerid; } 
            set { _providerid = value; }
        }
        
        public string Message 
        { 
            get { return _message; }
            set { _message = value; }
        }

        public string GatewayAddress 
        {
            get { return _gatewayaddress; }
            set { _gatewayaddress = value; }
        }

        private void DlgSMSOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();
        }

        private void DlgSMSOptions_Load(object sender, EventArgs e)
        {
            // Providers are sorted by Country. The combo shows the Country and Provider columns
            // and reports SMSProviderID as its value, which is the value ProviderID holds.
            cmbProvider.DataSource = (from p in _context.SMSProviders orderby p.Country select p).ToList();
            cmbProvider.DisplayMembers = "Country, Provider";
            cmbProvider.ValueMember = "SMSProviderID";
            cmbProvider.SelectedValue = _providerid;
            txtMessage.Text = _message;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is selected when ProviderID did not match any row and the user made no
            // choice, so the user is asked to pick a provider first.
            if (cmbProvider.SelectedValue == null)
            {
                MessageBox.Show(this, "Please select a mobile provider.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _providerid = (int)cmbProvider.SelectedValue;
            _message = txtMessage.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps the
            // call from dereferencing null.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelX1 = new Label();
            this.cmbProvider = new ComboTree();
            this.labelX2 = new Label();
            this.txtMessage = new TextBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(23, 27);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(139, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Recipient's Mobile Provider:";
            // 
            // cmbProvider
            // 
            this.cmbProvider.BackColor = System.Drawing.SystemColors.Window;
            this.cmbProvider.BackgroundStyle.Class = "TextBoxBorder";
            this.cmbProvider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbProvider.ButtonDropDown.Visible = true;
            this.cmbProvider.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.cmbProvider.Location = new System.Drawing.Point(23, 59);
            this.cmbProvider.Name = "cmbProvider";
            this.cmbProvider.Size = new System.Drawing.Size(539, 35);
            this.cmbProvider.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.cmbProvider.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(23, 117);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(50, 15);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(23, 145);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(539, 291);
            this.txtMessage.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 466);
            this.btnCancel.Margin = new Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(173, 466);
            this.btnOK.Margin = new Padding(4, 5, 4, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 35);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // DlgSMSOptions
            // 
            this.ClientSize = new System.Drawing.Size(580, 520);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmbProvider);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSMSOptions";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SMS Options";
            this.FormClosing += new FormClosingEventHandler(this.DlgSMSOptions_FormClosing);
            this.Load += new EventHandler(this.DlgSMSOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
