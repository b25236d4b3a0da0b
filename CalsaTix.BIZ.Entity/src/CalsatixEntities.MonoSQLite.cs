// Adapts the CalsatixEntities model to Mono and SQLite: Mono's System.Data.Entity lacks its own
// schema resources (they are taken from EntityFramework.dll, which holds the same ones), and
// SQLite hands INTEGER keys back as Int64 where the model expects Int32.
namespace CalsaTix.BIZ.Entity
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Reflection;

    public partial class CalsatixEntities
    {
        static CalsatixEntities()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) => args.Name.StartsWith("System.Data.Resources.")
                ? Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089") : null;
            SQLiteConnection.Changed += (sender, args) =>
            {
                SQLiteConnection connection = sender as SQLiteConnection;
                if (connection != null && args.EventType == SQLiteConnectionEventType.Opened)
                {
                    connection.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
                    connection.AddTypeMapping("INTEGER", DbType.Int32, false);
                }
            };
        }
    }
}
