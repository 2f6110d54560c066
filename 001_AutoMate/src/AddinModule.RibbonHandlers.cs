using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Outlook = Microsoft.Office.Interop.Outlook;
using DataModel;

namespace AutoMate
{
    public partial class AddinModule
    {
        #region rbmQuickFile Events
        #region Event Handlers

        /// <summary>
        /// Rebuilds the quick-file menu each time it opens. Button ids run Custom_Quickfile_Item1,
        /// 2, … in suggestion order, and each Tag holds the SuggestFolder id that quickfile_OnClick
        /// looks up.
        /// </summary>
        private void rbmQuickFile_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e)
        {
            OutlookItem item;
            int i;

            e.Clear();
            item = new OutlookItem(OutlookApp.ActiveInspector().CurrentItem);
            if (item == null)
            {
                return;
            }

            using (Entities ctx = Entities.Create(_cs))
            {
                FolderSuggest fs = new FolderSuggest(ctx);
                ArrayList fw = fs.Execute(item);
                i = 1;
                foreach (FolderWrapper f in fw)
                {
                    string identifier = "Custom_Quickfile_Item";
                    int val = i++;
                    identifier += val;

                    if (!e.Contains(identifier))
                    {
                        ADXRibbonButton button = new ADXRibbonButton();
                        button.Id = identifier;
                        button.Caption = f.PropertyName;
                        ((ADXRibbonCustomControl)button).Tag = f.ID;
                        button.OnClick += quickfile_OnClick;
                        e.AddControl(button); // create a new Ribbon Control within this menu
                    }
                }
            }
        }

        /// <summary>
        /// An unknown tag id does nothing. The item is saved and closed before the move, so pending
        /// edits travel with it and no window stays open on the moved item.
        /// </summary>
        private void quickfile_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            int fid;

            Entities ctx = Entities.Create(_cs);

            fid = ((ADXRibbonCustomControl)(sender as ADXRibbonButton)).Tag;
            SuggestFolder sf = ctx.SuggestFolders.SingleOrDefault(s => s.SuggestFolderID == fid);

            if (sf != null)
            {
                OutlookItem item = new OutlookItem(OutlookApp.ActiveInspector().CurrentItem);
                if (item == null)
                {
                    return;
                }

                item.Close(Outlook.OlInspectorClose.olSave);
                item.MoveRDO(ActiveRDOSession, sf.EntryID, sf.StoreID);
            }

