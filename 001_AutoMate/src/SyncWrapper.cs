/*
 * Records one rule application to a message: the rule kind, an ID, a problem flag, and the entry
 * and store IDs of the message before and after it was moved.
 */
using System;

namespace AutoMate
{
    public class SyncWrapper
    {
        private int _id;
        private Boolean _problem;
        //this is the entryid that the rule was applied to
        private String _sourceentryid;
        private String _sourcestoreid;
        //this is the entryid of the message after it is moved
        private String _moveentryid;
        private String _movestoreid;
        private RuleSettings.RuleType _ruletype;

        /// <summary>
        /// Leaves all strings null, the ID at zero, Problem false and RuleType at the enum's zero
        /// value.
        /// </summary>
        public SyncWrapper()
        {
        }

        /// <summary>
        /// Arguments are stored as given with no checks, so empty or null IDs pass through
        /// unchanged.
        /// </summary>
        public SyncWrapper(int id, RuleSettings.RuleType ruletype, string sourceentryid, string sourcestoreid, string moveentryid, string movestoreid, Boolean problem)
        {
            _id = id;
            _ruletype = ruletype;
            _sourceentryid = sourceentryid;
            _sourcestoreid = sourcestoreid;
            _moveentryid = moveentryid;
            _movestoreid = movestoreid;
            _problem = problem;
        }

        public int ID { get => _id; set => _id = value; }
        public RuleSettings.RuleType RuleType { get => _ruletype; set => _ruletype = value; }
        public string SourceEntryID { get => _sourceentryid; set => _sourceentryid = value; }
        public string SourceStoreID { get => _sourcestoreid; set => _sourcestoreid = value; }
        public string MoveEntryID { get => _moveentryid; set => _moveentryid = value; }
        public string MoveStoreID { get => _movestoreid; set => _movestoreid = value; }
        public bool Problem { get => _problem; set => _problem = value; }
    }
}
