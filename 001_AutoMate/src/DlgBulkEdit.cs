/*
 * Applies one batch of setting changes to a fixed set of stored rules at once. The constructor
 * lists the target rules from a data context and caches the Outlook MAPI namespace plus the
 * default Inbox and Sent Items folders. The user picks a property (a PropWrapper) in cmbProperty,
 * which rebuilds the value choices in cmbSetting, may fill a value through the "..." picker, and
 * adds it to lstSummary with the wrapper as the item's Tag. OK first checks for conflicts, then
 * bulkUpdates checks that dependent properties are present, writes every summary entry into every
 * target rule and saves once. OK and Cancel only hide the form; the caller reads Cancelled, and
 * closing the form disposes the context and releases the cached COM objects.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataModel;

namespace AutoMate
{
	public partial class DlgBulkEdit : DevComponents.DotNetBar.OfficeForm
	{
		/// <summary>
		/// Set to true by Cancel and to false only after bulkUpdates succeeds; the caller reads it
		/// through Cancelled once the dialog is hidden.
		/// </summary>
		private bool _cancelled;
		/// <summary>
		/// The module passed to the constructor, cast to AddinModule; it supplies the Outlook
		/// application, the connection string, the Outlook major version, folder path lookup and
		/// contact selection.
		/// </summary>
		private AddinModule _addin;

		/// <summary>
		/// The wrapper currently selected in cmbProperty. The picker and Add write into this same
		/// instance, and Add stores it as the summary item's Tag.
		/// </summary>
		private PropWrapper _curprop;
		/// <summary>
		/// Rule IDs to change; the constructor uses them to list rule names and bulkUpdates uses
		/// them to select the rules it edits.
		/// </summary>
		List<int> _targetruleids;

		/// <summary>
		/// Taken from the add-in in the constructor; unlike the three objects below, it is not
		/// released in FormClosed.
		/// </summary>
		private Microsoft.Office.Interop.Outlook._Application _olApp;
		/// <summary>
		/// Obtained once in the constructor and released in FormClosed, together with the two
		/// default folders below.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.NameSpace _namespace;
		/// <summary>
		/// Read only when Rule Type is set to 0, to point the rule's source at this folder.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.MAPIFolder _inboxFolder;
		/// <summary>
		/// Read only when Rule Type is set to 1, to point the rule's source at this folder.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.MAPIFolder _sentitemsFolder;

		/// <summary>
		/// One data context for the dialog's whole lifetime. Every rule edit in bulkUpdates is
		/// tracked here until its single SaveChanges call, and FormClosed disposes it.
		/// </summary>
		private DataModel.Entities _context;

		/// <summary>
		/// Builds the controls only; every handler beyond layout relies on the fields that the
		/// two-argument constructor sets.
		/// </summary>
		public DlgBulkEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets up the data context and Outlook objects, then shows the names of the target rules
		/// in lstRules.
		/// </summary>
		public DlgBulkEdit(AddinExpress.MSO.ADXAddinModule module, List<int> targetruleids)
			: this()
		{
			// The cast throws InvalidCastException if the module is not an AddinModule.
			_addin = (AddinModule)module;
			_olApp = _addin.OutlookApp;

			_context = DataModel.Entities.Create(_addin.CS);

			_targetruleids = targetruleids;

			// The query is deferred: Count() runs it once and the foreach runs it again.
			var rules = _context.Rules.Where(r => _targetruleids.Contains(r.RuleID));
			if (rules != null && rules.Count() > 0)
			{
				foreach (var rule in rules)
				{
					lstRules.Items.Add(new ListViewItem(rule.RuleName));
				}
			}
			// Width -2 asks the ListView to size the column to its header; because this is the
			// last column, it also takes up the remaining width.
			lstRules.Columns[0].Width = -2;

			// The namespace and the folders below are fetched here so that bulkUpdates can read
			// their EntryID and StoreID when a rule type is changed.
			_namespace = _olApp.GetNamespace("MAPI");

			// Get Inbox folder.
			_inboxFolder = _namespace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);

			// Get SentItems folder.
			_sentitemsFolder = _namespace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSentMail);

		}


		/// <summary>
		/// Disposes the data context, which discards any edits that were not saved, and releases
		/// the cached namespace and folder COM objects.
		/// </summary>
		private void DlgBulkEdit_FormClosed(object sender, FormClosedEventArgs e)
		{
			this._context.Dispose();

			if (_namespace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
			if (_inboxFolder != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(_inboxFolder);
			if (_sentitemsFolder != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sentitemsFolder);
		}

		/// <summary>
		/// Stops before any write when conflicts returns text. If bulkUpdates returns false because
		/// a dependency is missing, the form stays open and _cancelled is left as it was.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			var c = conflicts();
			if (c.Length > 0)
			{
				MessageBoxEx.Show("There are some conlicts that must be resolved before applying the updates: \r\n\r\n" + c);
				return;
			}

			if (bulkUpdates())
			{
				_cancelled = false;
				this.Visible = false;
			}
		}
		/// <summary>
		/// Marks the dialog as cancelled and hides it; no rule has been changed at this point,
		/// because bulkUpdates only runs from OK.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			_cancelled = true;
			this.Visible = false;
		}
		/// <summary>
		/// Read by the caller after the dialog is hidden to decide whether the bulk edit was
		/// applied.
		/// </summary>
		public bool Cancelled
		{
			get
			{
				return this._cancelled;
			}
			set
			{
				this._cancelled = value;
			}
		}
		/// <summary>
		/// Replacing the list changes which rules bulkUpdates edits, but lstRules still shows the
		/// names loaded in the constructor.
		/// </summary>
		public List<int> TargetRuleIDs
		{
			get
			{
				return this._targetruleids;
			}
			set
			{
				this._targetruleids = value;
			}
		}

		/// <summary>
		/// Identifies which rule field a PropWrapper edits; both cmbProperty_SelectedIndexChanged
		/// and bulkUpdates switch on it.
		/// </summary>
		public enum BulkSetting
		{
			bsNoSetting,
			bsAttachmentAction,
			bsAttachments,
			bsMsgAgeID,
			bsMsgAgeNewerID,
			bsFlagStatus,
			bsSetFlagStatus,
			bsImportance,
			bsDelete,
			bsStatus,
			bsSetStatusAction,
			bsSetImportanceAction,
			bsCategoryClause,
			bsHeaderClause,
			bsPropertyMatching,
			bsCategory,
			bsFromAddress,
			bsToAddress,
			bsCcAddress,
			bsForwardAddress,
			bsSourceFolder,
			bsMoveFolder,
			bsCopyFolder,
			bsAttachmentSavePath,
			bsActive,
			bsAttachmentActionEnable,
			bsFromSentOnBehalf,
			bsCopyEnable,
			bsMoveEnable,
			bsSetStatusEnable,
			bsForwardAddressEnable,
			bsRecurseSubFolders,
			bsDeleteEnable,
			bsSetFlagEnable,
			bsStopProcessing,
			bsProcessNewerOnly,
			bsSetImportanceEnable,
			bsCounter1Operator,
			bsCounter2Operator,
			bsCounter3Operator,
			bsCounter4Operator,
			bsCounter5Operator,
			bsCounter1Value,
			bsCounter2Value,
			bsCounter3Value,
			bsCounter4Value,
			bsCounter5Value,
			bsCounter1Action,
			bsCounter2Action,
			bsCounter3Action,
			bsCounter4Action,
			bsCounter5Action,
			bsRuleType,
			bsRunEvery
		}

		/// <summary>
		/// Fills cmbProperty with one wrapper per editable field. Because cmbProperty is sorted,
		/// the order of these calls does not set the order shown to the user.
		/// </summary>
		private void DlgBulkEdit_Load(object sender, EventArgs e)
		{
			// Basics
			cmbProperty.Items.Add(new PropWrapper("Basics: Rule Type", DlgBulkEdit.BulkSetting.bsRuleType));
			// The optional third argument chooses what the "..." button opens; entries without it
			// use the wrapper's default selector.
			cmbProperty.Items.Add(new PropWrapper("Basics: Process Newer Messages Only", DlgBulkEdit.BulkSetting.bsProcessNewerOnly));
			// A folder picked here also stores EntryID and StoreID on the wrapper, and bulkUpdates
			// copies them into the rule's source.
			cmbProperty.Items.Add(new PropWrapper("Basics: Source Folder", DlgBulkEdit.BulkSetting.bsSourceFolder, PropWrapper.SelectorType.pwOutlookFolder));
			cmbProperty.Items.Add(new PropWrapper("Basics: Recurse SubFolders", DlgBulkEdit.BulkSetting.bsRecurseSubFolders));
			cmbProperty.Items.Add(new PropWrapper("Basics: Older Than", DlgBulkEdit.BulkSetting.bsMsgAgeID));
			cmbProperty.Items.Add(new PropWrapper("Basics: Newer Than", DlgBulkEdit.BulkSetting.bsMsgAgeNewerID));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Property Matching", DlgBulkEdit.BulkSetting.bsPropertyMatching));
			cmbProperty.Items.Add(new PropWrapper("Basics: Enabled", DlgBulkEdit.BulkSetting.bsActive));
			// The fourth argument names another entry that must also be in the summary before
			// bulkUpdates will run. Category Match Type and Category name each other, so both have
			// to be added.
			cmbProperty.Items.Add(new PropWrapper("Conditions: Category Match Type", DlgBulkEdit.BulkSetting.bsCategoryClause, PropWrapper.SelectorType.pwCategory, "Conditions: Category"));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Category", DlgBulkEdit.BulkSetting.bsCategory, PropWrapper.SelectorType.pwCategory, "Conditions: Category Match Type"));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Flag Status", DlgBulkEdit.BulkSetting.bsFlagStatus));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Importance", DlgBulkEdit.BulkSetting.bsImportance));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Status", DlgBulkEdit.BulkSetting.bsStatus));
			cmbProperty.Items.Add(new PropWrapper("Basics: From Sent On Behalf", DlgBulkEdit.BulkSetting.bsFromSentOnBehalf, PropWrapper.SelectorType.pwOutlookContacts));
			cmbProperty.Items.Add(new PropWrapper("Addresses: From Address", DlgBulkEdit.BulkSetting.bsFromAddress, PropWrapper.SelectorType.pwOutlookContacts));
			cmbProperty.Items.Add(new PropWrapper("Addresses: To Address", DlgBulkEdit.BulkSetting.bsToAddress, PropWrapper.SelectorType.pwOutlookContacts));
			cmbProperty.Items.Add(new PropWrapper("Addresses: Cc Address", DlgBulkEdit.BulkSetting.bsCcAddress, PropWrapper.SelectorType.pwOutlookContacts));
			cmbProperty.Items.Add(new PropWrapper("Conditions: Attachments", DlgBulkEdit.BulkSetting.bsAttachments));
			cmbProperty.Items.Add(new PropWrapper("Scheduling: Run Every", DlgBulkEdit.BulkSetting.bsRunEvery));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 1 Operator", DlgBulkEdit.BulkSetting.bsCounter1Operator));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 2 Operator", DlgBulkEdit.BulkSetting.bsCounter2Operator));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 3 Operator", DlgBulkEdit.BulkSetting.bsCounter3Operator));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 4 Operator", DlgBulkEdit.BulkSetting.bsCounter4Operator));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 5 Operator", DlgBulkEdit.BulkSetting.bsCounter5Operator));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 1 Value", DlgBulkEdit.BulkSetting.bsCounter1Value));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 2 Value", DlgBulkEdit.BulkSetting.bsCounter2Value));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 3 Value", DlgBulkEdit.BulkSetting.bsCounter3Value));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 4 Value", DlgBulkEdit.BulkSetting.bsCounter4Value));
			cmbProperty.Items.Add(new PropWrapper("Advanced: Counter 5 Value", DlgBulkEdit.BulkSetting.bsCounter5Value));

			// Actions
			cmbProperty.Items.Add(new PropWrapper("Actions: Forward Action Enable", DlgBulkEdit.BulkSetting.bsForwardAddressEnable, PropWrapper.SelectorType.pwOutlookContacts));
			// The dependency text must match the other entry's PropertyName exactly, because
			// bulkUpdates compares the two strings.
			cmbProperty.Items.Add(new PropWrapper("Actions: Forward To Address", DlgBulkEdit.BulkSetting.bsForwardAddress, PropWrapper.SelectorType.pwOutlookContacts, "Actions: Forward Action Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Flag Enable", DlgBulkEdit.BulkSetting.bsSetFlagEnable));
			// Adding Set Flag Status without "Actions: Set Flag Enable" makes OK report that name
			// as a missing dependent field.
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Flag Status", DlgBulkEdit.BulkSetting.bsSetFlagStatus, PropWrapper.SelectorType.pwNone, "Actions: Set Flag Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Importance Enable", DlgBulkEdit.BulkSetting.bsSetImportanceEnable));
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Importance Action", DlgBulkEdit.BulkSetting.bsSetImportanceAction, PropWrapper.SelectorType.pwNone, "Actions: Set Importance Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Attachment Save Enable", DlgBulkEdit.BulkSetting.bsAttachmentActionEnable));
			cmbProperty.Items.Add(new PropWrapper("Actions: Attachment Save Type", DlgBulkEdit.BulkSetting.bsAttachmentAction, PropWrapper.SelectorType.pwNone, "Actions: Attachment Save Enable"));
			// Both Attachment Save Type and Save Path depend on the same enable entry; if it is
			// missing, bulkUpdates lists it only once.
			cmbProperty.Items.Add(new PropWrapper("Actions: Attachment Save Path", DlgBulkEdit.BulkSetting.bsAttachmentSavePath, PropWrapper.SelectorType.pwFileSystemFolder, "Actions: Attachment Save Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Delete Enable", DlgBulkEdit.BulkSetting.bsDeleteEnable));
			cmbProperty.Items.Add(new PropWrapper("Actions: Delete", DlgBulkEdit.BulkSetting.bsDelete, PropWrapper.SelectorType.pwNone, "Actions: Delete Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Stop Processing", DlgBulkEdit.BulkSetting.bsStopProcessing));
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Status Enable", DlgBulkEdit.BulkSetting.bsSetStatusEnable));
			cmbProperty.Items.Add(new PropWrapper("Actions: Set Status Action", DlgBulkEdit.BulkSetting.bsSetStatusAction, PropWrapper.SelectorType.pwNone, "Actions: Set Status Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Move Enable", DlgBulkEdit.BulkSetting.bsMoveEnable));
			// Move and Copy folders use the Outlook folder picker, so their EntryID and StoreID
			// come from the picked folder.
			cmbProperty.Items.Add(new PropWrapper("Actions: Move To Folder", DlgBulkEdit.BulkSetting.bsMoveFolder, PropWrapper.SelectorType.pwOutlookFolder, "Actions: Move Enable"));
			cmbProperty.Items.Add(new PropWrapper("Actions: Copy Enable", DlgBulkEdit.BulkSetting.bsCopyEnable));
			cmbProperty.Items.Add(new PropWrapper("Actions: Copy To Folder", DlgBulkEdit.BulkSetting.bsCopyFolder, PropWrapper.SelectorType.pwOutlookFolder, "Actions: Copy Enable"));
		}

		/// <summary>
		/// Replaces the value choices for the newly chosen property. Clearing the items also drops
		/// any value the picker added for the previous property.
		/// </summary>
		private void cmbProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			// _curprop now points at the selected wrapper, which is what btnSelect_Click and
			// btnAdd_Click work on.
			_curprop = (PropWrapper)cmbProperty.SelectedItem;
			cmbSetting.Items.Clear();
			cmbSetting.Text = "";
			// A BulkSetting with no case here keeps the previous DropDownStyle and button state,
			// and its value list stays empty.
			switch (_curprop.PropertyType)
			{
				case BulkSetting.bsAttachmentAction:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// Most choices come from Util.GetDataList by key. bulkUpdates casts the
					// selected item to CBWrapper and writes its integer val.
					this.cmbSetting.Items.AddRange(Util.GetDataList("DetachType"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsAttachments:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("Attachments"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsMsgAgeID:
				case BulkSetting.bsMsgAgeNewerID:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// Message ages come from the database ordered by ID, and each is wrapped with
					// its description and its ID as an int.
					var msgages = this._context.MsgAges.OrderBy(m => m.MsgAgeID);
					foreach (var msgage in msgages)
					{
						cmbSetting.Items.Add(new CBWrapper(msgage.Description, Convert.ToInt32(msgage.MsgAgeID)));
					}
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsFlagStatus:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// Version 11 gets its own list and later versions get the general one; for a
					// version below 11 no items are added, so no value can be chosen.
					if (_addin.OutlookMajorVersion == 11)
					{
						this.cmbSetting.Items.AddRange(Util.GetDataList("FlagStatus11"));
					}
					else if (_addin.OutlookMajorVersion > 11)
					{
						this.cmbSetting.Items.AddRange(Util.GetDataList("FlagStatus"));
					}
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsSetFlagStatus:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					if (_addin.OutlookMajorVersion == 11)
					{
						this.cmbSetting.Items.AddRange(Util.GetDataList("SetFlagStatus11"));
					}
					else if (_addin.OutlookMajorVersion > 11)
					{
						this.cmbSetting.Items.AddRange(Util.GetDataList("SetFlagStatus"));
					}
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsImportance:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("Importance"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsDelete:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("DeleteAction"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsStatus:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("Status"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsSetStatusAction:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("SetStatus"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsSetImportanceAction:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("SetImportance"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsCategoryClause:
				case BulkSetting.bsHeaderClause:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("CategoryClause"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsPropertyMatching:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("PropertyMatching"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsCategory:
				case BulkSetting.bsFromAddress:
				case BulkSetting.bsToAddress:
				case BulkSetting.bsCcAddress:
				case BulkSetting.bsForwardAddress:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// bulkUpdates compares the From, To, Cc and Forward settings with this exact
					// text and writes an empty address when they match.
					cmbSetting.Items.Add("[Clear All Addresses]");
					this.btnSelect.Enabled = true;
					break;

				case BulkSetting.bsSourceFolder:
				case BulkSetting.bsMoveFolder:
				case BulkSetting.bsCopyFolder:
				case BulkSetting.bsAttachmentSavePath:
					// The list starts empty, so a value can only come from the "..." picker.
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.btnSelect.Enabled = true;
					break;

				case BulkSetting.bsActive:
				case BulkSetting.bsAttachmentActionEnable:
				case BulkSetting.bsFromSentOnBehalf:
				case BulkSetting.bsCopyEnable:
				case BulkSetting.bsMoveEnable:
				case BulkSetting.bsSetStatusEnable:
				case BulkSetting.bsForwardAddressEnable:
				case BulkSetting.bsRecurseSubFolders:
				case BulkSetting.bsDeleteEnable:
				case BulkSetting.bsSetFlagEnable:
				case BulkSetting.bsStopProcessing:
				case BulkSetting.bsProcessNewerOnly:
				case BulkSetting.bsSetImportanceEnable:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// bulkUpdates maps a val of 0 to false and any other val to true.
					this.cmbSetting.Items.AddRange(Util.GetDataList("TrueFalse"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsCounter1Operator:
				case BulkSetting.bsCounter2Operator:
				case BulkSetting.bsCounter3Operator:
				case BulkSetting.bsCounter4Operator:
				case BulkSetting.bsCounter5Operator:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("CntrMatchOper"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsCounter1Value:
				case BulkSetting.bsCounter2Value:
				case BulkSetting.bsCounter3Value:
				case BulkSetting.bsCounter4Value:
				case BulkSetting.bsCounter5Value:
					// Simple style lets the user type a value; Add parses it with Convert.ToInt32,
					// so text that is not an integer throws FormatException there.
					this.cmbSetting.DropDownStyle = ComboBoxStyle.Simple;
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsCounter1Action:
				case BulkSetting.bsCounter2Action:
				case BulkSetting.bsCounter3Action:
				case BulkSetting.bsCounter4Action:
				case BulkSetting.bsCounter5Action:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("CntrAction"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsRunEvery:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					this.cmbSetting.Items.AddRange(Util.GetDataList("RunEvery"));
					this.btnSelect.Enabled = false;
					break;

				case BulkSetting.bsRuleType:
					this.cmbSetting.DropDownStyle = ComboBoxStyle.DropDownList;
					// Rule types are loaded without ordering and wrapped as title plus RuleTypeID,
					// which bulkUpdates writes to rule.RuleType.
					var ruletypes = this._context.RuleTypes;
					foreach (var ruletype in ruletypes)
					{
						cmbSetting.Items.Add(new CBWrapper(ruletype.RuleTypeTitle, ruletype.RuleTypeID));
					}
					this.btnSelect.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Runs the picker that matches the current wrapper's selector. Each picker stores its
		/// result in _curprop.Setting and adds it to cmbSetting as the selected item, so Add can
		/// copy it back from SelectedItem.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			switch (_curprop.ButtonSelector)
			{
				case PropWrapper.SelectorType.pwOutlookFolder:
					Microsoft.Office.Interop.Outlook.MAPIFolder folder = null;
					// Uses its own namespace reference, separate from the cached _namespace, and
					// releases it at the end of this case.
					Microsoft.Office.Interop.Outlook.NameSpace ns = _addin.OutlookApp.GetNamespace("MAPI");

					// PickFolder returns null when the user cancels, and in that case nothing is
					// stored.
					folder = ns.PickFolder();
					if (folder != null)
					{
						// These IDs are kept on the wrapper and later written into the source,
						// move or copy fields of each rule.
						_curprop.EntryID = folder.EntryID;
						_curprop.StoreID = folder.StoreID;
						_curprop.Setting = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
						cmbSetting.Items.Add(_curprop.Setting);
						cmbSetting.SelectedItem = _curprop.Setting;
						// The folder is released only after its IDs and path have been read.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
					}
					if (ns != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(ns);
					break;

				case PropWrapper.SelectorType.pwOutlookContacts:
					var addr = _addin.SelectContact(null, this);
					// Only a non-null, non-empty address is taken as a selection.
					if (!(addr == null) && addr.Length > 0)
					{
						_curprop.Setting = addr;
						cmbSetting.Items.Add(_curprop.Setting);
						cmbSetting.SelectedItem = _curprop.Setting;
					}
					break;

				case PropWrapper.SelectorType.pwFileSystemFolder:
					// Only a confirmed, non-empty path is taken as a selection.
					if (this.folderDialog.ShowDialog() == DialogResult.OK && this.folderDialog.SelectedPath.Length > 0)
					{
						_curprop.Setting = this.folderDialog.SelectedPath;
						cmbSetting.Items.Add(_curprop.Setting);
						cmbSetting.SelectedItem = _curprop.Setting;
					}
					break;

				case PropWrapper.SelectorType.pwCategory:
					// Opened with an empty starting list; Categories is read only when the dialog
					// was not cancelled.
					DlgCategories dlgcats = new DlgCategories(string.Empty);
					dlgcats.ShowDialog();

					if (!dlgcats.Cancelled)
					{
						this._curprop.Setting = dlgcats.Categories;
						cmbSetting.Items.Add(_curprop.Setting);
						cmbSetting.SelectedItem = _curprop.Setting;
					}
					// Disposed here because a form shown with ShowDialog is not disposed when it
					// closes.
					dlgcats.Dispose();
					break;
				case PropWrapper.SelectorType.pwNone:
					break;
			}
		}

		/// <summary>
		/// Returns one line of text per conflict, and an empty string when there are none. Only the
		/// presence of Delete Enable and Move Enable counts, whatever true or false value either
		/// holds. Because Add refuses duplicates, this produces at most one line.
		/// </summary>
		private string conflicts()
		{
			Cursor.Current = Cursors.WaitCursor;
			var conf = string.Empty;

			foreach (ListViewItem item in lstSummary.Items)
			{
				if (((PropWrapper)item.Tag).PropertyType == DlgBulkEdit.BulkSetting.bsDeleteEnable && propexisits(DlgBulkEdit.BulkSetting.bsMoveEnable))
				{
					conf += "Actions Delete and Move are in conflict\r\n";
				}
			}

			Cursor.Current = Cursors.Default;
			return conf;
		}
		// routine to identify if a property was added
		private bool propexisits(DlgBulkEdit.BulkSetting proptype)
		{
			foreach (ListViewItem item in lstSummary.Items)
			{
				if (((PropWrapper)item.Tag).PropertyType == proptype)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Works in two phases. First every summary entry's dependency must be present; if any is
		/// missing, it shows the names and returns false before changing anything. Then it writes
		/// each entry into each target rule and saves once. It returns true only after SaveChanges.
		/// </summary>
		private bool bulkUpdates()
		{
			Cursor.Current = Cursors.WaitCursor;

			// check for dependencies.
			var missing = string.Empty;
			PropWrapper prop = null;

			// Holds dependency names that have already been reported. For example, Attachment Save
			// Type and Save Path both name "Actions: Attachment Save Enable", but that name is
			// listed once.
			var list = new System.Collections.ArrayList();
			foreach (ListViewItem item in lstSummary.Items)
			{
				prop = (PropWrapper)item.Tag;
				// An entry with an empty DependencyColumn has no prerequisite.
				if (prop.DependencyColumn != string.Empty)
				{
					bool found = false;
					foreach (ListViewItem item2 in lstSummary.Items)
					{
						// Skips the entry itself and then matches on the dependency's
						// PropertyName.
						if (item != item2 && ((PropWrapper)item2.Tag).PropertyName == prop.DependencyColumn)
						{
							found = true;
							break;
						}
					}
					if (!found && !(list.Contains(prop.DependencyColumn)))
					{
						missing += prop.DependencyColumn + "\r\n";
						list.Add(prop.DependencyColumn);
					}
				}
			}
			if (missing.Length > 0)
			{
				MessageBoxEx.Show("The following dependent field(s) must also be configured: \r\n\r\n" + missing);
				Cursor.Current = Cursors.Default;
				return false;
			}

			// Entries are applied in summary order, so when two entries touch the same field, the
			// one added later wins.
			foreach (ListViewItem item in lstSummary.Items)
			{
				PropWrapper curprop = (PropWrapper)item.Tag;
				int setting = 0;
				// The rule query runs once per summary entry; with 3 entries and 10 target rules,
				// GetRuleDependancies is called 30 times.
				var rules = this._context.Rules.Where(r => _targetruleids.Contains(r.RuleID));
				if (rules == null) break;
				foreach (var rule in rules)
				{
					// grule gives the rule's condition, action and counter records. Edits to them
					// and to rule itself are tracked by _context and written by SaveChanges.
					var grule = DataModel.Rule.GetRuleDependancies(_context, rule.RuleID);
					CBWrapper cbs = null;

					switch (curprop.PropertyType)
					{
						case DlgBulkEdit.BulkSetting.bsMsgAgeID:
							// For list-based settings, Setting holds the CBWrapper that Add copied
							// from SelectedItem.
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.MsgAgeID = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsMsgAgeNewerID:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.MsgAgeNewerID = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsFlagStatus:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.FlagStatus = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsAttachments:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.AttachmentStatus = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsImportance:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.Importance = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsStatus:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.Status = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsPropertyMatching:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.PropertyMatchType = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsSetImportanceEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.ImportanceActionEnable = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsSetImportanceAction:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.ImportanceAction = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsSetStatusEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.StatusActionEnable = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsSetStatusAction:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.StatusAction = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsSourceFolder:
							// Folder settings carry the display path in Setting and the Outlook
							// IDs on the wrapper, all filled by the folder picker.
							grule.condition.SourceFolderPath = (string)curprop.Setting;
							grule.condition.SrcEntryID = curprop.EntryID;
							grule.condition.SrcStoreID = curprop.StoreID;
							break;

						case DlgBulkEdit.BulkSetting.bsCopyFolder:
							grule.action.CopyFolderPath = (string)curprop.Setting;
							grule.action.EntryIDCopy = curprop.EntryID;
							grule.action.StoreIDCopy = curprop.StoreID;
							break;

						case DlgBulkEdit.BulkSetting.bsMoveFolder:
							grule.action.MoveFolderPath = (string)curprop.Setting;
							grule.action.EntryIDMove = curprop.EntryID;
							grule.action.StoreIDMove = curprop.StoreID;
							break;

						case DlgBulkEdit.BulkSetting.bsFromAddress:
							// The sentinel item clears the address; any other text replaces it.
							if ((string)curprop.Setting != "[Clear All Addresses]")
							{
								grule.condition.FromAddress = (string)curprop.Setting;
							}
							else
							{
								grule.condition.FromAddress = "";
							}
							break;

						case DlgBulkEdit.BulkSetting.bsToAddress:
							if ((string)curprop.Setting != "[Clear All Addresses]")
							{
								grule.condition.ToAddress = (string)curprop.Setting;
							}
							else
							{
								grule.condition.ToAddress = "";
							}
							break;

						case DlgBulkEdit.BulkSetting.bsCcAddress:
							if ((string)curprop.Setting != "[Clear All Addresses]")
							{
								grule.condition.CcAddress = (string)curprop.Setting;
							}
							else
							{
								grule.condition.CcAddress = "";
							}
							break;

						case DlgBulkEdit.BulkSetting.bsRecurseSubFolders:
							cbs = (CBWrapper)curprop.Setting;
							// Recurse, Active, Process Newer Only, Run Every and Rule Type live on
							// the rule record itself, not on grule.
							rule.RecurseSubFolders = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsForwardAddressEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.ForwardEnable = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsForwardAddress:
							if ((string)curprop.Setting != "[Clear All Addresses]")
							{
								grule.action.ForwardAddress = (string)curprop.Setting;
							}
							else
							{
								grule.action.ForwardAddress = "";
							}
							break;

						case DlgBulkEdit.BulkSetting.bsCategory:
							grule.condition.Category = (string)curprop.Setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCategoryClause:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.CategoryClause = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsAttachmentSavePath:
							grule.action.AttachmentFolder = (string)curprop.Setting;
							break;

						case DlgBulkEdit.BulkSetting.bsAttachmentAction:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.AttachmentAction = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsActive:
							cbs = (CBWrapper)curprop.Setting;
							rule.Active = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsAttachmentActionEnable:
							cbs = (CBWrapper)curprop.Setting;
							// Disabling attachment save also blanks the save folder; enabling it
							// leaves the folder unchanged. If Save Enable False is added after
							// Save Path, the folder ends up empty; if it is added before Save
							// Path, the new path stays.
							if (cbs.val == 0)
							{
								grule.action.AttachmentActionEnable = false;
								grule.action.AttachmentFolder = "";
							}
							else
							{
								grule.action.AttachmentActionEnable = true;
							}
							break;

						case DlgBulkEdit.BulkSetting.bsFromSentOnBehalf:
							cbs = (CBWrapper)curprop.Setting;
							grule.condition.SentOnBehalf = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsCopyEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.CopyAction = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsMoveEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.MoveAction = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsDeleteEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.DeleteAction = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsDelete:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.DeleteType = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsSetFlagEnable:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.FlagStatusActionEnable = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsSetFlagStatus:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.FlagStatusAction = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsStopProcessing:
							cbs = (CBWrapper)curprop.Setting;
							grule.action.StopProcessingAction = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsProcessNewerOnly:
							cbs = (CBWrapper)curprop.Setting;
							rule.ProcessNewerOnly = cbs.val == 0 ? false : true;
							break;

						case DlgBulkEdit.BulkSetting.bsRunEvery:
							cbs = (CBWrapper)curprop.Setting;
							rule.RunEveryTime = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter1Operator:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr1Operator = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter2Operator:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr2Operator = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter3Operator:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr3Operator = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter4Operator:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr4Operator = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter5Operator:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr5Operator = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter1Value:
							// Counter values were stored by Add as a boxed int, parsed from the
							// typed text, and are unboxed here.
							setting = (System.Int32)curprop.Setting;
							grule.counter.Cntr1MatchValue = setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter2Value:
							setting = (System.Int32)curprop.Setting;
							grule.counter.Cntr2MatchValue = setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter3Value:
							setting = (System.Int32)curprop.Setting;
							grule.counter.Cntr3MatchValue = setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter4Value:
							setting = (System.Int32)curprop.Setting;
							grule.counter.Cntr4MatchValue = setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter5Value:
							setting = (System.Int32)curprop.Setting;
							grule.counter.Cntr5MatchValue = setting;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter1Action:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr1Action = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter2Action:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr2Action = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter3Action:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr3Action = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter4Action:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr4Action = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsCounter5Action:
							cbs = (CBWrapper)curprop.Setting;
							grule.counter.Cntr5Action = cbs.val;
							break;

						case DlgBulkEdit.BulkSetting.bsRuleType:
							cbs = (CBWrapper)curprop.Setting;
							rule.RuleType = cbs.val;
							// Types 0 and 1 point the source at the cached default Inbox or Sent
							// Items folder. Type 2 changes only the path text and keeps the
							// existing IDs, and any other value leaves the source as it was. If
							// Source Folder is also in the summary, the entry added later decides
							// the source.
							if (rule.RuleType == 0) // Inbox
							{
								grule.condition.SrcEntryID = _inboxFolder.EntryID;
								grule.condition.SrcStoreID = _inboxFolder.StoreID;
								grule.condition.SourceFolderPath = _addin.GetFolderPath(_inboxFolder.EntryID, _inboxFolder.StoreID);
							}
							else if (rule.RuleType == 1) // Sent Items
							{
								grule.condition.SrcEntryID = _sentitemsFolder.EntryID;
								grule.condition.SrcStoreID = _sentitemsFolder.StoreID;
								grule.condition.SourceFolderPath = _addin.GetFolderPath(_sentitemsFolder.EntryID, _sentitemsFolder.StoreID);
							}
							else if (rule.RuleType == 2) // Both
							{
								grule.condition.SourceFolderPath = "Inbox/Sent Items";
							}
							break;
					}
				}
			}
			// Update to database
			_context.SaveChanges();

			// The cursor is restored only on this success path and on the missing-dependency
			// return.
			Cursor.Current = Cursors.Default;
			return true;
		}

		/// <summary>
		/// Checks, in this order, that a property and a value are chosen and that the property is
		/// not already in the summary. It then stores the value on _curprop and adds the summary
		/// row.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (cmbProperty.SelectedIndex == -1)
			{
				MessageBoxEx.Show("Please select a Rule Item to change");
				return;
			}

			if (cmbSetting.Text.Length == 0)
			{
				MessageBoxEx.Show("Please select a Setting");
				return;
			}

			// Each property may be listed once, because every row for it would share the same
			// PropWrapper instance and therefore one Setting.
			if (propexisits(_curprop.PropertyType))
			{
				MessageBoxEx.Show("This item already exists: " + _curprop.PropertyName);
				return;
			}

			// Only counter values use Simple style; typing "12" stores 12 as an int.
			if (cmbSetting.DropDownStyle == ComboBoxStyle.Simple)
			{
				_curprop.Setting = Convert.ToInt32(cmbSetting.Text);
			}
			else
			{
				// Stores a CBWrapper for list choices, or a string for picker results and the
				// clear-addresses item; bulkUpdates casts to the matching type.
				_curprop.Setting = cmbSetting.SelectedItem;
			}

			if (propexisits(_curprop.PropertyType))
			{
				MessageBoxEx.Show("This item already exists: " + _curprop.PropertyName);
			}
			else
			{
				// The second column shows the combo's text, while the value that gets applied is
				// the Setting on the Tag.
				ListViewItem item = new ListViewItem(new string[] { _curprop.PropertyName, cmbSetting.Text });
				item.Tag = _curprop;
				lstSummary.Items.Add(item);
				foreach (ColumnHeader col in lstSummary.Columns)
				{
					// Each column is resized to fit after every add.
					col.Width = -2;
				}
			}
		}

		/// <summary>
		/// Removing a row drops its setting from what OK applies.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			foreach (var item in lstSummary.SelectedItems)
			{
				((ListViewItem)item).Remove();
			}
		}

		/// <summary>
		/// The Remove button is enabled only while at least one summary row is selected.
		/// </summary>
		private void lstSummary_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstSummary.SelectedItems.Count > 0)
			{
				this.btnRemove.Enabled = true;
			}
			else
			{
				this.btnRemove.Enabled = false;
			}
		}
	}
}
