/*
 * Carries one playlist item of a schedule over WCF. It repeats the schedule's id, layout type,
 * dates and times (as DateTime? and as strings), weekday values, LOT_ID, repeat value and deleted
 * marker. It adds the item's play type, file name, panel number, sequence, interval, file size and
 * NOT_ID. Each property only stores and returns its private field, so nothing here links the
 * repeated fields to a scheduleEntity, and callers must copy them across themselves.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    /// <summary>
    /// The contract name and namespace come from the class name and the CLR namespace. Renaming the
    /// class or any property therefore changes the serialized form both ends must share.
    /// </summary>
    [DataContract]
    public class schedulePlayListEntity
    {
        #region "Enitity Member Variable"
        #region "SCD_Id"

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

        #region "From_Date"

        /// <summary>
        /// As in scheduleEntity, each date or time has a separate string form below, and this class
        /// never keeps the two in step.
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
        /// The weekday values here are strings, while scheduleEntity uses bool? for the same days,
        /// so moving data between the two needs an explicit conversion. This class also fixes no
        /// string values for them, such as a true/false form.
        /// </summary>
        private string _Sunday;

        [DataMember]
        public string Sunday
        {
            get { return this._Sunday; }
            set { this._Sunday = value; }
        }
        #endregion

        #region "Monday"

        private string _Monday;

        [DataMember]
        public string Monday
        {
            get { return this._Monday; }
            set { this._Monday = value; }
        }
        #endregion

        #region "Tuesday"

        private string _Tuesday;

        [DataMember]
        public string Tuesday
        {
            get { return this._Tuesday; }
            set { this._Tuesday = value; }
        }
        #endregion

        #region "Wednesday"

        private string _Wednesday;

        [DataMember]
        public string Wednesday
        {
            get { return this._Wednesday; }
            set { this._Wednesday = value; }
        }
        #endregion

        #region "Thursday"

        private string _Thursday;

        [DataMember]
        public string Thursday
        {
            get { return this._Thursday; }
            set { this._Thursday = value; }
        }
        #endregion

        #region "Friday"

        private string _Friday;

        [DataMember]
        public string Friday
        {
            get { return this._Friday; }
            set { this._Friday = value; }
        }
        #endregion

        #region "Saturday"

        private string _Saturday;

        [DataMember]
        public string Saturday
        {
            get { return this._Saturday; }
            set { this._Saturday = value; }
        }
        #endregion

        #region "LOT_ID"

        /// <summary>
        /// LOT_ID is nullable, so a playlist item can be sent without one. Its type matches
        /// scheduleEntity.LOT_ID, so the value copies across without conversion.
        /// </summary>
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
        /// Repeat is a nullable int with no range check. It has the same type as in scheduleEntity,
        /// so values copy across directly.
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

        private string _Deleted;

        [DataMember]
        public string Deleted
        {
            get { return this._Deleted; }
            set { this._Deleted = value; }
        }
        #endregion

        #region "LastUpdate"

        /// <summary>
        /// LastUpdate and LastUpdate_String below are set separately, so one may be null while the
        /// other holds a value.
        /// </summary>
        private Nullable<DateTime> _LastUpdate;

        [DataMember]
        public Nullable<DateTime> LastUpdate
        {
            get { return this._LastUpdate; }
            set { this._LastUpdate = value; }
        }
        #endregion

        #region "LastUpdate_String"

        private string _LastUpdate_String;

        [DataMember]
        public string LastUpdate_String
        {

            get { return this._LastUpdate_String; }
            set { this._LastUpdate_String = value; }
        }
        #endregion

        #region "PlayType"

        /// <summary>
        /// PlayType and FileName are free strings. The class does not check that FileName exists or
        /// that it fits PlayType.
        /// </summary>
        private string _PlayType;

        [DataMember]
        public string PlayType
        {

            get { return this._PlayType; }
            set { this._PlayType = value; }
        }
        #endregion

        #region "FileName"

        private string _FileName;

        [DataMember]
        public string FileName
        {

            get { return this._FileName; }
            set { this._FileName = value; }
        }
        #endregion

        #region "Panel No"

        /// <summary>
        /// PanelNo and Seq are nullable and unchecked. Code that sorts items by Seq must decide
        /// where nulls go, because the default Nullable&lt;int&gt; comparer used by LINQ OrderBy
        /// places null before every value.
        /// </summary>
        private Nullable<int> _PanelNo;

        [DataMember]
        public Nullable<int> PanelNo
        {
            get { return this._PanelNo; }
            set { this._PanelNo = value; }
        }
        #endregion

        #region "Seq"

        private Nullable<int> _Seq;

        [DataMember]
        public Nullable<int> Seq
        {
            get { return this._Seq; }
            set { this._Seq = value; }
        }
        #endregion

        #region "Interval"

        /// <summary>
        /// Interval is a nullable int, and no unit is fixed here. A null value is distinct from 0
        /// on the wire.
        /// </summary>
        private Nullable<int> _Interval;

        [DataMember]
        public Nullable<int> Interval
        {
            get { return this._Interval; }
            set { this._Interval = value; }
        }
        #endregion
        #region "File Size"

        /// <summary>
        /// FileSize is long rather than int, so sizes above int.MaxValue (2,147,483,647) fit. For
        /// example, a 3,000,000,000-byte file would overflow an int but is stored here unchanged.
        /// </summary>
        private Nullable<long>  _FileSize;

        [DataMember]
        public Nullable<long>  FileSize
        {
            get { return this._FileSize; }
            set { this._FileSize = value; }
        }
        #endregion
        #region "NotID"

        /// <summary>
        /// NOT_ID is an optional id like LOT_ID. When no value is set it is null and is sent as a
        /// nil element.
        /// </summary>
        private Nullable<int> _NOT_ID;

        [DataMember]
        public Nullable<int> NOT_ID
        {
            get { return this._NOT_ID; }
            set { this._NOT_ID = value; }
        }
        #endregion
        #endregion


    }


}
