/*
 * Carries out the mail actions a matched rule asks for on an Outlook item: setting flags, due
 * dates and reminders, printing the message and its attachments, answering meeting requests,
 * extracting text, forwarding, replying, composing new messages and sending an SMS through an
 * email gateway. Each Action method first checks its own enable switch in the shared rule settings
 * `_tw.action` and returns early when it is off. Most then append a line to `_stats.ActionsTaken`.
 * Forward, reply and send choose a path by the stored template's `TemplateType`: value 1 builds
 * the message from an Outlook template file with `CreateItemFromTemplate`, and any other value
 * merges the template's stored HTML or text body through `doMailMerge`. COM objects obtained on
 * the way are released with `Marshal.ReleaseComObject` after sending.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Folder = Microsoft.Office.Interop.Outlook.Folder;
using DataModel;
using System.Diagnostics;
using System.Windows.Forms;
using Exception = System.Exception;
using Application = System.Windows.Forms.Application;

namespace AutoMate
{
    public partial class RuleEngine
    {

        /// <summary>
        /// Applies the rule's flag setting to a mail or meeting item and returns true only when one
        /// of four branches matches. `FlagStatusAction` selects the branch: above 10 marks the item
        /// with an icon, 9 clears the flag, 1 marks it complete, and 2 sets a follow-up flag with
        /// optional due date and reminder. Any other value, or 2 on an item whose `FlagStatus` is
        /// not 0, changes nothing and returns false.
        /// </summary>
        private bool ActionFlag(OutlookItem olitem)
        {


            if (!_tw.action.FlagStatusActionEnable)
            {
                return false;
            }

            if (olitem.ItemType != OutlookItem.OlItemType.olMailItem &&
                olitem.ItemType != OutlookItem.OlItemType.olMeetingItem)
            {
                return false;
            }

            var applied = false;


            // The stats line is appended once the item type passes, even when no branch below
            // matches and the method returns false.
            _stats.ActionsTaken += "Flag Status Modified\r\n";


            if (_tw.action.FlagStatusAction > 10)
            {
                olitem.FlagStatus = OlFlagStatus.olFlagMarked;
                // The icon is the action value minus 10. Example: 13 marks the item and casts 3 to
                // `OlFlagIcon`, so values from 11 upward map to icon values from 1 upward.
                olitem.FlagIcon = (OlFlagIcon)(_tw.action.FlagStatusAction - 10);
                applied = true;
            }
            else if (_tw.action.FlagStatusAction == 9)
            {
                olitem.FlagStatus = OlFlagStatus.olNoFlag;
                olitem.FlagIcon = OlFlagIcon.olNoFlagIcon;
                // The extra MAPI property is written only when the host's major version is above
                // 11. This branch writes 0 to it; the follow-up branch writes 1.
                if (_addin.OutlookMajorVersion > 11)
                {
                    olitem.SetMAPIField(0x0E2B0003, 0);
                }

                applied = true;


            }
            else if (_tw.action.FlagStatusAction == 1)
            {
                olitem.FlagStatus = OlFlagStatus.olFlagComplete;
                applied = true;

            }
            else if (_tw.action.FlagStatusAction == 2 && (int)olitem.FlagStatus == 0)
            {
                // This branch runs only for action value 2, so the action value itself is cast to
                // `OlFlagStatus`. The guard above leaves any item that already has a non-zero
                // status untouched.
                olitem.FlagStatus = (OlFlagStatus)_tw.action.FlagStatusAction;

                // `FlagRequest` carries the follow-up text configured in `SetFlagTo`.
                olitem.FlagRequest = _tw.action.SetFlagTo;

                if (_addin.OutlookMajorVersion > 11)
                {
                    olitem.FlagIcon = OlFlagIcon.olRedFlagIcon;
                    olitem.SetMAPIField(0x0E2B0003, 1);
                }

                // The due date, start date and reminder are set only for a positive
                // `FlagDueDateValue`; with 0 the item is flagged without any dates.
                if (_tw.action.FlagDueDateValue > 0)
                {
                    var t = olitem.DeliveryTime;


                    // Units are compared exactly and case-sensitively, and any text other than
                    // "Minutes" or "Hours" counts as days. Example: delivery at 09:00 with value 2
                    // and "Hours" gives a due time of 11:00.
                    if (_tw.action.FlagDueDateUnits == "Minutes")
                    {
                        t = t.AddMinutes(_tw.action.FlagDueDateValue);

                    }
                    else if (_tw.action.FlagDueDateUnits == "Hours")
                    {
                        t = t.AddHours(_tw.action.FlagDueDateValue);


                    }
                    else
                    {
                        t = t.AddDays(_tw.action.FlagDueDateValue);



                    }
                    // The task starts at the delivery time, so the flag spans from arrival of the
                    // message to the computed due time.
                    olitem.TaskStartDate = olitem.DeliveryTime;
                    olitem.TaskDueDate = t;




                    if (_tw.action.FlagAddReminder)
                    {
                        olitem.ReminderSet = true;


                        var dTime = t;
                        try
                        {
                            // Only the clock part of `FlagReminderTime` is used; it is placed on
                            // the due date's day. Example: a due date at 14:30 and a setting of
                            // "08:00" give a reminder at 08:00 on that same day. If parsing
                            // throws, the exception is swallowed and the reminder stays at the due
                            // time itself.
                            var r = Convert.ToDateTime(_tw.action.FlagReminderTime);
                            dTime = new DateTime(t.Year, t.Month, t.Day, r.Hour, r.Minute, r.Second);

                        }
                        catch (Exception)
                        {

                        }

                        olitem.ReminderTime = dTime;
                    }

                }

                applied = true;
            }

            return applied;

        }


        /// <summary>
        /// Prints the message and/or selected attachments on the rule's target printer by making it
        /// the system default for the duration and restoring the previous default at the end. The
        /// current default is found first, before the switch, so it can be put back once printing
        /// is done.
        /// </summary>
        private void ActionPrint(OutlookItem olitem)
        {
            if (!_tw.action.PrintAction)
            {
                return;
            }

            var defprint = string.Empty;

            _stats.ActionsTaken += "Message Printed\r\n";


            // save default printer


            foreach (string p in PrinterSettings.InstalledPrinters)
            {
                // Each installed printer is probed with a fresh `PrinterSettings` until one
                // reports itself as default; if none does, `defprint` stays empty.
                var ps = new PrinterSettings();
                ps.PrinterName = p;

                if (ps.IsDefaultPrinter)
                {
                    defprint = p;
                    break;
                }
            }

            // set to target printer

            SetDefaultPrinter(_tw.action.TargetPrinter);



            // Print the Message if Body enabled and a default printer is found



            if (!_tw.action.PrintNoMessageBody)
            {
                // A new `PrintDocument` reads the current default printer name. The message body
                // is printed only when that name is non-empty and `PrintNoMessageBody` is off.
                var p = new PrintDocument();

                if (p.PrinterSettings.PrinterName.Length > 0)
                {
                    olitem.PrintOut();

                }

            }


            // Printing attachments, save to file and launch printer

            if (_tw.action.PrintAttachments)
            {
                // Passing false leaves hidden attachments out of the name list, so only visible
                // attachments can be printed.
                var attlist = getAttachmentList(olitem, false);


                if (attlist.Count > 0)
                {
                    // Attachments are saved under the temp folder in Auto-Mate\attachments,
                    // creating each level when missing, because the shell print verb needs a real
                    // file.
                    var p = Path.GetTempPath() + "Auto-Mate\\";

                    if (!Directory.Exists(p))
                    {
                        Directory.CreateDirectory(p);
                    }

                    p = Path.Combine(p, "attachments");


                    if (!Directory.Exists(p))
                    {
                        Directory.CreateDirectory(p);
                    }

                    var attcount = olitem.MailItemOOM.Attachments.Count;

                    // Outlook attachment collections are 1-based, so the loop runs from Count down
                    // to 1. Each attachment's `FileName` must appear in the list built above;
                    // `ArrayList.Contains` compares with ordinary equality.
                    for (var i = olitem.MailItemOOM.Attachments.Count; i >= 1; i--)
                    {

                        if (attlist.Contains(olitem.MailItemOOM.Attachments[i].FileName))
                        {

                            // `PrintAttachmentScope` 0 prints every listed attachment, 1 only
                            // those whose extension appears in `PrintAttachmentExt`, and 2 only
                            // the one whose name equals `PrintAttachmentSpecific`.
                            if (_tw.action.PrintAttachmentScope == 0)
                            {
                                // A null path means the name could not be placed inside the
                                // folder, and that attachment is skipped.
                                var fn = getAttachmentSavePath(p, olitem.MailItemOOM.Attachments[i].FileName);
                                if (fn != null)
                                {
                                    olitem.MailItemOOM.Attachments[i].SaveAsFile(fn);

                                    // The shell "print" verb hands the file to the program
                                    // registered for its type. The wait is capped at 10 seconds so
                                    // a program that stays open does not hold up the rule
                                    // indefinitely.
                                    var process = new Process();
                                    process.StartInfo.FileName = fn;
                                    process.StartInfo.UseShellExecute = true;
                                    process.StartInfo.Verb = "print";
                                    process.Start();
                                    process.WaitForExit(10000);
                                }


                            }
                            else if (_tw.action.PrintAttachmentScope == 1)
                            {
                                // The extension is reduced to upper-case letters without the dot.
                                // Example: "report.pdf" becomes "PDF", which is then looked for in
                                // the upper-cased extension setting.
                                var fn = Path.GetExtension(olitem.MailItemOOM.Attachments[i].FileName);
                                fn = fn.TrimStart('.');
                                fn = fn.ToUpper();

                                // This is a substring test on the upper-cased list. Example: "PDF"
                                // is found in a setting of "pdf,docx".
                                if (_tw.action.PrintAttachmentExt.ToUpper().Contains(fn))
                                {
                                    var a = getAttachmentSavePath(p, olitem.MailItemOOM.Attachments[i].FileName);
                                    if (a != null)
                                    {
                                        olitem.MailItemOOM.Attachments[i].SaveAsFile(a);

                                        var proc = new Process();
                                        proc.StartInfo.FileName = a;
                                        proc.StartInfo.UseShellExecute = true;
                                        proc.StartInfo.Verb = "print";
                                        proc.Start();
                                        proc.WaitForExit(10000);
                                    }


                                }
                            }
                            else if (_tw.action.PrintAttachmentScope == 2)
                            {
                                // Both names are upper-cased before comparing. Example: an
                                // attachment "Invoice.PDF" matches a setting of "invoice.pdf".
                                if (olitem.MailItemOOM.Attachments[i].FileName.ToUpper() == _tw.action.PrintAttachmentSpecific.ToUpper())
                                {
                                    var fn = getAttachmentSavePath(p, olitem.MailItemOOM.Attachments[i].FileName);
                                    if (fn != null)
                                    {
                                        olitem.MailItemOOM.Attachments[i].SaveAsFile(fn);



                                        var proc = new Process();
                                        proc.StartInfo.FileName = fn;
                                        proc.StartInfo.UseShellExecute = true;
                                        proc.StartInfo.Verb = "print";
                                        proc.Start();
                                        proc.WaitForExit(10000);
                                    }


                                }

                            }
                        }
                    }
                }
            }



            // reset printer to user's default

            SetDefaultPrinter(defprint);
        }


        /// <summary>
        /// Builds the full save path for an attachment inside `folder`, or returns null when it
        /// cannot. Only the last name component is kept, and the names "", "." and ".." are
        /// refused. The resolved path must still begin with the folder path plus a trailing
        /// backslash. Example: folder C:\Temp\Auto-Mate\attachments with name "..\x.txt" keeps only
        /// "x.txt" and yields C:\Temp\Auto-Mate\attachments\x.txt. Any exception from the path
        /// APIs, such as one for invalid characters, also yields null.
        /// </summary>
        private static string getAttachmentSavePath(string folder, string fileName)
        {
            try
            {
                var name = Path.GetFileName(fileName ?? string.Empty);
                if (string.IsNullOrEmpty(name) || name == "." || name == "..")
                {
                    return null;
                }

                // Trimming and then appending exactly one backslash makes the prefix test require
                // a whole folder name. Example: a path under "...\attachments2\" does not start
                // with "...\attachments\".
                var baseDir = Path.GetFullPath(folder).TrimEnd('\\') + "\\";
                var full = Path.GetFullPath(Path.Combine(baseDir, name));
                return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? full : null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Collects the file names of hidden attachments only, using the Redemption view of the
        /// message; this is the reverse of the filter in `getAttachmentList`. An empty list is
        /// returned when the message cannot be opened.
        /// </summary>
        private ArrayList getInlineAttachmentList(OutlookItem olitem)
        {

            _logger.Debug("getAttachmentList: Building list of attachments...");

            var attlist = new ArrayList();

            // The Redemption message is found from the item's `EntryID` together with the
            // `StoreID` of its parent folder.
            Redemption.RDOMail msg = _addin.ActiveRDOSession.GetMessageFromID(olitem.EntryID, olitem.Parent.StoreID, 16);

            if (msg != null)
            {
                for (var i = 1; i <= msg.Attachments.Count; i++)
                {
                    var att = msg.Attachments[i];

                    if (att.Hidden)
                    {
                        _logger.Debug($"getAttachmentList: hidden attachment-{att.FileName}");
                        attlist.Add(att.FileName);
                    }
                    else
                    {
                        _logger.Debug($"getAttachmentList: attachment (not hidden, not added)-{att.FileName}");
                    }

                    // Each attachment wrapper is released inside the loop, so wrappers do not pile
                    // up while the collection is iterated.
                    Marshal.ReleaseComObject(att);
                    att = null;

                }
            }
            else
            {
                _logger.Error("getAttachmentList: Cannot create Attachment list");
            }


            if (msg != null) Marshal.ReleaseComObject(msg);

            return attlist;
        }



        /// <summary>
        /// Returns the attachment file names from the Redemption view of the message, in attachment
        /// order with duplicates kept. Hidden attachments are included only when `includehidden` is
        /// true. An empty list is returned when the message cannot be opened.
        /// </summary>
        private ArrayList getAttachmentList(OutlookItem olitem, bool includehidden)
        {

            _logger.Debug("getAttachmentList: Building list of attachments...");

            var attlist = new ArrayList();

            Redemption.RDOMail msg = _addin.ActiveRDOSession.GetMessageFromID(olitem.EntryID, olitem.Parent.StoreID, 16);

            if (msg != null)
            {
                for (var i = 1; i <= msg.Attachments.Count; i++)
                {
                    var att = msg.Attachments[i];

                    if (includehidden || !att.Hidden)
                    {
                        _logger.Debug($"getAttachmentList: attachment-{att.FileName}");
                        attlist.Add(att.FileName);
                    }
                    else
                    {
                        _logger.Debug($"getAttachmentList: attachment (hidden, not added)-{att.FileName}");
                    }

                    Marshal.ReleaseComObject(att);
                    att = null;

                }
            }
            else
            {
                _logger.Error("getAttachmentList: Cannot create Attachment list");
            }


            if (msg != null) Marshal.ReleaseComObject(msg);

            return attlist;
        }




        /// <summary>
        /// Answers a meeting request with the configured response and sends the answer at once. It
        /// acts only when the message class is exactly "IPM.Schedule.Meeting.Request". The stats
        /// line is still appended when no associated appointment is found.
        /// </summary>
        private void ActionRespond(OutlookItem olitem)
        {
            if (!_tw.action.RespondActionEnable)
            {
                return;
            }

            if (olitem.MessageClass != "IPM.Schedule.Meeting.Request")
            {
                return;
            }
            var appt = olitem.GetAssociatedAppointment(true);
            MeetingItem m = null;


            if (appt != null)
            {
                // `RespondAction` is cast directly to `OlMeetingResponse`. The second argument,
                // true, asks Outlook to respond without showing a dialog.
                m = appt.Respond((OlMeetingResponse)_tw.action.RespondAction, true);
                m.Send();
            }


            if (appt != null)
            {
                Marshal.ReleaseComObject(appt);
            }



            if (m != null)
            {
                Marshal.ReleaseComObject(m);
            }


            _stats.ActionsTaken += "Responded to Meeting Request\r\n";

        }


        /// <summary>
        /// Runs a stored text-extraction definition and keeps its result in `_extractedtext`. The
        /// definition's `TargetField` picks the source text: 0 is the subject, 1 is the body, and
        /// any other value is the message header. When no record matches `ExtractTextID`,
        /// `_extractedtext` keeps whatever it held before.
        /// </summary>
        private void ActionExtract(OutlookItem olitem)
        {
            if (!_tw.action.ExtractTextEnable)
            {
                return;
            }


            var engine = new TextExtractor(_tw.action.ExtractTextID);


            // A separate context is created from `_addin.CS` and disposed at the end of the block,
            // unlike the shared `_context` used by the other actions.
            using (var context = Entities.Create(_addin.CS))
            {
                var t = context.TextExtracts.SingleOrDefault(ss => ss.TextExtractID == _tw.action.ExtractTextID);

                if (t != null)
                {

                    if (t.TargetField == 0)
                    {
                        engine.SourceText = olitem.Subject;
                    }
                    else if (t.TargetField == 1)
                    {
                        engine.SourceText = olitem.Body;
                    }
                    else
                    {
                        engine.SourceText = olitem.MessageHeader;

                    }

                    _extractedtext = engine.Execute();

                }


            }
        }





        /// <summary>
        /// Forwards mail, post, meeting or sharing items to `ForwardAddress`. `ForwardTemplateID` 0
        /// sends a plain forward; otherwise the template's type chooses the Outlook-template path
        /// (1) or the stored HTML/text path (any other value).
        /// </summary>
        private void ActionForward(OutlookItem olitem)
        {
            if (!_tw.action.ForwardEnable)
            {
                return;
            }

            if (olitem.ItemType != OutlookItem.OlItemType.olMailItem &&
                olitem.ItemType != OutlookItem.OlItemType.olPostItem &&
                olitem.ItemType != OutlookItem.OlItemType.olMeetingItem &&
                olitem.ItemType != OutlookItem.OlItemType.olSharingItem)
            {
                return;
            }


            // An empty address stops the action before any forward is built, so no stats line is
            // written and `_forcesend` is not set.
            if (_tw.action.ForwardAddress.Length == 0)
            {
                return;
            }


            if (_tw.action.ForwardTemplateID == 0)
            {
                forwardWithoutTemplate(olitem);
            }
            else
            {
                var template = _context.Templates.SingleOrDefault(t => t.TemplateID == _tw.action.ForwardTemplateID);

                if (template.TemplateType == 1)
                {
                    forwardUsingOFT(template, olitem);

                }
                else
                {
                    forwardUsingHTML(template, olitem);
                }
            }


            _stats.ActionsTaken += "Message Forwarded\r\n";
            _forcesend = true;

        }



        /// <summary>
        /// Forwards the item through Outlook's own `Forward`, adds each address split on ";" by
        /// `Util.SplitQuoted`, optionally embeds the original, and sends.
        /// </summary>
        private void forwardWithoutTemplate(OutlookItem olitem)
        {
            MailItem olforseMail = null;



            olforseMail = (MailItem)olitem.Forward();

            if (olforseMail == null)
            {
                _logger.Error("ActionForward: Cannot create a forward mailitem");

                return;
            }

            foreach (string sRecipient in Util.SplitQuoted(_tw.action.ForwardAddress, ";"))
            {
                olforseMail.Recipients.Add(sRecipient);

            }

            if (_addin.Options.ForwardAsAttachment)
            {
                // When forwarding as an attachment the forward text is cleared, so the original
                // appears only as the embedded item.
                olforseMail.Body = string.Empty;
                olforseMail.Attachments.Add(olitem.MailItemOOM, OlAttachmentType.olEmbeddeditem);
            }

            olforseMail.Send();

            // release
            if (olforseMail != null)
            {
                Marshal.ReleaseComObject(olforseMail);
            }

        }



        /// <summary>
        /// Creates a new message in Drafts from the template file, and builds a `Forward` of the
        /// item only to borrow its subject and HTML body. Recipients and the optional embedded
        /// original go on the template message. The merged template HTML is placed before the
        /// forwarded HTML, and the message is saved and sent.
        /// </summary>
        private void forwardUsingOFT(Template template, OutlookItem olitem)
        {


            var olDrafts = _olApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts) as Folder;
            var olNewMail = _olApp.CreateItemFromTemplate(template.TemplateName, olDrafts) as MailItem;



            MailItem olforseMail = null;



            olforseMail = (MailItem)olitem.Forward();

            if (olforseMail == null)
            {
                _logger.Error("ActionForward: Cannot create a forward mailitem");

                return;
            }

            foreach (string sRecipient in Util.SplitQuoted(_tw.action.ForwardAddress, ";"))
            {
                olNewMail.Recipients.Add(sRecipient);

            }

            if (_addin.Options.ForwardAsAttachment)
            {
                olNewMail.Attachments.Add(olitem.MailItemOOM, OlAttachmentType.olEmbeddeditem);
            }

            // The subject is taken from the forward item, so it is the subject Outlook produced
            // for the forward.
            olNewMail.Subject = olforseMail.Subject;

            var body = olNewMail.HTMLBody;

            body = doMailMerge(body, olitem);



            olNewMail.HTMLBody = body + olforseMail.HTMLBody;
            olNewMail.Save();

            olNewMail.Send();

            // release

            if (olDrafts != null) Marshal.ReleaseComObject(olDrafts);
            if (olNewMail != null) Marshal.ReleaseComObject(olNewMail);
            if (olforseMail != null) Marshal.ReleaseComObject(olforseMail);

        }


        /// <summary>
        /// Forwards using the template's stored HTML or text body. For HTML forwards, the forward's
        /// HTML is loaded into the add-in's WebBrowser so that only its inner body markup can be
        /// taken. That markup is inserted before the merged template's closing body tag. Template
        /// attachments are then added, and the message is sent.
        /// </summary>
        private void forwardUsingHTML(Template template, OutlookItem olitem)
        {
            MailItem olforseMail = null;

            olforseMail = (MailItem)olitem.Forward();

            if (olforseMail == null)
            {
                _logger.Error("ActionForward: Cannot create a forward mailitem");

                return;
            }

            foreach (string sRecipient in Util.SplitQuoted(_tw.action.ForwardAddress, ";"))
            {
                olforseMail.Recipients.Add(sRecipient);

            }

            if (_addin.Options.ForwardAsAttachment)
            {
                olforseMail.Body = string.Empty;
                olforseMail.Attachments.Add(olitem.MailItemOOM, OlAttachmentType.olEmbeddeditem);
            }


            if (olforseMail.BodyFormat == OlBodyFormat.olFormatHTML)
            {
                _addin.Browser.DocumentText = olforseMail.HTMLBody;



                // `DoEvents` pumps messages until the browser reports Complete. Until then,
                // `Document` does not yet reflect the `DocumentText` just assigned.
                do
                {
                    Application.DoEvents();
                } while (_addin.Browser.ReadyState != WebBrowserReadyState.Complete);


                var html = template.HtmlBody;


                html = doMailMerge(html, olitem);


                // The forward's inner markup goes just before the upper-case "</BODY>" tag, so the
                // template content comes first and the original follows it.
                html = html.Replace("</BODY>", _addin.Browser.Document.Body.InnerHtml + "</BODY>");
                olforseMail.HTMLBody = html;
                olforseMail.Save();

            }
            else
            {
                string body = olforseMail.Body;
                string text = template.TextBody;


                text = doMailMerge(text, olitem);


                olforseMail.Body = text;
                // Resulting order: the merged template text, a line break, then the forward's
                // original text.
                olforseMail.Body = olforseMail.Body + "\r\n" + body;

            }

            // Template attachments are looked up by `TemplateID`. Each one is added from its
            // stored path under its file name, and the message is saved after every add.
            var attachmentlist = _context.TmplAttachments.Where(t => t.TemplateID == template.TemplateID);


            if (attachmentlist != null && attachmentlist.Count() > 0)
            {

                foreach (var att in attachmentlist)
                {
                    var n = Path.GetFileName(att.FilePath);
                    olforseMail.Attachments.Add(att.FilePath, (object)1, (object)1, n);
                    olforseMail.Save();

                }


            }


            olforseMail.Send();


            if (olforseMail != null)
            {
                Marshal.ReleaseComObject(olforseMail);
            }

        }


        /// <summary>
        /// Replies to mail items using the template selected by `ReplyTemplateID`. `TemplateType` 1
        /// uses the Outlook-template path and any other value uses the stored HTML/text path;
        /// afterwards `_forcesend` is set and a stats line appended.
        /// </summary>
        private void ActionReply(OutlookItem olitem)
        {
            if (!_tw.action.ReplyActionEnable)
            {
                return;
            }

            if (olitem.ItemType != OutlookItem.OlItemType.olMailItem)
            {
                return;
            }


            var template = _context.Templates.SingleOrDefault(t => t.TemplateID == _tw.action.ReplyTemplateID);

            if (template.TemplateType == 1)
            {
                replyUsingOFT(template, olitem);

            }
            else
            {
                replyUsingHTML(template, olitem);
            }

            _forcesend = true;


            _stats.ActionsTaken += "Reply sent to Message\r\n";

        }



        /// <summary>
        /// Builds a Reply or ReplyAll and merges the template draft's body into it, in HTML or text
        /// to match the reply's format. `OmitOriginal` drops the quoted original. The draft's
        /// attachments are copied across through temp files, and the reply is sent.
        /// </summary>
        private void replyUsingOFTNEW(Template template, OutlookItem olitem)
        {
            var drafts = _olApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts) as Folder;
            var draft = _olApp.CreateItemFromTemplate(template.TemplateName, drafts) as MailItem;


            MailItem reply = null;


            // `ReplyAction` 1 replies to the sender only; any other value replies to all.
            if (_tw.action.ReplyAction == 1)
            {
                reply = olitem.Reply();
            }
            else
            {
                reply = olitem.ReplyAll();
            }




            if (reply.BodyFormat == OlBodyFormat.olFormatHTML)
            {
                string body = draft.HTMLBody;

                body = doMailMerge(body, olitem);

                if (template.OmitOriginal)
                {
                    reply.HTMLBody = body;
                }
                else
                {
                    reply.HTMLBody = body + reply.HTMLBody;
                }

                reply.Save();
            }
            else
            {
                string body = reply.Body;
                string template1 = draft.Body;


                template1 = doMailMerge(template1, olitem);

                reply.Body = template1;

                if (!template.OmitOriginal) reply.Body = reply.Body + "\r\n" + body;

                reply.Save();

            }
            Microsoft.Office.Interop.Outlook.Attachments attachments = draft.Attachments;


            if (attachments != null && attachments.Count > 0)
            {
                var p = Path.GetTempPath() + "Auto-Mate\\";

                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }



                // Each template attachment is saved to the temp folder under its display name,
                // added to the reply by value, and then deleted. A failed delete is ignored.
                foreach (Attachment att in draft.Attachments)
                {
                    var fn = Path.Combine(p, att.DisplayName);
                    att.SaveAsFile(fn);
                    reply.Attachments.Add(fn, OlAttachmentType.olByValue);
                    try
                    {
                        File.Delete(fn);
                    }
                    catch (Exception)
                    {
                    }

                }

                reply.Save();
            }

            reply.Send();

            // release draft templates
            if (attachments != null) Marshal.ReleaseComObject(attachments);

            if (drafts != null) Marshal.ReleaseComObject(drafts);
            if (draft != null) Marshal.ReleaseComObject(draft);

            if (reply != null) Marshal.ReleaseComObject(reply);
            // The caller's item is disposed here, so the caller must not use `olitem` after this
            // returns.
            olitem.Dispose();
        }



        /// <summary>
        /// The template-created draft becomes the outgoing message. The Reply or ReplyAll item
        /// supplies only To, CC, the subject and the quoted HTML, which follows the merged template
        /// HTML. `OmitOriginal` is not consulted on this path, and the template's own attachments
        /// go out with the draft.
        /// </summary>
        private void replyUsingOFT(Template template, OutlookItem olitem)
        {
            var drafts = _olApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts) as Folder;
            var draft = _olApp.CreateItemFromTemplate(template.TemplateName, drafts) as MailItem;


            MailItem reply = null;


            if (_tw.action.ReplyAction == 1)
            {
                reply = olitem.Reply();
            }
            else
            {
                reply = olitem.ReplyAll();
            }



            // Wrapping the reply in `OutlookItem` gives access to its To and Cc strings; the
            // wrapper is disposed at the end along with `olitem`.
            OutlookItem replyitem = new OutlookItem(reply);
            draft.To = replyitem.To;
            draft.CC = replyitem.Cc;
            draft.Subject = reply.Subject;

            var body = draft.HTMLBody;

            body = doMailMerge(body, olitem);

            draft.HTMLBody = body + reply.HTMLBody;
            draft.Save();

            draft.Send();

            // release

            if (drafts != null) Marshal.ReleaseComObject(drafts);
            if (draft != null) Marshal.ReleaseComObject(draft);

            if (reply != null) Marshal.ReleaseComObject(reply);
            olitem.Dispose();
            replyitem.Dispose();
        }






        /// <summary>
        /// Replies using the template's stored HTML or text body. It works like `forwardUsingHTML`,
        /// but honours `OmitOriginal` and can send from another account named in `SendAccount`.
        /// </summary>
        private void replyUsingHTML(Template template, OutlookItem olitem)
        {

            MailItem reply = null;


            if (_tw.action.ReplyAction == 1)
            {
                reply = olitem.Reply();
            }
            else
            {
                reply = olitem.ReplyAll();
            }


            if (reply.BodyFormat == OlBodyFormat.olFormatHTML)
            {
                _addin.Browser.DocumentText = reply.HTMLBody;

                do
                {
                    Application.DoEvents();
                } while (_addin.Browser.ReadyState != WebBrowserReadyState.Complete);

                string html = template.HtmlBody;

                html = doMailMerge(html, olitem);



                // With `OmitOriginal` set, the reply body holds only the merged template and the
                // browser markup is not used.
                if (!template.OmitOriginal)
                {

                    html = html.Replace("</BODY>", _addin.Browser.Document.Body.InnerHtml + "</BODY>");
                }

                reply.HTMLBody = html;
                reply.Save();
            }
            else
            {
                string body = reply.Body;
                string text = template.TextBody;

                text = doMailMerge(text, olitem);


                reply.Body = text;
                if (!template.OmitOriginal) reply.Body = reply.Body + "\r\n" + body;
            }

            var attachmentlist = _context.TmplAttachments.Where(t => t.TemplateID == template.TemplateID);


            if (attachmentlist != null && attachmentlist.Count() > 0)
            {

                foreach (var att in attachmentlist)
                {

                    var n = Path.GetFileName(att.FilePath);
                    reply.Attachments.Add(att.FilePath, (object)1, (object)1, n);
                    reply.Save();

                }


            }


            // if set to send using alternate account


            Account acct = null;

            // The account is matched by display name, ignoring case. If no account matches,
            // `SendUsingAccount` is left unchanged and the reply goes out from the default
            // account.
            if (template.SendAccount.Length > 0)
            {
                if ((acct = getAccountFromName(template.SendAccount)) != null)
                {
                    reply.SendUsingAccount = acct;
                }
            }




            reply.Send();
            if (acct != null) Marshal.ReleaseComObject(acct);

            if (reply != null) Marshal.ReleaseComObject(reply);
        }


        /// <summary>
        /// Composes and sends a new message from the template chosen by `ComposeTemplateID`. The
        /// Outlook-template path receives `SendMessageTo` as an argument; the HTML path reads it
        /// from the settings itself.
        /// </summary>
        private void ActionSend()
        {

            if (!_tw.action.SendMessageEnable)
            {
                return;
            }


            var template = _context.Templates.SingleOrDefault(t => t.TemplateID == _tw.action.ComposeTemplateID);



            if (template.TemplateType == 1)
            {

                sendUsingOFT(template, _tw.action.SendMessageTo);

            }
            else
            {
                sendUsingHTML(template);
            }


            _forcesend = true;

            _stats.ActionsTaken += "Message Sent\r\n";

        }





        /// <summary>
        /// Creates a new mail item in Drafts, adds every address from `SendMessageTo`, and takes
        /// the subject from the template. The body comes from `HtmlBody` or `TextBody` depending on
        /// the new item's `BodyFormat`. Template attachments are added from their stored paths
        /// before sending.
        /// </summary>
        private void sendUsingHTML(Template template)
        {
            var folder = (MAPIFolder)_namespace.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
            var email = (MailItem)folder.Items.Add(OlItemType.olMailItem);
            Recipient recipient = null;


            foreach (var sRecipient in Util.SplitQuoted(_tw.action.SendMessageTo, ";"))
            {
                recipient = email.Recipients.Add(sRecipient);
                recipient.Type = 1;
            }




            email.Subject = template.Subject;


            if (email.BodyFormat == OlBodyFormat.olFormatHTML)
            {

                string html = template.HtmlBody;

                // No item is passed to the merge, because a newly composed message has no
                // triggering item to take fields from.
                html = doMailMerge(html, null);

                //send HTML only message

                email.HTMLBody = html;

            }
            else
            {
                string text = template.TextBody;
                text = doMailMerge(text, null);

                email.Body = text;

            }



            var attachmentlist = _context.TmplAttachments.Where(t => t.TemplateID == template.TemplateID);


            if (attachmentlist.Count() > 0)
            {

                foreach (var att in attachmentlist)
                {

                    var n = Path.GetFileName(att.FilePath);
                    email.Attachments.Add(att.FilePath, (object)1, (object)1, n);
                    email.Save();
                }
            }




            email.Send();



            if (recipient != null) Marshal.ReleaseComObject(recipient);

            if (email != null) Marshal.ReleaseComObject(email);
            if (folder != null) Marshal.ReleaseComObject(folder);


        }



        /// <summary>
        /// Creates the message from the template file in Drafts and adds every address in `tolist`.
        /// It merges only the template's HTML body, with no source item, then saves and sends the
        /// message.
        /// </summary>
        private void sendUsingOFT(Template template, string tolist)
        {
            var drafts = _olApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts) as Folder;
            var draft = _olApp.CreateItemFromTemplate(template.TemplateName, drafts) as MailItem;


            Recipient recipient = null;


            foreach (var sRecipient in Util.SplitQuoted(tolist, ";"))
            {
                recipient = draft.Recipients.Add(sRecipient);
                recipient.Type = 1;
            }


            draft.HTMLBody = doMailMerge(draft.HTMLBody, null);
            draft.Save();

            draft.Send();
            if (recipient != null) Marshal.ReleaseComObject(recipient);

            if (drafts != null) Marshal.ReleaseComObject(drafts);
            if (draft != null) Marshal.ReleaseComObject(draft);
        }



        /// <summary>
        /// Returns the first account whose display name equals `accountName` when both are
        /// lower-cased, or null. Null is also returned when any exception occurs while enumerating
        /// accounts.
        /// </summary>
        private Account getAccountFromName(string accountName)
        {
            try
            {
                foreach (Account acct in _addin.OutlookApp.GetNamespace("MAPI").Accounts)
                {
                    if (acct.DisplayName.ToLower() == accountName.ToLower())
                    {
                        return acct;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }


        /// <summary>
        /// Sends a text message through an email-to-SMS gateway. `SMSNumber` is reduced to its
        /// digits, and every "#" in the provider's gateway address is replaced by them. The
        /// configured text is sent as the body with an empty subject. Example: a number of "+1 (20)
        /// 30-40" becomes "1203040" before the substitution.
        /// </summary>
        private void ActionSMS()
        {
            if (!_tw.action.SMSActionEnable)
            {
                return;
            }



            var folder = (MAPIFolder)_namespace.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
            var email = (MailItem)folder.Items.Add(OlItemType.olMailItem);
            Recipient recipient = null;

            var addr = string.Empty;

            var number = string.Concat(_tw.action.SMSNumber.Where(char.IsDigit));

            var sms = _context.SMSProviders.SingleOrDefault(g => g.SMSProviderID == _tw.action.SMSProviderID);
            if (sms != null) addr = sms.GatewayAddress;

            addr = addr.Replace("#", number);
            
            recipient = email.Recipients.Add(addr);
            recipient.Type = 1;
            

            email.Subject = "";
            email.Body = _tw.action.SMSMessage;

            email.Send();

            if (recipient != null) Marshal.ReleaseComObject(recipient);

            if (email != null) Marshal.ReleaseComObject(email);
            if (folder != null) Marshal.ReleaseComObject(folder);

        }
    }
}
