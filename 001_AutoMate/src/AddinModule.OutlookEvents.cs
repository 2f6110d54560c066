/*
 * Connects an Outlook add-in's startup, shutdown and Outlook events to its rule engine, backups
 * and ribbon state. At startup, initializeAM resets the shared fields and then brings up the
 * database, logger, version checks, options, the Redemption session and the event sinks in a fixed
 * order. If any essential step fails it returns early, so _initcomplete stays false and the
 * guarded handlers do nothing. Explorer and inspector events restart the inactivity timer and
 * rebind the single _itemEvents sink to the one mail item in view. New-mail and send events
 * restart tmrReceive or tmrSend instead of running rules at once, while tmrCron drives periodic
 * rules, hourly work and backups; Quit releases the COM objects that startup acquired.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Microsoft.Office.Interop.Outlook;
using System.Diagnostics;
using DevComponents.DotNetBar.Controls;
using System.Timers;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using System.Security;
using DevComponents.DotNetBar;
using DataModel;
using MachineInfo;
using System.Security.Permissions;
using System.Security.Policy;
using System.IO;
using Microsoft.Win32;
using Redemption;
using OutlookView = Microsoft.Office.Interop.Outlook.View;
using System.Media;
using Microsoft.SqlServer;
using Microsoft.SqlServer.Server;
using Microsoft.Office.Core;
using System.Runtime.CompilerServices;
using DragAndDropListView;
using System.Collections.Generic;


namespace AutoMate
{
    public partial class AddinModule : ADXAddinModule
    {
        #region Add-in Express automatic code

        /// <summary>
        /// Called when the assembly is registered for COM; Add-in Express writes the add-in's
        /// registration for the given type.
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction]
        public static void AddinRegister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// Counterpart of AddinRegister, called at COM unregistration so Add-in Express removes
        /// what it registered.
        /// </summary>
        [System.Runtime.InteropServices.ComUnregisterFunction]
        public static void AddinUnregister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        // Required by Add-in Express - do not modify
        // the methods within this #region block
        public override System.ComponentModel.IContainer GetContainer()
        {
            // The container is created on the first call and the same instance is returned
            // afterwards.
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }
        #endregion

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        /// <summary>
        /// Startup entry point: all real work is in initializeAM, and this wrapper only keeps an
        /// exception from escaping into Outlook.
        /// </summary>
        private void adxOutlookEvents_Startup(object sender, EventArgs e)
        {
            try
            {
                initializeAM();
            }
            catch (System.Exception)
            {
                // When initialization throws partway through, _initcomplete is still set true,
                // whereas an early return inside initializeAM leaves it false and the guarded
                // handlers stay inert.
                _initcomplete = true;
            }
        }
        private void initializeAM()
        {
            // Every shared field is reset before any step that can fail, so handlers that test
            // _initcomplete see false until the last line of this method. The license status
            // starts as expired and changes only when LicenseCheck runs further down.
            _initcomplete = false;
            _newdatabase = false;
            _licstatus = AddinModule.AddinLicenseStatus.licExpired;
            _cronsyncstate = 0;
            _folderEvents = null;
            _itemEvents = null;
            _inboxFolder = null;
            _sentitemsFolder = null;
            _snoozeFolder = null;
            _lastverbitem = null;
            _rdoSession = null;
            _loglevel = EZLogger.Level.Info;
            _maputils = null;
            _paused = false;
            _explorer = null;
            _options = null;
            _spamsettings = null;
            _backup = null;
            _webControl = null;
            _rulesexecuting = false;
            _rfrulesactive = false;
            _itemsendactive = false;
            _frmrulemanager = null;
            _folderEventRules = null;
            _alertwin = null;
            _lastverb = 0;
            _checkforupdatesdone = false;
            _checkforautoactivate = false;
            _outlookinactive = false;
            _trackreplyinprog = false;
            _runningalertid = 0;
            // 100 is only the queue's initial capacity; Queue grows past it.
            _queue = new Queue<RuleInfo>(100);
            Xceed.Zip.Licenser.LicenseKey = "YOUR-XCEED-ZIP-LICENSE-KEY";

            // Subscribes this module to a static event of the desktop alert class, so every
            // desktop alert shown in the process passes through BeforeAlertDisplayed.
            DevComponents.DotNetBar.Controls.DesktopAlert.BeforeAlertDisplayed += new EventHandler(BeforeAlertDisplayed);

            // All four timers are stopped at this point. tmrCron is enabled again near the end of
            // a successful start, and the receive and send timers only when mail arrives or is
            // sent.
            tmrCron.Enabled = false;
            tmrReceive.Enabled = false;
            tmrSend.Enabled = false;
            tmrEvents.Enabled = false; 
            
            // With no Explorer window open, setup stops here, leaving _initcomplete false and
            // every timer disabled.
            if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
            {
                return;
            }

            _installdir = null;
            _paused = false;
            // InitializeDatabase returns the folder that holds the database and log, or null on
            // failure. The connection string and both paths below are built from that folder.
            if ((_installdir = InitializeDatabase()) == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot initialize database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string dbloc = System.IO.Path.Combine(_installdir, "auto-mate.vdb6");
            _cs = "data source=" + dbloc;

            // The log file lives next to the database, and LogLevel sets its verbosity from the
            // start.
            _logger = new EZLogger((System.IO.Path.Combine(_installdir, "Auto-Mate.log")), true, LogLevel);
            if (_logger != null)
            {
                _logger.Start();
                _logger.Info("------ Auto-Mate Professional started...");
                _logger.Info("version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Auto-Mate cannot start its built-in error logging. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            _version = OLMajorVersionNumber();
            // The major version must parse as an integer, for example "16" gives 16. Any other
            // string falls back to 12 after a warning, so the version gate below still passes.
            if (!int.TryParse(_version, out _olmajorversion))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot determine exact version of Outlook. Auto-Mate will default to Outlook 2007.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _olmajorversion = 12;
            }
            _logger.Info("Outlook Version: " + _version);
            _logger.Info("Outlook Bitness: " + HostBitness.ToString());

            if (_olmajorversion < 12)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Auto-Mate 12.0 supports Outlook 2010(v12) or greater. Version = " + _version, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Major version 15 alone gets upper-case tab captions; other versions keep the
            // captions already set on the tabs.
            if (_olmajorversion == 15)
            {
                adxRibbonTabMain.Caption = "AUTO-MATE";
                adxRibbonTabRead.Caption = "AUTO-MATE";
            }


            if (!verifyBitness())
            {
                return;
            }


            // The schema upgrade runs before options, backups and One-Click settings are read from
            // the same file.
            if(!Util.UpgradeV12DB(dbloc))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot apply upgrades to database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!InitializeOptions()) 
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load options from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A backup or One-Click load failure only shows a message and startup continues,
            // unlike an options failure, which stops it.
            if (!InitializeBackups())
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load backup settings from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (!InitializeOneClicks())
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load One-Click settings from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            FileInfo addinFileInfo = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
            string InstallDir = addinFileInfo.Directory.FullName;

            // The loader paths must be set before new_MAPIUtils and new_RDOSession below, because
            // those calls load the library from these paths.
            RedemptionLoader.DllLocation64Bit = System.IO.Path.Combine(InstallDir, "ObraTox64.dll");
            RedemptionLoader.DllLocation32Bit = System.IO.Path.Combine(InstallDir, "ObraTox86.dll");

            _maputils = RedemptionLoader.new_MAPIUtils();
            if (_maputils == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Auto-Mate cannot initialize a required library: MAPIUtils. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _rdoSession = RedemptionLoader.new_RDOSession();
            if (_rdoSession == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Auto-Mate cannot initialize an RDO session. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Assigning Outlook's own MAPIOBJECT makes the RDO session share Outlook's logged-on
            // MAPI session rather than log on separately.
            _rdoSession.MAPIOBJECT = OutlookApp.Session.MAPIOBJECT;

            // Script errors are suppressed so that pages loaded into this hidden control raise no
            // script error dialogs.
            _webControl = new WebBrowser();
            if (_webControl != null)
            {
                _webControl.ScriptErrorsSuppressed = true;
            }
            else
            {
                _logger.Error("Cannot create a Web Browser control needed for Reply Templates.");
            }

            // The namespace and the Inbox and Sent Items folders are kept for the whole session.
            // The folder-switch and inspector handlers compare against the Inbox's FullFolderPath,
            // and Quit releases all three.
            _namespace = OutlookApp.GetNamespace("MAPI");
            _inboxFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            _sentitemsFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);

            _explorer = OutlookApp.ActiveExplorer();


            // One ItemEvents sink is reused for every item; the selection and inspector handlers
            // disconnect it and reconnect it to the current mail item.
            _itemEvents = new ItemEvents(this);

            _folderEvents = new OutlookFolderEvents(this);
            // Folder events are attached to the Sent Items default folder only.
            _folderEvents.ConnectTo(ADXOlDefaultFolders.olFolderSentMail, true);

            // InspectorActivate connects item events only while this flag is true; ExplorerClose
            // clears it when no Explorer remains.
            _canConnect = true;

            initFolderTimingForDefaultFolders();

            // The license dialog is created only when the add-in is not activated; the hourly
            // branch of tmrCron shows it while the status is expired.
            LicStatus = LicenseCheck();
            if (LicStatus != AddinModule.AddinLicenseStatus.licActivated)
            {
                _dlglicense = new DlgLicense();
            }

            _sound = new SoundPlayer();

            _folderEventRules = new Hashtable(); // folderevent rules
            updateFolderRules();
            updateRFStatus();
            // Everything from here on reads _options, so it must stay after InitializeOptions has
            // succeeded.
            configureSnooze(_options.SnoozeEnable);
            PauseRules(_options.OnStartPause);
            initAutoSuggest();
            HandleShortcuts = true;
            if (_frmrulemanager == null || _frmrulemanager.IsDisposed)
            {
                _frmrulemanager = new frmRuleManager();
            }

            // The event-table trim runs on a background thread with its own database context,
            // created and disposed inside the lambda, so startup does not wait for it.
            BackgroundWorker bgwUpgrade = new BackgroundWorker();
            bgwUpgrade.DoWork += (object o, DoWorkEventArgs args) =>
            {
                if (Options.TruncateEvents)
                {
                    var db = DataModel.Entities.Create(_cs);
                    // diff is the number of rows above the limit; for example 1200 events with
                    // MaxRuleEvents 1000 gives 200, and those 200 are removed. A diff of zero or
                    // less removes nothing.
                    int diff = db.RuleEvents.Count() - Options.MaxRuleEvents;
                    if (diff > 0)
                    {
                        var r = db.RuleEvents.Take(diff);
                        db.RuleEvents.RemoveRange(r);
                        db.SaveChanges();
                    }
                    db.Dispose();
                }
            };
            bgwUpgrade.RunWorkerAsync();


            // Starting the count at 3 means the first tick takes it to 4 and so runs the hourly
            // branch. _hourcount starts at -1 so that this first hourly pass brings it to 0.
            _croncount = 3; // force crontimer to run after 10 seconds
            _hourcount = -1;
            tmrCron.Interval = 10000;
            tmrCron.Enabled = true;
            if (_options.ShowInspectorRibbon)
            {
                adxRibbonTabRead.Visible = true;
            }
            else
            {
                adxRibbonTabRead.Visible = false;
            }
            // In mode 1 the add-in's own tab is hidden and only its group is shown; any other
            // value shows the full tab and hides the group.
            if (_options.MainRibbonMode == 1) // minimize mode
            {
                adxRibbonTabMain.Visible = false;
                adxRibbonGroupAM.Visible = true;
            } else
            {
                adxRibbonTabMain.Visible = true;
                adxRibbonGroupAM.Visible = false;
            }
            if (_options.OneClickEnable)
            {
                adxRibbonGroup1Click.Visible = true;
                adxRibbonGroupInsp1Click.Visible = true;
            }
            else
            {
                adxRibbonGroup1Click.Visible = false;
                adxRibbonGroupInsp1Click.Visible = false;
            }

            // Reached only when every required step above has succeeded; the event handlers stay
            // inactive until this is set.
            _initcomplete = true;
            _logger.Info("Auto-Mate completed initializing sucessfully");
        }

        private void adxOutlookEvents_Quit(object sender, EventArgs e)
        {
            // Shutdown releases each COM reference acquired at startup, skipping any that startup
            // never reached, and stops the logger last so the earlier steps can still write to it.
            if (_logger != null)
            {
                _logger.Info("------ Outlook Closing, Auto-Mate Pro closing...");
            }
            if (_alertwin != null)
                _alertwin.Dispose();

            if (_rdoSession != null)
                Marshal.ReleaseComObject(_rdoSession);

            if (_sentitemsFolder != null)
                Marshal.ReleaseComObject(_sentitemsFolder);

            if (_inboxFolder != null)
                Marshal.ReleaseComObject(_inboxFolder);

            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);

            if (_snoozeFolder != null)
                Marshal.ReleaseComObject(_snoozeFolder);

            if (_lastverbitem != null)
                Marshal.ReleaseComObject(_lastverbitem);

            if (_itemEvents != null)
                _itemEvents.Dispose();

            if (_folderEvents != null)
                _folderEvents.Dispose();

            if (_explorer != null)
                Marshal.ReleaseComObject(_explorer);

            if (_maputils != null)
            {
                // MAPIUtils is cleaned up before its COM reference is released.
                _maputils.Cleanup();
                Marshal.ReleaseComObject(_maputils);
            }

            if (_logger != null)
            {
                _logger.Stop();
            }
        }

        // Outlook Events

        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
        }

        private void adxOutlookEvents_ExplorerActivate(object sender, object explorer)
        {
            // _exploreractive tracks whether an Explorer window currently has focus.
            _exploreractive = true;
        }

        private void adxOutlookEvents_NewInspector(object sender, object inspector, string folderName)
        {
            // Opening an inspector or an inline response counts as user activity and pushes back
            // the inactivity timeout.
            ResetActivityTimer();
        }

        private void adxOutlookEvents_ExplorerInlineResponse(object sender, object itemObject)
        {
            ResetActivityTimer();
        }

        private void adxOutlookEvents_ExplorerDeactivate(object sender, object explorer)
        {
            _exploreractive = false;
        }

        private void adxOutlookEvents_ExplorerBeforeFolderSwitch(object sender, ADXOlExplorerBeforeFolderSwitchEventArgs e)
        {
            // The snooze buttons follow the folder being opened: they are enabled only when it is
            // the Inbox, matched by FullFolderPath, and snooze is enabled in the options.
            if (!_initcomplete) return;
            ResetActivityTimer();
            Microsoft.Office.Interop.Outlook.MAPIFolder newFolder = null;
            try
            {
                if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
                    return;

                newFolder = (Microsoft.Office.Interop.Outlook.MAPIFolder)e.NewFolder;
                if (newFolder == null)
                {
                    btnSplitSnooze.Enabled = false;
                    mnuRCtxSnooze.Enabled = false;
                }
                else
                {
                    if (newFolder.FullFolderPath == _inboxFolder.FullFolderPath)
                    {
                        if (_options.SnoozeEnable)
                        {
                            btnSplitSnooze.Enabled = true;
                            mnuRCtxSnooze.Enabled = true;
                        }
                        else
                        {
                            btnSplitSnooze.Enabled = false;
                            mnuRCtxSnooze.Enabled = false;
                        }
                    }
                    else
                    {
                        btnSplitSnooze.Enabled = false;
                        mnuRCtxSnooze.Enabled = false;
                    }

                }
                    
                    
            }
            catch (System.Exception oops)
            {
            }
            finally
            {
                // The RCW for the new folder is released whether or not an exception occurred.
                if (newFolder != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(newFolder);
            }
        }
        
        private void adxOutlookEvents_ExplorerSelectionChange(object sender, object explorer)
        {
            // When exactly one mail item is selected, the shared item-events sink is moved to it.
            // Selections of several items, or none, leave any existing connection in place.
            if (!_initcomplete) return;
            ResetActivityTimer();
            try
            {
                Explorer exp = explorer as Explorer;
                if (exp != null)
                {
                    // Selections made in a folder named "Outbox" are ignored.
                    if (exp.CurrentFolder != null && exp.CurrentFolder.Name == "Outbox")
                        return;

                    Selection selection = exp.Selection;
                    if (selection != null)
                    {
                        if (selection.Count == 1)
                        {
                            // COM collections are 1-based, so index 1 is the only selected item.
                            object item = exp.Selection[1];
                            if (item is MailItem)
                            {
                                if (_itemEvents.IsConnected)
                                {
                                    _itemEvents.RemoveConnection();
                                }
                                _itemEvents.ConnectTo(item, true);
                                _lastverbsource = AddinModule.VerbSource.sourceExplorer;
                            }
                            else
                            {
                                if (item != null)
                                {
                                    // A single selected item that is not a MailItem is released
                                    // immediately, since nothing keeps it.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
                                }
                            }
                        }

                        if (selection != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(selection);
                        }
                    }
                }
            }
            catch (System.Exception oops)
            {
            }
        }

        private void adxOutlookEvents_NewMail(object sender, EventArgs e)
        {
            if (!_initcomplete) return;
            try
            {
                if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
                    return;

                _logger.Debug("New Mail Received");

                // Each new message restarts tmrReceive, so arrivals close together are processed
                // once, ScanDelay seconds after the last one. For example, ScanDelay 5 gives an
                // interval of 5000 ms.
                if (!_options.ManualRules && !Paused)
                {
                    // Disabling before changing the interval restarts the countdown rather than
                    // keeping the time already elapsed.
                    tmrReceive.Enabled = false;
                    tmrReceive.Interval = _options.ScanDelay * 1000;
                    tmrReceive.Enabled = true;
                }
                
            }
            catch (System.Exception oops)
            {
                if (_logger != null)
                {
                    _logger.Debug("adxOutlookEvents_NewMail: " + oops.Message);
                    _logger.Fatal(oops.StackTrace);
                }
            }
        }

        private void adxOutlookEvents_ItemSend(object sender, ADXOlItemSendEventArgs e)
        {
            if (!_initcomplete) return;
            _logger.Debug("Mail Sent Event");
            try
            {
                if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
                    return;

                if (_logger != null)
                {
                    _logger.Debug("Mail Sent");
                }

                // Sending is debounced the same way as receiving, on tmrSend and with the same
                // ScanDelay.
                if (!_options.ManualRules && !Paused)
                {
                    tmrSend.Enabled = false;
                    tmrSend.Interval = _options.ScanDelay * 1000;
                    tmrSend.Enabled = true;
                }

                // The item-events sink is detached after every send, whatever item it was attached
                // to.
                if (_itemEvents != null)
                    _itemEvents.RemoveConnection();
            }
            catch (System.Exception oops)
            {
            }
        }

        private void adxOutlookEvents_InspectorActivate(object sender, object inspector, string folderName)
        {
            if (!_initcomplete) return;
            ResetActivityTimer();

            Microsoft.Office.Interop.Outlook._Inspector thisInspector = null;
            Microsoft.Office.Interop.Outlook.MailItem item = null;
            bool connected = false;

            try
            {
                if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
                    return;

                // Connecting is done only while at least one Explorer exists, as tracked by
                // _canConnect.
                if (_canConnect)
                {
                    if (inspector == null) return;

                    thisInspector = inspector as Microsoft.Office.Interop.Outlook._Inspector;
                    if (Util.FindObjectType(thisInspector.CurrentItem) == "Outlook.MailItem")
                    {
                        item = (Microsoft.Office.Interop.Outlook.MailItem)thisInspector.CurrentItem;
                        if (item != null)
                        {
                            // The message-class match ignores case and also accepts derived
                            // classes; for example "IPM.Note.SMIME" contains "IPM.NOTE".
                            if (item.MessageClass.ToUpper().IndexOf("IPM.NOTE") >= 0)
                            {
                                if (_itemEvents.IsConnected)
                                {
                                    _itemEvents.RemoveConnection();
                                }
                                _itemEvents.ConnectTo(item, true);
                                _lastverbsource = AddinModule.VerbSource.sourceInspector;
                                connected = true;
                            }
                            // The inspector's snooze button is enabled only for items whose parent
                            // folder is the Inbox.
                            if ((item.Parent as Microsoft.Office.Interop.Outlook.MAPIFolder).FullFolderPath == _inboxFolder.FullFolderPath)
                            {
                                rbbInspSnooze.Enabled = true;
                            }
                            else
                            {
                                rbbInspSnooze.Enabled = false;
                            }
                        }
                    }
                }

            }
            catch (System.Exception oops)
            {
                _logger.Debug("adxOutlookEvents_InspectorActivate: " + oops.Message);
            }
            finally
            {
                // The item is released unless it was connected, because _itemEvents then holds it.
                if (item != null && !connected)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
            }
        }

        private void adxOutlookEvents_InspectorClose(object sender, object inspector, string folderName)
        {
            try
            {
                ResetActivityTimer();
                if (OutlookApp.Explorers != null && OutlookApp.Explorers.Count == 0)
                    return;

                // Closing any inspector detaches the shared item-events sink, even when the sink
                // was connected from the Explorer selection.
                if (_itemEvents != null)
                    _itemEvents.RemoveConnection();
                
            }
            catch (System.Exception oops)
            {
            }
        }

        private void adxOutlookEvents_ExplorerClose(object sender, object explorer)
        {
            // If reading the Explorer count throws, n stays 0 and connecting is switched off as if
            // the last Explorer had closed.
            int n = 0;
            Microsoft.Office.Interop.Outlook._Explorers explorers = null;
            try
            {
                explorers = OutlookApp.Explorers;
                n = explorers.Count;
            }
            catch
            {

            }
            finally
            {
                if (explorers != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(explorers);
            }
            if (n == 0)
            {
                _canConnect = false;
            }
        }

        private void tmrCron_Tick(object sender, EventArgs e)
        {
            int _oldcroncount = 0;
            // _cronsyncstate is 0 only on the first tick. That tick aligns the timer to the
            // quarter hour and keeps the count returned, which the finally block restores. After
            // that tick the state becomes 2, and each later tick aligns the timer again.
            if (_cronsyncstate == 0)
            {
                _oldcroncount = this.syncClockToNextQuarterHour(true);
                _cronsyncstate = 1;
            }

            try
            {
                if (!Paused)
                {
                   ExecuteDailyRules();
                }
                
                // Four ticks make one hour, as the log text says. The count returns to 0 in the
                // hourly branch, and every other tick takes the 15-minute branch.
                _croncount++;
                _logger.Debug("Cron Count=" + _croncount.ToString());

                if (_croncount >= 4)
                {
                    _croncount = 0;
                    _logger.Debug("1 hour timer expired");

                    ExecuteBackups();


                    _hourcount++;

                    _logger.Debug("Hour Count=" + _hourcount.ToString());

                    // end 1 hr processing

                    if (LicStatus == AddinModule.AddinLicenseStatus.licExpired && !_dlglicense.Visible)
                    {
                        _dlglicense.ShowDialog();
                    }


                    if (_explorer != null && _explorer.WindowState == OlWindowState.olMinimized)
                    {
                        _itemsendactive = false;
                    }

                    // The && binds tighter than ||, so all rules run on the first tick only when
                    // OnStartRunAll is set, and on every later hourly tick (state 2). In both
                    // cases rules must not be manual-only and must not be paused.
                    if ((_cronsyncstate == 1 && _options.OnStartRunAll || _cronsyncstate == 2) && !_options.ManualRules && !Paused)
                    {
                        _logger.Debug("Executing all rules...");

                        RunAllRules(false);
                    }
                    else
                    {
                        _logger.Debug("Rules either paused or manual run only set - Executing all rules skipped");
                    }

                    // Auto-activation is tried once per session, on the first hourly pass, using
                    // the trimmed text of actkey.txt from the add-in folder.
                    if (!_checkforautoactivate)
                    {
                        _checkforautoactivate = true;
                        if (LicStatus != AddinModule.AddinLicenseStatus.licActivated)
                        {
                            // not activated, see if the build included an autoactivate file
                            System.IO.FileInfo addinFileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
                            string InstallDir = addinFileInfo.Directory.FullName;

                            if (System.IO.File.Exists(System.IO.Path.Combine(InstallDir, "actkey.txt")))
                            {
                                // found a default activation key to attempt to activate
                                try
                                {
                                    Register.Execute(System.IO.File.ReadAllText(System.IO.Path.Combine(InstallDir, "actkey.txt")).Trim());
                                }
                                catch (System.Exception oops)
                                {
                                    _logger.Error("Unable to activate license: " + oops.Message);
                                }
                            }
                        }
                    }
                    

                    // The update check runs at most once per session, whatever its result.
                    if (_options.AutoUpdateCheck && !_checkforupdatesdone)
                    {
                        _checkforupdatesdone = true;
                        if (this.checkforupdates())
                        {
                            this.RunAutoUpdates();
                        }
                    }
                }
                else
                {
                    // Backups are checked on every tick. ExecuteBackups itself decides whether the
                    // rounded current time matches the schedule.
                    ExecuteBackups();

                    // 15 minutes processing only
                    if (!_options.ManualRules && !Paused)
                    {
                        _logger.Debug("Executing 15 minute rules...");

                        Run15MinuteRules();
                    }
                    else
                    {
                        _logger.Debug("Rules either paused or manual run only set - Executing 15 minute rules skipped");
                    }
                }
            }
            catch (System.Exception oops)
            {
                _logger.Error("tmrCron_Tick: " + oops.Message);
                _logger.Fatal(oops.StackTrace);
            }
            finally
            {
                // set cron timer to uniform start
                if (_cronsyncstate == 1)
                {
                    _croncount = _oldcroncount;
                }
                else if (_cronsyncstate == 2)
                {
                    syncClockToNextQuarterHour(false);
                }

                // _hourcount wraps to 0 after 24 hourly passes. Every other tick sets the state to
                // 2, which also completes the move out of the first-tick state.
                if (_hourcount == 24)
                {
                    _hourcount = 0;
                }
                else
                {
                    _cronsyncstate = 2;
                }
            }
        }

        public void ExecuteBackups()
        {
            if (!_backup.EnableBackups)
            {
                return; // only do backups if enabled
            }
            bool todobackup = false;
            // With no weekday selected, nothing is backed up.
            if (_backup.DaySun || _backup.DayMon || _backup.DayTue || _backup.DayWed || _backup.DayThu || _backup.DayFri || _backup.DaySat)
            {
                // Both the weekday and the hour and minute compared below come from the rounded
                // time, so the configured Minute must be a value this rounding can produce.
                DateTime rountimenow = Util.RoundDateTime(DateTime.Now, 15, Util.eRoundingDirection.nearest);
                _logger.Debug("ExecuteBackups: timenow(rounded) = " + rountimenow.ToString());
                DayOfWeek day = rountimenow.DayOfWeek;
                _logger.Debug("ExecuteBackups: Day = " + day.ToString());

                // The backup file name uses the unrounded date, giving one file per calendar day;
                // a second backup on the same day overwrites it.
                string now = System.DateTime.Now.ToString("yyyy-MM-dd");


                if (_backup.DaySun && day == System.DayOfWeek.Sunday)
                {
                    todobackup = true;
                }
                else if (_backup.DayMon && day == System.DayOfWeek.Monday)
                {
                    todobackup = true;
                }
                else if (_backup.DayTue && day == System.DayOfWeek.Tuesday)
                {
                    todobackup = true;
                }
                else if (_backup.DayWed && day == System.DayOfWeek.Wednesday)
                {
                    todobackup = true;
                }
                else if (_backup.DayThu && day == System.DayOfWeek.Thursday)
                {
                    todobackup = true;
                }
                else if (_backup.DayFri && day == System.DayOfWeek.Friday)
                {
                    todobackup = true;
                }
                else if (_backup.DaySat && day == System.DayOfWeek.Saturday)
                {
                    todobackup = true;

                }

                if (todobackup)
                {
                    // A backup happens only on a tick whose rounded hour and minute equal the
                    // configured ones. If the backup folder does not exist, the run is skipped
                    // without a log entry.
                    if (_backup.Hour == rountimenow.Hour && _backup.Minute == rountimenow.Minute)
                    {
                        // time for backup
                        if (Directory.Exists(_backup.BackupLocation))
                        {
                            try
                            {
                                File.Copy(Path.Combine(InstallDir, "auto-mate.vdb6"), Path.Combine(_backup.BackupLocation, "auto-mate" + now + ".vdb6"), true);

                                // logic to delete all but X recent copies
                                if (_backup.OnlyKeepMaxCopies)
                                {
                                    DirectoryInfo directory = new DirectoryInfo(_backup.BackupLocation);
                                    // Files are sorted newest first by creation time, the first
                                    // CopiesToKeep are kept, and the rest are deleted. For
                                    // example, seven copies with CopiesToKeep 5 loses the two
                                    // oldest. Any file matching the pattern counts, including ones
                                    // not written by this code.
                                    foreach (FileInfo file in directory.GetFiles("auto-mate*.vdb6", SearchOption.TopDirectoryOnly).OrderByDescending(file => file.CreationTime).Skip(_backup.CopiesToKeep))
                                    {
                                        file.Delete();
                                    }
                                }
                            }
                            catch (System.Exception oops)
                            {
                                _logger.Error("ExecuteBackups:" + oops.Message);
                            }
                        }
                    }
                }
            }
        }


        private void tmrActivity_Tick(object sender, EventArgs e)
        {
            // The activity timer is one-shot: it disables itself and is re-armed only by
            // ResetActivityTimer.
            tmrActivity.Enabled = false;
            _outlookinactive = true;
            if (_options.RunWhenNotInteracting)
            {
                _outlookinactive = true;
                _logger.Debug("tmrActivity_Tick: Outlook Inactivity reached.");
                // Queued rules run only when the option to run during inactivity is on and the
                // queue holds at least one entry.
                if (_queue.Count > 0) ExecuteRuleQueue(false);
            }
        }

        public void ResetActivityTimer()
        {
            try
            {
                _logger.Debug("Resetting Activity Timer");
                tmrActivity.Enabled = false;
                // InactivityTimeout is in minutes; for example 5 gives 300000 ms. Re-enabling the
                // timer restarts the countdown from that moment.
                tmrActivity.Interval = _options.InactivityTimeout*60000;
                tmrActivity.Enabled = true;
                _outlookinactive = false;
            }
            catch (System.Exception oops)
            {
            }
        }
        /// <summary>
        /// Same as the overload above, but the timeout is given directly in milliseconds.
        /// </summary>
        public void ResetActivityTimer(int timeout)
        {
            try
            {
                _logger.Debug("Resetting Activity Timer");
                tmrActivity.Enabled = false;
                tmrActivity.Interval = timeout;
                tmrActivity.Enabled = true;
                _outlookinactive = false;
            }
            catch (System.Exception oops)
            {
            }
        }

        private void tmrReceive_Tick(object sender, EventArgs e)
        {
            _logger.Debug("tmrReceive_Tick");
            // The timer is stopped only inside this branch, after which it stays off until the
            // next new-mail event restarts it.
            if (!_options.ManualRules && !Paused)
            {
                _logger.Debug("Executing On New Mail rules...");
                tmrReceive.Enabled = false;

                // While the user is active, any rules still queued are dropped so that this pass
                // runs only on the new mail.
                if (_outlookinactive == false && _queue.Count() > 0)
                {
                    _logger.Debug("tmrReceive_Tick: Clearing currently queued rules to increase performance");
                    _queue.Clear(); // this is new so that only new rules will be run
                }

                // The enhanced mode delegates to processOnReceiveRules; otherwise one RuleSet,
                // with the rule numbers listed and the Inbox as its scan folder, goes through
                // ExecuteRuleSetQ.
                if (_options.EnhancedRuleProcessing)
                {
                    processOnReceiveRules(false);
                }
                else
                {
                    RuleSet[] t = {
                        new RuleSet(new List<int> {0, 2, 11}, RuleEngine.ScanFolderType.reScanFolderInbox, false)
                    };
                    ExecuteRuleSetQ(t, false);
                }
            }
        }
    }
}
