/*
 * Builds a printable report with one two-column Item/Value table for each rule the Rules cursor
 * reaches, using the ReportPrinting ReportBuilder. The constructor fills a list of (name, text,
 * number) lookup entries. MakeDocument then loads the rule type descriptions, sets the shared text
 * styles and the page header and footer, and walks the rule cursor, calling GetDataView once for
 * each rule. GetDataView reads the current rule through the shared cursor and the description
 * array that MakeDocument fills, so it only works when called from inside MakeDocument. The map
 * helper turns stored codes into display text, and addFormattedAddresses spreads an address list
 * over several rows.
 */
using System;
using System.Data;
using System.Collections;

using ReportPrinting;

namespace AutoMate
{
	/// <summary>
	/// This report displays the Rules.
	/// It uses the ReportBuilder class to do its work.
	/// </summary>
	public class DetailsReport : IReportMaker
	{
		/// <summary>
		/// Cursor over the rule rows. MakeDocument advances it with MoveNext and GetDataView reads
		/// whichever rule is current, so the two must stay in step.
		/// </summary>
		private Rules _rules;
		/// <summary>
		/// Rule type short descriptions in the order the RuleType rows were loaded. GetDataView
		/// indexes it by the rule's RuleType value, so that value must be a valid position from 0
		/// to RowCount-1.
		/// </summary>
		private string[] _ruletypetext;
		/// <summary>
		/// Lookup entries searched by map. initMappings fills it once in the constructor and
		/// nothing changes it afterwards.
		/// </summary>
		private ArrayList _mappings;
		
		public DetailsReport(Rules rules)
		{
			_rules = rules;
			// Building the mappings here lets map work before MakeDocument runs, but the rule type
			// texts only exist once MakeDocument has started.
			initMappings();
		}

		public void MakeDocument(ReportDocument reportDocument)
		{
			// Loads every rule type row so each rule's numeric RuleType can be printed as text.
			RuleType rt = new RuleType();
			rt.LoadAll();
			
			// The cast to the base entity type reaches RowCount and MoveNext, and the array gets
			// one slot per loaded row.
			_ruletypetext = new String[((MyGeneration.dOOdads.sqlite.BusinessEntity)rt).RowCount];
			
			int i = 0;
			// The do-while reads the first row before MoveNext is called, so slot 0 holds the
			// first loaded description. With rows A, B and C the array becomes [A, B, C], and a
			// rule with RuleType 1 later shows B.
			do
			{
				_ruletypetext[i++] = ((RuleType)rt).ShortDescription; 
				
			}while(((MyGeneration.dOOdads.sqlite.BusinessEntity)rt).MoveNext());
			
			
			// Prepare the TextStyles to be used by this document.
			// we call ResetStyles in case we are creating multiple
			// documents and rules might have changed the static object
			// since last use
			TextStyle.ResetStyles();

			// The builder writes into the caller's reportDocument, and each later Add call appends
			// to it in order.
			ReportBuilder rb =  new ReportBuilder(reportDocument);
			
			// Tell the ReportBuilder we want to layout the following
			// sections vertically from the top to the bottom of the page
			// (this is the default direction, so we don't have to call it)
			rb.StartLinearLayout(Direction.Vertical);

			// These margins and sizes are set after ResetStyles because ResetStyles would put them
			// back to their defaults.
			TextStyle.TableRow.MarginTop = .05f;
			TextStyle.TableRow.MarginBottom = .03f;
			TextStyle.TableHeader.MarginBottom = .03f;

			// Body text, table rows, table headers and bold text are all set to 8 points, so
			// labels and values in every rule table share one size.
			TextStyle.Normal.Size			= 8.0f;
			TextStyle.TableRow.Size       = 8.0f;
			TextStyle.TableHeader.Size    = 8.0f;
			TextStyle.BoldStyle.Size      = 8.0f;
			
			// Create a page header/footer with left aligned main title
			// right aligned sub title right aligned date
			rb.AddPageHeader(string.Empty, string.Empty, DateTime.Now.ToLongDateString());

			// Create a centered page header/footer
			rb.AddPageFooter("Auto-Mate for Outlook®", string.Empty, "Page %p");

			// Add a horizonal line to separate each page footer from the page body
			rb.AddPageFooterLine();

			// Add Report Title
			rb.AddText("Auto-Mate Rules", TextStyle.Heading1);
			
			// Add horizontal Line
			rb.AddHorizontalLine();
			// Leaves a blank line between the title's horizontal line and the first rule table.
			rb.AddText("\r\n");
			
			// We format all floats using DecimalFormatString
			rb.AddFormatExpression(typeof(float),   DecimalFormatString);
			
			// We don't want any pen for our table borders
			rb.DefaultTablePen = null;
			
			
			// One pass per rule. The current rule's table is added before the cursor is advanced,
			// so the rule that is current on entry is printed even when MoveNext then returns
			// false.
			do
			{
				// We bind our data source to the Table
				// since we did not add any columns to the table, it will
				// create them automatically based on the fields
				// in the DataTable. Only columns that exist in the data
				// set are included in the report.
				rb.AddTable(GetDataView(), true);
			
				// These settings act on rb.Table, the table just added, so they must follow
				// AddTable inside the loop.
				rb.Table.HorizontalAlignment = HorizontalAlignment.Left;
				rb.Table.SuppressHeaderRow = true;

				// The column names match the two DataTable columns created in GetDataView. Value
				// gets 5.0 of width against 2.0 for Item, so long values get most of the row.
				rb.AddColumn("Item", "Item", 2.0f);
				rb.AddColumn("Value", "Value", 5.0f, true, true, HorizontalAlignment.Left);

				// Add space after each rule
                rb.AddText("\r\n");
                // Together with the previous line this leaves two line breaks before the next
                // rule's table.
                rb.AddText("\r\n");
                
		    }while(_rules.MoveNext());
			// Put the cursor back on the first rule so a document made again lists every rule.
			_rules.Rewind();
			// Close the linear layout to finish the report
			rb.FinishLinearLayout();
		}// end function make_document

