/*
 * Handles the events of the rule properties dialog. Most handlers either enable or disable
 * controls from a check box or combo value, or open a child dialog. A child dialog is preloaded
 * from _action, _condition or _rulecounters, and its values are copied back only when it was not
 * cancelled. Five sender-exception link labels switch between an "is in" and an "is not in"
 * wording and flip a matching pair of flags on _condition. The set*Exception methods go the other
 * way, drawing each check box and label from those flags, and both sides tell the wordings apart
 * by the link length of 5 or 9 characters. Template choice, rule testing, running and record
 * navigation go through the shared _context, the address-list buttons hand their list view to
 * shared helpers, and address book and store lookups use Redemption COM objects that are released
 * in finally blocks.
 */
namespace AutoMate
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Timers;
    using System.Web;
    using System.Windows.Forms;

    using Ax = Microsoft.Office.Interop.Outlook;
    using Microsoft.Win32;

    using Debug = System.Diagnostics.Debug;
    using MessageBox = DevComponents.DotNetBar.MessageBoxEx;

    using AddinExpress.MSO;

    using AutoMate;
    using DataModel;
    using Rule = DataModel.Rule;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;

    #endregion

    public partial class DlgRuleProperties : OfficeForm
    {
        #region Event Handlers

        /// <summary>
        /// Get a contact email address
        /// </summary>
        private string SelectContact2()
        {
            // The COM references are declared before the try block so the finally block can
            // release whichever of them were obtained before a return or an exception.
            Redemption.SafeRecipients recips = null;
            Redemption.SafeRecipient recip = null;
            Redemption.AddressEntry ae = null;
            Redemption.SafeContactItem item = null;
            
            // Picked addresses are appended here as "address; " pieces. It stays empty when the
            // picker returns nothing, and then the method returns an empty string.
            string selectedEmails = "";
            
            try
            {
                // Opens the address book picker owned by this form. A null result skips the loop
                // and goes straight to the trim step with an empty string.
                recips = _addin.MapiUtils.AddressBook(null, "Choose a Contact", false, true, 1, null, null, null, this);
                if (recips != null)
                {
                    // The recipient collection is indexed from 1 up to and including Count, as COM
                    // collections are.
                    for (int i = 1; i <= recips.Count; i++)
                    {
                        recip = recips[i];
                        // A null recipient or null address entry ends the method at once with the
                        // addresses gathered so far; the finally block still runs and releases
                        // what was obtained.
                        if (recip == null)
                        {
                            return selectedEmails;
                        }
                        
                        ae = recip.AddressEntry;
                        if (ae == null)
                        {
                            return selectedEmails;
                        }
                        
                        // Only entries whose DisplayType is 0 or 1 contribute an address. Any
                        // other entry is skipped and adds no separator.
                        if (ae.DisplayType == 0 || ae.DisplayType == 1)
                        {
                            // When the entry's property read with the first tag equals "EX", the
                            // address comes from the property read with the second tag. Every
                            // other entry uses ae.Address.
                            if ((string)ae[805437470] == "EX")
                            {
                                selectedEmails += (string)ae[805371934] + "; ";
                            }
                            else
                            {
                                selectedEmails += ae.Address + "; ";
                            }
                        }
                    }
                }
                // Drops the final "; " separator, so "a@x; b@y; " becomes "a@x; b@y". An empty
                // string is left as it is.
                if (selectedEmails.Length > 2)
                {
                    selectedEmails = selectedEmails.Substring(0, selectedEmails.Length - 2);
                }

            }
            catch { }
            finally
            {
                // Each non-null COM reference is released here, whether the method ends normally,
                // returns early or catches an exception.
                if (recips != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(recips);
                if (recip != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(recip);
                if (ae != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ae);
                if (item != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
            }
           
            return selectedEmails;
        }

        /// <summary>
        /// Determine if the folder is from an Exchange store
        /// </summary>
        private bool isExchangeStore(string entryID, string storeID)
        {
            // Starts as false, which is also the result when the folder lookup returns null or
            // anything throws.
            bool ret = false;
            Redemption.RDOFolder folder = null;
            try
            {
                // Get the Redemption folder object
                folder = _addin.ActiveRDOSession.GetFolderFromID(entryID, storeID);
                if (folder != null)
                {
                    // Only primary Exchange mailboxes, delegate Exchange mailboxes and public
                    // folder stores count. Every other store kind leaves the result false.
                    if (folder.Store.StoreKind == Redemption.TxStoreKind.skPrimaryExchangeMailbox || folder.Store.StoreKind == Redemption.TxStoreKind.skDelegateExchangeMailbox ||
                                folder.Store.StoreKind == Redemption.TxStoreKind.skPublicFolders)
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                ret = false;
            }
            finally
            {
                // The folder is released even when reading its store throws.
                if (folder != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
                }
            }

            return ret;
        }

        /// <summary>
        /// Select the program to run
        /// </summary>
        private void btnProgramChoose_Click(object sender, EventArgs e)
        {
            // The dialog lists .exe files by default and .bat files as the second filter choice. A
            // chosen path is written straight into txtProgramName.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.DefaultExt = "exe";
            dlg.Filter = "Executable files|*.exe|Command files|*.bat";
            dlg.InitialDirectory = @".\";
            dlg.Title = "Choose Program";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtProgramName.Text = dlg.FileName;
                // Focus moves into the program box and back out to the button, so the text box's
                // focus-leave events run with the new path.
                txtProgramName.Focus();
                btnProgramChoose.Focus();
                // Re-runs the run-program toggle so the program controls match chkRunProgram after
                // the path changes.
                chkRunProgram_CheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Display the Program Arg dialog
        /// </summary>
        private void btnProgramConfig_Click(object sender, EventArgs e)
        {
            DlgProgramArgs dlg = new DlgProgramArgs();

            // The dialog starts from the action's argument list, email-argument setting and
            // separator. Cancelling leaves all three untouched on _action.
            dlg.ArgList = _action.RunProgramArgs;
            dlg.EmailArgs = _action.RunProgramAddAddresses;
            dlg.EmailSepChar = _action.RunProgramEmailSep;

            dlg.ShowDialog();
            if (!dlg.Cancelled)
            {
                _action.RunProgramArgs = dlg.ArgList;
                _action.RunProgramAddAddresses = dlg.EmailArgs;
                _action.RunProgramEmailSep = dlg.EmailSepChar;
            }

        }

        /// <summary>
        /// Send a message
        /// </summary>
        private void chkSendMsg_CheckedChanged(object sender, EventArgs e)
        {
            // Every send-message control follows chkSendMsg.Checked, so unchecking it disables the
            // recipient list, its buttons and the template controls together.
            lstSend.Enabled = chkSendMsg.Checked;
            btnSendAdd.Enabled = chkSendMsg.Checked;
            btnSendRemove.Enabled = chkSendMsg.Checked;
            btnSendAB.Enabled = chkSendMsg.Checked;
            btnSendToOptions.Enabled = chkSendMsg.Checked;
            txtSendTemplate.Enabled = chkSendMsg.Checked;
            btnSendOFT.Enabled = chkSendMsg.Checked;
            btnClearSendTemplate.Enabled = chkSendMsg.Checked;
        }

        /// <summary>
        /// Run a program
        /// </summary>
        private void chkRunProgram_CheckedChanged(object sender, EventArgs e)
        {
            // The program name box and both program buttons follow chkRunProgram.
            // btnProgramChoose_Click also calls this after a file is picked.
            txtProgramName.Enabled = chkRunProgram.Checked;
            btnProgramChoose.Enabled = chkRunProgram.Checked;
            btnProgramConfig.Enabled = chkRunProgram.Checked;
        }
        
        /// <summary>
        /// Select the forward template to use
        /// </summary>
        private void btnForwardTemplate_Click(object sender, EventArgs e)
        {
            // The template picker opens preselected with the action's current forward template ID.
            DlgTemplates dlg = new DlgTemplates(DlgTemplates.ReplyDialogType.SelectionMode, _action.ForwardTemplateID);
            
            dlg.ShowDialog();
            if (!dlg.Cancelled)
            {
                // Delete the template if it was a rule specific template before
                Template oldTemplate = _context.Templates.SingleOrDefault(o => o.TemplateID == _action.ForwardTemplateID);
                // SingleOrDefault gives null when no template has the old ID and throws if more
                // than one does. Only a template of type 1 is removed, and that removal is saved
                // at once, before the new ID is stored on _action.
                if (oldTemplate != null && oldTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(oldTemplate);
                    _context.SaveChanges();
                }
                
                // Update
                _action.ForwardTemplateID = dlg.TemplateId;
                // The forward template box is enabled once a template is chosen; the compose
                // template handler below does not change txtSendTemplate's enabled state.
                txtForwardTemplate.Enabled = true;
                txtForwardTemplate.Text = dlg.TemplateName;
            }
        }
        
        /// <summary>
        /// Send To Options
        /// </summary>
        private void btnSendToOptions_Click(object sender, EventArgs e)
        {
            // Same flow as btnForwardTemplate_Click, but for the action's compose template, which
            // is shown in txtSendTemplate.
            DlgTemplates dlg = new DlgTemplates(DlgTemplates.ReplyDialogType.SelectionMode, _action.ComposeTemplateID);
            
            dlg.ShowDialog();
            if (!dlg.Cancelled)
            {
                // Delete the template if it was a rule specific template before
                Template oldTemplate = _context.Templates.SingleOrDefault(o => o.TemplateID == _action.ComposeTemplateID);
                            
                
                if (oldTemplate != null && oldTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(oldTemplate);
                    _context.SaveChanges();
                }

                // Update
                _action.ComposeTemplateID = dlg.TemplateId;
                txtSendTemplate.Text = dlg.TemplateName;
            }
        }
        
        /// <summary>
        /// Print Options
        /// </summary>
        private void btnPrintOptions_Click(object sender, EventArgs e)
        {
            DlgPrintOptions dlg = new DlgPrintOptions();

            // Five print settings go into the dialog, and all five come back together only when it
            // was not cancelled.
            dlg.AttachmentsEnable = _action.PrintAttachments;
            dlg.Scope = _action.PrintAttachmentScope;
            dlg.Extensions = _action.PrintAttachmentExt;
            dlg.Specific = _action.PrintAttachmentSpecific;
            dlg.NoMessageBody = _action.PrintNoMessageBody;

            dlg.ShowDialog();
            if (!dlg.Cancelled)
            {
                _action.PrintAttachments = dlg.AttachmentsEnable;
                _action.PrintAttachmentScope = dlg.Scope;
                _action.PrintAttachmentExt = dlg.Extensions;
                _action.PrintAttachmentSpecific = dlg.Specific;
                _action.PrintNoMessageBody = dlg.NoMessageBody;
            }
        }        
        
        /// <summary>
        /// Handle property match radio buttons
        /// </summary>
        private void rbPropertyMatchAll_CheckedChanged(object sender, EventArgs e)
        {
            // The radio button's Tag must hold a boxed int; any other value makes this unboxing
            // cast throw InvalidCastException.
            _condition.PropertyMatchType = (int) rbPropertyMatchAll.Tag;
        }

        private void rbPropertyMatchAny_CheckedChanged(object sender, EventArgs e)
        {
            // The same boxed-int rule applies to this button's Tag.
            _condition.PropertyMatchType = (int)rbPropertyMatchAny.Tag;
        }
        
        /// <summary>
        /// Handler for clicking the addressbook link label
        /// </summary>
        private void lnkAddressbook_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea newLinkArea = new LinkArea();
            
            // A link length of 5 means the label reads "is in". The text from index 29 follows
            // "Except if the message sender ", which is 29 characters. A click switches to "is not
            // in", and its 9 characters get the new link area.
            if (lnkAddressbook.LinkArea.Length == 5)
            {
                lnkAddressbook.Text = "Except if the message sender is not in my Addressbook";
                newLinkArea.Start = 29;
                newLinkArea.Length = 9;

                // The two flags are always set as opposites here, so one wording is active.
                // setABException reads them back when the label is drawn.
                _condition.ExceptIfNotInAddressbook = true;
                _condition.ExceptIfInAddressbook = false;
            }
            else
            {
                // Any length other than 5, the 9 of "is not in" included, switches back to the "is
                // in" wording.
                lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
                newLinkArea.Start = 29;
                newLinkArea.Length = 5;
                
                _condition.ExceptIfNotInAddressbook = false;
                _condition.ExceptIfInAddressbook = true;
            }
            
            lnkAddressbook.LinkArea = newLinkArea;
        }
        
        /// <summary>
        /// Handler for clicking the safe sender 1 link label
        /// </summary>
        private void lnkSafeSender1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea newLinkArea = new LinkArea();

            // Same toggle as the addressbook handler, driving the safe-sender flags, with the link
            // at index 29 and a length of 5 or 9.
            if (lnkSafeSender1.LinkArea.Length == 5)
            {
                lnkSafeSender1.Text = "Except if the message sender is not in my Safe Senders list";
                newLinkArea.Start = 29;
                newLinkArea.Length = 9;

                _condition.ExceptIfNotInSafeSenders = true;
                _condition.ExceptIfInSafeSenders = false;
            }
            else
            {
                lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
                newLinkArea.Start = 29;
                newLinkArea.Length = 5;

                _condition.ExceptIfNotInSafeSenders = false;
                _condition.ExceptIfInSafeSenders = true;
            }
            lnkSafeSender1.LinkArea = newLinkArea;
        }
        
        /// <summary>
        /// Handler for clicking the blocked sender 1 link label
        /// </summary>
        private void lnkBlockedSender1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea newLinkArea = new LinkArea();

            // Same toggle again for the blocked-sender flags. The lengths set here must stay 5 and
            // 9, because the next click tests for 5.
            if (lnkBlockedSender1.LinkArea.Length == 5)
            {
                lnkBlockedSender1.Text = "Except if the message sender is not in my Blocked Senders list";
                newLinkArea.Start = 29;
                newLinkArea.Length = 9;

                _condition.ExceptIfNotInBlockedSenders = true;
                _condition.ExceptIfInBlockedSenders = false;
            }
            else
            {
                lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
                newLinkArea.Start = 29;
                newLinkArea.Length = 5;

                _condition.ExceptIfNotInBlockedSenders = false;
                _condition.ExceptIfInBlockedSenders = true;
            }
            lnkBlockedSender1.LinkArea = newLinkArea;
        }

        /// <summary>
        /// Handler for clicking the blocked sender 2 link label
        /// </summary>
        private void lnkBlockedSender2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea newLinkArea = new LinkArea();

            // In the domain wording "Except if the message sender's domain " is 38 characters
            // long. The link therefore starts at index 38 and covers "is in" (5) or "is not in"
            // (9).
            if (lnkBlockedSender2.LinkArea.Length == 5)
            {
                lnkBlockedSender2.Text = "Except if the message sender's domain is not in my Blocked Senders list";
                newLinkArea.Start = 38;
                newLinkArea.Length = 9;

                _condition.ExceptIfDomainNotInBlockedSenders = true;
                _condition.ExceptIfDomainInBlockedSenders = false;
            }
            else
            {
                lnkBlockedSender2.Text = "Except if the message sender's domain is in my Blocked Senders list";
                newLinkArea.Start = 38;
                newLinkArea.Length = 5;

                _condition.ExceptIfDomainNotInBlockedSenders = false;
                _condition.ExceptIfDomainInBlockedSenders = true;
            }
            
            lnkBlockedSender2.LinkArea = newLinkArea;
        }

        /// <summary>
        /// Handler for clicking the safe sender 2 link label
        /// </summary>
        private void lnkSafeSender2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkArea newLinkArea = new LinkArea();

            // Same domain toggle as lnkBlockedSender2_LinkClicked, here switching the safe-sender
            // domain flags.
            if (lnkSafeSender2.LinkArea.Length == 5)
            {
                lnkSafeSender2.Text = "Except if the message sender's domain is not in my Safe Senders list";
                newLinkArea.Start = 38;
                newLinkArea.Length = 9;

                _condition.ExceptIfDomainNotInSafeSenders = true;
                _condition.ExceptIfDomainInSafeSenders = false;
            }
            else
            {
                lnkSafeSender2.Text = "Except if the message sender's domain is in my Safe Senders list";
                newLinkArea.Start = 38;
                newLinkArea.Length = 5;

                _condition.ExceptIfDomainNotInSafeSenders = false;
                _condition.ExceptIfDomainInSafeSenders = true;
            }
            
            lnkSafeSender2.LinkArea = newLinkArea;
        }

        /// <summary>
        /// Handler for clicking the safe sender 3 link label
        /// </summary>
        private void lnkSafeSenders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        
        /// <summary>
        /// Handler for clicking the blocked sender 3 link label
        /// </summary>
        private void lnkBlockedSenders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        
        /// <summary>
        /// Set the Addressbook Exception value
        /// </summary>
        private void setABException()
        {
            // The check box is ticked when either addressbook flag is set. The label is rewritten
            // only in that case, so with both flags false it keeps whatever text it already has.
            if (_condition.ExceptIfInAddressbook || _condition.ExceptIfNotInAddressbook)
            {
                LinkArea newLinkArea = new LinkArea();
            
                chkExceptInAB.Checked = true;
                // If both flags were true, the "is in" wording wins. The link lengths of 5 and 9
                // must match what lnkAddressbook_LinkClicked tests for, or the next click picks
                // the wrong wording.
                if (_condition.ExceptIfInAddressbook)
                {
                    lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 5;
                    
                }
                else
                {
                    lnkAddressbook.Text = "Except if the message sender is not in my Addressbook";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 9;
                }
                lnkAddressbook.LinkArea = newLinkArea;
            }
            else
            {
                chkExceptInAB.Checked = false;
            }
        }

        /// <summary>
        /// Set the Blocked List Exception value
        /// </summary>
        private void setBlockedListException() 
        {
            // Mirrors setABException for the blocked-sender flags, check box and label, again with
            // the "is in" flag taking precedence.
            if (_condition.ExceptIfInBlockedSenders || _condition.ExceptIfNotInBlockedSenders)
            {
                LinkArea newLinkArea = new LinkArea();
            
                chkExceptIfInBlockedList.Checked = true;
                if (_condition.ExceptIfInBlockedSenders)
                {
                    lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 5;
                }
                else
                {
                    lnkBlockedSender1.Text = "Except if the message sender is not in my Blocked Senders list";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 9;
                }
                lnkBlockedSender1.LinkArea = newLinkArea;
            }
            else
            {
                chkExceptIfInBlockedList.Checked = false;
            }
        }
        
        /// <summary>
        /// Set the Safe List Exception value
        /// </summary>
        private void setSafeListException()
        {
            // Mirrors setABException for the safe-sender flags, check box and label.
            if (_condition.ExceptIfInSafeSenders || _condition.ExceptIfNotInSafeSenders)
            {
                LinkArea newLinkArea = new LinkArea();
            
                chkExceptIfInSafeList.Checked = true;
                if (_condition.ExceptIfInSafeSenders)
                {
                    lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 5;
                }
                else
                {
                    lnkSafeSender1.Text = "Except if the message sender is not in my Safe Senders list";
                    newLinkArea.Start = 29;
                    newLinkArea.Length = 9;
                }
                lnkSafeSender1.LinkArea = newLinkArea;
            }
            else
            {
                chkExceptIfInSafeList.Checked = false;
            }
        }

        /// <summary>
        /// Set the Blocked Domain Exception value
        /// </summary>
        private void setBlockedDomainException() 
        {
            // Domain version for blocked senders: the link starts at index 38, just after "Except
            // if the message sender's domain ".
            if (_condition.ExceptIfDomainInBlockedSenders || _condition.ExceptIfDomainNotInBlockedSenders)
            {
                LinkArea newLinkArea = new LinkArea();
            
                chkExceptIfDomainInBlockedList.Checked = true;
                if (_condition.ExceptIfDomainInBlockedSenders)
                {
                    lnkBlockedSender2.Text = "Except if the message sender's domain is in my Blocked Senders list";
                    newLinkArea.Start = 38;
                    newLinkArea.Length = 5;
                }
                else
                {
                    lnkBlockedSender2.Text = "Except if the message sender's domain is not in my Blocked Senders list";
                    newLinkArea.Start = 38;
                    newLinkArea.Length = 9;
                }
                lnkBlockedSender2.LinkArea = newLinkArea;
            }
            else
            {
                chkExceptIfDomainInBlockedList.Checked = false;
            }
        }
        
        /// <summary>
        /// Set the Safe Domain Exception value
        /// </summary>
        private void setSafeDomainException()
        {
            // Domain version for safe senders, using the same index 38 and lengths of 5 and 9 as
            // lnkSafeSender2_LinkClicked.
            if (_condition.ExceptIfDomainInSafeSenders || _condition.ExceptIfDomainNotInSafeSenders)
            {
                LinkArea newLinkArea = new LinkArea();
            
                chkExceptIfDomainInSafeList.Checked = true;
                if (_condition.ExceptIfDomainInSafeSenders)
                {
                    lnkSafeSender2.Text = "Except if the message sender's domain is in my Safe Senders list";
                    newLinkArea.Start = 38;
                    newLinkArea.Length = 5;
                }
                else
                {
                    lnkSafeSender2.Text = "Except if the message sender's domain is not in my Safe Senders list";
                    newLinkArea.Start = 38;
                    newLinkArea.Length = 9;
                }
                lnkSafeSender2.LinkArea = newLinkArea;
            }
            else
            {
                chkExceptIfDomainInSafeList.Checked = false;
            }
        }
        
        /// <summary>
        /// Modify Counters
        /// </summary>
        private void btnModifyCounters_Click(object sender, EventArgs e)
        {
            // The using block disposes the counter dialog after its five counter actions have been
            // read back.
            using (DlgModifyCounters dlg = new DlgModifyCounters())
            {
                dlg.Counter1Action = _rulecounters.Cntr1Action;
                dlg.Counter2Action = _rulecounters.Cntr2Action;
                dlg.Counter3Action = _rulecounters.Cntr3Action;
                dlg.Counter4Action = _rulecounters.Cntr4Action;
                dlg.Counter5Action = _rulecounters.Cntr5Action;

                dlg.ShowDialog();
                if (!dlg.Cancelled)
                {
                    _rulecounters.Cntr1Action = dlg.Counter1Action;
                    _rulecounters.Cntr2Action = dlg.Counter2Action;
                    _rulecounters.Cntr3Action = dlg.Counter3Action;
                    _rulecounters.Cntr4Action = dlg.Counter4Action;
                    _rulecounters.Cntr5Action = dlg.Counter5Action;

                    // The preview text is rebuilt from all five stored counter actions only after
                    // an accepted edit. A cancel leaves both the counters and the text unchanged.
                    txtModifyCounter.Text = getCounterPreview(_rulecounters.Cntr1Action, _rulecounters.Cntr2Action,
                                    _rulecounters.Cntr3Action, _rulecounters.Cntr4Action, _rulecounters.Cntr5Action);
                }
            }
        }

        /// <summary>
        /// Insert a value from the  Extract Text box to the Set Subject Box
        /// </summary>
        private void btnInsertField_Click(object sender, EventArgs e)
        {
            int subject = GetSelectedValue(cmbExtractText);                  // Get the subject box selected value
            
            // The dialog starts from the action's ModifySubject and the value picked in
            // cmbExtractText. On accept its tagged subject replaces txtSetSubject's text and its
            // SubjectRemove setting is copied back.
            using (DlgInsertField dlg = new DlgInsertField(_action.ModifySubject, subject))
            {
                dlg.SubjectRemove = _action.SubjectRemove;
                
                dlg.ShowDialog();
                if (!dlg.Cancelled)
                {
                    txtSetSubject.Text = dlg.TaggedSubject;
                    // Same focus round trip as after choosing a program, so the subject box's
                    // focus-leave events run with the new text.
                    txtSetSubject.Focus();
                    btnInsertField.Focus();
                    
                    _action.SubjectRemove = dlg.SubjectRemove;
                }
            }
        }
        
        /// <summary>
        /// Cancel the window
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the code that showed this form sees Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// Test the Rule
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // ApplyUpdate_Click runs before the test, so the engine works from whatever it leaves
            // in _rule. The run path passes false here instead of true.
            ApplyUpdate_Click(true);
            doTestRule();
        }
        /// <summary>
        /// Do the test rule
        /// </summary>
        private void doTestRule()
        {
            // Get the matching email items from the selected folder
            RuleEngine rule = new RuleEngine(_context);
            // The engine uses the custom scan-folder mode and is executed with true as its second
            // argument. The items it gathers in PreviewItems are what the preview window lists.
            rule.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            rule.Execute(_rule, true);
            
            // Show the Preview window
            DlgPreview dlg = new DlgPreview(_addin, _rule.RuleID);
            dlg.MailItems = rule.PreviewItems;
            dlg.RuleName = _rule.RuleName;
            // Show is modeless, so the preview opens beside this form instead of blocking it.
            dlg.Show();
        }
        
        /// <summary>
        /// Apply the Changes and Run the Rule
        /// </summary>
        private void btnRunRule_Click(object sender, EventArgs e)
        {
            ApplyUpdate_Click(false);
            doRunRule();
        }
        /// <summary>
        /// Run the Rule
        /// </summary>
        private void doRunRule()
        {
            _addin.Logger.Debug("Running rules from Rule Properties...");
            
            IQueryable<ExecutionRule> rules = null;
            
            // The query is deferred: Count() below runs it once to check for matches, and
            // ExecuteRulesQ receives the query itself, not a materialized list.
            rules = _context.ExecutionRules.Where(r => r.RuleID == _ruleid);
            
            // Execute the Rules
            if (rules != null && rules.Count() > 0)
            {
                // Only execution rules whose RuleID equals _ruleid are handed on; when none match,
                // nothing runs.
                _addin.ExecuteRulesQ(rules, String.Empty, null, null, null, true);
            }
        }
        
        
        /// <summary>
        /// Get the next record
        /// </summary>
        private void btnNextRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            // The next record is the rule whose SortID is one higher than the current rule's. On
            // the last rule, or at a gap in SortID values, the form stays where it is.
            Rule rule = _context.Rules.FirstOrDefault(r => r.SortID == _rule.SortID + 1);
            if (rule != null)
            {
                _ruleid = rule.RuleID;
                // The old bindings are cleared before BindFields binds the form to the rule now
                // named by _ruleid.
                clearDataBindings();
                BindFields();
            } 
                            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Get the previous record
        /// </summary>
        private void btnPrevRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            Rule rule = _context.Rules.FirstOrDefault(r => r.SortID == _rule.SortID - 1);
            if (rule != null)
            {
                // Unlike btnNextRec_Click, a previous rule whose RuleType is 99 is not opened, so
                // backward navigation stops there.
                if (rule.RuleType != 99)
                {
                    _ruleid = rule.RuleID;
                    clearDataBindings();
                    BindFields();
                }
            }

            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Delete an item from the list box
        /// </summary>
        private void lstFrom_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Delete removes every selected item from the From list. Other keys do
            // nothing.
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem selectedItem in lstFrom.SelectedItems)
                {
                    selectedItem.Remove();
                }
            }
        }
        
        /// <summary>
        /// Configure for the new selection
        /// </summary>
        private void cmbRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form is laid out again for the chosen rule type each time the selection changes.
            configureRuleType();
        }

        private void cmbMessageTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the value 999 enables the from-date picker. Any other choice disables it but
            // keeps its date.
            if (GetSelectedValue(cmbMessageTime) == 999)
            {
                dtpFromDate.Enabled = true;
            }
            else
            {
                dtpFromDate.Enabled = false;
            }   
        }

        private void cmbNewerThan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the value 999 enables the to-date picker; other values disable it without
            // resetting the date.
            if (GetSelectedValue(cmbNewerThan) == 999)
            {
                dtpToDate.Enabled = true;
            }
            else
            {
                dtpToDate.Enabled = false;
            }      
        }

        private void cmbSubjectClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value 4 gets the regular-expression prompt and every other value the
            // words-or-phrases prompt.
            if (GetSelectedValue(cmbSubjectClause) == 4)
            {
                txtSubject.WatermarkText = "Enter RegEx Expression";
            }
            else
            {
                txtSubject.WatermarkText = "Enter words or phrases separated by spaces";
            }
            
            // The value 3 empties and disables the subject box. Any other value re-enables it, but
            // the cleared text is not restored.
            if (GetSelectedValue(cmbSubjectClause) == 3)
            {
                txtSubject.Text = string.Empty;
                txtSubject.Enabled = false;
            }
            else
            {
                txtSubject.Enabled = true;
            }
        }

        private void cmbMessageClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Watermark choice: 5 asks for an HTML search string, 4 for a regular expression, and
            // anything else for words or phrases.
            if (GetSelectedValue(cmbMessageClause) == 5)
            {
                txtMessage.WatermarkText = "Enter string to search in HTML";
            }
            else if (GetSelectedValue(cmbMessageClause) == 4)
            {
                txtMessage.WatermarkText = "Enter RegEx Expression";
            }
            else
            {
                txtMessage.WatermarkText = "Enter words or phrases separated by spaces";
            }

            // As with the subject clause, the value 3 clears and disables the message box, and
            // other values only re-enable it.
            if (GetSelectedValue(cmbMessageClause) == 3)
            {
                txtMessage.Text = string.Empty;
                txtMessage.Enabled = false;
            }
            else
            {
                txtMessage.Enabled = true;
            }

        }

        private void cmbCategoryClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            int clause = GetSelectedValue(cmbCategoryClause);
            // Values 3 and 4 take no category text, so the box is cleared and made read-only and
            // the picker button is disabled. The watermark shows which of the two was picked.
            if (clause == 3 || clause == 4)
            {
                txtCategory.Text = string.Empty;

                txtCategory.ReadOnly = true;
                btnCategory.Enabled = false;

                txtCategory.WatermarkText = clause == 3 ? "No Categories Set" : "Any Category Set";
            }
            else
            {
                // Every other value makes the box editable again and re-enables the category
                // picker, but the cleared text is not restored.
                txtCategory.ReadOnly = false;
                btnCategory.Enabled = true;
                
                txtCategory.WatermarkText = "Enter categories separated by semicolons";
            }
        }
        
        private void cmbHeaderClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Here only the value 3 gets the regular-expression prompt, unlike the subject and
            // message clauses, where it is 4.
            if (GetSelectedValue(cmbHeaderClause) == 3)
            {
                txtHeader.WatermarkText = "Enter RegEx Expression";
            }
            else
            {
                txtHeader.WatermarkText = "Enter words or phrases separated by spaces";
            }
        }
        #endregion

        private void cmbAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value 2 enables the attachment name box and both match options. Any other value
            // disables them and clears the name.
            if (GetSelectedValue(cmbAttachments) == 2)
            {
                txtAttachmentName.Enabled = true;
                chkAttachExactMatch.Enabled = true;
                chkAttachIgnoreCase.Enabled = true;
            }
            else
            {
                txtAttachmentName.Enabled = false;
                txtAttachmentName.Text = String.Empty;
                chkAttachExactMatch.Enabled = false;
                chkAttachIgnoreCase.Enabled = false;
            }
        }

        /// <summary>
        /// Each list button hands its own list view to a shared helper: doDomainAdd, doAddressAdd,
        /// doAddressRemove, doAddressAB or doPhraseAdd. The helper decides what is added or
        /// removed.
        /// </summary>
        private void btnToAddDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstTo);
        }

        private void btnCcAddDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstCc);
        }
        
        private void btnBccAddDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstBcc);
        }

        /// <summary>
        /// The From list gets all five helpers: add, add domain, remove, address book and add
        /// phrase.
        /// </summary>
        private void btnFromAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstFrom);
        }
        private void btnFromAddDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstFrom);
        }

        private void btnFromRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstFrom);
        }

        private void btnFromAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstFrom);
        }

        private void btnFromAddPhrase_Click(object sender, EventArgs e)
        {
            doPhraseAdd(lstFrom);
        }

        /// <summary>
        /// The To and Cc lists share the phrase helper, and Bcc shares only the domain helper
        /// above.
        /// </summary>
        private void btnToAddPhrase_Click(object sender, EventArgs e)
        {
            doPhraseAdd(lstTo);
        }

        private void btnCcAddPhrase_Click(object sender, EventArgs e)
        {
            doPhraseAdd(lstCc);
        }

        private void btnToAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstTo);
        }

        private void btnToRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstTo);
        }

        private void btnToAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstTo);
        }

        private void btnCcAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstCc);
        }

        private void btnCcRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstCc);
        }

        private void btnCcAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstCc);
        }

        /// <summary>
        /// The except-from and except-to lists use the same add, remove and address book helpers as
        /// the From, To and Cc lists.
        /// </summary>
        private void btnExceptFromAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstExceptFrom);
        }

        private void btnExceptFromRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstExceptFrom);
        }

        private void btnExceptFromAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstExceptFrom);
        }

        private void btnExceptToAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstExceptTo);
        }

        private void btnExceptToRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstExceptTo);
        }


    }
}
