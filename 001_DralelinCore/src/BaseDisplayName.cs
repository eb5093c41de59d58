/*
 * Carries a display name together with a module serial number, an entity type, a hardware id, an
 * optional GUID, and a UTC start and end time, with change tracking on each value. Every setter
 * stores its value and raises the property's _IsDirty flag only when the value actually changes.
 * HasChanges combines these flags with OR, and ResetState clears them after the base reset. The
 * constructor assigns no values and only calls ResetState, so a new instance holds field defaults
 * and reports no changes.
 */
namespace Dralelin.Core {
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	using System.Security.Cryptography;

  	/// <summary>
	/// This is a base entity which should not be directly instantiated. Instantiate DisplayName instead.
	/// </summary>
	[DataContract]
	public abstract class BaseDisplayName: BaseEntity, IEventDatabaseEntity
	{
		/// <summary>
		/// Signed backing field shared by ModuleHWSerialNumber and ModuleHWSerialNumberAsSigned. In
		/// the default unchecked context, a serial of 3000000000 is stored and then read back
		/// through the signed view as -1294967296.
		/// </summary>
		private Int32 m_ModuleHWSerialNumber;
	
		[DataMember]
		public virtual UInt32 ModuleHWSerialNumber
		{
			get
			{
				return (UInt32)m_ModuleHWSerialNumber;
			}
			set
			{
				if (m_ModuleHWSerialNumber != (Int32)value)
				{
					m_ModuleHWSerialNumber = (Int32)value;
					ModuleHWSerialNumber_IsDirty = true;
				}
			}
		}

		public virtual Int32 ModuleHWSerialNumberAsSigned
		{
			get
			{
				return m_ModuleHWSerialNumber;
			}
			set
			{
				if (m_ModuleHWSerialNumber != value)
				{
					m_ModuleHWSerialNumber = value;
					ModuleHWSerialNumber_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool ModuleHWSerialNumber_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// Int16 storage behind the UInt16 property. Setting EntityType to 65535 stores -1, and
		/// EntityTypeAsSigned then returns -1; both paths raise the same flag.
		/// </summary>
		private Int16 m_EntityType;
	
		[DataMember]
		public virtual UInt16 EntityType
		{
			get
			{
				return (UInt16)m_EntityType;
			}
			set
			{
				if (m_EntityType != (Int16)value)
				{
					m_EntityType = (Int16)value;
					EntityType_IsDirty = true;
				}
			}
		}

		public virtual Int16 EntityTypeAsSigned
		{
			get
			{
				return m_EntityType;
			}
			set
			{
				if (m_EntityType != value)
				{
					m_EntityType = value;
					EntityType_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool EntityType_IsDirty
		{
			get;
			private set;
		}

		private Int32 m_EntityHWId;
	
		[DataMember]
		public virtual Int32 EntityHWId
		{
			get
			{
				return m_EntityHWId;
			}
			set
			{
				if (m_EntityHWId != value)
				{
					m_EntityHWId = value;
					EntityHWId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool EntityHWId_IsDirty
		{
			get;
			private set;
		}

		private Nullable<System.Guid> m_EntityGuidId;
	
		[DataMember]
		public virtual Nullable<System.Guid> EntityGuidId
		{
			get
			{
				return m_EntityGuidId;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so assigning null when the value
				// is already null leaves the flag clear.
				if (m_EntityGuidId != value)
				{
					m_EntityGuidId = value;
					EntityGuidId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool EntityGuidId_IsDirty
		{
			get;
			private set;
		}

		private System.String m_DisplayName;
	
		[DataMember]
		public virtual System.String DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// String inequality compares content, so assigning an equal string from a
				// different instance does not mark the name dirty.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool DisplayName_IsDirty
		{
			get;
			private set;
		}

		private System.DateTime m_UTCStartTimeStamp;
	
		[DataMember]
		public virtual System.DateTime UTCStartTimeStamp
		{
			get
			{
				return m_UTCStartTimeStamp;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind
				// counts as unchanged and is not stored.
				if (m_UTCStartTimeStamp != value)
				{
					m_UTCStartTimeStamp = value;
					UTCStartTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UTCStartTimeStamp_IsDirty
		{
			get;
			private set;
		}

		private System.DateTime m_UTCEndTimeStamp;
	
		[DataMember]
		public virtual System.DateTime UTCEndTimeStamp
		{
			get
			{
				return m_UTCEndTimeStamp;
			}
			set
			{
				if (m_UTCEndTimeStamp != value)
				{
					m_UTCEndTimeStamp = value;
					UTCEndTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UTCEndTimeStamp_IsDirty
		{
			get;
			private set;
		}

		public override bool HasChanges
		{
			get
			{
				return false || ModuleHWSerialNumber_IsDirty || EntityType_IsDirty || EntityHWId_IsDirty || EntityGuidId_IsDirty || DisplayName_IsDirty || UTCStartTimeStamp_IsDirty || UTCEndTimeStamp_IsDirty;
			}
		}
		
		public BaseDisplayName() : base()
		{
			ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();
			ModuleHWSerialNumber_IsDirty = false;
			EntityType_IsDirty = false;
			EntityHWId_IsDirty = false;
			EntityGuidId_IsDirty = false;
			DisplayName_IsDirty = false;
			UTCStartTimeStamp_IsDirty = false;
			UTCEndTimeStamp_IsDirty = false;
		}
	}
}
