/*
 * Carries one playlist entry that combines feed fields (RSS_ID, channel title, feed URL, logo,
 * language) and file fields (FIL_ID, name, description, size) with placement and timing values
 * such as panel, play type, sequence, interval, repeat and a from/to window. No property validates
 * or links these fields; each is a plain get/set over its own private field. The [DataContract]
 * attribute limits serialization to the [DataMember] properties, named exactly as declared.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class UserPlayListsEntity
    {
        #region Fields
        /// <summary>
        /// All numeric and date fields are Nullable, so each one can be absent and starts as null;
        /// only FileSize uses long.
        /// </summary>
        private Nullable<int> _ID;
        private string _Channel_Title;
        private string _Feed_Url;
        private string _FileName;
        private string _FileDesc;
        private string _Logo;
        private Nullable<int> _USR_LOT_ID;
        private Nullable<int> _PanelNo;
        private string _PlayType;
        /// <summary>
        /// Seq, Interval, Recent and Repeat are plain nullable ints with no range check, so zero,
        /// negative or null values pass through unchanged.
        /// </summary>
        private Nullable<int> _Seq;
        private Nullable<int> _Interval;
        private Nullable<int> _Recent;
        /// <summary>
        /// RSS_ID and FIL_ID are independent. Nothing here stops both from being set, or both from
        /// being null, at the same time.
        /// </summary>
        private Nullable<int> _RSS_ID;
        private Nullable<int> _FIL_ID;
        private Nullable<DateTime> _LastUpdate;
        /// <summary>
        /// LayoutType and Language are free strings, and no set of allowed values is enforced here.
        /// </summary>
        private string _LayoutType;
        private string _Language;
        /// <summary>
        /// FromTime and ToTime are independent of FromTimeString and ToTimeString, so setting one
        /// pair never fills the other. Nothing checks that FromTime precedes ToTime.
        /// </summary>
        private Nullable<DateTime> _FromTime;
        private Nullable<DateTime> _ToTime;
        private Nullable<int> _USR_ID;
        /// <summary>
        /// FileSize is a long, so values above the int maximum of 2,147,483,647 fit; it is still
        /// null until set.
        /// </summary>
        private Nullable<long> _FileSize;
        private Nullable<int> _Repeat;
        private string _FromTimeString;
        private string _ToTimeString;
        #endregion

        #region Attributes
        /// <summary>
        /// Serialized member names follow the property names. With no Order set,
        /// DataContractSerializer writes members alphabetically, so renaming a property changes
        /// both its name and its position in the output.
        /// </summary>
        [DataMember()]
        public Nullable<int> ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember()]
        public string Channel_Title
        {
            get { return _Channel_Title; }
            set { _Channel_Title = value; }
        }

        [DataMember()]
        public string Feed_Url
        {
            get { return _Feed_Url; }
            set { _Feed_Url = value; }
        }

        [DataMember()]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        [DataMember()]
        public string FileDesc
        {
            get { return _FileDesc; }
            set { _FileDesc = value; }
        }

        [DataMember()]
        public string Logo
        {
            get { return _Logo; }
            set { _Logo = value; }
        }

        [DataMember()]
        public Nullable<int> USR_LOT_ID
        {
            get { return _USR_LOT_ID; }
            set { _USR_LOT_ID = value; }
        }

        [DataMember()]
        public Nullable<int> PanelNo
        {
            get { return _PanelNo; }
            set { _PanelNo = value; }
        }

        [DataMember()]
        public string PlayType
        {
            get { return _PlayType; }
            set { _PlayType = value; }
        }

        [DataMember()]
        public Nullable<int> Seq
        {
            get { return _Seq; }
            set { _Seq = value; }
        }

        [DataMember()]
        public Nullable<int> Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        [DataMember()]
        public Nullable<int> Recent
        {
            get { return _Recent; }
            set { _Recent = value; }
        }

        [DataMember()]
        public Nullable<int> RSS_ID
        {
            get { return _RSS_ID; }
            set { _RSS_ID = value; }
        }

        [DataMember()]
        public Nullable<int> FIL_ID
        {
            get { return _FIL_ID; }
            set { _FIL_ID = value; }
        }

        [DataMember()]
        public Nullable<DateTime> LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }

        [DataMember()]
        public string LayoutType
        {
            get { return _LayoutType; }
            set { _LayoutType = value; }
        }

        [DataMember()]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        [DataMember()]
        public Nullable<DateTime> FromTime
        {
            get { return _FromTime; }
            set { _FromTime = value; }
        }

        [DataMember()]
        public Nullable<DateTime> ToTime
        {
            get { return _ToTime; }
            set { _ToTime = value; }
        }

        [DataMember()]
        public Nullable<int> USR_ID
        {
            get { return _USR_ID; }
            set { _USR_ID = value; }
        }

        [DataMember()]
        public Nullable<long> FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        [DataMember()]
        public Nullable<int> Repeat
        {
            get { return _Repeat; }
            set { _Repeat = value; }
        }

        [DataMember()]
        public string FromTimeString
        {
            get { return _FromTimeString; }
            set { _FromTimeString = value; }
        }

        [DataMember()]
        public string ToTimeString
        {
            get { return _ToTimeString; }
            set { _ToTimeString = value; }
        }
        #endregion
    }
}
