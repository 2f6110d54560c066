/*
 * Holds the To, Cc and Bcc address strings of a message as one object, set either through the
 * three-argument constructor or through the properties.
 */
namespace AutoMate
{
    public class AddressWrapper
    {
        #region Member Variables

        /// <summary>
        /// The fields start as empty strings, so the parameterless constructor yields non-null
        /// values; the three-argument constructor stores whatever it is given, null included.
        /// </summary>
        private string _to = string.Empty;
        private string _cc = string.Empty;
        private string _bcc = string.Empty;
        #endregion

        #region Construction / Destruction

        public AddressWrapper()
        {
        }

        public AddressWrapper(string to, string cc, string bcc)
        {
            _to = to;
            _cc = cc;
            _bcc = bcc;
        }

        #endregion


        #region public accessors
        public string To
        {
            get { return _to; }
            set { _to = value; }
        }
        public string Cc
        {
            get { return _cc; }
            set { _cc = value; }
        }
        public string Bcc
        {
            get { return _bcc; }
            set { _bcc = value; }
        }
        #endregion

    }
}
