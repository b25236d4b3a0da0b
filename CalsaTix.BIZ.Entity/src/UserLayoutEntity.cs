/*
 * Describes one layout: its ID and USR_ID, title, layout type, last update time, SCD text payloads
 * and a device ID, plus a nested list of device entities. Properties are plain accessors over
 * private fields, and only [DataMember] properties are serialized. This devices list and the
 * layouts list on UserDevicesEntity let each type contain the other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class UserLayoutEntity
    {
        #region Fields
        private Nullable<int> _ID;
        private Nullable<int> _USR_ID;
        private string _Title;
        private string _LayoutType;
        private Nullable<DateTime> _LastUpdate;
        /// <summary>
        /// SCD_ID and DEV_ID are nullable, so a layout may carry neither. The entity itself does
        /// not relate them to the devices list.
        /// </summary>
        private Nullable<int> _SCD_ID;
        private string _SCD_Data;
        private string _SCD_Data_AR;
        private Nullable<int> _DEV_ID;
        /// <summary>
        /// Starts as null rather than empty, so callers must create the list before adding devices
        /// or check for null before looping.
        /// </summary>
        private List<UserDevicesEntity> _devices;
        #endregion

        #region Attributes
        [DataMember()]
        public Nullable<int> ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember()]
        public Nullable<int> USR_ID
        {
            get { return _USR_ID; }
            set { _USR_ID = value; }
        }

        [DataMember()]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        [DataMember()]
        public string LayoutType
        {
            get { return _LayoutType; }
            set { _LayoutType = value; }
        }

        [DataMember()]
        public Nullable<DateTime> LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }

        [DataMember()]
        public Nullable<int> SCD_ID
        {
            get { return _SCD_ID; }
            set { _SCD_ID = value; }
        }

        [DataMember()]
        public string SCD_Data
        {
            get { return _SCD_Data; }
            set { _SCD_Data = value; }
        }

        [DataMember()]
        public string SCD_Data_AR
        {
            get { return _SCD_Data_AR; }
            set { _SCD_Data_AR = value; }
        }

        [DataMember()]
        public Nullable<int> DEV_ID
        {
            get { return _DEV_ID; }
            set { _DEV_ID = value; }
        }

        [DataMember()]
        public List<UserDevicesEntity> devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
        #endregion
    }
}
