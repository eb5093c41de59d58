/*
 * Links one user id to one access-level id as two Guid properties, each raising its own dirty flag
 * only when assigned a different value; HasChanges ORs the two flags and ResetState clears them.
 */
using System;

namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract()]
	public abstract class BaseUserAccessLevelMapping : BaseEntity
	{

        private Guid m_UserId;

        [System.Runtime.Serialization.DataMember()]
		public virtual Guid UserId 
		{
      		get 
			{
				return m_UserId;
			}
      		set
			{
				// Guids compare by value, so reassigning the same id raises no flag.
				if ((value != m_UserId))
				{
					m_UserId = value;
					UserId_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool UserId_IsDirty { get; private set; }

        private Guid m_AccessLevelId;

        [System.Runtime.Serialization.DataMember()]
		public virtual Guid AccessLevelId 
		{
      		get 
			{
				return m_AccessLevelId;
			}
      		set
			{
				if ((value != m_AccessLevelId))
				{
					m_AccessLevelId = value;
					AccessLevelId_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool AccessLevelId_IsDirty { get; private set; }

        public override bool HasChanges
        {
            get
            {
                return UserId_IsDirty || AccessLevelId_IsDirty;
            }
        }

        /// <summary>
        /// Leaves both ids at their default and clears the flags, so a new mapping reports no
        /// changes.
        /// </summary>
        public BaseUserAccessLevelMapping()
		{
			ResetState();
		}

        public override void ResetState()
		{
			base.ResetState();

			this.UserId_IsDirty 	= false;

			this.AccessLevelId_IsDirty 	= false;
        
		}
	}
}
