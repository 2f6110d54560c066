/*
 * Lists recent messages from the add-in's inbox or sent-items folder and returns the one the user
 * picks as an IDItem of entry ID and store ID. The constructor sets the folder and the Load
 * handler fills the list. A double-click or OK then stores the pick in SelectedMessage, which the
 * caller reads after the dialog returns. The MAPI namespace taken in the constructor is released
 * on closing.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    public partial class DlgSelectMessage : OfficeForm
    {
        /// <summary>
        /// The parameterless constructor leaves this at the inbox, and any other value makes Load
        /// read sent items.
        /// </summary>
        public enum TargetFolder
        {
            reScanFolderInbox = 0,
            reScanFolderSentItems = 1
        }

        AddinModule _addin = null;
        _Application _olApp = null;
        NameSpace _namespace = null;
        TargetFolder _targetfolder = TargetFolder.reScanFolderInbox;

        /// <summary>
        /// This stays null when OK is pressed with no row selected, so callers check it even on an
        /// OK result.
        /// </summary>
        public IDItem SelectedMessage { get; private set; }

        
        public DlgSelectMessage()
        {
            InitializeComponent();
            this._addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            this._olApp = this._addin.OutlookApp;
            this._namespace = this._addin.OutlookApp.GetNamespace("MAPI");
        }

        public DlgSelectMessage(TargetFolder fld) : this()
        {
            this._targetfolder = fld;
        }

        private void DlgSelectMessage_Load(object sender, EventArgs e)
        {
            ListViewItem li = null;
            Items items = null;

            // get items
            if(_targetfolder == TargetFolder.reScanFolderInbox)
            {
                // Sorting newest first makes the lowest indices the most recent messages.
                items = this._addin.InboxFolder.Items;
                // sort descending by ReceivedTime
                items.Sort("[ReceivedTime]", true);
            }
            else
            {
                items = this._addin.SentItemsFolder.Items;
                // sort descending by SentOn
                items.Sort("[SentOn]", true);
            }

            // first 100
            for(int i=1; i <= 100 && i <= items.Count; i++)
            {
                // Outlook collections start at index 1. A folder of 40 items gives 40 passes, and
                // items with a non-empty LastError still use a pass, so fewer than 100 rows can
                // appear.
                OutlookItem di = new OutlookItem(items[i]);
                // skip errors
                if (di.LastError.Length > 0) { continue; }

                li = new ListViewItem(
                    new string[] {
                        di.From,
                        di.To,
                        di.Subject,
                        di.DeliveryTime.ToString()
                    });
                li.ImageIndex = 0;
                // store the message ID in tag
                IDItem id = new IDItem(di.EntryID, di.StoreID);
                li.Tag = id;

                this.lstItems.Items.Add(li);
            }

            if (items != null)
	        {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(items);
            }

            // size columns
            foreach (ColumnHeader h in this.lstItems.Columns)
	        {
                // A width of -2 fits each column to the wider of its header and its contents.
                h.Width = -2;
	        }
        }

        private void DlgSelectMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(this._namespace != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
            }
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem sel = this.lstItems.SelectedItems.Count > 0 ? this.lstItems.SelectedItems[0] : null;
            if(sel != null)
            {
                this.SelectedMessage = (IDItem)sel.Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This is set before the selection check, so the dialog returns OK even when nothing
            // is selected.
            this.DialogResult = DialogResult.OK;

            ListViewItem sel = this.lstItems.SelectedItems.Count > 0 ? this.lstItems.SelectedItems[0] : null;
            if(sel != null)
            {
                this.SelectedMessage = (IDItem)sel.Tag;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
