/*
 * Finds one address string and replaces it inside stored rule conditions and actions, through an
 * Entity Framework context that the form creates in its constructor and keeps until it is
 * disposed. A Replace click runs doReplace. It loads the matching Condition rows, rewrites each
 * ticked field and saves, then does the same for the Action rows, and finally writes the total to
 * the status label. The two "..." buttons fill the find and replace boxes from a contact chooser.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.Entity;

using DataModel;

namespace AutoMate
{
    public partial class DlgReplaceAddresses : OfficeForm
    {
        AddinModule _addin = null;
        Entities _context = null;

        public DlgReplaceAddresses()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            // Every Replace click shares this one context, so edits saved by one click are already
            // in place for the next.
            _context = Entities.Create(_addin.CS);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            this.doReplace();
            // This is set only after the first replacement, so the first click leaves the dialog
            // open and a later click replaces again and also ends the dialog with OK.
            this.btnReplace.DialogResult = DialogResult.OK;
        }

        private void doReplace()
        {
            // string.Replace throws on an empty search value, so an empty find box returns here
            // and the status label keeps its previous text.
            if (string.IsNullOrEmpty(this.txtFind.Text)) { return; }

            // conditions
            var conditions = _context.Conditions.Where(c =>
                    c.FromAddress.Contains(this.txtFind.Text)
                        || c.ToAddress.Contains(this.txtFind.Text)
                        || c.CcAddress.Contains(this.txtFind.Text)
                        || c.BccAddress.Contains(this.txtFind.Text)
                        || c.ExceptIfFrom.Contains(this.txtFind.Text)
                        || c.ExceptIfTo.Contains(this.txtFind.Text)
                        || c.ExceptIfCc.Contains(this.txtFind.Text)
                        );
            int replacements = 0;

            // The query matches a row when any of the seven fields contains the text, whatever the
            // check boxes say. The checks below then rewrite only the ticked fields, so a match in
            // an unticked field is loaded but left unchanged.
            if(conditions != null && conditions.Count() > 0)
            {
                foreach(Condition cond in conditions)
                {
                    // Each field is tested again in memory, with a null check, because a row
                    // arrives here when just one of its fields matched. string.Replace swaps every
                    // occurrence in the field and compares case-sensitively.
                    if(this.chkFrom.Checked && cond.FromAddress != null && cond.FromAddress.Contains(this.txtFind.Text))
                    {
                        cond.FromAddress = cond.FromAddress.Replace(this.txtFind.Text, this.txtReplace.Text);
                        // The counter counts changed fields, not occurrences. A ToAddress of
                        // "a@x;a@x" searched for "a@x" has both replaced but adds 1.
                        replacements++;
                    }
                    if(this.chkTo.Checked && cond.ToAddress != null && cond.ToAddress.Contains(this.txtFind.Text))
                    {
                        cond.ToAddress = cond.ToAddress.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkCc.Checked && cond.CcAddress != null && cond.CcAddress.Contains(this.txtFind.Text))
                    {
                        cond.CcAddress = cond.CcAddress.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkBcc.Checked && cond.BccAddress != null && cond.BccAddress.Contains(this.txtFind.Text))
                    {
                        cond.BccAddress = cond.BccAddress.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkExFrom.Checked && cond.ExceptIfFrom != null && cond.ExceptIfFrom.Contains(this.txtFind.Text))
                    {
                        cond.ExceptIfFrom = cond.ExceptIfFrom.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkExTo.Checked && cond.ExceptIfTo != null && cond.ExceptIfTo.Contains(this.txtFind.Text))
                    {
                        cond.ExceptIfTo = cond.ExceptIfTo.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkExCc.Checked && cond.ExceptIfCc != null && cond.ExceptIfCc.Contains(this.txtFind.Text))
                    {
                        cond.ExceptIfCc = cond.ExceptIfCc.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                }

                // Runs only when some condition matched and writes all changed conditions at once,
                // before the actions are searched.
                _context.SaveChanges();
            }

            // actions
            var actions = _context.Actions.Where(a => 
                    a.SendMessageTo.Contains(this.txtFind.Text)
                        || a.ForwardAddress.Contains(this.txtFind.Text)
                        );
            if(actions != null && actions.Count() > 0)
            {
                foreach (DataModel.Action act in actions)
                {
                    if(this.chkForward.Checked && act.ForwardAddress != null && act.ForwardAddress.Contains(this.txtFind.Text))
                    {
                        act.ForwardAddress = act.ForwardAddress.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                    if(this.chkSendTo.Checked && act.SendMessageTo != null && act.SendMessageTo.Contains(this.txtFind.Text))
                    {
                        act.SendMessageTo = act.SendMessageTo.Replace(this.txtFind.Text, this.txtReplace.Text);
                        replacements++;
                    }
                }

                _context.SaveChanges();
            }

            // For example, changing From and Cc in one condition and Forward in one action shows
            // "3 replacements made".
            this.lblStatus.Text = replacements.ToString() + " replacements made";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFindAddress_Click(object sender, EventArgs e)
        {
            ContactChooser ch = new ContactChooser();
            this.txtFind.Text = ch.ShowContactDialog(this.txtFind.Text);
        }

        private void btnReplaceAddress_Click(object sender, EventArgs e)
        {
            ContactChooser ch = new ContactChooser();
            this.txtReplace.Text = ch.ShowContactDialog(this.txtReplace.Text);
        }
    }
}
