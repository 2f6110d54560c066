/*
 * Supplies the rule properties dialog's address book pickers, a store-kind check, and the handlers
 * for the run-program, send-message, template, print and sender-exception settings. Handlers that
 * open a sub-dialog copy values from _rule into it and write them back only when the sub-dialog
 * reports it was not cancelled. Each sender-exception link flips between an "is in" and an "is not
 * in" wording by reading its current LinkArea length. The set…Exception methods build the same
 * text and link area from _rule's flags, so both sides must use identical strings and offsets. COM
 * objects fetched through the add-in are released with Marshal.ReleaseComObject after use.
 */
namespace AutoMate
{
    using DevComponents.DotNetBar;
    using Microsoft.Office.Interop.Outlook;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class DlgRuleProperties2 : OfficeForm
    {
        /// <summary>
        /// Opens the address book picker preloaded with the semicolon-separated addresses in
        /// addresslist and returns the chosen entries joined by "; ". For example, picking two
        /// entries whose texts are a@x and b@y returns "a@x; b@y". If the picker returns null,
        /// nothing is appended and an empty string is returned.
        /// </summary>
        private string SelectContact(string addresslist)
        {
            Redemption.SafeRecipients recips = null;
            Redemption.SafeRecipient rec = null;
            Redemption.AddressEntry entry = null;
            Redemption.SafeContactItem contact = null;
            string str3 = "";
            // The mail item is not sent or saved here; it exists only so its Recipients collection
            // can carry the preselected addresses into the picker.
            MailItem item = (MailItem) this._addin.OutlookApp.CreateItem(OlItemType.olMailItem);
            Recipients recipients2 = item.Recipients;
            foreach (string str4 in Util.SplitSemiText(addresslist))
            {
                recipients2.Add(str4);
            }
            // A null result skips the loop and goes straight to the trimming and release steps.
            recips = this._addin.MapiUtils.AddressBook(recipients2, "Choose Contacts", false, true, 1, null, null, null, this);
            if (recips != null)
            {
                // Indexing runs from 1 through Count inclusive, matching the one-based indexing of
                // the Redemption collection.
                int iRecipCount = 1;
                while (iRecipCount <= recips.Count)
                {
                    rec = recips[iRecipCount];
                    // A null recipient or address entry returns the text collected so far at once,
                    // still ending in its "; " separator because the trim below is not reached.
                    if (rec == null)
                    {
                        return str3;
                    }
                    entry = rec.AddressEntry;
                    if (entry == null)
                    {
                        return str3;
                    }
                    if (entry.DisplayType == 0)
                    {
                        // The string read with this property tag is compared with "EX"; on a match
                        // the text read with a second tag is appended instead of entry.Address.
                        if (((string) entry[0x3002001E]) == "EX")
                        {
                            str3 = str3 + entry[0x3001001E] + "; ";
                        }
                        else
                        {
                            str3 = str3 + entry.Address + "; ";
                        }
                    }
                    else if (entry.DisplayType == 1)
                    {
                        // For DisplayType 1 the Outlook major version decides the text: above 11
                        // it is the value read by property tag, otherwise the entry's Name.
                        // Entries of any other DisplayType add nothing.
                        if (this._addin.OutlookMajorVersion > 11)
                        {
                            str3 = str3 + entry[0x3001001E] + "; ";
                        }
                        else
                        {
                            str3 = str3 + entry.Name + "; ";
                        }
                    }
                    iRecipCount++;
                }
            }
            // Removes the final "; " separator; the length test leaves an empty result unchanged.
            // For example "a@x; b@y; " (10 characters) becomes "a@x; b@y".
            if (str3.Length > 2)
            {
                str3 = str3.Substring(0, str3.Length - 2);
            }
            // Each non-null COM reference is released once before the result is returned.
            if (item != null)
            {
                Marshal.ReleaseComObject(item);
            }
            if (recipients2 != null)
            {
                Marshal.ReleaseComObject(recipients2);
            }
            if (recips != null)
            {
                Marshal.ReleaseComObject(recips);
            }
            if (rec != null)
            {
                Marshal.ReleaseComObject(rec);
            }
            if (entry != null)
            {
                Marshal.ReleaseComObject(entry);
            }
            if (contact != null)
            {
                Marshal.ReleaseComObject(contact);
            }
            return str3;
        }

        /// <summary>
        /// Opens the address book picker with nothing preselected and returns the chosen entries
        /// joined by "; ". Unlike SelectContact, DisplayType 0 and 1 are treated alike: the "EX"
        /// address-type test alone chooses between the tag-read value and Address, and the Outlook
        /// version plays no part.
        /// </summary>
        private string SelectContact2()
        {
            Redemption.SafeRecipients recips = null;
            Redemption.SafeRecipient rec = null;
            Redemption.AddressEntry entry = null;
            Redemption.SafeContactItem contact = null;
            string str = "";
            // null is passed where SelectContact passes its seeded Recipients collection.
            recips = this._addin.MapiUtils.AddressBook(null, "Choose a Contact", false, true, 1, null, null, null, this);
            if (recips != null)
            {
                int iRecipCount = 1;
                while (iRecipCount <= recips.Count)
                {
                    rec = recips[iRecipCount];
                    // A null recipient or entry returns the text gathered so far, trailing
                    // separator included.
                    if (rec == null)
                    {
                        return str;
                    }
                    entry = rec.AddressEntry;
                    if (entry == null)
                    {
                        return str;
                    }
                    // Entries with any DisplayType other than 0 or 1 are skipped without adding
                    // text.
                    if ((entry.DisplayType == 0) || (entry.DisplayType == 1))
                    {
                        if (((string) entry[0x3002001E]) == "EX")
                        {
                            str = str + entry[0x3001001E] + "; ";
                        }
                        else
                        {
                            str = str + entry.Address + "; ";
                        }
                    }
                    iRecipCount++;
                }
            }
            // Drops the trailing "; " when anything was collected, as in SelectContact.
            if (str.Length > 2)
            {
                str = str.Substring(0, str.Length - 2);
            }
            if (recips != null)
            {
                Marshal.ReleaseComObject(recips);
            }
            if (rec != null)
            {
                Marshal.ReleaseComObject(rec);
            }
            if (entry != null)
            {
                Marshal.ReleaseComObject(entry);
            }
            if (contact != null)
            {
                Marshal.ReleaseComObject(contact);
            }
            return str;
        }

        /// <summary>
        /// Returns true only when the folder given by entryID and storeID loads and its store kind
        /// is a primary Exchange mailbox, a delegate Exchange mailbox or public folders. Any
        /// exception thrown by the lookup or the store checks yields false, and the folder is
        /// released in finally on both paths.
        /// </summary>
        private bool isExchangeStore(string entryID, string storeID)
        {
            bool flag = false;
            Redemption.RDOFolder folder = null;
            try
            {
                folder = this._addin.ActiveRDOSession.GetFolderFromID(entryID, storeID, 0);
                if ((folder != null) && ((folder.Store.StoreKind == Redemption.TxStoreKind.skPrimaryExchangeMailbox) || (folder.Store.StoreKind == Redemption.TxStoreKind.skDelegateExchangeMailbox) || (folder.Store.StoreKind == Redemption.TxStoreKind.skPublicFolders)))
                {
                    flag = true;
                }
            }
            catch (System.Exception)
            {
                flag = false;
            }
            finally
            {
                if (folder != null)
                {
                    Marshal.ReleaseComObject(folder);
                }
            }
            return flag;
        }

        /// <summary>
        /// Lets the user pick an .exe or .bat file and puts its full path in txtProgramName.
        /// </summary>
        private void btnProgramChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = "exe";
            dialog.Filter = "Executable files|*.exe|Command files|*.bat";
            dialog.InitialDirectory = @".\";
            dialog.Title = "Choose Program";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtProgramName.Text = dialog.FileName;
                this.txtProgramName.Focus();
                this.btnProgramChoose.Focus();
                // Re-runs the checkbox handler so the configure button is enabled when run-program
                // is checked and a name is now present.
                this.chkRunProgram_CheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Edits the program arguments and the two address-related RunProgram values in
        /// DlgProgramArgs; cancelling leaves all three rule values untouched.
        /// </summary>
        private void btnProgramConfig_Click(object sender, EventArgs e)
        {
            DlgProgramArgs args = new DlgProgramArgs();
            args.ArgList = this._rule.RunProgramArgs;
            args.EmailArgs = this._rule.RunProgramAddAddresses;
            args.EmailSepChar = this._rule.RunProgramEmailSep;
            args.ShowDialog();
            if (!args.Cancelled)
            {
                this._rule.RunProgramArgs = args.ArgList;
                this._rule.RunProgramAddAddresses = args.EmailArgs;
                this._rule.RunProgramEmailSep = args.EmailSepChar;
            }
        }

        /// <summary>
        /// All six send-message controls follow the checkbox together, so they are enabled or
        /// disabled as one group.
        /// </summary>
        private void chkSendMsg_CheckedChanged(object sender, EventArgs e)
        {
            this.lstSend.Enabled = this.chkSendMsg.Checked;
            this.btnSendAdd.Enabled = this.chkSendMsg.Checked;
            this.btnSendRemove.Enabled = this.chkSendMsg.Checked;
            this.btnSendAB.Enabled = this.chkSendMsg.Checked;
            this.btnSendToOptions.Enabled = this.chkSendMsg.Checked;
            this.txtSendTemplate.Enabled = this.chkSendMsg.Checked;
        }

        /// <summary>
        /// The name box and browse button follow the checkbox. The configure button is disabled
        /// whenever the box is unchecked and enabled only when it is checked and a program name is
        /// present; checked with an empty name, the button keeps whatever state it had.
        /// </summary>
        private void chkRunProgram_CheckedChanged(object sender, EventArgs e)
        {
            this.txtProgramName.Enabled = this.chkRunProgram.Checked;
            this.btnProgramChoose.Enabled = this.chkRunProgram.Checked;
            if (this.chkRunProgram.Checked)
            {
                if (this.txtProgramName.Text.Length > 0)
                {
                    this.btnProgramConfig.Enabled = true;
                }
            }
            else
            {
                this.btnProgramConfig.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the template picker in selection mode with the current forward template ID, then
        /// stores the chosen ID and shows its name unless cancelled. The ID is passed as long and
        /// cast back to int when stored.
        /// </summary>
        private void btnForwardTemplate_Click(object sender, EventArgs e)
        {
            DlgTemplates2 templates = new DlgTemplates2(DlgTemplates2.ReplyDialogType.SelectionMode, (long) this._rule.ForwardTemplateID);
            templates.ShowDialog();
            if (!templates.Cancelled)
            {
                this._rule.ForwardTemplateID = (int) templates.TemplateId;
                this.txtForwardTemplate.Text = templates.TemplateName;
            }
        }

        /// <summary>
        /// Same round trip as the forward template, for the compose template shown in
        /// txtSendTemplate.
        /// </summary>
        private void btnSendToOptions_Click(object sender, EventArgs e)
        {
            DlgTemplates2 templates = new DlgTemplates2(DlgTemplates2.ReplyDialogType.SelectionMode, (long) this._rule.ComposeTemplateID);
            templates.ShowDialog();
            if (!templates.Cancelled)
            {
                this._rule.ComposeTemplateID = (int) templates.TemplateId;
                this.txtSendTemplate.Text = templates.TemplateName;
            }
        }

        /// <summary>
        /// Copies the five print settings into DlgPrintOptions and writes all five back only when
        /// the dialog was not cancelled.
        /// </summary>
        private void btnPrintOptions_Click(object sender, EventArgs e)
        {
            DlgPrintOptions options = new DlgPrintOptions();
            options.AttachmentsEnable = this._rule.PrintAttachments;
            options.Scope = this._rule.PrintAttachmentScope;
            options.Extensions = this._rule.PrintAttachmentExt;
            options.Specific = this._rule.PrintAttachmentSpecific;
            options.NoMessageBody = this._rule.PrintNoMessageBody;
            options.ShowDialog();
            if (!options.Cancelled)
            {
                this._rule.PrintAttachments = options.AttachmentsEnable;
                this._rule.PrintAttachmentScope = options.Scope;
                this._rule.PrintAttachmentExt = options.Extensions;
                this._rule.PrintAttachmentSpecific = options.Specific;
                this._rule.PrintNoMessageBody = options.NoMessageBody;
            }
        }

        /// <summary>
        /// The match type comes from the radio button's Tag, which must hold a boxed int or the
        /// unboxing cast throws.
        /// </summary>
        private void rbPropertyMatchAll_CheckedChanged(object sender, EventArgs e)
        {
            this._rule.PropertyMatchType = (int) this.rbPropertyMatchAll.Tag;
        }

        private void rbPropertyMatchAny_CheckedChanged(object sender, EventArgs e)
        {
            this._rule.PropertyMatchType = (int) this.rbPropertyMatchAny.Tag;
        }

        /// <summary>
        /// Toggles the address book exception. A link length of 5 means the link covers "is in", so
        /// the text switches to the "not in" wording with a 9-character link over "is not in"; any
        /// other length switches back. Start 29 (0x1d) is the index of "is" after "Except if the
        /// message sender ". The two rule flags are always set as opposites.
        /// </summary>
        private void lnkAddressbook_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea area = new LinkArea();
            if (this.lnkAddressbook.LinkArea.Length == 5)
            {
                this.lnkAddressbook.Text = "Except if the message sender is not in my Addressbook";
                area.Start = 0x1d;
                area.Length = 9;
                this._rule.ExceptIfNotInAddressbook = true;
                this._rule.ExceptIfInAddressbook = false;
            }
            else
            {
                this.lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
                area.Start = 0x1d;
                area.Length = 5;
                this._rule.ExceptIfNotInAddressbook = false;
                this._rule.ExceptIfInAddressbook = true;
            }
            this.lnkAddressbook.LinkArea = area;
        }

        /// <summary>
        /// Same toggle as the address book link, for the Safe Senders exception; start 29 again
        /// lands on "is".
        /// </summary>
        private void lnkSafeSender1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea area = new LinkArea();
            if (this.lnkSafeSender1.LinkArea.Length == 5)
            {
                this.lnkSafeSender1.Text = "Except if the message sender is not in my Safe Senders list";
                area.Start = 0x1d;
                area.Length = 9;
                this._rule.ExceptIfNotInSafeSenders = true;
                this._rule.ExceptIfInSafeSenders = false;
            }
            else
            {
                this.lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
                area.Start = 0x1d;
                area.Length = 5;
                this._rule.ExceptIfNotInSafeSenders = false;
                this._rule.ExceptIfInSafeSenders = true;
            }
            this.lnkSafeSender1.LinkArea = area;
        }

        /// <summary>
        /// Same toggle for the Blocked Senders exception, with link start 29 and length 5 or 9.
        /// </summary>
        private void lnkBlockedSender1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea area = new LinkArea();
            if (this.lnkBlockedSender1.LinkArea.Length == 5)
            {
                this.lnkBlockedSender1.Text = "Except if the message sender is not in my Blocked Senders list";
                area.Start = 0x1d;
                area.Length = 9;
                this._rule.ExceptIfNotInBlockedSenders = true;
                this._rule.ExceptIfInBlockedSenders = false;
            }
            else
            {
                this.lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
                area.Start = 0x1d;
                area.Length = 5;
                this._rule.ExceptIfNotInBlockedSenders = false;
                this._rule.ExceptIfInBlockedSenders = true;
            }
            this.lnkBlockedSender1.LinkArea = area;
        }

