#pragma warning disable 1591

namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User_Files")]
    public partial class User_Files : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with only the key set; every other scalar stays at its default
        /// of null, which all of them allow. Example: CreateUser_Files(5) yields ID 5, USR_ID null
        /// and FileName null.
        /// </summary>
        public static User_Files CreateUser_Files(int id)
        {
            User_Files user_Files = new User_Files();
            user_Files.ID = id;
            return user_Files;
        }

        #region Primitive Properties
    
        /// <summary>
        /// ID is the entity key and may not be null; the context uses it to match this object to
        /// its stored row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard makes assigning the current ID a no-op: no hooks run and
                // nothing is reported to the tracker, so re-setting an unchanged key causes no
                // change notification.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // The changing notice must come before the field write so the tracker can
                    // still read the original value; moving it after the assignment would hand the
                    // tracker the new value as the original.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        /// <summary>
        /// These hooks do nothing unless another part of this partial class gives them a body; such
        /// a body sees the incoming value before the store (Changing) or runs after it (Changed).
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> USR_ID
        {
            get
            {
                return _USR_ID;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so writing the same value again
                // still fires both hooks and both notifications.
                OnUSR_IDChanging(value);
                ReportPropertyChanging("USR_ID");
                _USR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_ID");
                OnUSR_IDChanged();
            }
        }
        private Nullable<int> _USR_ID;
        partial void OnUSR_IDChanging(Nullable<int> value);
        partial void OnUSR_IDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                // The true argument tells SetValidValue that null is acceptable for this nullable
                // string column; with false, a null assignment would throw instead of storing
                // null.
                _FileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        private string _FileName;
        partial void OnFileNameChanging(string value);
        partial void OnFileNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileDesc
        {
            get
            {
                return _FileDesc;
            }
            set
            {
                OnFileDescChanging(value);
                ReportPropertyChanging("FileDesc");
                _FileDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileDesc");
                OnFileDescChanged();
            }
        }
        private string _FileDesc;
        partial void OnFileDescChanging(string value);
        partial void OnFileDescChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileType
        {
            get
            {
                return _FileType;
            }
            set
            {
                OnFileTypeChanging(value);
                ReportPropertyChanging("FileType");
                _FileType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileType");
                OnFileTypeChanged();
            }
        }
        private string _FileType;
        partial void OnFileTypeChanging(string value);
        partial void OnFileTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                OnDeletedChanging(value);
                ReportPropertyChanging("Deleted");
                _Deleted = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Deleted");
                OnDeletedChanged();
            }
        }
        private string _Deleted;
        partial void OnDeletedChanging(string value);
        partial void OnDeletedChanged();
    
        /// <summary>
        /// FileSize is a nullable 64-bit value, so null and 0 are distinct states that callers must
        /// handle separately.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                OnFileSizeChanging(value);
                ReportPropertyChanging("FileSize");
                _FileSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileSize");
                OnFileSizeChanged();
            }
        }
        private Nullable<long> _FileSize;
        partial void OnFileSizeChanging(Nullable<long> value);
        partial void OnFileSizeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                OnLastUpdateChanging(value);
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
                OnLastUpdateChanged();
            }
        }
        private Nullable<System.DateTime> _LastUpdate;
        partial void OnLastUpdateChanging(Nullable<System.DateTime> value);
        partial void OnLastUpdateChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// DataMember keeps the related PlayList collection in data contract serialization, while
        /// XmlIgnore and SoapIgnore leave it out of XML and SOAP output. IsReference on the class
        /// lets cycles among related entities be written as references instead of recursing
        /// forever.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_PlayList_User_Files", "PlayList")]
        [XmlIgnore, SoapIgnore]
        public EntityCollection<PlayList> PlayLists
        {
            get
            {
                // The collection is looked up by relationship and role name, so both strings must
                // match the model; the compiler cannot catch a mismatch.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlayList>("CalsatixModel.FK_PlayList_User_Files", "PlayList");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. A
                // non-null one is handed to InitializeRelatedCollection, which is how a
                // deserialized collection is connected back to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlayList>("CalsatixModel.FK_PlayList_User_Files", "PlayList", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Files_Users", "User")]
        public User User
        {
            get
            {
                // Reading User returns the EntityReference's Value, which is null when no user is
                // related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_User_Files_Users", "User").Value;
            }
            // Setting User writes the reference's Value directly, so assigning null here clears
            // the relationship, unlike the UserReference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_User_Files_Users", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User> UserReference
        {
            get
            {
                // Returns the EntityReference itself, which gives callers Load and IsLoaded for
                // fetching the user on demand; Browsable(false) hides it from property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_User_Files_Users", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("CalsatixModel.FK_User_Files_Users", "User", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
