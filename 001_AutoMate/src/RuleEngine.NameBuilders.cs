/*
 * Builds the names and text that rule actions need: export file paths made from an item's delivery
 * time, sender, recipients and subject; subfolder names decoded from a bit-packed create mode; and
 * mail-merge text with bracketed placeholders. It also answers yes/no questions about an address:
 * whether it is in the default Contacts folder or in the junk-mail trusted or blocked sender
 * lists, and whether five counters pass an AND/OR test. The methods share engine state: naming
 * options on _addin.Options, settings read through _tw.action, _tw.condition and _tw.counter, the
 * five values in _counters, and _extractedtext. buildExportFilename depends on buildTimeFormat,
 * BuildFolderName on folderNamePart and findContactEmailByName, and doMailMerge on GetFirstLast.
 * COM objects taken from Outlook or Redemption are released with Marshal.ReleaseComObject once
 * their values have been read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Diagnostics;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Collections;
using System.Data;
using System.Net.Mail;
using System.Security.Cryptography;
using System.IO;

using Redemption;

using AddinExpress.MSO;


namespace AutoMate
{
    public partial class RuleEngine
    {
        /// <summary>
        /// Returns a full export path for the item. Up to four name parts are chosen by
        /// ExportNaming1 to ExportNaming4 and joined by the configured separator. Characters that
        /// Windows forbids in file names are stripped, along with dots. The result is combined with
        /// path, cut to 254 characters and given an extension chosen by ExportType. For example,
        /// with naming 1 then 4, separator 3 and ExportType 0, an item delivered 5 Jan 2024 with
        /// subject "RE: Budget" and ExportRemoveReFw set gives path +
        /// "\2024-01-05-143009_Budget.txt" when date format 0 is used.
        /// </summary>
        private string buildExportFilename(OutlookItem olitem, string path)
        {
            // Stays empty when ExportSeparator is anything other than 1, 2 or 3, so the parts are
            // then run together with nothing between them.
            string separator = "";
            string file = string.Empty;

            // The date string is formatted once here and reused by every slot set to 1. An unknown
            // DateFormatExport code makes buildTimeFormat return "", so such a slot adds nothing.
            DateTime dt = olitem.DeliveryTime;
            // Formats that contain dots, such as code 8 ("2024.01.05"), lose those dots in the
            // character filter below, which leaves "20240105" in the name.
            string dtStr = buildTimeFormat(dt, _addin.Options.DateFormatExport);

            switch (_addin.Options.ExportSeparator)
            {
                case 1:
                    {
                        separator = " ";
                    }
                    break;
                case 2:
                    {
                        separator = "-";
                    }
                    break;
                case 3:
                    {
                        separator = "_";
                    }
                    break;
            }

            // Each slot accepts 1 (date), 2 (From), 3 (To) or 4 (subject). Any other value appends
            // nothing for that slot.
            switch (_addin.Options.ExportNaming1)
            {
                case 1:
                    {
                        file += dtStr;
                    }
                    break;
                case 2:
                    {
                        file += olitem.From;
                    }
                    break;
                case 3:
                    {
                        file += olitem.To;
                    }
                    break;
                case 4:
                    {
                        string emailsubject = olitem.Subject;
                        // string.Replace is case-sensitive and removes every occurrence, not just
                        // a leading one. Only the exact forms "RE: ", "FW: ", "re: " and "fw: "
                        // go, so "Re: Budget" is left as is, while "RE: FW: Budget" becomes
                        // "Budget".
                        if (_addin.Options.ExportRemoveReFw)
                        {
                            emailsubject = emailsubject.Replace("RE: ", "");
                            emailsubject = emailsubject.Replace("FW: ", "");
                            emailsubject = emailsubject.Replace("re: ", "");
                            emailsubject = emailsubject.Replace("fw: ", "");
                        }
                        file += emailsubject;
                    }
                    break;
            }

            //Add only if we added something
            if (_addin.Options.ExportNaming1 > 0)
            {
                // The test is on the setting, not on what was appended, so any positive value
                // (even one outside 1 to 4) adds a separator here.
                file += separator;
            }

            switch (_addin.Options.ExportNaming2)
            {
                case 1:
                    {
                        file += dtStr;
                    }
                    break;
                case 2:
                    {
                        file += olitem.From;
                    }
                    break;
                case 3:
                    {
                        file += olitem.To;
                    }
                    break;
                case 4:
                    {
                        string emailsubject = olitem.Subject;
                        if (_addin.Options.ExportRemoveReFw)
                        {
                            emailsubject = emailsubject.Replace("RE: ", "");
                            emailsubject = emailsubject.Replace("FW: ", "");
                            emailsubject = emailsubject.Replace("re: ", "");
                            emailsubject = emailsubject.Replace("fw: ", "");
                        }
                        file += emailsubject;
                    }
                    break;
            }

            //Add only if we added something
            if (_addin.Options.ExportNaming2 > 0)
            {
                file += separator;
            }

            switch (_addin.Options.ExportNaming3)
            {
                case 1:
                    {
                        file += dtStr;
                    }
                    break;
                case 2:
                    {
                        file += olitem.From;
                    }
                    break;
                case 3:
                    {
                        file += olitem.To;
                    }
                    break;
                case 4:
                    {
                        string emailsubject = olitem.Subject;
                        if (_addin.Options.ExportRemoveReFw)
                        {
                            emailsubject = emailsubject.Replace("RE: ", "");
                            emailsubject = emailsubject.Replace("FW: ", "");
                            emailsubject = emailsubject.Replace("re: ", "");
                            emailsubject = emailsubject.Replace("fw: ", "");
                        }
                        file += emailsubject;
                    }
                    break;
            }


            //Add only if we added something
            if (_addin.Options.ExportNaming3 > 0)
            {
                file += separator;
            }

            // The fourth slot is last and gets no trailing separator; a separator left over from
            // an empty fourth slot is handled after the extension is added.
            switch (_addin.Options.ExportNaming4)
            {
                case 1:
                    {
                        file += dtStr;
                    }
                    break;
                case 2:
                    {
                        file += olitem.From;
                    }
                    break;
                case 3:
                    {
                        file += olitem.To;
                    }
                    break;
                case 4:
                    {
                        string emailsubject = olitem.Subject;
                        if (_addin.Options.ExportRemoveReFw)
                        {
                            emailsubject = emailsubject.Replace("RE: ", "");
                            emailsubject = emailsubject.Replace("FW: ", "");
                            emailsubject = emailsubject.Replace("re: ", "");
                            emailsubject = emailsubject.Replace("fw: ", "");
                        }
                        file += emailsubject;
                    }
                    break;
            }

            //Filter chars
            file = file.Replace("\t", " ");
            // Dots are removed so that the only dot in the file name is the one the extension
            // adds, e.g. "v1.2 notes" becomes "v12 notes". The tab replacement just above turns
            // tabs into spaces rather than dropping them.
            file = file.Replace(".", "");
            // Backslash, slash, colon, asterisk, question mark, quote, angle brackets and pipe are
            // all invalid in Windows file names. They are removed before Path.Combine so that the
            // separators inside path itself survive.
            file = file.Replace("\\", "");
            file = file.Replace("/", "");
            file = file.Replace(":", "");
            file = file.Replace("*", "");
            file = file.Replace("?", "");
            file = file.Replace("\"", "");
            file = file.Replace("<", "");
            file = file.Replace(">", "");
            file = file.Replace("|", "");

            // From here on, file holds the folder and the name together, so the length limit below
            // counts the folder too.
            file = Path.Combine(path, file);

            // The cut happens before the extension is appended, so the returned path can reach 254
            // plus the extension length, e.g. 258 characters with ".txt" or 259 with ".html".
            int maxLength = 254;

            if (file.Length > maxLength)
                file = file.Substring(0, maxLength);

            // ExportType values 0, 1, 3, 5 and 6 map to .txt, .rtf, .msg, .html and .pdf. Every
            // other value leaves the path without an extension.
            switch (_tw.action.ExportType)
            {
                case 0:
                    {
                        file += ".txt";
                    }
                    break;
                case 1:
                    {
                        file += ".rtf";
                    }
                    break;
                case 3:
                    {
                        file += ".msg";
                    }
                    break;
                case 5:
                    {
                        file += ".html";
                    }
                    break;
                case 6:
                    {
                        file += ".pdf";
                    }
                    break;
            }

            //< Step 3: Handle the situation of file ending with a separator >

            file = file.Replace("_.", ".");
            // If ExportNaming4 is 0 and the underscore separator is in use, the third slot's
            // separator trails the name: "2024-01-05_Budget_.txt" becomes "2024-01-05_Budget.txt".
            // A trailing space or dash separator is not covered by this replacement.
            return file;
        }
        /// <summary>
        /// Decodes createmode into a subfolder name. The low byte (mask 0xFF) picks the first part,
        /// bits 16 to 23 (mask 0x00FF0000) pick a delimiter appended next, and bits 8 to 15 (mask
        /// 0xFF00) pick the second part. For example, 0x00A00105 gives part 0x05 "2024-03",
        /// delimiter 0xA0 "-" and part 0x0100 with sender "Ann Lee", producing "2024-03-Ann Lee".
        /// Returns an empty string when nothing usable is built.
        /// </summary>
        private string BuildFolderName(int createmode, OutlookItem olitem)
        {
            // Zero returns at once. A nonzero mode whose fields match no case also ends empty,
            // through the final check.
            if (createmode == 0)
                return string.Empty;

            //New
            string sSubFolder = string.Empty;
            string sSubFolderTemp = string.Empty;
            // The case labels are hex values: 0x10 is sixteen, so 0x09 and 0x10 are neighbours in
            // this numbering. The subject case is 0x23 here and 0x2300 in the second-level switch.
            switch ((createmode & 0x000000FF))
            {
                #region "ToSingles"
                case 0x00000000:
                    {
                        //reCreateSubfolders_None
                    }
                    break;
                case 0x00000001:
                    {
                        //reCreateSubfolders_FromName
                        sSubFolder = sSubFolder + folderNamePart(olitem.SenderName);
                    }
                    break;
                case 0x00000002:
                    {
                        //reCreateSubfolders_ToName
                        sSubFolder = sSubFolder + folderNamePart(olitem.ToName);
                    }
                    break;
                case 0x00000023:
                    {
                        // reCreateSubfolders_FolderSubject
                        string searchsubject = olitem.Subject;
                        // The subject is passed through StringExtensions.Truncate with 255 before
                        // its slashes are removed.
                        string folderSubject = StringExtensions.Truncate(searchsubject, 255);
                        sSubFolder = sSubFolder + folderNamePart(folderSubject);
                    }
                    break;
                case 0x00000003:
                    {
                        //reCreateSubfolders_MonthYear
                        try
                        {
                            // "MMM" gives the current culture's abbreviated month name, e.g. "Mar
                            // 2024". Any exception raised while reading or formatting DeliveryTime
                            // appends "_Error" instead of stopping the name build.
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("MMM yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000004:
                    {
                        //reCreateSubfolders_MM_YYYY
                        try
                        {
                            // In a .NET custom format, "/" is the culture's date separator, and
                            // this result does not go through folderNamePart. Under en-US it gives
                            // "03/2024" with a literal slash; under de-DE it gives "03.2024".
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("MM/yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000005:
                    {
                        //reCreateSubfolders_YYYY_MM
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("yyyy-MM");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000006:
                    {
                        //reCreateSubfolders_YYYY
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                        sSubFolder = sSubFolder + sSubFolderTemp;
                    }
                    break;
                case 0x00000007:
                    {
                        //reCreateSubfolders_Categories
                        sSubFolder = sSubFolder + folderNamePart(olitem.Categories);
                    }
                    break;
                case 0x00000008:
                    {
                        //reCreateSubfolders_YYYY_QQ
                        try
                        {
                            // The text from Util.GetQuarter follows the four-digit year after a
                            // space. The QQ_YYYY case below reverses the order.
                            string q = Util.GetQuarter(olitem.DeliveryTime);
                            string y = olitem.DeliveryTime.ToString("yyyy");
                            sSubFolder += y + " " + q;
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000009:
                    {
                        //reCreateSubfolders_QQ_YYYY
                        try
                        {
                            string q = Util.GetQuarter(olitem.DeliveryTime);
                            string y = olitem.DeliveryTime.ToString("yyyy");
                            sSubFolder += q + " " + y;
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000010:
                    {
                        //reCreateSubfolders_FromDomain
                        sSubFolder = sSubFolder + folderNamePart(olitem.GetFromDomain());
                    }
                    break;
                case 0x00000011:
                    {
                        //reCreateSubfolders_FromMailFolder
                        string path = _addin.GetFolderPath(olitem.Parent.EntryID, olitem.Parent.StoreID);

                        if (path != null && path.Length > 0)
                        {
                            char[] delim = new char[] { '\\' };
                            ArrayList parts = Util.SplitX(path, delim);
                            if (parts.Count > 0)
                            {
                                parts.RemoveAt(0);
                                string[] stuff = parts.ToArray(typeof(string)) as string[];
                                sSubFolder += string.Join("\\", stuff);
                            }
                        }
                    }
                    break;
                case 0x00000012:
                    {
                        //reCreateSubfolders_Counter1
                        sSubFolder = sSubFolder + _counters.Counter1.ToString();
                    }
                    break;
                case 0x00000013:
                    {
                        //reCreateSubfolders_Counter2
                        sSubFolder = sSubFolder + _counters.Counter2.ToString();
                    }
                    break;
                case 0x00000014:
                    {
                        //reCreateSubfolders_Counter3
                        sSubFolder = sSubFolder + _counters.Counter3.ToString();
                    }
                    break;
                case 0x00000015:
                    {
                        //reCreateSubfolders_Counter4
                        sSubFolder = sSubFolder + _counters.Counter4.ToString();
                    }
                    break;
                case 0x00000016:
                    {
                        //reCreateSubfolders_Counter5
                        sSubFolder = sSubFolder + _counters.Counter5.ToString();
                    }
                    break;
                case 0x00000017:
                    {
                        //reCreateSubfolders_ToDomain
                        sSubFolder = sSubFolder + folderNamePart(olitem.GetToDomain());
                    }
                    break;
                case 0x00000018:
                    {
                        //reCreateSubfolders_FromCompany
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olFromAddress);
                        if (conitem != null)
                        {
                            if (conitem.CompanyName != null && conitem.CompanyName.Length > 0)
                            {
                                sSubFolder = sSubFolder + folderNamePart(conitem.CompanyName);
                            }
                            else
                            {
                                sSubFolder = sSubFolder + "__COMPANYNOTFOUND";
                            }
                            // findContactEmailByName hands ownership of the found contact to the
                            // caller. It is released here only after its fields have been read.
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00000019:
                    {
                        //reCreateSubfolders_FromFullname
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olFromAddress);
                        if (conitem != null)
                        {
                            sSubFolder = sSubFolder + folderNamePart(conitem.FullName);
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00000020:
                    {
                        //reCreateSubfolders_ToCompany
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olToAddress);
                        if (conitem != null)
                        {
                            if (conitem.CompanyName != null && conitem.CompanyName.Length > 0)
                            {
                                sSubFolder = sSubFolder + folderNamePart(conitem.CompanyName);
                            }
                            else
                            {
                                sSubFolder = sSubFolder + "__COMPANYNOTFOUND";
                            }
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00000021:
                    {
                        //reCreateSubfolders_ToFullname
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olToAddress);
                        if (conitem != null)
                        {
                            sSubFolder = sSubFolder + folderNamePart(conitem.FullName);
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00000022:
                    {
                        //reCreateSubfolders_Extracted
                        sSubFolder = sSubFolder + folderNamePart(_extractedtext);
                    }
                    break;
                case 0x00000024:
                    {
                        // User text is appended as typed, without folderNamePart, so any slashes
                        // in it stay in the name.
                        sSubFolder = sSubFolder + _tw.action.AutoCreateUserText1;
                    }
                    break;
                    #endregion
            }

            //DELIMITER
            switch ((createmode & 0x00FF0000))
            {
                #region "DelimiterMiddle"
                case 0x00900000:
                    {
                        //reCreateSubfolders_Space
                        sSubFolder = sSubFolder + " ";
                    }
                    break;
                case 0x00A00000:
                    {
                        //reCreateSubfolders_Dash
                        sSubFolder = sSubFolder + "-";
                    }
                    break;
                case 0x00B00000:
                    {
                        //reCreateSubfolders_Underscore
                        sSubFolder = sSubFolder + "_";
                    }
                    break;
                case 0x00800000:
                    {
                        //reCreateSubfolders_None
                    }
                    break;
                    #endregion
            }

            //CLASS TO CREATE OPTIONAL SECOND LEVEL
            switch ((createmode & 0x0000FF00))
            {
                #region "ToDouble"
                case 0x00000000:
                    {
                        //reCreateSubfolders_None
                    }
                    break;
                case 0x00000100:
                    {
                        //reCreateSubfolders_FromName
                        sSubFolder = sSubFolder + folderNamePart(olitem.SenderName);
                    }
                    break;
                case 0x00000200:
                    {
                        //reCreateSubfolders_ToName
                        sSubFolder = sSubFolder + folderNamePart(olitem.ToName);
                    }
                    break;
                case 0x00002300:
                    {
                        // reCreateSubfolders_FolderSubject
                        string searchsubject = olitem.Subject;
                        string folderSubject = StringExtensions.Truncate(searchsubject, 255);
                        sSubFolder = sSubFolder + folderNamePart(folderSubject);
                    }
                    break;
                case 0x00000300:
                    {
                        //reCreateSubfolders_MonthYear
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("MMM yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000400:
                    {
                        //reCreateSubfolders_MM_YYYY
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("MM/yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000500:
                    {
                        //reCreateSubfolders_YYYY_MM
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("yyyy-MM");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000600:
                    {
                        //reCreateSubfolders_YYYY
                        try
                        {
                            sSubFolder = sSubFolder + olitem.DeliveryTime.ToString("yyyy");
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000700:
                    {
                        //reCreateSubfolders_Categories
                        sSubFolder = sSubFolder + folderNamePart(olitem.Categories);
                    }
                    break;
                case 0x00000800:
                    {
                        //reCreateSubfolders_YYYY_QQ
                        try
                        {
                            string q = Util.GetQuarter(olitem.DeliveryTime);
                            string y = olitem.DeliveryTime.ToString("yyyy");
                            sSubFolder += y + " " + q;
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00000900:
                    {
                        //reCreateSubfolders_QQ_YYYY
                        try
                        {
                            string q = Util.GetQuarter(olitem.DeliveryTime);
                            string y = olitem.DeliveryTime.ToString("yyyy");
                            sSubFolder += q + " " + y;
                        }
                        catch (Exception e)
                        {
                            sSubFolder = sSubFolder + "_Error";
                        }
                    }
                    break;
                case 0x00001000:
                    {
                        //reCreateSubfolders_FromDomain
                        sSubFolder = sSubFolder + folderNamePart(olitem.GetFromDomain());
                    }
                    break;

                case 0x00001200:
                    {
                        //reCreateSubfolders_Counter1
                        sSubFolder = sSubFolder + _counters.Counter1.ToString();
                    }
                    break;
                case 0x00001300:
                    {
                        //reCreateSubfolders_Counter2
                        sSubFolder = sSubFolder + _counters.Counter2.ToString();
                    }
                    break;
                case 0x00001400:
                    {
                        //reCreateSubfolders_Counter3
                        sSubFolder = sSubFolder + _counters.Counter3.ToString();
                    }
                    break;
                case 0x00001500:
                    {
                        //reCreateSubfolders_Counter4
                        sSubFolder = sSubFolder + _counters.Counter4.ToString();
                    }
                    break;
                case 0x00001600:
                    {
                        //reCreateSubfolders_Counter5
                        sSubFolder = sSubFolder + _counters.Counter5.ToString();
                    }
                    break;
                case 0x00001700:
                    {
                        //reCreateSubfolders_ToDomain
                        sSubFolder = sSubFolder + folderNamePart(olitem.GetToDomain());
                    }
                    break;
                case 0x00001800:
                    {
                        //reCreateSubfolders_FromCompany
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olFromAddress);
                        if (conitem != null)
                        {
                            if (conitem.CompanyName != null && conitem.CompanyName.Length > 0)
                            {
                                sSubFolder = sSubFolder + folderNamePart(conitem.CompanyName);
                            }
                            else
                            {
                                sSubFolder = sSubFolder + "__COMPANYNOTFOUND";
                            }
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00001900:
                    {
                        //reCreateSubfolders_FromFullname
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olFromAddress);
                        if (conitem != null)
                        {
                            sSubFolder = sSubFolder + folderNamePart(conitem.FullName);
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00002000:
                    {
                        //reCreateSubfolders_ToCompany
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olToAddress);
                        if (conitem != null)
                        {
                            if (conitem.CompanyName != null && conitem.CompanyName.Length > 0)
                            {
                                sSubFolder = sSubFolder + folderNamePart(conitem.CompanyName);
                            }
                            else
                            {
                                sSubFolder = sSubFolder + "__COMPANYNOTFOUND";
                            }
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00002100:
                    {
                        //reCreateSubfolders_ToFullname
                        Outlook.ContactItem conitem = findContactEmailByName(olitem, OutlookItem.OlAddressType.olToAddress);
                        if (conitem != null)
                        {
                            sSubFolder = sSubFolder + folderNamePart(conitem.FullName);
                            Marshal.ReleaseComObject(conitem);
                        }
                        else
                        {
                            sSubFolder = sSubFolder + "__CONTACTNOTFOUND";
                        }
                    }
                    break;
                case 0x00002200:
                    {
                        //reCreateSubfolders_Extracted
                        sSubFolder = sSubFolder + folderNamePart(_extractedtext);
                    }
                    break;
                case 0x00002400:
                    {
                        sSubFolder = sSubFolder + _tw.action.AutoCreateUserText2;
                    }
                    break;
                    #endregion
            }

            // Trailing spaces, dashes and underscores are trimmed. This removes a delimiter left
            // dangling when the second part is empty, e.g. "2024-03-" becomes "2024-03", but it
            // also trims such characters from the end of a real value.
            if (sSubFolder.Length > 0)
            {
                sSubFolder = sSubFolder.TrimEnd(new char[] { ' ', '-', '_' });
            }

            // A name made only of spaces and dots, such as "..", is rejected and an empty string
            // is returned.
            if (sSubFolder.Trim(new char[] { ' ', '.' }).Length == 0)
                return string.Empty;

            return sSubFolder;
        }

        /// <summary>
        /// Removes backslashes and forward slashes so that one value cannot add extra folder
        /// levels. A null or empty value is returned unchanged, and string concatenation with +
        /// treats null as empty.
        /// </summary>
        private static string folderNamePart(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return value.Replace("\\", "").Replace("/", "");
        }

        /// <summary>
        /// Finds the first contact in the default Contacts folder whose Email1Address equals the
        /// sender's or the first recipient's address, using an Outlook Items.Find filter. Email2
        /// and Email3 are not searched. The caller owns any returned ContactItem and must release
        /// it. Any exception is logged at debug level and null is returned.
        /// </summary>
        private Outlook.ContactItem findContactEmailByName(OutlookItem olitem, OutlookItem.OlAddressType type)
        {
            Outlook.MAPIFolder olCont = _namespace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
            Outlook.Items outlookItems = olCont.Items;
            Outlook.ContactItem resultItem = null;
            try
            {
                if (type == OutlookItem.OlAddressType.olFromAddress)
                {
                    resultItem = (Outlook.ContactItem)outlookItems.Find(String.Format("[Email1Address]='{0}'", olitem.SenderEmail));
                }
                else if (type == OutlookItem.OlAddressType.olToAddress)
                {
                    resultItem = (Outlook.ContactItem)outlookItems.Find(String.Format("[Email1Address]='{0}'", olitem.ToAddress(this._addin.ActiveRDOSession)));
                }
            }
            catch (Exception e)
            {
                _logger.Debug("findContactEmailByName Error: " + e.Message);
            }
            // This release runs after the try/catch, so the Items collection and the folder are
            // freed whether or not Find succeeded.
            if (outlookItems != null)
                Marshal.ReleaseComObject(outlookItems);
            if (olCont != null)
                Marshal.ReleaseComObject(olCont);
            return resultItem;
        }

        /// <summary>
        /// Returns true when the rule should be skipped because of its counter conditions. Each of
        /// the five counters is tested through countermatch with its operator, its match value and
        /// the current count, and the passes are tallied. PropertyMatchType 0 requires all five to
        /// pass. PropertyMatchType 1 requires at least one to pass when any operator is set. Any
        /// other match type never skips.
        /// </summary>
        private bool countersmatch()
        {
            bool skip = false;
            int matched = 0;

            if (countermatch(
                _tw.condition.PropertyMatchType,
                _tw.counter.Cntr1Operator,
                _tw.counter.Cntr1MatchValue,
                _counters.Counter1))
            {
                matched++;
            }
            if (countermatch(
                _tw.condition.PropertyMatchType,
                _tw.counter.Cntr2Operator,
                _tw.counter.Cntr2MatchValue,
                _counters.Counter2))
            {
                matched++;
            }
            if (countermatch(
                _tw.condition.PropertyMatchType,
                _tw.counter.Cntr3Operator,
                _tw.counter.Cntr3MatchValue,
                _counters.Counter3))
            {
                matched++;
            }
            if (countermatch(
                _tw.condition.PropertyMatchType,
                _tw.counter.Cntr4Operator,
                _tw.counter.Cntr4MatchValue,
                _counters.Counter4))
            {
                matched++;
            }
            if (countermatch(
                _tw.condition.PropertyMatchType,
                _tw.counter.Cntr5Operator,
                _tw.counter.Cntr5MatchValue,
                _counters.Counter5))
            {
                matched++;
            }

            //Must be an AND condition and match all
            if (_tw.condition.PropertyMatchType == 0 && matched != 5)
            {
                _logger.Debug("RuleEngine: counters not matching...exiting");
                skip = true;
            }
            //Must be an OR condition and match if we have one (greater than 0). A rule with no
            //counter condition (every operator 0) is not held back.
            else if (_tw.condition.PropertyMatchType == 1 && matched == 0 &&
                (_tw.counter.Cntr1Operator + _tw.counter.Cntr2Operator + _tw.counter.Cntr3Operator + _tw.counter.Cntr4Operator + _tw.counter.Cntr5Operator) > 0)
            {
                _logger.Debug("RuleEngine: counters not matching...exiting");
                skip = true;
            }

            return skip;
        }
        private bool isContactInAB(string address)
        {
            bool found = false;
            // address must not be null. The contact's fields below are compared with it ignoring
            // case, so a contact stored in mixed case counts as found.
            address = address.ToLower();
            string escapedAddress = address.Replace("'", "''");
            Redemption.RDOFolder contactsFolder = (Redemption.RDOFolder)_addin.ActiveRDOSession.GetDefaultFolder(
                Redemption.rdoDefaultFolders.olFolderContacts);
            Redemption.RDOItems contactItems = (Redemption.RDOItems)contactsFolder.Items;
            // The WHERE clause names only Email1Address, so a contact whose address appears only
            // in Email2Address or Email3Address is not returned by Find. The three-field check
            // below only confirms the match that Find returned.
            Redemption.RDOContactItem item = (Redemption.RDOContactItem)contactItems.Find(
                "SELECT Email1Address,Email2Address,Email3Address FROM Folder WHERE Email1Address = '" + escapedAddress + "'"
                );
            if (item != null)
            {
                if (string.Equals(item.Email1Address, address, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Email2Address, address, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Email3Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    found = true;
                }
            }
            // Each COM object is null-checked and released before the result is returned,
            // including when no contact was found.
            if (contactsFolder != null)
                Marshal.ReleaseComObject(contactsFolder);
            if (contactItems != null)
                Marshal.ReleaseComObject(contactItems);
            if (item != null)
                Marshal.ReleaseComObject(item);
            return found;
        }
        private bool isContactInSafeSenders(string email)
        {
            bool found = false;
            foreach (string safesender in this._addin.ActiveRDOSession.JunkEmailOptions.TrustedSenders)
            {
                if (email == safesender)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        /// <summary>
        /// Same exact, case-sensitive scan as isContactInSafeSenders, but against the blocked
        /// senders list.
        /// </summary>
        private bool isContactInBlockedSenders(string email)
        {
            bool found = false;
            foreach (string blockedsender in this._addin.ActiveRDOSession.JunkEmailOptions.BlockedSenders)
            {
                if (email == blockedsender)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Maps codes 0 to 17 onto date patterns. Codes come in threes (with seconds, with minutes,
        /// date only), grouped by separator (dash or dot) and order (y-m-d, m-d-y, d-m-y). HH is a
        /// 24-hour clock. For 5 Jan 2024 14:30:09, code 4 gives "01-05-2024-1430" and code 14 gives
        /// "05-01-2024". Any other code returns "".
        /// </summary>
        private string buildTimeFormat(DateTime datetoformat, int format)
        {
            string dt = "";
            switch (format)
            {
                case 0:
                    {
                        dt = datetoformat.ToString("yyyy-MM-dd-HHmmss");
                    }
                    break;
                case 1:
                    {
                        dt = datetoformat.ToString("yyyy-MM-dd-HHmm");
                    }
                    break;
                case 2:
                    {
                        dt = datetoformat.ToString("yyyy-MM-dd");
                    }
                    break;
                case 3:
                    {
                        dt = datetoformat.ToString("MM-dd-yyyy-HHmmss");
                    }
                    break;
                case 4:
                    {
                        dt = datetoformat.ToString("MM-dd-yyyy-HHmm");
                    }
                    break;
                case 5:
                    {
                        dt = datetoformat.ToString("MM-dd-yyyy");
                    }
                    break;
                case 6:
                    {
                        dt = datetoformat.ToString("yyyy.MM.dd.HHmmss");
                    }
                    break;
                case 7:
                    {
                        dt = datetoformat.ToString("yyyy.MM.dd.HHmm");
                    }
                    break;
                case 8:
                    {
                        dt = datetoformat.ToString("yyyy.MM.dd");
                    }
                    break;
                case 9:
                    {
                        dt = datetoformat.ToString("MM.dd.yyyy.HHmmss");
                    }
                    break;
                case 10:
                    {
                        dt = datetoformat.ToString("MM.dd.yyyy.HHmm");
                    }
                    break;
                case 11:
                    {
                        dt = datetoformat.ToString("MM.dd.yyyy");
                    }
                    break;
                case 12:
                    {
                        dt = datetoformat.ToString("dd-MM-yyyy-HHmmss");
                    }
                    break;
                case 13:
                    {
                        dt = datetoformat.ToString("dd-MM-yyyy-HHmm");
                    }
                    break;
                case 14:
                    {
                        dt = datetoformat.ToString("dd-MM-yyyy");
                    }
                    break;
                case 15:
                    {
                        dt = datetoformat.ToString("dd.MM.yyyy.HHmmss");
                    }
                    break;
                case 16:
                    {
                        dt = datetoformat.ToString("dd.MM.yyyy.HHmm");
                    }
                    break;
                case 17:
                    {
                        dt = datetoformat.ToString("dd.MM.yyyy");
                    }
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Returns the addresses of the list whose ListName equals listname exactly, in the order
        /// the query yields them, with duplicates kept. Returns an empty array when no such list
        /// exists. SingleOrDefault throws if more than one list has that name.
        /// </summary>
        private string[] getAddressListContacts(string listname)
        {
            ArrayList addresses = new ArrayList();
            DataModel.AddressList addresslist = _context.AddressLists.SingleOrDefault(a => a.ListName == listname);
            if (addresslist != null)
            {
                IQueryable<DataModel.AddressListEntry> addresslistentries = _context.AddressListEntries.Where(e => e.AddressListID == addresslist.AddressListID);
                if (addresslistentries != null)
                {
                    // Count() is a separate call from the foreach that follows, so the entries are
                    // enumerated twice; an empty result skips the loop and yields an empty array.
                    if (addresslistentries.Count() > 0)
                    {
                        foreach (DataModel.AddressListEntry entry in addresslistentries)
                        {
                            addresses.Add(entry.Address);
                        }
                    }
                }
            }
            return addresses.ToArray(typeof(string)) as string[];
        }
        /// <summary>
        /// Every member has an explicit value, numbered 0 through 43 without gaps, so reordering
        /// the members does not change their numbers.
        /// </summary>
        public enum RuleDebugCondition
        {
            reDebugNone = 0,
            reDebugProcessNewer = 1,
            reDebugOlderThan = 2,
            reDebugNewerThan = 3,
            reDebugFrom = 4,
            reDebugTo = 5,
            reDebugCc = 6,
            reDebugBcc = 7,
            reDebugSubject = 8,
            reDebugBody = 9,
            reDebugHeader = 10,
            reDebugCategory = 11,
            reDebugStatus = 12,
            reDebugImportance = 13,
            reDebugFlag = 14,
            reDebugOnlyItems = 15,
            reDebugAttachments = 16,
            reDebugMessageSize = 17,
            reDebugAccount = 18,
            reDebugMessageTypes = 19,
            reDebugCounters = 20,
            reDebugExceptFrom = 21,
            reDebugExceptTo = 22,
            reDebugExceptCc = 23,
            reDebugExceptInAddressBook = 24,
            reDebugExceptNotInAddressBook = 25,
            reDebugExceptInSafeSenders = 26,
            reDebugExceptNotInSafeSenders = 27,
            reDebugExceptDomainInSafeSenders = 28,
            reDebugExceptDomainNotInSafeSenders = 29,
            reDebugExceptInBlockedSenders = 30,
            reDebugExceptNotInBlockedSenders = 31,
            reDebugExceptDomainInBlockedSenders = 32,
            reDebugExceptDomainNotInBlockedSenders = 33,
            reDebugExceptSubject = 34,
            reDebugExceptMessage = 35,
            reDebugExceptHeader = 36,
            reDebugExceptCategory = 37,
            reDebugExceptImportance = 38,
            reDebugExceptFlagStatus = 39,
            reDebugExceptStatus = 40,
            reDebugScheduling = 41,
            reDebugJunk = 42,
            reDebugReplyTrack = 43

        }

        /// <summary>
        /// The values are written in hex but are plain sequential codes 0 to 3, not flags: the enum
        /// has no [Flags] attribute and 3 is a member of its own.
        /// </summary>
        public enum ScanFolderType
        {
            reScanFolderInbox = 0x00000000,
            reScanFolderSentItems = 0x00000001,
            reScanFolderCustom = 0x00000002,
            reScanFolderForce = 0x00000003
        }

        /// <summary>
        /// Replaces bracketed tokens in input. Date and time tokens come from DateTime.Now at call
        /// time, not from the item. Counter tokens take the five counters, [ExtractedText] takes
        /// _extractedtext, and item tokens are replaced only when olitem is given. Replace is
        /// case-sensitive, so "[date]" is left untouched. Tokens with no data stay in the text,
        /// e.g. [First] when olitem is null.
        /// </summary>
        private string doMailMerge(string input, OutlookItem olitem)
        {
            string output = "";
            DateTime sentdt = DateTime.Now;
            // [Date] is replaced before [DateTime], which is safe because "[Date]" with its
            // closing bracket does not occur inside "[DateTime]".
            output = input.Replace("[Date]", sentdt.ToShortDateString());
            output = output.Replace("[Time]", sentdt.ToShortTimeString());
            output = output.Replace("[DateTime]", sentdt.ToString());
            output = output.Replace("[Year]", sentdt.Year.ToString());
            // Month and day are not zero-padded ("3", not "03"). DayOfWeek gives the English enum
            // name, e.g. "Tuesday", whatever the culture.
            output = output.Replace("[Month]", sentdt.Month.ToString());
            output = output.Replace("[Day]", sentdt.Day.ToString());
            output = output.Replace("[DayOfWeek]", sentdt.DayOfWeek.ToString());

            output = output.Replace("[Counter1]", _counters.Counter1.ToString());
            output = output.Replace("[Counter2]", _counters.Counter2.ToString());
            output = output.Replace("[Counter3]", _counters.Counter3.ToString());
            output = output.Replace("[Counter4]", _counters.Counter4.ToString());
            output = output.Replace("[Counter5]", _counters.Counter5.ToString());

            // A null _extractedtext removes the token, since string.Replace treats a null new
            // value as empty.
            output = output.Replace("[ExtractedText]", _extractedtext);

            if (olitem != null)
            {
                // Reply-to names take priority over the sender name when present, and are turned
                // into text with ToString.
                string fullname = olitem.ReplyRecipientNames == null ? olitem.SenderName : olitem.ReplyRecipientNames.ToString();
                if (fullname != null && fullname.Length > 0)
                {
                    string[] namearray = GetFirstLast(fullname);
                    output = output.Replace("[First]", namearray[0]);
                    // In the paths shown, GetFirstLast returns two entries, so [Last] is replaced
                    // whenever [First] is. Both stay unreplaced when the name is empty.
                    if (namearray.Length > 1)
                        output = output.Replace("[Last]", namearray[1]);
                }
                // A null fullname removes the [Fullname] token rather than failing, for the same
                // reason given for [ExtractedText] above.
                output = output.Replace("[Fullname]", fullname);
                output = output.Replace("[ReceivedDate]", olitem.DeliveryTime.ToString());
                output = output.Replace("[FromAddress]", olitem.From);
                output = output.Replace("[ToAddress]", olitem.To);
                output = output.Replace("[CcAddress]", olitem.Cc);
            }

            return output;
        }
        /// <summary>
        /// Splits a display name into first and last name. "Lee, Ann" is taken as last-comma-first
        /// and swapped to [" Ann", "Lee"]; the leading space is kept because only commas are split
        /// on. Otherwise the text is split on spaces and tabs: exactly two words give [first,
        /// last], and any other count repeats the first word, so "Ann Marie Lee" gives ["Ann",
        /// "Ann"] and "Cher" gives ["Cher", "Cher"].
        /// </summary>
        public string[] GetFirstLast(string text)
        {
            ArrayList nameArray = new ArrayList();
            char[] chArray = new char[] { ',' };
            char[] chArray2 = new char[] { ' ', '\t' };
            string[] array;

            if (text.Contains(","))
            {
                array = text.Split(chArray, StringSplitOptions.RemoveEmptyEntries);
                nameArray.Add(array[1]);
                nameArray.Add(array[0]);
            }
            else
            {
                array = text.Split(chArray2, StringSplitOptions.RemoveEmptyEntries);
                if (array.Length == 2)
                {
                    nameArray.Add(array[0]);
                    nameArray.Add(array[1]);
                }
                else

                {
                    nameArray.Add(array[0]);
                    nameArray.Add(array[0]);
                }
            }
            return nameArray.ToArray(typeof(string)) as string[];
        }
    }
}
