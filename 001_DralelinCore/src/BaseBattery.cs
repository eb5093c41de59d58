/*
 * Holds the serializable configuration state of a hardware-bound battery. Each value lives in a
 * private field behind a virtual property, and its setter raises a matching _IsDirty flag only
 * when the stored value actually changes. HasChanges reports whether any of those flags is set,
 * and ResetState clears them after clearing the base entity's state. The constructor assigns most
 * fields from public static defaults and then calls ResetState, so a new entity starts with
 * defaults but no pending changes. Each version counter is stored as an int and exposed both as a
 * uint and as a signed int.
 */
#pragma warning disable CS0108 // hides inherited member

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseBattery : BaseEntity, IHWBoundEntity, IModuleId
	{
		#region DataMembers

		/// <summary>
		/// Static and mutable: changing it alters the IsValid value of every battery constructed
		/// afterwards, but not of existing ones.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;
		private bool m_IsValid;
		/// <summary>
		///     This entity is part of complete standard configuration
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				// Comparing before assigning keeps repeated writes of the same value from marking
				// the entity changed, so setting IsValid to true when it is already true leaves
				// IsValid_IsDirty as it was.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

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

		/// <summary>
		/// New batteries start at state 1, which the HWState summary lists as Loaded.
		/// </summary>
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
		public static uint LastSyncVersionDefaultValue = 0;
		/// <summary>
		/// One int field backs both LastSyncVersion and LastSyncVersionAsSigned, so a write through
		/// either view is seen by the other and raises the same dirty flag.
		/// </summary>
		private int m_LastSyncVersion;
		/// <summary>
		///     The last timestamp that was sent from the hardware during sync. Usually populated internally by the hardware communications service.
		/// </summary>
		[DataMember]
		public virtual uint LastSyncVersion
		{
			// The unchecked cast reinterprets the bits rather than checking range: a stored -1
			// reads as 4294967295, and setting 4294967295 stores -1.
			get { return unchecked((uint)m_LastSyncVersion); }
			set
			{
				if (m_LastSyncVersion != unchecked((int)value))
				{
					m_LastSyncVersion = unchecked((int)value);
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Carries no DataMember attribute, so it is not part of the data contract; the value is
		/// serialized through LastSyncVersion.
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

		/// <summary>
		/// Has no static default and is not set by the constructor, so a new battery holds 0 here.
		/// </summary>
		private byte m_CurrentAdjustEnum;
		/// <summary>
		///     BatteryAdjustFlag
		/// </summary>
		[DataMember]
		public virtual byte CurrentAdjustEnum
		{
			get { return m_CurrentAdjustEnum; }
			set
			{
				if (m_CurrentAdjustEnum != value)
				{
					m_CurrentAdjustEnum = value;
					this.CurrentAdjustEnum_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool CurrentAdjustEnum_IsDirty { get; private set; }

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		private byte m_UnusedEntityFlags;
		/// <summary>
		///     Unused at this point
		/// </summary>
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					this.UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		private byte[] m_ConfigPadding;
		/// <summary>
		///     This is encoded/decoded by the TLV protocol for the ConfigPadding field. This space is reserved on configs for future expansion
		/// </summary>
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// A null on either side counts as a change, because no element comparison is
				// possible.
				if (m_ConfigPadding == null || value == null)
				{
					this.ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					for (var i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							this.ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					// Arrays of different length always count as changed.
					this.ConfigPadding_IsDirty = true;
				}
				// The reference is stored, not copied, so later edits to the caller's array change
				// this value without raising the flag.
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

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

		#endregion

		#region Property Methods

		public override bool HasChanges
		{
			get
			{
				// True as soon as any one of this class's ten dirty flags is set.
				return (IsValid_IsDirty
					|| HWId_IsDirty
					|| HWState_IsDirty
					|| ModuleId_IsDirty
					|| LastSyncVersion_IsDirty
					|| CurrentVersion_IsDirty
					|| CurrentAdjustEnum_IsDirty
					|| UnusedEntityFlags_IsDirty
					|| ConfigPadding_IsDirty
					|| SyncState_IsDirty
				);
			}
		}

		#endregion
		#region Methods

		/// <summary>
		/// The type code 42 is also what BatteryCustomDefault.SetValues writes as its EntityType.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 42;
		}

		public BaseBattery()
			: base()
		{
			this.IsValid = BaseBattery.IsValidDefaultValue;
			this.HWId = BaseBattery.HWIdDefaultValue;
			this.HWState = BaseBattery.HWStateDefaultValue;
			this.LastSyncVersion = BaseBattery.LastSyncVersionDefaultValue;
			this.CurrentVersion = BaseBattery.CurrentVersionDefaultValue;
			this.UnusedEntityFlags = BaseBattery.UnusedEntityFlagsDefaultValue;
			this.SyncState = BaseBattery.SyncStateDefaultValue;
			// The setters above raise their dirty flags, so this call is what makes a freshly
			// built battery report HasChanges as false.
			this.ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.ModuleId_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.CurrentAdjustEnum_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.SyncState_IsDirty = false;
		}

		#endregion
	}
}
