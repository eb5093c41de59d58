/*
 * Extends the generated login entity with two static GUID fields and an enum view of the integer
 * SystemRole.
 */
namespace Dralelin.Core
{
    // Auto-generated from User Login (220 on 2020-08-19 09:13:40Z).

    using System;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    [DataContract]
	[KnownType(typeof(UserLogin))]
    public class UserLogin : BaseUserLogin, IAccessLevelGroupAssignedEntity, IUserAssignedEntity /* PersistenceClass custom or new file */
    {
        public static Guid InstallGui = new Guid("47705B5E-C6C6-4223-97D1-A9513BFD4D26");
        public static Guid AdministratorGui = new Guid("1A2DD7BE-DA4D-FE4A-A19F-F6374EEAB3AF");

        public virtual SystemRoleEnum UserSystemRole
        {
            get { return (SystemRoleEnum)SystemRole; }
            // Writes through the SystemRole setter, so only an actual change sets
            // SystemRole_IsDirty.
            set { SystemRole = (int)value; }
        }
	}
}
