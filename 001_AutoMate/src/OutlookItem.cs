/*
 * Wraps one Outlook object-model item (mail, post, appointment, meeting, report or sharing) behind
 * a single set of properties and actions, so callers need not branch on the item's COM type. The
 * constructor tests the incoming object against each interface in turn, stores it in the one
 * matching typed field and records the kind in _itemType. Most members then switch on _itemType to
 * reach that field, and kinds without a given property return a fixed default such as an empty
 * string, DateTime.Now, null or false. The members that take an RDOSession, except
 * CompareEntryIDs, reopen the same message through Redemption by this item's EntryID and its
 * parent folder's StoreID and release that RDO object when done. GetMAPIField, SetMAPIField and
 * the flag-date setters instead wrap the live item in a Redemption Safe item to read or write raw
 * MAPI properties by tag. Dispose releases the wrapped COM reference, after which the wrapper and
 * the object it was given can no longer be used.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
using System.Runtime.InteropServices;

namespace AutoMate
{
    /// <summary>
    /// Provide a simple abstraction around a COM Outlook MailItem, PostItem or MeetingItem to be used by the AutoMate service
    /// </summary>
    public class OutlookItem : IDisposable
    {
        #region Declarations ...

        /// <summary>
        /// Local numbering of item kinds, held in _itemType. Its zero member, olMailItem, matters
        /// beyond its name: it is also the value _itemType keeps when the constructor rejects its
        /// input, because the field is only assigned on a successful match. The constructor assigns
        /// only six of these members (mail, post, appointment, meeting, report and sharing), so
        /// switch cases that name any of the other members never match in practice.
        /// </summary>
        public enum OlItemType
        {
            olMailItem = 0,
            olAppointmentItem = 1,
            olContactItem = 2,
            olTaskItem = 3,
            olJournalItem = 4,
            olNoteItem = 5,
            olPostItem = 6,
            olDistributionListItem = 7,
            olReportItem = 8,
            olMeetingItem = 9,
            olSharingItem = 10,
            olDocumentItem = 11
        }

        /// <summary>
        /// Which address findContactEmailByName looks up: the sender's or the first To address.
        /// </summary>
        public enum OlAddressType
        {
            olFromAddress,
            olToAddress
        }

        /// <summary>
        /// Item kinds under the names the item events use, compared with ItemType.
        /// </summary>
        public static class itemtype
        {
            /// <summary>
            /// The only constant here. It equals OlItemType.olMailItem, so a test of ItemType
            /// against itemtype.MailItem is also true for a wrapper whose construction failed and
            /// which holds no item at all.
            /// </summary>
            public const OlItemType MailItem = OlItemType.olMailItem;
        }

        /// <summary>
        /// Kind of the wrapped item, set at most once by the constructor and read by nearly every
        /// member below to pick which of the six typed fields holds the item. Nothing else in the
        /// class changes it.
        /// </summary>
        private OlItemType _itemType;

        /// <summary>
        /// After a successful construction exactly one of these six fields is non-null, the one
        /// matching _itemType. All six stay null when the input was null, of an unrecognised kind,
        /// or when the type test threw.
        /// </summary>
        private PostItem _pItem;
        private MailItem _mItem;
        private AppointmentItem _aItem;
        private ReportItem _rItem;
        private MeetingItem _mtItem;
        private SharingItem _sItem;

        /// <summary>
        /// Empty after a successful construction; otherwise holds the reason the constructor kept
        /// no item. No member other than the constructor writes it, so it never changes after
        /// construction.
        /// </summary>
        private string _lasterror = string.Empty;

        #endregion

        #region Constructor ...
        /// <summary>
        /// Will setup the outlook item class based on the type of Outlook item passed in.
        /// We support MailItem, PostItem, AppointmentItem, ReportItem, MeetingItem
        /// If you need to add additional item types, please do so HERE
        /// </summary>
        /// <param name="item"></param>
        public OutlookItem(object item)
        {
            // The try covers the interface tests, because an is test on a COM object is answered
            // by the COM object itself and can raise an exception. Any exception leaves every
            // typed field null and its message in LastError; construction itself never throws.
            try
            {
                // A null item returns early with _itemType still at its default olMailItem and
                // _mItem null, so ItemType alone does not reveal the failure; LastError does.
                // Later members that touch _mItem without a try then throw NullReferenceException,
                // while those wrapped in a try return their fallback value.
                if (item == null)
                {
                    _lasterror = "item is null";
                    return;
                }

                // The tests run in this fixed order and the first match wins. Each branch stores
                // the object in its own typed field alongside the matching kind, so the field and
                // _itemType always agree; the as cast after a successful is test cannot give null.
                if (item is MailItem)
                {
                    _itemType = OlItemType.olMailItem;
                    _mItem = item as MailItem;
                }
                else if (item is PostItem)
                {
                    _itemType = OlItemType.olPostItem;
                    _pItem = item as PostItem;
                }
                else if (item is AppointmentItem)
                {
                    _itemType = OlItemType.olAppointmentItem;
                    _aItem = item as AppointmentItem;
                }
                else if (item is MeetingItem)
                {
                    _itemType = OlItemType.olMeetingItem;
                    _mtItem = item as MeetingItem;
                }
                else if (item is ReportItem)
                {
                    _itemType = OlItemType.olReportItem;
                    _rItem = item as ReportItem;
                }
                else if (item is SharingItem)
                {
                    _itemType = OlItemType.olSharingItem;
                    _sItem = item as SharingItem;
                }
                else
                {
                    // Unrecognised kinds, such as contact or task items, are not wrapped: the
                    // object is neither stored nor later released by Dispose, and _itemType stays
                    // olMailItem exactly as for a null input.
                    _lasterror = "Unknown Message Type";
                }
            }
            catch (Exception ex)
            {
                // The exception message is recorded rather than rethrown, so a caller learns of
                // the failure only by reading LastError.
                _lasterror = ex.Message;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases this wrapper's reference to the wrapped COM item with Marshal.ReleaseComObject.
        /// The release acts on the runtime callable wrapper, which is shared by every managed
        /// reference to the same COM object, so the object passed to the constructor and any
        /// reference obtained from MailItemOOM become unusable afterwards. Objects handed out by
        /// Parent, Attachments, Recipients, Reply, Copy and similar members are separate references
        /// that this method does not release.
        /// </summary>
        public void Dispose()
        {
            switch (_itemType)
            {
                // Only this case checks for null, because a failed construction leaves _itemType
                // at olMailItem with _mItem null. Every other case is reached only after the
                // constructor stored a non-null item of that kind.
                case OlItemType.olMailItem:
                    if (_mItem != null) Marshal.ReleaseComObject(_mItem);
                    break;
                case OlItemType.olPostItem:
                    Marshal.ReleaseComObject(_pItem);
                    break;
                case OlItemType.olAppointmentItem:
                    Marshal.ReleaseComObject(_aItem);
                    break;
                case OlItemType.olMeetingItem:
                    Marshal.ReleaseComObject(_mtItem);
                    break;
                case OlItemType.olReportItem:
                    Marshal.ReleaseComObject(_rItem);
                    break;
                case OlItemType.olSharingItem:
                    Marshal.ReleaseComObject(_sItem);
                    break;
            }
        }

        #endregion

        #region Properties ...

        /// <summary>
        /// Reads olMailItem both for a real mail item and for a wrapper whose construction failed;
        /// a non-empty LastError or a null MailItemOOM tells the two apart.
        /// </summary>
        public OlItemType ItemType
        {
            get { return _itemType; }
        }

        public string LastError
        {
            get { return _lasterror; }
        }
        /// <summary>
        /// The item's store EntryID. Every exception, including the null dereference after a failed
        /// construction, is swallowed and gives an empty string. The Redemption members below pass
        /// this value, together with Parent.StoreID, to GetMessageFromID to reopen the same
        /// message.
        /// </summary>
        public string EntryID
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            return _mItem.EntryID;
                        case OlItemType.olPostItem:
                            return _pItem.EntryID;
                        case OlItemType.olAppointmentItem:
                            return _aItem.EntryID;
                        case OlItemType.olMeetingItem:
                            return _mtItem.EntryID;
                        case OlItemType.olReportItem:
                            return _rItem.EntryID;
                        case OlItemType.olSharingItem:
                            return _sItem.EntryID;
                    }
                }
                catch (Exception) { } 

                // Reached after any swallowed exception and for kinds the switch does not name;
                // callers cannot tell an error from an item without an ID.
                return "";
            }
        }

        /// <summary>
        /// StoreID of the folder that holds the item, found by casting Parent to MAPIFolder. When
        /// Parent is not a folder the cast gives null, f.StoreID throws, and the catch leaves
        /// outStr empty. The finally releases the folder reference here, unlike the Parent
        /// property, which hands its result to the caller. The Redemption members below read
        /// Parent.StoreID directly rather than this property.
        /// </summary>
        public string StoreID
        {
            get
            {
                string outStr = string.Empty;
                // Declared outside the try so the finally can see it; it stays null if the switch
                // matches no kind or the Parent read fails, and the finally then skips the
                // release.
                MAPIFolder f = null;
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            f = _mItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                        case OlItemType.olPostItem:
                            f = _pItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                        case OlItemType.olAppointmentItem:
                            f = _aItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                        case OlItemType.olMeetingItem:
                            f = _mtItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                        case OlItemType.olReportItem:
                            f = _rItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                        case OlItemType.olSharingItem:
                            f = _sItem.Parent as MAPIFolder;
                            outStr = f.StoreID;
                            break;
                    }
                }
                catch (Exception) { }
                finally { if (f != null) Marshal.ReleaseComObject(f); }
                // Empty string when no kind matched or any step failed; otherwise the StoreID read
                // above.
                return outStr;
            }
        }

        /// <summary>
        /// The containing folder, taken straight from the item without the try and release that
        /// StoreID uses. The returned COM reference belongs to the caller, and this class never
        /// releases it. It gives null for a kind the switch does not name, and a failed
        /// construction throws here.
        /// </summary>
        public MAPIFolder Parent
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Parent;
                    case OlItemType.olPostItem:
                        return _pItem.Parent;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Parent;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Parent;
                    case OlItemType.olReportItem:
                        return _rItem.Parent;
                    case OlItemType.olSharingItem:
                        return _sItem.Parent;
                }
                return null;
            }
        }

        /// <summary>
        /// The item's message class for each of the six kinds. The getter returns an empty string
        /// and the setter does nothing when no kind matches. As with the other setters, a change
        /// stays on the in-memory object-model item until Save writes it to the store.
        /// </summary>
        public string MessageClass
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.MessageClass;
                    case OlItemType.olPostItem:
                        return _pItem.MessageClass;
                    case OlItemType.olAppointmentItem:
                        return _aItem.MessageClass;
                    case OlItemType.olMeetingItem:
                        return _mtItem.MessageClass;
                    case OlItemType.olReportItem:
                        return _rItem.MessageClass;
                    case OlItemType.olSharingItem:
                        return _sItem.MessageClass;
                }
                return "";
            }
            // No try around the writes, so an error from Outlook, or the null item of a failed
            // construction, reaches the caller.
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.MessageClass = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.MessageClass = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.MessageClass = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.MessageClass = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.MessageClass = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.MessageClass = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Subject for all six kinds with no try, so a failed construction throws
        /// NullReferenceException here instead of returning the empty-string fallback.
        /// </summary>
        public string Subject
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Subject;
                    case OlItemType.olPostItem:
                        return _pItem.Subject;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Subject;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Subject;
                    case OlItemType.olReportItem:
                        return _rItem.Subject;
                    case OlItemType.olSharingItem:
                        return _sItem.Subject;
                }
                return "";
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.Subject = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.Subject = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.Subject = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.Subject = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.Subject = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.Subject = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The sender's address type as the item reports it, such as EX, which FromAddress and
        /// GetFromDomain compare against. Appointment and report items, which have no sender here,
        /// give an empty string, as do errors and a failed construction.
        /// </summary>
        public string SenderEmailType
        {
            get {
                try {
                    switch (_itemType) {
                        case OlItemType.olMailItem:
                            return _mItem.SenderEmailType;
                        case OlItemType.olPostItem:
                            return _pItem.SenderEmailType;
                        case OlItemType.olAppointmentItem:
                            return ""; // There is for sure a better way to handle these, but the controls for "from" only allow Text, EMAIL or Domain
                        case OlItemType.olMeetingItem:
                            return _mtItem.SenderEmailType;
                        case OlItemType.olReportItem:
                            return ""; // There is for sure a better way to handle these, but the controls for "from" only allow Text, EMAIL or Domain
                        case OlItemType.olSharingItem:
                            return _sItem.SenderEmailType;
                    }
                }
                catch (Exception) { }
                return "";
            }
        }

        /// <summary>
        /// Raw sender display name, which may be null; From returns the same value but maps null to
        /// an empty string. Appointment and report items give an empty string, as do swallowed
        /// errors.
        /// </summary>
        public string SenderName
        {
            get
            {
                try {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            return _mItem.SenderName;
                        case OlItemType.olPostItem:
                            return _pItem.SenderName;
                        case OlItemType.olAppointmentItem:
                            return "";
                        case OlItemType.olMeetingItem:
                            return _mtItem.SenderName;
                        case OlItemType.olReportItem:
                            return "";
                        case OlItemType.olSharingItem:
                            return _sItem.SenderName;
                    }
                }
                catch (Exception) { }
                return "";
            }
        }
        
        /// <summary>
        /// Plain-text body of any of the six kinds. The getter swallows exceptions and returns an
        /// empty string.
        /// </summary>
        public string Body
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            return _mItem.Body;
                        case OlItemType.olPostItem:
                            return _pItem.Body;
                        case OlItemType.olAppointmentItem:
                            return _aItem.Body;
                        case OlItemType.olMeetingItem:
                            return _mtItem.Body;
                        case OlItemType.olReportItem:
                            return _rItem.Body;
                        case OlItemType.olSharingItem:
                            return _sItem.Body;
                    }
                }
                catch (Exception) { }
                return "";
            }
            // The setter has no try, so failures while writing the body reach the caller, unlike
            // failures while reading it.
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.Body = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.Body = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.Body = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.Body = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.Body = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.Body = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Handles only mail, post and sharing items. For appointment, meeting and report items the
        /// getter returns an empty string and the setter leaves the item unchanged, without error.
        /// </summary>
        public string HTMLBody
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.HTMLBody;
                    case OlItemType.olPostItem:
                        return _pItem.HTMLBody;
                    case OlItemType.olSharingItem:
                        return _sItem.HTMLBody;
                }
                return "";
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.HTMLBody = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.HTMLBody = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.HTMLBody = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The item's categories as one string, read and written for all six kinds; an empty string
        /// when no kind matches, and no try, so errors propagate.
        /// </summary>
        public string Categories
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Categories;
                    case OlItemType.olPostItem:
                        return _pItem.Categories;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Categories;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Categories;
                    case OlItemType.olReportItem:
                        return _rItem.Categories;
                    case OlItemType.olSharingItem:
                        return _sItem.Categories;
                }
                return "";
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.Categories = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.Categories = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.Categories = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.Categories = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.Categories = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.Categories = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The SentOn time for mail, post, meeting and sharing items. Appointment and report items,
        /// swallowed errors and a failed construction all fall through to DateTime.Now, so the
        /// fallback changes from call to call and cannot be told apart from a real time by value
        /// alone.
        /// </summary>
        public DateTime ClientSubmitTime
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            return _mItem.SentOn;
                        case OlItemType.olPostItem:
                            return _pItem.SentOn;
                        case OlItemType.olMeetingItem:
                            return _mtItem.SentOn;
                        case OlItemType.olSharingItem:
                            return _sItem.SentOn;
                    }
                }
                catch (Exception) { }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// All six kinds report a creation time, so only an unmatched kind reaches the DateTime.Now
        /// fallback; there is no try, so errors propagate to the caller.
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.CreationTime;
                    case OlItemType.olPostItem:
                        return _pItem.CreationTime;
                    case OlItemType.olAppointmentItem:
                        return _aItem.CreationTime;
                    case OlItemType.olMeetingItem:
                        return _mtItem.CreationTime;
                    case OlItemType.olReportItem:
                        return _rItem.CreationTime;
                    case OlItemType.olSharingItem:
                        return _sItem.CreationTime;
                }
                return DateTime.Now;
            }
        }
        
        /// <summary>
        /// ReceivedTime for mail, post, meeting and sharing items; appointment and report items and
        /// any swallowed error give DateTime.Now, exactly as in ClientSubmitTime.
        /// </summary>
        public DateTime DeliveryTime
        {
            get {
                try {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            return _mItem.ReceivedTime;
                        case OlItemType.olPostItem:
                            return _pItem.ReceivedTime;
                        case OlItemType.olMeetingItem:
                            return _mtItem.ReceivedTime;
                        case OlItemType.olSharingItem:
                            return _sItem.ReceivedTime;
                    }
                }
                catch (Exception) { }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Returns the same mail reference this wrapper holds, so Dispose releases it too. It is
        /// null for every other kind and after a failed construction.
        /// </summary>
        public MailItem MailItemOOM
        {
            get { return _mItem; }
        }

        /// <summary>
        /// Importance for all six kinds. olImportanceNormal is the fallback when no kind matches,
        /// so an unrecognised item reads as normal importance, and the setter then does nothing.
        /// </summary>
        public OlImportance Importance
        {
            get {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Importance;
                    case OlItemType.olPostItem:
                        return _pItem.Importance;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Importance;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Importance;
                    case OlItemType.olReportItem:
                        return _rItem.Importance;
                    case OlItemType.olSharingItem:
                        return _sItem.Importance;
                }
                return OlImportance.olImportanceNormal;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.Importance = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.Importance = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.Importance = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.Importance = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.Importance = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.Importance = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Read state for all six kinds, false when no kind matches. MarkRead writes the same
        /// property with the opposite sense.
        /// </summary>
        public bool UnRead
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.UnRead;
                    case OlItemType.olPostItem:
                        return _pItem.UnRead;
                    case OlItemType.olAppointmentItem:
                        return _aItem.UnRead;
                    case OlItemType.olMeetingItem:
                        return _mtItem.UnRead;
                    case OlItemType.olReportItem:
                        return _rItem.UnRead;
                    case OlItemType.olSharingItem:
                        return _sItem.UnRead;
                }
                return false;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.UnRead = value;
                        break;
                    case OlItemType.olPostItem:
                        _pItem.UnRead = value;
                        break;
                    case OlItemType.olAppointmentItem:
                        _aItem.UnRead = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.UnRead = value;
                        break;
                    case OlItemType.olReportItem:
                        _rItem.UnRead = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.UnRead = value;
                        break;
                }
            }
        }

        /// <summary>
        /// This and the five properties after it cover follow-up flags and reminders for mail,
        /// meeting and sharing items only. Post, appointment and report items read fixed defaults
        /// (olNoFlag here, DateTime.Now, false, an empty string or olNoFlagIcon below), and their
        /// setters do nothing.
        /// </summary>
        public OlFlagStatus FlagStatus
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.FlagStatus;
                    case OlItemType.olMeetingItem:
                        return _mtItem.FlagStatus;
                    case OlItemType.olSharingItem:
                        return _sItem.FlagStatus;
                }
                return OlFlagStatus.olNoFlag;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.FlagStatus = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.FlagStatus = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.FlagStatus = value;
                        break;
                }
            }
        }

        /// <summary>
        /// DateTime.Now is the fallback for kinds without a flag, so a read on a post item looks
        /// like a due date of the current moment.
        /// </summary>
        public DateTime FlagDueBy
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.FlagDueBy;
                    case OlItemType.olMeetingItem:
                        return _mtItem.FlagDueBy;
                    case OlItemType.olSharingItem:
                        return _sItem.FlagDueBy;
                }
                return DateTime.Now;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.FlagDueBy = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.FlagDueBy = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.FlagDueBy = value;
                        break;
                }
            }
        }

        /// <summary>
        /// False for kinds outside mail, meeting and sharing, so a reminder on an appointment item
        /// is not seen through this property.
        /// </summary>
        public bool ReminderSet
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.ReminderSet;
                    case OlItemType.olMeetingItem:
                        return _mtItem.ReminderSet;
                    case OlItemType.olSharingItem:
                        return _sItem.ReminderSet;
                }
                return false;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.ReminderSet = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.ReminderSet = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.ReminderSet = value;
                        break;
                }
            }
        }

        /// <summary>
        /// As with FlagDueBy, DateTime.Now stands in for kinds without a reminder, and the value
        /// differs on every call.
        /// </summary>
        public DateTime ReminderTime
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.ReminderTime;
                    case OlItemType.olMeetingItem:
                        return _mtItem.ReminderTime;
                    case OlItemType.olSharingItem:
                        return _sItem.ReminderTime;
                }
                return DateTime.Now;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.ReminderTime = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.ReminderTime = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.ReminderTime = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns string.Empty rather than null when no kind matches; no try, so a failed
        /// construction throws here.
        /// </summary>
        public string FlagRequest
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.FlagRequest;
                    case OlItemType.olMeetingItem:
                        return _mtItem.FlagRequest;
                    case OlItemType.olSharingItem:
                        return _sItem.FlagRequest;
                }
                return string.Empty;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.FlagRequest = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.FlagRequest = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.FlagRequest = value;
                        break;
                }
            }
        }

        /// <summary>
        /// olNoFlagIcon when no kind matches; the setter is silently ignored for other kinds.
        /// </summary>
        public OlFlagIcon FlagIcon
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.FlagIcon;
                    case OlItemType.olMeetingItem:
                        return _mtItem.FlagIcon;
                    case OlItemType.olSharingItem:
                        return _sItem.FlagIcon;
                }
                return OlFlagIcon.olNoFlagIcon;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.FlagIcon = value;
                        break;
                    case OlItemType.olMeetingItem:
                        _mtItem.FlagIcon = value;
                        break;
                    case OlItemType.olSharingItem:
                        _sItem.FlagIcon = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Sender display name for mail, post, meeting and sharing items. A null name breaks out of
        /// the switch to the final empty string, and any exception also returns an empty string, so
        /// this never returns null, unlike SenderName.
        /// </summary>
        public string From
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            if (_mItem.SenderName != null)
                                return _mItem.SenderName;
                            break;
                        case OlItemType.olPostItem:
                            if (_pItem.SenderName != null)
                                return _pItem.SenderName;
                            break;
                        case OlItemType.olMeetingItem:
                            if (_mtItem.SenderName != null)
                                return _mtItem.SenderName;
                            break;
                        case OlItemType.olSharingItem:
                            if (_sItem.SenderName != null)
                                return _sItem.SenderName;
                            break;
                    }
                }
                catch (Exception) { return ""; }

                return "";
            }
        }

        /// <summary>
        /// A sender value for comparison: for senders of type EX the display name, whose stored
        /// address is in Exchange form rather than SMTP form, otherwise the stored address.
        /// Appointment and report items give an empty string. GetFromDomain parses this result.
        /// </summary>
        public string FromAddress
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            if (_mItem.SenderEmailAddress != null)
                            {
                                // The EX test runs only after the null check, so a sender with no
                                // stored address gives an empty string even when a display name
                                // exists.
                                if (_mItem.SenderEmailType == "EX")
                                {
                                    return _mItem.SenderName;
                                }
                                return _mItem.SenderEmailAddress;
                            }
                            break;
                        case OlItemType.olPostItem:
                            if (_pItem.SenderEmailAddress != null)
                            {
                                if (_pItem.SenderEmailType == "EX")
                                {
                                    return _pItem.SenderName;
                                }
                                return _pItem.SenderEmailAddress;
                            }
                            break;
                        case OlItemType.olMeetingItem:
                            if (_mtItem.SenderEmailAddress != null)
                            {
                                if (_mtItem.SenderEmailType == "EX")
                                {
                                    return _mtItem.SenderName;
                                }
                                return _mtItem.SenderEmailAddress;
                            }
                            break;
                        case OlItemType.olSharingItem:
                            if (_sItem.SenderEmailAddress != null)
                            {
                                if (_sItem.SenderEmailType == "EX")
                                {
                                    return _sItem.SenderName;
                                }
                                return _sItem.SenderEmailAddress;
                            }
                            break;
                    }
                }
                catch (Exception) { return ""; }
                return "";
            }
        }

        /// <summary>
        /// Resolves the sender through Redemption on a separate RDO handle to the same message,
        /// opened by this item's EntryID and its parent folder's StoreID, and released in the
        /// finally once the value is read.
        /// </summary>
        public string FromAddressRDO(RDOSession rdoSession)
        {
            string outStr = "";
            // Opening sits before the try, so a failure to open the message or to read
            // Parent.StoreID reaches the caller, while failures while reading the sender fields
            // return an empty string.
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            try
            {
                // Three cases. With no address type but a name, the address is preferred and the
                // name is the fallback; for type EX the name is used, as in FromAddress; any other
                // type returns the address unchecked. Example: a sender of type SMTP with a null
                // address returns null, not an empty string, since this branch does not test it.
                if (itemRDO.SenderEmailType == null && itemRDO.SenderName != null)
                {
                    if (itemRDO.SenderEmailAddress != null)
                    {
                        outStr = itemRDO.SenderEmailAddress;
                    }
                    else
                    {
                        outStr = itemRDO.SenderName;
                    }
                }
                else if (itemRDO.SenderEmailType == "EX")
                {
                    outStr = itemRDO.SenderName;
                }
                else
                {
                    outStr = itemRDO.SenderEmailAddress;
                }
            }
            catch (Exception)
            {
                // The finally below still runs after this return and releases itemRDO.
                return "";
            }
            finally
            {
                Marshal.ReleaseComObject(itemRDO);
            }
            return outStr;
        }
        /// <summary>
        /// First To recipient as one string, for mail, meeting and sharing items only: the display
        /// name for Exchange entries and the address otherwise, mirroring FromAddress. Post,
        /// appointment and report items give an empty string, as does any exception, including one
        /// raised by a null AddressEntry.
        /// </summary>
        public string To
        {
            get
            {
                string retValue = "";
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            // Outlook's Recipients collection is 1-based, so the index runs from 1
                            // to Count inclusive; Count is read from the live collection on every
                            // pass, and nothing in the loop changes it.
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                // Type 1 is the To type in Outlook's OlMailRecipientType, so Cc
                                // and Bcc entries are passed over here.
                                if (item.Type == 1)
                                {
                                    // AddressEntry is read up to three times, once for the type
                                    // and once for the chosen value; each read goes back to
                                    // Outlook.
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                // Each passed-over recipient is released before the next index is
                                // fetched.
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                }
                return retValue;
            }
        }
        /// <summary>
        /// Redemption counterpart of To: reopens this message through the session and returns a
        /// value for the first type-1 recipient only. For Exchange entries it reads the recipient's
        /// property with tag 0x39FE001E as a string; for other entries it returns
        /// AddressEntry.SMTPAddress. A non-string property value makes the cast throw, which the
        /// catch turns into an empty string, while a null value passes through as null.
        /// </summary>
        public string ToAddress(RDOSession rdoSession)
        {
            string retValue = "";
            // As in FromAddressRDO, opening the message sits outside the try, so that failure
            // reaches the caller; the finally only guards the reading steps.
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            try
            {
                for (int i = 1; i <= itemRDO.Recipients.Count; i++)
                {
                    var item = itemRDO.Recipients[i];
                    if (item.Type == 1)
                    {
                        if (item.AddressEntry.Type == "EX")
                        {
                            // The indexer reads a raw MAPI property of the RDO recipient by its
                            // tag, bypassing AddressEntry.
                            retValue = (string)item[0x39FE001E];
                        }
                        else
                        {
                            // SMTPAddress is taken for every non-EX entry, so a recipient whose
                            // address type is neither EX nor SMTP still yields what Redemption
                            // reports as its SMTP form.
                            retValue = item.AddressEntry.SMTPAddress;
                        }
                        break;
                    }
                    Marshal.ReleaseComObject(item);
                    item = null;
                }
            }
            catch (Exception)
            {
                retValue = "";
            }
            finally
            {
                Marshal.ReleaseComObject(itemRDO);
            }
            return retValue;
        }
        /// <summary>
        /// Same scan as To, but it stops at the first recipient of type 2, Outlook's CC type, so it
        /// returns a single Cc entry rather than the full list; CcList collects them all.
        /// </summary>
        public string Cc
        {
            get
            {
                string retValue = "";
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    retValue = item.AddressEntry.Type == "EX" ? item.AddressEntry.Name : item.AddressEntry.Address;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                }
                return retValue;
            }
        }
        /// <summary>
        /// Display name of the first To recipient, taken from AddressEntry.Name whatever the
        /// address type, so unlike To it never substitutes the address. Same kinds, scan and
        /// empty-string fallback as To.
        /// </summary>
        public string ToName
        {
            get
            {
                string retValue = "";
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    retValue = item.AddressEntry.Name;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    retValue = item.AddressEntry.Name;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    retValue = item.AddressEntry.Name;
                                    break;
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                }
                return retValue;
            }
        }

        /// <summary>
        /// Builds a comma-separated list of single-quoted values for every To recipient, in the
        /// form an SQL IN list takes, using the Exchange name or the address as To does. Embedded
        /// single quotes are doubled and null values become empty strings. Example: To entries a
        /// and b'c give 'a','b''c'.
        /// </summary>
        public string ToListForSQLQuery
        {
            get
            {
                string retValue = "";
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        // The ?? runs before Replace, so a null name becomes an
                                        // empty quoted entry '' instead of throwing.
                                        retValue = retValue + "'" + (item.AddressEntry.Name ?? "").Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        retValue = retValue + "'" + (item.AddressEntry.Address ?? "").Replace("'", "''") + "',";
                                    }
                                }
                                // Unlike To, the loop does not stop at a match, and it releases
                                // every recipient it fetches, To or not.
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                            // The trim is keyed to the total recipient count, not to whether any
                            // To entry was added. With one To recipient a, the string 'a', loses
                            // its final comma and becomes 'a'. With recipients present but none of
                            // type To, Substring gets a length of -1 and throws, and the catch
                            // returns an empty string, the same result as no recipients.
                            if (_mItem.Recipients.Count > 0)
                            {
                                retValue = retValue.Substring(0, retValue.Length - 1);
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        retValue = retValue + "'" + (item.AddressEntry.Name ?? "").Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        retValue = retValue + "'" + (item.AddressEntry.Address ?? "").Replace("'", "''") + "',";
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                            if (_mtItem.Recipients.Count > 0)
                            {
                                retValue = retValue.Substring(0, retValue.Length - 1);
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        retValue = retValue + "'" + (item.AddressEntry.Name ?? "").Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        retValue = retValue + "'" + (item.AddressEntry.Address ?? "").Replace("'", "''") + "',";
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                            if (_sItem.Recipients.Count > 0)
                            {
                                retValue = retValue.Substring(0, retValue.Length - 1);
                            }
                        }
                        catch (Exception)
                        {
                            retValue = "";
                        }
                        break;
                }
                return retValue;
            }
        }
        /// <summary>
        /// Every To recipient as an array, the Exchange name or the address per entry, in
        /// collection order; entries may be null where Outlook returns a null name or address.
        /// Post, appointment and report items give an empty array.
        /// </summary>
        public string[] ToList
        {
            get {
                // Shared by all three cases and returned after the switch, so entries added before
                // an exception are kept: the empty catch stops the scan but does not clear the
                // list.
                System.Collections.ArrayList list_ToList = new System.Collections.ArrayList();
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_ToList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_ToList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_ToList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_ToList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 1)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_ToList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_ToList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                }
                // ToArray with typeof(string) produces a typed array that can be cast to string[];
                // it is empty, not null, when nothing was added.
                return (string[])list_ToList.ToArray(typeof(string));
            }
        }
        /// <summary>
        /// Same as ToList for recipients of type 2, Outlook's CC type; a partial list is returned
        /// if reading fails midway, and other kinds give an empty array.
        /// </summary>
        public string[] CcList
        {
            get
            {
                System.Collections.ArrayList list_CcList = new System.Collections.ArrayList();
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_CcList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_CcList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_CcList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_CcList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.Type == 2)
                                {
                                    if (item.AddressEntry.Type == "EX")
                                    {
                                        list_CcList.Add(item.AddressEntry.Name);
                                    }
                                    else
                                    {
                                        list_CcList.Add(item.AddressEntry.Address);
                                    }
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                }
                return (string[])list_CcList.ToArray(typeof(string));
            }
        }
        /// <summary>
        /// Takes recipients of every type, not only To, each as the Exchange name or the address,
        /// sorts them and joins them with a semicolon after each entry. Example: entries B and A
        /// give A;B; with a trailing semicolon. No recipients, another kind of item, or a failure
        /// before the first entry is added all give an empty string.
        /// </summary>
        public string ToListSorted
        {
            get
            {
                System.Collections.ArrayList list_ToListSorted = new System.Collections.ArrayList();
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        try
                        {
                            for (int i = 1; i <= _mItem.Recipients.Count; i++)
                            {
                                var item = _mItem.Recipients[i];
                                // There is no recipient-type test in this loop, so Cc and Bcc
                                // entries are collected alongside To entries.
                                if (item.AddressEntry.Type == "EX")
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Name);
                                }
                                else
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Address);
                                    
                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olMeetingItem:
                        try
                        {
                            for (int i = 1; i <= _mtItem.Recipients.Count; i++)
                            {
                                var item = _mtItem.Recipients[i];
                                if (item.AddressEntry.Type == "EX")
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Name);
                                }
                                else
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Address);

                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case OlItemType.olSharingItem:
                        try
                        {
                            for (int i = 1; i <= _sItem.Recipients.Count; i++)
                            {
                                var item = _sItem.Recipients[i];
                                if (item.AddressEntry.Type == "EX")
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Name);
                                }
                                else
                                {
                                    list_ToListSorted.Add(item.AddressEntry.Address);

                                }
                                Marshal.ReleaseComObject(item);
                                item = null;
                            }
                        }
                        catch (Exception) { }
                        break;
                }
                // A failure midway still leaves the entries gathered so far, which are then sorted
                // and joined like a full list.
                if (list_ToListSorted.Count > 0)
                {
                    string[] arrRecipients = (string[])list_ToListSorted.ToArray(typeof(string));
                    // Array.Sort on strings uses the current culture's comparison, so the order
                    // can vary with the culture the process runs under; null entries sort first
                    // and join as empty text.
                    System.Array.Sort(arrRecipients);
                    string tempStr = string.Empty;
                    foreach (string address in arrRecipients)
                    {
                        // Each entry, the last included, gets its own trailing semicolon, so two
                        // recipients give two separators.
                        tempStr += address + ";";
                    }
                    return tempStr;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Outlook's own To display string for mail and sharing items. Meeting items give an empty
        /// string here, even though To scans their recipients; there is no try, so a failed
        /// construction throws.
        /// </summary>
        public string DisplayTo
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.To;
                    case OlItemType.olSharingItem:
                        return _sItem.To;
                }
                return "";
            }
        }
        /// <summary>
        /// Name of the mailbox the item was sent on behalf of, for mail and sharing items only; an
        /// empty string for every other kind, and no try around the read.
        /// </summary>
        public string OnBehalfOfFrom
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.SentOnBehalfOfName;
                    case OlItemType.olSharingItem:
                        return _sItem.SentOnBehalfOfName;
                }
                return "";
            }
        }
        /// <summary>
        /// Same three-way choice as FromAddressRDO, applied to the sent-on-behalf-of fields: with
        /// no type but a name, the address and then the name; the name for type EX; the address
        /// otherwise. Opening outside the try and release in the finally follow FromAddressRDO.
        /// </summary>
        public string OnBehalfOfFromAddress(RDOSession rdoSession)
        {
            string outStr = "";
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            try
            {
                // When the type is null and the name is also null, control falls to the last
                // branch and returns the address, which may itself be null.
                if (itemRDO.SentOnBehalfOfEmailType == null && itemRDO.SentOnBehalfOfName != null)
                {
                    if (itemRDO.SentOnBehalfOfEmailAddress != null)
                    {
                        outStr = itemRDO.SentOnBehalfOfEmailAddress;
                    }
                    else
                    {
                        outStr = itemRDO.SentOnBehalfOfName;
                    }
                }
                else if (itemRDO.SentOnBehalfOfEmailType == "EX")
                {
                    outStr = itemRDO.SentOnBehalfOfName;
                }
                else
                {
                    outStr = itemRDO.SentOnBehalfOfEmailAddress;
                }
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                Marshal.ReleaseComObject(itemRDO);
            }
            return outStr;
        }

        /// <summary>
        /// The live Attachments collection of any of the six kinds, null when no kind matches; the
        /// wrapper keeps no reference to it and does not release it.
        /// </summary>
        public Attachments Attachments
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Attachments;
                    case OlItemType.olPostItem:
                        return _pItem.Attachments;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Attachments;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Attachments;
                    case OlItemType.olReportItem:
                        return _rItem.Attachments;
                    case OlItemType.olSharingItem:
                        return _sItem.Attachments;
                }
                return null;
            }
        }

        /// <summary>
        /// Bcc display names; only mail items have them, other types give an empty string.
        /// </summary>
        public string Bcc
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        // No try, so a failed construction throws here rather than returning the
                        // empty-string fallback.
                        return _mItem.BCC;
                }
                return "";
            }
        }

        /// <summary>
        /// The sender's address as stored, without the Exchange name substitution of FromAddress.
        /// Appointment and report items have no sender and give an empty string.
        /// </summary>
        public string SenderEmail
        {
            get
            {
                try
                {
                    switch (_itemType)
                    {
                        case OlItemType.olMailItem:
                            // Each case maps a null address to an empty string and the catch
                            // swallows errors, so this never returns null.
                            return _mItem.SenderEmailAddress ?? "";
                        case OlItemType.olPostItem:
                            return _pItem.SenderEmailAddress ?? "";
                        case OlItemType.olMeetingItem:
                            return _mtItem.SenderEmailAddress ?? "";
                        case OlItemType.olSharingItem:
                            return _sItem.SenderEmailAddress ?? "";
                    }
                }
                catch (Exception) { }
                return "";
            }
        }

        /// <summary>
        /// The Internet headers (PR_TRANSPORT_MESSAGE_HEADERS); empty for items that were not
        /// received over the Internet and for types GetMAPIField does not read.
        /// </summary>
        public string MessageHeader
        {
            get
            {
                // The as cast turns any non-string result into null and ?? maps null to an empty
                // string, so callers always receive a string.
                return (GetMAPIField(0x007D001E) as string) ?? "";
            }
        }

        /// <summary>
        /// Size in bytes; 0 for an unrecognised type.
        /// </summary>
        public int Size
        {
            // No try, so errors from Outlook and a failed construction reach the caller.
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Size;
                    case OlItemType.olPostItem:
                        return _pItem.Size;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Size;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Size;
                    case OlItemType.olReportItem:
                        return _rItem.Size;
                    case OlItemType.olSharingItem:
                        return _sItem.Size;
                }
                return 0;
            }
        }

        /// <summary>
        /// The live Recipients collection (1-based); null for post and report items, which have
        /// none, and for an unrecognised type.
        /// </summary>
        public Recipients Recipients
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.Recipients;
                    case OlItemType.olAppointmentItem:
                        return _aItem.Recipients;
                    case OlItemType.olMeetingItem:
                        return _mtItem.Recipients;
                    case OlItemType.olSharingItem:
                        return _sItem.Recipients;
                }
                return null;
            }
        }

        /// <summary>
        /// The names a reply goes to when they differ from the sender (Reply-To); null when there
        /// are none, so callers fall back to SenderName. Only mail items have them.
        /// </summary>
        public string ReplyRecipientNames
        {
            get
            {
                string names = null;
                // Starts as null so kinds other than mail fall through to the null result below.
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        names = _mItem.ReplyRecipientNames;
                        break;
                }
                // An empty string is normalised to null as well, so callers need test only for
                // null.
                return string.IsNullOrEmpty(names) ? null : names;
            }
        }

        /// <summary>
        /// Follow-up start and due dates of a flagged mail item. Other types read as
        /// DateTime.MinValue and ignore the setter.
        /// </summary>
        public DateTime TaskStartDate
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.TaskStartDate;
                }
                return DateTime.MinValue;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.TaskStartDate = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Mail-only like TaskStartDate, with DateTime.MinValue rather than DateTime.Now as the
        /// fallback, unlike FlagDueBy.
        /// </summary>
        public DateTime TaskDueDate
        {
            get
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        return _mItem.TaskDueDate;
                }
                return DateTime.MinValue;
            }
            set
            {
                switch (_itemType)
                {
                    case OlItemType.olMailItem:
                        _mItem.TaskDueDate = value;
                        break;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a reply through the object model for mail, post, meeting and sharing items;
        /// appointment and report items and unmatched kinds give null. The returned MailItem is a
        /// new item that this class does not track or release.
        /// </summary>
        public MailItem Reply()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.Reply();
                case OlItemType.olPostItem:
                    return _pItem.Reply();
                case OlItemType.olMeetingItem:
                    return _mtItem.Reply();
                case OlItemType.olSharingItem:
                    return _sItem.Reply();
            }
            return null;
        }

        /// <summary>
        /// Like Reply but without post items, which the switch leaves out, so a post item returns
        /// null here.
        /// </summary>
        public MailItem ReplyAll()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.ReplyAll();
                case OlItemType.olMeetingItem:
                    return _mtItem.ReplyAll();
                case OlItemType.olSharingItem:
                    return _sItem.ReplyAll();
            }
            return null;
        }

        /// <summary>
        /// Returns object because the forwarded item's type follows the wrapped kind; a meeting
        /// forward, for one, is not a MailItem. Appointment and report items give null.
        /// </summary>
        public object Forward()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.Forward();
                case OlItemType.olPostItem:
                    return _pItem.Forward();
                case OlItemType.olMeetingItem:
                    return _mtItem.Forward();
                case OlItemType.olSharingItem:
                    return _sItem.Forward();
            }
            return null;
        }

        /// <summary>
        /// Writes pending changes made through the setters above to the store, for all six kinds;
        /// does nothing when no kind matches.
        /// </summary>
        public void Save()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.Save();
                    break;
                case OlItemType.olPostItem:
                    _pItem.Save();
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.Save();
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.Save();
                    break;
                case OlItemType.olReportItem:
                    _rItem.Save();
                    break;
                case OlItemType.olSharingItem:
                    _sItem.Save();
                    break;
            }
        }

        /// <summary>
        /// Creates a duplicate of the item through the object model and returns it as object; null
        /// when no kind matches. The duplicate is not tracked or released by this class; CopyRDO is
        /// the variant that targets a chosen folder.
        /// </summary>
        public object Copy()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.Copy();
                case OlItemType.olPostItem:
                    return _pItem.Copy();
                case OlItemType.olAppointmentItem:
                    return _aItem.Copy();
                case OlItemType.olMeetingItem:
                    return _mtItem.Copy();
                case OlItemType.olReportItem:
                    return _rItem.Copy();
                case OlItemType.olSharingItem:
                    return _sItem.Copy();
            }
            return null;
        }
        /// <summary>
        /// Copies this message into the folder named by copyEntryID and copyStoreID using
        /// Redemption. The destination folder is opened first, then this message by its EntryID and
        /// its parent's StoreID.
        /// </summary>
        public void CopyRDO(RDOSession rdoSession, string copyEntryID, string copyStoreID)
        {
            RDOFolder folderRDO = rdoSession.GetFolderFromID(copyEntryID, copyStoreID);
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            // CopyTo returns nothing that is kept here, so the copy's new EntryID is not reported
            // to the caller.
            itemRDO.CopyTo(folderRDO);
            Marshal.ReleaseComObject(folderRDO);
            Marshal.ReleaseComObject(itemRDO);
        }

        /// <summary>
        /// Closes the item's inspector with the given save mode for all six kinds; nothing happens
        /// when no kind matches.
        /// </summary>
        public void Close(OlInspectorClose saveMode)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.Close(saveMode);
                    break;
                case OlItemType.olPostItem:
                    _pItem.Close(saveMode);
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.Close(saveMode);
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.Close(saveMode);
                    break;
                case OlItemType.olReportItem:
                    _rItem.Close(saveMode);
                    break;
                case OlItemType.olSharingItem:
                    _sItem.Close(saveMode);
                    break;
            }
        }

        /// <summary>
        /// Saves the item to a file at path; type is passed unchanged to the object model's SaveAs
        /// as its format argument.
        /// </summary>
        public void SaveAs(string path, int type)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.SaveAs(path, type);
                    break;
                case OlItemType.olPostItem:
                    _pItem.SaveAs(path, type);
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.SaveAs(path, type);
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.SaveAs(path, type);
                    break;
                case OlItemType.olReportItem:
                    _rItem.SaveAs(path, type);
                    break;
                case OlItemType.olSharingItem:
                    _sItem.SaveAs(path, type);
                    break;
            }
        }

        /// <summary>
        /// Conversation topic for all six kinds; string.Empty when no kind matches, and no try
        /// around the read.
        /// </summary>
        public string GetConversationTopic()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.ConversationTopic;
                case OlItemType.olPostItem:
                    return _pItem.ConversationTopic;
                case OlItemType.olAppointmentItem:
                    return _aItem.ConversationTopic;
                case OlItemType.olMeetingItem:
                    return _mtItem.ConversationTopic;
                case OlItemType.olReportItem:
                    return _rItem.ConversationTopic;
                case OlItemType.olSharingItem:
                    return _sItem.ConversationTopic;
            }
            return string.Empty;
        }

        /// <summary>
        /// state true marks the item read and false marks it unread: MarkRead(true) sets UnRead to
        /// false. No Save is called here, so the change stays on the in-memory item until Save.
        /// </summary>
        public void MarkRead(bool state)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.UnRead = !state;
                    break;
                case OlItemType.olPostItem:
                    _pItem.UnRead = !state;
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.UnRead = !state;
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.UnRead = !state;
                    break;
                case OlItemType.olReportItem:
                    _rItem.UnRead = !state;
                    break;
                case OlItemType.olSharingItem:
                    _sItem.UnRead = !state;
                    break;
            }
        }

        /// <summary>
        /// Moves the item to folder through the object model and returns the moved item as object;
        /// this wrapper keeps its reference to the original object and does not update it.
        /// </summary>
        public object Move(MAPIFolder folder)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.Move(folder);
                case OlItemType.olPostItem:
                    return _pItem.Move(folder);
                case OlItemType.olAppointmentItem:
                    return _aItem.Move(folder);
                case OlItemType.olMeetingItem:
                    return _mtItem.Move(folder);
                case OlItemType.olReportItem:
                    return _rItem.Move(folder);
                case OlItemType.olSharingItem:
                    return _sItem.Move(folder);
            }
            return null;
        }
        /// <summary>
        /// Moves the message through Redemption into the folder named by moveEntryID and
        /// moveStoreID. The new EntryID is read from the object Move returns, while the store ID
        /// and path come from the destination folder.
        /// </summary>
        public MsgMapper MoveRDO(RDOSession rdoSession, string moveEntryID, string moveStoreID)
        {
            RDOFolder folderRDO = rdoSession.GetFolderFromID(moveEntryID, moveStoreID);
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            // Move returns a new RDO object for the item in its destination; its EntryID, not this
            // wrapper's, identifies the moved message.
            RDOMail movedItemRDO = itemRDO.Move(folderRDO);
            // Need to modify the location of this item in the list, so method returns a msgmapper to replace the item.
            MsgMapper newItem = new MsgMapper(movedItemRDO.EntryID, folderRDO.StoreID, folderRDO.FolderPath);
            // All three RDO references are released only after the MsgMapper has taken the values
            // it needs from them.
            Marshal.ReleaseComObject(folderRDO);
            Marshal.ReleaseComObject(itemRDO);
            Marshal.ReleaseComObject(movedItemRDO);
            return newItem;
        }

        /// <summary>
        /// Prints the item through the object model for all six kinds; nothing happens when no kind
        /// matches.
        /// </summary>
        public void PrintOut()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.PrintOut();
                    break;
                case OlItemType.olPostItem:
                    _pItem.PrintOut();
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.PrintOut();
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.PrintOut();
                    break;
                case OlItemType.olReportItem:
                    _rItem.PrintOut();
                    break;
                case OlItemType.olSharingItem:
                    _sItem.PrintOut();
                    break;
            }
        }

        /// <summary>
        /// Deletes the item through the object model; the wrapped reference is still held
        /// afterwards, and Dispose still releases it.
        /// </summary>
        public void Delete()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.Delete();
                    break;
                case OlItemType.olPostItem:
                    _pItem.Delete();
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.Delete();
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.Delete();
                    break;
                case OlItemType.olReportItem:
                    _rItem.Delete();
                    break;
                case OlItemType.olSharingItem:
                    _sItem.Delete();
                    break;
            }
        }
        /// <summary>
        /// Deletes this message through Redemption, passing type unchanged to RDOMail.Delete as its
        /// delete flags. The message is opened by this item's EntryID and parent StoreID and
        /// released after deletion.
        /// </summary>
        public void DeleteRDO(RDOSession rdoSession, int type)
        {
            RDOMail itemRDO = rdoSession.GetMessageFromID(this.EntryID, this.Parent.StoreID);
            itemRDO.Delete(type);
            Marshal.ReleaseComObject(itemRDO);
        }

        /// <summary>
        /// Opens the item in an inspector window; modal is passed through unchanged to the object
        /// model's Display.
        /// </summary>
        public void Display(object modal)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    _mItem.Display(modal);
                    break;
                case OlItemType.olPostItem:
                    _pItem.Display(modal);
                    break;
                case OlItemType.olAppointmentItem:
                    _aItem.Display(modal);
                    break;
                case OlItemType.olMeetingItem:
                    _mtItem.Display(modal);
                    break;
                case OlItemType.olReportItem:
                    _rItem.Display(modal);
                    break;
                case OlItemType.olSharingItem:
                    _sItem.Display(modal);
                    break;
            }
        }

        /// <summary>
        /// Reads a raw MAPI property by tag. Each case creates a Redemption Safe item of the
        /// matching kind, points it at the live object-model item, reads its indexer and releases
        /// the wrapper. Sharing items and unmatched kinds return null, as does the
        /// distribution-list case, which the constructor never produces.
        /// </summary>
        public object GetMAPIField(int tag)
        {
            object retobject = null;
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    SafeMailItem itemRDO = RedemptionLoader.new_SafeMailItem();
                    // Setting Item attaches the Safe wrapper to the existing object-model item
                    // rather than opening a new copy of the message.
                    itemRDO.Item = _mItem;
                    retobject = itemRDO[tag];
                    // Only the Safe wrapper is released; the wrapped object-model item stays held
                    // by this class.
                    Marshal.ReleaseComObject(itemRDO);
                    break;
                case OlItemType.olPostItem:
                    SafePostItem pItemRDO = RedemptionLoader.new_SafePostItem();
                    pItemRDO.Item = _pItem;
                    retobject = pItemRDO[tag];
                    Marshal.ReleaseComObject(pItemRDO);
                    break;
                case OlItemType.olAppointmentItem:
                    SafeAppointmentItem aItemRDO = RedemptionLoader.new_SafeAppointmentItem();
                    aItemRDO.Item = _aItem;
                    retobject = aItemRDO[tag];
                    Marshal.ReleaseComObject(aItemRDO);
                    break;
                case OlItemType.olReportItem:
                    SafeReportItem rItemRDO = RedemptionLoader.new_SafeReportItem();
                    rItemRDO.Item = _rItem;
                    retobject = rItemRDO[tag];
                    Marshal.ReleaseComObject(rItemRDO);
                    break;
                case OlItemType.olMeetingItem:
                    SafeMeetingItem meetItemRDO = RedemptionLoader.new_SafeMeetingItem();
                    meetItemRDO.Item = _mtItem;
                    retobject = meetItemRDO[tag];
                    Marshal.ReleaseComObject(meetItemRDO);
                    break;
                case OlItemType.olDistributionListItem:
                    break;
            }
            return retobject;
        }

        /// <summary>
        /// Writes value to the property with the given tag through the same Safe-item wrapping as
        /// GetMAPIField. Sharing items and unmatched kinds are left unchanged without error, and no
        /// Save is called here.
        /// </summary>
        public void SetMAPIField(int tag, object value)
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    SafeMailItem mItemRDO = RedemptionLoader.new_SafeMailItem();
                    mItemRDO.Item = _mItem;
                    mItemRDO[tag] = value;
                    Marshal.ReleaseComObject(mItemRDO);
                    break;
                case OlItemType.olPostItem:
                    SafePostItem pItemRDO = RedemptionLoader.new_SafePostItem();
                    pItemRDO.Item = _pItem;
                    pItemRDO[tag] = value;
                    Marshal.ReleaseComObject(pItemRDO);
                    break;
                case OlItemType.olAppointmentItem:
                    SafeAppointmentItem aItemRDO = RedemptionLoader.new_SafeAppointmentItem();
                    aItemRDO.Item = _aItem;
                    aItemRDO[tag] = value;
                    Marshal.ReleaseComObject(aItemRDO);
                    break;
                case OlItemType.olReportItem:
                    SafeReportItem rItemRDO = RedemptionLoader.new_SafeReportItem();
                    rItemRDO.Item = _rItem;
                    rItemRDO[tag] = value;
                    Marshal.ReleaseComObject(rItemRDO);
                    break;
                case OlItemType.olMeetingItem:
                    SafeMeetingItem meetItemRDO = RedemptionLoader.new_SafeMeetingItem();
                    meetItemRDO.Item = _mtItem;
                    meetItemRDO[tag] = value;
                    Marshal.ReleaseComObject(meetItemRDO);
                    break;
                case OlItemType.olDistributionListItem:
                    break;
            }
        }

        // Working with Flag Start Date
        public void SetFlagStartDate(DateTime startdate, MAPIUtils utils)
        {
            int startdateKey = 0;
            // The date is converted to UTC first: a DateTime of Utc kind is unchanged, while Local
            // and Unspecified values are both treated as local time.
            startdate = startdate.ToUniversalTime();
            // Only mail items go on; every other kind, named or not, returns without writing
            // anything.
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    break;
                case OlItemType.olAppointmentItem:
                    return;
                case OlItemType.olContactItem:
                    return;
                case OlItemType.olDistributionListItem:
                    return;
                case OlItemType.olJournalItem:
                    return;
                case OlItemType.olMeetingItem:
                    return;
                case OlItemType.olNoteItem:
                    return;
                case OlItemType.olPostItem:
                    return;
                case OlItemType.olReportItem:
                    return;
                case OlItemType.olSharingItem:
                    return;
                case OlItemType.olTaskItem:
                    return;
                default:
                    return;
            }
            SafeMailItem mailSafe = RedemptionLoader.new_SafeMailItem();
            mailSafe.Item = _mItem;
            // Named-property lookup: GetIDsFromNames on the MAPIUtils object maps the given
            // property set GUID and ID, for this message, to a property tag.
            startdateKey = utils.GetIDsFromNames(mailSafe, "{00062003-0000-0000-C000-000000000046}", 0x8104);
            // OR-ing in PT_SYSTIME adds the date-time type to the tag, since a MAPI property tag
            // holds the property ID in its high 16 bits and the type in its low 16 bits.
            startdateKey = startdateKey | MAPITypes.PT_SYSTIME;
            // The write goes through the Safe item's indexer; no Save is called here, and the
            // wrapper is released right after.
            mailSafe[startdateKey] = startdate;
            Marshal.ReleaseComObject(mailSafe);
        }

        // Working with Flag Due Date
        public void SetFlagDueDate(DateTime duedate, MAPIUtils utils)
        {
            // Same steps as SetFlagStartDate with a different named-property ID: conversion to
            // UTC, mail items only, then a tag lookup, the PT_SYSTIME type bits and a write
            // through a Safe mail item.
            int duedateKey = 0;
            duedate = duedate.ToUniversalTime();
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    break;
                case OlItemType.olAppointmentItem:
                    return;
                case OlItemType.olContactItem:
                    return;
                case OlItemType.olDistributionListItem:
                    return;
                case OlItemType.olJournalItem:
                    return;
                case OlItemType.olMeetingItem:
                    return;
                case OlItemType.olNoteItem:
                    return;
                case OlItemType.olPostItem:
                    return;
                case OlItemType.olReportItem:
                    return;
                case OlItemType.olSharingItem:
                    return;
                case OlItemType.olTaskItem:
                    return;
                default:
                    return;
            }
            SafeMailItem mailSafe = RedemptionLoader.new_SafeMailItem();
            mailSafe.Item = _mItem;
            duedateKey = utils.GetIDsFromNames(mailSafe, "{00062003-0000-0000-C000-000000000046}", 0x8105);
            duedateKey = duedateKey | MAPITypes.PT_SYSTIME;
            mailSafe[duedateKey] = duedate;
            Marshal.ReleaseComObject(mailSafe);
        }

        /// <summary>
        /// Classifies the sender's domain: senders of type EX and senders with no usable address
        /// give _Internal, otherwise the host part of the address as System.Net.Mail.MailAddress
        /// parses it, that is the text after the @.
        /// </summary>
        public string GetFromDomain()
        {
            string retvalue = string.Empty;
            // FromAddress is read twice, once for this test and once for parsing, and each read
            // goes back to the item; since FromAddress yields a display name for EX senders, both
            // tests keep such names away from the parser.
            if (this.SenderEmailType == "EX" || string.IsNullOrEmpty(this.FromAddress))
            {
                retvalue = "_Internal";
            }
            else
            {
                // MailAddress throws FormatException for text it cannot parse, such as a non-EX
                // sender value without an @; nothing here catches it, so it reaches the caller.
                System.Net.Mail.MailAddress EmailAddress = new System.Net.Mail.MailAddress(this.FromAddress);
                retvalue = EmailAddress.Host;
            }
            return retvalue;
        }
        /// <summary>
        /// Same classification for the first To recipient, using the To property: any value without
        /// an @, which includes Exchange display names and the empty string To gives on failure or
        /// for post, appointment and report items, yields _Internal.
        /// </summary>
        public string GetToDomain()
        {
            string retvalue = string.Empty;
            if (!this.To.Contains("@"))
            {
                retvalue = "_Internal";
            }
            else
            {
                // Only the first To recipient is looked at; text containing an @ that MailAddress
                // cannot parse throws FormatException to the caller.
                System.Net.Mail.MailAddress EmailAddress = new System.Net.Mail.MailAddress(this.To);
                retvalue = EmailAddress.Host;
            }
            return retvalue;
        }

                /// <summary>
        /// The calendar entry of a meeting request, created when addToCalendar is true and it is not
        /// there yet; null for other types.
        /// </summary>
        public AppointmentItem GetAssociatedAppointment(bool addToCalendar)
        {
            // No try, so an error from Outlook while finding or creating the appointment reaches
            // the caller.
            switch (_itemType)
            {
                case OlItemType.olMeetingItem:
                    return _mtItem.GetAssociatedAppointment(addToCalendar);
            }
            return null;
        }

        /// <summary>
        /// The item's conversation; null when the store keeps none or for an unrecognised type.
        /// </summary>
        public Conversation GetConversation()
        {
            switch (_itemType)
            {
                case OlItemType.olMailItem:
                    return _mItem.GetConversation();
                case OlItemType.olPostItem:
                    return _pItem.GetConversation();
                case OlItemType.olAppointmentItem:
                    return _aItem.GetConversation();
                case OlItemType.olMeetingItem:
                    return _mtItem.GetConversation();
                case OlItemType.olReportItem:
                    return _rItem.GetConversation();
                case OlItemType.olSharingItem:
                    return _sItem.GetConversation();
            }
            return null;
        }

        /// <summary>
        /// Whether two EntryIDs name the same item; the store decides, as one item can have more
        /// than one form of ID.
        /// </summary>
        public bool CompareEntryIDs(RDOSession rdoSession, string entryID1, string entryID2)
        {
            // Uses nothing from this item; the comparison is delegated entirely to the session.
            return rdoSession.CompareEntryIDs(entryID1, entryID2);
        }

        #endregion
    }
}
