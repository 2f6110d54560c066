/*
 * Restores the junk mail filter's settings to fixed default values and rebinds the dialog's text
 * boxes to the reloaded settings row, after the user confirms. The reset handler sets defaults on
 * the tracked settings entity, saves them through the context, clears the bindings and copies the
 * bundled JunkMail.db from the assembly's folder over the copy in the add-in install directory. It
 * then re-reads row ID 1 and binds each text box to it again. Dispose releases the designer's
 * component container.
 */
using DevComponents.DotNetBar;
using DataModel;
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AutoMate
{
	public partial class DlgOptions : OfficeForm
	{
		#region Junk Filter Settings

		/// <summary>
		/// Nothing changes unless the user answers Yes to the prompt.
		/// </summary>
		private void btnResetJunkFilter_Click(object sender, EventArgs e)
		{
			var result = MessageBox.Show("This will reset the JunkMail filter to it's original settings. All filter training will be removed and reset.\r\n\r\nProceed?",
			   "Auto-Mate: Warning",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			if (result == DialogResult.No)
			{
				return;
			}
			// These defaults go into the entity held in _spamsetting, so SaveChanges below
			// persists them through _context before the database file is replaced.
			_spamsetting.GoodTokenWeight = 2;
			_spamsetting.MinTokenCount = 0;
			_spamsetting.MinCountForInclusion = 5;
			_spamsetting.MinScore = 0.011;
			_spamsetting.MaxScore = 0.99;
			_spamsetting.LikelySpamScore = 0.9998;
			_spamsetting.CertainSpamScore = 0.9999;
			_spamsetting.CertainSpamCount = 10;
			_spamsetting.InterestingWordCount = 15;
			_spamsetting.AverageMessageSize = 1000;

			_context.SaveChanges();

			// The old bindings point at the previous _spamsetting object, which is replaced below.
			// Adding a second Text binding to the same control without clearing first would throw.
			txtAvgMessageSize.DataBindings.Clear();
			txtCertainSpamCount.DataBindings.Clear();
			txtCertainSpamScore.DataBindings.Clear();
			txtGoodTokenWeight.DataBindings.Clear();
			txtInterestingWordCount.DataBindings.Clear();
			txtLikelySpamScore.DataBindings.Clear();
			txtMinCountForInclusion.DataBindings.Clear();
			txtMaxScore.DataBindings.Clear();
			txtMinScore.DataBindings.Clear();
			txtMinTokenCount.DataBindings.Clear();


			FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", string.Empty));
			var currentDir = fi.Directory.FullName;
			try
			{
				// On a copy failure the user is told, the existing database stays in place and the
				// reload below still runs.
				File.Copy(Path.Combine(currentDir,"JunkMail.db"), Path.Combine(_addin.InstallDir, "JunkMail.db"),true);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Cannot restore the original JunkMail database. Filter training was not reset.\r\n\r\n" + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The row with ID 1 is queried again, so the text boxes show what the context returns
			// after the copy.
			_spamsetting = _context.SpamFilterSettings.SingleOrDefault(s => s.ID == 1);
			if (_spamsetting == null)
			{
				MessageBox.Show("Cannot load SPAM Filter options from the database. Please contact Northwind Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Each binding ties a text box's Text to one settings property by name, so these
			// strings must match the entity's property names.
			txtAvgMessageSize.DataBindings.Add(new Binding("Text", _spamsetting, "AverageMessageSize"));
			txtCertainSpamCount.DataBindings.Add(new Binding("Text", _spamsetting, "CertainSpamCount"));
			txtCertainSpamScore.DataBindings.Add(new Binding("Text", _spamsetting, "CertainSpamScore"));
			txtGoodTokenWeight.DataBindings.Add(new Binding("Text", _spamsetting, "GoodTokenWeight"));
			txtInterestingWordCount.DataBindings.Add(new Binding("Text", _spamsetting, "InterestingWordCount"));
			txtLikelySpamScore.DataBindings.Add(new Binding("Text", _spamsetting, "LikelySpamScore"));
			txtMinCountForInclusion.DataBindings.Add(new Binding("Text", _spamsetting, "MinCountForInclusion"));
			txtMaxScore.DataBindings.Add(new Binding("Text", _spamsetting, "MaxScore"));
			txtMinScore.DataBindings.Add(new Binding("Text", _spamsetting, "MinScore"));
			txtMinTokenCount.DataBindings.Add(new Binding("Text", _spamsetting, "MinTokenCount"));
		}

		#endregion



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise,
		/// false.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only when Dispose is called with disposing set to
			// true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
