/*
 * Links one floor group to one floor by their Guids and tracks whether either Guid has changed
 * since the last reset. Each setter marks its flag only when the Guid differs, HasChanges ORs the
 * two flags, and the constructor ends with ResetState.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "BaseElevatorFloorGroupFloorMapping")]
    public abstract class BaseElevatorFloorGroupFloorMapping : BaseEntity
	{
		#region state fields
		/// <summary>
		/// No default is assigned, so both ids start as Guid.Empty, and assigning Guid.Empty to a
		/// new mapping is not a change.
		/// </summary>
		private System.Guid m_FloorGroupId;

		private System.Guid m_FloorId;
		#endregion state fields

		#region public properties
		[DataMember]
		public virtual System.Guid FloorGroupId
		{
			get
			{
				return m_FloorGroupId;
			}
			set
			{
				if (m_FloorGroupId != value)
				{
					m_FloorGroupId = value;
					this.FloorGroupId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool FloorGroupId_IsDirty { get; private set; }

		[DataMember]
		public virtual System.Guid FloorId
		{
			get
			{
				return m_FloorId;
			}
			set
			{
				if (m_FloorId != value)
				{
					m_FloorId = value;
					this.FloorId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool FloorId_IsDirty { get; private set; }

		public override bool HasChanges
		{
			get
			{
				return this.FloorGroupId_IsDirty || this.FloorId_IsDirty ;
			}
		}
		#endregion public properties

        public BaseElevatorFloorGroupFloorMapping ()
		{
			this.ResetState();
		}
		
		#region public functions
		public override void ResetState()
		{
			base.ResetState();
			this.FloorGroupId_IsDirty = false;
			this.FloorId_IsDirty = false;
		}
		#endregion public functions
	}
}
