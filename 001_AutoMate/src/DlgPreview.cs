/*
 * Shows the messages a stored rule would act on and lets the user act on them. The caller sets
 * MailItems to a list of PreviewItem objects (and optionally RuleName) before the form loads,
 * because Load only draws that list. refreshList turns each item into a ListView row and stores
 * its entry and store IDs in the row's Tag. Every toolbar action reopens the selected messages in
 * Outlook through those IDs. RefreshPreview reloads the rule from the database, runs the
 * RuleEngine in preview mode and redraws the rows; Run executes the rule for real and then calls
 * RefreshPreview.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataModel;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Collections;

namespace AutoMate
{
    public partial class DlgPreview : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Supplies OutlookApp, the database connection string CS and the Logger. It is set only by
        /// the two-argument constructor, so every handler that reaches Outlook or the database
        /// needs that constructor.
        /// </summary>
        private AddinModule _addin;
        private Microsoft.Office.Interop.Outlook._Application _olApp;
        /// <summary>
        /// Each element is cast to PreviewItem by refreshList, so the list must hold only
        /// PreviewItem objects and must not be null when the form loads.
        /// </summary>
        private System.Collections.ArrayList _mailitems;
        /// <summary>
        /// Keeps the current sort column and direction between header clicks, so a second click on
        /// the same column can reverse the order.
        /// </summary>
        private ListViewColumnSorter _columnSorter;
        /// <summary>
        /// Database key of the rule being previewed. It is used to reload the rule and is passed on
        /// to DlgRuleUpdate and DlgDebugger.
        /// </summary>
        private int _ruleid;

        /// <summary>
        /// The sorter can only be attached after InitializeComponent has created lstItems.
        /// </summary>
        public DlgPreview()
        {
            InitializeComponent();
            _columnSorter = new ListViewColumnSorter();
            this.lstItems.ListViewItemSorter = _columnSorter;
        }

        /// <param name="module">The Add-in Express add-in module object.</param>
        public DlgPreview(AddinExpress.MSO.ADXAddinModule module, int ruleid)
            : this()
        {
            // The cast requires the module to be this add-in's AddinModule; any other
            // ADXAddinModule throws InvalidCastException here.
            _addin = (AddinModule)module;
            _olApp = _addin.OutlookApp;
            _ruleid = ruleid;
        }

        private void DlgPreview_Load(object sender, EventArgs e)
        {
            // Draws whatever MailItems already holds; the rule is not re-run on load.
            refreshList();
        }

        /// <summary>
        /// Rebuilds every row from _mailitems. The cell order must match the designer's column
        /// headers (From, To, Subject, Received, Folder, Junk Score) and the title reports the
        /// list's count.
        /// </summary>
        private void refreshList()
        {
            lstItems.Items.Clear();
            ListViewItem lvItem = null;
            foreach (PreviewItem mailitem in _mailitems)
            {
                //get the junkscore, note not always available
                string junkScoreStr;

                // A score of -1 means no score was produced. For example, 42 is shown as "42" and
                // -1 as "N/A".
                if (mailitem.JunkScore != -1)
                {
                    junkScoreStr = mailitem.JunkScore.ToString();
                }
                else
                {
                    junkScoreStr = "N/A";
                }
                lvItem = new ListViewItem(new[] { mailitem.From, mailitem.To, mailitem.Subject, mailitem.Received, mailitem.FolderPath, junkScoreStr});
                // Index 0 is the only image loaded into imageList.
                lvItem.ImageIndex = 0;
                IDItem id = new IDItem(mailitem.EntryID, mailitem.StoreID);
                // The IDs in the Tag are what the handlers later pass to GetItemFromID to reopen
                // the message, so every row needs one.
                lvItem.Tag = id;
                lstItems.Items.Add(lvItem);
            }

            //autofit columns
            foreach (ColumnHeader ch in lstItems.Columns)
            {
                // -2 is the ListView's auto-size value that fits each column to its header text.
                ch.Width = -2; //autofit
            }

            //set title
            lblTitle.Text = "This rule will act on the following messages (" + _mailitems.Count + " total)";
        }

        /// <summary>
        /// Setting this does not redraw the list; only refreshList, called on load or by
        /// RefreshPreview, shows the new items.
        /// </summary>
        public ArrayList MailItems
        {
            get { return _mailitems; }
            set { _mailitems = value; }
        }

        /// <summary>
        /// Write-only; a value such as "Newsletters" gives the caption "Rule Test: Newsletters".
        /// </summary>
        public string RuleName
        {
            set 
            {
                this.Text = "Rule Test: " + value;
            }
        }

        /// <summary>
        /// Clicking the column already being sorted flips its direction, and clicking another
        /// column starts it ascending. For example, two clicks on Subject sort ascending and then
        /// descending. Sort() reapplies _columnSorter with the new settings.
        /// </summary>
        private void lstItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _columnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_columnSorter.Order == SortOrder.Ascending)
                {
                    _columnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    _columnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _columnSorter.SortColumn = e.Column;
                _columnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.lstItems.Sort();
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is opened, even when several are selected.
            ListViewItem item = lstItems.SelectedItems[0];

            if (item != null)
            {
                IDItem id = (IDItem)item.Tag;

                // The namespace is released as soon as the item has been fetched. The message
                // itself stays held by the OutlookItem wrapper until Dispose after Display.
                Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");
                OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                if (olNs != null)
                {
                    Marshal.ReleaseComObject(olNs);
                }

                // Display(false) opens the message without blocking, so the wrapper is disposed
                // while the message window stays open.
                OutlookItem.Display(false);
                OutlookItem.Dispose();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hands the IDs of the selected rows to DlgRuleUpdate for this rule; with no selection the
        /// dialog gets an empty ID list. lstItems_Click enables this button only while rows are
        /// selected.
        /// </summary>
        private void btnUpdateAddresses_Click(object sender, EventArgs e)
        {
            DlgRuleUpdate dlg = new DlgRuleUpdate(DlgRuleUpdate.ExtractTarget.exExtractTargetList, _ruleid);

            //add the selected ids
            foreach (ListViewItem item in lstItems.SelectedItems)
            {
                IDItem id = (IDItem)item.Tag;
                dlg.IDs.Add(id);
            }

             dlg.ShowDialog();
             dlg.Dispose();
        }

        /// <summary>
        /// Keeps btnUpdateAddresses enabled only while at least one row is selected.
        /// </summary>
        private void lstItems_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedItems.Count > 0)
            {
                btnUpdateAddresses.Enabled = true;
            }
            else
            {
                btnUpdateAddresses.Enabled = false;
            }
        }

        private void tbtnDebug_Click(object sender, EventArgs e)
        {
            DlgDebugger dlg = new DlgDebugger(_ruleid);
            // Show(this) opens an owned, non-modal window, so the preview stays usable while the
            // debugger is open.
            dlg.Show(this);
        }

        private void tbtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Opens a new Entities context, loads the rule by ID, runs it in preview for the folders
        /// its RuleType names, and replaces the list with the engine's PreviewItems.
        /// SingleOrDefault returns null when no rule has the ID and throws if more than one
        /// matches. For RULE_TYPE_BOTH, the same engine runs over the Inbox and then Sent Items
        /// before PreviewItems is read once.
        /// </summary>
        private void RefreshPreview()
        {
            this.Cursor = Cursors.WaitCursor;
            //use the new RuleEngine class
            DataModel.Entities db = DataModel.Entities.Create(_addin.CS);
            
            //get the rules
            DataModel.Rule rule = db.Rules.SingleOrDefault(r => r.RuleID == _ruleid);
            // When the rule no longer exists, the rows and title stay as they were, but the
            // context is still disposed and the cursor is reset.
            if (rule != null)
            {
                //instanciate rules engine, preview only, do not execute actions
                RuleEngine re = new RuleEngine(db);
                re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom; //initialize to avoid "use of unssigned local variable" errors
                // The spam engine is refreshed before any scan, so junk scores in the preview come
                // from its current state. The Run path does not do this.
                re.refreshSpamEngine();
                switch (rule.RuleType)
                {
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_RECEIVED: //inbox
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
                        re.Execute(rule, true);
                        break;
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_SENT: //sent items
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
                        re.Execute(rule, true);
                        break;
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_BOTH: //both
                        //scan inbox
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
                        re.Execute(rule, true);
                        //scan sent items
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
                        re.Execute(rule, true);
                        break;
                    default:
                        //custom
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
                        re.Execute(rule, true);
                        break;
                }

                // The engine's list replaces the old one before the rows are redrawn.
                this.MailItems = re.PreviewItems;
                refreshList();
            }
            db.Dispose();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Does the same as btnUpdateAddresses_Click from the toolbar. Unlike that button, it is
        /// not enabled or disabled by the selection.
        /// </summary>
        private void tbtnUpdateAddresses_Click(object sender, EventArgs e)
        {
            DlgRuleUpdate dlg = new DlgRuleUpdate(DlgRuleUpdate.ExtractTarget.exExtractTargetList, _ruleid);

            //add the selected ids
            foreach (ListViewItem item in lstItems.SelectedItems)
            {
                IDItem id = (IDItem)item.Tag;
                dlg.IDs.Add(id);
            }

            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Runs the rule with actions applied, choosing folders by RuleType as in the preview.
        /// RefreshPreview then opens a fresh context and rescans, so the list shows what the rule
        /// would still act on after running.
        /// </summary>
        private void tbtnRunRule_Click(object sender, EventArgs e)
        {
            //run rule using entities
            DataModel.Entities db = DataModel.Entities.Create(_addin.CS);

            //get the rule
            DataModel.Rule rule = db.Rules.SingleOrDefault(r => r.RuleID == _ruleid);
            if (rule != null)
            {
                //execute without preview
                RuleEngine re = new RuleEngine(db);
                re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom; //explicitly set the scan type
                switch (rule.RuleType)
                {
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_RECEIVED: //inbox
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
                        re.Execute(rule, false);
                        break;
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_SENT: //sent items
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
                        re.Execute(rule, false);
                        break;
                    case (int)DataModel.Rule.RuleTypes.RULE_TYPE_BOTH: //both
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
                        re.Execute(rule, false);
                        re.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
                        re.Execute(rule, false);
                        break;
                    default:
                        // Leaves ScanFolder at the custom value set before the switch.
                        re.Execute(rule, false);
                        break;
                }
            }
            db.Dispose();

            // Called after this context is disposed, because RefreshPreview opens its own.
            RefreshPreview();
        }

        private void tbtnAddtoSafe_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");
            if (olNs == null)
            {
                return;
            }

            // The Redemption session is attached to Outlook's own MAPI session through MAPIOBJECT,
            // so no separate logon is made.
            Redemption.RDOSession session = RedemptionLoader.new_RDOSession();
            if (session != null)
            {
                session.MAPIOBJECT = _olApp.Session.MAPIOBJECT;

                Redemption.RDOJunkEmailOptions junkoptions = session.JunkEmailOptions;
                if (junkoptions != null)
                {
                    //iterate items
                    foreach (ListViewItem item in lstItems.SelectedItems)
                    {
                        IDItem id = (IDItem)item.Tag;
                        OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                        //add to safe senders
                        junkoptions.TrustedSenders.Add(OutlookItem.FromAddress);
                        junkoptions.Save();
                        OutlookItem.Dispose();
                    }
                    //release
                    Marshal.ReleaseComObject(junkoptions);
                }
                //release
                Marshal.ReleaseComObject(session);
            }
            if (olNs != null)
            {
                Marshal.ReleaseComObject(olNs);
            }

            this.Cursor = Cursors.Default;
            DevComponents.DotNetBar.ToastNotification.Show(this, "Addresses added to Safe Senders", 3000);
        }

        /// <summary>
        /// Mirrors tbtnAddtoSafe_Click but adds the senders to BlockedSenders instead of
        /// TrustedSenders.
        /// </summary>
        private void tbtbAddToBlocked_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");
            if (olNs == null)
            {
                return;
            }

            Redemption.RDOSession session = RedemptionLoader.new_RDOSession();
            if (session != null)
            {

                session.MAPIOBJECT = _olApp.Session.MAPIOBJECT;

                //initialise session, there is no need to log off since the Outlook session is in use

                Redemption.RDOJunkEmailOptions junkoptions = session.JunkEmailOptions;
                if (junkoptions != null)
                {
                    //iterate items
                    foreach (ListViewItem item in lstItems.SelectedItems)
                    {
                        IDItem id = (IDItem)item.Tag;
                        OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                        //add to blocked senders
                        junkoptions.BlockedSenders.Add(OutlookItem.FromAddress);
                        junkoptions.Save();
                        OutlookItem.Dispose();
                    }
                    //release
                    Marshal.ReleaseComObject(junkoptions);
                }
                //release
                Marshal.ReleaseComObject(session);
            }
            if (olNs != null)
            {
                Marshal.ReleaseComObject(olNs);
            }
            this.Cursor = Cursors.Default;
            DevComponents.DotNetBar.ToastNotification.Show(this, "Addresses added to Blocked Senders", 3000);
        }

        /// <summary>
        /// Trains the spam filter with the body of each selected message as ham (not junk). A new
        /// SpamFilter is created on every click.
        /// </summary>
        private void tbtnNotJunk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");

            SpamFilter spamFilter = new SpamFilter();
            //iterate items
            foreach (ListViewItem item in lstItems.SelectedItems)
            {
                IDItem id = (IDItem)item.Tag;
                OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                spamFilter.Train(OutlookItem.Body, SpamFilter.Category.CATEGORY_HAM);
                OutlookItem.Dispose();
            }
            if (olNs != null)
            {
                Marshal.ReleaseComObject(olNs);
            }
            this.Cursor = Cursors.Default;
            DevComponents.DotNetBar.ToastNotification.Show(this, "Junk Filter Training Complete", 3000);
        }

        /// <summary>
        /// Mirrors tbtnNotJunk_Click but trains each selected message body as spam.
        /// </summary>
        private void tbtnIsJunk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");

            SpamFilter spamFilter = new SpamFilter();
            //iterate items
            foreach (ListViewItem item in lstItems.SelectedItems)
            {
                IDItem id = (IDItem)item.Tag;
                OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                spamFilter.Train(OutlookItem.Body, SpamFilter.Category.CATEGORY_SPAM);
                OutlookItem.Dispose();
            }
            if (olNs != null)
            {
                Marshal.ReleaseComObject(olNs);
            }
            this.Cursor = Cursors.Default;
            DevComponents.DotNetBar.ToastNotification.Show(this, "Junk Filter Training Complete", 3000);
        }

        /// <summary>
        /// For each selected message, except those whose sender type is "EX", adds a contact unless
        /// one of the three email fields already holds the sender's address. The lookup uses
        /// FromAddress, while the new contact stores SenderName and SenderEmail.
        /// </summary>
        private void tbtnAddToContacts_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Outlook.NameSpace olNs = _olApp.GetNamespace("MAPI");

            Microsoft.Office.Interop.Outlook.MAPIFolder contacts =
                olNs.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);

            //iterate items
            foreach (ListViewItem item in lstItems.SelectedItems)
            {
                IDItem id = (IDItem)item.Tag;
                OutlookItem OutlookItem = new OutlookItem(olNs.GetItemFromID(id.EntryID, id.StoreID));
                //don't add exchange servers
                if (OutlookItem.SenderEmailType != "EX")
                {
                    //check if contact exists
                    string address = (OutlookItem.FromAddress ?? string.Empty).Replace("'", "''");
                    dynamic contact = contacts.Items.Find("[Email1Address] = '" + address + "' OR [Email2Address] = '" + address + "' OR [Email3Address] = '" + address + "'");
                    if (contact == null)
                    {
                        //get user info
                        ContactItem newContact = _olApp.CreateItem(OlItemType.olContactItem);
                        try
                        {
                            newContact.FullName = OutlookItem.SenderName;
                            newContact.Email1Address = OutlookItem.SenderEmail;
                            newContact.Save();
                        }
                        catch (System.Exception ex)
                        {
                            // A failure on one contact is logged and the loop goes on with the
                            // next selected message.
                            _addin.Logger.Error("tbtnAddToContacts_Click: Cannot add contact: " + ex.Message);
                        }
                        finally
                        {
                            if (newContact != null)
                            {
                                Marshal.ReleaseComObject(newContact);
                            }

                            OutlookItem.Dispose();
                        }
                    }
                }
            }
            if (contacts != null)
            {
                Marshal.ReleaseComObject(contacts);
            }
            // The toast is shown whatever the number of contacts actually created, including none.
            DevComponents.DotNetBar.ToastNotification.Show(this, "Contacts added sucessfully", 3000);
        }

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
