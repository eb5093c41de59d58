/*
 * Carries a monitoring command for a module and entity type, optionally aimed at one hardware id.
 * Constructors chain to defaults of Undefined type and GetStatus, and the three-argument form sets
 * HWId to -1. HasChanges is always true, while MustCache and MustSave are always false.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class MonitoringCommandEntity : BaseEntity , IEntityCommand
    {
        public MonitoringCommandEntity(Guid aModuleId, EntityTypeEnum aEntityType, MonitorStatusCommandEnum command)
        {
            ModuleId = aModuleId;
            EntityType = aEntityType;
            Command = command;
            HWId = -1; // Case where we want to As for all Hw Ide
        }

        public MonitoringCommandEntity(Guid aModuleId, EntityTypeEnum aEntityType, MonitorStatusCommandEnum command, int aHWId)
        {
            ModuleId = aModuleId;
            EntityType = aEntityType;
            Command = command;
            HWId = aHWId;
        }
        /// <summary>
        /// With only a module id, this becomes a GetStatus command for the Undefined type with HWId
        /// -1; the parameterless form does the same for Guid.Empty.
        /// </summary>
        public MonitoringCommandEntity(Guid aModuleId)
          : this(aModuleId, EntityTypeEnum.Undefined, MonitorStatusCommandEnum.GetStatus)
        {
        }

        public MonitoringCommandEntity()
            : this(Guid.Empty, EntityTypeEnum.Undefined, MonitorStatusCommandEnum.GetStatus)
        {
        }

        [DataMember]
        public virtual Guid ModuleId { get; set; }

        [DataMember]
        public virtual EntityTypeEnum EntityType { get; set; }

        [DataMember]
        public virtual MonitorStatusCommandEnum Command{ get; set; }

        [DataMember]
        public virtual int HWId { get; set; }


        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public override bool MustSave { get { return false; } }

        public override bool HasChanges { get { return true; } }
    }
}
