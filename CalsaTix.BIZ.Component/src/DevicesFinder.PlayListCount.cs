using CalsaTix.BIZ.Entity;
using System.Linq;

namespace CalsaTix.BIZ.Component
{
    public partial class DevicesFinder
    {
        /// <summary>
        /// Counts the playlist entries, not deleted, on the layouts that the device with this code is
        /// linked to through its User_Layout_Devices rows that are not deleted.
        /// </summary>
        private int CheckPlayListCount(string Code)
        {
            using (CalsatixEntities db = new CalsatixEntities())
            {
                var layoutIDs = (from lotDev in db.User_Layout_Devices
                                 join dev in db.User_Devices on lotDev.USR_DEV_ID equals dev.ID
                                 where dev.GeneratedCode == Code && (lotDev.Deleted == null || lotDev.Deleted == "N")
                                 select lotDev.USR_LOT_ID).Distinct();
                return db.PlayLists.Count(plst => layoutIDs.Contains(plst.USR_LOT_ID) && (plst.Deleted == null || plst.Deleted == "N"));
            }
        }
    }
}
