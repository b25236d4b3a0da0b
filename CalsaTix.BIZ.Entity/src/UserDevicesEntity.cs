/*
 * Carries the state of one device as a serializable data contract: identifiers, text payloads,
 * layout title and type, sync and shutdown times, storage figures, branch and status, plus a
 * nested list of layout entities. Every property is a plain get/set over its own private field
 * with no checks or conversions, so callers must fill and read it consistently themselves. Because
 * of the [DataContract] attribute, only the [DataMember] properties are serialized, each under its
 * exact property name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class UserDevicesEntity
    {
        #region Fields
        /// <summary>
        /// Each Nullable&lt;int&gt; and Nullable&lt;DateTime&gt; field starts as null, so a reader
        /// must check HasValue before using the value.
        /// </summary>
        private Nullable<int> _ID;
        private string _GeneratedCode;
        private string _DeviceData;
        private Nullable<int> _LOT_ID;
        private Nullable<int> _SDL_ID;
        private string _SDL_Data;
        private string _SDL_Data_AR;
        private string _SDL_Name;
        private string _Layout_Title;
        private string _Layout_Type;
        private Nullable<DateTime> _LastSyncDate;
        private Nullable<DateTime> _LastSyncDevDate;
        private Nullable<int> _BG_Interval;
        /// <summary>
        /// ShutDownTime and ShutDownTimeString are separate fields, and setting one never updates
        /// the other. Code that sets the time must also set the string form wherever that form is
        /// read.
        /// </summary>
        private Nullable<DateTime> _ShutDownTime;
        private string _ShutDownTimeString;
        /// <summary>
        /// The list is not created here and stays null until assigned. Each UserLayoutEntity can in
        /// turn hold a devices list of UserDevicesEntity, so the two types can nest each other.
        /// </summary>
        private List<UserLayoutEntity> _layouts;
        /// <summary>
        /// Free-space values are kept as strings, so no numeric parsing or units are applied here.
        /// </summary>
        private string _InternalFreeSpace;
        private string _ExternalFreeSpace;
        private string _DeviceBranch;
        private string _Status;
        #endregion

        #region Attributes
        [DataMember()]
        public Nullable<int> ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember()]
        public string GeneratedCode
        {
            get { return _GeneratedCode; }
            set { _GeneratedCode = value; }
        }
        
        [DataMember()]
        public string DeviceData
        {
            get { return _DeviceData; }
            set { _DeviceData = value; }
        }

        [DataMember()]
        public Nullable<int> LOT_ID
        {
            get { return _LOT_ID; }
            set { _LOT_ID = value; }
        }

        [DataMember()]
        public Nullable<int> SDL_ID
        {
            get { return _SDL_ID; }
            set { _SDL_ID = value; }
        }

        [DataMember()]
        public string SDL_Data
        {
            get { return _SDL_Data; }
            set { _SDL_Data = value; }
        }

        [DataMember()]
        public string SDL_Data_AR
        {
            get { return _SDL_Data_AR; }
            set { _SDL_Data_AR = value; }
        }

        [DataMember()]
        public string SDL_Name
        {
            get { return _SDL_Name; }
            set { _SDL_Name = value; }
        }

        [DataMember()]
        public string Layout_Title
        {
            get { return _Layout_Title; }
            set { _Layout_Title = value; }
        }

        [DataMember()]
        public string Layout_Type
        {
            get { return _Layout_Type; }
            set { _Layout_Type = value; }
        }

        [DataMember()]
        public Nullable<DateTime> LastSyncDate
        {
            get { return _LastSyncDate; }
            set { _LastSyncDate = value; }
        }

        [DataMember()]
        public Nullable<DateTime> LastSyncDevDate
        {
            get { return _LastSyncDevDate; }
            set { _LastSyncDevDate = value; }
        }

        [DataMember()]
        public Nullable<int> BG_Interval
        {
            get { return _BG_Interval; }
            set { _BG_Interval = value; }
        }

        [DataMember()]
        public Nullable<DateTime> ShutDownTime
        {
            get { return _ShutDownTime; }
            set { _ShutDownTime = value; }
        }

        [DataMember()]
        public string ShutDownTimeString
        {
            get { return _ShutDownTimeString; }
            set { _ShutDownTimeString = value; }
        }

        /// <summary>
        /// The lowercase name is also the serialized member name, because [DataMember] has no Name.
        /// Renaming the property changes the wire contract.
        /// </summary>
        [DataMember()]
        public List<UserLayoutEntity> layouts
        {
            get { return _layouts; }
            set { _layouts = value; }
        }

        [DataMember()]
        public string InternalFreeSpace
        {
            get { return _InternalFreeSpace; }
            set { _InternalFreeSpace = value; }
        }

        [DataMember()]
        public string ExternalFreeSpace
        {
            get { return _ExternalFreeSpace; }
            set { _ExternalFreeSpace = value; }
        }

        [DataMember()]
        public string DeviceBranch
        {
            get { return _DeviceBranch; }
            set { _DeviceBranch = value; }
        }

        [DataMember()]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        #endregion
    }
}
