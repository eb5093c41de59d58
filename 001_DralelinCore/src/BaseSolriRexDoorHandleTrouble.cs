/*
 * Records a trouble report tied to another entity by id. It carries flags for reader tamper, low
 * battery, critical battery and lost RF signal, plus UTC and local timestamps. Each setter writes
 * its field and sets that property's dirty flag only when the new value differs. HasChanges ORs
 * the seven flags, and ResetState clears them after the base reset. No defaults are applied, so a
 * new instance holds Guid.Empty, false flags and default DateTime values, and reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{ 
	[DataContract]
	public abstract class BaseSolriRexDoorHandleTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region Private Members
		
		private Guid m_EntityId;
		private bool m_IsReaderTamperTriggered;
		private bool m_IsBatteryLow;
		private bool m_IsBatteryCritical;
		private bool m_IsRFSignalLost;
		private DateTime m_UTCTimeStamp;
		private DateTime m_LocalTimeStamp;

		#endregion

		#region Constructors

		/// <summary>
		/// No setter runs here, so the local flags are already false. ResetState is still called so
		/// that the base reset also runs.
		/// </summary>
		public BaseSolriRexDoorHandleTrouble()
			: base()
		{
			//<DefaultValues>
			//</DefaultValues>
			this.ResetState();
		}
		
		#endregion

		#region Event/Callback Handlers


		#endregion
		#region Public Properties

		[DataMember()]
		public virtual Guid EntityId
		{
			get
			{
				return this.m_EntityId;
			}
			set
			{
				// On a fresh instance the field already holds Guid.Empty, so assigning Guid.Empty
				// is not a change and sets no flag.
				if (this.m_EntityId != value)
				{
					this.m_EntityId = value;
					this.EntityId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool EntityId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual bool IsReaderTamperTriggered
		{
			get
			{
				return this.m_IsReaderTamperTriggered;
			}
			set
			{
				// Assigning false on a new instance is not a change, because the field already
				// holds false. Only true, or a later switch back to false, sets the flag.
				if (this.m_IsReaderTamperTriggered != value)
				{
					this.m_IsReaderTamperTriggered = value;
					this.IsReaderTamperTriggered_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsReaderTamperTriggered_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual bool IsBatteryLow
		{
			get
			{
				return this.m_IsBatteryLow;
			}
			set
			{
				if (this.m_IsBatteryLow != value)
				{
					this.m_IsBatteryLow = value;
					this.IsBatteryLow_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsBatteryLow_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual bool IsBatteryCritical
		{
			get
			{
				return this.m_IsBatteryCritical;
			}
			set
			{
				// Stored independently of IsBatteryLow. Nothing here forces the two battery flags
				// to agree.
				if (this.m_IsBatteryCritical != value)
				{
					this.m_IsBatteryCritical = value;
					this.IsBatteryCritical_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsBatteryCritical_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual bool IsRFSignalLost
		{
			get
			{
				return this.m_IsRFSignalLost;
			}
			set
			{
				if (this.m_IsRFSignalLost != value)
				{
					this.m_IsRFSignalLost = value;
					this.IsRFSignalLost_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsRFSignalLost_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual DateTime UTCTimeStamp
		{
			get
			{
				return this.m_UTCTimeStamp;
			}
			set
			{
				// DateTime inequality compares ticks only. A value with the same ticks but a
				// different Kind counts as unchanged and is not stored, so the old Kind is kept.
				if (this.m_UTCTimeStamp != value)
				{
					this.m_UTCTimeStamp = value;
					this.UTCTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool UTCTimeStamp_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual DateTime LocalTimeStamp
		{
			get
			{
				return this.m_LocalTimeStamp;
			}
			set
			{
				// Tracked separately from UTCTimeStamp. Nothing here keeps the two timestamps
				// consistent with each other.
				if (this.m_LocalTimeStamp != value)
				{
					this.m_LocalTimeStamp = value;
					this.LocalTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool LocalTimeStamp_IsDirty { get; private set; }
		/// <summary>
		/// True if any property data has changed since this object was initialized or the state was reset.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				// Combines only this class's seven flags, without consulting the base
				// implementation.
				return this.EntityId_IsDirty || this.IsReaderTamperTriggered_IsDirty || this.IsBatteryLow_IsDirty || this.IsBatteryCritical_IsDirty || this.IsRFSignalLost_IsDirty || this.UTCTimeStamp_IsDirty || this.LocalTimeStamp_IsDirty;
			}
		}
		#endregion
		
		#region Method Overrides
		/// <summary>
		/// Resets the HasChanges state of the current entity.
		/// </summary>
		public override void ResetState()
		{
			// The base reset runs first, then every local flag is cleared. HasChanges reads false
			// until a setter next receives a different value.
			base.ResetState();
			this.EntityId_IsDirty = false;
			this.IsReaderTamperTriggered_IsDirty = false;
			this.IsBatteryLow_IsDirty = false;
			this.IsBatteryCritical_IsDirty = false;
			this.IsRFSignalLost_IsDirty = false;
			this.UTCTimeStamp_IsDirty = false;
			this.LocalTimeStamp_IsDirty = false;
		}
		#endregion
	}
}
