/*
 * Holds the editable settings of one hardware-bound entity and records which of them changed since
 * the last reset. The settings are a display name, validity, hardware id and state, module id,
 * version counters, two lettered groups of key material with their versions and option flags, and
 * application and file identifiers. Each property keeps its value in a private field and sets a
 * matching _IsDirty flag only when an assignment brings a different value; byte arrays are
 * compared byte by byte. HasChanges ORs those flags, and ResetState clears them after the base
 * class's reset. The constructor applies the static defaults through the setters and then calls
 * ResetState, so a new instance holds its defaults but reports no changes.
 */
using System;

namespace Dralelin.Core
{
	/// <summary>
	/// Abstract change-tracked settings record for one DESFire application entry; a concrete
	/// subclass is needed to create an instance. Values, dirty flags and the static defaults all
	/// carry DataMember, so the flags are serialized together with the values they describe.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	
	public abstract class BaseDESFireApplicationID : BaseEntity, Dralelin.Core.IHWBoundEntity, Dralelin.Core.IModuleId, Dralelin.Core.ILabeledEntity
	{
		/// <summary>
		/// Backing field for DisplayName; the constructor never assigns it, so it starts as null.
		/// </summary>
		private string m_DisplayName;
		
		[System.Runtime.Serialization.DataMember]
		public virtual string DisplayName
		{
			get => m_DisplayName;
			set
			{
				// String != compares text, not references, so assigning equal text leaves the flag
				// alone; assigning null over null is also no change.
				if(m_DisplayName != value)
				{
					m_DisplayName = value;
					// The flag only ever goes to true here. Setting the original text back
					// afterwards leaves it set; only ResetState clears it.
					DisplayName_IsDirty = true;
				}
			}
		}
		
		/// <summary>
		/// The private setter means only this class's property setters and ResetState can change
		/// the flag; callers can read it but not clear one flag on its own.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static bool IsValidDefaultValue = true;

