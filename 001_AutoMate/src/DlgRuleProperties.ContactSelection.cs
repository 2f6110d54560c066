/*
 * Lets the rule dialog pick recipients from an address book and turns the picks back into
 * semicolon-separated text. Each selection method creates a temporary Outlook mail item and loads
 * the current addresses into its Recipients collection. It passes that collection to the MapiUtils
 * AddressBook call, then walks the returned recipients, turning each entry into an address or a
 * display name. SelectContact builds one string, while SelectContacts keeps To, Cc and Bcc apart
 * by recipient type. COM objects are released by hand at the end of each method.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using Redemption;

namespace AutoMate
{
	public partial class DlgRuleProperties : OfficeForm
    {
        /// <summary>
        /// Enables the delete checkbox based on isExchangeStore for the inbox folder's entry and
        /// store IDs. When the box is disabled it is also unchecked, so a tick set earlier cannot
        /// stay in effect while the user is unable to change it.
        /// </summary>
        private void enablePermanentDelete()
        {
            if (isExchangeStore(_inboxFolder.EntryID, _inboxFolder.StoreID)) {
                chkDelete.Enabled = true;
            }
            else {
                chkDelete.Enabled = false;
                chkDelete.Checked = false;
            }
        }
        /// <summary>
        /// Returns the picked entries joined with "; ". For example, picking "a@x" and a list named
        /// "Team" gives "a@x; Team". A null recipient or entry returns the text built so far, still
        /// ending in "; ", and skips the COM releases at the end.
        /// </summary>
        private string SelectContact(string addresslist)
        {
            SafeRecipients recips = null;
            SafeRecipient recip = null;
            AddressEntry outlookAddr = null;
            SafeContactItem rContact = null;
            string newaddress = "";

            // The mail item only holds a Recipients collection that seeds the dialog. It is not
            // shown or saved here.
            Microsoft.Office.Interop.Outlook.MailItem Mail = (Microsoft.Office.Interop.Outlook.MailItem)_addin.OutlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

            Microsoft.Office.Interop.Outlook.Recipients objOutlookRecipients = Mail.Recipients;

            // Each piece of the semicolon-separated text becomes one pre-selected recipient.
            foreach (string address in Util.SplitSemiText(addresslist))
            {
                objOutlookRecipients.Add(address);
            }

            // This call passes 1 as the fifth argument, and SelectContacts passes its fieldCnt in
            // the same position.
            recips = _addin.MapiUtils.AddressBook(objOutlookRecipients, "Choose Contacts", false, true, 1, null, null, null, this);

            if (recips != null)
            {
                // The returned collection is indexed from 1 to Count.
                for (int i = 1; i <= recips.Count; i++)
                {
                    recip = recips[i];

                    if (recip == null)
                    {
                        return newaddress;
                    }

                    outlookAddr = recip.AddressEntry;

                    if (outlookAddr == null)
                    {
                        return newaddress;
                    }

                    // Entries with any DisplayType other than 0 or 1 add nothing to the result.
                    if (outlookAddr.DisplayType == 0) //Local Contact
                    {
                        // Entries of the EX type contribute their display name rather than
                        // Address.
                        if ((string)outlookAddr[0x3002001E] == "EX") //PR_ADDRTYPE
                        {
                            newaddress += outlookAddr[0x3001001E] + "; "; //PR_DISPLAY_NAME
                        }
                        else
                        {
                            newaddress += outlookAddr.Address + "; ";
                        }
                    }
                    else if (outlookAddr.DisplayType == 1) //Distribution List
                    {
                        // On major version 11 or lower, the list's Name property is used instead
                        // of the display-name property.
                        if (_addin.OutlookMajorVersion > 11) //Outlook 2007 or above
                        {
                            newaddress += outlookAddr[0x3001001E] + "; "; //PR_DISPLAY_NAME
                        }
                        else
                        {
                            newaddress += outlookAddr.Name + "; ";
                        }
                    }
                }
            }

            // Drops the final "; ". For example, "a@x; Team; " (11 chars) becomes "a@x; Team".
            // Empty text (length 0) is left as it is.
            if (newaddress.Length > 2) newaddress = newaddress.Substring(0, newaddress.Length - 2);

            if (Mail != null) Marshal.ReleaseComObject(Mail);
            if (objOutlookRecipients != null) Marshal.ReleaseComObject(objOutlookRecipients);

            if (recips != null) Marshal.ReleaseComObject(recips);
            if (recip != null) Marshal.ReleaseComObject(recip);
            if (outlookAddr != null) Marshal.ReleaseComObject(outlookAddr);
            if (rContact != null) Marshal.ReleaseComObject(rContact);

            return newaddress;
        }

        /// <summary>
        /// Seeds the dialog with To always, and with Cc and Bcc only when showcc or showbcc is set.
        /// Returns null when the dialog yields no collection or when a recipient or entry comes
        /// back null.
        /// </summary>
        private AddressWrapper SelectContacts(AddressWrapper addresslist, bool showcc, bool showbcc)
        {
            SafeRecipients recips = null;
            SafeRecipient recip = null;
            AddressEntry outlookAddr = null;
            SafeContactItem rContact = null;
            AddressWrapper wrapper = null;
            // Starts at 1 for To and rises by one for each shown Cc or Bcc field, so it ranges
            // from 1 to 3.
            int fieldCnt = 1;

            Microsoft.Office.Interop.Outlook.MailItem Mail = (Microsoft.Office.Interop.Outlook.MailItem)_addin.OutlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

            Microsoft.Office.Interop.Outlook.Recipients objOutlookRecipients = Mail.Recipients;
            Microsoft.Office.Interop.Outlook.Recipient objOutlookRecipient = null;
            string[] addrsplit;

            addrsplit = Util.SplitSemiText(addresslist.To);

            for (int i = 0; i < addrsplit.Length; i++)
            {
                string address = addrsplit[i];
                objOutlookRecipient = objOutlookRecipients.Add(address);
                // The type is set on each added recipient so the dialog places it in the matching
                // field.
                objOutlookRecipient.Type = (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo;
            }

            if (showcc)
            {
                fieldCnt++;

                addrsplit = Util.SplitSemiText(addresslist.Cc);

                for (int i = 0; i < addrsplit.Length; i++)
                {
                    string address = addrsplit[i];
                    objOutlookRecipient = objOutlookRecipients.Add(address);
                    objOutlookRecipient.Type = (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC;
                }
            }

            if (showbcc)
            {
                fieldCnt++;

                addrsplit = Util.SplitSemiText(addresslist.Bcc);

                for (int i = 0; i < addrsplit.Length; i++)
                {
                    string address = addrsplit[i];
                    objOutlookRecipient = objOutlookRecipients.Add(address);
                    objOutlookRecipient.Type = (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC;
                }
            }

            // The array is indexed by recipient type. Slots 1, 2 and 3 (olTo, olCC, olBCC) feed
            // To, Cc and Bcc, and slot 0 is never copied into the result.
            string[] newaddress = new string[] { "", "", "", "" };

            recips = _addin.MapiUtils.AddressBook(objOutlookRecipients, "Choose Contacts", false, true, fieldCnt, null, null, null, this);

            if (recips != null)
            {
                for (int i = 1; i <= recips.Count; i++)
                {
                    recip = recips[i];

                    if (recip == null)
                    {
                        return wrapper;
                    }

                    // Types above 3 are skipped so the index stays inside the four-slot array.
                    if (recip.Type > 3)
                    {
                        continue;
                    }

                    outlookAddr = recip.AddressEntry;

                    if (outlookAddr == null)
                    {
                        return wrapper;
                    }

                    if (outlookAddr.DisplayType == 0) //Local Contact
                    {
                        if ((string)outlookAddr[0x3002001E] == "EX") //PR_ADDRTYPE
                        {
                            newaddress[recip.Type] += outlookAddr[0x3001001E] + "; "; //PR_DISPLAY_NAME
                        }
                        else
                        {
                            newaddress[recip.Type] += outlookAddr.Address + "; ";
                        }
                    }
                    else if (outlookAddr.DisplayType == 1) //Distribution List
                    {
                        if (_addin.OutlookMajorVersion > 11) //Outlook 2007 or above
                        {
                            newaddress[recip.Type] += outlookAddr[0x3001001E] + "; "; //PR_DISPLAY_NAME
                        }
                        else if ((string)outlookAddr[0x3002001E] == "EX") //PR_ADDRTYPE
                        {
                            newaddress[recip.Type] += outlookAddr[0x3001001E] + "; "; //PR_DISPLAY_NAME
                        }
                        else
                        {
                            // Each member is added as its Name when its type is EX, otherwise as
                            // its Address. A member that is itself a list is added by those same
                            // properties, with no further expansion.
                            Microsoft.Office.Interop.Outlook.AddressEntries outersubAE = outlookAddr.Members;
                            
                            for (int outsub = 1; outsub <= outersubAE.Count; outsub++)
                            {
                                Microsoft.Office.Interop.Outlook.AddressEntry innersubAE = outersubAE[outsub];
                                
                                if (innersubAE.Type == "EX")
                                {
                                    newaddress[recip.Type] += innersubAE.Name + "; ";
                                }
                                else
                                {
                                    newaddress[recip.Type] += innersubAE.Address + "; ";
                                }

                                // Each member entry is released inside the loop, before the next
                                // one is fetched.
                                Marshal.ReleaseComObject(innersubAE); innersubAE = null;
                            }
                            if (outersubAE != null) Marshal.ReleaseComObject(outersubAE);
                        }
                    }
                }

                // The wrapper is built only when the dialog returned a collection, even if every
                // field ends up empty.
                wrapper = new AddressWrapper();

                wrapper.To = newaddress[1];
                wrapper.Cc = newaddress[2];
                wrapper.Bcc = newaddress[3];

                // Each field is trimmed of its trailing "; " in the same way as in SelectContact,
                // for example "b@y; " becomes "b@y".
                if (wrapper.To.Length > 2)
                {
                    wrapper.To = wrapper.To.Substring(0, wrapper.To.Length - 2);
                }
                if (wrapper.Cc.Length > 2)
                {
                    wrapper.Cc = wrapper.Cc.Substring(0, wrapper.Cc.Length - 2);
                }
                if (wrapper.Bcc.Length > 2)
                {
                    wrapper.Bcc = wrapper.Bcc.Substring(0, wrapper.Bcc.Length - 2);
                }
            }
            // These releases run only on the normal exit path, not on the early returns above.
            if (Mail != null) Marshal.ReleaseComObject(Mail);
            if (objOutlookRecipient != null) Marshal.ReleaseComObject(objOutlookRecipient);
            if (objOutlookRecipients != null) Marshal.ReleaseComObject(objOutlookRecipients);

            if (recips != null) Marshal.ReleaseComObject(recips);
            if (recip != null) Marshal.ReleaseComObject(recip);
            if (outlookAddr != null) Marshal.ReleaseComObject(outlookAddr);
            if (rContact != null) Marshal.ReleaseComObject(rContact);

            return wrapper;
        }
	}
}
