/*
 * Describes an RSS feed entity with an integer key, four optional text fields and the collection
 * of playlists that point at it. Each setter reports the change so a tracking context can save it.
 * The PlayLists collection is the other end of the FK_PlayList_RSS relationship used by
 * PlayList.RSS, so a change on either side shows on the other once both entities are tracked.
 */
namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true keeps object identity during data-contract serialization, so the cycle
    /// between a feed and its playlists does not loop.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="RSS")]
    public class RSS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RSS object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static RSS CreateRSS(global::System.Int32 id)
        {
            // Sets only the key; Logo, Channel_Title, Feed_Url and Language start null.
            RSS rSS = new RSS();
            rSS.ID = id;
            return rSS;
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
                // Equal values are skipped here, but the text setters below report a change on
                // every assignment.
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
        /// All four text setters pass true to SetValidValue, so null is allowed. No format or
        /// length check is done here on Feed_Url or the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Logo
        {
            get
            {
                return _Logo;
            }
            set
            {
                ReportPropertyChanging("Logo");
                _Logo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Logo");
            }
        }
        private global::System.String _Logo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Channel_Title
        {
            get
            {
                return _Channel_Title;
            }
            set
            {
                ReportPropertyChanging("Channel_Title");
                _Channel_Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Channel_Title");
            }
        }
        private global::System.String _Channel_Title;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Feed_Url
        {
            get
            {
                return _Feed_Url;
            }
            set
            {
                ReportPropertyChanging("Feed_Url");
                _Feed_Url = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Feed_Url");
            }
        }
        private global::System.String _Feed_Url;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Language
        {
            get
            {
                return _Language;
            }
            set
            {
                ReportPropertyChanging("Language");
                _Language = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Language");
            }
        }
        private global::System.String _Language;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Returns the tracked collection for the PlayList role of FK_PlayList_RSS. Adding a
        /// playlist sets that playlist's RSS reference to this feed, and removing it clears the
        /// link. A null assignment is ignored.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_PlayList_RSS", "PlayList")]
        public EntityCollection<PlayList> PlayLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlayList>("CalsatixModel.FK_PlayList_RSS", "PlayList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlayList>("CalsatixModel.FK_PlayList_RSS", "PlayList", value);
                }
            }
        }

        #endregion
    }
}
