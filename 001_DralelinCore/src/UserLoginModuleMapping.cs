namespace Dralelin.Core
{
    // Auto-generated from User Login Module Mapping (348 on 2020-06-03 09:33:51Z).

    using System.Data.Common;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Concrete login-to-module mapping.
    /// </summary>
    [DataContract]
	[KnownType(typeof(UserLoginModuleMapping))]
    public class UserLoginModuleMapping : BaseUserLoginModuleMapping, IHWBoundEntity, IModuleId, IEntityModuleMapping, IEntityModuleMappingFor  /* PersistenceClass custom or new file */
    {

        /// <summary>
        /// Tags this mapping as belonging to user login entities, as opposed to UserModuleMapping,
        /// which uses the user type.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor
        {
            get { return (ushort)EntityTypeEnum.UserLogin; }
        }
	}
}
