/*
 * Holds the state of a rule run and the helpers the run uses: it gathers an item's conversation
 * rows, fills the preview list, merges category strings, checks the rule's day and time window,
 * and processes attachments. ActionAttachment is where attachment work starts. It may first pass
 * the item to compressIndividualAttachments or compressSingleArchive, which zip attachments
 * through a temp folder and return false when nothing more is to be done. It then saves, keeps or
 * deletes the attachments, naming saved files with buildAttachmentFilename, appends a note for
 * each handled file to the HTML or plain body, and saves the item. These helpers read the current
 * rule and action (_rule, _tw.action) and the add-in options, and log their actions in
 * _stats.ActionsTaken.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Xceed.Compression;
using Xceed.Zip;
using Xceed.FileSystem;

using AddinExpress.MSO;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AutoMate
{
	public partial class RuleEngine
	{
		#region NEW_DEPENDENCIES
		/// <summary>
		/// Plain pass-through accessors over backing fields; none of the setters validate, so null
		/// can be stored.
		/// </summary>
		public IDItem FirstMessageID { get { return _firstmessage; } set { _firstmessage = value; } }
		public string ExportFolder { get { return _exportfolder; } set {_exportfolder=value;}}
		public FolderLocator MoveFolder { get { return _movefolder; } set { _movefolder = value; } }
		public FolderLocator CopyFolder { get { return _copyfolder; } set { _copyfolder = value; } }
		#endregion
		/// <summary>
		/// Read-only here, with no setter exposed.
		/// </summary>
		public bool ForceSend { get { return _forcesend; } }
		/// <summary>
		/// The same list that PreviewAdd appends to and ClearPreviewItems empties; assigning a new
		/// list redirects both methods to it.
		/// </summary>
		public ArrayList PreviewItems { get { return _previewItems; } set { _previewItems = value; } }
		public bool ManualRun { get { return _manualrun; } set { _manualrun = value; } }
		public ArrayList AlertMessages { get { return _alertMessages; } set { _alertMessages = value; } }
		public string EntryID { get { return _entryid; } set { _entryid = value; } }
		/// <summary>
		/// Read-only, with no setter exposed.
		/// </summary>
		public string LastError { get { return _lasterror; } }
		public ScanFolderType ScanFolder { get { return _scanfolder; } set { _scanfolder = value; } }
		public Microsoft.Office.Interop.Outlook.MAPIFolder SourceFolder { get { return _srcFolder; } set { _srcFolder = value; } }
		/// <summary>
		/// clear the PreviewItems collection
		/// </summary>
		public void ClearPreviewItems()
		{
			// Clears the shared list in place, so a reference obtained from PreviewItems also
			// becomes empty.
			_previewItems.Clear();
		}
		public void refreshSpamEngine()
		{
			string dbpath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Quaroro Software"), "Auto-Mate 12.0"), "JunkMail.db");
			// The previous _filter is dropped and a new instance is created before FromDB runs on
			// it, so nothing carries over from the old filter.
			_filter = new SpamFilter();
			_filter.FromDB();
		}
		/// <summary>
		/// collect the entryids of the items in a conversation, starting with the current item
		/// </summary>
		private List<ConversationRow> getConversationItems()
		{
			// The list always starts with the item named by EntryID; more rows are added only for
			// whole-conversation rules. Callers must handle a null return, which signals that the
			// item could not be opened.
			List<ConversationRow> entryids = new List<ConversationRow>();
			// GetItemFromID is called with Missing.Value for the store argument.
			OutlookItem oi = new OutlookItem(_namespace.GetItemFromID(EntryID, System.Reflection.Missing.Value));
			if (oi.LastError.Length > 0)
			{
				_logger.Error("getConversationItems: OutlookItem Error: " + oi.LastError);
				return null;
			}
			// add 1st item
			Microsoft.Office.Interop.Outlook.Folder rootFolder = oi.Parent as Microsoft.Office.Interop.Outlook.Folder;
			Microsoft.Office.Interop.Outlook.Store rootStore = rootFolder.Store;
			Microsoft.Office.Interop.Outlook.Conversation conversation = null;
			Microsoft.Office.Interop.Outlook.Table table = null;
			entryids.Add(new ConversationRow(oi.EntryID, rootFolder.StoreID, oi.MessageClass));

			// Conversation rows are read only when the rule targets the entire conversation and
			// the item's store has conversations enabled; otherwise the list holds just the first
			// item.
			if (_rule.EntireConversation)
			{
				// process more conversation items
				if (rootStore.IsConversationEnabled)
				{
					conversation = oi.GetConversation();
					if (conversation != null)
					{
						table = conversation.GetTable();
						Microsoft.Office.Interop.Outlook.Row nextRow = null;
						// Walks the conversation table row by row. Every row gets the first item's
						// StoreID, whichever folder it sits in.
						while (!table.EndOfTable)
						{
							nextRow = table.GetNextRow();
							string rowEntryID = nextRow["EntryID"];
							// The starting item also appears in the table. It is matched through
							// the session's CompareEntryIDs rather than by string equality,
							// because one item can have different EntryID strings, and a string
							// match could let it be added twice.
							if (!oi.CompareEntryIDs(_addin.ActiveRDOSession, rowEntryID, EntryID))
								entryids.Add(new ConversationRow(nextRow["EntryID"], rootFolder.StoreID, nextRow["MessageClass"]));
						}
						if (nextRow != null)
							Marshal.ReleaseComObject(nextRow);
					}
				}
			}

			// COM wrappers are released once the walk is done and only if they were created; oi is
			// disposed last because rootFolder was obtained from it.
			if (conversation != null)
				Marshal.ReleaseComObject(conversation);
			if (table != null)
				Marshal.ReleaseComObject(table);
			if (rootStore != null)
				Marshal.ReleaseComObject(rootStore);
			if (rootFolder != null)
				Marshal.ReleaseComObject(rootFolder);
			oi.Dispose();
			return entryids;
		}
		/// <summary>
		/// Enumerate a conversation for entryids
		/// </summary>
		private void EnumerateConversation(object item, Microsoft.Office.Interop.Outlook.Conversation conversation, ref List<ConversationRow> entryids)
		{
			// Depth-first walk of the conversation tree through GetChildren. The same list is
			// passed by ref through every level of recursion, so all levels append to one
			// collection.
			Microsoft.Office.Interop.Outlook.MailItem mail = null;
			Microsoft.Office.Interop.Outlook.Folder inFolder = null;
			Microsoft.Office.Interop.Outlook.SimpleItems sitems = conversation.GetChildren(item);
			if (sitems.Count > 0)
			{
				foreach (object sitem in sitems)
				{
					if (sitem is Microsoft.Office.Interop.Outlook.MailItem)
					{
						mail = sitem as Microsoft.Office.Interop.Outlook.MailItem;
						inFolder = mail.Parent as Microsoft.Office.Interop.Outlook.Folder;
						// De-duplicates on the EntryID and StoreID pair, so the same EntryID in
						// another store is still added.
						if (!entryids.Exists(r => r.EntryID == mail.EntryID && r.StoreID == inFolder.StoreID))
							entryids.Add(new ConversationRow(mail.EntryID, inFolder.StoreID, mail.MessageClass));
					}
					// Recurses into every child, mail or not, so mail items under non-mail nodes
					// are still reached.
					EnumerateConversation(sitem, conversation, ref entryids);
				}
			}

			// Only the last mail item and folder assigned in the loop are released here, together
			// with this level's child collection.
			if (inFolder != null)
				Marshal.ReleaseComObject(inFolder);
			if (mail != null)
				Marshal.ReleaseComObject(mail);
			if (sitems != null)
				Marshal.ReleaseComObject(sitems);
		}

		/// <summary>
		/// add an item to the preview list
		/// </summary>
		private void PreviewAdd(string from, string to, string subject, string received, string entryid, string storeid, string folderpath, double junkscore=0.0)
        {
            // Builds one preview row from already formatted strings; junkscore is 0.0 when the
            // caller omits it.
            PreviewItem pitem = new PreviewItem();
            pitem.From = from;
			pitem.To = to;
			pitem.Subject = subject;
			pitem.Received = received;
			pitem.EntryID = entryid;
			pitem.StoreID = storeid;
			pitem.FolderPath = folderpath;
			pitem.JunkScore = junkscore;
			_previewItems.Add(pitem);
		}
		/// <summary>
		/// set categories on olmailitem
		/// </summary>
		private string setCategories(int op, string list1, string list2)
		{
			// op selects the operation: 2 clears, 4 replaces with list2, 3 removes list2's entries
			// from list1, 1 adds them. Any other value returns list1 trimmed and de-duplicated.
			if (op == 2)
				return string.Empty;

			// If either list is empty, the other is returned unchanged for every op except 2,
			// before any trimming or de-duplication.
			if (list1 == null || list1.Length == 0)
				return list2;
			if (list2 == null || list2.Length == 0)
				return list1;

			if (op == 4)
				return list2;	// replace all

			// Hashtable keys de-duplicate the categories, using an ordinal, case-sensitive match,
			// so "Red" and "red" are kept apart. Key order is not guaranteed, so the result can
			// list categories in a different order from the input.
			Hashtable catlist = new Hashtable();
			char[] delimiter = { ',' };
			string newlist = "";
			string[] arry;
			string slist = "";
			arry = list1.Split(delimiter);
			foreach (string s in arry)
			{
				// Entries are trimmed and blank ones dropped, so "Red, ,Blue" gives Red and Blue.
				slist = s.Trim();
				if (slist.Length > 0 && catlist.ContainsKey(slist) == false)
					catlist.Add(slist, 1);   // add catagories
			}

			if (op == 3) // remove
			{
				// remove these categories
				try
				{
					// Hashtable.Remove does nothing for a missing key, so removing a category that
					// is not present has no effect.
					foreach (string s in list2.Split(delimiter))
						catlist.Remove(s.Trim());
				}
				catch (Exception) { }
			}
			else if (op == 1)  // add
			{
				// Worked case: list1 "Red, Blue", list2 "Blue,Green", op 1 gives the keys Red,
				// Blue and Green, joined with commas in hashtable order.
				arry = list2.Split(delimiter);
				foreach (string s in arry)
				{
					slist = s.Trim();
					if (slist.Length > 0 && catlist.ContainsKey(slist) == false)
						catlist.Add(slist, 1);   // add catagories
				}
			}

			if (arry.Length == 0)
				return string.Empty;

			// Joins the keys with commas, and the trailing comma is cut off just below; an empty
			// key set gives an empty string.
			foreach (string key in catlist.Keys)
			{
				newlist = newlist + key + ",";
			}
			if (newlist.Length > 0)
				newlist = newlist.Substring(0, newlist.Length - 1);

			return newlist;
		}
		/// <summary>
		/// Check wether the current rule is inside the scheduled time for that rule
		/// </summary>
		private bool ruleScheduled()
		{
			// check day of week
			if (_rule.RunOnlyBetween == false)
				return true;

			// Both the weekday and the time window must pass; a day whose flag is off fails the
			// whole check whatever the time.
			DateTime rightnow = DateTime.Now;
			DayOfWeek dw = rightnow.DayOfWeek;

			switch(dw)
			{
				case DayOfWeek.Sunday:
					if (_rule.RuleDaySun == false)
						return false;
					break;
				case DayOfWeek.Monday:
					if (_rule.RuleDayMon == false)
						return false;
					break;
				case DayOfWeek.Tuesday:
					if (_rule.RuleDayTue == false)
						return false;
					break;
				case DayOfWeek.Wednesday:
					if (_rule.RuleDayWed == false)
						return false;
					break;
				case DayOfWeek.Thursday:
					if (_rule.RuleDayThu == false)
						return false;
					break;
				case DayOfWeek.Friday:
					if (_rule.RuleDayFri == false)
						return false;
					break;
				case DayOfWeek.Saturday:
					if (_rule.RuleDaySat == false)
						return false;
					break;
				default:
					break;
			}

			// check time schedule
			if (_rule.RuleTimeFrom.Length == 0 || _rule.RuleTimeTo.Length == 0)
				return false;

			DateTime tfrom;
			DateTime tto;
			try
			{
				// Only the time-of-day part of the parsed values is used below. A string that
				// fails to parse is logged and treated as out of schedule.
				tfrom = Convert.ToDateTime(_rule.RuleTimeFrom);
				tto = Convert.ToDateTime(_rule.RuleTimeTo);
			}
			catch (Exception e)
			{
				_logger.Info("ruleScheduled() - Error: " + e.Message);
				return false;
			}

			TimeSpan rn = System.DateTime.Now.TimeOfDay;
			TimeSpan s1 = tfrom.TimeOfDay;
			TimeSpan s2 = tto.TimeOfDay;
			TimeSpan md = new TimeSpan(0, 0, 0);
			TimeSpan ld = new TimeSpan(23, 59, 59);
			// An end earlier than the start means the window runs past midnight. For 22:00 to
			// 06:00, 23:30 matches the first range and 05:00 the second, while 12:00 matches
			// neither.
			if (s2 < s1)
			{
				// All comparisons are strict, so the exact start and end times count as outside,
				// and a window whose start equals its end never matches.
				if ((TimeSpan.Compare(rn, s1) > 0 && TimeSpan.Compare(rn, ld) < 0) ||
					(TimeSpan.Compare(rn, md) > 0 && TimeSpan.Compare(rn, s2) < 0))
				{
					// in scheduled time
					return true;
				}
				else
				{
					// not in schedule
					return false;
				}
			}
			else
			{
				// Same-day window: for 09:00 to 17:00, 12:00 is inside, and both 09:00 exactly and
				// 17:30 are outside.
				if (TimeSpan.Compare(rn, s1) > 0 && TimeSpan.Compare(rn, s2) < 0)
				{
					// in scheduled time
					return true;
				}
				else
				{
					// not in schedule
					return false;
				}
			}
		}
		/// <summary>
		/// ActionAttachment: compress, detach and save, collect or delete the attachments of the item
		///     and optionally note the action in the message body.
		/// </summary>
		/// <param name="olitem"></param>
		private void ActionAttachment(OutlookItem olitem)
		{
			if (_tw.action.AttachmentActionEnable == false) 
				return;

            // attachnames is the set of names the compress helpers act on; AttachmentRemoveInline
            // is passed through to getAttachmentList. It is also checked below for the "_clip.gif"
            // marker.
            ArrayList attachnames = getAttachmentList(olitem, _addin.Options.AttachmentRemoveInline);
			// compress files first
			if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS || _tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
            {
                // When a compress helper returns false, the whole action ends here, with no detach
                // pass and no body note; this happens for plain COMPRESS and when only archives
                // were found. COMPRESS_RENAME continues so the new zips are detached below.
                if (attachnames.Count > 0)
                {
                    // save to temporary folder, check if there are actual attachments other than .zip or .rar
                    if (_addin.Options.AttachmentCompressIndividual)
                    {
                        if (compressIndividualAttachments(olitem, attachnames) == false)	// done
                            return;
                    }
                    else
                    {
                        if (compressSingleArchive(olitem, attachnames) == false)	// done
                            return;
                    }
                }
			}
			string htmlstr = "";
			// Names of inline attachments, used to leave embedded images in place unless the
			// option to remove inline attachments is on.
			ArrayList inlinenames = getInlineAttachmentList(olitem);
			ArrayList filenames = new ArrayList(); 
			// Runs from the last index down to 1: the Outlook collection is 1-based, and deleting
			// an attachment shifts the ones after it, so counting up would skip items.
			for (int i = olitem.MailItemOOM.Attachments.Count; i >= 1; i--)
			{
				string fullname = "";
				// don't process ole attachments.
				if (olitem.MailItemOOM.Attachments[i].Type != Microsoft.Office.Interop.Outlook.OlAttachmentType.olOLE) 
				{                        
					// process attachment
					// check for inline attachment
					if ((_addin.Options.AttachmentRemoveInline || inlinenames.Contains(olitem.MailItemOOM.Attachments[i].FileName) == false))
					{
						// With KeepIcon on and "_clip.gif" already among the attachments, no
						// attachment is touched on this pass.
						if (_addin.Options.AttachmentKeepIcon == false || attachnames.Contains("_clip.gif") == false)
						{
							_logger.Debug("attachmentAction: detach/save -" + olitem.MailItemOOM.Attachments[i].FileName);
								// save and remove attachment
							if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME || _tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME || _tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.MODE_COLLECT)
							{
								// DETACH_RENAME, COMPRESS_RENAME and MODE_COLLECT all save to a
								// path built from the naming options. Only MODE_COLLECT leaves the
								// attachment on the item.
								fullname = buildAttachmentFilename(olitem, olitem.MailItemOOM.Attachments[i].FileName);
								filenames.Add(fullname);
								olitem.MailItemOOM.Attachments[i].SaveAsFile(fullname);
								if (_tw.action.AttachmentAction != (int)DataModel.AttachmentActionType.MODE_COLLECT)
									olitem.MailItemOOM.Attachments[i].Delete();
							}
							else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_DELETE)
							{
								// DETACH_DELETE saves nothing; the bare attachment name is
								// recorded only so the body note can mention it.
								fullname = olitem.MailItemOOM.Attachments[i].FileName;
								filenames.Add(fullname);
								olitem.MailItemOOM.Attachments[i].Delete();
								_stats.ActionsTaken += "Attachment Deleted\r\n";
							}
						}
					}
				} 
			}
			// add back the "icon"
			if (_addin.Options.AttachmentKeepIcon && filenames.Count > 0 && attachnames.Contains("_clip.gif") == false)
			{
				if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME || _tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
				{
					FileInfo fi = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
					string path = fi.Directory.FullName;
					olitem.MailItemOOM.Attachments.Add(System.IO.Path.Combine(path, "_clip.gif"), 1, 1, "_clip.gif");
					olitem.Save();
				}
			}

			// A note is written only if something was handled and the option is on; filenames
			// holds saved paths, or bare names for deleted attachments.
			if (filenames.Count > 0)
			{
				if (_addin.Options.AttachmentRemoveIndicator)
				{
					if (olitem.MailItemOOM.BodyFormat == Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML)  // use Body
					{
						foreach (string fn in filenames)
						{
							if (_addin.Options.AttachmentLink)
							{
								if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME)
									htmlstr += "[Attachment removed and saved by Auto-Mate: <a href=\"file://" + fn + "\">" + fn + "</a>]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_DELETE)
									htmlstr += "[Attachment deleted by Auto-Mate: " + fn + "]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.MODE_COLLECT)
									htmlstr += "[Attachment saved by Auto-Mate: " + fn + "]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
									htmlstr += "[Attachment compressed, removed and saved by Auto-Mate: <a href=\"file://" + fn + "\">" + fn + "</a>]<br>";
							}
							else
							{
								if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME)
									htmlstr += "[Attachment removed and saved by Auto-Mate: " + fn + "]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_DELETE)
									htmlstr += "[Attachment deleted by Auto-Mate: " + fn + "]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.MODE_COLLECT)
									htmlstr += "[Attachment saved by Auto-Mate: " + fn + "]<br>";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
									htmlstr += "[Attachment compressed, removed and saved by Auto-Mate: " + fn + "]<br>";
							}
							htmlstr += "\r\n";
						}

						// The HTML body is loaded into the add-in's browser control. Messages are
						// pumped with DoEvents until ReadyState is Complete, so the DOM is ready
						// before Body is read.
						_addin.Browser.DocumentText = olitem.MailItemOOM.HTMLBody;
						do
						{
							Application.DoEvents();
						} while (_addin.Browser.ReadyState != WebBrowserReadyState.Complete);
						string outhtml = _addin.Browser.Document.Body.OuterHtml;
						// The string replace is case-sensitive, so the note paragraph is inserted
						// only where OuterHtml has the exact "</BODY>" tag. The resulting body
						// element markup becomes the new HTMLBody.
						outhtml = outhtml.Replace("</BODY>", "<p>" + htmlstr + "</BODY>");
						olitem.MailItemOOM.HTMLBody = outhtml;
					}
					else   // use istextbody
					{
						// Plain-text notes follow the same mapping from mode to text, but without
						// markup, and are separated by blank lines.
						foreach (string fn in filenames)
						{
							if (_addin.Options.AttachmentLink)
							{
								if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME)
									htmlstr += "[Attachment removed and saved by Auto-Mate: \"file://" + fn + "\"]";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_DELETE)
									htmlstr += "[Attachment deleted by Auto-Mate: " + fn + "]";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
									htmlstr += "[Attachment compressed, removed and saved by Auto-Mate: \"file://" + fn + "\"]";

							}
							else
							{
								if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_RENAME)
									htmlstr += "[Attachment removed and saved by Auto-Mate: " + fn + "]";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.DETACH_DELETE)
									htmlstr += "[Attachment deleted by Auto-Mate: " + fn + "]";
								else if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
									htmlstr += "[Attachment compressed, removed and saved by Auto-Mate: " + fn + "]";
							}
							htmlstr += "\r\n\r\n";
						}

						string body = olitem.MailItemOOM.Body;
						// The notes are appended after a line break, below the existing body text.
						body = body + "\r\n" + htmlstr; 
						olitem.MailItemOOM.Body = body;
					}
				}
			}
			// Saves even when nothing changed, committing the deletions, the icon and the body
			// edits together.
			olitem.MailItemOOM.Save();
		}
		/// <summary>
		/// compress all attachments in a single archive.zip
		/// </summary>
		private bool compressSingleArchive(OutlookItem olitem, ArrayList attachnames)
		{
			// save to temporary folder
			string tempFolder = Path.Combine(Path.GetTempPath(), "Auto-Mate") + @"\" ;
            // Keeps the shared temp root, where archive.zip is built; each call saves attachments
            // into its own randomly named subfolder below it.
            string xrootpath = tempFolder;
			if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);
			tempFolder = Path.Combine(tempFolder, Path.GetRandomFileName());
			if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);
			bool hasArchive = false;
			int OriginalAttachmentCount = olitem.MailItemOOM.Attachments.Count;
			// Counts down for the same reason as in ActionAttachment: each Delete shifts the
			// indices of later attachments.
			for (int i = olitem.MailItemOOM.Attachments.Count; i >= 1; i--)
			{
				if (attachnames.Contains(olitem.MailItemOOM.Attachments[i].FileName)) // only process the attachments we want
				{
					// If the action is to compress archives, check if any of the attachments are archives. 
					// If so, exclude them. If not, grab them, as well as any that's not an archive
					string fntype = System.IO.Path.GetExtension(olitem.MailItemOOM.Attachments[i].FileName);
                    //if Compress and  ".ZIP" or ".RAR" then skip attachment and hasArchive = true;
                    if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS)
                    {
                        // Extensions are compared in upper case, so ".Zip" is matched too. Plain
                        // COMPRESS leaves existing archives attached, while COMPRESS_RENAME
                        // bundles them into the new zip.
                        if (fntype.ToUpper() == ".ZIP" || fntype.ToUpper() == ".RAR")
                        {
                            hasArchive = true;
                            continue;
                        }
                    }
					// save to disk, remove from email
					olitem.MailItemOOM.Attachments[i].SaveAsFile(tempFolder + @"\" + Path.GetFileName(olitem.MailItemOOM.Attachments[i].FileName));
					olitem.MailItemOOM.Attachments[i].Delete();
					_stats.ActionsTaken += "Attachment Detached and saved\r\n";
				}
			}
			//create single archive with all attachments
			if (hasArchive && Directory.GetFiles(tempFolder).Length == 0)
			{
                try
                {
                    Directory.Delete(tempFolder,true);
                }
                catch (Exception)
                {
                }
				return false;
			}

			// Any archive.zip left at the temp root is deleted first, so the new archive starts
			// empty; failures to delete are ignored.
			if (File.Exists(System.IO.Path.Combine(xrootpath, "archive.zip")))
			{
				try
				{
					File.Delete(System.IO.Path.Combine(xrootpath, "archive.zip"));
				}
				catch (Exception) { }
			}

			DiskFile archiveFile = new DiskFile(System.IO.Path.Combine(xrootpath, "archive.zip"));
			if (archiveFile.Exists == false)
				archiveFile.Create();
			// Deflate compression with ZipCrypto as the default encryption method; with spanning
			// off the output stays a single file.
			ZipArchive archive = new ZipArchive(archiveFile);
			archive.DefaultCompressionMethod = Xceed.Compression.CompressionMethod.Deflated;
			archive.DefaultEncryptionMethod = Xceed.Zip.EncryptionMethod.ZipCrypto;
			archive.AllowSpanning = false;

            DiskFolder sfolder = new DiskFolder(tempFolder);
			// Copies every top-level file of the subfolder into the archive, which is then
			// attached as "archive.zip" by value at position 1.
			sfolder.CopyFilesTo(archive, false, false, "*.*");
            olitem.MailItemOOM.Attachments.Add(xrootpath + @"\archive.zip", 1, 1, "archive.zip");
			olitem.Save();
			_stats.ActionsTaken += "Attachment Compressed\r\n";
			if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
			{
				// For COMPRESS_RENAME the caller's list is replaced with just the new archive
				// name, because the originals have already been removed.
				attachnames.Clear();
				attachnames.Add("archive.zip");
			}

            try
            {
				// The zip and the temp subfolder are deleted after the item is saved; cleanup
				// errors are ignored.
				File.Delete(System.IO.Path.Combine(xrootpath, "archive.zip"));
                Directory.Delete(tempFolder, true);
            }
            catch (Exception)
            {
            }
			// false tells ActionAttachment to stop, because plain COMPRESS is finished; true lets
			// COMPRESS_RENAME go on to detach the archive.
			if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS)	// done
				return false;
			return true;
		}
		/// <summary>
		/// compress each attachment individually
		/// </summary>
		private bool compressIndividualAttachments(OutlookItem olitem, ArrayList attachnames)
		{
			// save to temporary folder, check if there are actual attachments other than .zip or .rar
			string tempFolder = Path.Combine(Path.GetTempPath(), "Auto-Mate") + @"\" ;
			if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);
			tempFolder = Path.Combine(tempFolder, Path.GetRandomFileName());
			if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

			// Archives are skipped in every mode here, unlike the single-archive path, so existing
			// .zip and .rar files always stay attached as they are.
			for (int i = olitem.MailItemOOM.Attachments.Count; i >= 1; i--)
			{
				if (attachnames.Contains(olitem.MailItemOOM.Attachments[i].FileName)) // only process the attachments we want
				{
					string fntype = System.IO.Path.GetExtension(olitem.MailItemOOM.Attachments[i].FileName);
                    // skip attachments that are already archives
					if (fntype.ToUpper() == ".ZIP" || fntype.ToUpper() == ".RAR")
							continue;

					// save to disk, remove from email
					olitem.MailItemOOM.Attachments[i].SaveAsFile(tempFolder + @"\" + Path.GetFileName(olitem.MailItemOOM.Attachments[i].FileName));
					olitem.MailItemOOM.Attachments[i].Delete();
					_stats.ActionsTaken += "Attachment Detached and saved\r\n";
				}
			}

			// The file list is taken before any zip is created, and archive extensions are skipped
			// as well, so the zips made in this loop are never revisited.
			string[] allfiles = Directory.GetFiles(tempFolder, "*.*", SearchOption.TopDirectoryOnly);
			foreach (string fn in allfiles)
			{
				string fntype = Path.GetExtension(fn);
				string fnam = Path.GetFileNameWithoutExtension(fn);
				string fntitle = Path.GetFileName(fn);
				if (fntype.ToUpper() == ".ZIP" || fntype.ToUpper() == ".RAR")
					continue;

				// The archive is named after the file's base name without its extension. "a.doc"
				// and "a.xls" both map to "a.zip", and because an existing zip is reused, the
				// second file is added to the first one's archive.
				DiskFile archiveFile = new DiskFile(System.IO.Path.Combine(tempFolder, fnam + ".zip"));
				if (archiveFile.Exists == false)
					archiveFile.Create();
				ZipArchive archive = new ZipArchive(archiveFile);

				archive.DefaultCompressionMethod = Xceed.Compression.CompressionMethod.Deflated;
				archive.DefaultEncryptionMethod = Xceed.Zip.EncryptionMethod.ZipCrypto;
				archive.AllowSpanning = false;
                DiskFolder sfolder = new DiskFolder(tempFolder);
                // Only the one file named fntitle is copied into its own zip, which is then
                // attached under the same zip name.
                sfolder.CopyFilesTo(archive, false, false, fntitle);

                olitem.MailItemOOM.Attachments.Add(tempFolder + @"\" + fnam + ".zip", 1, 1, fnam + ".zip");
				// For COMPRESS_RENAME each new zip name is added to the caller's list, next to the
				// original names still held there.
				if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS_RENAME)
					attachnames.Add(fnam + ".zip");
			}

			olitem.Save();
			_stats.ActionsTaken += "Attachment(s) Compressed\r\n";
			try
			{
                // The item is saved before the temp folder is deleted; cleanup errors are ignored.
                Directory.Delete(tempFolder, true);
            }
            catch (Exception)
            {
            }
            // Same return rule as compressSingleArchive: false ends the action for plain COMPRESS.
            if (_tw.action.AttachmentAction == (int)DataModel.AttachmentActionType.COMPRESS)	// done
				return false;
			return true;
		}
        /// <summary>
        /// build the full path of the saved attachment based on the item's properties
        /// </summary>
        /// <param name="olitem"></param>
        /// <param name="fname"></param>
        /// <returns></returns>
        private string buildAttachmentFilename(OutlookItem olitem, string fname)
        {
            string separator = "";
            string filename = "";
            // Two stamps are prepared with the same format option: tstamp from the item's delivery
            // time, ntstamp from the current time.
            DateTime td = olitem.DeliveryTime;

            string tstamp = buildTimeFormat(td, _addin.Options.DateFormatAttachments);
            DateTime now = DateTime.Now;
            string ntstamp = buildTimeFormat(now, _addin.Options.DateFormatAttachments);

            string legacyFilename = Path.GetFileNameWithoutExtension(fname); 
            string extension = Path.GetExtension(fname);
            
            // Values 1 to 3 pick a space, dash or underscore; any other value leaves the separator
            // empty.
            switch (_addin.Options.AttachmentSeparator)
            {
                case 1:		// space
                    separator = " ";
                    break;
                case 2:		// dash
                    separator = "-";
                    break;
                case 3:		// underscore
                    separator = "_";
                    break;
            }

            // Each of the four naming slots appends one part, chosen by a value from 0 to 13. The
            // counters are only read here, never incremented.
            switch (_addin.Options.AttachmentNaming1)		// 0-13
            {
                case 0:    // Nothing
                    break;
                case 1:    // Attachment Name
					filename = filename + legacyFilename;
                    break;
                case 2:    // Current Date
					filename = filename + ntstamp;
                    break;
                case 3:    // From
					filename = filename + olitem.From;
                    break;
                case 4:    // From Email Address
					filename = filename + olitem.FromAddress;
					break;
                case 5:    // To
					filename = filename + olitem.To;  
					break;
				case 6:    // To Email Address
					filename = filename + olitem.ToAddress(_addin.ActiveRDOSession);
					break;
				case 7:    // Date Received
					filename = filename + tstamp;
                    break;
                case 8:    // Counter 1
					filename = filename + _counters.Counter1.ToString();
                    break;
                case 9:    // Counter 2
					filename = filename + _counters.Counter2.ToString();
                    break;
                case 10:   // Counter 3
					filename = filename + _counters.Counter3.ToString();
                    break;
                case 11:   // Counter 4
					filename = filename + _counters.Counter4.ToString();
                    break;
                case 12:   // Counter 5
					filename = filename + _counters.Counter5.ToString();
                    break;
                case 13:   // Subject
					filename = filename + olitem.Subject;
                    break;
                default:
                    break;
            }

			// A separator follows slots 1 to 3 only when that slot is not 0. With slot1=13
			// (subject "Q3"), slots 2 and 3 at 0, slot4=1 ("report.pdf") and a dash, the result is
			// "Q3-report", then ".pdf".
			if (_addin.Options.AttachmentNaming1 > 0)   // not Nothing
				filename += separator;

            switch (_addin.Options.AttachmentNaming2)		// 0-13
            {
                case 0:    // Nothing
                    break;
                case 1:    // Attachment Name
					filename = filename + legacyFilename;
                    break;
                case 2:    // Current Date
					filename = filename + ntstamp;
                    break;
                case 3:    // From
					filename = filename + olitem.From;
                    break;
                case 4:    // From Email Address
					filename = filename + olitem.FromAddress;
					break;
                case 5:    // To
					filename = filename + olitem.To;  
					break;
				case 6:    // To Email Address
					filename = filename + olitem.ToAddress(_addin.ActiveRDOSession);
					break;
				case 7:    // Date Received
					filename = filename + tstamp;
                    break;
                case 8:    // Counter 1
					filename = filename + _counters.Counter1.ToString();
                    break;
                case 9:    // Counter 2
					filename = filename + _counters.Counter2.ToString();
                    break;
                case 10:   // Counter 3
					filename = filename + _counters.Counter3.ToString();
                    break;
                case 11:   // Counter 4
					filename = filename + _counters.Counter4.ToString();
                    break;
                case 12:   // Counter 5
					filename = filename + _counters.Counter5.ToString();
                    break;
                case 13:   // Subject
					filename = filename + olitem.Subject;
                    break;
                default:
                    break;
            }

			if (_addin.Options.AttachmentNaming2 > 0)   // not Nothing
				filename += separator;

			switch (_addin.Options.AttachmentNaming3)		// 0-13
			{
				case 0:    // Nothing
					break;
				case 1:    // Attachment Name
					filename = filename + legacyFilename;
					break;
				case 2:    // Current Date
					filename = filename + ntstamp;
					break;
				case 3:    // From
					filename = filename + olitem.From;
					break;
				case 4:    // From Email Address
					filename = filename + olitem.FromAddress;
					break;
				case 5:    // To
					filename = filename + olitem.To;
					break;
				case 6:    // To Email Address
					filename = filename + olitem.ToAddress(_addin.ActiveRDOSession);
					break;
				case 7:    // Date Received
					filename = filename + tstamp;
					break;
				case 8:    // Counter 1
					filename = filename + _counters.Counter1.ToString();
					break;
				case 9:    // Counter 2
					filename = filename + _counters.Counter2.ToString();
					break;
				case 10:   // Counter 3
					filename = filename + _counters.Counter3.ToString();
					break;
				case 11:   // Counter 4
					filename = filename + _counters.Counter4.ToString();
					break;
				case 12:   // Counter 5
					filename = filename + _counters.Counter5.ToString();
					break;
				case 13:   // Subject
					filename = filename + olitem.Subject;
					break;
				default:
					break;
			}

			if (_addin.Options.AttachmentNaming3 > 0)   // not Nothing
				filename += separator;

			// Slot 4 adds no separator after it; the extension is appended at the very end.
			switch (_addin.Options.AttachmentNaming4)		// 0-13
			{
				case 0:    // Nothing
					break;
				case 1:    // Attachment Name
					filename = filename + legacyFilename;
					break;
				case 2:    // Current Date
					filename = filename + ntstamp;
					break;
				case 3:    // From
					filename = filename + olitem.From;
					break;
				case 4:    // From Email Address
					filename = filename + olitem.FromAddress;
					break;
				case 5:    // To
					filename = filename + olitem.To;
					break;
				case 6:    // To Email Address
					filename = filename + olitem.ToAddress(_addin.ActiveRDOSession);
					break;
				case 7:    // Date Received
					filename = filename + tstamp;
					break;
				case 8:    // Counter 1
					filename = filename + _counters.Counter1.ToString();
					break;
				case 9:    // Counter 2
					filename = filename + _counters.Counter2.ToString();
					break;
				case 10:   // Counter 3
					filename = filename + _counters.Counter3.ToString();
					break;
				case 11:   // Counter 4
					filename = filename + _counters.Counter4.ToString();
					break;
				case 12:   // Counter 5
					filename = filename + _counters.Counter5.ToString();
					break;
				case 13:   // Subject
					filename = filename + olitem.Subject;
					break;
				default:
					break;
			}

			// now parse filename for character and squeeze it
			filename = filename.Replace("\t", " ");
			filename = filename.Replace("\\", "");
			filename = filename.Replace("/", "");
			filename = filename.Replace(":", "");
			filename = filename.Replace("*", "");
			filename = filename.Replace("?", "");
			filename = filename.Replace("\"", "");
			filename = filename.Replace("<", "");
			filename = filename.Replace(">", "");
			filename = filename.Replace("|", "");
			filename = filename.Replace("_.", ".");		// sometimes a "." appears on the start of the extension with just the right amont of options checked

			// Saved files go into the action's folder plus a subfolder from BuildFolderName, using
			// the action's folder create mode; that subfolder is created if missing.
			string rootfolder = _tw.action.AttachmentFolder;
			string folderstr = BuildFolderName(_tw.action.AttachmentFolderCreateMode, olitem);
			string tempFolder = Path.Combine(rootfolder, folderstr);
			if (!Directory.Exists(tempFolder))
			{
				Directory.CreateDirectory(tempFolder);
			}

			filename = System.IO.Path.Combine(tempFolder, filename);
			// Keeps the whole path within 260 characters. For ".pdf" the limit is 260 - 4 - 1 =
			// 255, so the path is cut to 255 characters and the extension brings it to 259. The
			// cut comes off the end, which is the name part.
			int MaxFANLength = 260 - extension.Length - 1; // windows path max is 260 chars, there is a dot
			
			if (filename.Length > MaxFANLength)
				filename = filename.Substring(0, MaxFANLength);
			// If every slot is 0 the name is empty, and the result is the folder path followed
			// directly by the extension, such as "...\.pdf".
			return filename += extension;
		}
	}
}
