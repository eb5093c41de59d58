using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// Settings entity in which every data member has its own dirty flag. A flag is raised only
	/// when a setter receives a value that differs from the stored one. No setter ever clears a
	/// flag, so setting a value back to what it was still leaves it marked dirty. Only ResetState
	/// clears the flags. The data contract serializer creates instances without running a
	/// constructor, so a deserialized object skips Init and gets none of the default values below.
	/// Its flags are whatever the stream held. Members are read in ordinal name order, so each
	/// value is read before its own _IsDirty flag, and the flag from the stream is the one that
	/// remains.
	/// </summary>
	[DataContract]
	public class DESFireApplicationIDReaderStatusConfig : BaseStatusTimeStampEntity
	{
		#region Default values

		/// <summary>
		/// The default values are static fields, so changing one affects every instance that Init
		/// builds afterwards. The data contract serializer does not write static members, so these
		/// values never travel with a serialized instance.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

		[DataMember]
		public static int HWIdDefaultValue = 0;

		/// <summary>
		/// This is the only numeric default in this list that is not zero, so a new object starts
		/// with HWState 1 rather than 0.
		/// </summary>
		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;

		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		[DataMember]
		public static byte AKSVersionADefaultValue = 0;

		[DataMember]
		public static bool AKSDiversifyKeysADefaultValue = true;

		[DataMember]
		public static bool AKSKeySetEnabledADefaultValue = true;

		[DataMember]
		public static byte AKSVersionBDefaultValue = 0;

		[DataMember]
		public static bool AKSDiversifyKeysBDefaultValue = true;

		[DataMember]
		public static bool AKSKeySetEnabledBDefaultValue = true;

		[DataMember]
		public static byte MasterVersionADefaultValue = 0;

		[DataMember]
		public static bool MasterDiversifyKeysADefaultValue = true;

		/// <summary>
		/// The master key sets start disabled, while both AKS key sets start enabled.
		/// </summary>
		[DataMember]
		public static bool MasterKeySetEnabledADefaultValue = false;

		[DataMember]
		public static byte MasterVersionBDefaultValue = 0;

		[DataMember]
		public static bool MasterDiversifyKeysBDefaultValue = true;

		[DataMember]
		public static bool MasterKeySetEnabledBDefaultValue = false;

		[DataMember]
		public static bool RALSANOTagOnlyDefaultValue = true;

		[DataMember]
		public static bool AutoProgramOnDatabaseMatchDefaultValue = true;

		[DataMember]
		public static bool ModeFullEncryptionDefaultValue = true;

		[DataMember]
		public static bool MasterAsk1NewestDefaultValue = false;

		[DataMember]
		public static bool Ask1NewestDefaultValue = false;

		[DataMember]
		public static byte FileIdDefaultValue = 0;

		[DataMember]
		public static byte EventGenTestDefaultValue = 0;

		#endregion // Default values

		#region DisplayName entity data

		/// <summary>
		/// Gets or sets the DisplayName value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual string DisplayName
		{
			// DisplayName is never assigned in Init, so a new object holds null here until it is
			// set.
			get => m_DisplayName;
			set
			{
				// Strings are compared by value, so an equal but separate string instance does not
				// mark the property dirty. Going from null to an empty string does mark it dirty.
				if (m_DisplayName != value)
				{
					// The flag stays raised even if a later set restores the original text.
					DisplayName_IsDirty = true;
					m_DisplayName = value;
				}
			}
		}
		private string m_DisplayName;

		/// <summary>
		/// Gets flag indicating whether the DisplayName has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		#endregion DisplayName entity data

		#region IsValid entity data

		/// <summary>
		/// Gets or sets the IsValid value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
			get => m_IsValid;
			set
			{
				if (m_IsValid != value)
				{
					IsValid_IsDirty = true;
					m_IsValid = value;
				}
			}
		}
		private bool m_IsValid;

		/// <summary>
		/// Gets flag indicating whether the IsValid has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		#endregion IsValid entity data

		#region HWId entity data

		/// <summary>
		/// Gets or sets the HWId value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual int HWId
		{
			get => m_HWId;
			set
			{
				if (m_HWId != value)
				{
					HWId_IsDirty = true;
					m_HWId = value;
				}
			}
		}
		private int m_HWId;

		/// <summary>
		/// Gets flag indicating whether the HWId has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		#endregion HWId entity data

		#region Notes entity data

		/// <summary>
		/// Gets or sets the Notes value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual string Notes
		{
			// Notes is not assigned in Init and starts as null.
			get => m_Notes;
			set
			{
				if (m_Notes != value)
				{
					Notes_IsDirty = true;
					m_Notes = value;
				}
			}
		}
		private string m_Notes;

		/// <summary>
		/// Gets flag indicating whether the Notes has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }
		#endregion Notes entity data

		#region HWState entity data

		/// <summary>
		/// Gets or sets the HWState value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte HWState
		{
			get => m_HWState;
			set
			{
				if (m_HWState != value)
				{
					HWState_IsDirty = true;
					m_HWState = value;
				}
			}
		}
		private byte m_HWState;

		/// <summary>
		/// Gets flag indicating whether the HWState has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		#endregion HWState entity data

		#region ModuleId entity data

		/// <summary>
		/// Gets or sets the ModuleId value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual Guid ModuleId
		{
			// ModuleId is not assigned in Init, so a new object holds Guid.Empty.
			get => m_ModuleId;
			set
			{
				// Guids are compared by value, so assigning an equal Guid leaves the flag
				// unchanged.
				if (m_ModuleId != value)
				{
					ModuleId_IsDirty = true;
					m_ModuleId = value;
				}
			}
		}
		private Guid m_ModuleId;

		/// <summary>
		/// Gets flag indicating whether the ModuleId has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		#endregion ModuleId entity data

		#region LastSyncVersion entity data

		/// <summary>
		/// Gets or sets the LastSyncVersion value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual uint LastSyncVersion
		{
			// The value is stored as an int and reinterpreted as a uint on the way out. For
			// example, a stored -1294967296 reads back here as 3000000000, and a stored -1 reads
			// back as 4294967295.
			get => (uint)m_LastSyncVersion;
			set
			{
				// In an unchecked context, a uint above int.MaxValue wraps to a negative int
				// instead of throwing. For example, 3000000000 is stored as -1294967296. The
				// comparison happens after the conversion, so assigning the same uint twice never
				// marks the property dirty.
				if (m_LastSyncVersion != (int)value)
				{
					LastSyncVersion_IsDirty = true;
					m_LastSyncVersion = (int)value;
				}
			}
		}
		/// <summary>
		/// This is a signed view of the same backing field, and it shares the same dirty flag. A
		/// change made through either view is visible through the other and raises
		/// LastSyncVersion_IsDirty. It has no DataMember, so only the uint view is serialized.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get => m_LastSyncVersion;
			set
			{
				if (m_LastSyncVersion != value)
				{
					LastSyncVersion_IsDirty = true;
					m_LastSyncVersion = value;
				}
			}
		}
		/// <summary>
		/// This is the single store for both LastSyncVersion and LastSyncVersionAsSigned. Keep the
		/// two conversions in step if the storage type changes.
		/// </summary>
		private int m_LastSyncVersion;

		/// <summary>
		/// Gets flag indicating whether the LastSyncVersion has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		#endregion LastSyncVersion entity data

		#region CurrentVersion entity data

		/// <summary>
		/// Gets or sets the CurrentVersion value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual uint CurrentVersion
		{
			// This has the same reinterpretation as LastSyncVersion. A stored negative int reads
			// back as a uint at or above 2147483648.
			get => (uint)m_CurrentVersion;
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					CurrentVersion_IsDirty = true;
					m_CurrentVersion = (int)value;
				}
			}
		}
		/// <summary>
		/// This is the signed view of CurrentVersion. It shares the backing field and
		/// CurrentVersion_IsDirty, and it is not serialized on its own.
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get => m_CurrentVersion;
			set
			{
				if (m_CurrentVersion != value)
				{
					CurrentVersion_IsDirty = true;
					m_CurrentVersion = value;
				}
			}
		}
		private int m_CurrentVersion;

		/// <summary>
		/// Gets flag indicating whether the CurrentVersion has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		#endregion CurrentVersion entity data

		#region UnusedEntityFlags entity data

		/// <summary>
		/// Gets or sets the UnusedEntityFlags value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get => m_UnusedEntityFlags;
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					UnusedEntityFlags_IsDirty = true;
					m_UnusedEntityFlags = value;
				}
			}
		}
		private byte m_UnusedEntityFlags;

		/// <summary>
		/// Gets flag indicating whether the UnusedEntityFlags has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		#endregion UnusedEntityFlags entity data

		#region ConfigPadding entity data

		/// <summary>
		/// Gets or sets the ConfigPadding value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			// ConfigPadding is not assigned in Init and starts as null.
			get => m_ConfigPadding;
			set
			{
				// A null on either side always counts as a change, including null replaced by
				// null.
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					// The scan runs from the last index down and stops at the first mismatch. The
					// direction does not affect the result, only how soon a difference is found.
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_ConfigPadding[x] != value[x])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					// Arrays of different lengths always count as a change, even when one is a
					// prefix of the other.
					ConfigPadding_IsDirty = true;
				}
				// The caller's array reference is stored every time, even when the contents
				// matched and the flag was not raised. Later in-place edits to that array change
				// the stored value without raising the dirty flag.
				m_ConfigPadding = value;
			}
		}
		private byte[] m_ConfigPadding;

		/// <summary>
		/// Gets flag indicating whether the ConfigPadding has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		#endregion ConfigPadding entity data

		#region SyncState entity data

		/// <summary>
		/// Gets or sets the SyncState value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte SyncState
		{
			get => m_SyncState;
			set
			{
				if (m_SyncState != value)
				{
					SyncState_IsDirty = true;
					m_SyncState = value;
				}
			}
		}
		private byte m_SyncState;

		/// <summary>
		/// Gets flag indicating whether the SyncState has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		#endregion SyncState entity data

		#region AKSMasterKeyA entity data

		/// <summary>
		/// Gets or sets the AKSMasterKeyA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSMasterKeyA
		{
			get => m_AKSMasterKeyA;
			set
			{
				// This follows the same rules as ConfigPadding. Null on either side is dirty,
				// equal lengths are compared element by element, and a length change is dirty. The
				// reference is kept whatever the outcome.
				if (m_AKSMasterKeyA == null || value == null)
				{
					AKSMasterKeyA_IsDirty = true;
				}
				else if (m_AKSMasterKeyA.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSMasterKeyA[x] != value[x])
						{
							AKSMasterKeyA_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSMasterKeyA_IsDirty = true;
				}
				m_AKSMasterKeyA = value;
			}
		}
		private byte[] m_AKSMasterKeyA;

		/// <summary>
		/// Gets flag indicating whether the AKSMasterKeyA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSMasterKeyA_IsDirty { get; private set; }
		#endregion AKSMasterKeyA entity data

		#region AKSWriteKeyA entity data

		/// <summary>
		/// Gets or sets the AKSWriteKeyA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSWriteKeyA
		{
			get => m_AKSWriteKeyA;
			set
			{
				// This follows the same comparison and reference-keeping rules as AKSMasterKeyA.
				if (m_AKSWriteKeyA == null || value == null)
				{
					AKSWriteKeyA_IsDirty = true;
				}
				else if (m_AKSWriteKeyA.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSWriteKeyA[x] != value[x])
						{
							AKSWriteKeyA_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSWriteKeyA_IsDirty = true;
				}
				m_AKSWriteKeyA = value;
			}
		}
		private byte[] m_AKSWriteKeyA;

		/// <summary>
		/// Gets flag indicating whether the AKSWriteKeyA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSWriteKeyA_IsDirty { get; private set; }
		#endregion AKSWriteKeyA entity data

		#region AKSReadKeyA entity data

		/// <summary>
		/// Gets or sets the AKSReadKeyA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSReadKeyA
		{
			get => m_AKSReadKeyA;
			set
			{
				// This follows the same comparison and reference-keeping rules as AKSMasterKeyA.
				if (m_AKSReadKeyA == null || value == null)
				{
					AKSReadKeyA_IsDirty = true;
				}
				else if (m_AKSReadKeyA.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSReadKeyA[x] != value[x])
						{
							AKSReadKeyA_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSReadKeyA_IsDirty = true;
				}
				m_AKSReadKeyA = value;
			}
		}
		private byte[] m_AKSReadKeyA;

		/// <summary>
		/// Gets flag indicating whether the AKSReadKeyA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSReadKeyA_IsDirty { get; private set; }
		#endregion AKSReadKeyA entity data

		#region AKSVersionA entity data

		/// <summary>
		/// Gets or sets the AKSVersionA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte AKSVersionA
		{
			get => m_AKSVersionA;
			set
			{
				// A byte comparison, so only a real change to the stored value raises the flag.
				if (m_AKSVersionA != value)
				{
					AKSVersionA_IsDirty = true;
					m_AKSVersionA = value;
				}
			}
		}
		private byte m_AKSVersionA;

		/// <summary>
		/// Gets flag indicating whether the AKSVersionA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSVersionA_IsDirty { get; private set; }
		#endregion AKSVersionA entity data

		#region AKSDiversifyKeysA entity data

		/// <summary>
		/// Gets or sets the AKSDiversifyKeysA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool AKSDiversifyKeysA
		{
			get => m_AKSDiversifyKeysA;
			set
			{
				if (m_AKSDiversifyKeysA != value)
				{
					AKSDiversifyKeysA_IsDirty = true;
					m_AKSDiversifyKeysA = value;
				}
			}
		}
		private bool m_AKSDiversifyKeysA;

		/// <summary>
		/// Gets flag indicating whether the AKSDiversifyKeysA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSDiversifyKeysA_IsDirty { get; private set; }
		#endregion AKSDiversifyKeysA entity data

		#region AKSKeySetEnabledA entity data

		/// <summary>
		/// Gets or sets the AKSKeySetEnabledA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool AKSKeySetEnabledA
		{
			get => m_AKSKeySetEnabledA;
			set
			{
				if (m_AKSKeySetEnabledA != value)
				{
					AKSKeySetEnabledA_IsDirty = true;
					m_AKSKeySetEnabledA = value;
				}
			}
		}
		private bool m_AKSKeySetEnabledA;

		/// <summary>
		/// Gets flag indicating whether the AKSKeySetEnabledA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSKeySetEnabledA_IsDirty { get; private set; }
		#endregion AKSKeySetEnabledA entity data

		#region AKSSystemIdA entity data

		/// <summary>
		/// Gets or sets the AKSSystemIdA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSSystemIdA
		{
			get => m_AKSSystemIdA;
			set
			{
				// This follows the same comparison and reference-keeping rules as the key arrays.
				// It is not assigned in Init and starts as null.
				if (m_AKSSystemIdA == null || value == null)
				{
					AKSSystemIdA_IsDirty = true;
				}
				else if (m_AKSSystemIdA.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSSystemIdA[x] != value[x])
						{
							AKSSystemIdA_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSSystemIdA_IsDirty = true;
				}
				m_AKSSystemIdA = value;
			}
		}
		private byte[] m_AKSSystemIdA;

		/// <summary>
		/// Gets flag indicating whether the AKSSystemIdA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSSystemIdA_IsDirty { get; private set; }
		#endregion AKSSystemIdA entity data

		#region AKSMasterKeyB entity data

		/// <summary>
		/// Gets or sets the AKSMasterKeyB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSMasterKeyB
		{
			get => m_AKSMasterKeyB;
			set
			{
				// This follows the same rules as AKSMasterKeyA, for the B key set.
				if (m_AKSMasterKeyB == null || value == null)
				{
					AKSMasterKeyB_IsDirty = true;
				}
				else if (m_AKSMasterKeyB.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSMasterKeyB[x] != value[x])
						{
							AKSMasterKeyB_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSMasterKeyB_IsDirty = true;
				}
				m_AKSMasterKeyB = value;
			}
		}
		private byte[] m_AKSMasterKeyB;

		/// <summary>
		/// Gets flag indicating whether the AKSMasterKeyB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSMasterKeyB_IsDirty { get; private set; }
		#endregion AKSMasterKeyB entity data

		#region AKSWriteKeyB entity data

		/// <summary>
		/// Gets or sets the AKSWriteKeyB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSWriteKeyB
		{
			get => m_AKSWriteKeyB;
			set
			{
				if (m_AKSWriteKeyB == null || value == null)
				{
					AKSWriteKeyB_IsDirty = true;
				}
				else if (m_AKSWriteKeyB.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSWriteKeyB[x] != value[x])
						{
							AKSWriteKeyB_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSWriteKeyB_IsDirty = true;
				}
				m_AKSWriteKeyB = value;
			}
		}
		private byte[] m_AKSWriteKeyB;

		/// <summary>
		/// Gets flag indicating whether the AKSWriteKeyB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSWriteKeyB_IsDirty { get; private set; }
		#endregion AKSWriteKeyB entity data

		#region AKSReadKeyB entity data

		/// <summary>
		/// Gets or sets the AKSReadKeyB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSReadKeyB
		{
			get => m_AKSReadKeyB;
			set
			{
				if (m_AKSReadKeyB == null || value == null)
				{
					AKSReadKeyB_IsDirty = true;
				}
				else if (m_AKSReadKeyB.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSReadKeyB[x] != value[x])
						{
							AKSReadKeyB_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSReadKeyB_IsDirty = true;
				}
				m_AKSReadKeyB = value;
			}
		}
		private byte[] m_AKSReadKeyB;

		/// <summary>
		/// Gets flag indicating whether the AKSReadKeyB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSReadKeyB_IsDirty { get; private set; }
		#endregion AKSReadKeyB entity data

		#region AKSVersionB entity data

		/// <summary>
		/// Gets or sets the AKSVersionB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte AKSVersionB
		{
			get => m_AKSVersionB;
			set
			{
				if (m_AKSVersionB != value)
				{
					AKSVersionB_IsDirty = true;
					m_AKSVersionB = value;
				}
			}
		}
		private byte m_AKSVersionB;

		/// <summary>
		/// Gets flag indicating whether the AKSVersionB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSVersionB_IsDirty { get; private set; }
		#endregion AKSVersionB entity data

		#region AKSDiversifyKeysB entity data

		/// <summary>
		/// Gets or sets the AKSDiversifyKeysB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool AKSDiversifyKeysB
		{
			get => m_AKSDiversifyKeysB;
			set
			{
				if (m_AKSDiversifyKeysB != value)
				{
					AKSDiversifyKeysB_IsDirty = true;
					m_AKSDiversifyKeysB = value;
				}
			}
		}
		private bool m_AKSDiversifyKeysB;

		/// <summary>
		/// Gets flag indicating whether the AKSDiversifyKeysB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSDiversifyKeysB_IsDirty { get; private set; }
		#endregion AKSDiversifyKeysB entity data

		#region AKSKeySetEnabledB entity data

		/// <summary>
		/// Gets or sets the AKSKeySetEnabledB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool AKSKeySetEnabledB
		{
			get => m_AKSKeySetEnabledB;
			set
			{
				if (m_AKSKeySetEnabledB != value)
				{
					AKSKeySetEnabledB_IsDirty = true;
					m_AKSKeySetEnabledB = value;
				}
			}
		}
		private bool m_AKSKeySetEnabledB;

		/// <summary>
		/// Gets flag indicating whether the AKSKeySetEnabledB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSKeySetEnabledB_IsDirty { get; private set; }
		#endregion AKSKeySetEnabledB entity data

		#region AKSSystemIdB entity data

		/// <summary>
		/// Gets or sets the AKSSystemIdB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] AKSSystemIdB
		{
			get => m_AKSSystemIdB;
			set
			{
				// This follows the same comparison and reference-keeping rules as AKSSystemIdA,
				// and it also starts as null.
				if (m_AKSSystemIdB == null || value == null)
				{
					AKSSystemIdB_IsDirty = true;
				}
				else if (m_AKSSystemIdB.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_AKSSystemIdB[x] != value[x])
						{
							AKSSystemIdB_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					AKSSystemIdB_IsDirty = true;
				}
				m_AKSSystemIdB = value;
			}
		}
		private byte[] m_AKSSystemIdB;

		/// <summary>
		/// Gets flag indicating whether the AKSSystemIdB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AKSSystemIdB_IsDirty { get; private set; }
		#endregion AKSSystemIdB entity data

		#region MasterKeyA entity data

		/// <summary>
		/// Gets or sets the MasterKeyA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] MasterKeyA
		{
			get => m_MasterKeyA;
			set
			{
				// This follows the same comparison and reference-keeping rules as the AKS key
				// arrays. It is not assigned in Init and starts as null.
				if (m_MasterKeyA == null || value == null)
				{
					MasterKeyA_IsDirty = true;
				}
				else if (m_MasterKeyA.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_MasterKeyA[x] != value[x])
						{
							MasterKeyA_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					MasterKeyA_IsDirty = true;
				}
				m_MasterKeyA = value;
			}
		}
		private byte[] m_MasterKeyA;

		/// <summary>
		/// Gets flag indicating whether the MasterKeyA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterKeyA_IsDirty { get; private set; }
		#endregion MasterKeyA entity data

		#region MasterVersionA entity data

		/// <summary>
		/// Gets or sets the MasterVersionA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte MasterVersionA
		{
			get => m_MasterVersionA;
			set
			{
				if (m_MasterVersionA != value)
				{
					MasterVersionA_IsDirty = true;
					m_MasterVersionA = value;
				}
			}
		}
		private byte m_MasterVersionA;

		/// <summary>
		/// Gets flag indicating whether the MasterVersionA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterVersionA_IsDirty { get; private set; }
		#endregion MasterVersionA entity data

		#region MasterDiversifyKeysA entity data

		/// <summary>
		/// Gets or sets the MasterDiversifyKeysA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool MasterDiversifyKeysA
		{
			get => m_MasterDiversifyKeysA;
			set
			{
				if (m_MasterDiversifyKeysA != value)
				{
					MasterDiversifyKeysA_IsDirty = true;
					m_MasterDiversifyKeysA = value;
				}
			}
		}
		private bool m_MasterDiversifyKeysA;

		/// <summary>
		/// Gets flag indicating whether the MasterDiversifyKeysA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterDiversifyKeysA_IsDirty { get; private set; }
		#endregion MasterDiversifyKeysA entity data

		#region MasterKeySetEnabledA entity data

		/// <summary>
		/// Gets or sets the MasterKeySetEnabledA value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool MasterKeySetEnabledA
		{
			get => m_MasterKeySetEnabledA;
			set
			{
				if (m_MasterKeySetEnabledA != value)
				{
					MasterKeySetEnabledA_IsDirty = true;
					m_MasterKeySetEnabledA = value;
				}
			}
		}
		private bool m_MasterKeySetEnabledA;

		/// <summary>
		/// Gets flag indicating whether the MasterKeySetEnabledA has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterKeySetEnabledA_IsDirty { get; private set; }
		#endregion MasterKeySetEnabledA entity data

		#region MasterKeyB entity data

		/// <summary>
		/// Gets or sets the MasterKeyB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] MasterKeyB
		{
			get => m_MasterKeyB;
			set
			{
				// This follows the same rules as MasterKeyA, for the B key set.
				if (m_MasterKeyB == null || value == null)
				{
					MasterKeyB_IsDirty = true;
				}
				else if (m_MasterKeyB.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_MasterKeyB[x] != value[x])
						{
							MasterKeyB_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					MasterKeyB_IsDirty = true;
				}
				m_MasterKeyB = value;
			}
		}
		private byte[] m_MasterKeyB;

		/// <summary>
		/// Gets flag indicating whether the MasterKeyB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterKeyB_IsDirty { get; private set; }
		#endregion MasterKeyB entity data

		#region MasterVersionB entity data

		/// <summary>
		/// Gets or sets the MasterVersionB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte MasterVersionB
		{
			get => m_MasterVersionB;
			set
			{
				if (m_MasterVersionB != value)
				{
					MasterVersionB_IsDirty = true;
					m_MasterVersionB = value;
				}
			}
		}
		private byte m_MasterVersionB;

		/// <summary>
		/// Gets flag indicating whether the MasterVersionB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterVersionB_IsDirty { get; private set; }
		#endregion MasterVersionB entity data

		#region MasterDiversifyKeysB entity data

		/// <summary>
		/// Gets or sets the MasterDiversifyKeysB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool MasterDiversifyKeysB
		{
			get => m_MasterDiversifyKeysB;
			set
			{
				if (m_MasterDiversifyKeysB != value)
				{
					MasterDiversifyKeysB_IsDirty = true;
					m_MasterDiversifyKeysB = value;
				}
			}
		}
		private bool m_MasterDiversifyKeysB;

		/// <summary>
		/// Gets flag indicating whether the MasterDiversifyKeysB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterDiversifyKeysB_IsDirty { get; private set; }
		#endregion MasterDiversifyKeysB entity data

		#region MasterKeySetEnabledB entity data

		/// <summary>
		/// Gets or sets the MasterKeySetEnabledB value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool MasterKeySetEnabledB
		{
			get => m_MasterKeySetEnabledB;
			set
			{
				if (m_MasterKeySetEnabledB != value)
				{
					MasterKeySetEnabledB_IsDirty = true;
					m_MasterKeySetEnabledB = value;
				}
			}
		}
		private bool m_MasterKeySetEnabledB;

		/// <summary>
		/// Gets flag indicating whether the MasterKeySetEnabledB has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterKeySetEnabledB_IsDirty { get; private set; }
		#endregion MasterKeySetEnabledB entity data

		#region RALSANOTagOnly entity data

		/// <summary>
		/// Gets or sets the RALSANOTagOnly value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool RALSANOTagOnly
		{
			get => m_RALSANOTagOnly;
			set
			{
				if (m_RALSANOTagOnly != value)
				{
					RALSANOTagOnly_IsDirty = true;
					m_RALSANOTagOnly = value;
				}
			}
		}
		private bool m_RALSANOTagOnly;

		/// <summary>
		/// Gets flag indicating whether the RALSANOTagOnly has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool RALSANOTagOnly_IsDirty { get; private set; }
		#endregion RALSANOTagOnly entity data

		#region AutoProgramOnDatabaseMatch entity data

		/// <summary>
		/// Gets or sets the AutoProgramOnDatabaseMatch value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool AutoProgramOnDatabaseMatch
		{
			get => m_AutoProgramOnDatabaseMatch;
			set
			{
				if (m_AutoProgramOnDatabaseMatch != value)
				{
					AutoProgramOnDatabaseMatch_IsDirty = true;
					m_AutoProgramOnDatabaseMatch = value;
				}
			}
		}
		private bool m_AutoProgramOnDatabaseMatch;

		/// <summary>
		/// Gets flag indicating whether the AutoProgramOnDatabaseMatch has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool AutoProgramOnDatabaseMatch_IsDirty { get; private set; }
		#endregion AutoProgramOnDatabaseMatch entity data

		#region ModeFullEncryption entity data

		/// <summary>
		/// Gets or sets the ModeFullEncryption value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool ModeFullEncryption
		{
			get => m_ModeFullEncryption;
			set
			{
				if (m_ModeFullEncryption != value)
				{
					ModeFullEncryption_IsDirty = true;
					m_ModeFullEncryption = value;
				}
			}
		}
		private bool m_ModeFullEncryption;

		/// <summary>
		/// Gets flag indicating whether the ModeFullEncryption has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool ModeFullEncryption_IsDirty { get; private set; }
		#endregion ModeFullEncryption entity data

		#region MasterAsk1Newest entity data

		/// <summary>
		/// Gets or sets the MasterAsk1Newest value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool MasterAsk1Newest
		{
			get => m_MasterAsk1Newest;
			set
			{
				if (m_MasterAsk1Newest != value)
				{
					MasterAsk1Newest_IsDirty = true;
					m_MasterAsk1Newest = value;
				}
			}
		}
		private bool m_MasterAsk1Newest;

		/// <summary>
		/// Gets flag indicating whether the MasterAsk1Newest has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool MasterAsk1Newest_IsDirty { get; private set; }
		#endregion MasterAsk1Newest entity data

		#region Ask1Newest entity data

		/// <summary>
		/// Gets or sets the Ask1Newest value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual bool Ask1Newest
		{
			get => m_Ask1Newest;
			set
			{
				if (m_Ask1Newest != value)
				{
					Ask1Newest_IsDirty = true;
					m_Ask1Newest = value;
				}
			}
		}
		private bool m_Ask1Newest;

		/// <summary>
		/// Gets flag indicating whether the Ask1Newest has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool Ask1Newest_IsDirty { get; private set; }
		#endregion Ask1Newest entity data

		#region ApplicationId entity data

		/// <summary>
		/// Gets or sets the ApplicationId value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte[] ApplicationId
		{
			get => m_ApplicationId;
			set
			{
				// This follows the same rules as the other byte-array members. The stored array is
				// the caller's own instance, not a copy.
				if (m_ApplicationId == null || value == null)
				{
					ApplicationId_IsDirty = true;
				}
				else if (m_ApplicationId.Length == value.Length)
				{
					for (int x = value.Length - 1; x >= 0; x--)
					{
						if (m_ApplicationId[x] != value[x])
						{
							ApplicationId_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					ApplicationId_IsDirty = true;
				}
				m_ApplicationId = value;
			}
		}
		private byte[] m_ApplicationId;

		/// <summary>
		/// Gets flag indicating whether the ApplicationId has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool ApplicationId_IsDirty { get; private set; }
		#endregion ApplicationId entity data

		#region FileId entity data

		/// <summary>
		/// Gets or sets the FileId value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte FileId
		{
			get => m_FileId;
			set
			{
				if (m_FileId != value)
				{
					FileId_IsDirty = true;
					m_FileId = value;
				}
			}
		}
		private byte m_FileId;

		/// <summary>
		/// Gets flag indicating whether the FileId has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool FileId_IsDirty { get; private set; }
		#endregion FileId entity data

		#region EventGenTest entity data

		/// <summary>
		/// Gets or sets the EventGenTest value 
		/// 
		/// This uses an optimized implementation of Set that will not mark a value as dirty unless it has been changed.
		/// </summary>
		[DataMember]
		public virtual byte EventGenTest
		{
			get => m_EventGenTest;
			set
			{
				if (m_EventGenTest != value)
				{
					EventGenTest_IsDirty = true;
					m_EventGenTest = value;
				}
			}
		}
		private byte m_EventGenTest;

		/// <summary>
		/// Gets flag indicating whether the EventGenTest has been changed since the last time the flag was reset
		/// </summary>
		[DataMember]
		public virtual bool EventGenTest_IsDirty { get; private set; }
		#endregion EventGenTest entity data

		/// <summary>
		/// This must list every _IsDirty flag of this type. A new data member needs its flag added
		/// here and cleared in ResetState, or its changes would go unreported or never be cleared.
		/// The check stops at the first raised flag.
		/// </summary>
		public override bool HasChanges
		{
			get => 
				DisplayName_IsDirty || 
				IsValid_IsDirty || 
				HWId_IsDirty || 
				Notes_IsDirty || 
				HWState_IsDirty || 
				ModuleId_IsDirty || 
				LastSyncVersion_IsDirty || 
				CurrentVersion_IsDirty || 
				UnusedEntityFlags_IsDirty || 
				ConfigPadding_IsDirty || 
				SyncState_IsDirty || 
				AKSMasterKeyA_IsDirty || 
				AKSWriteKeyA_IsDirty || 
				AKSReadKeyA_IsDirty || 
				AKSVersionA_IsDirty || 
				AKSDiversifyKeysA_IsDirty || 
				AKSKeySetEnabledA_IsDirty || 
				AKSSystemIdA_IsDirty || 
				AKSMasterKeyB_IsDirty || 
				AKSWriteKeyB_IsDirty || 
				AKSReadKeyB_IsDirty || 
				AKSVersionB_IsDirty || 
				AKSDiversifyKeysB_IsDirty || 
				AKSKeySetEnabledB_IsDirty || 
				AKSSystemIdB_IsDirty || 
				MasterKeyA_IsDirty || 
				MasterVersionA_IsDirty || 
				MasterDiversifyKeysA_IsDirty || 
				MasterKeySetEnabledA_IsDirty || 
				MasterKeyB_IsDirty || 
				MasterVersionB_IsDirty || 
				MasterDiversifyKeysB_IsDirty || 
				MasterKeySetEnabledB_IsDirty || 
				RALSANOTagOnly_IsDirty || 
				AutoProgramOnDatabaseMatch_IsDirty || 
				ModeFullEncryption_IsDirty || 
				MasterAsk1Newest_IsDirty || 
				Ask1Newest_IsDirty || 
				ApplicationId_IsDirty || 
				FileId_IsDirty || 
				EventGenTest_IsDirty;
		}

		public override void ResetState()
		{
			// The base state is reset first, then every flag of this type is cleared. After this
			// call, HasChanges on this type reports false until a setter next sees a different
			// value.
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

		// HWEntityType for this instance
		public override ushort GetHWEntityType()
		{
			// The same fixed value for every instance of this type.
			return 98;
		}

		/// <summary>
		/// Applies the default values through the public setters. Any default that differs from the
		/// field's zero value raises that property's flag, such as IsValid true or HWState 1. The
		/// ResetState call at the end clears those flags again, so a new object reports no changes.
		/// </summary>
		private void Init()
		{
			// Only value-typed settings get defaults here. DisplayName, Notes and all byte arrays
			// stay null, and ModuleId stays Guid.Empty.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			// Assigned through the uint setter, so the zero default is stored as int 0 in the
			// shared backing field.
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
			
			// This must stay last in Init. Any setter call placed after it would leave a new
			// object reporting changes.
			ResetState();
		}

		public DESFireApplicationIDReaderStatusConfig(Guid aId)
		{
			// Id is assigned before Init, so the ResetState call at the end of Init runs after it.
			Id = aId;
			Init();
		}

		public DESFireApplicationIDReaderStatusConfig()
		{
			// The object gets the same defaults as the Id constructor, but Id is left at whatever
			// the base type gives it.
			Init();
		}
	}
}
