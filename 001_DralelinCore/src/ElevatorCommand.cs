/*
 * Carries one command for an elevator and derives its module id and entity type from the
 * referenced Elevator. MustCache and MustSave are always false, and HasChanges is always true,
 * independent of the fields.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class ElevatorCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Both properties dereference Elevator, so it must be assigned first or a
        /// NullReferenceException follows. The entity type is GetHWEntityType's result cast to
        /// EntityTypeEnum.
        /// </summary>
        public Guid ModuleId => Elevator.ModuleId;
        public EntityTypeEnum EntityType => (EntityTypeEnum)Elevator.GetHWEntityType();

        [DataMember]
        public virtual Elevator Elevator { get; set; }
        [DataMember]
        public virtual ElevatorCommandEnum Command { get; set; }

        [DataMember]
        public override bool MustCache
        {
            get
            {
                return (false);
            }
        }

        [DataMember]
        public override bool MustSave
        {
            get
            {
                return (false);
            }
        }

        public override bool HasChanges
        {
            get
            {
                return (true);
            }
        }

        public ElevatorCommand() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