            ctx.Dispose();
        }
        #endregion
        #endregion

        #region mnuRCtxSnooze Events
        #region Event Handlers

        /// <summary>
        /// The number passed is a snooze code, not a count of hours: the 4-hour entries pass 3 and
        /// the 3-day entries pass 15. The mnuRCtx, rbm, rbmInsp and mnuCtx sets must pass the same
        /// code for the same label.
        /// </summary>
        private void mnuRCtxSnooze1Hr_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(1);
        }

        private void mnuRCtxSnooze2Hr_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(2);
        }

        private void mnuRCtxSnooze4Hr_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(3);
        }

        private void mnuRCtxSnooze8Hr_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(4);
        }

        private void mnuRCtxSnooze1Day_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(5);
        }

        private void mnuRCtxSnooze2Days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(6);
        }

        private void mnuRCtxSnooze3Days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(15);
        }

        private void mnuRCtxSnooze4Days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(16);
        }

        private void mnuRCtxSnooze5Days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(17);
        }

        private void mnuRCtxSnooze1Wk_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(7);
        }

        private void mnuRCtxSnooze2Wk_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(8);
        }

        private void mnuRCtxSnooze1Mn_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(9);
        }
        #endregion
        #endregion

        private void rbm15min_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(14);
        }


        private void rbm1hour_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(1);
        }

        private void rbm2hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(2);
        }
        private void rbm4hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(3);
        }
        private void rbm8hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(4);
        }
        private void rbm1day_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(5);
        }
        private void rbm2days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(6);
        }
        private void rbm3days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(15);
        }
        private void rbm4days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(16);
        }
        private void rbm5days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(17);
        }
        private void rbm1week_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(7);
        }
        private void rbm2weeks_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(8);
        }
        private void rbm1month_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(9);
        }
        private void rbbInspSnooze_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Inspector variants save and close the open item before snoozing, so the snooze acts
            // on the saved item.
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(_options.DefaultSnoozeTime);
        }
        private void rbmInsp15min_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(14);

        }
        private void rbmInsp1hour_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(1);

        }
        private void rbmInsp2hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(2);

        }
        private void rbmInsp4hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(3);

        }

        private void rbmInsp8hours_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(4);

        }

        private void rbmInsp1day_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(5);

        }
        private void rbmInsp2days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(6);

        }
        private void rbmInsp3days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(15);

        }
        private void rbmInsp4days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(16);

        }
        private void rbmInsp5days_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(17);

        }
        private void rbmInsp1week_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookApp.ActiveInspector().Close(Outlook.OlInspectorClose.olSave);
            snooze(7);

        }

        private void mnuCtxSnooze15min_Click(object sender)
        {
            snooze(14);
        }

        private void mnuCtxSnooze1hour_Click(object sender)
        {
            snooze(1);
        }

        private void mnuCtxSnooze2hours_Click(object sender)
        {
            snooze(2);
        }

        private void mnuCtxSnooze4hours_Click(object sender)
        {
            snooze(3);
        }

        private void mnuCtxSnooze8hours_Click(object sender)
        {
            snooze(4);
        }

        private void mnuCtxSnooze1day_Click(object sender)
        {
            snooze(5);
        }

        private void mnuCtxSnooze2days_Click(object sender)
        {
            snooze(6);
        }

        private void mnuCtxSnooze3days_Click(object sender)
        {
            snooze(15);
        }

        private void mnuCtxSnooze4days_Click(object sender)
        {
            snooze(16);
        }

        private void mnuCtxSnooze5days_Click(object sender)
        {
            snooze(17);
        }

        private void mnuCtxSnooze1week_Click(object sender)
        {
            snooze(7);
        }

        private void mnuCtxSnooze2weeks_Click(object sender)
        {
            snooze(8);
        }

        private void mnuCtxSnooze1month_Click(object sender)
        {
            snooze(9);
        }

        #region Other Action Event Handlers

        private void rbsRuleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showRuleManager();
        }

        private void rbtBackup_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            folderDialog.Description = "Please select a destination folder to backup your rules to:";
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                // The live rules file is copied over any existing backup of the same name in the
                // chosen folder.
                File.Copy(Path.Combine(InstallDir, "auto-mate.vdb6"), Path.Combine(folderDialog.SelectedPath, "auto-mate.vdb6"), true);
                MessageBoxEx.Show("Rules saved", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs ruleimport.exe with "restore" from the add-in's own folder, blocking Outlook until
        /// it exits. The rule manager is reopened only on exit code 0.
        /// </summary>
        private void rbtRestore_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var processStartInfo = new ProcessStartInfo();
            var fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", string.Empty));
            string InstallDir2 = fi.Directory.FullName;

            processStartInfo.FileName = Path.Combine(InstallDir2, "ruleimport.exe");
            processStartInfo.Arguments = "restore";
            var proc = Process.Start(processStartInfo);
            proc.WaitForInputIdle();
            proc.WaitForExit();
            if (proc.ExitCode == 0) showRuleManager();
        }

        private void rbtPrint_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var processStartInfo = new ProcessStartInfo();
            var fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", string.Empty));
            string InstallDir2 = fi.Directory.FullName;

            processStartInfo.FileName = Path.Combine(InstallDir2, "reports.exe");
            var proc = Process.Start(processStartInfo);
            proc.WaitForInputIdle();
            proc.WaitForExit();
        }

        private void rbtEvents_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var frm = new frmRuleEvents();
            frm.Show();
        }

        private void rbtOptions_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showOptions();
        }

        private void rbtShowRuleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showRuleManager();
        }

        private void rbtHelp_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ShowHelp();
        }

        public void ShowHelp()
        {
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", string.Empty));
            string InstallDir = fi.Directory.FullName;

            if (File.Exists(Path.Combine(InstallDir, "Auto-Mate.chm")))
                Help.ShowHelp(null, Path.Combine(InstallDir, "Auto-Mate.chm"));
            else
                MessageBoxEx.Show("Cannot find the help file. Please contact Quaroro Support", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void rmbRuleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showRuleManager();
        }

        private void rmbOptions_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showOptions();
        }

        private void rmbHelp_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ShowHelp();
        }

        // This routine handles the Options button OnClick event.
        private void showOptions()
        {
            // Options, backups and one-click buttons are reloaded only when the dialog was not
            // cancelled.
            using (var frmOptions = new DlgOptions(this))
            {
                frmOptions.ShowDialog();
                if ((!frmOptions.Cancelled))
                {
                    InitializeOptions();
                    InitializeBackups();
                    InitializeOneClicks();
                }
            }
        }
        #endregion

        private void rmbRunRule_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e)
        {
            createDynamicRulesMenu(e, "compact");
        }

        private void adxrbtRuleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showRuleManager();
        }

        private void rmbAddAddresses_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doAddAddresses();
        }

        private void rmbPauseRules_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Passes the button's current toggle state to PauseRules.
            PauseRules(rmbPauseRules.Pressed);
        }

        private void rmbFileToFolder_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileToFolderRule();
        }

        private void rmbFileAfterReading_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterRead();
        }

        private void rmbFileAfterReplying_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterReply();
        }

        private void rmbFileAfterForwarding_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterForward();
        }

        private void rmbArchiveOldMail_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doArchive();
        }

        private void rmbReduceMailboxStorage_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doReduceStorage();
        }

        private void rmbReduceDuplicates_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRemoveDuplicatesRule();
        }

        private void rmbRespondToMeetings_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRespondToMeetingRule();
        }

        private void rmbCustomRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doCustomRule();
        }

        private void btnSplitSnooze_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            snooze(_options.DefaultSnoozeTime);
        }

        private void adxrbtExpAction1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID1);
        }

        private void adxrbtExpAction2_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID2);
        }

        private void adxrbtExpAction3_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID3);
        }

        // This routine handles the OneClick Action button OnClick event.
        private void OneClickExecute(int ruleid)
        {
            FolderLocator moveFolder = null;
            FolderLocator copyFolder = null;
            string exportFolder = string.Empty;

            if (ruleid == 0)
            {
                MessageBoxEx.Show("There is no action configured for this 1-click button. You can set an action in Options->Customize Ribbon", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            using (Entities ctx = Entities.Create(_cs))
            {
                string prefix = string.Empty;
                var erq = ctx.ExecutionRules.Where(r => r.RuleID == ruleid);

                if (erq == null)
                    return;

                if (erq.Count() == 0)
                {
                    MessageBoxEx.Show("Rule not found or inactive", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (erq.First().RuleType == (int)Rule.RuleTypes.ExportMessages)
                {
                    int id = erq.First().RuleID;
                    DataModel.Action action = ctx.Actions.SingleOrDefault(a => a.RuleID == id);

                    // Outlook selections are 1-based, so index 1 is the first selected item; a
                    // non-mail item leaves the prefix empty.
                    Outlook.MailItem mailItem = OutlookApp.ActiveExplorer().Selection[1] as Outlook.MailItem;
                    if (mailItem != null)
                        prefix = mailItem.EntryID;

                    if ((action.ExportActionEnable) && (action.ExportFolder.Length == 0))
                    {
                        folderDialog.Description = "Please select a destination folder to export messages";
                        // Cancelling this prompt leaves exportFolder empty and the run continues,
                        // unlike the move and copy prompts, whose cancel aborts the whole run.
                        if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
                            exportFolder = folderDialog.SelectedPath;
                    }

                    if ((action.MoveAction) && (action.MoveFolderPath.Length == 0))
                    {
                        using (var frm = new DlgChooseFolder(mailItem, "MOVE"))
                        {
                            frm.ShowDialog();
                            if ((frm.DialogResult == DialogResult.Cancel))
                                return;
                            moveFolder = frm.SelectedFolder;
                        }
                    }
                    else
                        moveFolder = new FolderLocator(action.EntryIDMove, action.StoreIDMove);

                    if ((action.CopyAction) && (action.CopyFolderPath.Length == 0))
                    {
                        using (var frm = new DlgChooseFolder(mailItem, "COPY"))
                        {
                            frm.ShowDialog();
                            if ((frm.DialogResult == DialogResult.Cancel))
                                return;
                            copyFolder = frm.SelectedFolder;
                        }
                    }
                    else
                        copyFolder = new FolderLocator(action.EntryIDCopy, action.StoreIDCopy);

                    if (mailItem != null)
                        Marshal.ReleaseComObject(mailItem);
                }

                ExecuteRulesQ(erq, prefix, moveFolder, copyFolder, exportFolder, true);
            }
        }

        /// <summary>
        /// The rule runs first and the inspector is closed afterwards, so the rule sees the item
        /// while it is still open.
        /// </summary>
        private void rbbInspAction1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID1);

            Outlook.Inspector selItem = OutlookApp.ActiveInspector();
            if (selItem != null)
            {
                selItem.Close(Outlook.OlInspectorClose.olSave);
                Marshal.ReleaseComObject(selItem);
            }
        }

        private void rbbInspAction2_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID2);

            Outlook.Inspector selItem = OutlookApp.ActiveInspector();
            if (selItem != null)
            {
                selItem.Close(Outlook.OlInspectorClose.olSave);
                Marshal.ReleaseComObject(selItem);
            }
        }

        private void rbbInspAction3_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OneClickExecute(_oneclick.RuleID3);

            Outlook.Inspector selItem = OutlookApp.ActiveInspector();
            if (selItem != null)
            {
                selItem.Close(Outlook.OlInspectorClose.olSave);
                Marshal.ReleaseComObject(selItem);
            }
        }

        private void rbbInspAddAddresses_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            using (var frm = new DlgRuleUpdate(DlgRuleUpdate.ExtractTarget.exExtractTargetInspector, 0))
            {
                frm.ShowDialog();
                bool cancel = frm.Cancelled;
                frm.Dispose();
            }
        }

        private void rbbEvents_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRuleEvents();
        }

        private void rbbReports_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doReports();
        }

        private void rbbErrorLog_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doErrorLog();
        }

        private void rmbEvents_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRuleEvents();
        }

        private void rmbReports_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doReports();
        }

        private void rmbErrorLog_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doErrorLog();
        }

        private static void doRuleEvents()
        {
            var frm = new frmRuleEvents();
            frm.Show();
        }

        private static void doReports()
        {
            var frm = new frmReports();
            frm.Show();
        }

        private void doErrorLog()
        {
            // Only one error log window is kept: an open one, found by form name, is brought
            // forward instead of creating another.
            foreach (Form frm in System.Windows.Forms.Application.OpenForms)
            {
                if (frm.Name == "DlgErrorLog")
                {
                    frm.Activate();
                    return;
                }
            }

            var errLog = new DlgErrorLog(this);
            errLog.Show();
        }

        private void rmbRunAllRules_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            RunAllRules(true);
        }

        private void mnuContextRun_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e)
        {
            createDynamicRulesMenu(e, "full");
        }

        private void rbtTrackReply_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Form f = new frmReplyTracking(frmReplyTracking.TargetMode.tmFromInspector);
            f.ShowDialog();
        }

        private void rbmTrackReply_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Form f = new frmReplyTracking(frmReplyTracking.TargetMode.tmFromRuleManager);
            f.ShowDialog();
        }

        private void rbmJunkRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Form f = new frmRemoveJunk();
            f.ShowDialog();
        }

        private void rbbIsSPAM_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookItem cmi = new OutlookItem(OutlookApp.ActiveInspector().CurrentItem);
            if (cmi == null)
                return;

            SpamFilter sf = new SpamFilter();
            // Training label 2 is used for the spam button and 1 for the not-junk button; the body
            // text is passed unchanged.
            sf.Train(cmi.Body, 2);
        }

        private void rbbNotJunk_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OutlookItem cmi = new OutlookItem(OutlookApp.ActiveInspector().CurrentItem);
            if (cmi == null)
                return;

            SpamFilter sf = new SpamFilter();
            sf.Train(cmi.Body, 1);
        }

        private void rbmCompactTrackReply_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Form f = new frmReplyTracking(frmReplyTracking.TargetMode.tmFromRuleManager);
            f.ShowDialog();
        }
    }
}
