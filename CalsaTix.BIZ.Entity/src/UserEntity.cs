/*
 * Holds one user account record (a nullable USR_ID, user name, password, email and a nullable
 * LCN_ID) as a data contract whose properties simply wrap private fields.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaTix.BIZ.Entity
{
    [DataContract]
    public class UserEntity
    {
        #region Fields
        /// <summary>
        /// Both ID fields are nullable and start as null until set.
        /// </summary>
        private Nullable<int> _USR_ID;
        private string _UserName;
        private string _Password;
        private string _Email;
        private Nullable<int> _LCN_ID;
        #endregion

        #region Attributes
        [DataMember()]
        public Nullable<int> USR_ID
        {
            get { return _USR_ID; }
            set { _USR_ID = value; }
        }

        [DataMember()]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Password is a [DataMember] like the rest, so it is included whenever this entity is
        /// serialized.
        /// </summary>
        [DataMember()]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [DataMember()]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        [DataMember()]
        public Nullable<int> LCN_ID
        {
            get { return _LCN_ID; }
            set { _LCN_ID = value; }
        }
        #endregion
    }
}
