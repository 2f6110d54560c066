namespace AutoMate
    {
    /// <summary>
    /// Plain mutable holder; no field is validated, so text, value and id may be null or zero.
    /// </summary>
    public class CBWrapperAtt
        {
        string _txt;
        string _val;
        int _id;
             /// <summary>
        /// This is the wrapper object used in the ComboBoxes which employ attachment IDs
        /// The _txt component is the comonent displayed within the ComboBox.
        /// The _val component is the value associated with the attachment ID.
        /// The _id component is the attachment ID
        /// </summary>
        
        public CBWrapperAtt()
            {

            }

        /// <summary>
        /// Stores arguments as given without checks.
        /// </summary>
        public CBWrapperAtt(string txt, string val, int id)
            {
            this._txt = txt;
            this._val = val;
            this._id = id;
            }

        public override string ToString()
            {
            // Windows Forms ComboBox displays an item by calling ToString when no DisplayMember is
            // set, so this return decides what the user sees; a null _txt shows as empty.
            return _txt;
            }

        public string txt
            {
            get { return _txt; }
            set { _txt = value; }
            }
        public string val
            {
            get { return _val; }
            set { _val = value; }
            }
        public int id
            {
            get { return _id; }
            set { _id = value; }
            }

        }
    }
