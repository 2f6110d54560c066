/*
 * Handles items added to a watched Outlook folder by linking them to rules stored in the Entities
 * database. If the add-in has flagged a track-reply in progress, the first added item is used:
 * when it is a mail item, a rule id read from its named property selects a rule, condition and
 * action row, which get the mail's conversation data. Unless the add-in is paused or in
 * manual-rules mode, it then uses the add-in's recorded LastVerb to pick active rules of type 3 or
 * 4 and queue them against LastVerbItem. The finally block disposes the context, resets LastVerb
 * to 0 and releases the mail COM object.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using DataModel;

namespace AutoMate
{
    public class OutlookFolderEvents : AddinExpress.MSO.ADXOutlookItemsEvents
    {
        /// <summary>
        /// Logger taken from the add-in, so both share one log.
        /// </summary>
        private EZLogger _logger;
        /// <summary>
        /// Owning add-in, which also holds the shared state read and reset here: TrackReplyInProg,
        /// LastVerb, LastVerbItem, Paused and Options.
        /// </summary>
        private AddinModule _addin;

        public OutlookFolderEvents(AddinModule module)
            : base(module)
        {
            _addin = module;
            _logger = _addin.Logger;

        }

        public override void ProcessItemAdd(object item)
        {
            _logger.Debug("ProcessItemAdd - Top");

            Outlook.MailItem nm = null;

            // A new context is created for each added item and disposed in finally.
            Entities db = Entities.Create(_addin.CS);

            try
            {
                if (_addin.TrackReplyInProg)
                {
                    // The flag is cleared before the type check, so even a non-mail item uses up
                    // the pending track-reply.
                    _addin.TrackReplyInProg = false;

                    if(item is Outlook.MailItem)
                    {
                        nm = (Outlook.MailItem)item;

                        int ruleID = (int)nm.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/" + "PS-RuleID");
                        // SingleOrDefault throws if two rules share the id; the catch below then
                        // only logs the message.
                        DataModel.Rule rr = db.Rules.SingleOrDefault(r => r.RuleID == ruleID);

                        if (rr != null)
                        {

                            if (!String.IsNullOrEmpty(nm.ConversationTopic))
                            {
                                string topic = nm.ConversationTopic;
                                // Example: a 45-character topic keeps its first 30 characters plus
                                // "...", giving 33 characters.
                                topic = topic.Length <= 30 ? topic : topic.Substring(0, 30) + "...";
                                rr.RuleName = "Track Reply: " + topic;
                            }

                            //get the condition for this reply
                            DataModel.Condition c = db.Conditions.SingleOrDefault(cc => cc.RuleID == ruleID);

                            if (c != null)
                            {
                                c.ConversationID = nm.ConversationID;
                                c.ConversationTopic = nm.ConversationTopic;
                                c.ConversationTime = DateTime.Now.ToString();
                                _logger.Debug("ProcessItemAdd: ConversationID - " + c.ConversationID);
                                _logger.Debug("ProcessItemAdd: ConversationTopic - " + c.ConversationTopic);
                                _logger.Debug("ProcessItemAdd: ConversationTime - " + c.ConversationTime);

                                //get the action for this reply
                                DataModel.Action a = db.Actions.SingleOrDefault(aa => aa.RuleID == ruleID);

                                if (a != null)
                                {
                                    a.ConversationEntryID = nm.EntryID;
                                    a.AlertMessage = "No Reply Received: " + nm.ConversationTopic;

                                    // This is the only save, so the rule rename and condition
                                    // changes persist only when the matching action row also
                                    // exists.
                                    db.SaveChanges();
                                }
                            }
                        }
                    }
                }

                //Not automatic run rules for interactive rules
                if (!_addin.Paused && !_addin.Options.ManualRules && _addin.LastVerb != 0)
                {

                    // LastVerb 102 gives type 3; any other non-zero value gives type 4.
                    int type = _addin.LastVerb == 102 ? 3 : 4; //type 3 files after a reply, type 4 after a forward

                    // This branch does not check TrackReplyInProg, so it runs whether or not the
                    // track-reply block ran.
                    IQueryable<ExecutionRule> rs = db.ExecutionRules.Where(r => r.Active == true && r.RuleType == type);
                    // a forward rule's To list names the people forwarded to: it is matched against this forward, the original is filed
                    if (type == 4) rs = rs.ToList().Where(r => new RuleEngine(db).PreFilterConditions(new Condition { ToAddress = r.ToAddress }, new OutlookItem(item))).AsQueryable();

                    //Get Send and receive rules - run any send or receive rules
                    if (rs != null && rs.Count() > 0)
                        _addin.ExecuteRulesQ(rs, _addin.LastVerbItem.EntryID, null, null, null, false);

                }

            }
            catch(Exception e)
            {
                _logger.Error("ProcessItemAdd: Error - " + e.Message);
            }
            finally
            {
                db.Dispose();
                // Reset even after errors, so a later added item does not run rules again for the
                // same verb.
                _addin.LastVerb = 0;
                                
                if (nm != null)
                    Marshal.ReleaseComObject(nm);
            }

        }

        public override void ProcessItemChange(object item)
        {

        }

        public override void ProcessItemRemove()
        {

        }
    }


}
