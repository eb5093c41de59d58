/*
 * Marks access-level-group module mappings by reporting the AccessLevelGroup entity type as a
 * 16-bit code.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(AccessLevelGroupModuleMapping))]
    public partial class AccessLevelGroupModuleMapping : BaseAccessLevelGroupModuleMapping, IEntityModuleMappingFor
    {
        public virtual UInt16 HWEntityTypeMappingFor { get { return (UInt16)EntityTypeEnum.AccessLevelGroup;} }
    }
}
