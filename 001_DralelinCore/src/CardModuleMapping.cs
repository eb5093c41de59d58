/*
 * Marks card module mappings by reporting the Card entity type as a 16-bit code.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(CardModuleMapping))]
    public partial class CardModuleMapping : BaseCardModuleMapping, IEntityModuleMappingFor
    {
        public virtual UInt16 HWEntityTypeMappingFor { get { return (UInt16)EntityTypeEnum.Card; } }
    }
}
