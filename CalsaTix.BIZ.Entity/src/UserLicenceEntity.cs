/*
 * Holds one licence period as a data contract: an ID, a USR_ID, and nullable from, to and
 * last-update dates, each exposed through a plain get/set property.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class UserLicenceEntity
    {
        /// <summary>
        /// Unlike the other entities, these IDs are plain int. An unset value therefore reads as 0
        /// rather than null, and 0 is also what gets serialized.
        /// </summary>
        private int _Licence_Id;
        private int _USR_ID;
        private Nullable<DateTime> _FromDate;
        private Nullable<DateTime> _ToDate;
        private Nullable<DateTime> _LastUpdate;

        [DataMember()]
        public int Licence_Id
        {
            get { return _Licence_Id; }
            set { _Licence_Id = value; }
        }

        [DataMember()]
        public int USR_ID
        {
            get { return _USR_ID; }
            set { _USR_ID = value; }
        }

        [DataMember()]
        public Nullable<DateTime> FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }

        [DataMember()]
        public Nullable<DateTime> ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }

        [DataMember()]
        public Nullable<DateTime> LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }
       
    }
}
