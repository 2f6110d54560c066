/*
 * Lets the user define how up to two levels of folders are named, then packs those choices into
 * two integers for the caller. The caller sets the properties before the form loads; Load fills
 * the four field lists, restores the selections by unpacking FolderCreateMode and
 * FolderCreateModeL2, and draws a sample tree. Every change of field or separator rebuilds the
 * preview and the label-based folder names through BuildFolderName. OK packs the choices back into
 * the same bit layout and hides the form, and Cancel only sets Cancelled and hides it, so the
 * caller must read Cancelled before using the other properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DataModel;

namespace AutoMate
{
    public partial class DlgFolderOptions : OfficeForm
    {
        /// <summary>
        /// Taken from the running add-in in the constructor; InitFields uses it to open the data
        /// context for the text extract lookup.
        /// </summary>
        private AddinModule _addin;
        /// <summary>
        /// Set to true only by Cancel; OK sets it to false whenever it hides the form, and the
        /// warning path in OK leaves it unchanged.
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// Defaults to true; when false, the level 2 group stays disabled even with auto-create
        /// checked.
        /// </summary>
        private bool _level2enable = true;
        private bool _autocreate = false;
        /// <summary>
        /// Text of the root node in the preview tree; read once, when InitFields creates that node.
        /// </summary>
        private string _sourcefolder = "Inbox";
        /// <summary>
        /// Matched against TextExtractID; when no row has this ID, neither list offers the extract
        /// option.
        /// </summary>
        private int _extracttemplateid = 0;
        /// <summary>
        /// Packed layout: bits 0-7 hold the first field ID, bits 8-15 the second field ID, and bits
        /// 16-23 the separator code from the radio button tags. The same layout applies to
        /// _foldercreatemodel2.
        /// </summary>
        private int _foldercreatemode = 0;
        private int _foldercreatemodel2 = 0;
        /// <summary>
        /// Holds the combo labels, not the sample values, joined with the chosen separator; rebuilt
        /// by BuildFolderName and emptied when auto-create is unchecked.
        /// </summary>
        private string _foldernamel1 = string.Empty;
        private string _foldernamel2 = string.Empty;
        private string _usertext1 = string.Empty;
        private string _usertext2 = string.Empty;
        /// <summary>
        /// Root of the preview tree; it stays null until InitFields runs, and BuildFolderName does
        /// nothing until then.
        /// </summary>
        private TreeNode _root;
        public enum FolderCreateType
        {
            acFromAddress = 0,
            acToAddress = 1,
            acCompanyName = 2,
            acDateTime = 3,
            acCategory = 4
        }

        /// <summary>
        /// Properties are read by the Load handler, so they must be set after construction and
        /// before the form is shown.
        /// </summary>
        public DlgFolderOptions()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinModule.CurrentInstance;
        }
        /// <summary>
        /// Read-only, because only the two buttons decide its value.
        /// </summary>
        public bool Cancelled
        {
            get { return _cancelled; }
        }
        public bool AutoCreate
        {
            get { return _autocreate; }
            set { _autocreate = value; }
        }
        public string SourceFolder
        {
            get { return _sourcefolder; }
            set { _sourcefolder = value; }
        }
        public int ExtractTemplateID
        {
            get { return _extracttemplateid; }
            set { _extracttemplateid = value; }
        }
        public int FolderCreateMode
        {
            get { return _foldercreatemode; }
            set { _foldercreatemode = value; }
        }
        public int FolderCreateModeL2
        {
            get { return _foldercreatemodel2; }
            set { _foldercreatemodel2 = value; }
        }
        public string FolderNameL1
        {
            get { return _foldernamel1; }
            set { _foldernamel1 = value; }
        }
        public string FolderNameL2
        {
            get { return _foldernamel2; }
            set { _foldernamel2 = value; }
        }
        public string UserText1
        {
            get { return _usertext1; }
            set { _usertext1 = value; }
        }
        public string UserText2
        {
            get { return _usertext2; }
            set { _usertext2 = value; }
        }
        public bool Level2Enable
        {
            get { return _level2enable; }
            set { _level2enable = value; }
        }

        /// <summary>
        /// InitFields must run first, since it creates _root, which BuildFolderName needs before it
        /// can draw anything.
        /// </summary>
        private void DlgFolderOptions_Load(object sender, EventArgs e)
        {
            InitFields();
            BuildFolderName();
        }
        /// <summary>
        /// Fills the lists, restores the saved state, then syncs the enabled state of the controls;
        /// calling it twice would add every list entry again.
        /// </summary>
        public void InitFields()
        {
            // ID 0 is the blank choice; after masking, a zero byte means no field was chosen for
            // that position.
            cmbNaming1.Items.Add(new CBWrapperOpt("", "", 0));
            cmbNaming1.Items.Add(new CBWrapperOpt("From Address", "John Smith", 1));
            cmbNaming1.Items.Add(new CBWrapperOpt("To Address", "Mary Jones", 2));
            // Subject (35) is offered only in the level 1 lists; the level 2 lists skip it.
            cmbNaming1.Items.Add(new CBWrapperOpt("Subject", "Re: Sales Report", 35));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received month year", "Jan 2010", 3));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received mm/yyyy", "10/2010", 4));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received yyyy-mm", "2010-10", 5));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received yyyy", "2010", 6));
            cmbNaming1.Items.Add(new CBWrapperOpt("Category", "Green Category", 7));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received year quarter", "2010 Q1", 8));
            cmbNaming1.Items.Add(new CBWrapperOpt("Received quarter year", "Q1 2010", 9));
            cmbNaming1.Items.Add(new CBWrapperOpt("From Domain", "yahoo.com", 16));
            cmbNaming1.Items.Add(new CBWrapperOpt("To Domain", "microsoft.com", 23));
            cmbNaming1.Items.Add(new CBWrapperOpt("Source Folder Name", "Inbox", 17));
            cmbNaming1.Items.Add(new CBWrapperOpt("Sender Company Name", "Acme Widgets Inc.", 24));
            cmbNaming1.Items.Add(new CBWrapperOpt("Sender Display Name", "Smith, John", 25));
            cmbNaming1.Items.Add(new CBWrapperOpt("Recipient Company Name", "Acme Widgets Inc.", 32));
            cmbNaming1.Items.Add(new CBWrapperOpt("Recipient Display Name", "Smith, John", 33));
            cmbNaming1.Items.Add(new CBWrapperOpt("User Defined Text 1", "User Text 1", 36));

            cmbL2Naming1.Items.Add(new CBWrapperOpt("", "", 0));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("From Address", "John Smith", 1));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("To Address", "Mary Jones", 2));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received month year", "Jan 2010", 3));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received mm/yyyy", "10/2010", 4));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received yyyy-mm", "2010-10", 5));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received yyyy", "2010", 6));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Category", "Green Category", 7));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received year quarter", "2010 Q1", 8));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Received quarter year", "Q1 2010", 9));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("From Domain", "yahoo.com", 16));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("To Domain", "microsoft.com", 23));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Source Folder Name", "Inbox", 17));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Sender Company Name", "Acme Widgets Inc.", 24));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Sender Display Name", "Smith, John", 25));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Recipient Company Name", "Acme Widgets Inc.", 32));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Recipient Display Name", "Smith, John", 33));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("User Defined Text 1", "User Text 1", 36));

            // Counter entries are appended after the shared fields, so their list position differs
            // from their ID order.
            cmbNaming1.Items.Add(new CBWrapperOpt("Counter 1 Value", "111", 18));
            cmbNaming1.Items.Add(new CBWrapperOpt("Counter 2 Value", "222", 19));
            cmbNaming1.Items.Add(new CBWrapperOpt("Counter 3 Value", "333", 20));
            cmbNaming1.Items.Add(new CBWrapperOpt("Counter 4 Value", "444", 21));
            cmbNaming1.Items.Add(new CBWrapperOpt("Counter 5 Value", "555", 22));

            cmbL2Naming1.Items.Add(new CBWrapperOpt("Counter 1 Value", "111", 18));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Counter 2 Value", "222", 19));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Counter 3 Value", "333", 20));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Counter 4 Value", "444", 21));
            cmbL2Naming1.Items.Add(new CBWrapperOpt("Counter 5 Value", "555", 22));

            // The extract option is added only when the template row exists; the same lookup is
            // repeated below for the second-position lists.
            using (Entities dc = Entities.Create(_addin.CS))
            {
                var extract = dc.TextExtracts.FirstOrDefault(t => t.TextExtractID == _extracttemplateid);
                if (extract != null)
                {
                    cmbNaming1.Items.Add(new CBWrapperOpt(extract.ExtractName, "Text 1", 34));
                    cmbL2Naming1.Items.Add(new CBWrapperOpt(extract.ExtractName, "Text 1", 34));
                }
            }

            // Each second-position ID is the matching first-position ID shifted left by 8 bits,
            // for example 35 << 8 = 8960 and 18 << 8 = 4608, so OR-ing both IDs into one integer
            // never mixes their bits.
            cmbNaming2.Items.Add(new CBWrapperOpt("", "", 0));
            cmbNaming2.Items.Add(new CBWrapperOpt("From Address", "John Smith", 256));
            cmbNaming2.Items.Add(new CBWrapperOpt("To Address", "Mary Jones", 512));
            cmbNaming2.Items.Add(new CBWrapperOpt("Subject", "Re: Sales Report", 8960));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received month year", "Jan 2010", 768));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received mm/yyyy", "10/2010", 1024));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received yyyy-mm", "2010-10", 1280));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received yyyy", "2010", 1536));
            cmbNaming2.Items.Add(new CBWrapperOpt("Category", "Green Category", 1792));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received year quarter", "2010 Q1", 2048));
            cmbNaming2.Items.Add(new CBWrapperOpt("Received quarter year", "Q1 2010", 2304));
            cmbNaming2.Items.Add(new CBWrapperOpt("From Domain", "yahoo.com", 4096));
            cmbNaming2.Items.Add(new CBWrapperOpt("To Domain", "microsoft.com", 5888));
            cmbNaming2.Items.Add(new CBWrapperOpt("Sender Company Name", "Acme Widgets Inc.", 6144));
            cmbNaming2.Items.Add(new CBWrapperOpt("Sender Display Name", "Smith, John", 6400));
            cmbNaming2.Items.Add(new CBWrapperOpt("Recipient Company Name", "Acme Widgets Inc.", 8192));
            cmbNaming2.Items.Add(new CBWrapperOpt("Recipient Display Name", "Smith, John", 8448));
            cmbNaming2.Items.Add(new CBWrapperOpt("User Defined Text 2", "User Text 2", 9216));

            cmbL2Naming2.Items.Add(new CBWrapperOpt("", "", 0));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("From Address", "John Smith", 256));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("To Address", "Mary Jones", 512));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received month year", "Jan 2010", 768));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received mm/yyyy", "10/2010", 1024));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received yyyy-mm", "2010-10", 1280));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received yyyy", "2010", 1536));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Category", "Green Category", 1792));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received year quarter", "2010 Q1", 2048));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Received quarter year", "Q1 2010", 2304));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("From Domain", "yahoo.com", 4096));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("To Domain", "microsoft.com", 5888));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Sender Company Name", "Acme Widgets Inc.", 6144));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Sender Display Name", "Smith, John", 6400));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Recipient Company Name", "Acme Widgets Inc.", 8192));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Recipient Display Name", "Smith, John", 8448));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("User Defined Text 2", "User Text 2", 9216));

            cmbNaming2.Items.Add(new CBWrapperOpt("Counter 1 Value", "111", 4608));
            cmbNaming2.Items.Add(new CBWrapperOpt("Counter 2 Value", "222", 4864));
            cmbNaming2.Items.Add(new CBWrapperOpt("Counter 3 Value", "333", 5120));
            cmbNaming2.Items.Add(new CBWrapperOpt("Counter 4 Value", "444", 5376));
            cmbNaming2.Items.Add(new CBWrapperOpt("Counter 5 Value", "555", 5632));

            cmbL2Naming2.Items.Add(new CBWrapperOpt("Counter 1 Value", "111", 4608));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Counter 2 Value", "222", 4864));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Counter 3 Value", "333", 5120));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Counter 4 Value", "444", 5376));
            cmbL2Naming2.Items.Add(new CBWrapperOpt("Counter 5 Value", "555", 5632));

            using (Entities dc = Entities.Create(_addin.CS))
            {
                var extract = dc.TextExtracts.FirstOrDefault(t => t.TextExtractID == _extracttemplateid);
                if (extract != null)
                {
                    cmbNaming2.Items.Add(new CBWrapperOpt(extract.ExtractName, "Text 2", 8704));
                    cmbL2Naming2.Items.Add(new CBWrapperOpt(extract.ExtractName, "Text 2", 8704));
                }
            }

            // The user texts are shown here but copied back only when OK is pressed with
            // auto-create checked.
            txtUserDefined1.Text = _usertext1;
            txtUserDefined2.Text = _usertext2;

            // The tags carry the separator codes for bits 16-23; btnOK ORs them into the mode, and
            // the switches below decode them.
            rbNone.Tag = 0x800000;
            rbSpace.Tag = 0x900000;
            rbDash.Tag = 0xA00000;
            rbUnderscore.Tag = 0xB00000;

            rbL2None.Tag = 0x800000;
            rbL2Space.Tag = 0x900000;
            rbL2Dash.Tag = 0xA00000;
            rbL2Underscore.Tag = 0xB00000;

            // Masking splits the packed mode back into the per-list IDs; 0x00ff keeps the first
            // field and 0xff00 keeps the second, which already matches the shifted IDs in the
            // second lists.
            CBWrapperOpt.SelectDropdownItemOpt(cmbNaming1, _foldercreatemode & 0x00ff);
            CBWrapperOpt.SelectDropdownItemOpt(cmbNaming2, _foldercreatemode & 0xff00);
            // If the separator byte matches none of the four codes, the radio checked by the
            // designer, rbNone, stays checked.
            switch (_foldercreatemode & 0xff0000)
            {
                case 0x800000: rbNone.Checked = true; break;
                case 0x900000: rbSpace.Checked = true; break;
                case 0xA00000: rbDash.Checked = true; break;
                case 0xB00000: rbUnderscore.Checked = true; break;
            }

            CBWrapperOpt.SelectDropdownItemOpt(cmbL2Naming1, _foldercreatemodel2 & 0x00ff);
            CBWrapperOpt.SelectDropdownItemOpt(cmbL2Naming2, _foldercreatemodel2 & 0xff00);
            switch (_foldercreatemodel2 & 0xff0000)
            {
                case 0x800000: rbL2None.Checked = true; break;
                case 0x900000: rbL2Space.Checked = true; break;
                case 0xA00000: rbL2Dash.Checked = true; break;
                case 0xB00000: rbL2Underscore.Checked = true; break;
            }

            // Any nonzero mode counts as enabled. Checking the box here raises its handler before
            // _root exists, which works only because that handler touches _root only on the
            // unchecked path.
            if (_foldercreatemode == 0)
            {
                cbEnableAutoCreate.Checked = false;
            }
            else
            {
                cbEnableAutoCreate.Checked = true;
            }

            // Until this node exists, BuildFolderName returns at once, so the change events raised
            // while restoring selections above draw nothing.
            _root = new TreeNode(_sourcefolder);
            tvwPreview.Nodes.Add(_root);

            // Called directly because setting Checked to false when it is already false raises no
            // event, and the group enabled states would otherwise stay at their designer values.
            cbEnableAutoCreate_CheckedChanged(null, null);
        }
        /// <summary>
        /// Builds two strings per level: sample values for the preview tree and combo labels for
        /// FolderNameL1 and FolderNameL2. Each event handler calls it, and each call rebuilds both
        /// from scratch.
        /// </summary>
        public void BuildFolderName()
        {
            // Guards against change events raised during InitFields, before the preview root
            // exists.
            if (_root == null)
                return;

            string sep1 = string.Empty;
            string sep2 = string.Empty;

            string strl1 = string.Empty;
            string strl2 = string.Empty;

            _foldernamel1 = string.Empty;
            _foldernamel2 = string.Empty;

            // If no level 1 radio is checked, the separator falls back to empty, the same as none.
            if (rbNone.Checked)
                sep1 = "";
            else if (rbSpace.Checked)
                sep1 = " ";
            else if (rbDash.Checked)
                sep1 = "-";
            else if (rbUnderscore.Checked)
                sep1 = "_";
            else
                sep1 = "";

            // A field adds a separator after its sample value, but the label string gets no
            // separator after the second field. For example, Counter 1 Value with underscore gives
            // sample "111_" and label "Counter 1 Value_".
            if (CBWrapperOpt.GetSelectedValueOpt(cmbNaming1).Length > 0)
            {
                strl1 += CBWrapperOpt.GetSelectedValueOpt(cmbNaming1) + sep1;
                _foldernamel1 += cmbNaming1.Text + sep1;
            }
            if (CBWrapperOpt.GetSelectedValueOpt(cmbNaming2).Length > 0)
            {
                strl1 += CBWrapperOpt.GetSelectedValueOpt(cmbNaming2) + sep1;
                _foldernamel1 += cmbNaming2.Text;
            }

            if (rbL2None.Checked)
                sep2 = "";
            else if (rbL2Space.Checked)
                sep2 = " ";
            else if (rbL2Dash.Checked)
                sep2 = "-";
            else if (rbL2Underscore.Checked)
                sep2 = "_";
            else
                sep2 = "";

            // Level 2 follows the same rules as level 1, using its own separator.
            if (CBWrapperOpt.GetSelectedValueOpt(cmbL2Naming1).Length > 0)
            {
                strl2 += CBWrapperOpt.GetSelectedValueOpt(cmbL2Naming1) + sep2;
                _foldernamel2 += cmbL2Naming1.Text + sep2;
            }
            if (CBWrapperOpt.GetSelectedValueOpt(cmbL2Naming2).Length > 0)
            {
                strl2 += CBWrapperOpt.GetSelectedValueOpt(cmbL2Naming2) + sep2;
                _foldernamel2 += cmbL2Naming2.Text;
            }

            // Trailing separators are trimmed from the sample text. With Counter 1 and Counter 2
            // and an underscore, "111_222_" becomes "111_222". Any trailing space, dash or
            // underscore inside a sample value would be trimmed as well.
            if (strl1.Length > 0)
            {
                strl1 = strl1.TrimEnd(new char[] { ' ', '-', '_' });
                // The tree is rebuilt only when level 1 yields text, and level 2 can appear only
                // as a child of the level 1 node.
                _root.Nodes.Clear();
                TreeNode nodel1 = new TreeNode(strl1);
                _root.Nodes.Add(nodel1);
                _root.Expand();

                if (strl2.Length > 0)
                {
                    strl2 = strl2.TrimEnd(new char[] { ' ', '-', '_' });
                    nodel1.Nodes.Clear();
                    TreeNode nodel2 = new TreeNode(strl2);
                    nodel1.Nodes.Add(nodel2);
                    nodel1.Expand();
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the radio that gets unchecked and the one that gets
        /// checked, so one switch of separator rebuilds the preview twice; each rebuild starts from
        /// scratch.
        /// </summary>
        private void rbNone_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbSpace_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbDash_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbUnderscore_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbL2None_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbL2Space_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbL2Dash_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        private void rbL2Underscore_CheckedChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        /// <summary>
        /// ID 17 is the Source Folder Name entry; choosing it clears the second field and locks the
        /// separators.
        /// </summary>
        private void cmbNaming1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBWrapperOpt.GetSelectedIDOpt(cmbNaming1) == 17)
            {
                //Source folder was chosen, disable adding any second element
                //Separator is also disabled
                CBWrapperOpt.SelectDropdownItemOpt(cmbNaming2, 0);
                // rbNone is left enabled. Whichever separator was checked stays checked and is
                // still packed into the mode by btnOK.
                cmbNaming2.Enabled = false;
                rbSpace.Enabled = false;
                rbUnderscore.Enabled = false;
                rbDash.Enabled = false;
            }
            else
            {
                cmbNaming2.Enabled = true;
                rbSpace.Enabled = true;
                rbUnderscore.Enabled = true;
                rbDash.Enabled = true;
            }

            BuildFolderName();
        }

        private void cmbNaming2_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        /// <summary>
        /// Applies the same ID 17 rule to the level 2 lists and separators.
        /// </summary>
        private void cmbL2Naming1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBWrapperOpt.GetSelectedIDOpt(cmbL2Naming1) == 17)
            {
                //Source folder was chosen, disable adding any second element
                //Separator is also disabled
                CBWrapperOpt.SelectDropdownItemOpt(cmbL2Naming2, 0);
                cmbL2Naming2.Enabled = false;
                rbL2Space.Enabled = false;
                rbL2Underscore.Enabled = false;
                rbL2Dash.Enabled = false;
            }
            else
            {
                cmbL2Naming2.Enabled = true;
                rbL2Space.Enabled = true;
                rbL2Underscore.Enabled = true;
                rbL2Dash.Enabled = true;
            }
            BuildFolderName();
        }

        private void cmbL2Naming2_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildFolderName();
        }

        /// <summary>
        /// Packs the dialog state into the two mode integers and hides the form instead of closing
        /// it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _autocreate = cbEnableAutoCreate.Checked;

            // With auto-create off, both modes are stored as zero, and the user texts keep their
            // previous values.
            if (!_autocreate)
            {
                _foldercreatemode = 0;	//Disable auto folder creation
                _foldercreatemodel2 = 0; //Disable auto folder creation
                _cancelled = false;
                this.Visible = false;
                return;
            }

            _usertext1 = txtUserDefined1.Text;
            _usertext2 = txtUserDefined2.Text;

            //If no level 1 naming field was chosen, show a warning

            _foldercreatemode = CBWrapperOpt.GetSelectedIDOpt(cmbNaming1);
            // Example: Counter 1 Value (18, 0x12) OR Counter 2 Value (4864, 0x1300) gives 0x1312;
            // adding the underscore code 0xB00000 below gives 0xB01312.
            _foldercreatemode |= CBWrapperOpt.GetSelectedIDOpt(cmbNaming2);

            // Zero means no level 1 field in either position. The form stays visible and Cancelled
            // is unchanged, so the user can fix the choice.
            if (_foldercreatemode == 0)
            {
                MessageBoxEx.Show("Please choose a value for Naming Format before saving your changes.", "BelveNex: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The separator code is added for level 1 whenever a field is set, even when only one
            // field was chosen.
            if (rbNone.Checked)
                _foldercreatemode |= (int)rbNone.Tag;
            else if (rbSpace.Checked)
                _foldercreatemode |= (int)rbSpace.Tag;
            else if (rbDash.Checked)
                _foldercreatemode |= (int)rbDash.Tag;
            else if (rbUnderscore.Checked)
                _foldercreatemode |= (int)rbUnderscore.Tag;

            //Pack the level 2 folder names
            _foldercreatemodel2 = CBWrapperOpt.GetSelectedIDOpt(cmbL2Naming1);
            _foldercreatemodel2 |= CBWrapperOpt.GetSelectedIDOpt(cmbL2Naming2);

            // The level 2 separator is added only when a level 2 field exists, so an unused level
            // 2 stays exactly zero.
            if (_foldercreatemodel2 > 0)
            {
                if (rbL2None.Checked)
                    _foldercreatemodel2 |= (int)rbL2None.Tag;
                else if (rbL2Space.Checked)
                    _foldercreatemodel2 |= (int)rbL2Space.Tag;
                else if (rbL2Dash.Checked)
                    _foldercreatemodel2 |= (int)rbL2Dash.Tag;
                else if (rbL2Underscore.Checked)
                    _foldercreatemodel2 |= (int)rbL2Underscore.Tag;
            }

            // Hiding rather than closing keeps the form object alive, so the caller can read the
            // packed values afterward.
            _cancelled = false;
            this.Visible = false;
        }

        /// <summary>
        /// The mode fields keep their values on cancel, but FolderNameL1 and FolderNameL2 hold
        /// whatever the last preview rebuild produced.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            this.Visible = false;
        }

        /// <summary>
        /// Level 2 is enabled only when auto-create is checked and Level2Enable is true.
        /// </summary>
        private void cbEnableAutoCreate_CheckedChanged(object sender, EventArgs e)
        {
            grpFormatL1.Enabled = cbEnableAutoCreate.Checked;
            grpFormatL2.Enabled = cbEnableAutoCreate.Checked & _level2enable;
            tvwPreview.Enabled = cbEnableAutoCreate.Checked;
            lblPreview.Enabled = cbEnableAutoCreate.Checked;

            // Selecting entry 0 in each list raises rebuilds that leave level 1 empty.
            // BuildFolderName does not clear the tree in that case, so the nodes and names are
            // cleared here explicitly.
            if (!cbEnableAutoCreate.Checked)
            {
                CBWrapperOpt.SelectDropdownItemOpt(cmbNaming1, 0);
                CBWrapperOpt.SelectDropdownItemOpt(cmbNaming2, 0);
                CBWrapperOpt.SelectDropdownItemOpt(cmbL2Naming1, 0);
                CBWrapperOpt.SelectDropdownItemOpt(cmbL2Naming2, 0);
                rbNone.Checked = true;   //None
                rbL2None.Checked = true; //None
                _root.Nodes.Clear();
                _foldernamel1 = string.Empty;
                _foldernamel2 = string.Empty;
            }
        }
    }
}
