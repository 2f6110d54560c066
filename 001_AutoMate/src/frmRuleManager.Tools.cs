/*
 * Code behind the rule manager window's ribbon commands, list behaviour and closing, with the
 * helpers those commands call. Commands read or write a per-user registry key under Layouts that
 * holds column layout, quick access toolbar layout and gridline state. Commands query the rules
 * database through short-lived entity contexts, then reload the rule list with LoadAllRules.
 * Companion tools and a report template are found in the folder holding this assembly. Some
 * commands launch other dialogs, run the helper tool as a separate process, or read the Outlook
 * junk mail sender lists through the Redemption session.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Serialization;
using DataModel;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using System.Reflection;
using Redemption;

using Outlook = Microsoft.Office.Interop.Outlook;
using System.Linq;
using System.Data.Entity;

namespace AutoMate
{
  public partial class frmRuleManager : DevComponents.DotNetBar.Office2007RibbonForm
  {
    #region events
    /// <summary>
    /// Before the theme menu opens, reloads the options and marks the buttons that match the stored
    /// theme. Every mark is cleared first, so at most one theme button ends up checked. The custom
    /// button is checked on its own test (any colour other than -1), so it can show checked
    /// alongside a theme button. The Windows 7 theme is matched against a literal name rather than
    /// an eStyle value. A theme name that matches no branch leaves only the custom mark, if any.
    /// </summary>
    private void btnChangeStyle_PopupShowing(object sender, System.EventArgs e)
    {
      // The theme command and the colour picker save through their own contexts: read the options again.
      _addin.InitializeOptions();
      // Set current theme selection mark
      this.btnStyleMetro.Checked = false;
      this.btnStyleOffice2010Blue.Checked = false;
      this.btnStyleOffice2010Silver.Checked = false;
      this.btnStyleOffice2010Black.Checked = false;
      this.btnStyleVS2010.Checked = false;
      this.btnStyleWin7.Checked = false;
      this.btnStyleOffice2007Blue.Checked = false;
      this.btnStyleOffice2007Black.Checked = false;
      this.btnStyleOffice2007Silver.Checked = false;
      this.btnStyleVistaGlass.Checked = false;
      this.buttonStyleCustom.Checked = false;
      if (_addin.Options.ThemeCustomColor != -1)
      {
        this.buttonStyleCustom.Checked = true;
      }

      // Check proper theme button
      if (_addin.Options.Theme == eStyle.Metro.ToString())
        this.btnStyleMetro.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2010Blue.ToString())
        this.btnStyleOffice2010Blue.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2010Silver.ToString())
        this.btnStyleOffice2010Silver.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2010Black.ToString())
        this.btnStyleOffice2010Black.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2007Blue.ToString())
        this.btnStyleOffice2007Blue.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2007Black.ToString())
        this.btnStyleOffice2007Black.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2007Silver.ToString())
        this.btnStyleOffice2007Silver.Checked = true;
      else if (_addin.Options.Theme == eStyle.Office2007VistaGlass.ToString())
        this.btnStyleVistaGlass.Checked = true;
      else if (_addin.Options.Theme == "Windows7Blue")
        this.btnStyleWin7.Checked = true;
      else if (_addin.Options.Theme == eStyle.VisualStudio2010Blue.ToString())
        this.btnStyleVS2010.Checked = true;
    }

    /// <summary>
    /// Closing sequence: reload the options if the theme changed, offer to save, then store the
    /// toolbar layout and gridline state. When the list holds no rules the method returns at once,
    /// so no save prompt is shown and no layout is written to the registry.
    /// </summary>
    private void frmRuleManager_FormClosing(object sender, FormClosingEventArgs e)
    {
      // We refresh Ribbons on main window if user changed theme/color on this window
      if (_themeupdated == true)
        _addin.InitializeOptions();

      if (lstRules.Items.Count == 0)
        return;

      // The save button being enabled is what marks unsaved changes here.
      if (btnFileSave.Enabled)
      {
        DialogResult result = MessageBoxEx.Show("You have made changes to the rules.\r\n\r\nSave changes before closing this window?", "Auto-Mate: Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        // Cancel sets e.Cancel so the window stays open and nothing is written. Yes runs the
        // normal save handler before closing goes on. No closes without saving.
        if (result == DialogResult.Cancel)
        {
          e.Cancel = true;
          return;
        }
        else if (result == DialogResult.Yes)
        {
          btnFileSave_Click(sender, e);
        }
      }

      RegistryKey key;
      // CreateSubKey opens the key if it exists and creates it otherwise, so key is not null on
      // the success path.
      key = Registry.CurrentUser.CreateSubKey(@"Software\Quaroro Software\Auto-Mate 12.0\Layouts");
      try
      {
        // The toolbar layout is written only when the ribbon reports it changed, which keeps any
        // stored layout as it was.
        if (ribbonMain.QatLayoutChanged == true)
        {
          key.SetValue("RuleManagerQATLayout", ribbonMain.QatLayout);
        }
        // The checked state is stored as a DWord value.
        key.SetValue("RuleManagerGridLines", this.btnGridlines.Checked, RegistryValueKind.DWord);
      }
      catch(Exception ex)
      {
        // Registry write failures are only logged, so they never stop the window from closing.
        _addin.Logger.Error("frmRuleManager_FormClosing: Error writing to registry - " + ex.Message);
      }
      finally
      {
        key.Close();
      }
    }
    
    /// <summary>
    /// Runs while a drag of list items is in progress. It clears the column sort order and lifts
    /// the check-box block that the mouse-down handler set.
    /// </summary>
    private void lstRules_GiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
      _columnSorter.Order = System.Windows.Forms.SortOrder.None;
      _inhibitAutoCheck = false;
    }

    /// <summary>
    /// From mouse-down until mouse-up or the start of a drag, ItemCheck keeps check boxes at their
    /// current value.
    /// </summary>
    private void lstRules_MouseDown(object sender, MouseEventArgs e)
    {
      _inhibitAutoCheck = true;
    }

    private void lstRules_MouseUp(object sender, MouseEventArgs e)
    {
      _inhibitAutoCheck = false;
    }

    /// <summary>
    /// Putting the current value back into NewValue cancels the toggle that this click or drag
    /// would cause.
    /// </summary>
    private void lstRules_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      if (_inhibitAutoCheck == true)
      {
        e.NewValue = e.CurrentValue;
      }
    }

    /// <summary>
    /// After the column dialog is accepted, the columns are rebuilt from the registry and the rules
    /// reloaded, so the rows fit the new column set.
    /// </summary>
    private void btnColumns_Click(object sender, EventArgs e)
    {
      DlgColumnSettings dlg = new DlgColumnSettings();
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        reordercolumns();
        this.LoadAllRules(false);
      }
    }

    /// <summary>
    /// Rebuilds the list columns from the registry value RuleManagerColLayout, in the form
    /// "Name:flag,Name:flag,...". Only entries with a non-zero flag are added, and they are added
    /// in the stored order. For example, "Run Order:1,Type:0,Rule Name:1" gives the columns Run
    /// Order then Rule Name. Names are matched against each column header's Text, and names that
    /// match no header are skipped. Returns false and leaves the columns alone when the key is
    /// missing. An empty value still clears every column and returns true.
    /// </summary>
    private bool reordercolumns()
    {
      bool retval = false;

      // this function reads the saved values from the registry and adds the checked columns
      // in the order stored there. Then column widths are automatically adjusted.

      RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Quaroro Software\Auto-Mate 12.0\Layouts");
      try
      {
        if (key != null)
        {
          // BeginUpdate and EndUpdate wrap the clear and re-add, so the list is redrawn once
          // rather than once per column.
          lstRules.BeginUpdate();
          lstRules.Columns.Clear();
          
          string item1 = key.GetValue("RuleManagerColLayout", "").ToString();
          if (item1 != null && item1 != "")
          {
            string[] tok1 = item1.Split(',');
            if (tok1 != null && tok1.Length > 0)
            {
              for (int loop=0;loop<tok1.Length;loop++)
              {
                tok1[loop] = tok1[loop].Trim();
                string[] tok2 = tok1[loop].Split(':');
                if (tok2 != null && tok2.Length > 0)
                {
                  ListViewItem it = new ListViewItem();

                  string colname = tok2[0].Trim();
                  // The flag is parsed as an integer and then turned into a bool, so any non-zero
                  // number counts as shown.
                  bool check = System.Convert.ToBoolean(System.Convert.ToInt32(tok2[1].Trim()));
                  it.Checked = check;
                  if (check == true)
                  {
                    if (colname == colRuleName.Text)
                      lstRules.Columns.Add(colRuleName);
                    if (colname == colType.Text)
                      lstRules.Columns.Add(colType);
                    if (colname == colMoveTo.Text)
                      lstRules.Columns.Add(colMoveTo);
                    if (colname == colQuickRun.Text)
                      lstRules.Columns.Add(colQuickRun);
                    if (colname == colGroup.Text)
                      lstRules.Columns.Add(colGroup);
                    if (colname == colSourceFolder.Text)
                      lstRules.Columns.Add(colSourceFolder);
                    if (colname == colOrder.Text)
                      lstRules.Columns.Add(colOrder);
                    if (colname == colLastActed.Text)
                      lstRules.Columns.Add(colLastActed);
                    if (colname == colExecutionTime.Text)
                      lstRules.Columns.Add(colExecutionTime);
                  }
                }
              }
            }
          }
          
          lstRules.EndUpdate();

          foreach (ColumnHeader ch in lstRules.Columns)
          {
            // A width of -2 tells the ListView to size each column to fit.
            ch.Width = -2;
          }

          retval = true;
        }
      }
      finally
      {
        // Reading columns is not wrapped in a catch, so parse errors still reach the caller after
        // the key is closed here.
        if (key != null)
        {
          key.Close();
        }
      }
      return retval;
    }

    /// <summary>
    /// Writes the default column layout, with all nine columns shown in a fixed order.
    /// reordercolumns maps each entry by its header text, so these names must stay equal to the
    /// column headers' Text values.
    /// </summary>
    private void initColumnsInRegistry()
    {
      // this funcition initializes the registry to 'all columns shown'
      RegistryKey key;
      key = Registry.CurrentUser.CreateSubKey(@"Software\Quaroro Software\Auto-Mate 12.0\Layouts");
      try
      {
        key.SetValue("RuleManagerColLayout", "Rule Name:1,Type:1,Source Folder:1,Move To Folder:1,Quick Run:1,Category:1,Run Order:1,Last Acted:1,Execution Time:1");
      }
      finally
      {
        key.Close();
      }
    }

    private void btmEventsAll_Click(object sender, EventArgs e)
    {
      frmRuleEvents frm = new frmRuleEvents();
      frm.Show();
    }

    /// <summary>
    /// Each list item's Tag holds the rule's Int32 id. The events window opens filtered to the
    /// first selected rule and does nothing when no rule is selected.
    /// </summary>
    private void btmEventsForRule_Click(object sender, EventArgs e)
    {
      if (lstRules.SelectedItems.Count > 0)
      {
        ListViewItem it = lstRules.SelectedItems[0];
        if (it != null)
        {
          frmRuleEvents frm = new frmRuleEvents((Int32)it.Tag);
          frm.Show();
        }
      }
    }

    private void btnEvents_Click(object sender, EventArgs e)
    {
      frmRuleEvents frm = new frmRuleEvents();
      frm.Show();
    }

    private void btnExportToUser_Click(object sender, EventArgs e)
    {
      ProcessStartInfo psi = new ProcessStartInfo();
      // in this form AddinModule.CurrentInstance.InstallDir returns the C:\Program Files\Auto-Mate directory 
      // so absolutely must get the directory name like this:
      System.IO.FileInfo fi = new System.IO.FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
      string dir = fi.Directory.FullName;
      psi.FileName = System.IO.Path.Combine(dir, "ruleimport.exe");
      psi.Arguments = "export";
      Process proc = Process.Start(psi);
      proc.WaitForInputIdle();
      proc.WaitForExit();
    }

    /// <summary>
    /// Same launch as export, but with the argument "import". The rule list is reloaded only when
    /// the tool exits with code 0, so a failed or cancelled import leaves the list as it is.
    /// </summary>
    private void btnImportFromUser_Click(object sender, EventArgs e)
    {
      ProcessStartInfo psi = new ProcessStartInfo();
      // in this form AddinModule.CurrentInstance.InstallDir returns the C:\Program Files\Auto-Mate directory 
      // so absolutely must get the directory name like this:
      System.IO.FileInfo fi = new System.IO.FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
      string dir = fi.Directory.FullName;
      psi.FileName = System.IO.Path.Combine(dir, "ruleimport.exe");
      psi.Arguments = "import";
      Process proc = Process.Start(psi);
      proc.WaitForInputIdle();
      proc.WaitForExit();
      if (proc.ExitCode == 0)
      {
        LoadAllRules(false);
      }
    }

    /// <summary>
    /// Both replace dialogs reload the rules with LoadAllRules(true) when the dialog's accept
    /// button carries the OK result.
    /// </summary>
    private void btnReplaceAddresses_Click(object sender, EventArgs e)
    {
      using (DlgReplaceAddresses repl = new DlgReplaceAddresses())
      {
        repl.Owner = this;
        repl.ShowDialog(this);
        if (repl.AcceptButton.DialogResult == DialogResult.OK)
        {
          LoadAllRules(true);
        }
      }
    }

    private void btnReplaceFolders_Click(object sender, EventArgs e)
    {
      using (DlgReplaceFolders repl = new DlgReplaceFolders())
      {
        repl.Owner = this;
        repl.ShowDialog(this);
        if (repl.AcceptButton.DialogResult == DialogResult.OK)
        {
          LoadAllRules(true);
        }
      }
    }

    /// <summary>
    /// Builds a new report each time the print tab is clicked and shows it in the embedded preview
    /// control. The template Summary.frx is loaded from this assembly's folder, and the data set is
    /// registered so the template can bind to its "Rules" table. Prepare must run before
    /// ShowPrepared. When the template is missing, only an error box is shown. The report is
    /// disposed when the application menu closes.
    /// </summary>
    private void tabPrint_Click(object sender, EventArgs e)
    {
      _report = new FastReport.Report();
      _report.Preview = preview;

      DataSet ds = createDataSet();

      FileInfo fi = new System.IO.FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
      string dir = fi.Directory.FullName;
      if (File.Exists(System.IO.Path.Combine(dir, "Summary.frx")))
      {
        _report.Load(System.IO.Path.Combine(dir, "Summary.frx"));
        _report.RegisterData(ds);
        _report.Prepare();
        _report.ShowPrepared();
      }
      else
      {
        DevComponents.DotNetBar.MessageBoxEx.Show("Cannot locate report template. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion

    #region private functions
    /// <summary>
    /// Builds a one-table data set named "Rules" for the summary report. Column names must match
    /// the fields the template uses. Rows come from the RuleSummaries view, leaving out rule type
    /// 99 and sorted by SortID. Text cells are filled with display strings rather than raw values.
    /// The context is disposed only after every row is read, because the query is run lazily while
    /// it is enumerated.
    /// </summary>
    private DataSet createDataSet()
    {
      Entities ctx = Entities.Create(_addin.CS);
      DataSet ds = new DataSet();
      DataTable dt = new DataTable();
      dt.TableName = "Rules";
      ds.Tables.Add(dt);
      dt.Columns.Add("RuleName", typeof(System.String));
      dt.Columns.Add("RuleType", typeof(System.String));
      dt.Columns.Add("SourceFolder", typeof(System.String));
      dt.Columns.Add("DestinationFolder", typeof(System.String));
      dt.Columns.Add("QuickRun", typeof(System.String));
      dt.Columns.Add("Category", typeof(System.String));
      dt.Columns.Add("Run Order", typeof(System.Int32));
      dt.Columns.Add("Last Acted", typeof(System.String));
      dt.Columns.Add("ExecutionTime", typeof(System.Double));

      var query = from r in ctx.RuleSummaries
                  where r.RuleType != 99
                  orderby r.SortID
                  select r;

      // Count() sends its own query, so the database is queried once to count and once again to
      // read the rows.
      if (query != null && query.Count() > 0)
      {
        foreach (RuleSummary row in query)
        {
          // source folder
          string sourcestr = row.SourceFolderPath;
          // For rule type 10, or a rule whose source folder is dynamic, the stored path is
          // replaced by "[user selected]".
          if (row.RuleType == 10 || row.DynamicSourceFolder == true)
            sourcestr = "[user selected]";
          
          // move to folder
          string movetostr = Util.AutoCreateFolderName(row.MoveFolderPath, row.MoveFolderCreateMode, true);
          // Rule type 10 with no move path shows "[user selected]". Any other rule whose formatted
          // target is empty shows "[none selected]".
          if(row.RuleType == 10 && row.MoveFolderPath.Length == 0)
              movetostr = "[user selected]";

          else if (movetostr.Length == 0)
            movetostr = "[none selected]";

          string quickrun = string.Empty;
          // Quick run has no meaning for rule types 3 and 4, so the report prints N/A for them
          // instead of Yes or No.
          if (row.RuleType == 3 || row.RuleType == 4)
             quickrun = "N/A";
          else
             quickrun = row.QuickRun ? "Yes" : "No";

          // The rule type number indexes _ruletypetext directly, and the values must follow the
          // column order declared above.
          dt.Rows.Add(row.RuleName, _ruletypetext[(int)row.RuleType], sourcestr, movetostr, quickrun, row.RuleGroupName, row.SortID,
            row.LastActed, row.ExecutionTime);
        }
      }
      ctx.Dispose();
      return ds;
    }
    #endregion
    /// <summary>
    /// Releases the report built by the print tab, if one was created.
    /// </summary>
    private void btnApplication_PopupClose(object sender, EventArgs e)
    {
      if (_report != null)
      {
        _report.Dispose();
      }
    }

    private void btnReports_Click(object sender, EventArgs e)
    {
      frmReports frm = new frmReports();
      frm.Show(this);
    }

    /// <summary>
    /// Duplicating runs the copy helper and then the paste helper, in that order, on the current
    /// selection.
    /// </summary>
    private void btnDuplicate_Click(object sender, EventArgs e)
    {
      doCopy();
      doPaste();
    }

    private void btnCheckDatabase_Click(object sender, EventArgs e)
    {
      using (DlgDatabaseCheck check = new DlgDatabaseCheck())
      {
        check.Owner = this;
        check.ShowDialog(this);
      }
    }

    /// <summary>
    /// Toggles between rules and rule templates. In template mode, check boxes and both run
    /// commands are turned off. The find box is cleared before the reload.
    /// </summary>
    private void btnRuleTemplates_Click(object sender, EventArgs e)
    {
      txtFind.Text = String.Empty;
      lstRules.CheckBoxes = !btnRuleTemplates.Checked;
      LoadAllRules(false);
      this.btnRun.Enabled = !btnRuleTemplates.Checked;
      this.mnuContextRun.Enabled = !btnRuleTemplates.Checked;
      lstRules.Focus();
    }

    private void btnAddressLists_Click(object sender, EventArgs e)
    {
      using (DlgAddressList list = new DlgAddressList(DlgAddressList.AddressListsType.FullMode, 0))
      {
        list.Owner = this;
        list.ShowDialog(this);
      }
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
      LoadAllRules(false);
    }

    /// <summary>
    /// After confirmation, deletes the database file auto-mate.vdb6 in the install folder and quits
    /// Outlook. File.Delete does not throw when the file is already gone.
    /// </summary>
    private void btnResetDatabase_Click(object sender, EventArgs e)
    {
      if (MessageBoxEx.Show("This action will cause you to loose all of your rules and settings. You should do this only if you want to start over or have a corrupted database.\r\n\r\nOK to proceed?", "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        File.Delete(Path.Combine(_addin.InstallDir, "auto-mate.vdb6"));
        MessageBoxEx.Show("Your database has been reset. Outlook will be closed to complete the operation.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
        _addin.OutlookApp.Quit();
      }
    }

    private void lnkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (DlgLicenceTerms terms = new DlgLicenceTerms())
      {
        terms.ShowDialog();
      }
    }

    /// <summary>
    /// The command parameter carries the extract id as text, and Convert.ToInt32 throws if it is
    /// not numeric. The dialog opens only when an extract with that id exists. SingleOrDefault
    /// throws if the id matches more than one row.
    /// </summary>
    private void AppCommandExtract_Executed(object sender, EventArgs e)
    {
      string ids = ((ICommandSource)sender).CommandParameter.ToString();
      int id = System.Convert.ToInt32(ids);
      using (Entities ctx = Entities.Create(_addin.CS))
      {
        TextExtract one = (from t in ctx.TextExtracts where t.TextExtractID == id select t).SingleOrDefault<TextExtract>();
        if (one != null)
        {
          DlgExtractText dlg = new DlgExtractText(id);
          dlg.Show(this);
        }
      }
    }

    /// <summary>
    /// Labels the five extract menu buttons with the names of extracts 1 to 5, using one context
    /// for all five lookups.
    /// </summary>
    private void btnTextExtract_PopupShowing(object sender, EventArgs e)
    {
      using (Entities ctx = Entities.Create(_addin.CS))
      {
        TextExtract one = null;

        // button1
        one = (from t in ctx.TextExtracts where t.TextExtractID == 1 select t).FirstOrDefault<TextExtract>();
        btmExtract1.Text = one.ExtractName;

        // button2
        one = (from t in ctx.TextExtracts where t.TextExtractID == 2 select t).FirstOrDefault<TextExtract>();
        btmExtract2.Text = one.ExtractName;

        // button 3
        one = (from t in ctx.TextExtracts where t.TextExtractID == 3 select t).FirstOrDefault<TextExtract>();
        btmExtract3.Text = one.ExtractName;

        // button 4
        one = (from t in ctx.TextExtracts where t.TextExtractID == 4 select t).FirstOrDefault<TextExtract>();
        btmExtract4.Text = one.ExtractName;

        // button 5
        one = (from t in ctx.TextExtracts where t.TextExtractID == 5 select t).FirstOrDefault<TextExtract>();
        btmExtract5.Text = one.ExtractName;
      }
    }

    #region functions
    /// <summary>
    /// Builds the display text for a folder that is created automatically. In long mode it starts
    /// with the path, and it returns just the path when the mode is NONE. The mode packs three
    /// parts into one integer: a primary field, a separator, and a secondary field, where the
    /// secondary uses the same flags shifted left by eight bits. Each part is taken out with its
    /// mask and named. For example, long mode with path "Inbox", primary FromAddress,
    /// HyphenSeparator and secondary RecvYear &lt;&lt; 8 gives "Inbox\[From Address-Received
    /// yyyy]". A masked value that matches no case adds nothing to the text.
    /// </summary>
    private string AutoCreateFolderName(string path, int foldercreatemode, bool longmode)
    {
      string fldrstr = String.Empty;
      if (longmode)
      {
	      fldrstr = path;
	      
	      // gets out here if mode == 0
	      if (foldercreatemode == (int)AutoCreatedFolders.NONE)
		      return fldrstr;

	      // The backslash puts the bracketed placeholder as a subfolder under the path. Short mode
	      // has no path, so it starts straight at the bracket.
	      fldrstr += "\\";
      }
   
      fldrstr += "[";

      // primary folder

      switch (foldercreatemode & (int)AutoCreatedFolders.PrimaryFolderOnly)
      {
	      case (int)AutoCreatedFolders.FromAddress:
	      fldrstr += "From Address";
	      break;

	      case (int)AutoCreatedFolders.ToAddress:
	      fldrstr += "To Address";
	      break;

	      case (int)AutoCreatedFolders.RecvMonthYear:
	      fldrstr += "Received month year";
	      break;

	      case (int)AutoCreatedFolders.RecvMonthSlashYear:
	      fldrstr += "Received mm/yyyy";
	      break;

	      case (int)AutoCreatedFolders.RecvYearMonth:
	      fldrstr += "Received yyyy-mm";
	      break;

	      case (int)AutoCreatedFolders.RecvYear:
	      fldrstr += "Received yyyy";
	      break;
      	
	      case (int)AutoCreatedFolders.Category:
	      fldrstr += "Category";
	      break;
      	
	      case (int)AutoCreatedFolders.RecvYearQuarter:
	      fldrstr += "Received year quarter";
	      break;
      	
	      case (int)AutoCreatedFolders.RecvQuarterYear:
	      fldrstr += "Received quarter year";
	      break;
      	
	      case (int)AutoCreatedFolders.FromDomain:
	      fldrstr += "From Domain";
	      break;
      	
	      case (int)AutoCreatedFolders.SourcePath:
	      fldrstr += "Source Path";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter1:
	      fldrstr += "Counter 1";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter2:
	      fldrstr += "Counter 2";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter3:
	      fldrstr += "Counter 3";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter4:
	      fldrstr += "Counter 4";
	      break;

	      case (int)AutoCreatedFolders.Counter5:
	      fldrstr += "Counter 5";
	      break;
      	
	      case (int)AutoCreatedFolders.ToDomain:
	      fldrstr += "To Domain";
	      break;
      	
	      case (int)AutoCreatedFolders.FromCompany:
	      fldrstr += "Sender AB Company Name";
	      break;

	      case (int)AutoCreatedFolders.FromDisplayName:
	      fldrstr += "Sender AB Display Name";
	      break;
      	
	      case (int)AutoCreatedFolders.ToCompany:
	      fldrstr += "Recipient AB Company Name";
	      break;

	      case (int)AutoCreatedFolders.ToDisplayName:
	      fldrstr += "Recipient AB Display Name";
	      break;
      	
	      case (int)AutoCreatedFolders.Extracted:
	      fldrstr += "Extracted";
	      break;
      }

      // separator
      switch (foldercreatemode & (int)AutoCreatedFolders.SeparatorOnly)
      {
	      case (int)AutoCreatedFolders.SpaceSeparator:
	      fldrstr += " ";
	      break;

	      case (int)AutoCreatedFolders.HyphenSeparator:
	      fldrstr += "-";
	      break;

	      case (int)AutoCreatedFolders.UnderscoreSeparator:
	      fldrstr += "_";
	      break;
      	
	      case (int)AutoCreatedFolders.NoSeparator:
	      break;
      }

      // secondary folder
      switch (foldercreatemode & (int)AutoCreatedFolders.SecondaryFolderOnly)
      {
	      case (int)AutoCreatedFolders.FromAddress << 8:
	      fldrstr += "From Address";
	      break;

	      case (int)AutoCreatedFolders.ToAddress << 8:
	      fldrstr += "To Address";
	      break;

	      case (int)AutoCreatedFolders.RecvMonthYear << 8:
	      fldrstr += "Received month year";
	      break;

	      case (int)AutoCreatedFolders.RecvMonthSlashYear << 8:
	      fldrstr += "Received mm/yyyy";
	      break;

	      case (int)AutoCreatedFolders.RecvYearMonth << 8:
	      fldrstr += "Received yyyy-mm";
	      break;

	      case (int)AutoCreatedFolders.RecvYear << 8:
	      fldrstr += "Received yyyy";
	      break;
      	
	      case (int)AutoCreatedFolders.Category << 8:
	      fldrstr += "Category";
	      break;
      	
	      case (int)AutoCreatedFolders.RecvYearQuarter << 8:
	      fldrstr += "Received year quarter";
	      break;
      	
	      case (int)AutoCreatedFolders.RecvQuarterYear << 8:
	      fldrstr += "Received quarter year";
	      break;
      	
          case (int)AutoCreatedFolders.FromDomain << 8:
	      fldrstr += "From Domain";
	      break;
      	
	      case (int)AutoCreatedFolders.SourcePath << 8:
	      fldrstr += "Source Path";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter1 << 8:
	      fldrstr += "Counter 1";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter2 << 8:
	      fldrstr += "Counter 2";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter3 << 8:
	      fldrstr += "Counter 3";
	      break;
      	
	      case (int)AutoCreatedFolders.Counter4 << 8:
	      fldrstr += "Counter 4";
	      break;

	      case (int)AutoCreatedFolders.Counter5 << 8:
	      fldrstr += "Counter 5";
	      break;
      	
	      case (int)AutoCreatedFolders.ToDomain << 8:
	      fldrstr += "To Domain";
	      break;
      	
	      case (int)AutoCreatedFolders.FromCompany << 8:
	      fldrstr += "Sender AB Company Name";
	      break;

	      case (int)AutoCreatedFolders.FromDisplayName << 8:
	      fldrstr += "Sender AB Display Name";
	      break;
      	
	      case (int)AutoCreatedFolders.ToCompany << 8:
	      fldrstr += "Recipient AB Company Name";
	      break;

	      case (int)AutoCreatedFolders.ToDisplayName << 8:
	      fldrstr += "Recipient AB Display Name";
	      break;
      	
	      case (int)AutoCreatedFolders.Extracted << 8:
	      fldrstr += "Extracted";
	      break;
      }
      fldrstr += "]";

      return fldrstr;
    }
    #endregion

    private void btnExportToExcel_Click(object sender, EventArgs e)
    {
      
    }

    /// <summary>
    /// Opens the debugger as a window owned by this form, for the first selected rule. The rule id
    /// is read from the item's Tag.
    /// </summary>
    private void btnDebug_Click(object sender, EventArgs e)
    {
      if (lstRules.SelectedItems.Count == 0)
        return;

      ListViewItem it = lstRules.SelectedItems[0];
      if (it != null)
      {
        DlgDebugger frm = new DlgDebugger((Int32)it.Tag);
        frm.Show(this);
      }
    }

    private void btmTrackReplies_Click(object sender, EventArgs e)
    {
      frmReplyTracking frm = new frmReplyTracking(frmReplyTracking.TargetMode.tmFromRuleManager);
      frm.ShowDialog();
    }

    private void frmRuleManager_Shown(object sender, EventArgs e)
    {
    }

    private void btmRemoveJunk_Click(object sender, EventArgs e)
    {
      frmRemoveJunk frm = new frmRemoveJunk();
      frm.ShowDialog();
    }

    /// <summary>
    /// Copies the Outlook trusted-sender list from the Redemption session into an array, after
    /// sorting it, and shows it in a list dialog. The COM object is released once the modal dialog
    /// closes.
    /// </summary>
    private void btnSafeSenders_Click(object sender, EventArgs e)
    {
      Redemption.Strings safesend = _addin.ActiveRDOSession.JunkEmailOptions.TrustedSenders;
      safesend.Sort();
      string[] senders = new string[safesend.Count];
      int loop = 0;
      foreach (string s in safesend)
      {
        senders[loop++] = s;
      }

      DlgItemList dlg = new DlgItemList();
      dlg.SetTitle("Safe Senders");
      dlg.FillItemList(senders);
      dlg.ShowDialog();

      if(safesend != null)
        System.Runtime.InteropServices.Marshal.ReleaseComObject(safesend);
    }

    /// <summary>
    /// Same steps as the safe senders list, using the blocked-sender collection.
    /// </summary>
    private void btnBlockedSenders_Click(object sender, EventArgs e)
    {
      Redemption.Strings blockedsend = _addin.ActiveRDOSession.JunkEmailOptions.BlockedSenders;
      blockedsend.Sort();
      string[] senders = new string[blockedsend.Count];
      int loop = 0;
      foreach (string s in blockedsend)
      {
        senders[loop++] = s;
      }

      DlgItemList dlg = new DlgItemList();
      dlg.SetTitle("Blocked Senders");
      dlg.FillItemList(senders);
      dlg.ShowDialog();

      if( blockedsend != null )
        System.Runtime.InteropServices.Marshal.ReleaseComObject(blockedsend);
    }

    /// <summary>
    /// Disposes the designer's component container when called from Dispose(), then lets the base
    /// form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
