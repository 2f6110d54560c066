/*
 * Runs a quick-start wizard that turns the user's choices into stored Auto-Mate rules and, for
 * contacts, Outlook folders, in one of two modes: archive Inbox mail by age, or file Inbox mail by
 * contact. Load attaches a Redemption session to Outlook's MAPI session and fills the age, naming
 * and address-list combos. WizardPageChanging routes between pages according to the checked goal
 * radio button, and calls preview to build the Finish list. finish then writes rule groups, rules
 * and their dependencies through the Entities context. The picked folder in _parent is shared by
 * every step, and both preview and finish return early while it is null.
 */
using System;
using System.ComponentModel;
using Microsoft.CSharp;
using Microsoft.Office.Interop.Outlook;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using DataModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace AutoMate
{
	public partial class DlgSetupWizard : DevComponents.DotNetBar.OfficeForm
	{

		#region Declarations

		/// <summary>
		/// Created in Load, read by loadContacts to walk address lists, and released in
		/// DlgSetupWizard_FormClosed.
		/// </summary>
		private Redemption.RDOSession _rdoSession = null;
		/// <summary>
		/// Running add-in instance; it supplies the Outlook application, the connection string CS,
		/// the Inbox folder, the logger and folder-path lookup.
		/// </summary>
		private AddinModule _addin = null;
		/// <summary>
		/// Folder picked by either parent button; both goal radio handlers reset it to null so a
		/// pick made for one mode is not carried into the other.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.MAPIFolder _parent = null;
		/// <summary>
		/// Becomes true only when the user confirms the cancel prompt; a No answer sets it back to
		/// false.
		/// </summary>
		private bool _cancelled = false;
		#endregion

		#region Constructors

		public DlgSetupWizard()
		{

			InitializeComponent();

			// Load reads _addin.OutlookApp and _addin.CS, so the add-in module must already be
			// running when the dialog is built.
			_addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;

		}

		#endregion

		#region Properties
		public bool Cancelled { get { return _cancelled; } }
		#endregion

		#region Methods

		private void DlgSetupWizard_Load(object sender, System.EventArgs e)
		{
			pgWelcome.BackgroundImage = Properties.Resources.wizard;
			try
			{

				// Setting MAPIOBJECT ties the Redemption session to the session Outlook already
				// holds instead of opening a separate one.
				_rdoSession = new Redemption.RDOSession();
				_rdoSession.MAPIOBJECT = _addin.OutlookApp.Session.MAPIOBJECT;


			}
			catch (System.Exception ex)
			{

				MessageBoxEx.Show("Error creating RDO Session:\r\n\r\n" + ex.Message + "\r\n\r\nThis Wizard cannot continue. Contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// With no session the Goals page cannot move forward; returning here also leaves
				// every combo empty.
				pgStart.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				return;
			}

			using (Entities context = Entities.Create(_addin.CS))
			{
				// ID 13 is the value finish stores for person rules (its own comment reads "any
				// time"), so it is not offered as an archive age; ID 100 is left out too.
				foreach (MsgAge age in context.MsgAges.OrderBy(m => m.MsgAgeID))
				{
					if (age.MsgAgeID != 13 && age.MsgAgeID != 100)
					{

						cmbOlderThan.Items.Add(new CBWrapper(age.Description, Convert.ToInt32(age.MsgAgeID)));
					}

				}
			}

			// Each option holds a label, a sample and a numeric naming code; the blank first entry
			// carries code 0. preview passes the selected code through Util.GetSelectedIDOpt to
			// AutoCreateFolderName.
			cmbNaming.Items.Add(new CBWrapperOpt("", "", 0));
			cmbNaming.Items.Add(new CBWrapperOpt("Received month year", "Jan 2010", 3));
			cmbNaming.Items.Add(new CBWrapperOpt("Received mm/yyyy", "10/2010", 4));
			cmbNaming.Items.Add(new CBWrapperOpt("Received yyyy-mm", "2010-10", 5));
			cmbNaming.Items.Add(new CBWrapperOpt("Received yyyy", "2010", 6));
			cmbNaming.Items.Add(new CBWrapperOpt("Received year quarter", "2010 Q1", 8));
			cmbNaming.Items.Add(new CBWrapperOpt("Received quarter year", "Q1 2010", 9));
			cmbNaming.Items.Add(new CBWrapperOpt("Source Folder Name", "Inbox", 17));

			chkFromTo.Checked = false;

			Redemption.RDOAddressList rdoAddressList = null;
			Redemption.RDOAddressLists rdoAddressLists = _rdoSession.AddressBook.AddressLists(false);
			// Redemption collections are 1-based, and the position i stored in each combo item is
			// what loadContacts later uses to index a freshly fetched AddressLists, so the list
			// order must match between the two calls.
			for (int i = 1; i <= rdoAddressLists.Count; i++)
			{
				rdoAddressList = rdoAddressLists[i];

				cmbAddressBook.Items.Add(new CBWrapper(rdoAddressList.Name, i));
			}

			// The collection and the list reference left over from the loop are released once the
			// loop ends.
			if (rdoAddressLists != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rdoAddressLists);
			if (rdoAddressList != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rdoAddressList);

		}

		/// <summary>
		/// CheckedChanged fires on both the radio being unchecked and the one being checked, so
		/// this reset runs twice per switch; it is idempotent.
		/// </summary>
		private void rbTime_CheckedChanged(object sender, System.EventArgs e)
		{
			tvwPreview.Nodes.Clear();
			_parent = null;
		}

		private void rbPerson_CheckedChanged(object sender, System.EventArgs e)
		{
			tvwPreview.Nodes.Clear();
			_parent = null;
		}

		private void cmbAddressBook_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index;
			// The value is the 1-based address-list position stored by Load.
			index = CBWrapper.GetSelectedValue(cmbAddressBook);
			loadContacts(index);

		}

		/// <summary>
		/// Refills lstPeople with one checked RuleFolderItem per Exchange or SMTP entry, using the
		/// name as rule name, folder name and display name. counter advances only for accepted
		/// entries, so the third accepted entry without a name becomes "[UNKNOWN NAME 3]".
		/// </summary>
		private void loadContacts(int index)
		{

			Cursor.Current = Cursors.WaitCursor;
			lstPeople.Items.Clear();

			int counter = 1;
			try
			{

				Redemption.RDOAddressLists rdoAddressLists = _rdoSession.AddressBook.AddressLists(false);
				Redemption.RDOAddressEntries rdoAddressEntries = rdoAddressLists[index].AddressEntries;

				// Display their names

				for (int i = 1; i <= rdoAddressEntries.Count; i++)
				{
					Redemption.RDOAddressEntry ae = rdoAddressEntries[i];

					if (ae.Type == "EX" || ae.Type == "SMTP")
					{
						if (ae.Name == null)
						{
							lstPeople.Items.Add(new RuleFolderItem("[UNKNOWN NAME " + counter + "]", "[UNKNOWN NAME " + counter + "]", ae.Type, "[UNKNOWN NAME " + counter + "]", ae.SMTPAddress), true);
						}
						else
						{
							lstPeople.Items.Add(new RuleFolderItem(ae.Name, ae.Name, ae.Type, ae.Name, ae.SMTPAddress), true);
						}

						counter++;
					}
					else
					{
						// Other entry types, such as distribution lists, are logged and skipped
						// and do not advance counter.
						_addin.Logger.Warning("loadContacts: Unsupported entry type - " + ae.Type);
					}

					// Each entry's COM reference is released inside the loop rather than held
					// until the end.
					Marshal.ReleaseComObject(ae);
					ae = null;

				}

				if (rdoAddressLists != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rdoAddressLists);
				if (rdoAddressEntries != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rdoAddressEntries);

			}
			catch (System.Exception ex)
			{
				// Items added before the failure remain in the list and stay checked.
				MessageBoxEx.Show("An Error has occurred loading contacts:\r\n\r\n" + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

			}
			finally
			{

				// Restores the cursor whether loading succeeded or failed.
				Cursor.Current = Cursors.Default;
			}



		}

		private void wpgChooseContacts_ShowFromBack(object sender, System.EventArgs e)
		{

		}

		private void btnParentFolder_Click(object sender, System.EventArgs e)
		{
			Microsoft.Office.Interop.Outlook.NameSpace nameSpace = _addin.OutlookApp.GetNamespace("MAPI");
			// PickFolder returns null when the user cancels, and the method then returns before
			// touching the tree.
			_parent = nameSpace.PickFolder();
			if (nameSpace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(nameSpace);
			if (_parent == null) return;

			tvwPreview.BeginUpdate();
			tvwPreview.Nodes.Clear();
			// The root node uses image 0 and each checked contact's folder becomes a child with
			// image 1; the same tree is rebuilt in WizardPageChanging.
			tvwPreview.Nodes.Add("0", _parent.Name, 0);

			if (rbPerson.Checked)
			{
				foreach (RuleFolderItem i in lstPeople.CheckedItems)
				{
					tvwPreview.Nodes[0].Nodes.Add("1", i.FolderName, 1);
				}
			}

			tvwPreview.ExpandAll();
			tvwPreview.EndUpdate();
		}

		private void btnCheckAllContacts_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < lstPeople.Items.Count; i++)
			{
				lstPeople.SetItemChecked(i, true);
			}
		}

		private void btnUncheckAllContacts_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < lstPeople.Items.Count; i++)
			{
				lstPeople.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Rebuilds the Finish page list from the current choices. In time mode it makes a single
		/// rule whose Tag is a RuleFolderItem, which finish casts back. In person mode it makes one
		/// row per checked contact, tagged with its RuleFolderItem.
		/// </summary>
		private void preview()
		{
			ListViewItem lvwItem = null;
			lstRulesFolders.Items.Clear();
			btnAdjust.Enabled = false;

			if (rbTime.Checked)
			{
				// Without a picked destination the Finish list stays empty, so finish has no row
				// to process.
				if (_parent == null) return;
				int moveToValue = Util.GetSelectedValue(cmbOlderThan);
				int olderThanID = Util.GetSelectedIDOpt(cmbNaming);
				// The folder name shown is derived from the parent folder's name and the chosen
				// naming code.
				string folderName = Util.AutoCreateFolderName(_parent.Name, olderThanID, true);

				RuleFolderItem item = new RuleFolderItem("Archive by Age", folderName, moveToValue, olderThanID);

				lvwItem = new ListViewItem(new string[] { item.RuleName, item.FolderName });
				lvwItem.Tag = item;
				// Inside this branch rbTime.Checked is true, so the row always gets image 5, the
				// foldertime entry of imlRules.
				lvwItem.ImageIndex = rbTime.Checked ? 5 : 2;
				lvwItem.Checked = true;
				lstRulesFolders.Items.Add(lvwItem);
			}
			else if (rbPerson.Checked)
			{
				string fromValue;
				foreach (RuleFolderItem i in lstPeople.CheckedItems)
				{

					// Exchange entries are matched by name, while SMTP entries are matched by
					// address; finish stores the same choice as FromAddress.
					fromValue = i.AddrType == "EX" ? i.FolderName : i.SMTP;
					lvwItem = new ListViewItem(new string[] { i.RuleName, i.FolderName, fromValue });
					lvwItem.Tag = i;
					// Image 2 marks rules covering both received and sent mail, image 0 received
					// mail only.
					lvwItem.ImageIndex = chkFromTo.Checked ? 2 : 0;
					lvwItem.Checked = true;
					lstRulesFolders.Items.Add(lvwItem);
				}

			}
		}

		private void finish()
		{
			// Nothing is written unless a parent folder was picked.
			if (_parent == null) return;

			Entities context = Entities.Create(_addin.CS);

			DataModel.Rule rule = null;
			DataModel.Rule.TableWrapper wrapper = null;
			MAPIFolder folder = null;

			string groupname = rbTime.Checked ? "Archive by Age" : "Organize by Person";
			int iGroupID = 0;

			// The group is looked up by name and, if missing, saved first so that
			// group.RuleGroupID is populated before the rules reference it; SingleOrDefault throws
			// if two groups share the name.
			RuleGroup group = context.RuleGroups.SingleOrDefault(rg => rg.RuleGroupName == groupname);
			if (group == null)
			{
				group = new RuleGroup();
				group.RuleGroupName = groupname;
				context.RuleGroups.Add(group);
				context.SaveChanges();

			}

			iGroupID = group.RuleGroupID;

			if (rbTime.Checked)
			{


				foreach (ListViewItem item2 in lstRulesFolders.CheckedItems)
				{
					RuleFolderItem item = (RuleFolderItem)item2.Tag;
					// A rule with the same name is updated in place rather than duplicated, so
					// rerunning the wizard overwrites the earlier settings.
					rule = context.Rules.SingleOrDefault(c => c.RuleName == item.RuleName);
					if (rule == null)
					{

						rule = new DataModel.Rule(true);
						rule.RuleName = item.RuleName;
						context.Rules.Add(rule);

						// The new rule is saved at once so its RuleID exists for AddDependancies,
						// which returns the condition and action rows that the following lines
						// fill.
						context.SaveChanges();


						wrapper = DataModel.Rule.AddDependancies(context, rule.RuleID);

					}
					else
					{
						wrapper = DataModel.Rule.GetRuleDependancies(context, rule.RuleID);
					}

					rule.RuleGroupID = iGroupID;
					rule.RuleName = item.RuleName;
					rule.RuleType = 5;
					wrapper.condition.MsgAgeID = item.AgeID;
					wrapper.action.MoveAction = true;
					wrapper.action.MoveFolderCreateMode = item.FolderCreateMode;

					// The source is the add-in's Inbox in both modes.
					wrapper.condition.SrcEntryID = _addin.InboxFolder.EntryID;
					wrapper.condition.SrcStoreID = _addin.InboxFolder.StoreID;
					wrapper.condition.SourceFolderPath = _addin.InboxFolder.Name;

					// Archived mail moves under the picked parent; MoveFolderCreateMode carries
					// the naming code used to create dated subfolders.
					wrapper.action.EntryIDMove = _parent.EntryID;
					wrapper.action.StoreIDMove = _parent.StoreID;
					wrapper.action.MoveFolderPath = _addin.GetFolderPath(wrapper.action.EntryIDMove, wrapper.action.StoreIDMove);
					wrapper.condition.Status = chkReadStatus.Checked ? 1 : 2;

					rule.Active = true;
					rule.SortID = 0;
				}
			}
			else if (rbPerson.Checked)
			{

				foreach (ListViewItem item2 in lstRulesFolders.CheckedItems)
				{
					RuleFolderItem item = (RuleFolderItem)item2.Tag;
					try
					{
						// The Folders indexer throws COMException when no subfolder has that name,
						// and the catch creates the folder as a mail folder.
						folder = _parent.Folders[item.FolderName];
					}
					catch (COMException)
					{

						folder = ((Microsoft.Office.Interop.Outlook.Folders)_parent.Folders).Add(item.FolderName, OlDefaultFolders.olFolderInbox);
						if (folder == null)
						{
							MessageBoxEx.Show("Auto-Mate create new folder. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							// The rule for this contact is skipped, and the loop moves on to the
							// next row.
							continue;
						}


					}

					rule = context.Rules.SingleOrDefault(c => c.RuleName == item.RuleName);
					if (rule == null)
					{

						rule = new DataModel.Rule(true);
						rule.RuleName = item.RuleName;
						context.Rules.Add(rule);
						context.SaveChanges();
						wrapper = DataModel.Rule.AddDependancies(context, rule.RuleID);


					}
					else
					{

						wrapper = DataModel.Rule.GetRuleDependancies(context, rule.RuleID);

					}

					rule.RuleGroupID = iGroupID;
					rule.RuleName = item.RuleName;
					rule.RuleType = chkFromTo.Checked ? 2 : 0;
					// With the read-status box checked, the rule also processes older mail.
					rule.ProcessNewerOnly = chkReadStatus.Checked ? false : true;


					wrapper.condition.MsgAgeID = 13; //any time
					wrapper.action.MoveAction = true;

					// Uses the display name for Exchange entries and the SMTP address otherwise,
					// matching the From column shown by preview.
					wrapper.condition.FromAddress = (item.AddrType == "EX" ? item.DisplayName : item.SMTP);
					wrapper.condition.SrcEntryID = _addin.InboxFolder.EntryID;
					wrapper.condition.SrcStoreID = _addin.InboxFolder.StoreID;
					wrapper.condition.SourceFolderPath = _addin.InboxFolder.Name;
					wrapper.action.EntryIDMove = folder.EntryID;
					wrapper.action.StoreIDMove = folder.StoreID;
					wrapper.condition.Status = chkReadStatus.Checked ? 1 : 2;

					rule.Active = true;
					rule.SortID = 0;
				}
			}

			// A single save commits the updates made to every rule in the loops.
			context.SaveChanges();
			context.Dispose();

			// Only the folder from the last processed row is still referenced here.
			if (folder != null) Marshal.ReleaseComObject(folder);

			MessageBoxEx.Show("Your Folders and Rules have been configured.", "Auto-Mate Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		private void DlgSetupWizard_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			//dispose objects
			if (_parent != null) Marshal.ReleaseComObject(_parent);
			if (_rdoSession != null) Marshal.ReleaseComObject(_rdoSession);
		}

		private void btnAdjust_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvwItem = null;
			// Assumes a selected row; the button is enabled by lstRulesFolders_Click only when one
			// exists.
			lvwItem = lstRulesFolders.SelectedItems[0];

			// The dialog's checkbox is enabled only for person rules.
			bool chkEnabled = rbTime.Checked ? false : true;
			DlgItemAdjust dlg = new DlgItemAdjust(lvwItem.SubItems[0].Text, lvwItem.SubItems[1].Text, chkEnabled);
			dlg.ShowDialog();
			if (!dlg.Cancelled)
			{
				if (!rbTime.Checked && rbPerson.Checked)
				{
					// In person mode each row's Tag is the same RuleFolderItem held in lstPeople,
					// so renaming the matched item also changes what finish reads.
					foreach (RuleFolderItem i in lstPeople.CheckedItems)
					{
						if (lvwItem.SubItems[0].Text == i.RuleName && lvwItem.SubItems[1].Text == i.FolderName)
						{
							i.RuleName = dlg.RuleName;
							i.FolderName = dlg.FolderName;
							break;
						}
					}
				}

				// In time mode finish reads the rule name from the row's item.
				if (rbTime.Checked)
					((RuleFolderItem)lvwItem.Tag).RuleName = dlg.RuleName;

				lvwItem.SubItems[0].Text = dlg.RuleName;
				lvwItem.SubItems[1].Text = dlg.FolderName;
			}

		}

		private void lstRulesFolders_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnAdjust_Click(sender, e);
		}

		private void lstRulesFolders_Click(object sender, EventArgs e)
		{
			// Keeps Adjust enabled only while a row is selected.
			if (lstRulesFolders.SelectedItems.Count > 0)
			{
				btnAdjust.Enabled = true;
				return;
			}

			btnAdjust.Enabled = false;
		}

		private void btnTimeParent_Click(object sender, EventArgs e)
		{

			Microsoft.Office.Interop.Outlook.NameSpace nameSpace = _addin.OutlookApp.GetNamespace("MAPI");
			_parent = nameSpace.PickFolder();
			if (nameSpace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(nameSpace);
			if (_parent == null) return;

			tvwPreviewTime.Nodes.Clear();
			// The tree shows just the parent until the naming selection changes, which adds the
			// child node.
			tvwPreviewTime.Nodes.Add("0", _parent.Name, 0);

		}

		private void cmbNaming_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is previewed until a destination parent exists, because the child node hangs
			// off the root added by btnTimeParent_Click.
			if (_parent == null) return;

			string name = string.Empty;
			if (CBWrapperOpt.GetSelectedValueOpt(cmbNaming).Length > 0)
			{
				name += CBWrapperOpt.GetSelectedValueOpt(cmbNaming);
			}



			// The blank naming entry yields an empty string, which leaves any existing child node
			// in place.
			if (name.Length > 0)
			{
				tvwPreviewTime.Nodes[0].Nodes.Clear();
				TreeNode node = new TreeNode(name, 1, 1);
				tvwPreviewTime.Nodes[0].Nodes.Add(node);

				tvwPreviewTime.Nodes[0].Expand();

			}
		}

		#endregion

		private void wizard1_CancelButtonClick(object sender, CancelEventArgs e)
		{
			if (MessageBoxEx.Show("Are you sure you wish to cancel the Wizard?", "Auto-Mate: Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				// Cancelling the event keeps the wizard open.
				e.Cancel = true;
				_cancelled = false;
				return;

			}

			_cancelled = true;

		}

		private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
		{
			finish();
		}

		/// <summary>
		/// The branches are tested in order, and the first one whose page and source match wins
		/// even if its inner test fails. Time path: Start, ChooseTime, Finish. Person path: Start,
		/// ChooseContacts, ConfigureFolders, Finish.
		/// </summary>
		private void wizard1_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
		{
			// If neither goal is checked, NewPage is left unchanged.
			if (e.OldPage == pgStart && e.PageChangeSource == eWizardPageChangeSource.NextButton)
			{
				if (rbTime.Checked)
				{
					e.NewPage = pgChooseTime;
					return;
				}
				else if (rbPerson.Checked)
				{
					e.NewPage = pgChooseContacts;
					return;
				}
			}
			else if (e.OldPage == pgChooseTime && e.PageChangeSource == eWizardPageChangeSource.NextButton)
			{
				if (rbTime.Checked)
				{
					// The time path skips ConfigureFolders, so the Finish list is built here.
					preview();
					e.NewPage = pgFinish;
					return;
				}
			}
			else if (e.OldPage == pgConfigureFolders && e.PageChangeSource == eWizardPageChangeSource.BackButton)
			{
				if (rbTime.Checked)
				{
					e.NewPage = pgChooseTime;
					return;
				}
			}
			else if (e.OldPage == pgChooseContacts && e.PageChangeSource == eWizardPageChangeSource.BackButton)
			{
				if (rbPerson.Checked)
				{
					// Back from the contacts page skips the time page.
					e.NewPage = pgStart;
					return;
				}
			}
			else if (e.OldPage == pgFinish && e.PageChangeSource == eWizardPageChangeSource.BackButton)
			{
				if (rbTime.Checked)
				{
					e.NewPage = pgChooseTime;
					return;
				}
			}
			else if (e.NewPage == pgFinish && e.PageChangeSource == eWizardPageChangeSource.NextButton)
			{
				// On the person path the Finish list is rebuilt each time the page is entered by
				// Next, picking up any changes to the checked contacts.
				preview();
				return;
			}
			else if (e.OldPage == pgFinish && e.PageChangeSource == eWizardPageChangeSource.BackButton)
			{
				if (rbTime.Checked)
				{
					e.NewPage = pgChooseTime;
					return;
				}
			}
			else if (e.OldPage == pgChooseContacts && e.NewPage == pgConfigureFolders && e.PageChangeSource == eWizardPageChangeSource.NextButton)
			{
				// At least one contact must be checked before the folder page.
				if (lstPeople.CheckedItems.Count == 0)
				{
					MessageBoxEx.Show("Please choose one or more contacts before continuing.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.NewPage = pgChooseContacts;
					return;
				}


			}
			else if (e.NewPage == pgConfigureFolders && e.PageChangeSource == eWizardPageChangeSource.NextButton)
			{

				// This rebuilds the same preview tree as btnParentFolder_Click.
				if (_parent == null) return;

				tvwPreview.BeginUpdate();
				tvwPreview.Nodes.Clear();
				tvwPreview.Nodes.Add("0", _parent.Name, 0);

				if (rbPerson.Checked)
				{
					foreach (RuleFolderItem i in lstPeople.CheckedItems)
					{
						tvwPreview.Nodes[0].Nodes.Add("1", i.FolderName, 1);
					}
				}

				tvwPreview.ExpandAll();
				tvwPreview.EndUpdate();

				return;
			}
			else if (e.NewPage == pgConfigureFolders && e.PageChangeSource == eWizardPageChangeSource.BackButton)
			{

				if (_parent == null) return;

				tvwPreview.BeginUpdate();
				tvwPreview.Nodes.Clear();
				tvwPreview.Nodes.Add("0", _parent.Name, 0);

				if (rbPerson.Checked)
				{
					foreach (RuleFolderItem i in lstPeople.CheckedItems)
					{
						tvwPreview.Nodes[0].Nodes.Add("1", i.FolderName, 1);
					}
				}

				tvwPreview.ExpandAll();
				tvwPreview.EndUpdate();


			}

		}
	}
}
