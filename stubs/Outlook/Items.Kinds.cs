// Stand-in for Outlook's item kinds (MailItem, PostItem, SharingItem, ReportItem, MeetingItem,
// AppointmentItem, ContactItem, DistListItem, TaskItem, NoteItem). Each is a message of the store
// (OlItemBase.cs) whose class is chosen by its message class; the kinds add the fields only they have,
// kept in the item's property bag.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Linq;

    public class MailItem : OlItemBase
    {
        /// <summary>The names of the Reply-To addresses ("; " between them), empty when it has none.</summary>
        public string ReplyRecipientNames =>
            string.Join("; ", Mime.ReplyTo.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));

        /// <summary>The follow-up start and due dates of a flagged message.</summary>
        public DateTime TaskStartDate { get => GetTime("TaskStartDate"); set => SetTime("TaskStartDate", value); }
        public DateTime TaskDueDate { get => GetTime("TaskDueDate"); set => SetTime("TaskDueDate", value); }
    }

    public class PostItem : OlItemBase
    {
    }

    public class SharingItem : OlItemBase
    {
    }

    public class ReportItem : OlItemBase
    {
    }

    public interface _MeetingItem
    {
        MailItem Reply();
        MailItem ReplyAll();
        MailItem Forward();
    }

    /// <summary>A meeting request or response; Start, End and Location describe the meeting.</summary>
    public class MeetingItem : OlItemBase, _MeetingItem
    {
        /// <summary>The calendar entry of the meeting (matched by its global id), created from the
        /// request when AddToCalendar is true and there is none yet.</summary>
        public AppointmentItem GetAssociatedAppointment(bool AddToCalendar)
        {
            var calendar = Store.DefaultFolder(OlDefaultFolders.olFolderCalendar);
            var id = Props.TryGetValue("GlobalObjectID", out var g) ? (string)g : Id;
            var found = calendar.Contents().OfType<AppointmentItem>()
                .FirstOrDefault(a => a.Props.TryGetValue("GlobalObjectID", out var x) && (string)x == id);
            if (found != null || !AddToCalendar) return found;
            var appt = (AppointmentItem)Create(Store, "IPM.Appointment");
            appt.Subject = ConversationTopic;
            appt.Body = Body;
            foreach (var key in new[] { "Start", "End", "Location" })
                if (Props.TryGetValue(key, out var v)) appt.Props[key] = v;
            appt.Props["GlobalObjectID"] = id;
            appt.Props["Organizer"] = SenderEmailAddress;
            appt.Folder = calendar;
            appt.Save();
            return appt;
        }
    }

    public enum OlMeetingResponse
    {
        olMeetingTentative = 2,
        olMeetingAccepted = 3,
        olMeetingDeclined = 4
    }

    /// <summary>A calendar entry; a meeting's start, end and location are kept in its property bag.</summary>
    public class AppointmentItem : OlItemBase
    {
        /// <summary>Answers the meeting: returns the unsent response to its organizer; declining
        /// removes the appointment from the calendar.</summary>
        public MeetingItem Respond(OlMeetingResponse Response, object fNoUI = null, object fAdditionalTextDialog = null)
        {
            string cls, prefix;
            switch (Response)
            {
                case OlMeetingResponse.olMeetingAccepted: cls = "IPM.Schedule.Meeting.Resp.Pos"; prefix = "Accepted: "; break;
                case OlMeetingResponse.olMeetingDeclined: cls = "IPM.Schedule.Meeting.Resp.Neg"; prefix = "Declined: "; break;
                default: cls = "IPM.Schedule.Meeting.Resp.Tent"; prefix = "Tentative: "; break;
            }
            var resp = (MeetingItem)Create(Store, cls);
            resp.Subject = prefix + Subject;
            if (Props.TryGetValue("Organizer", out var org) && org is string address && address.Length > 0)
                resp.Recipients.Add(address);
            foreach (var key in new[] { "Start", "End", "Location", "GlobalObjectID" })
                if (Props.TryGetValue(key, out var v)) resp.Props[key] = v;
            if (Response == OlMeetingResponse.olMeetingDeclined) Delete();
            else { Props["ResponseStatus"] = (int)Response; Save(); }
            return resp;
        }
    }

    public class ContactItem : OlItemBase
    {
        public string FullName { get => Subject; set => Subject = value; }
        public string CompanyName { get => Field("CompanyName"); set => Set("CompanyName", value); }
        public string Email1Address { get => Field("Email1Address"); set => Set("Email1Address", value); }
        public string Email2Address { get => Field("Email2Address"); set => Set("Email2Address", value); }
        public string Email3Address { get => Field("Email3Address"); set => Set("Email3Address", value); }

        internal string Field(string key) => Props.TryGetValue(key, out var v) ? (string)v : "";
    }

    /// <summary>A contact group: its name is the subject, its members are its recipients.</summary>
    public class DistListItem : OlItemBase
    {
    }

    public class TaskItem : OlItemBase
    {
        public DateTime DueDate { get => GetTime("DueDate"); set => SetTime("DueDate", value); }
        public DateTime StartDate { get => GetTime("StartDate"); set => SetTime("StartDate", value); }
    }

    public class NoteItem : OlItemBase
    {
    }
}
