/*
 * Reacts to Outlook item events for the add-in. Most handlers are empty. Forward, reply and
 * reply-all record which verb was used and on which mail item, and send applies the stored prompt
 * and auto-BCC rules. All state goes through the AddinModule passed to the constructor, which also
 * supplies the logger, the Outlook application, the rule timer and the connection string. The verb
 * handlers read LastVerbSource to choose the window whose item they capture, and errors are caught
 * and logged instead of being thrown back into Outlook.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    public class ItemEvents : ADXOutlookItemEvents
    {
        private EZLogger _logger;
        private AddinModule _addin;

        public ItemEvents(AddinExpress.MSO.ADXAddinModule module) : base(module)
        {
            // The cast assumes the module is this add-in's AddinModule; any other module type
            // throws here.
            _addin = (AddinModule)module;
            _logger = _addin.Logger;
        }

        public override void ProcessBeforeAttachmentAdd(object attachment, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeAttachmentPreview(object attachment, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeAttachmentRead(object attachment, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeAttachmentWriteToTempFile(object attachment, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeAutoSave(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessUnload()
        {
        }

        public override void ProcessAttachmentRemove(object attachment)
        {
        }

        public override void ProcessAttachmentAdd(object attachment)
        {
        }

        public override void ProcessAttachmentRead(object attachment)
        {
        }

        public override void ProcessBeforeAttachmentSave(object attachment, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeCheckNames(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessClose(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessCustomAction(object action, object response, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessCustomPropertyChange(string name)
        {
        }

        public override void ProcessForward(object forward, AddinExpress.MSO.ADXCancelEventArgs e)
        {
            _addin.LastVerb = eMessageVerb.mvForward;
            try
            {
                // An item opened in its own window comes from the active inspector. Anything else
                // is taken as the first item selected in the active explorer, since Outlook
                // collections start at 1. The as-cast leaves LastVerbItem null for items that are
                // not mail.
                switch (_addin.LastVerbSource)
                {
                    case AddinModule.VerbSource.sourceInspector:
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;
                        break;
                    default:
                        //explorer, the default
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveExplorer().Selection[1] as Outlook.MailItem;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error("ItemEvents Error - ProcessForward: " + ex.Message);
            }
        }

        public override void ProcessOpen(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessPropertyChange(string name)
        {
        }

        public override void ProcessRead()
        {
        }

        public override void ProcessReply(object response, AddinExpress.MSO.ADXCancelEventArgs e)
        {
            _logger.Debug("ItemEvents - ProcessReply");

            _addin.LastVerb = eMessageVerb.mvReply;
            try
            {
                switch (_addin.LastVerbSource)
                {
                    case AddinModule.VerbSource.sourceInspector:
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;
                        break;
                    default:
                        //explorer, the default
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveExplorer().Selection[1] as Outlook.MailItem;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error("ItemEvents Error - ProcessReply: " + ex.Message);
            }
        }

        public override void ProcessReplyAll(object response, AddinExpress.MSO.ADXCancelEventArgs e)
        {
            _logger.Debug("ItemEvents - ProcessReplyAll");

            // Reply-all records the same mvReply verb as a plain reply, so LastVerb alone does not
            // tell the two apart.
            _addin.LastVerb = eMessageVerb.mvReply;
            try
            {
                switch (_addin.LastVerbSource)
                {
                    case AddinModule.VerbSource.sourceInspector:
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;
                        break;
                    default:
                        //explorer, the default
                        _addin.LastVerbItem = _addin.OutlookApp.ActiveExplorer().Selection[1] as Outlook.MailItem;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error("ItemEvents Error - ProcessReplyAll: " + ex.Message);
            }
        }

        public override void ProcessSend(AddinExpress.MSO.ADXCancelEventArgs e)
        {
            _logger.Debug("ItemEvents - ProcessSend");
            // The timer is stopped and Outlook marked inactive before the pause check, so these
            // two changes hold even when rules are paused.
            _addin.EventRuleTimer.Enabled = false;
            _addin.OutlookInactive = true;
            if (_addin.Paused == true) return;

            // Each send opens its own entity context, and the finally block disposes it on every
            // path out of the try, including early returns.
            Entities _ents = Entities.Create(_addin.CS);
            Recipient _bcc = null;
            try
            {
                OutlookItem _item = new OutlookItem(this.ItemObj);
                if (_item == null) return;

                RuleEngine _ruleProcessor = new RuleEngine(_ents);
                // Starts uncancelled; only a No answer to a prompt rule sets it true.
                e.Cancel = false;

                //first look for prompt send rules so we can cancel if necessary
                //sort based on sortid
                var _promptsendrules = _ents.PromptSendRules.OrderBy(r => r.SortID);

                // Count() runs the query once to test for rules, and foreach runs it again.
                if (_promptsendrules != null && _promptsendrules.Count() > 0)
                {
                    foreach (PromptSendRule _rule in _promptsendrules)
                    {
                        //look for conditions associated with the rule
                        Condition _cond = _ents.Conditions.SingleOrDefault(c => c.RuleID == _rule.RuleID);
                        // SingleOrDefault gives null when a rule has no condition and throws when
                        // it has more than one; the throw lands in the catch below and ends rule
                        // processing for this send. PreFilterConditions decides whether the rule
                        // applies to this item.
                        if (_ruleProcessor.PreFilterConditions(_cond, _item))
                        {
                            // The first No cancels the send and skips the remaining prompt rules;
                            // the BCC rules below still run.
                            if (MessageBox.Show(_rule.PromptText, "Auto-Mate: Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }

                //next look for bccrules
                var _autobccrules = _ents.AutoBccRules.OrderBy(r => r.SortID);

                if (_autobccrules != null && _autobccrules.Count() > 0)
                {
                    foreach (AutoBccRule _rule in _autobccrules)
                    {
                        Condition _cond = _ents.Conditions.SingleOrDefault(c => c.RuleID == _rule.RuleID);
                        if (_ruleProcessor.PreFilterConditions(_cond, _item))
                        {
                            //if this is a mail item (not sms) add the bcc to specified address
                            if (_item.ItemType == OutlookItem.itemtype.MailItem)
                            {
                                // Each matching rule adds its address as a new recipient, sets its
                                // type to BCC through the enum's int value and resolves the
                                // address. _bcc holds only the latest recipient added.
                                _bcc = _item.MailItemOOM.Recipients.Add(_rule.AutoBccAddress);
                                _bcc.Type = (int)MAPITypes.RecipientType.olBCC;
                                _bcc.Resolve();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures here are logged at Debug level, while the verb handlers log at Error.
                // The send goes ahead unless a prompt already cancelled it.
                _logger.Debug("ItemEvents Error - " + ex.Message);
            }
            finally
            {
                if (_bcc != null)
                {
                    // Releases the COM wrapper of the last recipient added so no lingering
                    // reference to it stays in the add-in.
                    Marshal.ReleaseComObject(_bcc);
                }
                _ents.Dispose();
            }
        }

        public override void ProcessWrite(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessBeforeDelete(object item, AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }

        public override void ProcessAfterWrite()
        {
        }

        public override void ProcessBeforeRead()
        {
        }

        public override void ProcessReadComplete(AddinExpress.MSO.ADXCancelEventArgs e)
        {
        }
    }
}
