/*
 * Event handlers and helpers for an Outlook add-in's options dialog, which moves settings between
 * WinForms and DotNetBar controls and the `_options`, `_backup` and `_oneclick` records, with
 * `_context` used as an Entity Framework context. Any change to a naming field or separator
 * rebuilds a live preview of export and attachment file names. Custom message ages and
 * auto-suggest folders are written to `_context` as soon as their buttons are pressed. OK
 * validates the backup settings, warns when Customize-tab or database-path changes need an Outlook
 * restart, copies the control values into the records, saves, may store a new database path in the
 * registry, and hides the form. Cancel sets `_cancelled` and hides it.
 */
using DataModel;
using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using static AutoMate.Enumerations;

namespace AutoMate
{
    public partial class DlgOptions : OfficeForm
    {
        #region Methods
        #region Private Methods
        #region Helpers
        
        #region Ribbon
        private void SelectMainRibbonMode()
        {
            // `MainRibbonMode` is stored as a plain int, so it is compared against the enum cast
            // to int. A value matching neither case leaves both radio buttons as they already
            // were.
            switch (_options.MainRibbonMode)
            {
                case (int)enumMainRibbonMode.FullRibbon:
                    rbFullRibbon.Checked = true;
                    break;
                case (int)enumMainRibbonMode.CompactRibbon:
                    rbCompactRibbon.Checked = true;
                    break;
                default:
                    break;
            }
        }
        private int GetMainRibbonMode()
        {
            // The radio buttons are read in order and the first checked one wins. If neither is
            // checked, the method falls through to `FullRibbon`, the same value it would return
            // for the first button.
            if (rbFullRibbon.Checked)
                return (int)enumMainRibbonMode.FullRibbon;
            if (rbCompactRibbon.Checked)
                return (int)enumMainRibbonMode.CompactRibbon;

            return (int)enumMainRibbonMode.FullRibbon; // Default
        }

