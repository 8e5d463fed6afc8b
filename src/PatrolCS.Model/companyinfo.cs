/*
 * Holds one company profile: ID, full name, contact email, short brief and abbreviation, all
 * stored as plain strings with no validation.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class companyinfo
    {
        public companyinfo()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _companyname;
        public string CompanyName
        {
            set { _companyname = value; }
            get { return _companyname; }
        }
        /// <summary>
        /// The email is stored exactly as given. Nothing here checks its format, so a null, blank
        /// or malformed value reaches whatever reads it unchanged.
        /// </summary>
        private string _companyemail;
        public string CompanyEmail
        {
            set { _companyemail = value; }
            get { return _companyemail; }
        }
        private string _companybrief;
        public string CompanyBrief
        {
            set { _companybrief = value; }
            get { return _companybrief; }
        }
        private string _companyabbr;
        public string CompanyAbbr
        {
            set { _companyabbr = value; }
            get { return _companyabbr; }
        }

        #endregion Model

    }
}
