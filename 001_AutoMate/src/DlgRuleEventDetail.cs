/*
 * Shows the details of one rule event in a two-column list, with read-only boxes for the actions
 * taken and any errors. The event is fetched from the shared Entities context by its statistic ID.
 * The constructor does the first lookup and fill. The previous and next buttons ask the owning
 * frmRuleEvents window for a neighbouring ID, look that event up in the same context, and call
 * loadData to rebuild the display. The constructor's fill must run after InitializeComponent,
 * which the chained parameterless constructor guarantees.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    public class DlgRuleEventDetail : OfficeForm
    {
        // BEGIN CLASS MEMBERS
        private RuleEvent _ruleevent;
        /// <summary>
        /// The ID of the current event; each click overwrites it with whatever the parent window
        /// returns, whether or not a row is found.
        /// </summary>
        private int _statid;
        /// <summary>
        /// The owning list window; it decides which ID counts as the next or previous record.
        /// </summary>
        private frmRuleEvents _basewin;
        private Entities _context;

        // BEGIN WINDOWS FORM DESIGNER / RESOURCE MANAGER VARIABLES
        private System.ComponentModel.IContainer components;
        private TextBox txtActions;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.Label labelX3;
        private TextBox txtErrors;
        private ListView lstDetails;
        private ColumnHeader colProp;
        private ColumnHeader colValue;
        private System.Windows.Forms.Label labelX1;
        private Button btnPrevRec;
        private Button btnNextRec;
        // END WINDOWS FORM DESIGNER VARIABLES

        public DlgRuleEventDetail()
        {
            // THIS IS REQUIRED FOR WINDOWS FORM DESIGNER!
            InitializeComponent();
        }

        /// <summary>
        /// Chained to the parameterless constructor so the designer controls exist before they are
        /// filled.
        /// </summary>
        public DlgRuleEventDetail(Entities context,int statid, frmRuleEvents basewin) : this()
        {
            // STORE THE INPUT VALUES INTO LOCAL VARIABLES
            _statid = statid;
            _basewin = basewin;
            _context = context;
            // SingleOrDefault yields null when no event has this StatisticID and throws if several
            // do.
            _ruleevent = _context.RuleEvents.SingleOrDefault(s => s.StatisticID == statid);
            
            // FILL THE LEFT LIST VIEW WITH STATISTIC DETAILS
            ListViewItem mitem = null;

            mitem = new ListViewItem(new string[] { "Date", _ruleevent.EventDate.ToString() });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Rule Name", _ruleevent.RuleName });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "From", _ruleevent.From });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "To", _ruleevent.To });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Subject", _ruleevent.MessageSubject });
            lstDetails.Items.Add(mitem);
            
            mitem = new ListViewItem(new string[] { "Recieved Date", _ruleevent.ReceivedDate.ToString() });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Source Folder", _ruleevent.SourceFolderPath });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Move to Folder", _ruleevent.MoveToFolderPath });
            lstDetails.Items.Add(mitem);

            // The event holds only a store ID; StoreUtil turns it into the path text shown in the
            // last row.
            string store = StoreUtil.GetStorePath(_ruleevent.StoreID);
            mitem = new ListViewItem(new string[] { "Move To Store", store });
            lstDetails.Items.Add(mitem);

            txtActions.Text = _ruleevent.ActionsTaken;
            txtErrors.Text = _ruleevent.ErrorMessage;
        }
        /// <summary>
        /// Asks the parent for the next ID, queries the context again, and refreshes only when a
        /// row matches; otherwise the controls keep showing the earlier event. The wait cursor
        /// stays up during the lookup.
        /// </summary>
        private void btnNextRec_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            _statid = _basewin.NextRecord();
            _ruleevent = _context.RuleEvents.SingleOrDefault(s => s.StatisticID == _statid);
            if (_ruleevent != null)
            {
                loadData();
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Mirror of the next handler, using the parent's PreviousRecord instead.
        /// </summary>
        private void btnPrevRec_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            _statid = _basewin.PreviousRecord();
            _ruleevent = _context.RuleEvents.SingleOrDefault(s => s.StatisticID == _statid);
            if (_ruleevent != null)
            {
                loadData();
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Rebuilds the whole display from _ruleevent, which must be non-null; both click handlers
        /// check that before calling.
        /// </summary>
        private void loadData()
        {
            // BeginUpdate holds off repainting while the list is cleared and refilled, so the nine
            // rows appear at once; EndUpdate below resumes drawing.
            lstDetails.BeginUpdate();
            // Clearing first keeps the previous event's rows from piling up under the new ones.
            lstDetails.Items.Clear();
            // FILL THE LEFT LIST VIEW WITH STATISTIC DETAILS
            ListViewItem mitem = null;

            mitem = new ListViewItem(new string[] { "Date", _ruleevent.EventDate.ToString() });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Rule Name", _ruleevent.RuleName });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "From", _ruleevent.From });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "To", _ruleevent.To });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Subject", _ruleevent.MessageSubject});
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Recieved Date", _ruleevent.ReceivedDate.ToString() });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Source Folder", _ruleevent.SourceFolderPath });
            lstDetails.Items.Add(mitem);

            mitem = new ListViewItem(new string[] { "Move to Folder", _ruleevent.MoveToFolderPath });
            lstDetails.Items.Add(mitem);

            string store = StoreUtil.GetStorePath(_ruleevent.StoreID);
            mitem = new ListViewItem(new string[] { "Move To Store", store });
            lstDetails.Items.Add(mitem);
            lstDetails.EndUpdate();

            txtActions.Text = _ruleevent.ActionsTaken;
            txtErrors.Text = _ruleevent.ErrorMessage;
        }
        /// <summary>
        /// Frees the designer-created components only when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.txtActions = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.labelX3 = new System.Windows.Forms.Label();
            this.txtErrors = new System.Windows.Forms.TextBox();
            this.lstDetails = new System.Windows.Forms.ListView();
            this.colProp = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.labelX1 = new System.Windows.Forms.Label();
            this.btnPrevRec = new System.Windows.Forms.Button();
            this.btnNextRec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtActions
            // 
            this.txtActions.Location = new System.Drawing.Point(11, 262);
            this.txtActions.Multiline = true;
            this.txtActions.Name = "txtActions";
            this.txtActions.ReadOnly = true;
            this.txtActions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtActions.Size = new System.Drawing.Size(412, 95);
            this.txtActions.TabIndex = 9;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(11, 243);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(116, 15);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "Rule Actions Executed:";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(11, 363);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(83, 15);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Error Messages:";
            // 
            // txtErrors
            // 
            this.txtErrors.Location = new System.Drawing.Point(11, 382);
            this.txtErrors.Multiline = true;
            this.txtErrors.Name = "txtErrors";
            this.txtErrors.ReadOnly = true;
            this.txtErrors.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErrors.Size = new System.Drawing.Size(412, 58);
            this.txtErrors.TabIndex = 11;
            // 
            // lstDetails
            // 
            this.lstDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProp,
            this.colValue});
            this.lstDetails.FullRowSelect = true;
            this.lstDetails.Location = new System.Drawing.Point(11, 41);
            this.lstDetails.Name = "lstDetails";
            this.lstDetails.ShowItemToolTips = true;
            this.lstDetails.Size = new System.Drawing.Size(412, 196);
            this.lstDetails.TabIndex = 13;
            this.lstDetails.UseCompatibleStateImageBehavior = false;
            this.lstDetails.View = System.Windows.Forms.View.Details;
            // 
            // colProp
            // 
            this.colProp.Text = "Item";
            this.colProp.Width = 93;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 263;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(11, 19);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 15);
            this.labelX1.TabIndex = 14;
            this.labelX1.Text = "Event Details:";
            // 
            // btnPrevRec
            // 
            this.btnPrevRec.Image = global::AutoMate.Properties.Resources.arrow_left_blue;
            this.btnPrevRec.Location = new System.Drawing.Point(361, 11);
            this.btnPrevRec.Name = "btnPrevRec";
            this.btnPrevRec.Size = new System.Drawing.Size(28, 23);
            this.btnPrevRec.TabIndex = 15;
            this.btnPrevRec.Click += new System.EventHandler(this.btnPrevRec_Click);
            // 
            // btnNextRec
            // 
            this.btnNextRec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextRec.Image = global::AutoMate.Properties.Resources.arrow_right_blue;
            this.btnNextRec.Location = new System.Drawing.Point(395, 11);
            this.btnNextRec.Name = "btnNextRec";
            this.btnNextRec.Size = new System.Drawing.Size(28, 23);
            this.btnNextRec.TabIndex = 16;
            this.btnNextRec.Click += new System.EventHandler(this.btnNextRec_Click);
            // 
            // DlgRuleEventDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 450);
            this.Controls.Add(this.btnNextRec);
            this.Controls.Add(this.btnPrevRec);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lstDetails);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtErrors);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtActions);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRuleEventDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rule Event Detail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
