/*
 * Shows a reporting window: a list of three reports on the left and a FastReport preview on the
 * right. Picking a report builds an in-memory DataSet from the rule database, loads the matching
 * .frx template from the add-in's directory, registers the data and renders it into the preview.
 * The constructor opens the data context and caches the rule type descriptions, and the Load
 * handler caches the message type names; the dataset builders read both caches. The
 * detailed-configuration report turns each rule's condition, counter, action and schedule records
 * into readable, pipe-separated strings, with getFieldName resolving numeric codes to labels.
 * Closing the form disposes the current report and the data context.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
  public class frmReports : OfficeForm
  {
    /// <summary>
    /// Report built by the latest selection; the form's closing handler disposes it if one exists.
    /// </summary>
    private Report _report;
    /// <summary>
    /// Maps a message type ID, stored as a boxed int, to its name. Lookups must also pass an int,
    /// or the key will not match.
    /// </summary>
    private Hashtable _rulemsgclass;
    /// <summary>
    /// Rule type short descriptions in the order the context returns them, indexed directly by a
    /// rule's RuleType value: RuleType 2 reads the third entry.
    /// </summary>
    private string[] _ruletypetext;
    private AddinModule _addin;
    private DataModel.Entities _context;
    private System.ComponentModel.IContainer components = null;
    private PreviewControl preview;
    private DevComponents.DotNetBar.ListBoxAdv lstReports;
    private RestoreState.RealPosition position;

    /// <summary>
    /// Order matters here: the add-in instance supplies the connection string CS, the context is
    /// created from it, and only then are the rule types read. Count() sizes the array, then the
    /// foreach enumerates the set a second time to fill it.
    /// </summary>
    public frmReports()
    {
      InitializeComponent();
      _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
      _context = DataModel.Entities.Create(_addin.CS);
      var types = _context.RuleTypes;
      _ruletypetext = new string[types.Count()];
      int i = 0;
      foreach (DataModel.RuleType rt in types)
      {
        _ruletypetext[i++] = rt.ShortDescription;
      }
    }

    /// <summary>
    /// Each list item carries a display text, a template file name and the id that viewReport
    /// switches on.
    /// </summary>
    private void frmReports_Load(object sender, EventArgs e)
    {
      lstReports.Items.Add(new CBWrapperOpt("Rules Summary", "Summary.frx", 1));
      lstReports.Items.Add(new CBWrapperOpt("Rules Detailed Configuration", "RuleDetails.frx", 2));
      lstReports.Items.Add(new CBWrapperOpt("Rules Events", "Events.frx", 3));

      // get the rule message types into a hashtable for easier lookup
      _rulemsgclass = new Hashtable();
      // Convert.ToInt32 makes the keys plain ints to match getMessageTypes' lookups; a repeated ID
      // keeps the last name read.
      foreach (DataModel.MessageType mt in _context.MessageTypes)
      {
        _rulemsgclass[Convert.ToInt32(mt.MessageTypeID)] = mt.MessageTypeName;
      }

    }

    /// <summary>
    /// Only the item's id is passed on; viewReport chooses the template file name itself from that
    /// id.
    /// </summary>
    private void lstReports_SelectedIndexChanged(object sender, EventArgs e)
    {
      CBWrapperOpt item = (CBWrapperOpt)lstReports.SelectedItem;
      viewReport(item.id);
    }

    /// <summary>
    /// Builds the dataset and template for one report id and renders it into the embedded preview,
    /// with a wait cursor shown while it works.
    /// </summary>
    private void viewReport(int id)
    {
      Cursor.Current = Cursors.WaitCursor;

      // A new Report is created for each selection and bound to this form's preview control, so
      // ShowPrepared renders inside the form.
      _report = new FastReport.Report();
      _report.Preview = this.preview;
      DataSet ds = null;
      string rptName = string.Empty;

      // build the dataset
      switch (id)
      {
        // An id outside 1–3 leaves ds null and rptName empty; the combined path is then the
        // directory itself, File.Exists returns false, and the error box is shown.
        case 1:
          ds = createDataSetRuleSummary();
          rptName = "Summary.frx";
          break;
        case 2:
          ds = createDataSetRuleDetails();
          rptName = "Details.frx";
          break;
        case 3:
          ds = createDataSetEvents();
          rptName = "Events.frx";
          break;
      }

      // build the report object
      FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", string.Empty));
      // CodeBase is a file URI; removing the scheme prefix leaves a local path, and its directory
      // is where the .frx templates are looked for.
      string path = fi.Directory.FullName;

      // When the template is absent, only the error box appears and nothing is rendered; the
      // cursor is still reset afterwards.
      if (File.Exists(Path.Combine(path, rptName)))
      {
        _report.Load(Path.Combine(path, rptName));
        // The data is registered after the template is loaded, so the template's data sources can
        // find the tables by name. Prepare builds the pages and ShowPrepared displays them.
        _report.RegisterData(ds);
        _report.Prepare();
        _report.ShowPrepared();
      }
      else
      {
        MessageBoxEx.Show("Cannot locate report template. Please contact Quaroro Support",
          "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }


      // Reached on both branches, so the wait cursor never stays on after a normal return.
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Builds one table named Rules with one row per rule summary, ordered by SortID, excluding
    /// RuleType 99. The column order defined here is the positional order of the values in Rows.Add
    /// below.
    /// </summary>
    private DataSet createDataSetRuleSummary()
    {
      DataSet ds = new DataSet();
      DataTable dt = new DataTable();
      dt.TableName = "Rules";
      ds.Tables.Add(dt);

      dt.Columns.Add("RuleName", typeof(string));
      dt.Columns.Add("RuleType", typeof(string));
      dt.Columns.Add("SourceFolder", typeof(string));
      dt.Columns.Add("DestinationFolder", typeof(string));
      dt.Columns.Add("QuickRun", typeof(string));
      dt.Columns.Add("Category", typeof(string));
      dt.Columns.Add("Run Order", typeof(int));
      dt.Columns.Add("Last Acted", typeof(string));
      dt.Columns.Add("ExecutionTime", typeof(double));

      // build the data table
      IOrderedQueryable<DataModel.RuleSummary> rules =
        (from r in _context.RuleSummaries
          where r.RuleType != 99 // no conversation filters
          orderby r.SortID
          select r);

      // Count() runs its own query before the foreach enumerates; with no rows the empty table is
      // still returned inside the DataSet.
      if (rules != null && rules.Count() > 0)
      {
        foreach (var rule in rules)
        {
          string quickRun = string.Empty;
          // RuleType 3 and 4 rows show N/A whatever their QuickRun flag holds; for example
          // RuleType 4 with QuickRun true prints N/A, while RuleType 1 with QuickRun true prints
          // Yes.
          if (rule.RuleType == 3 || rule.RuleType == 4)
          {
            quickRun = "N/A";
          }
          else
          {
            quickRun = (rule.QuickRun ? "Yes" : "No");
          }

          // Values follow the column order above. The rule type text comes from _ruletypetext by
          // RuleType, so each RuleType must fall within that array's bounds.
          dt.Rows.Add(rule.RuleName,
            _ruletypetext[rule.RuleType],
            rule.SourceFolderPath,
            rule.MoveFolderPath,
            quickRun,
            rule.RuleGroupName,
            rule.SortID,
            rule.LastActed,
            rule.ExecutionTime);
        }
      }


      return ds;
    }

    /// <summary>
    /// Builds one table named RuleEvents with one row per rule event, ordered by StatisticID, using
    /// the same empty-result handling as the summary.
    /// </summary>
    private DataSet createDataSetEvents()
    {
      DataSet ds = new DataSet();
      DataTable dt = new DataTable();
      dt.TableName = "RuleEvents";
      ds.Tables.Add(dt);

      dt.Columns.Add("EventID", typeof(int));
      dt.Columns.Add("EventDate", typeof(DateTime));
      dt.Columns.Add("RuleName", typeof(string));
      dt.Columns.Add("From", typeof(string));
      dt.Columns.Add("To", typeof(string));
      dt.Columns.Add("Subject", typeof(string));
      dt.Columns.Add("Received", typeof(DateTime));
      dt.Columns.Add("SourceFolder", typeof(string));
      dt.Columns.Add("DestimationFolder", typeof(string));
      dt.Columns.Add("ActionsTaken", typeof(string));
      dt.Columns.Add("Errors", typeof(string));
      // build the data table
      IOrderedQueryable<DataModel.RuleEvent> events =
        (from r in _context.RuleEvents
          orderby r.StatisticID
          select r);

      if (events != null && events.Count() > 0)
      {
        foreach (var evt in events)
        {
          // Positional values in column order; MoveToFolderPath fills the destination folder
          // column and ErrorMessage the Errors column.
          dt.Rows.Add(evt.StatisticID,
            evt.EventDate,
            evt.RuleName,
            evt.From,
            evt.To,
            evt.MessageSubject,
            evt.ReceivedDate,
            evt.SourceFolderPath,
            evt.MoveToFolderPath,
            evt.ActionsTaken,
            evt.ErrorMessage);
        }
      }

      return ds;
    }

    /// <summary>
    /// Builds the RuleDetails table: one row per rule except RuleType 99, ordered by SortID. Each
    /// row combines the rule with its dependent records and the text produced by the formatting
    /// helpers below.
    /// </summary>
    private DataSet createDataSetRuleDetails()
    {
      DataSet ds = new DataSet();
      DataTable dt = new DataTable();
      dt.TableName = "RuleDetails";
      ds.Tables.Add(dt);

      // define the columns
      dt.Columns.Add("RuleName", typeof(string));
      dt.Columns.Add("RuleType", typeof(string));
      dt.Columns.Add("SourceFolder", typeof(string));
      dt.Columns.Add("DestinationFolder", typeof(string));
      dt.Columns.Add("QuickRun", typeof(bool));
      dt.Columns.Add("Category", typeof(string));
      dt.Columns.Add("Run Order", typeof(int));
      dt.Columns.Add("Last Acted", typeof(string));
      dt.Columns.Add("ExecutionTime", typeof(double));
      dt.Columns.Add("ProcessNewerOnly", typeof(bool));
      dt.Columns.Add("RecurseSubFolders", typeof(bool));
      dt.Columns.Add("BetweenDates", typeof(string));
      dt.Columns.Add("PropertyMatching", typeof(string));
      dt.Columns.Add("FromAddress", typeof(string));
      dt.Columns.Add("ToAddress", typeof(string));
      dt.Columns.Add("CcAddress", typeof(string));
      dt.Columns.Add("BccAddress", typeof(string));
      dt.Columns.Add("DuplicateCriteria", typeof(string));
      dt.Columns.Add("Conditions", typeof(string));
      dt.Columns.Add("AccountName", typeof(string));
      dt.Columns.Add("MessageTypes", typeof(string));
      dt.Columns.Add("Counters", typeof(string));
      dt.Columns.Add("Actions", typeof(string));
      dt.Columns.Add("Exceptions", typeof(string));
      dt.Columns.Add("Scheduling", typeof(string));

      // build the data table
      IOrderedQueryable<DataModel.Rule> rules =
        (from r in _context.Rules
          where r.RuleType != 99 // no conversation filters
          orderby r.SortID
          select r);

      if (rules != null && rules.Count() > 0)
      {
        foreach (var r in rules)
        {
          // Loads the rule's condition, action, counter and stats records together; a rule that
          // has no condition or no action is left out of the report entirely.
          DataModel.Rule.TableWrapper rtw = DataModel.Rule.GetRuleDependancies(_context, r.RuleID);
          // several of the tables are optional, so have to make sure they exist
          if (rtw.condition != null && rtw.action != null)
          {
            var grp = _context.RuleGroups.SingleOrDefault(g => g.RuleGroupID == r.RuleGroupID);
            // PropertyMatchType 0 gives All; any other value gives Any.
            string cond = (rtw.condition.PropertyMatchType == 0 ? "All" : "Any");
            string dates = getBetweenDates(r);
            string dupes = getDuplicateCriteria(r, rtw.condition);
            string clauses = getConditions(rtw.condition);
            string msgtypes = getMessageTypes(rtw.condition);
            // The counter record is optional; without it the Counters column holds an empty
            // string.
            string counters = (rtw.counter != null ? getCounters(rtw.counter) : string.Empty);
            string actions = getActions(rtw.action);
            string exceptions = getExceptions(rtw.condition);
            string schedule = getScheduling(r);

            // Values follow the column order above. A rule without stats gets DBNull in Last Acted
            // and ExecutionTime, so those cells stay blank rather than showing defaults.
            dt.Rows.Add(
              r.RuleName,
              _ruletypetext[r.RuleType],
              rtw.condition.SourceFolderPath,
              rtw.action.MoveFolderPath,
              r.QuickRun,
              grp.RuleGroupName,
              r.SortID,
              (rtw.stats != null ? (object)rtw.stats.LastActed : DBNull.Value),
              (rtw.stats != null ? (object)rtw.stats.ExecutionTime : DBNull.Value),
              r.ProcessNewerOnly,
              r.RecurseSubFolders,
              dates,
              cond,
              rtw.condition.FromAddress,
              rtw.condition.ToAddress,
              rtw.condition.CcAddress,
              rtw.condition.BccAddress,
              dupes,
              clauses,
              rtw.condition.AccountName,
              msgtypes,
              counters,
              actions,
              exceptions,
              schedule
            );
          }
        }
      }

      return ds;
    }

    // helper functions for formatting data
    private string getBetweenDates(DataModel.Rule rule)
    {
      return "Testing 123";
    }

    /// <summary>
    /// Only RuleType 9 produces text. Each enabled flag appends "By … | " in a fixed order, so
    /// Subject plus Message ID yields "By Subject | By Message ID | ", with the trailing separator
    /// kept.
    /// </summary>
    private string getDuplicateCriteria(DataModel.Rule rule, DataModel.Condition condition)
    {
      string dupes = "";
      if (rule.RuleType == 9)
      {
        if (condition.DupSubject) { dupes += "By Subject | "; }
        if (condition.DupMessageBody) { dupes += "By Message Body | "; }
        if (condition.DupSenderName) { dupes += "By Sender Name | "; }
        if (condition.DupRecipients) { dupes += "By Recipients | "; }
        if (condition.DupReceiveTime) { dupes += "By Receive Timet | "; }
        if (condition.DupSendTime) { dupes += "By Send Time | "; }
        if (condition.DupMessageID) { dupes += "By Message ID | "; }
        if (condition.DupAttachments) { dupes += "By Attachments | "; }
      }

      return dupes;
    }

    /// <summary>
    /// Starts with the All/Any heading, then appends one "Name=…" clause per active condition, each
    /// ending in " | ". Text conditions count only when non-empty; coded ones are skipped at
    /// Importance 3, Status 2, FlagStatus 0, and LastVerb or AttachmentStatus of 0 or less.
    /// </summary>
    private string getConditions(DataModel.Condition condition)
    {
      string conds = "";

      // levels
      if (condition.PropertyMatchType == 0) { conds += "Match All of these Conditions: "; }
      else { conds += "Match Any of these Conditions: "; }
      // specific conditions
      if (condition.Subject.Length > 0)
      {
        // The list's CBWrapper entries map codes to labels; for example, subject "invoice" with a
        // code whose label is L gives "Subject=L: invoice | ".
        object[] theList = Util.GetDataList("SubjectClause");
        string fld = getFieldName(theList, condition.SubjectClause);
        conds += "Subject=" + fld + ": " + condition.Subject + " | ";
      }

      if (condition.Message.Length > 0)
      {
        object[] theList = Util.GetDataList("MessageClause");
        string fld = getFieldName(theList, condition.MessageClause);
        conds += "Body=" + fld + ": " + condition.Message + " | ";
      }

      if (condition.Category.Length > 0)
      {
        object[] theList = Util.GetDataList("CategoryClause");
        string fld = getFieldName(theList, condition.CategoryClause);
        conds += "Category=" + fld + ": " + condition.Category + " | ";
      }

      if (condition.Header.Length > 0)
      {
        object[] theList = Util.GetDataList("HeaderClause");
        string fld = getFieldName(theList, condition.HeaderClause);
        conds += "Header=" + fld + ": " + condition.Header + " | ";
      }

      if (condition.Importance != 3)
      {
        object[] theList = Util.GetDataList("Importance");
        string fld = getFieldName(theList, condition.Importance);
        conds += "Importance=" + fld + " | ";
      }

      if (condition.Status != 2)
      {
        object[] theList = Util.GetDataList("Status");
        string fld = getFieldName(theList, condition.Status);
        conds += "Status=" + fld + " | ";
      }

      if (condition.FlagStatus != 0)
      {
        object[] theList = Util.GetDataList("FlagStatus");
        string fld = getFieldName(theList, condition.FlagStatus);
        conds += "Flag Status=" + fld + " | ";
      }

      if (condition.LastVerb > 0)
      {
        object[] theList = Util.GetDataList("OnlyItems");
        string fld = getFieldName(theList, condition.LastVerb);
        conds += "Only Items=" + fld + " | ";
      }

      // The attachment name and its Exact Match and Ignore Case markers are added only when a name
      // is set; the clause then closes with "| ".
      if (condition.AttachmentStatus > 0)
      {
        object[] theList = Util.GetDataList("Attachments");
        string fld = getFieldName(theList, condition.AttachmentStatus);
        conds += "Attachments=" + fld + " ";
        if (condition.AttachmentName.Length > 0)
        {
          conds += ", Name=" + condition.AttachmentName + " ";
          if (condition.AttachmentExactMatch)
          {
            conds += "[Exact Match] ";
          }
          if (condition.AttachmentIgnoreCase)
          {
            conds += "[Ignore Case] ";
          }
        }

        conds += "| ";
      }

      // When enabled, both bounds are written in KB, even when one of them is zero.
      if (condition.MessageSizeEnable)
      {
        conds += "Message Size(least)=" + condition.MessageSizeLeast.ToString() + " KB | ";
        conds += "Message Size(most)=" + condition.MessageSizeMost.ToString() + " KB | ";
      }

      return conds;
    }

    /// <summary>
    /// Splits the comma-separated ID list, converts each part to int and appends the cached name
    /// for each. Names are joined with no separator, an unknown ID adds nothing, and an empty list
    /// gives "".
    /// </summary>
    private string getMessageTypes(DataModel.Condition condition)
    {
      string msgtypes = "";

      if (condition.MessageTypeIds.Length > 0)
      {
        string[] types = condition.MessageTypeIds.Split(',');
        foreach (string id in types)
        {
          int ndx = Convert.ToInt32(id);
          msgtypes += (string)_rulemsgclass[ndx];
        }
      }

      return msgtypes;
    }

    /// <summary>
    /// Each of the five counters with an operator above 0 appends "CounterN" plus the operator
    /// label, its match value and " | ". For example, counter 2 with label L and value 5 gives
    /// "Counter2L 5 | ".
    /// </summary>
    private string getCounters(DataModel.RuleCounter rulecounters)
    {
      string cnters = "";

      // we'll break it apart and add the clauses with the counter values
      if (rulecounters.Cntr1Operator > 0)
      {
        object[] theList = Util.GetDataList("CntrMatchOper");
        string fld = getFieldName(theList, rulecounters.Cntr1Operator);
        cnters += "Counter1" + fld + " " + rulecounters.Cntr1MatchValue.ToString() + " | ";
      }

      if (rulecounters.Cntr2Operator > 0)
      {
        object[] theList = Util.GetDataList("CntrMatchOper");
        string fld = getFieldName(theList, rulecounters.Cntr2Operator);
        cnters += "Counter2" + fld + " " + rulecounters.Cntr2MatchValue.ToString() + " | ";
      }

      if (rulecounters.Cntr3Operator > 0)
      {
        object[] theList = Util.GetDataList("CntrMatchOper");
        string fld = getFieldName(theList, rulecounters.Cntr3Operator);
        cnters += "Counter3" + fld + " " + rulecounters.Cntr3MatchValue.ToString() + " | ";
      }

      if (rulecounters.Cntr4Operator > 0)
      {
        object[] theList = Util.GetDataList("CntrMatchOper");
        string fld = getFieldName(theList, rulecounters.Cntr4Operator);
        cnters += "Counter4" + fld + " " + rulecounters.Cntr4MatchValue.ToString() + " | ";
      }

      if (rulecounters.Cntr5Operator > 0)
      {
        object[] theList = Util.GetDataList("CntrMatchOper");
        string fld = getFieldName(theList, rulecounters.Cntr5Operator);
        cnters += "Counter5" + fld + " " + rulecounters.Cntr5MatchValue.ToString() + " | ";
      }

      return cnters;
    }

    /// <summary>
    /// Always starts with the "Execute the following Actions:" heading, then adds one clause per
    /// enabled action, each label looked up from its own code list.
    /// </summary>
    private string getActions(DataModel.Action action)
    {
      string acts = "";
      acts += "Execute the following Actions: ";

      if (action.StatusActionEnable)
      {
        object[] theList = Util.GetDataList("SetStatus");
        string fld = getFieldName(theList, action.StatusAction);
        acts += "Status: " + fld + " | ";

      }

      if (action.ImportanceActionEnable)
      {
        object[] theList = Util.GetDataList("SetImportance");
        string fld = getFieldName(theList, action.ImportanceAction);
        acts += "Importance: " + fld + " | ";
      }

      if (action.FlagStatusActionEnable)
      {
        object[] theList = Util.GetDataList("SetFlagStatus");
        string fld = getFieldName(theList, action.FlagStatusAction);
        acts += "Flag Status: " + fld + " | ";
      }

      if (action.ModifyCategoryEnable)
      {
        object[] theList = Util.GetDataList("CategoryClause"); // same as Conditions
        string fld = getFieldName(theList, action.ModifyCategoryType);
        acts += "Category=" + fld + ": " + action.ModifyCategory + " | ";
      }

      return acts;
    }

    private string getExceptions(DataModel.Condition condition)
    {
      string exceps = "";

      return exceps;
    }

    /// <summary>
    /// RuleRunMode 0 gives automatic and 3 manual. Mode 4 gives an hourly interval: RunEveryTime 2
    /// yields "Run Rules Every: 2Hour(s)". Mode 2 gives month, day and time, and any other mode
    /// leaves the text empty. The day and hour limits are appended in every case when
    /// RunOnlyBetween is set.
    /// </summary>
    private string getScheduling(DataModel.Rule rule)
    {
      string sched = "";

      if (rule.RuleRunMode == 0)
      {
        sched = "Run Rules Automatically";
      }
      else if (rule.RuleRunMode == 4)
      {
        sched = "Run Rules Every: " + rule.RunEveryTime.ToString() + "Hour(s)";
      }
      else if (rule.RuleRunMode == 2)
      {
        sched = "Run Rules: ";
        // Month and day labels come from separate code lists; the hour, minute and meridian are
        // appended as stored.
        object[] theList = Util.GetDataList("MonthOfYear");
        string fld = getFieldName(theList, rule.RunOnceMonth);
        sched += fld + " ";

        theList = Util.GetDataList("DayOfWeek");
        fld = getFieldName(theList, rule.RunOnceDays);
        sched += fld + " ";

        sched += rule.RunOnceHour + ":";
        sched += rule.RunOnceMinute + " ";
        sched += rule.RunOnceMeridian;

      }
      else if (rule.RuleRunMode == 3)
      {
        sched = "Run Rules Manually";
      }

      // specific days
      if (rule.RunOnlyBetween)
      {
        sched += ": limit to only these days: ";
        if (rule.RuleDayMon) { sched += "Mon "; }
        if (rule.RuleDayTue) { sched += "Tue "; }
        if (rule.RuleDayWed) { sched += "Wed "; }
        if (rule.RuleDayThu) { sched += "Thu "; }
        if (rule.RuleDayFri) { sched += "Fri "; }
        if (rule.RuleDaySat) { sched += "Sat "; }
        if (rule.RuleDaySun) { sched += "Sun "; }
        sched += " between the hours: ";
        sched += rule.RuleTimeFrom + " and " + rule.RuleTimeTo;
      }

      return sched;
    }

    /// <summary>
    /// Linear scan where the first entry whose val equals the code wins; no match returns "". Each
    /// element is cast to CBWrapper, so the list may hold only that type.
    /// </summary>
    private string getFieldName(object[] list, int val)
    {
      string name = "";
      foreach (CBWrapper item in list)
      {
        if (item.val == val)
        {
          name = item.txt;
          break;
        }
      }
      return name;
    }


    /// <summary>
    /// Releases the last report and the data context when the window closes; the context is created
    /// in the constructor, so it exists by this point.
    /// </summary>
    private void frmReports_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (_report != null)
      {
        _report.Dispose();
      }
      _context.Dispose();
    }

    /// <summary>
    /// Disposes the designer container, which holds the position component added in
    /// InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Puts the report list on the left and the preview on the right; both are anchored so they
    /// stretch with the form. Also wires the selection, Load and FormClosing handlers and sets up
    /// the position component with the form as its parent.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.preview = new FastReport.Preview.PreviewControl();
      this.lstReports = new DevComponents.DotNetBar.ListBoxAdv();
      this.position = new RestoreState.RealPosition(this.components);
      this.SuspendLayout();
      // 
      // preview
      // 
      this.preview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.preview.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.preview.Font = new System.Drawing.Font("Tahoma", 8F);
      this.preview.Location = new System.Drawing.Point(219, 12);
      this.preview.Name = "preview";
      this.preview.PageOffset = new System.Drawing.Point(10, 10);
      this.preview.Size = new System.Drawing.Size(678, 627);
      this.preview.TabIndex = 8;

      // 
      // lstReports
      // 
      this.lstReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.lstReports.AutoScroll = true;
      this.lstReports.BackgroundStyle.Class = "ListBoxAdv";
      this.lstReports.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lstReports.ContainerControlProcessDialogKey = true;
      this.lstReports.DragDropSupport = true;
      this.lstReports.LicenseKey = "YOUR-LICENSE-KEY";
      this.lstReports.Location = new System.Drawing.Point(7, 13);
      this.lstReports.Name = "lstReports";
      this.lstReports.Size = new System.Drawing.Size(200, 626);
      this.lstReports.TabIndex = 9;
      this.lstReports.Text = "listBoxAdv1";
      this.lstReports.SelectedIndexChanged += new System.EventHandler(this.lstReports_SelectedIndexChanged);
      // 
      // position
      // 
      this.position.Parent = this;
      this.position.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\ReportViewer";
      // 
      // frmReports
      // 
      this.ClientSize = new System.Drawing.Size(909, 644);
      this.Controls.Add(this.lstReports);
      this.Controls.Add(this.preview);
      this.DoubleBuffered = true;
      this.EnableGlass = false;
      this.Name = "frmReports";
      this.position.SetRestoreLocation(this, true);
      this.Text = "Auto-Mate Reports";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReports_FormClosing);
      this.Load += new System.EventHandler(this.frmReports_Load);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
