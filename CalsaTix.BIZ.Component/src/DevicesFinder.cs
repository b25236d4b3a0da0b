/*
 * Exposes JSON GET endpoints that devices call with a generated code to confirm an active licence,
 * report free storage and sync times, and fetch stored device data. CheckCode matches the code to
 * a User_Devices row, checks that row's licence against the server clock, binds the device data
 * and branch to the row, and then adds the playlist count. UpdateDeviceData marks a sync as
 * finished for the same kind of code. Each call opens and disposes its own CalsatixEntities
 * context and writes back through the inherited Update.
 */
using CalsaTix.BIZ.Entity;
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Configuration;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Globalization;

namespace CalsaTix.BIZ.Component
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract]
    public partial class DevicesFinder : DAL
    {


        [OperationContract]            
        [WebGet(UriTemplate = "CheckCode(DevData={DevData},Code={Code},NowString={NowString},InternalFreeSpace={InternalFreeSpace},ExternalFreeSpace={ExternalFreeSpace})"
                , ResponseFormat = WebMessageFormat.Json
                , RequestFormat = WebMessageFormat.Json
           )]
       public LicenceEntity CheckCode(string DevData, string Code , string NowString , string InternalFreeSpace, string ExternalFreeSpace)
        {
            try
            {
                LicenceEntity retValue = new LicenceEntity();
                // The device clock arrives as comma-separated parts, for example
                // "2023,01,05,14,30,00,5"; a string in any other layout throws.
                DateTime Now = DateTime.ParseExact(NowString, "yyyy,MM,dd,HH,mm,ss,FFF", System.Globalization.CultureInfo.InvariantCulture);

                // Pads the code with '=' up to a multiple of four so it equals the stored
                // GeneratedCode; a length of 10 gets two, a length of 8 gets none.
                if (Code.Length % 4 > 0) Code += new string('=', 4 - Code.Length % 4);

                // Splits at the first '-', so "ABC - 12" gives device data "ABC" and branch "12";
                // with no '-' the Substring call throws and the exception reaches the caller.
                string vDevData = DevData.Substring(0, DevData.IndexOf("-")).Trim();
                string deviceBranch = DevData.Substring(DevData.IndexOf("-") + 1).Trim();
                using (CalsatixEntities db = new CalsatixEntities())
                {
                  var dev = db.User_Devices.Where(usrDev => usrDev.GeneratedCode == Code && (usrDev.DeviceData == null || usrDev.DeviceData == vDevData)).FirstOrDefault();
                  if (dev != null)
                  {
                      // The validity window uses the server clock, not the device time, and a null
                      // ToDate means no end date; if no licence matches, retValue becomes null.
                      retValue = db.User_License.Where(
                          lcn => lcn.LCN_ID == dev.LCN_ID && lcn.FromDate <= DateTime.Now && (lcn.ToDate >= DateTime.Now || lcn.ToDate == null))
                          .Select(lcn => new LicenceEntity { Licence_Id = lcn.LCN_ID, FromDate = lcn.FromDate, ToDate = lcn.ToDate })
                          .FirstOrDefault();

                      if (retValue != null)
                      {
                          // A null or zero interval falls back to 60.
                          retValue.BG_Interval = (dev.BG_Interval ?? 0) != 0 ? dev.BG_Interval : 60;
                          dev.InternalFreeSpace = InternalFreeSpace;
                          dev.ExternalFreeSpace = ExternalFreeSpace;

                          dev.LastSyncDate = DateTime.Now;
                          dev.LastSyncDeviceDate = Now;
                          dev.DeviceData = vDevData;
                          dev.LastUpdate = DateTime.Now;
                          dev.DeviceBranch = deviceBranch; 
                          Update(dev, "User_Devices");
                      }
                  }
                }
                // When no device row matched, retValue is still the empty entity from the start,
                // so the playlist count is added to it anyway.
                if (retValue != null)
                {
                    // Uses the padded code.
                    retValue.PlayListCount = CheckPlayListCount(Code);
                }
                return retValue;
              
              

            }
            catch (Exception)
            {
                throw;
            }

     
        }


        [OperationContract]
        [WebGet(UriTemplate = "UpdateDeviceData(Code={Code},NowString={NowString},InternalFreeSpace={InternalFreeSpace},ExternalFreeSpace={ExternalFreeSpace})"
                , ResponseFormat = WebMessageFormat.Json
                , RequestFormat = WebMessageFormat.Json
           )]
        public int UpdateDeviceData(string Code, string NowString, string InternalFreeSpace, string ExternalFreeSpace)
        {
            // Parsing runs outside the try, so a malformed NowString throws instead of returning
            // 0.
            DateTime Now = DateTime.ParseExact(NowString, "yyyy,MM,dd,HH,mm,ss,FFF", System.Globalization.CultureInfo.InvariantCulture);

            if (Code.Length % 4 > 0) Code += new string('=', 4 - Code.Length % 4);
            try
            {
                // Stays 1 even when no device row matches the code.
                int retValue = 1;
               
                using (CalsatixEntities db = new CalsatixEntities())
                {
                    // Unlike CheckCode, only the code is matched; DeviceData and DeviceBranch are
                    // left as stored.
                    var dev = db.User_Devices.Where(usrDev => usrDev.GeneratedCode == Code).FirstOrDefault();
                    if (dev != null)
                    {

                        dev.SyncFinished = "Y";
                        dev.InternalFreeSpace = InternalFreeSpace;
                        dev.ExternalFreeSpace = ExternalFreeSpace;
                        dev.LastSyncDate = DateTime.Now;
                        dev.LastSyncDeviceDate = Now;
                        Update(dev, "User_Devices");
                    }
                }
                return retValue;



            }
            catch
            {
                // Any failure from the query or the update is reported as 0.
                return 0;
            }


        }




        [OperationContract]
        [WebGet(UriTemplate = "GetDeviceDataByID(DEV_ID={DEV_ID})"
                , ResponseFormat = WebMessageFormat.Json
                , RequestFormat = WebMessageFormat.Json
           )]
        public string GetDeviceDataByID(string DEV_ID)
        {
            try
            {
                var retValue = "";
                // A non-numeric ID throws here and leads to "0".
                int vDevID=  int.Parse( DEV_ID);
              
                 
                // Returns null when no device has this ID, and "0" on any error.
                using (CalsatixEntities db = new CalsatixEntities())                
                   retValue = db.User_Devices.Where(dev=>dev.ID == vDevID).Select(dev=>dev.DeviceData).FirstOrDefault();
         
                return retValue;



            }
            catch
            {
                return "0";
            }


        }

    }
}
