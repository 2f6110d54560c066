/*
 * Exercises three pieces of core logic against real data: GenericRestriction groups filtering a
 * store built on disk, SpamFilter training saved and then reloaded by a new filter, and
 * TextExtractor's choice of occurrence, end and clean-up. NewAddin gives the database tests fresh
 * copies of the template databases in a temporary folder, which the add-in's InstallDir and CS
 * point at. Each database test calls it before creating the objects that use the data.
 */
using System;
using System.IO;
using System.Linq;
using AutoMate;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
using Xunit;

namespace AutoMate.Tests
{
    public class CoreLogicTests
    {
        [Fact]
        public void GenericRestrictionMatchesAllOrAnyOfTheConditionsAddedToIt()
        {
            // A store on disk with three messages in the Inbox, filtered as RuleEngine filters a
            // rule's source folder: a top-level AND holding the condition group.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var app = new Application(dir);
            foreach (string subject in new[] { "Invoice 42 overdue", "Invoice 43", "Lunch on Friday" })
            {
                // Each subject goes through the same file name, which is written, delivered and
                // deleted in turn, so the store ends with three messages.
                string eml = Path.Combine(dir, "new.eml");
                File.WriteAllText(eml, "From: billing@example.com\r\nTo: me@example.com\r\nSubject: " + subject + "\r\n\r\nText\r\n");
                app.Deliver(eml);
                File.Delete(eml);
            }
            MAPIFolder inbox = app.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

            // All-mode needs every word, and only the overdue invoice has both; any-mode on
            // overdue or invoice matches the two invoices, and invoice or lunch matches all three.
            Assert.Equal(1, Matches(inbox, true, "invoice", "overdue"));
            Assert.Equal(2, Matches(inbox, false, "overdue", "invoice"));
            Assert.Equal(3, Matches(inbox, false, "invoice", "lunch"));
        }

        static int Matches(MAPIFolder folder, bool all, params string[] words)
        {
            MAPITable table = RedemptionLoader.new_MAPITable();
            table.Item = folder.Items;
            // The outer RES_AND holds a single AND or OR group, and every word becomes one content
            // condition inside that group.
            var top = (RestrictionAnd)table.Filter.SetKind(RestrictionKind.RES_AND);
            GenericRestriction group = all
                ? new GenericRestriction((RestrictionAnd)top.Add(RestrictionKind.RES_AND))
                : new GenericRestriction((RestrictionOr)top.Add(RestrictionKind.RES_OR));
            foreach (string word in words)
            {
                var content = (RestrictionContent)group.Add(RestrictionKind.RES_CONTENT);
                // Case-insensitive substring matching, so invoice finds Invoice 42 overdue.
                content.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;
                content.ulPropTag = 0x0037001E; // PR_SUBJECT
                content.lpProp = word;
            }
            table.Filter.Restrict();
            // RowCount is read after Restrict, so it counts only the rows the filter kept.
            return table.RowCount;
        }

        /// <summary>
        /// An add-in whose data folder holds fresh copies of the databases InitializeDatabase makes.
        /// </summary>
        static AddinModule NewAddin()
        {
            string addindir = Path.GetDirectoryName(new Uri(typeof(Entities).Assembly.CodeBase).LocalPath);
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The template is copied without its leading underscore, under the name CS points at.
            File.Copy(Path.Combine(addindir, "_auto-mate.vdb6"), Path.Combine(dir, "auto-mate.vdb6"));
            File.Copy(Path.Combine(addindir, "JunkMail.db"), Path.Combine(dir, "JunkMail.db"));
            var addin = new AddinModule();
            addin.InstallDir = dir;
            addin.CS = "data source=" + Path.Combine(dir, "auto-mate.vdb6");
            return addin;
        }

        [Fact]
        public void TrainedJunkScoresHighAndTrainedGoodMailLow()
        {
            // Only the data folder matters here; the returned add-in is not kept.
            NewAddin();
            var trainer = new SpamFilter();
            trainer.FromDB();
            // Six rounds of the same two texts, the junk text under CATEGORY_SPAM and the other
            // under 1.
            for (int i = 0; i < 6; i++)
            {
                trainer.Train("Cheap pills, cheap watches. Winner lottery prize, claim your money now. ", SpamFilter.Category.CATEGORY_SPAM);
                trainer.Train("Meeting agenda for Monday. Please review the project budget report. ", 1);
            }

            // A filter loaded afterwards, as RuleEngine.refreshSpamEngine loads it.
            var filter = new SpamFilter();
            filter.FromDB();
            Assert.True(filter.Test("Claim your lottery prize money, cheap watches. ") > 0.9);
            Assert.True(filter.Test("Please review the budget report before the meeting. ") < 0.1);
            // A text sharing no word with the training scores exactly 0.
            Assert.Equal(0, filter.Test("Nothing known here. "));
        }

        [Fact]
        public void ExtractorTakesTheTextAfterTheChosenOccurrenceOfTheSearchText()
        {
            AddinModule addin = NewAddin();
            using (Entities context = Entities.Create(addin.CS))
            {
                TextExtract t = context.TextExtracts.Single(x => x.TextExtractID == 1);
                t.TargetField = (int)TextExtract.eTargetField.teTargetBody;
                t.SearchText = "order number:";
                t.IgnoreCase = true;
                t.Occurrence = 2;
                t.ExtractEnd = (int)TextExtract.eExtractEnd.teExtractEndWhiteSpace;
                context.SaveChanges();
            }

            // The extractor loads row 1 as saved above; later changes set its properties directly
            // and are never saved.
            var extractor = new TextExtractor(1);
            extractor.SourceText = "Order Number: 111 first\r\nOrder number:  A-2024-77 shipped\r\nthanks";
            // Ignoring case, the second match is on the second line, and the whitespace end gives
            // the value without the two spaces after the colon.
            Assert.Equal("A-2024-77", extractor.Execute());

            extractor.ExtractEnd = (int)TextExtract.eExtractEnd.teEextractEndEOL;
            // Ending at the line break keeps the text exactly as it follows the search text, with
            // its two leading spaces.
            Assert.Equal("  A-2024-77 shipped", extractor.Execute());

            extractor.ExtractEnd = (int)TextExtract.eExtractEnd.teExtractEndSpecifiedChars;
            extractor.EndText = "SHIPPED";
            extractor.TrimLeading = true;
            extractor.TrimTrailing = true;
            extractor.ToLower = true;
            // The end text SHIPPED matches shipped here, and trimming plus lower-casing leave
            // a-2024-77.
            Assert.Equal("a-2024-77", extractor.Execute());

            extractor.Occurrence = 3;
            // The source has only two occurrences, so asking for the third gives an empty string.
            Assert.Equal("", extractor.Execute());
        }
    }
}
