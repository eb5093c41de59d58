/*
 * Holds a change-tracked reader record for a DESFire application ID. Each property setter writes
 * its backing field and raises that property's _IsDirty flag only when the new value differs from
 * the stored one. HasChanges reports whether any flag is set, and ResetState clears them all after
 * calling the base reset. The constructor loads the static defaults through the setters and then
 * calls ResetState, so a new instance starts with no changes.
 */
namespace Dralelin.Core {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	using System.Security.Cryptography;

  	/// <summary>
	/// This is a base entity which should not be directly instantiated. Instantiate DESFireApplicationIDReader instead.
	/// </summary>
	[DataContract]
	public abstract class BaseDESFireApplicationIDReader: BaseEntity, IHWBoundEntity, IModuleId
	{
		/// <summary>
		/// Static defaults are read by the constructor, so changing one affects every instance
		/// created after the change.
		/// </summary>
		[DataMember]
		public static Int32 HWIdDefaultValue = 0;
	
		private Int32 m_HWId;
	
		[DataMember]
		public virtual Int32 HWId
		{
			get
			{
				return m_HWId;
			}
			set
			{
				// The inequality check stops a write of the current value from marking the entity
				// as changed; every setter here follows the same pattern.
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool HWId_IsDirty
		{
			get;
			private set;
		}

		private System.Guid m_ModuleId;
	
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
					ModuleId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool ModuleId_IsDirty
		{
			get;
			private set;
		}

		private Byte m_ReaderMode;
	
		[DataMember]
		public virtual Byte ReaderMode
		{
			get
			{
				return m_ReaderMode;
			}
			set
			{
				if (m_ReaderMode != value)
				{
					m_ReaderMode = value;
					ReaderMode_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool ReaderMode_IsDirty
		{
			get;
			private set;
		}

		[DataMember]
		public static Byte HWStateDefaultValue = 1;
	
		private Byte m_HWState;
	
		[DataMember]
		public virtual Byte HWState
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
					HWState_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool HWState_IsDirty
		{
			get;
			private set;
		}

		[DataMember]
		public static UInt32 LastSyncVersionDefaultValue = 0;
	
		/// <summary>
		/// Stored signed so that LastSyncVersion and LastSyncVersionAsSigned share one value and
		/// one dirty flag. In the default unchecked context, setting LastSyncVersion to 4294967295
		/// stores -1, and the signed view then reads -1.
		/// </summary>
		private Int32 m_LastSyncVersion;
	
		[DataMember]
		public virtual UInt32 LastSyncVersion
		{
			get
			{
				return (UInt32)m_LastSyncVersion;
			}
			set
			{
				if (m_LastSyncVersion != (Int32)value)
				{
					m_LastSyncVersion = (Int32)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		public virtual Int32 LastSyncVersionAsSigned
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
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool LastSyncVersion_IsDirty
		{
			get;
			private set;
		}

		[DataMember]
		public static UInt32 CurrentVersionDefaultValue = 0;
	
		private Int32 m_CurrentVersion;
	
		[DataMember]
		public virtual UInt32 CurrentVersion
		{
			get
			{
				return (UInt32)m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != (Int32)value)
				{
					m_CurrentVersion = (Int32)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}

		public virtual Int32 CurrentVersionAsSigned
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
					CurrentVersion_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool CurrentVersion_IsDirty
		{
			get;
			private set;
		}

		[DataMember]
		public static Byte SyncStateDefaultValue = 0;
	
		private Byte m_SyncState;
	
		[DataMember]
		public virtual Byte SyncState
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
					SyncState_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool SyncState_IsDirty
		{
			get;
			private set;
		}

		public override bool HasChanges
		{
			get
			{
				// True once any of the listed properties has been set to a different value since
				// the last ResetState.
				return false || HWId_IsDirty || ModuleId_IsDirty || ReaderMode_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty;
			}
		}
		
		public BaseDESFireApplicationIDReader() : base()
		{
			// Assigning through the setters can raise dirty flags, because HWState's default 1
			// differs from the zero field value; the ResetState call below clears them. ModuleId
			// and ReaderMode are not assigned and keep their field defaults.
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			SyncState = SyncStateDefaultValue;
			ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();
			HWId_IsDirty = false;
			ModuleId_IsDirty = false;
			ReaderMode_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		}
		
		public override UInt16 GetHWEntityType()
		{
			// Fixed type code returned for every instance of this entity class.
			return 98;
		}
	}
}
