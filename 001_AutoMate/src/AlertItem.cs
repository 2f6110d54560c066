/*
 * Carries a per-rule alert summary: the rule name, a message count, a custom message, and the
 * source and destination folder names, each as a plain get/set property over a private field.
 */
namespace AutoMate
{
	/// <summary>
	///   Represents a list of alerts for the Rules Manager Log Window
	/// </summary>
	/// 
	public class AlertItem
	{

        #region Member Variables

        private string _rulename;
        /// <summary>
        /// No constructor assigns anything, so MessageCount starts at 0 and the string fields start
        /// as null until they are set.
        /// </summary>
        private int _msgCount;
        private string _customMsg;
        private string _srcFolder;
        private string _dstFolder;
        #endregion

        #region Accessors & Mutators

        public string RuleName
		{
			get {return _rulename;}
			set {_rulename = value;}
		}
		public int MessageCount
		{
			get {return _msgCount;}
			set {_msgCount = value;}
		}
		public string CustomMessage
		{
			get {return _customMsg;}
			set {_customMsg = value;}
		}

		public string SourceFolder
		{
			get {return _srcFolder;}
			set {_srcFolder = value;}
		}

		public string DestinationFolder
		{
			get {return _dstFolder;}
			set {_dstFolder = value;}
		}
		#endregion
	}

}
