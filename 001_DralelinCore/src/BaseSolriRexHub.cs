/*
 * Describes a hardware-bound hub entity with labels, module binding, bus address, raw
 * configuration bytes and two sync version counters, all as change-tracked data-contract
 * properties. Each setter compares the new value with its field and sets a per-property dirty flag
 * only when they differ. HasChanges ORs the fourteen flags, and ResetState clears them after
 * calling the base reset. The constructor routes the static defaults through the setters and then
 * resets, so construction leaves no change reported. The version counters keep an Int32 field
 * behind both an unsigned and a signed property, and both views share one dirty flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{ 
	[DataContract]
	public abstract class BaseSolriRexHub : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{

		#region Private Members

		private bool m_IsValid;
		private bool m_IsReadOnly;
		private bool m_CanNotBeDeleted;
		private string m_DisplayName;
		private string m_Notes;
		private int m_HWId;
		private byte m_HWState;
		private Guid m_ModuleId;
		private byte m_Address;
		private byte m_UnusedEntityFlags;
		/// <summary>
		/// Holds null until assigned, since the constructor sets no default. The setter compares it
		/// byte by byte.
		/// </summary>
		private byte[] m_ConfigPadding;
		/// <summary>
		/// One field serves LastSyncVersion and LastSyncVersionAsSigned, so a write through either
		/// view changes both readings.
		/// </summary>
		private int m_LastSyncVersion;
		private int m_CurrentVersion;
		private byte m_SyncState;

		#endregion

		#region Public Constants

		/// <summary>
		/// Mutable statics read by the constructor. Changing one alters the starting value of every
		/// hub created afterwards.
		/// </summary>
		[DataMember()]
		public static bool IsValidDefaultValue = true;
		
		[DataMember()]
		public static bool IsReadOnlyDefaultValue = false;
		
		[DataMember()]
		public static bool CanNotBeDeletedDefaultValue = false;
		
		[DataMember()]
		public static Int32 HWIdDefaultValue = 0;
		
		[DataMember()]
		public static byte HWStateDefaultValue = 1;
		
		[DataMember()]
		public static byte AddressDefaultValue = 0;
		
		[DataMember()]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		
		[DataMember()]
		public static UInt32 LastSyncVersionDefaultValue = 0;
		
		[DataMember()]
		public static UInt32 CurrentVersionDefaultValue = 0;
		
		[DataMember()]
		public static byte SyncStateDefaultValue = 0;
		#endregion

		#region Constructors

		/// <summary>
		/// Trace: only IsValid (default true against a field false) and HWState (default 1 against
		/// 0) change their fields, so only their flags are set. The remaining defaults match the
		/// field defaults. The final ResetState clears both flags and must stay last. DisplayName,
		/// Notes, ModuleId and ConfigPadding start as null, null, Guid.Empty and null.
		/// </summary>
		public BaseSolriRexHub()
			: base()
		{
			//<DefaultValues>
			this.IsValid = IsValidDefaultValue;
			this.IsReadOnly = IsReadOnlyDefaultValue;
			this.CanNotBeDeleted = CanNotBeDeletedDefaultValue;
			this.HWId = HWIdDefaultValue;
			this.HWState = HWStateDefaultValue;
			this.Address = AddressDefaultValue;
			this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			//</DefaultValues>
			this.ResetState();
		}
		
		#endregion

		#region Event/Callback Handlers


		#endregion
		#region Public Properties

		[DataMember()]
		public virtual bool IsValid
		{
			get
			{
				return this.m_IsValid;
			}
			set
			{
				if (this.m_IsValid != value)
				{
					this.m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsValid_IsDirty { get; private set; }

		[DataMember()]
		public virtual bool IsReadOnly
		{
			get
			{
				return this.m_IsReadOnly;
			}
			set
			{
				if (this.m_IsReadOnly != value)
				{
					this.m_IsReadOnly = value;
					this.IsReadOnly_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsReadOnly_IsDirty { get; private set; }

		[DataMember()]
		public virtual bool CanNotBeDeleted
		{
			get
			{
				return this.m_CanNotBeDeleted;
			}
			set
			{
				if (this.m_CanNotBeDeleted != value)
				{
					this.m_CanNotBeDeleted = value;
					this.CanNotBeDeleted_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool CanNotBeDeleted_IsDirty { get; private set; }

		[DataMember()]
		public virtual string DisplayName
		{
			get
			{
				return this.m_DisplayName;
			}
			set
			{
				// Compares strings by value. Assigning an equal string is ignored, but switching
				// between null and an empty string counts as a change.
				if (this.m_DisplayName != value)
				{
					this.m_DisplayName = value;
					this.DisplayName_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool DisplayName_IsDirty { get; private set; }

		[DataMember()]
		public virtual string Notes
		{
			get
			{
				return this.m_Notes;
			}
			set
			{
				if (this.m_Notes != value)
				{
					this.m_Notes = value;
					this.Notes_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool Notes_IsDirty { get; private set; }

		[DataMember()]
		public virtual Int32 HWId
		{
			get
			{
				return this.m_HWId;
			}
			set
			{
				if (this.m_HWId != value)
				{
					this.m_HWId = value;
					this.HWId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool HWId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte HWState
		{
			get
			{
				return this.m_HWState;
			}
			set
			{
				if (this.m_HWState != value)
				{
					this.m_HWState = value;
					this.HWState_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool HWState_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual Guid ModuleId
		{
			get
			{
				return this.m_ModuleId;
			}
			set
			{
				if (this.m_ModuleId != value)
				{
					this.m_ModuleId = value;
					this.ModuleId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool ModuleId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte Address
		{
			get
			{
				return this.m_Address;
			}
			set
			{
				if (this.m_Address != value)
				{
					this.m_Address = value;
					this.Address_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool Address_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte UnusedEntityFlags
		{
			get
			{
				return this.m_UnusedEntityFlags;
			}
			set
			{
				if (this.m_UnusedEntityFlags != value)
				{
					this.m_UnusedEntityFlags = value;
					this.UnusedEntityFlags_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte[] ConfigPadding
		{
			get
			{
				return this.m_ConfigPadding;
			}
			set
			{
				// If the old or the new array is null, the property is flagged, including the
				// null-to-null case. A length mismatch is flagged. Arrays of equal length are
				// compared from the last index down, and the scan stops at the first difference.
				// Example: replacing {5,6} with {5,7} flags at index 1, while an identical copy
				// leaves the flag unchanged. The flag is never cleared here. The incoming
				// reference is always stored, so mutating that array later is not tracked.
				var currentValue = this.m_ConfigPadding;
				if (currentValue == null || value == null)
				{ 
					this.ConfigPadding_IsDirty = true;
				}
				else if (currentValue.Length == value.Length)
				{ 
					for (int curIdx = value.Length - 1; curIdx >= 0; curIdx--)
					{ 
						if ((currentValue[curIdx] != value[curIdx]))
						{
							this.ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{ 
					this.ConfigPadding_IsDirty = true;
				}
				this.m_ConfigPadding = value;
			}
		}

		[DataMember()]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual UInt32 LastSyncVersion
		{
			get
			{
				return (UInt32)this.m_LastSyncVersion;
			}
			set
			{
				// The unsigned value is cast to Int32 without a check, so it wraps. 4294967295 is
				// stored as -1, and the getter's UInt32 cast turns it back into 4294967295.
				if (this.m_LastSyncVersion != (Int32)value)
				{
					this.m_LastSyncVersion = (Int32)value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// This version of the property handles Int32 -> UInt32 conversions so we don't lose information when the value is passed without casting (for example on the method level in a WCF service interface)
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				// Exposes the raw signed field. After LastSyncVersion = 4294967295, this reads -1.
				// It lacks DataMember, so serialization ignores it, and it shares the same dirty
				// flag.
				return this.m_LastSyncVersion;
			}
			set
			{
				if (this.m_LastSyncVersion != value)
				{
					this.m_LastSyncVersion = value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual UInt32 CurrentVersion
		{
			get
			{
				return (UInt32)this.m_CurrentVersion;
			}
			set
			{
				// Uses the same wrapping rule as LastSyncVersion. For example, 2147483648 is
				// stored as -2147483648.
				if (this.m_CurrentVersion != (Int32)value)
				{
					this.m_CurrentVersion = (Int32)value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// This version of the property handles Int32 -> UInt32 conversions so we don't lose information when the value is passed without casting (for example on the method level in a WCF service interface)
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return this.m_CurrentVersion;
			}
			set
			{
				// Writes the field directly. A change made here or through CurrentVersion sets the
				// same flag.
				if (this.m_CurrentVersion != value)
				{
					this.m_CurrentVersion = value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual byte SyncState
		{
			get
			{
				return this.m_SyncState;
			}
			set
			{
				if (this.m_SyncState != value)
				{
					this.m_SyncState = value;
					this.SyncState_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool SyncState_IsDirty { get; private set; }
		/// <summary>
		/// True if any property data has changed since this object was initialized or the state was reset.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				// Only the fourteen local flags contribute. Base change state is not part of this
				// result.
				return this.IsValid_IsDirty || this.IsReadOnly_IsDirty || this.CanNotBeDeleted_IsDirty || this.DisplayName_IsDirty || this.Notes_IsDirty || this.HWId_IsDirty || this.HWState_IsDirty || this.ModuleId_IsDirty || this.Address_IsDirty || this.UnusedEntityFlags_IsDirty || this.ConfigPadding_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.SyncState_IsDirty;
			}
		}
		#endregion
		
		#region Method Overrides
		/// <summary>
		/// Resets the HasChanges state of the current entity.
		/// </summary>
		public override void ResetState()
		{
			// The base state is reset first, then each local flag. The constructor depends on this
			// to discard flags raised while it set defaults.
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.IsReadOnly_IsDirty = false;
			this.CanNotBeDeleted_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.ModuleId_IsDirty = false;
			this.Address_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.SyncState_IsDirty = false;
		}
		/// <summary>
		/// Gets the HW entity type ID for this class.
		/// </summary>
		public override ushort GetHWEntityType()
		{ 
			// A fixed type code. The door-handle entity in this namespace returns 87, so the two
			// types report different codes.
			return 86;
		}
		#endregion
	}

	[DataContract]
	[KnownType(typeof(SolriRexHub))]
	public class SolriRexHub : BaseSolriRexHub, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Constructors

		/// <summary>
		/// Empty. All defaults and tracking are handled by the base constructor.
		/// </summary>
		public SolriRexHub()
			: base()
		{
		}
		
		#endregion
	}
}
