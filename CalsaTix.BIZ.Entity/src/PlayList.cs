/*
 * Describes a PlayList entity keyed by ID, with two required integers (USR_LOT_ID and PanelNo),
 * several optional numeric, text and date values, and optional links to one RSS feed, one user
 * file and one layout. It carries both the raw ID columns RSS_ID and FIL_ID and the navigation
 * properties RSS, User_Files and User_Layouts, which go through the relationship manager. Scalar
 * setters report changes so an attached context records them for SaveChanges. Navigation getters
 * can load the related entity on first read when the context has lazy loading on. The other end of
 * the RSS link is RSS.PlayLists.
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
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="PlayList")]
    public class PlayList : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PlayList object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="uSR_LOT_ID">Initial value of the USR_LOT_ID property.</param>
        /// <param name="panelNo">Initial value of the PanelNo property.</param>
        public static PlayList CreatePlayList(global::System.Int32 id, global::System.Int32 uSR_LOT_ID, global::System.Int32 panelNo)
        {
            // Takes the three non-nullable scalars, so a new playlist starts with every required
            // column filled; all other values start null.
            PlayList playList = new PlayList();
            playList.ID = id;
            playList.USR_LOT_ID = uSR_LOT_ID;
            playList.PanelNo = panelNo;
            return playList;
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
                // Reassigning the current ID is skipped without change events; the other setters
                // in this class report a change on every assignment.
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
        /// Required by the model (IsNullable=false). A playlist built with new rather than the
        /// factory holds 0 here until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 USR_LOT_ID
        {
            get
            {
                return _USR_LOT_ID;
            }
            set
            {
                ReportPropertyChanging("USR_LOT_ID");
                _USR_LOT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USR_LOT_ID");
            }
        }
        private global::System.Int32 _USR_LOT_ID;
    
        /// <summary>
        /// Required like USR_LOT_ID. The setter accepts any int, including negatives, because
        /// SetValidValue performs no range check for int.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 PanelNo
        {
            get
            {
                return _PanelNo;
            }
            set
            {
                ReportPropertyChanging("PanelNo");
                _PanelNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PanelNo");
            }
        }
        private global::System.Int32 _PanelNo;

        /// <summary>
        /// Stored as free text. The true argument to SetValidValue allows null, so an unset play
        /// type is null, not empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PlayType
        {
            get
            {
                return _PlayType;
            }
            set
            {
                ReportPropertyChanging("PlayType");
                _PlayType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PlayType");
            }
        }
        private global::System.String _PlayType;
    
        /// <summary>
        /// Seq, Interval and Recent are nullable ints passed straight through SetValidValue, so
        /// null stays null and no range is enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> Seq
        {
            get
            {
                return _Seq;
            }
            set
            {
                ReportPropertyChanging("Seq");
                _Seq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Seq");
            }
        }
        private global::System.Nullable<global::System.Int32> _Seq;
    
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
        public global::System.Nullable<global::System.Int32> Recent
        {
            get
            {
                return _Recent;
            }
            set
            {
                ReportPropertyChanging("Recent");
                _Recent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Recent");
            }
        }
        private global::System.Nullable<global::System.Int32> _Recent;
    
        /// <summary>
        /// Nullable, so a playlist may have no feed id. It sits beside the RSS navigation property,
        /// which is read through the relationship manager rather than from this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> RSS_ID
        {
            get
            {
                return _RSS_ID;
            }
            set
            {
                ReportPropertyChanging("RSS_ID");
                _RSS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RSS_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _RSS_ID;
    
        /// <summary>
        /// Nullable like RSS_ID, and it sits beside the User_Files navigation property in the same
        /// way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> FIL_ID
        {
            get
            {
                return _FIL_ID;
            }
            set
            {
                ReportPropertyChanging("FIL_ID");
                _FIL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIL_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _FIL_ID;
    
        /// <summary>
        /// Nullable DateTime. Nothing in this class assigns it, so it changes only when a caller
        /// sets it.
        /// </summary>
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

        /// <summary>
        /// Held as a nullable string rather than a boolean. The code here gives no meaning to its
        /// values, and null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                _Deleted = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Deleted");
            }
        }
        private global::System.String _Deleted;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Reads the Value of the FK_PlayList_RSS reference, which is null when no feed is related.
        /// Assigning a feed also places this playlist in that feed's PlayLists collection through
        /// relationship fixup, and assigning null removes the link.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_PlayList_RSS", "RSS")]
        public RSS RSS
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RSS>("CalsatixModel.FK_PlayList_RSS", "RSS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RSS>("CalsatixModel.FK_PlayList_RSS", "RSS").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object for Load, IsLoaded and EntityKey, hidden from designers by
        /// Browsable(false). A null assignment is ignored, while a non-null one is passed to
        /// InitializeRelatedReference, as deserialization does.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<RSS> RSSReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RSS>("CalsatixModel.FK_PlayList_RSS", "RSS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RSS>("CalsatixModel.FK_PlayList_RSS", "RSS", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as RSS, over FK_PlayList_User_Files: null when no file is related, and
        /// fetched by lazy loading on first read if the context allows.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_PlayList_User_Files", "User_Files")]
        public User_Files User_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Files>("CalsatixModel.FK_PlayList_User_Files", "User_Files").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Files>("CalsatixModel.FK_PlayList_User_Files", "User_Files").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the user file link; null assignments are ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<User_Files> User_FilesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Files>("CalsatixModel.FK_PlayList_User_Files", "User_Files");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Files>("CalsatixModel.FK_PlayList_User_Files", "User_Files", value);
                }
            }
        }
        /// <summary>
        /// Reads and writes the related layout via FK_PlayList_User_Layouts, in the same way as RSS
        /// and User_Files.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_PlayList_User_Layouts", "User_Layouts")]
        public User_Layouts User_Layouts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_PlayList_User_Layouts", "User_Layouts").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_PlayList_User_Layouts", "User_Layouts").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the layout link, with the same null-ignoring setter as the other
        /// two references.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<User_Layouts> User_LayoutsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Layouts>("CalsatixModel.FK_PlayList_User_Layouts", "User_Layouts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Layouts>("CalsatixModel.FK_PlayList_User_Layouts", "User_Layouts", value);
                }
            }
        }

        #endregion
    }
}
