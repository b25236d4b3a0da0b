/*
 * Carries one licence's limits and validity window between service and client as a WCF data
 * contract. It holds device, layout and playlist counts, a storage figure, a day count, an
 * optional date range and an optional interval. Each property wraps a private field and does no
 * checking, and only the DataMember-marked properties are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    /// <summary>
    /// No Name or Namespace is given, so DataContractSerializer takes the contract name from the
    /// class name and the namespace from CalsaTix.BIZ.Entity. Renaming either changes what the
    /// other end must match.
    /// </summary>
    [DataContract]
    public class LicenceEntity
    {
        #region "Enitity Member Variable"
        #region "LicenceID"

        private int _Licence_Id;

        /// <summary>
        /// The count fields are plain int, so a count never assigned arrives as 0 rather than null,
        /// and a reader cannot tell an unset limit from a zero one.
        /// </summary>
        [DataMember]
        public int Licence_Id
        {
            get { return this._Licence_Id; }
            set { this._Licence_Id = value; }
        }
        #endregion

        #region "NoOfDevices"

        private int _NoOfDevices;

        [DataMember]
        public int NoOfDevices
        {
            get { return this._NoOfDevices; }
            set { this._NoOfDevices = value; }
        }
        #endregion

        #region "NoOfLayouts"

        private int _NoOfLayouts;

        [DataMember]
        public int NoOfLayouts
        {
            get { return this._NoOfLayouts; }
            set { this._NoOfLayouts = value; }
        }
        #endregion

        #region "MaximumStorage"

        private int _MaximumStorage;

        [DataMember]
        public int MaximumStorage
        {
            get { return this._MaximumStorage; }
            set { this._MaximumStorage = value; }
        }
        #endregion

        #region "NoOfDays"

        private int _NoOfDays;

        [DataMember]
        public int NoOfDays
        {
            get { return this._NoOfDays; }
            set { this._NoOfDays = value; }
        }
        #endregion

        #region "FromDate"

        private Nullable<DateTime> _FromDate;

        /// <summary>
        /// FromDate and ToDate may each be null on its own. Nothing here checks that FromDate comes
        /// before ToDate or that NoOfDays agrees with their span.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FromDate
        {
            get { return this._FromDate; }
            set { this._FromDate = value; }
        }
        #endregion

        #region "ToDate"

        private Nullable<DateTime> _ToDate;

        [DataMember]
        public Nullable<DateTime> ToDate
        {
            get { return this._ToDate; }
            set { this._ToDate = value; }
        }
        #endregion

        #region "BG_Interval"

        private Nullable<int> _BG_Interval;

        [DataMember]
        public Nullable<int> BG_Interval
        {
            get { return this._BG_Interval; }
            set { this._BG_Interval = value; }
        }
        #endregion

        #region "PlayListCount"

        private Nullable<int> _PlayListCount;

        [DataMember]
        public Nullable<int> PlayListCount
        {
            get { return this._PlayListCount; }
            set { this._PlayListCount = value; }
        }
        #endregion
        #endregion
    }
}
