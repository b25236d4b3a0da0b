/*
 * Calls the finder classes in process, with no HTTP in between, on the database the shared
 * Services fixture prepares, checking registration and password change in SecurityFinder and that
 * a scheduled layout is listed with its linked device.
 */
using System;
using System.Linq;
using CalsaTix.BIZ.Component;
using CalsaTix.BIZ.Entity;
using Xunit;

namespace CalsaTix.Tests
{
    /// <summary>The model on SQLite, through the services' own classes.</summary>
    [Collection("Services")]
    public class ModelTests
    {
        readonly ServicesFixture services;

        public ModelTests(ServicesFixture services)
        {
            this.services = services;
        }

        [Fact]
        public void UsersRegisterOnceAndChangeTheirPasswordWithTheOldOne()
        {
            SecurityFinder finder = new SecurityFinder();
            // Ticks make name and mail unique, so registering does not clash with users left by
            // other tests or runs.
            string name = "model" + DateTime.Now.Ticks, mail = name + "@mail.test";
            UserEntity user = finder.RegisterUser(name, "secret", mail);

            Assert.True(user.USR_ID > 0);
            Assert.Null(finder.RegisterUser(name, "other", "other" + mail));
            Assert.Equal("secret", finder.GetUserByEmail(mail).Password);
            // Arguments are the new password, the user ID as text and the old password; a wrong
            // old one gives null and changes nothing.
            Assert.Null(finder.ChangePassword("new", user.USR_ID.ToString(), "wrong"));
            Assert.Equal("secret", finder.GetUserByEmail(mail).Password);
            Assert.NotNull(finder.ChangePassword("new", user.USR_ID.ToString(), "secret"));
            Assert.Equal("new", finder.GetUserByEmail(mail).Password);
        }

        [Fact]
        public void LayoutsAreListedWithTheDevicesLinkedToThem()
        {
            UserEntity user = services.NewLicensedUser(1, 1);
            int layout = new LayoutFinder().AddNewLayout(user.USR_ID.ToString(), "Lobby");
            new ScheduleFinder().ChangeSchedule(new scheduleEntity { LOT_ID = layout, SCD_Name = "All day", GRP_ID = 0 });

            // Single expects exactly one layout for this fresh user, and its devices are compared
            // with that user's one User_Devices row.
            UserLayoutEntity listed = new LayoutFinder().SelectAllUserLayoutsDeviceDetailed(user.USR_ID.ToString()).Single();

            Assert.Equal("Lobby", listed.Title);
            using (CalsatixEntities context = new CalsatixEntities())
                Assert.Equal(context.User_Devices.Single(dev => dev.USR_ID == user.USR_ID).ID, listed.devices.Single().ID);
        }
    }
}
