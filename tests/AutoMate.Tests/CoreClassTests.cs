/*
 * Tests two helper classes on their own: a Crypto round trip under a password, and the row order
 * ListViewColumnSorter gives for a value column and for a text column.
 */
using System.Windows.Forms;
using AutoMate;
using Xunit;

namespace AutoMate.Tests
{
    public class CoreClassTests
    {
        [Fact]
        public void CryptoReadsBackWhatItWroteOnlyWithTheSamePassword()
        {
            // As LicenseCheck stores a trial start date.
            var enc = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            enc.Password = "Deep8487";
            string stored = enc.Encrypt("12/31/2024 11:59:00 PM");

            Assert.NotEqual("12/31/2024 11:59:00 PM", stored);
            Assert.Equal("12/31/2024 11:59:00 PM", enc.Decrypt(stored));

            // A Crypto with another password either throws CryptographicException, which leaves
            // read null, or returns other text; both count as not reading the stored value back.
            var other = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            other.Password = "another";
            string read;
            try { read = other.Decrypt(stored); }
            catch (System.Security.Cryptography.CryptographicException) { read = null; }
            Assert.NotEqual("12/31/2024 11:59:00 PM", read);
        }

        [Fact]
        public void ColumnSorterComparesNumericColumnsByValue()
        {
            var list = new ListView();
            list.Columns.Add("Rule Name");
            // The column is tagged Numeric, and the expected order 9 before 10 is numeric, since
            // as text 10 sorts before 9; N/A comes first of all.
            list.Columns.Add("Run Order").Tag = "Numeric";
            foreach (string[] row in new[] { new[] { "b", "10" }, new[] { "a", "9" }, new[] { "c", "N/A" } })
                list.Items.Add(new ListViewItem(row));

            var sorter = new ListViewColumnSorter { SortColumn = 1, Order = SortOrder.Ascending };
            var items = new ListViewItem[3];
            list.Items.CopyTo(items, 0);
            // The sorter is called directly through Array.Sort rather than attached to the
            // ListView.
            System.Array.Sort(items, (x, y) => sorter.Compare(x, y));
            Assert.Equal(new[] { "N/A", "9", "10" }, System.Array.ConvertAll(items, i => i.SubItems[1].Text));

            sorter.SortColumn = 0;
            sorter.Order = SortOrder.Descending;
            System.Array.Sort(items, (x, y) => sorter.Compare(x, y));
            Assert.Equal(new[] { "c", "b", "a" }, System.Array.ConvertAll(items, i => i.Text));
        }
    }
}
