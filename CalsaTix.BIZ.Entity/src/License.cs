/*
 * Describes the License entity of the CalsatixModel as a change-tracked object: its key, four
 * nullable integer values and a collection of the User_License rows that point at it. Each setter
 * reports the change to the framework before and after storing the value, which is how a context
 * holding this object knows what to write on SaveChanges. The User_License collection is held by
 * the relationship manager rather than a field, so it fills from the database or from relationship
 * fixup as related entities are loaded or attached.
 */
namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes data-contract serialization keep object identity, so the cycle from a
    /// license to its User_License rows and back serializes without looping. The EdmEntityType
    /// attribute binds the class to the model type by name.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="License")]
    public class License : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new License object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static License CreateLicense(global::System.Int32 id)
        {
            // Sets only the key because it is the one non-nullable scalar; the other properties
            // start as null.
            License license = new License();
            license.ID = id;
            return license;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key setter does nothing when the value is unchanged, so reassigning the same ID
        /// raises no change events. The non-key setters in this class have no such check and report
        /// a change on every assignment, even of an equal value.
        /// </summary>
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// The collection lives in the relationship manager under FK_User_License_License, so the
        /// getter returns the tracked collection rather than a stored field. The setter ignores
        /// null and otherwise hands the collection to InitializeRelatedCollection, which
        /// serializers use to restore it.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_License_License", "User_License")]
        public EntityCollection<User_License> User_License
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_License>("CalsatixModel.FK_User_License_License", "User_License");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_License>("CalsatixModel.FK_User_License_License", "User_License", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// SetValidValue passes a nullable int through unchanged, so any value, including null, is
        /// stored without a range check. The same holds for NoOfLayouts, MaximumStorage and
        /// NoOfDays below.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NoOfDevices;
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> NoOfDevices
        {
            get
            {
                return _NoOfDevices;
            }
            set
            {
                ReportPropertyChanging("NoOfDevices");
                _NoOfDevices = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoOfDevices");
            }
        }

        private global::System.Nullable<global::System.Int32> _NoOfLayouts;
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> NoOfLayouts
        {
            get
            {
                return _NoOfLayouts;
            }
            set
            {
                ReportPropertyChanging("NoOfLayouts");
                _NoOfLayouts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoOfLayouts");
            }
        }

        private global::System.Nullable<global::System.Int32> _MaximumStorage;
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> MaximumStorage
        {
            get
            {
                return _MaximumStorage;
            }
            set
            {
                ReportPropertyChanging("MaximumStorage");
                _MaximumStorage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaximumStorage");
            }
        }

        private global::System.Nullable<global::System.Int32> _NoOfDays;
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> NoOfDays
        {
            get
            {
                return _NoOfDays;
            }
            set
            {
                ReportPropertyChanging("NoOfDays");
                _NoOfDays = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoOfDays");
            }
        }
    }
}
