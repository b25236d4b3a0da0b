/*
 * Serves JSON web operations over the Calsatix entity context: license checks, device lists and
 * settings, notifications, and device groups. Reads query CalsatixEntities directly, while writes
 * go through the inherited Insert and Update calls, each given a table name. On the wire, group ID
 * 0 means no group: GetUserGroups lists it first, and GetUserDevices and SaveDeviceGroup turn it
 * into null. Moving a device to another group, either directly or by deleting its group,
 * soft-deletes its layout-device links and relinks it to the active schedules of the new group.
 * Rows are soft-deleted by setting Deleted to "Y", and null or "N" counts as active.
 */
using CalsaTix.BIZ.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Data;
using System.Globalization;
namespace CalsaTix.BIZ.Component
{
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode =
    AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserDevicesFinder : DAL
    {
        [WebGet(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "DoesUserHasLiscense?USR_ID={USR_ID}&today={today}")]
        [OperationContract]
        public string DoesUserHasLiscense(string USR_ID, string today)
        {
            try
            {
                // The date must be exactly day/month/four-digit year with slashes. Any other form
                // throws and falls into the catch, so it returns the same empty string as "no
                // license".
                DateTime vToday = DateTime.ParseExact(today, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                // Together with the query below, a license counts if it overlaps any part of the
                // given day. It must start before the next midnight and end at or after this
                // midnight, so a license starting at noon that day still matches.
                DateTime vTomorrow = vToday.AddDays(1);
                int vUSR_ID = int.Parse(USR_ID);
                using (var ctx = new CalsatixEntities())
                {
                    // Check if user has License
                    var usrLicense = from lc in ctx.User_License
                                     where lc.USR_ID == vUSR_ID &&
                                            lc.FromDate < vTomorrow &&
                                            lc.ToDate >= vToday
                                     select lc;
                    // Returns "1" when at least one overlapping license row exists. Otherwise it
                    // returns an empty string rather than "0".
                    var licCount = usrLicense.Count();
                    if (licCount > 0)
                        return "1";
                    else
                        return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        [WebGet(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetUserDevices(USR_ID={USR_ID},LCN_ID={LCN_ID},today={today},GRP_ID={GRP_ID})")]
        [OperationContract]
        public List<UserDevicesEntity> GetUserDevices(string USR_ID, string LCN_ID, string today, string GRP_ID)
        {
            // These parses sit outside any try block, so a non-numeric argument throws to the
            // caller instead of giving an empty list.
            int vUSR_ID = int.Parse(USR_ID);
            int vLCN_ID = int.Parse(LCN_ID);
            int? vGRP_ID = int.Parse(GRP_ID);
            // Here "today" is a tick count, unlike the day/month/year text that
            // DoesUserHasLiscense takes. It is the moment the online status is measured against.
            DateTime vToday = new DateTime(long.Parse(today));
            // Group 0 is the "No Group" entry from GetUserGroups, and it selects devices that have
            // no group.
            if (vGRP_ID == 0)
                vGRP_ID = null;
            using (var ctx = new CalsatixEntities())
            {
                // The second branch lets a null group match devices whose GRP_ID is null. Worked
                // status example for the loop below: BG_Interval 30 and a last sync at 10:00:00
                // give 10:01:00, so the device is Online for any vToday up to that time. With
                // BG_Interval null, the limit becomes 10:02:00.
                List<UserDevicesEntity> devices = SelectDevices(ctx.User_Devices.Where(dev => dev.USR_ID == vUSR_ID && dev.LCN_ID == vLCN_ID
                                                                && (dev.GRP_ID == vGRP_ID || (dev.GRP_ID == null && vGRP_ID == null))));
                // A device is online while it has checked in within two of its check-in intervals (CheckCode's rule: 0 or none is 60 s).
                foreach (var device in devices)
                    device.Status = device.LastSyncDate != null && device.LastSyncDate.Value.AddSeconds(2 * ((device.BG_Interval ?? 0) != 0 ? device.BG_Interval.Value : 60)) >= vToday
                                    ? "Online" : "Offline";
                return devices;
            }
        }

        /// <summary>
        /// The devices' own fields, as the device lists of the site show them.
        /// </summary>
        public static List<UserDevicesEntity> SelectDevices(IQueryable<User_Devices> devices)
        {
            // Rows come back ordered by device ID and are copied into fresh entities. The query
            // runs when ToList is called.
            var lstDevices = devices.OrderBy(dev => dev.ID).Select(dev => new UserDevicesEntity
            {
                ID = dev.ID,
                GeneratedCode = dev.GeneratedCode,
                DeviceData = dev.DeviceData,
                LastSyncDate = dev.LastSyncDate,
                LastSyncDevDate = dev.LastSyncDeviceDate,
                BG_Interval = dev.BG_Interval,
                ShutDownTime = dev.ShutDownTime,
                InternalFreeSpace = dev.InternalFreeSpace,
                ExternalFreeSpace = dev.ExternalFreeSpace,
                DeviceBranch = dev.DeviceBranch
            }).ToList();
            // The shutdown time is formatted after the list is materialized. A 24-hour "HH:mm"
            // string such as "18:30" is the form UpdateDevice parses back.
            foreach (var device in lstDevices)
                if (device.ShutDownTime != null)
                    device.ShutDownTimeString = device.ShutDownTime.Value.ToString("HH:mm");
            return lstDevices;
        }
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertNotification")]
        [OperationContract]
        public int InsertNotification(UserPlayListsEntity pNotification)
        {
            try
            {
                // Only the description, user, interval and two timestamps are set. TDate and
                // LastUpdate both take the server's local time.
                var notification = new Notification();
                using (var ctx = new CalsatixEntities())
                {
                    notification.Description = pNotification.FileDesc;
                    // Calling .Value on a missing USR_ID or Interval throws, and the catch then
                    // returns 0 in place of an ID.
                    notification.USR_ID = pNotification.USR_ID.Value;
                    notification.LastUpdate = DateTime.Now;
                    notification.TDate = DateTime.Now;
                    notification.Interval = pNotification.Interval.Value;
                    
                    // Returns the ID that the stored notification carries back from Insert. Any
                    // failure here returns 0, which the caller can treat as "not created".
                    notification = Insert(notification, "Notifications") as Notification;
                    return notification.ID;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertDeviceNotification")]
        [OperationContract]
        public int InsertDeviceNotification(UserPlayListsEntity pNotification)
        {
            try
            {
                using (var ctx = new CalsatixEntities())
                {
                    var devNotification = new User_Devices_Notifications();
                    // The playlist entity's RSS_ID carries the notification ID and its FIL_ID
                    // carries the user-device ID.
                    devNotification.NOT_ID = pNotification.RSS_ID.Value;
                    devNotification.USR_DEV_ID = pNotification.FIL_ID.Value;
                    devNotification.LastUpdate = DateTime.Now;
                    devNotification = Insert(devNotification, "User_Devices_Notifications") as User_Devices_Notifications;
                    // The device is stamped only after the link row has been inserted.
                    // LastChangedDate and NotifChangedDate take the link's own LastUpdate, so all
                    // three values match.
                    if (devNotification != null)
                    {
                        var device = ctx.User_Devices.Where(usrDev => usrDev.ID == devNotification.USR_DEV_ID).FirstOrDefault();
                        device.LastChangedDate = devNotification.LastUpdate;
                        device.NotifChangedDate = devNotification.LastUpdate;
                        Update(device, "User_Devices");
                    }
                    // Returns 1 whether or not Insert gave back a row. Only an exception returns
                    // 0.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateDevice")]
        [OperationContract]
        public int UpdateDevice(UserDevicesEntity pDevEntity)
        {
            try
            {
                DateTime Today = DateTime.Now;
                using (var ctx = new CalsatixEntities())
                {
                    // Update Devices
                    var userDevice = ctx.User_Devices.Where(usrDev => usrDev.ID == pDevEntity.ID).FirstOrDefault();
                    // An unknown device ID changes nothing, but the method still returns 1.
                    if (userDevice != null)
                    {
                        // Expects "HH:mm". For example, "07:45" gives hour 7 and minute 45 on a
                        // fixed date, and only the time of day is used. A string shorter than five
                        // characters, or one with non-digits, throws and the method returns 0. A
                        // null string clears the shutdown time.
                        if (pDevEntity.ShutDownTimeString != null)
                            userDevice.ShutDownTime = new DateTime(2014, 01, 01, int.Parse(pDevEntity.ShutDownTimeString.Substring(0, 2)),
                                                                int.Parse(pDevEntity.ShutDownTimeString.Substring(3, 2)), 0);
                        else
                            userDevice.ShutDownTime = null;
                        // The interval is copied as given, including null. GetUserDevices reads
                        // null or 0 as a 60-second interval.
                        userDevice.BG_Interval = pDevEntity.BG_Interval;
                        // Both change stamps get the same timestamp.
                        userDevice.LastChangedDate = Today;
                        userDevice.SheduleChangedDate = Today;
                        Update(userDevice, "User_Devices");

                    }

                    return 1;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        [WebGet(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetUserGroups(USR_ID={USR_ID})")]
        [OperationContract]
        public List<UserDevicesEntity> GetUserGroups(string USR_ID)
        {
            // The "No Group" entry with ID 0 always comes first. It is returned alone if the query
            // fails, while a non-numeric USR_ID throws before the try.
            List<UserDevicesEntity> result = new List<UserDevicesEntity>();
            var defaultEntity = new UserDevicesEntity();
            defaultEntity.DeviceData = "No Group";
            defaultEntity.ID = 0;
            result.Add(defaultEntity);
            int vUSR_ID = int.Parse(USR_ID);
            try
            {
                using (var ctx = new CalsatixEntities())
                {
                    var usrGrps = from usrGrp in ctx.User_Groups
                                  where usrGrp.USR_ID == vUSR_ID &&
                                        (usrGrp.Deleted == null || usrGrp.Deleted == "N")
                                  select new UserDevicesEntity
                                  {
                                      // Group rows reuse the device entity: ID holds the group ID
                                      // and DeviceData holds the group name. Soft-deleted groups
                                      // are left out.
                                      ID = usrGrp.ID,
                                      DeviceData = usrGrp.GroupName
                                  };
                    result.AddRange(usrGrps.ToList<UserDevicesEntity>());
                    return result;
                }
            }
            catch (Exception ex)
            {
                return result;
            }
        }
        [WebGet(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "SaveUserGroups(USR_ID={USR_ID},GRP_ID={GRP_ID},GRP_Name={GRP_Name},DML={DML})")]
        [OperationContract]
        public int SaveUserGroups(string USR_ID, string GRP_ID, string GRP_Name, string DML)
        {
            // A GRP_ID of 0 always creates a new group, and DML is ignored. A non-zero ID is
            // looked up under this user, so another user's group is not found and nothing changes.
            int vUSR_ID = int.Parse(USR_ID);
            int vGRP_ID = int.Parse(GRP_ID);
            try
            {
                var Today = DateTime.Now;
                var grp = new User_Groups();
                using (var ctx = new CalsatixEntities())
                {
                    if (vGRP_ID == 0)
                    {
                        grp.GroupName = GRP_Name;
                        grp.USR_ID = vUSR_ID;
                        grp.LastUpdate = Today;
                        grp = Insert(grp, "User_Groups") as User_Groups;
                    }
                    else
                    {
                        // DML "D" deletes the group. Any other DML with a found group renames it,
                        // and a missing group returns 1 without changes.
                        grp = ctx.User_Groups.Where(usrGrp => usrGrp.USR_ID == vUSR_ID &&
                                                              usrGrp.ID == vGRP_ID).FirstOrDefault();
                        // If Deleted
                        if (grp != null &&
                            DML == "D")
                        {
                            // Every schedule tied to the group is soft-deleted, including ones
                            // already flagged.
                            var schedulesToDrop = ctx.User_Layout_Schedules.Where(scd => scd.GRP_ID == grp.ID).ToList();
                            foreach (var itmSDL in schedulesToDrop)
                            {
                                itmSDL.Deleted = "Y";
                                itmSDL.LastUpdate = Today;
                                Update(itmSDL, "User_Layout_Schedules");
                            }
                            // These are the user's active schedules with no group. They are loaded
                            // once into schOrignal and then linked to every device leaving the
                            // group.
                            var schedules = from scd in ctx.User_Layout_Schedules
                                            join usrLot in ctx.User_Layouts
                                            on scd.USR_LOT_ID equals usrLot.ID
                                            where scd.GRP_ID == null &&
                                                  (scd.Deleted == null || scd.Deleted == "N") &&
                                                  usrLot.USR_ID == vUSR_ID
                                            select scd;

                            var schOrignal = schedules.ToList();
                            // Each device in the deleted group becomes ungrouped and gets the same
                            // relinking that SaveDeviceGroup does with GRP_ID 0.
                            var DevicesInGroup = ctx.User_Devices.Where(dev => dev.USR_ID == vUSR_ID &&
                                                                               dev.GRP_ID == grp.ID).ToList();
                            foreach (var itm in DevicesInGroup)
                            {
                                itm.GRP_ID = null;
                                itm.LastChangedDate = Today;
                                itm.SheduleChangedDate = Today;
                                Update(itm, "User_Devices");
                                // The device's active layout-device links are soft-deleted before
                                // new links are added, so old and new links are never both active.
                                var userLayoutDevs = ctx.User_Layout_Devices.Where(usrLayoutDev =>
                                                                                    usrLayoutDev.USR_DEV_ID == itm.ID
                                                                                    && (usrLayoutDev.Deleted == null ||
                                                                                    usrLayoutDev.Deleted == "N")).ToList();

                                foreach (var itmUserLayoutDev in userLayoutDevs)
                                {
                                    itmUserLayoutDev.Deleted = "Y";
                                    itmUserLayoutDev.LastUpdate = Today;
                                    Update(itmUserLayoutDev, "CalsatixEntities.User_Layout_Devices");
                                }
                                // One new link is added per ungrouped schedule, carrying that
                                // schedule's layout ID.
                                foreach (var sch in schOrignal)
                                {
                                    var userLayoutDev = new User_Layout_Devices();
                                    userLayoutDev.LastUpdate = Today;
                                    userLayoutDev.SDL_ID = sch.ID;
                                    userLayoutDev.USR_DEV_ID = itm.ID;
                                    userLayoutDev.USR_LOT_ID = (int)sch.USR_LOT_ID;
                                    Insert(userLayoutDev, "User_Layout_Devices");
                                }

                            }

                            // The group itself is flagged only after its schedules and devices are
                            // handled.
                            grp.Deleted = "Y";
                            grp.LastUpdate = Today;
                            grp = Update(grp, "User_Groups") as User_Groups;
                        }
                        else if (grp != null)
                        {
                            grp.LastUpdate = Today;
                            grp.GroupName = GRP_Name;
                            grp = Update(grp, "User_Groups") as User_Groups;
                        }
                    }
                }

                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        [WebGet(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "SaveDeviceGroup(USR_ID={USR_ID},GRP_ID={GRP_ID},DEV_ID={DEV_ID})")]
        [OperationContract]
        public int SaveDeviceGroup(string USR_ID, string GRP_ID, string DEV_ID)
        {
            int vUSR_ID = int.Parse(USR_ID);
            // This is nullable so that 0 can become null below. The parses run outside the try
            // block, so bad input throws to the caller.
            int? vGRP_ID = int.Parse(GRP_ID);
            int vDEV_ID = int.Parse(DEV_ID);
            DateTime Today = DateTime.Now;

            if (vGRP_ID == 0)
                vGRP_ID = null;
            try
            {
                using (var ctx = new CalsatixEntities())
                {
                    // Full Group Update
                    var device = ctx.User_Devices.Where(dev => dev.USR_ID == vUSR_ID
                                && dev.ID == vDEV_ID).FirstOrDefault();
                    // The device must belong to USR_ID. Otherwise nothing changes and the method
                    // still returns 1.
                    if (device != null)
                    {
                        // Drop All Layout Group
                        var usrLotDev = ctx.User_Layout_Devices.Where(uLot => uLot.USR_DEV_ID == device.ID
                            && (uLot.Deleted == null || uLot.Deleted == "N")).ToList();

                        // Every active layout link of the device is dropped before linking to the
                        // new group's schedules.
                        foreach (var itmUsrLot in usrLotDev)
                        {
                            itmUsrLot.Deleted = "Y";
                            itmUsrLot.LastUpdate = Today;
                            Update(itmUsrLot, "User_Layout_Devices");
                        }

                        // Find Schedules 
                        var schedules = ctx.User_Layout_Schedules.Join(ctx.User_Layouts,
                                    sch => sch.USR_LOT_ID,
                                    uLot => uLot.ID,
                                    (sch, uLot) => new { sch, uLot })
                                    .Where(pair =>
                                            (pair.sch.GRP_ID == vGRP_ID ||
                                            (
                                             pair.sch.GRP_ID == null &&
                                             vGRP_ID == null
                                            ))
                                            && pair.uLot.USR_ID == vUSR_ID
                                            && (pair.sch.Deleted == null || pair.sch.Deleted == "N")
                                    ).Select(pair => pair.sch).ToList();

                        // One link is added for each active schedule of the user's layouts in the
                        // target group. A null group matches schedules without a group.
                        foreach (var sch in schedules)
                        {
                            var userLayoutDev = new User_Layout_Devices();
                            userLayoutDev.LastUpdate = Today;
                            userLayoutDev.SDL_ID = sch.ID;
                            userLayoutDev.USR_DEV_ID = vDEV_ID;
                            userLayoutDev.USR_LOT_ID = (int)sch.USR_LOT_ID;
                            Insert(userLayoutDev, "User_Layout_Devices");
                        }

                        // The group and the change stamps are saved last, after the links are
                        // rebuilt.
                        device.SheduleChangedDate = Today;
                        device.LastChangedDate = Today;
                        device.LastUpdate = Today;
                        device.GRP_ID = vGRP_ID;

                        Update(device, "User_Devices");
                    }
                }

                // Returns 1 on success and also when no device was found. Returns 0 only on an
                // exception.
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
}
