namespace Dralelin.Core
{
    // Auto-generated from User Module Mapping (351 on 2020-06-03 09:31:36Z).

    using System.Data.Common;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Concrete user-to-module mapping.
    /// </summary>
    [DataContract]
	[KnownType(typeof(UserModuleMapping))]
    public class UserModuleMapping : BaseUserModuleMapping, IHWBoundEntity, IModuleId, IEntityModuleMapping, IEntityModuleMappingFor  /* PersistenceClass custom or new file */
    {

        /// <summary>
        /// Tags this mapping as belonging to user entities, not logins.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor
        {
            get { return (ushort)EntityTypeEnum.User; }
        }
	}
}
