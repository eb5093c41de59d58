using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Door Lock Module
    /// </summary>
    [DataContract]
    public abstract class BaseDoorLockTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Default value for EntityId.
        /// </summary>
        // Cannot set EntityIdDefaultValue because default value was not specified in definition XML and type was Guid.

        /// <summary>
        /// EntityId
        /// </summary>
        Guid m_EntityId;
        [DataMember]
        public virtual Guid EntityId
        {
            get { return m_EntityId; }
            set { if (m_EntityId != value) { m_EntityId = value; EntityId_IsDirty = true; } }
        }

        /// <summary>
        /// Indicates that EntityId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for IsBypassedByPullstation.
        /// </summary>
		// Cannot set IsBypassedByPullstationDefaultValue because default value was null and type was Boolean.


        /// <summary>
        /// IsBypassedByPullstation
        /// </summary>
        bool m_IsBypassedByPullstation; 
		/// <summary>
		/// Starts false; there is no declared default.
		/// </summary>
		[DataMember]
        public virtual bool IsBypassedByPullstation
        {
            get { return m_IsBypassedByPullstation; }
            set { if (m_IsBypassedByPullstation != value) { m_IsBypassedByPullstation = value; IsBypassedByPullstation_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that IsBypassedByPullstation has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool IsBypassedByPullstation_IsDirty { get; private set; }


		/// <summary>
        /// Default value for HasNoPower.
        /// </summary>
		// Cannot set HasNoPowerDefaultValue because default value was null and type was Boolean.


        /// <summary>
        /// HasNoPower
        /// </summary>
        bool m_HasNoPower; 
		/// <summary>
		/// Starts false, so a new trouble record reports no power loss until it is set.
		/// </summary>
		[DataMember]
        public virtual bool HasNoPower
        {
            get { return m_HasNoPower; }
            set { if (m_HasNoPower != value) { m_HasNoPower = value; HasNoPower_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that HasNoPower has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool HasNoPower_IsDirty { get; private set; }


		/// <summary>
        /// Default value for UTCTimeStamp.
        /// </summary>
		// Cannot set UTCTimeStampDefaultValue because default value was null and type was DateTime.


        /// <summary>
        /// UTCTimeStamp
        /// </summary>
        DateTime m_UTCTimeStamp; 
		[DataMember]
        public virtual DateTime UTCTimeStamp
        {
            get { return m_UTCTimeStamp; }
            // DateTime equality compares ticks only, so a value differing only in Kind is not
            // treated as a change.
            set { if (m_UTCTimeStamp != value) { m_UTCTimeStamp = value; UTCTimeStamp_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that UTCTimeStamp has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool UTCTimeStamp_IsDirty { get; private set; }


		/// <summary>
        /// Default value for LocalTimeStamp.
        /// </summary>
		// Cannot set LocalTimeStampDefaultValue because default value was null and type was DateTime.


        /// <summary>
        /// LocalTimeStamp
        /// </summary>
        DateTime m_LocalTimeStamp; 
		[DataMember]
        public virtual DateTime LocalTimeStamp
        {
            get { return m_LocalTimeStamp; }
            set { if (m_LocalTimeStamp != value) { m_LocalTimeStamp = value; LocalTimeStamp_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that LocalTimeStamp has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool LocalTimeStamp_IsDirty { get; private set; }


		/// <summary>
        /// Indicates that any of the properties have been changed since being reconstituted from database.
        /// </summary>
        public override bool HasChanges {
            get {
                // True when any field of the trouble record changed since the last ResetState.
                return EntityId_IsDirty || IsBypassedByPullstation_IsDirty || HasNoPower_IsDirty || UTCTimeStamp_IsDirty || LocalTimeStamp_IsDirty;
            }
        }

        /// <summary>
        /// No defaults are set: the timestamps start at DateTime.MinValue and the flags at false,
        /// all clean.
        /// </summary>
        public BaseDoorLockTrouble() {
			ResetState();
		}

        public override void ResetState() {
			base.ResetState();
            EntityId_IsDirty = false;
            IsBypassedByPullstation_IsDirty = false;
            HasNoPower_IsDirty = false;
            UTCTimeStamp_IsDirty = false;
            LocalTimeStamp_IsDirty = false;
        }
    }
}
