/*
 * Describes one alert as a set of plain get/set properties over private fields. The
 * System.ComponentModel attributes control how a property grid shows it: Description supplies the
 * help text, ReadOnly(true) blocks editing there, and Browsable(false) hides RuleID, EntryID and
 * StoreID from the grid while keeping them usable from code.
 */
using System.ComponentModel;

namespace AutoMate
{
	/// <summary>
	///   Represents a list of alerts for the Rules Manager Log Window
	/// </summary>
	/// 
	[DefaultProperty("Name")]
	public class Alert
	{
        #region Member variables

        private int _ruleid;
        /// <summary>
        /// EventDate and ReceivedDate are kept as strings rather than DateTime, so whoever sets
        /// them does any formatting, and they are shown exactly as stored.
        /// </summary>
        private string _eventdate;
        private string _rulename;
        private string _sourcefolder;
        private string _destfolder;
        /// <summary>
        /// EntryID and StoreID are stored alongside the displayed message fields, but because they
        /// are hidden from the grid they can only be read through code.
        /// </summary>
        private string _entryid;
        private string _storeid;
        private string _from;
        private string _rcvdate;
        private string _subject;
        private string _message;
        #endregion

        #region Accessors & Mutators

        /// <summary>
        /// ReadOnly(true) on the displayed properties only affects editing in the grid; every
        /// setter stays public, so code can still change any value.
        /// </summary>
        [Browsable(false)]
        public int RuleID
        {
            get { return _ruleid; }
            set { _ruleid = value; }
        }
        
        [Description("The date and time this event occurred.")]       
        [ReadOnly(true)]
        public string EventDate
		{
			get {return _eventdate;}
			set {_eventdate = value;}
		}

        [Description("The name of the rule that created this alert")]
        [ReadOnly(true)]
		public string RuleName
		{
			get {return _rulename;}
			set {_rulename = value;}
		}

        [Description("The Souce Folder that the rule scanned")]     
        [ReadOnly(true)]
		public string SourceFolder
		{
			get {return _sourcefolder;}
			set {_sourcefolder = value;}
		}

        [Description("The Destination Folder that the rule moved/copied the messages to")]   
        [ReadOnly(true)]
		public string DestinationFolder
		{
			get {return _destfolder;}
			set {_destfolder = value;}
		}

        [Browsable(false)]
		public string EntryID
		{
			get {return _entryid;}
			set {_entryid = value;}
		}

        [Browsable(false)]
		public string StoreID
		{
			get {return _storeid;}
			set {_storeid = value;}
		}

        [Description("The From Address of the message affected by the rule")]  
        [ReadOnly(true)]
		public string From
		{
			get {return _from;}
			set {_from = value;}
		}

        [Description("The Received Date of the message affected by the rule")]  
        [ReadOnly(true)]
		public string ReceivedDate
		{
			get {return _rcvdate;}
			set {_rcvdate = value;}
		}

        [Description("The Subject of the message affected by the rule")]
        [ReadOnly(true)]
		public string Subject
		{
			get {return _subject;}
			set {_subject = value;}
		}

        [Description("The custom alert message associated with this alert")]
        [ReadOnly(true)]
		public string Message
		{
			get {return _message;}
			set {_message = value;}
		}
		#endregion
	}
}
