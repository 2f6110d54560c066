using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// What the Modify Counters action does to each of the five rule counters. Each action is the
    /// code the rule engine reads: 0 no change, 1 add one, 2 subtract one, 3 clear to zero. The
    /// caller sets the five actions before ShowDialog and copies them back only when Cancelled is
    /// false.
    /// </summary>
    public partial class DlgModifyCounters : OfficeForm
    {
        private bool _cancelled = true;
        private readonly int[] _actions = new int[5];

        public DlgModifyCounters()
        {
            InitializeComponent();
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public int Counter1Action
        {
            get { return _actions[0]; }
            set { _actions[0] = value; }
        }

        public int Counter2Action
        {
            get { return _actions[1]; }
            set { _actions[1] = value; }
        }

        public int Counter3Action
        {
            get { return _actions[2]; }
            set { _actions[2] = value; }
        }

        public int Counter4Action
        {
            get { return _actions[3]; }
            set { _actions[3] = value; }
        }

        public int Counter5Action
        {
            get { return _actions[4]; }
            set { _actions[4] = value; }
        }

        // The combos list the actions in code order, so an action is its combo's index.
        private ComboBox[] ActionCombos
        {
            get { return new ComboBox[] { cmbCounter1, cmbCounter2, cmbCounter3, cmbCounter4, cmbCounter5 }; }
        }

        private void DlgModifyCounters_Load(object sender, EventArgs e)
        {
            ComboBox[] combos = ActionCombos;
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].SelectedIndex = _actions[i] >= 0 && _actions[i] < combos[i].Items.Count ? _actions[i] : 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ComboBox[] combos = ActionCombos;
            for (int i = 0; i < combos.Length; i++)
            {
                _actions[i] = combos[i].SelectedIndex;
            }
            _cancelled = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Close();
        }
    }
}
