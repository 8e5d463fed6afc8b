/*
 * Records a data restore with its time, the acting user and the name of the file restored from.
 * Unlike databackuprecord, it carries no path or size.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class datarestorerecord
    {
        public datarestorerecord()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private DateTime? _restoretime;
        public DateTime? RestoreTime
        {
            set { _restoretime = value; }
            get { return _restoretime; }
        }
        private string _username;
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        private string _filename;
        public string FileName
        {
            set { _filename = value; }
            get { return _filename; }
        }

        #endregion Model

    }
}
