/*
 * Describes one stored file for a user as a WCF data contract: its id, owner id, name,
 * description, type, a deleted marker and a last-update time. Every member is nullable, so a
 * partly filled record serializes with nil elements for the missing parts.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity

{
    [DataContract]
    public class UserFilesEntity


    {
        #region "Enitity Member Variable"
        #region "ID"

        private Nullable<int> _ID;

        /// <summary>
        /// ID is nullable, so an entity can be built and sent with no id set. The setter stores any
        /// value unchecked.
        /// </summary>
        [DataMember]
        public Nullable<int> ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        #endregion

        #region "USR_ID"

        private Nullable<int> _USR_ID;

        [DataMember]
        public Nullable<int> USR_ID
        {
            get { return this._USR_ID; }
            set { this._USR_ID = value; }
        }
        #endregion

        #region "FileName"

        private string  _FileName;

        [DataMember]
        public string FileName
        {
            get { return this._FileName; }
            set { this._FileName = value; }
        }
        #endregion

        #region "FileDesc"

        private string _FileDesc;

        [DataMember]
        public string FileDesc
        {
            get { return this._FileDesc; }
            set { this._FileDesc = value; }
        }
        #endregion

        #region "FileType"

        private string _FileType;

        [DataMember]
        public string FileType
        {
            get { return this._FileType; }
            set { this._FileType = value; }
        }
        #endregion

        #region "Deleted"

        private string _Deleted;

        /// <summary>
        /// Deleted is a free string, not a bool. This class fixes no set of allowed values, so
        /// anyone writing or reading it must agree on them.
        /// </summary>
        [DataMember]
        public string Deleted
        {
            get { return this._Deleted; }
            set { this._Deleted = value; }
        }
        #endregion

        #region "LastUpdate"

        private Nullable<DateTime> _LastUpdate;

        [DataMember]
        public Nullable<DateTime> LastUpdate
        {
            get { return this._LastUpdate; }
            set { this._LastUpdate = value; }
        }
        #endregion
        #endregion



    }
}
