/*
 * Holds two Guid references and tracks, for each reference, whether it changed since the last
 * reset. Each setter sets its flag only when the new Guid differs, and HasChanges is true if
 * either flag is set. The constructor calls ResetState, so a new object reports no changes.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseAccessLevelGroupAccessLevelMapping : BaseEntity
    {
		private Guid m_AccessLevelGroupId;
		private Guid m_AccessLevelId;

		[DataMember]
		public virtual Guid AccessLevelGroupId
        {
            get { return m_AccessLevelGroupId; }
            set
            {
                if (m_AccessLevelGroupId != value)
                {
                    m_AccessLevelGroupId = value;
                    AccessLevelGroupId_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool AccessLevelGroupId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid AccessLevelId
        {
            get { return m_AccessLevelId; }
            set
            {
                if (m_AccessLevelId != value)
                {
                    m_AccessLevelId = value;
                    AccessLevelId_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool AccessLevelId_IsDirty { get; private set; }


		public override bool HasChanges
        {
            get
            {
                return AccessLevelGroupId_IsDirty ||
                       AccessLevelId_IsDirty;
            }
        }


		public BaseAccessLevelGroupAccessLevelMapping()
        {
          // No defaults are applied, so both Guids keep their default value; the reset only clears
          // the flags.
          ResetState();
        }


		public override void ResetState()
        {
            base.ResetState();

			AccessLevelGroupId_IsDirty = false;
			AccessLevelId_IsDirty = false;

        }
    }
}
