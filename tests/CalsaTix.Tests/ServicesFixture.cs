/*
 * Runs the service program as a separate mono process from a temporary copy of the build output,
 * with a fresh SQLite database and a config rewritten to a free loopback port. It is shared by
 * every test class in the "Services" collection. The constructor sets Url, the database path and
 * the process, so it must finish before any other call. Execute writes straight to the database
 * file, while Get and NewUser go through the service over HTTP; Dispose stops the process and
 * removes the folder.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalsaTix.BIZ.Component;
using CalsaTix.BIZ.Entity;
using CalsaTix.Classes;
using Xunit;

namespace CalsaTix.Tests
{
    /// <summary>
    /// The service program, run from a copy of its folder with a database built from the schema
    /// script and on a free loopback port; called through the site's own client. The tests read
    /// the same database through the model.
    /// </summary>
    public class ServicesFixture : IDisposable
    {
        public readonly string Url;
        public readonly string Folder;
        readonly string database;
        readonly Process services;
        /// <summary>
        /// Static so all instances share it, and incremented atomically so that two names made in
        /// the same tick still differ.
        /// </summary>
        static int users;

        public ServicesFixture()
        {
            string built = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Folder = Path.Combine(Path.GetTempPath(), "calsatix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            // Points |DataDirectory| in this process at the copied folder; the trailing separator
            // lets relative paths be appended directly.
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder + Path.DirectorySeparatorChar);
            database = Path.Combine(Folder, "calsatix.db");
            // SQLite creates calsatix.db on first open, so running the schema script here builds
            // the whole database.
            Execute(File.ReadAllText(Path.Combine(built, "CalsatixModel.sqlite.sql")));
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the system choose a free port, which is read back and
            // released so the service can bind it.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            string config = Path.Combine(Folder, "CalsaTix.BIZ.Component.exe.config");
            // Only the exact default address string is replaced; any other address in the config
            // is left as it is.
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8081/", Url));
            ProcessStartInfo start = new ProcessStartInfo("mono", "CalsaTix.BIZ.Component.exe") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // A server whose culture writes dates and times otherwise than English.
            start.EnvironmentVariables["LC_ALL"] = start.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
            services = Process.Start(start);
            // Blocks until the service writes its first line of output, which is taken as the sign
            // that it is listening.
            services.StandardOutput.ReadLine();
        }

        public void Execute(string sql, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // Values bind by position, so values (3, 5) become @p0 = 3 and @p1 = 5 in the SQL
                // text.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        public string Get(string path)
        {
            return Helper.Getjsondata(Url + path);
        }

        public T Get<T>(string path)
        {
            return Helper.Deserialise<T>(Get(path));
        }

        public UserEntity NewUser()
        {
            string name = "user" + Interlocked.Increment(ref users) + "x" + DateTime.Now.Ticks;
            return Helper.Deserialise<UserEntity>(Helper.GetjsondataPOST(Url + "SecurityFinder/RegisterUser", "{\"UserName\":\"" + name + "\",\"Password\":\"pw\",\"Email\":\"" + name + "@mail.test\"}"));
        }

        /// <summary>A new user holding a new licence of that many devices and layouts, with its devices.</summary>
        public UserEntity NewLicensedUser(int devices, int layouts)
        {
            UserEntity user = NewUser();
            Execute("INSERT INTO License (NoOfDevices, NoOfLayouts, MaximumStorage, NoOfDays) VALUES (@p0, @p1, 100, 30)", devices, layouts);
            // The last entry in the returned list is taken as the licence inserted just above.
            int licence = Get<System.Collections.Generic.List<LicenceEntity>>("SecurityFinder/SelectAllLicences()").FindLast(l => true).Licence_Id;
            user = Get<UserEntity>("SecurityFinder/InsertUserLicence(Licence_ID=" + licence + ",User_ID=" + user.USR_ID + ")");
            // The licence counts from the second it was stored in (the store compares whole seconds).
            Thread.Sleep(1100);
            return user;
        }

        public void Dispose()
        {
            // WaitForExit after Kill ensures the process no longer holds files in the folder
            // before it is deleted.
            services.Kill();
            services.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Test classes marked [Collection("Services")] share one ServicesFixture instance for the
    /// whole run.
    /// </summary>
    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture>
    {
    }
}