		/// <summary>create a datatable of the data for one row or results</summary>
		/// <returns>a populated dataview</returns>
		private DataView GetDataView()
		{
            // temp holds each composed "clause: text" value before it becomes a row, and
            // tmpfoldername holds a folder path that may be shortened.
            string temp = string.Empty;
            string tmpfoldername = string.Empty;
            
			// A new table is made on each call, so rows from one rule never carry into the next.
			// Both columns are strings, so every value is turned into text before it is added.
			DataTable tableResult = new DataTable("RuleTable");
			tableResult.Columns.Add("Item", typeof(string));
			tableResult.Columns.Add("Value", typeof(string));

			tableResult.Rows.Clear();

			// put up useful info first
            RuleGroup _rulegroup = new RuleGroup();
		    // Loads the rule's group so the report shows its name rather than its id.
		    _rulegroup.LoadByPrimaryKey(_rules.RuleGroupID);
            // The Active flag is printed as the word Active or Inactive rather than True or False.
            string _active = (_rules.Active == true ? "Active" : "Inactive");

            tableResult.Rows.Add(new object[] {"Rule Name", _rules.RuleName});
            tableResult.Rows.Add(new object[] { "Group Name",  _rulegroup.RuleGroupName } );
            tableResult.Rows.Add(new object[] { "Active", _active });
            // RuleType indexes the descriptions that MakeDocument loaded; a value outside 0 to
            // RowCount-1 has no entry there.
            tableResult.Rows.Add(new object[] { "Rule Type", _ruletypetext[_rules.RuleType] });
            
            // Message Age/Filter
            if (_rules.RuleType == 5)
            {
                // Age ids 99 and 100 get rows built from the rule's own values, because their
                // mapping texts ("Custom Days", "Between Two Dates") carry no numbers.
                // CustomAgeDays 30 gives "30 days".
                if (_rules.MsgAgeID == 99)
                {
                    tableResult.Rows.Add(new object[] { "Older than", _rules.CustomAgeDays.ToString() + " days"});
                }
                else if (_rules.MsgAgeID == 100)
                {
                    tableResult.Rows.Add(new object[] { "Between Dates", _rules.FromDate + " to " + _rules.ToDate } );
                }
               else
                {
                    // Any other age id goes through the MessageTime mapping, so MsgAgeID 7 prints
                    // "Older than: 1 week" and an unmapped id prints an empty value.
                    temp = map("MessageTime", _rules.MsgAgeID);
                    tableResult.Rows.Add(new object[] { "Older than",  temp });
                }
            }
            
            // process only new rule
            if (_rules.ProcessNewerOnly == true)
            {
                tableResult.Rows.Add(new object[] { "Processing Type", "Process only newer messages since last execution" });
            }
            if (_rules.RecurseSubFolders == true)
            {
                tableResult.Rows.Add(new object[] { "Recurse Sub-folders", "Enabled" });
            }
            else
            {
                tableResult.Rows.Add(new object[] { "Recurse Sub-folders", "Disabled" });
            }

            // Rule types 8 and 9 get no Property Matching row. For the other types,
            // PropertyMatchType 0 is reported as AND and any other value as OR.
            if (_rules.RuleType != 9 && _rules.RuleType != 8)
            {
                if (_rules.PropertyMatchType == 0)
                {
                    tableResult.Rows.Add(new object[] { "Property Matching", "All Properties must match before actions are performed (AND)"});
                }
                else
                {
                    tableResult.Rows.Add(new object[] { "Property Matching", "Any Properties can match before actions are performed (OR)" });
                }
            }
            
            tmpfoldername = _rules.SourceFolderPath;
            // Remove(60) keeps the first 60 characters, so a 75-character path prints as 60
            // characters plus "...", 63 in all. A path of 60 characters or fewer is printed
            // unchanged.
            if (tmpfoldername.Length > 60)
            {
                tmpfoldername = tmpfoldername.Remove(60) + "...";
            }
            tableResult.Rows.Add(new object[] { "Source Folder", tmpfoldername});

            // An empty address field adds no rows. The length checks here and inside
            // addFormattedAddresses both stop that.
            if (_rules.FromAddress.Length > 0)
            {
                addFormattedAddresses(tableResult, _rules.FromAddress,  "From Address");
            }
            if (_rules.ToAddress.Length > 0)
            {
                addFormattedAddresses(tableResult, _rules.ToAddress, "To Address");
            }
            if (_rules.CcAddress.Length > 0)
            {
                addFormattedAddresses(tableResult, _rules.CcAddress, "Cc Address");
            }
                
            // For rule type 9, each enabled duplicate test adds its own row under the same
            // "Duplicate Criteria" label. Three enabled tests give three rows, in the fixed order
            // below.
            if ( _rules.RuleType == 9)
            {
                if (_rules.DupSubject == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Subject" });
                }
                
                if (_rules.DupMessageBody == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Message Body" });
                }
                if (_rules.DupSenderName == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Sender Name"});
                }
                if (_rules.DupRecipients == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Recipients" });
                }
                if (_rules.DupReceiveTime == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Receive Time" });
                }
                if (_rules.DupSendTime == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Send Time" });
                }
                if (_rules.DupMessageID == true)
                {
                    tableResult.Rows.Add(new object[] { "Duplicate Criteria", "By Message ID" });
                }
                if (_rules.DupAttachments == true)
                {
                    tableResult.Rows.Add(new object[] {"Duplicate Criteria", "By Attachments"});
                }
            }
            
			if(_rules.Subject.Length > 0)
			{
                // Each text filter puts its clause word before the text. SubjectClause 1 with
                // Subject "invoice" gives "Any: invoice", and an unmapped clause leaves just ":
                // invoice".
                temp = map("SubjectClause", _rules.SubjectClause) + ": " + _rules.Subject;
                tableResult.Rows.Add(new object[] { "Subject", temp });
			}
			if (_rules.Message.Length > 0)
			{
                temp = map("MessageClause", _rules.MessageClause) + ": " + _rules.Message;
                tableResult.Rows.Add(new object[] { "Message", temp });
			}
			
			if (_rules.Category.Length > 0)
			{
				temp = map("CategoryClause", _rules.CategoryClause) + ": " + _rules.Category;
				tableResult.Rows.Add(new object[] { "Category", temp  });
			}
			if (_rules.Header.Length > 0)
			{
				temp = map("HeaderClause", _rules.HeaderClause) + ": " + _rules.Header;
				tableResult.Rows.Add(new object[] { "Header", temp });
			}
			

            // The Importance, Status and Flag Status rows appear only when the stored value
            // differs from the enum's Any or DontCare member, so filters left open print nothing.
            if (_rules.Importance     != (int) AutoMate.RuleImportance.Any)
            {
                tableResult.Rows.Add(new object[] { "Importance", map("Importance", _rules.Importance) });
            }
            if (_rules.Status != (int)AutoMate.RuleMessageStatus.Any)
            {
                tableResult.Rows.Add(new object[] { "Status", map("Status", _rules.Status) });
            }
            if (_rules.FlagStatus != (int)AutoMate.RuleFlagStatus.DontCare)
            {
                tableResult.Rows.Add(new object[] { "Flag Status", map("FlagStatus", _rules.FlagStatus) });
            }
 
            // only if there is something else to look for
            if (_rules.LastVerb > 0)
            {
                tableResult.Rows.Add(new object[] { "Only Items That", map("OnlyItems", _rules.LastVerb) });
            }
            
            if (_rules.AttachmentStatus > 0)
            {
                // AttachmentStatus 0 is "Ignore" in the Attachments mapping and prints nothing.
                // Status 1 prints "None" and 2 prints "1 or more", and the name options follow
                // only when a name was given.
                tableResult.Rows.Add(new object[] { "Attachment Status",  map("Attachments", _rules.AttachmentStatus) });
                if (_rules.AttachmentName.Length > 0)
                {
                    tableResult.Rows.Add(new object[] { "",  "Named: " + _rules.AttachmentName});
                    if (_rules.AttachmentExactMatch == true)
                    {
                        tableResult.Rows.Add(new object[] { "",  "Exact Match" });
                    }
                    if (_rules.AttachmentIgnoreCase == true)
                    {
                        tableResult.Rows.Add(new object[] { "", "Ignore Case"});
                    }
                }
            }
       
            if (_rules.MessageSizeEnable == true)
            {
                // MessageSize is printed as stored with " KB" appended; no unit conversion happens
                // here.
                tableResult.Rows.Add(new object[] { "Message Size", _rules.MessageSize + " KB"});
            }
            
            // add account if it was specified
            if (_rules.AccountID != 9999)
            {
                tableResult.Rows.Add(new object[] { "Account Name", _rules.AccountName});
            }
            
            // add in message types
            if (_rules.MessageTypes > 0)
            {
                // MessageTypeIds holds comma-separated ids. Convert.ToInt32 parses each one and
                // throws FormatException on non-numeric text, and each id is loaded into the
                // single reused MessageTypes object.
                string[] arrMessageTypes = _rules.MessageTypeIds.Split(',');
                string        strMessages = string.Empty;
                MessageTypes        mt = new MessageTypes();
                foreach (string val in arrMessageTypes)
                {
                    int id = System.Convert.ToInt32(val);
                    mt.LoadByPrimaryKey(id);
                    // Each name is followed by a comma, so two ids whose MessageTypeName values
                    // are X and Y print as "X,Y,".
                    strMessages += mt.MessageTypeName;
                    strMessages += ",";
                }
                tableResult.Rows.Add(new object[] { "Message Types", strMessages});
            }
            
            if (_rules.StatusActionEnable == true)
            {
                // Action rows translate stored codes through the Set* mappings. StatusAction 1
                // prints "Set to Read" and ImportanceAction 2 prints "Set to High".
                tableResult.Rows.Add(new object[] { "Status Action", map("SetStatus", _rules.StatusAction)});
            }
            
            if (_rules.FlagStatusActionEnable == true)
            {
                tableResult.Rows.Add(new object[] { "Flag Status Action",  map("SetFlagStatus", _rules.FlagStatusAction) });
            }
            
			if (_rules.ImportanceActionEnable == true)
			{
                tableResult.Rows.Add(new object[] { "Importance Action", map("SetImportance", _rules.ImportanceAction) });
			}
			if (_rules.ModifyCategoryEnable == true)
			{
				// Combines the category mode with the category text. ModifyCategoryType 1 with
				// "Work" gives "Add To: Work".
				temp = map("SetCategory", _rules.ModifyCategoryType) + ": " + _rules.ModifyCategory;
				tableResult.Rows.Add(new object[] { "Category Action", temp});
			}
			if (_rules.ForwardEnable == true)
			{
				// Each forward address gets its own row, with the first labelled "Forward Action".
				// The template row follows only when ForwardTemplateID is positive.
				addFormattedAddresses(tableResult, _rules.ForwardAddress, "Forward Action");
                if (_rules.ForwardTemplateID > 0)
                {
                    Templates tmpt = new Templates();
                    tmpt.LoadByPrimaryKey(_rules.ForwardTemplateID);
                    tableResult.Rows.Add(new object[] { " ", "Template: " + tmpt.TemplateName });
                }
    		}
			if (_rules.ReplyActionEnable == true)
			{
                // The reply template is loaded without an id check, so its name is always part of
                // the reply text. ReplyAction 2 gives "To All with template: " followed by the
                // template name.
                Templates tmpt = new Templates();
                tmpt.LoadByPrimaryKey(_rules.ReplyTemplateID);
                temp = map("ReplyTo", _rules.ReplyAction) + " with template: " + tmpt.TemplateName;
                tableResult.Rows.Add(new object[] { "Reply Action", temp});
			}
			if (_rules.ExportActionEnable == true)
			{
				// ExportType 3 gives "Message(.MSG): " followed by the export folder, and an
				// unmapped type leaves only ": " before the folder.
				temp = map("ExportTo", _rules.ExportType) + ": " + _rules.ExportFolder;
				tableResult.Rows.Add(new object[] { "Export Action", temp});
			}
			if (_rules.AttachmentActionEnable == true)
			{
				// AttachmentAction 4 gives "Compress, Detach/Save To: " followed by the attachment
				// folder.
				temp = map("DetachTo", _rules.AttachmentAction) + ": " + _rules.AttachmentFolder;
				tableResult.Rows.Add(new object[] { "Attachment Action", temp});
			}
            if (_rules.PrintAction == true)
            {
                tableResult.Rows.Add(new object[] { "Print Action", "Enabled, Default Printer" });
                if (_rules.PrintAttachments == true)
                {
                    tableResult.Rows.Add(new object[] { "", "Print Attachments" });
                }
            }
            if (_rules.CopyAction == true)
            {
                tmpfoldername = _rules.CopyFolderPath;
                if (tmpfoldername.Length > 60)
                {
                    tmpfoldername = tmpfoldername.Remove(60) + "...";
                }
                tableResult.Rows.Add(new object[] { "Copy Action", "Copy to: " + tmpfoldername });
            }
			// This row depends only on CopyFolderAutoCreate, so it prints even when CopyAction is
			// off. Util.AutoCreateFolderName supplies the folder text from the copy path and
			// create mode.
			if (_rules.CopyFolderAutoCreate == true)
			{
				string auto_folder = Util.AutoCreateFolderName(_rules.CopyFolderPath, _rules.CopyFolderAutoCreate, _rules.CopyFolderCreateMode, false);
				tableResult.Rows.Add(new object[] { "Copy Folder Auto-Create", auto_folder});
			}
            if (_rules.MoveAction == true)
            {
                tmpfoldername = _rules.MoveFolderPath;
                if (tmpfoldername.Length > 60)
                {
                    tmpfoldername = tmpfoldername.Remove(60) + "...";
                }
                tableResult.Rows.Add(new object[] { "Move Action", "Move to: " + tmpfoldername });
            }
			// As with copy, this row depends only on MoveFolderAutoCreate and not on MoveAction.
			if (_rules.MoveFolderAutoCreate == true)
			{
				string auto_folder = Util.AutoCreateFolderName(_rules.MoveFolderPath, _rules.MoveFolderAutoCreate, _rules.MoveFolderCreateMode, false);
				tableResult.Rows.Add(new object[] { "Move Folder Auto-Create", auto_folder});
			}
			if (_rules.DeleteAction == true)
			{
				// DeleteType values 0, 1 and 2 map to the three delete descriptions; any other
				// value prints an empty text.
				temp = map("DeleteType", _rules.DeleteType);
				tableResult.Rows.Add(new object[] { "Delete Action", temp});
			}
			if (_rules.SendMessageEnable == true)
			{
				addFormattedAddresses(tableResult, _rules.SendMessageTo, "Send Action");
                if (_rules.ComposeTemplateID > 0)
                {
                    Templates tmpt = new Templates();
                    tmpt.LoadByPrimaryKey(_rules.ComposeTemplateID);
                    tableResult.Rows.Add(new object[] { " ", "Template: " + tmpt.TemplateName });
                }
			}
			if (_rules.RunProgramEnable == true)
			{
				// Three rows are added: the program under the action label, then the arguments and
				// the add-addresses setting under blank labels.
				tableResult.Rows.Add(new object[] { "Run Program Action",  _rules.RunProgramName } );
				tableResult.Rows.Add(new object[] { "",  "Arguments: " + _rules.RunProgramArgs});
                tableResult.Rows.Add(new object[] { "", "Add Addresses: " + _rules.RunProgramAddAddresses.ToString() });
			}
			if (_rules.SoundAction == true)
			{
				tableResult.Rows.Add(new object[] { "Sound Action",  "Play: " + _rules.SoundFile });
			}
			if (_rules.AlertAction == true)
			{
				tableResult.Rows.Add(new object[] { "Alert Action",  "Display: " + _rules.AlertMessage });
			}
			if (_rules.StopProcessingAction == true)
			{
				tableResult.Rows.Add(new object[] { "Stop Processing Action",  "Enabled" });
			}

			// put down "miscellaneous" things like rule runmode
			if (_rules.RuleRunMode == 0)
			{
				// Run mode 0 prints Auto, modes 1 to 3 follow below, and any other value adds no
				// Run Mode row.
				tableResult.Rows.Add(new object[] { "Run Mode",  "Auto" });
			}
            else if (_rules.RuleRunMode == 1)
            {
                // Each checked day is added with a trailing dash, then the time window is
                // appended. Mon and Fri with times 08:00 and 17:00 give "Scheduled:
                // Mon-Fri-08:00-17:00".
                string daysList = string.Empty;
                if (_rules.RuleDayMon == true) { daysList += "Mon-"; }
                if (_rules.RuleDayTue == true) { daysList += "Tue-"; }
                if (_rules.RuleDayWed == true) { daysList += "Wed-"; }
                if (_rules.RuleDayThu == true) { daysList += "Thu-"; }
                if (_rules.RuleDayFri == true) { daysList += "Fri-"; }
                if (_rules.RuleDaySat == true) { daysList += "Sat-"; }
                if (_rules.RuleDaySun == true) { daysList += "Sun-"; }
                daysList = daysList + _rules.RuleTimeFrom + "-" + _rules.RuleTimeTo;
                tableResult.Rows.Add(new object[] { "Run Mode", "Scheduled: " + daysList });
            }
            else if (_rules.RuleRunMode == 2)
            {
                // RunOnceDays 7 prints "Once Daily". Values 0 to 6 index DayNames, which starts
                // with Sunday, so 1 prints the current culture's name for Monday. RunOnceDays must
                // therefore stay within 0 to 7.
                if (_rules.RunOnceDays == 7)
                {
                    tableResult.Rows.Add(new object[] { "Run Mode", "Once Daily at: " + _rules.RunOnceHour + ":" + _rules.RunOnceMinute + " " + _rules.RunOnceMeridian });
                }
                else
                {
                    string dayname = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[_rules.RunOnceDays];
                    tableResult.Rows.Add(new object[] { "Run Mode", dayname + " at: " + _rules.RunOnceHour + ":" + _rules.RunOnceMinute + " " + _rules.RunOnceMeridian });
                }
            }
            else if (_rules.RuleRunMode == 3)
            {
                tableResult.Rows.Add(new object[] { "Run Mode", "Manual" });
            }
			
			// put down exceptions that were specified
			if (_rules.ExceptIfInAddressbook == true)
			{
				// Each exception flag adds its own "Except" row, so several flags give several
				// rows, in the fixed order below.
				tableResult.Rows.Add(new object[] { "Except",  "If Sender is in my Address Book"  } );
			}
			if (_rules.ExceptIfInSafeSenders == true)
			{
                tableResult.Rows.Add (new object[] { "Except",  "If Sender is in my Safe Senders List" } );
			}
			if (_rules.ExceptIfDomainInSafeSenders == true)
			{
                tableResult.Rows.Add (new object[] { "Except",  "If Sender's domain is in my Safe Senders List" } );
			}
			if (_rules.ExceptIfInBlockedSenders == true)
			{
				tableResult.Rows.Add(new object[] { "Except",  "If Sender is in my Blocked Senders List" } );
			}
			if (_rules.ExceptIfDomainInBlockedSenders == true)
			{
                tableResult.Rows.Add (new object[] { "Except",  "If Sender's domain is in my Blocked Senders List" } );
			}
			// Enabled text exceptions print their stored text unchanged, with no clause word in
			// front.
			if (_rules.ExceptIfFromEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if From", _rules.ExceptIfFrom});
			}
			if (_rules.ExceptIfToEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if To", _rules.ExceptIfTo});
			}
			if (_rules.ExceptIfCcEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if Cc", _rules.ExceptIfCc});
			}
			if (_rules.ExceptIfSubjectEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if Subject", _rules.ExceptIfSubject});
			}
			if (_rules.ExceptIfMessageEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if Message", _rules.ExceptIfMessage});
			}
			if (_rules.ExceptIfCategoryEnable == true) {
			  tableResult.Rows.Add(new object[] {"Except if Category", _rules.ExceptIfCategory});
			}
			if (_rules.ExceptIfHeaderEnable == true) { 
			  tableResult.Rows.Add(new object[] {"Except if Header",  _rules.ExceptIfHeader});
			}
			if (_rules.ExceptIfImportanceEnable == true) {
                // The importance and flag exceptions reuse the filter mappings, so
                // ExceptIfImportance 2 prints "High" and ExceptIfFlagStatus 16 prints "Red".
                tableResult.Rows.Add(new object[] { "Except if Importance", map("Importance", _rules.ExceptIfImportance) });
			}
			if (_rules.ExceptIfFlagStatusEnable == true) {
                tableResult.Rows.Add(new object[] { "Except if Flag Status", map("FlagStatus", _rules.ExceptIfFlagStatus)});
			}
		    
			// Returns the table's default view, which has no sort or filter set here, so the
			// report keeps the order in which rows were added.
			return tableResult.DefaultView;
		}
		
