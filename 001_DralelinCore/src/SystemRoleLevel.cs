namespace Dralelin.Core {
    /// <summary>
    /// Define the technician role with which the panel is accessed.
    /// </summary>
    public enum SystemRoleLevel : int
    {
        /// <summary>
        /// It is an inconsistancy value. Therefore should be never used. Only in this way the gap in the permissions level can be used.
        /// </summary>
        Logout = -1,
        /// <summary>
        /// The Guest, at the moment is not used.
        /// </summary>
        Guest = 0,
        /// <summary>
        /// The Operator can only arm/disarm the system. It does not permit the system configuration. The operator can be created from an installer or administrator.    
        /// </summary>
        Operator = 1 << 12,
        /// <summary>
        /// The administrator has limited permissions, is provided from an installer inside his system role list;
        /// </summary>
        Administrator = 2 << 12,
        /// <summary>
        /// The Installer has the highest permissions in the system. The permission he does not have is to create anotear Installer.
        /// </summary>
        Installer = 4 << 12
    }
}
