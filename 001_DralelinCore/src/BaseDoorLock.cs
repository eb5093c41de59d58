using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// DoorLock
    /// </summary>
    [DataContract]
    public abstract class BaseDoorLock : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
		/// <summary>
        /// Default value for IsValid.
        /// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

        /// <summary>
        /// IsValid
        /// </summary>
        bool m_IsValid; 
		[DataMember]
        public virtual bool IsValid
        {
            // Returns the stored flag as is; reading never touches IsValid_IsDirty.
            get { return m_IsValid; }
            // The dirty flag is raised only when the value really differs, so assigning the
            // current value again leaves the entity clean and HasChanges false.
            set { if (m_IsValid != value) { m_IsValid = value; IsValid_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that IsValid has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }


		/// <summary>
        /// Default value for DisplayName.
        /// </summary>
		// Cannot set DisplayNameDefaultValue because default value was null and type was string.


        /// <summary>
        /// DisplayName
        /// </summary>
        string m_DisplayName; 
		/// <summary>
		/// DisplayName has no default and stays null until assigned; the constructor never sets it.
		/// </summary>
		[DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            // String comparison here is by value, so assigning an equal string from another source
            // does not mark the field dirty; a change between null and text does.
            set { if (m_DisplayName != value) { m_DisplayName = value; DisplayName_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that DisplayName has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }


		/// <summary>
        /// Default value for Notes.
        /// </summary>
		// Cannot set NotesDefaultValue because default value was null and type was string.


        /// <summary>
        /// Notes
        /// </summary>
        string m_Notes; 
		/// <summary>
		/// Notes also starts as null and is left out of the constructor defaults.
		/// </summary>
		[DataMember]
        public virtual string Notes
        {
            get { return m_Notes; }
            // Same rule as DisplayName: equal text is not a change, null to empty string is.
            set { if (m_Notes != value) { m_Notes = value; Notes_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that Notes has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool Notes_IsDirty { get; private set; }


		/// <summary>
        /// Default value for HWId.
        /// </summary>
		[DataMember]
		public static int HWIdDefaultValue = 0;

        /// <summary>
        /// HWId
        /// </summary>
        int m_HWId; 
		/// <summary>
		/// HWId starts at HWIdDefaultValue (0) through the constructor, which then clears the dirty
		/// flag.
		/// </summary>
		[DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            // Any differing integer counts as a change; the value is not range checked here.
            set { if (m_HWId != value) { m_HWId = value; HWId_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that HWId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool HWId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for HWState.
        /// </summary>
		[DataMember]
		public static byte HWStateDefaultValue = 1;

        /// <summary>
        /// HWState
        /// </summary>
        byte m_HWState; 
		/// <summary>
		/// HWState starts at 1, not 0, so a freshly built lock already holds a non-zero state.
		/// </summary>
		[DataMember]
        public virtual byte HWState
        {
            get { return m_HWState; }
            // The dirty flag is set only on a real change; the flag stays set until ResetState
            // runs.
            set { if (m_HWState != value) { m_HWState = value; HWState_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that HWState has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

        /// <summary>
        /// Default value for ModuleId.
        /// </summary>
        // Cannot set ModuleIdDefaultValue because default value was not specified in definition XML and type was Guid.

        /// <summary>
        /// ModuleId
        /// </summary>
        Guid m_ModuleId;
        /// <summary>
        /// ModuleId has no default and starts as Guid.Empty, which the constructor leaves in place.
        /// </summary>
        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
            // Setting Guid.Empty on a new entity is not a change, because the field already holds
            // it.
            set { if (m_ModuleId != value) { m_ModuleId = value; ModuleId_IsDirty = true; } }
        }

        /// <summary>
        /// Indicates that ModuleId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for IsNormallyOpen.
        /// </summary>
		[DataMember]
		public static bool IsNormallyOpenDefaultValue = false;

        /// <summary>
        /// IsNormallyOpen
        /// </summary>
        bool m_IsNormallyOpen; 
		/// <summary>
		/// IsNormallyOpen defaults to false.
		/// </summary>
		[DataMember]
        public virtual bool IsNormallyOpen
        {
            get { return m_IsNormallyOpen; }
            set { if (m_IsNormallyOpen != value) { m_IsNormallyOpen = value; IsNormallyOpen_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that IsNormallyOpen has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool IsNormallyOpen_IsDirty { get; private set; }


		/// <summary>
        /// Default value for ActivationDelay. Type is UInt32.
        /// </summary>
		[DataMember]
		public static uint ActivationDelayDefaultValue = 0;

        /// <summary>
        /// ActivationDelay
        /// </summary>
        int m_ActivationDelay; 
		/// <summary>
		/// The value is stored in a signed int so both this unsigned view and
		/// ActivationDelayAsSigned share one field and one dirty flag.
		/// </summary>
		[DataMember]
        public virtual uint ActivationDelay
        {
            // The unchecked cast keeps the bit pattern: a stored -1 reads back as 4294967295.
            get { return unchecked((uint)m_ActivationDelay); }
            // The comparison is on the stored signed form, so the unsigned and signed setters
            // agree on what counts as a change.
            set { if (m_ActivationDelay != unchecked((int)value)) { m_ActivationDelay = unchecked((int)value); ActivationDelay_IsDirty = true; } }
        }

        /// <summary>
        /// Signed view of the same storage; it has no DataMember, so it is not serialized
        /// separately from ActivationDelay.
        /// </summary>
        public virtual int ActivationDelayAsSigned
        {
            get { return m_ActivationDelay; }
            // Writing here marks ActivationDelay dirty, since both views share one field and one
            // flag.
            set { if (m_ActivationDelay != value) { m_ActivationDelay = value; ActivationDelay_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that ActivationDelay has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool ActivationDelay_IsDirty { get; private set; }


		/// <summary>
        /// Default value for LastSyncVersion. Type is UInt32.
        /// </summary>
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// LastSyncVersion
        /// </summary>
        int m_LastSyncVersion; 
		/// <summary>
		/// Stored as a signed int for the same reason as ActivationDelay; LastSyncVersionAsSigned
		/// reads the same bits.
		/// </summary>
		[DataMember]
        public virtual uint LastSyncVersion
        {
            // For example, a stored int of -2 reads as 4294967294.
            get { return unchecked((uint)m_LastSyncVersion); }
            // Values above Int32.MaxValue wrap to negatives in storage without overflow, because
            // of the unchecked cast.
            set { if (m_LastSyncVersion != unchecked((int)value)) { m_LastSyncVersion = unchecked((int)value); LastSyncVersion_IsDirty = true; } }
        }

        /// <summary>
        /// Signed view of LastSyncVersion; not a data member, so only the unsigned form travels in
        /// the contract.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
            set { if (m_LastSyncVersion != value) { m_LastSyncVersion = value; LastSyncVersion_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that LastSyncVersion has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }


		/// <summary>
        /// Default value for CurrentVersion. Type is UInt32.
        /// </summary>
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

        /// <summary>
        /// CurrentVersion
        /// </summary>
        int m_CurrentVersion; 
		/// <summary>
		/// Stored as a signed int behind an unsigned view, like the other version fields.
		/// </summary>
		[DataMember]
        public virtual uint CurrentVersion
        {
            // For example, 2147483648 is stored as Int32.MinValue and read back unchanged.
            get { return unchecked((uint)m_CurrentVersion); }
            set { if (m_CurrentVersion != unchecked((int)value)) { m_CurrentVersion = unchecked((int)value); CurrentVersion_IsDirty = true; } }
        }

        /// <summary>
        /// Signed view of CurrentVersion sharing the same field and dirty flag.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
            set { if (m_CurrentVersion != value) { m_CurrentVersion = value; CurrentVersion_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that CurrentVersion has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

        /// <summary>
        /// Default value for VoltageLockId.
        /// </summary>
        // Cannot set VoltageLockIdDefaultValue because default value was not specified in definition XML and type was Nullable<Guid>.

        /// <summary>
        /// VoltageLockId
        /// </summary>
        Nullable<Guid> m_VoltageLockId;
        /// <summary>
        /// Null means no linked voltage lock; the field has no default and starts null.
        /// </summary>
        [DataMember]
        public virtual Nullable<Guid> VoltageLockId
        {
            get { return m_VoltageLockId; }
            // Nullable comparison treats null and a value as different and two nulls as equal, so
            // clearing an already-empty link is not a change.
            set { if (m_VoltageLockId != value) { m_VoltageLockId = value; VoltageLockId_IsDirty = true; } }
        }

        /// <summary>
        /// Indicates that VoltageLockId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
        public virtual bool VoltageLockId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for VoltageLockDelay. Type is UInt16.
        /// </summary>
		[DataMember]
		public static ushort VoltageLockDelayDefaultValue = 0;

        /// <summary>
        /// VoltageLockDelay
        /// </summary>
        short m_VoltageLockDelay; 
		/// <summary>
		/// Stored as a signed short behind an unsigned 16-bit view.
		/// </summary>
		[DataMember]
        public virtual ushort VoltageLockDelay
        {
            // For example, a stored -1 reads as 65535.
            get { return unchecked((ushort)m_VoltageLockDelay); }
            // Values from 32768 to 65535 wrap to negative shorts in storage; the change test
            // compares those stored forms.
            set { if (m_VoltageLockDelay != unchecked((short)value)) { m_VoltageLockDelay = unchecked((short)value); VoltageLockDelay_IsDirty = true; } }
        }

        /// <summary>
        /// Signed view of VoltageLockDelay; not serialized, and writing it marks VoltageLockDelay
        /// dirty.
        /// </summary>
        public virtual short VoltageLockDelayAsSigned
        {
            get { return m_VoltageLockDelay; }
            set { if (m_VoltageLockDelay != value) { m_VoltageLockDelay = value; VoltageLockDelay_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that VoltageLockDelay has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool VoltageLockDelay_IsDirty { get; private set; }

        /// <summary>
        /// Default value for RelayId.
        /// </summary>
        // Cannot set RelayIdDefaultValue because default value was not specified in definition XML and type was Nullable<Guid>.

        /// <summary>
        /// RelayId
        /// </summary>
        Nullable<Guid> m_RelayId;
        /// <summary>
        /// Null means no linked relay; the field starts null.
        /// </summary>
        [DataMember]
        public virtual Nullable<Guid> RelayId
        {
            get { return m_RelayId; }
            set { if (m_RelayId != value) { m_RelayId = value; RelayId_IsDirty = true; } }
        }

        /// <summary>
        /// Indicates that RelayId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
        public virtual bool RelayId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for RelayDelay. Type is UInt16.
        /// </summary>
		[DataMember]
		public static ushort RelayDelayDefaultValue = 0;

        /// <summary>
        /// RelayDelay
        /// </summary>
        short m_RelayDelay; 
		/// <summary>
		/// Stored as a signed short behind an unsigned view, the same as VoltageLockDelay.
		/// </summary>
		[DataMember]
        public virtual ushort RelayDelay
        {
            // For example, a stored -32768 reads as 32768.
            get { return unchecked((ushort)m_RelayDelay); }
            set { if (m_RelayDelay != unchecked((short)value)) { m_RelayDelay = unchecked((short)value); RelayDelay_IsDirty = true; } }
        }

        /// <summary>
        /// Signed view of RelayDelay sharing its field and dirty flag.
        /// </summary>
        public virtual short RelayDelayAsSigned
        {
            get { return m_RelayDelay; }
            set { if (m_RelayDelay != value) { m_RelayDelay = value; RelayDelay_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that RelayDelay has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool RelayDelay_IsDirty { get; private set; }


		/// <summary>
        /// Default value for UnusedEntityFlags.
        /// </summary>
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;

        /// <summary>
        /// UnusedEntityFlags
        /// </summary>
        byte m_UnusedEntityFlags; 
		/// <summary>
		/// Starts at 0 through the constructor defaults.
		/// </summary>
		[DataMember]
        public virtual byte UnusedEntityFlags
        {
            get { return m_UnusedEntityFlags; }
            set { if (m_UnusedEntityFlags != value) { m_UnusedEntityFlags = value; UnusedEntityFlags_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that UnusedEntityFlags has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }


		/// <summary>
        /// Default value for UnusedOptions.
        /// </summary>
		[DataMember]
		public static byte UnusedOptionsDefaultValue = 0;

        /// <summary>
        /// UnusedOptions
        /// </summary>
        byte m_UnusedOptions; 
		/// <summary>
		/// Starts at 0 through the constructor defaults.
		/// </summary>
		[DataMember]
        public virtual byte UnusedOptions
        {
            get { return m_UnusedOptions; }
            set { if (m_UnusedOptions != value) { m_UnusedOptions = value; UnusedOptions_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that UnusedOptions has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool UnusedOptions_IsDirty { get; private set; }


		/// <summary>
        /// Default value for ConfigPadding.
        /// </summary>
		// Cannot set ConfigPaddingDefaultValue because default value was null and type was byte[].


        /// <summary>
        /// ConfigPadding
        /// </summary>
        byte[] m_ConfigPadding; 
		/// <summary>
		/// The array has no default and starts null; the getter hands out the stored array itself,
		/// not a copy.
		/// </summary>
		[DataMember]
        public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            // Arrays are compared by content, not by reference, so a new array holding the same
            // bytes does not mark the field dirty.
            set {
				// Whenever either side is null the field is marked dirty, even when both are null.
				if (m_ConfigPadding == null || value == null) {
					ConfigPadding_IsDirty = true;
				} else {
					// Equal length: the bytes are compared from the last one down, and the first
					// difference sets the flag.
					if (m_ConfigPadding.Length == value.Length) {
						for (Int32 i = value.Length-1; i >= 0; i--) {
							if (m_ConfigPadding[i] != value[i]) {
								ConfigPadding_IsDirty = true;
								break;
							}
						}
					} else {
						// A length difference is always a change, without checking the bytes.
						ConfigPadding_IsDirty = true;
					}
				}
				// The new array is stored in every case, even when it matches the old content.
				m_ConfigPadding = value;
			}
        }

		/// <summary>
        /// Indicates that ConfigPadding has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }


		/// <summary>
        /// Default value for SyncState.
        /// </summary>
		[DataMember]
		public static byte SyncStateDefaultValue = 0;

        /// <summary>
        /// SyncState
        /// </summary>
        byte m_SyncState; 
		/// <summary>
		/// SyncState starts at 0 through the constructor defaults.
		/// </summary>
		[DataMember]
        public virtual byte SyncState
        {
            get { return m_SyncState; }
            set { if (m_SyncState != value) { m_SyncState = value; SyncState_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that SyncState has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }


		/// <summary>
        /// Default value for VlockHWId.
        /// </summary>
		[DataMember]
		public static byte VlockHWIdDefaultValue = 255;

        /// <summary>
        /// VlockHWId
        /// </summary>
        byte m_VlockHWId; 
		/// <summary>
		/// VlockHWId starts at 255, not 0.
		/// </summary>
		[DataMember]
        public virtual byte VlockHWId
        {
            get { return m_VlockHWId; }
            set { if (m_VlockHWId != value) { m_VlockHWId = value; VlockHWId_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that VlockHWId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool VlockHWId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for RelayHWId.
        /// </summary>
		[DataMember]
		public static byte RelayHWIdDefaultValue = 255;

        /// <summary>
        /// RelayHWId
        /// </summary>
        byte m_RelayHWId; 
		/// <summary>
		/// RelayHWId also starts at 255.
		/// </summary>
		[DataMember]
        public virtual byte RelayHWId
        {
            get { return m_RelayHWId; }
            set { if (m_RelayHWId != value) { m_RelayHWId = value; RelayHWId_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that RelayHWId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool RelayHWId_IsDirty { get; private set; }


		/// <summary>
        /// Indicates that any of the properties have been changed since being reconstituted from database.
        /// </summary>
        public override bool HasChanges {
            // True when any single field changed; a field added to this class must also be added
            // here and in ResetState, or its change goes unseen.
            get {
                return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || HWId_IsDirty || HWState_IsDirty || ModuleId_IsDirty || IsNormallyOpen_IsDirty || ActivationDelay_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || VoltageLockId_IsDirty || VoltageLockDelay_IsDirty || RelayId_IsDirty || RelayDelay_IsDirty || UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty || VlockHWId_IsDirty || RelayHWId_IsDirty;
            }
        }

        /// <summary>
        /// Defaults are assigned through the setters, which raise dirty flags, so ResetState must
        /// come last to leave a new entity with no changes.
        /// </summary>
        public BaseDoorLock() {
			// Only fields with a declared default are set here; the strings, Guids, nullable links
			// and ConfigPadding keep their language defaults.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			IsNormallyOpen = IsNormallyOpenDefaultValue;
			ActivationDelay = ActivationDelayDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			VoltageLockDelay = VoltageLockDelayDefaultValue;
			RelayDelay = RelayDelayDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			SyncState = SyncStateDefaultValue;
			VlockHWId = VlockHWIdDefaultValue;
			RelayHWId = RelayHWIdDefaultValue;
			// This has to stay the final step: moving it earlier would leave every default marked
			// as a change.
			ResetState();
		}

        /// <summary>
        /// Clears every dirty flag of this class after the base class has reset its own state; the
        /// values themselves stay as they are.
        /// </summary>
        public override void ResetState() {
			base.ResetState();
			IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            ModuleId_IsDirty = false;
            IsNormallyOpen_IsDirty = false;
            ActivationDelay_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            VoltageLockId_IsDirty = false;
            VoltageLockDelay_IsDirty = false;
            RelayId_IsDirty = false;
            RelayDelay_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
            SyncState_IsDirty = false;
            VlockHWId_IsDirty = false;
            RelayHWId_IsDirty = false;
        }

        /// <summary>
        /// This entity type number must match EntityType in DoorLockCustomDefault.SetValues, which
        /// sets the same 37.
        /// </summary>
        public override UInt16 GetHWEntityType() {
            return 37;
        }
    }
}
