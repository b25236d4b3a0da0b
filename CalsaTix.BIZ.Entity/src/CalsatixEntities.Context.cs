/*
 * Gives the rest of the program one typed entry point to the CalsatixModel store. Constructors
 * bind the context to a connection, fourteen ObjectSet properties query and track each entity set,
 * and fourteen AddTo methods queue new entities for insertion. Each ObjectSet is created on first
 * access and cached in a private field, so all later reads on the same context share one set and
 * its change tracking. Entities passed to an AddTo method stay in the Added state until
 * SaveChanges on the same context writes them. Every constructor turns lazy loading on, so
 * navigation properties on loaded entities fetch related rows when first read.
 */
namespace CalsaTix.BIZ.Entity
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Typed ObjectContext for the CalsatixModel, with container name "CalsatixEntities". Each
    /// instance tracks the changes to the entities it has loaded or added until SaveChanges is
    /// called, so one instance should not be shared across unrelated units of work.
    /// </summary>
    public partial class CalsatixEntities : ObjectContext
    {
        /// <summary>
        /// Backing fields for the entity-set properties below. Each stays null until its property
        /// is first read, then holds the one ObjectSet that property returns for the life of this
        /// context.
        /// </summary>
        private ObjectSet<License> _Licenses;
        private ObjectSet<Notification> _Notifications;
        private ObjectSet<PlayList> _PlayLists;
        private ObjectSet<RSS> _RSSes;
        private ObjectSet<sysdiagram> _sysdiagrams;
        private ObjectSet<User_Devices> _User_Devices;
        private ObjectSet<User_Devices_Notifications> _User_Devices_Notifications;
        private ObjectSet<User_Files> _User_Files;
        private ObjectSet<User_Groups> _User_Groups;
        private ObjectSet<User_Layout_Devices> _User_Layout_Devices;
        private ObjectSet<User_Layout_Schedules> _User_Layout_Schedules;
        private ObjectSet<User_Layouts> _User_Layouts;
        private ObjectSet<User_License> _User_License;
        private ObjectSet<User> _Users;
    
        /// <summary>
        /// Reads the connection string named "CalsatixEntities" from the application configuration;
        /// construction fails if that entry is absent.
        /// </summary>
        public CalsatixEntities()
            : base("name=CalsatixEntities", "CalsatixEntities")
        {
            // With lazy loading on, reading a navigation property such as Notification.User or
            // RSS.PlayLists on an attached entity queries the database the first time, if the
            // related data is not yet loaded. Turning it off would leave those properties null or
            // empty until they are loaded explicitly. All three constructors set it the same way.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes either a full entity connection string or a "name=..." reference to a
        /// configuration entry. The second argument fixes the default container name, which must
        /// match the model's container for the entity set names used below to resolve.
        /// </summary>
        public CalsatixEntities(string connectionString)
            : base(connectionString, "CalsatixEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Uses an existing EntityConnection instead of building one from configuration, so the
        /// caller decides which connection is used. The container name is fixed the same way as in
        /// the other constructors.
        /// </summary>
        public CalsatixEntities(EntityConnection connection)
            : base(connection, "CalsatixEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Created on first read with the entity set name "Licenses" and then reused. The string
        /// must match the set name in the model, or creation fails. Every other set property below
        /// follows this same create-once pattern with its own name.
        /// </summary>
        public ObjectSet<License> Licenses
        {
            get
            {
                if ((_Licenses == null))
                {
                    _Licenses = base.CreateObjectSet<License>("Licenses");
                }
                return _Licenses;
            }
        }
        public ObjectSet<Notification> Notifications
        {
            get
            {
                if ((_Notifications == null))
                {
                    _Notifications = base.CreateObjectSet<Notification>("Notifications");
                }
                return _Notifications;
            }
        }
        public ObjectSet<PlayList> PlayLists
        {
            get
            {
                if ((_PlayLists == null))
                {
                    _PlayLists = base.CreateObjectSet<PlayList>("PlayLists");
                }
                return _PlayLists;
            }
        }
        public ObjectSet<RSS> RSSes
        {
            get
            {
                if ((_RSSes == null))
                {
                    _RSSes = base.CreateObjectSet<RSS>("RSSes");
                }
                return _RSSes;
            }
        }
        public ObjectSet<sysdiagram> sysdiagrams
        {
            get
            {
                if ((_sysdiagrams == null))
                {
                    _sysdiagrams = base.CreateObjectSet<sysdiagram>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        public ObjectSet<User_Devices> User_Devices
        {
            get
            {
                if ((_User_Devices == null))
                {
                    _User_Devices = base.CreateObjectSet<User_Devices>("User_Devices");
                }
                return _User_Devices;
            }
        }
        public ObjectSet<User_Devices_Notifications> User_Devices_Notifications
        {
            get
            {
                if ((_User_Devices_Notifications == null))
                {
                    _User_Devices_Notifications = base.CreateObjectSet<User_Devices_Notifications>("User_Devices_Notifications");
                }
                return _User_Devices_Notifications;
            }
        }
        public ObjectSet<User_Files> User_Files
        {
            get
            {
                if ((_User_Files == null))
                {
                    _User_Files = base.CreateObjectSet<User_Files>("User_Files");
                }
                return _User_Files;
            }
        }
        public ObjectSet<User_Groups> User_Groups
        {
            get
            {
                if ((_User_Groups == null))
                {
                    _User_Groups = base.CreateObjectSet<User_Groups>("User_Groups");
                }
                return _User_Groups;
            }
        }
        public ObjectSet<User_Layout_Devices> User_Layout_Devices
        {
            get
            {
                if ((_User_Layout_Devices == null))
                {
                    _User_Layout_Devices = base.CreateObjectSet<User_Layout_Devices>("User_Layout_Devices");
                }
                return _User_Layout_Devices;
            }
        }
        public ObjectSet<User_Layout_Schedules> User_Layout_Schedules
        {
            get
            {
                if ((_User_Layout_Schedules == null))
                {
                    _User_Layout_Schedules = base.CreateObjectSet<User_Layout_Schedules>("User_Layout_Schedules");
                }
                return _User_Layout_Schedules;
            }
        }
        public ObjectSet<User_Layouts> User_Layouts
        {
            get
            {
                if ((_User_Layouts == null))
                {
                    _User_Layouts = base.CreateObjectSet<User_Layouts>("User_Layouts");
                }
                return _User_Layouts;
            }
        }
        public ObjectSet<User_License> User_License
        {
            get
            {
                if ((_User_License == null))
                {
                    _User_License = base.CreateObjectSet<User_License>("User_License");
                }
                return _User_License;
            }
        }
        /// <summary>
        /// Users is the set that other entities reach through their User navigation properties,
        /// such as Notification.User. Users queried through it are tracked by this context, so
        /// edits to them are written by SaveChanges on the same instance.
        /// </summary>
        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
    
        /// <summary>
        /// Puts the license into the "Licenses" set in the Added state; nothing is written to the
        /// database until SaveChanges is called on this same context. Each AddTo method below does
        /// the same for its own set, and its string must match that set's name in the model.
        /// </summary>
        public void AddToLicenses(License license)
        {
            base.AddObject("Licenses", license);
        }
    
        public void AddToNotifications(Notification notification)
        {
            base.AddObject("Notifications", notification);
        }
    
        public void AddToPlayLists(PlayList playList)
        {
            base.AddObject("PlayLists", playList);
        }
    
        public void AddToRSSes(RSS rSS)
        {
            base.AddObject("RSSes", rSS);
        }
    
        public void AddTosysdiagrams(sysdiagram sysdiagram)
        {
            base.AddObject("sysdiagrams", sysdiagram);
        }
    
        public void AddToUser_Devices(User_Devices user_Devices)
        {
            base.AddObject("User_Devices", user_Devices);
        }
    
        public void AddToUser_Devices_Notifications(User_Devices_Notifications user_Devices_Notifications)
        {
            base.AddObject("User_Devices_Notifications", user_Devices_Notifications);
        }
    
        public void AddToUser_Files(User_Files user_Files)
        {
            base.AddObject("User_Files", user_Files);
        }
    
        public void AddToUser_Groups(User_Groups user_Groups)
        {
            base.AddObject("User_Groups", user_Groups);
        }
    
        public void AddToUser_Layout_Devices(User_Layout_Devices user_Layout_Devices)
        {
            base.AddObject("User_Layout_Devices", user_Layout_Devices);
        }
    
        public void AddToUser_Layout_Schedules(User_Layout_Schedules user_Layout_Schedules)
        {
            base.AddObject("User_Layout_Schedules", user_Layout_Schedules);
        }
    
        public void AddToUser_Layouts(User_Layouts user_Layouts)
        {
            base.AddObject("User_Layouts", user_Layouts);
        }
    
        public void AddToUser_License(User_License user_License)
        {
            base.AddObject("User_License", user_License);
        }
    
        /// <summary>
        /// Adds a user the same way as the other AddTo methods. Related entities reachable through
        /// its navigation properties that are not yet tracked are added along with it as part of
        /// the graph.
        /// </summary>
        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }
    }
}
