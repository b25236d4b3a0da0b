/*
 * Drives the hosted services through their web addresses: GET calls with named values inside the
 * path, JSON posted through Helper, and raw uploads through WebClient, all on the shared fixture's
 * base address and folder. Each test starts from its own new user and checks both the replies and
 * what was stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CalsaTix.BIZ.Entity;
using CalsaTix.Classes;
using Xunit;

namespace CalsaTix.Tests
{
    /// <summary>The services over HTTP, called as the site and the devices call them.</summary>
    [Collection("Services")]
    public class ServiceTests
    {
        /// <summary>
        /// Device clock as seven comma-separated fields, year to milliseconds, sent as the
        /// NowString template value; check-in stores it as the device's last sync time, which is
        /// why the expected DateTime repeats these numbers.
        /// </summary>
        const string Now = "NowString=2026,12,14,10,00,00,000";
        readonly ServicesFixture services;

        public ServiceTests(ServicesFixture services)
        {
            this.services = services;
        }

        /// <summary>
        /// Read from the database, not through a service, and ordered by ID so index 0 names the
        /// same device on every call.
        /// </summary>
        List<User_Devices> Devices(UserEntity user)
        {
            using (CalsatixEntities context = new CalsatixEntities())
                return context.User_Devices.Where(dev => dev.USR_ID == user.USR_ID).OrderBy(dev => dev.ID).ToList();
        }

        /// <summary>
        /// Values go inside the path in name=value form between parentheses, unescaped, so the
        /// titles used here are single plain words.
        /// </summary>
        int AddLayout(UserEntity user, string title)
        {
            return services.Get<int>("LayoutFinder/AddNewLayout(User_ID=" + user.USR_ID + ",LayoutTitle=" + title + ")");
        }

        /// <summary>
        /// The reply comes back as text; the tests take it as the schedule's ID, putting it into
        /// addresses or parsing it with int.Parse.
        /// </summary>
        string PostSchedule(string json)
        {
            return Helper.GetjsondataPOST(services.Url + "ScheduleFinder/ChangeSchedule", json);
        }

        void UploadFile(UserEntity user, string fileName, byte[] content)
        {
            using (WebClient client = new WebClient())
            {
                // An octet-stream type is neither JSON nor XML to the content mapper, so the body
                // reaches the service raw, while name, size, owner and type travel in the query
                // string.
                client.Headers[HttpRequestHeader.ContentType] = "application/octet-stream";
                client.UploadData(services.Url + "UserFilesFinder/UploadFile?fileType=I&fileName=" + fileName + "&USR_ID=" + user.USR_ID + "&FileSize=" + content.Length, content);
            }
        }

        string Upload(UserEntity user, string fileName, byte[] content)
        {
            UploadFile(user, fileName, content);
            // FileDesc keeps the name that was sent and FileName the name the file was stored
            // under, which is what is returned; Single fails unless exactly one file has that
            // name.
            return services.Get<List<UserFilesEntity>>("UserFilesFinder/SelectAllUserFiles(User_ID=" + user.USR_ID + ")").Single(f => f.FileDesc == fileName).FileName;
        }

        [Fact]
        public void DevicesCheckInWithTheirCode()
        {
            UserEntity user = services.NewLicensedUser(2, 1);
            int layout = AddLayout(user, "Lobby");
            PostSchedule("{\"LOT_ID\":" + layout + ",\"SCD_Name\":\"All day\",\"GRP_ID\":0}");
            // Two playlist entries, on panels 1 and 2, which the check-in reply counts as
            // PlayListCount 2.
            services.Get("UserFilesFinder/AddVideo(Seq=1,Layout_ID=" + layout + ",Panel_No=1,User_ID=" + user.USR_ID + ",File_ID=1)");
            services.Get("UserFilesFinder/AddVideo(Seq=2,Layout_ID=" + layout + ",Panel_No=2,User_ID=" + user.USR_ID + ",File_ID=1)");
            User_Devices device = Devices(user)[0];

            // abc-Main is split at the dash into DeviceData abc and DeviceBranch Main, and the
            // code is sent with its trailing '=' trimmed; UpdateDeviceData below takes it
            // untrimmed.
            LicenceEntity licence = services.Get<LicenceEntity>("DevicesFinder/CheckCode(DevData=abc-Main,Code=" + device.GeneratedCode.TrimEnd('=') + "," + Now + ",InternalFreeSpace=1G,ExternalFreeSpace=2G)");

            Assert.Equal(user.LCN_ID, licence.Licence_Id);
            Assert.Equal(30, (licence.ToDate.Value - licence.FromDate.Value).Days);
            Assert.Equal(60, licence.BG_Interval);
            Assert.Equal(2, licence.PlayListCount);
            device = Devices(user)[0];
            Assert.Equal("abc", device.DeviceData);
            Assert.Equal("Main", device.DeviceBranch);
            Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), device.LastSyncDeviceDate);
            // A code that matches no device gives a licence with Licence_Id 0, not an error.
            Assert.Equal(0, services.Get<LicenceEntity>("DevicesFinder/CheckCode(DevData=abc-Main,Code=bm90YWNvZGU," + Now + ",InternalFreeSpace=1G,ExternalFreeSpace=2G)").Licence_Id);

            // Untyped Get returns the raw body: UpdateDeviceData's 1 comes without quotes, while
            // GetDeviceDataByID returns a JSON string and so keeps them.
            Assert.Equal("1", services.Get("DevicesFinder/UpdateDeviceData(Code=" + device.GeneratedCode + "," + Now + ",InternalFreeSpace=3G,ExternalFreeSpace=4G)"));
            device = Devices(user)[0];
            Assert.Equal("Y", device.SyncFinished);
            Assert.Equal("3G", device.InternalFreeSpace);
            Assert.Equal("\"abc\"", services.Get("DevicesFinder/GetDeviceDataByID(DEV_ID=" + device.ID + ")"));
        }

        [Fact]
        public void UploadedFilesLandUnderImgAndAreListedAsImages()
        {
            UserEntity user = services.NewUser();

            string stored = Upload(user, "logo.png", new byte[] { 1, 2, 3 });
            // An .aspx upload must not be stored: img holds no .aspx file and the list keeps only
            // the png, as Single shows.
            UploadFile(user, "page.aspx", new byte[] { 1 });

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(services.Folder, "img", stored)));
            Assert.Equal("Image", services.Get<List<UserFilesEntity>>("UserFilesFinder/SelectAllUserFiles(User_ID=" + user.USR_ID + ")").Single().FileType);
            Assert.Empty(Directory.GetFiles(Path.Combine(services.Folder, "img"), "*.aspx"));
        }

        [Fact]
        public void LicenceChecksStayInForce()
        {
            UserEntity user = services.NewLicensedUser(1, 1);

            // A licence key that matches no licence gives "0" and adds no device, so the user
            // keeps the single device from setup.
            Assert.Equal("0", services.Get("SecurityFinder/AddUserDevices(Licence_Key=bm90IGEga2V5,User_ID=" + user.USR_ID + ")"));
            Assert.Single(Devices(user));
            // ValidateLogin answers -1 here though pw is this user's password, as the sign-in test
            // shows by finding the user with it.
            Assert.Equal("-1", Helper.GetjsondataPOST(services.Url + "SecurityFinder/ValidateLogin", "{\"UserName\":\"" + user.UserName + "\",\"Password\":\"pw\"}"));
        }

        [Fact]
        public void SchedulesPostedAsTextJsonAreStoredAndLicencesHaveAWindow()
        {
            UserEntity user = services.NewLicensedUser(1, 1);
            int layout = AddLayout(user, "Hall");

            // Days left out of the JSON, such as Sunday, read back false, and Start_Time_String
            // comes back as the same text.
            string id = PostSchedule("{\"LOT_ID\":" + layout + ",\"SCD_Name\":\"Mornings\",\"Start_Time_String\":\"01/12/2026 08:00 AM\",\"Monday\":true,\"Repeat\":2,\"GRP_ID\":0}");
            scheduleEntity schedule = services.Get<scheduleEntity>("ScheduleFinder/GetScheduleByID(USR_ID=" + user.USR_ID + ",SCD_ID=" + id + ")");

            Assert.Equal("Mornings", schedule.SCD_Name);
            Assert.Equal("01/12/2026 08:00 AM", schedule.Start_Time_String);
            Assert.True(schedule.Monday);
            Assert.False(schedule.Sunday);
            Assert.Equal(2, schedule.Repeat);
            // today is day/month/year text in the query; the licence answers "1" for today and an
            // empty string 31 days ahead or one day back, matching the 30-day window seen at
            // check-in.
            string query = "UserDevicesFinder/DoesUserHasLiscense?USR_ID=" + user.USR_ID + "&today=";
            Assert.Equal("\"1\"", services.Get(query + DateTime.Now.ToString("dd/MM/yyyy")));
            Assert.Equal("\"\"", services.Get(query + DateTime.Now.AddDays(31).ToString("dd/MM/yyyy")));
            Assert.Equal("\"\"", services.Get(query + DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy")));
        }

        [Fact]
        public void PlayListsOfAPanelAreAddedListedInOrderUpdatedAndDeleted()
        {
            UserEntity user = services.NewLicensedUser(1, 1);
            int layout = AddLayout(user, "Hall");
            string stored = Upload(user, "sea.png", new byte[] { 9 });
            int fileID = services.Get<List<UserFilesEntity>>("UserFilesFinder/SelectAllUserFiles(User_ID=" + user.USR_ID + ")").Single().ID.Value;
            // An RSS row is inserted with plain SQL, its title tagged with the user ID so this
            // test can tell it apart; Last on the feed list is expected to be that row.
            services.Execute("INSERT INTO RSS (Logo, Channel_Title, Feed_Url, Language) VALUES ('logo.png', @p0, 'http://feed.test/rss', 'en')", "News " + user.USR_ID);
            int rss = services.Get<List<RSSEntity>>("UserFilesFinder/SelectAllRSS()").Last().ID.Value;
            string panel = ",Layout_ID=" + layout + ",Panel_No=1,User_ID=" + user.USR_ID;
            // Seq sets play order, not call order: the image is Seq 2, the feed Seq 1 and the text
            // Seq 3, so the listing reads R, I, T.
            services.Get("UserFilesFinder/AddImage(Seq=2" + panel + ",File_ID=" + fileID + ",Interval=5)");
            services.Get("UserFilesFinder/AddRSS(Seq=1,RSS_ID=" + rss + ",Recent=3" + panel + ",Interval=7)");
            // The text entry is posted as a JSON body and becomes a playlist entry only, not one
            // of the user's files.
            Helper.GetjsondataPOST(services.Url + "UserFilesFinder/InsertTextPOST", "{\"USR_ID\":" + user.USR_ID + ",\"Seq\":3,\"FileName\":\"Welcome\",\"FileDesc\":\"Welcome\",\"USR_LOT_ID\":" + layout + ",\"PanelNo\":1,\"Interval\":4}");
            string list = "UserFilesFinder/SelectUserPlaylistInPanel(Panel_ID=1,Layout_ID=" + layout + ",User_ID=" + user.USR_ID + ")";

            List<UserPlayListsEntity> entries = services.Get<List<UserPlayListsEntity>>(list);

            Assert.Equal(new[] { "R", "I", "T" }, entries.Select(e => e.PlayType));
            Assert.Equal("News " + user.USR_ID, entries[0].Channel_Title);
            Assert.Equal(stored, entries[1].FileName);
            Assert.Equal(1, entries[1].FileSize);
            Assert.Equal("Welcome", entries[2].FileDesc);
            Assert.DoesNotContain(services.Get<List<UserFilesEntity>>("UserFilesFinder/SelectAllUserFiles(User_ID=" + user.USR_ID + ")"), f => f.FileDesc == "Welcome");

            // Moving the feed to Seq 9 and deleting the image leaves text (Seq 3) before feed (Seq
            // 9), and the feed's interval reads back 6.
            Assert.Equal("true", services.Get("UserFilesFinder/UpdatePlayList(USR_ID=" + user.USR_ID + ",Seq=9,Recent=0,Interval=6,PlayList_ID=" + entries[0].ID + ")"));
            Assert.Equal("\"1\"", services.Get("UserFilesFinder/DeletePlayList(PlayListID=" + entries[1].ID + ",User_ID=" + user.USR_ID + ")"));
            entries = services.Get<List<UserPlayListsEntity>>(list);
            Assert.Equal(new[] { "T", "R" }, entries.Select(e => e.PlayType));
            Assert.Equal(6, entries[1].Interval);
            Assert.Equal("false", services.Get("UserFilesFinder/UpdatePlayList(USR_ID=0,Seq=1,Recent=0,Interval=6,PlayList_ID=" + entries[0].ID + ")"));
        }

        [Fact]
        public void DevicesAreListedByGroupWithTheirSchedules()
        {
            UserEntity user = services.NewLicensedUser(2, 1);
            int layout = AddLayout(user, "Hall");
            services.Get("UserDevicesFinder/SaveUserGroups(USR_ID=" + user.USR_ID + ",GRP_ID=0,GRP_Name=Front,DML=I)");
            int group = services.Get<List<UserDevicesEntity>>("UserDevicesFinder/GetUserGroups(USR_ID=" + user.USR_ID + ")").Last().ID.Value;
            List<User_Devices> devices = Devices(user);
            services.Get("UserDevicesFinder/SaveDeviceGroup(USR_ID=" + user.USR_ID + ",GRP_ID=" + group + ",DEV_ID=" + devices[0].ID + ")");
            string schedule = PostSchedule("{\"LOT_ID\":" + layout + ",\"SCD_Name\":\"Front only\",\"GRP_ID\":" + group + "}");
            Helper.GetjsondataPOST(services.Url + "UserDevicesFinder/UpdateDevice", "{\"ID\":" + devices[0].ID + ",\"BG_Interval\":0}");
            // Only the first device checks in, so it lists as Online and the second, which has not
            // checked in, as Offline.
            services.Get("DevicesFinder/CheckCode(DevData=abc-Main,Code=" + devices[0].GeneratedCode + "," + Now + ",InternalFreeSpace=1G,ExternalFreeSpace=2G)");
            // Here today is passed as ticks, not as formatted text; the group ID closes the
            // address per call, with 0 listing devices in no group.
            string query = "UserDevicesFinder/GetUserDevices(USR_ID=" + user.USR_ID + ",LCN_ID=" + user.LCN_ID + ",today=" + DateTime.Now.Ticks + ",GRP_ID=";

            UserDevicesEntity grouped = services.Get<List<UserDevicesEntity>>(query + group + ")").Single();
            UserDevicesEntity ungrouped = services.Get<List<UserDevicesEntity>>(query + "0)").Single();

            Assert.Equal(devices[0].ID, grouped.ID);
            Assert.Equal("Online", grouped.Status);
            Assert.Equal(devices[1].ID, ungrouped.ID);
            Assert.Equal("Offline", ungrouped.Status);
            List<UserDevicesEntity> withSchedules = services.Get<List<UserDevicesEntity>>("ScheduleFinder/SelectAllUserDevicesSchedules(User_ID=" + user.USR_ID + ",LCN_ID=" + user.LCN_ID + ")");
            // The schedule posted for the group reaches only the grouped device, so the other
            // device has no layouts.
            UserLayoutEntity linked = withSchedules.Single(d => d.ID == devices[0].ID).layouts.Single();
            Assert.Equal(layout, linked.ID);
            Assert.Equal(int.Parse(schedule), linked.SCD_ID);
            Assert.Equal("Front only", linked.SCD_Data);
            Assert.Empty(withSchedules.Single(d => d.ID == devices[1].ID).layouts);
            scheduleEntity listed = services.Get<List<scheduleEntity>>("ScheduleFinder/SelectAllUserSchedules(User_ID=" + user.USR_ID + ")").Single();
            Assert.Equal("Hall", listed.Layout_Title);
            Assert.Equal("Front", listed.GroupName);
            // A schedule moved into the group reaches the group's device.
            string moved = PostSchedule("{\"LOT_ID\":" + layout + ",\"SCD_Name\":\"Moved\",\"GRP_ID\":0}");
            // Posting again with SCD_ID and USR_ID updates that schedule, and the reply is the
            // same ID.
            Assert.Equal(moved, PostSchedule("{\"SCD_ID\":" + moved + ",\"USR_ID\":" + user.USR_ID + ",\"LOT_ID\":" + layout + ",\"SCD_Name\":\"Moved\",\"GRP_ID\":" + group + "}"));
            Assert.Contains(services.Get<List<UserDevicesEntity>>("ScheduleFinder/SelectAllUserDevicesSchedules(User_ID=" + user.USR_ID + ",LCN_ID=" + user.LCN_ID + ")")
                                .Single(d => d.ID == devices[0].ID).layouts, l => l.SCD_ID == int.Parse(moved));
        }

        [Fact]
        public void SignInFindsTheUserOnlyWithTheRightPassword()
        {
            UserEntity user = services.NewLicensedUser(1, 1);

            string signIn = services.Url + "SecurityFinder/SelectUserByName", body = "{\"UserName\":\"" + user.UserName + "\",\"Password\":";
            UserEntity found = Helper.Deserialise<UserEntity>(Helper.GetjsondataPOST(signIn, body + "\"pw\"}"));

            Assert.Equal(user.USR_ID, found.USR_ID);
            Assert.Equal(user.Email, found.Email);
            Assert.Equal(user.LCN_ID, found.LCN_ID);
            // A wrong password gives an empty reply, not a user.
            Assert.Equal("", Helper.GetjsondataPOST(signIn, body + "\"wrong\"}"));
        }
    }
}
