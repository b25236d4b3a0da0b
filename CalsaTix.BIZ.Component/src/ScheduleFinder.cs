/*
 * Serves schedule rules as WCF REST operations that return JSON: reading one schedule, listing a
 * user's schedules, saving (inserting or updating) a schedule, marking it deleted, and listing a
 * user's devices at a location together with their linked layouts and schedules. A schedule row in
 * User_Layout_Schedules hangs off a User_Layouts row, whose USR_ID ties it to a user, and devices
 * are tied to a layout and a schedule by User_Layout_Devices link rows. Every write takes one
 * DateTime.Now value and stamps it on the schedule, on the link rows and on each affected
 * User_Devices row (LastChangedDate and SheduleChangedDate). A row counts as live while Deleted is
 * null or "N"; deleting only sets "Y", so every read repeats that filter. Day flags are stored as
 * "Y" or null, and times cross the wire as strings in the invariant "dd/MM/yyyy hh:mm tt" format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalsaTix.BIZ.Entity;
using System.ServiceModel.Activation;
using System.Globalization;

namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// Service class with REST endpoints over the Entity Framework context CalsatixEntities; each
    /// operation opens and disposes its own context, and persistence goes through the static
    /// DAL.Update and DAL.Insert of the DAL base class, passing the entity set name as a string.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract]
    public class ScheduleFinder : DAL
    {
        /// <summary>
        /// Returns the first live schedule of the user whose layout has the given LayoutType, or
        /// null when none matches; an ID that is not an integer makes the catch return the empty
        /// entity created before the try. Unlike GetScheduleByID, it leaves SCD_Name and the
        /// *_String time fields unset.
        /// </summary>
        [WebGet(UriTemplate = "GetSchedule(USR_ID={USR_ID},LOT_Type={LOT_Type})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        [OperationContract]
        public scheduleEntity GetSchedule(string USR_ID, string LOT_Type)
        {

            scheduleEntity schedule = new scheduleEntity();

            try
            {
                // int.Parse throws on a non-numeric or out-of-range ID, which the catch turns into
                // the empty entity.
                int vUSR_ID = int.Parse(USR_ID);

                using (CalsatixEntities context = new CalsatixEntities())
                {
                    // The join pairs each layout with its schedules through USR_LOT_ID, so the
                    // user and layout-type filter applies to the layout side and the Deleted
                    // filter to the schedule side.
                    schedule = (from x in context.User_Layouts.Join(context.User_Layout_Schedules, usr_lot => usr_lot.ID, sched => sched.USR_LOT_ID, (usr_lot, sched) => new { usr_lot, sched })
                                    where x.usr_lot.USR_ID == vUSR_ID && x.usr_lot.LayoutType == LOT_Type && (x.sched.Deleted == null || x.sched.Deleted == "N")
                                    select new scheduleEntity
                                    {
                                        // A day flag is true only for "Y"; null, "N" or any other
                                        // value reads as false, and a null repeat reads as 0.
                                        SCD_ID = x.sched.ID,
                                        From_Date = x.sched.FromDate,
                                        To_Date = x.sched.ToDate,
                                        Start_Time = x.sched.StartTime,
                                        End_Time = x.sched.EndTime,

                                        Sunday = x.sched.Sunday == "Y" ? true : false,
                                        Monday = x.sched.Monday == "Y" ? true : false,
                                        Tuesday = x.sched.Tuesday == "Y" ? true : false,
                                        Wednesday = x.sched.Wednesday == "Y" ? true : false,
                                        Thursday = x.sched.Thursday == "Y" ? true : false,
                                        Friday = x.sched.Friday == "Y" ? true : false,
                                        Saturday = x.sched.Saturday == "Y" ? true : false,
                                        Repeat = x.sched.repeat == null ? 0 : x.sched.repeat,
                                        Layout_Type = x.usr_lot.LayoutType

                                    }).FirstOrDefault();

                    return schedule;
                }

            }
            catch (Exception ex)
            {
                
                return schedule;
            }

        }

        /// <summary>
        /// Looks up one live schedule by its ID, restricted to layouts owned by the given user, and
        /// adds the start and end times as formatted strings; with no matching row the caller
        /// receives null, and a non-numeric ID yields the empty entity.
        /// </summary>
        [OperationContract] 
        [WebGet(UriTemplate = "GetScheduleByID(USR_ID={USR_ID},SCD_ID={SCD_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public scheduleEntity GetScheduleByID(string USR_ID, string SCD_ID)
        {

            scheduleEntity schedule = new scheduleEntity();

            try
            {
                // Both IDs are parsed before the context opens, so a bad value never reaches the
                // database.
                int vUSR_ID = int.Parse(USR_ID);
                int vSCD_ID = int.Parse(SCD_ID);

                using (CalsatixEntities context = new CalsatixEntities())
                {
                    // The USR_ID condition limits the lookup to the caller's own layouts, so an
                    // existing schedule ID of another user gives no row.
                    schedule = (from x in context.User_Layouts.Join(context.User_Layout_Schedules, usr_lot => usr_lot.ID, sched => sched.USR_LOT_ID, (usr_lot, sched) => new { usr_lot, sched })
                                    where x.usr_lot.USR_ID == vUSR_ID && x.sched.ID == vSCD_ID && (x.sched.Deleted == null || x.sched.Deleted == "N")
                                    select new scheduleEntity
                                    {
                                        SCD_ID = x.sched.ID,
                                        From_Date = x.sched.FromDate,
                                        To_Date = x.sched.ToDate,
                                        Start_Time = x.sched.StartTime,
                                        End_Time = x.sched.EndTime,
                                        SCD_Name = x.sched.Title,

                                        Sunday = x.sched.Sunday == "Y" ? true : false,
                                        Monday = x.sched.Monday == "Y" ? true : false,
                                        Tuesday = x.sched.Tuesday == "Y" ? true : false,
                                        Wednesday = x.sched.Wednesday == "Y" ? true : false,
                                        Thursday = x.sched.Thursday == "Y" ? true : false,
                                        Friday = x.sched.Friday == "Y" ? true : false,
                                        Saturday = x.sched.Saturday == "Y" ? true : false,
                                        Repeat = x.sched.repeat == null ? 0 : x.sched.repeat,
                                        Layout_Type = x.usr_lot.LayoutType
                                    }).FirstOrDefault();

                    // Formatting runs on the materialized object, after the query. With the
                    // invariant culture and the 12-hour pattern, a start at 14:05 becomes "...
                    // 02:05 PM", the same shape ChangeSchedule parses back.
                    if (schedule.Start_Time != null)
                        schedule.Start_Time_String = schedule.Start_Time.Value.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    if (schedule.End_Time != null)
                        schedule.End_Time_String = schedule.End_Time.Value.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    return schedule;
                }

            }
            catch (Exception ex)
            {

                return schedule;
            }
        }



        /// <summary>
        /// Saves a schedule posted as JSON and returns its ID, or 0 when any step throws. A
        /// non-zero SCD_ID updates that schedule and moves its device links to the posted layout;
        /// an SCD_ID of null or 0 inserts a new schedule and links it to every matching device. In
        /// both branches the matching devices are the owner of layout LOT_ID whose group equals the
        /// schedule's group.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ChangeSchedule", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public int ChangeSchedule(scheduleEntity schedule)
        {
            try
            {
                // One timestamp for the whole call, so the schedule, link rows and devices written
                // here all carry the same LastUpdate or change date.
                DateTime lastUpdate = DateTime.Now;
                using (CalsatixEntities context = new CalsatixEntities())
                {
                    // A GRP_ID of 0 means "no group" and is stored as null.
                    int? vGRP_ID = schedule.GRP_ID == 0 ? null : schedule.GRP_ID;

                    // The owning user is taken from the posted layout LOT_ID, not from
                    // schedule.USR_ID; with no such layout FirstOrDefault yields 0.
                    int vUsrId = context.User_Layouts.Where(uLot => uLot.ID == schedule.LOT_ID).Select(uLot => uLot.USR_ID).FirstOrDefault();

                    User_Layout_Schedules sched = new User_Layout_Schedules();
                    // Both null and 0 select the insert branch.
                    if (schedule.SCD_ID != null && schedule.SCD_ID != 0)
                    {
                        // Holds the layout the schedule pointed to before this update, needed to
                        // find its existing device links.
                        int? old_USR_LOT_ID = null;

                        // The schedule must belong to schedule.USR_ID; when no row matches, the
                        // assignments below throw and the method returns 0.
                        sched = context.User_Layout_Schedules.Where(s => s.ID == schedule.SCD_ID && s.User_Layouts.USR_ID == schedule.USR_ID).FirstOrDefault();

                        // Dates use "dd/MM/yyyy" and times "dd/MM/yyyy hh:mm tt" in the invariant
                        // culture; a null string stores null, and a string in any other shape
                        // throws and the method returns 0.
                        sched.FromDate = schedule.From_Date_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.From_Date_String, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        sched.ToDate = schedule.To_Date_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.To_Date_String, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        sched.StartTime = schedule.Start_Time_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.Start_Time_String, "dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                        sched.EndTime = schedule.End_Time_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.End_Time_String, "dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                        // true is stored as "Y"; both false and null are stored as null, so "N" is
                        // never written and a read maps all three back to false.
                        sched.Sunday = schedule.Sunday == null ? null : (bool)schedule.Sunday ? "Y" : null;
                        sched.Monday = schedule.Monday == null ? null : (bool)schedule.Monday ? "Y" : null;
                        sched.Tuesday = schedule.Tuesday == null ? null : (bool)schedule.Tuesday ? "Y" : null;
                        sched.Wednesday = schedule.Wednesday == null ? null : (bool)schedule.Wednesday ? "Y" : null;
                        sched.Thursday = schedule.Thursday == null ? null : (bool)schedule.Thursday ? "Y" : null;
                        sched.Friday = schedule.Friday == null ? null : (bool)schedule.Friday ? "Y" : null;
                        sched.Saturday = schedule.Saturday == null ? null : (bool)schedule.Saturday ? "Y" : null;
                        sched.repeat = schedule.Repeat == null ? 0 : schedule.Repeat;

                        // Must be read before USR_LOT_ID is overwritten on the next line;
                        // afterwards the previous layout is lost and the link lookup below would
                        // find nothing.
                        old_USR_LOT_ID = sched.USR_LOT_ID;
                        sched.USR_LOT_ID = schedule.LOT_ID;
                        sched.GRP_ID = vGRP_ID;
                        sched.Title = schedule.SCD_Name;
                        sched.LastUpdate = lastUpdate;
                        // The object DAL.Update returns replaces sched; its ID is what the loop
                        // and the return value use.
                        sched = (User_Layout_Schedules)DAL.Update(sched, "CalsatixEntities.User_Layout_Schedules");

                        //Update dos devices associados ao agendamento
                        List<User_Devices> devices = context.User_Devices.Where(usrDev => (usrDev.GRP_ID == vGRP_ID || (usrDev.GRP_ID == null && vGRP_ID == null)) && usrDev.USR_ID == vUsrId).ToList();
                        // Each matching device gets the change stamps, then its link to this
                        // schedule on the previous layout is either moved to the new layout or, if
                        // missing, created.
                        foreach (User_Devices dev in devices)
                        {
                            
                            //Update do User_Device (Informa que a alteração foi realizada)
                            dev.LastChangedDate = lastUpdate;
                            // SheduleChangedDate is the spelling of the column and must stay as it
                            // is.
                            dev.SheduleChangedDate = lastUpdate;
                            DAL.Update(dev, "User_Devices");
                            //Termina a alteração do User_Device

                            User_Layout_Devices usr_LOT_Dev = context.User_Layout_Devices.FirstOrDefault(usrLayoutDev => (usrLayoutDev.USR_LOT_ID == old_USR_LOT_ID) && usrLayoutDev.USR_DEV_ID == dev.ID && usrLayoutDev.SDL_ID == schedule.SCD_ID);
                            if (usr_LOT_Dev == null)
                            {
                                // A device of the schedule's group that has no link to it yet gets one.
                                usr_LOT_Dev = new User_Layout_Devices { SDL_ID = sched.ID, USR_DEV_ID = dev.ID, USR_LOT_ID = schedule.LOT_ID.Value, LastUpdate = lastUpdate };
                                // schedule.LOT_ID.Value throws when LOT_ID is null, which ends the
                                // call with 0 once any device matches.
                                DAL.Insert(usr_LOT_Dev, "CalsatixEntities.User_Layout_Devices");
                                // continue skips the update below, which applies only to an
                                // existing link.
                                continue;
                            }
                            // Repoints the existing link to the posted layout; SDL_ID and
                            // USR_DEV_ID stay as they were.
                            usr_LOT_Dev.USR_LOT_ID = schedule.LOT_ID.Value;
                            usr_LOT_Dev.LastUpdate = lastUpdate;
                            DAL.Update(usr_LOT_Dev, "CalsatixEntities.User_Layout_Devices");
                        }
                    }
                    else
                    {
                        // Insert branch: the fields are mapped with the same rules as in the
                        // update branch, on the new entity created before the branch.
                        sched.FromDate = schedule.From_Date_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.From_Date_String, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        sched.ToDate = schedule.To_Date_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.To_Date_String, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        sched.StartTime = schedule.Start_Time_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.Start_Time_String, "dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                        sched.EndTime = schedule.End_Time_String == null ? null : (DateTime?)DateTime.ParseExact(schedule.End_Time_String, "dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                        sched.Sunday = schedule.Sunday == null ? null : (bool)schedule.Sunday ? "Y" : null;
                        sched.Monday = schedule.Monday == null ? null : (bool)schedule.Monday ? "Y" : null;
                        sched.Tuesday = schedule.Tuesday == null ? null : (bool)schedule.Tuesday ? "Y" : null;
                        sched.Wednesday = schedule.Wednesday == null ? null : (bool)schedule.Wednesday ? "Y" : null;
                        sched.Thursday = schedule.Thursday == null ? null : (bool)schedule.Thursday ? "Y" : null;
                        sched.Friday = schedule.Friday == null ? null : (bool)schedule.Friday ? "Y" : null;
                        sched.Saturday = schedule.Saturday == null ? null : (bool)schedule.Saturday ? "Y" : null;
                        sched.repeat = schedule.Repeat == null ? 0 : schedule.Repeat;

                        // Unlike the update path, no earlier layout exists, so no old link lookup
                        // is needed.
                        sched.USR_LOT_ID = schedule.LOT_ID;
                        sched.GRP_ID = vGRP_ID;
                        sched.Title = schedule.SCD_Name;
                        sched.LastUpdate = lastUpdate;
                        // The entity returned by DAL.Insert supplies sched.ID, used as SDL_ID of
                        // every new link row and as the return value.
                        sched = (User_Layout_Schedules)DAL.Insert(sched, "CalsatixEntities.User_Layout_Schedules");
                        // Same device filter as the update branch: the layout owner's devices
                        // whose group equals the schedule's, with null matching null.
                        List<User_Devices> devices = context.User_Devices.Where(usrDev => (usrDev.GRP_ID == vGRP_ID || (usrDev.GRP_ID == null && vGRP_ID == null)) && usrDev.USR_ID == vUsrId).ToList();
                        foreach (User_Devices dev in devices)
                        {
                            //Update do User_Device (Informa que a alteração foi realizada)
                            dev.LastChangedDate = lastUpdate;
                            dev.SheduleChangedDate = lastUpdate;
                            // The device row is stamped as changed before its link row is
                            // inserted.
                            DAL.Update(dev, "User_Devices");
                            //Termina a alteração do User_Device
                            User_Layout_Devices usr_LOT_Dev = new User_Layout_Devices();
                            usr_LOT_Dev.SDL_ID = sched.ID;
                            usr_LOT_Dev.USR_LOT_ID = schedule.LOT_ID.Value;
                            usr_LOT_Dev.USR_DEV_ID = dev.ID;
                            usr_LOT_Dev.LastUpdate = lastUpdate;
                            DAL.Insert(usr_LOT_Dev, "CalsatixEntities.User_Layout_Devices");
                        }
                    }
                    // On both branches the returned ID is the one from the persisted entity, so a
                    // caller can tell success (non-zero) from failure (0).
                    return sched.ID;
                }
            }
            catch (Exception ex)
            {
                // Parse errors, a missing schedule, a null LOT_ID and persistence errors all end
                // here as 0.
                return 0;
            }
        }



        /// <summary>
        /// Soft-deletes a schedule of the given user and all its live device links, stamping each
        /// linked device as changed. Returns "1" on success, and null when the schedule does not
        /// exist for that user or any step throws.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "DeleteRule(SCD_ID={SCD_ID},USR_ID={USR_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public string DeleteRule(string SCD_ID, string USR_ID)
        {
            try
            {
                int vSCD_ID = int.Parse(SCD_ID);
                int vUSR_ID = int.Parse(USR_ID);
                DateTime lastUpdate = DateTime.Now;
                using (CalsatixEntities context = new CalsatixEntities())
                {


                    // The USR_ID condition on the owning layout keeps one user from deleting
                    // another user's schedule.
                    User_Layout_Schedules uSch = context.User_Layout_Schedules.Where(s => s.ID == vSCD_ID && s.User_Layouts.USR_ID == vUSR_ID).FirstOrDefault();
                    if (uSch != null)
                    {
                        uSch.LastUpdate = lastUpdate;
                        uSch.Deleted = "Y";
                        // The schedule is marked deleted first; the link rows below are selected
                        // by SDL_ID alone, without a user filter.
                        DAL.Update(uSch, "User_Layout_Schedules");
                        // Only links still live are touched, so running the delete a second time
                        // leaves already deleted links as they are.
                        List<User_Layout_Devices> usrLOTDevItens = context.User_Layout_Devices.Where(uLot => uLot.SDL_ID == vSCD_ID && (uLot.Deleted == null || uLot.Deleted == "N")).ToList();
                        foreach (User_Layout_Devices itm in usrLOTDevItens)
                        {
                            User_Devices usrDev = context.User_Devices.Where(d => d.ID == itm.USR_DEV_ID).FirstOrDefault();
                            // A link whose device row no longer exists is still marked deleted;
                            // only the stamping is skipped.
                            if (usrDev != null)
                            {
                                //Update do User_Device (Informa que a alteração foi realizada)
                                usrDev.LastChangedDate = lastUpdate;
                                usrDev.SheduleChangedDate = lastUpdate;
                                DAL.Update(usrDev, "User_Devices");
                                //Termina a alteração do User_Device
                            }
                            itm.Deleted = "Y";
                            itm.LastUpdate = lastUpdate;
                            DAL.Update(itm, "User_Layout_Devices");
                        }

                        // "1" is returned even when the schedule had no live links.
                        return "1" ;

                    }
                    return null;
                }
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Lists every live schedule on the user's layouts with layout, group and day data and
        /// formatted start and end times. There is no try/catch here, so a non-numeric User_ID or a
        /// database error propagates to the caller instead of yielding an empty list.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserSchedules(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<scheduleEntity> SelectAllUserSchedules(string User_ID)
        {
            int vUSR_ID = int.Parse(User_ID);
            using (CalsatixEntities context = new CalsatixEntities())
            {
                // Query-syntax join on USR_LOT_ID; GroupName comes through the User_Groups
                // navigation of the schedule.
                List<scheduleEntity> schedules = (from sched in context.User_Layout_Schedules
                                                  join usr_lot in context.User_Layouts on sched.USR_LOT_ID equals usr_lot.ID
                                                  where usr_lot.USR_ID == vUSR_ID && (sched.Deleted == null || sched.Deleted == "N")
                                                  select new scheduleEntity
                                                  {
                                                      SCD_ID = sched.ID,
                                                      SCD_Name = sched.Title,
                                                      USR_ID = usr_lot.USR_ID,
                                                      LOT_ID = usr_lot.ID,
                                                      Layout_Title = usr_lot.Title,
                                                      Layout_Type = usr_lot.LayoutType,
                                                      GRP_ID = sched.GRP_ID,
                                                      GroupName = sched.User_Groups.GroupName,
                                                      From_Date = sched.FromDate,
                                                      To_Date = sched.ToDate,
                                                      Start_Time = sched.StartTime,
                                                      End_Time = sched.EndTime,
                                                      Sunday = sched.Sunday == "Y" ? true : false,
                                                      Monday = sched.Monday == "Y" ? true : false,
                                                      Tuesday = sched.Tuesday == "Y" ? true : false,
                                                      Wednesday = sched.Wednesday == "Y" ? true : false,
                                                      Thursday = sched.Thursday == "Y" ? true : false,
                                                      Friday = sched.Friday == "Y" ? true : false,
                                                      Saturday = sched.Saturday == "Y" ? true : false,
                                                      Repeat = sched.repeat == null ? 0 : sched.repeat
                                                  }).ToList();
                // The string forms are filled in memory after ToList, in the same format
                // ChangeSchedule parses, so a listed schedule can be posted back unchanged.
                foreach (scheduleEntity schedule in schedules)
                {
                    if (schedule.Start_Time != null)
                        schedule.Start_Time_String = schedule.Start_Time.Value.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    if (schedule.End_Time != null)
                        schedule.End_Time_String = schedule.End_Time.Value.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                }
                return schedules;
            }
        }

        /// <summary>
        /// Returns the user's devices at location LCN_ID, each with the layouts and schedules
        /// linked to it through live User_Layout_Devices rows. Parse errors propagate to the
        /// caller.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserDevicesSchedules(User_ID={User_ID},LCN_ID={LCN_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserDevicesEntity> SelectAllUserDevicesSchedules(string User_ID, string LCN_ID)
        {
            int vUSR_ID = int.Parse(User_ID);
            int vLCN_ID = int.Parse(LCN_ID);
            using (CalsatixEntities context = new CalsatixEntities())
            {
                // UserDevicesFinder.SelectDevices receives the filtered query and returns the
                // entities whose layouts are filled in below.
                List<UserDevicesEntity> devices = UserDevicesFinder.SelectDevices(context.User_Devices.Where(dev => dev.USR_ID == vUSR_ID && dev.LCN_ID == vLCN_ID));
                foreach (UserDevicesEntity device in devices)
                {
                    // One query per device; each live link row becomes one UserLayoutEntity
                    // carrying the layout's title and type and, in SCD_Data, the linked schedule's
                    // title.
                    device.layouts = (from lotDev in context.User_Layout_Devices
                                      where lotDev.USR_DEV_ID == device.ID && (lotDev.Deleted == null || lotDev.Deleted == "N")
                                      select new UserLayoutEntity
                                      {
                                          ID = lotDev.USR_LOT_ID,
                                          USR_ID = lotDev.User_Layouts.USR_ID,
                                          Title = lotDev.User_Layouts.Title,
                                          LayoutType = lotDev.User_Layouts.LayoutType,
                                          SCD_ID = lotDev.SDL_ID,
                                          SCD_Data = lotDev.User_Layout_Schedules.Title,
                                          DEV_ID = lotDev.USR_DEV_ID
                                      }).ToList();
                }
                return devices;
            }
        }

        /// <summary>
        /// Appends a comma to a non-empty string: "a" gives "a,", "" stays "", and null gives "".
        /// </summary>
        private string Concat(string data)
        {
            if (data != null)
            {
                if (data.Length > 0)
                {
                    data = data + ",";
                }
            }
            else
            {
                return "";
            }
            return data;
        }



    }
}
