using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace AutoMate
{
    /// <summary>
    /// Picks categories from Outlook's category list. The string given to the constructor holds
    /// the current choice, separated by semicolons or commas; its names are ticked and listed even
    /// when Outlook does not know them. A name typed into the box is added ticked. After OK,
    /// Categories holds the ticked names joined by "; "; Cancelled is false only then.
    /// </summary>
    public partial class DlgCategories : OfficeForm
    {
        private static readonly char[] Separators = new char[] { ';', ',' };

        private AddinModule _addin;
        private bool _cancelled = true;
        private string _categories;

        public DlgCategories(string categories)
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _categories = categories ?? string.Empty;
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public string Categories
        {
            get { return _categories; }
        }

        private void DlgCategories_Load(object sender, EventArgs e)
        {
            // Outlook's own list comes first, in its order.
            NameSpace ns = null;
            try
            {
                ns = _addin.OutlookApp.GetNamespace("MAPI");
                foreach (Category category in ns.Categories)
                {
                    addCategory(category.Name, false);
                }
            }
            catch (Exception ex)
            {
                // Without Outlook's list the dialog still offers the names it was given.
                _addin.Logger.Error(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            finally
            {
                if (ns != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ns);
            }

            foreach (string name in _categories.Split(Separators, StringSplitOptions.RemoveEmptyEntries))
            {
                addCategory(name, true);
            }
        }

        /// <summary>
        /// Adds a name once (compared without regard to case); ticking an already listed name only
        /// ticks it.
        /// </summary>
        private void addCategory(string name, bool check)
        {
            name = name.Trim();
            if (name.Length == 0)
                return;

            for (int i = 0; i < lstCategories.Items.Count; i++)
            {
                if (string.Equals((string)lstCategories.Items[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    if (check)
                        lstCategories.SetItemChecked(i, true);
                    return;
                }
            }

            int index = lstCategories.Items.Add(name);
            lstCategories.SetItemChecked(index, check);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            foreach (string name in txtNewCategory.Text.Split(Separators, StringSplitOptions.RemoveEmptyEntries))
            {
                addCategory(name, true);
            }
            txtNewCategory.Text = string.Empty;
        }

        private void txtNewCategory_TextChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = txtNewCategory.Text.Trim().Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> chosen = new List<string>();
            foreach (object item in lstCategories.CheckedItems)
            {
                chosen.Add((string)item);
            }

            _categories = string.Join("; ", chosen);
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
