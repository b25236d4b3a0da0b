/*
 * Describes a Notification entity tied to one User through USR_ID and the FK_Notifications_Users
 * relationship, and linked to many User_Devices_Notifications rows. Scalar setters report each
 * change before and after storing the value, so an attached context can record it for SaveChanges.
 * The navigation members read and write through the relationship manager rather than fields. With
 * lazy loading enabled on the context, reading User or the collection loads the related data from
 * the database on first access.
 */
namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="Notification")]
    public class Notification : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Notification object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="uSR_ID">Initial value of the USR_ID property.</param>
        public static Notification CreateNotification(global::System.Int32 id, global::System.Int32 uSR_ID)
        {
            // Fills the two non-nullable scalars, ID and USR_ID. Description, TDate, Interval and
            // LastUpdate remain null until set.
            Notification notification = new Notification();
            notification.ID = id;
            notification.USR_ID = uSR_ID;
            return notification;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips unchanged values; every other setter here reports a
                // change even when the new value equals the old one.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// Non-nullable, so a Notification built with new rather than the factory holds USR_ID 0
        /// until a caller sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 USR_ID
        {
            get
            {
                return _USR_ID;
            }
            set
            {
                ReportPropertyChanging("USR_ID");
                _USR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_ID");
            }
        }
        private global::System.Int32 _USR_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // The true argument lets SetValidValue accept null; passing false would make a
                // null description throw.
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> TDate
        {
            get
            {
                return _TDate;
            }
            set
            {
                ReportPropertyChanging("TDate");
                _TDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _TDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                ReportPropertyChanging("Interval");
                _Interval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Interval");
            }
        }
        private global::System.Nullable<global::System.Int32> _Interval;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastUpdate;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// The getter returns the Value of the FK_Notifications_Users reference. It is null when no
        /// user is related, or when the reference is not loaded and lazy loading cannot load it.
        /// The setter changes which user the relationship points to.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_Notifications_Users", "User")]
        public User User
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_Notifications_Users", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_Notifications_Users", "User").Value = value;
            }
        }
        /// <summary>
        /// Gives direct access to the reference object itself, for calls such as Load or checks of
        /// IsLoaded and EntityKey; Browsable(false) hides it from property grids. The setter
        /// ignores null and otherwise initializes the reference, which deserialization relies on.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalsatixModel.FK_Notifications_Users", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("CalsatixModel.FK_Notifications_Users", "User", value);
                }
            }
        }
        /// <summary>
        /// Returns the tracked collection for FK_User_Devices_Notifications_Notifications. Adding
        /// or removing items changes the relationship, which the context saves. A null assignment
        /// is ignored.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_Notifications_Notifications", "User_Devices_Notifications")]
        public EntityCollection<User_Devices_Notifications> User_Devices_Notifications
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Devices_Notifications>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "User_Devices_Notifications");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Devices_Notifications>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "User_Devices_Notifications", value);
                }
            }
        }

        #endregion
    }
}
