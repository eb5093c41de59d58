/*
 * Holds the fields of a module request as a serializable entity that records, for each field,
 * whether it has changed. Each property setter writes its backing field and raises that field's
 * dirty flag only when the new value differs. The flag stays raised until ResetState clears it,
 * even if the field is later set back to its old value. HasChanges ORs the flags together. The
 * constructor assigns defaults through the setters and then calls ResetState, so a new instance
 * starts with no pending changes.
 */
#undef DEBUG
using System;
using System.ComponentModel;
using System.Xml;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseModuleRequest : BaseEntity
    {
		#region Prototype Inheritance Declarations

		/// <summary>
		/// The constructor reads this and the HWId, RequestType and SyncState defaults below;
		/// changing one alters the starting value of instances created afterwards, not of existing
		/// ones.
		/// </summary>
		[DataMember]
		public static int UniqueIdDefaultValue = default(int);

		[DataMember]
		public static DateTime TimeStampDefaultValue = DateTime.Now;

		[DataMember]
		public static int HWIdDefaultValue = -1;

		[DataMember]
		public static byte RequestTypeDefaultValue = default(byte);

		[DataMember]
		public static byte SyncStateDefaultValue = default(byte);

		#endregion

		#region Accessors

		// Accessor declarations
		//Entity Accessors

		[DataMember]
		public virtual int UniqueId
		{
			get { return m_UniqueId ; }
			set 
			{
				// The comparison guards the flag: assigning the current value again, such as 0 to
				// a fresh instance, leaves UniqueId_IsDirty false.
				if ( m_UniqueId != value )
						{
							m_UniqueId = value;
							UniqueId_IsDirty = true;
						}
			}
		}
		/// <summary>
		/// Settable only inside this class; among the code here, the setter above raises it and
		/// ResetState lowers it.
		/// </summary>
		[DataMember]
		public virtual bool UniqueId_IsDirty{get; private set; }


		[DataMember]
		public virtual DateTime TimeStamp
		{
			get { return m_TimeStamp ; }
			set 
			{
				if ( m_TimeStamp != value )
						{
							m_TimeStamp = value;
							TimeStamp_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool TimeStamp_IsDirty{get; private set; }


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


        /// <summary>
        /// Stored in a signed int shared with HWSerialNumberAsSigned; the cast in the default
        /// unchecked context keeps the bit pattern, so setting 4294967295 stores -1 and reading
        /// returns 4294967295.
        /// </summary>
        [DataMember]
        public virtual UInt32 HWSerialNumber
        {
            get { return (uint)m_HWSerialNumber ; }
            set 
            {
                if ( m_HWSerialNumber != (int)value )
                        {
                            m_HWSerialNumber = (int)value;
                            HWSerialNumber_IsDirty = true;
                        }
            }
        }
        /// <summary>
        /// A signed view of the same field and the same dirty flag. It has no DataMember, so only
        /// the unsigned form is part of the data contract. Writing -1 here and reading
        /// HWSerialNumber yields 4294967295.
        /// </summary>
        public virtual int HWSerialNumberAsSigned
        {
            get { return m_HWSerialNumber ; }
            set 
            {
                if ( m_HWSerialNumber != value )
                        {
                            m_HWSerialNumber = value;
                            HWSerialNumber_IsDirty = true;
                        }
            }
        }
        [DataMember]
        public virtual bool HWSerialNumber_IsDirty{get; private set; }


		[DataMember]
		public virtual string ModuleDisplayName
		{
			get { return m_ModuleDisplayName ; }
			set 
			{
				// String inequality compares contents, so assigning an equal but separate string
				// does not raise the flag, while changing to or from null does.
				if ( m_ModuleDisplayName != value )
						{
							m_ModuleDisplayName = value;
							ModuleDisplayName_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool ModuleDisplayName_IsDirty{get; private set; }


		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName ; }
			set 
			{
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
		public virtual Int16 EntityType
		{
			get { return m_EntityType ; }
			set 
			{
				if ( m_EntityType != value )
						{
							m_EntityType = value;
							EntityType_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool EntityType_IsDirty{get; private set; }


		[DataMember]
		public virtual Byte RecordType
		{
			get { return m_RecordType ; }
			set 
			{
				if ( m_RecordType != value )
						{
							m_RecordType = value;
							RecordType_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool RecordType_IsDirty{get; private set; }


		/// <summary>
		/// Starts from HWIdDefaultValue, -1, which differs from the field's initial 0, so the
		/// constructor's assignment raises this flag and ResetState then clears it.
		/// </summary>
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
		public virtual Byte RequestType
		{
			get { return m_RequestType ; }
			set 
			{
				if ( m_RequestType != value )
						{
							m_RequestType = value;
							RequestType_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool RequestType_IsDirty{get; private set; }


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


		[DataMember]
		public virtual string Detail
		{
			get { return m_Detail ; }
			set 
			{
				if ( m_Detail != value )
						{
							m_Detail = value;
							Detail_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool Detail_IsDirty{get; private set; }


		[DataMember]
		public virtual string Errors
		{
			get { return m_Errors ; }
			set 
			{
				if ( m_Errors != value )
						{
							m_Errors = value;
							Errors_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool Errors_IsDirty{get; private set; }


		[DataMember]
		public virtual Guid ObjectId
		{
			get { return m_ObjectId ; }
			set 
			{
				if ( m_ObjectId != value )
						{
							m_ObjectId = value;
							ObjectId_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool ObjectId_IsDirty{get; private set; }


		[DataMember]
		public virtual String XMLObject
		{
			get { return m_XMLObject ; }
			set 
			{
				if ( m_XMLObject != value )
						{
							m_XMLObject = value;
							XMLObject_IsDirty = true;
						}
			}
		}
		[DataMember]
		public virtual bool XMLObject_IsDirty{get; private set; }


		#endregion

		/// <summary>
		/// Backing fields; writing one directly instead of through its property leaves its dirty
		/// flag untouched.
		/// </summary>
		int m_UniqueId;
		DateTime m_TimeStamp;
		Guid m_ModuleId;
		int m_HWSerialNumber;
		string m_ModuleDisplayName;
		string m_DisplayName;
		Int16 m_EntityType;
		Byte m_RecordType;
		int m_HWId;
		Byte m_RequestType;
		Byte m_SyncState;
		string m_Detail;
		string m_Errors;
		Guid m_ObjectId;
		String m_XMLObject;

		#region HasChanges and ResetState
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
			  // Short-circuits at the first raised flag and covers only the fifteen flags declared
			  // in this class.
			  return
			  	 UniqueId_IsDirty
			  	|| TimeStamp_IsDirty
			  	|| ModuleId_IsDirty
			  	|| HWSerialNumber_IsDirty
			  	|| ModuleDisplayName_IsDirty
			  	|| DisplayName_IsDirty
			  	|| EntityType_IsDirty
			  	|| RecordType_IsDirty
			  	|| HWId_IsDirty
			  	|| RequestType_IsDirty
			  	|| SyncState_IsDirty
			  	|| Detail_IsDirty
			  	|| Errors_IsDirty
			  	|| ObjectId_IsDirty
			  	|| XMLObject_IsDirty
  			  ;
			}
		}
		/// <summary>
        /// Sets the default values and then clears all IsDirty flags
        /// back to false
        /// </summary>
		public BaseModuleRequest():base()
        {
			// Assignments go through the virtual setters, which mark the fields dirty when values
			// differ. Fields not assigned here keep language defaults: null strings, Guid.Empty
			// and zeros.
			UniqueId = BaseModuleRequest.UniqueIdDefaultValue;
			// Reads the clock at construction, so each instance gets its own time.
			TimeStamp = DateTime.Now;
			HWId = BaseModuleRequest.HWIdDefaultValue;
			RequestType = BaseModuleRequest.RequestTypeDefaultValue;
			SyncState = BaseModuleRequest.SyncStateDefaultValue;
			
			// Must stay last; moved earlier, the default assignments after it would be reported as
			// changes.
			ResetState();
		}

		/// <summary>
        /// Call ResetState to clear all IsDirty flags
        /// back to false
        /// </summary>
		public override void ResetState()
		{
			// The base reset runs before this class clears its own flags.
			base.ResetState();

//reset our own dirty flag state
			UniqueId_IsDirty = false;
			TimeStamp_IsDirty = false;
			ModuleId_IsDirty = false;
			HWSerialNumber_IsDirty = false;
			ModuleDisplayName_IsDirty = false;
			DisplayName_IsDirty = false;
			EntityType_IsDirty = false;
			RecordType_IsDirty = false;
			HWId_IsDirty = false;
			RequestType_IsDirty = false;
			SyncState_IsDirty = false;
			Detail_IsDirty = false;
			Errors_IsDirty = false;
			ObjectId_IsDirty = false;
			XMLObject_IsDirty = false;
		}

		#endregion




    }
}
