/*
 * Exposes static ASP.NET page methods that browser script calls as JSON endpoints. Each one
 * forwards its request to a backend REST service whose base address comes from the WebServiceUrl
 * app setting. The methods share one piece of state: the user kept in Session["UserEntity"].
 * Register, ChangePassword and InsertUserLicence write it, and nearly every other method reads it
 * to supply the user id, and sometimes the licence id, sent to the backend. Backend calls go
 * through Helper.Getjsondata for GET paths whose arguments sit inside parentheses, or
 * Helper.GetjsondataPOST with a JSON body. Without a session user, read methods return an empty
 * list or a fresh entity. On any exception, most methods redirect, while the bool-returning ones
 * return false.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;


using CalsaTix.Classes;
using static CalsaTix.Classes.Helper;

namespace CalsaTix.WebService
{
    /// <summary>
    /// Because the methods are static, they reach the request, response and session only through
    /// HttpContext.Current. Calls share nothing but the session user and the WebServiceUrl field.
    /// </summary>
    public class WebMethods : System.Web.UI.Page
    {
        protected HtmlForm form1;

        /// <summary>
        /// Shared by every request in the application domain, and assigned from configuration at
        /// the start of each method before use. If the WebServiceUrl key is absent, AppSettings
        /// yields null and the ToString call throws, which sends the method into its catch branch.
        /// </summary>
        private static string WebServiceUrl = "";

        /// <summary>
        /// Page rendering does no work here; ASP.NET invokes the static methods below without
        /// building the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Creates an account through SecurityFinder/RegisterUser, posting UserName, Password and
        /// Email built by JavaScriptSerializer, so the values arrive quoted and escaped. A
        /// non-empty reply is taken to be the new user and stored in the session, which lets the
        /// other methods here act for that user. The raw reply is also returned, so the client
        /// receives JSON text inside a JSON string and must parse it again.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static string Register(string User_Name, string Password, string Email)
        {
            string RetVal = "";
            try
            {
             
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserEntity selectedUser = new UserEntity();
                RetVal = Helper.GetjsondataPOST(WebServiceUrl + "SecurityFinder/RegisterUser", new JavaScriptSerializer().Serialize(new { UserName = User_Name, Password = Password, Email = Email }));
                // An empty reply leaves the session untouched, so a registration that returns
                // nothing does not replace a user already held in the session.
                if (RetVal != "")
                {
                    selectedUser = Helper.Deserialise<UserEntity>(RetVal);
                    HttpContext.Current.Session["UserEntity"] = selectedUser;
                }
                return RetVal;
            }
            catch (Exception ex) 
            { 
                // Failures such as a missing setting or a reply that cannot be deserialised answer
                // with a redirect to the URL just requested. The one-argument Redirect ends the
                // response, so the return after it mainly satisfies the method signature.
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return "";
            }
        }

        /// <summary>
        /// Changes the password of the session user only. The user id comes from the session, never
        /// from the caller, and is posted with the old and new passwords to
        /// SecurityFinder/ChangePassword. A non-empty reply replaces the session user. With no
        /// session user nothing is sent and an empty string is returned. If the session user has no
        /// USR_ID, reading .Value throws and the catch branch runs.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string ChangePassword(string NewPassword, string OldPassword)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserEntity selectedUser = new UserEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "SecurityFinder/ChangePassword", new JavaScriptSerializer().Serialize(new { NewPassword = NewPassword, User_ID = User_ID, OldPassword = OldPassword }));
                    if (RetVal != "")
                    {
                        selectedUser = Helper.Deserialise<UserEntity>(RetVal);
                        HttpContext.Current.Session["UserEntity"] = selectedUser;
                    }
                }
                return RetVal.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Lists licences with no session check, so it answers even when no user is in the session;
        /// the reply is deserialised straight into a list. The empty parentheses follow the GET
        /// path form used throughout this class, where arguments go between the parentheses as
        /// Name=value pairs separated by commas.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static List<LicenceEntity> GetAvailableLicences()
        {
            string RetVal = null;
            List<LicenceEntity> Licences = new List<LicenceEntity>();
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                RetVal = Helper.Getjsondata(WebServiceUrl + "SecurityFinder/SelectAllLicences()");
                Licences = Helper.Deserialise<List<LicenceEntity>>(RetVal);
                return Licences;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }
        
        /// <summary>
        /// Attaches a licence to the session user through a GET path such as
        /// InsertUserLicence(Licence_ID=5,User_ID=12) for licence 5 and user 12. The reply is
        /// treated as the updated user and replaces the session copy, so a licence id read later
        /// from the session, as SelectAllUserDevicesDetailed does, reflects the change. Without a
        /// session user the result is an empty string.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string InsertUserLicence(int Licence_ID)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserEntity selectedUser = new UserEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "SecurityFinder/InsertUserLicence(Licence_ID=" + Licence_ID + ",User_ID=" + User_ID + ")");
                    if (RetVal != "")
                    {
                        selectedUser = Helper.Deserialise<UserEntity>(RetVal);
                        HttpContext.Current.Session["UserEntity"] = selectedUser;
                    }
                }
                else
                { }
                return RetVal.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Returns the session user's files deserialised from the reply, or an empty list when the
        /// session holds no user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<UserFilesEntity> SelectAllUserFiles()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserFilesEntity> UserFiles = new List<UserFilesEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectAllUserFiles(User_ID=" + User_ID + ")");
                    UserFiles = Helper.Deserialise<List<UserFilesEntity>>(RetVal);
                }
                return UserFiles;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Deletes a file identified by both the file id and the session user id. The returned
        /// string is the ToString result of a UserFilesEntity, never the raw reply. That entity is
        /// freshly constructed when there is no session user or the reply is empty, and is the
        /// deserialised reply otherwise.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static string DeleteUserFile(int File_ID)
        {
            string RetVal = "";
             try
             {
                 WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                 UserFilesEntity UserFiles = new UserFilesEntity();
                 if (HttpContext.Current.Session["UserEntity"] != null)
                 {
                     int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                     RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/DeleteUserFile(File_ID=" + File_ID + ",User_ID=" + User_ID + ")");
                     if (RetVal != "")
                         UserFiles = Helper.Deserialise<UserFilesEntity>(RetVal);
                 }
                 else
                 {}
                 return UserFiles.ToString();
             }
             catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Adds a link for the session user, with the link text concatenated into the GET path as
        /// received. The deserialised entity does not shape the result: the raw reply is returned,
        /// or an empty string without a session user.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static string InsertUserLink(string Link)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserFilesEntity UserFiles = new UserFilesEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/InsertUserLink(Link=" + Link + ",User_ID=" + User_ID + ")");
                    if (RetVal != "")
                        UserFiles = Helper.Deserialise<UserFilesEntity>(RetVal);
                }
                else
                {}
                return RetVal.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Checks credentials by posting UserName and Password to SecurityFinder/ValidateLogin and
        /// returns the reply text unchanged. Unlike Register, it stores nothing in the session, so
        /// this call alone does not give the session-based methods here a user to act for.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string ValidateLogin(string UserName, string Password)
        {
            try
            {
             
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                string retVal = Helper.GetjsondataPOST(WebServiceUrl + "SecurityFinder/ValidateLogin", new JavaScriptSerializer().Serialize(new { UserName = UserName, Password = Password }));
                return retVal;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Adds a link-type playlist entry for the session user. The JSON body is assembled by hand
        /// so that only the non-null fields of the incoming entity appear, with USR_ID taken from
        /// the session rather than from the posted entity. The result is true when a session user
        /// exists and no exception occurs, whatever the backend replied. Otherwise it is false, and
        /// exceptions here return false rather than redirecting.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static bool InsertNewLink(CalsaTix.BIZ.Entity.UserPlayListsEntity playlist)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                JavaScriptSerializer js = new JavaScriptSerializer();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                UserPlayListsEntity retVal = new UserPlayListsEntity();
                if (selectedUser != null)
                {
                    // Reading .Value throws when the session user has no USR_ID, so by the next
                    // step USR_ID is set. The body therefore always opens with the USR_ID member,
                    // which is why every later member can start with a comma.
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    string pst = "{";
                    if (selectedUser.USR_ID != null) pst += "\"USR_ID\":" + selectedUser.USR_ID;
                    if (playlist.Seq != null) pst += ",\"Seq\":" + playlist.Seq;
                    // String fields go through JavaScriptSerializer so they arrive quoted and
                    // escaped; a FileName of a"b becomes "a\"b". Numeric fields are appended as
                    // their plain text.
                    if (playlist.FileName != null) pst += ",\"FileName\":" + js.Serialize(playlist.FileName);
                    if (playlist.FileDesc != null) pst += ",\"FileDesc\":" + js.Serialize(playlist.FileDesc);
                    if (playlist.USR_LOT_ID != null) pst += ",\"USR_LOT_ID\":" + playlist.USR_LOT_ID;
                    if (playlist.PanelNo != null) {
                        pst += ",\"PanelNo\":" + playlist.PanelNo; 
                    }
                    if (playlist.Interval != null) pst += ",\"Interval\":" + playlist.Interval;
                    // Worked example: with USR_ID 12, Seq 3, FileName x.mp4, Interval 10 and the
                    // other fields null, the body is
                    // {"USR_ID":12,"Seq":3,"FileName":"x.mp4","Interval":10}.
                    pst += "}";
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "UserFilesFinder/InsertNewLinkPOST", pst);
                    // The deserialised entity is kept in a local only and plays no part in the
                    // returned bool.
                    if (RetVal != "")
                    {
                        retVal = Helper.Deserialise<UserPlayListsEntity>(RetVal);   
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Uses the same body-building steps and result rules as InsertNewLink, but sends to
        /// UserFilesFinder/InsertTextPOST.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public static bool InsertText(CalsaTix.BIZ.Entity.UserPlayListsEntity playlist)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                JavaScriptSerializer js = new JavaScriptSerializer();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                UserPlayListsEntity retVal = new UserPlayListsEntity();
                if (selectedUser != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    string pst = "{";
                    if (selectedUser.USR_ID != null) pst += "\"USR_ID\":" + selectedUser.USR_ID;
                    if (playlist.Seq != null) pst += ",\"Seq\":" + playlist.Seq;
                    if (playlist.FileName != null) pst += ",\"FileName\":" + js.Serialize(playlist.FileName);
                    if (playlist.FileDesc != null) pst += ",\"FileDesc\":" + js.Serialize(playlist.FileDesc);
                    if (playlist.USR_LOT_ID != null) pst += ",\"USR_LOT_ID\":" + playlist.USR_LOT_ID;
                    if (playlist.PanelNo != null) {
                        pst += ",\"PanelNo\":" + playlist.PanelNo;
                    }
                    if (playlist.Interval != null) pst += ",\"Interval\":" + playlist.Interval;
                    pst += "}";
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "UserFilesFinder/InsertTextPOST", pst);
                    if (RetVal != "")
                    {
                        retVal = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Builds the same body as InsertNewLink with USR_LOT_ID placed before FileName; JSON
        /// object members are unordered, so the meaning is unchanged. The body goes to
        /// UserFilesFinder/InsertWebPage, and the same result rules apply.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static bool InsertWebPage(CalsaTix.BIZ.Entity.UserPlayListsEntity playlist)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                JavaScriptSerializer js = new JavaScriptSerializer();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                UserPlayListsEntity retVal = new UserPlayListsEntity();
                if (selectedUser != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    string pst = "{";
                    if (selectedUser.USR_ID != null) pst += "\"USR_ID\":" + selectedUser.USR_ID;
                    if (playlist.Seq != null) pst += ",\"Seq\":" + playlist.Seq;
                    if (playlist.USR_LOT_ID != null) pst += ",\"USR_LOT_ID\":" + playlist.USR_LOT_ID;
                    if (playlist.FileName != null) pst += ",\"FileName\":" + js.Serialize(playlist.FileName);
                    if (playlist.FileDesc != null) pst += ",\"FileDesc\":" + js.Serialize(playlist.FileDesc);
                    if (playlist.PanelNo != null) pst += ",\"PanelNo\":" + playlist.PanelNo;
                    if (playlist.Interval != null) pst += ",\"Interval\":" + playlist.Interval;
                    pst += "}";
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "UserFilesFinder/InsertWebPage", pst);
                    if (RetVal != "")
                    {
                        retVal = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Updates one playlist row; the four string arguments are placed into the GET path
        /// unchanged after the session user id. A non-empty reply is parsed with Convert.ToBoolean,
        /// which accepts True or False in any letter case, so "true" gives true. Any other text
        /// throws FormatException and leads to the redirect branch. An empty reply gives true, and
        /// no session user gives false.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static bool UpdatePlayList(string Seq,string Recent, string Interval, string PlayList_ID)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/UpdatePlayList(USR_ID=" + User_ID.ToString() + ",Seq=" + Seq + ",Recent=" + Recent + ",Interval=" + Interval + ",PlayList_ID=" + PlayList_ID + ")");
                    if (RetVal != "")
                    {
                        return (Convert.ToBoolean(RetVal));
                    }
                }
                else
                { 
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return false;
            }
        }



        /// <summary>
        /// Lists the session user's layouts through UserFilesFinder, while the detailed variant
        /// below goes through LayoutFinder. Both return an empty list without a session user.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static List<UserLayoutEntity> SelectAllUserLayouts()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserLayoutEntity> UserLayouts = new List<UserLayoutEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectAllUserLayouts(User_ID=" + User_ID + ")");
                    UserLayouts = Helper.Deserialise<List<UserLayoutEntity>>(RetVal);
                }
                return UserLayouts;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Same contract as SelectAllUserLayouts, reading the device-detailed layout list from
        /// LayoutFinder/SelectAllUserLayoutsDeviceDetailed.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static List<UserLayoutEntity> SelectAllUserLayoutsDeviceDetailed()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserLayoutEntity> UserLayouts = new List<UserLayoutEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "LayoutFinder/SelectAllUserLayoutsDeviceDetailed(User_ID=" + User_ID.ToString() + ")");
                    UserLayouts = Helper.Deserialise<List<UserLayoutEntity>>(RetVal);
                }
                return UserLayouts;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }
        
        /// <summary>
        /// Returns device entities deserialised from ScheduleFinder/SelectAllUserDevicesSchedules,
        /// which receives both the session user's id and licence id.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<UserDevicesEntity> SelectAllUserDevicesDetailed()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserDevicesEntity> UserDevices = new List<UserDevicesEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    // LCN_ID must be set on the session user; if it is null, .Value throws and the
                    // call ends in the redirect branch. InsertUserLicence is the method here that
                    // refreshes the session user after a licence is added.
                    int LCN_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).LCN_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "ScheduleFinder/SelectAllUserDevicesSchedules(User_ID=" + User_ID.ToString() + ",LCN_ID=" + LCN_ID.ToString() + ")");
                    UserDevices = Helper.Deserialise<List<UserDevicesEntity>>(RetVal);
                }
                return UserDevices;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Creates a layout with the given title for the session user and returns the backend's
        /// reply unchanged. With no session user it returns null, because RetVal starts as null
        /// here rather than empty.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string AddNewLayout(string LayoutTitle)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "LayoutFinder/AddNewLayout(User_ID=" + User_ID + ",LayoutTitle=" + LayoutTitle + ")");
                }
                return RetVal;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }



        /// <summary>
        /// Saves a layout's type and title, sending the layout id as given together with the
        /// session user id. Returns the raw reply, or null with no session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string SaveUserLayout(string LayoutID, string LayoutType, string LayoutTitle)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "LayoutFinder/SaveLayout(User_ID=" + User_ID.ToString() + ",LayoutID=" + LayoutID + ",LayoutType=" + LayoutType + ",LayoutTitle=" + LayoutTitle + ")");

                }
                return RetVal;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Parses both ids before anything else, so non-numeric input throws FormatException and
        /// ends in the redirect branch even before the session is checked. The parsed integers, not
        /// the raw strings, go into the path; a Panel_ID of "007" is sent as 7.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<UserPlayListsEntity> SelectUserPlaylistInPanel(string Panel_ID, string Layout_ID)
        {
            string RetVal = null;
            try
            {
                int intPanel_ID = int.Parse(Panel_ID);
                int intLayout_ID = int.Parse(Layout_ID);

                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserPlayListsEntity> Playlist = new List<UserPlayListsEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectUserPlaylistInPanel(Panel_ID=" + intPanel_ID + ",Layout_ID=" + intLayout_ID + ",User_ID=" + User_ID + ")");
                    Playlist = Helper.Deserialise<List<UserPlayListsEntity>>(RetVal);
                }
                return Playlist;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }






        /// <summary>
        /// Requires a session user but sends no user id, so the request path is identical for every
        /// session user. Without a session user it returns an empty list.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static List<RSSEntity> SelectAllRSS()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<RSSEntity> UserFiles = new List<RSSEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectAllRSS()");
                    UserFiles = Helper.Deserialise<List<RSSEntity>>(RetVal);
                }
                return UserFiles;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }




        /// <summary>
        /// Filters the session user's files by FileType, which is placed into the path as received;
        /// returns an empty list without a session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<UserFilesEntity> SelectAllUserFilesByType(string FileType)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserFilesEntity> UserFiles = new List<UserFilesEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectAllUserFilesByType(FileType=" + FileType + ",User_ID=" + User_ID + ")");
                    UserFiles = Helper.Deserialise<List<UserFilesEntity>>(RetVal);
                }
                return UserFiles;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Adds an RSS feed to a layout panel. Every argument is parsed to an int first, so any
        /// non-numeric value throws before the backend is contacted. The path uses the parsed
        /// values except Panel_No, which keeps the original string: for Seq "007" and Panel_No
        /// "007", the path carries Seq=7 but Panel_No=007.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string AddRSS(string Seq, string RSS_ID, string Recent, string Layout_ID, string Panel_No, string Interval)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserPlayListsEntity RSS = new UserPlayListsEntity();
                int intSeq = int.Parse(Seq);
                int intRSS_ID = int.Parse(RSS_ID);
                int intRecent = int.Parse(Recent);
                int intLayout_ID = int.Parse(Layout_ID);
                int intPanel_No = int.Parse(Panel_No);
                int intInterval = int.Parse(Interval);
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/AddRSS(Seq=" + intSeq + ",RSS_ID=" + intRSS_ID + ",Recent=" + intRecent +
                    ",Layout_ID=" + intLayout_ID + ",Panel_No=" + Panel_No + ",User_ID=" + User_ID + ",Interval=" + intInterval + ")");
                    RSS = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                }
                // Returns the ToString of the deserialised playlist entity, or of a new empty
                // entity when no session user exists, rather than the reply text.
                return RSS.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }



        /// <summary>
        /// Follows the AddRSS pattern for an image file, with the file id in place of the feed id.
        /// Here every value in the path, Panel_No included, is the parsed integer.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string AddImage(string Seq, string Layout_ID, string Panel_No, string File_ID, string Interval)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserPlayListsEntity Image = new UserPlayListsEntity();
                int intSeq = int.Parse(Seq);
                int intLayout_ID = int.Parse(Layout_ID);
                int intPanel_No = int.Parse(Panel_No);
                int intFile_ID = int.Parse(File_ID);
                int intInterval = int.Parse(Interval);
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/AddImage(Seq=" + intSeq + ",Layout_ID=" + intLayout_ID + ",Panel_No=" +
                    intPanel_No + ",User_ID=" + User_ID + ",File_ID=" + intFile_ID + ",Interval=" + intInterval + ")");
                    Image = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                }
                return Image.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }




        /// <summary>
        /// Identical in arguments, parsing and result to AddImage, but sent to
        /// UserFilesFinder/AddLink.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string AddLink(string Seq, string Layout_ID, string Panel_No, string File_ID, string Interval)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserPlayListsEntity Image = new UserPlayListsEntity();
                int intSeq = int.Parse(Seq);
                int intLayout_ID = int.Parse(Layout_ID);
                int intPanel_No = int.Parse(Panel_No);
                int intFile_ID = int.Parse(File_ID);
                int intInterval = int.Parse(Interval);
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/AddLink(Seq=" + intSeq + ",Layout_ID=" + intLayout_ID + ",Panel_No=" +
                    intPanel_No + ",User_ID=" + User_ID + ",File_ID=" + intFile_ID + ",Interval=" + intInterval + ")");
                    Image = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                }
                return Image.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }




        /// <summary>
        /// Like AddImage without an Interval. As in AddRSS, Panel_No is parsed only as a check, and
        /// the original string is what the path carries.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string AddVideo(string Seq, string Layout_ID, string Panel_No, string File_ID)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserPlayListsEntity Video = new UserPlayListsEntity();
                int intSeq = int.Parse(Seq);
                int intLayout_ID = int.Parse(Layout_ID);
                int intPanel_No = int.Parse(Panel_No);
                int intFile_ID = int.Parse(File_ID);
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/AddVideo(Seq=" + intSeq + ",Layout_ID=" + intLayout_ID + ",Panel_No=" +
                    Panel_No + ",User_ID=" + User_ID + ",File_ID=" + intFile_ID + ")");
                    Video = Helper.Deserialise<UserPlayListsEntity>(RetVal);
                }
                return Video.ToString();
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }



        /// <summary>
        /// Looks up a layout by id alone: a session user is required, but its id is not part of the
        /// request. Returns the deserialised layout, or a new empty one when the session holds no
        /// user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static UserLayoutEntity SelectLayoutByID(string Layout_ID)
        {
            string RetVal = "";
            try
            {
                UserLayoutEntity LayoutEntity = new UserLayoutEntity();
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserLayoutEntity UserLayout = new UserLayoutEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/SelectLayoutByID(Layout_ID=" + Layout_ID + ")");
                    LayoutEntity = Helper.Deserialise<UserLayoutEntity>(RetVal);
                }
                return LayoutEntity;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }



        /// <summary>
        /// Fetches a layout title for the session user. Every double quote in the reply is replaced
        /// with a space rather than removed, so a reply of "Main" including its quotes becomes "
        /// Main ", and a quote inside the title also turns into a space. Without a session user an
        /// empty string is returned.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string SelectLayoutTitleByID(string Layout_ID)
        {
            string RetVal = "";
            try
            {
                string LayoutTitle = "";
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserLayoutEntity UserLayout = new UserLayoutEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "LayoutFinder/GetLayoutTitle(User_ID=" + User_ID.ToString() + ",LayoutID=" + Layout_ID + ")");
                    LayoutTitle = RetVal.Replace('"',' ');
                }
                return LayoutTitle;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }




        /// <summary>
        /// Deletes one playlist entry for the session user and returns the raw reply, or an empty
        /// string when the session holds no user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string DeletePlayList(int PlayListID)
        {
            string RetVal = "";
    
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserFilesFinder/DeletePlayList(PlayListID=" + PlayListID + ",User_ID=" + User_ID + ")");
                }
                return RetVal;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }
        /// <summary>
        /// Same shape as DeletePlayList, sent to LayoutFinder/DeleteLayout with the layout id and
        /// session user id.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string DeleteLayout(int LayoutID)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "LayoutFinder/DeleteLayout(LayoutID=" + LayoutID + ",User_ID=" + User_ID + ")");
                }
                return RetVal;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Lists devices for the session user, the user's licence and the group passed in. USR_ID
        /// and LCN_ID are concatenated as nullable values, so a null id becomes an empty segment
        /// such as LCN_ID= instead of throwing as .Value does elsewhere.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static List<UserDevicesEntity> SelectAllUserDevices(string GRP_ID)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserDevicesEntity> UserDevices = new List<UserDevicesEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    // The today argument is DateTime.Now.Ticks: the local current time as a count
                    // of 100-nanosecond intervals since the start of year 1, so the path differs
                    // on every call.
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserDevicesFinder/GetUserDevices(USR_ID=" + sUser.USR_ID + ",LCN_ID=" + sUser.LCN_ID + ",today=" + DateTime.Now.Ticks + ",GRP_ID=" + GRP_ID + ")");
                    UserDevices = Helper.Deserialise<List<UserDevicesEntity>>(RetVal);
                }
                return UserDevices;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }






        /// <summary>
        /// Returns device data for DEV_ID with every double quote in the reply turned into a space,
        /// as SelectLayoutTitleByID does. RetVal stays null when the session holds no user, so the
        /// client then receives null.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string SelectDeviceData(string DEV_ID)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    RetVal = Helper.Getjsondata(WebServiceUrl + "DevicesFinder/GetDeviceDataByID(DEV_ID=" + DEV_ID + ")");
                    RetVal = RetVal.Replace('"', ' ');
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Creates one notification and then links it to every file id in the list. The first entry
        /// alone supplies the notification's FIL_ID, FileDesc and Interval; an empty list makes
        /// plst[0] throw, so the method returns false. The id returned by the first POST is then
        /// sent with each entry's FIL_ID, one POST per entry.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static bool InsertNotification(List<CalsaTix.BIZ.Entity.UserPlayListsEntity> plst)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                JavaScriptSerializer js = new JavaScriptSerializer();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                if (selectedUser != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    string pst = "{";
                    if (selectedUser.USR_ID != null) pst += "\"USR_ID\":" + selectedUser.USR_ID;
                    // FIL_ID is wrapped in quotes so it is sent as a JSON string, while Interval
                    // goes out as a bare number.
                    if (plst[0].FIL_ID != null) pst += ",\"FIL_ID\":\"" + plst[0].FIL_ID + "\"";
                    if (plst[0].FileDesc != null) pst += ",\"FileDesc\":" + js.Serialize(plst[0].FileDesc);
                    if (plst[0].Interval != null) pst += ",\"Interval\":" + plst[0].Interval;
                    pst += "}";

                    string notificationID = Helper.GetjsondataPOST(WebServiceUrl + "UserDevicesFinder/InsertNotification", pst);

                    // A reply of "0" means no notification id was produced. No links are posted,
                    // RetVal stays empty, and the result is false.
                    if (notificationID != "0")
                    {
                        foreach (CalsaTix.BIZ.Entity.UserPlayListsEntity lst in plst)
                        {
                            pst = "{";
                            if (lst.FIL_ID != null) pst += "\"FIL_ID\":\"" + lst.FIL_ID + "\"";
                            // The notification id travels in the RSS_ID member as a quoted string,
                            // e.g. {"FIL_ID":"9","RSS_ID":"7"} for file 9 and notification 7.
                            pst += ",\"RSS_ID\":\"" + notificationID + "\"}";

                            string saved = Helper.GetjsondataPOST(WebServiceUrl + "UserDevicesFinder/InsertDeviceNotification", pst);
                            // RetVal starts empty and takes each reply only while it is still
                            // empty or "1", so the first reply other than "1" or empty sticks. For
                            // replies "1","0","1", RetVal becomes "1", then "0", and the third
                            // reply is ignored, giving false. For "1","1","1" it ends as "1",
                            // giving true.
                            if (RetVal == "" || RetVal == "1") RetVal = saved;
                        }
                    }
                    if (RetVal == "1")
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }




        /// <summary>
        /// Lists the session user's device groups, deserialised into UserDevicesEntity items, so
        /// each group arrives in the same entity type as a device.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<UserDevicesEntity> SelectAllUserGroups()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<UserDevicesEntity> UserDevices = new List<UserDevicesEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserDevicesFinder/GetUserGroups(USR_ID=" + sUser.USR_ID + ")");
                    UserDevices = Helper.Deserialise<List<UserDevicesEntity>>(RetVal);
                }
                return UserDevices;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Saves a group for the session user, forwarding GrpID, GrpName and the DML text into the
        /// GET path as received. Returns the raw reply, or null without a session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string SaveGroup(int GrpID, string GrpName, string DML)
        {
            string RetVal = null;
            try
            {
                // An empty group name is replaced by a single space so the GRP_Name segment is
                // never empty. A null name throws at the Length check and ends in the redirect
                // branch.
                GrpName = GrpName.Length == 0 ? " " : GrpName;
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    RetVal = Helper.Getjsondata(WebServiceUrl + "UserDevicesFinder/SaveUserGroups(USR_ID=" + sUser.USR_ID + ",GRP_ID=" + GrpID + ",GRP_Name=" + GrpName + ",DML=" + DML + ")");
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Assigns devices to groups with one GET per list entry, using the playlist entity to
        /// carry the values: each entry's ID is sent as GRP_ID and its FIL_ID as DEV_ID. Replies
        /// are folded as in InsertNotification, so the result is true only when the kept reply is
        /// "1". An empty list gives false.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public static bool SaveDeviceGroup(List<CalsaTix.BIZ.Entity.UserPlayListsEntity> plst)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                if (selectedUser != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    foreach (CalsaTix.BIZ.Entity.UserPlayListsEntity lst in plst)
                    {
                        // For USR_ID 12 and an entry with ID 4 and FIL_ID 9, the path ends in
                        // SaveDeviceGroup(USR_ID=12,GRP_ID=4,DEV_ID=9).
                        string saved = Helper.Getjsondata(WebServiceUrl + "UserDevicesFinder/SaveDeviceGroup(USR_ID=" + selectedUser.USR_ID + ",GRP_ID=" + lst.ID + ",DEV_ID=" + lst.FIL_ID + ")");
                        if (RetVal == "" || RetVal == "1") RetVal = saved;
                    }
                    if (RetVal == "1")
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the session user's schedule for the given LOT_Type, or a new empty schedule
        /// without a session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static scheduleEntity GetSchedule(string LOT_Type)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                scheduleEntity sSchedule = new scheduleEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    RetVal = Helper.Getjsondata(WebServiceUrl + "ScheduleFinder/GetSchedule(USR_ID=" + sUser.USR_ID + ",LOT_Type=" + LOT_Type + ")");
                    sSchedule = Helper.Deserialise<scheduleEntity>(RetVal);
                }
                return sSchedule;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Fetches a single schedule by SCD_ID, sent together with the session user id; a new empty
        /// schedule comes back without a session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static scheduleEntity GetScheduleByID(string SCD_ID)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                scheduleEntity sSchedule = new scheduleEntity();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    RetVal = Helper.Getjsondata(WebServiceUrl + "ScheduleFinder/GetScheduleByID(USR_ID=" + sUser.USR_ID + ",SCD_ID=" + SCD_ID + ")");
                    sSchedule = Helper.Deserialise<scheduleEntity>(RetVal);
                }
                return sSchedule;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Posts the whole schedule to ScheduleFinder/ChangeSchedule after overwriting its USR_ID
        /// with the session user's id, so any user id the client sent is replaced. A null schedule
        /// throws at that assignment and ends in the redirect branch. Returns the raw reply, or
        /// null without a session user.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string InsertSchedule(scheduleEntity schedule)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    schedule.USR_ID = sUser.USR_ID;
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "ScheduleFinder/ChangeSchedule", js.Serialize(schedule));
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }

        /// <summary>
        /// Posts the client's device entity unchanged to UserDevicesFinder/UpdateDevice. Unlike
        /// InsertSchedule, no field is taken from the session; the session is only checked for a
        /// user.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static string UpdateDevice(UserDevicesEntity pDevice)
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    RetVal = Helper.GetjsondataPOST(WebServiceUrl + "UserDevicesFinder/UpdateDevice", js.Serialize(pDevice));
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Batch form of UpdateDevice: each device is posted separately and the replies are folded
        /// as in InsertNotification, so a reply other than "1" after the first "1" fixes the result
        /// at false. An empty list gives false, and exceptions return false rather than
        /// redirecting.
        /// </summary>
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static bool UpdateDev(List<CalsaTix.BIZ.Entity.UserDevicesEntity> pDev)
        {
            string RetVal = "";
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                JavaScriptSerializer js = new JavaScriptSerializer();
                UserEntity selectedUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                if (selectedUser != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;

                    foreach (CalsaTix.BIZ.Entity.UserDevicesEntity lst in pDev)
                    {
                        string saved = Helper.GetjsondataPOST(WebServiceUrl + "UserDevicesFinder/UpdateDevice", js.Serialize(lst));
                        if (RetVal == "" || RetVal == "1") RetVal = saved;
                    }
                    if (RetVal == "1")
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes a schedule rule for the session user and reduces the reply to a flag. A null or
        /// empty reply gives "0"; any other text, even "0" or "false" from the backend, gives "1".
        /// With no session user RetVal stays null, so "0" is returned.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public static string DeleteSchedule(string SCD_ID)
        {
            string RetVal = null;

            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    UserEntity sUser = (UserEntity)HttpContext.Current.Session["UserEntity"];
                    RetVal = Helper.Getjsondata(WebServiceUrl + "ScheduleFinder/DeleteRule(SCD_ID=" + SCD_ID + ",USR_ID=" + sUser.USR_ID + ")");
                }
                if (String.IsNullOrEmpty(RetVal))
                    return "0";
                else
                    return "1";
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }


        /// <summary>
        /// Lists every schedule of the session user, or an empty list when the session holds no
        /// user.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public static List<scheduleEntity> SelectAllUserSchedules()
        {
            string RetVal = null;
            try
            {
                WebServiceUrl = ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                List<scheduleEntity> Schedule = new List<scheduleEntity>();
                if (HttpContext.Current.Session["UserEntity"] != null)
                {
                    int User_ID = ((UserEntity)HttpContext.Current.Session["UserEntity"]).USR_ID.Value;
                    RetVal = Helper.Getjsondata(WebServiceUrl + "ScheduleFinder/SelectAllUserSchedules(User_ID=" + User_ID.ToString() + ")");
                    Schedule = Helper.Deserialise<List<scheduleEntity>>(RetVal);
                }
                return Schedule;
            }
            catch (Exception ex) 
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
                return null;
            }
        }
    }
}
