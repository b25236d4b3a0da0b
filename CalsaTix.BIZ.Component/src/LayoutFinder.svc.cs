/*
 * Exposes a user's screen layouts as JSON over HTTP GET, reading and writing them through an
 * Entity Framework context and the inherited DAL helpers. Each operation receives its arguments as
 * URL strings, parses the numeric ones, opens its own short-lived context, and returns plain
 * entity objects or status numbers. Adding a layout is limited by the user's currently valid
 * licence. Saving a layout also stamps the current time on the layout's device links and on the
 * devices themselves. No state is kept between calls, so the operations can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using CalsaTix.BIZ.Entity;


namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// The class is both the WCF service contract and its implementation, and it inherits DAL,
    /// whose static Insert, Update and Delete calls do the writes.
    /// </summary>
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class LayoutFinder : DAL
    {
        #region Layout

        /// <summary>
        /// Operation Contract for selecting all of the available layouts for a specific user
        /// </summary>
        /// <param name="User_ID">User_Id</param>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserLayouts(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserLayoutEntity> SelectAllUserLayouts(string User_ID)
        {
            try
            {
                List<UserLayoutEntity> lstUserLayouts = new List<UserLayoutEntity>();
                // Values in the UriTemplate arrive as strings, so a non-numeric User_ID makes
                // int.Parse throw a FormatException, which reaches the caller through the catch
                // below.
                int vUser_ID = int.Parse(User_ID);
                using (var contxt = new CalsatixEntities())
                {
                    // Only ID, LayoutType and Title are projected, so the devices list on each
                    // result is left unset; SelectAllUserLayoutsDeviceDetailed fills it.
                    lstUserLayouts = (from uLayouts in contxt.User_Layouts
                                      where uLayouts.USR_ID == vUser_ID
                                      select new UserLayoutEntity
                                      {
                                          ID = uLayouts.ID,
                                          LayoutType = uLayouts.LayoutType,
                                          Title = uLayouts.Title
                                      }).ToList();

                }

                return lstUserLayouts;
            }
            catch (Exception ex)
            {
                // Every failure, including a parse error, is passed on to the caller rather than
                // turned into an empty list.
                throw ex;
            }
        }

        /// <summary>
        /// Operation Contract for selecting all of the available layouts and the devices on each layout for a specific user
        /// </summary>
        /// <param name="User_ID">User Id</param>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserLayoutsDeviceDetailed(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserLayoutEntity> SelectAllUserLayoutsDeviceDetailed(string User_ID)
        {
            try
            {
                List<UserLayoutEntity> lstUserLayouts = new List<UserLayoutEntity>();
                List<UserDevicesEntity> lstUserDevices;
                int vUser_ID = int.Parse(User_ID);
                using (var contxt = new CalsatixEntities())
                {
                    // This is the same layout query as in SelectAllUserLayouts, so both operations
                    // list the same layouts in the same shape.
                    lstUserLayouts = (from uLayouts in contxt.User_Layouts
                                      where uLayouts.USR_ID == vUser_ID
                                      select new UserLayoutEntity
                                      {
                                          ID = uLayouts.ID,
                                          LayoutType = uLayouts.LayoutType,
                                          Title = uLayouts.Title
                                      }).ToList();

                    // The device lookup runs once per layout while the context is still open, so a
                    // user with five layouts causes six queries in all.
                    foreach (var item in lstUserLayouts)
                    {
                        // User_Layout_Devices links a layout to rows in User_Devices; the join
                        // returns the device ID and its DeviceData for every link on this layout.
                        lstUserDevices = (from dev in contxt.User_Layout_Devices
                                          join usrDev in contxt.User_Devices
                                            on dev.USR_DEV_ID equals usrDev.ID
                                          where dev.USR_LOT_ID == item.ID
                                          select new UserDevicesEntity
                                          {
                                              ID = usrDev.ID,
                                              DeviceData = usrDev.DeviceData
                                          }).ToList();
                        // A new list is created even when the query finds nothing, so a layout
                        // without devices serialises with an empty list rather than null.
                        item.devices = new List<UserDevicesEntity>();
                        item.devices.AddRange(lstUserDevices);
                    }

                }

                return lstUserLayouts;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation Contract for adding a new layout for a specific user
        /// </summary>
        /// <param name="User_ID">User Id</param>
        /// <param name="LayoutTitle">New Layout Title</param>
        /// <returns>The new layout id, 0 when the licence allows no more layouts, -1 when the user has no valid licence</returns>
        [OperationContract]
        [WebGet(UriTemplate = "AddNewLayout(User_ID={User_ID},LayoutTitle={LayoutTitle})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public Int32 AddNewLayout(string User_ID, string LayoutTitle)
        {
            try
            {
                // The zero stays in place when a licence exists but its layout limit is already
                // reached, which gives the documented 0 result.
                Int32 LayoutID = 0;
                Int32 LayoutsNo = 0;
                int vUser_ID = int.Parse(User_ID);

                using (var contxt = new CalsatixEntities())
                {

                    // A licence counts only if its period has started and has not ended, and a
                    // null ToDate means it has no end. If several licences match, FirstOrDefault
                    // takes one of them, in no set order.
                    License license = (from usrLcn in contxt.User_License
                                       join lcn in contxt.Licenses
                                          on usrLcn.LCN_ID equals lcn.ID
                                       where usrLcn.USR_ID == vUser_ID
                                        && usrLcn.FromDate <= DateTime.Now
                                       && (usrLcn.ToDate >= DateTime.Now || usrLcn.ToDate == null)
                                       select lcn).FirstOrDefault();
                    if (license != null)
                    {

                        // NoOfLayouts is the most layouts this licence allows the user to own.
                        LayoutsNo = (int)license.NoOfLayouts;
                        // All of the user's existing layouts are counted, whatever their type or
                        // title.
                        int AddedLayoutsNo = (from usrLot in contxt.User_Layouts
                                              where usrLot.USR_ID == vUser_ID
                                              select usrLot).Count();

                        // With a limit of 3, a user who owns 2 layouts gets a new one, while a
                        // user who owns 3 gets 0 back.
                        if (LayoutsNo > AddedLayoutsNo)
                        {
                            User_Layouts newLayout = new User_Layouts();
                            newLayout.Title = LayoutTitle;
                            newLayout.LastUpdate = DateTime.Now;
                            newLayout.USR_ID = vUser_ID;
                            // The new ID is read from the object DAL.Insert returns, not from
                            // newLayout as it was built. LayoutType is not set here; SaveLayout
                            // sets it later.
                            newLayout = (User_Layouts)DAL.Insert(newLayout, "CalsatixEntities.User_Layouts");
                            LayoutID = newLayout.ID;
                        }

                    }
                    else
                    {
                        // -1 tells the caller that no licence is valid at this moment, so no
                        // layout count is made.
                        LayoutID = -1;
                    }
                    return LayoutID;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation Contract for saving layout for a specific user
        /// </summary>
        /// <param name="User_ID">User Id</param>
        /// <param name="LayoutID">Selected Layout</param>
        /// <param name="LayoutType">Selected Layout Type</param>
        /// <param name="LayoutTitle">Selected Layout Title</param>
        [OperationContract]
        [WebGet(UriTemplate = "SaveLayout(User_ID={User_ID},LayoutID={LayoutID},LayoutType={LayoutType},LayoutTitle={LayoutTitle})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public Int32 SaveLayout(string User_ID, string LayoutID, string LayoutType, string LayoutTitle)
        {
            try
            {
                // One timestamp is taken at the start, so the layout, its device links and the
                // devices all get the same time.
                DateTime vCurrentDate = DateTime.Now;
                int vUser_ID = int.Parse(User_ID);
                int vLayoutID = int.Parse(LayoutID);
                using (var contxt = new CalsatixEntities())
                {
                    // The layout must match both ID and owner, so a caller cannot reach another
                    // user's layout by its ID alone.
                    User_Layouts usrLayout = (from usrLot in contxt.User_Layouts
                                              where usrLot.USR_ID == vUser_ID
                                                && usrLot.ID == vLayoutID
                                              select usrLot).FirstOrDefault();
                    usrLayout.LayoutType = LayoutType;
                    usrLayout.LastUpdate = vCurrentDate;
                    usrLayout.Title = LayoutTitle;
                    // The row is written back through DAL.Update, and the device updates below run
                    // only when that call returns an object.
                    usrLayout = (User_Layouts)DAL.Update(usrLayout, "CalsatixEntities.User_Layouts");
                    if (usrLayout != null)
                    {
                        // These are the device links of the saved layout. Each link is re-stamped
                        // so its LastUpdate matches the layout's.
                        List<User_Layout_Devices> lstLayoutDevices = (from layoutDev in contxt.User_Layout_Devices
                                                                      where layoutDev.USR_LOT_ID == usrLayout.ID
                                                                      select layoutDev).ToList();
                        foreach (var itm in lstLayoutDevices)
                        {
                            itm.LastUpdate = vCurrentDate;
                            DAL.Update(itm, "User_Layout_Devices");
                            // The device behind each link is looked up separately, and a link
                            // whose device no longer exists is skipped.
                            User_Devices usrDev = (from usrLot in contxt.User_Devices
                                                   where usrLot.ID == itm.USR_DEV_ID
                                                   select usrLot).FirstOrDefault();
                            if (usrDev != null)
                            {
                                // Both the change date and the schedule change date move to the
                                // save time, so a reader of User_Devices can see the device's
                                // layout was saved again.
                                usrDev.LastChangedDate = vCurrentDate;
                                usrDev.SheduleChangedDate = vCurrentDate;
                                DAL.Update(usrDev, "User_Devices");
                            }

                        }
                    }

                    return usrLayout.ID;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation Contract for getting layout title for a specific user
        /// </summary>
        /// <param name="User_ID">User Id</param>
        /// <param name="LayoutID">Selected Layout</param>
        [OperationContract]
        [WebGet(UriTemplate = "GetLayoutTitle(User_ID={User_ID},LayoutID={LayoutID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public string GetLayoutTitle(string User_ID, string LayoutID)
        {
            try
            {
                string layoutTitle;
                // Both IDs are parsed before the context opens, and a bad value throws to the
                // caller.
                int vUser = int.Parse(User_ID);
                int vLayoutID = int.Parse(LayoutID);
                using (var contxt = new CalsatixEntities())
                {
                    // Filtering on both layout ID and owner means another user's layout gives
                    // null, the same as a missing one.
                    layoutTitle = (from lc in contxt.User_Layouts.Where(lc => lc.ID == vLayoutID && lc.USR_ID == vUser)
                                   select lc.Title).FirstOrDefault();
                }
                // A null return means no layout matched this ID and user pair.
                return layoutTitle;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation Contract for deleting layout
        /// </summary>
        /// <param name="LayoutID">Selected Layout</param>
        /// <param name="User_ID">User Id, the layout's owner</param>
        /// <returns>"1" on success, null on failure</returns>
        [OperationContract]
        [WebGet(UriTemplate = "DeleteLayout(LayoutID={LayoutID},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public string DeleteLayout(string LayoutID, string User_ID)
        {
            try
            {
                int vLayoutID = int.Parse(LayoutID);
                int vUser_ID = int.Parse(User_ID);
                using (var contxt = new CalsatixEntities())
                {
                    // The layout is matched on ID and owner, so only the owner's own layout can be
                    // deleted.
                    User_Layouts lot = (from uLot in contxt.User_Layouts
                                        where uLot.ID == vLayoutID && uLot.USR_ID == vUser_ID
                                        select uLot).FirstOrDefault();
                    if (lot != null)
                    {
                        // DAL.Delete is given the entity key, not the object itself. Device links
                        // on the layout are not handled here.
                        DAL.Delete(lot.EntityKey, "CalsatixEntities.User_Layouts");
                    }
                    // "1" comes back whether or not a matching layout was found, so a second
                    // delete of the same ID also reports success.
                    return "1";
                }


            }
            catch (Exception)
            {
                // Unlike the other operations, this one hides every error, parse failures
                // included, and returns null instead of throwing.
                return null;
            }
        }

        #endregion Layout
    }
}
