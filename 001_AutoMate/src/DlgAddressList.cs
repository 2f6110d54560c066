/*
 * Manages named address lists and their entries, saving each change at once through one Entities
 * context that the two-argument constructor creates and the FormClosing handler disposes.
 * Selecting a list in the upper view loads its entries into the lower view, makes it the current
 * list (_listid) and enables the entry buttons. New lists and entries are stored right away under
 * placeholder names and then opened for in-place editing, and the label-edit handlers write the
 * edited text back by the id kept in each item's Tag. In selection mode the Select button hides
 * the form so the caller can read ListId and ListName, and closing any other way reports
 * Cancelled.
 */
using DataModel;
using DevComponents.DotNetBar;
using RestoreState;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AutoMate
{
    public partial class DlgAddressList : OfficeForm
    {
        /// <summary>
        /// FullMode hides the Select toolbar button on load, while SelectionMode keeps it so a
        /// caller can pick a list.
        /// </summary>
        public enum AddressListsType { FullMode, SelectionMode }

        private AddinModule _addin = null;

        private AddressListsType _type = AddressListsType.FullMode;

        /// <summary>
        /// Id of the list whose entries are shown; every entry query and insert filters on it, and
        /// loadAddressList replaces it whenever a list is selected.
        /// </summary>
        private int _listid = 0;
        private AddressList _addresslist = null;

        private string _listname = "";
        /// <summary>
        /// Address an entry had before the current label edit, so the duplicate check can skip a
        /// label that was left unchanged.
        /// </summary>
        private string _startname = "";

        /// <summary>
        /// Placeholder counters only grow while the dialog is open, so each search for a free name
        /// starts after the last number already used.
        /// </summary>
        private int _placeholdercount = 1;
        private int _alplaceholdercount = 1;

        /// <summary>
        /// Only the Select button sets _selected, and FormClosing derives _cancelled from it.
        /// </summary>
        private bool _cancelled = false;
        private bool _selected = false;

        private Entities _context = null;

        public DlgAddressList()
        {
            InitializeComponent();
            _cancelled = false;
            _selected = false;
        }

        /// <summary>
        /// The context is built from the current add-in instance's CS value and stays open until
        /// the form closes.
        /// </summary>
        public DlgAddressList(AddressListsType type, int listid) : this()
        {
            _type = type;

            _listid = listid;

            _addin = (AddinModule)AddinModule.CurrentInstance;

            _context = Entities.Create(_addin.CS);
        }


        /// <summary>
        /// Any close that did not go through Select is reported as cancelled; the context is
        /// disposed here and can't be used afterwards.
        /// </summary>
        private void DlgAddressList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_selected)
                _cancelled = true;

            _context.Dispose();
        }

        private void DlgAddressList_Load(object sender, EventArgs e)
        {
            loadAddressLists();

            if (_type == AddressListsType.FullMode)
                cbbSelect.Visible = false;
        }

        public int ListId { get => _listid; set => _listid = value; }
        public string ListName { get => _listname; }
        public bool Cancelled { get => _cancelled; set => _cancelled = value; }

        /// <summary>
        /// Clears the selection first, so the new item is the only selected one when editing
        /// starts.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstAddresses.Items)
            {
                item.Selected = false;
            }

            string entryname;
            do
            {
                entryname = "address-" + _placeholdercount.ToString() + "@somedomain.com";
                _placeholdercount = _placeholdercount + 1;
            } while (_context.AddressListEntries.Any(a => a.Address == entryname && a.AddressListID == _listid));

            ListViewItem i = new ListViewItem(new string[] { entryname, "SMTP" });
            lstAddresses.Items.Add(i);

            AddressListEntry aa = new AddressListEntry();
            aa.Address = entryname;
            aa.AddressEntryType = i.SubItems[1].Text;
            aa.AddressListID = _listid;
            // Saving at once produces the AddressListEntryID that is stored in the item's Tag,
            // which later edits use to find the row.
            _context.AddressListEntries.Add(aa);
            _context.SaveChanges();
            i.Tag = aa.AddressListEntryID;

            i.Selected = true;
            i.BeginEdit();
            _startname = entryname;
        }

        private void btnDomain_Click(object sender, EventArgs e)
        {
            string entryname;
            do
            {
                entryname = "@somedomain" + _placeholdercount.ToString() + ".com";
                _placeholdercount = _placeholdercount + 1;
            } while (_context.AddressListEntries.Any(a => a.Address == entryname && a.AddressListID == _listid));

            ListViewItem i = new ListViewItem(new string[] { entryname, "SMTP" });

            foreach (ListViewItem item in lstAddresses.Items)
            {
                item.Selected = false;
            }

            lstAddresses.Items.Add(i);

            AddressListEntry aa = new AddressListEntry();
            aa.Address = entryname;
            aa.AddressEntryType = i.SubItems[1].Text;
            aa.AddressListID = _listid;
            _context.AddressListEntries.Add(aa);
            _context.SaveChanges();
            i.Tag = aa.AddressListEntryID;


            i.BeginEdit();
            _startname = entryname;
        }

        /// <summary>
        /// An empty result from the chooser leaves the list as it is. Otherwise every stored entry
        /// of the current list is deleted and replaced by the returned addresses.
        /// </summary>
        private void btnAB_Click(object sender, EventArgs e)
        {
            ContactChooser wab = new ContactChooser();
            List<string> addresses = wab.ShowContactDialog(this.lstAddresses.Items);
            if (addresses.Count > 0)
            {
                lstAddresses.Items.Clear();

                var list = _context.AddressListEntries.Where(al => al.AddressListID == _listid);
                if (list != null && list.Count() > 0)
                {
                    foreach (var a in list)
                    {
                        _context.AddressListEntries.Remove(a);
                    }
                }
                _context.SaveChanges();

                ListViewItem i = null;

                foreach (string item in addresses)
                {
                    // Util.isSMTPAddress decides the Type column; anything else is shown as
                    // Exchange.
                    if (Util.isSMTPAddress(item))
                        i = new ListViewItem(new string[] { item, "SMTP" });
                    else
                        i = new ListViewItem(new string[] { item, "Exchange" });

                    lstAddresses.Items.Add(i);

                    AddressListEntry aa = new AddressListEntry();
                    aa.Address = i.Text;
                    aa.AddressEntryType = i.SubItems[1].Text;
                    aa.AddressListID = _listid;
                    _context.AddressListEntries.Add(aa);
                    // Each entry is saved on its own so its new id is known before it goes into
                    // Tag.
                    _context.SaveChanges();
                    i.Tag = aa.AddressListEntryID;

                }
                // A negative width asks the list view to size the column automatically.
                lstAddresses.Columns[0].Width = -2;
            }

            this.BringToFront();
        }

        /// <summary>
        /// Finds each stored entry by its address text within the current list, so it depends on
        /// addresses being unique per list, as the label-edit check keeps them. All removals are
        /// committed with a single SaveChanges.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in this.lstAddresses.SelectedItems)
            {
                string entryname = i.SubItems[0].Text;
                AddressListEntry a = _context.AddressListEntries.SingleOrDefault(aa => aa.Address == entryname && aa.AddressListID == _listid);
                if (a != null)
                    _context.AddressListEntries.Remove(a);
                i.Remove();
            }

            _context.SaveChanges();
        }

        /// <summary>
        /// Finds the first "New Address List N" not yet taken. With lists 1 and 2 present, the
        /// counter goes 1→2→3 and the name is New Address List 3. When the counter reaches 100 the
        /// loop stops and the last name tried is used.
        /// </summary>
        private void cbbNew_Click(object sender, EventArgs e)
        {
            AddressList address = null;

            string listname = string.Empty;
            do
            {
                listname = "New Address List " + _alplaceholdercount.ToString();

                address = _context.AddressLists.SingleOrDefault(a => a.ListName == listname);
                if (address == null)
                    break;

                _alplaceholdercount = _alplaceholdercount + 1;
            } while (_alplaceholdercount < 100);

            address = new AddressList();
            address.ListName = listname;
            _context.AddressLists.Add(address);
            _context.SaveChanges();

            ListViewItem listitem = new ListViewItem(new string[] { address.ListName });
            listitem.Tag = address.AddressListID;
            lstAddressLists.Items.Add(listitem);
            listitem.Selected = true;
            listitem.EnsureVisible();
            listitem.BeginEdit();

            // A new list has no entries, so the lower view is emptied.
            lstAddresses.Items.Clear();
        }

        /// <summary>
        /// A null label means the edit ended without a change; empty names are refused. The edited
        /// item is taken to be the selected one, since only one list can be selected at a time.
        /// </summary>
        private void lstAddressLists_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Label.Length == 0)
            {
                e.CancelEdit = true;
                return;
            }

            int listid = (int)lstAddressLists.SelectedItems[0].Tag;
            // Updates both the stored name and _listname, so ListName follows a rename.
            _context.AddressLists.SingleOrDefault(a => a.AddressListID == listid).ListName = _listname = e.Label;
            _context.SaveChanges();
        }

        /// <summary>
        /// After confirmation, removes all entries of the selected list, then the list itself,
        /// commits once and rebuilds the upper view.
        /// </summary>
        private void cbbDelete_Click(object sender, EventArgs e)
        {
            if (DevComponents.DotNetBar.MessageBoxEx.Show("This will delete the list and all addresses in the list.\r\n\r\nProceed to Delete List?", "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int listid = (int)lstAddressLists.SelectedItems[0].Tag;
                lstAddresses.Items.Clear();

                AddressList address = _context.AddressLists.SingleOrDefault(a => a.AddressListID == listid);
                if (address != null)
                {
                    var list = _context.AddressListEntries.Where(al => al.AddressListID == address.AddressListID);
                    
                    if (list != null && list.Count() > 0)
                    {
                        foreach (var a in list)
                        {
                            _context.AddressListEntries.Remove(a);
                        }
                    }

                    _context.AddressLists.Remove(address);

                    _context.SaveChanges();

                    loadAddressLists();
                }
            }
        }

        /// <summary>
        /// Rebuilds the upper view sorted by name, using image 4, with each item's Tag holding its
        /// AddressListID.
        /// </summary>
        private void loadAddressLists()
        {
            lstAddressLists.Items.Clear();

            var list = _context.AddressLists.OrderBy(a=>a.ListName);
            if (list != null && list.Count() > 0)
            {
                foreach (var l in list)
                {
                    ListViewItem i = new ListViewItem(new string[] { l.ListName }, 4);
                    i.Tag = l.AddressListID;
                    lstAddressLists.Items.Add(i);
                }
            }
        }

        /// <summary>
        /// Hides the form instead of closing it; because _selected is now true, FormClosing will
        /// not mark the dialog as cancelled.
        /// </summary>
        private void cbbSelect_Click(object sender, EventArgs e)
        {
            _selected = true;
            this.Visible = false;
        }

        /// <summary>
        /// Records the stored address of the first selected entry, found by its Tag id, before the
        /// edit begins.
        /// </summary>
        private void lstAddresses_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (lstAddresses.SelectedItems.Count == 0)
                return;

            ListViewItem i = lstAddresses.SelectedItems[0];
            if (i != null)
            {
                int id = Convert.ToInt32(i.Tag);
                AddressListEntry a = _context.AddressListEntries.SingleOrDefault(al => al.AddressListEntryID == id);
                if (a != null)
                    _startname = a.Address;
            }
        }

        /// <summary>
        /// Refuses null or empty labels. A changed label is refused when any entry in the current
        /// list already has that address. Otherwise the entry is reclassified as SMTP or Exchange
        /// and saved under its Tag id.
        /// </summary>
        private void lstAddresses_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Label.Length == 0)
            {
                e.CancelEdit = true;
                return;
            }

            ListViewItem i = lstAddresses.Items[e.Item];
            if (i != null)
            {
                if (e.Label != _startname)
                {
                    var list = _context.AddressListEntries.Where(a => a.Address == e.Label && a.AddressListID == _listid);
                    if (list != null && list.Count() > 0)
                    {
                        MessageBoxEx.Show("This Address already exists.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        return;
                    }
                }

                if (Util.isSMTPAddress(e.Label))
                    i.SubItems[1].Text = "SMTP";
                else
                    i.SubItems[1].Text = "Exchange";


                int id = Convert.ToInt32(i.Tag);
                AddressListEntry a = _context.AddressListEntries.SingleOrDefault(aa => aa.AddressListEntryID == id);
                if (a != null)
                {
                    a.Address = e.Label;
                    a.AddressEntryType = i.SubItems[1].Text;
                    a.AddressListID = _listid;
                    _context.SaveChanges();
                } 
            }
        }

        private void lstAddressLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadAddressList();
        }

        /// <summary>
        /// With nothing selected, disables every list-dependent button and leaves the lower view as
        /// it is. Otherwise it enables them, makes the chosen list current and loads its entries
        /// sorted by address, using image 5.
        /// </summary>
        private void loadAddressList()
        {
            if (lstAddressLists.SelectedIndices.Count < 1)
            {
                btnAB.Enabled = false;
                btnNew.Enabled = false;
                btnDomain.Enabled = false;
                btnRemove.Enabled = false;
                cbbDelete.Enabled = false;
                cbbSelect.Enabled = false;
                return;
            }
            btnAB.Enabled = true;
            btnNew.Enabled = true;
            btnDomain.Enabled = true;
            btnRemove.Enabled = true;
            cbbDelete.Enabled = true;
            cbbSelect.Enabled = true;

            int listid = (int)this.lstAddressLists.SelectedItems[0].Tag;
            lstAddresses.Items.Clear();

            AddressList address = _context.AddressLists.SingleOrDefault(a => a.AddressListID == listid);
            if (address != null)
            {
                _listid = address.AddressListID;
                _listname = address.ListName;

                var list = _context.AddressListEntries.Where(a => a.AddressListID == _listid).OrderBy(a=>a.Address);
                if (list != null && list.Count() > 0)
                {
                    foreach (var aa in list)
                    {
                        ListViewItem i = new ListViewItem(new string[] { aa.Address, aa.AddressEntryType }, 5);
                        i.Tag = aa.AddressListEntryID;
                        this.lstAddresses.Items.Add(i);
                    }
                }
            }
        }
    }
}
