/*
 * Describes a hardware-bound door-handle entity with labels, module binding, bus address, raw
 * configuration bytes and two sync version counters, all as change-tracked data-contract
 * properties. Each setter compares the incoming value with its backing field and sets a
 * per-property dirty flag only on a real change. HasChanges ORs the fourteen flags, and ResetState
 * clears them after the base reset. The constructor pushes the static defaults through the
 * setters, which raises flags for defaults that differ from field defaults, then calls ResetState
 * so a new instance reports no changes. The version counters are stored as Int32 and exposed as
 * both unsigned and signed views that share one field and one flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{ 
	[DataContract]
	public abstract class BaseSolriRexDoorHandle : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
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
		/// Compared byte by byte in its setter. It stays null until assigned, because the
		/// constructor gives it no default.
		/// </summary>
		private byte[] m_ConfigPadding;
		/// <summary>
		/// Backing store shared by LastSyncVersion, the unsigned view, and LastSyncVersionAsSigned,
		/// the raw signed view.
		/// </summary>
		private int m_LastSyncVersion;
		private int m_CurrentVersion;
		private byte m_SyncState;

		#endregion

		#region Public Constants

		/// <summary>
		/// These static defaults are mutable. The constructor reads them at construction time, so
		/// changing one affects every instance created afterwards.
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
		/// Trace: the IsValid default true differs from the field's false, and the HWState default
		/// 1 differs from 0, so only those two setters set their dirty flags. The other defaults
		/// equal the field defaults and change nothing. ResetState then clears the two flags, so it
		/// must stay the final step. DisplayName, Notes, ModuleId and ConfigPadding get no default
		/// and remain null, Guid.Empty and null.
		/// </summary>
		public BaseSolriRexDoorHandle()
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
				// String inequality compares values. Assigning an equal string leaves the flag
				// alone, while changing null to an empty string, or the reverse, counts as a
				// change.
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
				// Rules: if either the stored or the incoming array is null, the property is
				// marked dirty, even when both are null. Arrays of different lengths are dirty.
				// Arrays of equal length are scanned from the last index down and marked dirty at
				// the first differing byte. Example: {1,2,3} replaced by {1,2,4} differs at index
				// 2 and sets the flag, while an identical copy leaves the flag as it was. The
				// setter never clears the flag. The new reference is stored in every case, so
				// later edits to that array's contents do not set the flag.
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
				// Outside a checked context the cast wraps, so values above Int32.MaxValue are
				// stored as negatives. The getter's cast restores them: 3000000000 is stored as
				// -1294967296 and read back as 3000000000.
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
				// Returns the raw field with no conversion. After LastSyncVersion = 3000000000,
				// this reads -1294967296. It has no DataMember attribute, so the data contract
				// serializer skips it, but it shares LastSyncVersion's field and dirty flag.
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
				// Uses the same wrap-around storage as LastSyncVersion. Setting UInt32.MaxValue
				// stores -1, which equals an earlier CurrentVersionAsSigned = -1, so no change is
				// flagged.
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
				// Writes the field directly. A change made through either view sets
				// CurrentVersion_IsDirty.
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
				// Reports only this class's fourteen flags. The base HasChanges is not included.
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
			// The base reset runs before the local flags are cleared. The constructor relies on
			// this method to drop the flags raised while it applied defaults.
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
			// A fixed type code. The hub entity in this namespace returns 86 instead, so the two
			// types report different codes.
			return 87;
		}
		#endregion
	}

	[DataContract]
	[KnownType(typeof(SolriRexDoorHandle))]
	public class SolriRexDoorHandle : BaseSolriRexDoorHandle, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Constructors

		/// <summary>
		/// Adds nothing of its own. Defaults and change tracking all come from the base
		/// constructor.
		/// </summary>
		public SolriRexDoorHandle()
			: base()
		{
		}
		
		#endregion
	}
}
