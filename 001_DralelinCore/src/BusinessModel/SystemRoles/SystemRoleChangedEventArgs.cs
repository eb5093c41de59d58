/*
 * Carries one flag, IsLogged, for handlers of a system-role change; it is set once in the
 * constructor and read-only afterward.
 */
using System;

namespace Dralelin.Core.BusinessModel.SystemRoles
{
    public class SystemRoleChangedEventArgs : EventArgs
    {
        public SystemRoleChangedEventArgs(bool aLogged)
        {
            IsLogged = aLogged;
        }

        public Boolean IsLogged
        {
            get;
            private set;
        }
    }
}
