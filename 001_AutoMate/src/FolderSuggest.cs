/*
 * Suggests Outlook folders for a mail item by matching the parts of the sender's name against
 * stored folder names, then matching the sender's domain against the domains stored for each
 * folder. Execute resolves each stored row to a live folder and builds one FolderWrapper per
 * distinct folder path. Rows whose folder cannot be resolved are deleted as it goes. Every domain
 * it sees is kept in _domains for the life of the instance. UpdateDomain later writes all of those
 * domains onto one stored folder entry, so the domains Execute collects feed UpdateDomain.
 */
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;

namespace AutoMate
{
    class FolderSuggest
    {
        private AddinModule _addin = null;
        /// <summary>
        /// Holds the sender domains gathered by every Execute call on this instance, with no
        /// repeats. Nothing in this class clears it, so UpdateDomain merges all domains seen since
        /// construction.
        /// </summary>
        private ArrayList _domains;

        private DataModel.Entities _context = null;

        public FolderSuggest(DataModel.Entities context)
        {
            _context = context;
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _domains = new ArrayList();
        }

        /// <summary>
        /// Returns the live _domains list itself, so a caller that changes it also changes what
        /// UpdateDomain later merges.
        /// </summary>
        public ArrayList Cancelled
        {
            get { return _domains; }
        }

        public ArrayList Execute(OutlookItem olitem)
        {
            ArrayList suggestedlist = new ArrayList();

            // Name matching runs only for senders whose name has more than one word, so a single
            // word such as "Support" goes straight to the domain stage. Example: "Sales Team"
            // gives "sales" and "team", and each is searched as a case-insensitive substring of
            // stored folder names.
            string[] nameparts = olitem.SenderName.Split(' ');
            if (nameparts.Length > 1)
            {
                for (int i = 0; i < nameparts.Length; i++)
                {
                    // Parts shorter than three characters, such as "of" or the empty parts left by
                    // double spaces, are skipped.
                    if (nameparts[i].Length >= 3)
                    {
                        string namepart = nameparts[i].ToLower();
                        var result = _context.SuggestFolders.Where(s => s.FolderName.ToLower().Contains(namepart));
                        if (result != null && result.Count() != 0)
                        {
                            foreach (var match in result.ToList())
                            {
                                MAPIFolder folder = null;
                                try
                                {
                                    // The wrapper takes its ids, name and path from the live
                                    // folder rather than from the stored row, so it shows the
                                    // folder's current name.
                                    folder = _addin.OutlookApp.Session.GetFolderFromID(match.EntryID, match.StoreID);
                                    if (folder != null)
                                    {
                                        // Check if exists in list
                                        FolderWrapper item = new FolderWrapper();
                                        item.ID = match.SuggestFolderID;
                                        item.EntryID = folder.EntryID;
                                        item.StoreID = folder.StoreID;
                                        item.FolderName = folder.Name;
                                        item.FolderPath = folder.FolderPath;
                                        item.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);

                                        // Wrappers are deduplicated by PropertyName. A folder
                                        // found again through another name part or through the
                                        // domain stage stays listed once, and itemExists
                                        // increments its Hits instead.
                                        if (!itemExists(suggestedlist, item.PropertyName))
                                            suggestedlist.Add(item);

                                        // Releases the COM reference once every value needed from
                                        // the folder has been copied into the wrapper.
                                        Marshal.ReleaseComObject(folder);
                                    }
                                    else
                                    {
                                        // A folder that can't be resolved is treated as stale and
                                        // its entry is removed. Changes are saved per row, after
                                        // the query results are loaded.
                                        _context.SuggestFolders.Remove(match);
                                        _context.SaveChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception while resolving or reading the folder removes
                                    // the row, the same as a null result.
                                    _context.SuggestFolders.Remove(match);
                                    _context.SaveChanges();
                                }
                            }
                        }
                    }
                }
            }

            // The domain stage runs for every item, whether or not a name part matched. The domain
            // is added to _domains before the lookup, so UpdateDomain later merges it even when no
            // row matches it.
            string domain = olitem.GetFromDomain();
            if (!_domains.Contains(domain))
                _domains.Add(domain);

            // Domain holds space-separated entries, so a substring test finds "b.org" in a stored
            // "a.com b.org".
            var r = _context.SuggestFolders.Where(f => f.Domain.ToLower().Contains(domain.ToLower()));
            if (r != null && r.Count() > 0)
            {
                // ToList loads the rows before the loop, so the Remove and SaveChanges calls
                // inside it do not run while the query is still being read.
                foreach (var match in r.ToList())
                {
                    MAPIFolder folder = null;
                    try
                    {
                        folder = _addin.OutlookApp.Session.GetFolderFromID(match.EntryID, match.StoreID);
                        if (folder != null)
                        {
                            // Check if exists in list
                            FolderWrapper item = new FolderWrapper();
                            item.ID = match.SuggestFolderID;
                            item.EntryID = folder.EntryID;
                            item.StoreID = folder.StoreID;
                            item.FolderName = folder.Name;
                            item.FolderPath = folder.FolderPath;
                            item.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);

                            if (!itemExists(suggestedlist, item.PropertyName))
                                suggestedlist.Add(item);

                            Marshal.ReleaseComObject(folder);
                        }
                        else
                        {
                            _context.SuggestFolders.Remove(match);
                            _context.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        _context.SuggestFolders.Remove(match);
                        _context.SaveChanges();
                    }
                }
            }

            string subject = olitem.Subject;
            return suggestedlist;
        }

