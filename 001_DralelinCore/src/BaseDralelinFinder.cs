#pragma warning disable CS0108 // hides inherited member

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// Tracks which fields were edited so only changed values are sent. A setter flags its field
	/// dirty only when the stored value actually changes, and ResetState clears every flag.
	/// </summary>
	[DataContract]
	public abstract class BaseDralelinFinder : BaseEntity, IHWBoundEntity, IModuleId
	{
		#region DataMembers

		[DataMember]
		public static Guid ModuleIdDefaultValue = Guid.Empty;
		private Guid m_ModuleId;
		/// <summary>
		///     ModuleId of the bound hardware entity.
		/// </summary>
		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				// Assigning the current value again leaves the dirty flag untouched, so it reports
				// only real edits.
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
		public static int HWIdDefaultValue = 0;
		private int m_HWId;
		/// <summary>
		///     HWId of the bound hardware entity.
		/// </summary>
		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId; }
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
		public static byte HWStateDefaultValue = 1;
		private byte m_HWState;
		/// <summary>
		///     1 = Loaded, 2 = Unloaded, 3 = MissingOnBootup
		/// </summary>
		[DataMember]
		public virtual byte HWState
		{
			get { return m_HWState; }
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
		public static uint LastSyncVersionDefaultValue = 0;
		/// <summary>
		/// Stored as int but exposed as uint through unchecked casts, so every 32-bit pattern
		/// round-trips. For example, uint 4294967295 is held as int -1.
		/// </summary>
		private int m_LastSyncVersion;
		/// <summary>
		///     The last timestamp that was sent from the hardware during sync. Usually populated internally by the hardware communications service.
		/// </summary>
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return unchecked((uint)m_LastSyncVersion); }
			set
			{
				// The comparison is made on the signed form, so the same bit pattern set through
				// either property never counts as a change.
				if (m_LastSyncVersion != unchecked((int)value))
				{
					m_LastSyncVersion = unchecked((int)value);
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Signed view of the same field. Writing -1 here makes LastSyncVersion read 4294967295,
		/// and both properties share one dirty flag.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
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
		public static uint CurrentVersionDefaultValue = 0;
		private int m_CurrentVersion;
		/// <summary>
		///     The current timestamp assigned to the entity. Usually populated internally by the hardware communications service.  When configurations are sent to the server, it sets this to zero to indicate that the timestamp isn't meaningful and used to compare to other configurations.
		/// </summary>
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return unchecked((uint)m_CurrentVersion); }
			set
			{
				if (m_CurrentVersion != unchecked((int)value))
				{
					m_CurrentVersion = unchecked((int)value);
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Signed view of the same field as CurrentVersion. Either setter marks
		/// CurrentVersion_IsDirty.
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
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
		public static byte SyncStateDefaultValue = 0;
		private byte m_SyncState;
		/// <summary>
		///     Usually populated internally by the hardware communications service.
		/// </summary>
		[DataMember]
		public virtual byte SyncState
		{
			get { return m_SyncState; }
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

		/// <summary>
		/// This has no default-value field, and the constructor does not assign it, so it keeps
		/// default(DateTime) until it is set.
		/// </summary>
		private DateTime m_UTCTimeStamp;
		/// <summary>
		///     Created Time of the entity in UTC format.
		/// </summary>
		[DataMember]
		public virtual DateTime UTCTimeStamp
		{
			get { return m_UTCTimeStamp; }
			set
			{
				if (m_UTCTimeStamp != value)
				{
					m_UTCTimeStamp = value;
					this.UTCTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UTCTimeStamp_IsDirty { get; private set; }

		private DateTime m_LocalTimeStamp;
		/// <summary>
		///     Modified Time of the entity in Local format.
		/// </summary>
		[DataMember]
		public virtual DateTime LocalTimeStamp
		{
			get { return m_LocalTimeStamp; }
			set
			{
				if (m_LocalTimeStamp != value)
				{
					m_LocalTimeStamp = value;
					this.LocalTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LocalTimeStamp_IsDirty { get; private set; }

		#endregion

		#region Property Methods

		/// <summary>
		/// True if any tracked field has been edited since the last ResetState.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return (ModuleId_IsDirty
					|| HWId_IsDirty
					|| HWState_IsDirty
					|| LastSyncVersion_IsDirty
					|| CurrentVersion_IsDirty
					|| SyncState_IsDirty
					|| UTCTimeStamp_IsDirty
					|| LocalTimeStamp_IsDirty
				);
			}
		}

		#endregion
		#region Methods

		public override ushort GetHWEntityType()
		{
			// Hardware entity type code for the finder. Battery uses 42.
			return 101;
		}

		/// <summary>
		/// The defaults are assigned through the setters, which would flag fields dirty. ResetState
		/// must therefore run last, so that a new instance reports no changes.
		/// </summary>
		public BaseDralelinFinder()
			: base()
		{
			// ModuleIdDefaultValue is Guid.Empty, and the backing field already holds that. The
			// setter therefore leaves its dirty flag unset, while HWState's default of 1 differs
			// from 0 and does set its flag.
			this.ModuleId = BaseDralelinFinder.ModuleIdDefaultValue;
			this.HWId = BaseDralelinFinder.HWIdDefaultValue;
			this.HWState = BaseDralelinFinder.HWStateDefaultValue;
			this.LastSyncVersion = BaseDralelinFinder.LastSyncVersionDefaultValue;
			this.CurrentVersion = BaseDralelinFinder.CurrentVersionDefaultValue;
			this.SyncState = BaseDralelinFinder.SyncStateDefaultValue;
			this.ResetState();
		}

		/// <summary>
		/// Overrides must call base first so that inherited flags are cleared as well. Every dirty
		/// flag declared here must be listed, or HasChanges stays true after a reset.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			this.ModuleId_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.SyncState_IsDirty = false;
			this.UTCTimeStamp_IsDirty = false;
			this.LocalTimeStamp_IsDirty = false;
		}

		#endregion
	}
}
