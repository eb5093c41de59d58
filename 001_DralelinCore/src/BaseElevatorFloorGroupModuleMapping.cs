/*
 * Records one module mapping for an elevator floor group: a required ModuleId, an optional
 * EntityId, a hardware id and state, and sync version counters. As in the other entities, each
 * setter writes its value and raises its own _IsDirty flag only on an actual change; HasChanges
 * ORs the seven flags, and ResetState clears them. The constructor sets the defaults through the
 * setters and then resets, so a new mapping starts with no reported changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "BaseElevatorFloorGroupModuleMapping")]
    public abstract class BaseElevatorFloorGroupModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
	{
		#region static default values
		/// <summary>
		/// HWState's default is the only non-zero one here; the constructor reads these public
		/// statics each time, so changing them affects mappings created afterwards.
		/// </summary>
		[DataMember]
public static byte HWStateDefaultValue = 1;
		
		[DataMember]
public static uint LastSyncVersionDefaultValue = 0;
		
		[DataMember]
public static uint CurrentVersionDefaultValue = 0;
		
		[DataMember]
public static byte SyncStateDefaultValue = 0;
		#endregion static default values

		#region state fields
		private System.Guid m_ModuleId;

		private System.Nullable<System.Guid> m_EntityId;

		/// <summary>
		/// No default is assigned, so HWId starts at 0, unlike the -1 used by BaseElevatorFloor and
		/// BaseElevatorFloorGroup.
		/// </summary>
		private int m_HWId;

		private byte m_HWState;

		private int m_LastSyncVersion;

		private int m_CurrentVersion;

		private byte m_SyncState;
		#endregion state fields

		#region public properties
		[DataMember]
		public virtual System.Guid ModuleId
		{
			get
			{
				return m_ModuleId;
			}
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					this.ModuleId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

		[DataMember]
		public virtual System.Nullable<System.Guid> EntityId
		{
			get
			{
				return m_EntityId;
			}
			set
			{
				// Treated as changed when exactly one side is null or both hold different Guids;
				// null to null or G to G is no change.
				if ((m_EntityId == null) != (value == null) || (m_EntityId != null && value != null && m_EntityId.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					m_EntityId = value;
					this.EntityId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

		[DataMember]
		public virtual int HWId
		{
			get
			{
				return m_HWId;
			}
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					this.HWId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

		[DataMember]
		public virtual byte HWState
		{
			get
			{
				return m_HWState;
			}
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					this.HWState_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

		[DataMember]
		public virtual uint LastSyncVersion
		{
			get
			{
				return (uint)m_LastSyncVersion;
			}
			set
			{
				// Unchecked cast: uint values above 2147483647 are kept as negative ints and come
				// back unchanged through this uint getter; for example, 4294967295 is stored as
				// -1.
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Shares the field and dirty flag of LastSyncVersion but is not a DataMember, so it stays
		/// out of the serialized form.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

		[DataMember]
		public virtual uint CurrentVersion
		{
			get
			{
				return (uint)m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}

		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

		[DataMember]
		public virtual byte SyncState
		{
			get
			{
				return m_SyncState;
			}
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					this.SyncState_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

		public override bool HasChanges
		{
			get
			{
				return this.ModuleId_IsDirty || this.EntityId_IsDirty || this.HWId_IsDirty || this.HWState_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.SyncState_IsDirty ;
			}
		}
		#endregion public properties

        public BaseElevatorFloorGroupModuleMapping ()
		{
			// assign default values to non-nullable fields
			this.HWState = HWStateDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			// Must follow the assignments, because HWState 1 differs from the initial 0 and raises
			// HWState_IsDirty, which this call clears.
			this.ResetState();
		}
		
		#region public functions
		public override void ResetState()
		{
			// The base reset runs first; afterwards only this class's flags are cleared, and
			// values are kept.
			base.ResetState();
			this.ModuleId_IsDirty = false;
			this.EntityId_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.SyncState_IsDirty = false;
		}
		#endregion public functions
	}
}
