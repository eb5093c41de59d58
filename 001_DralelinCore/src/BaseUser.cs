/*
 * Holds one user's record fields and tracks, field by field, which of them changed since the last
 * reset. Each property setter compares the incoming value with what is stored and raises that
 * field's _IsDirty flag only when they differ, and no setter ever lowers a flag. ResetState is the
 * one place that clears the flags, and HasChanges ORs all of them so a caller can ask whether any
 * field changed. The constructor seeds selected fields from public static default fields and then
 * calls ResetState, so a new object starts with no changes reported. The two counters are stored
 * as signed ints behind uint properties, and each has a signed twin that shares the same storage
 * and flag.
 */
using System;
using System.Linq;

namespace Dralelin.Core
{
	/// <summary>
	/// Represents a user
	/// </summary>
    [System.Runtime.Serialization.DataContract()]
	public abstract class BaseUser : BaseEntity
	{

        /// <summary>
        /// Public static and writable, so one value is shared by all instances. The constructor
        /// reads it at construction time, so changing it affects only users created afterwards, not
        /// existing ones.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static bool IsValidDefaultValue = true;
        /// <summary>
        /// Backing field for IsValid; the setter compares against its current value to decide
        /// whether an assignment is a change.
        /// </summary>
        private bool m_IsValid;

