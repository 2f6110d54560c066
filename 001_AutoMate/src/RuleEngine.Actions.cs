/*
 * Carries out the actions of a matched rule on one Outlook message and applies the filters that
 * need the whole message. Each Action method reads the current condition, action and counter rows
 * held in _tw and the rule in _rule, does nothing unless its own enable flag or type value selects
 * it, and appends a line to _stats.ActionsTaken when it acts. Move and copy first resolve a
 * destination through _namespace, may build nested subfolders named by BuildFolderName, and keep
 * every folder object they touch in _actionObjects; their failures are logged, added to
 * _stats.ErrorMessage and flagged as FoldersOutOfSync rather than thrown. ActionMove returns a
 * MsgMapper with the moved message's new ids, and ActionDesktopAlert, when given one, uses those
 * ids in place of the ones passed to it. applyPostFilters counts failed header, body, subject,
 * sender, exception-list and attachment tests, and applyDebugPostFilters runs the same tests one
 * condition at a time.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using SautinSoft;
using Exception = System.Exception;

namespace AutoMate
{
    public partial class RuleEngine
    {
        //----------------------------------------------------------------------------
        #region Action Methods
        private void ActionTask(OutlookItem olitem)
        {
            // Returns before anything is created when the action row does not enable tasks, so no
            // Outlook item is made and no stats line is written.
            if (!_tw.action.CreateTaskEnable)
            {
                return;
            }

            // The new task takes the message's subject and categories; the global TaskAsAttachment
            // option then decides whether the message itself is embedded or only its plain body
            // text is copied.
            TaskItem task = _addin.OutlookApp.CreateItem(OlItemType.olTaskItem);

            task.Subject = olitem.Subject;
            task.Categories = olitem.Categories;

            if (_addin.Options.TaskAsAttachment)
            {
                // An embedded-item attachment keeps the whole original message, headers and
                // attachments included, inside the task instead of a text copy.
                task.Attachments.Add(olitem.MailItemOOM, OlAttachmentType.olEmbeddeditem);
            }
            else
            {
                task.Body = olitem.Body;
            }

            // The due date is the delivery time plus TaskDueDateValue in the chosen unit. Any unit
            // string other than exactly "Minutes" or "Hours" falls through to days. Example:
            // delivered at 09:00 with value 2 and unit "Hours" gives a due time of 11:00 on the
            // same day; the same value with unit "Days" gives 09:00 two days later.
            DateTime taskduedate = olitem.DeliveryTime;

            if (_tw.action.TaskDueDateUnits == "Minutes")
            {
                taskduedate = taskduedate.AddMinutes(_tw.action.TaskDueDateValue);
            }
            else if (_tw.action.TaskDueDateUnits == "Hours")
            {
                taskduedate = taskduedate.AddHours(_tw.action.TaskDueDateValue);
            }
            else
            {
                taskduedate = taskduedate.AddDays(_tw.action.TaskDueDateValue);
            }

            // The start is the delivery time itself, so the task spans from receipt of the message
            // to the computed due date.
            task.StartDate = olitem.DeliveryTime;
            task.DueDate = taskduedate;

            if (_tw.action.TaskAddReminder)
            {
                task.ReminderSet = true;

                // The reminder defaults to the full due date and time. When TaskReminderTime
                // parses, only its hour, minute and second are kept and placed on the due date's
                // day. Example: a due time of 11:00 with reminder "08:30" gives a reminder at
                // 08:30 on the due day.
                DateTime taskrtime = taskduedate;

                // A reminder time that cannot be parsed is dropped without a log entry, and the
                // default of the due time stays in place.
                try
                {
                    DateTime dt = Convert.ToDateTime(_tw.action.TaskReminderTime);
                    taskrtime = new DateTime(taskduedate.Year,
                                             taskduedate.Month, taskduedate.Day, dt.Hour, dt.Minute, dt.Second);
                }
                catch (Exception)
                {
                }

                task.ReminderTime = taskrtime;
            }

            // The task is saved before the stats line and the release below, so it exists in
            // Outlook even if the later steps fail.
            task.Save();

            _stats.ActionsTaken += "Outlook Task Created" + Environment.NewLine;

            if (task != null)
            {
                // Releases the task's COM reference at once instead of leaving it to the garbage
                // collector, so Outlook does not keep the object alive.
                Marshal.ReleaseComObject(task);
            }
        }

        private void ActionOpen(OutlookItem olitem)
        {
            if (!_tw.action.OpenMessageAction)
            {
                return;
            }

            // Display(false) opens the message window non-modally, so the rule run carries on
            // while the window stays open.
            olitem.Display(false);
            _stats.ActionsTaken += "Message Opened" + Environment.NewLine;
        }

        private void ActionTrayAlert(int messagecount)
        {
            // AlertType 0 selects the tray alert and 1 the desktop alert. The tray path only
            // queues an AlertItem with the rule name, the message count and the custom text in
            // _alertMessages; nothing is shown from here.
            if(_tw.action.AlertAction && _tw.action.AlertType == 0)
            {
                _stats.ActionsTaken += "Tray Alert Displayed" + Environment.NewLine;

                AlertItem ai = new AlertItem();

                ai.RuleName = _rule.RuleName;               
                ai.MessageCount = messagecount;              
                ai.CustomMessage = _tw.action.AlertMessage; 

                _alertMessages.Add(ai);
            }
        }

        private void ActionSound()
        {
            // The sound plays only when a path is set and the file exists. The add-in's shared
            // Sound object is pointed at this file before playing, so a later sound action
            // replaces the location set here.
            if (_tw.action.SoundAction && (_tw.action.SoundFile.Length > 0) && File.Exists(_tw.action.SoundFile))
            {
                _addin.Sound.SoundLocation = _tw.action.SoundFile;
                _addin.Sound.Play();
                _stats.ActionsTaken += "Sound Action Played" + Environment.NewLine;
            }
        }

        private void ActionRunProgram()
        {
            // The program runs only when its path is set and the file exists. It is started and
            // not waited on, so rule processing continues at once and the exit code is never read.
            if (_tw.action.RunProgramEnable && (_tw.action.RunProgramName.Length > 0) && File.Exists(_tw.action.RunProgramName))
            {
                _stats.ActionsTaken += "Program Executed" + Environment.NewLine;

                Process p = new Process();

                p.StartInfo.FileName = _tw.action.RunProgramName;
                p.StartInfo.Arguments = _tw.action.RunProgramArgs;

                // When enabled, the addresses gathered for this rule run are appended after one
                // space. Example: arguments "-q" become "-q " followed by the contents of
                // _rulerunaddresses.
                if (_tw.action.RunProgramAddAddresses)
                {
                    p.StartInfo.Arguments += " " + _rulerunaddresses;
                }

                // Run the program
                p.Start();
            }
        }

        private void ActionDesktopAlert(OutlookItem olitem,string entryid,string storeid,MsgMapper mapper)
        {
            // Desktop alerts need both AlertAction and AlertType 1; the two checks return
            // separately so either one alone stops the alert.
            if (!_tw.action.AlertAction)
            {
                return;
            }

            if (_tw.action.AlertType != 1)
            {
                return;
            }

            _stats.ActionsTaken += "Desktop Alert Displayed" + Environment.NewLine;

            Alert alertwin = new Alert();

            // The alert records the time it was raised, the message's ids, the monitored source
            // folder and the rule, so the window can later find and open the message.
            alertwin.EventDate = DateTime.Now.ToString();
            alertwin.EntryID = entryid;
            alertwin.StoreID = storeid;
            alertwin.SourceFolder = _tw.condition.SourceFolderPath;
            alertwin.RuleID = _rule.RuleID;
            alertwin.RuleName = _rule.RuleName;

            // When no item is available the alert is still shown, with placeholder text for sender
            // and subject and "N/A" for the received date.
            if (olitem != null)
            {
                alertwin.From = olitem.From;
                alertwin.ReceivedDate = olitem.DeliveryTime.ToString();
                alertwin.Subject = olitem.Subject;
            }
            else
            {
                alertwin.From = "[Not Available]";
                alertwin.ReceivedDate = "N/A";
                alertwin.Subject = "[Not Available]";
            }

            alertwin.Message = _tw.action.AlertMessage;

            // When both move and copy are enabled, the move folder is shown, since that is where
            // the message itself ends up.
            if (_tw.action.MoveAction)
            {
                alertwin.DestinationFolder = _tw.action.MoveFolderPath;
            }
            else if (_tw.action.CopyAction)
            {
                alertwin.DestinationFolder = _tw.action.CopyFolderPath;
            }

            if (mapper != null)
            {
                // If there is a matching map entry (from a move) then this is the most up to date location
                alertwin.EntryID = mapper.EntryID;
                alertwin.StoreID = mapper.StoreID;
            }

            // The alert window is created only once and kept on the add-in; every later alert is
            // added to that same window.
            if (_addin.AlertWin == null)
            {
                _addin.AlertWin = new DlgAlert();
            }

            _addin.AlertWin.AddAlert(alertwin);
        }

        private void ActionDelete(OutlookItem olitem)
        {
            if (!_tw.action.DeleteAction)
            {
                return;
            }

            // The message is marked read before it is deleted, so it is read wherever the deletion
            // leaves it.
            olitem.MarkRead(true);

            // DeleteType 0 and 2 go through the RDO session, with the type passed on to DeleteRDO;
            // type 1 uses the item's own Delete. Any other value calls neither.
            switch (_tw.action.DeleteType)
            {
                case 0:
                case 2:
                    olitem.DeleteRDO(_addin.ActiveRDOSession,_tw.action.DeleteType);
                    break;

                case 1:
                    olitem.Delete();
                    break;
            }

            _stats.ActionsTaken += "Message Deleted" + Environment.NewLine;
        }

        private void ActionCopy(OutlookItem olitem)
        {
            if (!_tw.action.CopyAction)
            {
                return;
            }

            try
            {
                string copyentryid = string.Empty;
                string copystoreid = string.Empty;

                // Rule type 10 takes its destination from _copyfolder, set up outside this method,
                // instead of the ids stored on the action row.
                if (_rule.RuleType == 10)
                {
                    copyentryid = _copyfolder.EntryID;
                    copystoreid = _copyfolder.StoreID;
                }
                else
                {
                    if (_rule.Shareable)
                    {
                        // For shareable rules, ids from a store other than the inbox's are
                        // re-resolved from the saved folder path by syncfolder. The result
                        // overwrites EntryIDCopy, StoreIDCopy and CopyFolderPath and is saved
                        // through _context at once, so later runs use the refreshed ids.
                        if (_tw.action.StoreIDCopy != _addin.InboxFolder.StoreID)
                        {
                            FolderLocator fl = syncfolder(_tw.action.CopyFolderPath);

                            _tw.action.EntryIDCopy = fl.EntryID;
                            _tw.action.StoreIDCopy = fl.StoreID;
                            _tw.action.CopyFolderPath = fl.FolderPath;

                            _context.SaveChanges();
                        }
                    }

                    copyentryid = _tw.action.EntryIDCopy;
                    copystoreid = _tw.action.StoreIDCopy;
                }

                // OOM copyobject always defined - even if a new dynamic folder creation case
                MAPIFolder copyobject = _namespace.GetFolderFromID(copyentryid, copystoreid);

                // This is where we keep track of the folder Dynamic creation trees
                _actionObjects.Add(copyobject);

                // A create mode above 0 copies into a subfolder path under the chosen folder.
                // BuildFolderName gives the path and SplitX splits it on backslashes. Example:
                // "Reports\Smith" becomes the list Reports, Smith, and the copy lands in the
                // chosen folder's Reports\Smith.
                if (_tw.action.CopyFolderCreateMode > 0)
                {
                    #region Create New Folder - init

                    ArrayList flist = Util.SplitX(BuildFolderName(_tw.action.CopyFolderCreateMode, olitem), '\\');

                    // No usable folder name means there is nothing to create; the throw is caught
                    // below and reported as a missing Copy To folder.
                    if (flist == null || flist.Count == 0)
                    {
                        throw new Exception("Cannot create the destination folder");
                    }

                    // copyobject always root of new folder tree

                    // Track the root folder object as well - for deletion due to overlapping trees
                    MAPIFolder ff = copyobject;
                    _actionObjects.Add(ff);

                    // Walking Folders by name succeeds only when every level already exists. The
                    // first missing level raises a COMException, and buildtree is then called with
                    // the original root and the whole list to build the path from there.
                    try
                    {
                        foreach (string foldername in flist)
                        {
                            ff = ff.Folders[foldername];
                        }

                        // worked - folder tree has all been created
                        copyobject = ff;
                    }
                    catch (COMException)
                    {
                        if (flist.Count > 0)
                        {
                            copyobject = Util.buildtree(copyobject, flist);
                        }
                    }

                    #endregion Create New Folder - init

                    // The copy uses the ids of the final folder object, whether it was found or
                    // built.
                    olitem.CopyRDO(_addin.ActiveRDOSession, copyobject.EntryID, copyobject.StoreID);

                    _stats.ActionsTaken += "Message Copied to Folder" + Environment.NewLine;
                }
                else // no new folder creation
                {
                    // Without folder creation the message is copied straight into the resolved
                    // destination folder.
                    olitem.CopyRDO(_addin.ActiveRDOSession, copyobject.EntryID, copyobject.StoreID);

                    _stats.ActionsTaken += "Message Copied to Folder" + Environment.NewLine;
                }
            }
            catch (Exception) // Cannot find the folder - no folder has really been created
            {
                // Every failure in the block, a failed lookup, a thrown build error or a failed
                // copy alike, is reported as a missing Copy To folder. The text is logged,
                // appended to the run's error message, and the rule's stats are flagged
                // FoldersOutOfSync; the method then returns normally.
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the destination Copy To folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _stats.ErrorMessage += _lasterror + Environment.NewLine;

                // Record folder out of and to notify user
                _tw.stats.FoldersOutOfSync = true;
            }
        }

        private MsgMapper ActionMove(OutlookItem olitem)
        {
            // mm stays null when moving is disabled or any step fails; otherwise it holds the
            // message's ids after the move.
            MsgMapper mm = null;

            if (!_tw.action.MoveAction)
            {
                return mm;
            }

            try
            {
                string moveentryid = string.Empty;
                string movestoreid = string.Empty;

                // Rule type 10 takes its destination from _movefolder, set up outside this method,
                // instead of the ids stored on the action row.
                if (_rule.RuleType == 10)
                {
                    moveentryid = _movefolder.EntryID;
                    movestoreid = _movefolder.StoreID;
                }
                else
                {
                    if (_rule.Shareable)
                    {
                        // Only call syncfolder if fids from other store - causes exception when monitored folder is deleted (store no longer avail.)
                        if (_tw.action.StoreIDMove != _addin.InboxFolder.StoreID)
                        {
                            // The re-resolved location overwrites the move ids and path and is
                            // saved at once, so the next run starts from the refreshed folder.
                            FolderLocator fl = syncfolder(_tw.action.MoveFolderPath);

                            _tw.action.EntryIDMove = fl.EntryID;
                            _tw.action.StoreIDMove = fl.StoreID;
                            _tw.action.MoveFolderPath = fl.FolderPath;

                            _context.SaveChanges();
                        }
                    }

                    moveentryid = _tw.action.EntryIDMove;
                    movestoreid = _tw.action.StoreIDMove;
                }

                // OOM moveobject always defined - even if a new dynamic folder creation case
                MAPIFolder moveobject = null;

                moveobject = _namespace.GetFolderFromID(moveentryid, movestoreid);

                // This is where we keep track of the folder Dynamic creation trees
                _actionObjects.Add(moveobject);

                // Level 1 works like the copy case: the name from BuildFolderName is split on
                // backslashes and looked up under the chosen folder, and the tree is built with
                // buildtree if a level is missing.
                if (_tw.action.MoveFolderCreateMode > 0)
                {
                    #region Create New Folder - init

                    ArrayList flist = Util.SplitX(BuildFolderName(_tw.action.MoveFolderCreateMode, olitem), '\\');

                    if (flist == null || flist.Count == 0)
                    {
                        // The throw lands in the catch below, which reports a missing Move To
                        // folder and returns null.
                        throw new Exception("Cannot create the destination folder");
                    }

                    // newrootobject always root of new folder tree

                    // Track the root folder object as well - for deletion due to overlapping trees
                    MAPIFolder ff = moveobject;
                    _actionObjects.Add(ff);

                    try
                    {
                        foreach (string foldername in flist)
                        {
                            ff = ff.Folders[foldername];
                        }
                        // worked - folder tree has all been created
                        moveobject = ff;
                    }
                    catch (COMException)
                    {
                        if (flist.Count > 0)
                        {
                            moveobject = Util.buildtree(moveobject, flist);
                        }
                    }

                    // Level 2 
                    if (_tw.action.MoveFolderCreateModeL2 > 0)
                    {
                        #region Create Folder Level 2 - init

                        // Level 2 runs only inside level 1 and is built under the level 1 result,
                        // not under the original folder. Example: level 1 "Smith" and level 2
                        // "Invoices" move the message into the chosen folder's Smith\Invoices.
                        flist = Util.SplitX(BuildFolderName(_tw.action.MoveFolderCreateModeL2, olitem), '\\');

                        if (flist == null || flist.Count == 0)
                        {
                            throw new Exception("Cannot create the destination subfolder");
                        }

                        // newrootobject always root of new folder tree - updated to be level 1 object

                        // Track the root folder object as well - for deletion due to overlapping trees
                        MAPIFolder ffn = moveobject;
                        // The level 1 folder becomes the root of the second tree and is tracked
                        // like the first root.
                        _actionObjects.Add(ffn);

                        try
                        {
                            foreach (string foldername in flist)
                            {
                                ffn = ffn.Folders[foldername];
                            }

                            // worked - folder tree has all been created
                            moveobject = ffn;
                        }
                        catch (COMException)
                        {
                            if (flist.Count > 0)
                            {
                                moveobject = Util.buildtree(moveobject, flist);
                            }
                        }

                        #endregion Create Folder Level 2 - init
                    }

                    #endregion Create New Folder - init

                    // The move uses the final folder's ids; MoveRDO returns the mapping to the
                    // message's new location.
                    mm = olitem.MoveRDO(_addin.ActiveRDOSession, moveobject.EntryID, moveobject.StoreID);
                }
                else // no new folder creation
                {
                    // Without folder creation the stored ids go straight to MoveRDO, with no use
                    // of moveobject beyond the lookup above.
                    mm = olitem.MoveRDO(_addin.ActiveRDOSession, moveentryid, movestoreid);
                }

                #region Update Stats with Destination Store and Folder IDS
                // The stats take the destination ids so the message can be found after it leaves
                // the source folder. A null mm here raises an exception that the catch below turns
                // into the folder error.
                _stats.EntryID = mm.EntryID;
                _stats.StoreID = mm.StoreID;
                #endregion Update Stats with Destination Store and Folder IDS

                _stats.ActionsTaken += "Message Moved to Folder" + Environment.NewLine;
            }
            catch (Exception) // Cannot find the folder - no folder has really been created
            {
                // Any failure is reported as a missing Move To folder, logged, added to the run's
                // error text and flagged as FoldersOutOfSync; mm stays null.
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the destination Move To folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _stats.ErrorMessage += _lasterror + Environment.NewLine;

                // Record folder out of and to notify user
                _tw.stats.FoldersOutOfSync = true;
            }

            // move can return null if message not found or propblems
            return mm;
        }

        private bool ActionSubject(OutlookItem olitem)
        {
            // The subject is rebuilt from the ModifySubject template only when the feature is
            // enabled and the template is not empty; the result tells the caller whether anything
            // was written.
            bool subjectchange = false;

            if (_tw.action.ModifySubjectEnable && _tw.action.ModifySubject.Length > 0)
            {
                #region First-pass Subject Replacement

                string newsubject = _tw.action.ModifySubject;

                DateTime rcvdatedt = olitem.DeliveryTime;
                // RCVDATE has second precision, 14 digits; CURDATE adds milliseconds, 17 digits.
                // Example: a delivery at 09:05:07 ends the RCVDATE value in 090507.
                string rcvdate = rcvdatedt.ToString("yyyyMMddHHmmss");

                DateTime curdatedt = DateTime.Now;
                string curdate = curdatedt.ToString("yyyyMMddHHmmssfff");
                
                // Each token is a plain, case-sensitive replacement over the whole string, in this
                // order. Because <SUBJECT> goes first, token text inside the original subject,
                // such as "<CURDATE>", is replaced as well.
                newsubject = newsubject.Replace("<SUBJECT>", olitem.Subject);
                newsubject = newsubject.Replace("<CURDATE>", curdate);
                newsubject = newsubject.Replace("<FROMNAME>", olitem.From);
                newsubject = newsubject.Replace("<FROMEMAIL>", olitem.FromAddress);
                newsubject = newsubject.Replace("<TONAME>", olitem.To);
                newsubject = newsubject.Replace("<TOEMAIL>", olitem.ToAddress(_addin.ActiveRDOSession));
                newsubject = newsubject.Replace("<RCVDATE>", rcvdate);

                // Counters are written with the values they hold at the moment this runs, so
                // changes made by ActionCounters show only if it ran before this.
                newsubject = newsubject.Replace("<CNTR1>", (_counters.Counter1).ToString());
                newsubject = newsubject.Replace("<CNTR2>", (_counters.Counter2).ToString());
                newsubject = newsubject.Replace("<CNTR3>", (_counters.Counter3).ToString());
                newsubject = newsubject.Replace("<CNTR4>", (_counters.Counter4).ToString());
                newsubject = newsubject.Replace("<CNTR5>", (_counters.Counter5).ToString());

                // Generic Replacement using key
                if (_tw.action.ExtractTextEnable)
                {
                    // The chosen extract row names the token. Example: a row named OrderNo makes
                    // the token "<OrderNo>", which is replaced with the text held in
                    // _extractedtext.
                    DataModel.TextExtract te = _context.TextExtracts.Where(t => t.TextExtractID == _tw.action.ExtractTextID).FirstOrDefault();
                    string extractvalue = "<" + te.ExtractName + ">";
                    newsubject = newsubject.Replace(extractvalue, _extractedtext);
                }

                if (_tw.action.SubjectRemove.Length > 0)
                {
                    // SubjectRemove is stripped case-insensitively after all tokens are filled, so
                    // it also removes text that came from the original subject or sender.
                    newsubject = Util.ReplaceCaseInsensitive(newsubject, _tw.action.SubjectRemove, "");
                }

                // The rebuilt text replaces the whole subject, not just the parts that changed.
                olitem.Subject = newsubject;

                _stats.ActionsTaken += "Subject Modified" + Environment.NewLine;

                subjectchange = true;

                #endregion First-pass Subject Replacement
            }

            return subjectchange;
        }


        #endregion Action Methods

        //----------------------------------------------------------------------------
        #region Rule Application Methods
        private bool applyPostFilters(OutlookItem olitem, ref int messagecount)
        {
            // Each failed test adds one to triggerskip, and the message passes only when none
            // failed. Every test runs even after one fails, so all address-book and list lookups
            // happen on each call. messagecount is passed by reference and lowered by one once
            // when the message is rejected, however many tests failed.
            int triggerskip = 0;

            #region Header Filtering
            // HeaderClause 3 is a regex test over the raw header text, case-insensitive and
            // multiline so ^ and $ match at each header line; a missing header counts as a
            // failure.
            if (_tw.condition.HeaderClause == 3)
            {
                if (olitem.MessageHeader == null)
                {
                    triggerskip++;
                }
                else
                {
                    if (!Regex.IsMatch(olitem.MessageHeader, _tw.condition.Header, RegexOptions.IgnoreCase|RegexOptions.Multiline)) {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Header RegEx Matched: " + olitem.Subject);
                    }
                }
            }
            #endregion Header Filtering

            #region Body Filtering
            // Now check body criteria -Modified to use HTML directly because otherwise Rich Text in Outlook is strange sometimes
            if (_tw.condition.MessageClause == 4)
            {
                // MessageClause 4 runs the pattern case-insensitively and multiline against the
                // plain Body; a null body counts as a failure.
                if (olitem.Body == null)
                {
                    triggerskip++;
                }
                else
                {
                    if (!Regex.IsMatch(olitem.Body, _tw.condition.Message, RegexOptions.IgnoreCase | RegexOptions.Multiline))
                    {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Message RegEx Matched: " + olitem.Subject);
                    }
                }
            }

            // MessageClause 5 is a plain, case-sensitive substring test on HTMLBody, so tags and
            // attributes in the HTML are searched as well as the text.
            if (_tw.condition.MessageClause == 5)
            {
                if (!olitem.HTMLBody.Contains(_tw.condition.Message))
                {
                    triggerskip++;
                }
                else
                {
                    _logger.Debug("applyPostFilters - Message HTML Matched: " + olitem.Subject);
                }
            }
            #endregion Body Filtering

            #region Subject Filtering
            // Now check the subject -- If they ask for match less characteristics - ignore the case since they are wildbase
            if (_tw.condition.SubjectClause == 4)
            {
                if (olitem.Subject == null) // Probably never
                {
                    triggerskip++;
                }
                else
                {
                    // The subject regex uses only IgnoreCase, so ^ and $ refer to the whole
                    // subject.
                    if (!Regex.IsMatch(olitem.Subject, _tw.condition.Subject, RegexOptions.IgnoreCase)) // Ignore CASE ALWAYS
                    {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Subject RegEx Matched: " + olitem.Subject);
                    }
                }
            }
            #endregion Subject Filtering

            #region Addressbook Contact Filtering - FromType condition

            // FromType 3 requires the sender's address to be found in the address book.
            if (_tw.condition.FromType == 3)
            {
                if (!isContactInAB(olitem.FromAddress))
                {
                    triggerskip++;
                }
            }

            #endregion Addressbook Contact Filtering - FromType condition

            #region Global Exception Filtering

            // The Exchange shortcut has two cases. If any "in list" exception is enabled and the
            // sender type is EX, the message fails once and all list checks are skipped. Else if
            // any "not in list" exception is enabled and the sender is EX, the checks are skipped
            // and nothing fails. Example: ExceptIfInSafeSenders with an EX sender rejects the
            // message; ExceptIfNotInSafeSenders alone with the same sender leaves it passing.
            bool skipexceptions = false;

            if ((_tw.condition.ExceptIfInAddressbook == true) || 
                (_tw.condition.ExceptIfInBlockedSenders == true) ||
                (_tw.condition.ExceptIfDomainInBlockedSenders == true) ||
                (_tw.condition.ExceptIfInSafeSenders == true) ||
                (_tw.condition.ExceptIfDomainInSafeSenders == true))
            {
                // Exchange senders count as an exception match
                if (olitem.SenderEmailType == "EX")
                {
                    triggerskip++;
                    skipexceptions = true;
                }
            }

            if (!skipexceptions &&
                ((_tw.condition.ExceptIfNotInAddressbook == true) ||
                (_tw.condition.ExceptIfDomainNotInBlockedSenders == true) ||
                (_tw.condition.ExceptIfNotInSafeSenders == true) ||
                (_tw.condition.ExceptIfNotInBlockedSenders == true) ||
                (_tw.condition.ExceptIfDomainNotInSafeSenders == true)))
            {
                // Exchange senders are not checked against the exception lists
                if (olitem.SenderEmailType == "EX")
                {
                    skipexceptions = true;
                }
            }

            // Each enabled exception adds one failure when its condition holds. Address checks use
            // the full FromAddress; domain checks look up "@" plus the domain, so a sender at
            // example.com is checked as "@example.com".
            if (!skipexceptions)
            {
                if (_tw.condition.ExceptIfInAddressbook == true)
                {
                    if (isContactInAB(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                if (_tw.condition.ExceptIfNotInAddressbook == true)
                {
                    if (!isContactInAB(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Blocked Senders
                if (_tw.condition.ExceptIfInBlockedSenders == true)
                {
                    if (isContactInBlockedSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Except not in blocked senders
                if (_tw.condition.ExceptIfNotInBlockedSenders == true)
                {
                    if (!isContactInBlockedSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // In Safe senders
                if (_tw.condition.ExceptIfInSafeSenders == true)
                {
                    if (isContactInSafeSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // not in safe senders
                if (_tw.condition.ExceptIfNotInSafeSenders == true)
                {
                    if (!isContactInSafeSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain in block senders
                if (_tw.condition.ExceptIfDomainInBlockedSenders == true)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (isContactInBlockedSenders(domain))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain in safe senders
                if (_tw.condition.ExceptIfDomainInSafeSenders == true)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (isContactInSafeSenders(domain))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain not in blocked senders
                if (_tw.condition.ExceptIfDomainNotInBlockedSenders == true)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (!isContactInBlockedSenders(domain))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain not in safe senders
                if (_tw.condition.ExceptIfDomainNotInSafeSenders == true)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (!isContactInSafeSenders(domain))
                    {
                        ++triggerskip;
                    }
                }
            }
            #endregion Global Exception Filtering

            #region Attachments

            // With AttachmentStatus 2 and a name list, at least one attachment must match at least
            // one token from SplitQuotes. Matching is exact equality or substring, upper-casing
            // both sides when case is ignored. Example: token "pdf" matches "Report.PDF" as a
            // substring only with ignore case on.
            if (_tw.condition.AttachmentStatus == 2 && _tw.condition.AttachmentName.Length > 0 )
            {
                bool found = false;
                string[] tokens = Util.SplitQuotes(_tw.condition.AttachmentName);

                // Outlook's attachment collection is 1-based and is walked from last to first. The
                // break leaves only the token loop, so later attachments are still examined, but
                // found stays true once set.
                for (int x = olitem.MailItemOOM.Attachments.Count; x >= 1; x--)
                {
                    foreach (string s in tokens)
                    {
                        string name = olitem.MailItemOOM.Attachments[x].FileName;
                        string tok = s;

                        if (_tw.condition.AttachmentIgnoreCase)
                        {
                            name = name.ToUpper();
                            tok = tok.ToUpper();
                        }

                        if (_tw.condition.AttachmentExactMatch)
                        {
                            if (name == tok)
                            { found = true; break; }
                        }
                        else
                        {
                            if (name.Contains(tok))
                            { found = true; break; }
                        }
                    }
                }

                if (found == false)
                {
                    ++triggerskip;
                }
            }

            #endregion Attachments

            // Now apply 
            if (triggerskip > 0)
            {
                messagecount--; // Undo the predecremented message count
            }

            if (triggerskip <= 0)
            {
                // true means the message passed every post-filter and its actions may run.
                return true;
            }

            return false;
        }

        //---------------------------------------------------------------------------
        private bool applyDebugPostFilters(OutlookItem olitem, ref int messagecount, RuleDebugCondition condition)
        {
            // Runs the same tests as applyPostFilters, but each one only when the condition
            // argument names it, so a single condition can be checked alone. Example: with
            // reDebugBody only the two body tests can add a failure. The rejection lowers
            // messagecount the same way.
            int triggerskip = 0;

            #region Header Filtering
            // Header, body, subject and FromType tests keep their normal rules but add the check
            // on the chosen debug condition.
            if (_tw.condition.HeaderClause == 3 && condition == RuleDebugCondition.reDebugHeader)
            {
                if (olitem.MessageHeader == null)
                {
                    triggerskip++;
                }
                else
                {
                    if (!Regex.IsMatch(olitem.MessageHeader, _tw.condition.Header, RegexOptions.IgnoreCase | RegexOptions.Multiline))
                    {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Header RegEx Matched: " + olitem.Subject);
                    }
                }
            }
            #endregion Header Filtering

            #region Body Filtering
            // Now check body criteria -Modified to use HTML directly because otherwise Rich Text in Outlook is strange sometimes
            if (_tw.condition.MessageClause == 4 && condition == RuleDebugCondition.reDebugBody)
            {
                if (olitem.Body == null)
                {
                    triggerskip++;
                }
                else
                {
                    if (!Regex.IsMatch(olitem.Body, _tw.condition.Message,RegexOptions.IgnoreCase|RegexOptions.Multiline))
                    {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Message RegEx Matched: " + olitem.Subject);
                    }
                }
            }

            if (_tw.condition.MessageClause == 5 && condition == RuleDebugCondition.reDebugBody)
            {
                if (!olitem.HTMLBody.Contains(_tw.condition.Message))
                {
                    triggerskip++;
                }
                else
                {
                    _logger.Debug("applyPostFilters - Message HTML Matched: " + olitem.Subject);
                }
            }
            #endregion Body Filtering

            #region Subject Filtering
            // Now check the subject -- If they ask for match less characteristics - ignore the case since they are wildbase
            if (_tw.condition.SubjectClause == 4 && condition == RuleDebugCondition.reDebugSubject)
            {
                if (olitem.Subject == null) // Probably never
                {
                    triggerskip++;
                }
                else
                {
                    if (!Regex.IsMatch(olitem.Subject, _tw.condition.Subject, RegexOptions.IgnoreCase)) // Ignore CASE ALWAYS
                    {
                        triggerskip++;
                    }
                    else
                    {
                        _logger.Debug("applyPostFilters - Subject RegEx Matched: " + olitem.Subject);
                    }
                }
            }
            #endregion Subject Filtering

            #region Addressbook Contact Filtering - FromType condition

            if (_tw.condition.FromType == 3 && condition == RuleDebugCondition.reDebugFrom)
            {
                if (!isContactInAB(olitem.FromAddress))
                {
                    triggerskip++;
                }
            }

            #endregion Addressbook Contact Filtering - FromType condition

            #region Global Exception Filtering

            bool skipexceptions = false;

            if ((_tw.condition.ExceptIfInAddressbook == true) ||
                (_tw.condition.ExceptIfInBlockedSenders == true) ||
                (_tw.condition.ExceptIfDomainInBlockedSenders == true) ||
                (_tw.condition.ExceptIfInSafeSenders == true) ||
                (_tw.condition.ExceptIfDomainInSafeSenders == true))
            {
                // The Exchange rejection applies only when the chosen condition is one of the "in
                // list" exceptions; other conditions leave skipexceptions false here.
                switch (condition)
                {
                    case RuleDebugCondition.reDebugExceptInAddressBook:
                    case RuleDebugCondition.reDebugExceptInBlockedSenders:
                    case RuleDebugCondition.reDebugExceptInSafeSenders:
                    case RuleDebugCondition.reDebugExceptDomainInBlockedSenders:
                    case RuleDebugCondition.reDebugExceptDomainInSafeSenders:
                        {
                            // Exchange senders count as an exception match
                            if (olitem.SenderEmailType == "EX")
                            {
                                triggerskip++;
                                skipexceptions = true;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }

            if (!skipexceptions &&
                ((_tw.condition.ExceptIfNotInAddressbook == true) ||
                (_tw.condition.ExceptIfDomainNotInBlockedSenders == true) ||
                (_tw.condition.ExceptIfNotInSafeSenders == true) ||
                (_tw.condition.ExceptIfNotInBlockedSenders == true) ||
                (_tw.condition.ExceptIfDomainNotInSafeSenders == true)))
            {
                // Likewise, an EX sender skips the list checks only when a "not in list" exception
                // is the condition under test.
                switch (condition)
                {
                    case RuleDebugCondition.reDebugExceptNotInAddressBook:
                    case RuleDebugCondition.reDebugExceptNotInBlockedSenders:
                    case RuleDebugCondition.reDebugExceptNotInSafeSenders:
                    case RuleDebugCondition.reDebugExceptDomainNotInBlockedSenders:
                    case RuleDebugCondition.reDebugExceptDomainNotInSafeSenders:
                        {
                            // Exchange senders are not checked against the exception lists
                            if (olitem.SenderEmailType == "EX")
                            {
                                skipexceptions = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // Each list check now needs both its exception flag and a matching debug condition, so
            // at most one of them can run per call.
            if (!skipexceptions)
            {
                if (_tw.condition.ExceptIfInAddressbook == true && condition == RuleDebugCondition.reDebugExceptInAddressBook)
                {
                    if (isContactInAB(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                if (_tw.condition.ExceptIfNotInAddressbook == true && condition == RuleDebugCondition.reDebugExceptNotInAddressBook)
                {
                    if (!isContactInAB(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Blocked Senders
                if (_tw.condition.ExceptIfInBlockedSenders == true && condition == RuleDebugCondition.reDebugExceptInBlockedSenders)
                {
                    if (isContactInBlockedSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Except not in blocked senders
                if (_tw.condition.ExceptIfNotInBlockedSenders == true && condition == RuleDebugCondition.reDebugExceptNotInBlockedSenders)
                {
                    if (!isContactInBlockedSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // In Safe senders
                if (_tw.condition.ExceptIfInSafeSenders == true && condition == RuleDebugCondition.reDebugExceptInSafeSenders)
                {
                    if (isContactInSafeSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // not in safe senders
                if (_tw.condition.ExceptIfNotInSafeSenders == true && condition == RuleDebugCondition.reDebugExceptNotInSafeSenders)
                {
                    if (!isContactInSafeSenders(olitem.FromAddress))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain in block senders
                if (_tw.condition.ExceptIfDomainInBlockedSenders == true && condition == RuleDebugCondition.reDebugExceptDomainInBlockedSenders)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (isContactInBlockedSenders(domain))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain in safe senders
                if (_tw.condition.ExceptIfDomainInSafeSenders == true && condition == RuleDebugCondition.reDebugExceptDomainInSafeSenders)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (isContactInSafeSenders(domain))
                    {
                        ++triggerskip;
                    }
                }

                // Except domain not in blocked senders
                if (_tw.condition.ExceptIfDomainNotInBlockedSenders == true && condition == RuleDebugCondition.reDebugExceptDomainNotInBlockedSenders)
                {
                    string domain = "@" + olitem.GetFromDomain();

                    if (!isContactInBlockedSenders(domain))
                    {
                        ++triggerskip;
                    }
                }
            }
            #endregion Global Exception Filtering

            #region Attachments

            // The attachment test also needs reDebugAttachments and otherwise matches the normal
            // filter, including the reverse walk and the token rules.
            if (_tw.condition.AttachmentStatus == 2 && 
                _tw.condition.AttachmentName.Length > 0 &&
                condition == RuleDebugCondition.reDebugAttachments)

            {
                bool found = false;
                string[] tokens = Util.SplitQuotes(_tw.condition.AttachmentName);

                for (int x = olitem.MailItemOOM.Attachments.Count; x >= 1; x--)
                {
                    foreach (string s in tokens)
                    {
                        string name = olitem.MailItemOOM.Attachments[x].FileName;
                        string tok = s;

                        if (_tw.condition.AttachmentIgnoreCase)
                        {
                            name = name.ToUpper();
                            tok = tok.ToUpper();
                        }

                        if (_tw.condition.AttachmentExactMatch)
                        {
                            if (name == tok)
                            { found = true; break; }
                        }
                        else
                        {
                            if (name.Contains(tok))
                            { found = true; break; }
                        }
                    }
                }

                if (found == false)
                {
                    ++triggerskip;
                }
            }

            #endregion Attachments

            // Now apply 
            if (triggerskip > 0)
            {
                messagecount--; // Undo the predecremented message count
            }

            if (triggerskip <= 0)
            {
                return true;
            }

            return false;
        }

        //---------------------------------------------------------------------------
        private bool countermatch(int matchtype,int oper, long matchval, long counter)
        {
            // Compares the counter with matchval by oper: 1 equal, 2 greater, 3 greater or equal,
            // 4 less, 5 less or equal. Oper 0 ignores both values and passes only when matchtype
            // is 0; the other operators ignore matchtype. Unknown operators fail. Example:
            // matchval 5 and counter 5 pass with oper 3 but fail with oper 2.
            bool ok = false;

            switch (oper)
            {
                case 0:
                    if (matchtype == 0) { ok = true; }
                    break;

                case 1: { if (counter == matchval) { ok = true; } }
                    break;

                case 2: { if (counter > matchval) { ok = true; } }
                    break;

                case 3: { if (counter >= matchval) { ok = true; } }
                    break;

                case 4: { if (counter < matchval) { ok = true; } }
                    break;

                case 5: { if (counter <= matchval) { ok = true; } }
                    break;
            }

            return ok;
        }

        private void ActionCounters()
        {
            if (!_tw.action.ModifyCountersEnable)
            {
                return;
            }

            // The stats line is written as soon as the feature is enabled, even when all five
            // counter actions are 0 and nothing changes.
            _stats.ActionsTaken += "Counters Modified" + Environment.NewLine;

            // Each counter gets the same mapping: 1 adds one, 2 subtracts one, 3 resets to 0, and
            // any other value leaves it alone.
            switch (_tw.counter.Cntr1Action)
            {
                case 1: { _counters.Counter1 += 1; }
                    break;

                case 2: { _counters.Counter1 -= 1; }
                    break;

                case 3: { _counters.Counter1 = 0; }
                    break;
            }

            switch (_tw.counter.Cntr2Action)
            {
                case 1: { _counters.Counter2 += 1; }
                    break;

                case 2: { _counters.Counter2 -= 1; }
                    break;

                case 3: { _counters.Counter2 = 0; }
                    break;
            }

            switch (_tw.counter.Cntr3Action)
            {
                case 1: { _counters.Counter3 += 1; }
                    break;

                case 2: { _counters.Counter3 -= 1; }
                    break;

                case 3: { _counters.Counter3 = 0; }
                    break;
            }

            switch (_tw.counter.Cntr4Action)
            {
                case 1: { _counters.Counter4 += 1; }
                    break;

                case 2: { _counters.Counter4 -= 1; }
                    break;

                case 3: { _counters.Counter4 = 0; }
                    break;
            }

            switch (_tw.counter.Cntr5Action)
            {
                case 1: { _counters.Counter5 += 1; }
                    break;

                case 2: { _counters.Counter5 -= 1; }
                    break;

                case 3: { _counters.Counter5 = 0; }
                    break;
            }
        }

        private void ActionExport(OutlookItem olitem)
        {
            string destfoldpath = string.Empty;

            if (!_tw.action.ExportActionEnable)
            {
                return;
            }
            // Rule type 10 exports under _exportfolder, set up outside this method; other rules
            // use the folder on the action row.
            if (_rule.RuleType == 10)
            {
                destfoldpath = _exportfolder;
            }
            else
            {
                destfoldpath = _tw.action.ExportFolder;
            }
            
            // First level
            string foldername = BuildFolderName(_tw.action.ExportFolderCreateMode, olitem);
            // Path.Combine returns the second part alone when it is rooted, and IsWithinFolder
            // resolves ".." segments, so both kinds of name end up checked against the base.
            // Example: base C:\Export with name "..\Other" resolves to C:\Other and the export
            // stops here.
            string lastfoldpath = Path.Combine(destfoldpath, foldername);

            if (!IsWithinFolder(destfoldpath, lastfoldpath))
            {
                _logger.Error("RuleEngine: ActionExport - export folder is outside the destination folder: " + lastfoldpath);
                return;
            }

            // Create if not exist
            if(!Directory.Exists(lastfoldpath))
            {
                Directory.CreateDirectory(lastfoldpath);
            }

            // Second level
            foldername = BuildFolderName(_tw.action.ExportFolderCreateModeL2, olitem);
            lastfoldpath = Path.Combine(lastfoldpath, foldername);

            if (!IsWithinFolder(destfoldpath, lastfoldpath))
            {
                _logger.Error("RuleEngine: ActionExport - export folder is outside the destination folder: " + lastfoldpath);
                return;
            }

            // Create if not exist
            if (!Directory.Exists(lastfoldpath))
            {
                Directory.CreateDirectory(lastfoldpath);
            }

            // The file name is checked too, since it is built from message data and could carry
            // separators or "..".
            string finalpath = buildExportFilename(olitem, lastfoldpath);

            if (!IsWithinFolder(destfoldpath, finalpath))
            {
                _logger.Error("RuleEngine: ActionExport - export file is outside the destination folder: " + finalpath);
                return;
            }

            // Every check above returns without saving and without a stats line, having logged the
            // rejected path.
            _logger.Debug("Exporting message - filname: " + finalpath);

            if (_tw.action.ExportType == 6)  // PDF - save as HTML to a temporary file, then convert
            {
                // The message is first saved as HTML, format 5 in Outlook's save types, to a
                // random name in the temp folder so concurrent exports do not collide; ExportType
                // 6 is handled as PDF here and never passed to SaveAs.
                string temppath = Path.GetTempPath();
                string tempname = Path.GetRandomFileName() + ".HTM";
                string tempfile = Path.Combine(temppath, tempname);

                olitem.SaveAs(tempfile, 5);

                try
                {
                    PdfVision pdf = new PdfVision() { Serial = "YOUR-PDFVISION-SERIAL" };

                    pdf.PageStyle.PageSize.Auto();
                    pdf.PageStyle.PageMarginTop.Mm(5f);
                    pdf.PageStyle.PageMarginBottom.Mm(5f);
                    pdf.ImageStyle.Quality = 100;
                    pdf.ImageStyle.HtmlTimeOutForScripts = 0f;

                    // The converter reports through its return value: 1, 2 and 3 are logged as
                    // input, output and conversion failures, and other values are not logged.
                    int result = pdf.ConvertHtmlFileToPDFFile(tempfile, finalpath);

                    if (result == 1)
                    {
                        _logger.Error("RuleEngine: ActionExport - PDF Export failed (can't open input file, check the input path)");
                    }
                    else if (result == 2)
                    {
                        _logger.Error("RuleEngine: ActionExport - PDF Export failed (can't create output file, check the output path)");
                    }
                    else if (result == 3)
                    {
                        _logger.Error("RuleEngine: ActionExport - PDF Export failed (converting failed)");
                    }

                    try
                    {
                        // A failed temp delete is ignored so it cannot stop the export from being
                        // counted.
                        File.Delete(tempfile);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    // Converter exceptions are logged and not rethrown, so the rule run continues.
                    _logger.Error("RuleEngine: ActionExport-PDF Export failed - " + ex.Message);
                }
            }
            else
            {
                // For all other types ExportType is passed to SaveAs unchanged as the save format.
                olitem.SaveAs(finalpath, _tw.action.ExportType);
            }
            
            _stats.ActionsTaken += "Message Exported" + Environment.NewLine;
        }

        private static bool IsWithinFolder(string basefolder, string path)
        {
            // Both paths are made absolute, stripped of trailing separators and given exactly one,
            // so the prefix test matches whole folder names. Example: base C:\Exp accepts
            // C:\Exp\a.msg but rejects C:\Export\a.msg, since "C:\Export\" does not start with
            // "C:\Exp\". An empty base is treated as the current directory, and the comparison
            // ignores case.
            char[] seps = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string root = Path.GetFullPath(string.IsNullOrEmpty(basefolder) ? "." : basefolder).TrimEnd(seps) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        
        #endregion Rule Application Methods
    }
}
