namespace AutoMate
{
    /// <summary>
    /// Watches the source folder of the active "on add to folder" rules (type 6) for new items.
    /// An addition marks the folder Triggered and starts the add-in's event timer; the timer runs
    /// the folder's rules (tmrEvents_Tick) once EventCount has counted down, so a burst of
    /// additions gives one run.
    /// </summary>
    public class FolderEvents : AddinExpress.MSO.ADXOutlookItemsEvents
    {
        private AddinModule _addin;

        public FolderEvents(AddinModule module, string folderpath, string entryid, string storeid)
            : base(module)
        {
            _addin = module;
            FolderPath = folderpath;
            EntryID = entryid;
            StoreID = storeid;
        }

        public string FolderPath { get; set; }
        public string EntryID { get; set; }
        public string StoreID { get; set; }
        /// <summary>
        /// Set when an item was added and the folder's rules have not run since.
        /// </summary>
        public bool Triggered { get; set; }
        /// <summary>
        /// Timer ticks still to wait before the rules run.
        /// </summary>
        public int EventCount { get; set; }

        public override void ProcessItemAdd(object item)
        {
            if (_addin.Paused || _addin.Options.ManualRules)
                return;

            _addin.Logger.Debug("FolderEvents - item added to " + FolderPath);
            // Every addition restarts the wait, so the rules run one quiet tick after the last.
            EventCount = 1;
            Triggered = true;
            _addin.EventRuleTimer.Enabled = true;
        }
    }
}
