/*
 * Holds one feed record (a nullable ID plus logo, channel title, feed URL and language strings) as
 * a data contract. Each public property just reads or writes its private field, and because the
 * class is marked [DataContract], only the [DataMember] properties are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class RSSEntity
    {
        #region Fields
        /// <summary>
        /// Nullable, so the ID can be left absent; it starts as null until a caller sets it.
        /// </summary>
        private Nullable<int> _ID;
        private string _Logo;
        private string _Channel_Title;
        private string _Feed_Url;
        private string _Language;
        #endregion

        #region Attributes
        [DataMember()]
        public Nullable<int> ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember()]
        public string Logo
        {
            get { return _Logo; }
            set { _Logo = value; }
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
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        #endregion
    }
}
