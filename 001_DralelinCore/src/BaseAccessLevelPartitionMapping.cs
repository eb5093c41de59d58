/*
 * Holds a change-tracked link between a partition, an access level and an optional schedule, plus
 * a byte sync state, as a data-contract entity. Each setter stores a value and sets that
 * property's dirty flag only when the value differs from the stored one. HasChanges combines the
 * four flags, and ResetState clears them after the base reset. The constructor applies the default
 * through the setter and then resets, so a new instance reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseAccessLevelPartitionMapping : BaseEntity
	{
		#region Private Members

		private Guid m_PartitionId;
		private Guid m_AccessLevelId;
		private Guid? m_ScheduleId;
		private byte m_OfflineSyncState;

		#endregion

		#region Public Constants

		/// <summary>
		/// Has no initializer, so it starts at 0. The constructor copies it into OfflineSyncState
		/// for each new instance, so changing it affects only instances built afterwards.
		/// </summary>
		[DataMember()]
		public static byte OfflineSyncStateDefaultValue;

		#endregion

		#region Constructors

		/// <summary>
		/// The default goes through the setter, which would set OfflineSyncState's dirty flag if
		/// the default differed from the field's 0. ResetState runs last to clear that flag.
		/// Calling it earlier would leave a new instance reporting changes.
		/// </summary>
		public BaseAccessLevelPartitionMapping()
			: base()
		{
			//<DefaultValues>
			this.OfflineSyncState = OfflineSyncStateDefaultValue;
			//</DefaultValues>
			this.ResetState();
		}
		
		#endregion

		#region Event/Callback Handlers


		#endregion

		#region Public Properties

		[DataMember()]
		public virtual Guid PartitionId
		{
			get
			{
				return this.m_PartitionId;
			}
			set
			{
				if (this.m_PartitionId != value)
				{
					this.m_PartitionId = value;
					this.PartitionId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool PartitionId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual Guid AccessLevelId
		{
			get
			{
				return this.m_AccessLevelId;
			}
			set
			{
				if (this.m_AccessLevelId != value)
				{
					this.m_AccessLevelId = value;
					this.AccessLevelId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool AccessLevelId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual Guid? ScheduleId
		{
			get
			{
				return this.m_ScheduleId;
			}
			set
			{
				// Nullable comparison: null to a Guid or a Guid back to null counts as a change.
				// Assigning null when the value is already null does not.
				if (this.m_ScheduleId != value)
				{
					this.m_ScheduleId = value;
					this.ScheduleId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool ScheduleId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte OfflineSyncState
		{
			get
			{
				return this.m_OfflineSyncState;
			}
			set
			{
				if (this.m_OfflineSyncState != value)
				{
					this.m_OfflineSyncState = value;
					this.OfflineSyncState_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool OfflineSyncState_IsDirty { get; private set; }
		/// <summary>
		/// True if any property data has changed since this object was initialized or the state was reset.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				// Built only from this class's four flags. The base implementation is not
				// consulted.
				return this.PartitionId_IsDirty || this.AccessLevelId_IsDirty || this.ScheduleId_IsDirty || this.OfflineSyncState_IsDirty;
			}
		}
		#endregion
		
		#region Method Overrides
		/// <summary>
		/// Resets the HasChanges state of the current entity.
		/// </summary>
		public override void ResetState()
		{
			// The base state is reset before the local flags. Afterwards HasChanges stays false
			// until a setter receives a different value.
			base.ResetState();
			this.PartitionId_IsDirty = false;
			this.AccessLevelId_IsDirty = false;
			this.ScheduleId_IsDirty = false;
			this.OfflineSyncState_IsDirty = false;
		}
		#endregion
	}

	[DataContract]
	[KnownType(typeof(AccessLevelPartitionMapping))]
	public class AccessLevelPartitionMapping : BaseAccessLevelPartitionMapping
	{
		#region Constructors

		public AccessLevelPartitionMapping()
			: base()
		{
		}
		
		#endregion
	}
}