        /// <summary>
        /// Adds every domain in _domains to the stored entry for fw, creating that entry first when
        /// none exists. An ID above 0 selects the row by key; otherwise the row is found by its
        /// EntryID and StoreID pair.
        /// </summary>
        public void UpdateDomain(FolderWrapper fw)
        {
            IQueryable<DataModel.SuggestFolder> q = null;

            if (fw.ID > 0)
                q = _context.SuggestFolders.Where(s => s.SuggestFolderID == fw.ID);
            else
                q = _context.SuggestFolders.Where(s => ((s.EntryID == fw.EntryID) && (s.StoreID == fw.StoreID)));

            // A new row gets FolderPath from fw.PropertyName and no Domain. q is re-run by the
            // next Count call, so a row added through the EntryID/StoreID lookup is found there
            // and receives the domains in this same call.
            if (q != null && q.Count() == 0)
            {
                DataModel.SuggestFolder entry = new DataModel.SuggestFolder();
                entry.EntryID = fw.EntryID;
                entry.StoreID = fw.StoreID;
                entry.FolderPath = fw.PropertyName;
                entry.FolderName = _addin.GetFolderName(fw.EntryID, fw.StoreID);
                _context.SuggestFolders.Add(entry);
                _context.SaveChanges();
            }

            if (q != null && q.Count() > 0)
            {
                // Only the first matching row is updated, because the loop ends with break.
                foreach (var match in q)
                {
                    ArrayList domains = new ArrayList();
                    // Domain is stored as a space-separated list, for example "a.com b.org". The
                    // Split call treats a null Domain as empty.
                    string[] parts = (match.Domain ?? string.Empty).Split(' ');
                    if (parts != null && parts.Length > 0)
                        domains.AddRange(parts);

                    // Stored domains keep their order, and gathered domains not yet present are
                    // appended after them.
                    foreach (string d in _domains)
                    {
                        if (!domains.Contains(d))
                            domains.Add(d);
                    }

                    // Example: an empty stored Domain splits to one empty part, so with _domains
                    // ["b.org"] the loop builds " b.org " and Trim gives "b.org". A stored "a.com"
                    // with ["a.com", "b.org"] gives "a.com b.org".
                    match.Domain = string.Empty;
                    foreach (string d in domains)
                        match.Domain += (d + " ");

                    match.Domain = match.Domain.Trim();
                    break;
                }
            }

            // This single save persists the merged Domain, and it also runs when no row was
            // changed.
            _context.SaveChanges();
        }

        /// <summary>
        /// Searches the list linearly by PropertyName. On a hit it also increments that wrapper's
        /// Hits, so the check changes state and should be called once per candidate.
        /// </summary>
        private bool itemExists(ArrayList list, string value)
        {
            foreach (FolderWrapper fw in list)
            {
                if (fw.PropertyName == value)
                {
                    fw.Hits++;
                    return true;
                }
            }

            return false;
        }
    }
}
