/*
 * Holds the link between a macro command group and one hardware object, with the same change
 * tracking used by the group entity. Each setter stores the value and raises that property's dirty
 * flag only when the value actually changes. The constructor applies defaults and then resets the
 * flags. The nullable serial number and hardware id keep their bits in signed nullable fields,
 * each with an AsSigned view that shares the field.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseMacroCommandGroupObject : BaseEntity
	{
		#region Public Properties

		private Guid m_MacroCommandGroupId;
		[DataMember]
		public virtual Guid MacroCommandGroupId
		{
			get
			{
				return m_MacroCommandGroupId;
			}
			set
			{
				if ( m_MacroCommandGroupId != value ) 
				{
					m_MacroCommandGroupId = value;
					MacroCommandGroupId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool MacroCommandGroupId_IsDirty 
		{ 
			get
			{
				return m_MacroCommandGroupId_IsDirty;
			}
			private set
			{
				m_MacroCommandGroupId_IsDirty = value; 
			}
		}
		private bool m_MacroCommandGroupId_IsDirty;

		/// <summary>
		/// Null carries through the casts, so HWSerialNumber = null stores null; a value such as
		/// 3000000000 is stored as -1294967296 and read back as 3000000000.
		/// </summary>
		private int? m_HWSerialNumber;
		[DataMember]
		public virtual uint? HWSerialNumber
		{
			get
			{
				unchecked { return (uint?)m_HWSerialNumber; }
			}
			set
			{
				if ( m_HWSerialNumber != (int?)value ) 
				{
					m_HWSerialNumber = (int?)value;
					HWSerialNumber_IsDirty = true;
				}
			}
		}
		public virtual int? HWSerialNumberAsSigned
		{
			get
			{
				return m_HWSerialNumber;
			}
			set
			{
				if ( m_HWSerialNumber != value ) 
				{
					m_HWSerialNumber = value;
					HWSerialNumber_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWSerialNumber_IsDirty 
		{ 
			get
			{
				return m_HWSerialNumber_IsDirty;
			}
			private set
			{
				m_HWSerialNumber_IsDirty = value; 
			}
		}
		private bool m_HWSerialNumber_IsDirty;

		private short? m_HWId;
		[DataMember]
		public virtual ushort? HWId
		{
			get
			{
				unchecked { return (ushort?)m_HWId; }
			}
			set
			{
				// Both sides are compared as int?, so null against null is no change, while null
				// against any value, 0 included, counts as a change. 65535 is stored as -1.
				if ( (int?)m_HWId != (int?)(short?)value ) 
				{
					m_HWId = (short?)value;
					HWId_IsDirty = true;
				}
			}
		}
		public virtual short? HWIdAsSigned
		{
			get
			{
				return m_HWId;
			}
			set
			{
				if ( (int?)m_HWId != (int?)value ) 
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWId_IsDirty 
		{ 
			get
			{
				return m_HWId_IsDirty;
			}
			private set
			{
				m_HWId_IsDirty = value; 
			}
		}
		private bool m_HWId_IsDirty;

		private byte m_HWState;
		[DataMember]
		public virtual byte HWState
		{
			get
			{
				return m_HWState;
			}
			set
			{
				if ( m_HWState != value ) 
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte HWStateDefaultValue = (byte)(1);
		[DataMember]
		public virtual bool HWState_IsDirty 
		{ 
			get
			{
				return m_HWState_IsDirty;
			}
			private set
			{
				m_HWState_IsDirty = value; 
			}
		}
		private bool m_HWState_IsDirty;

		private int m_LastSyncVersion;
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get
			{
				unchecked { return (uint)m_LastSyncVersion; }
			}
			set
			{
				if ( m_LastSyncVersion != (int)value ) 
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if ( m_LastSyncVersion != value ) 
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint LastSyncVersionDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty 
		{ 
			get
			{
				return m_LastSyncVersion_IsDirty;
			}
			private set
			{
				m_LastSyncVersion_IsDirty = value; 
			}
		}
		private bool m_LastSyncVersion_IsDirty;

		private int m_CurrentVersion;
		[DataMember]
		public virtual uint CurrentVersion
		{
			get
			{
				unchecked { return (uint)m_CurrentVersion; }
			}
			set
			{
				if ( m_CurrentVersion != (int)value ) 
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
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
				if ( m_CurrentVersion != value ) 
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint CurrentVersionDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool CurrentVersion_IsDirty 
		{ 
			get
			{
				return m_CurrentVersion_IsDirty;
			}
			private set
			{
				m_CurrentVersion_IsDirty = value; 
			}
		}
		private bool m_CurrentVersion_IsDirty;

		private byte m_SyncState;
		[DataMember]
		public virtual byte SyncState
		{
			get
			{
				return m_SyncState;
			}
			set
			{
				if ( m_SyncState != value ) 
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte SyncStateDefaultValue = (byte)(0);
		[DataMember]
		public virtual bool SyncState_IsDirty 
		{ 
			get
			{
				return m_SyncState_IsDirty;
			}
			private set
			{
				m_SyncState_IsDirty = value; 
			}
		}
		private bool m_SyncState_IsDirty;

		#endregion

		#region Constructors

		/// <summary>
		/// MacroCommandGroupId, HWSerialNumber and HWId are not assigned, so they start as
		/// Guid.Empty, null and null.
		/// </summary>
		public BaseMacroCommandGroupObject() : base()
		{
			HWState = (byte)HWStateDefaultValue;
			LastSyncVersion = (uint)LastSyncVersionDefaultValue;
			CurrentVersion = (uint)CurrentVersionDefaultValue;
			SyncState = (byte)SyncStateDefaultValue;
			// Must follow the default assignments so that their flags do not make a new instance
			// report HasChanges.
			ResetState();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Clears the base state and then the seven flags that HasChanges reads; the two lists have
		/// to be kept in step.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			MacroCommandGroupId_IsDirty = false;
			HWSerialNumber_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		}

		/// <summary>
		/// Reads only the flags declared in this class and does not call base.HasChanges.
		/// </summary>
		public override bool HasChanges
		{
			get 
			{ 
				return
					MacroCommandGroupId_IsDirty ||
					HWSerialNumber_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					SyncState_IsDirty;
			}
		}

		#endregion
	}

	[DataContract]
	[KnownType(typeof(MacroCommandGroupObject))]
	public class MacroCommandGroupObject : BaseMacroCommandGroupObject
	{
		#region Constructors

		public MacroCommandGroupObject() : base()
		{
		}

		/// <summary>
		/// this() runs first and resets every flag, so the two assignments below then mark
		/// HWSerialNumber and HWId dirty, and an object built this way reports HasChanges as true.
		/// </summary>
		public MacroCommandGroupObject(uint aSerialNumber, ushort aHWId) : this()
		{
			HWSerialNumber = aSerialNumber;
			HWId = aHWId;
		}

		#endregion
	}
}
