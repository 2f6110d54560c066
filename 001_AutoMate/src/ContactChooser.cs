/*
 * Moves recipient lists between three forms: a ListView of contacts, a semicolon-separated string,
 * and Outlook's Select Names dialog. Both ShowContactDialog overloads load the existing entries
 * into the Recipients of a temporary mail item and hand them to the dialog. They then read back
 * each chosen entry, keeping the name for Exchange users and distribution lists and the address
 * for other users. The static helpers convert between ListView items and the semicolon string,
 * carrying image index 3 or 4 as a "ph:" or "li:" prefix so FillListFromSemiString can restore the
 * icon. The instance methods need the Outlook application captured by the constructor, and the
 * string overload also appends each returned value to the public Contacts list.
 */
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AutoMate
{
    /// <summary>
    /// Manager for contact listviews
    /// </summary>
    class ContactChooser

    {
        /// <summary>
        /// Held only to reach its OutlookApp; the constructor fills both fields from the running
        /// add-in instance.
        /// </summary>
        private AddinModule _addin;
        private Microsoft.Office.Interop.Outlook._Application _olApp;
        /// <summary>
        /// Filled only by the string overload of ShowContactDialog; entries pile up across calls
        /// because this class never clears the list.
        /// </summary>
        public List<string> Contacts = new List<string>();

        /// <summary>
        /// any instance of addin will do, so use current
        /// </summary>
        public ContactChooser()
        {
            // CurrentInstance must be a loaded AddinModule; if it is null, the next line throws.
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
        }

        /// <summary>
        /// Opens dialog with To: Box listview addresslist to resolve and gets their addresses as well
        /// </summary>
        /// <param name="addresslist"></param>
        /// <returns>List of full emails</returns>
        public List<string> ShowContactDialog(ListView.ListViewItemCollection addresslist)
        {
            Recipient oRecip = null;
            AddressEntry oEntry = null;
            List<string> semilist = new List<string>();

            // The mail item is never shown or saved here; it exists only to supply a Recipients
            // collection that seeds the dialog.
            MailItem mailItem = (MailItem)_olApp.CreateItem(OlItemType.olMailItem);
            Recipients recips = mailItem.Recipients;

            foreach (ListViewItem item in addresslist)
            {
                // Text is added as it appears in the ListView; resolving it against the address
                // book is left to the dialog.
                recips.Add(item.Text);
            }
            var oSND = _olApp.Session.GetSelectNamesDialog();
            oSND.AllowMultipleSelection = true;
            // Only the To selector is shown, so every chosen entry comes back in one Recipients
            // collection whatever its type.
            oSND.NumberOfRecipientSelectors = OlRecipientSelectors.olShowTo;
            oSND.Recipients = recips;
            // Display returns true when the user confirms; on cancel nothing is read and an empty
            // list is returned.
            bool b = oSND.Display();

            if (b)
            {
                // Outlook collections are 1-based, so i starts at 1 and runs up to Count
                // inclusive.
                for (int i = 1; i <= oSND.Recipients.Count; i++)
                {
                    oRecip = oSND.Recipients[i];
                    // A null recipient or entry ends the scan early and returns what was collected
                    // so far.
                    if (oRecip == null)
                        return semilist;
                    oEntry = oRecip.AddressEntry;
                    if (oEntry == null)
                        return semilist;
                    // Entries whose display type is neither user nor distribution list are skipped
                    // without adding anything.
                    if (oEntry.DisplayType == OlDisplayType.olUser)
                    { //is Exchange user or smtp
                        // Exchange entries have Type "EX" and an Exchange-internal address, so the
                        // display name is stored instead; other users keep their SMTP address.
                        if (oEntry.Type == "EX")
                            semilist.Add(oEntry.Name);
                        else
                            semilist.Add(oEntry.Address); // SMTP:
                    }
                    else if (oEntry.DisplayType == OlDisplayType.olDistList)
                    { // distribution list, but enter the name, not the address
                        semilist.Add(oEntry.Name);
                    }
                }
            }

            // cleanup
            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            if (recips != null)
                Marshal.ReleaseComObject(recips);
            if (oRecip != null)
                Marshal.ReleaseComObject(oRecip);
            if (oEntry != null)
                Marshal.ReleaseComObject(oEntry);
            return semilist;
        }

        /// <summary>
        /// Opens dialog with To: textbox, resolve names adding to Contacts and returns new semi-list
        /// </summary>
        /// <param name="addresslist"></param>
        /// <returns>string containing the semi list of resolved emails</returns>
        public string ShowContactDialog(string addresslist)
        {
            Recipient oRecip = null;
            AddressEntry oEntry = null;
            string semilist = "";

            MailItem mailItem = (MailItem)_olApp.CreateItem(OlItemType.olMailItem);
            Recipients recips = mailItem.Recipients;

            // Util.SplitSemiText breaks the incoming string into entries, and each one is added to
            // the recipients in order.
            foreach (string recip in Util.SplitSemiText(addresslist))
            {
                recips.Add(recip);
            }
            var oSND = _olApp.Session.GetSelectNamesDialog();
            oSND.AllowMultipleSelection = true;
            oSND.NumberOfRecipientSelectors = OlRecipientSelectors.olShowTo;
            oSND.Recipients = recips;
            bool b = oSND.Display();

            for (int i = 1; i <= oSND.Recipients.Count; i++)
            {
                oRecip = oSND.Recipients[i];
                if (oRecip == null)
                    return semilist;
                oEntry = oRecip.AddressEntry;
                if (oEntry == null)
                    return semilist;
                if (oEntry.DisplayType == OlDisplayType.olUser)
                { //is Exchange user or smtp
                    if (oEntry.Type == "EX")
                    {
                        // Each result gets a trailing "; " here and is also recorded in Contacts,
                        // so the string and the list grow together.
                        semilist += oEntry.Name + "; ";
                        Contacts.Add(oEntry.Name);
                    }
                    else
                    {
                        semilist += oEntry.Address + "; ";  // SMTP:
                        Contacts.Add(oEntry.Address);
                    }
                }
                else if (oEntry.DisplayType == OlDisplayType.olDistList)
                { // distribution list, but enter the name, not the address
                    semilist += oEntry.Name + "; ";
                    Contacts.Add(oEntry.Name);
                }
            }
            // Trims the final "; ". For example, "a; b; " (length 6) becomes "a; b". A string of
            // length 2 or less, including the empty one, is left as it is.
            if (semilist.Length > 2)
                semilist = semilist.Substring(0, semilist.Length - 2);
            // cleanup
            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            if (recips != null)
                Marshal.ReleaseComObject(recips);
            if (oRecip != null)
                Marshal.ReleaseComObject(oRecip);
            if (oEntry != null)
                Marshal.ReleaseComObject(oEntry);

            return semilist;
        }

        /// <summary>
        /// Breaks the semilist into list of strings
        /// </summary>
        /// <param name="semilist">string</param>
        /// <returns>List of string of split-up semilist</returns>
        public static List<string> GetContactsFromSemiList(string semilist)
        {
            List<string> contacts = new List<string>();
            // Entries are copied into a new List, so the caller gets its own mutable list.
            foreach (string contact in Util.SplitSemiText(semilist))
            {
                contacts.Add(contact);
            }
            return contacts;
        }
        /// <summary>
        /// Returns the semi list from a listview collection
        /// </summary>
        /// <param name="addresslist">ListView.ListViewItemCollection</param>
        /// <returns>String semi list</returns>
        public static string GetSemiList(ListView.ListViewItemCollection addresslist)
        {
            string semilist = string.Empty;
            foreach (ListViewItem item in addresslist)
            {
                // Image indexes 3 and 4 are kept as text prefixes so FillListFromSemiString can
                // restore the icon. For items "a" (index 0) and "b" (index 3), the result is "a;
                // ph:b".
                if (item.ImageIndex == 3)
                    semilist += "ph:" + item.Text + "; ";
                else if (item.ImageIndex == 4)
                    semilist += "li:" + item.Text + "; ";
                else
                    semilist += item.Text + "; ";
            }
            // Drops the trailing separator; an empty collection yields an empty string.
            if (semilist.Length > 2)
                semilist = semilist.Substring(0, semilist.Length - 2);

            return semilist;
        }

        /// <summary>
        /// Returns the semi list from a listview collection
        /// </summary>
        /// <param name="addresslist">ListView.SelectedListViewItemCollection</param>
        /// <returns>String semi list</returns>
        public static string GetSemiList(ListView.SelectedListViewItemCollection addresslist)
        {
            string semilist = string.Empty;
            foreach (ListViewItem item in addresslist)
            {
                // Unlike the full-collection overload, this adds no prefix for image index 3 or 4,
                // so selected items lose that marker.
                semilist += item.Text + "; ";
            }
            if (semilist.Length > 2)
                semilist = semilist.Substring(0, semilist.Length - 2);

            return semilist;
        }

        /// <summary>
        /// fills a list with the semi-list string
        /// </summary>
        /// <param name="list"></param>
        /// <param name="semistring"></param>
        /// <param name="append"></param>
        public static void FillListFromSemiString(ListView list, string semistring, bool append)
        {
            // With append false the list is emptied first; otherwise the new items follow the
            // existing ones, and duplicates are not filtered.
            if (!append)
            {
                list.Items.Clear();
            }
            List<string> contacts = GetContactsFromSemiList(semistring);
            ListViewItem li=null;
            string entryid=string.Empty;
            foreach (string e in contacts)
            {
                entryid = e;
                // The prefix chooses the image index, mirroring GetSemiList: "ph:" gives 3, "li:"
                // gives 4, and anything else gives 0. For example, "ph:x" becomes item "x" with
                // image 3.
                if (entryid.StartsWith("ph:"))
                {
                    entryid = entryid.Replace("ph:", "");
                    li = new ListViewItem(entryid, 3);
                }
                else if (entryid.StartsWith("li:"))
                {
                    entryid = entryid.Replace("li:", "");
                    li = new ListViewItem(entryid, 4);
                }
                else
                    li = new ListViewItem(entryid, 0);
                list.Items.Add(li);
            }
            // A width of -2 tells the WinForms ListView to autosize the first column after the
            // items change.
            list.Columns[0].Width = -2;
        }
    }
}
