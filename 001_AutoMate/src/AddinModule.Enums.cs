namespace AutoMate
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using AddinExpress.MSO;

	/// <summary>
	///   Represents the entry point for the Add-in Express Outlook add-in
	/// </summary>
	public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
	{
		public enum AddinLicenseStatus
		{
			licExpired,
			licTrial,
			licActivated,
			licFullVersion = licActivated,
			NotActivated,
			Demo,
		}

		public enum ClauseType
		{
			clauseAll,
			clauseAny,
			clauseNone,
		}

		public enum VerbSource
		{
			sourceExplorer,
			sourceInspector,
		}
	}

	#region ClipObject
	/// <summary>
	/// Must stay serializable for the clipboard to carry it under its custom format, so every
	/// object added to RuleList must be serializable too.
	/// </summary>
	[Serializable]
	public class ClipObject
	{
		public enum ClipActionType
		{
			coCopyAction,
			coCutAction,	
		}

		private ArrayList _rulelist;
		private ClipActionType _cliptype;

		public ClipObject()
		{
			_rulelist = new ArrayList();
		}

		public ArrayList RuleList
		{
			get
			{
				return _rulelist;
			}
			set
			{
				_rulelist = value;
			}
		}
		public ClipActionType ClipType
		{
			get
			{
				return _cliptype;
			}
			set
			{
				_cliptype = value;
			}
		}

		public void CopyToClipboard()
		{
			//Use the DataFormats from System.Windows.Forms
			DataFormats.Format format = DataFormats.GetFormat(typeof(ClipObject).FullName);
			DataObject data = new DataObject();
			data.SetData(format.Name, false, this);

			//Set the data object in the clipboard
			Clipboard.SetDataObject(data, false);

		}
	}
	#endregion

	// wrapper form for RunInNewThread extension method
	internal static class FormExtensions
	{
		static void ApplicationRunProc(object state)
		{
			// run a new message loop
			Application.Run(state as Form);
		}

		/// <summary>
		/// Starts application message pump in a new thread
		/// </summary>
		/// <param name="form">Form to run</param>
		/// <param name="isBackground">Whether thread is a background or foreground thread</param>
		public static void RunInNewThread(this Form form, bool isBackground)
		{
			if (form == null) throw new ArgumentNullException("form");
			// A form with a handle already belongs to a message loop, and one form cannot be run
			// by two loops.
			if (form.IsHandleCreated) throw new InvalidOperationException("Form is already running.");

			var thread = new System.Threading.Thread(ApplicationRunProc);
			// Windows Forms needs a single-threaded apartment for clipboard, drag-and-drop and OLE
			// calls.
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			// A background thread does not keep the process alive after the other threads end.
			thread.IsBackground = isBackground;
			thread.Start(form);
		}
	}
}
