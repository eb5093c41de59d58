/*
 * Holds a counter entity's configuration, hardware binding, ownership, scenario and sync-version
 * values as properties, each paired with a change flag. Each setter stores the value and raises
 * its flag only when the new value differs from the stored one. HasChanges reports whether any
 * flag is up, and ResetState lowers them all. The constructor applies the class-wide defaults
 * through the setters and then calls ResetState, so a new instance starts with the defaults and no
 * changes. Unsigned values are kept in signed fields and also exposed through signed accessors
 * that share the same field and flag.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;
	
	
	
	 
	
	
	/// <summary>
	/// Abstract base for counter entities; concrete types such as MacroCounter inherit all state
	/// and change tracking from it.
	/// </summary>
	[DataContract]
	public abstract class BaseMacroCounter : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		/// <summary>
		/// Each public static DefaultValue field is read only by the constructor, so changing one
		/// affects instances constructed afterwards and leaves existing ones unchanged.
		/// </summary>
		[DataMember] public static bool IsValidDefaultValue = true;
		private bool m_IsValid;
		/// <summary>
		/// A flag, once set, stays set even if the value is later assigned back to its earlier
		/// value; only ResetState lowers it.
		/// </summary>
		[DataMember] public virtual bool IsValid
		{
			get { return m_IsValid; }
			set {
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		 
		/// <summary>
		/// The private setter means only this class's property setters and ResetState can change
		/// the flag.
		/// </summary>
		[DataMember] public virtual bool IsValid_IsDirty { get; private set; }
		
		private string m_DisplayName;
		/// <summary>
		/// No default is applied here, so DisplayName starts as null; string inequality compares
		/// contents, so assigning an equal string does not set the flag.
		/// </summary>
		[DataMember] public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set {
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool DisplayName_IsDirty { get; private set; }
		
		private string m_Notes;
		[DataMember] public virtual string Notes
		{
			get { return m_Notes; }
			set {
				if (m_Notes != value)
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool Notes_IsDirty { get; private set; }
		
		/// <summary>
		/// The default of -1 differs from the field's initial 0, so the constructor's assignment
		/// sets HWId_IsDirty, which the closing ResetState call then clears.
		/// </summary>
		[DataMember] public static int HWIdDefaultValue = -1;
		private int m_HWId;
		[DataMember] public virtual int HWId
		{
			get { return m_HWId; }
			set {
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool HWId_IsDirty { get; private set; }
		
		[DataMember] public static byte HWStateDefaultValue = 1;
		private byte m_HWState;
		[DataMember] public virtual byte HWState
		{
			get { return m_HWState; }
			set {
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool HWState_IsDirty { get; private set; }
		 
		private System.Guid m_ModuleId;
		/// <summary>
		/// ModuleId gets no default in the constructor and starts as Guid.Empty.
		/// </summary>
		[DataMember] public virtual System.Guid ModuleId
		{
			get { return m_ModuleId; }
			set {
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool ModuleId_IsDirty { get; private set; }
		
		[DataMember] public static uint LastSyncVersionDefaultValue = 0;
		/// <summary>
		/// The uint value is kept in an int field. In the default unchecked context, a value of
		/// 4294967295 is stored as -1 and read back through the uint getter as 4294967295.
		/// </summary>
		private int m_LastSyncVersion;
		[DataMember] public virtual uint LastSyncVersion
		{
			get { return (uint)m_LastSyncVersion; }
			set {
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Reads and writes the same field as LastSyncVersion and raises the same flag, so a change
		/// through either accessor counts as one change.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set {
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		[DataMember] public static uint CurrentVersionDefaultValue = 0;
		private int m_CurrentVersion;
		[DataMember] public virtual uint CurrentVersion
		{
			get { return (uint)m_CurrentVersion; }
			set {
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set {
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		[DataMember] public static uint CounterMaxDefaultValue = 0;
		private int m_CounterMax;
		[DataMember] public virtual uint CounterMax
		{
			get { return (uint)m_CounterMax; }
			set {
				if (m_CounterMax != (int)value)
				{
					m_CounterMax = (int)value;
					CounterMax_IsDirty = true;
				}
			}
		}
		public virtual int CounterMaxAsSigned
		{
			get { return m_CounterMax; }
			set {
				if (m_CounterMax != value)
				{
					m_CounterMax = value;
					CounterMax_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool CounterMax_IsDirty { get; private set; }
		
		[DataMember] public static bool AutoReloadOnBootUpDefaultValue = false;
		private bool m_AutoReloadOnBootUp;
		[DataMember] public virtual bool AutoReloadOnBootUp
		{
			get { return m_AutoReloadOnBootUp; }
			set {
				if (m_AutoReloadOnBootUp != value)
				{
					m_AutoReloadOnBootUp = value;
					AutoReloadOnBootUp_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool AutoReloadOnBootUp_IsDirty { get; private set; }
		
		[DataMember] public static bool AutoReloadOnZeroValueDefaultValue = false;
		private bool m_AutoReloadOnZeroValue;
		[DataMember] public virtual bool AutoReloadOnZeroValue
		{
			get { return m_AutoReloadOnZeroValue; }
			set {
				if (m_AutoReloadOnZeroValue != value)
				{
					m_AutoReloadOnZeroValue = value;
					AutoReloadOnZeroValue_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool AutoReloadOnZeroValue_IsDirty { get; private set; }
		
		[DataMember] public static bool AutoResetOnCountMaxValueDefaultValue = false;
		private bool m_AutoResetOnCountMaxValue;
		[DataMember] public virtual bool AutoResetOnCountMaxValue
		{
			get { return m_AutoResetOnCountMaxValue; }
			set {
				if (m_AutoResetOnCountMaxValue != value)
				{
					m_AutoResetOnCountMaxValue = value;
					AutoResetOnCountMaxValue_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool AutoResetOnCountMaxValue_IsDirty { get; private set; }
		
		[DataMember] public static bool AllowOverflowOnCountMaxValueDefaultValue = false;
		private bool m_AllowOverflowOnCountMaxValue;
		[DataMember] public virtual bool AllowOverflowOnCountMaxValue
		{
			get { return m_AllowOverflowOnCountMaxValue; }
			set {
				if (m_AllowOverflowOnCountMaxValue != value)
				{
					m_AllowOverflowOnCountMaxValue = value;
					AllowOverflowOnCountMaxValue_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool AllowOverflowOnCountMaxValue_IsDirty { get; private set; }
		
		[DataMember] public static byte UnusedEntityFlagsDefaultValue = 0;
		private byte m_UnusedEntityFlags;
		[DataMember] public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set {
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		[DataMember] public static byte UnusedOptionsDefaultValue = 0;
		private byte m_UnusedOptions;
		[DataMember] public virtual byte UnusedOptions
		{
			get { return m_UnusedOptions; }
			set {
				if (m_UnusedOptions != value)
				{
					m_UnusedOptions = value;
					UnusedOptions_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool UnusedOptions_IsDirty { get; private set; }
		
		private byte[] m_ConfigPadding;
		/// <summary>
		/// Array-valued property whose setter compares contents instead of references.
		/// </summary>
		[DataMember] public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set {
				// If either the old or the new array is null, the flag is set, even when both are
				// null.
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				} else if (m_ConfigPadding.Length == value.Length)
				{
					// With equal lengths, the elements are compared from the last to the first,
					// and the loop stops at the first difference. For example, {1,2,3} replaced by
					// {1,2,3} leaves the flag unchanged, and {1,2,4} sets it.
					for (int i = value.Length - 1; i >= 0; i--)
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
				} else
				{
					ConfigPadding_IsDirty = true;
				}
				// The incoming array reference is stored on every call, whether or not it differs.
				// Later changes made through that same array do not set the flag.
				m_ConfigPadding = value;
			}
		}
		 
		[DataMember] public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		[DataMember] public static byte SyncStateDefaultValue = 0;
		private byte m_SyncState;
		[DataMember] public virtual byte SyncState
		{
			get { return m_SyncState; }
			set {
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool SyncState_IsDirty { get; private set; }
		
		[DataMember] public static uint OwnerHWSerialNumberDefaultValue = 0;
		private int m_OwnerHWSerialNumber;
		[DataMember] public virtual uint OwnerHWSerialNumber
		{
			get { return (uint)m_OwnerHWSerialNumber; }
			set {
				if (m_OwnerHWSerialNumber != (int)value)
				{
					m_OwnerHWSerialNumber = (int)value;
					OwnerHWSerialNumber_IsDirty = true;
				}
			}
		}
		public virtual int OwnerHWSerialNumberAsSigned
		{
			get { return m_OwnerHWSerialNumber; }
			set {
				if (m_OwnerHWSerialNumber != value)
				{
					m_OwnerHWSerialNumber = value;
					OwnerHWSerialNumber_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool OwnerHWSerialNumber_IsDirty { get; private set; }
		
		[DataMember] public static ushort OwnerEntityTypeDefaultValue = 0;
		/// <summary>
		/// The ushort is kept in a short field, so 65535 is stored as -1 and read back as 65535;
		/// OwnerEntityTypeAsSigned would return -1.
		/// </summary>
		private short m_OwnerEntityType;
		[DataMember] public virtual ushort OwnerEntityType
		{
			get { return (ushort)m_OwnerEntityType; }
			set {
				if (m_OwnerEntityType != (short)value)
				{
					m_OwnerEntityType = (short)value;
					OwnerEntityType_IsDirty = true;
				}
			}
		}
		public virtual short OwnerEntityTypeAsSigned
		{
			get { return m_OwnerEntityType; }
			set {
				if (m_OwnerEntityType != value)
				{
					m_OwnerEntityType = value;
					OwnerEntityType_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool OwnerEntityType_IsDirty { get; private set; }
		
		[DataMember] public static uint OwnerHWIdDefaultValue = 0;
		private int m_OwnerHWId;
		[DataMember] public virtual uint OwnerHWId
		{
			get { return (uint)m_OwnerHWId; }
			set {
				if (m_OwnerHWId != (int)value)
				{
					m_OwnerHWId = (int)value;
					OwnerHWId_IsDirty = true;
				}
			}
		}
		public virtual int OwnerHWIdAsSigned
		{
			get { return m_OwnerHWId; }
			set {
				if (m_OwnerHWId != value)
				{
					m_OwnerHWId = value;
					OwnerHWId_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool OwnerHWId_IsDirty { get; private set; }
		
		[DataMember] public static byte ScenarioNumberDefaultValue = 0;
		private byte m_ScenarioNumber;
		[DataMember] public virtual byte ScenarioNumber
		{
			get { return m_ScenarioNumber; }
			set {
				if (m_ScenarioNumber != value)
				{
					m_ScenarioNumber = value;
					ScenarioNumber_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool ScenarioNumber_IsDirty { get; private set; }
		
		[DataMember] public static ushort ScenarioIndexDefaultValue = 0;
		private short m_ScenarioIndex;
		[DataMember] public virtual ushort ScenarioIndex
		{
			get { return (ushort)m_ScenarioIndex; }
			set {
				if (m_ScenarioIndex != (short)value)
				{
					m_ScenarioIndex = (short)value;
					ScenarioIndex_IsDirty = true;
				}
			}
		}
		public virtual short ScenarioIndexAsSigned
		{
			get { return m_ScenarioIndex; }
			set {
				if (m_ScenarioIndex != value)
				{
					m_ScenarioIndex = value;
					ScenarioIndex_IsDirty = true;
				}
			}
		}
		 
		[DataMember] public virtual bool ScenarioIndex_IsDirty { get; private set; }
		 
		
		/// <summary>
		/// ORs this class's flags only; it does not consult base.HasChanges.
		/// </summary>
		public override bool HasChanges {
			get
			{
				return IsValid_IsDirty ||
				DisplayName_IsDirty ||
				Notes_IsDirty ||
				HWId_IsDirty ||
				HWState_IsDirty ||
				ModuleId_IsDirty ||
				LastSyncVersion_IsDirty ||
				CurrentVersion_IsDirty ||
				CounterMax_IsDirty ||
				AutoReloadOnBootUp_IsDirty ||
				AutoReloadOnZeroValue_IsDirty ||
				AutoResetOnCountMaxValue_IsDirty ||
				AllowOverflowOnCountMaxValue_IsDirty ||
				UnusedEntityFlags_IsDirty ||
				UnusedOptions_IsDirty ||
				ConfigPadding_IsDirty ||
				SyncState_IsDirty ||
				OwnerHWSerialNumber_IsDirty ||
				OwnerEntityType_IsDirty ||
				OwnerHWId_IsDirty ||
				ScenarioNumber_IsDirty ||
				ScenarioIndex_IsDirty
				;
			}
		}
		
		/// <summary>
		/// The setters are virtual, so any override in a derived class runs during this
		/// constructor, before the derived constructor body. DisplayName, Notes, ModuleId and
		/// ConfigPadding are not assigned and keep their field defaults.
		/// </summary>
		public BaseMacroCounter() : base()
		{
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			CounterMax = CounterMaxDefaultValue;
			AutoReloadOnBootUp = AutoReloadOnBootUpDefaultValue;
			AutoReloadOnZeroValue = AutoReloadOnZeroValueDefaultValue;
			AutoResetOnCountMaxValue = AutoResetOnCountMaxValueDefaultValue;
			AllowOverflowOnCountMaxValue = AllowOverflowOnCountMaxValueDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			SyncState = SyncStateDefaultValue;
			OwnerHWSerialNumber = OwnerHWSerialNumberDefaultValue;
			OwnerEntityType = OwnerEntityTypeDefaultValue;
			OwnerHWId = OwnerHWIdDefaultValue;
			ScenarioNumber = ScenarioNumberDefaultValue;
			ScenarioIndex = ScenarioIndexDefaultValue;
			// This must come after all the default assignments, because those assignments can set
			// flags. For example, IsValid going from false to true sets a flag that this call then
			// clears.
			ResetState();
		}
		
		/// <summary>
		/// Calls the base reset first, then lowers every flag declared here. The stored values
		/// themselves are left unchanged.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			CounterMax_IsDirty = false;
			AutoReloadOnBootUp_IsDirty = false;
			AutoReloadOnZeroValue_IsDirty = false;
			AutoResetOnCountMaxValue_IsDirty = false;
			AllowOverflowOnCountMaxValue_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
			OwnerHWSerialNumber_IsDirty = false;
			OwnerEntityType_IsDirty = false;
			OwnerHWId_IsDirty = false;
			ScenarioNumber_IsDirty = false;
			ScenarioIndex_IsDirty = false;
		}
				
		/// <summary>
		/// Returns the same constant for every instance.
		/// </summary>
		public override ushort GetHWEntityType() {
			return 79;
		}
	}
}
