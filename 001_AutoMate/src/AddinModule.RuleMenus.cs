/*
 * Builds the add-in's rule menus and sends ribbon, inspector and context-menu clicks to the
 * dialogs that create or run rules. The dynamic menus are filled from the Entities data model
 * created from _cs. Each button stores a rule or group ID in its Tag, and the shared click
 * handlers read it back to call OneClickExecute or ExecuteRulesQ. The file also seeds FolderTiming
 * rows for Inbox and Sent Items, and fills SuggestFolders by walking the Outlook folder tree. It
 * also checks the registered bitness against the host's, copies a favorite rule together with its
 * dependent rows, manages command bar controls and runs an external updater check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using AddinExpress.MSO;

using Microsoft.Office.Interop.Outlook;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using System.Data.Entity;
using System.CodeDom.Compiler;
using Office = Microsoft.Office.Core;

namespace AutoMate
{
    public partial class AddinModule : ADXAddinModule
    {
        #region "Rule Menu Logic"

        /// <summary>
        /// Rebuilds a dynamic ribbon menu with up to four captioned sections: plain quick-run
        /// rules, dynamic-folder rules, current-message rules and rule groups. A section and its
        /// separator appear only when its query returns rows. Every button Id is uid plus a section
        /// prefix plus the row ID. This keeps menus built with different uid values from sharing
        /// Ids.
        /// </summary>
        private void createDynamicRulesMenu(ADXRibbonCreateMenuEventArgs e, string uid)
        {
            // Removes the items from the last time the menu opened, so the menu always shows the
            // rules as they are stored now.
            e.Clear();

            const string SEPNAMEBase0 = "Custom_Rule_Item_Sep_";
            const string ITEMBase0 = "Custom_Rule_Item";
            const string DYNITEMBase0 = "Dynamic_Rule_Item";
            const string MSGITEMBase0 = "Message_Rule_Item";
            const string GRPITEMBase0 = "Custom_Rule_Group";
            // Rule type value that sends a rule to the "Current Message Rules" section instead of
            // "By Rule Name".
            const int MSGRuleType = 10;

            DataModel.Entities context = DataModel.Entities.Create(_cs);
            // Example: a rule with Favorite false, Active true, QuickRun true and
            // DynamicSourceFolder false lands here when its RuleType is 3. With RuleType 10 it is
            // excluded here and picked up by queryMsg instead.
            var query =
                from r in context.Rules
                where r.Favorite == false && r.Active == true && r.QuickRun == true && r.DynamicSourceFolder == false && r.RuleType != MSGRuleType
                orderby r.RuleName
                select r;

            // Count() sends its own query to the database, and the foreach below runs the query a
            // second time. The separator is added only when at least one rule matches.
            if (query.Count() > 0)
            {
                var cbSep1 = new ADXRibbonMenuSeparator();
                cbSep1.Id = SEPNAMEBase0 + "1";
                cbSep1.Caption = "By Rule Name";
                e.AddControl(cbSep1);

                foreach (DataModel.Rule m in query)
                {
                    // Example: uid "M1" and RuleID 42 give "M1Custom_Rule_Item42". The Contains
                    // check skips an Id that is already in the menu instead of adding it twice.
                    string item0 = uid + ITEMBase0 + m.RuleID.ToString();
                    if (!e.Contains(item0))
                    {
                        var cb = new ADXRibbonButton();
                        cb.Id = item0;
                        cb.Caption = m.RuleName;
                        // runRuleMenu_OnClick reads the rule ID back from this Tag.
                        cb.Tag = m.RuleID;
                        cb.OnClick += runRuleMenu_OnClick;
                        e.AddControl(cb);
                    }
                }
            }
            // There is no RuleType filter here, so a dynamic-folder rule of the message type also
            // matches queryMsg and appears in both sections.
            var queryDyn =
                from r in context.Rules
                where r.Favorite == false && r.Active == true && r.QuickRun == true && r.DynamicSourceFolder == true
                orderby r.RuleName
                select r;

            if (queryDyn.Count() > 0)
            {
                var cbSep2 = new ADXRibbonMenuSeparator();
                cbSep2.Id = SEPNAMEBase0 + "2";
                cbSep2.Caption = "Dynamic Folder Rules";
                e.AddControl(cbSep2);

                foreach (DataModel.Rule m in queryDyn)
                {
                    // The different prefix lets one RuleID appear in two sections without the
                    // button Ids clashing.
                    string item0 = uid + DYNITEMBase0 + m.RuleID.ToString();
                    if (!e.Contains(item0))
                    {
                        var cb = new ADXRibbonButton();
                        cb.Id = item0;
                        cb.Caption = m.RuleName;
                        cb.Tag = m.RuleID;
                        cb.OnClick += runRuleMenu_OnClick;
                        e.AddControl(cb);
                    }
                }
            }
            // The DynamicSourceFolder flag is not checked here, only the message rule type.
            var queryMsg =
                from r in context.Rules
                where r.Favorite == false && r.Active == true && r.QuickRun == true && r.RuleType == MSGRuleType
                orderby r.RuleName
                select r;

            if (queryMsg.Count() > 0)
            {
                var cbSep3 = new ADXRibbonMenuSeparator();
                cbSep3.Id = SEPNAMEBase0 + "3";
                cbSep3.Caption = "Current Message Rules";
                e.AddControl(cbSep3);

                foreach (DataModel.Rule m in queryMsg)
                {
                    string item0 = uid + MSGITEMBase0 + m.RuleID.ToString();
                    if (!e.Contains(item0))
                    {
                        var cb = new ADXRibbonButton();
                        cb.Id = item0;
                        cb.Caption = m.RuleName;
                        cb.Tag = m.RuleID;
                        cb.OnClick += runRuleMenu_OnClick;
                        e.AddControl(cb);
                    }
                }
            }
            // All groups are listed, with no Active or QuickRun filter. Their buttons carry the
            // RuleGroupID and go to runGroupMenu_OnClick.
            var queryGroups =
                from g in context.RuleGroups
                orderby g.RuleGroupName
                select g;

            if (queryGroups.Count() > 0)
            {
                var cbSep4 = new ADXRibbonMenuSeparator();
                cbSep4.Id = SEPNAMEBase0 + "4";
                cbSep4.Caption = "By Category";
                e.AddControl(cbSep4);

                foreach (DataModel.RuleGroup m in queryGroups)
                {
                    string item0 = uid + GRPITEMBase0 + m.RuleGroupID.ToString();
                    if (!e.Contains(item0))
                    {
                        var cb = new ADXRibbonButton();
                        cb.Id = item0;
                        cb.Caption = m.RuleGroupName;
                        cb.Tag = m.RuleGroupID;
                        cb.OnClick += runGroupMenu_OnClick;
                        e.AddControl(cb);
                    }
                }
            }
            // The context is disposed only after every query has been enumerated, because each
            // query runs against it lazily.
            context.Dispose();
        }

        /// <summary>
        /// The sender is a button built in createDynamicRulesMenu, so its Tag holds a RuleID.
        /// </summary>
        private void runRuleMenu_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            int key = (sender as ADXRibbonButton).Tag;
            OneClickExecute(key);
        }

        private void runGroupMenu_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // For group buttons the Tag holds a RuleGroupID, not a RuleID.
            int key = (sender as ADXRibbonButton).Tag;

            using (DataModel.Entities context = DataModel.Entities.Create(_cs))
            {
                // Selects the group's active, non-favorite execution rules in SortID order, so
                // rules in a category run in their stored sequence.
                var query =
                    from r in context.ExecutionRules
                    where r.RuleGroupID == key && r.Active == true && r.Favorite == false
                    orderby r.SortID
                    select r;

                if (query != null && query.Count() > 0)
                {
                    // ExecuteRulesQ is called inside the using block because the query is
                    // deferred. It needs the context to still be open when it is enumerated.
                    ExecuteRulesQ(query, string.Empty, null, null, null, true);
                }
            }
        }

        #endregion

        #region Rule Menu Triggers

        /// <summary>
        /// Keeps a single rule manager window. A new form is created only when none exists or the
        /// previous one has been disposed, for example after the user closed it.
        /// </summary>
        private void showRuleManager()
        {
            if (_frmrulemanager == null || _frmrulemanager.IsDisposed)
            {
                _frmrulemanager = new frmRuleManager();
            }

            // Show is modeless. Setting WindowState to Normal restores a minimized window, and
            // BringToFront puts it above other windows.
            _frmrulemanager.Show();
            _frmrulemanager.WindowState = FormWindowState.Normal;
            _frmrulemanager.BringToFront();
        }

        /// <summary>
        /// This and the following ribbon handlers only forward to the do… methods. The same dialog
        /// therefore opens whether the user starts from the ribbon, the inspector or a context
        /// menu.
        /// </summary>
        private void rbmRuleFileToFolder_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileToFolderRule();
        }

        private void rbmRemoveDuplicates_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRemoveDuplicatesRule();
        }

        private void rbbAddRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doCustomRule();
        }

        private void rbmArchiveRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doArchive();
        }

        private void rbmSelectedMessage_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doSelectedMessage();
        }

        private void rbmReduceStorage_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doReduceStorage();
        }

        private void rbmRespondToMeeting_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doRespondToMeetingRule();
        }


        #endregion

        #region Rule Functions

        /// <summary>
        /// Shows the dialog modally and disposes it once ShowDialog returns.
        /// </summary>
        private void doAddAddresses()
        {
            DlgRuleUpdate dlg = new DlgRuleUpdate();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// The using block disposes the modal form after ShowDialog returns. Forms shown with
        /// ShowDialog are not disposed when they close.
        /// </summary>
        internal void doArchive()
        {
            using (frmArchiveRule frm = new frmArchiveRule(false))
            {
                frm.ShowDialog();
            }
        }

        internal void doSelectedMessage()
        {
            using (frmMessageRule frm = new frmMessageRule())
            {
                frm.ShowDialog();
            } 
        }

        internal void doReduceStorage()
        {
            using (frmReduceStorage frm = new frmReduceStorage())
            {
                frm.ShowDialog();
            }
        }

        internal void doRemoveDuplicatesRule()
        {
            using (frmRemoveDuplicates frm = new frmRemoveDuplicates())
            {
                frm.ShowDialog();
            }
        }

        internal void doFileAfterReply()
        {
            using (frmFileAfterReply frm = new frmFileAfterReply(false))
            {
                frm.ShowDialog();
            }
        }

        internal void doFileAfterForward()
        {
            using (frmFileAfterForward frm = new frmFileAfterForward(false))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes explicitly instead of with using. If ShowDialog throws, the form is not
        /// disposed here.
        /// </summary>
        internal void doFileToFolderRule()
        {
            frmFolderRule dlg = new frmFolderRule(false);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        internal void doRespondToMeetingRule()
        {
            frmMeetingRule dlg = new frmMeetingRule(false);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        internal void doFileAfterRead()
        {
            using (frmFileAfterRead frm = new frmFileAfterRead(false))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The rule properties dialog opens modelessly with Show, so this method returns at once
        /// and does not dispose it. It is given this module, category 1, rule ID 0 and the smart
        /// extract mode.
        /// </summary>
        internal void doCustomRule()
        {
            const int ruleCategory = 1;

            DlgRuleProperties frm = new DlgRuleProperties(this, ruleCategory, 0, DlgRuleProperties.ExtractType.rpSmartExtract);
            frm.Show();
        }

        #endregion

        #region Initialize Logic

        /// <summary>
        /// Ensures there is a FolderTiming row for the Inbox and for Sent Items, keyed by EntryID
        /// and StoreID. A new row gets a SyncDate five days before now, in UTC. Existing rows are
        /// left alone.
        /// </summary>
        private void initFolderTimingForDefaultFolders()
        {
            using (DataModel.Entities context = DataModel.Entities.Create(_cs))
            {
                DateTime fromdate = DateTime.Now.AddDays(-5);
                // The "u" format string does not convert times, so the value is converted to UTC
                // first. The stored text then has the form yyyy-MM-dd HH:mm:ssZ.
                fromdate = fromdate.ToUniversalTime();

                try
                {
                    #region "Inbox Folder Entities"

                    // SingleOrDefault throws if two rows match. The catch below then logs the
                    // error, and SaveChanges is never reached, so neither folder's row is saved.
                    DataModel.FolderTiming ft = context.FolderTimings.SingleOrDefault(x => x.EntryID == _inboxFolder.EntryID && x.StoreID == _inboxFolder.StoreID);
                    if (ft == null)
                    {
                        ft = new DataModel.FolderTiming();
                        ft.EntryID = _inboxFolder.EntryID;
                        ft.StoreID = _inboxFolder.StoreID;
                        ft.SyncDate = string.Format("{0:u}", fromdate);
                        context.FolderTimings.Add(ft);
                    }
                    #endregion


                    #region "Sent Items Folder Entities"

                    ft = context.FolderTimings.SingleOrDefault(x => x.EntryID == _sentitemsFolder.EntryID && x.StoreID == _sentitemsFolder.StoreID);
                    if (ft == null)
                    {
                        ft = new DataModel.FolderTiming();
                        ft.EntryID = _sentitemsFolder.EntryID;
                        ft.StoreID = _sentitemsFolder.StoreID;
                        ft.SyncDate = string.Format("{0:u}", fromdate);
                        context.FolderTimings.Add(ft);
                    }
                    #endregion

                    // A single SaveChanges commits whichever of the two rows were added.
                    context.SaveChanges();
                }
                catch (System.Exception ex)
                {
                    // Failures are only logged and not rethrown, so startup carries on without the
                    // timing rows.
                    _logger.Error("initFolderTiming() - " + ex.Message);
                }
            }
        }

        private void initAutoSuggest()
        {
            using (DataModel.Entities context = DataModel.Entities.Create(_cs))
            {
                InitAutoSuggestFolders(context);
            }
        }

        /// <summary>
        /// Builds the suggest-folder list only once: any existing SuggestFolders row ends the
        /// method. The scan starts at the folder that contains the Inbox. That folder is opened
        /// again by EntryID and StoreID, and the reopened reference is released after the walk.
        /// </summary>
        public void InitAutoSuggestFolders(DataModel.Entities context)
        {
            if (context.SuggestFolders.Any())
            {
                //exit since the suggest folders exist already
                return;
            }
            #region "scan the Inbox"

            // Parent is returned as object and is cast to MAPIFolder here.
            var allInboxFolders = (MAPIFolder)_inboxFolder.Parent;
            var enumFolders = _namespace.GetFolderFromID(allInboxFolders.EntryID, allInboxFolders.StoreID) as MAPIFolder;

            processFolder(context, enumFolders);

            if (enumFolders != null)
            {
                Marshal.ReleaseComObject(enumFolders);
            } 
            #endregion
        }

        /// <summary>
        /// Build the list of Suggest folders.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="startfolder">Folder whose parent folder and its subfolders are added to the list of
        /// folders to suggest</param>
        public void InitAutoSuggestFolders(DataModel.Entities context, MAPIFolder startfolder)
        {
            // A start folder with no parent ends the call without adding anything.
            MAPIFolder enumFolders = (MAPIFolder)startfolder.Parent;
            if (enumFolders == null)
                return;

            // The parent is reopened through the namespace by its IDs. The variable then holds the
            // new reference, and that reference is the one released below.
            enumFolders = _namespace.GetFolderFromID(enumFolders.EntryID, enumFolders.StoreID) as MAPIFolder;

            processFolder(context, enumFolders);
            
            if (enumFolders != null)
            {
                Marshal.ReleaseComObject(enumFolders);
            }
        }

        /// <summary>
        /// Walks the folder tree depth first. It adds a SuggestFolder row for each mail or post
        /// folder it visits and recurses only into mail or post subfolders. SaveChanges runs once
        /// per folder, so rows added before a failure stay saved.
        /// </summary>
        private void processFolder(DataModel.Entities context, MAPIFolder startfolder)
        {
            if (startfolder.DefaultItemType == OlItemType.olMailItem || startfolder.DefaultItemType == OlItemType.olPostItem)
            {
                DataModel.SuggestFolder sf = new DataModel.SuggestFolder();
                sf.EntryID = startfolder.EntryID;
                sf.StoreID = startfolder.StoreID;
                sf.FolderPath = GetFolderPath(startfolder.EntryID, startfolder.StoreID);
                sf.FolderName = startfolder.Name;
                context.SuggestFolders.Add(sf);
                context.SaveChanges();
            }
            // Outlook's Folders collection is 1-based. Count is read again on every pass.
            for (int i = 1; i <= startfolder.Folders.Count; i++)
            {
                MAPIFolder subfolder = startfolder.Folders[i];
                // The check is on the parent's name. The "Deleted Items" folder can still be added
                // when it is visited, but none of its subfolders are walked.
                if(startfolder.Name != "Deleted Items")
                {
                    // A calendar, contacts or other non-mail subfolder is skipped together with
                    // its whole subtree, even when mail folders lie below it.
                    if(subfolder.DefaultItemType == OlItemType.olMailItem || subfolder.DefaultItemType == OlItemType.olPostItem)
                    {
                        processFolder(context, subfolder);
                    }
                }

                // Each subfolder's COM reference is released as soon as its subtree is done, so
                // references do not pile up during a walk over a large store.
                if (subfolder != null)
                {
                    Marshal.ReleaseComObject(subfolder);
                }
                subfolder= null;
            }
        }
        
        #endregion

        #region Use Checks

        /// <summary>
        /// Compares the Bitness value under the add-in's registry key in HKCU with HostBitness. It
        /// returns true when either value is empty or the two are equal, and false otherwise. The
        /// error box is shown only for the x86/x64 and x64/x86 mismatches. Any other unequal pair
        /// returns false with no message.
        /// </summary>
        private bool verifyBitness()
        {
            /*
             Issue is shown under the following conditions (shows x86 bit version message).
                1) Outlook is 64 bit but the AutoMate prog files is 32 bit.
                2) Outlook is 32 bit and the AutoMate prog files is 64 bit.
            */
            bool retVal = false;
            string path = string.Empty;
            RegistryKey rkRoot = null;
            RegistryKey rk = null;
            string amBitness = string.Empty;
            string outlookBitness = string.Empty;

            try
            {
                //get path from registry
                path = "Software\\Quaroro Software\\Auto-Mate 12.0\\";
                rkRoot = Registry.CurrentUser;
                rk = rkRoot.OpenSubKey(path);
                if (rk != null)
                {
                    // GetValue returns null when the value is missing, and that case becomes an
                    // empty string below. A value that is not a string makes the cast throw, and
                    // the catch also turns it into an empty string.
                    amBitness = (string)rk.GetValue("Bitness");
                    rk.Close();
                    rkRoot.Close();
                    if (amBitness == null)
                    {
                        amBitness = string.Empty;
                    }
                }
            }
            catch (System.Exception)
            {
                amBitness = string.Empty;
            }

            // The text of HostBitness must match the registry text exactly, for example "x64", or
            // the equality test fails.
            outlookBitness = HostBitness.ToString();

            if (amBitness.Length == 0 || outlookBitness.Length == 0)
            {
                //cannot tell so skip the warnings. either outlook or AutoMate do not add the OS bitness flag.
                retVal = true;
            }
            else if (amBitness == outlookBitness)
            {
                retVal = true; //all OK
            }
            else if (amBitness == "x86" && outlookBitness == "x64")
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(
                    "The current version of Outlook installed is 64-bit and you have installed Auto-Mate 32-bit. Please install the matching version of Auto-Mate",
                    "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (amBitness == "x64" && outlookBitness == "x86")
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(
                    "The current version of Outlook installed is 32-bit and you have installed Auto-Mate 64-bit. Please install the matching version of Auto-Mate",
                    "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;
        }

        #endregion

        #region "Create Menu Logic"

        /// <summary>
        /// Rebuilds the favorites menu from every rule marked Favorite, sorted by name, whether or
        /// not it is Active. The Ids have no uid prefix, so RuleID 7 always gives "Favorite_Item7".
        /// </summary>
        private void rbmFavorites_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e)
        {
            const string ITEMBase0 = "Favorite_Item";
            //remove all current items
            e.Clear();
            //add our favs to list
            DataModel.Entities context = DataModel.Entities.Create(_cs);
            var query =
                from r in context.Rules
                where r.Favorite == true
                orderby r.RuleName
                select r;

            if (query.Count() > 0)
            {
                foreach (DataModel.Rule m in query)
                {
                    string item0 = ITEMBase0 + m.RuleID.ToString();
                    if (!e.Contains(item0))
                    {
                        var cb = new ADXRibbonButton();
                        cb.Id = item0;
                        cb.Caption = m.RuleName;
                        cb.Tag = m.RuleID;
                        cb.OnClick += createFavorite_OnClick;
                        e.AddControl(cb);
                    }
                }
            }
            context.Dispose();
        }

        /// <summary>
        /// Clicking a favorite does not run it. It copies the favorite into a new rule and opens
        /// that copy for editing.
        /// </summary>
        private void createFavorite_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            //create a new rule from the Favorite rule 
            int key = (sender as ADXRibbonButton).Tag;
            CreateFromFavorite(key);
        }

        /// <summary>
        /// Copies a favorite rule and its condition, action, counter and stats rows. It then
        /// refreshes folder rules when the copy is a folder-update rule, and opens the properties
        /// dialog on the copy.
        /// </summary>
        public void CreateFromFavorite(int favid)
        {
            const int folderUpdateRuleType = 6;
            const int ruleCategory = 1;
            bool signaltorefresh = false;

            DataModel.Entities context = DataModel.Entities.Create(_cs);
            DataModel.Rule r = context.Rules.SingleOrDefault(x => x.RuleID == favid);
            if (r != null)
            {
                // These edits go into the entity that is about to be added as a new row.
                r.RuleName = r.RuleName + " copy";
                r.Favorite = false;
                // In Entity Framework, Add on an entity already tracked from the query marks it
                // Added. SaveChanges then inserts a new row and leaves the favorite's row as it
                // was. After the save, r.RuleID holds the new row's key.
                context.Rules.Add(r);
                context.SaveChanges();

                // Rule type 6 is the folder-update type. Copying such a rule sets a flag so that
                // folder rules are refreshed after both saves.
                if (r.RuleType == folderUpdateRuleType)
                    signaltorefresh = true;

                // The dependent rows are loaded through the favorite's original ID. Each one is
                // pointed at the copy's RuleID and then Added, so the second SaveChanges inserts
                // copies of them as well.
                DataModel.Rule.TableWrapper wrapper = DataModel.Rule.GetRuleDependancies(context, favid);
                { 
                    wrapper.condition.RuleID = r.RuleID;
                    context.Conditions.Add(wrapper.condition);

                    wrapper.action.RuleID = r.RuleID;
                    context.Actions.Add(wrapper.action);

                    wrapper.counter.RuleID = r.RuleID;
                    context.RuleCounters.Add(wrapper.counter);

                    wrapper.stats.RuleID = r.RuleID;
                    context.RuleStats.Add(wrapper.stats);
                }
                context.SaveChanges();
            }
            if (signaltorefresh)
                updateFolderRules();

            //execute the Rule Properties window for editing            
            DlgRuleProperties dlg = new DlgRuleProperties(this, ruleCategory, r.RuleID, DlgRuleProperties.ExtractType.rpFavoritesExtract);
            dlg.Show();
        }

        #endregion

        #region "Utilities Logic"

        /// <summary>
        /// Adds a control to a command bar or a command bar popup and returns it. Any other
        /// container type returns null. The switch matches on the control type's name, so only the
        /// four listed types get a style or an event handler attached.
        /// </summary>
        private ADXCommandBarControl AddControl(object container, Type ctrlType, string caption, string controlTag,
            int before, bool beginGroup, object eventHandler, bool temporary, string tag)
        {
            ADXCommandBarControl ctrl = null;
            ADXBaseControlCollection controls = null;

            if (container is ADXCommandBar)
            {
                controls = (container as ADXCommandBar).Controls;
            }
            else
                if (container is ADXCommandBarPopup)
                {
                    controls = (container as ADXCommandBarPopup).Controls;
                }

            if (controls == null)
            {
                return null;
            }

            // If a control with this tag already exists, the handler is first removed from it, so
            // that control stops firing the handler.
            if (eventHandler != null)
            {
                ctrl = controls.GetControlByControlTag(controlTag, false);

                if (ctrl != null)
                {
                    switch (ctrlType.Name)
                    {
                        case "ADXCommandBarButton":
                            ctrl.AsButton.Click -= eventHandler as ADXClick_EventHandler;
                            break;
                        case "ADXCommandBarComboBox":
                            ctrl.AsComboBox.Change -= eventHandler as ADXChange_EventHandler;
                            break;
                        case "ADXCommandBarDropDownList":
                            ctrl.AsDropDownList.Change -= eventHandler as ADXChange_EventHandler;
                            break;
                        case "ADXCommandBarEdit":
                            ctrl.AsEdit.Change -= eventHandler as ADXChange_EventHandler;
                            break;
                    }
                }
            }

            // The new control is added at position before, with the temporary flag passed through.
            ctrl = controls.Add(ctrlType, controlTag, 1, before, temporary);
            ctrl.BeginGroup = beginGroup;
            ctrl.Caption = caption;
            ctrl.Tag = tag;

            switch (ctrlType.Name)
            {
                case "ADXCommandBarButton":
                    // Buttons are styled to show only their caption.
                    ctrl.AsButton.Style = ADXMsoButtonStyle.adxMsoButtonCaption;
                    if (eventHandler != null)
                        ctrl.AsButton.Click += eventHandler as ADXClick_EventHandler;
                    break;
                case "ADXCommandBarComboBox":
                    if (eventHandler != null)
                        ctrl.AsComboBox.Change += eventHandler as ADXChange_EventHandler;
                    break;
                case "ADXCommandBarDropDownList":
                    if (eventHandler != null)
                        ctrl.AsDropDownList.Change += eventHandler as ADXChange_EventHandler;
                    break;
                case "ADXCommandBarEdit":
                    if (eventHandler != null)
                        ctrl.AsEdit.Change += eventHandler as ADXChange_EventHandler;
                    break;
            }

            return ctrl;
        }

        /// <summary>
        /// Empties the popup identified by tag, both in the add-in's own control collection and in
        /// the matching popup of every open Outlook explorer window. Nothing happens when no popup
        /// carries the tag.
        /// </summary>
        private void clearCommandbar(ADXCommandBar cmdbar, string tag)
        {
            ADXCommandBarPopup ctrl = cmdbar.Controls.GetControlByControlTag(tag, false) as ADXCommandBarPopup;
            if (ctrl != null)
            {
                Explorer oExp;
                Explorers oExps = null;
                try
                {
                    //clear all current records
                    ctrl.Controls.Clear();
                    //update all main window and explorer-based commandbars
                    oExps = OutlookApp.Explorers;

                    // Outlook's Explorers collection is 1-based.
                    for (int i = 1; i <= oExps.Count; i++)
                    {
                        oExp = null;
                        Office.CommandBarPopup pop = null;
                        try
                        {
                            oExp = oExps[i];
                            // CommandBarsObj is pointed at this explorer's command bars before the
                            // lookup. The finally block resets it to null, so no explorer's
                            // command bars are kept past its own pass.
                            CommandBarsObj = oExp.CommandBars;

                            // find the explorer-based commandbar popup
                            pop = FindControlObj(Office.MsoControlType.msoControlPopup, tag) as Office.CommandBarPopup;
                            if (pop != null)
                            {
                                // remove all its content
                                while (pop.Controls.Count > 0)
                                    pop.Controls[1].Delete(false);
                            }
                        }
                        finally
                        {
                            // The popup and the explorer are released on every pass, even after an
                            // exception. The outer finally releases the Explorers collection.
                            CommandBarsObj = null;
                            if (pop != null)
                                Marshal.ReleaseComObject(pop);
                            if (oExp != null)
                                Marshal.ReleaseComObject(oExp);
                        }
                    }
                }
                finally
                {
                    if (oExps != null)
                        Marshal.ReleaseComObject(oExps);
                }
            }
        }

        #endregion

        #region Code for Checking for Updates

        /// <summary>
        /// Returns true only when the updater executable next to the add-in assembly exits with
        /// code 2 within ten seconds. A timeout or any other exit code returns false. Exit code 1
        /// is also logged as a warning, and a missing executable is logged as an error.
        /// </summary>
        private bool checkforupdates()
        {
            bool retVal = false;

            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
            string updatepath = Path.Combine(fi.Directory.FullName, "wyUpdate.exe");
            if (File.Exists(updatepath))
            {
                Process up = new Process();
                up.StartInfo.FileName = updatepath;
                up.StartInfo.Arguments = "/quickcheck /justcheck /noerr";
                up.Start();
                // WaitForExit(10000) returns false after ten seconds. The method then returns
                // false before ExitCode is read.
                if (!up.WaitForExit(10000))
                    return retVal;
                if (up.ExitCode == 2)
                {
                    retVal = true;
                }
                else
                {
                    if (up.ExitCode == 1)
                    {
                        _logger.Warning("checkforupdates() - automatic update check is returning a failure.");
                    }
                }
            }
            else
            {
                _logger.Error("checkforupdates() - cannot find updater executable");
            }

            return retVal;
        }
        #endregion



        #region ContextMenu


        /// <summary>
        /// These context menu handlers also only forward to the shared do… methods.
        /// </summary>
        private void mnuRCtxNewFolderRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileToFolderRule();
        }

        private void mnuRCtxNewCustomRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doCustomRule();
        }

        private void mnuRCtxAddAddresses_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doAddAddresses();
        }

        private void adxContextMenu_BeforeAddControls(object sender, EventArgs e)
        {
        }

        #region Context Menu 

        #region "Context Menu Event Handlers"

        /// <summary>
        /// These older handlers take only the sender and open the same dialogs as the ribbon items.
        /// </summary>
        private void mnuContextUpdateRule_Click(object sender)
        {
            doAddAddresses();
        }
        private void mnuContextFolderRule_Click(object sender)
        {
            doFileToFolderRule();
        }
        private void mnuContextAfterReadRule_Click(object sender)
        {
            doFileAfterRead();
        }
        private void mnuContextAfterReplyRule_Click(object sender)
        {
            doFileAfterReply();
        }
        private void mnuContextAfterForwardRule_Click(object sender)
        {
            doFileAfterForward();
        }
        private void mnuContextArchiveRule_Click(object sender)
        {
            doArchive();
        }
        private void mnuContextReduceStorageRule_Click(object sender)
        {
            doReduceStorage();
        }
        private void mnuContextDuplicatesRule_Click(object sender)
        {
            doRemoveDuplicatesRule();
        }
        private void mnuContextCustomRule_Click(object sender)
        {
            doCustomRule();
        }
        #endregion
       
        #endregion
        #endregion

        /// <summary>
        /// The inspector ribbon handlers open the same rule dialogs as the explorer ribbon.
        /// </summary>
        private void rbbInspArchiveRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doArchive();
        }

        private void rbbInspFileAfterForward_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterForward();
        }

        private void rbbInspFileAfterRead_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterRead();
        }

        private void rbbInspFileAfterReply_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterReply();
        }

        private void rbbInspFolderRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileToFolderRule();
        }

        private void rbmRuleFileAfterRead_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterRead();
        }

        private void rbbFileAfterReply_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterReply();
        }

        private void rbbFileAfterForward_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doFileAfterForward();
        }

        private void rbmCustomRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doCustomRule();
        }
    }
}
