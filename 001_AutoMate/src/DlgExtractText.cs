/*
 * Lets the user edit one stored text-extraction template and try it on a real Outlook message. The
 * id constructor loads the template row through an Entity Framework context built from the
 * add-in's connection string, and Load either closes the form when no row was found or binds the
 * check boxes, text boxes and occurrence counter straight to that entity. The two radio groups are
 * not bound: they are set from the stored integer codes and copied back by hand in OK and Apply
 * before the context is saved. Test builds a TextExtractor from the current control values and
 * runs it on a message the user picked, showing the result in the preview box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.Entity;
using AddinExpress.MSO;

namespace AutoMate
{
    public partial class DlgExtractText : OfficeForm
    {
        #region Private Members
        AddinModule _addin;
        Microsoft.Office.Interop.Outlook._Application _olApp;
        /// <summary>
        /// Owns _extract; edits pushed into _extract by the bindings reach the database only
        /// through SaveChanges on this same context.
        /// </summary>
        DataModel.Entities _context;
        
        DataModel.TextExtract _extract;
        /// <summary>
        /// Both stay null until a message is picked in btnSelectMessage_Click; the View and Test
        /// buttons start disabled, so their handlers rely on _olitem being set.
        /// </summary>
        IDItem _selectedmsgid;
        OutlookItem _olitem;
        #endregion

        #region Constructors
        /// <summary>
        /// CTOR
        /// </summary>
        public DlgExtractText()
        {
            // Used alone, this leaves _extract null, so Load closes the form straight away.
            InitializeComponent();
        }
        /// <summary>
        /// CTOR
        /// Overloaded to populate values
        /// </summary>
        public DlgExtractText(int id) : this()
        {
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _context = DataModel.Entities.Create(_addin.CS);
            // FirstOrDefault yields null when no row has this id, which the check below handles.
            _extract = _context.TextExtracts.FirstOrDefault(t => t.TextExtractID == id);
            if (_extract == null)
            {
                MessageBoxEx.Show("Cannot load extract template", "Auto-Mate: Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A form cannot close itself from its constructor, so the null _extract is left
                // for the Load handler to act on.
                return;
            }
        }
        #endregion

        #region Form Events

        private void DlgExtractText_Load(object sender, EventArgs e)
        {
            if (_extract == null)
            {
                this.Close();
                return;
            }
            BindFields();
        }
        /// <summary>
        /// Bind form fields to database object
        /// </summary>
        private void BindFields()
        {
            // A control whose CausesValidation is false does not make the control losing focus
            // raise its Validating event when it is clicked.
            rbBody.CausesValidation = false;
            rbSubject.CausesValidation = false;
            // These bindings use the default update mode, which writes a control's value into the
            // entity property when the control validates.
            chkIgnoreCase.DataBindings.Add("Checked", _extract, "IgnoreCase");
            chkToLower.DataBindings.Add("Checked", _extract, "ToLower");
            chkToUpper.DataBindings.Add("Checked", _extract, "ToUpper");
            chkTrimStart.DataBindings.Add("Checked", _extract, "TrimLeading");
            chkTrimEnd.DataBindings.Add("Checked", _extract, "TrimTrailing");

            txtName.DataBindings.Add("Text", _extract, "ExtractName");
            txtSearch.DataBindings.Add("Text", _extract, "SearchText");
            txtEndChars.DataBindings.Add("Text", _extract, "EndText");
            updOccurrence.DataBindings.Add("Value", _extract, "Occurrence");
            // The radio groups have no bindings; a stored code matching no case leaves whichever
            // button was already checked (Subject and Whitespace on first load).
            SelectTargetField();
            SelectExtractTo();
        }

        /// <summary>
        /// Clear form field bindings
        /// </summary>
        private void clearDataBindings()
        {
            // Apply calls this before BindFields again, because adding a second binding for the
            // same control property makes DataBindings.Add throw.
            chkIgnoreCase.DataBindings.Clear();
            chkToLower.DataBindings.Clear();
            chkToUpper.DataBindings.Clear();
            chkTrimStart.DataBindings.Clear();
            chkTrimEnd.DataBindings.Clear();
            txtName.DataBindings.Clear();
            txtSearch.DataBindings.Clear();
            txtEndChars.DataBindings.Clear();
            updOccurrence.DataBindings.Clear();
        }

        /// <summary>
        /// Returns the value of the checked Target Field
        /// </summary>
        /// <returns></returns>
        private int GetTargetField()
        {
            // When no button is checked, the subject code is returned as the fallback.
            if (rbSubject.Checked) return (int)DataModel.TextExtract.eTargetField.teTargetSubject;
            if (rbBody.Checked) return (int)DataModel.TextExtract.eTargetField.teTargetBody;
            if (rbHeader.Checked) return (int)DataModel.TextExtract.eTargetField.teTargetHeader;
            return (int)DataModel.TextExtract.eTargetField.teTargetSubject;
        }
        /// <summary>
        /// Checks the appropriate Target Field radio button by the value stored in the database
        /// </summary>
        private void SelectTargetField()
        {
            switch (_extract.TargetField)
            {
                case (int)DataModel.TextExtract.eTargetField.teTargetSubject: rbSubject.Checked = true;
                    break;
                case (int)DataModel.TextExtract.eTargetField.teTargetBody: rbBody.Checked = true;
                    break;
                case (int)DataModel.TextExtract.eTargetField.teTargetHeader: rbHeader.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Returns the value of the checked Extract To radio button
        /// </summary>
        /// <returns></returns>
        private int GetExtractTo()
        {
            // When no button is checked, the whitespace code is returned as the fallback.
            if (rbToWhite.Checked) return (int)DataModel.TextExtract.eExtractEnd.teExtractEndWhiteSpace;
            if (rbToEOL.Checked) return (int)DataModel.TextExtract.eExtractEnd.teEextractEndEOL;
            if (rbToChars.Checked) return (int)DataModel.TextExtract.eExtractEnd.teExtractEndSpecifiedChars;
            return (int)DataModel.TextExtract.eExtractEnd.teExtractEndWhiteSpace;
        }
        /// <summary>
        /// Checks the appropriate Extract To radio button by the value stored in the database
        /// </summary>
        private void SelectExtractTo(){
            switch(_extract.ExtractEnd){
                case (int)DataModel.TextExtract.eExtractEnd.teExtractEndWhiteSpace:rbToWhite.Checked = true;
                    break;
                case (int)DataModel.TextExtract.eExtractEnd.teEextractEndEOL:rbToEOL.Checked = true;
                    break;
                case (int)DataModel.TextExtract.eExtractEnd.teExtractEndSpecifiedChars:rbToChars.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Perform clean-up operations before form is closed
        /// </summary>
        private void DlgExtractText_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_olitem != null) { _olitem.Dispose(); }
            // Unsaved edits already pushed into _extract are dropped with the context, which is
            // how Cancel discards changes.
            _context.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The radio choices have to be copied in here because they are not bound; SaveChanges
            // then also writes the bound values.
            _extract.TargetField = GetTargetField();
            _extract.ExtractEnd = GetExtractTo();
            _context.SaveChanges();
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            _extract.TargetField = GetTargetField();
            _extract.ExtractEnd = GetExtractTo();
            _context.SaveChanges();
            // Clearing and rebinding reloads the controls from the entity as it was just saved,
            // while the dialog stays open.
            clearDataBindings();
            BindFields();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Open dialog to select a message
        /// </summary>
        private void btnSelectMessage_Click(object sender, EventArgs e)
        {
            DlgSelectMessage dlg = new DlgSelectMessage();
            dlg.ShowDialog(this);
            if (dlg.DialogResult == DialogResult.OK)
            {
                _selectedmsgid = dlg.SelectedMessage;
                btnViewSelected.Enabled = true;
                btnTest.Enabled = true;
                // The message is found in the MAPI namespace by its entry id and store id, and the
                // namespace COM object is released once the subject has been read.
                Microsoft.Office.Interop.Outlook.NameSpace NS = _olApp.GetNamespace("MAPI");
                object o = NS.GetItemFromID(_selectedmsgid.EntryID, _selectedmsgid.StoreID);
                _olitem = new OutlookItem(o);
                lblMessageSubject.Text = _olitem.Subject;
                if (NS != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(NS); }
            }
        }
        /// <summary>
        /// Display Selected Message
        /// </summary>
        private void btnViewSelected_Click(object sender, EventArgs e)
        {
            _olitem.Display(false);
        }
        /// <summary>
        /// Test the extraction process
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Every setting is read from the controls rather than from _extract, so edits that
            // have not been saved can be tested; the template id is the only value taken from the
            // entity.
            TextExtractor te = new TextExtractor(_extract.TextExtractID);
            te.ExtractMode = TextExtractor.TextExtractMode.teModeDebug;
            te.TargetField = GetTargetField();
            te.SearchText = txtSearch.Text;
            te.IgnoreCase = (chkIgnoreCase.Checked);
            te.Occurrence = (int)updOccurrence.Value;
            te.ExtractEnd = GetExtractTo();
            te.EndText = txtEndChars.Text;
            te.TrimLeading = (chkTrimStart.Checked);
            te.TrimTrailing = (chkTrimEnd.Checked);
            te.ToUpper = (chkToUpper.Checked);
            te.ToLower = (chkToLower.Checked);
            // The text to search is chosen by the target field; any code other than subject or
            // body reads the message header.
            if (te.TargetField == (int)DataModel.TextExtract.eTargetField.teTargetSubject)
            {
                te.SourceText = _olitem.Subject;
            }
            else if (te.TargetField == (int)DataModel.TextExtract.eTargetField.teTargetBody)
            {
                te.SourceText = _olitem.Body;
            }
            else
            {
                te.SourceText = _olitem.MessageHeader;
            }
            string s = te.Execute();
            this.txtPreview.Text = s;
            
        }
        #endregion
    }
}
