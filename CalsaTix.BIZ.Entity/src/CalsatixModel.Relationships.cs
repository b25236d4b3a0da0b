using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using CalsaTix.BIZ.Entity;

// The model's relationships, as the navigation properties of the entity classes name them.
[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_Notifications_Users", "User", RelationshipMultiplicity.One, typeof(User), "Notification", RelationshipMultiplicity.Many, typeof(Notification), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_PlayList_RSS", "RSS", RelationshipMultiplicity.ZeroOrOne, typeof(RSS), "PlayList", RelationshipMultiplicity.Many, typeof(PlayList), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_PlayList_User_Files", "User_Files", RelationshipMultiplicity.ZeroOrOne, typeof(User_Files), "PlayList", RelationshipMultiplicity.Many, typeof(PlayList), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_PlayList_User_Layouts", "User_Layouts", RelationshipMultiplicity.One, typeof(User_Layouts), "PlayList", RelationshipMultiplicity.Many, typeof(PlayList), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Devices_Notifications_Notifications", "Notification", RelationshipMultiplicity.One, typeof(Notification), "User_Devices_Notifications", RelationshipMultiplicity.Many, typeof(User_Devices_Notifications), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Devices_Notifications_User_Devices", "User_Devices", RelationshipMultiplicity.One, typeof(User_Devices), "User_Devices_Notifications", RelationshipMultiplicity.Many, typeof(User_Devices_Notifications), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Devices_User_Groups", "User_Groups", RelationshipMultiplicity.ZeroOrOne, typeof(User_Groups), "User_Devices", RelationshipMultiplicity.Many, typeof(User_Devices), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Devices_User_License", "User_License", RelationshipMultiplicity.One, typeof(User_License), "User_Devices", RelationshipMultiplicity.Many, typeof(User_Devices), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Files_Users", "User", RelationshipMultiplicity.ZeroOrOne, typeof(User), "User_Files", RelationshipMultiplicity.Many, typeof(User_Files), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Devices", "User_Devices", RelationshipMultiplicity.One, typeof(User_Devices), "User_Layout_Devices", RelationshipMultiplicity.Many, typeof(User_Layout_Devices), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Layout_Schedules", "User_Layout_Schedules", RelationshipMultiplicity.ZeroOrOne, typeof(User_Layout_Schedules), "User_Layout_Devices", RelationshipMultiplicity.Many, typeof(User_Layout_Devices), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layout_Devices_User_Layouts", "User_Layouts", RelationshipMultiplicity.One, typeof(User_Layouts), "User_Layout_Devices", RelationshipMultiplicity.Many, typeof(User_Layout_Devices), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layout_Schedules_User_Groups", "User_Groups", RelationshipMultiplicity.ZeroOrOne, typeof(User_Groups), "User_Layout_Schedules", RelationshipMultiplicity.Many, typeof(User_Layout_Schedules), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layout_Schedules_User_Layouts", "User_Layouts", RelationshipMultiplicity.ZeroOrOne, typeof(User_Layouts), "User_Layout_Schedules", RelationshipMultiplicity.Many, typeof(User_Layout_Schedules), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_Layouts_Users", "User", RelationshipMultiplicity.One, typeof(User), "User_Layouts", RelationshipMultiplicity.Many, typeof(User_Layouts), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_License_License", "License", RelationshipMultiplicity.One, typeof(License), "User_License", RelationshipMultiplicity.Many, typeof(User_License), true)]
[assembly: EdmRelationshipAttribute("CalsatixModel", "FK_User_License_Users", "User", RelationshipMultiplicity.One, typeof(User), "User_License", RelationshipMultiplicity.Many, typeof(User_License), true)]
