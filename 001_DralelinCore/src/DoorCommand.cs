/*
 * Carries one command aimed at a door, with an optional side, user and card family and a time
 * value. It takes its module id and entity type from the referenced Door.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DoorCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Both ModuleId and EntityType read through Door, so Door must be assigned first; a null
        /// Door throws NullReferenceException. EntityType is the Door's GetHWEntityType result cast
        /// to EntityTypeEnum.
        /// </summary>
        public Guid ModuleId => Door.ModuleId;
        public EntityTypeEnum EntityType => (EntityTypeEnum)Door.GetHWEntityType();

        [DataMember]
        public virtual Door Door { get; set; }
        [DataMember]
        public virtual DoorCommandEnum Command { get; set; }
        [DataMember]
        public virtual uint Time { get; set; }
        [DataMember]
        public virtual byte? DoorSide { get; set; }
        [DataMember]
        public virtual Guid? UserId { get; set; }
        [DataMember]
        public virtual byte? CardFamily { get; set; }
        
        /// <summary>
        /// MustCache and MustSave are constant false, and HasChanges constant true, whatever the
        /// fields hold.
        /// </summary>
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

        /// <summary>
        /// Time starts at uint.MaxValue rather than 0, so a command built without setting Time
        /// carries the largest possible value.
        /// </summary>
        public DoorCommand()
        {
            Time = uint.MaxValue;
        }
    }
}
