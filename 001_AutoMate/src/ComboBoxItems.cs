/*
 * Provides item types for ComboBox lists, along with static helpers that read the current
 * selection or select an item by value. Each item's ToString returns its text, which is what the
 * ComboBox displays. CBWrapper pairs text with an int val, plus an lval that can only be set
 * through its property; CBWrapperOpt pairs text with two string values and an int id. The helpers
 * cast each list entry to the wrapper type, so a list must hold only items of that type.
 */
using System;
using System.Windows.Forms;

namespace AutoMate
{
	/// <summary>
	///   Represents a generic simple combobox item
	/// </summary>
	/// 
	public class CBWrapper
	{
		#region Member Variables

		private string _txt;
		private int _val;
        private int _lval;

        #endregion

		#region Construction / Destruction

		public CBWrapper()
		{
		}

		public CBWrapper(string txt, int val)
		{
			_txt = txt;
			_val = val;
		}


		public override string ToString()
		{
			return _txt;
		}
        #endregion

		#region Accessors & Mutators
        public string txt
		{
			get {return _txt;}
			set {_txt = value;}
		}

		public int val
		{
			get {return _val;}
			set {_val = value;}
		}
        public int lval
        {
            get { return _lval; }
            set { _lval = value; }
        }
		#endregion


		/// <summary>
		/// Expects a selection: when SelectedItem is null, the cast yields null and reading
		/// item.val throws a NullReferenceException.
		/// </summary>
		public static int GetSelectedValue(ComboBox cb)
		{
			CBWrapper item = (CBWrapper)cb.SelectedItem;
			return item.val;
		}

        /// <summary>
        /// Returns lval widened to long; lval stays 0 unless it was assigned through its property.
        /// </summary>
        public static long GetSelectedValueL(ComboBox cb)
        {
            CBWrapper item = (CBWrapper)cb.SelectedItem;
            return item.lval;
        }
        /// <summary>
        /// Scans the items in order and selects the first one whose val matches, so with duplicate
        /// values the earliest wins. With no match, index 0 is selected; for example, values 5, 7,
        /// 9 and val 8 select the item holding 5. On an empty list, setting index 0 throws.
        /// </summary>
        public static void SelectDropdownItem(ComboBox cb, int val)
		{
            int idx = 0;
			bool idxLocated = false;
			foreach(CBWrapper cbw in cb.Items)
			{
				if (cbw.val.Equals(val))
				{
					cb.SelectedIndex = idx;
					idxLocated = true;
					break;
				}

				idx++;
			}

			// if idx failed, set to first item
			if (idxLocated == false)
				cb.SelectedIndex = 0;			
		}
	}

	/// <summary>
	///   Represents a generic simple combobox item
	/// </summary>
	/// 
	public class CBWrapperOpt
	{
		#region Member Variables

		private string _txt;
		private string _val1;
		private string _val2;
		private int _id;
		#endregion

		#region Construction / Destruction

		public CBWrapperOpt()
		{
		}

		public CBWrapperOpt(string txt, string val, int id)
		{
			_txt = txt;
			_val1 = val;
			// The two-value constructor sets val2 to an empty string rather than null, so
			// GetSelectedValue2Opt returns "" for such items.
			_val2 = String.Empty;
			_id = id;
		}

		public CBWrapperOpt(string txt, string val1, string val2, int id)
		{
			_txt = txt;
			_val1 = val1;
			_val2 = val2;
			_id = id;
		}
		public override string ToString()
		{
			return _txt;
		}
		#endregion

		#region Accessors & Mutators
		public string txt
		{
			get {return _txt;}
			set {_txt = value;}
		}

		public string val1
		{
			get {return _val1;}
			set {_val1 = value;}
		}
		public string val2
		{
			get {return _val2;}
			set {_val2 = value;}
		}
		public int id
		{
			get {return _id;}
			set {_id = value;}
		}
		#endregion

		/// <summary>
		/// When nothing is selected, this and the other Opt getters return "" (or 0 for the id)
		/// instead of throwing.
		/// </summary>
		public static string GetSelectedValueOpt(ComboBox cb)
		{
            if (cb.SelectedItem == null) return "";
			CBWrapperOpt item = (CBWrapperOpt)cb.SelectedItem;
			return item.val1;
		}

		public static string GetSelectedValue2Opt(ComboBox cb)
		{
            if (cb.SelectedItem == null) return "";
			CBWrapperOpt item = (CBWrapperOpt)cb.SelectedItem;
			return item.val2;
		}

		/// <summary>
		/// Looks up by val1 rather than by the selection: it returns val2 of the first item whose
		/// val1 equals the argument (ordinal, case-sensitive string comparison), or an empty string
		/// when none match.
		/// </summary>
		public static string GetSelectedValue2ByVal1(ComboBox cb, string val1)
		{
			string val2 = string.Empty;
			foreach (CBWrapperOpt item in cb.Items)
			{
				if (item.val1 == val1)
				{
					val2 = item.val2;
					break;
				}
			}
			return val2;

		}

		public static int GetSelectedIDOpt(ComboBox cb)
		{
            if (cb.SelectedItem == null) return 0;
			CBWrapperOpt item = (CBWrapperOpt)cb.SelectedItem;
			return item.id;
		}

		/// <summary>
		/// Selects the first item with a matching id; unlike SelectDropdownItem, a missing id
		/// leaves the current selection unchanged.
		/// </summary>
		public static void SelectDropdownItemOpt(ComboBox cb, int id)
		{
			int idx = 0;
			foreach(CBWrapperOpt cbw in cb.Items)
			{
				if (cbw.id.Equals(id))
				{
					cb.SelectedIndex = idx;
					break;
				}

				idx++;
			}
		}
	}

}
