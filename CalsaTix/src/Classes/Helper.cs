/*
 * Fetches text from a URL by GET or POST and turns a JSON string into a typed object with
 * DataContractJsonSerializer, and nests plain property classes that give that JSON a shape. Text
 * returned by Getjsondata or GetjsondataPOST can be handed to Deserialise<T>. The helpers share no
 * state: each call creates its own request, streams and serializer. UserLayoutEntity and
 * UserDevicesEntity point at each other through their list properties.
 */
using CalsaTix.Classes;
using CalsaTix.BIZ.Entity;
using System;
using System.IO;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
namespace CalsaTix.Classes
{
    public class Helper
    {
        /// <summary>
        /// Builds a T from JSON text. Invalid JSON, or JSON that does not fit T, makes ReadObject
        /// throw a SerializationException instead of returning a partial object.
        /// </summary>
        public static T Deserialise<T>(string json)
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T. This
            // instance only supplies obj.GetType() for the serializer and is replaced by the
            // ReadObject result.
            T obj = Activator.CreateInstance<T>();
            // The string is encoded as UTF-16 bytes so the serializer can read it from a stream.
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json));
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            obj = (T)serializer.ReadObject(ms);
            ms.Close();
            return obj;
        }
        /// <summary>
        /// Performs a request with the default GET method and returns the whole response body as
        /// one string. The StreamReader decodes the body as UTF-8 unless a byte order mark says
        /// otherwise.
        /// </summary>
        public static string Getjsondata(string URL)
        {
            HttpWebRequest httpWReq = null;
            StreamReader readStream = null;
            // Stays empty only when the body itself is empty, because every failure leaves the
            // method by an exception.
            string strSource = "";
            try
            {
                httpWReq = (HttpWebRequest)WebRequest.Create(URL);
                readStream = new StreamReader(httpWReq.GetResponse().GetResponseStream());
                strSource = readStream.ReadToEnd();
            }
            catch
            {
                // A bare throw keeps the original stack trace. GetResponse raises a WebException
                // for error status codes and network failures, so callers see that exception
                // directly.
                throw;
            }
            finally
            {
                // readStream is still null when Create or GetResponse threw, so cleanup is skipped
                // in that case and the exception carries on upward.
                if (readStream != null)
                {
                    httpWReq.GetResponse().GetResponseStream().Close();
                    readStream.Close();
                    readStream = null;
                }
            }
            return strSource;
        }

        /// <summary>
        /// Sends requestData unchanged as the POST body with content type text/json and returns the
        /// response body as text.
        /// </summary>
        public static string GetjsondataPOST(string URL, string requestData)
        {
            string data = "";

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(URL);
            httpRequest.ContentType = "text/json";
            httpRequest.Method = "POST";

            // StreamWriter(Stream) writes UTF-8 without a byte order mark, so the body bytes are
            // the UTF-8 form of requestData.
            using (StreamWriter streamWriter =
                new StreamWriter(httpRequest.GetRequestStream()))
            {
                string json = requestData;
                streamWriter.Write(json);
                // The body must be flushed and the request stream closed before GetResponse is
                // called, because the request is not complete until then. Disposing the writer
                // again at the end of the using block has no further effect.
                streamWriter.Flush();
                streamWriter.Close();

                // An error status from the server throws a WebException here, so data is never set
                // and nothing is returned.
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    data = streamReader.ReadToEnd();
                }
            }

            return data;
        }
        /// <summary>
        /// Users properties
        /// </summary>
        public class UserEntity
        {
            /// <summary>
            /// These classes carry no DataContract attributes, so DataContractJsonSerializer maps
            /// each public get/set property to a JSON key of exactly the same name. Nullable IDs
            /// stay null when a key is missing or null.
            /// </summary>
            public int? USR_ID { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string Email { get; set; }
            public int? LCN_ID { get; set; }
            public string Culture { get; set; }
        }




        /// <summary>
        /// Security Doors properties
        /// </summary>
        public class SecurityEntity
        {
            public string SYS_Code { get; set; }
            public string SYSMD_Code { get; set; }
            public string DescA { get; set; }
            public string DescL { get; set; }
            public string NavigationUrl { get; set; }
            public string ReportName { get; set; }
            /// <summary>
            /// SEQ is not nullable, so a missing key leaves it at 0.
            /// </summary>
            public int SEQ { get; set; }
        }

        /// <summary>
        /// File properties
        /// </summary>
        public class UserFilesEntity
        {
            public int? ID { get; set; }
            public int? USR_ID { get; set; }
            public string FileName { get; set; }
            public string FileDesc { get; set; }
            public string FileType { get; set; }
            public string Deleted { get; set; }
            public System.DateTime? LastUpdate { get; set; }           
        }


        /// <summary>
        /// Objects query properties
        /// </summary>
        public class ObjQueryEntity
        {
            public string ID_Str { get; set; }
            public string DescA { get; set; }
            public string DescL { get; set; }
            public string NavigationUrl { get; set; }
            public string ImgUrl { get; set; }
            /// <summary>
            /// ID is a non-nullable long alongside the string ID_Str. Nothing in this class keeps
            /// the two in step.
            /// </summary>
            public long ID { get; set; }

        }

        /// <summary>
        /// Licans properties
        /// </summary>
        public class LicenceEntity
        {
            /// <summary>
            /// All limits are plain ints, so any value absent from the JSON reads as 0 rather than
            /// null.
            /// </summary>
            public int Licence_Id { get; set; }
            public int NoOfDevices { get; set; }
            public int NoOfLayouts { get; set; }
            public int MaximumStorage { get; set; }
            public int NoOfDays { get; set; }
        }


        /// <summary>
        /// Layout properties
        /// </summary>
        public class UserLayoutEntity
        {
            public int? ID { get; set; }
            public int? USR_ID { get; set; }
            public string Title { get; set; }
            public string LayoutType { get; set; }
            public System.DateTime? LastUpdate { get; set; }
            public int? SCD_ID { get; set; }
            public string SCD_Data { get; set; }
            public int? DEV_ID { get; set; }
            /// <summary>
            /// Stays null unless assigned or filled from a JSON array. Its element type is
            /// UserDevicesEntity, whose layouts list holds this type in turn.
            /// </summary>
            public List<UserDevicesEntity> devices { get; set; }

        }

        /// <summary>
        /// User PlayList properties
        /// </summary>
        public class UserPlayListsEntity
        {
            public int? ID { get; set; }
            public string Channel_Title { get; set; }
            public string Feed_Url { get; set; }
            public string FileName { get; set; }
            public string FileDesc { get; set; }
            public string Logo { get; set; }
            public int? USR_LOT_ID { get; set; }
            public int? PanelNo { get; set; }
            public string PlayType { get; set; }
            public int? Seq { get; set; }
            public int? Interval { get; set; }
            public int? Recent { get; set; }
            public int? RSS_ID { get; set; }
            public int? FIL_ID { get; set; }
            /// <summary>
            /// Nullable like the other fields, so an absent timestamp is null rather than
            /// DateTime.MinValue.
            /// </summary>
            public System.DateTime? LastUpdate { get; set; }
            public int? USR_ID { get; set; }
        }



        /// <summary>
        /// RSS properties
        /// </summary>
        public class RSSEntity
        {
            public int? ID { get; set; }
            public string Logo { get; set; }
            public string Channel_Title { get; set; }
            public string Feed_Url { get; set; }
            public string Language { get; set; }
        }

        /// <summary>
        /// Device properties
        /// </summary>
        public class UserDevicesEntity
        {
            public int? ID { get; set; }
            public string GeneratedCode { get; set; }
            public string DeviceData { get; set; }
            public int? LOT_ID { get; set; }
            public int? SDL_ID { get; set; }
            public string Layout_Title { get; set; }
            public string Layout_Type { get; set; }
            public System.DateTime? LastSyncDate { get; set; }
            public System.DateTime? LastSyncDevDate { get; set; }
            public int? BG_Interval { get; set; }
            public System.DateTime? ShutDownTime { get; set; }
            /// <summary>
            /// Held separately from ShutDownTime. Nothing here derives one from the other.
            /// </summary>
            public string ShutDownTimeString { get; set; }
            public string InternalFreeSpace { get; set; }
            public string ExternalFreeSpace { get; set; }
            public string DeviceBranch { get; set; }
            public string Status { get; set; }
            /// <summary>
            /// Null until set. Each element is a UserLayoutEntity, which can itself hold a devices
            /// list.
            /// </summary>
            public List<UserLayoutEntity> layouts { get; set; }

        }

        /// <summary>
        /// Schedules properties
        /// </summary>
        public class scheduleEntity
        {
            public int? SCD_ID { get; set; }
            public string SCD_Name { get; set; }
            public string SCD_Data { get; set; }
            public int? USR_ID { get; set; }
            public DateTime? From_Date { get; set; }
            public DateTime? To_Date { get; set; }
            public DateTime? Start_Time { get; set; }
            public DateTime? End_Time { get; set; }
            /// <summary>
            /// The four string copies are independent of the DateTime? fields above them and are
            /// not filled from them by this class.
            /// </summary>
            public string From_Date_String { get; set; }
            public string To_Date_String { get; set; }
            public string Start_Time_String { get; set; }
            public string End_Time_String { get; set; }
            /// <summary>
            /// Nullable flags let a day be unknown (null) as well as explicitly on or off.
            /// </summary>
            public bool? Sunday { get; set; }
            public bool? Monday { get; set; }
            public bool? Tuesday { get; set; }
            public bool? Wednesday { get; set; }
            public bool? Thursday { get; set; }
            public bool? Friday { get; set; }
            public bool? Saturday { get; set; }
            public string Layout_Type { get; set; }
            public string Layout_Title { get; set; }
            public int? DEV_ID { get; set; }
            public int? LOT_ID { get; set; }
            public int? Repeat { get; set; }
            public int? GRP_ID { get; set; }
            public string GroupName { get; set; }
        }


    }
}
