/*
 * Migrates rules, rule groups, reply templates and template attachments from an older database
 * file into the current schema, or lets the user decline the import. The constructor enables one
 * radio button for each non-empty source path and preselects the newest version available. The
 * import button starts a worker thread that runs Processv5, Processv4 or Processv3. Each of these
 * reads through the versioned classes aliased below and writes through the current, unaliased
 * ones. Progress updates and the final hide are marshalled back to the UI thread through Invoke. A
 * finished import and both decline buttons set _cancelled and then hide the form, and the caller
 * learns the outcome from Cancelled and UseOutlookRules.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using MyGeneration.dOOdads.sqlite;

// v5 compatible
using Rules5 = MyGeneration.dOOdads.sqlitev5.Rules;
using Templates5 = MyGeneration.dOOdads.sqlitev5.Templates;
using RuleGroup5 = MyGeneration.dOOdads.sqlitev5.RuleGroup;
using TmplAttachments5 = MyGeneration.dOOdads.sqlitev5.TmplAttachments;

// v4 compatible
using Rules4 = MyGeneration.dOOdads.sqlitev4.Rules;
using Attachments4 = MyGeneration.dOOdads.sqlitev4.Attachments;
using Replies4 = MyGeneration.dOOdads.sqlitev4.Replies;
using RuleGroup4 = MyGeneration.dOOdads.sqlitev4.RuleGroup;

// v3 compatible
using Rules3 = MyGeneration.dOOdads.sqlitev3.Rules;

namespace AutoMate {
    /// <summary>
    /// The import work runs off the UI thread while this form stays visible. The outcome is read
    /// through Cancelled and UseOutlookRules after the form hides itself.
    /// </summary>
    public class DlgUpgrade : System.Windows.Forms.Form {

        /// <summary>
        /// Signature for CalibrateProgress, called through Invoke with the highest value the bar
        /// will receive for the current pass.
        /// </summary>
        private delegate void DelegateType1(int max);
        /// <summary>
        /// Signature for MessageHandler, which sets the bar's current value. The worker passes a
        /// zero-based row counter.
        /// </summary>
        private delegate void DelegateType2(int x);

        /// <summary>
        /// Supplies GetFolderPath, which only Processv3 uses to rebuild folder paths from stored
        /// entry and store IDs.
        /// </summary>
        private AddinModule _addin;

        /// <summary>
        /// One database path per source version. An empty string means that version was not found,
        /// and its radio button stays disabled. The constructor reads Length on each path, so none
        /// of them may be null.
        /// </summary>
        private string _propath3 = string.Empty;
        private string _stdpath3 = string.Empty;
        private string _path4    = string.Empty;
        private string _path5    = string.Empty;
        /// <summary>
        /// Set just before the form hides: false after an import attempt, true when the user chose
        /// the blank-database or built-in-rules button.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// Becomes true only in btnOutlookRules_Click. btnBlank_Click, Processv5 and Processv4 set
        /// it to false, and Processv3 leaves it as it was.
        /// </summary>
        private bool _useoutlookrules;

        /// <summary>
        /// These delegate instances are created in btnUpgrade_Click before the worker starts,
        /// because the worker passes them to Invoke. They are null until the first click.
        /// </summary>
        private DelegateType1 Calibrateprogress;
        private DelegateType2 Updateprogress;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts the import. It is disabled together with btnBlank once clicked, so a second
        /// worker cannot be started from it.
        /// </summary>
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden until the first CalibrateProgress call. Its range is reset for each pass over a
        /// table.
        /// </summary>
        private System.Windows.Forms.ProgressBar progress;
        /// <summary>
        /// The four radio buttons share panel1, so at most one is checked. The checked one picks
        /// the source version and, for version 3, which of the two paths is read.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPro;
        private System.Windows.Forms.RadioButton rbStd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbStdPro4;
        private System.Windows.Forms.RadioButton rbStdPro5;
        private System.Windows.Forms.Button btnOutlookRules;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Builds the controls only. Every path stays empty and no radio button is checked until
        /// the other constructor fills them in.
        /// </summary>
        public DlgUpgrade() {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the add-in and the four candidate paths, then enables and preselects radio
        /// buttons. Example: with only path4 and stdpath3 non-empty, rbStdPro4 and rbStd are
        /// enabled and rbStdPro4 is checked. With all four paths empty, nothing is checked and an
        /// import click falls through to Processv3.
        /// </summary>
        public DlgUpgrade(AddinModule addin, string propath3, string stdpath3, string path4, string path5) : this() {
            _addin = addin;

            _propath3 = propath3;
            _stdpath3 = stdpath3;
            _path4 = path4;
            _path5 = path5;

            // A radio button is enabled only for a non-empty path, so the user cannot pick a
            // version whose database was not supplied.
            this.rbPro.Enabled     = _propath3.Length > 0;
            this.rbStd.Enabled     = _stdpath3.Length > 0;
            this.rbStdPro4.Enabled = _path4.Length > 0;
            this.rbStdPro5.Enabled = _path5.Length > 0;

            // Preference order is version 5, then 4, then Pro 3, then Standard 3. Each branch is
            // reached only when every preferred option is disabled.
            if (this.rbStdPro5.Enabled) {
                this.rbStdPro5.Checked = true;
            } else
            if (this.rbStdPro4.Enabled) {
                this.rbStdPro4.Checked = true;
            } else
            if (this.rbPro.Enabled) {
                this.rbPro.Checked = true;
            } else
            if (this.rbStd.Enabled) {
                this.rbStd.Checked = true;
            }
        }

        /// <summary>
        /// Read after the form hides. False means an import ran to its end, even if it stopped on a
        /// caught error. True means the user declined the import.
        /// </summary>
        public bool Cancelled {
            get { return _cancelled; }
        }

        /// <summary>
        /// True only when the user chose btnOutlookRules instead of importing.
        /// </summary>
        public bool UseOutlookRules {
            get { return _useoutlookrules; }
        }

        /// <summary>
        /// Runs the version-specific import on a new thread so the form keeps repainting and the
        /// progress bar can move while rows are copied.
        /// </summary>
        private void btnUpgrade_Click(object sender, System.EventArgs e) {
            Thread thr = null;

            // The delegates must exist before the thread starts, because the worker passes them to
            // Invoke in its first pass.
            Calibrateprogress = new DelegateType1(CalibrateProgress);
            Updateprogress    = new DelegateType2(MessageHandler);

            // Disabling both buttons stops the user from starting a second import or choosing the
            // blank database partway through.
            this.btnBlank.Enabled = false;
            this.btnUpgrade.Enabled = false;

            // Versions 5 and 4 have dedicated workers. Every other state, including both version 3
            // radio buttons and no selection at all, goes to Processv3, which picks its path from
            // rbPro and rbStd.
            if (rbStdPro5.Checked) {
                thr = new Thread(new ThreadStart(Processv5));
            } else
            if (rbStdPro4.Checked) {
                thr = new Thread(new ThreadStart(Processv4));
            } else {
                thr = new Thread(new ThreadStart(Processv3));
            }

            // The thread is neither joined nor stored. The handler returns at once, and the worker
            // hides the form when it finishes. A new Thread is a foreground thread by default, so
            // the process does not end before it completes.
            thr.Start();
        }

        /// <summary>
        /// Runs on the UI thread via Invoke. Maximum is RowCount - 1 to match the zero-based
        /// counter the worker sends: with 5 rows, values 0 to 4 fill the bar.
        /// </summary>
        private void CalibrateProgress(int max) {
            progress.Minimum = 0;
            progress.Maximum = max;
            // The bar appears only when some pass has rows to process. If every LoadAll returns
            // false, it never shows.
            progress.Visible = true;
        }

        /// <summary>
        /// Runs on the UI thread via Invoke. ProgressBar throws ArgumentOutOfRangeException for a
        /// value outside Minimum..Maximum, which is why every pass resets the counter before
        /// recalibrating.
        /// </summary>
        private void MessageHandler(int val) {
            progress.Value = val;
        }

        /// <summary>
        /// Migrates a version 5 database in six passes. Rules, rule groups, template attachments
        /// and templates are copied first. Then rules and attachments in the current database are
        /// re-pointed at the current group and template keys by matching names. The copies must
        /// finish before the re-pointing passes, because those look up the rows just written.
        /// </summary>
        private void Processv5() {
            // Zero-based count of rows handled in the current pass. It is sent to MessageHandler
            // and reset before each pass.
            int rows = 0;

            // The version 5 file gets its schema upgrade first. If that returns false, the method
            // returns before copying anything and without hiding the form.
            if (Util.UpgradeV5Database(_path5) == false) {
                MessageBox.Show("Cannot apply upgrades to database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any exception from reading, writing or Invoke lands in the catch below. The catch
            // reports it, and the method then still ends the dialog as a finished import.
            try {

                Rules5 rules5 = new Rules5();
                // Every version 5 object in this method is built with this same connection string,
                // pointing at _path5. The current-schema objects get no connection string here.
                rules5.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";

                // The pass runs only when LoadAll returns true. The do-while then handles the
                // first row before MoveNext is first called.
                if (rules5.LoadAll()) {
                    // The range is RowCount - 1 because rows is sent before it is incremented, so
                    // the last row sends RowCount - 1.
                    this.Invoke(Calibrateprogress, new object[] { rules5.RowCount - 1 });

                    // A do-while fits here because LoadAll succeeded, so a current row exists
                    // before the first MoveNext.
                    do {

                        // Rows with RuleType 99 are not copied. In a do-while, continue jumps to
                        // the MoveNext condition, so the loop still advances. Skipped rows do not
                        // increment rows, so the bar stops short of its maximum.
                        if (rules5.RuleType == 99) continue;

                        // Each source row becomes a new row in the current rules table.
                        // RuleGroupID and ReplyTemplateID are copied unchanged here and corrected
                        // later by the re-pointing pass.
                        Rules rules = new Rules();
                        rules.AddNew();

                        // copy records
                        rules.RuleGroupID          = rules5.RuleGroupID;
                        rules.RuleName             = rules5.RuleName;
                        rules.Active               = rules5.Active;
                        rules.RuleType             = rules5.RuleType;
                        rules.ProcessNewerOnly     = rules5.ProcessNewerOnly;
                        rules.SortID               = rules5.SortID;
                        rules.SourceFolderPath     = rules5.SourceFolderPath;
                        rules.SrcEntryID           = rules5.SrcEntryID;
                        rules.SrcStoreID           = rules5.SrcStoreID;
                        rules.FromAddress          = rules5.FromAddress;
                        rules.ToAddress            = rules5.ToAddress;
                        rules.SubjectClause        = rules5.SubjectClause;
                        rules.Subject              = rules5.Subject;
                        rules.MessageClause        = rules5.MessageClause;
                        rules.Message              = rules5.Message;
                        rules.CategoryClause       = rules5.CategoryClause;
                        rules.Category             = rules5.Category;
                        rules.Importance           = rules5.Importance;
                        rules.Status               = rules5.Status;
                        rules.FlagStatus           = rules5.FlagStatus;
                        rules.LastVerb             = rules5.LastVerb;
                        rules.MsgAgeID             = rules5.MsgAgeID;
                        rules.AttachmentStatus     = rules5.AttachmentStatus;
                        rules.MessageSizeEnable    = rules5.MessageSizeEnable;
                        rules.MessageSize          = rules5.MessageSize;
                        rules.StatusActionEnable   = rules5.StatusActionEnable;
                        rules.StatusAction         = rules5.StatusAction;
                        rules.FlagStatusActionEnable  = rules5.FlagStatusActionEnable;
                        rules.FlagStatusAction     = rules5.FlagStatusAction;
                        rules.ImportanceActionEnable  = rules5.ImportanceActionEnable;
                        rules.ImportanceAction     = rules5.ImportanceAction;
                        rules.ModifyCategoryEnable  = rules5.ModifyCategoryEnable;
                        rules.ModifyCategoryType   = rules5.ModifyCategoryType;
                        rules.ModifyCategory       = rules5.ModifyCategory;
                        rules.ModifySubjectEnable  = rules5.ModifySubjectEnable;
                        // ModifySubjectType is folded into ModifySubject as a placeholder. Type 1
                        // puts the text before "<SUBJECT>", so "[Fwd] " becomes "[Fwd] <SUBJECT>".
                        // Type 2 puts it after, so " [done]" becomes "<SUBJECT> [done]". Any other
                        // type copies the text unchanged.
                        if (rules5.ModifySubjectType == 1) {
                            rules.ModifySubject = rules5.ModifySubject + "<SUBJECT>";
                        } else if (rules5.ModifySubjectType == 2) {
                            rules.ModifySubject = "<SUBJECT>" + rules5.ModifySubject;
                        } else {
                            rules.ModifySubject = rules5.ModifySubject;
                        }
                        rules.ForwardEnable        = rules5.ForwardEnable;
                        rules.ForwardAddress       = rules5.ForwardAddress;
                        rules.ReplyActionEnable    = rules5.ReplyActionEnable;
                        rules.ReplyAction          = rules5.ReplyAction;
                        rules.ReplyTemplateID      = rules5.ReplyTemplateID;
                        rules.ExportActionEnable   = rules5.ExportActionEnable;
                        rules.ExportType           = rules5.ExportType;
                        rules.ExportFolder         = rules5.ExportFolder;
                        rules.AttachmentActionEnable  = rules5.AttachmentActionEnable;
                        rules.AttachmentAction     = rules5.AttachmentAction;
                        rules.AttachmentFolder     = rules5.AttachmentFolder;
                        rules.PrintAction          = rules5.PrintAction;
                        rules.CopyAction           = rules5.CopyAction;
                        rules.CopyFolderPath       = rules5.CopyFolderPath;
                        rules.EntryIDCopy          = rules5.EntryIDCopy;
                        rules.StoreIDCopy          = rules5.StoreIDCopy;
                        rules.MoveAction           = rules5.MoveAction;
                        rules.MoveFolderPath       = rules5.MoveFolderPath;
                        rules.EntryIDMove          = rules5.EntryIDMove;
                        rules.StoreIDMove          = rules5.StoreIDMove;
                        rules.AlertAction          = rules5.AlertAction;
                        rules.AlertMessage         = rules5.AlertMessage;
                        rules.SoundAction          = rules5.SoundAction;
                        rules.SoundFile            = rules5.SoundFile;
                        rules.RuleRunMode          = rules5.RuleRunMode;
                        rules.RuleDayMon           = rules5.RuleDayMon;
                        rules.RuleDayTue           = rules5.RuleDayTue;
                        rules.RuleDayWed           = rules5.RuleDayWed;
                        rules.RuleDayThu           = rules5.RuleDayThu;
                        rules.RuleDayFri           = rules5.RuleDayFri;
                        rules.RuleDaySat           = rules5.RuleDaySat;
                        rules.RuleDaySun           = rules5.RuleDaySun;
                        rules.RuleTimeFrom         = rules5.RuleTimeFrom;
                        rules.RuleTimeTo           = rules5.RuleTimeTo;
                        rules.CcAddress            = rules5.CcAddress;
                        rules.HeaderClause         = rules5.HeaderClause;
                        rules.Header               = rules5.Header;
                        rules.DeleteAction         = rules5.DeleteAction;
                        rules.DeleteType           = rules5.DeleteType;
                        rules.AccountID            = rules5.AccountID;
                        rules.AccountName          = rules5.AccountName;
                        rules.MessageTypes         = rules5.MessageTypes;
                        rules.MessageTypeIds       = rules5.MessageTypeIds;
                        rules.CustomAgeDays        = rules5.CustomAgeDays;
                        rules.RunOnceHour          = rules5.RunOnceHour;
                        rules.RunOnceMinute        = rules5.RunOnceMinute;
                        rules.RunOnceMeridian      = rules5.RunOnceMeridian;
                        rules.QuickRun             = rules5.QuickRun;
                        rules.ExceptIfFrom         = rules5.ExceptIfFrom;
                        rules.ExceptIfTo           = rules5.ExceptIfTo;
                        rules.ExceptIfCc           = rules5.ExceptIfCc;
                        rules.ExceptIfSubject      = rules5.ExceptIfSubject;
                        rules.ExceptIfMessage      = rules5.ExceptIfMessage;
                        rules.ExceptIfCategory     = rules5.ExceptIfCategory;
                        rules.ExceptIfHeader       = rules5.ExceptIfHeader;
                        rules.ExceptIfImportance   = rules5.ExceptIfImportance;
                        rules.ExceptIfFlagStatus   = rules5.ExceptIfFlagStatus;
                        rules.ExceptIfFromEnable   = rules5.ExceptIfFromEnable;
                        rules.ExceptIfToEnable     = rules5.ExceptIfToEnable;
                        rules.ExceptIfCcEnable     = rules5.ExceptIfCcEnable;
                        rules.ExceptIfSubjectEnable  = rules5.ExceptIfSubjectEnable;
                        rules.ExceptIfMessageEnable  = rules5.ExceptIfMessageEnable;
                        rules.ExceptIfCategoryEnable  = rules5.ExceptIfCategoryEnable;
                        rules.ExceptIfHeaderEnable  = rules5.ExceptIfHeaderEnable;
                        rules.ExceptIfImportanceEnable  = rules5.ExceptIfImportanceEnable;
                        rules.ExceptIfFlagStatusEnable  = rules5.ExceptIfFlagStatusEnable;
                        rules.SetFlagTo            = rules5.SetFlagTo;
                        rules.FlagDueDateValue     = rules5.FlagDueDateValue;
                        rules.FlagDueDateUnits     = rules5.FlagDueDateUnits;
                        rules.FlagAddReminder      = rules5.FlagAddReminder;
                        rules.FlagReminderTime     = rules5.FlagReminderTime;
                        rules.MoveFolderAutoCreate  = rules5.MoveFolderAutoCreate;
                        rules.MoveFolderCreateMode  = rules5.MoveFolderCreateMode;
                        rules.CopyFolderAutoCreate  = rules5.CopyFolderAutoCreate;
                        rules.CopyFolderCreateMode  = rules5.CopyFolderCreateMode;
                        rules.SentOnBehalf         = rules5.SentOnBehalf;
                        rules.AlertType            = rules5.AlertType;
                        rules.ExceptIfInAddressbook  = rules5.ExceptIfInAddressbook;
                        rules.ExceptIfNotInAddressbook  = rules5.ExceptIfNotInAddressbook;
                        rules.ExceptIfInSafeSenders  = rules5.ExceptIfInSafeSenders;
                        rules.ExceptIfNotInSafeSenders  = rules5.ExceptIfNotInSafeSenders;
                        rules.ExceptIfDomainInSafeSenders  = rules5.ExceptIfDomainInSafeSenders;
                        rules.ExceptIfDomainNotInSafeSenders  = rules5.ExceptIfDomainNotInSafeSenders;
                        rules.ExceptIfInBlockedSenders  = rules5.ExceptIfInBlockedSenders;
                        rules.ExceptIfNotInBlockedSenders  = rules5.ExceptIfNotInBlockedSenders;
                        rules.ExceptIfDomainInBlockedSenders  = rules5.ExceptIfDomainInBlockedSenders;
                        rules.ExceptIfDomainNotInBlockedSenders  = rules5.ExceptIfDomainNotInBlockedSenders;
                        rules.RecurseSubFolders    = rules5.RecurseSubFolders;
                        rules.RunProgramEnable     = rules5.RunProgramEnable;
                        rules.RunProgramName       = rules5.RunProgramName;
                        rules.RunProgramArgs       = rules5.RunProgramArgs;
                        rules.RunProgramAddAddresses  = rules5.RunProgramAddAddresses;
                        rules.RunProgramEmailSep   = rules5.RunProgramEmailSep;
                        rules.ReplyTemplateID      = rules5.ReplyTemplateID;
                        rules.ForwardTemplateID    = rules5.ForwardTemplateID;
                        rules.ComposeTemplateID    = rules5.ComposeTemplateID;
                        rules.SendMessageEnable    = rules5.SendMessageEnable;
                        rules.SendMessageTo        = rules5.SendMessageTo;
                        rules.SendMessageCc        = rules5.SendMessageCc;
                        rules.SendMessageBcc       = rules5.SendMessageBcc;
                        rules.PrintAttachments     = rules5.PrintAttachments;
                        rules.PrintAttachmentScope  = rules5.PrintAttachmentScope;
                        rules.PrintAttachmentExt   = rules5.PrintAttachmentExt;
                        rules.PrintAttachmentSpecific  = rules5.PrintAttachmentSpecific;
                        rules.PrintNoMessageBody   = false; // new field in pro
                        rules.StopProcessingAction  = rules5.StopProcessingAction;
                        rules.PropertyMatchType    = rules5.PropertyMatchType;
                        rules.DupSenderName        = rules5.DupSenderName;
                        rules.DupSendTime          = rules5.DupSendTime;
                        rules.DupReceiveTime       = rules5.DupReceiveTime;
                        rules.DupSubject           = rules5.DupSubject;
                        rules.DupMessageBody       = rules5.DupMessageBody;
                        rules.DupRecipients        = rules5.DupRecipients;
                        rules.DupMessageID         = rules5.DupMessageID;
                        rules.DupAttachments       = rules5.DupAttachments;
                        rules.FromDate             = rules5.FromDate;
                        rules.ToDate               = rules5.ToDate;
                        // Writes the new rule. Its RuleID is read right after this call for the
                        // counter row.
                        rules.Save();

                        // Every copied rule gets a companion RuleCounters row keyed by the RuleID
                        // just saved. Only RuleID is assigned here.
                        RuleCounters counters = new RuleCounters();
                        counters.AddNew();
                        counters.RuleID = rules.RuleID;
                        counters.Save();

                        // Sends the counter, then increments it, so the first row sends 0. Invoke
                        // waits until the UI thread has applied the value.
                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rules5.MoveNext());
                }

                // The reset is required because the next pass recalibrates to its own row count. A
                // leftover counter would exceed the new Maximum and throw inside Invoke.
                rows = 0;

                // copy rule groups, modified for v5
                RuleGroup5 rulegroup5 = new RuleGroup5();
                // Rule groups are copied with their version 5 RuleGroupID and name set explicitly.
                // Names are what the re-pointing pass matches on.
                rulegroup5.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";

                if (rulegroup5.LoadAll()) {
                    this.Invoke(Calibrateprogress, new object[] { rulegroup5.RowCount - 1 });

                    do {

                        RuleGroup rulegroup = new RuleGroup();
                        rulegroup.AddNew();

                        rulegroup.RuleGroupID     = rulegroup5.RuleGroupID;
                        rulegroup.RuleGroupName   = rulegroup5.RuleGroupName;
                        rulegroup.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rulegroup5.MoveNext());
                }

                rows = 0;

                // copy attachments
                TmplAttachments5 attachments5 = new TmplAttachments5();
                // Attachments keep their old AttachmentID, TemplateID and FilePath here.
                // TemplateID is remapped in the final pass.
                attachments5.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";

                if (attachments5.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { attachments5.RowCount - 1 });

                    do {

                        TmplAttachments attachments = new TmplAttachments();
                        attachments.AddNew();

                        attachments.AttachmentID  = attachments5.AttachmentID;
                        attachments.TemplateID    = attachments5.TemplateID;
                        attachments.FilePath      = attachments5.FilePath;
                        attachments.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (attachments5.MoveNext());
                }

                rows = 0;

                // copy replies
                Templates5 templates5 = new Templates5();
                // Templates keep their TemplateID, name, both bodies and OmitOriginal.
                // TemplateName is the value the later passes match on.
                templates5.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";

                if (templates5.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { templates5.RowCount - 1 });

                    do {

                        Templates templates = new Templates();
                        templates.AddNew();

                        templates.TemplateID = templates5.TemplateID;
                        templates.TemplateName = templates5.TemplateName;
                        templates.HtmlBody = templates5.HtmlBody;
                        templates.TextBody = templates5.TextBody;
                        templates.OmitOriginal = templates5.OmitOriginal;
                        templates.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (templates5.MoveNext());
                }

                rows = 0;

                // fix rules for new foreign keys
                Rules rules2 = new Rules();

                // Reloads every row now in the current rules table and rewrites its group and
                // template keys. Each lookup goes from the old key, to the old row found by
                // primary key in the version 5 file, to its name, and then to the current row with
                // that same name.
                if (rules2.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { rules2.RowCount - 1 });

                    do {

                        // RuleType 99 rows are skipped, as in the copy pass, and keep their copied
                        // keys.
                        if (rules2.RuleType == 99) continue;

                        // A new version 5 object per rule keeps this lookup apart from rules2,
                        // whose current row drives the loop.
                        RuleGroup5 rulegroup2 = new RuleGroup5();
                        rulegroup2.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";
                        // Finds the rule's old group in the version 5 file, using the RuleGroupID
                        // copied unchanged in the first pass.
                        rulegroup2.LoadByPrimaryKey(rules2.RuleGroupID);
                        // When the old group is not found, continue skips the rest of this
                        // iteration. That includes the template step and the progress update, so
                        // both keys stay as copied.
                        if (rulegroup2 == null || rulegroup2.RowCount == 0) continue;

                        // find corresponding rule group just under this name
                        RuleGroup rulegroup3 = new RuleGroup();
                        // Matches on RuleGroupName with Equal. When several current groups share a
                        // name, the rule takes whichever match is current after Query.Load.
                        rulegroup3.Where.RuleGroupName.Value = rulegroup2.RuleGroupName;
                        rulegroup3.Where.RuleGroupName.Operator = WhereParameter.Operand.Equal;
                        // Runs the WHERE built from the two lines above against the current
                        // database.
                        rulegroup3.Query.Load();

                        // set the foreign key
                        if (rulegroup3 != null && rulegroup3.RowCount > 0) {
                            // When no current group has that name, the rule keeps its copied key.
                            rules2.RuleGroupID = rulegroup3.RuleGroupID;
                            // Saving here writes the group change before the template step may
                            // change the same row and save it again.
                            rules2.Save();
                        }

                        // A ReplyTemplateID of 0 or below means no template and is left alone.
                        if (rules2.ReplyTemplateID > 0) {

                            // get reply this rule refers to
                            Templates5 reply2 = new Templates5();
                            reply2.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";
                            // The template key is resolved the same way: old key to old row in the
                            // version 5 file, then TemplateName to the current row.
                            reply2.LoadByPrimaryKey(rules2.ReplyTemplateID);

                            // is it apparently a reply?
                            if (reply2.RowCount > 0) {

                                // yes, find the corresponding reply just under this name
                                Templates reply3 = new Templates();
                                reply3.Where.TemplateName.Value = reply2.TemplateName;
                                reply3.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
                                reply3.Query.Load();

                                // set the foreign key
                                if (reply3.RowCount > 0) {
                                    // The key is rewritten only when a current template with that
                                    // name exists. Otherwise the copied value stays.
                                    rules2.ReplyTemplateID = reply3.TemplateID;
                                    rules2.Save();
                                }

                            } else {

                                // no, set the reply id of the rule to blank
                                rules2.ReplyTemplateID = 0;
                                // A key with no matching row in the old file is cleared to 0 and
                                // saved.
                                rules2.Save();

                            }
                        }

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rules2.MoveNext());
                }

                rows = 0;

                // fix attachments for new foreign keys
                TmplAttachments attachments2 = new TmplAttachments();

                // Re-points every attachment in the current table. Its TemplateID still holds the
                // version 5 key, which is resolved to a name in the old file and then to the
                // current template with that name.
                if (attachments2.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { attachments2.RowCount - 1 });

                    do {

                        // find out which reply this attachment is atached to
                        Templates5 reply2 = new Templates5();
                        reply2.ConnectionString = "Data Source=" + _path5 + ";New=False;Compress=True;Synchronous=Off";
                        // attachments2.TemplateID is still the version 5 key copied in the
                        // attachment pass.
                        reply2.LoadByPrimaryKey(attachments2.TemplateID);

                        // Attachments whose old template is missing keep their TemplateID but
                        // still advance the progress counter.
                        if (reply2.RowCount > 0) {

                            // find the corresponding reply just under this name
                            Templates reply3 = new Templates();
                            reply3.Where.TemplateName.Value = reply2.TemplateName;
                            reply3.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
                            reply3.Query.Load();

                            // set the foreign key
                            if (reply3.RowCount > 0) {
                                attachments2.TemplateID = reply3.TemplateID;
                                // Writes the changed current row. The loop then moves on through
                                // MoveNext.
                                attachments2.Save();
                            }
                        }

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (attachments2.MoveNext());
                }

            } catch (Exception ex) {
                // Shown from the worker thread. After it is dismissed, the method still records a
                // finished import and hides the form, so a partial import also reports Cancelled
                // as false.
                MessageBox.Show("An error has occurred importing rules: " + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The flags are written before the hide is invoked, so code that reacts to the form
            // hiding sees their final values.
            _useoutlookrules = false;
            _cancelled = false;
            // The hide must run on the UI thread, hence Invoke with an anonymous MethodInvoker.
            this.Invoke(new MethodInvoker(delegate { this.Visible = false; }));
        }

        /// <summary>
        /// Migrates a version 3 database, Pro or Standard. Only the rules table is copied, and
        /// every rule is placed in group 1. Source, copy and move folder paths are rebuilt through
        /// the add-in from the stored entry and store IDs. No groups, templates or attachments are
        /// copied, and no re-pointing pass runs.
        /// </summary>
        private void Processv3() {
            int rows = 0;

            string path = string.Empty;

            // The path follows the radio choice. If neither version 3 radio button is checked, it
            // stays empty and is passed on as it is.
            if (rbPro.Checked) {
                path = _propath3;
            } else if (rbStd.Checked) {
                path = _stdpath3;
            }

            // The chosen file gets its schema upgrade first. If that fails, the method returns
            // without copying or hiding the form.
            if (Util.UpgradeV3Database(path) == false) {
                MessageBox.Show("Cannot apply upgrades to database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try {

                Rules3 rules3 = new Rules3();

                // Repeats the radio choice to build the connection string. It has to agree with
                // path above so that the upgraded file is the one read.
                if (rbPro.Checked) {
                    rules3.ConnectionString = "Data Source=" + _propath3 + ";New=False;Compress=True;Synchronous=Off";
                } else if (rbStd.Checked) {
                    rules3.ConnectionString = "Data Source=" + _stdpath3 + ";New=False;Compress=True;Synchronous=Off";
                }
     
                if (rules3.LoadAll()) {
                    this.Invoke(Calibrateprogress, new object[] { rules3.RowCount - 1 });

                    do {

                        // Version 3 skips RuleType 9 rather than 99. Skipped rows still advance
                        // through MoveNext.
                        if (rules3.RuleType == 9) continue;

                        // Each copied rule is assigned RuleGroupID 1, since no groups are brought
                        // over from version 3.
                        Rules rules = new Rules();
                        rules.AddNew();

                        // copy records
                        rules.RuleGroupID = 1;
                        rules.RuleName = rules3.RuleName;
                        rules.Active = rules3.Active;
                        rules.RuleType = rules3.RuleType;
                        rules.SortID = rules3.SortID;
                        rules.SrcEntryID = rules3.SrcEntryID;
                        rules.SrcStoreID = rules3.SrcStoreID;
                        // Folder paths come from GetFolderPath on the add-in rather than from the
                        // old row. SrcEntryID and SrcStoreID must therefore be assigned before
                        // this line.
                        rules.SourceFolderPath = _addin.GetFolderPath(rules.SrcEntryID, rules.SrcStoreID);
                        rules.FromAddress = rules3.FromAddress;
                        rules.ToAddress = rules3.ToAddress;
                        rules.SubjectClause = rules3.SubjectClause;
                        rules.Subject = rules3.Subject;
                        rules.MessageClause = rules3.MessageClause;
                        rules.Message = rules3.Message;
                        rules.CategoryClause = rules3.CategoryClause;
                        rules.Category = rules3.Category;
                        rules.Importance = rules3.Importance;
                        rules.Status = rules3.Status;
                        rules.FlagStatus = rules3.FlagStatus;
                        rules.LastVerb = rules3.LastVerb;
                        rules.MsgAgeID = rules3.MsgAgeID;
                        rules.AttachmentStatus = rules3.AttachmentStatus;
                        rules.MessageSizeEnable = rules3.MessageSizeEnable;
                        rules.MessageSize = rules3.MessageSize;
                        rules.StatusActionEnable = rules3.StatusActionEnable;
                        rules.StatusAction = rules3.StatusAction;
                        rules.FlagStatusActionEnable = rules3.FlagStatusActionEnable;
                        rules.FlagStatusAction = rules3.FlagStatusAction;
                        rules.ImportanceActionEnable = rules3.ImportanceActionEnable;
                        rules.ImportanceAction = rules3.ImportanceAction;
                        rules.ModifyCategoryEnable = rules3.ModifyCategoryEnable;
                        rules.ModifyCategoryType = rules3.ModifyCategoryType;
                        rules.ModifyCategory = rules3.ModifyCategory;
                        rules.ModifySubjectEnable = rules3.ModifySubjectEnable;
                        // Types 1 and 2 map as in Processv5. Type 3 copies the text unchanged, and
                        // any other type leaves ModifySubject unassigned on the new row.
                        if (rules3.ModifySubjectType == 1) {
                            rules.ModifySubject = rules3.ModifySubject + "<SUBJECT>";
                        } else if (rules3.ModifySubjectType == 2) {
                            rules.ModifySubject = "<SUBJECT>" + rules3.ModifySubject;
                        } else if (rules3.ModifySubjectType == 3) {
                            rules.ModifySubject = rules3.ModifySubject;
                        }
                        rules.ForwardEnable = rules3.ForwardEnable;
                        rules.ForwardAddress = rules3.ForwardAddress;
                        rules.ReplyActionEnable = rules3.ReplyActionEnable;
                        rules.ReplyAction = rules3.ReplyAction;
                        // The old reply key is copied into ReplyID as it stands. No pass in this
                        // method maps it to a current template.
                        rules.ReplyID = rules3.ReplyID;
                        rules.ExportActionEnable = rules3.ExportActionEnable;
                        rules.ExportType = rules3.ExportType;
                        rules.ExportFolder = rules3.ExportFolder;
                        rules.AttachmentActionEnable = rules3.AttachmentActionEnable;
                        rules.AttachmentAction = rules3.AttachmentAction;
                        rules.AttachmentFolder = rules3.AttachmentFolder;
                        rules.PrintAction = rules3.PrintAction;
                        rules.CopyAction = rules3.CopyAction;
                        rules.EntryIDCopy = rules3.EntryIDCopy;
                        rules.StoreIDCopy = rules3.StoreIDCopy;
                        // Copy and move paths are derived the same way, each after its own entry
                        // and store IDs are set.
                        rules.CopyFolderPath = _addin.GetFolderPath(rules.EntryIDCopy, rules.StoreIDCopy);
                        rules.MoveAction = rules3.MoveAction;
                        rules.EntryIDMove = rules3.EntryIDMove;
                        rules.StoreIDMove = rules3.StoreIDMove;
                        rules.MoveFolderPath = _addin.GetFolderPath(rules.EntryIDMove, rules.StoreIDMove);
                        rules.AlertAction = rules3.AlertAction;
                        rules.AlertMessage = rules3.AlertMessage;
                        rules.SoundAction = rules3.SoundAction;
                        rules.SoundFile = rules3.SoundFile;
                        rules.RuleRunMode = rules3.RuleRunMode;
                        rules.RuleDayMon = rules3.RuleDayMon;
                        rules.RuleDayTue = rules3.RuleDayTue;
                        rules.RuleDayWed = rules3.RuleDayWed;
                        rules.RuleDayThu = rules3.RuleDayThu;
                        rules.RuleDayFri = rules3.RuleDayFri;
                        rules.RuleDaySat = rules3.RuleDaySat;
                        rules.RuleDaySun = rules3.RuleDaySun;
                        rules.RuleTimeFrom = rules3.RuleTimeFrom;
                        rules.RuleTimeTo = rules3.RuleTimeTo;
                        rules.CcAddress = rules3.CcAddress;
                        rules.HeaderClause = rules3.HeaderClause;
                        rules.Header = rules3.Header;
                        rules.DeleteAction = rules3.DeleteAction;
                        rules.DeleteType = rules3.DeleteType;
                        rules.Save();

                        // As in the other paths, each copied rule gets a RuleCounters row keyed by
                        // its new RuleID.
                        RuleCounters counters = new RuleCounters();
                        counters.AddNew();
                        counters.RuleID = rules.RuleID;
                        counters.Save();

                        // Progress is sent once per copied rule. Skipped RuleType 9 rows send
                        // nothing.
                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rules3.MoveNext());
                }


            } catch (Exception ex) {
                // Same handling as in Processv5: the error is reported, and the method still ends
                // as a finished import.
                MessageBox.Show("An error has occurred importing rules: " + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // _useoutlookrules is not written here, so it keeps its earlier value.
            _cancelled = false;
            this.Invoke(new MethodInvoker(delegate { this.Visible = false; }));
        }

        /// <summary>
        /// Migrates a version 4 database with the same six passes as Processv5, renaming fields
        /// along the way. Rule ReplyID becomes ReplyTemplateID, attachment ReplyID becomes
        /// TemplateID, and reply ReplyId and ReplyName become template TemplateID and TemplateName.
        /// The rule fields that Processv5 copies after AlertType are not assigned here, and
        /// ProcessNewerOnly is set to false.
        /// </summary>
        private void Processv4() {
            int rows = 0;

            // The version 4 file gets its schema upgrade first. If that fails, the method returns
            // before any copy.
            if (Util.UpgradeV4Database(_path4) == false) {
                MessageBox.Show("Cannot apply upgrades to database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try {

                // Every version 4 object in this method reads _path4 through this same connection
                // string.
                Rules4 rulesv4 = new Rules4();
                rulesv4.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";

                if (rulesv4.LoadAll()) {
                    // The range is RowCount - 1, matching the zero-based counter sent below.
                    this.Invoke(Calibrateprogress, new object[] { rulesv4.RowCount - 1 });

                    do {

                        // The copy pass skips RuleType 9, while the re-pointing pass further down
                        // filters on RuleType 99.
                        if (rulesv4.RuleType == 9) continue;

                        // Group and reply keys are copied from version 4 unchanged and corrected
                        // in the re-pointing pass.
                        Rules rules = new Rules();
                        rules.AddNew();

                        // copy records
                        rules.RuleGroupID          = rulesv4.RuleGroupID;
                        rules.RuleName             = rulesv4.RuleName;
                        rules.Active               = rulesv4.Active;
                        rules.RuleType             = rulesv4.RuleType;
                        rules.ProcessNewerOnly     = false; // new field in v5+
                        rules.SortID               = rulesv4.SortID;
                        rules.SourceFolderPath     = rulesv4.SourceFolderPath;
                        rules.SrcEntryID           = rulesv4.SrcEntryID;
                        rules.SrcStoreID           = rulesv4.SrcStoreID;
                        rules.FromAddress          = rulesv4.FromAddress;
                        rules.ToAddress            = rulesv4.ToAddress;
                        rules.SubjectClause        = rulesv4.SubjectClause;
                        rules.Subject              = rulesv4.Subject;
                        rules.MessageClause        = rulesv4.MessageClause;
                        rules.Message              = rulesv4.Message;
                        rules.CategoryClause       = rulesv4.CategoryClause;
                        rules.Category             = rulesv4.Category;
                        rules.Importance           = rulesv4.Importance;
                        rules.Status               = rulesv4.Status;
                        rules.FlagStatus           = rulesv4.FlagStatus;
                        rules.LastVerb             = rulesv4.LastVerb;
                        rules.MsgAgeID             = rulesv4.MsgAgeID;
                        rules.AttachmentStatus     = rulesv4.AttachmentStatus;
                        rules.MessageSizeEnable    = rulesv4.MessageSizeEnable;
                        rules.MessageSize          = rulesv4.MessageSize;
                        rules.StatusActionEnable   = rulesv4.StatusActionEnable;
                        rules.StatusAction         = rulesv4.StatusAction;
                        rules.FlagStatusActionEnable  = rulesv4.FlagStatusActionEnable;
                        rules.FlagStatusAction     = rulesv4.FlagStatusAction;
                        rules.ImportanceActionEnable  = rulesv4.ImportanceActionEnable;
                        rules.ImportanceAction     = rulesv4.ImportanceAction;
                        rules.ModifyCategoryEnable  = rulesv4.ModifyCategoryEnable;
                        rules.ModifyCategoryType   = rulesv4.ModifyCategoryType;
                        rules.ModifyCategory       = rulesv4.ModifyCategory;
                        rules.ModifySubjectEnable  = rulesv4.ModifySubjectEnable;
                        // The subject mapping matches Processv3. Type 1 gives the text then the
                        // placeholder, type 2 the placeholder then the text, and type 3 the text
                        // alone. Other types leave ModifySubject unassigned.
                        if (rulesv4.ModifySubjectType == 1) {
                            rules.ModifySubject = rulesv4.ModifySubject + "<SUBJECT>";
                        } else if (rulesv4.ModifySubjectType == 2) {
                            rules.ModifySubject = "<SUBJECT>" + rulesv4.ModifySubject;
                        } else if (rulesv4.ModifySubjectType == 3) {
                            rules.ModifySubject = rulesv4.ModifySubject;
                        }
                        rules.ForwardEnable        = rulesv4.ForwardEnable;
                        rules.ForwardAddress       = rulesv4.ForwardAddress;
                        rules.ReplyActionEnable    = rulesv4.ReplyActionEnable;
                        rules.ReplyAction          = rulesv4.ReplyAction;
                        // Version 4 ReplyID feeds ReplyTemplateID, which the re-pointing pass
                        // later resolves through the version 4 replies table.
                        rules.ReplyTemplateID      = rulesv4.ReplyID;
                        rules.ExportActionEnable   = rulesv4.ExportActionEnable;
                        rules.ExportType           = rulesv4.ExportType;
                        rules.ExportFolder         = rulesv4.ExportFolder;
                        rules.AttachmentActionEnable  = rulesv4.AttachmentActionEnable;
                        rules.AttachmentAction     = rulesv4.AttachmentAction;
                        rules.AttachmentFolder     = rulesv4.AttachmentFolder;
                        rules.PrintAction          = rulesv4.PrintAction;
                        rules.CopyAction           = rulesv4.CopyAction;
                        rules.CopyFolderPath       = rulesv4.CopyFolderPath;
                        rules.EntryIDCopy          = rulesv4.EntryIDCopy;
                        rules.StoreIDCopy          = rulesv4.StoreIDCopy;
                        rules.MoveAction           = rulesv4.MoveAction;
                        rules.MoveFolderPath       = rulesv4.MoveFolderPath;
                        rules.EntryIDMove          = rulesv4.EntryIDMove;
                        rules.StoreIDMove          = rulesv4.StoreIDMove;
                        rules.AlertAction          = rulesv4.AlertAction;
                        rules.AlertMessage         = rulesv4.AlertMessage;
                        rules.SoundAction          = rulesv4.SoundAction;
                        rules.SoundFile            = rulesv4.SoundFile;
                        rules.RuleRunMode          = rulesv4.RuleRunMode;
                        rules.RuleDayMon           = rulesv4.RuleDayMon;
                        rules.RuleDayTue           = rulesv4.RuleDayTue;
                        rules.RuleDayWed           = rulesv4.RuleDayWed;
                        rules.RuleDayThu           = rulesv4.RuleDayThu;
                        rules.RuleDayFri           = rulesv4.RuleDayFri;
                        rules.RuleDaySat           = rulesv4.RuleDaySat;
                        rules.RuleDaySun           = rulesv4.RuleDaySun;
                        rules.RuleTimeFrom         = rulesv4.RuleTimeFrom;
                        rules.RuleTimeTo           = rulesv4.RuleTimeTo;
                        rules.CcAddress            = rulesv4.CcAddress;
                        rules.HeaderClause         = rulesv4.HeaderClause;
                        rules.Header               = rulesv4.Header;
                        rules.DeleteAction         = rulesv4.DeleteAction;
                        rules.DeleteType           = rulesv4.DeleteType;
                        rules.AccountID            = rulesv4.AccountID;
                        rules.AccountName          = rulesv4.AccountName;
                        rules.MessageTypes         = rulesv4.MessageTypes;
                        rules.MessageTypeIds       = rulesv4.MessageTypeIds;
                        rules.CustomAgeDays        = rulesv4.CustomAgeDays;
                        rules.RunOnceHour          = rulesv4.RunOnceHour;
                        rules.RunOnceMinute        = rulesv4.RunOnceMinute;
                        rules.RunOnceMeridian      = rulesv4.RunOnceMeridian;
                        rules.QuickRun             = rulesv4.QuickRun;
                        rules.ExceptIfFrom         = rulesv4.ExceptIfFrom;
                        rules.ExceptIfTo           = rulesv4.ExceptIfTo;
                        rules.ExceptIfCc           = rulesv4.ExceptIfCc;
                        rules.ExceptIfSubject      = rulesv4.ExceptIfSubject;
                        rules.ExceptIfMessage      = rulesv4.ExceptIfMessage;
                        rules.ExceptIfCategory     = rulesv4.ExceptIfCategory;
                        rules.ExceptIfHeader       = rulesv4.ExceptIfHeader;
                        rules.ExceptIfImportance   = rulesv4.ExceptIfImportance;
                        rules.ExceptIfFlagStatus   = rulesv4.ExceptIfFlagStatus;
                        rules.ExceptIfFromEnable   = rulesv4.ExceptIfFromEnable;
                        rules.ExceptIfToEnable     = rulesv4.ExceptIfToEnable;
                        rules.ExceptIfCcEnable     = rulesv4.ExceptIfCcEnable;
                        rules.ExceptIfSubjectEnable  = rulesv4.ExceptIfSubjectEnable;
                        rules.ExceptIfMessageEnable  = rulesv4.ExceptIfMessageEnable;
                        rules.ExceptIfCategoryEnable  = rulesv4.ExceptIfCategoryEnable;
                        rules.ExceptIfHeaderEnable  = rulesv4.ExceptIfHeaderEnable;
                        rules.ExceptIfImportanceEnable  = rulesv4.ExceptIfImportanceEnable;
                        rules.ExceptIfFlagStatusEnable  = rulesv4.ExceptIfFlagStatusEnable;
                        rules.SetFlagTo            = rulesv4.SetFlagTo;
                        rules.FlagDueDateValue     = rulesv4.FlagDueDateValue;
                        rules.FlagDueDateUnits     = rulesv4.FlagDueDateUnits;
                        rules.FlagAddReminder      = rulesv4.FlagAddReminder;
                        rules.FlagReminderTime     = rulesv4.FlagReminderTime;
                        rules.MoveFolderAutoCreate  = rulesv4.MoveFolderAutoCreate;
                        rules.MoveFolderCreateMode  = rulesv4.MoveFolderCreateMode;
                        rules.CopyFolderAutoCreate  = rulesv4.CopyFolderAutoCreate;
                        rules.CopyFolderCreateMode  = rulesv4.CopyFolderCreateMode;
                        rules.SentOnBehalf         = rulesv4.SentOnBehalf;
                        rules.AlertType            = rulesv4.AlertType;
                        rules.Save();

                        // Each copied rule gets its RuleCounters row, keyed by the RuleID just
                        // saved.
                        RuleCounters counters = new RuleCounters();
                        counters.AddNew();
                        counters.RuleID = rules.RuleID;
                        counters.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rulesv4.MoveNext());
                }

                // Reset before the next pass recalibrates, so the counter stays within the new
                // range.
                rows = 0;

                // copy rule groups
                RuleGroup4 rgv4 = new RuleGroup4();
                // Rule groups keep their version 4 IDs and names.
                rgv4.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";

                if (rgv4.LoadAll()) {
                    this.Invoke(Calibrateprogress, new object[] { rgv4.RowCount - 1 });

                    do {

                        RuleGroup rg = new RuleGroup();
                        rg.AddNew();

                        rg.RuleGroupID = rgv4.RuleGroupID;
                        rg.RuleGroupName = rgv4.RuleGroupName;
                        rg.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rgv4.MoveNext());
                }

                rows = 0;

                // copy attachments
                Attachments4 attachmentsv4 = new Attachments4();
                attachmentsv4.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";

                if (attachmentsv4.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { attachmentsv4.RowCount - 1 });

                    do {

                        TmplAttachments attachments = new TmplAttachments();
                        attachments.AddNew();

                        attachments.AttachmentID  = attachmentsv4.AttachmentID;
                        // A version 4 attachment points at a reply through ReplyID. That value is
                        // stored as TemplateID and remapped in the final pass.
                        attachments.TemplateID    = attachmentsv4.ReplyID;
                        attachments.FilePath      = attachmentsv4.FilePath;
                        attachments.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (attachmentsv4.MoveNext());
                }

                rows = 0;

                // copy replies
                Replies4 repliesv4 = new Replies4();
                repliesv4.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";

                if (repliesv4.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { repliesv4.RowCount - 1 });

                    do {

                        Templates templates = new Templates();
                        templates.AddNew();

                        templates.TemplateID = repliesv4.ReplyId;
                        // Replies become templates, and ReplyName becomes TemplateName, the value
                        // the later passes match on.
                        templates.TemplateName = repliesv4.ReplyName;
                        templates.HtmlBody = repliesv4.HtmlBody;
                        templates.TextBody = repliesv4.TextBody;
                        templates.OmitOriginal = repliesv4.OmitOriginal;
                        templates.Save();

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (repliesv4.MoveNext());
                }

                rows = 0;

                // fix rules for new foreign keys
                Rules rulesv41 = new Rules();

                // Walks the current rules table. Each rule's group is resolved through the version
                // 4 groups table, and each positive ReplyTemplateID through the version 4 replies
                // table, matching by name as in Processv5.
                if (rulesv41.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { rulesv41.RowCount - 1 });

                    do {

                        // RuleType 99 rows keep their copied keys.
                        if (rulesv41.RuleType == 99) continue;

                        // Finds the old group by the RuleGroupID copied unchanged in the first
                        // pass.
                        RuleGroup4 rulegroupv41 = new RuleGroup4();
                        rulegroupv41.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";
                        rulegroupv41.LoadByPrimaryKey(rulesv41.RuleGroupID);
                        // When there is no old group, continue skips the template step and the
                        // progress update for this rule.
                        if (rulegroupv41.RowCount == 0) continue;

                        // find corresponding rule group just under this name
                        RuleGroup rulegroup = new RuleGroup();
                        rulegroup.Where.RuleGroupName.Value = rulegroupv41.RuleGroupName;
                        rulegroup.Where.RuleGroupName.Operator = WhereParameter.Operand.Equal;
                        // Loads the current groups whose name equals the old group's name. With
                        // duplicates, whichever match is current is used.
                        rulegroup.Query.Load();

                        // set the foreign key
                        if (rulegroup.RowCount > 0) {
                            rulesv41.RuleGroupID = rulegroup.RuleGroupID;
                            rulesv41.Save();
                        }

                        // Only positive template keys are resolved. 0 means no template.
                        if (rulesv41.ReplyTemplateID > 0) {

                            // get reply this rule refers to
                            Replies4 replyv41 = new Replies4();
                            replyv41.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";
                            // Finds the old reply in the version 4 file by the copied key.
                            replyv41.LoadByPrimaryKey(rulesv41.ReplyTemplateID);

                            // is it apparently a reply?
                            if (replyv41.RowCount > 0) {

                                // yes, find the corresponding reply just under this name
                                Templates repl = new Templates();
                                // ReplyName in version 4 corresponds to TemplateName in the
                                // current schema, so it is the match key.
                                repl.Where.TemplateName.Value = replyv41.ReplyName;
                                repl.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
                                repl.Query.Load();

                                // set the foreign key
                                if (repl.RowCount > 0) {
                                    // The key is rewritten only when a current template with that
                                    // name exists.
                                    rulesv41.ReplyTemplateID = repl.TemplateID;
                                    rulesv41.Save();
                                }

                            } else {

                                // no, set the reply id of the rule to blank
                                rulesv41.ReplyTemplateID = 0;
                                // An old key with no reply row in the version 4 file is cleared to
                                // 0.
                                rulesv41.Save();

                            }
                        }

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (rulesv41.MoveNext());
                }

                rows = 0;

                // fix attachments for new foreign keys
                TmplAttachments attachments1 = new TmplAttachments();

                // Resolves each attachment's TemplateID, still the version 4 ReplyID, through the
                // version 4 replies table to the current template with the same name.
                if (attachments1.LoadAll()) {

                    this.Invoke(Calibrateprogress, new object[] { attachments1.RowCount - 1 });

                    do {

                        // find out which reply this attachment is atached to
                        Replies4 reply1 = new Replies4();
                        reply1.ConnectionString = "Data Source=" + this._path4 + ";New=False;Compress=True;Synchronous=Off";
                        reply1.LoadByPrimaryKey(attachments1.TemplateID);
                        // Attachments with no matching old reply keep their TemplateID and skip
                        // the progress update.
                        if (reply1.RowCount == 0) continue;

                        // find the corresponding reply just under this name
                        Templates reply0 = new Templates();
                        reply0.Where.TemplateName.Value = reply1.ReplyName;
                        reply0.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
                        reply0.Query.Load();

                        // set the foreign key
                        if (reply0.RowCount > 0) {
                            // Only a name match rewrites and saves the attachment.
                            attachments1.TemplateID = reply0.TemplateID;
                            attachments1.Save();
                        }

                        this.Invoke(Updateprogress, new object[] { rows++ });

                    } while (attachments1.MoveNext());
                }

            } catch (Exception ex) {
                // Same handling as the other paths: report the error, then end as a finished
                // import.
                MessageBox.Show("An error has occurred importing rules: " + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Same final state as Processv5: both flags false, then the form is hidden on the UI
            // thread.
            _useoutlookrules = false;
            _cancelled = false;
            this.Invoke(new MethodInvoker(delegate { this.Visible = false; }));
        }

        /// <summary>
        /// Declines the import: Cancelled becomes true and UseOutlookRules false. This runs on the
        /// UI thread as a click handler, so the form can hide directly without Invoke.
        /// </summary>
        private void btnBlank_Click(object sender, System.EventArgs e) {
            _useoutlookrules = false;
            _cancelled = true;
            this.Visible = false;
        }

        /// <summary>
        /// Declines the import in favour of the built-in rules: Cancelled and UseOutlookRules both
        /// become true before the form hides.
        /// </summary>
        private void btnOutlookRules_Click(object sender, System.EventArgs e) {
            _useoutlookrules = true;
            _cancelled = true;
            this.Visible = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Designer pattern: components are disposed only on an explicit Dispose call, not from
            // a finalizer. The base form then releases its own controls.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-built layout. panel1 holds the four version radio buttons so they act as one
        /// group, and the progress bar starts hidden below them. The three bottom buttons are wired
        /// to btnUpgrade_Click, btnOutlookRules_Click and btnBlank_Click. The dialog has a fixed
        /// border, no minimize or maximize box and no taskbar entry, and it is centred on its
        /// parent.
        /// </summary>
        private void InitializeComponent() {
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.rbPro = new System.Windows.Forms.RadioButton();
            this.rbStd = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbStdPro5 = new System.Windows.Forms.RadioButton();
            this.rbStdPro4 = new System.Windows.Forms.RadioButton();
            this.btnOutlookRules = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(15, 205);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(129, 23);
            this.btnUpgrade.TabIndex = 3;
            this.btnUpgrade.Text = "Import my old rules";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(282, 205);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(152, 23);
            this.btnBlank.TabIndex = 5;
            this.btnBlank.Text = "Start with a blank database";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rules and settings form a previous version have been found. You can choose to imp" +
                "ort these rules and settings to the new format, import Outlook\'s built-in rules, " +
                "or start with a new blank database.";
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(15, 176);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(419, 15);
            this.progress.TabIndex = 2;
            this.progress.Visible = false;
            // 
            // rbPro
            // 
            this.rbPro.AutoSize = true;
            this.rbPro.Location = new System.Drawing.Point(11, 4);
            this.rbPro.Name = "rbPro";
            this.rbPro.Size = new System.Drawing.Size(188, 17);
            this.rbPro.TabIndex = 4;
            this.rbPro.TabStop = true;
            this.rbPro.Text = "Auto-Mate Professional version 3.x";
            this.rbPro.UseVisualStyleBackColor = true;
            // 
            // rbStd
            // 
            this.rbStd.AutoSize = true;
            this.rbStd.Location = new System.Drawing.Point(11, 27);
            this.rbStd.Name = "rbStd";
            this.rbStd.Size = new System.Drawing.Size(174, 17);
            this.rbStd.TabIndex = 5;
            this.rbStd.TabStop = true;
            this.rbStd.Text = "Auto-Mate Standard version 3.x";
            this.rbStd.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbStdPro5);
            this.panel1.Controls.Add(this.rbStdPro4);
            this.panel1.Controls.Add(this.rbStd);
            this.panel1.Controls.Add(this.rbPro);
            this.panel1.Location = new System.Drawing.Point(15, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(419, 101);
            this.panel1.TabIndex = 1;
            // 
            // rbStdPro5
            // 
            this.rbStdPro5.AutoSize = true;
            this.rbStdPro5.Location = new System.Drawing.Point(11, 73);
            this.rbStdPro5.Name = "rbStdPro5";
            this.rbStdPro5.Size = new System.Drawing.Size(195, 17);
            this.rbStdPro5.TabIndex = 7;
            this.rbStdPro5.TabStop = true;
            this.rbStdPro5.Text = "Auto-Mate Standard/Pro version 5.x";
            this.rbStdPro5.UseVisualStyleBackColor = true;
            // 
            // rbStdPro4
            // 
            this.rbStdPro4.AutoSize = true;
            this.rbStdPro4.Location = new System.Drawing.Point(11, 50);
            this.rbStdPro4.Name = "rbStdPro4";
            this.rbStdPro4.Size = new System.Drawing.Size(195, 17);
            this.rbStdPro4.TabIndex = 6;
            this.rbStdPro4.TabStop = true;
            this.rbStdPro4.Text = "Auto-Mate Standard/Pro version 4.x";
            this.rbStdPro4.UseVisualStyleBackColor = true;
            // 
            // btnOutlookRules
            // 
            this.btnOutlookRules.Location = new System.Drawing.Point(150, 205);
            this.btnOutlookRules.Name = "btnOutlookRules";
            this.btnOutlookRules.Size = new System.Drawing.Size(126, 23);
            this.btnOutlookRules.TabIndex = 4;
            this.btnOutlookRules.Text = "Import Outlook Rules";
            this.btnOutlookRules.UseVisualStyleBackColor = true;
            this.btnOutlookRules.Click += new System.EventHandler(this.btnOutlookRules_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AutoMate.Properties.Resources.database_list132x32;
            this.pictureBox1.Location = new System.Drawing.Point(402, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // DlgUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 239);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOutlookRules);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.btnUpgrade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUpgrade";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Upgrade";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
