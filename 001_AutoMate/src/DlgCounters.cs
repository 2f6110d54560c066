/*
 * Loads the Counters row with id 1 into five numeric inputs when the dialog opens, and writes them
 * back on OK, creating that row if it is absent. Load and OK each open their own short-lived
 * Entities context, so nothing is held between them. Values are kept within each input's Minimum
 * and Maximum both when shown and when saved. Reset only changes the inputs, so nothing is stored
 * until OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows and sets the five system counters that rules test and change (the Counters row).
    /// OK saves the values; Reset sets them all to zero.
    /// </summary>
    public partial class DlgCounters : OfficeForm
    {
        private AddinModule _addin;

        public DlgCounters()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
        }

        /// <summary>
        /// Builds a new array on each call, in counter order 1 to 5, so inputs[i] matches values[i]
        /// in the load loop.
        /// </summary>
        private NumericUpDown[] CounterInputs
        {
            get { return new NumericUpDown[] { numCounter1, numCounter2, numCounter3, numCounter4, numCounter5 }; }
        }

        private void DlgCounters_Load(object sender, EventArgs e)
        {
            using (Entities context = Entities.Create(_addin.CS))
            {
                Counter counter = context.Counters.SingleOrDefault(c => c.CountersID == 1);
                // Without a row the inputs keep their designer values; OK then creates the row.
                if (counter == null)
                    return;

                int[] values = { counter.Counter1, counter.Counter2, counter.Counter3, counter.Counter4, counter.Counter5 };
                NumericUpDown[] inputs = CounterInputs;
                for (int i = 0; i < inputs.Length; i++)
                {
                    // Clamping keeps the assignment within the input's range, which NumericUpDown
                    // requires; for example a stored 150 with a Maximum of 100 shows as 100.
                    inputs[i].Value = Math.Max(inputs[i].Minimum, Math.Min(inputs[i].Maximum, values[i]));
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            foreach (NumericUpDown input in CounterInputs)
            {
                input.Value = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (Entities context = Entities.Create(_addin.CS))
            {
                Counter counter = context.Counters.SingleOrDefault(c => c.CountersID == 1);
                if (counter == null)
                {
                    counter = new Counter();
                    counter.CountersID = 1;
                    context.Counters.Add(counter);
                }

                counter.Counter1 = counterValue(numCounter1);
                counter.Counter2 = counterValue(numCounter2);
                counter.Counter3 = counterValue(numCounter3);
                counter.Counter4 = counterValue(numCounter4);
                counter.Counter5 = counterValue(numCounter5);
                context.SaveChanges();
            }

            Close();
        }

        /// <summary>
        /// The value typed into an input, within its limits. Mono's NumericUpDown keeps typed text
        /// out of Value until the box validates it, so the text is read.
        /// </summary>
        private static int counterValue(NumericUpDown input)
        {
            decimal value;
            // Text that does not parse falls back to Value. Text "12.7" becomes 12 because the
            // cast truncates; clamping happens before the cast.
            if (!decimal.TryParse(input.Text, out value))
                value = input.Value;
            return (int)Math.Max(input.Minimum, Math.Min(input.Maximum, value));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
