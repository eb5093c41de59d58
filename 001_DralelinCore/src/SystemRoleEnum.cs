namespace Dralelin.Core {
    /// <summary>
    /// Define the technician role with which the panel is accessed.
    /// </summary>
    public enum SystemRoleEnum : int
    {
        /// <summary>
        /// The technician role is not supported in this version.
        /// </summary>
        NotSupported = 0,
        /// <summary>
        /// The Installer has the highest permissions in the system. The permission he does not have is to create anotear Installer.
        /// </summary>
        Installer = 1,
        /// <summary>
        /// The administrator has limited permissions, is provided from an installer inside his system role list;
        /// </summary>
        Administrator = 2,
        /// <summary>
        /// The Operator can only arm/disarm the system. It does not permit the system configuration. The operator can be created from an installer or administrator.        
        /// </summary>
        Operator = 3,
        /// <summary>
        /// The Guest, at the moment is not used.
        /// </summary>
        Guest = 4,
        /// <summary>
        /// Logout is a pseudo role. When the application is restarted, automatically returns to this role;
        /// </summary>
        Logout = 5,
        /// <summary>
        /// Only for internal use
        /// </summary>
        CustomRole = 6,
    }
}
