/*
 * Links a user to an elevator floor group by two Guid ids. Each setter raises its own dirty flag
 * only when the id actually changes. HasChanges reports either flag, and ResetState clears both.
 */
using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseUserElevatorFloorGroupMapping : BaseEntity
    {
        [DataMember]
        public virtual Guid UserId
        {
            get { return m_UserId; }
            set { if (m_UserId != value) { m_UserId = value; UserId_IsDirty = true; } }
        }
        private Guid m_UserId;
        [DataMember]
        public virtual bool UserId_IsDirty { get; private set; }

        [DataMember]
        public virtual Guid ElevatorFloorGroupId
        {
            get { return m_ElevatorFloorGroupId; }
            set { if (m_ElevatorFloorGroupId != value) { m_ElevatorFloorGroupId = value; ElevatorFloorGroupId_IsDirty = true; } }
        }
        private Guid m_ElevatorFloorGroupId;
        [DataMember]
        public virtual bool ElevatorFloorGroupId_IsDirty { get; private set; }

        public override bool HasChanges
        {
            get
            {
                return (UserId_IsDirty || ElevatorFloorGroupId_IsDirty);
            }
        }

        /// <summary>
        /// No defaults are assigned, so both ids start as Guid.Empty. ResetState runs so that a new
        /// mapping reports no changes.
        /// </summary>
        public BaseUserElevatorFloorGroupMapping()
        {
            ResetState();
        }

        public override void ResetState()
        {
            base.ResetState();
            UserId_IsDirty = false;
            ElevatorFloorGroupId_IsDirty = false;
        }
    }

    [DataContract]
    [KnownType(typeof(UserElevatorFloorGroupMapping))]
    public class UserElevatorFloorGroupMapping : BaseUserElevatorFloorGroupMapping { }
}
