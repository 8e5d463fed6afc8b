/*
 * Records a data backup: when it ran, which user ran it, and the backup file's name, size and
 * path. FileSize is a string, so its unit and format are whatever the writer supplied, and it must
 * be parsed before any arithmetic.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class databackuprecord
    {
        public databackuprecord()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private DateTime? _backuptime;
        public DateTime? BackupTime
        {
            set { _backuptime = value; }
            get { return _backuptime; }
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
        private string _filesize;
        public string FileSize
        {
            set { _filesize = value; }
            get { return _filesize; }
        }
        /// <summary>
        /// FilePath and FileName are kept as separate strings and nothing here joins them, so a
        /// caller that needs the full location must combine them itself.
        /// </summary>
        private string _filepath;
        public string FilePath
        {
            set { _filepath = value; }
            get { return _filepath; }
        }

        #endregion Model

    }
}
