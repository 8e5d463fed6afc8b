/*
 * Describes a checkpoint card by its ID string and display name, with a Removed flag and free-text
 * comments. The parameterless constructor sets nothing, so every member starts null.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class cards
    {
        public cards()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _cardid;
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        private string _cardname;
        public string CardName
        {
            set { _cardname = value; }
            get { return _cardname; }
        }
        /// <summary>
        /// Removed is an int? rather than a bool, so code reading it must treat null as a state
        /// separate from any stored flag value.
        /// </summary>
        private int? _removed;
        public int? Removed
        {
            set { _removed = value; }
            get { return _removed; }
        }
        private string _comments;
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        #endregion Model

    }
}