        /// <summary>
        /// Adds one row per address returned by Util.SplitSemiText. Only the first row carries the
        /// field label and the rest get a single-space label, so each group shows its label once.
        /// </summary>
        private void addFormattedAddresses(DataTable dt, string addresses, string fldname)
        {
            if (addresses.Length == 0)
            {
                return;
            }
			
			// first split string by semicolons if they exist
			// otherwise it stays as is
            string[] addressList = Util.SplitSemiText(addresses);
            // i counts the parts, so only the first takes fldname. A three-part list gives
            // (fldname, a), (" ", b) and (" ", c).
            int i = 1;
            foreach (string val in addressList)
            {
                if (i == 1)
                {
                    dt.Rows.Add(new object[] { fldname, val });
                }
                else
                {
                    dt.Rows.Add(new object[] {" ", val});
                }
                i++;
            }
        }


		/// <summary>the number of decimal places displayed for floats, updates format expr</summary>
		public int DecimalDisplayed
		{
			get {
				// MakeDocument reads this value once, when it registers the float format, so it
				// must be set before MakeDocument to have any effect.
				return decimalPlacesDisplayed;
			}
			set {
				decimalPlacesDisplayed = value;
			}
		}


		/// <summary>the number format to display based on DecimalDisplayed member</summary>
		public string DecimalFormatString
		{
			// Builds a standard .NET fixed-point format. The default of 1 gives "F1", so 3.14159
			// prints as "3.1"; a value of 3 gives "F3" and "3.142".
			get{ return "F" +DecimalDisplayed;}
		}

