/*
 * Serves a REST interface over WCF for a user's media library and for the playlists that show it
 * on layout panels. Each call opens a new CalsatixEntities context and writes through the
 * inherited DAL helpers. Uploaded images and videos, links, texts and web pages all become
 * User_Files rows, and playlist rows point to them through FIL_ID, while feed entries point to an
 * RSS row instead. Every change to a playlist ends in PlayListChanged, which stamps the devices
 * attached to that layout with the change time. Ids arrive as strings and are parsed inside each
 * method. Rows are never removed: Deleted is set to "Y", and both null and "N" count as live.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalsaTix.BIZ.Entity;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.IO;

namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// Exposed as a WCF service contract; with compatibility set to Allowed it runs whether or not
    /// the host enables ASP.NET compatibility mode, and it inherits DAL, whose static Insert and
    /// Update it calls with an entity set name.
    /// </summary>
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserFilesFinder : DAL
    {
        /// <summary>The endings of the images and videos that may be uploaded; no other file is stored.</summary>
        private static readonly String[] UploadExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff", ".webp",
                                                              ".mp4", ".m4v", ".mov", ".avi", ".wmv", ".mpg", ".mpeg", ".mkv", ".webm", ".flv", ".3gp" };

        /// <summary>
        /// Stores the raw POST body as a file under the img folder next to the application and
        /// records it as a User_Files row, returning the new row's ID as text, or "0" when anything
        /// fails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "UploadFile?fileType={fileType}&fileName={fileName}&USR_ID={USR_ID}&FileSize={FileSize}")]
        public String UploadFile(String fileType, String fileName, Stream fileContents, String USR_ID, String FileSize)
        {
            try
            {
                // The stored name is the current tick count plus everything from the last dot of
                // the given name, so "beach.PNG" at tick 1234 becomes "1234.PNG"; a name without a
                // dot makes Substring(-1) throw, which ends in "0".
                String fName = DateTime.Now.Ticks.ToString() + fileName.Substring(fileName.LastIndexOf('.'));
                // The ending is lowercased before the check, so ".PNG" passes as ".png"; any
                // ending not in the list is refused before anything is written.
                if (!UploadExtensions.Contains(Path.GetExtension(fName).ToLowerInvariant()))
                    return "0";
                String target = String.Format("{0}\\img\\{1}", AppDomain.CurrentDomain.BaseDirectory, fName);
                // Parsing the user id before the file is opened means a bad id returns "0" without
                // leaving a file on disk.
                int u = int.Parse(USR_ID);
                // FileMode.Create overwrites a file that already has this name rather than
                // failing.
                using (FileStream fs = new FileStream(target, FileMode.Create))
                {
                    fileContents.CopyTo(fs);
                    // The request stream is closed once its whole content has been copied.
                    fileContents.Close();
                }
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    // FileDesc keeps the name the client sent, while FileName holds the tick-based
                    // name on disk, which DeleteUserFile later uses to find the file; FileType is
                    // stored exactly as given.
                    User_Files uFiles = new User_Files()
                       {
                           FileDesc = fileName,
                           FileName = fName,
                           FileType = fileType,
                           LastUpdate=DateTime.Now,
                           Deleted="N",
                           FileSize=long.Parse(FileSize),
                           USR_ID=u                           
                       };
                    // The ID is read from the object DAL.Insert returns, not from uFiles as it was
                    // built.
                    uFiles = (User_Files)DAL.Insert(uFiles, "CalsatixEntities.User_Files");
                    return uFiles.ID.ToString();
                }
                
            }
            catch (Exception ex)
            {
                // Every failure, including a refused extension above, reaches the caller as the
                // same "0".
                return "0";
            }
        }

        /// <summary>
        /// Lists the live files of one user, leaving out texts (type "T"), with each stored type
        /// code turned into a word.
        /// </summary>
        [WebGet(UriTemplate = "SelectAllUserFiles(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        [OperationContract]
        public List<UserFilesEntity> SelectAllUserFiles(String User_ID)
        {
            try
            {


                int vUserID = int.Parse(User_ID);
                
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    
                    var files = (from uFiles in calsaTixContext.User_Files
                           where (uFiles.USR_ID == vUserID && ( uFiles.Deleted == "N" || uFiles.Deleted==null) && uFiles.FileType != "T")
                           select new UserFilesEntity()
                           {
                               FileName = uFiles.FileName,
                               FileDesc = uFiles.FileDesc,
                               FileType = (uFiles.FileType.Trim() == "I"? "Image" : (uFiles.FileType.Trim() == "V" ? "Video" : (uFiles.FileType.Trim() == "H") ? "Link" : "WebPage")),
                               Deleted = uFiles.Deleted,
                               ID = uFiles.ID,
                               USR_ID = uFiles.USR_ID,
                               LastUpdate = uFiles.LastUpdate
                           }).ToList<UserFilesEntity>();

                   return files;
                }
            }
            catch (Exception exp)
            {
                // Rethrowing passes the failure on to WCF, unlike the methods that answer "0" or
                // null.
                throw exp;
            }
        }

        /// <summary>
        /// Marks one file of the user as deleted and removes its stored copy from the img folder,
        /// returning the updated row's fields.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "DeleteUserFile(File_ID={File_ID},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserFilesEntity DeleteUserFile(String File_ID, String User_ID)
        {
            try
            {
                int vUser_ID = Int32.Parse(User_ID);
                int vFile_ID = Int32.Parse(File_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    // Matching on both the file ID and the user ID means a file owned by someone
                    // else is not found and nothing changes.
                    User_Files uFile = (from uFiles in calsaTixContext.User_Files where (uFiles.ID == vFile_ID && uFiles.USR_ID == vUser_ID) select uFiles).FirstOrDefault<User_Files>();

                    // When no row matches, this empty entity with default fields is what the
                    // caller gets; null is returned only when an exception is thrown.
                    UserFilesEntity entity = new UserFilesEntity();
                    if (uFile != null)
                    {
                        uFile.LastUpdate = DateTime.Now;
                        uFile.Deleted = "Y";
                        // The row is saved with Deleted "Y" first, and the row handed back by the
                        // update then supplies the FileName used to find the file on disk.
                        uFile = UpdateUserFile(uFile);
                        
                        String target = String.Format("{0}\\img\\{1}", AppDomain.CurrentDomain.BaseDirectory, uFile.FileName);
                        FileInfo file = new FileInfo(target);
                        // Only a file in the img folder itself is deleted, whatever the stored name holds.
                        if (file.Exists && file.DirectoryName == Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img")))
                            file.Delete();

                        entity.ID = uFile.ID;
                        entity.USR_ID = uFile.USR_ID;
                        entity.FileDesc = uFile.FileDesc;
                        entity.FileName = uFile.FileName;
                        // FileType is returned as the raw stored code here, not as the word the
                        // select methods produce.
                        entity.FileType = uFile.FileType;
                        entity.LastUpdate = uFile.LastUpdate;
                        entity.Deleted = uFile.Deleted;
                    }

                    return entity;
                }
            }
            catch (Exception ejc)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the changed file row through DAL.Update and hands back the object it returns.
        /// </summary>
        private User_Files UpdateUserFile(User_Files files)
        {
            return (User_Files)DAL.Update(files, "CalsatixEntities.User_Files");
        }

        /// <summary>
        /// Records a URL as a file of type "H" for the user; the link serves as both FileName and
        /// FileDesc, no file is written and FileSize stays unset.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "InsertUserLink(Link={Link},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserFilesEntity InsertUserLink(String Link, String User_ID)
        {
            try
            {
                int vUser_ID = Int32.Parse(User_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    User_Files uFile = new User_Files();
                    uFile.LastUpdate = DateTime.Now;                    
                    uFile.FileName = Link;
                    uFile.FileDesc = Link;
                    uFile.FileType = "H";
                    uFile.USR_ID = vUser_ID;
                    uFile.Deleted = "N";
                    // The returned entity copies the inserted row, so its ID is the one DAL.Insert
                    // produced.
                    uFile = (User_Files)DAL.Insert(uFile, "CalsatixEntities.User_Files");
                    UserFilesEntity uFilesEnt = new UserFilesEntity()
                    {
                        LastUpdate = uFile.LastUpdate,
                        FileName = uFile.FileName,
                        FileType = uFile.FileType,                        
                        USR_ID = uFile.USR_ID,
                        Deleted = uFile.Deleted,
                        ID = uFile.ID,
                        FileDesc = uFile.FileDesc
                    };

                    return uFilesEnt;
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a user ID that does not parse, yields null.
                return null;
            }
        }

        /// <summary>
        /// Inserts a playlist row and returns the object DAL.Insert gives back, whose ID and
        /// LastUpdate AddToPlayList then reads.
        /// </summary>
        private PlayList InsertPlayList(PlayList playList)
        {
            return (PlayList)DAL.Insert(playList, "CalsatixEntities.PlayLists");
        }

        /// <summary>
        /// Returns the live entries of one panel of a layout, ordered by Seq, but only when that
        /// layout belongs to the given user; there is no catch, so a bad id or query error reaches
        /// WCF.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectUserPlaylistInPanel(Panel_ID={Panel_ID},Layout_ID={Layout_ID},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserPlayListsEntity> SelectUserPlaylistInPanel(String Panel_ID, String Layout_ID, String User_ID)
        {
            int vPanel_ID = int.Parse(Panel_ID);
            int vLayout_ID = int.Parse(Layout_ID);
            int vUser_ID = int.Parse(User_ID);
            using (CalsatixEntities calsaTixContext = new CalsatixEntities())
            {
                // The owner test goes through the layout row (User_Layouts.USR_ID), since playlist
                // rows hold no user id of their own.
                return (from plst in calsaTixContext.PlayLists
                        where plst.PanelNo == vPanel_ID && plst.USR_LOT_ID == vLayout_ID && plst.User_Layouts.USR_ID == vUser_ID
                              && (plst.Deleted == null || plst.Deleted == "N")
                        orderby plst.Seq
                        select new UserPlayListsEntity()
                        {
                            // File fields come from the linked User_Files row and feed fields from
                            // the linked RSS row, matching whichever of FIL_ID or RSS_ID the entry
                            // was given; USR_ID is the caller's argument echoed back.
                            ID = plst.ID,
                            USR_ID = vUser_ID,
                            USR_LOT_ID = plst.USR_LOT_ID,
                            LayoutType = plst.User_Layouts.LayoutType,
                            PanelNo = plst.PanelNo,
                            PlayType = plst.PlayType,
                            Seq = plst.Seq,
                            Interval = plst.Interval,
                            Recent = plst.Recent,
                            RSS_ID = plst.RSS_ID,
                            FIL_ID = plst.FIL_ID,
                            LastUpdate = plst.LastUpdate,
                            FileName = plst.User_Files.FileName,
                            FileDesc = plst.User_Files.FileDesc,
                            FileSize = plst.User_Files.FileSize,
                            Channel_Title = plst.RSS.Channel_Title,
                            Feed_Url = plst.RSS.Feed_Url,
                            Logo = plst.RSS.Logo,
                            Language = plst.RSS.Language
                        }).ToList<UserPlayListsEntity>();
            }
        }

        /// <summary>
        /// Adds a feed entry of play type "R"; Recent and RSS_ID must parse, while Seq and Interval
        /// may be blank and are then stored as null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AddRSS(Seq={Seq},RSS_ID={RSS_ID},Recent={Recent},Layout_ID={Layout_ID},Panel_No={Panel_No},User_ID={User_ID},Interval={Interval})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity AddRSS(String Seq, String RSS_ID, String Recent, String Layout_ID, String Panel_No, String User_ID, String Interval)
        {
            // Arguments are passed in AddToPlayList's own order (user, layout, panel), not in URL
            // order, and a failed int.Parse is not caught here.
            return AddToPlayList(int.Parse(User_ID), int.Parse(Layout_ID), int.Parse(Panel_No), "R", ParseNumber(Seq), ParseNumber(Interval), int.Parse(Recent), int.Parse(RSS_ID), null);
        }

        /// <summary>
        /// Adds an uploaded image to the panel as play type "I", pointing to it by File_ID and
        /// leaving Recent and RSS_ID null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AddImage(Seq={Seq},Layout_ID={Layout_ID},Panel_No={Panel_No},User_ID={User_ID},File_ID={File_ID},Interval={Interval})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity AddImage(String Seq, String Layout_ID, String Panel_No, String User_ID, String File_ID, String Interval)
        {
            return AddToPlayList(int.Parse(User_ID), int.Parse(Layout_ID), int.Parse(Panel_No), "I", ParseNumber(Seq), ParseNumber(Interval), null, null, int.Parse(File_ID));
        }

        /// <summary>
        /// Same as AddImage but with play type "H", for a link stored by InsertUserLink.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AddLink(Seq={Seq},Layout_ID={Layout_ID},Panel_No={Panel_No},User_ID={User_ID},File_ID={File_ID},Interval={Interval})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity AddLink(String Seq, String Layout_ID, String Panel_No, String User_ID, String File_ID, String Interval)
        {
            return AddToPlayList(int.Parse(User_ID), int.Parse(Layout_ID), int.Parse(Panel_No), "H", ParseNumber(Seq), ParseNumber(Interval), null, null, int.Parse(File_ID));
        }

        /// <summary>
        /// Videos take no Interval, so the entry's Interval is always null; the play type is "V".
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AddVideo(Seq={Seq},Layout_ID={Layout_ID},Panel_No={Panel_No},User_ID={User_ID},File_ID={File_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity AddVideo(String Seq, String Layout_ID, String Panel_No, String User_ID, String File_ID)
        {
            return AddToPlayList(int.Parse(User_ID), int.Parse(Layout_ID), int.Parse(Panel_No), "V", ParseNumber(Seq), null, null, null, int.Parse(File_ID));
        }

        /// <summary>
        /// Takes the entry as a JSON body and stores a new link row of type "H" before adding it to
        /// the playlist.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "InsertNewLinkPOST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity InsertNewLinkPOST(UserPlayListsEntity playlist)
        {
            return InsertFileToPlayList(playlist, "H");
        }

        /// <summary>
        /// Texts use type "T", which SelectAllUserFiles leaves out, so they are listed only through
        /// playlists or through SelectAllUserFilesByType with "T".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "InsertTextPOST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity InsertTextPOST(UserPlayListsEntity playlist)
        {
            return InsertFileToPlayList(playlist, "T");
        }

        /// <summary>
        /// Web pages use type "W"; the body's FileName and FileDesc become the new file row.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "InsertWebPage", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserPlayListsEntity InsertWebPage(UserPlayListsEntity playlist)
        {
            return InsertFileToPlayList(playlist, "W");
        }

        /// <summary>
        /// Changes Seq, Recent and Interval of one entry owned by the user, returning false when no
        /// such entry exists.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "UpdatePlayList(USR_ID={USR_ID},Seq={Seq},Recent={Recent},Interval={Interval},PlayList_ID={PlayList_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public bool UpdatePlayList(String USR_ID, String Seq, String Recent, String Interval, String PlayList_ID)
        {
            int vUser_ID = int.Parse(USR_ID);
            int vPlayList_ID = int.Parse(PlayList_ID);
            using (CalsatixEntities calsaTixContext = new CalsatixEntities())
            {
                // Ownership is checked through the entry's layout, so the ID of another user's
                // entry yields false; entries already marked deleted are still found.
                PlayList playList = calsaTixContext.PlayLists.Where(plst => plst.ID == vPlayList_ID && plst.User_Layouts.USR_ID == vUser_ID).FirstOrDefault();
                if (playList == null)
                    return false;
                // A blank or non-numeric value becomes null, so sending "" clears the field
                // instead of keeping its old value.
                playList.Seq = ParseNumber(Seq);
                playList.Recent = ParseNumber(Recent);
                playList.Interval = ParseNumber(Interval);
                playList.LastUpdate = DateTime.Now;
                DAL.Update(playList, "CalsatixEntities.PlayLists");
                // The layout's devices get the same time that was just stored on the entry.
                PlayListChanged(playList.USR_LOT_ID, playList.LastUpdate.Value);
                return true;
            }
        }

        /// <summary>
        /// Marks one entry of the user as deleted and tells the layout's devices, returning "1"
        /// even when no entry matched.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "DeletePlayList(PlayListID={PlayListID},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public string DeletePlayList(String PlayListID, String User_ID)
        {
            try
            {
                int vPlayListID = int.Parse(PlayListID);
                int vUser_ID = int.Parse(User_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    PlayList playList = calsaTixContext.PlayLists.Where(plst => plst.ID == vPlayListID && plst.User_Layouts.USR_ID == vUser_ID).FirstOrDefault();
                    if (playList != null)
                    {
                        playList.Deleted = "Y";
                        playList.LastUpdate = DateTime.Now;
                        DAL.Update(playList, "CalsatixEntities.PlayLists");
                        PlayListChanged(playList.USR_LOT_ID, playList.LastUpdate.Value);
                    }
                    return "1";
                }
            }
            catch (Exception)
            {
                // null signals a failure, for example an id that does not parse.
                return null;
            }
        }

        /// <summary>
        /// Turns text into a number or null: "5" gives 5, while "", null or "abc" give null because
        /// int.TryParse returns false for them.
        /// </summary>
        private static int? ParseNumber(String value)
        {
            int number;
            return int.TryParse(value, out number) ? number : (int?)null;
        }

        /// <summary>
        /// Stores a link, text or web page as a file of the user and puts it on the panel's playlist.
        /// </summary>
        private UserPlayListsEntity InsertFileToPlayList(UserPlayListsEntity playlist, String fileType)
        {
            // The text, link or page is stored first as a User_Files row, whose new ID becomes the
            // entry's FIL_ID.
            User_Files uFile = new User_Files();
            uFile.LastUpdate = DateTime.Now;
            uFile.FileName = playlist.FileName;
            uFile.FileDesc = playlist.FileDesc;
            uFile.FileType = fileType;
            uFile.USR_ID = playlist.USR_ID;
            uFile.Deleted = "N";
            uFile = (User_Files)DAL.Insert(uFile, "CalsatixEntities.User_Files");
            // USR_ID, USR_LOT_ID and PanelNo must be set in the body, since .Value throws
            // InvalidOperationException on null; the play type is the same code as the file type.
            UserPlayListsEntity entry = AddToPlayList(playlist.USR_ID.Value, playlist.USR_LOT_ID.Value, playlist.PanelNo.Value, fileType,
                                                      playlist.Seq, playlist.Interval, null, null, uFile.ID);
            // AddToPlayList leaves the file fields empty, so they are copied from the stored row
            // here.
            entry.FileName = uFile.FileName;
            entry.FileDesc = uFile.FileDesc;
            return entry;
        }

        /// <summary>
        /// Adds an entry to the panel's playlist of the layout; the devices showing that layout are told of the change.
        /// </summary>
        private UserPlayListsEntity AddToPlayList(int userID, int layoutID, int panelNo, String playType, int? seq, int? interval, int? recent, int? rssID, int? fileID)
        {
            // The new entry is live ("N") and stamped with the current time; each caller in this
            // class sets either RSS_ID or FIL_ID and leaves the other null.
            PlayList playList = new PlayList();
            playList.USR_LOT_ID = layoutID;
            playList.PanelNo = panelNo;
            playList.PlayType = playType;
            playList.Seq = seq;
            playList.Interval = interval;
            playList.Recent = recent;
            playList.RSS_ID = rssID;
            playList.FIL_ID = fileID;
            playList.Deleted = "N";
            playList.LastUpdate = DateTime.Now;
            // The row is taken back from the insert so the ID and values returned are the stored
            // ones.
            playList = InsertPlayList(playList);
            // Devices are stamped only after the insert, so they are told only of an entry that
            // exists.
            PlayListChanged(playList.USR_LOT_ID, playList.LastUpdate.Value);
            // userID is only echoed in the result; LayoutType and the file and feed fields stay
            // unset.
            return new UserPlayListsEntity()
            {
                ID = playList.ID,
                USR_ID = userID,
                USR_LOT_ID = playList.USR_LOT_ID,
                PanelNo = playList.PanelNo,
                PlayType = playList.PlayType,
                Seq = playList.Seq,
                Interval = playList.Interval,
                Recent = playList.Recent,
                RSS_ID = playList.RSS_ID,
                FIL_ID = playList.FIL_ID,
                LastUpdate = playList.LastUpdate
            };
        }

        /// <summary>
        /// Sets LastChangedDate and PlayListChangedDate of every device attached to the layout to
        /// the given time, so the devices and the changed playlist row carry one value.
        /// </summary>
        private static void PlayListChanged(int layoutID, DateTime changed)
        {
            using (CalsatixEntities calsaTixContext = new CalsatixEntities())
            {
                // Only live attachments count, and Distinct keeps a device attached twice from
                // being updated twice.
                var devices = (from lotDev in calsaTixContext.User_Layout_Devices
                               where lotDev.USR_LOT_ID == layoutID && (lotDev.Deleted == null || lotDev.Deleted == "N")
                               select lotDev.User_Devices).Distinct().ToList();
                // Each device is saved with its own DAL.Update call.
                foreach (User_Devices device in devices)
                {
                    device.LastChangedDate = changed;
                    device.PlayListChangedDate = changed;
                    DAL.Update(device, "User_Devices");
                }
            }
        }

        /// <summary>
        /// Returns every feed, without filtering by user or by state.
        /// </summary>
        [WebGet(UriTemplate = "SelectAllRSS()", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        [OperationContract]
        public List<RSSEntity> SelectAllRSS()
        {
            try
            {
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    List<RSSEntity> rss = (from rsss in calsaTixContext.RSSes
                                           select new RSSEntity()
                                           { 
                                                ID = rsss.ID,
                                                Feed_Url = rsss.Feed_Url,
                                                Channel_Title = rsss.Channel_Title,
                                                Logo = rsss.Logo,
                                                Language = rsss.Language
                                           }).ToList<RSSEntity>();
                    return rss;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Lists the live files of a user whose stored code equals FileType, for example "I" for
        /// images.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserFilesByType(FileType={FileType},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserFilesEntity> SelectAllUserFilesByType(String FileType, String User_ID)
        {
            try
            {
                int vUser_ID = int.Parse(User_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    // The join through Users keeps only files whose USR_ID names an existing user
                    // row; FileType is compared untrimmed, so the caller must send the code
                    // exactly as stored.
                    List<UserFilesEntity> files = (from usr in calsaTixContext.Users
                           join uFiles in calsaTixContext.User_Files
                           on usr.ID equals uFiles.USR_ID
                           where (usr.ID == vUser_ID && (uFiles.Deleted == "N" || uFiles.Deleted == null) && uFiles.FileType == FileType)
                        select new UserFilesEntity()
                        {
                            FileName = uFiles.FileName,
                            FileDesc = uFiles.FileDesc,
                            FileType = (uFiles.FileType.Trim() == "I" ? "Image" : (uFiles.FileType.Trim() == "V" ? "Video" : (uFiles.FileType.Trim() == "W" ? "WebPage" : "Link"))),
                            Deleted = uFiles.Deleted,
                            ID = uFiles.ID,
                            USR_ID = uFiles.USR_ID,
                            LastUpdate=uFiles.LastUpdate
                        }).ToList<UserFilesEntity>();

                    return files;
                }
            }
            catch(Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Returns the layout with this ID, or null when none exists, with USR_ID and LastUpdate
        /// filled, unlike in SelectAllUserLayouts.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectLayoutByID(Layout_ID={Layout_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserLayoutEntity SelectLayoutByID(String Layout_ID)
        {
            try
            {
                int vLayout_ID = int.Parse(Layout_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    // FirstOrDefault ends the query with null when no layout matches.
                    UserLayoutEntity layout = (from lout in calsaTixContext.User_Layouts
                                               where lout.ID == vLayout_ID
                                               select new UserLayoutEntity()
                                               {
                                                  ID = lout.ID,
                                                  LayoutType = lout.LayoutType,
                                                  Title = lout.Title,
                                                  USR_ID = lout.USR_ID,
                                                  LastUpdate = lout.LastUpdate
                                               }).FirstOrDefault<UserLayoutEntity>();

                    return layout;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Lists the layouts of a user with only ID, LayoutType and Title filled; USR_ID and
        /// LastUpdate stay unset.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserLayouts(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserLayoutEntity> SelectAllUserLayouts(String User_ID)
        {
            // Starts as an empty list, but it is replaced by the query result before being
            // returned.
            List<UserLayoutEntity> layout = new List<UserLayoutEntity>();
            try
            {
                int vUser_ID = int.Parse(User_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                     layout = (from uLayouts in calsaTixContext.User_Layouts
                                                  where uLayouts.USR_ID == vUser_ID
                                                  select new UserLayoutEntity()
                                                  {
                                                      ID = uLayouts.ID,
                                                      LayoutType = uLayouts.LayoutType,
                                                      Title = uLayouts.Title
                                                  }).ToList<UserLayoutEntity>();
                    return layout;
                }
            }
            catch (Exception exp)
            {
                // Failures, such as an id that does not parse, are passed on to WCF.
                throw exp;
            }
        }
    }
}