        /// <summary>
        /// Domain variant of the toggle: start 38 (0x26) is the index of "is" after "Except if the
        /// message sender's domain ", with length 9 for "is not in" and 5 for "is in".
        /// </summary>
        private void lnkBlockedSender2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea area = new LinkArea();
            if (this.lnkBlockedSender2.LinkArea.Length == 5)
            {
                this.lnkBlockedSender2.Text = "Except if the message sender's domain is not in my Blocked Senders list";
                area.Start = 0x26;
                area.Length = 9;
                this._rule.ExceptIfDomainNotInBlockedSenders = true;
                this._rule.ExceptIfDomainInBlockedSenders = false;
            }
            else
            {
                this.lnkBlockedSender2.Text = "Except if the message sender's domain is in my Blocked Senders list";
                area.Start = 0x26;
                area.Length = 5;
                this._rule.ExceptIfDomainNotInBlockedSenders = false;
                this._rule.ExceptIfDomainInBlockedSenders = true;
            }
            this.lnkBlockedSender2.LinkArea = area;
        }

        /// <summary>
        /// Same domain toggle as the blocked list, setting the Safe Senders domain flags as
        /// opposites.
        /// </summary>
        private void lnkSafeSender2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea area = new LinkArea();
            if (this.lnkSafeSender2.LinkArea.Length == 5)
            {
                this.lnkSafeSender2.Text = "Except if the message sender's domain is not in my Safe Senders list";
                area.Start = 0x26;
                area.Length = 9;
                this._rule.ExceptIfDomainNotInSafeSenders = true;
                this._rule.ExceptIfDomainInSafeSenders = false;
            }
            else
            {
                this.lnkSafeSender2.Text = "Except if the message sender's domain is in my Safe Senders list";
                area.Start = 0x26;
                area.Length = 5;
                this._rule.ExceptIfDomainNotInSafeSenders = false;
                this._rule.ExceptIfDomainInSafeSenders = true;
            }
            this.lnkSafeSender2.LinkArea = area;
        }

        /// <summary>
        /// Sorts the session's trusted senders list, copies it into an array and shows it in
        /// DlgItemList, releasing the list afterwards.
        /// </summary>
        private void lnkSafeSenders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Redemption.Strings senders = this._addin.ActiveRDOSession.JunkEmailOptions.TrustedSenders;
            senders.Sort();
            // The array is sized from Count and filled in the list's iteration order by a running
            // index.
            string[] items = new string[senders.Count];
            int count = 0;
            foreach (string str in senders)
            {
                items[count++] = str;
            }
            DlgItemList list = new DlgItemList();
            list.SetTitle("Safe Senders");
            list.FillItemList(items);
            list.ShowDialog();
            if (senders != null)
            {
                Marshal.ReleaseComObject(senders);
            }
        }

        /// <summary>
        /// Same as the Safe Senders viewer, using the blocked senders list and its own title.
        /// </summary>
        private void lnkBlockedSenders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Redemption.Strings senders = this._addin.ActiveRDOSession.JunkEmailOptions.BlockedSenders;
            senders.Sort();
            string[] items = new string[senders.Count];
            int count = 0;
            foreach (string str in senders)
            {
                items[count++] = str;
            }
            DlgItemList list = new DlgItemList();
            list.SetTitle("Blocked Senders");
            list.FillItemList(items);
            list.ShowDialog();
            if (senders != null)
            {
                Marshal.ReleaseComObject(senders);
            }
        }

        /// <summary>
        /// Loads the address book exception into the checkbox and link. When either flag is set the
        /// box is checked and the wording follows ExceptIfInAddressbook, which wins if both are
        /// true; with neither set the box is cleared and the link text is left as it is. Text and
        /// area must match lnkAddressbook_LinkClicked, because that handler reads the link length
        /// to pick its next state.
        /// </summary>
        private void setABException()
        {
            if (this._rule.ExceptIfInAddressbook || this._rule.ExceptIfNotInAddressbook)
            {
                LinkArea area = new LinkArea();
                this.chkExceptInAB.Checked = true;
                if (this._rule.ExceptIfInAddressbook)
                {
                    this.lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
                    area.Start = 0x1d;
                    area.Length = 5;
                }
                else
                {
                    this.lnkAddressbook.Text = "Except if the message sender is not in my Addressbook";
                    area.Start = 0x1d;
                    area.Length = 9;
                }
                this.lnkAddressbook.LinkArea = area;
            }
            else
            {
                this.chkExceptInAB.Checked = false;
            }
        }

        /// <summary>
        /// Loads the Blocked Senders exception the same way; ExceptIfInBlockedSenders wins if both
        /// flags are true, and lengths 5 and 9 must match lnkBlockedSender1_LinkClicked.
        /// </summary>
        private void setBlockedListException()
        {
            if (this._rule.ExceptIfInBlockedSenders || this._rule.ExceptIfNotInBlockedSenders)
            {
                LinkArea area = new LinkArea();
                this.chkExceptIfInBlockedList.Checked = true;
                if (this._rule.ExceptIfInBlockedSenders)
                {
                    this.lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
                    area.Start = 0x1d;
                    area.Length = 5;
                }
                else
                {
                    this.lnkBlockedSender1.Text = "Except if the message sender is not in my Blocked Senders list";
                    area.Start = 0x1d;
                    area.Length = 9;
                }
                this.lnkBlockedSender1.LinkArea = area;
            }
            else
            {
                this.chkExceptIfInBlockedList.Checked = false;
            }
        }

        /// <summary>
        /// Loads the Safe Senders exception; ExceptIfInSafeSenders takes precedence, and the link
        /// area must agree with lnkSafeSender1_LinkClicked.
        /// </summary>
        private void setSafeListException()
        {
            if (this._rule.ExceptIfInSafeSenders || this._rule.ExceptIfNotInSafeSenders)
            {
                LinkArea area = new LinkArea();
                this.chkExceptIfInSafeList.Checked = true;
                if (this._rule.ExceptIfInSafeSenders)
                {
                    this.lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
                    area.Start = 0x1d;
                    area.Length = 5;
                }
                else
                {
                    this.lnkSafeSender1.Text = "Except if the message sender is not in my Safe Senders list";
                    area.Start = 0x1d;
                    area.Length = 9;
                }
                this.lnkSafeSender1.LinkArea = area;
            }
            else
            {
                this.chkExceptIfInSafeList.Checked = false;
            }
        }

        /// <summary>
        /// Loads the blocked-domain exception with start 38 as in lnkBlockedSender2_LinkClicked;
        /// the "in" flag takes precedence when both are set.
        /// </summary>
        private void setBlockedDomainException()
        {
            if (this._rule.ExceptIfDomainInBlockedSenders || this._rule.ExceptIfDomainNotInBlockedSenders)
            {
                LinkArea area = new LinkArea();
                this.chkExceptIfDomainInBlockedList.Checked = true;
                if (this._rule.ExceptIfDomainInBlockedSenders)
                {
                    this.lnkBlockedSender2.Text = "Except if the message sender's domain is in my Blocked Senders list";
                    area.Start = 0x26;
                    area.Length = 5;
                }
                else
                {
                    this.lnkBlockedSender2.Text = "Except if the message sender's domain is not in my Blocked Senders list";
                    area.Start = 0x26;
                    area.Length = 9;
                }
                this.lnkBlockedSender2.LinkArea = area;
            }
            else
            {
                this.chkExceptIfDomainInBlockedList.Checked = false;
            }
        }

        /// <summary>
        /// Loads the safe-domain exception with start 38 as in lnkSafeSender2_LinkClicked; with
        /// neither flag set only the checkbox is cleared.
        /// </summary>
        private void setSafeDomainException()
        {
            if (this._rule.ExceptIfDomainInSafeSenders || this._rule.ExceptIfDomainNotInSafeSenders)
            {
                LinkArea area = new LinkArea();
                this.chkExceptIfDomainInSafeList.Checked = true;
                if (this._rule.ExceptIfDomainInSafeSenders)
                {
                    this.lnkSafeSender2.Text = "Except if the message sender's domain is in my Safe Senders list";
                    area.Start = 0x26;
                    area.Length = 5;
                }
                else
                {
                    this.lnkSafeSender2.Text = "Except if the message sender's domain is not in my Safe Senders list";
                    area.Start = 0x26;
                    area.Length = 9;
                }
                this.lnkSafeSender2.LinkArea = area;
            }
            else
            {
                this.chkExceptIfDomainInSafeList.Checked = false;
            }
        }
    }
}
