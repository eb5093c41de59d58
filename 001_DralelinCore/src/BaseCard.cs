/*
 * Holds the editable state of an access card, with a dirty flag beside every value so callers can
 * tell which fields changed since the last reset. Each setter compares the incoming value with the
 * stored one and raises only its own flag when they differ; byte arrays are compared element by
 * element. HasChanges ORs all these flags, and ResetState clears them. The constructor assigns
 * defaults through the setters and then calls ResetState, so a new card starts with defaults and
 * no pending changes. The two Unused* values carry the raw flag byte and options word that
 * CardCustomDefault packs and unpacks.
 */
using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseCard : BaseEntity, IStandardEntity, IUserAssignedEntity, ILabeledEntity
    {
        #region Runtime Fields Only

        /// <summary>
        /// Backing fields are written only by their property setters, which is what keeps each
        /// *_IsDirty flag in step with the value.
        /// </summary>
        private bool m_IsValid;
        private string m_DisplayName;
        private string m_Notes;
        private int? m_PIN;
        private long m_CardNumber;
        private Guid? m_CardFormatId;
        private bool m_IsStolen;
        private bool m_IsLost;
        private bool m_TogglesProgrammingMode;
        private Guid? m_UserId;
        private bool m_CanArm;
        private bool m_CanDisarm;
        private bool m_CanAccess;
        private bool m_IsDuress;
        private DateTime m_ActivationDate;
        private DateTime? m_ExpirationDate;
        /// <summary>
        /// Raw entity-flag byte; CardCustomDefault builds the hardware flag byte on top of it, so
        /// bits no property models are carried through a decode and re-encode.
        /// </summary>
        private byte m_UnusedEntityFlags;
        private int m_UnusedOptions; //not actually unused, but contains a lot of dynamically calculated from the various boolean and enum properties before it within it. -->
        /// <summary>
        /// Array fields hold the reference handed to the setter. Their dirty flags come from
        /// content comparison, not reference identity.
        /// </summary>
        private byte[] m_ConfigPadding;
        private byte[] m_CardBdcData;
        private byte m_OfflineSyncState;
        /// <summary>
        /// Plain int rather than the enum type, so any integer is accepted here; CardCustomDefault
        /// maps only the known LockDownOptionEnum values to option bits.
        /// </summary>
        private int m_LockDownOption;
        private bool m_UseCounter;
        private bool m_NeedPin;
        private bool m_DoubleSwipe;

        #endregion


        #region Properties

        /// <summary>
        /// The setter marks the flag only on a real change, and nothing but ResetState clears it.
        /// Flipping true to false and back to true therefore leaves IsValid_IsDirty set even though
        /// the value matches the original.
        /// </summary>
        [DataMember]
        public virtual bool IsValid
        {
            get { return m_IsValid; }
            set
            {
                if (m_IsValid != value)
                {
                    m_IsValid = value;
                    IsValid_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Serialized alongside the value, so change tracking travels with the data contract. The
        /// private setter leaves the property setter and ResetState as the only writers.
        /// </summary>
        [DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }


        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                // String != compares contents, so assigning an equal string from another source is
                // not a change. Null to empty string, however, is a change.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }


        [DataMember]
        public virtual string Notes
        {
            get { return m_Notes; }
            set
            {
                if (m_Notes != value)
                {
                    m_Notes = value;
                    Notes_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Notes_IsDirty { get; private set; }


        /// <summary>
        /// Nullable comparison treats null and 0 as different, so clearing a PIN of 0 to null, or
        /// the reverse, marks it dirty.
        /// </summary>
        [DataMember]
        public virtual int? PIN
        {
            get { return m_PIN; }
            set
            {
                if (m_PIN != value)
                {
                    m_PIN = value;
                    PIN_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool PIN_IsDirty { get; private set; }


        /// <summary>
        /// Actual card number for the user.
        /// Used in the custom defaults for HW, and also used to write on the card, alongside the Card Serial Number.
        /// Normally used only for classick cards, but can be used for Matrix ones too (as part of the normal working pattern).
        /// Kept as signed in the Database.
        /// Raw DB value representation.
        /// </summary>
        [DataMember]
        public virtual ulong CardNumber
        {
            // The signed field's bits are reinterpreted without a range check: a stored -1 reads
            // back as 18446744073709551615, and 2^63 assigned here is stored as long.MinValue.
            get { return unchecked((ulong)m_CardNumber); }
            set
            {
                // The comparison runs on the converted signed value, so writing the same bit
                // pattern through either CardNumber or CardNumberAsSigned does not mark a change.
                if (m_CardNumber != unchecked((long)value))
                {
                    m_CardNumber = unchecked((long)value);
                    CardNumber_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Card number as SIGNED.
        /// For internal database work only, not for writing to hardware!
        /// </summary>
        public virtual long CardNumberAsSigned
        {
            // Shares m_CardNumber and CardNumber_IsDirty with CardNumber, so a write through
            // either property shows up in both.
            get { return m_CardNumber; }
            set
            {
                if (m_CardNumber != value)
                {
                    m_CardNumber = value;
                    CardNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CardNumber_IsDirty { get; private set; }


        [DataMember]
        public virtual Guid? CardFormatId
        {
            get { return m_CardFormatId; }
            set
            {
                // Guid? equality is false between null and Guid.Empty, so switching between them
                // counts as a change.
                if (m_CardFormatId != value)
                {
                    m_CardFormatId = value;
                    CardFormatId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CardFormatId_IsDirty { get; private set; }


        [DataMember]
        public virtual bool IsStolen
        {
            get { return m_IsStolen; }
            set
            {
                if (m_IsStolen != value)
                {
                    m_IsStolen = value;
                    IsStolen_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsStolen_IsDirty { get; private set; }


        [DataMember]
        public virtual bool IsLost
        {
            get { return m_IsLost; }
            set
            {
                if (m_IsLost != value)
                {
                    m_IsLost = value;
                    IsLost_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsLost_IsDirty { get; private set; }


        [DataMember]
        public virtual bool TogglesProgrammingMode
        {
            get { return m_TogglesProgrammingMode; }
            set
            {
                if (m_TogglesProgrammingMode != value)
                {
                    m_TogglesProgrammingMode = value;
                    TogglesProgrammingMode_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool TogglesProgrammingMode_IsDirty { get; private set; }


        [DataMember]
        public virtual Guid? UserId
        {
            get { return m_UserId; }
            set
            {
                // Clearing the user reference to null is itself a tracked change, like any other
                // new value.
                if (m_UserId != value)
                {
                    m_UserId = value;
                    UserId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UserId_IsDirty { get; private set; }


        [DataMember]
        public virtual bool CanArm
        {
            get { return m_CanArm; }
            set
            {
                if (m_CanArm != value)
                {
                    m_CanArm = value;
                    CanArm_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CanArm_IsDirty { get; private set; }


        [DataMember]
        public virtual bool CanDisarm
        {
            get { return m_CanDisarm; }
            set
            {
                if (m_CanDisarm != value)
                {
                    m_CanDisarm = value;
                    CanDisarm_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CanDisarm_IsDirty { get; private set; }


        [DataMember]
        public virtual bool CanAccess
        {
            get { return m_CanAccess; }
            set
            {
                if (m_CanAccess != value)
                {
                    m_CanAccess = value;
                    CanAccess_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CanAccess_IsDirty { get; private set; }


        [DataMember]
        public virtual bool IsDuress
        {
            get { return m_IsDuress; }
            set
            {
                if (m_IsDuress != value)
                {
                    m_IsDuress = value;
                    IsDuress_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsDuress_IsDirty { get; private set; }


        [DataMember]
        public virtual DateTime ActivationDate
        {
            get { return m_ActivationDate; }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs only in
                // DateTimeKind is not treated as a change.
                if (m_ActivationDate != value)
                {
                    m_ActivationDate = value;
                    ActivationDate_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ActivationDate_IsDirty { get; private set; }


        [DataMember]
        public virtual DateTime? ExpirationDate
        {
            get { return m_ExpirationDate; }
            set
            {
                // Null and any date differ, so setting or removing an expiration always marks it
                // dirty.
                if (m_ExpirationDate != value)
                {
                    m_ExpirationDate = value;
                    ExpirationDate_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ExpirationDate_IsDirty { get; private set; }


        /// <summary>
        /// CAUTION: ONLY FOR INTERNAL RMS USE. NEVER SEND TO HARDWARE!!!
        /// 
        /// Entity Flags as used in Card Custom Default from HW.
        /// CAUTION: used only internally in RMS for processing of the other boolean properties, never to be sent to HW!!! -->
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
                    UnusedEntityFlags_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }


        /// <summary>
        /// CAUTION: ONLY FOR INTERNAL RMS USE. NEVER SEND TO HARDWARE!!!
        /// 
        /// Options as used in Card Custom Default from HW.
        /// CAUTION: used only internally in RMS for processing of the other boolean properties, never to be sent to HW!!!
        /// </summary>
        [DataMember]
        public virtual int UnusedOptions
        {
            get { return m_UnusedOptions; }
            set
            {
                if (m_UnusedOptions != value)
                {
                    m_UnusedOptions = value;
                    UnusedOptions_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }


        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            set
            {
                // If either side is null the value counts as changed, including null replacing
                // null, so a first assignment always marks the field dirty.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // Walks from the last byte down and stops at the first mismatch. Equal-length
                    // arrays with identical bytes leave the flag as it was.
                    for (int i = ((int)value.Length) - 1; i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    ConfigPadding_IsDirty = true;
                }
                // The caller's array is stored as is. Later edits to that array change the card's
                // bytes without raising ConfigPadding_IsDirty.
                m_ConfigPadding = value;
            }
        }

        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }


        // ACLib will specify what value this has
        [DataMember]
        public virtual byte[] CardBdcData
        {
            get { return m_CardBdcData; }
            set
            {
                // Same change rule as ConfigPadding: a null on either side counts as changed,
                // otherwise lengths are compared and then bytes from the end.
                if (m_CardBdcData == null || value == null)
                {
                    CardBdcData_IsDirty = true;
                }
                else if (m_CardBdcData.Length == value.Length)
                {
                    for (int i = ((int)value.Length) - 1; i >= 0; i--)
                    {
                        if (m_CardBdcData[i] != value[i])
                        {
                            CardBdcData_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    CardBdcData_IsDirty = true;
                }
                // Assigned after the comparison, because the loop above needs the old array to
                // compare against.
                m_CardBdcData = value;
            }
        }

        [DataMember]
        public virtual bool CardBdcData_IsDirty { get; private set; }


        [DataMember]
        public virtual byte OfflineSyncState
        {
            get { return m_OfflineSyncState; }
            set
            {
                if (m_OfflineSyncState != value)
                {
                    m_OfflineSyncState = value;
                    OfflineSyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool OfflineSyncState_IsDirty { get; private set; }


        // Based on LockDownOptionEnum
        [DataMember]
        public virtual int LockDownOption
        {
            get { return m_LockDownOption; }
            set
            {
                if (m_LockDownOption != value)
                {
                    m_LockDownOption = value;
                    LockDownOption_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool LockDownOption_IsDirty { get; private set; }


        [DataMember]
        public virtual bool UseCounter
        {
            get { return m_UseCounter; }
            set
            {
                if (m_UseCounter != value)
                {
                    m_UseCounter = value;
                    UseCounter_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UseCounter_IsDirty { get; private set; }


        [DataMember]
        public virtual bool NeedPin
        {
            get { return m_NeedPin; }
            set
            {
                if (m_NeedPin != value)
                {
                    m_NeedPin = value;
                    NeedPin_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool NeedPin_IsDirty { get; private set; }


        [DataMember]
        public virtual bool DoubleSwipe
        {
            get { return m_DoubleSwipe; }
            set
            {
                if (m_DoubleSwipe != value)
                {
                    m_DoubleSwipe = value;
                    DoubleSwipe_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DoubleSwipe_IsDirty { get; private set; }


        #endregion


        /// <summary>
        /// True once any value declared in this class has changed since the last ResetState. Every
        /// flag set by the setters below appears in this chain.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return IsValid_IsDirty
                    || DisplayName_IsDirty
                    || Notes_IsDirty
                    || PIN_IsDirty
                    || CardNumber_IsDirty
                    || CardFormatId_IsDirty
                    || IsStolen_IsDirty
                    || IsLost_IsDirty
                    || TogglesProgrammingMode_IsDirty
                    || UserId_IsDirty
                    || CanArm_IsDirty
                    || CanDisarm_IsDirty
                    || CanAccess_IsDirty
                    || IsDuress_IsDirty
                    || ActivationDate_IsDirty
                    || ExpirationDate_IsDirty
                    || UnusedEntityFlags_IsDirty
                    || UnusedOptions_IsDirty
                    || ConfigPadding_IsDirty
                    || CardBdcData_IsDirty
                    || OfflineSyncState_IsDirty
                    || LockDownOption_IsDirty
                    || UseCounter_IsDirty
                    || NeedPin_IsDirty
                    || DoubleSwipe_IsDirty;
            }
        }


        #region Default Values

        /// <summary>
        /// Mutable statics shared by every card; changing one affects only cards constructed
        /// afterwards, because the constructor reads them at that moment.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        [DataMember]
        public static bool IsStolenDefaultValue = false;
        [DataMember]
        public static bool IsLostDefaultValue = false;
        [DataMember]
        public static bool TogglesProgrammingModeDefaultValue = false;
        [DataMember]
        public static bool CanArmDefaultValue = true;
        [DataMember]
        public static bool CanDisarmDefaultValue = true;
        [DataMember]
        public static bool CanAccessDefaultValue = true;
        [DataMember]
        public static bool IsDuressDefaultValue = false;
        [DataMember]
        public static DateTime ActivationDateDefaultValue = DateTime.Now.Date;
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        [DataMember]
        public static int UnusedOptionsDefaultValue = 0;
        [DataMember]
        public static byte OfflineSyncStateDefaultValue = 0;
        [DataMember]
        public static int LockDownOptionDefaultValue = 0;
        [DataMember]
        public static bool UseCounterDefaultValue = false;
        [DataMember]
        public static bool NeedPinDefaultValue = false;
        [DataMember]
        public static bool DoubleSwipeDefaultValue = false;

        #endregion


        /// <summary>
        /// Call to set defaults for all the runtime fields.
        /// </summary>
        public BaseCard()
        {
            // Defaults go through the setters, which raises their dirty flags; ResetState at the
            // end clears them. DisplayName, Notes, PIN, card number, format, user, expiration and
            // both arrays are not assigned and keep their null or zero field defaults.
            IsValid = IsValidDefaultValue;

            IsStolen = IsStolenDefaultValue;

            IsLost = IsLostDefaultValue;

            TogglesProgrammingMode = TogglesProgrammingModeDefaultValue;

            CanArm = CanArmDefaultValue;

            CanDisarm = CanDisarmDefaultValue;

            CanAccess = CanAccessDefaultValue;

            IsDuress = IsDuressDefaultValue;

            // Takes the local date at the moment of construction, with the time of day dropped.
            ActivationDate = DateTime.Now.Date;

            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;

            UnusedOptions = UnusedOptionsDefaultValue;

            OfflineSyncState = OfflineSyncStateDefaultValue;

            LockDownOption = LockDownOptionDefaultValue;

            UseCounter = UseCounterDefaultValue;

            NeedPin = NeedPinDefaultValue;

            DoubleSwipe = DoubleSwipeDefaultValue;


            //clear the dirty flags set above
            ResetState();
        }

        /// <summary>
        /// Clears tracking only; stored values are untouched. The base reset runs first, then every
        /// flag this class declares is lowered, which is why the constructor ends with this call.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            //set all the IsDirty properties introduced in this concrete class
            //to false, signifying that there are no pending changes
            IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            PIN_IsDirty = false;
            CardNumber_IsDirty = false;
            CardFormatId_IsDirty = false;
            IsStolen_IsDirty = false;
            IsLost_IsDirty = false;
            TogglesProgrammingMode_IsDirty = false;
            UserId_IsDirty = false;
            CanArm_IsDirty = false;
            CanDisarm_IsDirty = false;
            CanAccess_IsDirty = false;
            IsDuress_IsDirty = false;
            ActivationDate_IsDirty = false;
            ExpirationDate_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
            CardBdcData_IsDirty = false;
            OfflineSyncState_IsDirty = false;
            LockDownOption_IsDirty = false;
            UseCounter_IsDirty = false;
            NeedPin_IsDirty = false;
            DoubleSwipe_IsDirty = false;
        }


        /// <summary>
        /// Must equal the entity type CardCustomDefault writes for card records, which is also 12.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            const ushort CCUSTOMDEFINE_ENTITY_TYPE_ACCESS_CARD = 12;
            return CCUSTOMDEFINE_ENTITY_TYPE_ACCESS_CARD;
        }
    }
}
