/*
 * Shows logged rule events from the data model in a filterable grid. From the grid the user can
 * view details, delete events, clear all events, export to CSV, preview a FastReport report, or
 * open the original Outlook message. One Entities context is created in the constructor, shared by
 * every handler and by the detail dialogs it opens, and disposed when the form closes. LoadEvents
 * queries events newest first and binds them as a list, either for all rules or for one rule when
 * a positive rule id is set. The grid's binding-complete handler then hides internal columns and
 * sets headers, filters and date formats. Refresh, delete and clear all reload through LoadEvents,
 * while NextRecord and PreviousRecord move the grid selection one row and return the selected
 * event's id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using DataModel;
using FastReport;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using AutoMate.Properties;

namespace AutoMate
{
    public partial class frmRuleEvents : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Current add-in instance; supplies the string the context is built from and the Outlook
        /// application used to locate messages.
        /// </summary>
        private AddinModule _addin;
        /// <summary>
        /// Rule filter for LoadEvents and createDataSet: zero, the default from the parameterless
        /// constructor, or any negative value shows events of all rules.
        /// </summary>
        private int _specificruleid;
        /// <summary>
        /// Last report built by View Report, kept in a field so FormClosing can dispose it.
        /// </summary>
        private Report _report;
        /// <summary>
        /// Context owned by this form; the detail dialogs receive this same instance, so it must
        /// stay open until the form closes.
        /// </summary>
        private DataModel.Entities _context;
        
        public frmRuleEvents()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinModule.CurrentInstance;
            // Created after InitializeComponent, so it exists before the Load event calls
            // LoadEvents.
            _context = Entities.Create(_addin.CS);
        }

        /// <summary>
        /// Limits the view to one rule; for example new frmRuleEvents(5) lists only events whose
        /// RuleID is 5.
        /// </summary>
        public frmRuleEvents(int speficruleid)
            :this()
        {
            _specificruleid = speficruleid;
        }

        private void frmRuleEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the shared context; no query or save through it may run after the form starts
            // closing.
            _context.Dispose();
            if (_report != null)
            {
                _report.Dispose();
            }
        }

        /// <summary>
        /// Setting this after Load has no effect until the next LoadEvents call, from Refresh,
        /// Delete or Clear.
        /// </summary>
        public int SpecificRuleID
        {
            get { return _specificruleid; }
            set { _specificruleid = value; }
        }

        private void frmRuleEvents_Load(object sender, EventArgs e)
        {
            LoadEvents();
        }

        private void LoadEvents()
        {
            // The query is ordered by StatisticID descending, so the newest event is row 0.
            IOrderedQueryable<RuleEvent> data=null;
            if (_specificruleid > 0)
            {
                data = _context.RuleEvents.Where(s => s.RuleID == _specificruleid).OrderByDescending(s => s.StatisticID);
            }
            else
            {
                data = _context.RuleEvents.OrderByDescending(s => s.StatisticID);
            }
            // ToList runs the query immediately, so the grid holds a snapshot and later database
            // changes appear only after a reload.
            dataGridView.PrimaryGrid.DataSource = data.ToList();
        }

        /// <summary>
        /// Runs after each binding. It looks columns up by RuleEvent property name, so renaming a
        /// property means updating these strings too.
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, GridDataBindingCompleteEventArgs e)
        {
            GridPanel primarypanel = dataGridView.PrimaryGrid;
            
            // Hidden columns are also left out of the CSV export, which writes visible columns
            // only.
            primarypanel.Columns["StatisticID"].Visible = false;
            primarypanel.Columns["RuleID"].Visible = false;
            primarypanel.Columns["EntryID"].Visible = false;
            primarypanel.Columns["StoreID"].Visible = false;
            primarypanel.Columns["CopyToFolderPath"].Visible = false;
            primarypanel.Columns["ActionsTaken"].Visible = false;
            primarypanel.Columns["ErrorMessage"].Visible = false;

            var datetimecol = ((GridDateTimeInputEditControl)primarypanel.Columns["EventDate"].RenderControl);
            datetimecol.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            // Month-first, 24-hour display; for example 14:05 on March 2 shows as 03/02/yyyy
            // 14:05:00.
            datetimecol.CustomFormat = "MM/dd/yyyy HH:mm:ss";

            primarypanel.Columns["EventDate"].HeaderText = "Date";
            primarypanel.Columns["EventDate"].FilterEditType = FilterEditType.DateTime;
            primarypanel.Columns["EventDate"].FilterAutoScan = true;
            
            primarypanel.Columns["RuleName"].HeaderText = "Rule";
            primarypanel.Columns["RuleName"].FilterEditType = FilterEditType.TextBox;
            primarypanel.Columns["RuleName"].FilterAutoScan = true;

            primarypanel.Columns["From"].HeaderText = "From";
            primarypanel.Columns["From"].FilterEditType = FilterEditType.ComboBox;
            primarypanel.Columns["From"].FilterAutoScan = true;

            primarypanel.Columns["To"].HeaderText = "To";
            primarypanel.Columns["To"].FilterEditType = FilterEditType.ComboBox;
            primarypanel.Columns["To"].FilterAutoScan = true;

            primarypanel.Columns["MessageSubject"].HeaderText = "Subject";
            primarypanel.Columns["MessageSubject"].FilterEditType = FilterEditType.ComboBox;

            var datetimecolrecvdate = ((GridDateTimeInputEditControl)primarypanel.Columns["ReceivedDate"].RenderControl);
            datetimecolrecvdate.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            datetimecolrecvdate.CustomFormat = "MM/dd/yyyy HH:mm:ss";

            primarypanel.Columns["ReceivedDate"].HeaderText = "Received";
            primarypanel.Columns["ReceivedDate"].FilterEditType = FilterEditType.DateTime;

            primarypanel.Columns["SourceFolderPath"].HeaderText = "Source Folder";
            primarypanel.Columns["SourceFolderPath"].FilterEditType = FilterEditType.TextBox;
            primarypanel.Columns["SourceFolderPath"].FilterAutoScan = true;

            primarypanel.Columns["MoveToFolderPath"].HeaderText = "Destination Folder";
            primarypanel.Columns["MoveToFolderPath"].FilterEditType = FilterEditType.TextBox;
            primarypanel.Columns["MoveToFolderPath"].FilterAutoScan = true;

            // On an empty result nothing is selected and the footer keeps whatever text it had
            // before.
            if (primarypanel.Rows.Count > 0)
            {
                // Selects one row starting at index 0, which is the newest event.
                primarypanel.SetSelectedRows(0, 1, true);
                primarypanel.Footer.Text = primarypanel.Rows.Count.ToString() + " items";
            }

        }

        /// <summary>
        /// Opens one modal detail dialog per selected row, one after another, each closing before
        /// the next opens.
        /// </summary>
        private void btnEventDetails_Click(object sender, EventArgs e)
        {
            foreach(GridRow r in dataGridView.PrimaryGrid.SelectedRows)
            {
                int id=(int)r.Cells["StatisticID"].Value;
                DlgRuleEventDetail dlgdetail = new DlgRuleEventDetail(_context, id, this);
                dlgdetail.ShowDialog();
            }
        }

        private void dataGridView_RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
        {
            // Shows the row that was double-clicked, whatever the current selection is.
            int id = (int)((GridRow)e.GridRow).Cells["StatisticID"].Value;
            DlgRuleEventDetail dlgdetail = new DlgRuleEventDetail(_context, id, this);
            dlgdetail.ShowDialog();
        }
        /// <summary>
        /// Moves the selection down one row and returns the selected event's StatisticID. If the
        /// last row is already selected it stays put and its id is returned again. It returns 0
        /// when nothing is selected.
        /// </summary>
        public int NextRecord()
        {
            int messageid=0;
            GridPanel panel=dataGridView.PrimaryGrid;
            foreach(GridRow r in panel.SelectedRows)
            {
                // Only the first selected row is used; the break after reselecting stops
                // enumeration of a selection that has just changed.
                if (r.Index == panel.Rows.Count - 1) break;
                r.IsSelected = false;
                panel.SetSelectedRows(r.Index + 1, 1, true);
                panel.Rows[r.Index + 1].EnsureVisible();
                break;
            }
            foreach (GridRow r in panel.SelectedRows)
            {
                messageid = (int)r.Cells["StatisticID"].Value;
                break;
            }
            return messageid;
        }

        /// <summary>
        /// Mirror of NextRecord: moves up one row, stays on row 0 at the top, and returns 0 when no
        /// row is selected.
        /// </summary>
        public int PreviousRecord()
        {
            int messageid = 0;
            GridPanel panel = dataGridView.PrimaryGrid;
            foreach (GridRow r in panel.SelectedRows)
            {
                if (r.Index == 0) break;
                r.IsSelected = false;
                panel.SetSelectedRows(r.Index - 1, 1, true);
                panel.Rows[r.Index - 1].EnsureVisible();
                break;
            }

            foreach (GridRow r in panel.SelectedRows)
            {
                messageid = (int)r.Cells["StatisticID"].Value;
                break;
            }
            return messageid;
        }

        private void dataGridView_RowClick(object sender, GridRowClickEventArgs e)
        {
           
            // Event Details is enabled only with exactly one selected row; with none or several it
            // is disabled.
            if (dataGridView.PrimaryGrid.SelectedRowCount == 1)
            {
                btnEventDetails.Enabled = true;
            }
            else
            {
                btnEventDetails.Enabled = false;
            }

           
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Detaches the old data before LoadEvents rebinds; the rebind fires
            // DataBindingComplete again, which reapplies column setup and row selection.
            dataGridView.PrimaryGrid.DetachDataSource(false);
            LoadEvents();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog filedlg = new SaveFileDialog();
            filedlg.OverwritePrompt = true;
            // Each filter entry is a description and pattern pair separated by '|'.
            filedlg.Filter = "CSV file (*.csv)|*.csv| All Files (*.*)|*.*";
            filedlg.DefaultExt = "*.csv";
            if (filedlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string csvfilename = filedlg.FileName;
            GridPanel panel = dataGridView.PrimaryGrid;
            try
            {
                System.IO.StreamWriter objwrite = new System.IO.StreamWriter(csvfilename, false);

                string header = "";
                // Column 0 is skipped by both loops below, so header fields and row fields stay
                // aligned from column 1 onward.
                int colcount = panel.Columns.Count;
                if (panel.Columns.Count == 0) return;
                for (int c = 1; c < colcount; c++)
                {
                    if (panel.Columns[c].Visible)
                    {
                        // Every field is quoted and followed by a comma, so each line, header
                        // included, ends with a trailing comma.
                        header = header + "\"" + panel.Columns[c].HeaderText + "\",";
                    }

                }
                objwrite.WriteLine(header);
                foreach (GridRow row in panel.Rows)
                {
                    string tmp = "";
                    for (int c = 1; c < colcount; c++)
                    {
                        if (panel.Columns[c].Visible)
                        {
                            string columnvalue = Convert.ToString(row.Cells[c].Value);
                            // Double quotes are removed rather than escaped, so a subject He said
                            // "hi" is written as "He said hi",.
                            columnvalue = columnvalue.Replace("\"", "");
                            tmp = tmp + "\"" + columnvalue + "\",";
                        }
                    }
                    objwrite.WriteLine(tmp);
                }

                objwrite.Flush();
                objwrite.Close();
                // Any failure while opening or writing the file is shown as the full exception
                // text instead of this message.
                MessageBoxEx.Show("Rule events saved successfully");
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.ToString());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the Outlook item of the first selected row using the EntryID and StoreID stored
        /// with the event.
        /// </summary>
        private void btnLocate_Click(object sender, EventArgs e)
        {
            string entryid=string.Empty;
            string storeid=string.Empty;
            foreach (GridRow r in dataGridView.PrimaryGrid.SelectedRows)
            {

                  entryid = (string)r.Cells["EntryID"].Value;
                  storeid = (string)r.Cells["StoreID"].Value;
                 break;
            }
            try
            {

                Outlook.NameSpace oNS = _addin.OutlookApp.GetNamespace("MAPI");
                
                // Any failure in the lookup or display, such as a message that was moved or
                // deleted, falls to the warning below.
                OutlookItem msg = new OutlookItem(oNS.GetItemFromID(entryid, storeid));

                if (oNS != null)
                {
                    // Releases the COM namespace right away; the wrapped item is disposed after it
                    // is displayed.
                    Marshal.ReleaseComObject(oNS);
                }
                // Display(false) opens the item without blocking this form.
                msg.Display(false);
                msg.Dispose();

            }
            catch (System.Exception)
            {
                MessageBoxEx.Show("Could not locate message. It may have been moved or deleted.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After filtering, selects the first row and counts only rows that pass the filter, unlike
        /// binding, which uses Rows.Count.
        /// </summary>
        private void dataGridView_DataFilteringComplete(object sender, GridDataFilteringCompleteEventArgs e)
        {
            GridPanel panel = dataGridView.PrimaryGrid;
            if (panel.Rows.Count > 0)
            {
                panel.SetSelectedRows(0, 1, true);
                panel.Footer.Text = panel.VisibleRowCount.ToString() + " items";
            }
        }

        /// <summary>
        /// Builds the report data with its own copy of LoadEvents' query, so it includes every
        /// event for the current rule filter even when grid filters hide some rows.
        /// </summary>
        private DataSet createDataSet()
        {
            DataSet _set = new DataSet();
            
            DataTable table = new DataTable();
            table.TableName = "RuleEvents";    
            _set.Tables.Add(table);

            // Rows.Add below passes values by position, so its arguments must stay in the same
            // order as these column definitions.
            table.Columns.Add("EventID", typeof(int));
            table.Columns.Add("EventDate",typeof(DateTime));
            table.Columns.Add("RuleName", typeof(string));
            table.Columns.Add("From", typeof(string));
            table.Columns.Add("To", typeof(string));
            table.Columns.Add("Subject", typeof(string));
            table.Columns.Add("Received", typeof(DateTime));
            table.Columns.Add("SourceFolder", typeof(string));
            table.Columns.Add("DestimationFolder", typeof(string));
            table.Columns.Add("ActionsTaken", typeof(string));
            table.Columns.Add("Errors", typeof(string));

            IQueryable<RuleEvent> data=null;

            if (_specificruleid > 0)
            {
                data = _context.RuleEvents.Where(e => e.RuleID == _specificruleid).OrderByDescending(e => e.StatisticID);
            }
            else
            {
                data = _context.RuleEvents.OrderByDescending(e => e.StatisticID);
            }

            // Enumerating the query reads the events from the database; each event becomes one
            // table row.
            foreach (RuleEvent rec in data)
            {
                table.Rows.Add(rec.StatisticID, 
                    rec.EventDate, 
                    rec.RuleName, 
                    rec.From, 
                    rec.To, 
                    rec.MessageSubject, 
                    rec.ReceivedDate, 
                    rec.SourceFolderPath,
                    rec.MoveToFolderPath,
                    rec.ActionsTaken,
                    rec.ErrorMessage);
            }
            return _set;
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        { 
            _report = new Report();
            DataSet _set=createDataSet();
            // CodeBase is a file URI; removing the scheme prefix gives the assembly's local path,
            // and the template is looked for in that folder.
            FileInfo f = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", String.Empty));
            string addinfullpath = f.Directory.FullName;
            if (File.Exists(Path.Combine(addinfullpath, "Events.frx")))
            {
                _report.Load(Path.Combine(addinfullpath, "Events.frx"));
            }
            else
            {
                MessageBoxEx.Show("Cannot locate report template. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The data is registered only after the template is loaded, then the report is
            // prepared and shown in the preview window.
            _report.RegisterData(_set);
            _report.Prepare();
            _report.ShowPrepared();
        }

        /// <summary>
        /// Deletes the selected events without asking for confirmation; events already gone from
        /// the database are skipped.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach(GridRow r in dataGridView.PrimaryGrid.SelectedRows)
            {
                int id=(int)r.Cells["StatisticID"].Value;
                RuleEvent evt = _context.RuleEvents.Where(r1 => r1.StatisticID == id).SingleOrDefault();
                if (evt != null)
                {
                    _context.RuleEvents.Remove(evt);
                }
            }
            // One SaveChanges commits every removal together, and then the grid is rebound so the
            // deleted rows disappear.
            _context.SaveChanges();
            dataGridView.PrimaryGrid.DetachDataSource(false);
            LoadEvents();
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // The query is built before the prompt; it is only executed if the user answers Yes.
            IQueryable<RuleEvent> data = _context.RuleEvents.Select(c => c);
            if (MessageBoxEx.Show("This will remove all entries.\r\n\r\nProceed?", "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // RemoveRange loads every event and marks each one for deletion, and SaveChanges
                // then deletes them all.
                _context.RuleEvents.RemoveRange(data);
                _context.SaveChanges();
                LoadEvents();
            }
            
        }
    }
}
