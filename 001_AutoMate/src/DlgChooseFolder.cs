using System;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    /// <summary>
    /// Asks where a 1-click export rule should move or copy the selected message when the rule
    /// has no folder of its own. The list offers the folders suggested for the message's sender
    /// and the recent folders; "..." picks any folder. After OK (DialogResult.OK) SelectedFolder
    /// locates the chosen folder.
    /// </summary>
    public partial class DlgChooseFolder : OfficeForm
    {
        private AddinModule _addin;
        private Entities _context;
        private FolderSuggest _suggest;
        private Outlook.NameSpace _namespace;
        private FolderLocator _selectedfolder;

        /// <param name="mailItem">The message the action applies to; it stays the caller's.</param>
        /// <param name="action">"MOVE" or "COPY", the action the folder is for.</param>
        public DlgChooseFolder(Outlook.MailItem mailItem, string action)
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            // The dialog has its own context, disposed when the form closes.
            _context = Entities.Create(_addin.CS);
            _suggest = new FolderSuggest(_context);

            string verb = action == "COPY" ? "copy" : "move";
            this.Text = action == "COPY" ? "Copy Message" : "Move Message";
            lblPrompt.Text = string.Format("Choose the folder to {0} this message to:", verb);

            if (mailItem != null)
            {
                lblSubject.Text = mailItem.Subject;
                // The wrapper is not disposed: that would release the caller's message, which the
                // caller still uses after this dialog.
                suggestFolders(new OutlookItem(mailItem));
            }
            addRecentFolders();
            if (cmbFolder.Items.Count > 0)
                cmbFolder.SelectedIndex = 0;
        }

        public FolderLocator SelectedFolder
        {
            get { return _selectedfolder; }
        }

        private void DlgChooseFolder_FormClosed(object sender, FormClosedEventArgs e)
        {
            _context.Dispose();
            if (_namespace != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        private void suggestFolders(OutlookItem olitem)
        {
            foreach (FolderWrapper folder in _suggest.Execute(olitem))
            {
                if (!itemExists(folder.PropertyName))
                    cmbFolder.Items.Add(folder);
            }
        }

        private void addRecentFolders()
        {
            foreach (RecentFolder row in _context.RecentFolders)
            {
                FolderWrapper fw = new FolderWrapper();
                fw.EntryID = row.EntryID;
                fw.StoreID = row.StoreID;
                fw.PropertyName = _addin.GetFolderPath(row.EntryID, row.StoreID);
                fw.FolderName = _addin.GetFolderName(row.EntryID, row.StoreID);
                fw.FolderPath = fw.PropertyName;

                if (!itemExists(fw.PropertyName))
                    cmbFolder.Items.Add(fw);
            }
        }

        private bool itemExists(string value)
        {
            foreach (FolderWrapper item in cmbFolder.Items)
            {
                if (item.PropertyName == value)
                    return true;
            }
            return false;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            Outlook.MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                FolderWrapper fw = new FolderWrapper();
                fw.ID = 0;
                fw.EntryID = folder.EntryID;
                fw.StoreID = folder.StoreID;
                fw.FolderName = folder.Name;
                fw.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                fw.FolderPath = fw.PropertyName;

                cmbFolder.Items.Add(fw);
                cmbFolder.SelectedItem = fw;
                // A folder picked by hand is offered again as a recent folder next time.
                RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, fw.PropertyName);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FolderWrapper fw = cmbFolder.SelectedItem as FolderWrapper;
            if (fw == null)
            {
                MessageBoxEx.Show("Please select a folder.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _selectedfolder = new FolderLocator(fw.EntryID, fw.StoreID);
            _selectedfolder.FolderPath = fw.PropertyName;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