		/// <summary>
		/// A fresh field is false, so the constructor's assignment of the true default is a real
		/// change that sets IsValid_IsDirty until ResetState clears it.
		/// </summary>
		private bool m_IsValid;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool IsValid
		{
			get => m_IsValid;
			set
			{
				// Example: new object, m_IsValid false, IsValidDefaultValue true, so the
				// comparison differs, the field becomes true and the flag is raised. The
				// constructor then calls ResetState, which lowers the flag again.
				if(m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static int HWIdDefaultValue = 0;

		private int m_HWId;
		
		[System.Runtime.Serialization.DataMember]
		public virtual int HWId
		{
			get => m_HWId;
			set
			{
				// Plain int comparison; any different value, including a negative one, marks the
				// property changed.
				if(m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

		/// <summary>
		/// Not assigned by the constructor, so it stays null until set; same text comparison as
		/// DisplayName.
		/// </summary>
		private string m_Notes;
		
		[System.Runtime.Serialization.DataMember]
		public virtual string Notes
		{
			get => m_Notes;
			set
			{
				if(m_Notes != value)
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte HWStateDefaultValue = 1;

		private byte m_HWState;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte HWState
		{
			get => m_HWState;
			set
			{
				if(m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

		/// <summary>
		/// Not set by the constructor; Guid != compares the 16-byte value, so assigning an equal
		/// Guid value does not count as a change.
		/// </summary>
		private System.Guid m_ModuleId;
		
		[System.Runtime.Serialization.DataMember]
		public virtual System.Guid ModuleId
		{
			get => m_ModuleId;
			set
			{
				if(m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static uint LastSyncVersionDefaultValue = 0;

		/// <summary>
		/// Stores the version as int although the main property exposes uint; both views below read
		/// and write this one field and share one dirty flag.
		/// </summary>
		private int m_LastSyncVersion;

		[System.Runtime.Serialization.DataMember]
		public virtual uint LastSyncVersion
		{
			// Reinterprets the stored bits: a stored -1 reads back as 4294967295, and a stored 5
			// reads as 5.
			get => (uint)m_LastSyncVersion;
			set
			{
				// Compares after casting to int, so the uint and signed setters decide changes in
				// the same bit form. Setting 4294967295 when the field holds -1 is no change,
				// because the cast gives -1 in C#'s default unchecked context.
				if(m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Excluded from serialization so only the uint form is written; it gives direct access to
		/// the same field and raises the same LastSyncVersion_IsDirty flag.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public virtual int LastSyncVersionAsSigned
		{
			get => m_LastSyncVersion;
			set
			{
				// Example: assigning -1 here and then reading LastSyncVersion yields 4294967295,
				// with one flag raised for both views.
				if(m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static uint CurrentVersionDefaultValue = 0;

		/// <summary>
		/// Same int storage and bit reinterpretation as m_LastSyncVersion, shared by CurrentVersion
		/// and CurrentVersionAsSigned.
		/// </summary>
		private int m_CurrentVersion;

		[System.Runtime.Serialization.DataMember]
		public virtual uint CurrentVersion
		{
			get => (uint)m_CurrentVersion;
			set
			{
				// Cast before comparing, as in LastSyncVersion, so both views decide changes
				// identically.
				if(m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Not serialized; writes the same field and flag as CurrentVersion, so a change through
		/// either view marks the value changed.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public virtual int CurrentVersionAsSigned
		{
			get => m_CurrentVersion;
			set
			{
				if(m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte UnusedEntityFlagsDefaultValue = 0;

		private byte m_UnusedEntityFlags;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte UnusedEntityFlags
		{
			get => m_UnusedEntityFlags;
			set
			{
				if(m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		/// <summary>
		/// Starts as null because the constructor never assigns it; the first assignment of any
		/// value, even null, marks it changed.
		/// </summary>
		private byte[] m_ConfigPadding;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] ConfigPadding
		{
			get => m_ConfigPadding;
			set
			{
				// Counts as changed when either the old or new array is null (null over null
				// included), when the lengths differ, or when any byte differs.
				if(m_ConfigPadding == null || value == null) { ConfigPadding_IsDirty = true; }
				else if(m_ConfigPadding.Length == value.Length)
				{
					// Walks from the last index down to 0 and stops at the first mismatch; arrays
					// with the same length and the same bytes leave the flag untouched.
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_ConfigPadding[vi] != value[vi])
						{ ConfigPadding_IsDirty = true; break; }
					}
				}
				else { ConfigPadding_IsDirty = true; }
				// Runs in every case, so an equal-content array still replaces the stored
				// reference. The caller's array is kept as is, and later in-place edits to it are
				// not seen by this check.
				m_ConfigPadding = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte SyncStateDefaultValue = 0;

		/// <summary>
		/// Byte compare; the constructor's default 0 equals the initial field, so no flag is raised
		/// there.
		/// </summary>
		private byte m_SyncState;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte SyncState
		{
			get => m_SyncState;
			set
			{
				if(m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }

		/// <summary>
		/// First of the A-group key arrays. It uses the same null, length and byte-by-byte rules as
		/// ConfigPadding and is likewise left null by the constructor.
		/// </summary>
		private byte[] m_AKSMasterKeyA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSMasterKeyA
		{
			get => m_AKSMasterKeyA;
			set
			{
				// A null on either side counts as a change, so clearing a key or setting one for
				// the first time always raises the flag.
				if(m_AKSMasterKeyA == null || value == null) { AKSMasterKeyA_IsDirty = true; }
				else if(m_AKSMasterKeyA.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSMasterKeyA[vi] != value[vi])
						{ AKSMasterKeyA_IsDirty = true; break; }
					}
				}
				else { AKSMasterKeyA_IsDirty = true; }
				// Stores the reference given; changing bytes inside that array later does not
				// raise AKSMasterKeyA_IsDirty.
				m_AKSMasterKeyA = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSMasterKeyA_IsDirty { get; private set; }

		private byte[] m_AKSWriteKeyA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSWriteKeyA
		{
			get => m_AKSWriteKeyA;
			set
			{
				if(m_AKSWriteKeyA == null || value == null) { AKSWriteKeyA_IsDirty = true; }
				else if(m_AKSWriteKeyA.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSWriteKeyA[vi] != value[vi])
						{ AKSWriteKeyA_IsDirty = true; break; }
					}
				}
				else { AKSWriteKeyA_IsDirty = true; }
				m_AKSWriteKeyA = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSWriteKeyA_IsDirty { get; private set; }

		private byte[] m_AKSReadKeyA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSReadKeyA
		{
			get => m_AKSReadKeyA;
			set
			{
				if(m_AKSReadKeyA == null || value == null) { AKSReadKeyA_IsDirty = true; }
				else if(m_AKSReadKeyA.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSReadKeyA[vi] != value[vi])
						{ AKSReadKeyA_IsDirty = true; break; }
					}
				}
				else { AKSReadKeyA_IsDirty = true; }
				m_AKSReadKeyA = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSReadKeyA_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte AKSVersionADefaultValue = 0;

		/// <summary>
		/// A version byte; the default 0 matches the initial field, so the constructor does not
		/// really change it.
		/// </summary>
		private byte m_AKSVersionA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte AKSVersionA
		{
			get => m_AKSVersionA;
			set
			{
				if(m_AKSVersionA != value)
				{
					m_AKSVersionA = value;
					AKSVersionA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSVersionA_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool AKSDiversifyKeysADefaultValue = true;

		private bool m_AKSDiversifyKeysA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSDiversifyKeysA
		{
			get => m_AKSDiversifyKeysA;
			set
			{
				if(m_AKSDiversifyKeysA != value)
				{
					m_AKSDiversifyKeysA = value;
					AKSDiversifyKeysA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSDiversifyKeysA_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool AKSKeySetEnabledADefaultValue = true;

		private bool m_AKSKeySetEnabledA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSKeySetEnabledA
		{
			get => m_AKSKeySetEnabledA;
			set
			{
				if(m_AKSKeySetEnabledA != value)
				{
					m_AKSKeySetEnabledA = value;
					AKSKeySetEnabledA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSKeySetEnabledA_IsDirty { get; private set; }

		/// <summary>
		/// Identifier bytes for the A group, compared byte by byte like the keys above.
		/// </summary>
		private byte[] m_AKSSystemIdA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSSystemIdA
		{
			get => m_AKSSystemIdA;
			set
			{
				if(m_AKSSystemIdA == null || value == null) { AKSSystemIdA_IsDirty = true; }
				else if(m_AKSSystemIdA.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSSystemIdA[vi] != value[vi])
						{ AKSSystemIdA_IsDirty = true; break; }
					}
				}
				else { AKSSystemIdA_IsDirty = true; }
				m_AKSSystemIdA = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSSystemIdA_IsDirty { get; private set; }

		/// <summary>
		/// The B-group key arrays repeat the A-group rules exactly; each has its own flag, so
		/// editing one group never marks the other.
		/// </summary>
		private byte[] m_AKSMasterKeyB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSMasterKeyB
		{
			get => m_AKSMasterKeyB;
			set
			{
				if(m_AKSMasterKeyB == null || value == null) { AKSMasterKeyB_IsDirty = true; }
				else if(m_AKSMasterKeyB.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSMasterKeyB[vi] != value[vi])
						{ AKSMasterKeyB_IsDirty = true; break; }
					}
				}
				else { AKSMasterKeyB_IsDirty = true; }
				m_AKSMasterKeyB = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSMasterKeyB_IsDirty { get; private set; }

		private byte[] m_AKSWriteKeyB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSWriteKeyB
		{
			get => m_AKSWriteKeyB;
			set
			{
				if(m_AKSWriteKeyB == null || value == null) { AKSWriteKeyB_IsDirty = true; }
				else if(m_AKSWriteKeyB.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSWriteKeyB[vi] != value[vi])
						{ AKSWriteKeyB_IsDirty = true; break; }
					}
				}
				else { AKSWriteKeyB_IsDirty = true; }
				m_AKSWriteKeyB = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSWriteKeyB_IsDirty { get; private set; }

		private byte[] m_AKSReadKeyB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSReadKeyB
		{
			get => m_AKSReadKeyB;
			set
			{
				if(m_AKSReadKeyB == null || value == null) { AKSReadKeyB_IsDirty = true; }
				else if(m_AKSReadKeyB.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSReadKeyB[vi] != value[vi])
						{ AKSReadKeyB_IsDirty = true; break; }
					}
				}
				else { AKSReadKeyB_IsDirty = true; }
				m_AKSReadKeyB = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSReadKeyB_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte AKSVersionBDefaultValue = 0;

		/// <summary>
		/// Version byte for the B group, independent of AKSVersionA.
		/// </summary>
		private byte m_AKSVersionB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte AKSVersionB
		{
			get => m_AKSVersionB;
			set
			{
				if(m_AKSVersionB != value)
				{
					m_AKSVersionB = value;
					AKSVersionB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSVersionB_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool AKSDiversifyKeysBDefaultValue = true;

		private bool m_AKSDiversifyKeysB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSDiversifyKeysB
		{
			get => m_AKSDiversifyKeysB;
			set
			{
				if(m_AKSDiversifyKeysB != value)
				{
					m_AKSDiversifyKeysB = value;
					AKSDiversifyKeysB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSDiversifyKeysB_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool AKSKeySetEnabledBDefaultValue = true;

		private bool m_AKSKeySetEnabledB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSKeySetEnabledB
		{
			get => m_AKSKeySetEnabledB;
			set
			{
				if(m_AKSKeySetEnabledB != value)
				{
					m_AKSKeySetEnabledB = value;
					AKSKeySetEnabledB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSKeySetEnabledB_IsDirty { get; private set; }

		/// <summary>
		/// Identifier bytes for the B group; the same null and length rules apply.
		/// </summary>
		private byte[] m_AKSSystemIdB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] AKSSystemIdB
		{
			get => m_AKSSystemIdB;
			set
			{
				if(m_AKSSystemIdB == null || value == null) { AKSSystemIdB_IsDirty = true; }
				else if(m_AKSSystemIdB.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_AKSSystemIdB[vi] != value[vi])
						{ AKSSystemIdB_IsDirty = true; break; }
					}
				}
				else { AKSSystemIdB_IsDirty = true; }
				m_AKSSystemIdB = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AKSSystemIdB_IsDirty { get; private set; }

		/// <summary>
		/// Master key bytes for the A group, left null by the constructor and compared like the
		/// other arrays.
		/// </summary>
		private byte[] m_MasterKeyA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] MasterKeyA
		{
			get => m_MasterKeyA;
			set
			{
				if(m_MasterKeyA == null || value == null) { MasterKeyA_IsDirty = true; }
				else if(m_MasterKeyA.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_MasterKeyA[vi] != value[vi])
						{ MasterKeyA_IsDirty = true; break; }
					}
				}
				else { MasterKeyA_IsDirty = true; }
				m_MasterKeyA = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeyA_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte MasterVersionADefaultValue = 0;

		private byte m_MasterVersionA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte MasterVersionA
		{
			get => m_MasterVersionA;
			set
			{
				if(m_MasterVersionA != value)
				{
					m_MasterVersionA = value;
					MasterVersionA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterVersionA_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool MasterDiversifyKeysADefaultValue = true;

		private bool m_MasterDiversifyKeysA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterDiversifyKeysA
		{
			get => m_MasterDiversifyKeysA;
			set
			{
				if(m_MasterDiversifyKeysA != value)
				{
					m_MasterDiversifyKeysA = value;
					MasterDiversifyKeysA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterDiversifyKeysA_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool MasterKeySetEnabledADefaultValue = false;

		private bool m_MasterKeySetEnabledA;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeySetEnabledA
		{
			get => m_MasterKeySetEnabledA;
			set
			{
				if(m_MasterKeySetEnabledA != value)
				{
					m_MasterKeySetEnabledA = value;
					MasterKeySetEnabledA_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeySetEnabledA_IsDirty { get; private set; }

		/// <summary>
		/// Master key bytes for the B group; same rules as MasterKeyA, with a separate flag.
		/// </summary>
		private byte[] m_MasterKeyB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] MasterKeyB
		{
			get => m_MasterKeyB;
			set
			{
				if(m_MasterKeyB == null || value == null) { MasterKeyB_IsDirty = true; }
				else if(m_MasterKeyB.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_MasterKeyB[vi] != value[vi])
						{ MasterKeyB_IsDirty = true; break; }
					}
				}
				else { MasterKeyB_IsDirty = true; }
				m_MasterKeyB = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeyB_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte MasterVersionBDefaultValue = 0;

		private byte m_MasterVersionB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte MasterVersionB
		{
			get => m_MasterVersionB;
			set
			{
				if(m_MasterVersionB != value)
				{
					m_MasterVersionB = value;
					MasterVersionB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterVersionB_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool MasterDiversifyKeysBDefaultValue = true;

		private bool m_MasterDiversifyKeysB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterDiversifyKeysB
		{
			get => m_MasterDiversifyKeysB;
			set
			{
				if(m_MasterDiversifyKeysB != value)
				{
					m_MasterDiversifyKeysB = value;
					MasterDiversifyKeysB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterDiversifyKeysB_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool MasterKeySetEnabledBDefaultValue = false;

		private bool m_MasterKeySetEnabledB;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeySetEnabledB
		{
			get => m_MasterKeySetEnabledB;
			set
			{
				if(m_MasterKeySetEnabledB != value)
				{
					m_MasterKeySetEnabledB = value;
					MasterKeySetEnabledB_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterKeySetEnabledB_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static bool RALSANOTagOnlyDefaultValue = true;

		private bool m_RALSANOTagOnly;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool RALSANOTagOnly
		{
			get => m_RALSANOTagOnly;
			set
			{
				if(m_RALSANOTagOnly != value)
				{
					m_RALSANOTagOnly = value;
					RALSANOTagOnly_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool RALSANOTagOnly_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool AutoProgramOnDatabaseMatchDefaultValue = true;

		private bool m_AutoProgramOnDatabaseMatch;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AutoProgramOnDatabaseMatch
		{
			get => m_AutoProgramOnDatabaseMatch;
			set
			{
				if(m_AutoProgramOnDatabaseMatch != value)
				{
					m_AutoProgramOnDatabaseMatch = value;
					AutoProgramOnDatabaseMatch_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool AutoProgramOnDatabaseMatch_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool ModeFullEncryptionDefaultValue = true;

		private bool m_ModeFullEncryption;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool ModeFullEncryption
		{
			get => m_ModeFullEncryption;
			set
			{
				if(m_ModeFullEncryption != value)
				{
					m_ModeFullEncryption = value;
					ModeFullEncryption_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool ModeFullEncryption_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool MasterAsk1NewestDefaultValue = false;

		private bool m_MasterAsk1Newest;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterAsk1Newest
		{
			get => m_MasterAsk1Newest;
			set
			{
				if(m_MasterAsk1Newest != value)
				{
					m_MasterAsk1Newest = value;
					MasterAsk1Newest_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool MasterAsk1Newest_IsDirty { get; private set; }
		
		[System.Runtime.Serialization.DataMember]
		
		public static bool Ask1NewestDefaultValue = false;

		private bool m_Ask1Newest;
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool Ask1Newest
		{
			get => m_Ask1Newest;
			set
			{
				if(m_Ask1Newest != value)
				{
					m_Ask1Newest = value;
					Ask1Newest_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool Ask1Newest_IsDirty { get; private set; }

		/// <summary>
		/// Application identifier bytes, null until assigned; the same null, length and byte
		/// comparison applies.
		/// </summary>
		private byte[] m_ApplicationId;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte[] ApplicationId
		{
			get => m_ApplicationId;
			set
			{
				if(m_ApplicationId == null || value == null) { ApplicationId_IsDirty = true; }
				else if(m_ApplicationId.Length == value.Length)
				{
					for(int vi = value.Length - 1; vi >= 0 ; vi--)
					{
						if(m_ApplicationId[vi] != value[vi])
						{ ApplicationId_IsDirty = true; break; }
					}
				}
				else { ApplicationId_IsDirty = true; }
				m_ApplicationId = value;
			}
		}

		
		[System.Runtime.Serialization.DataMember]
		public virtual bool ApplicationId_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte FileIdDefaultValue = 0;

		private byte m_FileId;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte FileId
		{
			get => m_FileId;
			set
			{
				if(m_FileId != value)
				{
					m_FileId = value;
					FileId_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool FileId_IsDirty { get; private set; }

		[System.Runtime.Serialization.DataMember]
		
		public static byte EventGenTestDefaultValue = 0;

		private byte m_EventGenTest;
		
		[System.Runtime.Serialization.DataMember]
		public virtual byte EventGenTest
		{
			get => m_EventGenTest;
			set
			{
				if(m_EventGenTest != value)
				{
					m_EventGenTest = value;
					EventGenTest_IsDirty = true;
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public virtual bool EventGenTest_IsDirty { get; private set; }

		/// <summary>
		/// True as soon as any flag declared in this class is set. The || stops at the first true
		/// flag. A property added to this class is only tracked if its flag is added here and
		/// cleared in ResetState.
		/// </summary>
		public override bool HasChanges { get => DisplayName_IsDirty || IsValid_IsDirty || HWId_IsDirty || Notes_IsDirty || HWState_IsDirty || ModuleId_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty || AKSMasterKeyA_IsDirty || AKSWriteKeyA_IsDirty || AKSReadKeyA_IsDirty || AKSVersionA_IsDirty || AKSDiversifyKeysA_IsDirty || AKSKeySetEnabledA_IsDirty || AKSSystemIdA_IsDirty || AKSMasterKeyB_IsDirty || AKSWriteKeyB_IsDirty || AKSReadKeyB_IsDirty || AKSVersionB_IsDirty || AKSDiversifyKeysB_IsDirty || AKSKeySetEnabledB_IsDirty || AKSSystemIdB_IsDirty || MasterKeyA_IsDirty || MasterVersionA_IsDirty || MasterDiversifyKeysA_IsDirty || MasterKeySetEnabledA_IsDirty || MasterKeyB_IsDirty || MasterVersionB_IsDirty || MasterDiversifyKeysB_IsDirty || MasterKeySetEnabledB_IsDirty || RALSANOTagOnly_IsDirty || AutoProgramOnDatabaseMatch_IsDirty || ModeFullEncryption_IsDirty || MasterAsk1Newest_IsDirty || Ask1Newest_IsDirty || ApplicationId_IsDirty || FileId_IsDirty || EventGenTest_IsDirty; }

		/// <summary>
		/// Applies every static default through the property setters, so each assignment that
		/// differs from the field's initial value raises a flag. DisplayName, Notes, ModuleId and
		/// the byte arrays get no default and keep their type defaults.
		/// </summary>
		public BaseDESFireApplicationID()
		{
			// The assignments must come before ResetState. Moving ResetState earlier would leave
			// flags such as IsValid_IsDirty and HWState_IsDirty set on a brand-new object.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			SyncState = SyncStateDefaultValue;
			AKSVersionA = AKSVersionADefaultValue;
			AKSDiversifyKeysA = AKSDiversifyKeysADefaultValue;
			AKSKeySetEnabledA = AKSKeySetEnabledADefaultValue;
			AKSVersionB = AKSVersionBDefaultValue;
			AKSDiversifyKeysB = AKSDiversifyKeysBDefaultValue;
			AKSKeySetEnabledB = AKSKeySetEnabledBDefaultValue;
			MasterVersionA = MasterVersionADefaultValue;
			MasterDiversifyKeysA = MasterDiversifyKeysADefaultValue;
			MasterKeySetEnabledA = MasterKeySetEnabledADefaultValue;
			MasterVersionB = MasterVersionBDefaultValue;
			MasterDiversifyKeysB = MasterDiversifyKeysBDefaultValue;
			MasterKeySetEnabledB = MasterKeySetEnabledBDefaultValue;
			RALSANOTagOnly = RALSANOTagOnlyDefaultValue;
			AutoProgramOnDatabaseMatch = AutoProgramOnDatabaseMatchDefaultValue;
			ModeFullEncryption = ModeFullEncryptionDefaultValue;
			MasterAsk1Newest = MasterAsk1NewestDefaultValue;
			Ask1Newest = Ask1NewestDefaultValue;
			FileId = FileIdDefaultValue;
			EventGenTest = EventGenTestDefaultValue;
			// Clears the flags raised by the default assignments above, so a newly built object
			// reports HasChanges as false.
			ResetState();
		}

		/// <summary>
		/// Marks the current values as the unchanged baseline: the base state is reset first, then
		/// every flag read by HasChanges is set to false. Field values are kept.
		/// </summary>
		public override void ResetState()
		{
			// Runs the base class reset before this class clears its own flags.
			base.ResetState();
			DisplayName_IsDirty = false;
			IsValid_IsDirty = false;
			HWId_IsDirty = false;
			Notes_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
			AKSMasterKeyA_IsDirty = false;
			AKSWriteKeyA_IsDirty = false;
			AKSReadKeyA_IsDirty = false;
			AKSVersionA_IsDirty = false;
			AKSDiversifyKeysA_IsDirty = false;
			AKSKeySetEnabledA_IsDirty = false;
			AKSSystemIdA_IsDirty = false;
			AKSMasterKeyB_IsDirty = false;
			AKSWriteKeyB_IsDirty = false;
			AKSReadKeyB_IsDirty = false;
			AKSVersionB_IsDirty = false;
			AKSDiversifyKeysB_IsDirty = false;
			AKSKeySetEnabledB_IsDirty = false;
			AKSSystemIdB_IsDirty = false;
			MasterKeyA_IsDirty = false;
			MasterVersionA_IsDirty = false;
			MasterDiversifyKeysA_IsDirty = false;
			MasterKeySetEnabledA_IsDirty = false;
			MasterKeyB_IsDirty = false;
			MasterVersionB_IsDirty = false;
			MasterDiversifyKeysB_IsDirty = false;
			MasterKeySetEnabledB_IsDirty = false;
			RALSANOTagOnly_IsDirty = false;
			AutoProgramOnDatabaseMatch_IsDirty = false;
			ModeFullEncryption_IsDirty = false;
			MasterAsk1Newest_IsDirty = false;
			Ask1Newest_IsDirty = false;
			ApplicationId_IsDirty = false;
			FileId_IsDirty = false;
			EventGenTest_IsDirty = false;
		}

		/// <summary>
		/// Returns the same fixed entity type code on every call, overriding the base class's
		/// member.
		/// </summary>
		public override ushort GetHWEntityType() { return 97; }
	}
}
