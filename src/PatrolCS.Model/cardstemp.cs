/*
 * Carries a card number, a name and an integer Type as a lightweight card row. Every member starts
 * null until it is assigned.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class cardstemp
    {
        public cardstemp()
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
        private string _name;
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// Type is nullable, so callers see a missing type and a stored zero as two different
        /// states.
        /// </summary>
        private int? _type;
        public int? Type
        {
            set { _type = value; }
            get { return _type; }
        }

        #endregion Model

    }
}
