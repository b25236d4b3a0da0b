/*
 * Holds one UserEntity per client session and lets the caller read or replace it.
 */
namespace CalsaTix.BIZ.Component
{
    using System;
    using System.ServiceModel;
    using CalsaTix.BIZ.Entity;

    /// <summary>
    /// PerSession keeps one instance, and so one usr value, across calls from the same session.
    /// </summary>
    [ServiceBehavior(InstanceContextMode=InstanceContextMode.PerSession)]
    public class UserService
    {
        public UserEntity usr = new UserEntity();

        public UserEntity GetUser()
        {
            return usr;
        }

        public void SetUser(UserEntity myusr)
        {
            this.usr = myusr;
            Console.WriteLine("setUser");
        }
    }
}
