/*
 * Marks access-level module mappings by reporting the AccessLevel entity type as a 16-bit code.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(AccessLevelModuleMapping))]
    public partial class AccessLevelModuleMapping : BaseAccessLevelModuleMapping, IEntityModuleMappingFor
    {
        public virtual UInt16 HWEntityTypeMappingFor { get { return (UInt16)EntityTypeEnum.AccessLevel; } }
    }
}
