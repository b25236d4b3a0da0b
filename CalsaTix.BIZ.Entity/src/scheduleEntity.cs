/*
 * Holds schedule records exchanged over WCF. scheduleEntity carries one schedule entry with its
 * layout, owner, group and device ids, and four dates and times kept both as nullable DateTime
 * values and as strings. It also holds seven weekday flags, a repeat value, a deleted marker and
 * three free-text fields. Every property passes straight through to a private field with no
 * validation, so callers fill and read the two forms of each date independently. linkEntity is a
 * data contract with no members.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    /// <summary>
    /// DataContractSerializer writes members with no explicit Order in alphabetical order, so the
    /// wire order of these fields follows their names, not their position in this class.
    /// </summary>
    [DataContract]
    public class scheduleEntity
    {
        #region "Enitity Member Variable"
        #region "SCD_Id"

        /// <summary>
        /// The id fields are nullable ints, and a null id is serialized as a nil element rather
        /// than 0, so a missing id stays distinguishable from id 0.
        /// </summary>
        private Nullable<int> _SCD_ID;

        [DataMember]
        public Nullable<int> SCD_ID
        {
            get { return this._SCD_ID; }
            set { this._SCD_ID = value; }
        }
        #endregion

        #region "LayoutType"

        private string _Layout_Type;

        [DataMember]
        public string Layout_Type
        {
            get { return this._Layout_Type; }
            set { this._Layout_Type = value; }
        }
        #endregion

        #region "Layout_Title"

        private string _Layout_Title;

        [DataMember]
        public string Layout_Title
        {
            get { return this._Layout_Title; }
            set { this._Layout_Title = value; }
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

        #region "From_Date"

        /// <summary>
        /// Each of these four DateTime? values has a string twin below. Setting one does not update
        /// the other, so a sender must fill whichever form the receiver reads.
        /// </summary>
        private Nullable<DateTime> _From_Date;

        [DataMember]
        public Nullable<DateTime> From_Date
        {
            get { return this._From_Date; }
            set { this._From_Date = value; }
        }
        #endregion

        #region "To_Date"

        private Nullable<DateTime> _To_Date;

        [DataMember]
        public Nullable<DateTime> To_Date
        {
            get { return this._To_Date; }
            set { this._To_Date = value; }
        }
        #endregion

        #region "Start_Time"

        private Nullable<DateTime> _Start_Time;

        [DataMember]
        public Nullable<DateTime> Start_Time
        {
            get { return this._Start_Time; }
            set { this._Start_Time = value; }
        }
        #endregion

        #region "End_Time"

        private Nullable<DateTime> _End_Time;

        [DataMember]
        public Nullable<DateTime> End_Time
        {
            get { return this._End_Time; }
            set { this._End_Time = value; }
        }
        #endregion

        #region "From_Date_String"

        /// <summary>
        /// The string forms carry no format rule in this class. Turning them back into DateTime
        /// depends on the format the producer used.
        /// </summary>
        private string _From_Date_String;

        [DataMember]
        public string From_Date_String
        {
            get { return this._From_Date_String; }
            set { this._From_Date_String = value; }
        }
        #endregion

        #region "To_Date_String"

        private string _To_Date_String;

        [DataMember]
        public string To_Date_String
        {
            get { return this._To_Date_String; }
            set { this._To_Date_String = value; }
        }
        #endregion

        #region "Start_Time_String"

        private string _Start_Time_String;

        [DataMember]
        public string Start_Time_String
        {
            get { return this._Start_Time_String; }
            set { this._Start_Time_String = value; }
        }
        #endregion

        #region "End_Time_String"

        private string _End_Time_String;

        [DataMember]
        public string End_Time_String
        {
            get { return this._End_Time_String; }
            set { this._End_Time_String = value; }
        }
        #endregion

        #region "Sunday"

        /// <summary>
        /// Each weekday flag is bool?, which gives three states: true, false and null. Null is
        /// distinct from false on the wire, so code testing a day must decide how to treat an unset
        /// flag. For example, Sunday == true is false both when Sunday is false and when it is
        /// null.
        /// </summary>
        private Nullable<bool> _Sunday;

        [DataMember]
        public Nullable<bool> Sunday
        {
            get { return this._Sunday; }
            set { this._Sunday = value; }
        }
        #endregion

        #region "Monday"

        private Nullable<bool> _Monday;

        [DataMember]
        public Nullable<bool> Monday
        {
            get { return this._Monday; }
            set { this._Monday = value; }
        }
        #endregion

        #region "Tuesday"

        private Nullable<bool> _Tuesday;

        [DataMember]
        public Nullable<bool> Tuesday
        {
            get { return this._Tuesday; }
            set { this._Tuesday = value; }
        }
        #endregion

        #region "Wednesday"

        private Nullable<bool> _Wednesday;

        [DataMember]
        public Nullable<bool> Wednesday
        {
            get { return this._Wednesday; }
            set { this._Wednesday = value; }
        }
        #endregion

        #region "Thursday"

        private Nullable<bool> _Thursday;

        [DataMember]
        public Nullable<bool> Thursday
        {
            get { return this._Thursday; }
            set { this._Thursday = value; }
        }
        #endregion

        #region "Friday"

        private Nullable<bool> _Friday;

        [DataMember]
        public Nullable<bool> Friday
        {
            get { return this._Friday; }
            set { this._Friday = value; }
        }
        #endregion

        #region "Saturday"

        private Nullable<bool> _Saturday;

        [DataMember]
        public Nullable<bool> Saturday
        {
            get { return this._Saturday; }
            set { this._Saturday = value; }
        }
        #endregion

        #region "DEV_ID"

        private Nullable<int> _DEV_ID;

        [DataMember]
        public Nullable<int> DEV_ID
        {
            get { return this._DEV_ID; }
            set { this._DEV_ID = value; }
        }
        #endregion

        #region "LOT_ID"

        private Nullable<int> _LOT_ID;

        [DataMember]
        public Nullable<int> LOT_ID
        {
            get { return this._LOT_ID; }
            set { this._LOT_ID = value; }
        }
        #endregion

        #region "Repeat"

        /// <summary>
        /// Repeat is an unconstrained nullable int, and no range is enforced here.
        /// </summary>
        private Nullable<int> _Repeat;

        [DataMember]
        public Nullable<int> Repeat
        {
            get { return this._Repeat; }
            set { this._Repeat = value; }
        }
        #endregion

        #region "Deleted"

        /// <summary>
        /// Deleted is a string, as in the other entities of this namespace, and this class fixes no
        /// allowed values for it.
        /// </summary>
        private string _Deleted;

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

        #region "LastUpdate_String"

        /// <summary>
        /// LastUpdate_String follows the same rule as the other date strings: it is stored
        /// separately from LastUpdate, and the two can disagree.
        /// </summary>
        private string _LastUpdate_String;

        [DataMember]
        public string LastUpdate_String
        {

            get { return this._LastUpdate_String; }
            set { this._LastUpdate_String = value; }
        }
        #endregion

        #region "GroupName"

        private string _GroupName;

        [DataMember]
        public string GroupName
        {
            get { return this._GroupName; }
            set { this._GroupName = value; }
        }
        #endregion

        #region "GRP_ID"

        /// <summary>
        /// GroupName and GRP_ID are separate members. Nothing here keeps the name in step with the
        /// id, so either can be set without the other.
        /// </summary>
        private Nullable<int> _GRP_ID;

        [DataMember]
        public Nullable<int> GRP_ID
        {
            get { return this._GRP_ID; }
            set { this._GRP_ID = value; }
        }
        #endregion

        #region "SCD_Name"

        private string _SCD_Name;

        [DataMember]
        public string SCD_Name
        {

            get { return this._SCD_Name; }
            set { this._SCD_Name = value; }
        }
        #endregion

        #region "SCD_Data"

        /// <summary>
        /// SCD_Data and SCD_Data_AR are independent strings. The class imposes no length limit,
        /// encoding or relation between them.
        /// </summary>
        private string _SCD_Data;

        [DataMember]
        public string SCD_Data
        {

            get { return this._SCD_Data; }
            set { this._SCD_Data = value; }
        }
        #endregion

        #region "SCD_Data_AR"

        private string _SCD_Data_AR;

        [DataMember]
        public string SCD_Data_AR
        {

            get { return this._SCD_Data_AR; }
            set { this._SCD_Data_AR = value; }
        }
        #endregion
        #endregion


    }


    /// <summary>
    /// linkEntity has no DataMember properties, so it serializes as an empty element and
    /// deserializes to a default instance. Any member added to it must be marked DataMember to be
    /// sent.
    /// </summary>
    [DataContract]
    public class linkEntity
    {
    }
}
