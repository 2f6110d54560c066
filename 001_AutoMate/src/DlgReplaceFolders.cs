/*
 * Lets the user pick a "find" and a "replace" Outlook folder through MAPI's folder picker, shows
 * their paths, and on Replace rewrites the stored rule records that point at the find path.
 * Matching rules get the replace folder's path, entry ID and store ID in their source condition,
 * copy action or move action, depending on which boxes are checked. The database context lives as
 * long as the form and is disposed with it. A replace folder must be picked before Replace does
 * anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataModel;

namespace AutoMate
{
  public partial class DlgReplaceFolders : OfficeForm
  {
    private AddinModule _addin;
    private Microsoft.Office.Interop.Outlook.NameSpace _namespace;
    private Microsoft.Office.Interop.Outlook.MAPIFolder _findFolder;
    private Microsoft.Office.Interop.Outlook.MAPIFolder _replaceFolder;
    private DataModel.Entities _context;

    public DlgReplaceFolders()
    {
      InitializeComponent();
      _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
      _namespace = _addin.OutlookApp.GetNamespace("MAPI");
      _context = DataModel.Entities.Create(_addin.CS);
    }

    /// <summary>
    /// Releases only the folder objects still held in the two fields when the form is finalized.
    /// </summary>
    ~DlgReplaceFolders()
    {
      if (_findFolder != null)
      {
        System.Runtime.InteropServices.Marshal.ReleaseComObject(_findFolder);
      }

      if (_replaceFolder != null)
      {
        System.Runtime.InteropServices.Marshal.ReleaseComObject(_replaceFolder);
      }
    }

    private void btnReplace_Click(object sender, EventArgs e)
    {
      doReplace();
      btnReplace.DialogResult = DialogResult.OK;
    }

    private void doReplace()
    {
      // No replace folder picked: the status label is left unchanged.
      if (_replaceFolder == null)
      {
        return;
      }

      // Selects rules whose source, move or copy path equals the find text exactly.
      var rules =
        from r in _context.RuleSummaries
        join a in _context.Actions on r.RuleID equals a.RuleID
        where r.SourceFolderPath == txtFind.Text || a.MoveFolderPath == txtFind.Text || a.CopyFolderPath == txtFind.Text
        select r;

      int numReplaced = 0;

      if (rules != null && rules.Count() > 0)
      {
        foreach (var rule in rules)
        {
          // Rules of type 99 are never altered.
          if (rule.RuleType == 99)
          {
            continue;
          }

          var condition = _context.Conditions.SingleOrDefault(c => c.RuleID == rule.RuleID);
          var action = _context.Actions.SingleOrDefault(c => c.RuleID == rule.RuleID);

          // The per-field tests use Contains, so with find text "Inbox" a stored "Inbox\Old" is
          // also replaced by the whole replace path.
          if (chkSourceFolder.Checked && rule.SourceFolderPath.Contains(txtFind.Text))
          {
            // Source folders are rewritten and counted only for rule types 5, 6, 7 and 9.
            if (rule.RuleType == 5 || rule.RuleType == 6 || rule.RuleType == 7 || rule.RuleType == 9)
            {
              condition.SourceFolderPath = txtReplace.Text;
              condition.SrcEntryID = _replaceFolder.EntryID;
              condition.SrcStoreID = _replaceFolder.StoreID;
              numReplaced++;
            }
          }

          if (chkCopyFolder.Checked && action.CopyFolderPath != null && action.CopyFolderPath.Contains(txtFind.Text))
          {
            action.CopyFolderPath = txtReplace.Text;
            action.EntryIDCopy = _replaceFolder.EntryID;
            action.StoreIDCopy = _replaceFolder.StoreID;
            numReplaced++;
          }

          if (chkMoveFolder.Checked && rule.MoveFolderPath.Contains(txtFind.Text))
          {
            action.MoveFolderPath = txtReplace.Text;
            action.EntryIDMove = _replaceFolder.EntryID;
            action.StoreIDMove = _replaceFolder.StoreID;
            numReplaced++;
          }
        }
        // All edits are saved in one call, and only when the query returned rules.
        _context.SaveChanges();
      }

      // Counts fields changed, so one rule can add up to three.
      lblStatus.Text = numReplaced.ToString() + " replacements made";
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnFindAddress_Click(object sender, EventArgs e)
    {
      // On cancel this is null and the text box keeps its previous path.
      _findFolder = _namespace.PickFolder();

      if (_findFolder != null)
      {
        txtFind.Text = _addin.GetFolderPath(_findFolder.EntryID, _findFolder.StoreID);
      }
    }

    private void btnReplaceAddress_Click(object sender, EventArgs e)
    {
      _replaceFolder = _namespace.PickFolder();

      if (_replaceFolder != null)
      {
        txtReplace.Text = _addin.GetFolderPath(_replaceFolder.EntryID, _replaceFolder.StoreID);
      }
    }
  }
}
