/*
 * Maps one User_Layout_Devices row onto an Entity Framework EntityObject that joins three related
 * entities: a User_Devices, a User_Layout_Schedules and a User_Layouts. It has three required int
 * columns and one optional SDL_ID. Scalar setters follow the usual order of Changing hook,
 * changing notice, validated store, changed notice, then Changed hook. For each related entity
 * there is a pair of properties: one gives the related object, and the other gives the
 * EntityReference that holds it. Both members of a pair go through the same RelationshipManager
 * entry, so a change made through either one shows in the other.
 */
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
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User_Layout_Devices")]
    public partial class User_Layout_Devices : EntityObject
    {
        /// <summary>
        /// Fills every non-nullable scalar, leaving SDL_ID, LastUpdate and Deleted null. Example:
        /// CreateUser_Layout_Devices(1, 7, 9) gives ID 1, USR_DEV_ID 7, USR_LOT_ID 9.
        /// </summary>
        public static User_Layout_Devices CreateUser_Layout_Devices(int id, int uSR_DEV_ID, int uSR_LOT_ID)
        {
            User_Layout_Devices user_Layout_Devices = new User_Layout_Devices();
            user_Layout_Devices.ID = id;
            user_Layout_Devices.USR_DEV_ID = uSR_DEV_ID;
            user_Layout_Devices.USR_LOT_ID = uSR_LOT_ID;
            return user_Layout_Devices;
        }

        #region Primitive Properties
    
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
                // Assigning the key its current value does nothing, so unchanged keys produce no
                // notifications or hook calls.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Required column: an int that cannot hold null, so an instance built with new and left
        /// unset carries 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int USR_DEV_ID
        {
            get
            {
                return _USR_DEV_ID;
            }
            set
            {
                // There is no equality guard here, so the tracker is notified on every write.
                OnUSR_DEV_IDChanging(value);
                ReportPropertyChanging("USR_DEV_ID");
                _USR_DEV_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_DEV_ID");
                OnUSR_DEV_IDChanged();
            }
        }
        private int _USR_DEV_ID;
        partial void OnUSR_DEV_IDChanging(int value);
        partial void OnUSR_DEV_IDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int USR_LOT_ID
        {
            get
            {
                return _USR_LOT_ID;
            }
            set
            {
                OnUSR_LOT_IDChanging(value);
                ReportPropertyChanging("USR_LOT_ID");
                _USR_LOT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_LOT_ID");
                OnUSR_LOT_IDChanged();
            }
        }
        private int _USR_LOT_ID;
        partial void OnUSR_LOT_IDChanging(int value);
        partial void OnUSR_LOT_IDChanged();
    
        /// <summary>
        /// SDL_ID is the only nullable id column, so it is the one link among the ids that may be
        /// absent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> SDL_ID
        {
            get
            {
                return _SDL_ID;
            }
            set
            {
                OnSDL_IDChanging(value);
                ReportPropertyChanging("SDL_ID");
                _SDL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDL_ID");
                OnSDL_IDChanged();
            }
        }
        private Nullable<int> _SDL_ID;
        partial void OnSDL_IDChanging(Nullable<int> value);
        partial void OnSDL_IDChanged();
    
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
                // True lets SetValidValue store null for this optional string instead of throwing.
                _Deleted = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Deleted");
                OnDeletedChanged();
            }
        }
        private string _Deleted;
        partial void OnDeletedChanging(string value);
        partial void OnDeletedChanged();

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Devices", "User_Devices")]
        public User_Devices User_Devices
        {
            get
            {
                // Returns the related device, or null if none is related or the reference has not
                // been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Devices").Value;
            }
            // Writes through the reference's Value, so null removes the link to the device.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Devices").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference for Load and IsLoaded; Browsable(false) keeps it
        /// out of designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User_Devices> User_DevicesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Devices");
            }
            set
            {
                // A null assignment is skipped; a non-null reference is attached through
                // InitializeRelatedReference, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Devices", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules")]
        public User_Layout_Schedules User_Layout_Schedules
        {
            get
            {
                // Same lookup against FK_User_Layout_Devices_User_Layout_Schedules; yields null
                // when no schedule is related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules").Value;
            }
            // Assigning null clears the schedule link, because the value is written straight to
            // the reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User_Layout_Schedules> User_Layout_SchedulesReference
        {
            get
            {
                // Both this property and User_Layout_Schedules resolve to the same relationship
                // entry, so setting one is visible through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules");
            }
            set
            {
                // Ignores null rather than clearing, unlike the User_Layout_Schedules setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Layouts", "User_Layouts")]
        public User_Layouts User_Layouts
        {
            get
            {
                // Reads the related layout through FK_User_Layout_Devices_User_Layouts and returns
                // null when it is absent or not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_User_Layout_Devices_User_Layouts", "User_Layouts").Value;
            }
            // A null assignment clears the layout link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_User_Layout_Devices_User_Layouts", "User_Layouts").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User_Layouts> User_LayoutsReference
        {
            get
            {
                // The relationship name must match the model exactly; the compiler cannot detect a
                // mismatch.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_User_Layout_Devices_User_Layouts", "User_Layouts");
            }
            set
            {
                // Only a non-null reference is attached; null leaves the existing reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Layouts>("CalsatixModel.FK_User_Layout_Devices_User_Layouts", "User_Layouts", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
