using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace DataModel
{
    /// <summary>
    /// A rule. Its condition, action, counter settings and statistics are separate rows keyed by
    /// RuleID (see TableWrapper). RuleType follows the numbering of RuleSettings.RuleType and of
    /// the RuleTypes table: 0 on receive, 1 on send, 2 on send or receive, 3 on reply, 4 on
    /// forward, 5 after a time, 6 on add to folder, 7 if not present, 8 actions per schedule,
    /// 9 duplicate scan, 10 selected message, 11 reply tracking, 12 junk filter, 99 unsnooze.
    /// </summary>
    [Table("Rules")]
    public partial class Rule
    {
        #region Nested constants

        /// <summary>Rule types by the folder they scan.</summary>
        public enum RuleTypes
        {
            RULE_TYPE_RECEIVED = 0,
            RULE_TYPE_SENT = 1,
            RULE_TYPE_BOTH = 2,
            rtMove = 0,
            ExportMessages = 10,
            ReplyTracking = 11
        }

        /// <summary>Rule types as the scheduler groups them.</summary>
        public enum RuleTypeOption
        {
            mvIncomingRules = 0,
            mvOutgoingRules = 1,
            mvBothRules = 2,
            mvVerbRule = 3,
            mvVerbFileSave = 4,
            mvReplyTrack = 11
        }

        public enum RuleTypeEnum
        {
            rtEMailAfterRead = 5
        }

        /// <summary>
        /// RuleRunMode, as RuleSettings.RunMode numbers it. The rule editor stores 0, 2, 3 and 4;
        /// once daily (2) is not listed here, ExecuteDailyRules runs it at its time. Snooze is the
        /// manual mode, which only a manual run selects.
        /// </summary>
        public enum RuleRunModeOption
        {
            Immediately = 0,
            ScheduledTime = 1,
            Snooze = 3,
            Every = 4
        }

        /// <summary>
        /// RunEveryTime counts hours; 0 (not specified) makes an "every" rule run on each
        /// 15-minute pass.
        /// </summary>
        public enum RunEveryRuleType
        {
            Minutes = 0
        }

        /// <summary>Rule groups seeded by auto-mate.sql.</summary>
        public enum RuleGroups
        {
            ReplyTracking = 3
        }

        /// <summary>Action.DeleteType: 0 soft delete, 1 to Deleted Items, 2 permanent.</summary>
        public enum DeleteTypes
        {
            dtPermanete = 2
        }

        /// <summary>Condition.PropertyMatchType: 0 all conditions must match, 1 any.</summary>
        public enum MatchTypes
        {
            mtMessage = 1
        }

        /// <summary>Condition.FromType: 1 Exchange senders, 2 internet senders, 3 address book.</summary>
        public enum RecipientTypes
        {
            rtExternal = 2
        }

        /// <summary>
        /// Subject, message and header clauses: 0 contains all words, 1 contains any word,
        /// 2 contains none.
        /// </summary>
        public enum MessagePartClauses
        {
            pcStringCheck = 1
        }

        #endregion

        public Rule()
        {
        }

        /// <summary>
        /// A new, active rule in group 1 that runs immediately, on every day, with creation and
        /// modification times set to now.
        /// </summary>
        public Rule(bool setDefaults)
            : this()
        {
            if (!setDefaults)
            {
                return;
            }
            Active = true;
            RuleGroupID = 1;
            RuleDayMon = RuleDayTue = RuleDayWed = RuleDayThu = RuleDayFri = RuleDaySat = RuleDaySun = true;
            Created = DateTime.Now.ToString();
            Modified = Created;
        }

        [Key]
        public int RuleID { get; set; }
        public string RuleName { get; set; } = string.Empty;
        public int RuleType { get; set; }
        public int RuleGroupID { get; set; }
        /// <summary>Run order; a new rule with 0 is put last by the database.</summary>
        public int SortID { get; set; }
        public bool Active { get; set; }
        public bool Favorite { get; set; }
        public bool Shareable { get; set; }
        public bool QuickRun { get; set; }
        public bool DynamicSourceFolder { get; set; }
        public bool EntireConversation { get; set; }
        public bool HasExceptions { get; set; }
        public bool ProcessNewerOnly { get; set; }
        public bool RecurseSubFolders { get; set; }
        public bool ReplyTrackEnabled { get; set; }
        public int RuleRunMode { get; set; }
        public int RunEveryTime { get; set; }
        public int RunOnceDays { get; set; }
        public string RunOnceHour { get; set; } = string.Empty;
        public string RunOnceMinute { get; set; } = string.Empty;
        public string RunOnceMeridian { get; set; } = string.Empty;
        public int RunOnceMonth { get; set; }
        public bool RunOnlyBetween { get; set; }
        public bool RuleDayMon { get; set; }
        public bool RuleDayTue { get; set; }
        public bool RuleDayWed { get; set; }
        public bool RuleDayThu { get; set; }
        public bool RuleDayFri { get; set; }
        public bool RuleDaySat { get; set; }
        public bool RuleDaySun { get; set; }
        public string RuleTimeFrom { get; set; } = string.Empty;
        public string RuleTimeTo { get; set; } = string.Empty;
        public string Created { get; set; } = string.Empty;
        public string Modified { get; set; } = string.Empty;

        #region Dependencies

        /// <summary>
        /// The rows that belong to one rule.
        /// </summary>
        public class TableWrapper
        {
            public Condition condition { get; set; }
            public Action action { get; set; }
            public RuleCounter counter { get; set; }
            public RuleStat stats { get; set; }
        }

        /// <summary>
        /// Loads the condition, action, counter and statistics rows of a rule; a missing row is
        /// null in the result.
        /// </summary>
        public static TableWrapper GetRuleDependancies(Entities context, int ruleid)
        {
            TableWrapper tw = new TableWrapper();
            tw.condition = context.Conditions.SingleOrDefault(c => c.RuleID == ruleid);
            tw.action = context.Actions.SingleOrDefault(a => a.RuleID == ruleid);
            tw.counter = context.RuleCounters.SingleOrDefault(c => c.RuleID == ruleid);
            tw.stats = context.RuleStats.SingleOrDefault(s => s.RuleID == ruleid);
            return tw;
        }

        /// <summary>
        /// Gives a saved rule its condition, action, counter and statistics rows, keeping those it
        /// already has, and saves them. The caller sets the values and saves again.
        /// </summary>
        public static TableWrapper AddDependancies(Entities context, int ruleid)
        {
            TableWrapper tw = GetRuleDependancies(context, ruleid);
            if (tw.condition == null)
            {
                tw.condition = context.Conditions.Add(new Condition { RuleID = ruleid });
            }
            if (tw.action == null)
            {
                tw.action = context.Actions.Add(new Action { RuleID = ruleid });
            }
            if (tw.counter == null)
            {
                tw.counter = context.RuleCounters.Add(new RuleCounter { RuleID = ruleid });
            }
            if (tw.stats == null)
            {
                tw.stats = context.RuleStats.Add(new RuleStat { RuleID = ruleid });
            }
            context.SaveChanges();
            return tw;
        }

        /// <summary>
        /// Marks every row that belongs to the rule for deletion (condition, action, counters,
        /// statistics, phrases, address-list links). The caller removes the rule and saves.
        /// </summary>
        public static void DeleteRuleDependancies(Entities context, int ruleid)
        {
            context.Conditions.RemoveRange(context.Conditions.Where(c => c.RuleID == ruleid));
            context.Actions.RemoveRange(context.Actions.Where(a => a.RuleID == ruleid));
            context.RuleCounters.RemoveRange(context.RuleCounters.Where(c => c.RuleID == ruleid));
            context.RuleStats.RemoveRange(context.RuleStats.Where(s => s.RuleID == ruleid));
            context.RuleToPhrases.RemoveRange(context.RuleToPhrases.Where(p => p.RuleID == ruleid));
            context.RuleToAddressLists.RemoveRange(context.RuleToAddressLists.Where(l => l.RuleID == ruleid));
        }

        #endregion
    }
}
