/*
 * Holds an output's configuration as a serializable entity with change tracking for each field.
 * Each setter stores its value and raises that field's dirty flag only when the value differs.
 * Flags stay raised until ResetState, and HasChanges reports whether any is raised. Several
 * unsigned properties keep their value in a signed field shared with an AsSigned twin, so both
 * views read and write the same bits and the same flag. The constructor assigns defaults through
 * the setters and then calls ResetState, leaving a new output with no pending changes.
 */
#undef DEBUG
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseOutput : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
		#region Prototype Inheritance Declarations

		/// <summary>
		/// The constructor reads all fourteen of these defaults; changing one affects only outputs
		/// created afterwards. As given, a new output starts valid, with HWState 1 and the other
		/// listed fields at zero or false.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

		[DataMember]
		public static int HWIdDefaultValue = default(int);

		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static bool IsNormallyOpenDefaultValue = false;

		[DataMember]
		public static bool IsPoweredDefaultValue = false;

		[DataMember]
		public static UInt32 ActivationDelayDefaultValue = default(UInt32);

		[DataMember]
		public static UInt16 CentaurActivationTimeDefaultValue = default(UInt16);

		[DataMember]
		public static UInt32 CentaurFunctionDefaultValue = default(UInt32);

		[DataMember]
		public static UInt16 CentaurFunctionLatchDefaultValue = default(UInt16);

		[DataMember]
		public static UInt32 LastSyncVersionDefaultValue = default(UInt32);

		[DataMember]
		public static UInt32 CurrentVersionDefaultValue = default(UInt32);

		[DataMember]
		public static Byte UnusedEntityFlagsDefaultValue = default(Byte);

		[DataMember]
		public static Byte UnusedOptionsDefaultValue = default(Byte);

		[DataMember]
		public static Byte SyncStateDefaultValue = default(Byte);

		#endregion

		#region Accessors

		// Accessor declarations
		//Entity Accessors

		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid ; }
			set 
			{
				// With the default of true in place, assigning true again leaves the flag false;
				// only a switch to false raises it.
				if ( m_IsValid != value )
						{
							m_IsValid = value;
							IsValid_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool IsValid_IsDirty{get; private set; }


		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName ; }
			set 
			{
				// Compares string contents, so an equal copy raises nothing, but going from null
				// to an empty string counts as a change.
				if ( m_DisplayName != value )
						{
							m_DisplayName = value;
							DisplayName_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool DisplayName_IsDirty{get; private set; }


		[DataMember]
		public virtual string Notes
		{
			get { return m_Notes ; }
			set 
			{
				if ( m_Notes != value )
						{
							m_Notes = value;
							Notes_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool Notes_IsDirty{get; private set; }


		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId ; }
			set 
			{
				if ( m_HWId != value )
						{
							m_HWId = value;
							HWId_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool HWId_IsDirty{get; private set; }


		[DataMember]
		public virtual Byte HWState
		{
			get { return m_HWState ; }
			set 
			{
				// The default of 1 differs from the field's initial 0, so the constructor's
				// assignment raises this flag before ResetState clears it.
				if ( m_HWState != value )
						{
							m_HWState = value;
							HWState_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool HWState_IsDirty{get; private set; }


		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId ; }
			set 
			{
				if ( m_ModuleId != value )
						{
							m_ModuleId = value;
							ModuleId_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty{get; private set; }


		[DataMember]
		public virtual bool IsNormallyOpen
		{
			get { return m_IsNormallyOpen ; }
			set 
			{
				if ( m_IsNormallyOpen != value )
						{
							m_IsNormallyOpen = value;
							IsNormallyOpen_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool IsNormallyOpen_IsDirty{get; private set; }


		[DataMember]
		public virtual bool IsPowered
		{
			get { return m_IsPowered ; }
			set 
			{
				if ( m_IsPowered != value )
						{
							m_IsPowered = value;
							IsPowered_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool IsPowered_IsDirty{get; private set; }


        /// <summary>
        /// Stored as an int: setting 3000000000 keeps -1294967296 in the field, and this getter
        /// casts it back to 3000000000.
        /// </summary>
        [DataMember]
        public virtual UInt32 ActivationDelay
        {
            get { return (uint)m_ActivationDelay ; }
            set 
            {
                if ( m_ActivationDelay != (int)value )
                        {
                            m_ActivationDelay = (int)value;
                            ActivationDelay_IsDirty = true;
                        }
            }
        }
        /// <summary>
        /// Signed twin without DataMember. It shares the backing field and flag, so a change
        /// through either view marks ActivationDelay changed, and only the unsigned form is in the
        /// data contract.
        /// </summary>
        public virtual int ActivationDelayAsSigned
        {
            get { return m_ActivationDelay ; }
            set 
            {
                if ( m_ActivationDelay != value )
                        {
                            m_ActivationDelay = value;
                            ActivationDelay_IsDirty = true;
                        }
            }
        }
        [DataMember]
        public virtual bool ActivationDelay_IsDirty{get; private set; }


        /// <summary>
        /// A 16-bit pair with the same scheme: a ushort of 40000 is stored as short -25536 and read
        /// back as 40000.
        /// </summary>
        [DataMember]
        public virtual UInt16 CentaurActivationTime
        {
            get { return (ushort)m_CentaurActivationTime ; }
            set 
            {
                if ( m_CentaurActivationTime != (short)value )
                        {
                            m_CentaurActivationTime = (short)value;
                            CentaurActivationTime_IsDirty = true;
                        }
            }
        }
        /// <summary>
        /// Writes the short directly; -1 here reads as 65535 through CentaurActivationTime.
        /// </summary>
        public virtual short CentaurActivationTimeAsSigned
        {
            get { return m_CentaurActivationTime ; }
            set 
            {
                if ( m_CentaurActivationTime != value )
                        {
                            m_CentaurActivationTime = value;
                            CentaurActivationTime_IsDirty = true;
                        }
            }
        }
        [DataMember]
        public virtual bool CentaurActivationTime_IsDirty{get; private set; }


        [DataMember]
        public virtual UInt32 CentaurFunction
        {
            get { return (uint)m_CentaurFunction ; }
            set 
            {
                if ( m_CentaurFunction != (int)value )
                        {
                            m_CentaurFunction = (int)value;
                            CentaurFunction_IsDirty = true;
                        }
            }
        }
        public virtual int CentaurFunctionAsSigned
        {
            get { return m_CentaurFunction ; }
            set 
            {
                if ( m_CentaurFunction != value )
                        {
                            m_CentaurFunction = value;
                            CentaurFunction_IsDirty = true;
                        }
            }
        }
        [DataMember]
        public virtual bool CentaurFunction_IsDirty{get; private set; }


        [DataMember]
        public virtual UInt16 CentaurFunctionLatch
        {
            get { return (ushort)m_CentaurFunctionLatch ; }
            set 
            {
                if ( m_CentaurFunctionLatch != (short)value )
                        {
                            m_CentaurFunctionLatch = (short)value;
                            CentaurFunctionLatch_IsDirty = true;
                        }
            }
        }
        public virtual short CentaurFunctionLatchAsSigned
        {
            get { return m_CentaurFunctionLatch ; }
            set 
            {
                if ( m_CentaurFunctionLatch != value )
                        {
                            m_CentaurFunctionLatch = value;
                            CentaurFunctionLatch_IsDirty = true;
                        }
            }
        }
        [DataMember]
        public virtual bool CentaurFunctionLatch_IsDirty{get; private set; }


        [DataMember]
        public virtual UInt32 LastSyncVersion
        {
            get { return (uint)m_LastSyncVersion ; }
            set 
            {
                // Compares after the cast, so assigning 4294967295 when LastSyncVersionAsSigned
                // already holds -1 finds no difference and leaves the flag alone.
                if ( m_LastSyncVersion != (int)value )
                        {
                            m_LastSyncVersion = (int)value;
                            LastSyncVersion_IsDirty = true;
                        }
            }
        }
        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion ; }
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
        public virtual bool LastSyncVersion_IsDirty{get; private set; }


        [DataMember]
        public virtual UInt32 CurrentVersion
        {
            get { return (uint)m_CurrentVersion ; }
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
            get { return m_CurrentVersion ; }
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
        public virtual bool CurrentVersion_IsDirty{get; private set; }


		[DataMember]
		public virtual Byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags ; }
			set 
			{
				if ( m_UnusedEntityFlags != value )
						{
							m_UnusedEntityFlags = value;
							UnusedEntityFlags_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty{get; private set; }


		[DataMember]
		public virtual Byte UnusedOptions
		{
			get { return m_UnusedOptions ; }
			set 
			{
				if ( m_UnusedOptions != value )
						{
							m_UnusedOptions = value;
							UnusedOptions_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool UnusedOptions_IsDirty{get; private set; }


        /// <summary>
        /// Arrays are compared by content here rather than by reference.
        /// </summary>
        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding ; }
            set 
            {
                // A null on either side counts as a change, even replacing null with null. The
                // constructor never assigns this property, so the first assignment always raises
                // the flag.
                if ( (m_ConfigPadding == null) || (value == null) )
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // With equal lengths, the loop scans from the last byte down and stops at the
                    // first mismatch. Replacing {1,2,3} with {1,2,4} is flagged on the first
                    // comparison, while an identical copy leaves the flag as it was.
                    for (int i=value.Length - 1; i>=0;i--)
                    {
                        if (m_ConfigPadding[i] != value[i] )
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Different lengths count as a change without the bytes being examined.
                    ConfigPadding_IsDirty = true;
                }
                // Stores the caller's array reference itself, even when nothing differed; later
                // edits to that array's elements change this property without raising the flag.
                m_ConfigPadding = value;
            }
        }
        [DataMember]
        public virtual bool ConfigPadding_IsDirty{get; private set; }


		[DataMember]
		public virtual Byte SyncState
		{
			get { return m_SyncState ; }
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
		public virtual bool SyncState_IsDirty{get; private set; }


		#endregion

		/// <summary>
		/// Backing fields; the unsigned properties keep their values here as int or short, and a
		/// direct write bypasses the matching dirty flag.
		/// </summary>
		bool m_IsValid;
		string m_DisplayName;
		string m_Notes;
		int m_HWId;
		Byte m_HWState;
		Guid m_ModuleId;
		bool m_IsNormallyOpen;
		bool m_IsPowered;
		int m_ActivationDelay;
		short m_CentaurActivationTime;
		int m_CentaurFunction;
		short m_CentaurFunctionLatch;
		int m_LastSyncVersion;
		int m_CurrentVersion;
		Byte m_UnusedEntityFlags;
		Byte m_UnusedOptions;
		byte[] m_ConfigPadding;
		Byte m_SyncState;

		#region HasChanges, ResetState and GetHWEntityType
		/// <summary>
        /// returns true if any value was changed.  This is false if you have a 
        /// tree to traverse and want to to cut down on traversal.
        /// </summary>
		/// <remarks>
		/// HasChanges is a virtual accessor and can be overridden if you need to find specific values
		/// </remarks>
		public override bool HasChanges
		{
			
			get
			{
			  // Short-circuits at the first raised flag among the eighteen declared in this class.
			  return
			  	 IsValid_IsDirty
			  	|| DisplayName_IsDirty
			  	|| Notes_IsDirty
			  	|| HWId_IsDirty
			  	|| HWState_IsDirty
			  	|| ModuleId_IsDirty
			  	|| IsNormallyOpen_IsDirty
			  	|| IsPowered_IsDirty
			  	|| ActivationDelay_IsDirty
			  	|| CentaurActivationTime_IsDirty
			  	|| CentaurFunction_IsDirty
			  	|| CentaurFunctionLatch_IsDirty
			  	|| LastSyncVersion_IsDirty
			  	|| CurrentVersion_IsDirty
			  	|| UnusedEntityFlags_IsDirty
			  	|| UnusedOptions_IsDirty
			  	|| ConfigPadding_IsDirty
			  	|| SyncState_IsDirty
  			  ;
			}
		}
		/// <summary>
        /// Sets the default values and then clears all IsDirty flags
        /// back to false
        /// </summary>
		public BaseOutput():base()
        {
			// Each assignment runs a virtual setter, and values that differ from the field's
			// initial state raise flags. DisplayName, Notes, ModuleId and ConfigPadding are not
			// assigned, so they start as null, null, Guid.Empty and null.
			IsValid = BaseOutput.IsValidDefaultValue;
			HWId = BaseOutput.HWIdDefaultValue;
			HWState = BaseOutput.HWStateDefaultValue;
			IsNormallyOpen = BaseOutput.IsNormallyOpenDefaultValue;
			IsPowered = BaseOutput.IsPoweredDefaultValue;
			ActivationDelay = BaseOutput.ActivationDelayDefaultValue;
			CentaurActivationTime = BaseOutput.CentaurActivationTimeDefaultValue;
			CentaurFunction = BaseOutput.CentaurFunctionDefaultValue;
			CentaurFunctionLatch = BaseOutput.CentaurFunctionLatchDefaultValue;
			LastSyncVersion = BaseOutput.LastSyncVersionDefaultValue;
			CurrentVersion = BaseOutput.CurrentVersionDefaultValue;
			UnusedEntityFlags = BaseOutput.UnusedEntityFlagsDefaultValue;
			UnusedOptions = BaseOutput.UnusedOptionsDefaultValue;
			SyncState = BaseOutput.SyncStateDefaultValue;
			
			// Kept last so that no default assignment counts as a pending change.
			ResetState();
		}

		/// <summary>
        /// Call ResetState to clear all IsDirty flags
        /// back to false
        /// </summary>
		public override void ResetState()
		{
			// The base reset runs before this class clears its own eighteen flags.
			base.ResetState();

//reset our own dirty flag state
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			IsNormallyOpen_IsDirty = false;
			IsPowered_IsDirty = false;
			ActivationDelay_IsDirty = false;
			CentaurActivationTime_IsDirty = false;
			CentaurFunction_IsDirty = false;
			CentaurFunctionLatch_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
		}

	    /// <summary>
		/// Returns the HW Entity Type for the associated HW object
		/// </summary>		
		public override UInt16 GetHWEntityType()
		{
			// Returns 0 for any class that does not override it; Output does not, so an Output
			// reports 0.
			return 0;
		}

		#endregion




    }
}
