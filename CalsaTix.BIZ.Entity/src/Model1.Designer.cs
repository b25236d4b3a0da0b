namespace CalsaTix.BIZ.Entity
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User : EntityObject
    {
        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="userName">Initial value of the UserName property.</param>
        public static User CreateUser(int id, string userName)
        {
            User user = new User();
            user.ID = id;
            user.UserName = userName;
            return user;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                OnUserNameChanging(value);
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
                OnUserNameChanged();
            }
        }
        private string _UserName;
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                OnPasswordChanging(value);
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
                OnPasswordChanged();
            }
        }
        private string _Password;
        partial void OnPasswordChanging(string value);
        partial void OnPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email;
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_Notifications_Users", "Notification")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<Notification> Notifications
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Notification>("CalsatixModel.FK_Notifications_Users", "Notification");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Notification>("CalsatixModel.FK_Notifications_Users", "Notification", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Files_Users", "User_Files")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<User_Files> User_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Files>("CalsatixModel.FK_User_Files_Users", "User_Files");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Files>("CalsatixModel.FK_User_Files_Users", "User_Files", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layouts_Users", "User_Layouts")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<User_Layouts> User_Layouts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Layouts>("CalsatixModel.FK_User_Layouts_Users", "User_Layouts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Layouts>("CalsatixModel.FK_User_Layouts_Users", "User_Layouts", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_License_Users", "User_License")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<User_License> User_License
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_License>("CalsatixModel.FK_User_License_Users", "User_License");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_License>("CalsatixModel.FK_User_License_Users", "User_License", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User_Devices")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User_Devices : EntityObject
    {
        /// <summary>
        /// Create a new User_Devices object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="uSR_ID">Initial value of the USR_ID property.</param>
        /// <param name="lCN_ID">Initial value of the LCN_ID property.</param>
        /// <param name="generatedCode">Initial value of the GeneratedCode property.</param>
        public static User_Devices CreateUser_Devices(int id, int uSR_ID, int lCN_ID, string generatedCode)
        {
            User_Devices user_Devices = new User_Devices();
            user_Devices.ID = id;
            user_Devices.USR_ID = uSR_ID;
            user_Devices.LCN_ID = lCN_ID;
            user_Devices.GeneratedCode = generatedCode;
            return user_Devices;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int USR_ID
        {
            get
            {
                return _USR_ID;
            }
            set
            {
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LCN_ID
        {
            get
            {
                return _LCN_ID;
            }
            set
            {
                OnLCN_IDChanging(value);
                ReportPropertyChanging("LCN_ID");
                _LCN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LCN_ID");
                OnLCN_IDChanged();
            }
        }
        private int _LCN_ID;
        partial void OnLCN_IDChanging(int value);
        partial void OnLCN_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string GeneratedCode
        {
            get
            {
                return _GeneratedCode;
            }
            set
            {
                OnGeneratedCodeChanging(value);
                ReportPropertyChanging("GeneratedCode");
                _GeneratedCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GeneratedCode");
                OnGeneratedCodeChanged();
            }
        }
        private string _GeneratedCode;
        partial void OnGeneratedCodeChanging(string value);
        partial void OnGeneratedCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DeviceData
        {
            get
            {
                return _DeviceData;
            }
            set
            {
                OnDeviceDataChanging(value);
                ReportPropertyChanging("DeviceData");
                _DeviceData = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeviceData");
                OnDeviceDataChanged();
            }
        }
        private string _DeviceData;
        partial void OnDeviceDataChanging(string value);
        partial void OnDeviceDataChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastUpdate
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
        private Nullable<global::System.DateTime> _LastUpdate;
        partial void OnLastUpdateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastUpdateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string InternalFreeSpace
        {
            get
            {
                return _InternalFreeSpace;
            }
            set
            {
                OnInternalFreeSpaceChanging(value);
                ReportPropertyChanging("InternalFreeSpace");
                _InternalFreeSpace = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InternalFreeSpace");
                OnInternalFreeSpaceChanged();
            }
        }
        private string _InternalFreeSpace;
        partial void OnInternalFreeSpaceChanging(string value);
        partial void OnInternalFreeSpaceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ExternalFreeSpace
        {
            get
            {
                return _ExternalFreeSpace;
            }
            set
            {
                OnExternalFreeSpaceChanging(value);
                ReportPropertyChanging("ExternalFreeSpace");
                _ExternalFreeSpace = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExternalFreeSpace");
                OnExternalFreeSpaceChanged();
            }
        }
        private string _ExternalFreeSpace;
        partial void OnExternalFreeSpaceChanging(string value);
        partial void OnExternalFreeSpaceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BG_Interval
        {
            get
            {
                return _BG_Interval;
            }
            set
            {
                OnBG_IntervalChanging(value);
                ReportPropertyChanging("BG_Interval");
                _BG_Interval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BG_Interval");
                OnBG_IntervalChanged();
            }
        }
        private Nullable<int> _BG_Interval;
        partial void OnBG_IntervalChanging(Nullable<int> value);
        partial void OnBG_IntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastSyncDate
        {
            get
            {
                return _LastSyncDate;
            }
            set
            {
                OnLastSyncDateChanging(value);
                ReportPropertyChanging("LastSyncDate");
                _LastSyncDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastSyncDate");
                OnLastSyncDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastSyncDate;
        partial void OnLastSyncDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastSyncDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastSyncDeviceDate
        {
            get
            {
                return _LastSyncDeviceDate;
            }
            set
            {
                OnLastSyncDeviceDateChanging(value);
                ReportPropertyChanging("LastSyncDeviceDate");
                _LastSyncDeviceDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastSyncDeviceDate");
                OnLastSyncDeviceDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastSyncDeviceDate;
        partial void OnLastSyncDeviceDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastSyncDeviceDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastChangedDate
        {
            get
            {
                return _LastChangedDate;
            }
            set
            {
                OnLastChangedDateChanging(value);
                ReportPropertyChanging("LastChangedDate");
                _LastChangedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChangedDate");
                OnLastChangedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastChangedDate;
        partial void OnLastChangedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastChangedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> NotifChangedDate
        {
            get
            {
                return _NotifChangedDate;
            }
            set
            {
                OnNotifChangedDateChanging(value);
                ReportPropertyChanging("NotifChangedDate");
                _NotifChangedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NotifChangedDate");
                OnNotifChangedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _NotifChangedDate;
        partial void OnNotifChangedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnNotifChangedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PlayListChangedDate
        {
            get
            {
                return _PlayListChangedDate;
            }
            set
            {
                OnPlayListChangedDateChanging(value);
                ReportPropertyChanging("PlayListChangedDate");
                _PlayListChangedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlayListChangedDate");
                OnPlayListChangedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PlayListChangedDate;
        partial void OnPlayListChangedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnPlayListChangedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SheduleChangedDate
        {
            get
            {
                return _SheduleChangedDate;
            }
            set
            {
                OnSheduleChangedDateChanging(value);
                ReportPropertyChanging("SheduleChangedDate");
                _SheduleChangedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SheduleChangedDate");
                OnSheduleChangedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _SheduleChangedDate;
        partial void OnSheduleChangedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnSheduleChangedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SyncFinished
        {
            get
            {
                return _SyncFinished;
            }
            set
            {
                OnSyncFinishedChanging(value);
                ReportPropertyChanging("SyncFinished");
                _SyncFinished = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SyncFinished");
                OnSyncFinishedChanged();
            }
        }
        private string _SyncFinished;
        partial void OnSyncFinishedChanging(string value);
        partial void OnSyncFinishedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ShutDownTime
        {
            get
            {
                return _ShutDownTime;
            }
            set
            {
                OnShutDownTimeChanging(value);
                ReportPropertyChanging("ShutDownTime");
                _ShutDownTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShutDownTime");
                OnShutDownTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _ShutDownTime;
        partial void OnShutDownTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnShutDownTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DeviceBranch
        {
            get
            {
                return _DeviceBranch;
            }
            set
            {
                OnDeviceBranchChanging(value);
                ReportPropertyChanging("DeviceBranch");
                _DeviceBranch = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeviceBranch");
                OnDeviceBranchChanged();
            }
        }
        private string _DeviceBranch;
        partial void OnDeviceBranchChanging(string value);
        partial void OnDeviceBranchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GRP_ID
        {
            get
            {
                return _GRP_ID;
            }
            set
            {
                OnGRP_IDChanging(value);
                ReportPropertyChanging("GRP_ID");
                _GRP_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GRP_ID");
                OnGRP_IDChanged();
            }
        }
        private Nullable<int> _GRP_ID;
        partial void OnGRP_IDChanging(Nullable<int> value);
        partial void OnGRP_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_Notifications_User_Devices", "User_Devices_Notifications")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<User_Devices_Notifications> User_Devices_Notifications
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Devices_Notifications>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices_Notifications");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Devices_Notifications>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices_Notifications", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_User_Groups", "User_Groups")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public User_Groups User_Groups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Groups>("CalsatixModel.FK_User_Devices_User_Groups", "User_Groups").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Groups>("CalsatixModel.FK_User_Devices_User_Groups", "User_Groups").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User_Groups> User_GroupsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Groups>("CalsatixModel.FK_User_Devices_User_Groups", "User_Groups");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Groups>("CalsatixModel.FK_User_Devices_User_Groups", "User_Groups", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_User_License", "User_License")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public User_License User_License
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_License>("CalsatixModel.FK_User_Devices_User_License", "User_License").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_License>("CalsatixModel.FK_User_Devices_User_License", "User_License").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User_License> User_LicenseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_License>("CalsatixModel.FK_User_Devices_User_License", "User_License");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_License>("CalsatixModel.FK_User_Devices_User_License", "User_License", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Devices", "User_Layout_Devices")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<User_Layout_Devices> User_Layout_Devices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User_Layout_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Layout_Devices");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User_Layout_Devices>("CalsatixModel.FK_User_Layout_Devices_User_Devices", "User_Layout_Devices", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CalsatixModel", Name="User_Devices_Notifications")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User_Devices_Notifications : EntityObject
    {
        /// <summary>
        /// Create a new User_Devices_Notifications object.
        /// </summary>
        /// <param name="nOT_ID">Initial value of the NOT_ID property.</param>
        /// <param name="uSR_DEV_ID">Initial value of the USR_DEV_ID property.</param>
        public static User_Devices_Notifications CreateUser_Devices_Notifications(int nOT_ID, int uSR_DEV_ID)
        {
            User_Devices_Notifications user_Devices_Notifications = new User_Devices_Notifications();
            user_Devices_Notifications.NOT_ID = nOT_ID;
            user_Devices_Notifications.USR_DEV_ID = uSR_DEV_ID;
            return user_Devices_Notifications;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NOT_ID
        {
            get
            {
                return _NOT_ID;
            }
            set
            {
                if (_NOT_ID != value)
                {
                    OnNOT_IDChanging(value);
                    ReportPropertyChanging("NOT_ID");
                    _NOT_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NOT_ID");
                    OnNOT_IDChanged();
                }
            }
        }
        private int _NOT_ID;
        partial void OnNOT_IDChanging(int value);
        partial void OnNOT_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int USR_DEV_ID
        {
            get
            {
                return _USR_DEV_ID;
            }
            set
            {
                if (_USR_DEV_ID != value)
                {
                    OnUSR_DEV_IDChanging(value);
                    ReportPropertyChanging("USR_DEV_ID");
                    _USR_DEV_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("USR_DEV_ID");
                    OnUSR_DEV_IDChanged();
                }
            }
        }
        private int _USR_DEV_ID;
        partial void OnUSR_DEV_IDChanging(int value);
        partial void OnUSR_DEV_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OnDevice
        {
            get
            {
                return _OnDevice;
            }
            set
            {
                OnOnDeviceChanging(value);
                ReportPropertyChanging("OnDevice");
                _OnDevice = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OnDevice");
                OnOnDeviceChanged();
            }
        }
        private string _OnDevice;
        partial void OnOnDeviceChanging(string value);
        partial void OnOnDeviceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastUpdate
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
        private Nullable<global::System.DateTime> _LastUpdate;
        partial void OnLastUpdateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastUpdateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_Notifications_Notifications", "Notification")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public Notification Notification
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Notification>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "Notification").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Notification>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "Notification").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Notification> NotificationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Notification>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "Notification");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Notification>("CalsatixModel.FK_User_Devices_Notifications_Notifications", "Notification", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CalsatixModel", "FK_User_Devices_Notifications_User_Devices", "User_Devices")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public User_Devices User_Devices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User_Devices> User_DevicesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User_Devices>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User_Devices>("CalsatixModel.FK_User_Devices_Notifications_User_Devices", "User_Devices", value);
                }
            }
        }
    }
}
