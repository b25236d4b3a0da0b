/*
 * Maps one User_Groups row onto an Entity Framework EntityObject whose scalar setters report each
 * change to the context's tracker and call partial hooks on both sides of the store. Two
 * collection navigations expose the devices and layout schedules tied to the group through the
 * FK_User_Devices_User_Groups and FK_User_Layout_Schedules_User_Groups relationships. Both
 * collections are held by the RelationshipManager, not by fields.
 */
#pragma warning disable 1591

namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User_Groups")]
    public partial class User_Groups : EntityObject
    {
        /// <summary>
        /// Sets exactly the two scalars declared IsNullable=false, ID and USR_ID, so the result
        /// satisfies the model's required columns. Example: CreateUser_Groups(3, 12) gives ID 3,
        /// USR_ID 12, GroupName null.
        /// </summary>
        public static User_Groups CreateUser_Groups(int id, int uSR_ID)
        {
            User_Groups user_Groups = new User_Groups();
            user_Groups.ID = id;
            user_Groups.USR_ID = uSR_ID;
            return user_Groups;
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
                // Skips hooks and notifications when the key is assigned its current value, so an
                // unchanged key raises no change notification.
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
        /// USR_ID is a plain required int here, whereas User_Files declares its USR_ID nullable; a
        /// group built with new and never assigned carries 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int USR_ID
        {
            get
            {
                return _USR_ID;
            }
            set
            {
                // No equality guard: every assignment, even of the same number, reports a change.
                OnUSR_IDChanging(value);
                ReportPropertyChanging("USR_ID");
                _USR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_ID");
                OnUSR_IDChanged();
            }
        }
        private int _USR_ID;
        partial void OnUSR_IDChanging(int value);
        partial void OnUSR_IDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                OnGroupNameChanging(value);
                ReportPropertyChanging("GroupName");
                // Passing true lets GroupName be set to null without SetValidValue throwing.
                _GroupName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupName");
                OnGroupNameChanged();
            }
        }
        private string _GroupName;
        partial void OnGroupNameChanging(string value);
        partial void OnGroupNameChanged();
    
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
    
        /// <summary>
        /// Serialized as a data member but skipped by XML and SOAP serializers, which keeps the
        /// group's device graph out of those outputs.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_User_Groups", "User_Devices")]
        [XmlIgnore, SoapIgnore]
        public EntityCollection<User_Devices> User_Devices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Devices>("CalsatixModel.FK_User_Devices_User_Groups", "User_Devices");
            }
            set
            {
                // Null is ignored, so a group cannot have its device collection detached by
                // assigning null; only a real collection replaces the initialized one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Devices>("CalsatixModel.FK_User_Devices_User_Groups", "User_Devices", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as User_Devices, for the layout schedules related through
        /// FK_User_Layout_Schedules_User_Groups.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layout_Schedules_User_Groups", "User_Layout_Schedules")]
        public EntityCollection<User_Layout_Schedules> User_Layout_Schedules
        {
            get
            {
                // Nothing is cached here; each read asks the RelationshipManager, which hands back
                // the collection it already holds for this relationship and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Schedules_User_Groups", "User_Layout_Schedules");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Layout_Schedules>("CalsatixModel.FK_User_Layout_Schedules_User_Groups", "User_Layout_Schedules", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