        [System.Runtime.Serialization.DataMember()]
		public virtual bool IsValid 
		{
      		get 
			{
				return m_IsValid;
			}
      		// Assigns and flags only on a real change, and never clears the flag: going from true
      		// to false and back to true leaves IsValid_IsDirty set even though the value is where
      		// it started.
      		set
			{
				if ((value != m_IsValid))
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// The private setter means only this class raises or clears the flag; it stays true until
        /// ResetState runs.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public virtual bool IsValid_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static bool IsReadOnlyDefaultValue = false;
        /// <summary>
        /// The field starts false and the constructor assigns the false default, so that assignment
        /// raises no flag even before ResetState.
        /// </summary>
        private bool m_IsReadOnly;

        /// <summary>
        /// Only stores the value: no setter in this class consults it, so other properties can
        /// still be assigned, and get flagged, while it is true.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool IsReadOnly 
		{
      		get 
			{
				return m_IsReadOnly;
			}
      		set
			{
				if ((value != m_IsReadOnly))
				{
					m_IsReadOnly = value;
					IsReadOnly_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool IsReadOnly_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static bool CanNotBeDeletedDefaultValue = false;
        private bool m_CanNotBeDeleted;

        /// <summary>
        /// Likewise stored only; no code in this class acts on it.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool CanNotBeDeleted 
		{
      		get 
			{
				return m_CanNotBeDeleted;
			}
      		set
			{
				if ((value != m_CanNotBeDeleted))
				{
					m_CanNotBeDeleted = value;
					CanNotBeDeleted_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool CanNotBeDeleted_IsDirty { get; private set; }

        /// <summary>
        /// Starts null: the constructor does not assign Notes, and Notes has no static default.
        /// </summary>
        private string m_Notes;

        [System.Runtime.Serialization.DataMember()]
		public virtual string Notes 
		{
      		get 
			{
				return m_Notes;
			}
      		set
			{
				// String != compares content ordinally, not references. Going from null to an
				// empty string counts as a change, and so does a case-only edit such as abc to
				// Abc, while assigning an equal copy does not.
				if ((value != m_Notes))
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool Notes_IsDirty { get; private set; }

        private string m_FirstName;

        [System.Runtime.Serialization.DataMember()]
		public virtual string FirstName 
		{
      		get 
			{
				return m_FirstName;
			}
      		set
			{
				// Follows the same ordinal rule as Notes, so whitespace counts: going from "x" to
				// "x " flags a change.
				if ((value != m_FirstName))
				{
					m_FirstName = value;
					FirstName_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// Also read by User.DisplayName_IsDirty, which reports true when this flag or
        /// LastName_IsDirty is set.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public virtual bool FirstName_IsDirty { get; private set; }

        private string m_LastName;

        [System.Runtime.Serialization.DataMember()]
		public virtual string LastName 
		{
      		get 
			{
				return m_LastName;
			}
      		set
			{
				if ((value != m_LastName))
				{
					m_LastName = value;
					LastName_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool LastName_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static DateTime ActivationDateDefaultValue = DateTime.Now.Date;
        private DateTime m_ActivationDate;

        [System.Runtime.Serialization.DataMember()]
		public virtual DateTime ActivationDate 
		{
      		get 
			{
				return m_ActivationDate;
			}
      		set
			{
				// DateTime equality compares only the tick count and ignores Kind, so a Local and
				// a Utc value with the same clock reading are equal and do not flag a change.
				if ((value != m_ActivationDate))
				{
					m_ActivationDate = value;
					ActivationDate_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// The constructor assigns the current date, but this flag is still false on a new object
        /// because ResetState runs afterwards.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public virtual bool ActivationDate_IsDirty { get; private set; }

        /// <summary>
        /// Null until assigned; the constructor sets no expiration, so a new user has none.
        /// </summary>
        private DateTime? m_ExpirationDate;

        [System.Runtime.Serialization.DataMember()]
		public virtual DateTime? ExpirationDate 
		{
      		get 
			{
				return m_ExpirationDate;
			}
      		set
			{
				// Lifted nullable comparison: null to null is no change, null to a date or a date
				// to null is a change, and two dates compare by ticks as above.
				if ((value != m_ExpirationDate))
				{
					m_ExpirationDate = value;
					ExpirationDate_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool ExpirationDate_IsDirty { get; private set; }

        /// <summary>
        /// Not assigned by the constructor, so a new user starts with false and no static default
        /// governs it.
        /// </summary>
        private bool m_CanProgram;

        [System.Runtime.Serialization.DataMember()]
		public virtual bool CanProgram 
		{
      		get 
			{
				return m_CanProgram;
			}
      		set
			{
				if ((value != m_CanProgram))
				{
					m_CanProgram = value;
					CanProgram_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool CanProgram_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static bool AllowExtendedDelayDefaultValue = false;
        private bool m_AllowExtendedDelay;

        [System.Runtime.Serialization.DataMember()]
		public virtual bool AllowExtendedDelay 
		{
      		get 
			{
				return m_AllowExtendedDelay;
			}
      		set
			{
				if ((value != m_AllowExtendedDelay))
				{
					m_AllowExtendedDelay = value;
					AllowExtendedDelay_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool AllowExtendedDelay_IsDirty { get; private set; }

        private bool m_IsVisitor;

        /// <summary>
        /// Indicates that the user is a visitor.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool IsVisitor 
		{
      		get 
			{
				return m_IsVisitor;
			}
      		set
			{
				if ((value != m_IsVisitor))
				{
					m_IsVisitor = value;
					IsVisitor_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool IsVisitor_IsDirty { get; private set; }

        private bool m_IsSupervisor;

        /// <summary>
        /// Indicates that the user is responsible for other users.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool IsSupervisor 
		{
      		get 
			{
				return m_IsSupervisor;
			}
      		set
			{
				if ((value != m_IsSupervisor))
				{
					m_IsSupervisor = value;
					IsSupervisor_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool IsSupervisor_IsDirty { get; private set; }

        /// <summary>
        /// The Work and Home address and contact strings from here on follow the Notes rules: they
        /// start null, compare ordinally, and get no trimming or validation.
        /// </summary>
        private string m_WorkJobTitle;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkJobTitle 
		{
      		get 
			{
				return m_WorkJobTitle;
			}
      		set
			{
				if ((value != m_WorkJobTitle))
				{
					m_WorkJobTitle = value;
					WorkJobTitle_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkJobTitle_IsDirty { get; private set; }

        /// <summary>
        /// Starts null; the constructor does not assign it.
        /// </summary>
        private Guid? m_WorkSupervisorId;

        [System.Runtime.Serialization.DataMember()]
		public virtual Guid? WorkSupervisorId 
		{
      		get 
			{
				return m_WorkSupervisorId;
			}
      		set
			{
				// Nullable Guid comparison: switching between null and any Guid is a change, and
				// two non-null Guids compare by their 16-byte value.
				if ((value != m_WorkSupervisorId))
				{
					m_WorkSupervisorId = value;
					WorkSupervisorId_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkSupervisorId_IsDirty { get; private set; }

        private string m_WorkCompany;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkCompany 
		{
      		get 
			{
				return m_WorkCompany;
			}
      		set
			{
				if ((value != m_WorkCompany))
				{
					m_WorkCompany = value;
					WorkCompany_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkCompany_IsDirty { get; private set; }

        private string m_WorkStreet;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkStreet 
		{
      		get 
			{
				return m_WorkStreet;
			}
      		set
			{
				if ((value != m_WorkStreet))
				{
					m_WorkStreet = value;
					WorkStreet_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkStreet_IsDirty { get; private set; }

        private string m_WorkCity;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkCity 
		{
      		get 
			{
				return m_WorkCity;
			}
      		set
			{
				if ((value != m_WorkCity))
				{
					m_WorkCity = value;
					WorkCity_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkCity_IsDirty { get; private set; }

        private string m_WorkStateProvince;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkStateProvince 
		{
      		get 
			{
				return m_WorkStateProvince;
			}
      		set
			{
				if ((value != m_WorkStateProvince))
				{
					m_WorkStateProvince = value;
					WorkStateProvince_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkStateProvince_IsDirty { get; private set; }

        private string m_WorkZipPostalCode;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkZipPostalCode 
		{
      		get 
			{
				return m_WorkZipPostalCode;
			}
      		set
			{
				if ((value != m_WorkZipPostalCode))
				{
					m_WorkZipPostalCode = value;
					WorkZipPostalCode_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkZipPostalCode_IsDirty { get; private set; }

        private string m_WorkCountry;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkCountry 
		{
      		get 
			{
				return m_WorkCountry;
			}
      		set
			{
				if ((value != m_WorkCountry))
				{
					m_WorkCountry = value;
					WorkCountry_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkCountry_IsDirty { get; private set; }

        private string m_WorkPhoneNumber;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkPhoneNumber 
		{
      		get 
			{
				return m_WorkPhoneNumber;
			}
      		set
			{
				if ((value != m_WorkPhoneNumber))
				{
					m_WorkPhoneNumber = value;
					WorkPhoneNumber_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkPhoneNumber_IsDirty { get; private set; }

        private string m_WorkMobilePhoneNumber;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkMobilePhoneNumber 
		{
      		get 
			{
				return m_WorkMobilePhoneNumber;
			}
      		set
			{
				if ((value != m_WorkMobilePhoneNumber))
				{
					m_WorkMobilePhoneNumber = value;
					WorkMobilePhoneNumber_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkMobilePhoneNumber_IsDirty { get; private set; }

        /// <summary>
        /// No format check is made: any string, including one without an @, is stored and flagged.
        /// </summary>
        private string m_WorkEmailAddress;

        [System.Runtime.Serialization.DataMember()]
		public virtual string WorkEmailAddress 
		{
      		get 
			{
				return m_WorkEmailAddress;
			}
      		set
			{
				if ((value != m_WorkEmailAddress))
				{
					m_WorkEmailAddress = value;
					WorkEmailAddress_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool WorkEmailAddress_IsDirty { get; private set; }

        private string m_HomeStreet;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeStreet 
		{
      		get 
			{
				return m_HomeStreet;
			}
      		set
			{
				if ((value != m_HomeStreet))
				{
					m_HomeStreet = value;
					HomeStreet_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeStreet_IsDirty { get; private set; }

        private string m_HomeCity;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeCity 
		{
      		get 
			{
				return m_HomeCity;
			}
      		set
			{
				if ((value != m_HomeCity))
				{
					m_HomeCity = value;
					HomeCity_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeCity_IsDirty { get; private set; }

        private string m_HomeStateProvince;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeStateProvince 
		{
      		get 
			{
				return m_HomeStateProvince;
			}
      		set
			{
				if ((value != m_HomeStateProvince))
				{
					m_HomeStateProvince = value;
					HomeStateProvince_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeStateProvince_IsDirty { get; private set; }

        private string m_HomeZipPostalCode;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeZipPostalCode 
		{
      		get 
			{
				return m_HomeZipPostalCode;
			}
      		set
			{
				if ((value != m_HomeZipPostalCode))
				{
					m_HomeZipPostalCode = value;
					HomeZipPostalCode_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeZipPostalCode_IsDirty { get; private set; }

        private string m_HomeCountry;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeCountry 
		{
      		get 
			{
				return m_HomeCountry;
			}
      		set
			{
				if ((value != m_HomeCountry))
				{
					m_HomeCountry = value;
					HomeCountry_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeCountry_IsDirty { get; private set; }

        private string m_HomePhoneNumber;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomePhoneNumber 
		{
      		get 
			{
				return m_HomePhoneNumber;
			}
      		set
			{
				if ((value != m_HomePhoneNumber))
				{
					m_HomePhoneNumber = value;
					HomePhoneNumber_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomePhoneNumber_IsDirty { get; private set; }

        private string m_HomeMobilePhoneNumber;

        [System.Runtime.Serialization.DataMember()]
		public virtual string HomeMobilePhoneNumber 
		{
      		get 
			{
				return m_HomeMobilePhoneNumber;
			}
      		set
			{
				if ((value != m_HomeMobilePhoneNumber))
				{
					m_HomeMobilePhoneNumber = value;
					HomeMobilePhoneNumber_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool HomeMobilePhoneNumber_IsDirty { get; private set; }

        /// <summary>
        /// A short that defaults to 0; the setter accepts any short with no range check.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static short LanguageDefaultValue = 0;
        private short m_Language;

        [System.Runtime.Serialization.DataMember()]
		public virtual short Language 
		{
      		get 
			{
				return m_Language;
			}
      		set
			{
				if ((value != m_Language))
				{
					m_Language = value;
					Language_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool Language_IsDirty { get; private set; }

        /// <summary>
        /// Indicates that the user will not enforce interlocks.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static bool OverridesInterlockDefaultValue = false;
        private bool m_OverridesInterlock;

        /// <summary>
        /// Indicates that the user will not enforce interlocks.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool OverridesInterlock 
		{
      		get 
			{
				return m_OverridesInterlock;
			}
      		set
			{
				if ((value != m_OverridesInterlock))
				{
					m_OverridesInterlock = value;
					OverridesInterlock_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool OverridesInterlock_IsDirty { get; private set; }

        /// <summary>
        /// Indicates that the user will not enforce anti-passback.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static bool OverridesAntiPassbackDefaultValue = false;
        private bool m_OverridesAntiPassback;

        /// <summary>
        /// Indicates that the user will not enforce anti-passback.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool OverridesAntiPassback 
		{
      		get 
			{
				return m_OverridesAntiPassback;
			}
      		set
			{
				if ((value != m_OverridesAntiPassback))
				{
					m_OverridesAntiPassback = value;
					OverridesAntiPassback_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool OverridesAntiPassback_IsDirty { get; private set; }

        /// <summary>
        /// Any byte from 0 to 255 is accepted as given; the setter applies no mask.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        private byte m_UnusedEntityFlags;

        [System.Runtime.Serialization.DataMember()]
		public virtual byte UnusedEntityFlags 
		{
      		get 
			{
				return m_UnusedEntityFlags;
			}
      		set
			{
				if ((value != m_UnusedEntityFlags))
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static int UnusedOptionsDefaultValue = 0;
        private int m_UnusedOptions;

        [System.Runtime.Serialization.DataMember()]
		public virtual int UnusedOptions 
		{
      		get 
			{
				return m_UnusedOptions;
			}
      		set
			{
				// Any int, including a negative one, is stored unchanged; only equality decides
				// the flag.
				if ((value != m_UnusedOptions))
				{
					m_UnusedOptions = value;
					UnusedOptions_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool UnusedOptions_IsDirty { get; private set; }

        /// <summary>
        /// Starts null because the constructor never assigns ConfigPadding.
        /// </summary>
        private byte[] m_ConfigPadding;

        [System.Runtime.Serialization.DataMember()]
		public virtual byte[] ConfigPadding 
		{
      		// Returns the stored array itself, so a caller that writes into it changes the stored
      		// bytes without running the setter and without raising ConfigPadding_IsDirty.
      		get 
			{
				return m_ConfigPadding;
			}
      		set
			{
				// Any assignment where the old or the new array is null counts as a change,
				// including null to null and the very first assignment after construction.
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					// For arrays of the same length, the loop scans from the last byte down and
					// stops at the first difference. With {1,2,3} stored, assigning {1,2,4}
					// differs at index 2 and flags a change; assigning {1,2,3} finds no difference
					// and leaves the flag as it was.
					for (int i = value.Length - 1; i >= 0; i--)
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
					// When the lengths differ the contents cannot match, so replacing 4 bytes with
					// 5, for example, always flags a change.
					ConfigPadding_IsDirty = true;
				}

				// The new reference is stored in every branch, even when the contents were equal
				// and no flag was raised.
				m_ConfigPadding = value;
			}
		}

        /// <summary>
        /// Unlike the other flags, this one is raised by comparing contents rather than by !=,
        /// since != on arrays compares references.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static bool CanDisarmDefaultValue = false;
        /// <summary>
        /// Independent of CanArm; the class does not tie the two together, so any combination can
        /// be stored.
        /// </summary>
        private bool m_CanDisarm;

        [System.Runtime.Serialization.DataMember()]
		public virtual bool CanDisarm 
		{
      		get 
			{
				return m_CanDisarm;
			}
      		set
			{
				if ((value != m_CanDisarm))
				{
					m_CanDisarm = value;
					CanDisarm_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool CanDisarm_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static bool CanArmDefaultValue = false;
        private bool m_CanArm;

        [System.Runtime.Serialization.DataMember()]
		public virtual bool CanArm 
		{
      		get 
			{
				return m_CanArm;
			}
      		set
			{
				if ((value != m_CanArm))
				{
					m_CanArm = value;
					CanArm_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool CanArm_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
        public static byte OfflineSyncStateDefaultValue = 0;
        private byte m_OfflineSyncState;

        [System.Runtime.Serialization.DataMember()]
		public virtual byte OfflineSyncState 
		{
      		get 
			{
				return m_OfflineSyncState;
			}
      		set
			{
				// Stored as given; the setter does not restrict it to any set of values.
				if ((value != m_OfflineSyncState))
				{
					m_OfflineSyncState = value;
					OfflineSyncState_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool OfflineSyncState_IsDirty { get; private set; }

        /// <summary>
        /// Flag: if set, system will perform one-time code processing.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static bool UseCounterDefaultValue = false;
        /// <summary>
        /// Independent of CounterValue: setting the counter does not change this setting, and the
        /// reverse holds too.
        /// </summary>
        private bool m_UseCounter;

        /// <summary>
        /// Flag: if set, system will perform one-time code processing.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual bool UseCounter 
		{
      		get 
			{
				return m_UseCounter;
			}
      		set
			{
				if ((value != m_UseCounter))
				{
					m_UseCounter = value;
					UseCounter_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool UseCounter_IsDirty { get; private set; }

        /// <summary>
        /// Counter of one-time use for this user.  Decremented each time it is used.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static uint CounterValueDefaultValue = 0;
        /// <summary>
        /// Single int storage for the counter; CounterValue and CounterValueAsSigned both read and
        /// write it and share CounterValue_IsDirty.
        /// </summary>
        private int m_CounterValue;

        /// <summary>
        /// Counter of one-time use for this user.  Decremented each time it is used.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual uint CounterValue 
		{
      		get 
			{
				// Reinterprets the same 32 bits: a stored -1 is returned as 4294967295 and a
				// stored 5 as 5.
				return unchecked((uint)m_CounterValue);
			}
      		set
			{
				// The uint is converted before comparing, so the check matches what is stored.
				// Because the conversion is unchecked, values above int.MaxValue wrap instead of
				// throwing; for example, 4294967295 becomes -1.
				if ((m_CounterValue != unchecked((int)value)))
				{
					m_CounterValue = unchecked((int)value);
					CounterValue_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// Signed view of the same counter. It has no DataMember attribute, so under DataContract's
        /// opt-in rules only the uint form is serialized.
        /// </summary>
        public virtual int CounterValueAsSigned 
		{
      		get 
			{
				return m_CounterValue;
			}
      		set
			{
				if ((m_CounterValue != value))
				{
					m_CounterValue = value;
					CounterValue_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// Raised by either counter view; it cannot tell which of the two was used.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public virtual bool CounterValue_IsDirty { get; private set; }

        /// <summary>
        /// If the counter value has been set, this is the last value it was set as to distinguish from intermittant system
        /// noise affecting the credential's actual counter.  This is what the UI will operate on.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static uint LastSetCounterValueDefaultValue = 0;
        /// <summary>
        /// Stored and exposed exactly like m_CounterValue, but with its own flag, so the two
        /// counters can change independently.
        /// </summary>
        private int m_LastSetCounterValue;

        /// <summary>
        /// If the counter value has been set, this is the last value it was set as to distinguish from intermittant system
        /// noise affecting the credential's actual counter.  This is what the UI will operate on.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
		public virtual uint LastSetCounterValue 
		{
      		get 
			{
				return unchecked((uint)m_LastSetCounterValue);
			}
      		set
			{
				// Uses the same convert-then-compare rule as CounterValue, so a uint and its
				// wrapped int count as one value.
				if ((m_LastSetCounterValue != unchecked((int)value)))
				{
					m_LastSetCounterValue = unchecked((int)value);
					LastSetCounterValue_IsDirty = true;
				}
			}
		}

        /// <summary>
        /// Signed twin of LastSetCounterValue and not serialized; writing -1 here reads back as
        /// 4294967295 through the uint property and raises the same flag.
        /// </summary>
        public virtual int LastSetCounterValueAsSigned 
		{
      		get 
			{
				return m_LastSetCounterValue;
			}
      		set
			{
				if ((m_LastSetCounterValue != value))
				{
					m_LastSetCounterValue = value;
					LastSetCounterValue_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool LastSetCounterValue_IsDirty { get; private set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts null.
        /// </summary>
        private DateTime? m_CounterExpirationDate;

        [System.Runtime.Serialization.DataMember()]
		public virtual DateTime? CounterExpirationDate 
		{
      		get 
			{
				return m_CounterExpirationDate;
			}
      		set
			{
				if ((value != m_CounterExpirationDate))
				{
					m_CounterExpirationDate = value;
					CounterExpirationDate_IsDirty = true;
				}
			}
		}

        [System.Runtime.Serialization.DataMember()]
        public virtual bool CounterExpirationDate_IsDirty { get; private set; }

        /// <summary>
        /// Read-only; its value is derived from the flags on each read and never stored.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                // Short-circuit OR over each _IsDirty flag declared in this class; base.HasChanges
                // is not consulted here. A new tracked property needs its flag added both here and
                // in ResetState, or its changes go unreported or are never cleared.
                return IsValid_IsDirty || 
                    IsReadOnly_IsDirty || 
                    CanNotBeDeleted_IsDirty || 
                    Notes_IsDirty || 
                    FirstName_IsDirty || 
                    LastName_IsDirty || 
                    ActivationDate_IsDirty || 
                    ExpirationDate_IsDirty || 
                    CanProgram_IsDirty || 
                    AllowExtendedDelay_IsDirty || 
                    IsVisitor_IsDirty || 
                    IsSupervisor_IsDirty || 
                    WorkJobTitle_IsDirty || 
                    WorkSupervisorId_IsDirty || 
                    WorkCompany_IsDirty || 
                    WorkStreet_IsDirty || 
                    WorkCity_IsDirty || 
                    WorkStateProvince_IsDirty || 
                    WorkZipPostalCode_IsDirty || 
                    WorkCountry_IsDirty || 
                    WorkPhoneNumber_IsDirty || 
                    WorkMobilePhoneNumber_IsDirty || 
                    WorkEmailAddress_IsDirty || 
                    HomeStreet_IsDirty || 
                    HomeCity_IsDirty || 
                    HomeStateProvince_IsDirty || 
                    HomeZipPostalCode_IsDirty || 
                    HomeCountry_IsDirty || 
                    HomePhoneNumber_IsDirty || 
                    HomeMobilePhoneNumber_IsDirty || 
                    Language_IsDirty || 
                    OverridesInterlock_IsDirty || 
                    OverridesAntiPassback_IsDirty || 
                    UnusedEntityFlags_IsDirty || 
                    UnusedOptions_IsDirty || 
                    ConfigPadding_IsDirty || 
                    CanDisarm_IsDirty || 
                    CanArm_IsDirty || 
                    OfflineSyncState_IsDirty || 
                    UseCounter_IsDirty || 
                    CounterValue_IsDirty || 
                    LastSetCounterValue_IsDirty || 
                    CounterExpirationDate_IsDirty;
            }
        }

		/// <summary>
		/// Seeds fields through the property setters, which raises flags wherever a default differs
		/// from the field's initial CLR value, then clears them all.
		/// </summary>
		public BaseUser()
		{
			
			//	set all fields' defaults
			//
			this.IsValid	= IsValidDefaultValue;

			this.IsReadOnly	= IsReadOnlyDefaultValue;

			// Assigning false over the initial false is not a change, so this line raises no flag
			// even before ResetState.
			this.CanNotBeDeleted	= CanNotBeDeletedDefaultValue;

			// Each new user gets the date it was created.
			this.ActivationDate	= DateTime.Now.Date;

			this.AllowExtendedDelay	= AllowExtendedDelayDefaultValue;

			this.Language	= LanguageDefaultValue;

			this.OverridesInterlock	= OverridesInterlockDefaultValue;

			this.OverridesAntiPassback	= OverridesAntiPassbackDefaultValue;

			this.UnusedEntityFlags	= UnusedEntityFlagsDefaultValue;

			this.UnusedOptions	= UnusedOptionsDefaultValue;

			this.CanDisarm	= CanDisarmDefaultValue;

			this.CanArm	= CanArmDefaultValue;

			this.OfflineSyncState	= OfflineSyncStateDefaultValue;

			// UseCounter's default is applied before the counter values, but the order among these
			// setters carries no dependency, since each touches only its own field.
			this.UseCounter	= UseCounterDefaultValue;

			// The uint default goes through the uint property, so it is stored through the
			// unchecked conversion into the int field.
			this.CounterValue	= CounterValueDefaultValue;

			this.LastSetCounterValue	= LastSetCounterValueDefaultValue;

			// Must remain the last step: any assignment placed after it would leave its flag set
			// and make a new user report HasChanges as true.
			ResetState();
		}

		/// <summary>
		/// Clears change tracking without touching any value: base state first, then every flag of
		/// this class, so afterwards this class's flags stay false until a setter sees a different
		/// value. Because this method and the setters are virtual, the constructor's calls reach
		/// subclass overrides before the subclass constructor body runs.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();

			this.IsValid_IsDirty 	= false;

			this.IsReadOnly_IsDirty 	= false;

			this.CanNotBeDeleted_IsDirty 	= false;

			// Notes and the other fields the constructor leaves unassigned never raised a flag
			// there, but they are cleared here too so that edits made after construction are reset
			// by later calls.
			this.Notes_IsDirty 	= false;

			this.FirstName_IsDirty 	= false;

			this.LastName_IsDirty 	= false;

			this.ActivationDate_IsDirty 	= false;

			this.ExpirationDate_IsDirty 	= false;

			this.CanProgram_IsDirty 	= false;

			this.AllowExtendedDelay_IsDirty 	= false;

			this.IsVisitor_IsDirty 	= false;

			this.IsSupervisor_IsDirty 	= false;

			this.WorkJobTitle_IsDirty 	= false;

			this.WorkSupervisorId_IsDirty 	= false;

			this.WorkCompany_IsDirty 	= false;

			this.WorkStreet_IsDirty 	= false;

			this.WorkCity_IsDirty 	= false;

			this.WorkStateProvince_IsDirty 	= false;

			this.WorkZipPostalCode_IsDirty 	= false;

			this.WorkCountry_IsDirty 	= false;

			this.WorkPhoneNumber_IsDirty 	= false;

			this.WorkMobilePhoneNumber_IsDirty 	= false;

			this.WorkEmailAddress_IsDirty 	= false;

			this.HomeStreet_IsDirty 	= false;

			this.HomeCity_IsDirty 	= false;

			this.HomeStateProvince_IsDirty 	= false;

			this.HomeZipPostalCode_IsDirty 	= false;

			this.HomeCountry_IsDirty 	= false;

			this.HomePhoneNumber_IsDirty 	= false;

			this.HomeMobilePhoneNumber_IsDirty 	= false;

			this.Language_IsDirty 	= false;

			this.OverridesInterlock_IsDirty 	= false;

			this.OverridesAntiPassback_IsDirty 	= false;

			this.UnusedEntityFlags_IsDirty 	= false;

			this.UnusedOptions_IsDirty 	= false;

			// Clearing this flag does not compare or copy the array; the next assignment is judged
			// against whatever array is stored at that point.
			this.ConfigPadding_IsDirty 	= false;

			this.CanDisarm_IsDirty 	= false;

			this.CanArm_IsDirty 	= false;

			this.OfflineSyncState_IsDirty 	= false;

			this.UseCounter_IsDirty 	= false;

			// One flag covers both counter views, so this clears changes made through either.
			this.CounterValue_IsDirty 	= false;

			this.LastSetCounterValue_IsDirty 	= false;

			this.CounterExpirationDate_IsDirty 	= false;
        
		}

        /// <summary>
        /// Returns the hardware entity type of a user.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            // A fixed value, the same for every instance; it depends on no field.
            return 11;
        }
	}
}
