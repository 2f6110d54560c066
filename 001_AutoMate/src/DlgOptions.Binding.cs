/*
 * Sets up and fills the options dialog's controls from the settings objects it holds: _options,
 * _snoozerule, _oneclick, _backup and _spamsetting. InitializeDropdownLists fills every combo box
 * with CBWrapper or CBWrapperOpt entries (a label plus an integer code) and must run before
 * BindFields, because BindFields selects entries by those codes and the adjust methods reach into
 * fixed item positions. BindFields ties checkboxes, sliders and text boxes to settings properties
 * through Windows Forms data binding, and it selects dropdown entries and radio buttons by hand.
 * The date-format choice also rewrites the sample text held by date entries in the naming lists,
 * so users see what a chosen format looks like.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar.Controls;

namespace AutoMate
{
    public partial class DlgOptions : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Adds items in a fixed order that later code depends on. adjustAttachDateFields and
        /// adjustExportDateFields index Items by position rather than by code, so inserting or
        /// reordering entries ahead of the date entries makes them overwrite the wrong item.
        /// </summary>
        void InitializeDropdownLists()
        {
            // Each CBWrapperOpt takes a label, a sample string held in val1, and the stored code.
            // The blank entry at code 0 lets a naming slot be left empty. Codes don't follow list
            // order: Subject has code 13 but sits at position 8, so a position can't be stored as
            // if it were a code.
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("", "", 0));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("File Name", "QuarterlySales2007", 1));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Current Date", "2007-10-22-062155", 2));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("From Name", "John Smith", 3));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("From Email", "jsmith@acme.com", 4));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("To Name", "George Jones", 5));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("To Email", "gjones@acme,com", 6));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Rcvd Date", "2007-10-22-062155", 7));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 13));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Counter 1", "123", 8));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Counter 2", "123", 9));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Counter 3", "123", 10));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Counter 4", "123", 11));
            cmbAttachNaming1.Items.Add(new CBWrapperOpt("Counter 5", "123", 12));

            // The second, third and fourth attachment-naming lists repeat the first list's labels,
            // codes and positions, so one selection routine and one set of fixed indexes work for
            // all four.
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("", "", 0));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("File Name", "QuarterlySales2007", 1));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Current Date", "2007-10-22-062155", 2));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("From Name", "John Smith", 3));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("From Email", "jsmith@acme.com", 4));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("To Name", "George Jones", 5));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("To Email", "gjones@acme,com", 6));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Rcvd Date", "2011-07-22-062155", 7));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 13));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Counter 1", "123", 8));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Counter 2", "123", 9));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Counter 3", "123", 10));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Counter 4", "123", 11));
            cmbAttachNaming2.Items.Add(new CBWrapperOpt("Counter 5", "123", 12));

            cmbAttachNaming3.Items.Add(new CBWrapperOpt("", "", 0));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("File Name", "QuarterlySales2007", 1));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Current Date", "2007-10-22-062155", 2));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("From Name", "John Smith", 3));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("From Email", "jsmith@acme.com", 4));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("To Name", "George Jones", 5));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("To Email", "gjones@acme,com", 6));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Rcvd Date", "2007-10-22-062155", 7));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 13));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Counter 1", "123", 8));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Counter 2", "123", 9));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Counter 3", "123", 10));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Counter 4", "123", 11));
            cmbAttachNaming3.Items.Add(new CBWrapperOpt("Counter 5", "123", 12));

            cmbAttachNaming4.Items.Add(new CBWrapperOpt("", "", 0));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("File Name", "QuarterlySales2007", 1));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Current Date", "2007-10-22-062155", 2));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("From Name", "John Smith", 3));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("From Email", "jsmith@acme.com", 4));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("To Name", "George Jones", 5));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("To Email", "gjones@acme,com", 6));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Rcvd Date", "2007-10-22-062155", 7));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 13));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Counter 1", "123", 8));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Counter 2", "123", 9));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Counter 3", "123", 10));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Counter 4", "123", 11));
            cmbAttachNaming4.Items.Add(new CBWrapperOpt("Counter 5", "123", 12));

            // Export field lists are shorter than the attachment ones, and their only date entry,
            // "Date", sits at position 1. adjustExportDateFields relies on that position.
            cmbExportField1.Items.Add(new CBWrapperOpt("", "", 0));
            cmbExportField1.Items.Add(new CBWrapperOpt("Date", "2007-10-22-062155", 1));
            cmbExportField1.Items.Add(new CBWrapperOpt("From", "test@acme.com", 2));
            cmbExportField1.Items.Add(new CBWrapperOpt("To", "George Jones", 3));
            cmbExportField1.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 4));

            cmbExportField2.Items.Add(new CBWrapperOpt("", "", 0));
            cmbExportField2.Items.Add(new CBWrapperOpt("Date", "2007-10-22-062155", 1));
            cmbExportField2.Items.Add(new CBWrapperOpt("From", "test@acme.com", 2));
            cmbExportField2.Items.Add(new CBWrapperOpt("To", "George Jones", 3));
            cmbExportField2.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 4));

            cmbExportField3.Items.Add(new CBWrapperOpt("", "", 0));
            cmbExportField3.Items.Add(new CBWrapperOpt("Date", "2007-10-22-062155", 1));
            cmbExportField3.Items.Add(new CBWrapperOpt("From", "test@acme.com", 2));
            cmbExportField3.Items.Add(new CBWrapperOpt("To", "George Jones", 3));
            cmbExportField3.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 4));

            cmbExportField4.Items.Add(new CBWrapperOpt("", "", 0));
            cmbExportField4.Items.Add(new CBWrapperOpt("Date", "2007-10-22-062155", 1));
            cmbExportField4.Items.Add(new CBWrapperOpt("From", "test@acme.com", 2));
            cmbExportField4.Items.Add(new CBWrapperOpt("To", "George Jones", 3));
            cmbExportField4.Items.Add(new CBWrapperOpt("Subject", "Notes for Tuesdays Meeting", 4));

            // CBWrapper entries carry only a label and a code. These codes run 0 to 3 in list
            // order, and _options.RuleAddName selects among them in BindFields.
            cmbNameRule.Items.Add(new CBWrapper("Message Subject", 0));
            cmbNameRule.Items.Add(new CBWrapper("From Email", 1));
            cmbNameRule.Items.Add(new CBWrapper("To Email", 2));
            cmbNameRule.Items.Add(new CBWrapper("Leave Blank", 3));

            // "Any" has code 2, after the two concrete read states.
            cmbSetStatus.Items.Add(new CBWrapper("Unread", 0));
            cmbSetStatus.Items.Add(new CBWrapper("Read", 1));
            cmbSetStatus.Items.Add(new CBWrapper("Any", 2));

            // Codes here are not in display order: "Any" is 13, "15 min" is 14, and entries added
            // between existing ones take later codes (15 to 20). Stored RuleSetAge values are
            // codes, so new spans must take new codes rather than renumber existing ones.
            cmbSetMsgAge.Items.Add(new CBWrapper("Any", 13));
            cmbSetMsgAge.Items.Add(new CBWrapper("15 min", 14));
            cmbSetMsgAge.Items.Add(new CBWrapper("1 hr", 1));
            cmbSetMsgAge.Items.Add(new CBWrapper("2 hrs", 2));
            cmbSetMsgAge.Items.Add(new CBWrapper("4 hrs", 3));
            cmbSetMsgAge.Items.Add(new CBWrapper("8 hrs", 4));
            cmbSetMsgAge.Items.Add(new CBWrapper("1 day", 5));
            cmbSetMsgAge.Items.Add(new CBWrapper("2 days", 6));
            cmbSetMsgAge.Items.Add(new CBWrapper("3 days", 15));
            cmbSetMsgAge.Items.Add(new CBWrapper("4 days", 16));
            cmbSetMsgAge.Items.Add(new CBWrapper("5 days", 17));
            cmbSetMsgAge.Items.Add(new CBWrapper("1 week", 7));
            cmbSetMsgAge.Items.Add(new CBWrapper("2 weeks", 8));
            cmbSetMsgAge.Items.Add(new CBWrapper("1 mo", 9));
            cmbSetMsgAge.Items.Add(new CBWrapper("2 mo", 10));
            cmbSetMsgAge.Items.Add(new CBWrapper("3 mo", 11));
            cmbSetMsgAge.Items.Add(new CBWrapper("6 mo", 18));
            cmbSetMsgAge.Items.Add(new CBWrapper("1 yr", 12));
            cmbSetMsgAge.Items.Add(new CBWrapper("2 yr", 19));
            cmbSetMsgAge.Items.Add(new CBWrapper("3 yr", 20));

            // Codes 0 to 17 here must match the case values in getdateformatexport. Code 5, for
            // example, is month-day-year with no time, and that switch returns the matching sample
            // for it.
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy-mm-dd-hhmmss", 0));
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy-mm-dd-hhmm", 1));
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy-mm-dd", 2));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm-dd-yyyy-hhmmss", 3));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm-dd-yyyy-hhmm", 4));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm-dd-yyyy", 5));
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy.mm.dd.hhmmss", 6));
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy.mm.dd.hhmm", 7));
            cmbDateFormatAttach.Items.Add(new CBWrapper("yyyy.mm.dd", 8));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm.dd.yyyy.hhmmss", 9));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm.dd.yyyy.hhmm", 10));
            cmbDateFormatAttach.Items.Add(new CBWrapper("mm.dd.yyyy", 11));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd-mm-yyyy-hhmmss", 12));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd-mm-yyyy-hhmm", 13));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd-mm-yyyy", 14));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd.mm.yyyy.hhmmss", 15));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd.mm.yyyy.hhmm", 16));
            cmbDateFormatAttach.Items.Add(new CBWrapper("dd.mm.yyyy", 17));

            // Same labels and codes as the attachment date list, so getdateformatexport serves
            // both combo boxes.
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy-mm-dd-hhmmss", 0));
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy-mm-dd-hhmm", 1));
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy-mm-dd", 2));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm-dd-yyyy-hhmmss", 3));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm-dd-yyyy-hhmm", 4));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm-dd-yyyy", 5));
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy.mm.dd.hhmmss", 6));
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy.mm.dd.hhmm", 7));
            cmbDateFormatExport.Items.Add(new CBWrapper("yyyy.mm.dd", 8));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm.dd.yyyy.hhmmss", 9));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm.dd.yyyy.hhmm", 10));
            cmbDateFormatExport.Items.Add(new CBWrapper("mm.dd.yyyy", 11));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd-mm-yyyy-hhmmss", 12));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd-mm-yyyy-hhmm", 13));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd-mm-yyyy", 14));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd.mm.yyyy.hhmmss", 15));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd.mm.yyyy.hhmm", 16));
            cmbDateFormatExport.Items.Add(new CBWrapper("dd.mm.yyyy", 17));

            // This list comes from Util.GetDataList under the "SnoozeTime" key instead of being
            // built here. BindFields selects from it with the static CBWrapper.SelectDropdownItem
            // using _options.DefaultSnoozeTime.
            cmbDefaultSnoozeTime.Items.AddRange(Util.GetDataList("SnoozeTime"));

            // Unit selector with code 0 for hours and 1 for days.
            cmbOlderTime.Items.Add(new CBWrapper("hours", 0));
            cmbOlderTime.Items.Add(new CBWrapper("days", 1));

            // Builds 24 entries whose code equals the hour and whose label is zero-padded, so hour
            // 7 shows as "07" with code 7.
            for (int i = 0; i < 24; i++)
            {
                cmbBackupHour.Items.Add(new CBWrapper(i.ToString("D2"), i));
            }

            // Only quarter-hour minutes exist as entries, and each code equals its minute value. A
            // stored _backup.Minute outside 0, 15, 30 and 45 has no matching entry.
            cmbBackupMinute.Items.Add(new CBWrapper("00", 0));
            cmbBackupMinute.Items.Add(new CBWrapper("15", 15));
            cmbBackupMinute.Items.Add(new CBWrapper("30", 30));
            cmbBackupMinute.Items.Add(new CBWrapper("45", 45));

            // Entries 1 to 10, with the label and code both equal to the count. There is no entry
            // for zero.
            for (int i = 1; i <= 10; i++)
            {
                cmbNumberOfBackups.Items.Add(new CBWrapper(i.ToString(), i));
            }

            // The alert lists hold the enum values themselves rather than wrappers, so BindFields
            // selects them by casting the stored integer back to the enum type.
            foreach (eDesktopAlertColor ac in Enum.GetValues(typeof(eDesktopAlertColor)))
            {
                cmbAlertColor.Items.Add(ac);
            }

            foreach (eAlertPosition ap in Enum.GetValues(typeof(eAlertPosition)))
            {
                cmbAlertLocation.Items.Add(ap);
            }

            // Called last, once every fixed list above is in place.
            loadRules();

        }

        /// <summary>
        /// Sets each control from the settings objects. Plain properties use DataBindings, which
        /// pushes edits back to the named property by reflection, so each property name string must
        /// match a public property on its source object exactly. Dropdowns and radio buttons are
        /// not bound. They are set by code and have to be read back explicitly. This method assumes
        /// InitializeDropdownLists has already filled the lists.
        /// </summary>
        private void BindFields()
        {
            // Each binding is added once. Calling BindFields a second time would add the same
            // property binding to a control again, which Windows Forms rejects.
            chkRunAllRules.DataBindings.Add("Checked", _options, "OnStartRunAll");
            chkPause.DataBindings.Add("Checked", _options, "OnStartPause");
            chkRunMinimized.DataBindings.Add("Checked", _options, "RunMinimized");
            chkShowProgress.DataBindings.Add("Checked", _options, "DisplayProgress");
            chkManual.DataBindings.Add("Checked", _options, "ManualRules");
            chkEnhancedRuleProcess.DataBindings.Add("Checked", _options, "EnhancedRuleProcessing");
            chkAutoUpdates.DataBindings.Add("Checked", _options, "AutoUpdateCheck");
            chkSnoozeMarkAsRead.DataBindings.Add("Checked", _options, "SnoozeMarkAsRead");
            chkRunWhenNotInteracting.DataBindings.Add("Checked", _options, "RunWhenNotInteracting");

            // Slider Value bindings pass the stored numbers straight through, so values outside a
            // slider's range will fail when the binding assigns them.
            sdrScanDelay.DataBindings.Add("Value", _options, "ScanDelay");
            sdrInactivity.DataBindings.Add("Value", _options, "InactivityTimeout");
            sdrThrottle.DataBindings.Add("Value", _options, "ThrottleLevel");

            chkExportRemoveReFw.DataBindings.Add("Checked", _options, "ExportRemoveReFw");
            chkAttachIdentify.DataBindings.Add("Checked", _options, "AttachmentRemoveIndicator");
            chkAttachLink.DataBindings.Add("Checked", _options, "AttachmentLink");
            chkRemoveInline.DataBindings.Add("Checked", _options, "AttachmentRemoveInline");
            chkKeepAttachmentIcon.DataBindings.Add("Checked", _options, "AttachmentKeepIcon");
            chkCompressIndividual.DataBindings.Add("Checked", _options, "AttachmentCompressIndividual");

            chkFrom.DataBindings.Add("Checked", _options, "RuleAddFrom");
            chkTo.DataBindings.Add("Checked", _options, "RuleAddTo");
            chkSubject.DataBindings.Add("Checked", _options, "RuleAddSubject");
            chkImportance.DataBindings.Add("Checked", _options, "RuleAddImportance");
            chkCategory.DataBindings.Add("Checked", _options, "RuleAddCategory");
            chkAlertsMinimized.DataBindings.Add("Checked", _options, "DeskTopAlertsMinimized");
            chkForwardAsAttachment.DataBindings.Add("Checked", _options, "ForwardAsAttachment");
            chkTaskAsAttachment.DataBindings.Add("Checked", _options, "TaskAsAttachment");

            chkLogEvents.DataBindings.Add("Checked", _options, "LogRuleEvents");
            chkTruncateEvents.DataBindings.Add("Checked", _options, "TruncateEvents");
            // A text box bound to numeric settings relies on the binding's type conversion. Text
            // that won't parse as a number is not written back to the setting.
            txtMaxEvents.DataBindings.Add("Text", _options, "MaxRuleEvents");
            chkInspectorRibbons.DataBindings.Add("Checked", _options, "ShowInspectorRibbon");
            chkThrottle.DataBindings.Add("Checked", _options, "ThrottleEnable");
            chkSnoozeEnable.DataBindings.Add("Checked", _options, "SnoozeEnable");
            // The unsnooze controls bind to _snoozerule rather than _options, so their edits land
            // on that separate object.
            chkUnsnoozeMarkUread.DataBindings.Add("Checked", _snoozerule, "StatusActionEnable");
            chkUnsnoozeFlag.DataBindings.Add("Checked", _snoozerule, "FlagStatusActionEnable");
            chkUnsnoozeCategorize.DataBindings.Add("Checked", _snoozerule, "ModifyCategoryEnable");
            chkUnsnoozeAlert.DataBindings.Add("Checked", _snoozerule, "AlertAction");
            chkUnsnoozeTask.DataBindings.Add("Checked", _snoozerule, "CreateTaskEnable");
            txtUnsnoozeCategories.DataBindings.Add("Text", _snoozerule, "ModifyCategory");
            chkEnableOneClicks.DataBindings.Add("Checked", _options, "OneClickEnable");
            // One-click names bind to _oneclick, while the matching rule choices at
            // cmbOneClickAction1 to 3 are selected by rule ID further down.
            txtNameAction1.DataBindings.Add("Text", _oneclick, "Name1");
            txtNameAction2.DataBindings.Add("Text", _oneclick, "Name2");
            txtNameAction3.DataBindings.Add("Text", _oneclick, "Name3");
            // The backup schedule, its enable flag, its days and its folder bind to _backup. Hour,
            // minute and copy count are selected from dropdowns at the end of this method.
            chkEnableBackups.DataBindings.Add("Checked", _backup, "EnableBackups");
            chkMon.DataBindings.Add("Checked", _backup, "DayMon");
            chkTue.DataBindings.Add("Checked", _backup, "DayTue");
            chkWed.DataBindings.Add("Checked", _backup, "DayWed");
            chkThu.DataBindings.Add("Checked", _backup, "DayThu");
            chkFri.DataBindings.Add("Checked", _backup, "DayFri");
            chkSat.DataBindings.Add("Checked", _backup, "DaySat");
            chkSun.DataBindings.Add("Checked", _backup, "DaySun");
            chkKeepMaxBackups.DataBindings.Add("Checked", _backup, "OnlyKeepMaxCopies");
            txtBackupFolder.DataBindings.Add("Text", _backup, "BackupLocation");

            // Spam-filter tuning values bind as text to _spamsetting, so each one depends on
            // string-to-number conversion in both directions.
            txtAvgMessageSize.DataBindings.Add("Text", _spamsetting, "AverageMessageSize");
            txtCertainSpamCount.DataBindings.Add("Text", _spamsetting, "CertainSpamCount");
            txtCertainSpamScore.DataBindings.Add("Text", _spamsetting, "CertainSpamScore");
            txtGoodTokenWeight.DataBindings.Add("Text", _spamsetting, "GoodTokenWeight");
            txtInterestingWordCount.DataBindings.Add("Text", _spamsetting, "InterestingWordCount");
            txtLikelySpamScore.DataBindings.Add("Text", _spamsetting, "LikelySpamScore");
            txtMinCountForInclusion.DataBindings.Add("Text", _spamsetting, "MinCountForInclusion");
            txtMaxScore.DataBindings.Add("Text", _spamsetting, "MaxScore");
            txtMinScore.DataBindings.Add("Text", _spamsetting, "MinScore");
            txtMinTokenCount.DataBindings.Add("Text", _spamsetting, "MinTokenCount");

            // Selection goes by stored code, not by list position, which is why the out-of-order
            // codes in the age and naming lists still select correctly.
            SelectDropdownItem(cmbNameRule, _options.RuleAddName);

            // The naming and export slots use the CBWrapperOpt selector, matching the wrapper type
            // those lists hold.
            CBWrapperOpt.SelectDropdownItemOpt(cmbExportField1, _options.ExportNaming1);
            CBWrapperOpt.SelectDropdownItemOpt(cmbExportField2, _options.ExportNaming2);
            CBWrapperOpt.SelectDropdownItemOpt(cmbExportField3, _options.ExportNaming3);
            CBWrapperOpt.SelectDropdownItemOpt(cmbExportField4, _options.ExportNaming4);
            CBWrapperOpt.SelectDropdownItemOpt(cmbAttachNaming1, _options.AttachmentNaming1);
            CBWrapperOpt.SelectDropdownItemOpt(cmbAttachNaming2, _options.AttachmentNaming2);
            CBWrapperOpt.SelectDropdownItemOpt(cmbAttachNaming3, _options.AttachmentNaming3);
            CBWrapperOpt.SelectDropdownItemOpt(cmbAttachNaming4, _options.AttachmentNaming4);

            CBWrapper.SelectDropdownItem(cmbDefaultSnoozeTime, _options.DefaultSnoozeTime);

            // The one-click action combos are matched against rule IDs from _oneclick.
            CBWrapper.SelectDropdownItem(cmbOneClickAction1, _oneclick.RuleID1);
            CBWrapper.SelectDropdownItem(cmbOneClickAction2, _oneclick.RuleID2);
            CBWrapper.SelectDropdownItem(cmbOneClickAction3, _oneclick.RuleID3);

            SelectDropdownItem(cmbSetStatus, _options.RuleSetStatus);
            SelectDropdownItem(cmbSetMsgAge, _options.RuleSetAge);

            // The date formats must be selected before adjustExportDateFields and
            // adjustAttachDateFields run below, because those read the current selection to build
            // their sample text.
            SelectDropdownItem(cmbDateFormatAttach, _options.DateFormatAttachments);
            SelectDropdownItem(cmbDateFormatExport, _options.DateFormatExport);

            // Calls the CheckedChanged handlers directly with null sender and arguments, so the
            // dependent controls match the freshly bound checkbox states before any user action.
            // Those handlers therefore must not touch sender or e.
            chkRunWhenNotInteracting_CheckedChanged(null, null);
            chkEnableBackups_CheckedChanged(null, null);
            chkEnableOneClicks_CheckedChanged(null, null);
            adjustExportDateFields();
            adjustAttachDateFields();
            // Radio-button groups have no binding, so the stored separator codes are applied here
            // and read back through GetSeparatorAtt.
            SelectSeparatorAtt();
            SelectSeparatorExp();
            SelectMainRibbonMode();
            loadCustomTimes();

            // A cast of an integer that names no member of the enum yields a value that isn't in
            // the list, so no matching entry is selected.
            cmbAlertColor.SelectedItem = (eDesktopAlertColor)_options.AlertColor;
            cmbAlertLocation.SelectedItem = (eAlertPosition)_options.AlertPosition;
            // These two bindings come after the alert combos are set but work the same way as the
            // earlier ones.
            chkAlertSound.DataBindings.Add("Checked", _options, "AlertSound");
            updAlertDuration.DataBindings.Add("Value", _options, "AlertDuration");

            // Backup timing is selected last. It matches by code, so a stored value of 20 selects
            // the "20" hour entry and a stored minute of 30 selects "30".
            SelectDropdownItem(cmbBackupHour, _backup.Hour);
            SelectDropdownItem(cmbBackupMinute, _backup.Minute);
            SelectDropdownItem(cmbNumberOfBackups, _backup.CopiesToKeep);
        }

        /// <summary>
        /// Writes the current export date sample into val1 of the entry at position 1 ("Date") in
        /// each of the four export field lists. It is called from BindFields after the format is
        /// selected, and must be called again whenever the export format changes, or the lists show
        /// an outdated sample.
        /// </summary>
        private void adjustExportDateFields()
        {
            ((CBWrapperOpt)cmbExportField1.Items[1]).val1 = getdateformatexport(cmbDateFormatExport);
            ((CBWrapperOpt)cmbExportField2.Items[1]).val1 = getdateformatexport(cmbDateFormatExport);
            ((CBWrapperOpt)cmbExportField3.Items[1]).val1 = getdateformatexport(cmbDateFormatExport);
            ((CBWrapperOpt)cmbExportField4.Items[1]).val1 = getdateformatexport(cmbDateFormatExport);
        }

        /// <summary>
        /// Refreshes positions 2 ("Current Date") and 7 ("Rcvd Date") in all four attachment-naming
        /// lists with the sample for the selected attachment date format. Both date entries in
        /// every list share that one format.
        /// </summary>
        private void adjustAttachDateFields()
        {
            ((CBWrapperOpt)cmbAttachNaming1.Items[2]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming1.Items[7]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming2.Items[2]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming2.Items[7]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming3.Items[2]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming3.Items[7]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming4.Items[2]).val1 = getdateformatexport(cmbDateFormatAttach);
            ((CBWrapperOpt)cmbAttachNaming4.Items[7]).val1 = getdateformatexport(cmbDateFormatAttach);
        }

        /// <summary>
        /// Maps a date-format combo's selected code to sample text in that format. It is used for
        /// both the attachment and export combos. Codes follow the list order built in
        /// InitializeDropdownLists. For example, code 14 gives a day-month-year sample with dashes
        /// and no time.
        /// </summary>
        private string getdateformatexport(System.Windows.Forms.ComboBox cb)
        {
            string r = "";

            // GetSelectedValue supplies the chosen entry's integer code, and each case returns a
            // fixed sample. The samples only show the layout of the format and are not derived
            // from any real date.
            switch (GetSelectedValue(cb))
            {
                case 0:
                    r = "2014-04-21-062155";
                    break;
                case 1:
                    r = "2014-04-21-1230";
                    break;
                case 2:
                    r = "2014-04-21";
                    break;
                case 3:
                    r = "04-21-2014-123026";
                    break;
                case 4:
                    r = "04-21-2014-1122";
                    break;
                case 5:
                    r = "04-21-2014";
                    break;
                case 6:
                    r = "2014.04.21.124533";
                    break;
                case 7:
                    r = "2014.04.21.1245";
                    break;
                case 8:
                    r = "2014.04.21";
                    break;
                case 9:
                    r = "04.21.2014.124522";
                    break;
                case 10:
                    r = "04.21.2014.1245";
                    break;
                case 11:
                    r = "04.21.2014";
                    break;
                case 12:
                    r = "21-04-2014-112515";
                    break;
                case 13:
                    r = "21-04-2014-1125";
                    break;
                case 14:
                    r = "21-04-2014";
                    break;
                case 15:
                    r = "21.04.2014.112515";
                    break;
                case 16:
                    r = "21.04.2014.1125";
                    break;
                case 17:
                    r = "21.04.2014";
                    break;
                // Any code outside 0 to 17, including no selection, leaves the result as an empty
                // string, so the date entries then show no sample.
                default:
                    break;
            }
            return r;
        }

        /// <summary>
        /// Turns the stored attachment separator code into a checked radio button: 0 none, 1 space,
        /// 2 dash, 3 underscore. These codes must match GetSeparatorAtt.
        /// </summary>
        private void SelectSeparatorAtt()
        {
            switch (_options.AttachmentSeparator)
            {
                case 0:
                    rbAttachNone.Checked = true;
                    break;
                case 1:
                    rbAttachSpace.Checked = true;
                    break;
                case 2:
                    rbAttachDash.Checked = true;
                    break;
                case 3:
                    rbAttachUnderscore.Checked = true;
                    break;
                // An unknown code checks nothing and leaves the group as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverses SelectSeparatorAtt by testing the buttons in code order and returning the first
        /// checked one.
        /// </summary>
        private int GetSeparatorAtt()
        {
            if (rbAttachNone.Checked)
                return 0;
            if (rbAttachSpace.Checked)
                return 1;
            if (rbAttachDash.Checked)
                return 2;
            if (rbAttachUnderscore.Checked)
                return 3;

            // When no button is checked, the result falls back to code 0, the same as "none". An
            // unset group and an explicit "none" therefore save the same value.
            return 0;
        }

        /// <summary>
        /// Export separators use the same codes as attachments plus one more, so this switch has
        /// five cases. An unknown code leaves the radio group unchanged.
        /// </summary>
        private void SelectSeparatorExp()
        {
            switch (_options.ExportSeparator)
            {
                case 0:
                    rbExportNone.Checked = true;
                    break;
                case 1:
                    rbExportSpace.Checked = true;
                    break;
                case 2:
                    rbExportDash.Checked = true;
                    break;
                case 3:
                    rbExportUnderscore.Checked = true;
                    break;
                // Code 4 exists only for exports. It has no attachment counterpart in
                // SelectSeparatorAtt or GetSeparatorAtt.
                case 4:
                    rbExportGreater.Checked = true;
                    break;
                default:
                    break;
            }
        }

    }
}
