/*
 * Exposes a JSON-over-HTTP WCF service for user accounts, licences, device codes and file records.
 * Login, lookup, registration and password change all pass the password through Encrypt first and
 * store or compare only the resulting Base64 text. Stored passwords are therefore always in that
 * form, and Encrypt must stay deterministic for them to match. ValidateLogin first asks
 * CheckRegistry whether a registry value, once passed through Decrypt, equals the MAC address that
 * GetMac reads through WMI. Licence and device operations create User_License and User_Devices
 * rows whose device codes come from encode, and every write goes through the inherited Insert and
 * Update calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using CalsaTix.BIZ.Entity;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Net.Mail;
using System.Management;



namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// Every public operation opens its own CalsatixEntities context and disposes it before
    /// returning, and the class has no fields, so no state carries over between calls. Reads use
    /// that context, while writes go through the Insert and Update members inherited from DAL.
    /// </summary>
    [ServiceContract()]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SecurityFinder : DAL
    {
        /// <summary>
        /// Returns -1 when the machine check fails. Otherwise it returns the number of users whose
        /// name and encrypted password both match, so a wrong login gives 0.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ValidateLogin", BodyStyle = WebMessageBodyStyle.WrappedRequest,
         ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public int ValidateLogin(string UserName, string Password)
        {
            try
            {

                // The machine check runs before the context is created, so on a machine whose
                // registry value does not match, no query is made at all.
                if (!CheckRegistry())
                    return -1;


                using (var context = new CalsatixEntities())
                {
                    // Encrypt uses a fixed key and a fixed IV, so the same password always yields
                    // the same Base64 text, which is what lets the stored value be compared with a
                    // plain equality test inside the query.
                    Password = Encrypt(Password, "ENCRYPTION_KEY_PLACEHOLDER");
                    int count = context.Users.Where(usr => usr.UserName == UserName &&
                                            usr.Password == Password).Count();
                    return count;

                }

            }
            catch (Exception ex)
            {
                // Any exception from the context or the query reaches the caller rather than being
                // turned into a count.
                throw ex;
            }

        }


        /// <summary>
        /// Returns the first user whose name and encrypted password match, or null if there is
        /// none. Null is also returned on any exception, so a caller cannot tell a failure from a
        /// wrong login.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "SelectUserByName", BodyStyle = WebMessageBodyStyle.WrappedRequest,
         ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserEntity SelectUserByName(string UserName, string Password)
        {
            try
            {
                using (var context = new CalsatixEntities())
                {
                    Password = Encrypt(Password, "ENCRYPTION_KEY_PLACEHOLDER");
                    // LCN_ID comes from the first of the user's licence rows, and the cast to int?
                    // makes FirstOrDefault give null rather than 0 for a user with no licence
                    // rows.
                    return context.Users.Where(usr => usr.UserName == UserName && usr.Password == Password)
                                  .Select(usr => new UserEntity
                                  {
                                      USR_ID = usr.ID,
                                      UserName = usr.UserName,
                                      Email = usr.Email,
                                      LCN_ID = usr.User_License.Select(ulic => (int?)ulic.LCN_ID).FirstOrDefault()
                                  }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Reads the XSSES value under the wow6432node path first and falls back to the plain
        /// SOFTWARE path. It returns true only when the decrypted value equals the MAC that GetMac
        /// returns.
        /// </summary>
        private bool CheckRegistry()
        {
            try
            {
                string mac;
                RegistryKey oregkeyWow6432 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\wow6432node\Zalnorel Software Solution\CalsaTix");
                // If neither key exists, the null key makes GetValue throw, and the catch turns
                // that into false, as it does for any other failure in this method.
                if (oregkeyWow6432 == null)
                    oregkeyWow6432 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Zalnorel Software Solution\CalsaTix");

                string EncMacAdress = oregkeyWow6432.GetValue("XSSES", "").ToString();
                string DecMacAddress = Decrypt(EncMacAdress, "ENCRYPTION_KEY_PLACEHOLDER");
                mac = GetMac();
                return (DecMacAddress == mac);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Walks the Win32_NetworkAdapter instances from WMI in enumeration order and returns the
        /// first non-empty MAC address, or an empty string when no adapter reports one. Adapters
        /// whose MacAddress is null are skipped.
        /// </summary>
        private string GetMac()
        {

            string macAddresses = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapter");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                if (mo != null)
                {
                    if (mo["MacAddress"] != null)
                    {
                        macAddresses = mo["MACAddress"].ToString();

                        // Stops at the first non-empty address, while an empty one lets the loop
                        // continue so a later adapter can still supply the value.
                        if (macAddresses != string.Empty)

                            break;
                    }
                }
            }

            return macAddresses;
        }



        /// <summary>
        /// Creates a user from the trimmed name, password and email. It returns null when any of
        /// them is empty after trimming, when the name or email is already taken, or on any
        /// exception, including a null argument failing at Trim.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RegisterUser", BodyStyle = WebMessageBodyStyle.WrappedRequest,
                 ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserEntity RegisterUser(string UserName, string Password, string Email)
        {

            try
            {
                string vUsrName = UserName.Trim();
                string vPswd = Password.Trim();
                string vEml = Email.Trim();
                if (vUsrName.Length == 0 || vPswd.Length == 0 || vEml.Length == 0)
                    return null;

                vPswd = Encrypt(vPswd, "ENCRYPTION_KEY_PLACEHOLDER");


                using (var context = new CalsatixEntities())
                {
                    // One query checks both fields, so a clash on either one alone is enough to
                    // refuse, e.g. a new name with an existing email.
                    int count = context.Users.Where(usr => usr.UserName == vUsrName || usr.Email == vEml).Count();

                    if (count > 0)
                        return null;

                    User usr = new User();
                    usr.UserName = vUsrName;
                    usr.Password = vPswd;
                    usr.Email = vEml;
                    usr = InsertUser(usr);
                    // The returned Password is the encrypted Base64 form as stored, not the text
                    // the caller sent.
                    return new UserEntity { UserName = usr.UserName, Password = usr.Password
                                            , Email = usr.Email, USR_ID = usr.ID };


                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// Changes the password only when User_ID and the encrypted old password match one row. It
        /// returns null for a non-numeric User_ID, a wrong old password or any failure.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ChangePassword", BodyStyle = WebMessageBodyStyle.WrappedRequest,
          ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserEntity ChangePassword(string NewPassword, string User_ID, string OldPassword)
        {
            try
            {
                int vUser_ID = int.Parse(User_ID);
                using (var context = new CalsatixEntities())
                {
                    OldPassword = Encrypt(OldPassword, "ENCRYPTION_KEY_PLACEHOLDER");
                    User myUser = context.Users.Where(u => u.ID == vUser_ID && u.Password == OldPassword).FirstOrDefault();

                    if (myUser != null)
                    {
                        NewPassword = Encrypt(NewPassword, "ENCRYPTION_KEY_PLACEHOLDER");
                        myUser.Password = NewPassword;
                        // UpdateUser returns null when its Update call throws. The property reads
                        // below then throw, and the outer catch turns that into null as well.
                        User updatedUser = UpdateUser(myUser);
                        return new UserEntity { UserName = updatedUser.UserName, Password = updatedUser.Password
                                    , Email = updatedUser.Email, USR_ID = updatedUser.ID };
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
        /// Casts the result of the inherited Insert, called with the entity set name, back to User.
        /// RegisterUser reads the new ID from this returned object.
        /// </summary>
        private User InsertUser(User usr)
        {
            return (User)Insert(usr, "CalsatixEntities.Users");

        }


        /// <summary>
        /// Unlike InsertUser, this catches any exception and returns null, leaving the caller to
        /// deal with a null result.
        /// </summary>
        private User UpdateUser(User usr)
        {
            try
            {
                return (User)Update(usr, "CalsatixEntities.Users");

            }
            catch (Exception ex)
            {

                return null;
            }

        }


        /// <summary>
        /// DES-encrypts the UTF-8 bytes of strText in the provider's default CBC mode with PKCS7
        /// padding and returns Base64, using a fixed IV. Padding rounds up to whole 8-byte blocks,
        /// so a 7-byte password gives 8 bytes and 12 Base64 characters, and an 8-byte one gives 16
        /// bytes and 24 characters.
        /// </summary>
        private string Encrypt(string strText, string strEncrKey)
        {
            byte[] byKey = { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };


            try
            {
                // DES needs exactly an 8-byte key. A key shorter than 8 characters, or one whose
                // first 8 characters are not 8 UTF-8 bytes, makes CreateEncryptor throw.
                byKey = System.Text.Encoding.UTF8.GetBytes(strEncrKey.Substring(0, Math.Min(8, strEncrKey.Length)));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(strText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of ciphertext, so callers
                // get a string either way and cannot tell the two apart by type.
                return ex.Message;
            }
        }


        /// <summary>
        /// Reverses Encrypt with the same fixed IV: it Base64-decodes strText, DES-decrypts it and
        /// reads the result as UTF-8. It returns the exception message instead when the input is
        /// not valid Base64 or the padding check fails.
        /// </summary>
        private string Decrypt(string strText, string sDecrKey)
        {
            byte[] byKey = { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
            byte[] inputByteArray = new Byte[strText.Length + 1];

            try
            {

                string key = "";
                // Unlike Encrypt, the key is cut at a fixed length of 8, so a shorter key throws
                // here rather than at CreateDecryptor, and both paths end in the catch.
                key = sDecrKey.Substring(0, 8);

                byKey = System.Text.Encoding.UTF8.GetBytes(key);

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                inputByteArray = Convert.FromBase64String(strText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                return encoding.GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Sends a plain-text message from a fixed sender to one address, reading host and port
        /// from the SmtpHost and SmtpPort app settings and using the process's default network
        /// credentials. Any failure reaches the caller, including an unknown recipient, a missing
        /// or non-numeric port setting, or a send error.
        /// </summary>
        [WebGet(UriTemplate = "sendMail(to={to},subject={subject},body={body})",
       ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        [OperationContract]
        public void sendMail(string to, string subject, string body)
        {
            SmtpClient s = new SmtpClient();
            MailMessage mail = new MailMessage();
            try
            {
                // Mail goes to the address of a user only, not to any address a caller names.
                using (var context = new CalsatixEntities())
                    if (!context.Users.Any(usr => usr.Email == to))
                        throw new ArgumentException("No user has this address.", "to");

                MailAddress from = new MailAddress("enquiries@mail.example", "Enquiries");
                mail.From = from;

                mail.Subject = subject;
                mail.To.Add(to);

                s.Credentials = CredentialCache.DefaultNetworkCredentials;
                s.DeliveryMethod = SmtpDeliveryMethod.Network;
                s.Port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]);
                s.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
                mail.IsBodyHtml = false;
                mail.Body = body;
                s.Send(mail);


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block disposes the message and the client on every path, including
                // the early ArgumentException.
                mail.Dispose();
                s.Dispose();
            }
        }



        /// <summary>
        /// Finds the first user whose trimmed email equals the trimmed Mail and returns its name,
        /// email, ID and the Decrypt result of its stored password. When none matches, it returns
        /// an empty UserEntity rather than null, so callers must inspect its fields.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetUserByEmail(Mail={Mail})",
             ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserEntity GetUserByEmail(string Mail)
        {
            string decPassword;
            UserEntity u = new UserEntity();

            try
            {
                User user;
                using (var context = new CalsatixEntities())
                {
                    user = context.Users.Where(usr => usr.Email.Trim() == Mail.Trim()).FirstOrDefault();
                    if (user != null)
                    {

                        decPassword = Decrypt(user.Password, "ENCRYPTION_KEY_PLACEHOLDER");
                        u.UserName = user.UserName;
                        u.Password = decPassword;
                        u.Email = user.Email;
                        u.USR_ID = user.ID;
                    }


                }
                return u;


            }

            catch (Exception ex)
            {

                // Rethrows with throw alone, so the exception keeps its original stack trace.
                throw;
            }

        }




        /// <summary>
        /// Copies every License row into a LicenceEntity. A row with any of the four limits null
        /// makes .Value throw, and the exception is rethrown, so the whole call fails rather than
        /// skipping that row.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "SelectAllLicences()",
        ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public List<LicenceEntity> SelectAllLicences()
        {
            try
            {
                List<LicenceEntity> licDevLst = new List<LicenceEntity>();

                using (var context = new CalsatixEntities())
                {
                    List<CalsaTix.BIZ.Entity.License> lstLicence = context.Licenses.Select(lcns => lcns).ToList();
                    for (int i = 0; i < lstLicence.Count; i++)
                    {
                        LicenceEntity licDev = new LicenceEntity();
                        licDev.Licence_Id = lstLicence[i].ID;
                        licDev.NoOfDevices = lstLicence[i].NoOfDevices.Value;
                        licDev.NoOfLayouts = lstLicence[i].NoOfLayouts.Value;
                        licDev.MaximumStorage = lstLicence[i].MaximumStorage.Value;
                        licDev.NoOfDays = lstLicence[i].NoOfDays.Value;
                        licDevLst.Add(licDev);
                    }

                    return licDevLst;



                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Grants a licence by adding a User_License that runs from now for the licence's NoOfDays,
        /// then one User_Devices row per NoOfDevices. It returns null for non-numeric IDs, an
        /// unknown licence ID or any failure, and rows inserted before a later failure are not
        /// removed here.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "InsertUserLicence(Licence_ID={Licence_ID},User_ID={User_ID})",
           ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserEntity InsertUserLicence(string Licence_ID, string User_ID)
        {
            try
            {
                int vUser_ID = int.Parse(User_ID);
                int vLicence_Id = int.Parse(Licence_ID);
                using (var context = new CalsatixEntities())
                {
                    int count = 0;
                    var licDay = context.Licenses.Where(lic => lic.ID == vLicence_Id).FirstOrDefault();

                    User_License usrLic = new User_License();
                    usrLic.LCN_ID = vLicence_Id;
                    usrLic.USR_ID = vUser_ID;
                    usrLic.FromDate = DateTime.Now;
                    // For example, a licence with NoOfDays 30 gives a ToDate 30 days after the
                    // current time.
                    usrLic.ToDate = DateTime.Now.AddDays((double)licDay.NoOfDays.Value);
                    usrLic.LastUpdate = DateTime.Now;
                    usrLic = InsertUserLicence(usrLic);
                    for (int i = 0; i < licDay.NoOfDevices.Value; i++)
                    {
                        User_Devices usrDevices = new User_Devices();
                        // The highest User_Devices ID is read again on each pass, and the code is
                        // built from that maximum plus one and the user ID. With a highest ID of
                        // 41 and user 7, the text is "42+7", which encode turns into "NDIrNw==";
                        // an empty table starts from 1.
                        var lst1 = context.User_Devices.Select(dv => dv).ToList();
                        if (lst1.Count == 0)
                            count = 0;
                        else
                            count = lst1.Max(x => x.ID);

                        usrDevices.LCN_ID = usrLic.LCN_ID;
                        usrDevices.USR_ID = usrLic.USR_ID;
                        usrDevices.GeneratedCode = encode((count + 1).ToString() + "+" + usrLic.USR_ID);
                        usrDevices.LastUpdate = DateTime.Now;
                        usrDevices = InsertUserDevices(usrDevices);
                    }

                    // FirstOrDefault takes whichever of the user's licence rows comes first, which
                    // need not be the one just inserted when the user has several.
                    var ul = context.Users.Join(context.User_License, u => u.ID, ulic => ulic.USR_ID,
                              (u, ulic) => new { u, ulic }).Where(u => u.u.ID == vUser_ID)
                              .Select(h => new UserEntity()
                              {
                                  USR_ID = h.u.ID,
                                  UserName = h.u.UserName,
                                  Password = h.u.Password,
                                  Email = h.u.Email,
                                  LCN_ID = h.ulic.LCN_ID
                              }).FirstOrDefault();
                    return ul;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// Adds as many devices as the licence key allows to the user's first licence row and links
        /// each one to every schedule of the user's layouts that has no GRP_ID. It returns 1 on
        /// success and 0 for a rejected key, a non-numeric User_ID, a user with no licence row, or
        /// any failure.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AddUserDevices(Licence_Key={Licence_Key},User_ID={User_ID})",
         ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public int AddUserDevices(string Licence_Key, string User_ID)
        {

            try
            {
                int vUser_ID = int.Parse(User_ID);
                DateTime dt = DateTime.Now;
                // Verify Licence Key
                int devCount = CheckLisenceKey(Licence_Key);
                if (devCount > 0)
                {
                    using (var context = new CalsatixEntities())
                    {
                        User_License ulic = context.User_License.Where(lic => lic.USR_ID == vUser_ID).FirstOrDefault();
                        // Each device code is built as in InsertUserLicence: the highest
                        // User_Devices ID at that moment plus one, joined with the user ID.
                        for (int i = 0; i < devCount; i++)
                        {
                            int count = 0;
                            var lst1 = context.User_Devices.Select(dv => dv).ToList();
                            if (lst1.Count == 0)
                                count = 0;
                            else
                                count = lst1.Max(x => x.ID);

                            User_Devices usrDevices = new User_Devices();
                            usrDevices.LCN_ID = ulic.LCN_ID;
                            usrDevices.USR_ID = ulic.USR_ID;
                            usrDevices.GeneratedCode = encode((count + 1).ToString() + "+" + ulic.USR_ID);
                            usrDevices.LastUpdate = dt;
                            usrDevices.SheduleChangedDate = dt;
                            usrDevices.LastChangedDate = dt;
                            usrDevices = InsertUserDevices(usrDevices);

                            // Add Schedules to Layouts
                            var newLayouts = context.User_Layout_Schedules.Join(context.User_Layouts, sch => sch.USR_LOT_ID,
                                                                 uLot => uLot.ID,
                                                                 (sch, uLot) => new { sch, uLot }).Where(h => h.sch.GRP_ID == null
                                                                 && h.uLot.USR_ID == vUser_ID)
                                                                 .Select(h => h.sch).ToList();
                            // The schedule query does not depend on the loop, so every new device
                            // is linked to the same set of schedules.
                            foreach (var schLayout in newLayouts)
                            {
                                User_Layout_Devices ulotDevice = new User_Layout_Devices();
                                ulotDevice.LastUpdate = dt;
                                ulotDevice.SDL_ID = schLayout.ID;
                                ulotDevice.USR_DEV_ID = usrDevices.ID;
                                ulotDevice.USR_LOT_ID = schLayout.USR_LOT_ID.Value;
                                DAL.Insert(ulotDevice, "User_Layout_Devices");
                            }


                        }
                    }
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }


        /// <summary>
        /// Decrypts the key with its own key string and accepts it only when the plain text splits
        /// on '-' into exactly 11 parts, then parses the first part as the device count. Eleven
        /// parts starting with "3" yield 3, while ten or twelve parts yield 0. A non-numeric first
        /// part throws and yields 0, and a zero or negative count makes AddUserDevices return 0.
        /// </summary>
        private int CheckLisenceKey(string pKey)
        {
            try
            {
                string plainText = Decrypt(pKey, "LICENCE_KEY_PLACEHOLDER");
                string[] plain = plainText.Split('-');
                if (plain.Count() != 11)
                {
                    return 0;
                }
                return int.Parse(plain[0]);

            }
            catch
            {
                return 0;
            }
        }



        /// <summary>
        /// Casts the result of the inherited Insert, called with the entity set name, back to
        /// User_License.
        /// </summary>
        private User_License InsertUserLicence(User_License usrLic)
        {
            return (User_License)Insert(usrLic, "CalsatixEntities.User_License");

        }


        /// <summary>
        /// Casts the result of the inherited Insert back to User_Devices, following the same
        /// pattern as InsertUser.
        /// </summary>
        private User_Devices InsertUserDevices(User_Devices usrDevices)
        {
            return (User_Devices)Insert(usrDevices, "CalsatixEntities.User_Devices");

        }

        /// <summary>
        /// Marks a file as deleted rather than removing it, by setting Deleted to "Y" and
        /// LastUpdate to now. This happens only when both the file ID and the owner match, so one
        /// user cannot flag another user's file through this call. It returns an empty
        /// UserFilesEntity when no such file exists and null on a non-numeric ID or any failure.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "DeleteUserFile(File_ID={File_ID},User_ID={User_ID})",
    ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        public UserFilesEntity DeleteUserFile(string File_ID, string User_ID)
        {
            try
            {
                int vUser_ID = int.Parse(User_ID);
                int vFile_ID = int.Parse(File_ID);
                using (var context = new CalsatixEntities())
                {
                    User_Files files = context.User_Files.Where(uFiles => uFiles.ID == vFile_ID
                                    && uFiles.USR_ID == vUser_ID).FirstOrDefault();

                    UserFilesEntity filesEnt = new UserFilesEntity();
                    if (files != null)
                    {
                        files.LastUpdate = DateTime.Now;
                        files.Deleted = "Y";
                        files = UpdateUserFile(files);
                        filesEnt.ID = files.ID;
                        filesEnt.USR_ID = files.USR_ID;
                        filesEnt.FileDesc = files.FileDesc;
                        filesEnt.FileName = files.FileName;
                        filesEnt.FileType = files.FileType;
                        filesEnt.LastUpdate = files.LastUpdate;
                        filesEnt.Deleted = files.Deleted;
                    }

                    return filesEnt;

                }
            }
            catch (Exception ex)
            {

                return null;

            }
        }

        /// <summary>
        /// Casts the inherited Update result back to User_Files. Unlike UpdateUser it does not
        /// catch, so a failure reaches DeleteUserFile's catch.
        /// </summary>
        private User_Files UpdateUserFile(User_Files files)
        {
            return (User_Files)Update(files, "CalsatixEntities.User_Files");

        }

        /// <summary>
        /// Produces plain Base64 of the UTF-8 bytes with no key, so Convert.FromBase64String reads
        /// it straight back. Being public and static, it is callable without an instance.
        /// </summary>
        public static string encode(string text)
        {
            byte[] textBytes = UTF8Encoding.UTF8.GetBytes(text);
            string encodedText =
                Convert.ToBase64String(textBytes);
            return encodedText;
        }


    }
}