        #endregion
        #region Work with Bind (Dropdown) Name Export Control
        private int GetSeparatorExp()
        {
            // Both "None" and "no button checked" map to `ssInvalid`. The stored value therefore
            // cannot tell those two cases apart.
            if (rbExportNone.Checked)
                return (int)enumSeparatorString.ssInvalid;
            if (rbExportSpace.Checked)
                return (int)enumSeparatorString.ssSpace;
            if (rbExportDash.Checked)
                return (int)enumSeparatorString.ssDash;
            if (rbExportUnderscore.Checked)
                return (int)enumSeparatorString.ssUnderscore;
            if (rbExportGreater.Checked)
                return (int)enumSeparatorString.ssGreater;

            return (int)enumSeparatorString.ssInvalid;
        }
        /// <summary>
        /// Each naming-field and separator handler only calls `BuildNameExp`, so the preview label
        /// is rebuilt from the current state of all controls rather than from the one that changed.
        /// </summary>
        private void cmbField1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void cmbField2_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }
        private void cmbField3_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void cmbField4_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void rbSPace_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void rbDash_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void rbUnderscore_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameExp();
        }

        private void BuildNameExp()
        {
            // The separator chosen here must match the one `GetSeparatorExp` returns for the same
            // radio button. Otherwise the preview would differ from the saved setting.
            String txt = "";
            string separator;

            if (rbExportNone.Checked)
                separator = "";
            else if (rbExportSpace.Checked)
                separator = " ";
            else if (rbExportDash.Checked)
                separator = "-";
            else if (rbExportUnderscore.Checked)
                separator = "_";
            else if (rbExportGreater.Checked)
                separator = ">";
            else
                separator = "";

            // An empty field is skipped entirely, so a gap adds no extra separator. For example,
            // field 1 "Date", field 2 empty, field 3 "Subject" with underscore gives
            // "Date_Subject_", then "Date_Subject_.EXT", then "Date_Subject.EXT" after the replace
            // below.
            if (CBWrapperOpt.GetSelectedValueOpt(cmbExportField1).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbExportField1) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbExportField2).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbExportField2) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbExportField3).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbExportField3) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbExportField4).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbExportField4) + separator;

            // With no field selected the label is cleared instead of showing a bare ".EXT".
            if (txt.Length > 0)
            {
                txt = txt + ".EXT";
                txt = txt.Replace("_.", ".");        // remove any trailing underscores
                lblPreview.Text = txt;
            }
            else
                lblPreview.Text = "";

            return;
        }
        #endregion
        #region Work with Bind (Dropdown) Name Attachment Control
        private void cmbAttachNaming1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void cmbAttachNaming2_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void cmbAttachNaming3_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void cmbAttachNaming4_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }
        
        private void rbAttachNone_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void rbAttachSpace_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void rbAttachDash_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }

        private void rbAttachUnderscore_CheckedChanged(object sender, EventArgs e)
        {
            BuildNameAtt();
        }
        /// <summary>
        /// Mirrors `BuildNameExp` for the attachment controls, but offers no "&gt;" separator. It
        /// writes to `lblAttachPreview` instead of `lblPreview`.
        /// </summary>
        private void BuildNameAtt()
        {
            string txt = "";
            string separator;

            if (rbAttachNone.Checked)
                separator = "";
            else if (rbAttachSpace.Checked)
                separator = " ";
            else if (rbAttachDash.Checked)
                separator = "-";
            else if (rbAttachUnderscore.Checked)
                separator = "_";
            else
                separator = "";

            // As in the export preview, a field with an empty selected value is left out, so only
            // chosen fields are joined with the separator.
            if (CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming1).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming1) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming2).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming2) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming3).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming3) + separator;

            if (CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming4).Length > 0)
                txt = txt + CBWrapperOpt.GetSelectedValueOpt(cmbAttachNaming4) + separator;

            if (txt.Length > 0)
            {
                txt = txt + ".EXT";
                txt = txt.Replace("_.", ".");        // remove any trailing underscores
                lblAttachPreview.Text = txt;
            }
            else
                lblAttachPreview.Text = "";

            return;

        }
        #endregion
        #region Dropdown Selection
        // This will find the item in the dropdown based upon the value rather than its position in the list
        private void SelectDropdownItem(ComboBox cb, int val)
        {
            // `cnt` tracks the index of the current item, because `foreach` over `Items` gives no
            // position. Every item is cast to `CBWrapper`, so an item of another type throws. On
            // duplicate values the first match is selected. If nothing matches, the selection is
            // left unchanged.
            int cnt = 0;

            foreach (CBWrapper cw in cb.Items)
            {
                if (cw.val == val)
                {
                    cb.SelectedIndex = cnt;
                    break;
                }
                cnt++;
            }
        }
        // helper method
        private int GetSelectedValue(ComboBox cb)
        {
            // The combo box must have a selection. A null `SelectedItem` makes the cast and member
            // access throw.
            return ((CBWrapper)cb.SelectedItem).val;
        }
        #endregion

        #endregion
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Backup validation runs before any value is copied or saved. A failed check returns
            // early with the dialog still visible and the Backup tab brought forward, so nothing
            // is written.
            if (_backup.EnableBackups)
            {
                if (_backup.DaySun == false && _backup.DayMon == false && _backup.DayTue == false && _backup.DayWed == false &&
                    _backup.DayThu == false && _backup.DayFri == false && _backup.DaySat == false)
                {
                    MessageBoxEx.Show("Please select at least one day to perform backups", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = this.tabBackup;
                    return;
                }
                if (_backup.BackupLocation.Trim().Length == 0)
                {
                    MessageBoxEx.Show("Please select a file folder to store your backups", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = this.tabBackup;
                    return;
                }
            }

            // Check to see if the user has changed the Customize tabs settings
            int _newhash = 0;
            // `_newhash` is only computed once the Customize tab has been entered. Otherwise it
            // stays 0, and the comparison below rests on `_starthash`'s existing value.
            if (_customizetabselected)
                _newhash = getHashCode();

            // The restart notice is informational only. Saving continues whether or not it was
            // shown.
            if (_starthash != _newhash || _dbpathchanged == true)
                MessageBoxEx.Show("You will need to restart Outlook for some of the options to take effect", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Every combo box read through `GetSelectedValue` here must have a selection, or the
            // cast throws inside this try. The catch then rethrows a plain `Exception` carrying
            // only the message.
            try
            {
                // message transformation
                _options.RuleAddName = GetSelectedValue(cmbNameRule);

                _options.ExportNaming1 = CBWrapperOpt.GetSelectedIDOpt(cmbExportField1);
                _options.ExportNaming2 = CBWrapperOpt.GetSelectedIDOpt(cmbExportField2);
                _options.ExportNaming3 = CBWrapperOpt.GetSelectedIDOpt(cmbExportField3);
                _options.ExportNaming4 = CBWrapperOpt.GetSelectedIDOpt(cmbExportField4);

                _options.AttachmentNaming1 = CBWrapperOpt.GetSelectedIDOpt(cmbAttachNaming1);
                _options.AttachmentNaming2 = CBWrapperOpt.GetSelectedIDOpt(cmbAttachNaming2);
                _options.AttachmentNaming3 = CBWrapperOpt.GetSelectedIDOpt(cmbAttachNaming3);
                _options.AttachmentNaming4 = CBWrapperOpt.GetSelectedIDOpt(cmbAttachNaming4);
                // snooze defaults
                _options.DefaultSnoozeTime = CBWrapper.GetSelectedValue(cmbDefaultSnoozeTime);

                // Main Rules

                _options.RuleSetStatus = GetSelectedValue(cmbSetStatus);
                _options.RuleSetAge = GetSelectedValue(cmbSetMsgAge);

                _options.AttachmentSeparator = GetSeparatorAtt();
                _options.ExportSeparator = GetSeparatorExp();
                _options.DateFormatAttachments = GetSelectedValue(cmbDateFormatAttach);
                _options.DateFormatExport = GetSelectedValue(cmbDateFormatExport);
                _options.MainRibbonMode = GetMainRibbonMode();
                // `SelectedItem` holds a boxed enum value, so it is unboxed to the DotNetBar enum
                // before being converted to the int the option record stores.
                _options.AlertColor = (int)(DevComponents.DotNetBar.Controls.eDesktopAlertColor)cmbAlertColor.SelectedItem;
                _options.AlertPosition = (int)(DevComponents.DotNetBar.Controls.eAlertPosition)cmbAlertLocation.SelectedItem;

                _backup.Hour = GetSelectedValue(cmbBackupHour);
                _backup.Minute = GetSelectedValue(cmbBackupMinute);
                _backup.CopiesToKeep = GetSelectedValue(cmbNumberOfBackups);

                _oneclick.RuleID1 = GetSelectedValue(cmbOneClickAction1);
                _oneclick.RuleID2 = GetSelectedValue(cmbOneClickAction2);
                _oneclick.RuleID3 = GetSelectedValue(cmbOneClickAction3);
                // if snooze is enabled, update the snooze rule's reset properties
                if (_options.SnoozeEnable)
                {
                    // The snooze rule's action row is looked up by `RuleID`. Its flag status is
                    // only forced to complete when flag actions are enabled on it. The edits reach
                    // the database through the same `SaveChanges` call as all other changes.
                    DataModel.Action _action = _context.Actions.SingleOrDefault(c => c.RuleID == _snoozerule.RuleID);

                    if (_action.FlagStatusActionEnable)
                        _action.FlagStatusAction = (int)enumFlagStatusValues.olFlagComplete;

                    if (_action.AlertAction == true)
                        _action.AlertMessage = "Messages have been Unsoozed";
                }

                // A single `SaveChanges` writes every pending change the context is tracking.
                // `_cancelled` is cleared only after it succeeds, so a failed save leaves the
                // previous value.
                _context.SaveChanges();

                _cancelled = false;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }

            // The registry write happens after the database save, under the current user's hive.
            // `CreateSubKey` opens the key or creates it if absent.
            if (_dbpathchanged)
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Quaroro Software\\Auto-Mate 12.0");
                try
                {
                    key.SetValue("DBPath", _dbpath, RegistryValueKind.String);
                }
                catch (System.Exception c)
                {
                    // A failed registry write is logged rather than thrown. The dialog still
                    // closes, and the new database path is not persisted.
                    _addin.Logger.Error("Dlg_Options: Error saving new database location - " + c.Message);
                }
                finally
                {
                    key.Close();
                }
            }

            // The form is hidden rather than closed, so the caller can still read `_cancelled` and
            // other state from the same instance.
            this.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved on cancel. Changes already written by the custom-time and
            // auto-suggest buttons are not rolled back.
            _cancelled = true;
            this.Visible = false;
        }

        private void cmbDateFormatExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date fields are adjusted before the preview is rebuilt, so the preview reads the
            // combo boxes after any adjustment.
            adjustExportDateFields();
            BuildNameExp();
        }

        private void cmbDateFormatAttach_SelectedIndexChanged(object sender, EventArgs e)
        {
            adjustAttachDateFields();
            BuildNameAtt();
        }

        private void chkRunWhenNotInteracting_CheckedChanged(object sender, EventArgs e)
        {
            // The inactivity slider and its two range labels are enabled together, following the
            // checkbox.
            sdrInactivity.Enabled           = chkRunWhenNotInteracting.Checked;
            lblInactiveMin.Enabled          = chkRunWhenNotInteracting.Checked;
            lblInactiveMax.Enabled          = chkRunWhenNotInteracting.Checked;
        }

        private void btnTestAlert_Click(object sender, EventArgs e)
        {
            // Each test alert gets a new id from the running counter. The callback `AlertClicked`
            // receives that id when the alert is clicked.
            _runningalertid++;

            // If no color or position is selected, the null-coalescing fallback supplies a default
            // before the unboxing cast. Without it, the cast of null would throw.
            DevComponents.DotNetBar.Controls.eDesktopAlertColor _color = (DevComponents.DotNetBar.Controls.eDesktopAlertColor)
                (cmbAlertColor.SelectedItem ?? DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default);

            DevComponents.DotNetBar.Controls.eAlertPosition _position = (DevComponents.DotNetBar.Controls.eAlertPosition)
                (cmbAlertLocation.SelectedItem ?? DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);

            DevComponents.DotNetBar.Controls.DesktopAlert.Show("This is a test alert", 
                "\uF003", eSymbolSet.Awesome, Color.Empty, _color, _position,
                updAlertDuration.Value, _runningalertid, AlertClicked);
        }

        private void AlertClicked(long alertId)
        {
        }

        /// <summary>
        /// The sender is expected to be the alert window about to appear. Its sound setting is
        /// taken from the checkbox at display time, not when the alert was requested.
        /// </summary>
        private void BeforeAlertDisplayed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.DesktopAlertWindow window = (DevComponents.DotNetBar.Controls.DesktopAlertWindow)sender;
            window.PlaySound = chkAlertSound.Checked;
        }

        private void btnCategories_Click(object sender, EventArgs e)
        {
            // The categories dialog starts from the current text. On confirm, `WriteValue` pushes
            // the programmatically set text through the first data binding to its source. A form
            // shown with `ShowDialog` is not disposed on close, hence the explicit `Dispose`.
            DlgCategories _dlg = new DlgCategories(txtUnsnoozeCategories.Text);
            
            _dlg.ShowDialog();
            
            if (!_dlg.Cancelled)
            {
                txtUnsnoozeCategories.Text = _dlg.Categories;
                txtUnsnoozeCategories.DataBindings[0].WriteValue();
            }

            _dlg.Dispose();
        }

        private void btnTimeAdd_Click(object sender, EventArgs e)
        {
            // Both a unit and some text are required. Text that does not parse leaves `_addvalue`
            // at 0, so "abc" with Day stores a 0-day age.
            if (cmbOlderTime.SelectedItem == null || txtCustomDays.Text.Length == 0)
            {
                MessageBoxEx.Show("Please enter a time and unit value", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int _selectedunit = GetSelectedValue(cmbOlderTime);
            int _addvalue = 0;

            Int32.TryParse(txtCustomDays.Text, out _addvalue);

            MsgAge _newTime = new MsgAge();
            _newTime.Minutes = 0;

            // Hour and Day are the only units that set fields. For example, "3" with Day gives
            // Days 3, Hours 0, Minutes 0 and Description "3 days". Any other unit leaves Hours,
            // Days and Description at their defaults.
            if (_selectedunit == (int)enumTimeUnits.Hour)
            {
                _newTime.Hours = _addvalue;
                _newTime.Days = 0;
                _newTime.Description = _addvalue.ToString() + " hours";
            }
            else if (_selectedunit == (int)enumTimeUnits.Day)
            {
                _newTime.Hours = 0;
                _newTime.Days = _addvalue;
                _newTime.Description = _addvalue.ToString() + " days";
            }

            // The new age is saved immediately, independent of OK or Cancel. The list is then
            // reloaded so the new row appears with its database id in `Tag`.
            _context.MsgAges.Add(_newTime);
            _context.SaveChanges();

            loadCustomTimes();
        }

        private void btnTimeDelete_Click(object sender, EventArgs e)
        {
            // `Tag` holds the `MsgAgeID` set by `loadCustomTimes`. Rows no longer found in the
            // database are skipped, and all removals are committed in one `SaveChanges`.
            foreach (ListViewItem item in lstCustomTimes.SelectedItems)
            {
                int i = (int)item.Tag;
                var itemToRemove = _context.MsgAges.SingleOrDefault(a => a.MsgAgeID == i);
                if (itemToRemove != null)
                    _context.MsgAges.Remove(itemToRemove);
            }

            _context.SaveChanges();
            loadCustomTimes();
        }

        private void btnTimeChange_Click(object sender, EventArgs e)
        {
            if (lstCustomTimes.SelectedItems.Count > 0)
            {
                // `BeginEdit` edits the first column, which holds the numeric value. The
                // "Days"/"Hours" column is not editable this way.
                lstCustomTimes.SelectedItems[0].BeginEdit();
            }
        }
        private void lstCustomTimes_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
        }

        private void lstCustomTimes_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // `Label` is null when the edit ends without a new text. Both null and empty text
            // cancel the edit, so the displayed value stays as it was.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }

            if (e.Label.Length == 0)
            {
                e.CancelEdit = true;
                return;
            }
            
            // save new value

            ListViewItem item = lstCustomTimes.SelectedItems[0];
            int i = (int)item.Tag;
            // The second column's text, "Days" or "Hours" as written by `loadCustomTimes`, decides
            // which field receives the new number. Description is not changed.
            string timetype = item.SubItems[1].Text;

            var itemToUpdate = _context.MsgAges.SingleOrDefault(a => a.MsgAgeID == i);

            int _value = 0;
            // Text that does not parse becomes 0. The label itself still shows what was typed,
            // because the edit is not cancelled.
            Int32.TryParse(e.Label, out _value);
            
            if (timetype == "Days")
                itemToUpdate.Days = _value;
            else if (timetype == "Hours")
                itemToUpdate.Hours = _value;

            _context.SaveChanges();
        }

        private void loadCustomTimes()
        {
            lstCustomTimes.Items.Clear();
            // Only ages with an id above 20 are listed, so lower ids can never be edited or
            // deleted here; 100 is "After reading", which the other age lists leave out too.
            var _times = _context.MsgAges.Where(m => m.MsgAgeID > 20 && m.MsgAgeID != 100);

            // Days is checked before Hours, so an age with Days 2 and Hours 5 is listed as "2
            // Days".
            if (_times.Count() > 0)
            {
                string _type = string.Empty;
                int _value = 0;
                foreach (MsgAge msgage in _times)
                {
                    if (msgage.Days > 0)
                    {
                        _type = "Days";
                        _value = msgage.Days;
                    }
                    else if (msgage.Hours > 0)
                    {
                        _type = "Hours";
                        _value = msgage.Hours;
                    }

                    // The row holds value and unit as text. The `MsgAgeID` in `Tag` is what the
                    // delete and edit handlers use to find the record again.
                    ListViewItem _newitem = new ListViewItem(new string[] { _value.ToString(), _type });
                    _newitem.Tag = msgage.MsgAgeID;

                    lstCustomTimes.Items.Add(_newitem);
                }
            }
        }

        private void btnClearAutoSuggest_Click(object sender, EventArgs e)
        {
            // clear out the suggestfolders entity table and repopulate

            DialogResult _dialogResult = MessageBox.Show("This will remove and rebuild the suggestions for folders used in Auto-Mate.\r\n\r\nProceed?", "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            // Only an explicit Yes proceeds. Dismissing the box any other way returns `No` here
            // for a Yes/No box.
            if (_dialogResult == DialogResult.No)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // Every `SuggestFolders` row is removed and saved before the rebuild. If
            // `InitAutoSuggestFolders` then fails, the table is left empty and the wait cursor
            // stays.
            var _records = from s in _context.SuggestFolders select s;
            _context.SuggestFolders.RemoveRange(_records);
            _context.SaveChanges();

            _addin.InitAutoSuggestFolders(_context);
            Cursor.Current = Cursors.Default;
        }

        private void btnAllDays_Click(object sender, EventArgs e)
        {
            // force the checked events to execute in order to pick up the day constraints
            chkMon.Focus();
            chkMon.Checked = true;
            chkTue.Focus();
            chkTue.Checked = true;
            chkWed.Focus();
            chkWed.Checked = true;
            chkThu.Focus();
            chkThu.Checked = true;
            chkFri.Focus();
            chkFri.Checked = true;
            chkSat.Focus();
            chkSat.Checked = true;
            chkSun.Focus();
            chkSun.Checked = true;
            // Focus ends on a button so no day checkbox keeps the focus after the batch change.
            btnAllDays.Focus();
        }

        private void btnNoDays_Click(object sender, EventArgs e)
        {
            // force the checked events to execute in order to pick up the day constraints
            chkMon.Focus();
            chkMon.Checked = false;
            chkTue.Focus();
            chkTue.Checked = false;
            chkWed.Focus();
            chkWed.Checked = false;
            chkThu.Focus();
            chkThu.Checked = false;
            chkFri.Focus();
            chkFri.Checked = false;
            chkSat.Focus();
            chkSat.Checked = false;
            chkSun.Focus();
            chkSun.Checked = false;
            btnAllDays.Focus();
        }

        private void btnWeekDays_Click(object sender, EventArgs e)
        {
            // force the checked events to execute in order to pick up the day constraints
            chkMon.Focus();
            chkMon.Checked = true;
            chkTue.Focus();
            chkTue.Checked = true;
            chkWed.Focus();
            chkWed.Checked = true;
            chkThu.Focus();
            chkThu.Checked = true;
            chkFri.Focus();
            chkFri.Checked = true;
            chkSat.Focus();
            chkSat.Checked = false;
            chkSun.Focus();
            chkSun.Checked = false;
            btnWeekDays.Focus();
        }
        private void btnBackupFolder_Click(object sender, EventArgs e)
        {
            // A cancelled dialog or empty path leaves the folder text unchanged. `WriteValue`
            // pushes the programmatically set text into the bound backup record, which OK then
            // validates.
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                txtBackupFolder.Text = folderDialog.SelectedPath;
                txtBackupFolder.DataBindings[0].WriteValue();
            }
        }

        private void chkEnableBackups_CheckedChanged(object sender, EventArgs e)
        {
            // The day, storage and info controls follow the enable checkbox together.
            grpBackupDay.Enabled = chkEnableBackups.Checked;
            grpStorageInfo.Enabled = chkEnableBackups.Checked;
            lblBackupInfo.Enabled = chkEnableBackups.Checked;
        }

        private void loadRules()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The three one-click combo boxes are cleared and refilled with the same list, so each
            // slot can pick any rule.
            cmbOneClickAction1.Items.Clear();
            cmbOneClickAction2.Items.Clear();
            cmbOneClickAction3.Items.Clear();

            try
            {
                // "None Selected" with value 0 sits at index 0 in every list. A slot with no rule
                // therefore stores 0 through `GetSelectedValue`.
                cmbOneClickAction1.Items.Add(new CBWrapper("None Selected", 0));
                cmbOneClickAction2.Items.Add(new CBWrapper("None Selected", 0));
                cmbOneClickAction3.Items.Add(new CBWrapper("None Selected", 0));

                // Snooze rules are excluded and the rest are sorted by name. `ToList` runs the
                // query once, so the three combo boxes share a single result set.
                var _results = (from r in _context.RuleSummaries
                                where r.RuleType != (int)enumRuleType.SnoozeRule
                                orderby r.RuleName
                                select new { r.RuleID, r.RuleName }).ToList();

                if (_results != null)
                {
                    int _countresults = _results.Count();

                    if (_countresults > 0)
                    {
                        foreach (var r in _results)
                        {
                            cmbOneClickAction1.Items.Add(new CBWrapper(r.RuleName, r.RuleID));
                            cmbOneClickAction2.Items.Add(new CBWrapper(r.RuleName, r.RuleID));
                            cmbOneClickAction3.Items.Add(new CBWrapper(r.RuleName, r.RuleID));
                        }

                        // Index 0 is selected only when at least one rule exists. With no rules
                        // the combo boxes keep just "None Selected" and have no selection.
                        cmbOneClickAction1.SelectedIndex = 0;
                        cmbOneClickAction2.SelectedIndex = 0;
                        cmbOneClickAction3.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        private void btnAdditionalAccount_Click(object sender, EventArgs e)
        {
            // used by the dialog to allow user to select another Outlook account folder to scan for auto-suggest names
            MAPIFolder folder = null;
            // `PickFolder` returns null when the user cancels the folder picker. That null is
            // still passed to `InitAutoSuggestFolders`.
            folder = _namespace.PickFolder();
            Cursor.Current = Cursors.WaitCursor;
            _addin.InitAutoSuggestFolders(_context, folder);  // passing folder scans child subfolders
            // The COM reference to the picked folder is released once the scan is done, so the
            // wrapper does not hold the Outlook object until garbage collection.
            if (folder != null)
                Marshal.ReleaseComObject(folder);
            Cursor.Current = Cursors.Default;
        }

        private void btnViewFiles_Click(object sender, EventArgs e)
        {
            // The folder is opened through the shell only if it exists. Otherwise an error box is
            // shown and nothing starts.
            if (System.IO.Directory.Exists(txtBackupFolder.Text))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = txtBackupFolder.Text,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            else
                MessageBoxEx.Show("The selected directory does not appear to be valid, please check and try again.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void chkEnableOneClicks_CheckedChanged(object sender, EventArgs e)
        {
            grpOneClicks.Enabled = chkEnableOneClicks.Checked;        
        }

        /// <summary>
        /// Builds a string from four checkbox and radio states, such as "TrueFalseTrueFalse", and
        /// hashes it. Equal hashes mean those settings are taken as unchanged. String hash codes
        /// are only compared within the same running process here.
        /// </summary>
        public int getHashCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(rbFullRibbon.Checked);
            sb.Append(rbCompactRibbon.Checked);
            sb.Append(chkInspectorRibbons.Checked);
            sb.Append(chkEnableOneClicks.Checked);

            int hash = sb.ToString().GetHashCode();

            return hash;
        }

        private void tabCustomize_GotFocus(object sender, EventArgs e)
        {

        }

        private void superTabControlPanel7_Enter(object sender, EventArgs e)
        {
            // The baseline hash is captured only on the first entry to this panel. Later entries
            // keep the original snapshot, so changes made and then revisited are still detected.
            if (!_customizetabselected)
                _starthash = getHashCode();

            _customizetabselected = true;
        }

        private void btnDatabasePath_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                // Setting the text raises `txtDatabasePath_TextChanged`, which marks the path as
                // changed for the restart notice and registry write in `btnOK_Click`.
                txtDatabasePath.Text = folderDialog.SelectedPath;
                _dbpath = folderDialog.SelectedPath;
                
            }
        }

        private void btnDefaultDBLocation_Click(object sender, EventArgs e)
        {
        }

        private void chkSnoozeEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The snooze settings group follows the enable checkbox.
            grpSnoozeSettings.Enabled = chkSnoozeEnable.Checked;
        }

        private void txtDatabasePath_TextChanged(object sender, EventArgs e)
        {
            // Any change to the text sets the flag, including typing, while `_dbpath` itself is
            // only assigned from the folder dialog. The flag is never reset here.
            _dbpathchanged = true;
        }
        #endregion
        #endregion
    }
}
