/*
 * Holds a set of unsigned counters and identifiers plus a module id as a serializable entity with
 * a change flag for each property. Each setter raises its flag only when the stored value actually
 * changes, and HasChanges ORs the flags. ResetState calls the base reset and then clears them.
 * Unsigned values live in signed fields, and an ...AsSigned property exposes the raw value and
 * shares the same flag. The constructor applies the static defaults and then resets, so new
 * instances report no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseEntityRecordInfos : BaseEntity 
	{		
        /// <summary>
        /// None of these defaults is assigned, so each is 0 unless other code sets it. The
        /// constructor copies them in, and because the backing fields also start at 0, no flag is
        /// raised at that point.
        /// </summary>
        [DataMember]
        public static UInt32 ObjectTypeDefaultValue;
        [DataMember]
        public static UInt16 ObjectIDDefaultValue;
        [DataMember]
        public static UInt32 RecordSizeDefaultValue;
        [DataMember]
        public static UInt32 RecordUsedDefaultValue;
        [DataMember]
        public static UInt32 RecordMaxDefaultValue;
        [DataMember]
        public static UInt32 RecordOptionDefaultValue;


        /// <summary>
        /// The unsigned value is kept in an int. In an unchecked context the (int) cast maps values
        /// above Int32.MaxValue to negatives, so 2147483648 is stored as -2147483648 and still
        /// reads back as 2147483648 through ObjectType.
        /// </summary>
        private int m_ObjectType;
        [DataMember]
        public virtual  UInt32 ObjectType
        {
            get
            {
                return (UInt32)m_ObjectType;
            }
            set
            {
                if (m_ObjectType != (int)value)
                {
                    m_ObjectType = (int)value;
                    ObjectType_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Signed view without [DataMember]: it reads and writes the raw field and sets the same
        /// ObjectType_IsDirty, so a change made through either view is tracked by one flag.
        /// </summary>
        public virtual Int32 ObjectTypeAsSigned
        {
            get
            {
                return m_ObjectType;
            }
            set
            {
                if (m_ObjectType != value)
                {
                    m_ObjectType = value;
                    ObjectType_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ObjectType_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// ObjectID uses a short field, so 65535 is stored as -1; ObjectIDAsSigned then returns -1
        /// while ObjectID returns 65535.
        /// </summary>
        private short m_ObjectID;
        [DataMember]
        public virtual  UInt16 ObjectID
        {
            get
            {
                return (UInt16)m_ObjectID;
            }
            set
            {
                if (m_ObjectID != (short)value)
                {
                    m_ObjectID = (short)value;
                    ObjectID_IsDirty = true;
                }
            }
        }

        public virtual Int16 ObjectIDAsSigned
        {
            get
            {
                return m_ObjectID;
            }
            set
            {
                if (m_ObjectID != value)
                {
                    m_ObjectID = value;
                    ObjectID_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ObjectID_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// RecordSize, RecordUsed, RecordMax and RecordOption follow the same int-backed layout as
        /// ObjectType, each with its own flag shared by its two views.
        /// </summary>
        private int m_RecordSize;
        [DataMember]
        public virtual  UInt32 RecordSize
        {
            get
            {
                return (UInt32)m_RecordSize;
            }
            set
            {
                if (m_RecordSize != (int)value)
                {
                    m_RecordSize = (int)value;
                    RecordSize_IsDirty = true;
                }
            }
        }

        public virtual Int32 RecordSizeAsSigned
        {
            get
            {
                return m_RecordSize;
            }
            set
            {
                if (m_RecordSize != value)
                {
                    m_RecordSize = value;
                    RecordSize_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool RecordSize_IsDirty
        {
            get;
            private set;
        }

        private int m_RecordUsed;
        [DataMember]
        public virtual  UInt32 RecordUsed
        {
            get
            {
                return (UInt32)m_RecordUsed;
            }
            set
            {
                if (m_RecordUsed != (int)value)
                {
                    m_RecordUsed = (int)value;
                    RecordUsed_IsDirty = true;
                }
            }
        }

        public virtual Int32 RecordUsedAsSigned
        {
            get
            {
                return m_RecordUsed;
            }
            set
            {
                if (m_RecordUsed != value)
                {
                    m_RecordUsed = value;
                    RecordUsed_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool RecordUsed_IsDirty
        {
            get;
            private set;
        }

        private int m_RecordMax;
        [DataMember]
        public virtual  UInt32 RecordMax
        {
            get
            {
                return (UInt32)m_RecordMax;
            }
            set
            {
                if (m_RecordMax != (int)value)
                {
                    m_RecordMax = (int)value;
                    RecordMax_IsDirty = true;
                }
            }
        }

        public virtual Int32 RecordMaxAsSigned
        {
            get
            {
                return m_RecordMax;
            }
            set
            {
                if (m_RecordMax != value)
                {
                    m_RecordMax = value;
                    RecordMax_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool RecordMax_IsDirty
        {
            get;
            private set;
        }

        private int m_RecordOption;
        [DataMember]
        public virtual  UInt32 RecordOption
        {
            get
            {
                return (UInt32)m_RecordOption;
            }
            set
            {
                if (m_RecordOption != (int)value)
                {
                    m_RecordOption = (int)value;
                    RecordOption_IsDirty = true;
                }
            }
        }

        public virtual Int32 RecordOptionAsSigned
        {
            get
            {
                return m_RecordOption;
            }
            set
            {
                if (m_RecordOption != value)
                {
                    m_RecordOption = value;
                    RecordOption_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool RecordOption_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// ModuleId has no static default and the constructor does not assign it, so it starts as
        /// Guid.Empty with its flag clear.
        /// </summary>
        private System.Guid m_ModuleId;
        [DataMember]
        public virtual  Guid ModuleId
        {
            get
            {
                return m_ModuleId;
            }
            set
            {
                if (m_ModuleId != value)
                {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ModuleId_IsDirty
        {
            get;
            private set;
        }



		/// <summary>
		/// Only these seven flags are consulted.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return ObjectType_IsDirty
                    || ObjectID_IsDirty
                    || RecordSize_IsDirty
                    || RecordUsed_IsDirty
                    || RecordMax_IsDirty
                    || RecordOption_IsDirty
                    || ModuleId_IsDirty;
			}
		}


        /// <summary>
        /// Setting the defaults through the properties raises flags wherever a default differs from
        /// 0; the final ResetState clears them, so new instances report no changes.
        /// </summary>
        public BaseEntityRecordInfos()
		{
            this.ObjectType = ObjectTypeDefaultValue;
            this.ObjectID = ObjectIDDefaultValue;
            this.RecordSize = RecordSizeDefaultValue;
            this.RecordUsed = RecordUsedDefaultValue;
            this.RecordMax = RecordMaxDefaultValue;
            this.RecordOption = RecordOptionDefaultValue;

            this.ResetState();
		}



        /// <summary>
        /// Clears the flags only, after the base reset; values stay as they are, so call it when
        /// the current values should become the new unchanged baseline.
        /// </summary>
        public override void ResetState()
		{
            base.ResetState();

            this.ObjectType_IsDirty =
            this.ObjectID_IsDirty =
            this.RecordSize_IsDirty =
            this.RecordUsed_IsDirty =
            this.RecordMax_IsDirty =
            this.RecordOption_IsDirty =
            this.ModuleId_IsDirty = false;
		}



	}
}
