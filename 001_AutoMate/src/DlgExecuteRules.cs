/*
 * Runs the active, non-favorite on-receive rules against recent Inbox mail as soon as this
 * progress dialog is shown. It reads the sender address and name of each Inbox item received since
 * a stored sync time, finds the matching execution rules in SortID order, and runs each one
 * through a RuleEngine that shares the form's data context. It then may trigger a send, passes the
 * engine's alerts on, records a new sync time and saves. The context and the MAPI namespace are
 * opened in the constructor and released when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data; 
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using DataModel;
using DevComponents.DotNetBar;
using Redemption;

namespace AutoMate
{
    public class DlgExecuteRules : OfficeForm
    {
        /// <summary>
        /// Passed unchanged as the first argument to DeliverNow when a rule run sets ForceSend.
        /// </summary>
        private const int DeliverNowFlags = 3;

        private AddinModule _addin;
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;
        private Entities _context;

        private IContainer components;
        private ProgressBar progress;
        private Button btnCancel;
        private Label lblStatus;

        public DlgExecuteRules()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinModule.CurrentInstance;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            _context = Entities.Create(_addin.CS);
        }

        private void DlgExecuteRules_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared context is disposed here, so no rule processing may run after the form
            // closes.
            _context.Dispose();
            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
        }

        private void DlgExecuteRules_Load(object sender, EventArgs e)
        {

        }

        private void DlgExecuteRules_Shown(object sender, EventArgs e)
        {
            processOnReceiveRules();
        }

        private void processOnReceiveRules()
        {
            int recordCount = 0;

            RuleEngine ruleEngine = new RuleEngine(_context);
            MAPITable table = RedemptionLoader.new_MAPITable();
            table.Item = _addin.InboxFolder.Items;
            // With no FolderTiming row for the Inbox, the window starts five days back.
            DateTime sync_date = DateTime.Now.AddDays(-5);

            FolderTiming ft = _context.FolderTimings.SingleOrDefault(x => x.EntryID == _addin.InboxFolder.EntryID && x.StoreID == _addin.InboxFolder.StoreID);
            if (ft != null)
            {
                // The stored text uses the "u" format written below, so it parses back to the same
                // instant.
                sync_date = DateTime.Parse(ft.SyncDate);
            }

            // The query compares against a "u"-formatted string, which is universal time, so the
            // bound is converted first.
            sync_date = sync_date.ToUniversalTime();

            ADOR.Recordset rs = table.ExecSQL("SELECT SenderEmailAddress, SenderName from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", sync_date) + "' order by LastModificationTime desc");
            while (!rs.EOF)
            {
                string fromaddr = rs.Fields["SenderEmailAddress"].Value;
                string fromname = rs.Fields["SenderName"].Value;

                // A rule matches a sender if its FromAddress contains the address or the name, is
                // empty, or if FromType is positive.
                var executionRules = _context
                    .ExecutionRules
                    .Where(r => (r.FromAddress.Contains(fromaddr) || r.FromAddress.Contains(fromname) || r.FromAddress.Length == 0 || r.FromType > 0)
                    && r.Active == true && r.Favorite == false && r.RuleType == (int)RuleTypes.ON_RECEIVE)
                    .OrderBy(r => r.SortID);

                if (executionRules != null && executionRules.Count() > 0)
                {
                    foreach (ExecutionRule executionRule in executionRules)
                    {
                        DataModel.Rule rule = _context.Rules.SingleOrDefault(c => c.RuleID == executionRule.RuleID);
                        ruleEngine.Execute(rule, false);
                        if (_addin.Options.LogRuleEvents)
                        {                          
                            _context.SaveChanges();
                        }

                        // refresh the record count
                        ADOR.Recordset recordSet2 = table.ExecSQL("SELECT COUNT(*) from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", sync_date) + "'");
                        // If no items remain in the window, for example because rules moved them
                        // away, the loop stops running rules for this sender.
                        recordCount = recordSet2.Fields["Count"].Value;
                        if (recordCount == 0) break;

                    }
                    // This second check also stops the scan of any remaining senders.
                    if (recordCount == 0) break;
                }
                rs.MoveNext();
            }

            if (ruleEngine.ForceSend)
            {
                _addin.MapiUtils.DeliverNow(DeliverNowFlags, 0);
            }

            _addin.ProcessRuleAlerts(ruleEngine);

            // Only an existing timing row is restamped, so a missing row keeps the five-day window
            // on later runs.
            if (ft != null)
            {
                ft.SyncDate = String.Format("{0:u}", DateTime.UtcNow);
            }
            _context.SaveChanges();

            if (table != null)
                Marshal.ReleaseComObject(table);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progress = new ProgressBar();
            this.btnCancel = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Location = new Point(12, 47);
            this.progress.Name = "progress";
            this.progress.Size = new Size(517, 27);
            this.progress.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(220, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 92);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(92, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "progress message";
            // 
            // DlgExecuteRules
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(541, 191);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progress);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgExecuteRules";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Auto-Mate - Rule Progress";
            this.FormClosed += new FormClosedEventHandler(this.DlgExecuteRules_FormClosed);
            this.Load += new EventHandler(this.DlgExecuteRules_Load);
            this.Shown += new EventHandler(this.DlgExecuteRules_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
