// Stand-in for Add-in Express's Outlook event classes (AddinExpress.MSO): ADXOutlookAppEvents, which
// raises the application, explorer and inspector events of the Outlook stand-in it is attached to
// (ADXAddinModule.HostConnect attaches it), and the bases of the add-in's item and folder event sinks,
// ADXOutlookItemEvents and ADXOutlookItemsEvents, whose Process* methods are called when the connected
// item or folder raises the matching event.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.Office.Interop.Outlook;

    public delegate void ADXOlItemSend_EventHandler(object sender, ADXOlItemSendEventArgs e);
    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);
    public delegate void ADXOlExplorerBeforeFolderSwitch_EventHandler(object sender, ADXOlExplorerBeforeFolderSwitchEventArgs e);
    public delegate void ADXOlExplorerInlineResponse_EventHandler(object sender, object itemObject);

    public class ADXCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ADXOlItemSendEventArgs : ADXCancelEventArgs
    {
        internal ADXOlItemSendEventArgs(object item) { Item = item; }

        public object Item { get; }
    }

    public class ADXOlExplorerBeforeFolderSwitchEventArgs : ADXCancelEventArgs
    {
        internal ADXOlExplorerBeforeFolderSwitchEventArgs(object explorer, object newFolder)
        {
            Explorer = explorer;
            NewFolder = newFolder;
        }

        public object Explorer { get; }
        public object NewFolder { get; }
    }

    /// <summary>
    /// This stub lists eight folders, fewer than the real enum, and each value matches Outlook's
    /// OlDefaultFolders, which ADXOutlookItemsEvents.ConnectTo relies on when it casts one to the
    /// other through int.
    /// </summary>
    public enum ADXOlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderDrafts = 16,
        olFolderJunk = 23
    }

    public class ADXOutlookAppEvents : Component
    {
        Application _app;
        readonly List<Action> _unhook = new List<Action>();

        public ADXOutlookAppEvents() { }
        public ADXOutlookAppEvents(IContainer container) { container?.Add(this); }

        public event EventHandler Startup;
        public event EventHandler Quit;
        public event EventHandler NewMail;
        public event ADXOlItemSend_EventHandler ItemSend;
        public event ADXOlInspector_EventHandler NewInspector;
        public event ADXOlInspector_EventHandler InspectorActivate;
        public event ADXOlInspector_EventHandler InspectorClose;
        public event ADXOlExplorer_EventHandler ExplorerActivate;
        public event ADXOlExplorer_EventHandler ExplorerDeactivate;
        public event ADXOlExplorer_EventHandler ExplorerClose;
        public event ADXOlExplorer_EventHandler ExplorerSelectionChange;
        public event ADXOlExplorerBeforeFolderSwitch_EventHandler ExplorerBeforeFolderSwitch;
        public event ADXOlExplorerInlineResponse_EventHandler ExplorerInlineResponse;

        internal void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        internal void Attach(Application app)
        {
            Detach();
            _app = app;
            ApplicationEvents_11_NewMailEventHandler newMail = () => NewMail?.Invoke(this, EventArgs.Empty);
            ApplicationEvents_11_ItemSendEventHandler itemSend = (object item, ref bool cancel) =>
            {
                var e = new ADXOlItemSendEventArgs(item) { Cancel = cancel };
                ItemSend?.Invoke(this, e);
                cancel = e.Cancel;
            };
            Action quit = () => Quit?.Invoke(this, EventArgs.Empty);
            ExplorersEvents_NewExplorerEventHandler newExplorer = HookExplorer;
            InspectorsEvents_NewInspectorEventHandler newInspector = i => HookInspector(i, true);
            app.NewMail += newMail;
            app.ItemSend += itemSend;
            app.QuitEvent += quit;
            app.Explorers.NewExplorer += newExplorer;
            app.Inspectors.NewInspector += newInspector;
            _unhook.Add(() =>
            {
                app.NewMail -= newMail;
                app.ItemSend -= itemSend;
                app.QuitEvent -= quit;
                app.Explorers.NewExplorer -= newExplorer;
                app.Inspectors.NewInspector -= newInspector;
            });
            foreach (Explorer e in app.Explorers) HookExplorer(e);
            foreach (Inspector i in app.Inspectors) HookInspector(i, false);
        }

        internal void Detach()
        {
            foreach (var u in _unhook) u();
            _unhook.Clear();
            _app = null;
        }

        void HookExplorer(Explorer exp)
        {
            Action activate = () => ExplorerActivate?.Invoke(this, exp);
            Action deactivate = () => ExplorerDeactivate?.Invoke(this, exp);
            Action close = () => ExplorerClose?.Invoke(this, exp);
            ExplorerEvents_10_SelectionChangeEventHandler selection = () => ExplorerSelectionChange?.Invoke(this, exp);
            ExplorerEvents_10_InlineResponseEventHandler inline = item => ExplorerInlineResponse?.Invoke(this, item);
            ExplorerEvents_10_BeforeFolderSwitchEventHandler before = (object folder, ref bool cancel) =>
            {
                var e = new ADXOlExplorerBeforeFolderSwitchEventArgs(exp, folder) { Cancel = cancel };
                ExplorerBeforeFolderSwitch?.Invoke(this, e);
                cancel = e.Cancel;
            };
            exp.ActivateEvent += activate;
            exp.DeactivateEvent += deactivate;
            exp.CloseEvent += close;
            exp.SelectionChange += selection;
            exp.InlineResponse += inline;
            exp.BeforeFolderSwitch += before;
            _unhook.Add(() =>
            {
                exp.ActivateEvent -= activate;
                exp.DeactivateEvent -= deactivate;
                exp.CloseEvent -= close;
                exp.SelectionChange -= selection;
                exp.InlineResponse -= inline;
                exp.BeforeFolderSwitch -= before;
            });
        }

        void HookInspector(Inspector insp, bool isNew)
        {
            string FolderName() => (insp.Item.Folder ?? insp.Item.DefaultFolder()).Name;
            Action activate = () => InspectorActivate?.Invoke(this, insp, FolderName());
            Action close = () => InspectorClose?.Invoke(this, insp, FolderName());
            insp.ActivateEvent += activate;
            insp.CloseEvent += close;
            _unhook.Add(() =>
            {
                insp.ActivateEvent -= activate;
                insp.CloseEvent -= close;
            });
            if (isNew) NewInspector?.Invoke(this, insp, FolderName());
        }
    }

    /// <summary>Base of an event sink for one Outlook item (ConnectTo an item).</summary>
    public class ADXOutlookItemEvents : IDisposable
    {
        /// <summary>The PR_LAST_VERB_EXECUTED codes of reply and forward.</summary>
        public static class eMessageVerb
        {
            public const int mvReply = 102;
            public const int mvReplyAll = 103;
            public const int mvForward = 104;
        }

        OlItemBase _item;

        public ADXOutlookItemEvents(ADXAddinModule module) { Module = module; }

        public ADXAddinModule Module { get; }
        public bool IsConnected => _item != null;
        /// <summary>The item the events are connected to.</summary>
        public object ItemObj => _item;

        /// <summary>
        /// eventClassReleasesComObject is ignored here and in ADXOutlookItemsEvents.ConnectTo,
        /// whereas in Add-in Express true makes the event class release the COM object when it
        /// disconnects.
        /// </summary>
        public void ConnectTo(object item, bool eventClassReleasesComObject)
        {
            RemoveConnection();
            _item = (OlItemBase)item;
            _item.ItemEvent += OnItemEvent;
        }

        public void RemoveConnection()
        {
            if (_item != null) _item.ItemEvent -= OnItemEvent;
            _item = null;
        }

        public void Dispose() => RemoveConnection();

        void OnItemEvent(OlItemBase item, ItemEvent ev)
        {
            var e = new ADXCancelEventArgs();
            switch (ev.Name)
            {
                case "Reply": ProcessReply(ev.Arg, e); break;
                case "ReplyAll": ProcessReplyAll(ev.Arg, e); break;
                case "Forward": ProcessForward(ev.Arg, e); break;
                case "Send": ProcessSend(e); break;
                case "Write": ProcessWrite(e); break;
                case "AfterWrite": ProcessAfterWrite(); break;
                case "Open": ProcessOpen(e); break;
                case "Close": ProcessClose(e); break;
                case "Read": ProcessRead(); break;
                case "BeforeDelete": ProcessBeforeDelete(ev.Arg, e); break;
                case "AttachmentAdd": ProcessAttachmentAdd(ev.Arg); break;
                case "AttachmentRemove": ProcessAttachmentRemove(ev.Arg); break;
                case "BeforeAttachmentAdd": ProcessBeforeAttachmentAdd(ev.Arg, e); break;
                case "BeforeAttachmentSave": ProcessBeforeAttachmentSave(ev.Arg, e); break;
                case "PropertyChange":
                    var name = (string)ev.Arg;
                    // Outlook raises CustomPropertyChange and PropertyChange as separate item
                    // events, but this stub gets only PropertyChange and sends the name to
                    // ProcessCustomPropertyChange when the item holds a property under
                    // PublicStrings with that name.
                    if (item.Props.ContainsKey(OlItemBase.PublicStrings + "/" + name)) ProcessCustomPropertyChange(name);
                    else ProcessPropertyChange(name);
                    break;
            }
            ev.Cancel |= e.Cancel;
        }

        /// <summary>
        /// Only the events switched on in OnItemEvent reach these overrides, so
        /// ProcessAttachmentRead, ProcessBeforeAttachmentPreview, ProcessBeforeAttachmentRead,
        /// ProcessBeforeAttachmentWriteToTempFile, ProcessBeforeAutoSave, ProcessBeforeCheckNames,
        /// ProcessBeforeRead, ProcessCustomAction, ProcessReadComplete and ProcessUnload are never
        /// called in this stub, while Add-in Express calls each when the item raises the matching
        /// Outlook event.
        /// </summary>
        public virtual void ProcessAttachmentAdd(object attachment) { }
        public virtual void ProcessAttachmentRead(object attachment) { }
        public virtual void ProcessAttachmentRemove(object attachment) { }
        public virtual void ProcessBeforeAttachmentAdd(object attachment, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeAttachmentPreview(object attachment, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeAttachmentRead(object attachment, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeAttachmentSave(object attachment, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeAttachmentWriteToTempFile(object attachment, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeAutoSave(ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeCheckNames(ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeDelete(object item, ADXCancelEventArgs e) { }
        public virtual void ProcessBeforeRead() { }
        public virtual void ProcessClose(ADXCancelEventArgs e) { }
        public virtual void ProcessCustomAction(object action, object response, ADXCancelEventArgs e) { }
        public virtual void ProcessCustomPropertyChange(string name) { }
        public virtual void ProcessForward(object forward, ADXCancelEventArgs e) { }
        public virtual void ProcessOpen(ADXCancelEventArgs e) { }
        public virtual void ProcessPropertyChange(string name) { }
        public virtual void ProcessRead() { }
        public virtual void ProcessReadComplete(ADXCancelEventArgs e) { }
        public virtual void ProcessReply(object response, ADXCancelEventArgs e) { }
        public virtual void ProcessReplyAll(object response, ADXCancelEventArgs e) { }
        public virtual void ProcessSend(ADXCancelEventArgs e) { }
        public virtual void ProcessUnload() { }
        public virtual void ProcessWrite(ADXCancelEventArgs e) { }
        public virtual void ProcessAfterWrite() { }
    }

    /// <summary>Base of an event sink for the items of one folder (ConnectTo a folder or a default folder).</summary>
    public class ADXOutlookItemsEvents : IDisposable
    {
        Items _items;

        public ADXOutlookItemsEvents(ADXAddinModule module) { Module = module; }

        public ADXAddinModule Module { get; }
        public bool IsConnected => _items != null;

        /// <summary>Connects to a folder (an Outlook MAPIFolder) or to a default folder
        /// (ADXOlDefaultFolders) of the module's Outlook session.</summary>
        public void ConnectTo(object folder, bool eventClassReleasesComObject)
        {
            RemoveConnection();
            MAPIFolder f = folder is ADXOlDefaultFolders d
                ? ((_Application)Module.HostApplication).Session.GetDefaultFolder((OlDefaultFolders)(int)d)
                : (MAPIFolder)folder;
            _items = f.Items;
            _items.ItemAdd += OnAdd;
            _items.ItemChange += OnChange;
            _items.ItemRemove += OnRemove;
        }

        public void RemoveConnection()
        {
            if (_items != null)
            {
                _items.ItemAdd -= OnAdd;
                _items.ItemChange -= OnChange;
                _items.ItemRemove -= OnRemove;
            }
            _items = null;
        }

        public void Dispose() => RemoveConnection();

        void OnAdd(object item) => ProcessItemAdd(item);
        void OnChange(object item) => ProcessItemChange(item);
        void OnRemove() => ProcessItemRemove();

        public virtual void ProcessItemAdd(object item) { }
        public virtual void ProcessItemChange(object item) { }
        public virtual void ProcessItemRemove() { }
    }
}
