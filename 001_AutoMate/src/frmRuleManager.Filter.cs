/*
 * Builds the rule list shown in the rule manager from the filter the user picked. The first combo
 * box chooses the criterion, and the second supplies the value to match. A query over rule
 * summaries is composed for that criterion and is narrowed to rules or templates according to the
 * template toggle. The query is ordered by run order and handed to loadRules together with the
 * grouping and sort settings, and the data context is then disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.Entity;
using System.Linq.Expressions;

using Exception = System.Exception;
using Entities = DataModel.Entities;
using Action = DataModel.Action;

namespace AutoMate
{
	public partial class frmRuleManager : Office2007RibbonForm
	{
		#region Filter Methods

		/// <summary>
		/// Nothing is run against the database here. The method only composes a deferred query, so
		/// the results are read when loadRules enumerates them.
		/// </summary>
		private void loadRulesByFilter()
		{
			// The context is opened from the add-in's stored setting. The queries built below stay
			// bound to this context, so they can be read only until the Dispose call at the end.
			Entities _context = Entities.Create(_addin.CS);
			// Null means no filter. It stays null for "show all", for a filter index not listed
			// below, and for an action name not listed below.
			IQueryable<DataModel.RuleSummary> matchedRules = null;

			// The selected index picks the criterion. For example, index 4 with group value 7
			// yields rules whose RuleGroupID is 7.
			switch (CBWrapper.GetSelectedValue(cmbFilterBy))
			{
				// matchedRules is left null here, so the Favorite and SortID step below is skipped
				// as well.
				case 0: //Show all
					break;

				// The rule type is compared against the second combo box's numeric value.
				case 1: //Rule type
					int rType = CBWrapper.GetSelectedValue(cmbFilterValue);
					matchedRules = _context.RuleSummaries.Where(r => r.RuleType == rType);
					break;

				// Folders are matched by the displayed path text rather than a numeric value, so
				// the comparison is on the exact path string.
				case 2: //Source Folder
					string sourceFolderPath = GetSelectedText(cmbFilterValue);
					matchedRules = _context.RuleSummaries.Where(r => r.SourceFolderPath == sourceFolderPath);
					break;

				// This uses the same text match as the source folder case, but against the
				// destination folder path.
				case 3: //Move To Folder
					string moveFolderPath = GetSelectedText(cmbFilterValue);
					matchedRules = _context.RuleSummaries.Where(r => r.MoveFolderPath == moveFolderPath);
					break;

				// The rule group is matched by its numeric ID taken from the combo box value.
				case 4: //Rule Group
					int ruleGroupID = CBWrapper.GetSelectedValue(cmbFilterValue);
					matchedRules = _context.RuleSummaries.Where(r => r.RuleGroupID == ruleGroupID);
					break;

				// The combo value names a column of Action. Each rule is joined to its Action rows
				// by RuleID, and a rule is kept for each joined row whose named flag is true. Only
				// the names tested here filter anything.
				case 5: //Actions.......
					string action = CBWrapperOpt.GetSelectedValueOpt(cmbFilterValue);

					if (action == "StatusActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.StatusActionEnable == true).Select(y => y.r); }
					else if (action == "FlagStatusActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.FlagStatusActionEnable == true).Select(y => y.r); }
                    else if (action == "ImportanceActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ImportanceActionEnable == true).Select(y => y.r); }
					else if (action == "ModifyCategoryEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ModifyCategoryEnable == true).Select(y => y.r); }
					else if (action == "ModifySubjectEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ModifySubjectEnable == true).Select(y => y.r); }
					else if (action == "ForwardEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ForwardEnable == true).Select(y => y.r); }
					else if (action == "ReplyActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ReplyActionEnable == true).Select(y => y.r); }
					else if (action == "ExportActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.ExportActionEnable == true).Select(y => y.r); }
					else if (action == "AttachmentActionEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.AttachmentActionEnable == true).Select(y => y.r); }
					else if (action == "PrintAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.PrintAction == true).Select(y => y.r); }
					else if (action == "CopyAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.CopyAction == true).Select(y => y.r); }
					else if (action == "MoveAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.MoveAction == true).Select(y => y.r); }
					else if (action == "AlertAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.AlertAction == true).Select(y => y.r); }
					else if (action == "SoundAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.SoundAction == true).Select(y => y.r); }
					else if (action == "OpenMessageAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.OpenMessageAction == true).Select(y => y.r); }
					else if (action == "DeleteAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.DeleteAction == true).Select(y => y.r); }
					else if (action == "CreateNoteEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.CreateNoteEnable == true).Select(y => y.r); }
					else if (action == "RunProgramEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.RunProgramEnable == true).Select(y => y.r); }
					else if (action == "SendMessageEnable") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.SendMessageEnable == true).Select(y => y.r); }
					else if (action == "StopProcessingAction") { matchedRules = _context.RuleSummaries.Join(_context.Actions, r => r.RuleID, a => a.RuleID, (r, a) => new { r, a }).Where(x => x.a.StopProcessingAction == true).Select(y => y.r); }
					// Any name not tested above leaves matchedRules null, which behaves the same
					// as "show all".
					break;
			}

			// Only the list shown (rules or templates) is filtered, in run order.
			if (matchedRules != null)
				matchedRules = matchedRules.Where(r => r.Favorite == btnRuleTemplates.Checked).OrderBy(r => r.SortID);
			// loadRules must finish enumerating matchedRules before it returns, because the next
			// line disposes the context the query depends on.
			loadRules(matchedRules, btnShowInGroups.Checked, _sortcolumn);
			// The context is disposed only after loadRules returns. Any query that is read later
			// would fail against a disposed context.
			_context.Dispose();
		}
		#endregion
	}
}