		/// <summary>
		/// Starts at one decimal place, which makes the default float format "F1".
		/// </summary>
		private int decimalPlacesDisplayed = 1;
		
        // maps a description based on supplied id and mapping name
        private string map(string mapname, int id)
        {
            // Searches _mappings in list order, matching both name and number. The first match
            // wins, and an unmatched pair returns the empty string rather than throwing.
            // map("MessageTime", 14) gives "15 min", while map("Importance", 5) gives "".
            string rval = "";
            foreach (Mapping mp in _mappings)
            {
                if (mp.MappingName == mapname && mp.val == id )
                {
                    rval = mp.Description;
                    break;
                }
            }
            return rval;
        }


		// initializes our mappings to store rule values and text values
		void initMappings()
		{
			// Each entry holds a mapping name, a display text and a stored value. The same number
			// means different things under different names: 1 is "Any" for SubjectClause but
			// "Read" for Status.
			_mappings = new ArrayList();

            _mappings.Add(new Mapping("SubjectClause", "All", 0));
            _mappings.Add(new Mapping("SubjectClause", "Any", 1));
            _mappings.Add(new Mapping("SubjectClause", "None", 2));
            _mappings.Add(new Mapping("SubjectClause", "Empty", 3));

            _mappings.Add(new Mapping("MessageClause", "All", 0));
            _mappings.Add(new Mapping("MessageClause", "Any", 1));
            _mappings.Add(new Mapping("MessageClause", "None", 2));
            _mappings.Add(new Mapping("MessageClause", " Empty", 3)); // added space to sort blank value at top of list

            _mappings.Add(new Mapping("CategoryClause", "All", 0));
            _mappings.Add(new Mapping("CategoryClause", "Any", 1));
            _mappings.Add(new Mapping("CategoryClause", "None", 2));

            _mappings.Add(new Mapping("HeaderClause", "All", 0));
            _mappings.Add(new Mapping("HeaderClause", "Any", 1));
            _mappings.Add(new Mapping("HeaderClause", "None", 2));

            _mappings.Add(new Mapping("Status", "Unread", 0));
            _mappings.Add(new Mapping("Status", "Read", 1));
            _mappings.Add(new Mapping("Status", "Any", 2));

            _mappings.Add(new Mapping("Importance", "Low", 0));
            _mappings.Add(new Mapping("Importance", "Normal", 1));
            _mappings.Add(new Mapping("Importance", "High", 2));
            _mappings.Add(new Mapping("Importance", "Any", 3));

            // FlagStatus codes are not sequential. Colors use 11 to 16, and 9, 2 and 1 stand for
            // None Set, Any Set and Complete.
            _mappings.Add(new Mapping("FlagStatus", "Don't Care", 0));
            _mappings.Add(new Mapping("FlagStatus", "None Set", 9));
            _mappings.Add(new Mapping("FlagStatus", "Red", 16));
            _mappings.Add(new Mapping("FlagStatus", "Blue", 15));
            _mappings.Add(new Mapping("FlagStatus", "Yellow", 14));
            _mappings.Add(new Mapping("FlagStatus", "Green", 13));
            _mappings.Add(new Mapping("FlagStatus", "Orange", 12));
            _mappings.Add(new Mapping("FlagStatus", "Purple", 11));
            _mappings.Add(new Mapping("FlagStatus", "Any Set", 2));
            _mappings.Add(new Mapping("FlagStatus", "Complete", 1));

            _mappings.Add(new Mapping("FlagStatus", "Don't Care", 0));
            _mappings.Add(new Mapping("FlagStatus", "None Set", 9));
            _mappings.Add(new Mapping("FlagStatus", "Any Set", 2));
            _mappings.Add(new Mapping("FlagStatus", "Complete", 1));
           
			_mappings.Add(new Mapping("OnlyItems", "All Items", 0));
            _mappings.Add(new Mapping("OnlyItems", "That I replied to", 102));
            _mappings.Add(new Mapping("OnlyItems", "That I forwarded", 104));

            // MessageTime ids are not in time order. 14 is 15 min, 1 to 12 run from 1 hr to 1 yr
            // with gaps filled by 15 to 20, and GetDataView handles 99 and 100 itself.
            _mappings.Add(new Mapping("MessageTime", "Any", 13));
            _mappings.Add(new Mapping("MessageTime", "15 min", 14));
            _mappings.Add(new Mapping("MessageTime", "1 hr", 1));
            _mappings.Add(new Mapping("MessageTime", "2 hrs", 2));
            _mappings.Add(new Mapping("MessageTime", "4 hrs", 3));
            _mappings.Add(new Mapping("MessageTime", "8 hrs", 4));
            _mappings.Add(new Mapping("MessageTime", "1 day", 5));
            _mappings.Add(new Mapping("MessageTime", "2 days", 6));
            _mappings.Add(new Mapping("MessageTime", "3 days", 15));
            _mappings.Add(new Mapping("MessageTime", "4 days", 16));
            _mappings.Add(new Mapping("MessageTime", "5 days", 17));
            _mappings.Add(new Mapping("MessageTime", "1 week", 7));
            _mappings.Add(new Mapping("MessageTime", "2 weeks", 8));
            _mappings.Add(new Mapping("MessageTime", "1 mo", 9));
            _mappings.Add(new Mapping("MessageTime", "2 mo", 10));
            _mappings.Add(new Mapping("MessageTime", "3 mo", 11));
            _mappings.Add(new Mapping("MessageTime", "6 mo", 18));
            _mappings.Add(new Mapping("MessageTime", "1 yr", 12));
            _mappings.Add(new Mapping("MessageTime", "2 yr", 19));
            _mappings.Add(new Mapping("MessageTime", "3 yr", 20));
            _mappings.Add(new Mapping("MessageTime", "Custom Days", 99));
            _mappings.Add(new Mapping("MessageTime", "Between Two Dates", 100));

            _mappings.Add(new Mapping("Attachments", "Ignore", 0));
            _mappings.Add(new Mapping("Attachments", "None", 1));
            _mappings.Add(new Mapping("Attachments", "1 or more", 2));

            _mappings.Add(new Mapping("SetStatus", "Set to Unread", 0));
            _mappings.Add(new Mapping("SetStatus", "Set to Read", 1));

            _mappings.Add(new Mapping("SetImportance", "Set to High", 2));
            _mappings.Add(new Mapping("SetImportance", "Set to Normal", 1));
            _mappings.Add(new Mapping("SetImportance", "Set to Low", 0));

            // SetFlagStatus uses the same color codes 11 to 16 as FlagStatus, adds 30 to 35 for
            // due-date choices, and uses 2 for Follow-up.
            _mappings.Add(new Mapping("SetFlagStatus", "Clear All", 9));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Red", 16));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Blue", 15));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Yellow", 14));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Green", 13));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Orange", 12));
            _mappings.Add(new Mapping("SetFlagStatus", "Set Purple", 11));
            _mappings.Add(new Mapping("SetFlagStatus", "Follow-up Complete", 1));
            _mappings.Add(new Mapping("SetFlagStatus", "Today", 30));
            _mappings.Add(new Mapping("SetFlagStatus", "Tomorrow", 31));
            _mappings.Add(new Mapping("SetFlagStatus", "This Week", 32));
            _mappings.Add(new Mapping("SetFlagStatus", "Next Week", 33));
            _mappings.Add(new Mapping("SetFlagStatus", "No Date", 34));
            _mappings.Add(new Mapping("SetFlagStatus", "Custom", 35));
            _mappings.Add(new Mapping("SetFlagStatus", "Follow-up Complete", 1));
            _mappings.Add(new Mapping("SetFlagStatus", "Follow-up", 2));

            _mappings.Add(new Mapping("SetCategory", "Add To", 1));
            _mappings.Add(new Mapping("SetCategory", "Clear All", 2));

            _mappings.Add(new Mapping("ReplyTo", "To Sender", 1));
            _mappings.Add(new Mapping("ReplyTo", "To All", 2));

            _mappings.Add(new Mapping("ModifySubject", "Prefix with", 1));
            _mappings.Add(new Mapping("ModifySubject", "Append", 2));
            _mappings.Add(new Mapping("ModifySubject", "Replace with", 3));

            // ExportTo uses codes 0, 1, 3 and 5 only. Any other code prints an empty text before
            // the colon in the Export Action row.
            _mappings.Add(new Mapping("ExportTo", "Text(.TXT)", 0));
            _mappings.Add(new Mapping("ExportTo", "Message(.MSG)", 3));
            _mappings.Add(new Mapping("ExportTo", "Rich Text(.RTF)", 1));
            _mappings.Add(new Mapping("ExportTo", "HTML(.HTM)", 5));

            _mappings.Add(new Mapping("DetachTo", "Compress", 3));
            _mappings.Add(new Mapping("DetachTo", "Compress, Detach/Save To", 4));
            _mappings.Add(new Mapping("DetachTo", "Detach/Save To", 1));
            _mappings.Add(new Mapping("DetachTo", "Delete", 2));

            // The three DeleteType codes 0, 1 and 2 are the only values that map to a description
            // in the Delete Action row.
            _mappings.Add(new Mapping("DeleteType", "Soft Delete - bypass Deleted Items folder", 0));
            _mappings.Add(new Mapping("DeleteType", "Delete - move to Deleted Items folder", 1));
            _mappings.Add(new Mapping("DeleteType", "Hard Delete - Permanent, Exchange only", 2));
            
		}

	}
}
