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
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserFilesFinder : DAL
    {
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "UploadFile?fileType={fileType}&fileName={fileName}&USR_ID={USR_ID}&FileSize={FileSize}")]
        public String UploadFile(String fileType, String fileName, Stream fileContents, String USR_ID, String FileSize)
        {
            try
            {
                String fName = DateTime.Now.Ticks.ToString() + fileName.Substring(fileName.LastIndexOf('.'));
                String target = String.Format("{0}\\img\\{1}", AppDomain.CurrentDomain.BaseDirectory, fName);
                int u = int.Parse(USR_ID);
                using (FileStream fs = new FileStream(target, FileMode.Create))
                {
                    fileContents.CopyTo(fs);
                    fileContents.Close();
                }
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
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
                    uFiles = (User_Files)DAL.Insert(uFiles, "CalsatixEntities.User_Files");
                    return uFiles.ID.ToString();
                }
                
            }
            catch (Exception ex)
            {
                return "0";
            }
        }

        [WebGet(UriTemplate = "SelectAllUserFiles(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        [OperationContract]
        public List<UserFilesEntity> SelectAllUserFiles(String User_ID)
        {
            try
            {


                int vUserID = int.Parse(User_ID);
                
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    
                   var query = (from usr in calsaTixContext.Users
                              join uFiles in calsaTixContext.User_Files
                              on usr.ID equals uFiles.USR_ID
                              where (usr.ID == vUserID && (uFiles.Deleted=="N" || uFiles.Deleted == null))
                              select uFiles).ToList<User_Files>();
               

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
                throw exp;
            }
        }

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
                    User usr = new User();
                    User_Files uFile = (from uFiles in calsaTixContext.User_Files where (uFiles.ID == vFile_ID && uFiles.USR_ID == vUser_ID) select uFiles).FirstOrDefault<User_Files>();

                    UserFilesEntity entity = new UserFilesEntity();
                    if (uFile != null)
                    {
                        uFile.LastUpdate = DateTime.Now;
                        uFile.Deleted = "Y";
                        uFile = UpdateUserFile(uFile);
                        
                        String target = String.Format("{0}\\img\\{1}", AppDomain.CurrentDomain.BaseDirectory, uFile.FileName);
                        FileInfo file = new FileInfo(target);
                        if (file.Exists)
                            file.Delete();

                        entity.ID = uFile.ID;
                        entity.USR_ID = uFile.USR_ID;
                        entity.FileDesc = uFile.FileDesc;
                        entity.FileName = uFile.FileName;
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

        private User_Files UpdateUserFile(User_Files files)
        {
            return (User_Files)DAL.Update(files, "CalsatixEntities.User_Files");
        }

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
                return null;
            }
        }

        private PlayList InsertPlayList(PlayList playList)
        {
            return (PlayList)DAL.Insert(playList, "CalsatixEntities.PlayLists");
        }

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

        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserFilesByType(FileType={FileType},User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserFilesEntity> SelectAllUserFilesByType(String FileType, String User_ID)
        {
            try
            {
                int vUser_ID = int.Parse(User_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
                    List<UserFilesEntity> files = (from usr in calsaTixContext.Users
                           join uFiles in calsaTixContext.User_Files
                           on usr.ID equals uFiles.USR_ID
                           where (usr.ID == vUser_ID && (uFiles.Deleted == "N" || uFiles.Deleted == null) && uFiles.FileType == FileType)
                        select new UserFilesEntity()
                        {
                            FileName = uFiles.FileName,
                            FileDesc = uFiles.FileDesc,
                            FileType = (uFiles.FileType.Trim() == "I" ? "Image" : (uFiles.FileType.Trim() == "V" ? "Video" : "Link")),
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

        [OperationContract]
        [WebGet(UriTemplate = "SelectLayoutByID(Layout_ID={Layout_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserLayoutEntity SelectLayoutByID(String Layout_ID)
        {
            try
            {
                int vLayout_ID = int.Parse(Layout_ID);
                using (CalsatixEntities calsaTixContext = new CalsatixEntities())
                {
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

        [OperationContract]
        [WebGet(UriTemplate = "SelectAllUserLayouts(User_ID={User_ID})", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<UserLayoutEntity> SelectAllUserLayouts(String User_ID)
        {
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
                throw exp;
            }
        }
    }
}
